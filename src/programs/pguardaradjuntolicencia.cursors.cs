/*
               File: pGuardarAdjuntoLicencia
        Description: Guarda Adjunto Licencia
       Program type: Procedure
          Main DBMS: SQL Server
*/
using System;
using System.Resources;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   /// <summary>
   /// Defines the nine cursors used to store a license attachment. Four queries read the license
   /// plan, the license type, the matching Ficha row and its Ficha1 attachment row. Five statements
   /// update or insert rows in Ficha and Ficha1. The definitions are built once in the static def
   /// array.
   /// </summary>
   public class pguardaradjuntolicencia__default : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      /// <summary>
      /// Each cursor's position in this array is the number the procedure uses. Positions 0 to 3
      /// are row readers, and 4 to 8 are UPDATE or INSERT statements.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions( );
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new UpdateCursor(def[5])
         ,new UpdateCursor(def[6])
         ,new UpdateCursor(def[7])
         ,new UpdateCursor(def[8])
       };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Each ParDef gives a placeholder name, a type, a length and a number of decimals.
            // Values must be supplied in the same order.
            Object[] prmP00C72;
            prmP00C72 = new Object[] {
            new ParDef("@AV22PLiCorrel",GXType.Decimal,10,0)
            };
            Object[] prmP00C73;
            prmP00C73 = new Object[] {
            new ParDef("@AV27TLicId",GXType.NVarChar,8,0)
            };
            Object[] prmP00C74;
            prmP00C74 = new Object[] {
            new ParDef("@AV19FunId",GXType.Int32,9,0) ,
            new ParDef("@AV22PLiCorrel",GXType.Decimal,10,0)
            };
            Object[] prmP00C75;
            prmP00C75 = new Object[] {
            new ParDef("@AV19FunId",GXType.Int32,9,0) ,
            new ParDef("@AV29FicCorrel",GXType.Int32,6,0)
            };
            // For this update the SET values come first, followed by the three key columns that
            // select the single Ficha1 row.
            Object[] prmP00C76;
            prmP00C76 = new Object[] {
            new ParDef("@FicDocAdju",GXType.NVarChar,100,0){Nullable=true} ,
            new ParDef("@FicDocSize",GXType.Decimal,10,0){Nullable=true} ,
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@FicCorrel",GXType.Int32,6,0) ,
            new ParDef("@FicCorrAdj",GXType.Int32,6,0)
            };
            // For the inserts the key columns come first, followed by the document name and size,
            // in the order of the VALUES list.
            Object[] prmP00C77;
            prmP00C77 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@FicCorrel",GXType.Int32,6,0) ,
            new ParDef("@FicCorrAdj",GXType.Int32,6,0) ,
            new ParDef("@FicDocAdju",GXType.NVarChar,100,0){Nullable=true} ,
            new ParDef("@FicDocSize",GXType.Decimal,10,0){Nullable=true}
            };
            // For the Ficha update the four SET columns come first, then the FunId and FicCorrel
            // key.
            Object[] prmP00C78;
            prmP00C78 = new Object[] {
            new ParDef("@FicFec",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@FicCod",GXType.NVarChar,6,0){Nullable=true} ,
            new ParDef("@FicAnot",GXType.NVarChar,500,0){Nullable=true} ,
            new ParDef("@FicAdjunto",GXType.NVarChar,100,0){Nullable=true} ,
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@FicCorrel",GXType.Int32,6,0)
            };
            // The Ficha insert also takes FicPLiCorr, which ties the new row to the license plan
            // that P00C74 searches by.
            Object[] prmP00C79;
            prmP00C79 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@FicCorrel",GXType.Int32,6,0) ,
            new ParDef("@FicFec",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@FicCod",GXType.NVarChar,6,0){Nullable=true} ,
            new ParDef("@FicAnot",GXType.NVarChar,500,0){Nullable=true} ,
            new ParDef("@FicAdjunto",GXType.NVarChar,100,0){Nullable=true} ,
            new ParDef("@FicPLiCorr",GXType.Decimal,10,0){Nullable=true}
            };
            // These parameters are the same as prmP00C77, for an identical insert that has its own
            // cursor number.
            Object[] prmP00C710;
            prmP00C710 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@FicCorrel",GXType.Int32,6,0) ,
            new ParDef("@FicCorrAdj",GXType.Int32,6,0) ,
            new ParDef("@FicDocAdju",GXType.NVarChar,100,0){Nullable=true} ,
            new ParDef("@FicDocSize",GXType.Decimal,10,0){Nullable=true}
            };
            // P00C72 and P00C73 read without locks. P00C74 and P00C75 use UPDLOCK, so the rows
            // they return stay locked for the update statements. P00C79 fills FicNumero and
            // FicCorLiq with 0, FicFecLeid with the lowest SQL Server datetime, and FicHorLeid
            // with an empty string.
            def= new CursorDef[] {
                new CursorDef("P00C72", "SELECT [PLiCorrel], [TLicId] FROM [PlanLice] WITH (NOLOCK) WHERE [PLiCorrel] = @AV22PLiCorrel ORDER BY [PLiCorrel] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00C72,1,GxCacheFrequency.OFF,false,true )
                ,new CursorDef("P00C73", "SELECT [TLicId], [TLicFicCod] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @AV27TLicId ORDER BY [TLicId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00C73,1,GxCacheFrequency.OFF,false,true )
                ,new CursorDef("P00C74", "SELECT [FunId], [FicPLiCorr], [FicFec], [FicCod], [FicAnot], [FicAdjunto], [FicCorrel] FROM [Ficha] WITH (UPDLOCK) WHERE [FunId] = @AV19FunId and [FicPLiCorr] = @AV22PLiCorrel ORDER BY [FunId], [FicPLiCorr] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00C74,1,GxCacheFrequency.OFF,true,false )
                ,new CursorDef("P00C75", "SELECT [FicCorrel], [FunId], [FicDocAdju], [FicDocSize], [FicCorrAdj] FROM [Ficha1] WITH (UPDLOCK) WHERE [FunId] = @AV19FunId and [FicCorrel] = @AV29FicCorrel ORDER BY [FunId], [FicCorrel] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00C75,1,GxCacheFrequency.OFF,true,false )
                ,new CursorDef("P00C76", "UPDATE [Ficha1] SET [FicDocAdju]=@FicDocAdju, [FicDocSize]=@FicDocSize  WHERE [FunId] = @FunId AND [FicCorrel] = @FicCorrel AND [FicCorrAdj] = @FicCorrAdj", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00C76)
                ,new CursorDef("P00C77", "INSERT INTO [Ficha1]([FunId], [FicCorrel], [FicCorrAdj], [FicDocAdju], [FicDocSize]) VALUES(@FunId, @FicCorrel, @FicCorrAdj, @FicDocAdju, @FicDocSize)", GxErrorMask.GX_NOMASK,prmP00C77)
                ,new CursorDef("P00C78", "UPDATE [Ficha] SET [FicFec]=@FicFec, [FicCod]=@FicCod, [FicAnot]=@FicAnot, [FicAdjunto]=@FicAdjunto  WHERE [FunId] = @FunId AND [FicCorrel] = @FicCorrel", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00C78)
                ,new CursorDef("P00C79", "INSERT INTO [Ficha]([FunId], [FicCorrel], [FicFec], [FicCod], [FicAnot], [FicAdjunto], [FicPLiCorr], [FicNumero], [FicCorLiq], [FicFecLeid], [FicHorLeid]) VALUES(@FunId, @FicCorrel, @FicFec, @FicCod, @FicAnot, @FicAdjunto, @FicPLiCorr, convert(int, 0), convert(int, 0), convert( DATETIME, '17530101', 112 ), '')", GxErrorMask.GX_NOMASK,prmP00C79)
                ,new CursorDef("P00C710", "INSERT INTO [Ficha1]([FunId], [FicCorrel], [FicCorrAdj], [FicDocAdju], [FicDocSize]) VALUES(@FunId, @FicCorrel, @FicCorrAdj, @FicDocAdju, @FicDocSize)", GxErrorMask.GX_NOMASK,prmP00C710)
             };
         }
      }

      /// <summary>
      /// Copies each column into its buffer in select-list order. After each nullable column, a
      /// bool buffer records whether it was null. The string lengths match the column sizes: 8 for
      /// TLicId, 6 for FicCod, 500 for FicAnot and 100 for the attachment names.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // PLiCorrel goes in as a long because it is bound as Decimal(10,0). TLicId is then
               // read together with its null flag.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 8);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  break;
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 8);
                  ((string[]) buf[1])[0] = rslt.getString(2, 6);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  break;
               // A Ficha row fills twelve buffers. FicPLiCorr through FicAdjunto each have a null
               // flag, and FicCorrel is last at index 11.
               case 2 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getString(4, 6);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((string[]) buf[7])[0] = rslt.getString(5, 500);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  ((string[]) buf[9])[0] = rslt.getString(6, 100);
                  ((bool[]) buf[10])[0] = rslt.wasNull(6);
                  ((int[]) buf[11])[0] = rslt.getInt(7);
                  break;
               // A Ficha1 row: FicDocSize is Decimal(10,0) and is read as a long with a null flag,
               // and FicCorrAdj is last at index 6.
               case 3 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 100);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((long[]) buf[4])[0] = rslt.getLong(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((int[]) buf[6])[0] = rslt.getInt(5);
                  break;
         }
      }

   }

}
