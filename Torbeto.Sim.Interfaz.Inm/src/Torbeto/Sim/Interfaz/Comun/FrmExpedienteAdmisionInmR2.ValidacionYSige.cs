/*
 * Checks the admission form before a procedure number is generated, checks the beneficiary's
 * personal data, and records the expediente in the SIGE web service. `validar` branches on the
 * integer procedure-type code in `ctlTipoTramite.Tag` and shows a message box on each failure.
 * `WSSIGE` registers an external document and keeps the returned route id in `id_ruta_mov1`.
 * `DERIVARWSSIGE` forwards that route, using `id_ruta_mov1` when `WSSIGE` set it earlier on the
 * same form instance. Both SIGE methods do nothing unless the `SIGETRAMITE` parameter equals "1",
 * and they only log exceptions to the console.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.wssige;


namespace Torbeto.Sim.Interfaz.Comun
{
	public partial class FrmExpedienteAdmisionInmR2 : Form
	{

































		/// <summary>
		/// Returns true when the form may proceed. Some procedure-type codes pass at once, and
		/// others get payment and receipt checks. The exoneration check at the end runs whether or
		/// not those checks were skipped.
		/// </summary>
		private bool validar()
		{
			if ((int)ctlTipoTramite.Tag == 45)
			{
				return true;
			}
			if ((int)ctlTipoTramite.Tag == 65)
			{
				return true;
			}
			// Payment checks are skipped only for type 62 when the first person's quality id is
			// one of the listed ids or its sigla is "HUM". Because of short-circuiting,
			// `v_listaPersona2[0]` and the remote quality lookup are read here only for type 62,
			// and the lookup runs only when the id is not in the list.
			if ((int)ctlTipoTramite.Tag != 62 || v_listaPersona2[0].IdCalidad != 189 && v_listaPersona2[0].IdCalidad != 215 && v_listaPersona2[0].IdCalidad != 275 && v_listaPersona2[0].IdCalidad != 276 && v_listaPersona2[0].IdCalidad != 277 && v_listaPersona2[0].IdCalidad != 278 && v_listaPersona2[0].IdCalidad != 294 && v_listaPersona2[0].IdCalidad != 295 && !(Globales.ServicioRemoto.CalidadMigratoriaLeer(v_listaPersona2[0].IdCalidad).Sigla == "HUM"))
			{
				// For type 92, a VEN nationality passes and any other nationality is rejected.
				// This reads `v_listaPersona2[0]`, so the list must not be empty.
				if ((int)ctlTipoTramite.Tag == 92 && v_listaPersona2[0].IdPaisNacionalidad == "VEN")
				{
					return true;
				}
				if ((int)ctlTipoTramite.Tag == 92 && v_listaPersona2[0].IdPaisNacionalidad != "VEN")
				{
					MessageBox.Show("No se puede generar el número de tramite, porque la persona no es Venezolano.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					cmdNuevo.Focus();
					return false;
				}
				if ((int)ctlTipoTramite.Tag == 93 || (int)ctlTipoTramite.Tag == 101)
				{
					return true;
				}
				if ((int)ctlTipoTramite.Tag == 113 || (int)ctlTipoTramite.Tag == 126)
				{
					// AECID beneficiaries of types 113 and 126 are refused only when
					// `ExisteSaldoBeneficiarioAECID` reports no balance for the web appointment
					// code.
					if (bEsBeneficiarioAECID && !ExisteSaldoBeneficiarioAECID(sCodCitaWeb))
					{
						MessageBox.Show("No es posible generar el trámite debido a que se excede el Monto total Asignado para Beneficiarios AECID", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return false;
					}
					return true;
				}
				if (!ctlExonerarDerechoPago.Checked)
				{
					if (ctlFechaRecibo.Text == "" || ctlMoneda.Text == "" || ctlMontoRecibo.Text == "")
					{
						// A missing date, currency or amount is tolerated only for the exact
						// combination CCM, R, ESP and M006. `SelectedValue` is dereferenced only
						// when the first three match.
						if (!(ctlTipoTramite.Text == "CCM") || !(cmdTipoCalidadSolicVisa.Text == "R") || !(ctlCodCalmigNueva.Text == "ESP") || !(cboCCMTramites.SelectedValue.ToString() == "M006"))
						{
							if (!bEsBeneficiarioAECID)
							{
								MessageBox.Show("No se ingresó datos del pago. Recibo no válido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								return false;
							}
						}
					}
					// A Banco de la Nación payment also needs a receipt number, with the same CCM
					// exception and AECID exemption.
					if (rbtnBancoNacion.Checked)
					{
						if (!(ctlTipoTramite.Text == "CCM") || !(cmdTipoCalidadSolicVisa.Text == "R") || !(ctlCodCalmigNueva.Text == "ESP") || !(cboCCMTramites.SelectedValue.ToString() == "M006"))
						{
							if (ctlNumRecibo.Text == "" && !bEsBeneficiarioAECID)
							{
								MessageBox.Show("No se ingresó datos del pago. Recibo no válido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								return false;
							}
						}
					}
				}
				// The POS voucher and card checks sit outside the exoneration block, so they apply
				// even when payment is exonerated.
				if (rbtnPOS.Checked)
				{
					if (CodVoucherPOS.Text == "")
					{
						MessageBox.Show("No se ingresó datos del pago. Código de Voucher no válido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
					}
					if (ctlTarjeta.Text.ToString() == "")
					{
						MessageBox.Show("No se seleccionó el tipo de tarjeta. Tipo de tarjeta no válido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
					}
				}
				// The receipt date must parse for every path that reaches here, including
				// exonerated ones. Otherwise the `DateTime.Parse` calls below would throw.
				if (!DateTime.TryParse(ctlFechaRecibo.Text, out var _))
				{
					MessageBox.Show("Fecha de Recibo inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ctlFechaRecibo.Focus();
					return false;
				}
				DateTime dateTime = DateTime.Parse(ctlFechaRecibo.Text);
				// A receipt dated in 1989, or later than `fechaActu`, is rejected.
				if (dateTime.Year < 1990 || DateTime.Parse(ctlFechaRecibo.Text).Date > fechaActu)
				{
					MessageBox.Show("Fecha de Recibo inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ctlFechaRecibo.Focus();
					return false;
				}
			}
			// Exoneration is validated only for types 62, 58 and 118. For those types, a failing
			// `ValidarExoneracionPago` blocks the form.
			if (ctlExonerarDerechoPago.Checked && ((int)ctlTipoTramite.Tag == 62 || (int)ctlTipoTramite.Tag == 58 || (int)ctlTipoTramite.Tag == 118) && !ValidarExoneracionPago())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false on the first missing or invalid field without showing a message, so the
		/// caller must report it.
		/// </summary>
		private bool ValidarDatosBenef()
		{
			// A document number is required only while the document type control is visible.
			if (ctlTipoDocumento.Visible && ctlNumeroDocumento.Text == "")
			{
				return false;
			}
			if (ctlApellidoPaterno.Text == "" || ctlNombres.Text == "" || ctlBenFechaNac.Text == "")
			{
				return false;
			}
			if (ctlLugarNacimiento.Text == "")
			{
				return false;
			}
			if (!DateTime.TryParse(ctlBenFechaNac.Text, out var _))
			{
				return false;
			}
			if (ctlSexo.Text == "")
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Registers the expediente as an external document in SIGE, then saves the returned
		/// document number and route id through `TramiteActualizaNroSige`.
		/// </summary>
		private void WSSIGE()
		{
			try
			{
				if (Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE") != "1")
				{
					return;
				}
				int id_oficinaorigen = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));
				int id_organizacion = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
				int id_oficina = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("PERSONAL_TORBETO_SIGE"));
				// The SIGE record is looked up by procedure number and stage `idEtapaMP`. The
				// later `sloginsige` read depends on it being returned.
				m_tramiteSige = Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(m_expediente.NumeroTramite, idEtapaMP);
				// A nonzero route id means a route already exists, so registration is skipped.
				if (m_tramiteSige.IdRutaSige != 0)
				{
					Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
					return;
				}
				wssige.wssige wssige = new wssige.wssige();
				Console.WriteLine("Service creado------------------------------------------------");
				// A non-numeric `sloginsige` throws here, and the catch below ends the method.
				int p_idusuario = Convert.ToInt32(m_tramiteSige.sloginsige);
				int filasAfectadas = 0;
				string sFecha = Convert.ToString(fechaActu);
				Console.WriteLine("[FECHA] " + sFecha);
				string p_anio = Convert.ToString(fechaActu.Year);
				RegistraDocumentoExterno registraDocumentoExterno = new RegistraDocumentoExterno();
				registraDocumentoExterno.p_anio = p_anio;
				registraDocumentoExterno.p_fechadoc = Convert.ToString(ctlFechaRecibo.Text);
				registraDocumentoExterno.p_folios = 1;
				// Each `...Specified` flag is set so its value-type field is sent in the request.
				registraDocumentoExterno.p_foliosSpecified = true;
				registraDocumentoExterno.p_idclasificacion = 1;
				registraDocumentoExterno.p_idclasificacionSpecified = true;
				registraDocumentoExterno.p_idindicacion = "1";
				registraDocumentoExterno.p_idoficina = id_oficina;
				registraDocumentoExterno.p_idoficinaSpecified = true;
				registraDocumentoExterno.p_idorganizacion = id_organizacion;
				registraDocumentoExterno.p_idorganizacionSpecified = true;
				registraDocumentoExterno.p_idprioridad = 1;
				registraDocumentoExterno.p_idprioridadSpecified = true;
				registraDocumentoExterno.p_idprocedimiento = 1;
				registraDocumentoExterno.p_idprocedimientoSpecified = true;
				registraDocumentoExterno.p_idtipodocumento = 30;
				registraDocumentoExterno.p_idtipodocumentoSpecified = true;
				registraDocumentoExterno.p_idusuario = p_idusuario;
				registraDocumentoExterno.p_idusuarioSpecified = true;
				registraDocumentoExterno.p_mesapartes = "MPA";
				registraDocumentoExterno.p_nrodocumento = m_expediente.NumeroTramite;
				registraDocumentoExterno.p_nroexpediente = "";
				// Blank observations are sent as "-----", and otherwise they are trimmed and
				// prefixed with a space.
				registraDocumentoExterno.p_obsdoc = ((ctlObservaciones.Text.Trim() == "") ? "-----" : (" " + ctlObservaciones.Text.Trim()));
				registraDocumentoExterno.p_oficinadestino = id_oficinaorigen;
				registraDocumentoExterno.p_oficinadestinoSpecified = true;
				registraDocumentoExterno.p_remitente = "";
				registraDocumentoExterno.p_sumilla = lblNombreTramite.Text;
				registraDocumentoExterno.p_tipotramite = 1;
				registraDocumentoExterno.p_tipotramiteSpecified = true;
				RegistraDocumentoExternoResponse registraDocumentoExternoResponse = wssige.RegistraDocumentoExterno(registraDocumentoExterno);
				Console.WriteLine(" filas afectadas : " + filasAfectadas);
				Console.WriteLine(" filas afectadas : " + registraDocumentoExternoResponse.@return);
				Console.WriteLine("1.0 [REQUEST] " + wssige.Url);
				string respuesta = registraDocumentoExternoResponse.@return;
				char[] separator = new char[1] { ',' };
				// The response is split on commas, with field 2 taken as the document number and
				// field 3 as the route id. For example, "a,123,456" gives "123" and "456".
				string[] campos = respuesta.Split(separator);
				int nCampo = 0;
				string v_nrodocumento = "";
				string v_idruta = "";
				foreach (string campo in campos)
				{
					nCampo++;
					if (nCampo == 2)
					{
						v_nrodocumento = campo;
					}
					if (nCampo == 3)
					{
						v_idruta = campo;
					}
				}
				// `id_ruta_mov1` is assigned before `int.Parse`. If the response had fewer than
				// three fields, it holds "" and the parse throws into the catch.
				id_ruta_mov1 = v_idruta;
				Globales.ServicioRemoto.TramiteActualizaNroSige(m_expediente.NumeroTramite, v_nrodocumento, int.Parse(v_idruta));
			}
			catch (Exception ex)
			{
				// Failures are only logged, and the caller cannot tell that registration did not
				// happen.
				Console.WriteLine("Exception atrapada....{0}", ex);
			}
		}

		/// <summary>
		/// Forwards the SIGE route from the mesa de partes office to the office in
		/// `SECRETARIA_INMIGR_SIGE`, then stores the service's return value through
		/// `TramiteActualizaNroSige`.
		/// </summary>
		private void DERIVARWSSIGE()
		{
			try
			{
				if (Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE") != "1")
				{
					return;
				}
				int id_oficinaorigen = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));
				Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
				int id_ofiicnadestino = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("SECRETARIA_INMIGR_SIGE"));
				Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIREC_INMIGRA_SIGE"));
				// The request carries exactly one route with a folio count of 1, and the two
				// arrays are paired by index.
				int[] foliosRuta = new int[1];
				foliosRuta[0] = 1;
				string[] idRutas = new string[1];
				m_tramiteSige = Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(m_expediente.NumeroTramite, idEtapaMP);
				// Unlike `WSSIGE`, this requires an existing nonzero route id.
				if (m_tramiteSige.IdRutaSige == 0)
				{
					Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
					return;
				}
				// A route id from a preceding `WSSIGE` call on this form takes priority over the
				// stored `IdRutaSige`.
				if (id_ruta_mov1 != "" && id_ruta_mov1 != null)
				{
					idRutas[0] = id_ruta_mov1;
				}
				else
				{
					idRutas[0] = Convert.ToString(m_tramiteSige.IdRutaSige);
				}
				wssige.wssige wssige = new wssige.wssige();
				Console.WriteLine("Service creado---------- DerivarDocumento ------------------");
				string sFecha = Convert.ToString(fechaActu);
				derivarDocumento derivarDocumento = new derivarDocumento();
				derivarDocumento.id_accion = "1";
				derivarDocumento.id_foliosruta = foliosRuta;
				derivarDocumento.id_oficinaorigen = id_oficinaorigen;
				derivarDocumento.id_oficinaorigenSpecified = true;
				derivarDocumento.id_ofiicnadestino = id_ofiicnadestino;
				derivarDocumento.id_ofiicnadestinoSpecified = true;
				derivarDocumento.id_usuarioorigen = Convert.ToInt32(m_tramiteSige.sloginsige);
				derivarDocumento.id_usuarioorigenSpecified = true;
				derivarDocumento.idRuta = idRutas;
				derivarDocumento.observaciones = "Trámite Creado";
				// `TF` is sent as 0, and its Specified flag is set so the value is included.
				derivarDocumento.TF = 0;
				derivarDocumento.TFSpecified = true;
				derivarDocumentoResponse derivarDocumentoResponse = wssige.derivarDocumento(derivarDocumento);
				Console.WriteLine("[FECHA] " + sFecha);
				Console.WriteLine(" filas afectadas : " + derivarDocumentoResponse.@return);
				// "-1" is passed as the document number and the derive response's return value
				// takes the route argument.
				Globales.ServicioRemoto.TramiteActualizaNroSige(m_expediente.NumeroTramite, "-1", derivarDocumentoResponse.@return);
			}
			catch (Exception ex)
			{
				// As in `WSSIGE`, any failure, including parameter conversion, is only written to
				// the console.
				Console.WriteLine("Exception atrapada....{0}", ex);
			}
		}
	}
}
