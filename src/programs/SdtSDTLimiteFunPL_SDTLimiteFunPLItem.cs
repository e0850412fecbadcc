/*
 * Holds one limit entry as five plain properties, each backed by a protected field. It has no
 * logic of its own, so the code that fills or reads these entries decides what the values mean and
 * checks them.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs {
   /* A limit line (LICENCIAS/MAXDIAS "group|cargo|limit"): at most Limite employees of the group and cargo on annual leave a day. */
   public class SdtSDTLimiteFunPL_SDTLimiteFunPLItem : GxUserType
   {
      /// <summary>
      /// The three string fields start as empty strings rather than null, so readers can compare or
      /// trim them without a null check. The two short fields, Carid and Limite, start at the
      /// default 0.
      /// </summary>
      public SdtSDTLimiteFunPL_SDTLimiteFunPLItem( IGxContext context ) : base(context)
      {
         gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Atrccod = "";
         gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Atrcdes = "";
         gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Cardesc1 = "";
      }

      public string gxTpr_Atrccod
      {
         get { return gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Atrccod; }
         set { gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Atrccod = value; }
      }

      public string gxTpr_Atrcdes
      {
         get { return gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Atrcdes; }
         set { gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Atrcdes = value; }
      }

      public short gxTpr_Carid
      {
         get { return gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Carid; }
         set { gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Carid = value; }
      }

      public string gxTpr_Cardesc1
      {
         get { return gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Cardesc1; }
         set { gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Cardesc1 = value; }
      }

      /// <summary>
      /// Being a short, a limit above 32767 does not fit, and nothing here rejects a zero or
      /// negative value.
      /// </summary>
      public short gxTpr_Limite
      {
         get { return gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Limite; }
         set { gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Limite = value; }
      }

      protected string gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Atrccod ;
      protected string gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Atrcdes ;
      protected short gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Carid ;
      protected string gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Cardesc1 ;
      protected short gxTv_SdtSDTLimiteFunPL_SDTLimiteFunPLItem_Limite ;
   }

}
