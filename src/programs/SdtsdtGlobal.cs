/*
 * Holds the signed-in user's id, full name and company as plain properties that get_sdtglobal
 * fills by parsing JSON taken from the web session.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs {
   /* The signed-in user's global data (FunId, full name, company); get_sdtglobal reads it from the web session. */
   public class SdtsdtGlobal : GxUserType
   {
      /// <summary>
      /// The two strings start empty and Funid starts at 0, which is what a caller sees when
      /// nothing is parsed into the object.
      /// </summary>
      public SdtsdtGlobal( IGxContext context ) : base(context)
      {
         gxTv_SdtsdtGlobal_Funnomape = "";
         gxTv_SdtsdtGlobal_Empresa = "";
      }

      public int gxTpr_Funid
      {
         get { return gxTv_SdtsdtGlobal_Funid; }
         set { gxTv_SdtsdtGlobal_Funid = value; }
      }

      public string gxTpr_Funnomape
      {
         get { return gxTv_SdtsdtGlobal_Funnomape; }
         set { gxTv_SdtsdtGlobal_Funnomape = value; }
      }

      public string gxTpr_Empresa
      {
         get { return gxTv_SdtsdtGlobal_Empresa; }
         set { gxTv_SdtsdtGlobal_Empresa = value; }
      }

      protected int gxTv_SdtsdtGlobal_Funid ;
      protected string gxTv_SdtsdtGlobal_Funnomape ;
      protected string gxTv_SdtsdtGlobal_Empresa ;
   }

}
