/*
               File: psusticlaves
        Description: Sustituye las claves de una linea de plantilla por sus valores
       Program type: Procedure
          Main DBMS: SQL Server
*/
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   public class psusticlaves : GXProcedure
   {
      public psusticlaves( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public psusticlaves( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /* La clave Pal[i] se escribe en la plantilla entre corchetes ([EMP]); las entradas con id "I" se sustituyen por Val[i].
         La lista termina en la primera clave vacia. */
      public void execute( ref string aP0_Linea ,
                           ref string[] aP1_Pal ,
                           ref string[] aP2_Val ,
                           ref string[] aP3_id )
      {
         this.AV8Linea = aP0_Linea;
         this.AV9Pal = aP1_Pal;
         this.AV10Val = aP2_Val;
         this.AV11id = aP3_id;
         initialize();
         executePrivate();
         aP0_Linea=this.AV8Linea;
         aP1_Pal=this.AV9Pal;
         aP2_Val=this.AV10Val;
         aP3_id=this.AV11id;
      }

      void executePrivate( )
      {
         AV12i = 1;
         while ( ( AV12i <= AV9Pal.Length ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Pal[AV12i-1])) )
         {
            if ( StringUtil.StrCmp(AV11id[AV12i-1], "I") == 0 )
            {
               AV8Linea = StringUtil.StringReplace( AV8Linea, "["+StringUtil.Trim( AV9Pal[AV12i-1])+"]", StringUtil.Trim( AV10Val[AV12i-1]));
            }
            AV12i = (short)(AV12i+1);
         }
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV12i ;
      private string AV8Linea ;
      private string[] AV9Pal ;
      private string[] AV10Val ;
      private string[] AV11id ;
   }

}
