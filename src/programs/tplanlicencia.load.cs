/*
 * Sets up the tplanlicencia form for its current mode and loads one record into its fields.
 * standaloneModal decides which controls are enabled or visible. It bases this on the mode (IsUpd,
 * IsIns, Gx_mode) and on AV23supervisa, and it copies context values such as AV17anio and
 * AV12PLiCorrel into the record fields. In insert mode it also reads the TLic row for A1300TLicId
 * through cursor 4 to fill the TLic fields and work out AV8diasGenerados. Load3I128 reads the
 * record matching A81FunId, A82FunAL and A1299PLiCorrel through cursor 6, copies each column and
 * its null flag into the A fields, sends the shown ones to the client with AssignAttri, and then
 * runs OnLoadActions3I128.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Encryption;
namespace GeneXus.Programs
{
   public partial class tplanlicencia : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Each control change is made twice: once on the server-side property and once through
      /// AssignProp, which sends the new value as a left-trimmed string so the client control
      /// matches.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( IsUpd( ) )
         {
            // The TLicId combo can be changed only outside update mode, so a record being updated
            // keeps its TLicId.
            cmbTLicId.Enabled = 0;
            AssignProp("", false, cmbTLicId_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbTLicId.Enabled), 5, 0), true);
         }
         else
         {
            cmbTLicId.Enabled = 1;
            AssignProp("", false, cmbTLicId_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbTLicId.Enabled), 5, 0), true);
         }
         if ( IsUpd( ) )
         {
            cmbTLicId.Enabled = 0;
            AssignProp("", false, cmbTLicId_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbTLicId.Enabled), 5, 0), true);
         }
         // Because && binds tighter than ||, the estado combo is locked whenever AV23supervisa is
         // "N", in any mode. When it is "S", the combo is locked only in update mode. Any other
         // value, or "S" outside update mode, leaves it enabled.
         if ( StringUtil.StrCmp(AV23supervisa, "N") == 0 || StringUtil.StrCmp(AV23supervisa, "S") == 0 && IsUpd( ) )
         {
            cmbPLiEstado.Enabled = 0;
            AssignProp("", false, cmbPLiEstado_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbPLiEstado.Enabled), 5, 0), true);
         }
         else
         {
            cmbPLiEstado.Enabled = 1;
            AssignProp("", false, cmbPLiEstado_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbPLiEstado.Enabled), 5, 0), true);
         }
         if ( StringUtil.StrCmp(AV23supervisa, "N") == 0 || StringUtil.StrCmp(AV23supervisa, "S") == 0 && IsUpd( ) )
         {
            cmbPLiEstado.Enabled = 0;
            AssignProp("", false, cmbPLiEstado_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(cmbPLiEstado.Enabled), 5, 0), true);
         }
         // Display mode ("DSP") disables the confirm button, and every other mode enables it.
         if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 )
         {
            bttBtn_enter_Enabled = 0;
            AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Enabled), 5, 0), true);
         }
         else
         {
            bttBtn_enter_Enabled = 1;
            AssignProp("", false, bttBtn_enter_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtn_enter_Enabled), 5, 0), true);
         }
         // The year is taken from AV17anio in every mode and marked not null, overwriting whatever
         // A1348PLiAnioGoz held before this call.
         A1348PLiAnioGoz = AV17anio;
         n1348PLiAnioGoz = false;
         AssignAttri("", false, "A1348PLiAnioGoz", StringUtil.LTrimStr( (decimal)(A1348PLiAnioGoz), 4, 0));
         // Outside insert mode the key A1299PLiCorrel comes from AV12PLiCorrel, and Load3I128
         // passes that key to its cursor.
         if ( ! ( IsIns( ) ) )
         {
            A1299PLiCorrel = AV12PLiCorrel;
            AssignAttri("", false, "A1299PLiCorrel", StringUtil.LTrimStr( (decimal)(A1299PLiCorrel), 10, 0));
         }
         // AV13TLicId fills TLicId only on insert, only when the field is blank, and only when
         // Gx_BScreen is 0, so a value already entered is kept.
         if ( IsIns( )  && String.IsNullOrEmpty(StringUtil.RTrim( A1300TLicId)) && ( Gx_BScreen == 0 ) )
         {
            A1300TLicId = AV13TLicId;
            n1300TLicId = false;
            AssignAttri("", false, "A1300TLicId", A1300TLicId);
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            if ( ( Gx_BScreen == 0 ) )
            {
               /* Using cursor T003I6 */
               pr_default.execute(4, new Object[] {n1300TLicId, A1300TLicId});
               // Every TLic field and its null flag are copied from the first row of cursor 4,
               // which is looked up by TLicId, and the cursor is closed once they are read.
               A1395TLicAddAno = T003I6_A1395TLicAddAno[0];
               n1395TLicAddAno = T003I6_n1395TLicAddAno[0];
               A1309TLicDes = T003I6_A1309TLicDes[0];
               n1309TLicDes = T003I6_n1309TLicDes[0];
               A1310TLicTipo = T003I6_A1310TLicTipo[0];
               n1310TLicTipo = T003I6_n1310TLicTipo[0];
               A1313TLicReqAce = T003I6_A1313TLicReqAce[0];
               n1313TLicReqAce = T003I6_n1313TLicReqAce[0];
               A1312TLicCantMa = T003I6_A1312TLicCantMa[0];
               n1312TLicCantMa = T003I6_n1312TLicCantMa[0];
               A1311TLicFecFin = T003I6_A1311TLicFecFin[0];
               n1311TLicFecFin = T003I6_n1311TLicFecFin[0];
               A1347TLicCantDi = T003I6_A1347TLicCantDi[0];
               n1347TLicCantDi = T003I6_n1347TLicCantDi[0];
               A1396TLicFecDes = T003I6_A1396TLicFecDes[0];
               n1396TLicFecDes = T003I6_n1396TLicFecDes[0];
               A1397TLicFecHas = T003I6_A1397TLicFecHas[0];
               n1397TLicFecHas = T003I6_n1397TLicFecHas[0];
               A1398TLicMaxDia = T003I6_A1398TLicMaxDia[0];
               n1398TLicMaxDia = T003I6_n1398TLicMaxDia[0];
               A1498TLicHMId = T003I6_A1498TLicHMId[0];
               n1498TLicHMId = T003I6_n1498TLicHMId[0];
               // O1309TLicDes records the description as read, next to the working value
               // A1309TLicDes.
               O1309TLicDes = A1309TLicDes;
               n1309TLicDes = false;
               AssignAttri("", false, "A1309TLicDes", A1309TLicDes);
               pr_default.close(4);
               // The acceptance checkbox is shown for "S" and hidden for "N", and any other value
               // leaves its visibility unchanged.
               if ( StringUtil.StrCmp(A1313TLicReqAce, "S") == 0 )
               {
                  chkPLiAceptad.Visible = 1;
                  AssignProp("", false, chkPLiAceptad_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Visible), 5, 0), true);
               }
               else if ( StringUtil.StrCmp(A1313TLicReqAce, "N") == 0 )
               {
                  chkPLiAceptad.Visible = 0;
                  AssignProp("", false, chkPLiAceptad_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkPLiAceptad.Visible), 5, 0), true);
               }
               // The days table is hidden only when all three conditions hold: TLicTipo is not
               // "LA", TLicCantMa is 0 and TLicCantDi is false. For example, tipo "XX" with CantMa
               // 0 and CantDi false gives 0 (hidden), while the same values with CantMa 5 give 1
               // (shown).
               divTabledias_Visible = (StringUtil.StrCmp(A1310TLicTipo, "LA")!=0&&(A1312TLicCantMa==0)&&!(A1347TLicCantDi) ? 0 : 1);
               AssignProp("", false, divTabledias_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTabledias_Visible), 5, 0), true);
               // When TLicCantDi is false or PLiCantDia is 0, the day count comes from
               // planlicdiasgenerados. That call receives FunId, FunAL, TLicId, AV17anio, the
               // constant 1 and AV26fechaCierre, and returns its result through the temporary
               // GXt_int19. Otherwise the stored PLiCantDia is used as it is: CantDi true with
               // PLiCantDia 15 gives 15 with no call.
               if ( ! ( A1347TLicCantDi ) || ( A1349PLiCantDia == 0 ) )
               {
                  GXt_int19 = AV8diasGenerados;
                  new planlicdiasgenerados(context ).execute(  A81FunId,  A82FunAL,  A1300TLicId,  AV17anio,  1,  AV26fechaCierre, out  GXt_int19) ;
                  AV8diasGenerados = GXt_int19;
                  AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
               }
               else
               {
                  if ( A1347TLicCantDi && ( A1349PLiCantDia != 0 ) )
                  {
                     AV8diasGenerados = A1349PLiCantDia;
                     AssignAttri("", false, "AV8diasGenerados", StringUtil.LTrimStr( (decimal)(AV8diasGenerados), 4, 0));
                  }
               }
            }
         }
      }

      /// <summary>
      /// Reads the record for the current A81FunId, A82FunAL and A1299PLiCorrel, with the null
      /// flags of the first two, into the form fields.
      /// </summary>
      protected void Load3I128( )
      {
         /* Using cursor T003I8 */
         pr_default.execute(6, new Object[] {n81FunId, A81FunId, n82FunAL, A82FunAL, A1299PLiCorrel});
         // Any status other than 101 counts as a found row and sets RcdFound128 to 1. With 101, no
         // field is touched and RcdFound128 keeps whatever value it had before the call.
         if ( (pr_default.getStatus(6) != 101) )
         {
            RcdFound128 = 1;
            A84FunApeNom = T003I8_A84FunApeNom[0];
            AssignAttri("", false, "A84FunApeNom", A84FunApeNom);
            A1305PLiEstado = T003I8_A1305PLiEstado[0];
            n1305PLiEstado = T003I8_n1305PLiEstado[0];
            AssignAttri("", false, "A1305PLiEstado", A1305PLiEstado);
            A1306PLiAceptad = T003I8_A1306PLiAceptad[0];
            n1306PLiAceptad = T003I8_n1306PLiAceptad[0];
            AssignAttri("", false, "A1306PLiAceptad", A1306PLiAceptad);
            A1349PLiCantDia = T003I8_A1349PLiCantDia[0];
            n1349PLiCantDia = T003I8_n1349PLiCantDia[0];
            A1346PLiFecModi = T003I8_A1346PLiFecModi[0];
            n1346PLiFecModi = T003I8_n1346PLiFecModi[0];
            // The timestamp is sent as text built by TToC with "/" and ":" separators, while the
            // dates below are sent in the 99/99/99 picture.
            AssignAttri("", false, "A1346PLiFecModi", context.localUtil.TToC( A1346PLiFecModi, 8, 5, 0, 3, "/", ":", " "));
            A1348PLiAnioGoz = T003I8_A1348PLiAnioGoz[0];
            n1348PLiAnioGoz = T003I8_n1348PLiAnioGoz[0];
            A126FunCarDesc = T003I8_A126FunCarDesc[0];
            n126FunCarDesc = T003I8_n126FunCarDesc[0];
            AssignAttri("", false, "A126FunCarDesc", A126FunCarDesc);
            A145FunFecIngr = T003I8_A145FunFecIngr[0];
            n145FunFecIngr = T003I8_n145FunFecIngr[0];
            A151FunFecBaja = T003I8_A151FunFecBaja[0];
            n151FunFecBaja = T003I8_n151FunFecBaja[0];
            A1395TLicAddAno = T003I8_A1395TLicAddAno[0];
            n1395TLicAddAno = T003I8_n1395TLicAddAno[0];
            A1309TLicDes = T003I8_A1309TLicDes[0];
            n1309TLicDes = T003I8_n1309TLicDes[0];
            A1310TLicTipo = T003I8_A1310TLicTipo[0];
            n1310TLicTipo = T003I8_n1310TLicTipo[0];
            A1313TLicReqAce = T003I8_A1313TLicReqAce[0];
            n1313TLicReqAce = T003I8_n1313TLicReqAce[0];
            A1312TLicCantMa = T003I8_A1312TLicCantMa[0];
            n1312TLicCantMa = T003I8_n1312TLicCantMa[0];
            A1311TLicFecFin = T003I8_A1311TLicFecFin[0];
            n1311TLicFecFin = T003I8_n1311TLicFecFin[0];
            A1347TLicCantDi = T003I8_A1347TLicCantDi[0];
            n1347TLicCantDi = T003I8_n1347TLicCantDi[0];
            A1396TLicFecDes = T003I8_A1396TLicFecDes[0];
            n1396TLicFecDes = T003I8_n1396TLicFecDes[0];
            A1397TLicFecHas = T003I8_A1397TLicFecHas[0];
            n1397TLicFecHas = T003I8_n1397TLicFecHas[0];
            A1398TLicMaxDia = T003I8_A1398TLicMaxDia[0];
            n1398TLicMaxDia = T003I8_n1398TLicMaxDia[0];
            A1301PLiDias = T003I8_A1301PLiDias[0];
            n1301PLiDias = T003I8_n1301PLiDias[0];
            AssignAttri("", false, "A1301PLiDias", StringUtil.LTrimStr( (decimal)(A1301PLiDias), 6, 0));
            A1302PLiFecInic = T003I8_A1302PLiFecInic[0];
            n1302PLiFecInic = T003I8_n1302PLiFecInic[0];
            AssignAttri("", false, "A1302PLiFecInic", context.localUtil.Format(A1302PLiFecInic, "99/99/99"));
            A1303PLiFecFin = T003I8_A1303PLiFecFin[0];
            n1303PLiFecFin = T003I8_n1303PLiFecFin[0];
            AssignAttri("", false, "A1303PLiFecFin", context.localUtil.Format(A1303PLiFecFin, "99/99/99"));
            A1304PLiFecRein = T003I8_A1304PLiFecRein[0];
            n1304PLiFecRein = T003I8_n1304PLiFecRein[0];
            AssignAttri("", false, "A1304PLiFecRein", context.localUtil.Format(A1304PLiFecRein, "99/99/99"));
            A1307PLiObsFun = T003I8_A1307PLiObsFun[0];
            n1307PLiObsFun = T003I8_n1307PLiObsFun[0];
            AssignAttri("", false, "A1307PLiObsFun", A1307PLiObsFun);
            A1308PLiObsSupe = T003I8_A1308PLiObsSupe[0];
            n1308PLiObsSupe = T003I8_n1308PLiObsSupe[0];
            AssignAttri("", false, "A1308PLiObsSupe", A1308PLiObsSupe);
            // Fields copied without AssignAttri, such as the name parts and FunCarId, are updated
            // on the server only and are not pushed to the client here.
            A88FunApe2 = T003I8_A88FunApe2[0];
            n88FunApe2 = T003I8_n88FunApe2[0];
            A87FunApe1 = T003I8_A87FunApe1[0];
            n87FunApe1 = T003I8_n87FunApe1[0];
            A86FunNom2 = T003I8_A86FunNom2[0];
            n86FunNom2 = T003I8_n86FunNom2[0];
            A85FunNom1 = T003I8_A85FunNom1[0];
            n85FunNom1 = T003I8_n85FunNom1[0];
            A1300TLicId = T003I8_A1300TLicId[0];
            n1300TLicId = T003I8_n1300TLicId[0];
            AssignAttri("", false, "A1300TLicId", A1300TLicId);
            A125FunCarId = T003I8_A125FunCarId[0];
            n125FunCarId = T003I8_n125FunCarId[0];
            A1498TLicHMId = T003I8_A1498TLicHMId[0];
            n1498TLicHMId = T003I8_n1498TLicHMId[0];
            // ZM3I128 is called with -65 once every column has been copied, and only on the found
            // path.
            ZM3I128( -65) ;
         }
         // The cursor is closed and OnLoadActions3I128 runs whether or not a row was found.
         pr_default.close(6);
         OnLoadActions3I128( ) ;
      }

   }
}
