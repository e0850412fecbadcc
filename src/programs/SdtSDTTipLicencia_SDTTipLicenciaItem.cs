/*
 * Carries one leave type as an id and a description, the pair cargatiplic copies from each row of
 * its query before adding the item to the combo's collection.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs {
   /* A leave type of the combo: cargatiplic fills a collection of them. */
   public class SdtSDTTipLicencia_SDTTipLicenciaItem : GxUserType
   {
      /// <summary>
      /// Both fields start as empty strings, so a freshly built item never returns null from its
      /// getters.
      /// </summary>
      public SdtSDTTipLicencia_SDTTipLicenciaItem( IGxContext context ) : base(context)
      {
         gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid = "";
         gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes = "";
      }

      public string gxTpr_Tlicid
      {
         get { return gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid; }
         set { gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid = value; }
      }

      public string gxTpr_Tlicdes
      {
         get { return gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes; }
         set { gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes = value; }
      }

      protected string gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid ;
      protected string gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes ;
   }

}
