/*
 * Copies an uploaded attachment, whose path is read from the web session, into a configured folder
 * under a name built from PLiCorrel and FunId, then records that file against the employee in the
 * "Ficha" and "Ficha1" tables. executePrivate checks the folder, a "filtro_adjuntos.ini" file and
 * an allowed-extension list in turn. Any failure sets Cod_Error to 1 and a message, writes an
 * audit entry with code 27, and stops. After a successful copy, S111 finds the record code for the
 * licence and then updates or inserts the employee's record and attachment rows. Every exit goes
 * through cleanup, which commits the data stores.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Procedure;
namespace GeneXus.Programs{
	/// <summary>
	/// Outputs are AV12Cod_Error (0 on success, 1 on a handled failure) and AV21mensaje ("OK" or a
	/// Spanish error text).
	/// </summary>
	public class pguardaradjuntolicencia : GXProcedure
	{
		/// <summary>
		/// Used when this procedure runs on its own. It builds its own context and data stores, and
		/// IsMain = true makes cleanup close the connections.
		/// </summary>
		public pguardaradjuntolicencia( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Used when another program calls this one. It shares the caller's context, and IsMain =
		/// false leaves the caller's connections open after cleanup.
		/// </summary>
		public pguardaradjuntolicencia( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Inputs are stored before initialize, which only resets working fields. The outputs are
		/// copied back after executePrivate has run, including after its early returns.
		/// </summary>
		public void execute( long aP0_PLiCorrel ,
							 int aP1_FunId ,
							 out short aP2_Cod_Error ,
							 out string aP3_mensaje )
		{
			this.AV22PLiCorrel = aP0_PLiCorrel;
			this.AV19FunId = aP1_FunId;
			this.AV12Cod_Error = 0 ;
			this.AV21mensaje = "" ;
			initialize();
			executePrivate();
			aP2_Cod_Error=this.AV12Cod_Error;
			aP3_mensaje=this.AV21mensaje;
		}

		/// <summary>
		/// Returns the message and passes the aP3_mensaje field as the out target, so the returned
		/// text is the same value the procedure set in AV21mensaje.
		/// </summary>
		public string executeUdp( long aP0_PLiCorrel ,
								  int aP1_FunId ,
								  out short aP2_Cod_Error )
		{
			execute(aP0_PLiCorrel, aP1_FunId, out aP2_Cod_Error, out aP3_mensaje);
			return AV21mensaje ;
		}

		/// <summary>
		/// A fresh instance, with the caller's context settings copied in, does the work on a
		/// thread-pool thread. This method does not wait for it, and the out values are read from
		/// this instance's own fields.
		/// </summary>
		public void executeSubmit( long aP0_PLiCorrel ,
								   int aP1_FunId ,
								   out short aP2_Cod_Error ,
								   out string aP3_mensaje )
		{
			pguardaradjuntolicencia objpguardaradjuntolicencia;
			objpguardaradjuntolicencia = new pguardaradjuntolicencia();
			objpguardaradjuntolicencia.AV22PLiCorrel = aP0_PLiCorrel;
			objpguardaradjuntolicencia.AV19FunId = aP1_FunId;
			objpguardaradjuntolicencia.AV12Cod_Error = 0 ;
			objpguardaradjuntolicencia.AV21mensaje = "" ;
			objpguardaradjuntolicencia.context.SetSubmitInitialConfig(context);
			objpguardaradjuntolicencia.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objpguardaradjuntolicencia);
			aP2_Cod_Error=this.AV12Cod_Error;
			aP3_mensaje=this.AV21mensaje;
		}

		/// <summary>
		/// Any exception from the background run is written to the event log under
		/// "PlanCapacitacion" and then rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pguardaradjuntolicencia)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		/// <summary>
		/// Steps run in a fixed order: read the session path, resolve the folder, find the
		/// extension, check the ini file, validate the extension, delete older copies, copy, then
		/// update the database.
		/// </summary>
		void executePrivate( )
		{
			AV12Cod_Error = 0;
			AV21mensaje = "OK";
			// The global object supplies Funid, which is passed to paudit2 as the user on every
			// error path.
			new get_sdtglobal(context ).execute( out  AV30sdtglobal) ;
			AV8ArchivoAdjunto = AV25WebSession.Get("Archivo_Licencia_A_Guardar");
			// The key is removed right after reading, so a later call does not process the same
			// upload again.
			AV25WebSession.Remove("Archivo_Licencia_A_Guardar");
			// An empty session value skips everything, and the call ends with Cod_Error 0 and
			// "OK".
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8ArchivoAdjunto)) )
			{
				GXt_char1 = "Funciona";
				GXt_char2 = "RutaAdjun";
				GXt_int3 = 0;
				// pparlc fills AV24RutaAdjun with the destination folder for the
				// "Funciona"/"RutaAdjun" pair.
				new pparlc(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV24RutaAdjun) ;
				AV24RutaAdjun = StringUtil.Trim( AV24RutaAdjun);
				// If no folder is configured, the existence check and the trailing separator are
				// both skipped, and the target name has no folder prefix.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24RutaAdjun)) )
				{
					AV14directory.Source = StringUtil.Trim( AV24RutaAdjun);
					// A folder that does not exist or cannot be read is reported as error 1 and
					// audited before returning.
					if ( ! AV14directory.Exists() )
					{
						AV12Cod_Error = 1;
						AV21mensaje = "Carpeta de adjuntos de funcionarios no existe o es inaccesible";
						AV31AudDescripcion = "Error en adjunto de licencia Id " + StringUtil.Trim( StringUtil.Str( AV22PLiCorrel, 10, 0)) + ". " + StringUtil.Trim( AV21mensaje);
						GXt_int3 = 27;
						GXt_int4 = AV30sdtglobal.gxTpr_Funid;
						new paudit2(context ).execute( ref  GXt_int3, ref  GXt_int4, ref  AV31AudDescripcion) ;
						AV30sdtglobal.gxTpr_Funid = GXt_int4;
						cleanup();
						return  ;
					}
					// Makes sure the folder ends in a backslash before the file name is added, so
					// "Adj" becomes "Adj\".
					if ( StringUtil.StrCmp(StringUtil.Substring( AV24RutaAdjun, StringUtil.Len( AV24RutaAdjun), 1), "\\") != 0 )
					{
						AV24RutaAdjun = AV24RutaAdjun + "\\";
					}
				}
				// Scans the trimmed upload path backwards, prepending characters until a '.' is
				// found. For "foto.JPG", positions 8, 7 and 6 give "JPG" and the scan stops at the
				// dot in position 5. A path with no dot makes the whole path the extension.
				AV20len = (short)(StringUtil.Len( StringUtil.Trim( AV8ArchivoAdjunto)));
				while ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8ArchivoAdjunto)) && ( AV20len > 0 ) )
				{
					if ( StringUtil.StrCmp(StringUtil.Substring( AV8ArchivoAdjunto, AV20len, 1), ".") == 0 )
					{
						if (true) break;
					}
					AV16Extension = StringUtil.Substring( AV8ArchivoAdjunto, AV20len, 1) + StringUtil.Trim( AV16Extension);
					AV20len = (short)(AV20len-1);
				}
				// An empty extension, as in a name ending in '.', is reported as "No se pudo
				// copiar el archivo".
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16Extension)) )
				{
					// For PLiCorrel 15, FunId 42 and extension "JPG", this builds folder +
					// "Adjunto_Licencia_15_42.jpg". AV11ArchivoSinExt is the same name ending at
					// the dot.
					AV9ArchivoAGuardar = StringUtil.Trim( AV24RutaAdjun) + "Adjunto_Licencia_" + StringUtil.Trim( StringUtil.Str( AV22PLiCorrel, 10, 0)) + "_" + StringUtil.Trim( StringUtil.Str( AV19FunId, 9, 0)) + "." + StringUtil.Trim( StringUtil.Lower( AV16Extension));
					AV11ArchivoSinExt = StringUtil.Trim( AV24RutaAdjun) + "Adjunto_Licencia_" + StringUtil.Trim( StringUtil.Str( AV22PLiCorrel, 10, 0)) + "_" + StringUtil.Trim( StringUtil.Str( AV19FunId, 9, 0)) + ".";
					AV26ArchIni = new getpathapplication(context).executeUdp( );
					// The ini file is looked for in the application path; if it is missing, this
					// is an error even when extensions could fall back to the default list.
					AV26ArchIni = AV26ArchIni + "filtro_adjuntos.ini";
					AV18file.Source = AV26ArchIni;
					if ( ! AV18file.Exists() )
					{
						AV12Cod_Error = 1;
						AV21mensaje = "No existe el archivo de configuración de subida de archivos";
						AV31AudDescripcion = "Error en adjunto de licencia Id " + StringUtil.Trim( StringUtil.Str( AV22PLiCorrel, 10, 0)) + ". " + StringUtil.Trim( AV21mensaje);
						GXt_int3 = 27;
						GXt_int4 = AV30sdtglobal.gxTpr_Funid;
						new paudit2(context ).execute( ref  GXt_int3, ref  GXt_int4, ref  AV31AudDescripcion) ;
						AV30sdtglobal.gxTpr_Funid = GXt_int4;
						cleanup();
						return  ;
					}
					// Reads the "extensionadjunto" key with an empty section. If the key is blank,
					// a built-in hyphen-separated list is used instead.
					AV17ExtensionAdjunto = new getinifile(context).executeUdp( "", "extensionadjunto", "", AV26ArchIni);
					if ( String.IsNullOrEmpty(StringUtil.RTrim( AV17ExtensionAdjunto)) )
					{
						AV17ExtensionAdjunto = "png-jpg-jpeg-gif-bmp-docx-doc-xls-xlsx-pdf";
					}
					// Splitting "pdf-doc" on "-" gives a 1-based collection {"pdf","doc"}. This
					// same list drives both validation and the clean-up of older copies.
					AV13col_Ext = GeneXus.Utils.GxRegex.Split(AV17ExtensionAdjunto,"-")																			;
					if ( ! ExtensionPermitida( AV16Extension, AV13col_Ext) )
					{
						AV12Cod_Error = 1;
						AV21mensaje = "Tipo de archivo no permitido";
						AV31AudDescripcion = "Error en adjunto de licencia Id " + StringUtil.Trim( StringUtil.Str( AV22PLiCorrel, 10, 0)) + ". " + StringUtil.Trim( AV21mensaje);
						GXt_int3 = 27;
						GXt_int4 = AV30sdtglobal.gxTpr_Funid;
						new paudit2(context ).execute( ref  GXt_int3, ref  GXt_int4, ref  AV31AudDescripcion) ;
						AV30sdtglobal.gxTpr_Funid = GXt_int4;
						cleanup();
						return  ;
					}
					// Deletes any earlier copy for this PLiCorrel and FunId under any allowed
					// extension. For example, replacing "…_15_42.pdf" with a .jpg removes the old
					// .pdf, so at most one copy remains.
					AV34GXV1 = 1;
					while ( AV34GXV1 <= AV13col_Ext.Count )
					{
						AV15Ext = AV13col_Ext.GetString(AV34GXV1);
						AV10ArchivoExt = AV11ArchivoSinExt + StringUtil.Trim( StringUtil.Lower( AV15Ext));
						AV18file.Source = StringUtil.Trim( AV10ArchivoExt);
						if ( AV18file.Exists() )
						{
							AV18file.Delete();
						}
						AV34GXV1 = (int)(AV34GXV1+1);
					}
					AV18file.Source = AV8ArchivoAdjunto;
					// Copies the upload to the target name. The later database steps take the file
					// name and length from this copy.
					AV18file.Copy(AV9ArchivoAGuardar);
					/* Execute user subroutine: 'MODIFICAR WEB' */
					S111 ();
					if ( returnInSub )
					{
						cleanup();
						return  ;
					}
				}
				else
				{
					AV12Cod_Error = 1;
					AV21mensaje = "No se pudo copiar el archivo";
					AV31AudDescripcion = "Error en adjunto de licencia Id " + StringUtil.Trim( StringUtil.Str( AV22PLiCorrel, 10, 0)) + ". " + StringUtil.Trim( AV21mensaje);
					GXt_int3 = 27;
					GXt_int4 = AV30sdtglobal.gxTpr_Funid;
					new paudit2(context ).execute( ref  GXt_int3, ref  GXt_int4, ref  AV31AudDescripcion) ;
					AV30sdtglobal.gxTpr_Funid = GXt_int4;
				}
			}
			cleanup();
		}

		/// <summary>
		/// Compares the extension with each entry after trimming and lowercasing both, so "JPG"
		/// matches " jpg". An empty list always returns false.
		/// </summary>
		private bool ExtensionPermitida( string extension ,
										 GxSimpleCollection<string> permitidas )
		{
			string buscada = StringUtil.Trim( StringUtil.Lower( extension));
			for ( int i = 1 ; i <= permitidas.Count ; i++ )
			{
				if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( permitidas.GetString(i))), buscada) == 0 )
				{
					return true ;
				}
			}
			return false ;
		}

		/// <summary>
		/// Resolves the record code in two single-row lookups, PLiCorrel → TLicId → TLicFicCod. If
		/// the code is empty, nothing is written. Otherwise existing record rows for FunId and
		/// PLiCorrel are updated, or a new record and its first attachment row are inserted.
		/// </summary>
		protected void S111( )
		{
			/* 'MODIFICAR WEB' Routine */
			returnInSub = false;
			/* Using cursor P00C72 */
			pr_default.execute(0, new Object[] {AV22PLiCorrel});
			// The loop keeps running while the status is not 101, but the break keeps only the
			// first row. If no row is found, AV27TLicId stays empty for the next lookup.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1299PLiCorrel = P00C72_A1299PLiCorrel[0];
				A1300TLicId = P00C72_A1300TLicId[0];
				n1300TLicId = P00C72_n1300TLicId[0];
				AV27TLicId = A1300TLicId;
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(0);
			/* Using cursor P00C73 */
			pr_default.execute(1, new Object[] {AV27TLicId});
			while ( (pr_default.getStatus(1) != 101) )
			{
				A1300TLicId = P00C73_A1300TLicId[0];
				n1300TLicId = P00C73_n1300TLicId[0];
				A1619TLicFicCod = P00C73_A1619TLicFicCod[0];
				n1619TLicFicCod = P00C73_n1619TLicFicCod[0];
				AV28TLicFicCod = A1619TLicFicCod;
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(1);
			// AV18file is pointed at the saved copy so that GetName and GetLength describe the
			// stored file rather than the upload.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28TLicFicCod)) )
			{
				AV18file.Source = AV9ArchivoAGuardar;
				AV37GXLvl119 = 0;
				/* Using cursor P00C74 */
				pr_default.execute(2, new Object[] {AV19FunId, AV22PLiCorrel});
				// Each matching record row gets today's date, the record code, a fixed annotation
				// text naming PLiCorrel, and the file name. The write happens later through cursor
				// 6.
				while ( (pr_default.getStatus(2) != 101) )
				{
					A81FunId = P00C74_A81FunId[0];
					A1621FicPLiCorr = P00C74_A1621FicPLiCorr[0];
					n1621FicPLiCorr = P00C74_n1621FicPLiCorr[0];
					A477FicFec = P00C74_A477FicFec[0];
					n477FicFec = P00C74_n477FicFec[0];
					A228FicCod = P00C74_A228FicCod[0];
					n228FicCod = P00C74_n228FicCod[0];
					A478FicAnot = P00C74_A478FicAnot[0];
					n478FicAnot = P00C74_n478FicAnot[0];
					A479FicAdjunto = P00C74_A479FicAdjunto[0];
					n479FicAdjunto = P00C74_n479FicAdjunto[0];
					A476FicCorrel = P00C74_A476FicCorrel[0];
					// W81FunId keeps this row's FunId, because the nested attachment steps reuse
					// A81FunId. It is restored before reading the next row.
					W81FunId = A81FunId;
					AV37GXLvl119 = 1;
					A477FicFec = Gx_date;
					n477FicFec = false;
					A228FicCod = AV28TLicFicCod;
					n228FicCod = false;
					A478FicAnot = "Anotación generada por adjunto de Licencia Nro. " + StringUtil.Trim( StringUtil.Str( AV22PLiCorrel, 10, 0));
					n478FicAnot = false;
					A479FicAdjunto = StringUtil.Trim( AV18file.GetName());
					n479FicAdjunto = false;
					AV29FicCorrel = A476FicCorrel;
					AV39GXLvl129 = 0;
					/* Using cursor P00C75 */
					pr_default.execute(3, new Object[] {AV19FunId, AV29FicCorrel});
					// Every existing attachment row for this FunId and FicCorrel gets the new file
					// name and size through cursor 4.
					while ( (pr_default.getStatus(3) != 101) )
					{
						A476FicCorrel = P00C75_A476FicCorrel[0];
						A81FunId = P00C75_A81FunId[0];
						A483FicDocAdju = P00C75_A483FicDocAdju[0];
						n483FicDocAdju = P00C75_n483FicDocAdju[0];
						A1622FicDocSize = P00C75_A1622FicDocSize[0];
						n1622FicDocSize = P00C75_n1622FicDocSize[0];
						A482FicCorrAdj = P00C75_A482FicCorrAdj[0];
						AV39GXLvl129 = 1;
						A483FicDocAdju = StringUtil.Trim( AV18file.GetName());
						n483FicDocAdju = false;
						A1622FicDocSize = AV18file.GetLength();
						n1622FicDocSize = false;
						/* Using cursor P00C76 */
						pr_default.execute(4, new Object[] {n483FicDocAdju, A483FicDocAdju, n1622FicDocSize, A1622FicDocSize, A81FunId, A476FicCorrel, A482FicCorrAdj});
						pr_default.close(4);
						dsDefault.SmartCacheProvider.SetUpdated("Ficha1") ;
						pr_default.readNext(3);
					}
					pr_default.close(3);
					// With no attachment row found, one is inserted with FicCorrAdj 1. FunId and
					// FicCorrel are saved and restored around the insert so that the record update
					// below uses the row's own keys.
					if ( AV39GXLvl129 == 0 )
					{
						W81FunId = A81FunId;
						W476FicCorrel = A476FicCorrel;
						A81FunId = AV19FunId;
						A476FicCorrel = AV29FicCorrel;
						A482FicCorrAdj = 1;
						A483FicDocAdju = StringUtil.Trim( AV18file.GetName());
						n483FicDocAdju = false;
						A1622FicDocSize = AV18file.GetLength();
						n1622FicDocSize = false;
						/* Using cursor P00C77 */
						pr_default.execute(5, new Object[] {A81FunId, A476FicCorrel, A482FicCorrAdj, n483FicDocAdju, A483FicDocAdju, n1622FicDocSize, A1622FicDocSize});
						pr_default.close(5);
						dsDefault.SmartCacheProvider.SetUpdated("Ficha1") ;
						// An insert status of 1 sets context.Gx_err and the GXM_noupdate message.
						// It does not change Cod_Error, so the caller still sees 0 and "OK".
						if ( (pr_default.getStatus(5) == 1) )
						{
							context.Gx_err = 1;
							Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
						}
						else
						{
							context.Gx_err = 0;
							Gx_emsg = "";
						}
						A81FunId = W81FunId;
						A476FicCorrel = W476FicCorrel;
					}
					/* Using cursor P00C78 */
					pr_default.execute(6, new Object[] {n477FicFec, A477FicFec, n228FicCod, A228FicCod, n478FicAnot, A478FicAnot, n479FicAdjunto, A479FicAdjunto, A81FunId, A476FicCorrel});
					pr_default.close(6);
					dsDefault.SmartCacheProvider.SetUpdated("Ficha") ;
					A81FunId = W81FunId;
					pr_default.readNext(2);
				}
				pr_default.close(2);
				// With no record row for this FunId and PLiCorrel, pnumera9 with "FichaCorr"
				// supplies the next FicCorrel. A record row linked to PLiCorrel is inserted,
				// followed by attachment row 1 for the same keys.
				if ( AV37GXLvl119 == 0 )
				{
					GXt_int4 = AV29FicCorrel;
					GXt_char2 = "FichaCorr";
					new pnumera9(context ).execute( ref  GXt_char2, ref  GXt_int4) ;
					AV29FicCorrel = GXt_int4;
					A81FunId = AV19FunId;
					A476FicCorrel = AV29FicCorrel;
					A477FicFec = Gx_date;
					n477FicFec = false;
					A228FicCod = AV28TLicFicCod;
					n228FicCod = false;
					A478FicAnot = "Anotación generada por adjunto de Licencia Nro. " + StringUtil.Trim( StringUtil.Str( AV22PLiCorrel, 10, 0));
					n478FicAnot = false;
					A479FicAdjunto = StringUtil.Trim( AV18file.GetName());
					n479FicAdjunto = false;
					A1621FicPLiCorr = AV22PLiCorrel;
					n1621FicPLiCorr = false;
					/* Using cursor P00C79 */
					pr_default.execute(7, new Object[] {A81FunId, A476FicCorrel, n477FicFec, A477FicFec, n228FicCod, A228FicCod, n478FicAnot, A478FicAnot, n479FicAdjunto, A479FicAdjunto, n1621FicPLiCorr, A1621FicPLiCorr});
					pr_default.close(7);
					dsDefault.SmartCacheProvider.SetUpdated("Ficha") ;
					if ( (pr_default.getStatus(7) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
					A81FunId = AV19FunId;
					A476FicCorrel = AV29FicCorrel;
					A482FicCorrAdj = 1;
					A483FicDocAdju = StringUtil.Trim( AV18file.GetName());
					n483FicDocAdju = false;
					A1622FicDocSize = AV18file.GetLength();
					n1622FicDocSize = false;
					/* Using cursor P00C710 */
					pr_default.execute(8, new Object[] {A81FunId, A476FicCorrel, A482FicCorrAdj, n483FicDocAdju, A483FicDocAdju, n1622FicDocSize, A1622FicDocSize});
					pr_default.close(8);
					dsDefault.SmartCacheProvider.SetUpdated("Ficha1") ;
					if ( (pr_default.getStatus(8) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
				}
			}
		}

		/// <summary>
		/// Commits all pending changes from S111 and closes connections only when this instance
		/// owns them (IsMain). Every return path in executePrivate calls this first.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores( "pguardaradjuntolicencia", pr_default);
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets every working field before each run. This matters because AV16Extension is built
		/// by prepending and would otherwise keep characters from an earlier call.
		/// </summary>
		public override void initialize( )
		{
			AV21mensaje = "";
			AV30sdtglobal = new SdtsdtGlobal(context);
			AV8ArchivoAdjunto = "";
			AV25WebSession = context.GetSession();
			GXt_char1 = "";
			AV24RutaAdjun = "";
			// GxDirectory and GxFile are created with the application's physical path as their
			// base.
			AV14directory = new GxDirectory(context.GetPhysicalPath());
			AV31AudDescripcion = "";
			AV16Extension = "";
			AV9ArchivoAGuardar = "";
			AV11ArchivoSinExt = "";
			AV26ArchIni = "";
			AV18file = new GxFile(context.GetPhysicalPath());
			AV17ExtensionAdjunto = "";
			AV13col_Ext = new GxSimpleCollection<string>();
			AV15Ext = "";
			AV10ArchivoExt = "";
			scmdbuf = "";
			P00C72_A1299PLiCorrel = new long[1] ;
			P00C72_A1300TLicId = new string[] {""} ;
			P00C72_n1300TLicId = new bool[] {false} ;
			A1300TLicId = "";
			AV27TLicId = "";
			P00C73_A1300TLicId = new string[] {""} ;
			P00C73_n1300TLicId = new bool[] {false} ;
			P00C73_A1619TLicFicCod = new string[] {""} ;
			P00C73_n1619TLicFicCod = new bool[] {false} ;
			A1619TLicFicCod = "";
			AV28TLicFicCod = "";
			P00C74_A81FunId = new int[1] ;
			P00C74_A1621FicPLiCorr = new long[1] ;
			P00C74_n1621FicPLiCorr = new bool[] {false} ;
			P00C74_A477FicFec = new DateTime[] {DateTime.MinValue} ;
			P00C74_n477FicFec = new bool[] {false} ;
			P00C74_A228FicCod = new string[] {""} ;
			P00C74_n228FicCod = new bool[] {false} ;
			P00C74_A478FicAnot = new string[] {""} ;
			P00C74_n478FicAnot = new bool[] {false} ;
			P00C74_A479FicAdjunto = new string[] {""} ;
			P00C74_n479FicAdjunto = new bool[] {false} ;
			P00C74_A476FicCorrel = new int[1] ;
			A477FicFec = DateTime.MinValue;
			A228FicCod = "";
			A478FicAnot = "";
			A479FicAdjunto = "";
			Gx_date = DateTime.MinValue;
			P00C75_A476FicCorrel = new int[1] ;
			P00C75_A81FunId = new int[1] ;
			P00C75_A483FicDocAdju = new string[] {""} ;
			P00C75_n483FicDocAdju = new bool[] {false} ;
			P00C75_A1622FicDocSize = new long[1] ;
			P00C75_n1622FicDocSize = new bool[] {false} ;
			P00C75_A482FicCorrAdj = new int[1] ;
			A483FicDocAdju = "";
			Gx_emsg = "";
			GXt_char2 = "";
			// The buffer groups are listed in cursor-number order, matching the indexes passed to
			// pr_default.execute, 0 through 8. Cursors 4–8 only write data and have no output
			// buffers.
			pr_default = new DataStoreProvider(context, new pguardaradjuntolicencia__default(),
				new Object[][] {
					new Object[] {
					P00C72_A1299PLiCorrel, P00C72_A1300TLicId, P00C72_n1300TLicId
					}
					, new Object[] {
					P00C73_A1300TLicId, P00C73_A1619TLicFicCod, P00C73_n1619TLicFicCod
					}
					, new Object[] {
					P00C74_A81FunId, P00C74_A1621FicPLiCorr, P00C74_n1621FicPLiCorr, P00C74_A477FicFec, P00C74_n477FicFec, P00C74_A228FicCod, P00C74_n228FicCod, P00C74_A478FicAnot, P00C74_n478FicAnot, P00C74_A479FicAdjunto,
					P00C74_n479FicAdjunto, P00C74_A476FicCorrel
					}
					, new Object[] {
					P00C75_A476FicCorrel, P00C75_A81FunId, P00C75_A483FicDocAdju, P00C75_n483FicDocAdju, P00C75_A1622FicDocSize, P00C75_n1622FicDocSize, P00C75_A482FicCorrAdj
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
			// Gx_date holds today's date and is written as the record date in both the update and
			// insert paths.
			context.Gx_err = 0;
		}

		private short AV12Cod_Error ;
		/// <summary>
		/// Holds a 1-based character position in the upload path while the extension is scanned
		/// backwards.
		/// </summary>
		private short AV20len ;
		private short GXt_int3 ;
		private short AV37GXLvl119 ;
		private short AV39GXLvl129 ;
		private int AV19FunId ;
		private int AV34GXV1 ;
		private int A81FunId ;
		private int A476FicCorrel ;
		private int W81FunId ;
		private int AV29FicCorrel ;
		private int A482FicCorrAdj ;
		private int GX_INS39 ;
		private int W476FicCorrel ;
		private int GXt_int4 ;
		private int GX_INS38 ;
		private long AV22PLiCorrel ;
		private long A1299PLiCorrel ;
		private long A1621FicPLiCorr ;
		private long A1622FicDocSize ;
		private string AV21mensaje ;
		private string AV8ArchivoAdjunto ;
		private string GXt_char1 ;
		private string AV24RutaAdjun ;
		private string AV31AudDescripcion ;
		private string AV16Extension ;
		private string AV9ArchivoAGuardar ;
		private string AV11ArchivoSinExt ;
		private string AV17ExtensionAdjunto ;
		private string AV15Ext ;
		private string AV10ArchivoExt ;
		private string scmdbuf ;
		private string A1300TLicId ;
		private string AV27TLicId ;
		private string A1619TLicFicCod ;
		private string AV28TLicFicCod ;
		private string A228FicCod ;
		private string A478FicAnot ;
		private string A479FicAdjunto ;
		private string A483FicDocAdju ;
		private string Gx_emsg ;
		private string GXt_char2 ;
		private DateTime A477FicFec ;
		private DateTime Gx_date ;
		/// <summary>
		/// Checked after S111 returns. S111 resets it to false on entry.
		/// </summary>
		private bool returnInSub ;
		private bool n1300TLicId ;
		private bool n1619TLicFicCod ;
		private bool n1621FicPLiCorr ;
		private bool n477FicFec ;
		private bool n228FicCod ;
		private bool n478FicAnot ;
		private bool n479FicAdjunto ;
		private bool n483FicDocAdju ;
		private bool n1622FicDocSize ;
		private GxFile AV18file ;
		private GxDirectory AV14directory ;
		private string AV26ArchIni ;
		private GxSimpleCollection<string> AV13col_Ext ;
		private IGxSession AV25WebSession ;
		private SdtsdtGlobal AV30sdtglobal ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P00C72_A1299PLiCorrel ;
		private string[] P00C72_A1300TLicId ;
		private bool[] P00C72_n1300TLicId ;
		private string[] P00C73_A1300TLicId ;
		private bool[] P00C73_n1300TLicId ;
		private string[] P00C73_A1619TLicFicCod ;
		private bool[] P00C73_n1619TLicFicCod ;
		private int[] P00C74_A81FunId ;
		private long[] P00C74_A1621FicPLiCorr ;
		private bool[] P00C74_n1621FicPLiCorr ;
		private DateTime[] P00C74_A477FicFec ;
		private bool[] P00C74_n477FicFec ;
		private string[] P00C74_A228FicCod ;
		private bool[] P00C74_n228FicCod ;
		private string[] P00C74_A478FicAnot ;
		private bool[] P00C74_n478FicAnot ;
		private string[] P00C74_A479FicAdjunto ;
		private bool[] P00C74_n479FicAdjunto ;
		private int[] P00C74_A476FicCorrel ;
		private int[] P00C75_A476FicCorrel ;
		private int[] P00C75_A81FunId ;
		private string[] P00C75_A483FicDocAdju ;
		private bool[] P00C75_n483FicDocAdju ;
		private long[] P00C75_A1622FicDocSize ;
		private bool[] P00C75_n1622FicDocSize ;
		private int[] P00C75_A482FicCorrAdj ;
		private short aP2_Cod_Error ;
		private string aP3_mensaje ;
	}

}
