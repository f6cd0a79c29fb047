/*
 * Handles the stay-extension (prórroga de permanencia) part of the procedure form: it enables and
 * validates the permit-expiry date, keeps the form's SIGE document-tracking record in step with
 * the procedure, runs one-time alert checks on the beneficiary, steps the current stage back, and
 * closes a procedure as abandoned or not presented. CREARTRAMITEWSSIGE registers the document in
 * SIGE and keeps the returned route id in id_ruta_mov1; DERIVARFINALwsSIGE and
 * WS3DenegarDesestimarTramite later prefer that id when they send the closing derivation. The
 * three alert checks share beneficiary2, and each is gated by its own counter so it runs once per
 * form instance. Procedure state comes from form fields such as m_tramiteInm, m_persona and
 * m_etapaActual.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using AxAcroPDFLib;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Printing;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmTramite : Form
    {
        // ctlFiltrar'
        private void ctlFiltrar_Click(object sender, EventArgs e)
        {
            // The date box can only be edited while the filter check box is checked; unchecking
            // disables it again but leaves any date already typed.
            cmbFecVecPerm.Enabled = ctlFiltrar.Checked ? true : false;

            if (ctlFiltrar.Checked == true)
            {
                this.label2.Visible = true;
                // With no migratory movement loaded, checking the box only shows the label: no
                // extension count, no 90-day check and no document type are set.
                if (m_movmigraLista.Count != 0)
                {
                    Int32 NroVueltas = CargarProrrogas(m_persona.IdPersona, m_movmigraLista[0].IdMovMigratorio);

                    // The label shows which extension this would be, one more than the count
                    // returned; for example, 2 earlier extensions show "3".
                    lblVez.Text = Convert.ToString(NroVueltas + 1);

                    // Adds up Dias over every extension in m_listaProrrogas; for example, 60 and
                    // 30 give 90, which reaches the limit and raises the warning, while 60 and 29
                    // give 89 and do not.
                    int F_Total = 0;
                    foreach (Prorroga a in m_listaProrrogas)
                    {
                        F_Total = F_Total + a.Dias;
                    }
                    // This is only a warning: the user can still go on and fill in the date.
                    if (F_Total >= 90)
                    {
                        MessageBox.Show("Atención examinar la cantidad de días con trámite(s) de prórroga de permanecia sumada es: " + F_Total,
                                "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // The document type is forced to "TAM" whenever an extension count was worked
                    // out.
                    ctlIdDocumento.Text = "TAM";
                    cmbFecVecPerm.Focus();
                }
            }
            else
            {
                this.label2.Visible = false;
            }
        }

        private void cmbFecVecPerm_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            // The bare mask pattern means nothing was typed; an empty box is accepted here and
            // left for the Validating handler to clear.
            if (cmbFecVecPerm.Text != "  /  /")
            {
                if (!e.IsValidInput)
                {
                    MessageBox.Show("Fecha Inválida", "Atención......",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbFecVecPerm.Text = "";
                    // Cancelling keeps focus in the date box, so the user cannot leave it with an
                    // invalid date.
                    e.Cancel = true;
                    return;
                }
                // Keeps the parsed value from the mask's type validation in Tag, so other code can
                // read the date without parsing the text again.
                cmbFecVecPerm.Tag = e.ReturnValue;
            }
        }

        // cmbFecVecPerm_Validating
        private void cmbFecVecPerm_Validating(object sender, CancelEventArgs e)
        {
            Globales.ServicioRemoto.FechaActual();

            DateTime fechaTemporal = Convert.ToDateTime("01/01/2000");
            // An untouched mask is turned into an empty string and the handler stops, so the three
            // expiry-date fields keep their earlier values.
            if (cmbFecVecPerm.Text.Equals("  /  /"))
            {
                cmbFecVecPerm.Text = "";
                return;
            }
            try
            {
                if (DateTime.TryParse(cmbFecVecPerm.Text, out fechaTemporal))
                {
                    // Rewrites the text in the short date format of the current culture, so the
                    // Convert.ToDateTime calls below read back the same date.
                    cmbFecVecPerm.Text = fechaTemporal.ToShortDateString();
                }
                else
                {
                    MessageBox.Show("Fecha Incorrecta."
                        , "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cmbFecVecPerm.Text = "";
                    cmbFecVecPerm.Focus();
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing is reported through the shared error handler and the
                // box is cleared.
                SimException.LanzarError(ex);
                cmbFecVecPerm.Text = "";
            }
            if (cmbFecVecPerm.Text != "  /  /")
            {
                // The same expiry date is copied into all three temporary fields, so code that
                // reads any of them sees the date that was just entered.
                m_fechaVenTemporal1 = Convert.ToDateTime(cmbFecVecPerm.Text);
                m_fechaVenTemporal2 = Convert.ToDateTime(cmbFecVecPerm.Text);
                m_fechaVenTemporal3 = Convert.ToDateTime(cmbFecVecPerm.Text);
            }
        }

        private void DERIVARFINALwsSIGE()
        {
            try
            {
                // All SIGE work is skipped unless the SIGETRAMITE parameter is exactly "1"; any
                // other value, including a missing one, leaves SIGE untouched.
                if (Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE") == "1")
                {
                    int SG_MESA_PARTES = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
                    int SG_DIR_INMIGRACION = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));
                    int SG_SEC_INMIGRACION = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("SECRETARIA_INMIGR_SIGE"));
                    int SG_DIRECCION_IN = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIREC_INMIGRA_SIGE"));

                    Int32 CANTIDAD_RUTA = 1;
                    // The request carries a single folio entry with the value 1, and a single
                    // route id.
                    Int32[] foliosRuta = new Int32[CANTIDAD_RUTA];
                    foliosRuta[0] = 1;

                    Int32 CANTIDAD_POS_IDRUTA = 1;
                    String[] idRuta = new String[CANTIDAD_POS_IDRUTA];

                    // Looks up the SIGE record by the number typed in ctlTramite and by the
                    // current stage, not by m_tramiteInm.
                    m_tramiteSige = Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(ctlTramite.Text, m_etapaActual.IdEtapa);

                    // ID_RUTA_MOVIMIENTO 
                    if (m_tramiteSige.IdRutaSige == 0)
                    {
                        Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                    }
                    else
                    {
                        // Prefers the route id that CREARTRAMITEWSSIGE kept during this session,
                        // and falls back to the stored IdRutaSige when none was kept.
                        if (id_ruta_mov1 != "" && id_ruta_mov1 != null)
                        {
                            idRuta[0] = id_ruta_mov1;
                        }
                        else
                        {
                            idRuta[0] = System.Convert.ToString(m_tramiteSige.IdRutaSige);
                        }

                        // WS derivarDocumento
                        Comun.wssige.wssige ws3 = new Comun.wssige.wssige();
                        Console.WriteLine("Service creado---------- DerivarDocumento ------------------");
                        String fecha = System.Convert.ToString(m_fechaActual);

                        // SOLO DIRECTOR
                        Comun.wssige.derivarDocumento derivarDocu = new Comun.wssige.derivarDocumento();
                        derivarDocu.id_accion = "1";
                        derivarDocu.id_foliosruta = foliosRuta;
                        derivarDocu.id_oficinaorigen = SG_DIRECCION_IN;
                        // In the generated SOAP proxy, each *Specified flag tells the XML
                        // serializer to send the matching value-type field; without it the number
                        // is left out of the request.
                        derivarDocu.id_oficinaorigenSpecified = true;
                        // Origin and destination are the same director's office, so the document
                        // is derived within that office and marked final through TF = 1.
                        derivarDocu.id_ofiicnadestino = SG_DIRECCION_IN;
                        derivarDocu.id_ofiicnadestinoSpecified = true;

                        // The SIGE user id comes from the sloginsige text of the stored record; if
                        // that text is not numeric, Convert throws and the whole derivation is
                        // skipped by the catch below.
                        derivarDocu.id_usuarioorigen = System.Convert.ToInt32(m_tramiteSige.sloginsige);
                        derivarDocu.id_usuarioorigenSpecified = true;
                        derivarDocu.idRuta = idRuta;
                        derivarDocu.observaciones = "TRÁMITE FINALIZADO \r\n" + ctlObservaciones00.Text;
                        derivarDocu.TF = 1;
                        derivarDocu.TFSpecified = true;

                        Comun.wssige.derivarDocumentoResponse responseWS3 = ws3.derivarDocumento(derivarDocu);
                        Console.WriteLine("[FECHA] " + fecha);
                        Console.WriteLine(" filas afectadas : " + responseWS3.@return);

                        // Stores "-1" as the SIGE procedure number together with the service's
                        // return value for this procedure.
                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_tramiteInm.NumeroTramite, "-1", responseWS3.@return);

                    } // FIN if (m_tramiteSige.IdRutaSige == 0)   
                }
            }
            catch (Exception exception)
            {
                // Every failure, whether a bad parameter, a lookup or a web-service error, is only
                // written to the console; the user sees nothing and the caller goes on as if it
                // had worked.
                Console.WriteLine("Exception atrapada....{0}", exception);
            }
        } // FIN DERIVARFINALwsSIGE()

        private void CREARTRAMITEWSSIGE()
        {
            try
            {
                // Runs only when SIGE integration is turned on, as in the derivation methods.
                if (Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE") == "1")
                {
                    // ======================= TRAAMITE SIGE====================//
                    // Provee acceso a los ID de configuracion de SIGE

                    int SG_MESA_PARTES = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));
                    int SG_DIR_INMIGRACION = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
                    int SG_DIRECCION_IN = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIREC_INMIGRA_SIGE"));

                    int idUsuarioSIGE;

                    // Unlike the derivation methods, the SIGE record is looked up by
                    // m_tramiteInm.NumeroTramite rather than by the ctlTramite text.
                    m_tramiteSige = Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(m_tramiteInm.NumeroTramite, m_etapaActual.IdEtapa);
                    //ID_RUTA_MOVIMIENTO 
                    if (m_tramiteSige.IdRutaSige == 0)
                    {
                        // WS registrarDoc

                        Comun.wssige.wssige ws3 = new Comun.wssige.wssige();
                        Console.WriteLine("Service creado------------------------------------------------");

                        // SECRETARIA

                        idUsuarioSIGE = System.Convert.ToInt32(m_tramiteSige.sloginsige);
                        int filasAfectadas = 0;

                        String fecha = System.Convert.ToString(m_fechaActual);
                        Console.WriteLine("[FECHA] " + fecha);
                        String anio = System.Convert.ToString(m_fechaActual.Year);


                        // SOLO DIRECTOR
                        Comun.wssige.RegistraDocumentoExterno reqWS3 = new Comun.wssige.RegistraDocumentoExterno();
                        reqWS3.p_anio = anio;
                        reqWS3.p_fechadoc = m_fechaActual.ToShortDateString();
                        reqWS3.p_folios = 1;
                        reqWS3.p_foliosSpecified = true;
                        // These fixed ids travel as they stand; only the office, organisation,
                        // user, dates and texts change from call to call.
                        reqWS3.p_idclasificacion = 1; // ADMINISTRATIVO
                        reqWS3.p_idclasificacionSpecified = true;
                        reqWS3.p_idindicacion = "1";
                        reqWS3.p_idoficina = SG_DIRECCION_IN;
                        reqWS3.p_idoficinaSpecified = true;
                        reqWS3.p_idorganizacion = SG_DIR_INMIGRACION;
                        reqWS3.p_idorganizacionSpecified = true;
                        reqWS3.p_idprioridad = 1; // NORMAL
                        reqWS3.p_idprioridadSpecified = true;
                        reqWS3.p_idprocedimiento = 1; // NORMAL
                        reqWS3.p_idprocedimientoSpecified = true;
                        reqWS3.p_idtipodocumento = 30; // original Virtual
                        reqWS3.p_idtipodocumentoSpecified = true;
                        reqWS3.p_idusuario = idUsuarioSIGE;
                        reqWS3.p_idusuarioSpecified = true;
                        reqWS3.p_mesapartes = "-----";
                        reqWS3.p_nrodocumento = m_tramiteInm.NumeroTramite;
                        reqWS3.p_nroexpediente = "";
                        // An empty or all-blank observation is sent as "-----"; otherwise the
                        // trimmed text is sent with one leading space.
                        if (ctlObservaciones00.Text.Trim() == "")
                        {
                            reqWS3.p_obsdoc = "-----";
                        }
                        else
                        {
                            reqWS3.p_obsdoc = " " + ctlObservaciones00.Text.Trim();
                        }
                        reqWS3.p_oficinadestino = SG_DIRECCION_IN;
                        reqWS3.p_oficinadestinoSpecified = true;
                        // The sender is built as "paternal maternal, given name" from the current
                        // person; for example, "PEREZ LOPEZ, JUAN".
                        reqWS3.p_remitente = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre;
                        reqWS3.p_sumilla = "PRORROGA DE PERMANENCIA";
                        reqWS3.p_tipotramite = 1;
                        reqWS3.p_tipotramiteSpecified = true;

                        Comun.wssige.RegistraDocumentoExternoResponse responseWS3 = ws3.RegistraDocumentoExterno(reqWS3);

                        Console.WriteLine(" filas afectadas : " + filasAfectadas);
                        Console.WriteLine(" filas afectadas : " + responseWS3.@return);
                        Console.WriteLine("1.0 [REQUEST] " + ws3.Url);

                        // The reply is read as comma-separated text in which the second item is
                        // the SIGE procedure number and the third is the route id; for example,
                        // "X,1234,567" gives TramiteSIGE "1234" and RutaSGAI "567", and any items
                        // after the third are ignored.
                        String stCodRespW = responseWS3.@return;

                        char[] delimiterChars = { ',' };
                        string[] words = stCodRespW.Split(delimiterChars);
                        int i = 0;
                        String TramiteSIGE = "";
                        String RutaSGAI = "";

                        foreach (string s in words)
                        {
                            i++;

                            if (i == 2)
                            {
                                TramiteSIGE = s;
                            }
                            if (i == 3)
                            {
                                RutaSGAI = s;
                            }
                        }

                        // Kept on the form so that a later derivation in this session uses the new
                        // route without reading it back from the server.
                        id_ruta_mov1 = RutaSGAI;

                        // If the reply has fewer than three items, RutaSGAI stays empty,
                        // Int32.Parse throws and the catch below logs it, so nothing is saved to
                        // the server even though id_ruta_mov1 has already been set to the empty
                        // string.
                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_tramiteInm.NumeroTramite, TramiteSIGE, Int32.Parse(RutaSGAI));
                    }
                    else
                    {
                        Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                    }
                } // FIN 
            }
            catch (Exception exception)
            {
                Console.WriteLine("Exception atrapada....{0}", exception);
            }
        } // FIN CREARTRAMITEWSSIGE()

        private void WS3DenegarDesestimarTramite()
        {
            try
            {
                // Same steps as DERIVARFINALwsSIGE; only the observation text sent to SIGE
                // differs.
                if (Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE") == "1")
                {
                    int SG_MESA_PARTES = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
                    int SG_DIR_INMIGRACION = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));
                    int SG_SEC_INMIGRACION = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("SECRETARIA_INMIGR_SIGE"));
                    int SG_DIRECCION_IN = System.Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIREC_INMIGRA_SIGE"));

                    Int32 CANTIDAD_RUTA = 1;
                    Int32[] foliosRuta = new Int32[CANTIDAD_RUTA];
                    foliosRuta[0] = 1;

                    Int32 CANTIDAD_POS_IDRUTA = 1;
                    String[] idRuta = new String[CANTIDAD_POS_IDRUTA];

                    // Also looked up by the ctlTramite text and the current stage, so the box must
                    // hold the number of the procedure being closed.
                    m_tramiteSige = Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(ctlTramite.Text,
                        m_etapaActual.IdEtapa);

                    // ID_RUTA_MOVIMIENTO 
                    if (m_tramiteSige.IdRutaSige == 0)
                    {
                        Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                    }
                    else
                    {
                        if (id_ruta_mov1 != "" && id_ruta_mov1 != null)
                        {
                            idRuta[0] = id_ruta_mov1;
                        }
                        else
                        {
                            idRuta[0] = System.Convert.ToString(m_tramiteSige.IdRutaSige);
                        }

                        // WS derivarDocumento
                        Comun.wssige.wssige ws3 = new Comun.wssige.wssige();
                        Console.WriteLine("Service creado---------- DerivarDocumento ------------------");
                        String fecha = System.Convert.ToString(m_fechaActual);

                        // SOLO DIRECTOR
                        Comun.wssige.derivarDocumento derivarDocu = new Comun.wssige.derivarDocumento();
                        derivarDocu.id_accion = "1";
                        derivarDocu.id_foliosruta = foliosRuta;
                        derivarDocu.id_oficinaorigen = SG_DIRECCION_IN;
                        derivarDocu.id_oficinaorigenSpecified = true;
                        derivarDocu.id_ofiicnadestino = SG_DIRECCION_IN;
                        derivarDocu.id_ofiicnadestinoSpecified = true;

                        derivarDocu.id_usuarioorigen = System.Convert.ToInt32(m_tramiteSige.sloginsige);
                        derivarDocu.id_usuarioorigenSpecified = true;
                        derivarDocu.idRuta = idRuta;
                        // This fixed prefix covers all four negative endings; any free text the
                        // user typed follows on the next line.
                        derivarDocu.observaciones = "TRÁMITE DESISTIDO, DENEGADO, ABANDONO ó NO PRESENTADA\r\n" + ctlObservaciones00.Text;
                        derivarDocu.TF = 1;
                        derivarDocu.TFSpecified = true;

                        Comun.wssige.derivarDocumentoResponse responseWS3 = ws3.derivarDocumento(derivarDocu);
                        Console.WriteLine("[FECHA] " + fecha);
                        Console.WriteLine(" filas afectadas : " + responseWS3.@return);

                        // Records the outcome the same way as the final derivation: "-1" with the
                        // service's return value.
                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_tramiteInm.NumeroTramite, "-1", responseWS3.@return);
                    } // FIN if (m_tramiteSige.IdRutaSige == 0)   
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("Exception atrapada....{0}", exception);
            }
        } // FIN WS3DenegarDesestimarTramite

        private void validarNombresViajeroTramite()
        {
            // Runs once per form: DenegTram is raised only after a non-empty procedure history was
            // found, so a person with no history is queried again on each call.
            if (DenegTram == 0)
            {
                // Reloads the person from the server and keeps it in beneficiario2, which the
                // other two checks then reuse instead of reading it again.
                beneficiario2 = Globales.ServicioRemoto.PersonaLeer(m_persona.IdPersona);

                m_personatramiteDenegados = Globales.ServicioRemoto.TramiteInmListarPorPersona(beneficiario2.IdPersona);

                if (m_personatramiteDenegados != null
                            && m_personatramiteDenegados.Count > 0)
                {
                    foreach (TramiteInm a in m_personatramiteDenegados)
                    {
                        // A single past procedure in state "D" or "S" is enough to open the alert,
                        // which gets the whole history; the loop stops after the first one, so the
                        // alert opens at most once.
                        if (a.EstadoActual == "D" || a.EstadoActual == "S")
                        {
                            FrmPersonAlerta frmEH1 = new FrmPersonAlerta(
                                m_personatramiteDenegados, beneficiario2);
                            frmEH1.ShowDialog();
                            break;
                        }
                    }
                    DenegTram = DenegTram + 1;
                } // FIN if (m_personatramiteDenegados != null)                 
            } // FIN if (DenegTram == 0) 
        }

        private void validarSalidaExpulsados()
        {
            if (DenegPers == 0)
            {
                // Reuses the beneficiary loaded by an earlier check, and only reads it by
                // m_tramiteInm.IdPersona when none was loaded.
                if (beneficiario2 == null)
                {
                    beneficiario2 = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
                }
                // The returned dialog result is discarded here, so this check only informs the
                // user and does not stop the procedure.
                validarNombresViajero(beneficiario2.ApellidoPaterno, beneficiario2.ApellidoMaterno, beneficiario2.Nombre, beneficiario2.FechaNacimiento);
                DenegPers = DenegPers + 1;
            }
        } // validarSalidaExpulsados

        private DialogResult validarNombresViajero(String Paterno, String Materno, String Nombres, DateTime FechaNacimiento)
        {
            DialogResult resultado1 = DialogResult.None;
            // Names are passed with repeated spaces collapsed to one, and only the date part of
            // the birth date is sent; the search is limited to the INM kind of restriction.
            m_personaNoAuto = Globales.ServicioRemoto.validarNombresPersonaNoAutorizadaActivo(
                       Funciones.eliminarEspaciosDejarUno(Paterno),
                       Funciones.eliminarEspaciosDejarUno(Materno),
                       Funciones.eliminarEspaciosDejarUno(Nombres), FechaNacimiento.Date, TipoSIMPersonaNoAutoriza.INM);

            if (m_personaNoAuto != null && m_personaNoAuto.Count > 0)
            {
                // Opens the dialog owned by the form's parent and returns whatever the user chose;
                // with no match the result stays None.
                FrmPersonNoAutorizada frmPNA1 = new FrmPersonNoAutorizada(m_personaNoAuto);
                resultado1 = frmPNA1.ShowDialog(this.Parent);
                return resultado1; // ---> DialogResult.Cancel
            }
            // Clears the field when nothing matched, so a list from an earlier search is not left
            // behind.
            m_personaNoAuto = null;
            return resultado1; // ---> DialogResult.None

        } // FIN : validarNombresViajero(String Paterno, String Materno, String Nombres)

        private void validarExtranjeroRestriccion()
        {
            // Same one-time pattern as the other checks: DenegExtr is raised after the first run,
            // whatever the search finds.
            if (DenegExtr == 0)
            {
                if (beneficiario2 == null)
                {
                    beneficiario2 = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
                }

                
                validarExtranjeroRestriccionAlerta(beneficiario2);

                DenegExtr = DenegExtr + 1;
            }
        }  // FIN: validarExtranjeroRestriccion()

        private void validarExtranjeroRestriccionAlerta(Persona beneficiario2)
        {
            // Matches on names with repeated spaces collapsed, plus nationality, birth date and
            // sex, and keeps the result in m_ENT1.
            m_ENT1 = Globales.ServicioRemoto.BuscarExtranjeroNoTramiteR2(
                Funciones.eliminarEspaciosDejarUno(beneficiario2.ApellidoPaterno),
                Funciones.eliminarEspaciosDejarUno(beneficiario2.ApellidoMaterno),
                Funciones.eliminarEspaciosDejarUno(beneficiario2.Nombre),
                beneficiario2.IdPaisNacionalidad, beneficiario2.FechaNacimiento,
                beneficiario2.Sexo);

            // The alert only informs the user; nothing else happens whether or not anything
            // matches.
            if (m_ENT1 != null && m_ENT1.Count > 0)
            {
                FrmExtranjeRestricAlerta frmEH1 = new FrmExtranjeRestricAlerta(m_ENT1);
                frmEH1.ShowDialog();
            }
        } // FIN ; validarExtranjeroRestriccionAlerta(Persona beneficiario2)

        private void ctlBenApellidos_Click(object sender, EventArgs e)
        {

        }

        private void cmdRetroE_Click(object sender, EventArgs e)
        {         

            // Users without the RETROCEDER_ETAPA_INM permission are stopped here, before anything
            // is read from the server.
            if (!Funciones.VerificaPermisoUsuario(
                Globales.UsuarioActual.IdOperador,
                "RETROCEDER_ETAPA_INM", true, true))
            {
                return;
            }

            // Reads the procedure fresh from the server, so the stage checked below is the one
            // stored now and not the one the form showed earlier.
            TramiteInm m_Tram = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);
            if (m_Tram != null)
            {
                 
                EtapaTramiteInm m_Etapa = EtapaActual(m_Tram);
                List<EtapaTramiteInm> LEliminar = new List<EtapaTramiteInm>();
                if (ValidadRE(m_Etapa))
                {
                    // A stage still in progress ("I") is stepped back by deleting its record; a
                    // finished stage is reopened instead through ActivarEtapaTramiteInm.
                    if (m_Etapa.Estado == "I")
                    {
                        // Only the user who started the in-progress stage can delete it; anyone
                        // else is told who registered it.
                        if (Convert.ToInt32(m_Etapa.IdUsrInicia) == Globales.UsuarioActual.IdOperador)
                        {

                            DialogResult dr = MessageBox.Show("¿ Desea retroceder la Etapa  " +
                                m_Etapa.NombreEtapa + " ?",
                                "Mensaje", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);

                            // The Yes/No answer is checked by its enum name, which has the same
                            // effect as comparing with DialogResult.Yes.
                            if (Convert.ToString(dr) == "Yes")
                            {

                                LEliminar.Add(m_Etapa);
                                Globales.ServicioRemoto.EliminarEtapaTramiteInm(LEliminar);
                                // Reloads the stage list so the grid shows the stage that is now
                                // current.
                                CargarEtapas(m_Tram.NumeroTramite);
                            }
                        }
                        else
                        {
                            MessageBox.Show("La etapa fue registrada por " + Globales.ServicioRemoto.SeguridadLeerUsuario(m_Etapa.IdUsrInicia).Nombre +
                                ".\nUsted no puede retroceder la etapa actual.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // For a finished stage, the user who finished it is the only one allowed
                        // to reopen it.
                        if (Convert.ToInt32(m_Etapa.IdUsrFinaliza) == Globales.UsuarioActual.IdOperador)
                        {
                            DialogResult dr = MessageBox.Show("¿ Desea retroceder la Etapa  " +
                                m_Etapa.NombreEtapa + " ?",
                                "Mensaje", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);
                            if (Convert.ToString(dr) == "Yes")
                            {
                                Globales.ServicioRemoto.ActivarEtapaTramiteInm(m_Tram.NumeroTramite, m_Etapa.IdEtapa);
                                CargarEtapas(m_Tram.NumeroTramite);
                            }
                        }
                        else
                        {
                            MessageBox.Show("La etapa fue registrada por " + Globales.ServicioRemoto.SeguridadLeerUsuario(Convert.ToInt32(m_Etapa.IdUsrFinaliza)).Nombre +
                                ".\nUsted no puede retroceder la etapa actual.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }


        }

        // ValidadRetroceder
        private bool ValidadRE(EtapaTramiteInm objEA)
        {
            // Returns true unless one of the blocking rules below applies; if the form has no
            // procedure loaded, no rule is checked and the result is true.
            bool valor = true;
            if (m_tramiteInm != null)
            {
                // Only a procedure in state "P" can have a stage stepped back, and the check uses
                // the form's copy of the procedure, not the copy just read from the server.
                if (m_tramiteInm.EstadoActual != "P")
                {
                    MessageBox.Show("El trámite se encuentra en estado" + EstadoTramite(m_tramiteInm.EstadoActual) + ". No se puede retroceder la etapa.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    valor = false;
                    return valor;
                }
                // The stage ids that cannot be stepped back come from the master parameters
                // ID_ETAPA_MESA_PARTES and ID_ETAPA_RECEPCION_DINM; a missing or non-numeric entry
                // makes Convert throw.
                if (objEA.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MESA_PARTES"]))
                {
                    MessageBox.Show("Esta Intentando Retroceder la Etapa de Recepcion de Mesa de Partes. " +
                        "Esta etapa no se puede retroceder.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    valor = false;
                    return valor;
                }
                if (objEA.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_RECEPCION_DINM"]))
                {
                    MessageBox.Show("Esta Intentando Retroceder la Etapa de RECEPCIÓN DINM. " +
                        "Esta etapa no se puede retroceder.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    valor = false;
                    return valor;
                }
                // Beneficiary association is blocked only while it is in progress; once finished
                // it can be reopened.
                if (objEA.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])
                    && objEA.Estado == "I")
                {
                    MessageBox.Show("Esta Intentando Retroceder la Etapa de ASOCIACION BENEFICIARIO." +
                        "\nEsta etapa no se puede retroceder.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    valor = false;
                    return valor;
                }
            }
            return valor;

        }

        // EtapaActual
        public EtapaTramiteInm EtapaActual(TramiteInm m_tramiteInm)
        {
            try
            {
                EtapaTramiteInm m_Etapa = new EtapaTramiteInm();
                List<EtapaTramiteInm> listaEtapa = new List<EtapaTramiteInm>();
                // Picks the first stage in state "I" in list order; when there is none, the result
                // is the last stage in the list.
                listaEtapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);

                // For example, states F, F, I, F give the third stage, while F, F give the second;
                // an empty list returns a blank EtapaTramiteInm instead of null.
                if (listaEtapa.Count > 0)
                {
                    foreach (EtapaTramiteInm eta in listaEtapa)
                    {
                        if (eta.Estado == "I")
                        {
                            m_Etapa = eta;
                            break;
                        }
                        else
                        {
                            m_Etapa = listaEtapa[listaEtapa.Count - 1];
                        }
                    }
                }
                return m_Etapa;
            }
            catch (Exception ex)
            {

                // After the error is reported, the method returns null.
                SimException.LanzarError(ex);
                return null;
            }

        }

        // BOTONES PARA PRORROGA DE PERMANENCIA
        private void btnAbandono_Click(object sender, EventArgs e)
        {
            if (m_tramiteInm != null)
            {
                // Answering No leaves everything as it was; the server is only called after the
                // user confirms.
                if (MessageBox.Show("Desea 'Abandonar' el Trámite de Prórroga de Permanencia ... ?", "Mensaje:",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                try
                {
                    // Closes the procedure on the server with code "B"; if this throws, the catch
                    // reports it and none of the steps below run, so SIGE is not told.
                    Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(m_tramiteInm.NumeroTramite, "B");
                    MessageBox.Show("El Trámite Nº " + m_tramiteInm.NumeroTramite + " ha sido registrado como 'Abandono'",
                            "Informa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The stamp image is brought to the front before it is shown, so it appears
                    // above the other controls.
                    picAband.BringToFront();
                    picAband.Visible = true;
                    // Reloads the procedure from the number in ctlTramite, so the form shows the
                    // closed state before SIGE is told.
                    CargarTramite(ctlTramite.Text);
                    cmdAprobarProrroga.Enabled = false;

                    // Tells SIGE last, after the local close has worked; any SIGE failure is only
                    // logged and the procedure stays closed.
                    WS3DenegarDesestimarTramite();

                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        private void btnNoPresentada_Click(object sender, EventArgs e)
        {
            if (m_tramiteInm != null)
            {
                // The warning says the recorded payments will be removed and the procedure cannot
                // be used again, so the user must confirm first.
                if (MessageBox.Show(
"Desea registrar como 'No Presentada' el Trámite de Prórroga de Permanencia ?\r\nSe recuerda que se eliminará los pagos registrados y NO se podrá volver a usar este trámite.", "Mensaje:",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                try
                {
                    // Code "N" closes the procedure as not presented; the steps after it are the
                    // same as for abandonment.
                    Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(m_tramiteInm.NumeroTramite, "N");
                    MessageBox.Show("El Trámite Nº " + m_tramiteInm.NumeroTramite + " ha sido registrado como 'No Presentada'",
                            "Informa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    picNoPresent.BringToFront();
                    picNoPresent.Visible = true;
                    CargarTramite(ctlTramite.Text);
                    cmdAprobarProrroga.Enabled = false;
                    // The same negative-ending derivation is sent to SIGE as for abandonment, and
                    // it also runs only after the local close has worked.
                    WS3DenegarDesestimarTramite();

                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }
    }
}
