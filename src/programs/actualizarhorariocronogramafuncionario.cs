/*
               File: actualizarhorariocronogramafuncionario
        Description: Actualiza el cronograma del funcionario con el horario de la licencia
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
   /// Keeps an employee's schedule rows (Cronogra) in step with one leave. For UPD and DLT it first
   /// removes, through pgrabacronograma, the rows tagged with the leave's correlative. For INS and
   /// UPD it then writes each day of the leave's date range with schedule HMId and tags that day
   /// with the correlative.
   /// </summary>
   public class actualizarhorariocronogramafuncionario : GXProcedure
   {
      /// <summary>
      /// Standalone entry that builds its own context and default data store and marks itself main,
      /// so cleanup closes the connections.
      /// </summary>
      public actualizarhorariocronogramafuncionario( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Used when another program calls this one: it shares the caller's context, and with IsMain
      /// false cleanup leaves the caller's connections open.
      /// </summary>
      public actualizarhorariocronogramafuncionario( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /* INS: cada dia de la licencia toma el horario HMId; UPD: borra los dias que la licencia habia puesto y pone los nuevos; DLT: los borra. */
      public void execute( string aP0_Modo ,
                           long aP1_PLiCorrel ,
                           int aP2_FunId ,
                           DateTime aP3_PLiFecInic ,
                           DateTime aP4_PLiFecFin ,
                           short aP5_HMId )
      {
         this.AV8Modo = aP0_Modo;
         this.AV9PLiCorrel = aP1_PLiCorrel;
         this.AV10FunId = aP2_FunId;
         this.AV11PLiFecInic = aP3_PLiFecInic;
         this.AV12PLiFecFin = aP4_PLiFecFin;
         this.AV13HMId = aP5_HMId;
         // initialize must run after the parameters are stored and before executePrivate, because
         // it creates the cursor provider the run uses.
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The SELECT takes UPDLOCK on the tagged rows and returns them ordered by date. Each row
         // is handed to pgrabacronograma in DLT mode with its own date, shift number and group id.
         if ( ( StringUtil.StrCmp(AV8Modo, "UPD") == 0 ) || ( StringUtil.StrCmp(AV8Modo, "DLT") == 0 ) )
         {
            /* Using cursor P00AH2 */
            pr_default.execute(0, new Object[] {AV10FunId, AV9PLiCorrel});
            // Status 101 marks the end of the cursor's rows.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A378CroFecha = P00AH2_A378CroFecha[0];
               A1104CroNroJorn = P00AH2_A1104CroNroJorn[0];
               A383CroGHId = P00AH2_A383CroGHId[0];
               new pgrabacronograma(context ).execute( "DLT",  A378CroFecha,  AV10FunId,  A1104CroNroJorn,  A383CroGHId,  0) ;
               pr_default.readNext(0);
            }
            pr_default.close(0);
         }
         // The walk is day by day from the start date to the end date inclusive, and an end before
         // the start writes nothing. Example: a start on the 3rd and an end on the 5th of a month
         // writes three days.
         if ( ( StringUtil.StrCmp(AV8Modo, "INS") == 0 ) || ( StringUtil.StrCmp(AV8Modo, "UPD") == 0 ) )
         {
            AV14Fecha = AV11PLiFecInic;
            while ( AV14Fecha <= AV12PLiFecFin )
            {
               // Each day is written with the incoming mode, shift number 1, an empty group id and
               // HMId. The UPDATE that follows then stamps that day's shift-1 row with the leave's
               // correlative, which is how a later UPD or DLT finds the row again.
               new pgrabacronograma(context ).execute( AV8Modo,  AV14Fecha,  AV10FunId,  1,  "",  AV13HMId) ;
               /* Using cursor P00AH3 */
               pr_default.execute(1, new Object[] {AV9PLiCorrel, AV14Fecha, AV10FunId, (short)1});
               pr_default.close(1);
               AV14Fecha = DateTimeUtil.DAdd( AV14Fecha, 1);
            }
         }
         this.cleanup();
      }

      public override void cleanup( )
      {
         // All deletes, writes and updates of the run are committed together here, at the end. The
         // cursors are then closed.
         context.CommitDataStores("actualizarhorariocronogramafuncionario", pr_default);
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV14Fecha = DateTime.MinValue ;
         A378CroFecha = DateTime.MinValue ;
         A383CroGHId = "" ;
         P00AH2_A378CroFecha = new DateTime[] {DateTime.MinValue} ;
         P00AH2_A1104CroNroJorn = new short[1] ;
         P00AH2_A383CroGHId = new string[] {""} ;
         // Cursor 0 fills the three P00AH2 buffers with each fetched row. Cursor 1 is the UPDATE,
         // which returns nothing, hence its empty buffer list.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.actualizarhorariocronogramafuncionario__default(),
            new Object[][] {
                new Object[] {
               P00AH2_A378CroFecha, P00AH2_A1104CroNroJorn, P00AH2_A383CroGHId
               }
               , new Object[] {
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV13HMId ;
      private short A1104CroNroJorn ;
      private int AV10FunId ;
      private long AV9PLiCorrel ;
      private string AV8Modo ;
      private string A383CroGHId ;
      private DateTime AV11PLiFecInic ;
      private DateTime AV12PLiFecFin ;
      private DateTime AV14Fecha ;
      private DateTime A378CroFecha ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private DateTime[] P00AH2_A378CroFecha ;
      private short[] P00AH2_A1104CroNroJorn ;
      private string[] P00AH2_A383CroGHId ;
   }

   public class actualizarhorariocronogramafuncionario__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00AH2;
            prmP00AH2 = new Object[] {
            new ParDef("@AV10FunId",GXType.Int32,9,0) ,
            new ParDef("@AV9PLiCorrel",GXType.Int32,9,0)
            };
            Object[] prmP00AH3;
            prmP00AH3 = new Object[] {
            new ParDef("@CroPLiCorr",GXType.Int32,9,0) ,
            new ParDef("@CroFecha",GXType.Date,8,0) ,
            new ParDef("@CroFunId",GXType.Int32,9,0) ,
            new ParDef("@CroNroJorn",GXType.Int16,1,0)
            };
            // P00AH2 filters on employee and leave correlative. P00AH3 targets the row by date,
            // employee and shift number.
            def= new CursorDef[] {
                new CursorDef("P00AH2", "SELECT [CroFecha], [CroNroJorn], [CroGHId] FROM [Cronogra] WITH (UPDLOCK) WHERE [CroFunId] = @AV10FunId and [CroPLiCorr] = @AV9PLiCorrel ORDER BY [CroFecha] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AH2,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("P00AH3", "UPDATE [Cronogra] SET [CroPLiCorr]=@CroPLiCorr  WHERE [CroFecha] = @CroFecha AND [CroFunId] = @CroFunId AND [CroNroJorn] = @CroNroJorn", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00AH3)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Columns are read by position in SELECT order, and CroGHId is read as a string of
            // length 10.
            case 0 :
               ((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
               ((short[]) buf[1])[0] = rslt.getShort(2);
               ((string[]) buf[2])[0] = rslt.getString(3, 10);
               return;
         }
      }

   }

}
