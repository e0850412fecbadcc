/*
 * Resets the page object of the partial class tplanlicencia to a known empty state: each string
 * field assigned here becomes "", each date field DateTime.MinValue, and each collection, SDT,
 * form and file object gets a fresh instance. It also allocates small arrays that serve as output
 * buffers for the data store providers, then hands them to three DataStoreProvider instances, of
 * which only pr_default receives any. The buffers are created before the providers because the
 * provider constructor takes the arrays themselves. A closing block clears a few numeric and
 * string fields and their bool flags once more.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs;
using System.Web;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs
{
	public partial class tplanlicencia : GXDataArea , System.Web.SessionState.IRequiresSessionState
	{
      /// <summary>
      /// Overrides the base class hook. It takes no input and returns nothing, and works only by
      /// assigning instance fields, so any field it does not touch keeps whatever value it held
      /// before the call. context must already be set, because several steps below read from it.
      /// </summary>
      public override void initialize()
      {
	   // Strings are set to "" rather than left null, so string operations on them start from an
	   // empty value.
	   sPrefix = "";
	   wcpOAV13TLicId = "";
	   wcpOGx_mode = "";
	   // DateTime is a value type, and DateTime.MinValue is the empty date used for every date
	   // field here. It equals default(DateTime), so the assignment matters mainly when initialize
	   // runs on an object that already held data.
	   wcpOAV26fechaCierre = DateTime.MinValue;
	   wcpOAV23supervisa = "";
	   // The Z, O and N groups below keep parallel copies of the same record columns. Each group
	   // is reset on its own, so clearing only one group would leave the others holding earlier
	   // values.
	   Z1305PLiEstado = "";
	   Z1306PLiAceptad = "";
	   Z1346PLiFecModi = DateTime.MinValue;
	   Z1302PLiFecInic = DateTime.MinValue;
	   Z1303PLiFecFin = DateTime.MinValue;
	   Z1304PLiFecRein = DateTime.MinValue;
	   Z1307PLiObsFun = "";
	   Z1308PLiObsSupe = "";
	   Z1300TLicId = "";
	   O1309TLicDes = "";
	   O1302PLiFecInic = DateTime.MinValue;
	   O1303PLiFecFin = DateTime.MinValue;
	   O1304PLiFecRein = DateTime.MinValue;
	   O1305PLiEstado = "";
	   O1306PLiAceptad = "";
	   O1307PLiObsFun = "";
	   O1308PLiObsSupe = "";
	   N1307PLiObsFun = "";
	   N1308PLiObsSupe = "";
	   N1302PLiFecInic = DateTime.MinValue;
	   N1303PLiFecFin = DateTime.MinValue;
	   N1304PLiFecRein = DateTime.MinValue;
	   N1306PLiAceptad = "";
	   scmdbuf = "";
	   gxfirstwebparm = "";
	   gxfirstwebparm_bkp = "";
	   // Fields in one group mix types: A1311TLicFecFin is a string reset to "", while
	   // A1303PLiFecFin is a DateTime reset to DateTime.MinValue, so each empty value must match
	   // the field's declared type.
	   A1311TLicFecFin = "";
	   A1302PLiFecInic = DateTime.MinValue;
	   A1300TLicId = "";
	   A1305PLiEstado = "";
	   A1303PLiFecFin = DateTime.MinValue;
	   A1304PLiFecRein = DateTime.MinValue;
	   A1396TLicFecDes = DateTime.MinValue;
	   A1397TLicFecHas = DateTime.MinValue;
	   GXKey = "";
	   GXDecQS = "";
	   PreviousTooltip = "";
	   PreviousCaption = "";
	   // A new GXWebForm replaces any form object held before, so form state is not carried over
	   // between calls.
	   Form = new GXWebForm();
	   GX_FocusControl = "";
	   A1306PLiAceptad = "";
	   sStyleString = "";
	   lblTextblock1_Jsonclick = "";
	   A84FunApeNom = "";
	   lblTextblockfunal_Jsonclick = "";
	   A126FunCarDesc = "";
	   lblTextblock2_Jsonclick = "";
	   TempTags = "";
	   lblTextblock3_Jsonclick = "";
	   lblTextblock4_Jsonclick = "";
	   lblTextblock5_Jsonclick = "";
	   // AV9DiaFecInicio, AV10DiaFecFin and AV11DiaFecReintegro are strings, unlike the DateTime
	   // fields A1302PLiFecInic, A1303PLiFecFin and A1304PLiFecRein. For that reason they are
	   // cleared to "" instead of DateTime.MinValue.
	   AV9DiaFecInicio = "";
	   lblTextblock9_Jsonclick = "";
	   lblTxt_svg_Jsonclick = "";
	   lblTxt_adjunto_Jsonclick = "";
	   lblTextblock6_Jsonclick = "";
	   AV10DiaFecFin = "";
	   lblTextblock7_Jsonclick = "";
	   AV11DiaFecReintegro = "";
	   lblTextblock8_Jsonclick = "";
	   ClassString = "";
	   StyleString = "";
	   A1307PLiObsFun = "";
	   A1308PLiObsSupe = "";
	   A1346PLiFecModi = DateTime.MinValue;
	   bttButton1_Jsonclick = "";
	   bttBtn_enter_Jsonclick = "";
	   bttBtn_cancel3_Jsonclick = "";
	   AV25PLiEstadoDefault = "";
	   A1313TLicReqAce = "";
	   A1310TLicTipo = "";
	   AV15msgError = "";
	   AV24FecAnioHabilitadoAg = DateTime.MinValue;
	   A145FunFecIngr = DateTime.MinValue;
	   A151FunFecBaja = DateTime.MinValue;
	   AV29retMsg = "";
	   A88FunApe2 = "";
	   A87FunApe1 = "";
	   A86FunNom2 = "";
	   A85FunNom1 = "";
	   A1309TLicDes = "";
	   // forbiddenHiddens starts as an empty GXProperties and hsh as an empty string, so neither
	   // carries content from a previous call.
	   forbiddenHiddens = new GXProperties();
	   hsh = "";
	   // Each T003I4 buffer is a one-element array, so it holds a single column value in slot 0.
	   // String buffers are seeded with {""} because new string[1] would hold null.
	   T003I4_A84FunApeNom = new string[] {""} ;
	   T003I4_A88FunApe2 = new string[] {""} ;
	   // Each value buffer is paired with a bool buffer of the same suffix, with n in place of A.
	   // The pair is passed to the provider side by side, in the same order as declared here.
	   T003I4_n88FunApe2 = new bool[] {false} ;
	   T003I4_A87FunApe1 = new string[] {""} ;
	   T003I4_n87FunApe1 = new bool[] {false} ;
	   T003I4_A86FunNom2 = new string[] {""} ;
	   T003I4_n86FunNom2 = new bool[] {false} ;
	   T003I4_A85FunNom1 = new string[] {""} ;
	   T003I4_n85FunNom1 = new bool[] {false} ;
	   T003I5_A145FunFecIngr = new DateTime[] {DateTime.MinValue} ;
	   T003I5_n145FunFecIngr = new bool[] {false} ;
	   T003I5_A151FunFecBaja = new DateTime[] {DateTime.MinValue} ;
	   T003I5_n151FunFecBaja = new bool[] {false} ;
	   // Numeric buffers such as new short[1] need no seed, since C# zero-fills new arrays. Bool
	   // buffers written as {false} likewise equal their default.
	   T003I5_A125FunCarId = new short[1] ;
	   T003I5_n125FunCarId = new bool[] {false} ;
	   T003I7_A126FunCarDesc = new string[] {""} ;
	   T003I7_n126FunCarDesc = new bool[] {false} ;
	   sMode128 = "";
	   sEvt = "";
	   EvtGridId = "";
	   EvtRowId = "";
	   sEvtType = "";
	   endTrnMsgTxt = "";
	   endTrnMsgCod = "";
	   // The three SDT objects are built with the current context. The collection also receives an
	   // item type name and a namespace string.
	   AV19sdtGlobal = new SdtsdtGlobal(context);
	   AV21SdtTipLicencia = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>( context, "SDTTipLicenciaItem", "GenteAGv2");
	   AV22SdtTipLicenciaItem = new SdtSDTTipLicencia_SDTTipLicenciaItem(context);
	   AV64OcultaFechaReintegro = "";
	   AV58ArchivoDetalleEnvio = "";
	   AV68Modulos = "";
	   // AV65WebSession is taken from context.GetSession() rather than created here, so it refers
	   // to whatever session object context returns.
	   AV65WebSession = context.GetSession();
	   AV71TLicFicCod = "";
	   AV16AudDescripcion = "";
	   AV53SupA = "";
	   // AV54Supervisores and GXt_objcol_int8 are separate empty collections of long;
	   // AV66col_FunEmail is an empty collection of string.
	   AV54Supervisores = new GxSimpleCollection<long>();
	   GXt_objcol_int8 = new GxSimpleCollection<long>();
	   AV66col_FunEmail = new GxSimpleCollection<string>();
	   AV67FunEmailAux = "";
	   AV60FechaHora = DateTime.MinValue;
	   AV70NombreRemitente = "";
	   AV38direccion = "";
	   AV56usuario = "";
	   AV49pwd = "";
	   AV43host = "";
	   AV34asunto = "";
	   AV36cuerpo = "";
	   AV37cuerpoHTML = "";
	   Gx_msg = "";
	   GXEncryptionTmp = "";
	   AV72ArchAGuardar = "";
	   AV74mensaje = "";
	   AV75Titulo = "";
	   AV78ArchivoAdjunto = "";
	   // AV40file is built with the path returned by context.GetPhysicalPath(), which again
	   // requires context to be set before initialize runs.
	   AV40file = new GxFile(context.GetPhysicalPath());
	   AV79FileName = "";
	   GXt_char1 = "";
	   AV50pwd1 = "";
	   GXt_char17 = "";
	   GXt_char15 = "";
	   GXt_char14 = "";
	   GXt_char12 = "";
	   GXt_char11 = "";
	   GXt_char5 = "";
	   GXt_char4 = "";
	   GXt_char2 = "";
	   AV33archBinario = "";
	   AV39extBin = "";
	   AV55SupNombre = "";
	   AV46Lineas = new GxSimpleCollection<string>();
	   AV45Linea = "";
	   // AV47Pal, AV57Val and AV44id are each 500-slot string arrays. new string[500] leaves every
	   // slot null, so each array is followed by a loop that writes "" into every slot.
	   AV47Pal = new string[500] ;
	   // The loop counts GX_I from 1 to 500 and writes to index GX_I-1, which covers slots 0
	   // through 499. On the first pass GX_I is 1 and sets slot 0; on the last pass GX_I is 500
	   // and sets slot 499. GX_I then becomes 501 and the condition ends the loop.
	   GX_I = 1;
	   while ( ( GX_I <= 500 ) )
	   {
	      AV47Pal[GX_I-1] = "";
	      // GX_I+1 reaches at most 501 here, well inside the int range the cast targets.
	      GX_I = (int)(GX_I+1);
	   }
	   AV57Val = new string[500] ;
	   // GX_I must be reset to 1 because the previous loop leaves it at 501. Without the reset
	   // this loop would not run, and AV57Val would keep 500 null entries.
	   GX_I = 1;
	   while ( ( GX_I <= 500 ) )
	   {
	      AV57Val[GX_I-1] = "";
	      GX_I = (int)(GX_I+1);
	   }
	   AV44id = new string[500] ;
	   // The same reset applies to AV44id. Each of the three loops depends on it, since all three
	   // share GX_I.
	   GX_I = 1;
	   while ( ( GX_I <= 500 ) )
	   {
	      AV44id[GX_I-1] = "";
	      GX_I = (int)(GX_I+1);
	   }
	   AV62TipoLicencia = "";
	   GXt_objcol_svchar20 = new GxSimpleCollection<string>();
	   GXt_char18 = "";
	   // The Z copies of the Fun and TLic columns are cleared here, after the working fields and
	   // before the buffer groups that carry the same columns.
	   Z84FunApeNom = "";
	   Z88FunApe2 = "";
	   Z87FunApe1 = "";
	   Z86FunNom2 = "";
	   Z85FunNom1 = "";
	   Z145FunFecIngr = DateTime.MinValue;
	   Z151FunFecBaja = DateTime.MinValue;
	   Z126FunCarDesc = "";
	   Z1309TLicDes = "";
	   Z1310TLicTipo = "";
	   Z1313TLicReqAce = "";
	   Z1311TLicFecFin = "";
	   Z1396TLicFecDes = DateTime.MinValue;
	   Z1397TLicFecHas = DateTime.MinValue;
	   // T003I6, T003I9 and T003I16 each declare the same eleven value columns, from TLicAddAno to
	   // TLicHMId, each with its bool companion. As a result, the three inner arrays passed to
	   // pr_default for them have identical shape and order.
	   T003I6_A1395TLicAddAno = new bool[] {false} ;
	   T003I6_n1395TLicAddAno = new bool[] {false} ;
	   T003I6_A1309TLicDes = new string[] {""} ;
	   T003I6_n1309TLicDes = new bool[] {false} ;
	   T003I6_A1310TLicTipo = new string[] {""} ;
	   T003I6_n1310TLicTipo = new bool[] {false} ;
	   T003I6_A1313TLicReqAce = new string[] {""} ;
	   T003I6_n1313TLicReqAce = new bool[] {false} ;
	   T003I6_A1312TLicCantMa = new short[1] ;
	   T003I6_n1312TLicCantMa = new bool[] {false} ;
	   T003I6_A1311TLicFecFin = new string[] {""} ;
	   T003I6_n1311TLicFecFin = new bool[] {false} ;
	   T003I6_A1347TLicCantDi = new bool[] {false} ;
	   T003I6_n1347TLicCantDi = new bool[] {false} ;
	   T003I6_A1396TLicFecDes = new DateTime[] {DateTime.MinValue} ;
	   T003I6_n1396TLicFecDes = new bool[] {false} ;
	   T003I6_A1397TLicFecHas = new DateTime[] {DateTime.MinValue} ;
	   T003I6_n1397TLicFecHas = new bool[] {false} ;
	   T003I6_A1398TLicMaxDia = new short[1] ;
	   T003I6_n1398TLicMaxDia = new bool[] {false} ;
	   T003I6_A1498TLicHMId = new short[1] ;
	   T003I6_n1498TLicHMId = new bool[] {false} ;
	   // T003I8 is the widest buffer set. It holds every column of T003I2 plus the columns that
	   // T003I4, T003I5, T003I6 and T003I7 carry one group at a time, so its inner array is also
	   // the longest in the table passed to pr_default.
	   T003I8_A84FunApeNom = new string[] {""} ;
	   T003I8_A81FunId = new int[1] ;
	   T003I8_n81FunId = new bool[] {false} ;
	   T003I8_A82FunAL = new short[1] ;
	   T003I8_n82FunAL = new bool[] {false} ;
	   T003I8_A1299PLiCorrel = new long[1] ;
	   T003I8_A1305PLiEstado = new string[] {""} ;
	   T003I8_n1305PLiEstado = new bool[] {false} ;
	   T003I8_A1306PLiAceptad = new string[] {""} ;
	   T003I8_n1306PLiAceptad = new bool[] {false} ;
	   T003I8_A1349PLiCantDia = new short[1] ;
	   T003I8_n1349PLiCantDia = new bool[] {false} ;
	   T003I8_A1346PLiFecModi = new DateTime[] {DateTime.MinValue} ;
	   T003I8_n1346PLiFecModi = new bool[] {false} ;
	   T003I8_A1348PLiAnioGoz = new short[1] ;
	   T003I8_n1348PLiAnioGoz = new bool[] {false} ;
	   T003I8_A126FunCarDesc = new string[] {""} ;
	   T003I8_n126FunCarDesc = new bool[] {false} ;
	   T003I8_A145FunFecIngr = new DateTime[] {DateTime.MinValue} ;
	   T003I8_n145FunFecIngr = new bool[] {false} ;
	   T003I8_A151FunFecBaja = new DateTime[] {DateTime.MinValue} ;
	   T003I8_n151FunFecBaja = new bool[] {false} ;
	   T003I8_A1395TLicAddAno = new bool[] {false} ;
	   T003I8_n1395TLicAddAno = new bool[] {false} ;
	   T003I8_A1309TLicDes = new string[] {""} ;
	   T003I8_n1309TLicDes = new bool[] {false} ;
	   T003I8_A1310TLicTipo = new string[] {""} ;
	   T003I8_n1310TLicTipo = new bool[] {false} ;
	   T003I8_A1313TLicReqAce = new string[] {""} ;
	   T003I8_n1313TLicReqAce = new bool[] {false} ;
	   T003I8_A1312TLicCantMa = new short[1] ;
	   T003I8_n1312TLicCantMa = new bool[] {false} ;
	   T003I8_A1311TLicFecFin = new string[] {""} ;
	   T003I8_n1311TLicFecFin = new bool[] {false} ;
	   T003I8_A1347TLicCantDi = new bool[] {false} ;
	   T003I8_n1347TLicCantDi = new bool[] {false} ;
	   T003I8_A1396TLicFecDes = new DateTime[] {DateTime.MinValue} ;
	   T003I8_n1396TLicFecDes = new bool[] {false} ;
	   T003I8_A1397TLicFecHas = new DateTime[] {DateTime.MinValue} ;
	   T003I8_n1397TLicFecHas = new bool[] {false} ;
	   T003I8_A1398TLicMaxDia = new short[1] ;
	   T003I8_n1398TLicMaxDia = new bool[] {false} ;
	   T003I8_A1301PLiDias = new int[1] ;
	   T003I8_n1301PLiDias = new bool[] {false} ;
	   T003I8_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
	   T003I8_n1302PLiFecInic = new bool[] {false} ;
	   T003I8_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
	   T003I8_n1303PLiFecFin = new bool[] {false} ;
	   T003I8_A1304PLiFecRein = new DateTime[] {DateTime.MinValue} ;
	   T003I8_n1304PLiFecRein = new bool[] {false} ;
	   T003I8_A1307PLiObsFun = new string[] {""} ;
	   T003I8_n1307PLiObsFun = new bool[] {false} ;
	   T003I8_A1308PLiObsSupe = new string[] {""} ;
	   T003I8_n1308PLiObsSupe = new bool[] {false} ;
	   T003I8_A88FunApe2 = new string[] {""} ;
	   T003I8_n88FunApe2 = new bool[] {false} ;
	   T003I8_A87FunApe1 = new string[] {""} ;
	   T003I8_n87FunApe1 = new bool[] {false} ;
	   T003I8_A86FunNom2 = new string[] {""} ;
	   T003I8_n86FunNom2 = new bool[] {false} ;
	   T003I8_A85FunNom1 = new string[] {""} ;
	   T003I8_n85FunNom1 = new bool[] {false} ;
	   T003I8_A1300TLicId = new string[] {""} ;
	   T003I8_n1300TLicId = new bool[] {false} ;
	   T003I8_A125FunCarId = new short[1] ;
	   T003I8_n125FunCarId = new bool[] {false} ;
	   T003I8_A1498TLicHMId = new short[1] ;
	   T003I8_n1498TLicHMId = new bool[] {false} ;
	   T003I9_A1395TLicAddAno = new bool[] {false} ;
	   T003I9_n1395TLicAddAno = new bool[] {false} ;
	   T003I9_A1309TLicDes = new string[] {""} ;
	   T003I9_n1309TLicDes = new bool[] {false} ;
	   T003I9_A1310TLicTipo = new string[] {""} ;
	   T003I9_n1310TLicTipo = new bool[] {false} ;
	   T003I9_A1313TLicReqAce = new string[] {""} ;
	   T003I9_n1313TLicReqAce = new bool[] {false} ;
	   T003I9_A1312TLicCantMa = new short[1] ;
	   T003I9_n1312TLicCantMa = new bool[] {false} ;
	   T003I9_A1311TLicFecFin = new string[] {""} ;
	   T003I9_n1311TLicFecFin = new bool[] {false} ;
	   T003I9_A1347TLicCantDi = new bool[] {false} ;
	   T003I9_n1347TLicCantDi = new bool[] {false} ;
	   T003I9_A1396TLicFecDes = new DateTime[] {DateTime.MinValue} ;
	   T003I9_n1396TLicFecDes = new bool[] {false} ;
	   T003I9_A1397TLicFecHas = new DateTime[] {DateTime.MinValue} ;
	   T003I9_n1397TLicFecHas = new bool[] {false} ;
	   T003I9_A1398TLicMaxDia = new short[1] ;
	   T003I9_n1398TLicMaxDia = new bool[] {false} ;
	   T003I9_A1498TLicHMId = new short[1] ;
	   T003I9_n1498TLicHMId = new bool[] {false} ;
	   // T003I10, T003I13 and T003I17 each carry only a PLiCorrel buffer. T003I11 and T003I12
	   // carry FunId, FunAL and PLiCorrel. In no group does PLiCorrel have a bool companion.
	   T003I10_A1299PLiCorrel = new long[1] ;
	   T003I3_A81FunId = new int[1] ;
	   T003I3_n81FunId = new bool[] {false} ;
	   T003I3_A82FunAL = new short[1] ;
	   T003I3_n82FunAL = new bool[] {false} ;
	   T003I3_A1299PLiCorrel = new long[1] ;
	   T003I3_A1305PLiEstado = new string[] {""} ;
	   T003I3_n1305PLiEstado = new bool[] {false} ;
	   T003I3_A1306PLiAceptad = new string[] {""} ;
	   T003I3_n1306PLiAceptad = new bool[] {false} ;
	   T003I3_A1349PLiCantDia = new short[1] ;
	   T003I3_n1349PLiCantDia = new bool[] {false} ;
	   T003I3_A1346PLiFecModi = new DateTime[] {DateTime.MinValue} ;
	   T003I3_n1346PLiFecModi = new bool[] {false} ;
	   T003I3_A1348PLiAnioGoz = new short[1] ;
	   T003I3_n1348PLiAnioGoz = new bool[] {false} ;
	   T003I3_A1301PLiDias = new int[1] ;
	   T003I3_n1301PLiDias = new bool[] {false} ;
	   T003I3_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
	   T003I3_n1302PLiFecInic = new bool[] {false} ;
	   T003I3_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
	   T003I3_n1303PLiFecFin = new bool[] {false} ;
	   T003I3_A1304PLiFecRein = new DateTime[] {DateTime.MinValue} ;
	   T003I3_n1304PLiFecRein = new bool[] {false} ;
	   T003I3_A1307PLiObsFun = new string[] {""} ;
	   T003I3_n1307PLiObsFun = new bool[] {false} ;
	   T003I3_A1308PLiObsSupe = new string[] {""} ;
	   T003I3_n1308PLiObsSupe = new bool[] {false} ;
	   T003I3_A1300TLicId = new string[] {""} ;
	   T003I3_n1300TLicId = new bool[] {false} ;
	   T003I11_A81FunId = new int[1] ;
	   T003I11_n81FunId = new bool[] {false} ;
	   T003I11_A82FunAL = new short[1] ;
	   T003I11_n82FunAL = new bool[] {false} ;
	   T003I11_A1299PLiCorrel = new long[1] ;
	   T003I12_A81FunId = new int[1] ;
	   T003I12_n81FunId = new bool[] {false} ;
	   T003I12_A82FunAL = new short[1] ;
	   T003I12_n82FunAL = new bool[] {false} ;
	   T003I12_A1299PLiCorrel = new long[1] ;
	   // T003I2 has the same fifteen value columns as T003I3, in the same order. Their two inner
	   // arrays open the table passed to pr_default.
	   T003I2_A81FunId = new int[1] ;
	   T003I2_n81FunId = new bool[] {false} ;
	   T003I2_A82FunAL = new short[1] ;
	   T003I2_n82FunAL = new bool[] {false} ;
	   T003I2_A1299PLiCorrel = new long[1] ;
	   T003I2_A1305PLiEstado = new string[] {""} ;
	   T003I2_n1305PLiEstado = new bool[] {false} ;
	   T003I2_A1306PLiAceptad = new string[] {""} ;
	   T003I2_n1306PLiAceptad = new bool[] {false} ;
	   T003I2_A1349PLiCantDia = new short[1] ;
	   T003I2_n1349PLiCantDia = new bool[] {false} ;
	   T003I2_A1346PLiFecModi = new DateTime[] {DateTime.MinValue} ;
	   T003I2_n1346PLiFecModi = new bool[] {false} ;
	   T003I2_A1348PLiAnioGoz = new short[1] ;
	   T003I2_n1348PLiAnioGoz = new bool[] {false} ;
	   T003I2_A1301PLiDias = new int[1] ;
	   T003I2_n1301PLiDias = new bool[] {false} ;
	   T003I2_A1302PLiFecInic = new DateTime[] {DateTime.MinValue} ;
	   T003I2_n1302PLiFecInic = new bool[] {false} ;
	   T003I2_A1303PLiFecFin = new DateTime[] {DateTime.MinValue} ;
	   T003I2_n1303PLiFecFin = new bool[] {false} ;
	   T003I2_A1304PLiFecRein = new DateTime[] {DateTime.MinValue} ;
	   T003I2_n1304PLiFecRein = new bool[] {false} ;
	   T003I2_A1307PLiObsFun = new string[] {""} ;
	   T003I2_n1307PLiObsFun = new bool[] {false} ;
	   T003I2_A1308PLiObsSupe = new string[] {""} ;
	   T003I2_n1308PLiObsSupe = new bool[] {false} ;
	   T003I2_A1300TLicId = new string[] {""} ;
	   T003I2_n1300TLicId = new bool[] {false} ;
	   T003I13_A1299PLiCorrel = new long[1] ;
	   T003I16_A1395TLicAddAno = new bool[] {false} ;
	   T003I16_n1395TLicAddAno = new bool[] {false} ;
	   T003I16_A1309TLicDes = new string[] {""} ;
	   T003I16_n1309TLicDes = new bool[] {false} ;
	   T003I16_A1310TLicTipo = new string[] {""} ;
	   T003I16_n1310TLicTipo = new bool[] {false} ;
	   T003I16_A1313TLicReqAce = new string[] {""} ;
	   T003I16_n1313TLicReqAce = new bool[] {false} ;
	   T003I16_A1312TLicCantMa = new short[1] ;
	   T003I16_n1312TLicCantMa = new bool[] {false} ;
	   T003I16_A1311TLicFecFin = new string[] {""} ;
	   T003I16_n1311TLicFecFin = new bool[] {false} ;
	   T003I16_A1347TLicCantDi = new bool[] {false} ;
	   T003I16_n1347TLicCantDi = new bool[] {false} ;
	   T003I16_A1396TLicFecDes = new DateTime[] {DateTime.MinValue} ;
	   T003I16_n1396TLicFecDes = new bool[] {false} ;
	   T003I16_A1397TLicFecHas = new DateTime[] {DateTime.MinValue} ;
	   T003I16_n1397TLicFecHas = new bool[] {false} ;
	   T003I16_A1398TLicMaxDia = new short[1] ;
	   T003I16_n1398TLicMaxDia = new bool[] {false} ;
	   T003I16_A1498TLicHMId = new short[1] ;
	   T003I16_n1498TLicHMId = new bool[] {false} ;
	   T003I17_A1299PLiCorrel = new long[1] ;
	   sDynURL = "";
	   FormProcess = "";
	   bodyStyle = "";
	   AV27algo = "";
	   // i1300TLicId and the ZO and ZV fields are a further set of copies reset to empty.
	   // i1300TLicId is cleared once more, with its flag, at the end of the method.
	   i1300TLicId = "";
	   ZO1309TLicDes = "";
	   ZV9DiaFecInicio = "";
	   ZV10DiaFecFin = "";
	   ZV11DiaFecReintegro = "";
	   ZV15msgError = "";
	   ZV29retMsg = "";
	   // pr_tellavio_master and pr_master are given an empty table of buffer groups, so no output
	   // arrays are bound to them here.
	   pr_tellavio_master = new DataStoreProvider(context, new tplanlicencia__tellavio_master(),
	      new Object[][]{
	      }
	   );
	   pr_master = new DataStoreProvider(context, new tplanlicencia__master(),
	      new Object[][]{
	      }
	   );
	   // The outer array given to pr_default holds sixteen inner arrays, one per position. Each
	   // inner array lists its buffers in a fixed order, so inserting, removing or reordering an
	   // entry moves data into the wrong fields. Counting from zero, T003I2 sits at position 0, so
	   // T003In sits at n-2. Positions 12 and 13 are empty arrays lying between T003I13 and
	   // T003I16, and they keep T003I16 and T003I17 at positions 14 and 15.
	   pr_default = new DataStoreProvider(context, new tplanlicencia__default(),
	      new Object[][] {
	          new Object[] {
	          T003I2_A81FunId, T003I2_n81FunId, T003I2_A82FunAL, T003I2_n82FunAL, T003I2_A1299PLiCorrel, T003I2_A1305PLiEstado, T003I2_n1305PLiEstado, T003I2_A1306PLiAceptad, T003I2_n1306PLiAceptad, T003I2_A1349PLiCantDia,
	          T003I2_n1349PLiCantDia, T003I2_A1346PLiFecModi, T003I2_n1346PLiFecModi, T003I2_A1348PLiAnioGoz, T003I2_n1348PLiAnioGoz, T003I2_A1301PLiDias, T003I2_n1301PLiDias, T003I2_A1302PLiFecInic, T003I2_n1302PLiFecInic, T003I2_A1303PLiFecFin,
	          T003I2_n1303PLiFecFin, T003I2_A1304PLiFecRein, T003I2_n1304PLiFecRein, T003I2_A1307PLiObsFun, T003I2_n1307PLiObsFun, T003I2_A1308PLiObsSupe, T003I2_n1308PLiObsSupe, T003I2_A1300TLicId, T003I2_n1300TLicId
	          }
	          , new Object[] {
	          T003I3_A81FunId, T003I3_n81FunId, T003I3_A82FunAL, T003I3_n82FunAL, T003I3_A1299PLiCorrel, T003I3_A1305PLiEstado, T003I3_n1305PLiEstado, T003I3_A1306PLiAceptad, T003I3_n1306PLiAceptad, T003I3_A1349PLiCantDia,
	          T003I3_n1349PLiCantDia, T003I3_A1346PLiFecModi, T003I3_n1346PLiFecModi, T003I3_A1348PLiAnioGoz, T003I3_n1348PLiAnioGoz, T003I3_A1301PLiDias, T003I3_n1301PLiDias, T003I3_A1302PLiFecInic, T003I3_n1302PLiFecInic, T003I3_A1303PLiFecFin,
	          T003I3_n1303PLiFecFin, T003I3_A1304PLiFecRein, T003I3_n1304PLiFecRein, T003I3_A1307PLiObsFun, T003I3_n1307PLiObsFun, T003I3_A1308PLiObsSupe, T003I3_n1308PLiObsSupe, T003I3_A1300TLicId, T003I3_n1300TLicId
	          }
	          , new Object[] {
	          T003I4_A84FunApeNom, T003I4_A88FunApe2, T003I4_n88FunApe2, T003I4_A87FunApe1, T003I4_n87FunApe1, T003I4_A86FunNom2, T003I4_n86FunNom2, T003I4_A85FunNom1, T003I4_n85FunNom1
	          }
	          , new Object[] {
	          T003I5_A145FunFecIngr, T003I5_n145FunFecIngr, T003I5_A151FunFecBaja, T003I5_n151FunFecBaja, T003I5_A125FunCarId, T003I5_n125FunCarId
	          }
	          , new Object[] {
	          T003I6_A1395TLicAddAno, T003I6_n1395TLicAddAno, T003I6_A1309TLicDes, T003I6_n1309TLicDes, T003I6_A1310TLicTipo, T003I6_n1310TLicTipo, T003I6_A1313TLicReqAce, T003I6_n1313TLicReqAce, T003I6_A1312TLicCantMa, T003I6_n1312TLicCantMa,
	          T003I6_A1311TLicFecFin, T003I6_n1311TLicFecFin, T003I6_A1347TLicCantDi, T003I6_n1347TLicCantDi, T003I6_A1396TLicFecDes, T003I6_n1396TLicFecDes, T003I6_A1397TLicFecHas, T003I6_n1397TLicFecHas, T003I6_A1398TLicMaxDia, T003I6_n1398TLicMaxDia,
	          T003I6_A1498TLicHMId, T003I6_n1498TLicHMId
	          }
	          , new Object[] {
	          T003I7_A126FunCarDesc, T003I7_n126FunCarDesc
	          }
	          , new Object[] {
	          T003I8_A84FunApeNom, T003I8_A81FunId, T003I8_n81FunId, T003I8_A82FunAL, T003I8_n82FunAL, T003I8_A1299PLiCorrel, T003I8_A1305PLiEstado, T003I8_n1305PLiEstado, T003I8_A1306PLiAceptad, T003I8_n1306PLiAceptad,
	          T003I8_A1349PLiCantDia, T003I8_n1349PLiCantDia, T003I8_A1346PLiFecModi, T003I8_n1346PLiFecModi, T003I8_A1348PLiAnioGoz, T003I8_n1348PLiAnioGoz, T003I8_A126FunCarDesc, T003I8_n126FunCarDesc, T003I8_A145FunFecIngr, T003I8_n145FunFecIngr,
	          T003I8_A151FunFecBaja, T003I8_n151FunFecBaja, T003I8_A1395TLicAddAno, T003I8_n1395TLicAddAno, T003I8_A1309TLicDes, T003I8_n1309TLicDes, T003I8_A1310TLicTipo, T003I8_n1310TLicTipo, T003I8_A1313TLicReqAce, T003I8_n1313TLicReqAce,
	          T003I8_A1312TLicCantMa, T003I8_n1312TLicCantMa, T003I8_A1311TLicFecFin, T003I8_n1311TLicFecFin, T003I8_A1347TLicCantDi, T003I8_n1347TLicCantDi, T003I8_A1396TLicFecDes, T003I8_n1396TLicFecDes, T003I8_A1397TLicFecHas, T003I8_n1397TLicFecHas,
	          T003I8_A1398TLicMaxDia, T003I8_n1398TLicMaxDia, T003I8_A1301PLiDias, T003I8_n1301PLiDias, T003I8_A1302PLiFecInic, T003I8_n1302PLiFecInic, T003I8_A1303PLiFecFin, T003I8_n1303PLiFecFin, T003I8_A1304PLiFecRein, T003I8_n1304PLiFecRein,
	          T003I8_A1307PLiObsFun, T003I8_n1307PLiObsFun, T003I8_A1308PLiObsSupe, T003I8_n1308PLiObsSupe, T003I8_A88FunApe2, T003I8_n88FunApe2, T003I8_A87FunApe1, T003I8_n87FunApe1, T003I8_A86FunNom2, T003I8_n86FunNom2,
	          T003I8_A85FunNom1, T003I8_n85FunNom1, T003I8_A1300TLicId, T003I8_n1300TLicId, T003I8_A125FunCarId, T003I8_n125FunCarId, T003I8_A1498TLicHMId, T003I8_n1498TLicHMId
	          }
	          , new Object[] {
	          T003I9_A1395TLicAddAno, T003I9_n1395TLicAddAno, T003I9_A1309TLicDes, T003I9_n1309TLicDes, T003I9_A1310TLicTipo, T003I9_n1310TLicTipo, T003I9_A1313TLicReqAce, T003I9_n1313TLicReqAce, T003I9_A1312TLicCantMa, T003I9_n1312TLicCantMa,
	          T003I9_A1311TLicFecFin, T003I9_n1311TLicFecFin, T003I9_A1347TLicCantDi, T003I9_n1347TLicCantDi, T003I9_A1396TLicFecDes, T003I9_n1396TLicFecDes, T003I9_A1397TLicFecHas, T003I9_n1397TLicFecHas, T003I9_A1398TLicMaxDia, T003I9_n1398TLicMaxDia,
	          T003I9_A1498TLicHMId, T003I9_n1498TLicHMId
	          }
	          , new Object[] {
	          T003I10_A1299PLiCorrel
	          }
	          , new Object[] {
	          T003I11_A81FunId, T003I11_n81FunId, T003I11_A82FunAL, T003I11_n82FunAL, T003I11_A1299PLiCorrel
	          }
	          , new Object[] {
	          T003I12_A81FunId, T003I12_n81FunId, T003I12_A82FunAL, T003I12_n82FunAL, T003I12_A1299PLiCorrel
	          }
	          , new Object[] {
	          T003I13_A1299PLiCorrel
	          }
	          ,
	          new Object[] {
	          }
	          ,
	          new Object[] {
	          }
	          , new Object[] {
	          T003I16_A1395TLicAddAno, T003I16_n1395TLicAddAno, T003I16_A1309TLicDes, T003I16_n1309TLicDes, T003I16_A1310TLicTipo, T003I16_n1310TLicTipo, T003I16_A1313TLicReqAce, T003I16_n1313TLicReqAce, T003I16_A1312TLicCantMa, T003I16_n1312TLicCantMa,
	          T003I16_A1311TLicFecFin, T003I16_n1311TLicFecFin, T003I16_A1347TLicCantDi, T003I16_n1347TLicCantDi, T003I16_A1396TLicFecDes, T003I16_n1396TLicFecDes, T003I16_A1397TLicFecHas, T003I16_n1397TLicFecHas, T003I16_A1398TLicMaxDia, T003I16_n1398TLicMaxDia,
	          T003I16_A1498TLicHMId, T003I16_n1498TLicHMId
	          }
	          , new Object[] {
	          T003I17_A1299PLiCorrel
	          }
	      }
	   );
	    // After the providers are built, FunAL, FunId and PLiCantDia are zeroed in their Z and A
	    // copies. Each matching n flag is written once after each copy, so it ends false.
	    Z82FunAL = 0 ;
	    n82FunAL = false ;
	    A82FunAL = 0 ;
	    n82FunAL = false ;
	    Z81FunId = 0 ;
	    n81FunId = false ;
	    A81FunId = 0 ;
	    n81FunId = false ;
	    Z1349PLiCantDia = 0 ;
	    n1349PLiCantDia = false ;
	    A1349PLiCantDia = 0 ;
	    n1349PLiCantDia = false ;
	    // Z1305PLiEstado and O1305PLiEstado, set earlier in the method, are set to "" again along
	    // with A1305PLiEstado. All three copies and n1305PLiEstado end the method empty or false.
	    Z1305PLiEstado = "" ;
	    n1305PLiEstado = false ;
	    O1305PLiEstado = "" ;
	    n1305PLiEstado = false ;
	    A1305PLiEstado = "" ;
	    n1305PLiEstado = false ;
	    // TLicId follows the same pattern with its Z, i and A copies, and n1300TLicId ends false.
	    Z1300TLicId = "" ;
	    n1300TLicId = false ;
	    i1300TLicId = "" ;
	    n1300TLicId = false ;
	    A1300TLicId = "" ;
	    n1300TLicId = false ;
	 }

   }
}
