/*
               File: pgrabacronograma
        Description: Graba un dia del cronograma de un funcionario (horario de HorMarca) o lo borra
       Program type: Procedure
          Main DBMS: SQL Server
*/
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   public class pgrabacronograma : GXProcedure
   {
      /// <summary>
      /// Runs the procedure standalone: it builds its own context, loads the data stores and sets
      /// IsMain, so cleanup closes the connections at the end.
      /// </summary>
      public pgrabacronograma( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Runs inside a caller's context. IsMain is false, so cleanup leaves the shared connections
      /// open for the caller.
      /// </summary>
      public pgrabacronograma( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /* Modo "DLT" borra el dia del cronograma; cualquier otro le pone el horario de HorMarca HMid (lo crea si no existe). */
      public void execute( string aP0_Modo ,
                           DateTime aP1_Crofecha ,
                           int aP2_CroFunid ,
                           short aP3_CroNroJornada ,
                           string aP4_CroGHID ,
                           short aP5_HMid )
      {
         // The parameters are copied into fields before initialize runs. initialize must run
         // before executePrivate because it builds pr_default and the row buffers the cursors
         // fill.
         this.AV17Modo = aP0_Modo;
         this.AV8Crofecha = aP1_Crofecha;
         this.AV9CroFunid = aP2_CroFunid;
         this.AV18CroNroJornada = aP3_CroNroJornada;
         this.AV16CroGHID = aP4_CroGHID;
         this.AV10HMid = aP5_HMid;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // In any mode other than "DLT", the times are first loaded from the HorMarca row with id
         // AV10HMid. If no row matches, AV11 to AV15 keep whatever values they already hold.
         if ( StringUtil.StrCmp(AV17Modo, "DLT") != 0 )
         {
            /* Using cursor P002T2 */
            pr_default.execute(0, new Object[] {AV10HMid});
            // Status 101 ends the loop, which is how an empty or exhausted cursor shows up. The
            // unconditional break below means at most the first row is used.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1101HMId = P002T2_A1101HMId[0];
               AV11HIng1 = P002T2_A1102HMHIng1[0];
               AV12HSal1 = P002T2_A1103HMHSal1[0];
               AV13HIng2 = P002T2_A1105HMHIng2[0];
               AV14HSal2 = P002T2_A1106HMHSal2[0];
               AV15HsExtra = P002T2_A1107HMHsExtras[0];
               /* Exit For each command. */
               if (true) break;
            }
            // Each cursor is closed right after use, so slot 0 is free and only cursor 1 stays
            // open while its rows are walked.
            pr_default.close(0);
         }
         // Reset before the scan. Only a matched row sets it, and it decides whether a new day is
         // inserted afterwards.
         AV19Existe = false;
         // Hands cursor 1 the input values together with the current A attribute fields, which at
         // this point still hold the values from initialize.
         pr_default.dynParam(1, new Object[]{ new Object[]{
                                              AV9CroFunid ,
                                              AV16CroGHID ,
                                              A379CroFunId ,
                                              A383CroGHId ,
                                              A1104CroNroJorn ,
                                              AV18CroNroJornada ,
                                              AV8Crofecha ,
                                              A378CroFecha } });
         /* Using cursor P002T3 */
         pr_default.execute(1, new Object[] {AV8Crofecha, AV18CroNroJornada, AV9CroFunid, AV16CroGHID});
         // Unlike the HorMarca read, this loop does not break, so every row matching the date,
         // jornada, employee and GH id is updated or removed.
         while ( (pr_default.getStatus(1) != 101) )
         {
            // Copies the row's key into the A fields so the update or delete below targets this
            // exact row.
            A1104CroNroJorn = P002T3_A1104CroNroJorn[0];
            A383CroGHId = P002T3_A383CroGHId[0];
            A379CroFunId = P002T3_A379CroFunId[0];
            A378CroFecha = P002T3_A378CroFecha[0];
            A1100CroCCId = P002T3_A1100CroCCId[0];
            // The n flag is the null indicator for CroCCId. Keeping it means an update writes the
            // cost-centre id back exactly as it was read, null included.
            n1100CroCCId = P002T3_n1100CroCCId[0];
            AV19Existe = true;
            if ( StringUtil.StrCmp(AV17Modo, "DLT") == 0 )
            {
               /* Using cursor P002T4 */
               pr_default.execute(2, new Object[] {A378CroFecha, A379CroFunId, A1104CroNroJorn, A383CroGHId});
               // The delete cursor is closed inside the loop so slot 2 can be reused on the next
               // row.
               pr_default.close(2);
            }
            else
            {
               /* Using cursor P002T5 */
               pr_default.execute(3, new Object[] {(AV10HMid==0), AV10HMid, false, AV11HIng1, false, AV12HSal1, false, AV13HIng2, false, AV14HSal2, false, AV15HsExtra, n1100CroCCId, A1100CroCCId, A378CroFecha, A379CroFunId, A1104CroNroJorn, A383CroGHId});
               // In the parameter list, each boolean before a value is its null indicator. HMid is
               // sent as null when it is 0, while the five times always go as non-null values. For
               // example, HMid 0 stores a null HorMarca id with times of whatever AV11 to AV15
               // hold.
               pr_default.close(3);
            }
            // Advances cursor 1. Without this line the while loop would keep reprocessing the same
            // row.
            pr_default.readNext(1);
         }
         pr_default.close(1);
         // Inserts only when the scan found nothing and the mode is not "DLT". Deleting a day that
         // does not exist therefore does nothing.
         if ( ! AV19Existe && ( StringUtil.StrCmp(AV17Modo, "DLT") != 0 ) )
         {
            /* Using cursor P002T6 */
            pr_default.execute(4, new Object[] {AV8Crofecha, AV9CroFunid, AV18CroNroJornada, AV16CroGHID, (AV10HMid==0), AV10HMid, false, AV15HsExtra, false, AV11HIng1, false, AV12HSal1, false, AV13HIng2, false, AV14HSal2, false, ""});
            // The insert follows the same null-flag pattern, with overtime placed before the
            // times, and sends CroCCId as a non-null empty string.
            pr_default.close(4);
         }
         // cleanup also calls ExitApp, so nothing should follow this call in executePrivate.
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only the instance that created its own context closes its connections.
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {
         // The one-element arrays are buffers that pr_default fills with the current row. Their
         // order in the arrays below must match each cursor's column order.
         P002T2_A1101HMId = new short[1] ;
         P002T2_A1102HMHIng1 = new decimal[1] ;
         P002T2_A1103HMHSal1 = new decimal[1] ;
         P002T2_A1105HMHIng2 = new decimal[1] ;
         P002T2_A1106HMHSal2 = new decimal[1] ;
         P002T2_A1107HMHsExtras = new decimal[1] ;
         A383CroGHId = "" ;
         A378CroFecha = DateTime.MinValue ;
         A1100CroCCId = "" ;
         // Cursor 1's buffers pair each nullable column with a bool array that holds its null
         // indicator.
         P002T3_A1104CroNroJorn = new short[1] ;
         P002T3_A383CroGHId = new string[] {""} ;
         P002T3_A379CroFunId = new int[1] ;
         P002T3_A378CroFecha = new DateTime[] {DateTime.MinValue} ;
         P002T3_A1101HMId = new short[1] ;
         P002T3_n1101HMId = new bool[] {false} ;
         P002T3_A1108CroHIng1 = new decimal[1] ;
         P002T3_n1108CroHIng1 = new bool[] {false} ;
         P002T3_A1109CroHSal1 = new decimal[1] ;
         P002T3_n1109CroHSal1 = new bool[] {false} ;
         P002T3_A1110CroHIng2 = new decimal[1] ;
         P002T3_n1110CroHIng2 = new bool[] {false} ;
         P002T3_A1111CroHSal2 = new decimal[1] ;
         P002T3_n1111CroHSal2 = new bool[] {false} ;
         P002T3_A1112CroHsExtra = new decimal[1] ;
         P002T3_n1112CroHsExtra = new bool[] {false} ;
         P002T3_A1100CroCCId = new string[] {""} ;
         P002T3_n1100CroCCId = new bool[] {false} ;
         // Cursors 2 to 4 get empty buffer lists because they return no rows.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pgrabacronograma__default(),
            new Object[][] {
                new Object[] {
               P002T2_A1101HMId, P002T2_A1102HMHIng1, P002T2_A1103HMHSal1, P002T2_A1105HMHIng2, P002T2_A1106HMHSal2, P002T2_A1107HMHsExtras
               }
               , new Object[] {
               P002T3_A1104CroNroJorn, P002T3_A383CroGHId, P002T3_A379CroFunId, P002T3_A378CroFecha, P002T3_A1101HMId, P002T3_n1101HMId, P002T3_A1108CroHIng1, P002T3_n1108CroHIng1, P002T3_A1109CroHSal1, P002T3_n1109CroHSal1,
               P002T3_A1110CroHIng2, P002T3_n1110CroHIng2, P002T3_A1111CroHSal2, P002T3_n1111CroHSal2, P002T3_A1112CroHsExtra, P002T3_n1112CroHsExtra, P002T3_A1100CroCCId, P002T3_n1100CroCCId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         /*GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// AV fields hold the parameters and working values, A fields hold the current row's
      /// attribute values, and n fields hold null indicators.
      /// </summary>
      private short AV10HMid ;
      private short AV18CroNroJornada ;
      private short A1101HMId ;
      private short A1104CroNroJorn ;
      private int AV9CroFunid ;
      private int A379CroFunId ;
      private decimal AV11HIng1 ;
      private decimal AV12HSal1 ;
      private decimal AV13HIng2 ;
      private decimal AV14HSal2 ;
      private decimal AV15HsExtra ;
      private string AV17Modo ;
      private string AV16CroGHID ;
      private string A383CroGHId ;
      private string A1100CroCCId ;
      private DateTime AV8Crofecha ;
      private DateTime A378CroFecha ;
      /// <summary>
      /// True once at least one matching day was found by cursor 1.
      /// </summary>
      private bool AV19Existe ;
      private bool n1100CroCCId ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Created in initialize; cursor numbers 0 to 4 index the buffer lists given to its
      /// constructor.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private short[] P002T2_A1101HMId ;
      private decimal[] P002T2_A1102HMHIng1 ;
      private decimal[] P002T2_A1103HMHSal1 ;
      private decimal[] P002T2_A1105HMHIng2 ;
      private decimal[] P002T2_A1106HMHSal2 ;
      private decimal[] P002T2_A1107HMHsExtras ;
      private short[] P002T3_A1104CroNroJorn ;
      private string[] P002T3_A383CroGHId ;
      private int[] P002T3_A379CroFunId ;
      private DateTime[] P002T3_A378CroFecha ;
      private short[] P002T3_A1101HMId ;
      private bool[] P002T3_n1101HMId ;
      private decimal[] P002T3_A1108CroHIng1 ;
      private bool[] P002T3_n1108CroHIng1 ;
      private decimal[] P002T3_A1109CroHSal1 ;
      private bool[] P002T3_n1109CroHSal1 ;
      private decimal[] P002T3_A1110CroHIng2 ;
      private bool[] P002T3_n1110CroHIng2 ;
      private decimal[] P002T3_A1111CroHSal2 ;
      private bool[] P002T3_n1111CroHSal2 ;
      private decimal[] P002T3_A1112CroHsExtra ;
      private bool[] P002T3_n1112CroHsExtra ;
      private string[] P002T3_A1100CroCCId ;
      private bool[] P002T3_n1100CroCCId ;
   }

}
