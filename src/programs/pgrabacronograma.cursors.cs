/*
 * Defines the five SQL statements used by pgrabacronograma against the HorMarca and Cronogra
 * tables and copies their result columns into the caller's buffers. Cursor 0 reads one HorMarca
 * row by id. Cursor 1 selects Cronogra rows WITH (UPDLOCK), with a WHERE clause built on each
 * call. Cursors 2 to 4 delete, update and insert a Cronogra row by its four key columns.
 * getCursors wraps the definitions, getResults copies row values and NULL flags, and
 * getDynamicStatement sends cursor 1 to conditional_P002T3.
 */
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Programs;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class pgrabacronograma__default : DataStoreHelperBase, IDataStoreHelper
	{

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// The array position is the cursor number the calling procedure uses; the first two
			// return rows, the last three only change data.
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new UpdateCursor(def[2])
			,new UpdateCursor(def[3])
			,new UpdateCursor(def[4]) };
		}

		/// <summary>
		/// Built once on first use and shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP002T2;
				 prmP002T2 = new Object[] {
				new ParDef("@AV10HMid",GXType.Int16,4,0)
				};
				 Object[] prmP002T4;
				 prmP002T4 = new Object[] {
				new ParDef("@CroFecha",GXType.Date,8,0) ,
				new ParDef("@CroFunId",GXType.Int32,9,0) ,
				new ParDef("@CroNroJorn",GXType.Int16,1,0) ,
				new ParDef("@CroGHId",GXType.NVarChar,10,0)
				};
				 Object[] prmP002T5;
				 // Update parameters list the SET values first and the four key columns last, the
				 // same order they take in the statement.
				 prmP002T5 = new Object[] {
				new ParDef("@HMId",GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@CroHIng1",GXType.Decimal,5,2){Nullable=true} ,
				new ParDef("@CroHSal1",GXType.Decimal,5,2){Nullable=true} ,
				new ParDef("@CroHIng2",GXType.Decimal,5,2){Nullable=true} ,
				new ParDef("@CroHSal2",GXType.Decimal,5,2){Nullable=true} ,
				new ParDef("@CroHsExtra",GXType.Decimal,5,2){Nullable=true} ,
				new ParDef("@CroCCId",GXType.NVarChar,12,0){Nullable=true} ,
				new ParDef("@CroFecha",GXType.Date,8,0) ,
				new ParDef("@CroFunId",GXType.Int32,9,0) ,
				new ParDef("@CroNroJorn",GXType.Int16,1,0) ,
				new ParDef("@CroGHId",GXType.NVarChar,10,0)
				};
				 Object[] prmP002T6;
				 // Insert parameters follow the VALUES list; CroObserva, TipoObsCod and CroPLiCorr
				 // get the constants '', '' and 0 in the statement itself.
				 prmP002T6 = new Object[] {
				new ParDef("@CroFecha",GXType.Date,8,0) ,
				new ParDef("@CroFunId",GXType.Int32,9,0) ,
				new ParDef("@CroNroJorn",GXType.Int16,1,0) ,
				new ParDef("@CroGHId",GXType.NVarChar,10,0) ,
				new ParDef("@HMId",GXType.Int16,4,0){Nullable=true} ,
				new ParDef("@CroHsExtra",GXType.Decimal,5,2){Nullable=true} ,
				new ParDef("@CroHIng1",GXType.Decimal,5,2){Nullable=true} ,
				new ParDef("@CroHSal1",GXType.Decimal,5,2){Nullable=true} ,
				new ParDef("@CroHIng2",GXType.Decimal,5,2){Nullable=true} ,
				new ParDef("@CroHSal2",GXType.Decimal,5,2){Nullable=true} ,
				new ParDef("@CroCCId",GXType.NVarChar,12,0){Nullable=true}
				};
				 Object[] prmP002T3;
				 // Listed in the same order as the flag array from conditional_P002T3, so flag
				 // slots 2 and 3 line up with @AV9CroFunid and @AV16CroGHID.
				 prmP002T3 = new Object[] {
				new ParDef("@AV8Crofecha",GXType.Date,8,0) ,
				new ParDef("@AV18CroNroJornada",GXType.Int16,1,0) ,
				new ParDef("@AV9CroFunid",GXType.Int32,9,0) ,
				new ParDef("@AV16CroGHID",GXType.NVarChar,10,0)
				};
				// Cursor 0 reads with NOLOCK, while cursor 1 holds update locks on the Cronogra
				// rows it reads.
				def= new CursorDef[] {
					new CursorDef("P002T2", "SELECT [HMId], [HMHIng1], [HMHSal1], [HMHIng2], [HMHSal2], [HMHsExtras] FROM [HorMarca] WITH (NOLOCK) WHERE [HMId] = @AV10HMid ORDER BY [HMId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002T2,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P002T3", "scmdbuf", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002T3,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P002T4", "DELETE FROM [Cronogra]  WHERE [CroFecha] = @CroFecha AND [CroFunId] = @CroFunId AND [CroNroJorn] = @CroNroJorn AND [CroGHId] = @CroGHId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP002T4)
					,new CursorDef("P002T5", "UPDATE [Cronogra] SET [HMId]=@HMId, [CroHIng1]=@CroHIng1, [CroHSal1]=@CroHSal1, [CroHIng2]=@CroHIng2, [CroHSal2]=@CroHSal2, [CroHsExtra]=@CroHsExtra, [CroCCId]=@CroCCId  WHERE [CroFecha] = @CroFecha AND [CroFunId] = @CroFunId AND [CroNroJorn] = @CroNroJorn AND [CroGHId] = @CroGHId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP002T5)
					,new CursorDef("P002T6", "INSERT INTO [Cronogra]([CroFecha], [CroFunId], [CroNroJorn], [CroGHId], [HMId], [CroHsExtra], [CroHIng1], [CroHSal1], [CroHIng2], [CroHSal2], [CroCCId], [CroObserva], [TipoObsCod], [CroPLiCorr]) VALUES(@CroFecha, @CroFunId, @CroNroJorn, @CroGHId, @HMId, @CroHsExtra, @CroHIng1, @CroHSal1, @CroHIng2, @CroHSal2, @CroCCId, '', '', convert(int, 0))", GxErrorMask.GX_NOMASK,prmP002T6)
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				// The HorMarca times and extra hours are read as decimals in SELECT order, with no
				// NULL flags kept for this cursor.
				case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((decimal[]) buf[1])[0] = rslt.getDecimal(2);
					((decimal[]) buf[2])[0] = rslt.getDecimal(3);
					((decimal[]) buf[3])[0] = rslt.getDecimal(4);
					((decimal[]) buf[4])[0] = rslt.getDecimal(5);
					((decimal[]) buf[5])[0] = rslt.getDecimal(6);
					return;
				// The nullable Cronogra columns, HMId through CroCCId, each take a value slot
				// followed by a wasNull slot, so from index 4 the buffers run in pairs.
				case 1 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 10);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDate(4);
					((short[]) buf[4])[0] = rslt.getShort(5);
					((bool[]) buf[5])[0] = rslt.wasNull(5);
					((decimal[]) buf[6])[0] = rslt.getDecimal(6);
					((bool[]) buf[7])[0] = rslt.wasNull(6);
					((decimal[]) buf[8])[0] = rslt.getDecimal(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((decimal[]) buf[10])[0] = rslt.getDecimal(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((decimal[]) buf[12])[0] = rslt.getDecimal(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((decimal[]) buf[14])[0] = rslt.getDecimal(10);
					((bool[]) buf[15])[0] = rslt.wasNull(10);
					((string[]) buf[16])[0] = rslt.getString(11, 12);
					((bool[]) buf[17])[0] = rslt.wasNull(11);
					return;
			}
		}

		/// <summary>
		/// Returns the SQL text and a flag array; date and jornada are always filtered, the
		/// employee and group filters only when given.
		/// </summary>
		protected Object[] conditional_P002T3( IGxContext context ,
                                             int AV9CroFunid ,
                                             string AV16CroGHID ,
                                             int A379CroFunId ,
                                             string A383CroGHId ,
                                             short A1104CroNroJorn ,
                                             short AV18CroNroJornada ,
                                             DateTime AV8Crofecha ,
                                             DateTime A378CroFecha )
		{
			StringBuilder sWhereString = new StringBuilder();
			string scmdbuf;
			// One slot per parameter of prmP002T3; a 1 marks a parameter whose filter was left
			// out.
			short[] GXv_int4 = new short[4];
			Object[] GXv_Object3 = new Object[2];
			scmdbuf = "SELECT [CroNroJorn], [CroGHId], [CroFunId], [CroFecha], [HMId], [CroHIng1], [CroHSal1], [CroHIng2], [CroHSal2], [CroHsExtra], [CroCCId] FROM [Cronogra] WITH (UPDLOCK)";
			AddWhere(sWhereString, "([CroFecha] = @AV8Crofecha)");
			AddWhere(sWhereString, "([CroNroJorn] = @AV18CroNroJornada)");
			// Zero means no employee filter; for example, AV9CroFunid 0 and a blank AV16CroGHID
			// filter on date and jornada only and give flags {0,0,1,1}.
			if ( ! (0==AV9CroFunid) )
			{
				AddWhere(sWhereString, "([CroFunId] = @AV9CroFunid)");
			}
			else
			{
				GXv_int4[2] = 1;
			}
			// RTrim makes an all-blank group id count as empty.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16CroGHID)) )
			{
				AddWhere(sWhereString, "([CroGHId] = @AV16CroGHID)");
			}
			else
			{
				GXv_int4[3] = 1;
			}
			scmdbuf += sWhereString;
			// Rows come back in date order.
			scmdbuf += " ORDER BY [CroFecha]";
			GXv_Object3[0] = scmdbuf;
			GXv_Object3[1] = GXv_int4;
			return GXv_Object3 ;
		}

		public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
		{
			switch ( cursor )
			{
					// Only cursor 1 has its SQL built per call; dynConstraints is unpacked in
					// conditional_P002T3's parameter order.
					case 1 :
						return conditional_P002T3(context, (int)dynConstraints[0] , (string)dynConstraints[1] , (int)dynConstraints[2] , (string)dynConstraints[3] , (short)dynConstraints[4] , (short)dynConstraints[5] , (DateTime)dynConstraints[6] , (DateTime)dynConstraints[7] );
			}
			// Every other cursor falls through to the base helper.
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

	}

}
