/*
 * Prints foreign-resident cards (CE) for the rows selected in the print queue grid, then records
 * each print on the remote service. The click handler makes two passes over the selected rows. The
 * first builds one CarnetExtRpt per row, with three MRZ lines and a QR image. The second runs only
 * after the front and back reports are printed: it replaces the card's print record, stamps the
 * card dates and moves the procedure on. m_tramite is repeatedly swapped with the original card
 * procedure and restored from m_tramiteDuplicado. NotificarSine and mtd_notificar_out_date send
 * the SINE notice for CAM_CALMIG procedures.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Comun;
using CrystalDecisions.CrystalReports.Engine;
using DV1Generator;
using System.Web;
using Gma.QrCodeNet.Encoding;
using System.Drawing.Imaging;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Torbeto.Sim.Entidad.Sine.Service;
using Torbeto.Sim.Entidad.Sine.Entity;
using Notificacion = Torbeto.Sim.Entidad.Sine.Entity.Notificacion;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCE : Form
    {
        /// <summary>
        /// Three checks run first: permission, selection and printer. If any fails, a message is
        /// shown and the method returns before any remote read. Exceptions at any later step go to
        /// SimException.LanzarError. The catch does not undo remote updates already made for
        /// earlier rows.
        /// </summary>
        private void cmdPrintCE_Click(object sender, EventArgs e)
        {
            // Holds the procedure number of the row being handled. Both passes reuse it, and the
            // second pass overwrites it with the number read back from the procedure record.
            string numTramite = "";
            try
            {
                // The current operator needs the print-approval permission. Without it, nothing
                // else in the handler runs.
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_IRCE", true, true))
                {
                    MessageBox.Show("Usted no cuenta con permiso para realizar la aprobación de la impresión", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // bLoop is cleared again on the two early exits for an empty selection and for an
                // empty report list. The printer-check exit leaves it set.
                bLoop = true;

                if (grdColaCE.SelectedRows.Count == 0)
                {

                    MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bLoop = false;
                    return;
                }

                if (!ValidaImpresora())
                {
                    MessageBox.Show("La impresora no se encuentra configurada.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    volverImprimir = false;
                    return;
                }

                List<CarnetExtRpt> arrCarnetExtRpt = new List<CarnetExtRpt>();
                // First pass, which builds the report rows. Cell 0 of each selected row holds the
                // procedure number and cell 2 holds the person's Guid. Rows for which GetCEInfo
                // returns null add nothing to the report.
                foreach (DataGridViewRow itemRow in grdColaCE.SelectedRows)
                {
                    int i = itemRow.Index;
                    CarnetExtRpt rpt = GetCEInfo(grdColaCE.Rows[i].Cells[0].Value.ToString());
                    if (rpt != null)
                    {
                        Personalinformation personalInfo = new Personalinformation();

                        // new Guid throws FormatException if cell 2 is not Guid text, and the
                        // outer catch then ends the whole click.
                        var g_idpersona = new Guid(grdColaCE.Rows[i].Cells[2].Value.ToString());
                        numTramite = grdColaCE.Rows[i].Cells[0].Value.ToString();

                        // m_persona and m_tramite are form fields, so after this loop they hold
                        // the last row's data. m_tramiteDuplicado keeps the row's own procedure so
                        // m_tramite can be restored after being swapped for the original card
                        // procedure.
                        m_persona = Globales.ServicioRemoto.PersonaLeer(g_idpersona);
                        m_tramite = Globales.ServicioRemoto.TramiteInmLeer(numTramite, true);
                        m_tramiteDuplicado = m_tramite;

                        personalInfo.SNumeroDoc = rpt.NroCE;
                        personalInfo.SNombres = m_persona.Nombre;
                        personalInfo.SApellidoPaterno = m_persona.ApellidoPaterno;
                        personalInfo.SApellidoMaterno = m_persona.ApellidoMaterno;
                        // MRZ dates use yyMMdd. For example, a birth date of 1990-03-07 becomes
                        // "900307", and an expiry of 2029-05-10 becomes "290510".
                        personalInfo.SFechaNacimiento = $"{Convert.ToDateTime(m_persona.FechaNacimiento):yyMMdd}";
                        personalInfo.SFechaVencimiento = $"{Convert.ToDateTime(rpt.dFCaducidad):yyMMdd}";
                        personalInfo.SNacionalidad = m_persona.IdPaisNacionalidad;
                        personalInfo.SSexo = m_persona.Sexo;
                        personalInfo.SEstadoCivil = m_persona.IdEstadoCivil;

                        // The second MRZ line takes the first line as an input, so Eje1 must be
                        // generated before Eje2. The third line depends only on personalInfo.
                        string Eje1 = Generator.MRZGenerateEjeOne(personalInfo);
                        string Eje2 = Generator.MRZGenerateEjeTwo(personalInfo, Eje1);
                        string Eje3 = Generator.MRZGenerateEjeThree(personalInfo);

                        rpt.Linea1 = Eje1;

                        if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        {
                            // obtenemos el trámite original si es Modificación de datos y/o Expedición (CCE)
                            m_tramite = RetornaTramiteCarnet(m_tramite);
                        }

                        rpt.Linea2 = Eje2;
                        rpt.Linea3 = Eje3;
                        // The QR image encodes the card number copied into SNumeroDoc. ImageToByte
                        // stores it as bytes for the report.
                        rpt.ImagenCodigoQR = ImageToByte(codigoQR(personalInfo.SNumeroDoc));

                        // The row joins the report list before VerificarImpresionCE runs. A false
                        // verification returns from the whole method, so the entire batch,
                        // including rows already added, is never printed or recorded.
                        arrCarnetExtRpt.Add(rpt);
                        m_tramite = m_tramiteDuplicado;
                        volverImprimir = true;
                        // Duplicates and data-change procedures call VerificarImpresionCE only
                        // when ValidaReImpDup accepts the original card procedure. Every other
                        // type always calls it. In both branches m_tramite is back on the row's
                        // own procedure when the check runs.
                        if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite)) // = 64
                        {
                            // obtenemos el trámite original si es Modificación de datos y/o Expedición (CCE)
                            m_tramite = RetornaTramiteCarnet(m_tramite);
                            if (ValidaReImpDup(m_tramite))
                            {
                                m_tramite = m_tramiteDuplicado;
                                if (!VerificarImpresionCE(numTramite))
                                {
                                    return;
                                }
                            }
                            m_tramite = m_tramiteDuplicado;
                        }
                        else
                        {
                            if (!VerificarImpresionCE(numTramite))
                            {
                                return;
                            }
                        }
                        // volverImprimir is true only while this row's verification is in
                        // progress, and it is false again before the next row.
                        m_tramite = m_tramiteDuplicado;
                        volverImprimir = false;
                    }
                    else
                    {
                        if (!bLoop)
                        {
                            DialogResult respuesta2 = MessageBox.Show("¿Desea quitar este registro de la cola de impresión?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (respuesta2 == DialogResult.Yes)
                            {
                                QuitarFilas("C", "");
                            }
                        }
                    }
                }

                // If GetCEInfo returned null for every selected row, there is nothing to print.
                // The method then ends without touching any print record.
                if (arrCarnetExtRpt.Count == 0)
                {
                    bLoop = false;
                    return;
                }

                var sParamsDevice = new ParametrosDevice();
                sParamsDevice.MostrarDevice = false;
                sParamsDevice.BotonExportar = false;

                // Two printers are involved: the combo box item supplies the configuration code,
                // while the printer from ObtenerImpresora receives the jobs. Both must pass
                // ImpresoraLocal.Validar, or the method ends with nothing printed or recorded.
                var impresora = (ImpresoraLocal)cbImpresoraLista.SelectedItem;
                var impresoraImplicita = ObtenerImpresora();
                if (!ImpresoraLocal.Validar(impresora, impresoraImplicita))
                {
                    return;
                }

                var respuesta = MessageBox.Show("Listo para imprimir el ANVERSO del CE.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (respuesta == DialogResult.Cancel)
                {
                    return;
                }

                // Front and back use the same list, so both jobs come out in the same card order.
                // A false result from Configurar ends the method before this job is sent.
                var rptAnverso = new rptCEAnverso();
                rptAnverso.SetDataSource(arrCarnetExtRpt);
                if (!ConfiguracionDocumentoImpresion.Configurar(rptAnverso, impresora.Codigo, nameof(rptCEAnverso)))
                {
                    return;
                }
                // The job goes to the printer named by ObtenerImpresora's result. The report is
                // closed as soon as the call returns.
                Impresion.Imprimir(rptAnverso, impresoraImplicita.NombreImp, 1, 0, 0);
                rptAnverso.Close();

                respuesta = MessageBox.Show("Listo para imprimir el REVERSO del CE.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (respuesta == DialogResult.Cancel)
                {
                    return;
                }

                var rptReverso = new rptCEReverso();
                rptReverso.SetDataSource(arrCarnetExtRpt);
                // If the back's configuration fails, the fronts are already printed, but nothing
                // is recorded, because the recording pass comes after this point.
                if (!ConfiguracionDocumentoImpresion.Configurar(rptReverso, impresora.Codigo, nameof(rptCEReverso)))
                {
                    return;
                }
                Impresion.Imprimir(rptReverso, impresoraImplicita.NombreImp, 1, 0, 0);
                rptReverso.Close();

                // Second pass, which records each print on the remote service. It walks every
                // selected row again, including rows whose GetCEInfo result was null in the first
                // pass.
                foreach (DataGridViewRow itemRow in grdColaCE.SelectedRows)
                {
                    int i = itemRow.Index;
                    numTramite = grdColaCE.Rows[i].Cells[0].Value.ToString();

                    // The person is read fresh into a local variable here. m_persona still holds
                    // the last row from the first pass.
                    Persona persona = new Persona();
                    var g_idpersona = new Guid(grdColaCE.Rows[i].Cells[2].Value.ToString());
                    persona = Globales.ServicioRemoto.PersonaLeer(g_idpersona);
                    m_tramite = Globales.ServicioRemoto.TramiteInmLeer(numTramite, true);
                    m_tramiteDuplicado = m_tramite;
                    if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                    {
                        // obtenemos el trámite original si es Modificación de datos y/o Expedición (CCE)
                        m_tramite = RetornaTramiteCarnet(m_tramite);
                    }
                    m_tramite = m_tramiteDuplicado;
                    // From here numTramite comes from the procedure record itself, not from the
                    // grid cell.
                    numTramite = m_tramite.NumeroTramite;

                    // ceId is the card registered under this procedure number. Its IdCarnet is
                    // matched against the print records below.
                    CarnetExtranjeria ceId = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(numTramite);

                    List<ImpresionRce> lstIR = null;
                    // Looks up pending print records for this procedure, using type "C" and state
                    // "P". If there are none, renewals, data changes with documents and duplicates
                    // get a record created by GrabarPreImpresionCE, which is then re-read. Other
                    // types fall back to every pending "C" record, and the IdRegistro match below
                    // picks out this card's record.
                    List<ImpresionRce> impresionRce = Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "P", numTramite);

                    if (impresionRce.Count != 0)
                        lstIR = impresionRce;
                    else
                    {
                        if (lstIR == null)
                        {
                            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.RENOV_CE || m_tramite.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE || m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE)
                            {
                                GrabarPreImpresionCE(m_tramite);
                                lstIR = Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "P", m_tramite.NumeroTramite);

                                impresionRce = lstIR;
                                // The card is re-read after GrabarPreImpresionCE so that ceId
                                // matches the record that call created.
                                ceId = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
                            }
                            else
                            {
                                lstIR = Globales.ServicioRemoto.ImpresionRceListar("C", "P");
                            }
                        }
                    }

                    // imp is set only for the record whose IdRegistro equals this card's id, with
                    // type "C" and not annulled. Other records are passed over. The break after
                    // the first processed match means a card gets at most one new print record per
                    // click.
                    foreach (ImpresionRce ir in lstIR)
                    {
                        int imp = 0;

                        if (ceId.IdCarnet == ir.IdRegistro && ir.Tipo == "C" && ir.Anulado == false)
                        {
                            imp = ir.IdImpresion;
                        }

                        Boolean bBloqueaTrmVulner;
                        bBloqueaTrmVulner = false;

                        // The payment check runs only when the procedure has no fee-exemption
                        // record. An INS_RCE procedure must then have a payment under code "1872",
                        // unless the person's quality is one of the listed humanitarian,
                        // tuberculosis, security or superveniente agreement qualities or its sigla
                        // is "HUM". Without that payment, the card's record is skipped and the
                        // card stays unrecorded.
                        ExoPagTramVulner extramiteyExoneracion = new ExoPagTramVulner();
                        extramiteyExoneracion = Globales.ServicioRemoto.LeerExoDerPagTram(m_tramiteDuplicado.NumeroTramite);
                        if (extramiteyExoneracion == null)
                        {
                            if (m_tramiteDuplicado.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE && persona.IdCalidad != (int)CalidadMigratoriaIMN.Bajo_Convenio_humanitarios_DS_23 && persona.IdCalidad != (int)CalidadMigratoriaIMN.Bajo_Convenio_humanitarios_PTL && persona.IdCalidad != (int)CalidadMigratoriaIMN.Bajo_Convenio_tuberculosis_DS_23 && persona.IdCalidad != (int)CalidadMigratoriaIMN.Bajo_Convenio_tuberculosis_PTL && persona.IdCalidad != (int)CalidadMigratoriaIMN.Bajo_Convenio_seguridad_DS_23 && persona.IdCalidad != (int)CalidadMigratoriaIMN.Bajo_Convenio_seguridad_PTL && persona.IdCalidad != (int)CalidadMigratoriaIMN.Supervenientes_Convenio_humanitarios_DS_23 && persona.IdCalidad != (int)CalidadMigratoriaIMN.Supervenientes_Convenio_humanitarios_PTL && (Globales.ServicioRemoto.CalidadMigratoriaLeer(persona.IdCalidad).Sigla != "HUM"))
                            {
                                Pagos pagoPro = new Pagos();
                                pagoPro = Globales.ServicioRemoto.PagosLeer(m_tramiteDuplicado.NumeroTramite, "1872");
                                if (pagoPro == null)
                                {
                                    bBloqueaTrmVulner = true;
                                }
                            }
                        }

                        // The matched pending record is annulled first. A new record with state
                        // "I" and observation "Carnet Impreso" is then registered for the same
                        // card, on the same station and printer name.
                        if (bBloqueaTrmVulner == false && imp != 0)
                        {
                            ImpresionRce irok = new ImpresionRce();

                            Globales.ServicioRemoto.ImpresionRceAnularAnterior(ceId.IdCarnet, imp, "C");

                            irok.IdMotivoImpresion = Convert.ToInt32(Globales.ParametroMaestro["ID_MOTIMPRE_TRAMITE"]);
                            irok.NumeroTramite = m_tramite.NumeroTramite;
                            irok.Observaciones = "Carnet Impreso";
                            irok.Tipo = "C"; irok.IdRegistro = ceId.IdCarnet;
                            irok.IdEstacion = Globales.EstacionActual.IdEstacion;
                            irok.Estado = "I"; irok.Anulado = false; irok.NombreImpresora = NombreImpresora();

                            Globales.ServicioRemoto.ImpresionRceRegistrar(irok);

                            CarnetExtranjeria ce = new CarnetExtranjeria();
                            // m_CarnetExtrUlt is the person's latest card. For update and export
                            // procedures it is the card marked as printed, and ce is the card read
                            // by procedure number above. Otherwise the card is looked up by
                            // procedure number.
                            m_CarnetExtrUlt = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(persona.IdPersona);

                            ce = new CarnetExtranjeria();
                            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE || m_tramite.IdTipoTramite == (int)TipoTramiteIMN.RENOV_CE)
                            {
                                ce = ceId;
                                Globales.ServicioRemoto.CarnetExtranjeriaActualizarImpresion(m_CarnetExtrUlt.IdCarnet);
                            }
                            else
                            {
                                ce = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(numTramite);
                                Globales.ServicioRemoto.CarnetExtranjeriaActualizarImpresion(ce.IdCarnet);
                            }
                            // From here m_tramite and m_tramiteDuplicado refer to the same
                            // procedure for the rest of this row.
                            m_tramiteDuplicado = m_tramite;

                            // Non-duplicate procedures get an issue date from the server clock.
                            // Data-change procedures stamp it on the latest card, and the others
                            // stamp it on the card read by procedure number.
                            if (m_tramite.IdTipoTramite != (int)TipoTramiteIMN.DUP_CE)
                            {
                                if (EsTramiteModificacionDatos(m_tramite))
                                {
                                    Globales.ServicioRemoto.CarnetExtranjeriaActualizarImpresion(m_CarnetExtrUlt.IdCarnet);
                                    Globales.ServicioRemoto.CarnetExtranjeriaActualizarFechaEmision(m_CarnetExtrUlt.IdCarnet, Globales.ServicioRemoto.FechaActual());
                                }
                                else
                                {
                                    Globales.ServicioRemoto.CarnetExtranjeriaActualizarFechaEmision(ce.IdCarnet, Globales.ServicioRemoto.FechaActual());
                                }

                                // Years of validity counted from the server date.
                                // Quality 313 (RESID_ASILADO) gets 5 years at age 18 or over
                                // and 3 years under 18. Every other quality gets 4 years. For
                                // example, an adult printed on 2024-05-10 gets an expiry of
                                // 2029-05-10. Update procedures keep their expiry.
                                int fCadu = 0;
                                switch (persona.IdCalidad)
                                {
                                    case (int)CalidadMigratoriaIMN.RESID_ASILADO:
                                        int edad = 0;
                                        // Age is measured at m_fechaActual, a form field, while
                                        // the expiry below counts from the server date.
                                        edad = Funciones.CalcularEdad(persona.FechaNacimiento.Date, m_fechaActual.Date);

                                        if (edad >= 18)
                                        {
                                            fCadu = 5;
                                        }
                                        else
                                        {
                                            fCadu = 3;
                                        }

                                        break;

                                    default:
                                        fCadu = 4;
                                        break;
                                }

                                // The expiry is always written to m_CarnetExtrUlt, even for types
                                // whose issue date above went to ce.
                                if (m_tramite.IdTipoTramite != (int)TipoTramiteIMN.MODDAT_CONDOC_RCE)
                                {
                                    Globales.ServicioRemoto.CarnetExtranjeriaActualizarFechaCaducidad(m_CarnetExtrUlt.IdCarnet, Globales.ServicioRemoto.FechaActual().AddYears(fCadu));
                                }

                                // The current stage is read twice. A print stage in state "I" is
                                // finalized. If the re-read then shows the print stage in state
                                // "F", the procedure is forwarded to the immigration area with the
                                // ID_MOT_ENVIAR_VENT_CE motive. A procedure already finalized
                                // earlier is still forwarded.
                                var epactual = CargarEtapaActual(m_tramite);
                                var tram = Globales.ServicioRemoto.TramiteInmLeer(numTramite, false);
                                EtapaTipoTramite etapasigt = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente((int)TipoTramiteIMN.INS_RCE, epactual.IdEtapa);

                                if (epactual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && epactual.Estado == "I")
                                {
                                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(epactual);

                                    // Only after finalizing do the notices go out. CAM_CALMIG
                                    // procedures go through SINE, but only if m_persona was set in
                                    // the first pass. EXPEDICION_CE procedures are registered for
                                    // the electronic mailbox, and the e-mail follows only when
                                    // that call returns "OK".
                                    if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                                    {
                                        if (m_persona != null)
                                        {
                                            NotificarSine();
                                        }
                                    }
                                    else
                                    {
                                        if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.EXPEDICION_CE)
                                        {
                                            /* BUZON ELECTRONICO */

                                            string file = "en";
                                            string bu = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionCE(tram.IdTipoTramite, tram.NumeroTramite, file);

                                            if (bu == "OK")
                                            {
                                                var extran = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);
                                                // A failed e-mail only shows a warning. The print
                                                // record, dates and stage changes already made stay
                                                // as they are.
                                                var correoEnviado = EnviarCorreo.EnviarCorreoNotificacion(extran.Email);

                                                if (!correoEnviado)
                                                {
                                                    MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }
                                            }
                                        }
                                    }
                                }

                                epactual = CargarEtapaActual(m_tramite);

                                if (epactual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && epactual.Estado == "F")
                                {
                                    var motivoenviar = Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_VENT_CE"]);

                                    List<TramiteInm> lstTramites = new List<TramiteInm>();
                                    lstTramites.Add(tram);

                                    Globales.ServicioRemoto.TramiteInmEnviar(lstTramites, Globales.DependenciaConfigurada, Globales.ServicioRemoto.ParametroLeerUnParam("ID_AREA_INMIGRACION"), Globales.UsuarioActual.IdOperador, motivoenviar, "CARNET IMPRESO");
                                }
                            }
                            else
                            {
                                // Duplicates and data-change procedures keep their dates. They run
                                // the same finalize-and-forward steps, and then the print flag is
                                // set on the card registered under the procedure number.
                                if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                                {
                                    EtapaTramiteInm epactual = CargarEtapaActual(m_tramite);
                                    TramiteInm tram = Globales.ServicioRemoto.TramiteInmLeer(numTramite, false);
                                    EtapaTipoTramite etapasigt = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente((int)TipoTramiteIMN.INS_RCE, epactual.IdEtapa);

                                    if (epactual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && epactual.Estado == "I")
                                    {
                                        Globales.ServicioRemoto.EtapaTramiteInmFinalizar(epactual);
                                    }

                                    epactual = CargarEtapaActual(m_tramite);

                                    if (epactual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && epactual.Estado == "F")
                                    {
                                        var motivoenviar = Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_VENT_CE"]);

                                        List<TramiteInm> lstTramites = new List<TramiteInm>();
                                        lstTramites.Add(tram);

                                        Globales.ServicioRemoto.TramiteInmEnviar(lstTramites, Globales.DependenciaConfigurada, Globales.ServicioRemoto.ParametroLeerUnParam("ID_AREA_INMIGRACION"), Globales.UsuarioActual.IdOperador, motivoenviar, "CARNET IMPRESO");
                                    }

                                    if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                                    {
                                        CarnetExtranjeria carnetModidato = new CarnetExtranjeria();
                                        carnetModidato = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
                                        Globales.ServicioRemoto.CarnetExtranjeriaActualizarImpresion(carnetModidato.IdCarnet);
                                    }
                                }
                            }

                            // This runs for every recorded card, whatever the procedure type,
                            // after the stage handling above. bImpresoNotificacion is cleared
                            // afterwards.
                            GeneraEnvioBuzonElectronicoModDatosRCE(m_tramite);

                            bImpresoNotificacion = false;

                            break;
                        }
                    }
                }

                // Runs once all rows are processed. Printed rows leave the queue, the form is
                // reset through the clear button's handler, and bResultado marks success. Any
                // exception skips all three steps.
                QuitarFilas("C", "D");

                cmdLimpiar_Click(cmdLimpiar, new EventArgs());
                bResultado = true;
            }
            catch (Exception ex)
            {
                // Errors from grid reads, Guid parsing or remote calls land here. Remote updates
                // for rows already handled have been made by then.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Registers an official notice document for m_tramite and pushes it to the electronic
        /// notification service. If the push fails, the registered document is annulled.
        /// </summary>
        private void NotificarSine() {
            // With no current procedure, only a warning is shown and nothing is registered.
            if (m_tramite != null) {
                // The emission date, send date and year come from the local clock, unlike the card
                // dates, which use the server clock.
                Torbeto.Sim.Entidad.DocumentoOficial docOfc = new Torbeto.Sim.Entidad.DocumentoOficial {
                    FechaEmision = DateTime.Now,
                    IdDependencia = Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada,
                    FechaEnvio = DateTime.Now,
                    NumeroTramite = m_tramite.NumeroTramite,
                    IdTipoTramite = m_tramite.IdTipoTramite,
                    Ano = DateTime.Now.Year.ToString()
                };
                // The same ID_DOC_CEDULA_NOTIF_SM parameter supplies both the document id and the
                // group passed to DocumentoOficialRegistrar5.
                docOfc.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                docOfc.IdDocRef = null;
                docOfc.NroDocRef = null;
                docOfc.FechaDocRef = null;
                docOfc.Sumilla = "";
                docOfc.Observaciones = "";
                docOfc.Destinatario = m_tramite.Paterno + " " + m_tramite.Materno + " " + m_tramite.Nombre;
                docOfc.RequisitoAdjunto = "";
                docOfc.InicialesDirector = "";
                docOfc.Activo = true;

                var grupoDoc = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                // The document returned by the service supplies the id passed on to
                // mtd_notificar_out_date. On failure, its number and id are used to annul it.
                DocumentoOficial DocumentoOficialPregeneradoExt = Globales.ServicioRemoto.DocumentoOficialRegistrar5(docOfc, grupoDoc);

                // Any false result annuls the document just registered, including a missing SINE
                // user or a rejected push. Only notices that SINE accepted therefore stay active.
                bool notSM = mtd_notificar_out_date(DocumentoOficialPregeneradoExt.IdDocOficial);
                if (notSM) {
                    //--El correo electrónico de alerta ya se envía en mtd_notificar_out_date
                }
                 else {
                    Globales.ServicioRemoto.DocumentoOficialAnular(DocumentoOficialPregeneradoExt.NumeroDoc, DocumentoOficialPregeneradoExt.IdDocOficial, m_tramite.NumeroTramite);
                    return;
                }
            }
            else {
                MessageBox.Show("No existe trámite para su notificación", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The SINE notice is built from this procedure's notice template and the user data SINE
        /// returns for it. The method returns true only when both the user lookup and the notice
        /// creation return code "00". Any exception, such as from int.Parse, has no local catch and
        /// passes up through NotificarSine to the click handler.
        /// </summary>
        private Boolean mtd_notificar_out_date(string iddocumento) {
            // The template is read before the SINE check. Its keys textohtml, cuerpo, cabecera,
            // fecha, numdoc and sano are all used below.
            var Config = Globales.ServicioRemoto.NotificacionCedulaCarneCCMImpresion(m_tramite.NumeroTramite);
            var resSine = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramite.NumeroTramite, TipoTramiteNot.EXPEDICIONANEXO);
            if (resSine != null) {
                // A null reply or any code other than "00" returns false without creating a
                // notice.
                if (resSine.resultado.codigo.Equals("00")) {
                    CrearNotificacionIn input = new CrearNotificacionIn();
                    Notificacion notificacion = new Notificacion();
                    notificacion.numeroExpediente = m_tramite.NumeroTramite;
                    notificacion.strAsunto = string.Format("EXPEDICIÓN DEL CARNÉ DE CAMBIO DE CALIDAD MIGRATORIA");
                    notificacion.texto = Config["textohtml"].ToString();
                    notificacion.idUsuDestino = resSine.expedienteT01.nIdUsuario;
                    notificacion.nIdUsuario = resSine.expedienteT01.nIdUsuario;
                    notificacion.idUsuOrigen = resSine.expedienteT01.nIdUsrActual;
                    notificacion.idUsuCreacion = resSine.expedienteT01.nIdUsrActual;
                    notificacion.numIdProcesoArea = resSine.expedienteT01.nIdProcesoSine;
                    notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                    notificacion.idEstadoNotificacion = 1;
                    notificacion.strSistema = "MIG-SIM";
                    notificacion.direccionDestino = "MANUAL";
                    // The recipient name is given first, then both surnames. For example, sNombre
                    // "A", sPaterno "B" and sMaterno "C" give "A, B C".
                    notificacion.strNomApeDestinoConExp = String.Format("{0}, {1} {2}", resSine.expedienteT01.sNombre, resSine.expedienteT01.sPaterno, resSine.expedienteT01.sMaterno);
                    notificacion.strContenidoReporte = Config["cuerpo"].ToString();
                    notificacion.strTituloReporte = Config["cabecera"].ToString();
                    notificacion.strFechaReporte = Config["fecha"].ToString();
                    // numdoc and sano must hold integer text, or int.Parse throws.
                    notificacion.numNotificacion = int.Parse(Config["numdoc"].ToString());
                    notificacion.anio = int.Parse(Config["sano"].ToString());
                    input.notificacion = notificacion;
                    input.opcionGuardar = 2;

                    // The notice is sent with opcionGuardar 2 and the NotificacionCarnet type. A
                    // null reply or a non-"00" code shows an error and returns false.
                    CrearNotificacionOut output = Globales.ServicioRemoto.CrearNotificacionSine(input, TipoTramiteNot.NotificacionCarnet);
                    if (output != null && output.resultado.codigo.Equals("00")) {
                        MessageBox.Show("Notificación enviada correctamente.", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // After a successful push the person's e-mail alert is sent. If it fails,
                        // only a warning is shown and the method still returns true.
                        var extran = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);
                        var correoEnviado = EnviarCorreo.EnviarCorreoNotificacion(extran.Email);
                        if (!correoEnviado)
                        {
                            MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return true;

                    } else {
                        MessageBox.Show("La Notificación no se puede enviar.", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                } else {
                    return false;
                }
            } else {
                return false;
            }
        }

        /// <summary>
        /// QR code image of the given text (the card's document number), for the report's
        /// ImagenCodigoQR.
        /// </summary>
        private System.Drawing.Image codigoQR(string texto)
        {
            // Uses error correction level M, 5-pixel modules and a two-module quiet zone. For
            // example, a 21-module code renders 25 modules wide, or 125 pixels.
            QrCode qrCode = new QrEncoder(ErrorCorrectionLevel.M).Encode(texto);
            GraphicsRenderer renderer = new GraphicsRenderer(new FixedModuleSize(5, QuietZoneModules.Two));
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            renderer.WriteToStream(qrCode.Matrix, ImageFormat.Png, ms);
            // The stream is rewound because WriteToStream leaves its position at the end. It is
            // left open because a GDI+ image created from a stream needs that stream for the
            // image's lifetime.
            ms.Position = 0;
            return System.Drawing.Image.FromStream(ms);
        }
    }
}
