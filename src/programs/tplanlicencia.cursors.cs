/*
               File: TPlanLicencia
        Description: Licencia
             Author: GeneXus C# Generator
       Program type: Main program
          Main DBMS: SQL Server
*/
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds the SQL for the PlanLice transaction as sixteen cursors, addressed by their index in
   /// getCursors. getResults unpacks each row into the buffers of the cursor with that index. The
   /// CursorDef names do not follow the index (T003I18 is index 12, T003I16 is index 14), so the
   /// index is what ties a statement to its parameters and its buffer layout.
   /// </summary>
   public class tplanlicencia__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static, so every instance shares it; it is filled on the first getCursors call.
      /// </summary>
      private static CursorDef[] def;
      /// <summary>
      /// Each call wraps the shared definitions in new cursor objects. The position in this array
      /// is the index callers use.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions( );
         // Order must match the def array and the case numbers in getResults. Indexes 12 and 13
         // are the UPDATE and DELETE and return no rows. Every other index is a row-returning
         // cursor, including the INSERT at 11, whose trailing SELECT SCOPE_IDENTITY() returns the
         // new key.
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new ForEachCursor(def[6])
         ,new ForEachCursor(def[7])
         ,new ForEachCursor(def[8])
         ,new ForEachCursor(def[9])
         ,new ForEachCursor(def[10])
         ,new ForEachCursor(def[11])
         ,new UpdateCursor(def[12])
         ,new UpdateCursor(def[13])
         ,new ForEachCursor(def[14])
         ,new ForEachCursor(def[15])
       };
      }

      private void cursorDefinitions( )
      {
         // Later calls skip this block and reuse the CursorDef objects built the first time.
         if ( def == null )
         {
            // Index 0 loads one PlanLice row by PLiCorrel with UPDLOCK, so the row stays locked
            // until the transaction ends. Index 1 (prmT003I3) runs the same read with NOLOCK.
            Object[] prmT003I2;
            prmT003I2 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Int64,10,0)
            };
            Object[] prmT003I3;
            prmT003I3 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Int64,10,0)
            };
            Object[] prmT003I4;
            // Index 2 fetches the name columns of Funciona for one FunId.
            prmT003I4 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0){Nullable=true}
            };
            Object[] prmT003I5;
            // Index 3 fetches the CargosFu row for the pair FunId and FunAL: FunFecIngr,
            // FunFecBaja and FunCarId.
            prmT003I5 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@FunAL",GXType.Int16,4,0){Nullable=true}
            };
            Object[] prmT003I6;
            // Indexes 4, 7 and 14 (prmT003I6, prmT003I9 and prmT003I16) run the identical TipoLice
            // query by TLicId, which is why getResults handles them in one case.
            prmT003I6 = new Object[] {
            new ParDef("@TLicId",GXType.NVarChar,20,0){Nullable=true}
            };
            Object[] prmT003I7;
            // Index 5 reads FunCarDesc for one FunCarId.
            prmT003I7 = new Object[] {
            new ParDef("@FunCarId",GXType.Int16,4,0){Nullable=true}
            };
            Object[] prmT003I8;
            // Index 6 reads one PlanLice row together with the joined Funciona, CargosFu, FunCar
            // and TipoLice columns. The parameters follow its WHERE clause: FunId, FunAL, then
            // PLiCorrel.
            prmT003I8 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@FunAL",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@PLiCorrel",GXType.Int64,10,0)
            };
            Object[] prmT003I9;
            prmT003I9 = new Object[] {
            new ParDef("@TLicId",GXType.NVarChar,20,0){Nullable=true}
            };
            Object[] prmT003I10;
            // Index 8 only tests whether a PLiCorrel exists and reads back the key.
            prmT003I10 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Int64,10,0)
            };
            Object[] prmT003I11;
            // Index 9 returns the next record of the same employee: the smallest PLiCorrel above
            // the given one. With keys 5, 9 and 14, key 9 gives 14 and key 14 gives no row.
            prmT003I11 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Int64,10,0) ,
            new ParDef("@FunId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@FunAL",GXType.Int16,4,0){Nullable=true}
            };
            Object[] prmT003I12;
            // Index 10 takes the same parameters but orders descending, so it returns the previous
            // record: key 9 gives 5, and key 5 gives no row.
            prmT003I12 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Int64,10,0) ,
            new ParDef("@FunId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@FunAL",GXType.Int16,4,0){Nullable=true}
            };
            Object[] prmT003I13;
            // The parameters follow the INSERT column list one for one. PLiCorrel is absent
            // because the database assigns it, and SCOPE_IDENTITY() hands it back.
            prmT003I13 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@FunAL",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@PLiEstado",GXType.NChar,2,0){Nullable=true} ,
            new ParDef("@PLiAceptad",GXType.NChar,1,0){Nullable=true} ,
            new ParDef("@PLiCantDia",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@PLiFecModi",GXType.DateTime,8,5){Nullable=true} ,
            new ParDef("@PLiAnioGoz",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@PLiDias",GXType.Int32,6,0){Nullable=true} ,
            new ParDef("@PLiFecInic",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiFecFin",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiFecRein",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiObsFun",GXType.NVarChar,500,0){Nullable=true} ,
            new ParDef("@PLiObsSupe",GXType.NVarChar,500,0){Nullable=true} ,
            new ParDef("@TLicId",GXType.NVarChar,20,0){Nullable=true}
            };
            Object[] prmT003I18;
            // The same fourteen values as the INSERT, in SET order, with PLiCorrel last for the
            // WHERE clause of the UPDATE at index 12.
            prmT003I18 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@FunAL",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@PLiEstado",GXType.NChar,2,0){Nullable=true} ,
            new ParDef("@PLiAceptad",GXType.NChar,1,0){Nullable=true} ,
            new ParDef("@PLiCantDia",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@PLiFecModi",GXType.DateTime,8,5){Nullable=true} ,
            new ParDef("@PLiAnioGoz",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@PLiDias",GXType.Int32,6,0){Nullable=true} ,
            new ParDef("@PLiFecInic",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiFecFin",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiFecRein",GXType.Date,8,0){Nullable=true} ,
            new ParDef("@PLiObsFun",GXType.NVarChar,500,0){Nullable=true} ,
            new ParDef("@PLiObsSupe",GXType.NVarChar,500,0){Nullable=true} ,
            new ParDef("@TLicId",GXType.NVarChar,20,0){Nullable=true} ,
            new ParDef("@PLiCorrel",GXType.Int64,10,0)
            };
            Object[] prmT003I19;
            // Index 13 deletes by key alone, so it removes the row whatever its FunId or FunAL.
            prmT003I19 = new Object[] {
            new ParDef("@PLiCorrel",GXType.Int64,10,0)
            };
            Object[] prmT003I16;
            prmT003I16 = new Object[] {
            new ParDef("@TLicId",GXType.NVarChar,20,0){Nullable=true}
            };
            Object[] prmT003I17;
            // Index 15 lists every PLiCorrel of one employee, in ascending order.
            prmT003I17 = new Object[] {
            new ParDef("@FunId",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("@FunAL",GXType.Int16,4,0){Nullable=true}
            };
            // Each statement's @ names must match its parameter array above. PLiCorrel is the only
            // parameter declared without Nullable=true; every other one may be sent as null. In
            // index 6 every join is a LEFT JOIN, so the PlanLice row is returned even when a
            // joined row is missing.
            def= new CursorDef[] {
                new CursorDef("T003I2", "SELECT [FunId], [FunAL], [PLiCorrel], [PLiEstado], [PLiAceptad], [PLiCantDia], [PLiFecModi], [PLiAnioGoz], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiObsFun], [PLiObsSupe], [TLicId] FROM [PlanLice] WITH (UPDLOCK) WHERE [PLiCorrel] = @PLiCorrel ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I2,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003I3", "SELECT [FunId], [FunAL], [PLiCorrel], [PLiEstado], [PLiAceptad], [PLiCantDia], [PLiFecModi], [PLiAnioGoz], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiObsFun], [PLiObsSupe], [TLicId] FROM [PlanLice] WITH (NOLOCK) WHERE [PLiCorrel] = @PLiCorrel ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I3,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003I4", "SELECT [FunApeNom], [FunApe2], [FunApe1], [FunNom2], [FunNom1] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @FunId ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I4,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003I5", "SELECT [FunFecIngr], [FunFecBaja], [FunCarId] FROM [CargosFu] WITH (NOLOCK) WHERE [FunId] = @FunId AND [FunAL] = @FunAL ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I5,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003I6", "SELECT [TLicAddAno], [TLicDes], [TLicTipo], [TLicReqAce], [TLicCantMa], [TLicFecFin], [TLicCantDi], [TLicFecDes], [TLicFecHas], [TLicMaxDia], [TLicHMId] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @TLicId ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I6,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003I7", "SELECT [FunCarDesc] FROM [FunCar] WITH (NOLOCK) WHERE [FunCarId] = @FunCarId ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I7,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003I8", "SELECT T2.[FunApeNom], TM1.[FunId], TM1.[FunAL], TM1.[PLiCorrel], TM1.[PLiEstado], TM1.[PLiAceptad], TM1.[PLiCantDia], TM1.[PLiFecModi], TM1.[PLiAnioGoz], T4.[FunCarDesc], T3.[FunFecIngr], T3.[FunFecBaja], T5.[TLicAddAno], T5.[TLicDes], T5.[TLicTipo], T5.[TLicReqAce], T5.[TLicCantMa], T5.[TLicFecFin], T5.[TLicCantDi], T5.[TLicFecDes], T5.[TLicFecHas], T5.[TLicMaxDia], TM1.[PLiDias], TM1.[PLiFecInic], TM1.[PLiFecFin], TM1.[PLiFecRein], TM1.[PLiObsFun], TM1.[PLiObsSupe], T2.[FunApe2], T2.[FunApe1], T2.[FunNom2], T2.[FunNom1], TM1.[TLicId], T3.[FunCarId], T5.[TLicHMId] FROM (((([PlanLice] TM1 WITH (NOLOCK) LEFT JOIN [Funciona] T2 WITH (NOLOCK) ON T2.[FunId] = TM1.[FunId]) LEFT JOIN [CargosFu] T3 WITH (NOLOCK) ON T3.[FunId] = TM1.[FunId] AND T3.[FunAL] = TM1.[FunAL]) LEFT JOIN [FunCar] T4 WITH (NOLOCK) ON T4.[FunCarId] = T3.[FunCarId]) LEFT JOIN [TipoLice] T5 WITH (NOLOCK) ON T5.[TLicId] = TM1.[TLicId]) WHERE TM1.[FunId] = @FunId and TM1.[FunAL] = @FunAL and TM1.[PLiCorrel] = @PLiCorrel ORDER BY TM1.[PLiCorrel] ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I8,100, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003I9", "SELECT [TLicAddAno], [TLicDes], [TLicTipo], [TLicReqAce], [TLicCantMa], [TLicFecFin], [TLicCantDi], [TLicFecDes], [TLicFecHas], [TLicMaxDia], [TLicHMId] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @TLicId ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I9,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003I10", "SELECT [PLiCorrel] FROM [PlanLice] WITH (NOLOCK) WHERE [PLiCorrel] = @PLiCorrel ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I10,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003I11", "SELECT TOP 1 [FunId], [FunAL], [PLiCorrel] FROM [PlanLice] WITH (NOLOCK) WHERE ( [PLiCorrel] > @PLiCorrel) and [FunId] = @FunId and [FunAL] = @FunAL ORDER BY [PLiCorrel] ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I11,1, GxCacheFrequency.OFF,true,true )
               ,new CursorDef("T003I12", "SELECT TOP 1 [FunId], [FunAL], [PLiCorrel] FROM [PlanLice] WITH (NOLOCK) WHERE ( [PLiCorrel] < @PLiCorrel) and [FunId] = @FunId and [FunAL] = @FunAL ORDER BY [PLiCorrel] DESC ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I12,1, GxCacheFrequency.OFF,true,true )
               ,new CursorDef("T003I13", "INSERT INTO [PlanLice]([FunId], [FunAL], [PLiEstado], [PLiAceptad], [PLiCantDia], [PLiFecModi], [PLiAnioGoz], [PLiDias], [PLiFecInic], [PLiFecFin], [PLiFecRein], [PLiObsFun], [PLiObsSupe], [TLicId]) VALUES(@FunId, @FunAL, @PLiEstado, @PLiAceptad, @PLiCantDia, @PLiFecModi, @PLiAnioGoz, @PLiDias, @PLiFecInic, @PLiFecFin, @PLiFecRein, @PLiObsFun, @PLiObsSupe, @TLicId); SELECT SCOPE_IDENTITY()",true, GxErrorMask.GX_NOMASK, false, this,prmT003I13,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003I18", "UPDATE [PlanLice] SET [FunId]=@FunId, [FunAL]=@FunAL, [PLiEstado]=@PLiEstado, [PLiAceptad]=@PLiAceptad, [PLiCantDia]=@PLiCantDia, [PLiFecModi]=@PLiFecModi, [PLiAnioGoz]=@PLiAnioGoz, [PLiDias]=@PLiDias, [PLiFecInic]=@PLiFecInic, [PLiFecFin]=@PLiFecFin, [PLiFecRein]=@PLiFecRein, [PLiObsFun]=@PLiObsFun, [PLiObsSupe]=@PLiObsSupe, [TLicId]=@TLicId  WHERE [PLiCorrel] = @PLiCorrel", GxErrorMask.GX_NOMASK,prmT003I18)
               ,new CursorDef("T003I19", "DELETE FROM [PlanLice]  WHERE [PLiCorrel] = @PLiCorrel", GxErrorMask.GX_NOMASK,prmT003I19)
               ,new CursorDef("T003I16", "SELECT [TLicAddAno], [TLicDes], [TLicTipo], [TLicReqAce], [TLicCantMa], [TLicFecFin], [TLicCantDi], [TLicFecDes], [TLicFecHas], [TLicMaxDia], [TLicHMId] FROM [TipoLice] WITH (NOLOCK) WHERE [TLicId] = @TLicId ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I16,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("T003I17", "SELECT [PLiCorrel] FROM [PlanLice] WITH (NOLOCK) WHERE [FunId] = @FunId and [FunAL] = @FunAL ORDER BY [PLiCorrel] ",true, GxErrorMask.GX_NOMASK, false, this,prmT003I17,100, GxCacheFrequency.OFF,true,false )
             };
         }
      }

      /// <summary>
      /// Copies the current row of the given cursor into buf, whose slots are one-element arrays in
      /// the order listed here. Each column that can be null is followed by a bool slot set from
      /// wasNull; each case below notes the columns that have no such slot.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // There are no cases 12 and 13 because the UPDATE and DELETE return no row.
         switch ( cursor )
         {
               // Indexes 0 and 1 share one layout: 15 columns into 29 slots. Every column has a
               // null flag except PLiCorrel, which is read as a long into buf[4]. PLiEstado and
               // PLiAceptad are read at fixed lengths of 2 and 1.
               case 0 :
               case 1 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((short[]) buf[2])[0] = rslt.getShort(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  ((string[]) buf[5])[0] = rslt.getString(4, 2);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((string[]) buf[7])[0] = rslt.getString(5, 1);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  ((short[]) buf[9])[0] = rslt.getShort(6);
                  ((bool[]) buf[10])[0] = rslt.wasNull(6);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(7);
                  ((bool[]) buf[12])[0] = rslt.wasNull(7);
                  ((short[]) buf[13])[0] = rslt.getShort(8);
                  ((bool[]) buf[14])[0] = rslt.wasNull(8);
                  ((int[]) buf[15])[0] = rslt.getInt(9);
                  ((bool[]) buf[16])[0] = rslt.wasNull(9);
                  ((DateTime[]) buf[17])[0] = rslt.getGXDate(10);
                  ((bool[]) buf[18])[0] = rslt.wasNull(10);
                  ((DateTime[]) buf[19])[0] = rslt.getGXDate(11);
                  ((bool[]) buf[20])[0] = rslt.wasNull(11);
                  ((DateTime[]) buf[21])[0] = rslt.getGXDate(12);
                  ((bool[]) buf[22])[0] = rslt.wasNull(12);
                  ((string[]) buf[23])[0] = rslt.getVarchar(13);
                  ((bool[]) buf[24])[0] = rslt.wasNull(13);
                  ((string[]) buf[25])[0] = rslt.getVarchar(14);
                  ((bool[]) buf[26])[0] = rslt.wasNull(14);
                  ((string[]) buf[27])[0] = rslt.getVarchar(15);
                  ((bool[]) buf[28])[0] = rslt.wasNull(15);
                  return;
               // Index 2: FunApeNom is read at 60 characters into buf[0] with no null flag, and
               // the four name parts at 20 characters each with flags, 9 slots in all.
               case 2 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 60);
                  ((string[]) buf[1])[0] = rslt.getString(2, 20);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getString(3, 20);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((string[]) buf[5])[0] = rslt.getString(4, 20);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((string[]) buf[7])[0] = rslt.getString(5, 20);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  return;
               // Index 3: FunFecIngr, FunFecBaja and FunCarId, each followed by its null flag, 6
               // slots.
               case 3 :
                  ((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDate(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((short[]) buf[4])[0] = rslt.getShort(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  return;
               // The TipoLice layout shared by indexes 4, 7 and 14 has 11 columns in 22 slots, in
               // SELECT order. TLicAddAno and TLicCantDi come back as bool, TLicFecFin as a
               // one-character string, and TLicHMId as a short in buf[20].
               case 4 :
               case 7 :
               case 14 :
                  ((bool[]) buf[0])[0] = rslt.getBool(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 50);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((string[]) buf[4])[0] = rslt.getString(3, 2);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((string[]) buf[6])[0] = rslt.getString(4, 1);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((short[]) buf[8])[0] = rslt.getShort(5);
                  ((bool[]) buf[9])[0] = rslt.wasNull(5);
                  ((string[]) buf[10])[0] = rslt.getString(6, 1);
                  ((bool[]) buf[11])[0] = rslt.wasNull(6);
                  ((bool[]) buf[12])[0] = rslt.getBool(7);
                  ((bool[]) buf[13])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[14])[0] = rslt.getGXDate(8);
                  ((bool[]) buf[15])[0] = rslt.wasNull(8);
                  ((DateTime[]) buf[16])[0] = rslt.getGXDate(9);
                  ((bool[]) buf[17])[0] = rslt.wasNull(9);
                  ((short[]) buf[18])[0] = rslt.getShort(10);
                  ((bool[]) buf[19])[0] = rslt.wasNull(10);
                  ((short[]) buf[20])[0] = rslt.getShort(11);
                  ((bool[]) buf[21])[0] = rslt.wasNull(11);
                  return;
               // Index 5: FunCarDesc at 50 characters, followed by its flag.
               case 5 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 50);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  return;
               // Index 6, the joined read: 35 columns into 68 slots. FunApeNom in buf[0] and
               // PLiCorrel in buf[5] have no null flag. When a joined row is missing, its columns
               // arrive null and their flags true, while the PlanLice columns are still filled.
               case 6 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 60);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((short[]) buf[3])[0] = rslt.getShort(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((long[]) buf[5])[0] = rslt.getLong(4);
                  ((string[]) buf[6])[0] = rslt.getString(5, 2);
                  ((bool[]) buf[7])[0] = rslt.wasNull(5);
                  ((string[]) buf[8])[0] = rslt.getString(6, 1);
                  ((bool[]) buf[9])[0] = rslt.wasNull(6);
                  ((short[]) buf[10])[0] = rslt.getShort(7);
                  ((bool[]) buf[11])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[12])[0] = rslt.getGXDateTime(8);
                  ((bool[]) buf[13])[0] = rslt.wasNull(8);
                  ((short[]) buf[14])[0] = rslt.getShort(9);
                  ((bool[]) buf[15])[0] = rslt.wasNull(9);
                  ((string[]) buf[16])[0] = rslt.getString(10, 50);
                  ((bool[]) buf[17])[0] = rslt.wasNull(10);
                  ((DateTime[]) buf[18])[0] = rslt.getGXDate(11);
                  ((bool[]) buf[19])[0] = rslt.wasNull(11);
                  ((DateTime[]) buf[20])[0] = rslt.getGXDate(12);
                  ((bool[]) buf[21])[0] = rslt.wasNull(12);
                  ((bool[]) buf[22])[0] = rslt.getBool(13);
                  ((bool[]) buf[23])[0] = rslt.wasNull(13);
                  ((string[]) buf[24])[0] = rslt.getString(14, 50);
                  ((bool[]) buf[25])[0] = rslt.wasNull(14);
                  ((string[]) buf[26])[0] = rslt.getString(15, 2);
                  ((bool[]) buf[27])[0] = rslt.wasNull(15);
                  ((string[]) buf[28])[0] = rslt.getString(16, 1);
                  ((bool[]) buf[29])[0] = rslt.wasNull(16);
                  ((short[]) buf[30])[0] = rslt.getShort(17);
                  ((bool[]) buf[31])[0] = rslt.wasNull(17);
                  ((string[]) buf[32])[0] = rslt.getString(18, 1);
                  ((bool[]) buf[33])[0] = rslt.wasNull(18);
                  ((bool[]) buf[34])[0] = rslt.getBool(19);
                  ((bool[]) buf[35])[0] = rslt.wasNull(19);
                  ((DateTime[]) buf[36])[0] = rslt.getGXDate(20);
                  ((bool[]) buf[37])[0] = rslt.wasNull(20);
                  ((DateTime[]) buf[38])[0] = rslt.getGXDate(21);
                  ((bool[]) buf[39])[0] = rslt.wasNull(21);
                  ((short[]) buf[40])[0] = rslt.getShort(22);
                  ((bool[]) buf[41])[0] = rslt.wasNull(22);
                  ((int[]) buf[42])[0] = rslt.getInt(23);
                  ((bool[]) buf[43])[0] = rslt.wasNull(23);
                  ((DateTime[]) buf[44])[0] = rslt.getGXDate(24);
                  ((bool[]) buf[45])[0] = rslt.wasNull(24);
                  ((DateTime[]) buf[46])[0] = rslt.getGXDate(25);
                  ((bool[]) buf[47])[0] = rslt.wasNull(25);
                  ((DateTime[]) buf[48])[0] = rslt.getGXDate(26);
                  ((bool[]) buf[49])[0] = rslt.wasNull(26);
                  ((string[]) buf[50])[0] = rslt.getVarchar(27);
                  ((bool[]) buf[51])[0] = rslt.wasNull(27);
                  ((string[]) buf[52])[0] = rslt.getVarchar(28);
                  ((bool[]) buf[53])[0] = rslt.wasNull(28);
                  ((string[]) buf[54])[0] = rslt.getString(29, 20);
                  ((bool[]) buf[55])[0] = rslt.wasNull(29);
                  ((string[]) buf[56])[0] = rslt.getString(30, 20);
                  ((bool[]) buf[57])[0] = rslt.wasNull(30);
                  ((string[]) buf[58])[0] = rslt.getString(31, 20);
                  ((bool[]) buf[59])[0] = rslt.wasNull(31);
                  ((string[]) buf[60])[0] = rslt.getString(32, 20);
                  ((bool[]) buf[61])[0] = rslt.wasNull(32);
                  ((string[]) buf[62])[0] = rslt.getVarchar(33);
                  ((bool[]) buf[63])[0] = rslt.wasNull(33);
                  ((short[]) buf[64])[0] = rslt.getShort(34);
                  ((bool[]) buf[65])[0] = rslt.wasNull(34);
                  ((short[]) buf[66])[0] = rslt.getShort(35);
                  ((bool[]) buf[67])[0] = rslt.wasNull(35);
                  return;
               // Indexes 8, 11 and 15 return a single key column as a long with no null flag. For
               // index 11 this is the SCOPE_IDENTITY() value of the row just inserted.
               case 8 :
               case 11 :
               case 15 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
               // Indexes 9 and 10 return FunId and FunAL with their flags, then the PLiCorrel that
               // was found in buf[4], 5 slots in all.
               case 9 :
               case 10 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((short[]) buf[2])[0] = rslt.getShort(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((long[]) buf[4])[0] = rslt.getLong(3);
                  return;
         }
      }

   }

}
