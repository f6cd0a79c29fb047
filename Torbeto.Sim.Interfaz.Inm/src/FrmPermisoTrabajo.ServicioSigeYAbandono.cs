/*
 * Connects the work-permit form to the SIGE web service (wssige) and handles closing a procedure
 * as abandoned or not presented. When the remote parameter SIGETRAMITE is "1", CrearWSTRAmiteSIGE
 * registers the procedure as an external document and keeps the returned route id in id_ruta_mov1
 * and through TramiteActualizaNroSige. DERIVARFINALwsSIGE and WS3DenegarDesestimarTramite later
 * forward that route with derivarDocumento, each with its own observation prefix. These methods
 * share state through the fields m_tramiteSige, m_tramiteInm, m_etapaActual and id_ruta_mov1.
 * AbandonoTramite and NoPresentadaTramite are reached from three pairs of buttons: each asks for
 * confirmation, closes the procedure remotely, locks the form and then calls
 * WS3DenegarDesestimarTramite. CalculaFechaPermanencia fills ctlFecIni2 and ctlFecFin2 from
 * migration movements, the stay date and the carnet expiry.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Collections.Generic;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPermisoTrabajo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Forwards the procedure's SIGE route with a "TRÁMITE FINALIZADO" observation. It needs a
        /// SIGE record with a nonzero IdRutaSige, as created by CrearWSTRAmiteSIGE. Any exception,
        /// including a failed web-service call or a bad parameter value, is caught and only written
        /// to the console, so the caller never sees an error.
        /// </summary>
        private void DERIVARFINALwsSIGE()
        {
            try
            {
                // The whole SIGE exchange runs only when SIGETRAMITE reads exactly "1". Any other
                // value, null included, makes the method return without doing anything.
                if (Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE") == "1")
                    {
                            //------------------OFICINA-TRAMITE
                            int dir_inmigraciones = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
                            int mesa_partes = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));

                            int dir_secrestaria = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("SECRETARIA_INMIGR_SIGE"));
                            // This office id is sent below as both the origin office and the
                            // destination office of the forward.
                            int dir_OficinaDestino_ZM = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("DIREC_INMIGRA_SIGE"));
                            //------------- RUTAS USUARIOS
                            int cantfolios = 1;
                            // A single folio with id 1 is sent as id_foliosruta.
                            int[] ids_folios = new int[cantfolios];
                            ids_folios[0] = 1;

                            int cantidad = 1;
                            // One-element route array; its only slot is filled below from
                            // id_ruta_mov1 or from the stored IdRutaSige.
                            string[] idRuta = new string[cantidad];

                            // Re-reads the SIGE record for this procedure number and stage and
                            // overwrites the shared m_tramiteSige field. If the service returns
                            // null, the next line throws NullReferenceException, which the catch
                            // below absorbs.
                            m_tramiteSige = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(m_tramiteInm.NumeroTramite, m_etapaActual.IdEtapa);

                            // An IdRutaSige of 0 means no route is recorded, so nothing is sent
                            // and the only effect is a console message.
                            if (m_tramiteSige.IdRutaSige == 0)
                            {
                                System.Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                            }
                            else
                            {
                                // A route id obtained earlier in this form instance by
                                // CrearWSTRAmiteSIGE takes precedence over the stored one. For
                                // example, if id_ruta_mov1 is "57", "57" is sent even when the
                                // record holds another IdRutaSige.
                                if (id_ruta_mov1 != "" && id_ruta_mov1 != null)
                                {
                                    idRuta[0] = id_ruta_mov1;
                                }
                                else
                                { idRuta[0] = Convert.ToString(m_tramiteSige.IdRutaSige); }

                                //*********** CREAR WS ********************//
                                Torbeto.Sim.Interfaz.Comun.wssige.wssige wsSiguiente = new Torbeto.Sim.Interfaz.Comun.wssige.wssige();
                                System.Console.WriteLine("Service creado---------- DerivarDocumento ------------------");
                                // This formatted date is used only for the console log after the
                                // call.
                                string parFechaFirma = Convert.ToString(this.m_fechaActual);

                                Torbeto.Sim.Interfaz.Comun.wssige.derivarDocumento pardoc = new Torbeto.Sim.Interfaz.Comun.wssige.derivarDocumento();
                                // The request is built field by field on the generated proxy type.
                                // The office ids and the user id come from the values read above.
                                pardoc.id_accion = "1";
                                pardoc.id_foliosruta = ids_folios;
                                pardoc.id_oficinaorigen = dir_OficinaDestino_ZM;
                                // In XML-serialized service proxies, a value-type member paired
                                // with a ...Specified flag is emitted only when that flag is true.
                                // Without these assignments, the offices, the user and TF would be
                                // left out of the request.
                                pardoc.id_oficinaorigenSpecified = true;
                                pardoc.id_ofiicnadestino = dir_OficinaDestino_ZM;
                                pardoc.id_ofiicnadestinoSpecified = true;
                                // sloginsige is converted to an int user id; a non-numeric login
                                // throws here and the forward is not sent.
                                pardoc.id_usuarioorigen = Convert.ToInt32(m_tramiteSige.sloginsige);
                                pardoc.id_usuarioorigenSpecified = true;
                                pardoc.idRuta = idRuta;
                                // The fixed prefix and a line break come first, followed by the
                                // user's text from ctlObsBen.
                                pardoc.observaciones = "TRÁMITE FINALIZADO \r\n" + ctlObsBen.Text;
                                pardoc.TF = 1;
                                pardoc.TFSpecified = true;

                                // A synchronous web-service call, so the form's UI thread waits
                                // until it returns or throws.
                                Torbeto.Sim.Interfaz.Comun.wssige.derivarDocumentoResponse pardocwsResult = wsSiguiente.derivarDocumento(pardoc);
                                System.Console.WriteLine("[FECHA] " + parFechaFirma);
                                System.Console.WriteLine(" filas afectadas : " + pardocwsResult.@return);

                                // The response's return text is read as a number. For example, "1"
                                // becomes 1, and that value is stored with "-1" as the
                                // route-destination text through TramiteActualizaNroSige. A null
                                // or non-numeric return ends up in the catch.
                                int pardocwsResultNum1 = Convert.ToInt32(pardocwsResult.@return);
                                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteActualizaNroSige(m_tramiteInm.NumeroTramite, "-1", pardocwsResultNum1);


                            }
                    }
                }
            catch (Exception e)
                {
                    // Failures are logged to the console only and are not shown to the user.
                    System.Console.WriteLine("Exception atrapada....{0}", e);
            }
        }
        /// <summary>
        /// Registers the procedure in SIGE as an external document through
        /// RegistraDocumentoExterno. This happens only when the SIGE record has no route yet. The
        /// reply is a comma-separated string: its second field is kept as the destination route and
        /// its third as the route id. The route id is stored both in id_ruta_mov1 and remotely, so
        /// the forwarding methods can use it afterwards. Errors are caught and logged to the
        /// console.
        /// </summary>
        private void CrearWSTRAmiteSIGE()
        {
            try
            {
                // Same SIGETRAMITE gate as the forwarding methods; any value other than "1" skips
                // registration.
                if (Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE") == "1")
                {
                    //------------------OFICINA-TRAMITE
                    int dir_inmigraciones = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
                    int mesa_partes = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));

                    int dir_secrestaria = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("SECRETARIA_INMIGR_SIGE"));
                    int dir_OficinaDestino_GE = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("DIREC_INMIGRA_SIGE"));

                    // Refreshes the shared m_tramiteSige; the IdRutaSige it holds decides below
                    // whether registration takes place.
                    m_tramiteSige = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(m_tramiteInm.NumeroTramite, m_etapaActual.IdEtapa);

                    // Only a record whose IdRutaSige is 0 gets registered. A nonzero value leads
                    // only to a console message and no service call.
                    if (m_tramiteSige.IdRutaSige != 0)
                    {
                        System.Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                    }
                    else
                    {
                        //*********** CREAR WS ********************//
                        Torbeto.Sim.Interfaz.Comun.wssige.wssige wsSiguiente = new Torbeto.Sim.Interfaz.Comun.wssige.wssige();
                        System.Console.WriteLine("Service creado------------------------------------------------");


                        int filas_afectadas = 0;

                        string parFechaFirma = Convert.ToString(this.m_fechaActual);
                        System.Console.WriteLine("[FECHA] " + parFechaFirma);

                        // p_anio is the four-digit year of m_fechaActual as text.
                        string parAno = Convert.ToString(this.m_fechaActual.Year);

                        //**************************************ClienteSIGE 28/11/2014*********************/
                        Torbeto.Sim.Interfaz.Comun.wssige.RegistraDocumentoExterno rdocpar = new Torbeto.Sim.Interfaz.Comun.wssige.RegistraDocumentoExterno();

                        rdocpar.p_anio = parAno;
                        // p_fechadoc is the text currently displayed in ctlFechaInicioTramite,
                        // sent in whatever format that control shows.
                        rdocpar.p_fechadoc = Convert.ToString(ctlFechaInicioTramite.Text);
                        rdocpar.p_folios = 1;
                        // Each ...Specified = true makes the serializer include the paired
                        // value-type field. Without it, that field would be omitted from the
                        // request.
                        rdocpar.p_foliosSpecified = true;
                        rdocpar.p_idclasificacion = 1;
                        rdocpar.p_idclasificacionSpecified = true;
                        rdocpar.p_idindicacion = "1";
                        rdocpar.p_idoficina = dir_OficinaDestino_GE;
                        rdocpar.p_idoficinaSpecified = true;
                        rdocpar.p_idorganizacion = dir_inmigraciones;
                        rdocpar.p_idorganizacionSpecified = true;
                        rdocpar.p_idprioridad = 1;
                        rdocpar.p_idprioridadSpecified = true;
                        rdocpar.p_idprocedimiento = 1;
                        rdocpar.p_idprocedimientoSpecified = true;
                        rdocpar.p_idtipodocumento = 30;
                        rdocpar.p_idtipodocumentoSpecified = true;
                        // A non-numeric sloginsige throws here, before anything is sent.
                        rdocpar.p_idusuario = Convert.ToInt32(m_tramiteSige.sloginsige);
                        rdocpar.p_idusuarioSpecified = true;
                        rdocpar.p_mesapartes = "-----";
                        // The local procedure number is sent as the document number, which links
                        // the SIGE entry to this procedure.
                        rdocpar.p_nrodocumento = m_tramiteInm.NumeroTramite;
                        rdocpar.p_nroexpediente = "";
                        rdocpar.p_obsdoc = ctlObsBen.Text;
                        rdocpar.p_oficinadestino = dir_OficinaDestino_GE;
                        rdocpar.p_oficinadestinoSpecified = true;
                        rdocpar.p_sumilla = "Cancelación Permanencia Residencia por Oficio";
                        rdocpar.p_tipotramite = 1;
                        rdocpar.p_tipotramiteSpecified = true;
                        // The sender name is built as "ApellidoPaterno ApellidoMaterno, Nombre". A
                        // null part concatenates as an empty string.
                        rdocpar.p_remitente = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre;

                        // A synchronous call on the UI thread.
                        Torbeto.Sim.Interfaz.Comun.wssige.RegistraDocumentoExternoResponse rdocparResult = wsSiguiente.RegistraDocumentoExterno(rdocpar);


                        System.Console.WriteLine(" filas afectadas : " + filas_afectadas);
                        System.Console.WriteLine(" filas afectadas : " + rdocparResult.@return);
                        System.Console.WriteLine("1.0 [REQUEST] " + wsSiguiente.Url);
                        // The return text is split on commas and read by position. For example,
                        // "x,12,345" gives "x" at count 1, which is ignored, then "12" in
                        // rutaDestino1 at count 2 and "345" in idRuta1 at count 3. Any fields
                        // after the third are ignored.
                        string wc1 = rdocparResult.@return;
                        char[] delimiters1 = new char[] { ',' };
                        // A null return makes Split throw, which lands in the catch without
                        // storing anything.
                        string[] words1 = wc1.Split(delimiters1);
                        int contador1 = 0;
                        string rutaDestino1 = "";
                        string idRuta1 = "";
                        foreach (string val1 in words1)
                        {
                            // The counter is 1-based, so count 2 and count 3 select the second and
                            // third fields.
                            contador1 = contador1 + 1;
                            if (contador1 == 2) { rutaDestino1 = val1; }
                            if (contador1 == 3) { idRuta1 = val1; }
                        }

                        // The route id is kept in the form field so that DERIVARFINALwsSIGE and
                        // WS3DenegarDesestimarTramite, called later on this same instance, send it
                        // without waiting for the stored record. With fewer than three fields,
                        // this sets id_ruta_mov1 to "", and those methods then fall back to
                        // IdRutaSige.
                        id_ruta_mov1 = idRuta1;

                        // int.Parse throws FormatException when idRuta1 is empty or non-numeric.
                        // In that case the catch runs after id_ruta_mov1 has already been
                        // assigned.
                        Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteActualizaNroSige(m_tramiteInm.NumeroTramite, rutaDestino1, int.Parse(idRuta1));



                    }
                }
            }
            catch (Exception e)
            {
                // Failures are written only to the console.
                System.Console.WriteLine("Exception atrapada....{0}", e);
            }
        }
        /// <summary>
        /// Forwards the SIGE route with an observation for a withdrawn, denied, abandoned or
        /// not-presented procedure. It follows the same steps and rules as DERIVARFINALwsSIGE.
        /// AbandonoTramite and NoPresentadaTramite call it after the remote status change. Because
        /// it catches its own exceptions, a SIGE failure neither undoes that status change nor
        /// reaches their error handler.
        /// </summary>
        private void WS3DenegarDesestimarTramite()
        {
            try
            {
                // Same SIGETRAMITE gate: only the value "1" lets the forward proceed.
                if (Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("SIGETRAMITE") == "1")
                {
                    //------------------OFICINA-TRAMITE
                    int dir_inmigraciones = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("DIR_INMIGRACION_SIGE"));
                    int mesa_partes = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("MESA_PARTES_SIGE"));

                    int dir_secrestaria = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("SECRETARIA_INMIGR_SIGE"));
                    int dir_OficinaDestino_ZM = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ParametroLeerUnParam("DIREC_INMIGRA_SIGE"));
                    //------------- RUTAS USUARIOS
                    int cantfolios = 1;
                    int[] ids_folios = new int[cantfolios];
                    ids_folios[0] = 1;

                    int cantidad = 1;
                    string[] idRuta = new string[cantidad];

                    // Overwrites the shared m_tramiteSige with the record for the current number
                    // and stage. A null result throws on the next line and is caught below.
                    m_tramiteSige = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteBuscarPorTramiteSigexNumTramiteINM(m_tramiteInm.NumeroTramite, m_etapaActual.IdEtapa);

                    // With no recorded route (IdRutaSige 0), nothing is forwarded.
                    if (m_tramiteSige.IdRutaSige == 0)
                    {
                        System.Console.WriteLine("---------- NO TIENE RUTA ID_RUTA_MOVIMIENTO -------------");
                    }
                    else
                    {
                        // The id_ruta_mov1 set earlier in this form instance wins over the stored
                        // IdRutaSige, as in DERIVARFINALwsSIGE.
                        if (id_ruta_mov1 != "" && id_ruta_mov1 != null)
                        {
                            idRuta[0] = id_ruta_mov1;
                        }
                        else
                        { idRuta[0] = Convert.ToString(m_tramiteSige.IdRutaSige); }

                        //*********** CREAR WS ********************//
                        Torbeto.Sim.Interfaz.Comun.wssige.wssige wsSiguiente = new Torbeto.Sim.Interfaz.Comun.wssige.wssige();
                        System.Console.WriteLine("Service creado---------- DerivarDocumento ------------------");
                        string parFechaFirma = Convert.ToString(this.m_fechaActual);
                        //********************* WS DERIVARDOCUMENTO
                        Torbeto.Sim.Interfaz.Comun.wssige.derivarDocumento pardoc = new Torbeto.Sim.Interfaz.Comun.wssige.derivarDocumento();
                        pardoc.id_accion = "1";
                        pardoc.id_foliosruta = ids_folios;
                        pardoc.id_oficinaorigen = dir_OficinaDestino_ZM;
                        // The ...Specified flags must stay true, or the serializer drops the
                        // paired ids and TF from the request.
                        pardoc.id_oficinaorigenSpecified = true;
                        pardoc.id_ofiicnadestino = dir_OficinaDestino_ZM;
                        pardoc.id_ofiicnadestinoSpecified = true;
                        pardoc.id_usuarioorigen = Convert.ToInt32(m_tramiteSige.sloginsige);
                        pardoc.id_usuarioorigenSpecified = true;
                        pardoc.idRuta = idRuta;
                        // The observation starts with a fixed status phrase and a line break,
                        // followed by the user's text from ctlObsBen.
                        pardoc.observaciones = " TRÁMITE DESISTIDO, DENEGADO, ABANDONADO ó NO PRESENTADA\r\n" + ctlObsBen.Text;
                        pardoc.TF = 1;
                        pardoc.TFSpecified = true;

                        Torbeto.Sim.Interfaz.Comun.wssige.derivarDocumentoResponse pardocwsResult = wsSiguiente.derivarDocumento(pardoc);
                        System.Console.WriteLine("[FECHA] " + parFechaFirma);
                        System.Console.WriteLine(" filas afectadas : " + pardocwsResult.@return);

                        // The returned text must be numeric. The number is stored with "-1" as the
                        // route-destination text; a null or non-numeric return goes to the catch.
                        int pardocwsResultNum1 = Convert.ToInt32(pardocwsResult.@return);

                        Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteActualizaNroSige(m_tramiteInm.NumeroTramite, "-1", pardocwsResultNum1);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged to the console only.
                System.Console.WriteLine("Exception atrapada....{0}", e);
            }

        }
        /// <summary>
        /// Runs the restricted-foreigner check at most once per form instance. DenegExtr is 0 only
        /// before the first run and is incremented afterwards, so later calls do nothing. The
        /// beneficiary is loaded from m_persona only when beneficiario2 is still null, and is then
        /// reused.
        /// </summary>
        private void validarExtranjeroRestriccion()
        {
            if (DenegExtr == 0)
            {


                if (beneficiario2 == null)
                {
                    beneficiario2 = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.PersonaLeer(m_persona.IdPersona);
                }
                // The check runs before the counter increments. If it throws, DenegExtr stays 0
                // and the next call tries again.
                validarExtranjeroRestriccionAlerta(beneficiario2);
                DenegExtr++;
            }
        }
        /// <summary>
        /// Looks up restriction matches by surnames and name, each passed through
        /// eliminarEspaciosDejarUno, together with nationality, birth date and sex. The result is
        /// stored in the m_ENT1 field. A modal FrmExtranjeRestricAlerta opens only when the list is
        /// non-null and not empty. The parameter shares its name with the field, so inside this
        /// method beneficiario2 refers to the argument.
        /// </summary>
        private void validarExtranjeroRestriccionAlerta(Persona beneficiario2)
        {
            m_ENT1 = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.BuscarExtranjeroNoTramiteR2(Funciones.eliminarEspaciosDejarUno(beneficiario2.ApellidoPaterno), Funciones.eliminarEspaciosDejarUno(beneficiario2.ApellidoMaterno), Funciones.eliminarEspaciosDejarUno(beneficiario2.Nombre), beneficiario2.IdPaisNacionalidad, beneficiario2.FechaNacimiento, beneficiario2.Sexo);

            if (m_ENT1 != null)
            {

                if (m_ENT1.Count > 0)
                {
                    FrmExtranjeRestricAlerta reson = new FrmExtranjeRestricAlerta(m_ENT1);
                    // ShowDialog blocks until the alert window is closed.
                    reson.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Each of the three button pairs leads to the same two actions: the Abandono buttons call
        /// AbandonoTramite and the NoPresentada buttons call NoPresentadaTramite.
        /// </summary>
        private void btnAbandono_Click(object sender, EventArgs e)
        {
            AbandonoTramite();
        }
        private void btnNoPresentada_Click(object sender, EventArgs e)
        {
            NoPresentadaTramite();
        }
        private void btnAbandono2_Click(object sender, EventArgs e)
        {
            AbandonoTramite();
        }
        private void btnNoPresentada2_Click(object sender, EventArgs e)
        {
            NoPresentadaTramite();
        }
        private void btnAbandono3_Click(object sender, EventArgs e)
        {
            AbandonoTramite();
        }
        private void btnNoPresentada3_Click(object sender, EventArgs e)
        {
            NoPresentadaTramite();
        }
        /// <summary>
        /// Marks the loaded procedure as abandoned. Without a loaded procedure it does nothing, and
        /// choosing No at the prompt cancels. The remote status change runs first with the code
        /// "B". If it throws, SimException.LanzarError handles the error and none of the later
        /// steps run. The SIGE forward comes last, so the local status and screen are already
        /// updated even if SIGE fails.
        /// </summary>
        private void AbandonoTramite()
        {
            if (m_tramiteInm != null)
            {
                if (MessageBox.Show("¿ Desea 'Abandonar' el Trámite de Permiso de Trabajo ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                try
                {
                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(m_tramiteInm.NumeroTramite, "B");
                    MessageBox.Show("El Trámite Nº " + m_tramiteInm.NumeroTramite + " ha sido registrado como 'Abandono'", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // BringToFront puts the marker image above the overlapping controls before it
                    // is shown.
                    picAband01.BringToFront();
                    picAband01.Visible = true;
                    // The form's controls are disabled before the procedure is reloaded through
                    // CargarTramite with the same number.
                    ActivarControles(false);
                    CargarTramite(m_tramiteInm.NumeroTramite);

                    WS3DenegarDesestimarTramite();
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }
        /// <summary>
        /// Marks the loaded procedure as not presented using the code "N". It follows the same
        /// order as AbandonoTramite: confirm, change the status remotely, show the marker, disable
        /// the controls, reload, then forward to SIGE. An error in the remote status change stops
        /// the sequence there.
        /// </summary>
        private void NoPresentadaTramite()
        {
            // No Presentada:
            if (m_tramiteInm != null)
            {
                if (MessageBox.Show("¿ Desea registrar como 'No Presentada' el Trámite de Permiso de Trabajo ?\r\nSe recuerda que se eliminará los pagos registrados y NO se podrá volver a usar este trámite.", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                try
                {
                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(m_tramiteInm.NumeroTramite, "N");
                    MessageBox.Show("El Trámite Nº " + m_tramiteInm.NumeroTramite + " ha sido registrado como 'No Presentada'", "Informa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The not-presented marker image is raised above the other controls and made
                    // visible.
                    picNoPresent01.BringToFront();
                    picNoPresent01.Visible = true;
                    ActivarControles(false);
                    CargarTramite(m_tramiteInm.NumeroTramite);

                    // This SIGE forward is made with the same observation prefix that
                    // AbandonoTramite uses.
                    WS3DenegarDesestimarTramite();
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        #region
        /// <summary>
        /// Fills the stay start ctlFecIni2 and end ctlFecFin2. With a foreigner record, the full
        /// movement list is used: the start is the first listed movement's date, and the end is
        /// built from entry movements, then raised by FechaEstadia or the carnet's FechaVencRes
        /// when those are later. Without a foreigner record, the start is the latest movement's
        /// date and the end is that date plus its Permanencia days.
        /// </summary>
        private void CalculaFechaPermanencia()
        {
            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
            // Only the most recent movement is fetched here. Index 0 is read only when the person
            // has at least one movement.
            m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(this.m_persona.IdPersona,1);
            MovMigra mmAnterior = null;
          
            if (m_movmigraLista != null && m_movmigraLista.Count > 0)
            {
                string idMov = m_movmigraLista[0].IdMovMigratorio;
                mmAnterior = Globales.ServicioRemoto.MovMigraLeer(idMov);
            }

            bool emigroisnotcarnetextranjeria = false;
            if (!emigroisnotcarnetextranjeria)
            {
                if (m_extranjero != null)
                {
                    // carnet may be null; each use below checks it first.
                    CarnetExtranjeria carnet = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_extranjero.IdPersona);

                    List<MovMigra> cliomovmigralista = new List<MovMigra>();
                    // The list is read in the order the service returns it; index 0 decides the
                    // branch and supplies the start date.
                    cliomovmigralista = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.MovMigraListarPorPersona(m_extranjero.IdPersona);
                    // With no movements at all, both start and end are set to today.
                    if (cliomovmigralista.Count > 0)
                    {
                        // The "E" and "S" branches run the same loop. The first movement's type
                        // only chooses between them, and if it is neither type, both date fields
                        // are left unchanged.
                        if (cliomovmigralista[0].Tipo == "E")
                        {

                            DateTime fechAct = this.m_fechaActual;
                            bool escontrol2 = false;
                            int ultimoingreso2 = 0;
                            ctlFecIni2.Text = Convert.ToString(cliomovmigralista[0].FechaControl);
                            // Only "E" movements are considered, and an entry's end is
                            // FechaControl plus Permanencia days. For example, an entry on day D
                            // with Permanencia 90 ends on D+90; if that is today or later it sets
                            // the end date. A later FechaEstadia such as D+120 then raises it to
                            // D+120, and a carnet expiry of D+365 raises it to D+365 and stops the
                            // loop.
                            foreach (MovMigra clim in cliomovmigralista)
                            {

                                if (clim.Tipo == "E")
                                {
                                    // An entry still in force, meaning its end is today or later,
                                    // is handled here.
                                    if (clim.FechaControl.AddDays(clim.Permanencia) >= fechAct)
                                    {
                                        // ultimoingreso2 lets only the first "E" movement seed
                                        // ctlFecFin2 directly; the counter is shared with the
                                        // branch for expired entries below.
                                        if (ultimoingreso2 == 0)
                                        {
                                            ctlFecFin2.Text = Convert.ToString(clim.FechaControl.AddDays(clim.Permanencia));
                                            ultimoingreso2++;
                                        }
                                       
                                        escontrol2 = true;

                                        // Each comparison reads the current end back through
                                        // ctlFecFin2.Value, so every override builds on the one
                                        // before it.
                                        if (m_extranjero.FechaEstadia != null)
                                        {
                                            if (m_extranjero.FechaEstadia > Convert.ToDateTime(ctlFecFin2.Value))
                                            {
                                                ctlFecFin2.Text = Convert.ToString(m_extranjero.FechaEstadia);
                                            }
                                            if (carnet != null)
                                            {
                                                if (carnet.FechaVencRes != null)
                                                {
                                                    if (carnet.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                    {
                                                        ctlFecFin2.Text = Convert.ToString(carnet.FechaVencRes);
                                                        // Once the carnet expiry wins, the scan stops and
                                                        // later movements are not examined.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else if (carnet != null)
                                        {
                                            if (carnet.FechaVencRes != null)
                                            {
                                                if (carnet.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                {
                                                    ctlFecFin2.Text = Convert.ToString(carnet.FechaVencRes);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An expired entry that is the first "E" seeds the end
                                        // date with its own past end.
                                        if (ultimoingreso2 == 0)
                                        {
                                            ctlFecFin2.Text = Convert.ToString(clim.FechaControl.AddDays(clim.Permanencia));
                                            ultimoingreso2++;
                                        }

                                        // An expired entry whose end is not before the current end
                                        // replaces it and gets the same overrides. An earlier one
                                        // ends the scan: with a current end of D+90, an entry
                                        // ending D-10 breaks the loop.
                                        if (clim.FechaControl.AddDays(clim.Permanencia) >= Convert.ToDateTime(ctlFecFin2.Value))
                                        {
                                            ctlFecFin2.Text = Convert.ToString(clim.FechaControl.AddDays(clim.Permanencia));
                                            escontrol2 = true;
                                            if (m_extranjero.FechaEstadia != null)
                                            {
                                                if (m_extranjero.FechaEstadia > Convert.ToDateTime(ctlFecFin2.Value))
                                                {
                                                    escontrol2 = true;
                                                    ctlFecFin2.Text = Convert.ToString(m_extranjero.FechaEstadia);
                                                }
                                                if (carnet != null)
                                                {
                                                    if (carnet.FechaVencRes != null)
                                                    {
                                                        if (carnet.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                        {
                                                            escontrol2 = true;
                                                            ctlFecFin2.Text = Convert.ToString(carnet.FechaVencRes);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (carnet != null)
                                            {
                                                if (carnet.FechaVencRes != null)
                                                {
                                                    if (carnet.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                    {
                                                        escontrol2 = true;
                                                        ctlFecFin2.Text = Convert.ToString(carnet.FechaVencRes);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            // If no "E" movement set an end, the end becomes the first movement's
                            // date, so start and end are equal, and the method returns.
                            if (escontrol2 == false)
                            {
                                ctlFecFin2.Text = Convert.ToString(cliomovmigralista[0].FechaControl);
                                return;
                            }
                        }
                        // Salida
                        else if (cliomovmigralista[0].Tipo == "S")
                        {
                            bool escontrol2 = false;
                            int ultimoingreso2 = 0;
                            DateTime fechAct = this.m_fechaActual;
                            ctlFecIni2.Text = Convert.ToString(cliomovmigralista[0].FechaControl);
                            foreach (MovMigra clim in cliomovmigralista)
                            {

                                if (clim.Tipo == "E")
                                {
                                    if (clim.FechaControl.AddDays(clim.Permanencia) >= fechAct)
                                    {
                                        if (ultimoingreso2 == 0)
                                        {
                                            ctlFecFin2.Text = Convert.ToString(clim.FechaControl.AddDays(clim.Permanencia));
                                            ultimoingreso2++;
                                        }
                                       
                                        escontrol2 = true;

                                        if (m_extranjero.FechaEstadia != null)
                                        {
                                            if (m_extranjero.FechaEstadia > Convert.ToDateTime(ctlFecFin2.Value))
                                            {
                                                ctlFecFin2.Text = Convert.ToString(m_extranjero.FechaEstadia);
                                            }
                                            if (carnet != null)
                                            {
                                                if (carnet.FechaVencRes != null)
                                                {
                                                    if (carnet.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                    {
                                                        ctlFecFin2.Text = Convert.ToString(carnet.FechaVencRes);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else if (carnet != null)
                                        {
                                            if (carnet.FechaVencRes != null)
                                            {
                                                if (carnet.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                {
                                                    ctlFecFin2.Text = Convert.ToString(carnet.FechaVencRes);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (ultimoingreso2 == 0)
                                        {
                                            ctlFecFin2.Text = Convert.ToString(clim.FechaControl.AddDays(clim.Permanencia));
                                            ultimoingreso2++;
                                        }

                                        // An expired entry replaces the end only if its own end is
                                        // not earlier; otherwise the loop breaks.
                                        if (clim.FechaControl.AddDays(clim.Permanencia) >= Convert.ToDateTime(ctlFecFin2.Value))
                                        {
                                            ctlFecFin2.Text = Convert.ToString(clim.FechaControl.AddDays(clim.Permanencia));
                                            escontrol2 = true;
                                            if (m_extranjero.FechaEstadia != null)
                                            {
                                                if (m_extranjero.FechaEstadia > Convert.ToDateTime(ctlFecFin2.Value))
                                                {
                                                    escontrol2 = true;
                                                    ctlFecFin2.Text = Convert.ToString(m_extranjero.FechaEstadia);
                                                }
                                                if (carnet != null)
                                                {
                                                    if (carnet.FechaVencRes != null)
                                                    {
                                                        if (carnet.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                        {
                                                            escontrol2 = true;
                                                            ctlFecFin2.Text = Convert.ToString(carnet.FechaVencRes);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (carnet != null)
                                            {
                                                if (carnet.FechaVencRes != null)
                                                {
                                                    if (carnet.FechaVencRes > Convert.ToDateTime(ctlFecFin2.Value))
                                                    {
                                                        escontrol2 = true;
                                                        ctlFecFin2.Text = Convert.ToString(carnet.FechaVencRes);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            // With no usable entry, the end falls back to the first movement's
                            // date.
                            if (escontrol2 == false)
                            {
                                ctlFecFin2.Text = Convert.ToString(cliomovmigralista[0].FechaControl);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // With no movements at all, both start and end are set to m_fechaActual.
                        ctlFecIni2.Text = Convert.ToString(this.m_fechaActual);
                        ctlFecFin2.Text = Convert.ToString(this.m_fechaActual);
                        return;
                    }
                }

                else
                {

                    // Without a foreigner record, the latest movement is used. The start shows its
                    // date as a short date in the current culture, and the end is FechaControl
                    // plus Permanencia days. For example, an entry on day D with Permanencia 183
                    // ends on D+183. With no movement, both fields are left unchanged.
                    if (m_movmigraLista != null && m_movmigraLista.Count > 0 && mmAnterior != null)
                    {
                        DateTime fechaMovAnt = mmAnterior.FechaControl;
                        ctlFecIni2.Text = Convert.ToDateTime(mmAnterior.FechaControl).Date.ToShortDateString();
                        DateTime fecentrada = mmAnterior.FechaControl;
                        double tiempoest = mmAnterior.Permanencia;

                        DateTime fecsalida = fecentrada.AddDays(tiempoest);
                        ctlFecFin2.Text = Convert.ToString(fecsalida);
                    }
                   List<MovMigra> cliomovmigralista = new List<MovMigra>();
                    cliomovmigralista = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.MovMigraListarPorPersona(this.m_persona.IdPersona);
                }
            }
        }
        #endregion
    }
}
