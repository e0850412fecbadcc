/*
               File: getfunemail
        Description: Direcciones de correo del funcionario (Funciona.FunEmail, separadas por ; o ,)
       Program type: Procedure
          Main DBMS: SQL Server
*/
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /// <summary>
   /// Returns the employee's mail entries as a list of trimmed strings. It reads the single
   /// FunEmail value for the given FunId and splits it on semicolons and commas, dropping blank
   /// pieces.
   /// </summary>
   public class getfunemail : GXProcedure
   {
      /// <summary>
      /// Stand-alone entry: builds its own context and data stores, and IsMain makes cleanup close
      /// the connections.
      /// </summary>
      public getfunemail( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Used when called from another program: it shares the caller's context, so cleanup leaves
      /// those connections open.
      /// </summary>
      public getfunemail( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                           out GxSimpleCollection<string> aP1_col_FunEmail )
      {
         this.AV8FunId = aP0_FunId;
         // A fresh collection is made on each call, so when no row matches or the column is blank
         // the caller gets an empty list rather than null.
         this.AV9col_FunEmail = new GxSimpleCollection<string>() ;
         // initialize must run first, because it creates the cursor provider that executePrivate
         // uses.
         initialize();
         executePrivate();
         aP1_col_FunEmail=this.AV9col_FunEmail;
      }

      void executePrivate( )
      {
         /* Using cursor P00AL2 */
         pr_default.execute(0, new Object[] {AV8FunId});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1641FunEmail = P00AL2_A1641FunEmail[0];
            // Example: "ana ; ;luis," splits into "ana ", " ", "luis" and "". After trimming, only
            // "ana" and "luis" are added, in that order. Duplicates are kept.
            AV10Partes = GxRegex.Split(A1641FunEmail,"[;,]");
            AV11i = 1;
            // GeneXus collections are 1-based, so the index runs from 1 to Count inclusive.
            while ( AV11i <= AV10Partes.Count )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.Trim( AV10Partes.GetString(AV11i))) )
               {
                  AV9col_FunEmail.Add(StringUtil.Trim( AV10Partes.GetString(AV11i)));
               }
               AV11i = (int)(AV11i+1);
            }
            /* Exit For each command. */
            if (true) break;
         }
         pr_default.close(0);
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
         A1641FunEmail = "" ;
         AV10Partes = new GxSimpleCollection<string>();
         P00AL2_A1641FunEmail = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.getfunemail__default(),
            new Object[][] {
                new Object[] {
               P00AL2_A1641FunEmail
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int AV8FunId ;
      private int AV11i ;
      private string A1641FunEmail ;
      private GxSimpleCollection<string> AV9col_FunEmail ;
      private GxSimpleCollection<string> AV10Partes ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00AL2_A1641FunEmail ;
   }

   public class getfunemail__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Shared by all instances and built on first use. Case 0 in getResults fills the buffer for
      /// def[0].
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00AL2;
            prmP00AL2 = new Object[] {
            new ParDef("@AV8FunId",GXType.Int32,9,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00AL2", "SELECT TOP 1 [FunEmail] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @AV8FunId ORDER BY [FunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AL2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Column 1 is read as a string of length 200 into the buffer that initialize bound to
            // P00AL2_A1641FunEmail, which the loop reads as element 0.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 200);
               return;
         }
      }

   }

}
