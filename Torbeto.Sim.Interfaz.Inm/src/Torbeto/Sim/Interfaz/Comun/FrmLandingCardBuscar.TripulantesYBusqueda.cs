/*
 * Drives the crew grid, application detail tab and search panels of the landing-card search form.
 * A click on a crew row does one of three things by column: it opens the crew member editor, loads
 * that member's application into the automatic landing tab, or opens the application's stored PDF.
 * Loading an application always runs CargarDatosTramite, CargarEtapas and TramiteCargado in that
 * order. They share the form fields m_tramiteInm, tramiteInmActual, m_etapaActual, etapaActual and
 * m_listaEtapaTramite, and each step reads what the earlier one set. The search methods fill
 * dgvTramiteLanding and return a result count, and LlenarDetalleTripulante fills the crew grid for
 * a chosen landing card. Registering a stage reloads the same chain so the buttons match the new
 * stage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Drawing;
using Torbeto.Sim.Interfaz.Inm;


namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmLandingCardBuscar : Form
    {
        #region "Buscar Tramite por rango de fecha"

        /// <summary>
        /// Dispatches a click in the crew grid by column index: 7 opens the editor, 8 loads the
        /// application into tpAutoLanding, 9 opens the approved application's PDF. Each branch
        /// reads the row's DataBoundItem as a TramiteTripulante, so the grid must be bound to such
        /// objects, as LlenarDetalleTripulante does.
        /// </summary>
        private void dgvTripulanteLanding_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report row index -1, and CurrentCell is null when the grid is empty, so
            // both cases are filtered out before any row is read.
            if (dgvTripulanteLanding.CurrentCell != null && dgvTripulanteLanding.CurrentCell.RowIndex >= 0)
            {
                // Runs for every data-row click before the column is checked, so it also happens
                // on columns that trigger no action.
                LimpiarObjetos();
                if (Convert.ToInt32(dgvTripulanteLanding.CurrentCell.ColumnIndex) == 7 && e.RowIndex != -1)
                {
                    int _Indice = dgvTripulanteLanding.CurrentCell.RowIndex;

                    // A row with no bound item yields null from the cast, which the next check
                    // turns into a no-op instead of an exception.
                    TramiteTripulante objTripulante = (TramiteTripulante)dgvTripulanteLanding.Rows[e.RowIndex].DataBoundItem;
                    if (objTripulante != null)
                    {
                        // Only a crew member whose application state is "P" can be edited; any
                        // other state shows the informational message instead.
                        if (objTripulante.sEstadoActual == "P")
                        {
                            // Fetches the full crew record by its id from the remote service; a
                            // null result is reported to the user rather than opening an empty
                            // editor.
                            Tripulante tripulante = Globales.ServicioRemoto.LeerTripulante(objTripulante.uIdTripulante);
                            if (tripulante != null)
                            {
                                FrmTripulante frmTripulante = new FrmTripulante(tripulante);
                                // Blocks until the editor closes; nothing in this handler reloads
                                // the grid afterwards.
                                frmTripulante.ShowDialog();
                            }
                            else
                                MessageBox.Show("No se encontró el tripulante", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            MessageBox.Show("El tripulante no se puede editar, el trámite ya fue culminado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }                       
                    }
                }
                else if (Convert.ToInt32(dgvTripulanteLanding.CurrentCell.ColumnIndex) == 8 && e.RowIndex != -1)
                {
                    int _Indice = dgvTripulanteLanding.CurrentCell.RowIndex;

                    DataGridViewRow row = dgvTripulanteLanding.Rows[e.RowIndex];
                    TramiteTripulante objTripulante = (TramiteTripulante)row.DataBoundItem;
                    // The selected crew row is kept in TripulantePacificoRQ so other members of
                    // the form can use it after this handler returns.
                    TripulantePacificoRQ = objTripulante;

                    // Only an empty state string is treated as "no associated record"; any other
                    // value proceeds to fill the labels.
                    if (objTripulante.sEstadoActual != "")
                    {
                        // Every label is shown in upper case, so each of these string properties
                        // must be non-null for ToUpper to succeed.
                        ctlTramite.Text = objTripulante.sNumeroTramite.ToUpper();
                        lblAutoNombreAgencia.Text = objTripulante.sNombreAgencia.ToUpper();
                        lblAutoNave.Text = objTripulante.sNombreNave.ToUpper();
                        lblAutoBandera.Text = objTripulante.sBandera.ToUpper();
                        lblAutoTipoDoc.Text = objTripulante.sIdDocumento.ToUpper();
                        lblAutoDocNumero.Text = objTripulante.sNumeroDocumento.ToUpper();
                        lblAutoNacionalidad.Text = objTripulante.sNacionalidad.ToUpper();
                        lblAutoPaterno.Text = objTripulante.sPaterno.ToUpper();
                        lblAutoMaterno.Text = objTripulante.sMaterno.ToUpper();
                        lblAutoNombre.Text = objTripulante.sNombre.ToUpper();
                        lblAutoSexo.Text = objTripulante.sSexo.ToUpper();
                        lblAutoEdad.Text = objTripulante.nEdad.ToString();
                        lblAutoEmail.Text = objTripulante.sCorreo.ToUpper();
                        lblFechaNac.Text = objTripulante.dFechaNacimiento.ToShortDateString();

                        if (objTripulante.sNumeroTramite.ToString().Length > 0)
                        {
                            // The application is read here and then read again inside
                            // CargarDatosTramite, which overwrites m_tramiteInm with its own copy.
                            m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(objTripulante.sNumeroTramite, false);

                            // The order matters: CargarDatosTramite binds dgvDocumentos and
                            // dgvAlertas, and TramiteCargado checks their row counts to decide
                            // which buttons to enable.
                            CargarDatosTramite(objTripulante.sNumeroTramite);
                            CargarEtapas(m_tramiteInm);
                            TramiteCargado(m_tramiteInm);

                            // The tab is switched only after all data is loaded, so the user never
                            // sees it half filled.
                            tbLandingCard.SelectedTab = tpAutoLanding;
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se encontró archivo asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else if (Convert.ToInt32(dgvTripulanteLanding.CurrentCell.ColumnIndex) == 9 && e.RowIndex != -1)
                {
                    int _Indice = dgvTripulanteLanding.CurrentCell.RowIndex;

                    DataGridViewRow row = dgvTripulanteLanding.Rows[e.RowIndex];
                    TramiteTripulante objTripulante = (TramiteTripulante)row.DataBoundItem;
                    if (objTripulante != null)
                    {
                        // Only an approved application ("A") has a document to show; the file is
                        // looked up by the trimmed dependency id and the application number.
                        if (objTripulante.sEstadoActual == "A")
                        {
                            ArchivoTramite archivo = Globales.ServicioRemoto.LeerTramiteMantArchivoTramite(sIdDependencia.Trim(), objTripulante.sNumeroTramite);
                            if (archivo != null)
                            {
                                // A record can exist without content, so both the record and its
                                // byte array are checked before MostrarPDF writes anything to
                                // disk.
                                if (archivo.xArchivo != null)
                                {
                                    MostrarPDF(archivo.xArchivo);
                                }
                                else
                                    MessageBox.Show("No se encontró el archivo.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                                MessageBox.Show("No se encontró el archivo.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                            MessageBox.Show("El Trámite no se encuentra Aprobado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("No existe el trámite.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the current stage: the first stage in service order whose Estado is "I", otherwise
        /// the last stage. For example, states [F, F, I, F] give the third stage, and [F, F] give
        /// the second. With an empty list the loop never runs and the previous value of the
        /// etapaActual field is returned unchanged. Errors are passed to SimException.LanzarError
        /// and the method returns null.
        /// </summary>
        EtapaTramiteInm EtapaActual(TramiteInm m_tramiteInm)
        {
            try
            {
                m_listaEtapaTramite = new List<EtapaTramiteInm>();
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
                if (m_listaEtapaTramite.Count > 0)
                {
                    foreach (EtapaTramiteInm objEtapa in m_listaEtapaTramite)
                    {
                        if (objEtapa.Estado == "I")
                        {
                            etapaActual = objEtapa;
                            break;
                        }
                        else
                        {
                            etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                        }
                    }
                }
                return etapaActual;
            }
            catch (Exception e)
            {
                SimException.LanzarError(e);
                return null;
            }
        }

        /// <summary>
        /// Sets which groups and buttons are enabled from the current stage and the application's
        /// state. The stage ids come from Globales.ParametroMaestro, looked up by
        /// ECaParametroMaestro name and converted with Convert.ToInt32. The stage blocks run one
        /// after another, and the final state block (D, P or A) runs last, so its settings override
        /// any stage setting for the same control.
        /// </summary>
        void TramiteCargado(TramiteInm m_tramiteInm)
        {
            tramiteInmActual = m_tramiteInm;
            if (tramiteInmActual != null)
            {
                // m_etapaActual is replaced here and is read later by EtapasRegistrar when a stage
                // is registered.
                m_etapaActual = EtapaActual(tramiteInmActual);

                // A finalized stage whose id is 12 locks documents, alerts and biometrics
                // regardless of which configured stage blocks follow.
                if (m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == EstadoEtapaTramite.Finalizado)
                {
                    gbxDocumentos.Enabled = false;
                    gbxAlertas.Enabled = false;
                    lblCabeceraBio.Enabled = false;
                    gbxBiometria.Enabled = false;
                    btnVerificarAlertas.Enabled = false;
                    btnImprimirCedulaAlerta.Enabled = false;
                    btnValidarDocumentos.Enabled = false;
                }

                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ECaParametroMaestro.ID_ETAPA_REVISION.ToString()]))
                {
                    if (m_etapaActual.Estado == EstadoEtapaTramite.Iniciado)
                    {
                        gbxDocumentos.Enabled = true;
                        btnValidarDocumentos.Enabled = true;
                        btnRegistrarValiDoc.Enabled = false;
                        gbxAlertas.Enabled = false;
                        lblCabeceraBio.Enabled = false;
                        gbxBiometria.Enabled = false;

                        // dgvDocumentos must already be bound by CargarDatosTramite. With, for
                        // example, 3 rows, validation is turned off and registering the validation
                        // is turned on; with 0 rows it is the reverse.
                        if (dgvDocumentos.RowCount > 0)
                        {
                            btnValidarDocumentos.Enabled = false;
                            btnRegistrarValiDoc.Enabled = true;
                        }
                        btnVerificarAlertas.Enabled = false;
                        btnImprimirCedulaAlerta.Enabled = false;
                    }
                    if (m_etapaActual.Estado == EstadoEtapaTramite.Finalizado)
                    {
                        gbxDocumentos.Enabled = false;
                        gbxAlertas.Enabled = false;
                        lblCabeceraBio.Enabled = false;
                        gbxBiometria.Enabled = false;
                        btnRegistrarValiDoc.Enabled = false;
                        btnVerificarAlertas.Enabled = false;
                        btnImprimirCedulaAlerta.Enabled = false;
                    }
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ECaParametroMaestro.ID_VERICACION_ALERTAS.ToString()]))
                {
                    if (m_etapaActual.Estado == EstadoEtapaTramite.Iniciado)
                    {
                        gbxDocumentos.Enabled = false;
                        gbxAlertas.Enabled = true;

                        btnRegistrarValiDoc.Enabled = false;
                        btnValidarDocumentos.Enabled = false;
                        lblCabeceraBio.Enabled = false;
                        gbxBiometria.Enabled = false;
                        btnVerificarAlertas.Enabled = true;
                        btnImprimirCedulaAlerta.Enabled = true;

                        // Once alerts are present in dgvAlertas, verifying again is blocked, but
                        // printing the alert stays available.
                        if (dgvAlertas.RowCount > 0)
                        {
                            btnVerificarAlertas.Enabled = false;
                        }
                    }
                    if (m_etapaActual.Estado == EstadoEtapaTramite.Finalizado)
                    {
                        gbxDocumentos.Enabled = false;
                        gbxAlertas.Enabled = false;
                        lblCabeceraBio.Enabled = false;
                        gbxBiometria.Enabled = false;
                        btnVerificarAlertas.Enabled = false;
                        // After the alert stage is finalized, printing the alert remains enabled
                        // while every other section is locked.
                        btnImprimirCedulaAlerta.Enabled = true;
                    }
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ECaParametroMaestro.ID_ETAPA_BIOMETRIA.ToString()]))
                {
                    if (m_etapaActual.Estado == EstadoEtapaTramite.Iniciado)
                    {
                        gbxDocumentos.Enabled = false;
                        gbxAlertas.Enabled = false;
                        lblCabeceraBio.Enabled = true;
                        gbxBiometria.Enabled = true;
                        btnVerificarAlertas.Enabled = false;
                        btnValidarDocumentos.Enabled = false;

                        btnImprimirCedulaAlerta.Enabled = false;
                    }
                    if (m_etapaActual.Estado == EstadoEtapaTramite.Finalizado)
                    {
                        gbxDocumentos.Enabled = false;
                        gbxAlertas.Enabled = false;
                        // When biometrics is finalized, its header label stays enabled while the
                        // group and the capture button are disabled.
                        lblCabeceraBio.Enabled = true;
                        gbxBiometria.Enabled = false;
                        btnVerificarAlertas.Enabled = false;
                        btnImprimirCedulaAlerta.Enabled = false;
                        btnCapturaBiometria.Enabled = false;
                    }
                }
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ECaParametroMaestro.ID_APROBACION_REGISTRO.ToString()]))
                {
                    if (m_etapaActual.Estado == EstadoEtapaTramite.Iniciado)
                    {
                        gbxAlertas.Enabled = false;
                        gbxBiometria.Enabled = false;
                        gbxAlertas.Enabled = false;
                        btnVerificarAlertas.Enabled = false;
                        btnValidarDocumentos.Enabled = false;
                    }
                    if (m_etapaActual.Estado == EstadoEtapaTramite.Finalizado)
                    {
                        gbxDocumentos.Enabled = false;
                        gbxAlertas.Enabled = false;
                        lblCabeceraBio.Enabled = false;
                        gbxBiometria.Enabled = false;
                        btnVerificarAlertas.Enabled = false;
                        btnImprimirCedulaAlerta.Enabled = false;
                        cmdAprobarEtapa.Enabled = false;
                        cmdDenegar.Enabled = false;
                        btnValidarDocumentos.Enabled = false;

                        // With the final approval stage finished but the application still
                        // pending, approval is re-enabled after everything else is locked.
                        if (tramiteInmActual.EstadoActual == "P")
                        {
                            cmdAprobarEtapa.Enabled = true;
                        }
                    }
                }

                // State "D" hides the stage group and shows the denied image, disabling every
                // action including printing.
                if (tramiteInmActual.EstadoActual == "D")
                {
                    gbxDocumentos.Enabled = false;
                    gbxAlertas.Enabled = false;
                    gbxBiometria.Enabled = false;
                    btnImprimir.Enabled = false;
                    cmdAprobarEtapa.Enabled = false;
                    cmdDenegar.Enabled = false;
                    btnRegistrarValiDoc.Enabled = false;
                    btnValidarDocumentos.Enabled = false;
                    btnVerificarAlertas.Enabled = false;
                    PicEstado.Image = Torbeto.Sim.Interfaz.Inm.Properties.Resources.Deneg;
                    PicEstado.Visible = true;
                    grupoEtapa.Visible = false;
                }
                else if (tramiteInmActual.EstadoActual == "P")
                {
                    btnImprimir.Enabled = false;
                    cmdDenegar.Enabled = true;

                    // Denial is allowed for a pending application except once the final approval
                    // stage is finalized.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ECaParametroMaestro.ID_APROBACION_REGISTRO.ToString()]) && m_etapaActual.Estado == EstadoEtapaTramite.Finalizado)
                    {
                        cmdDenegar.Enabled = false;
                    }

                    PicEstado.Visible = false;
                    grupoEtapa.Visible = true;

                }
                else if (tramiteInmActual.EstadoActual == "A")
                {
                    PicEstado.Image = Torbeto.Sim.Interfaz.Inm.Properties.Resources.Apro;
                    PicEstado.Visible = true;
                    grupoEtapa.Visible = false;
                    btnImprimir.Enabled = true;
                    cmdDenegar.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Asks the remote service for the stage that follows etapaActual_IdEtapa for the form's
        /// m_tipoTramite. CargarEtapas treats a null result as "no following stage".
        /// </summary>
        public EtapaTipoTramite validarSiguienteEtapa(TramiteInm tramiteInm, int tipoTramite, int etapaActual_IdEtapa)
        {
            EtapaTipoTramite objEtaActual = null;

            if (m_tipoTramite == 114)
            {
                objEtaActual = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(m_tipoTramite, etapaActual_IdEtapa);
            }
            else
            {
                objEtaActual = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(m_tipoTramite, etapaActual_IdEtapa);
            }

            return objEtaActual;
        }

        /// <summary>
        /// Loads the stage list, picks the current stage the same way as EtapaActual but compares
        /// against EstadoEtapaTramite.Iniciado, and stores it in etapaActual. It then shows
        /// "&lt;NombreEtapa&gt; - INICIADO" or "- FINALIZADO" and enables exactly one of register
        /// and approve. Errors are reported through SimException.LanzarError.
        /// </summary>
        void CargarEtapas(TramiteInm m_tramiteInm)
        {
            try
            {
                m_listaEtapaTramite = new List<EtapaTramiteInm>();
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite.Trim());
                if (m_listaEtapaTramite.Count > 0)
                {
                    foreach (EtapaTramiteInm objEtapa in m_listaEtapaTramite)
                    {
                        if (objEtapa.Estado == EstadoEtapaTramite.Iniciado)
                        {
                            etapaActual = objEtapa;
                            break;
                        }
                        else
                        {
                            etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                        }
                    }
                    EtapaEstado.Text = etapaActual.NombreEtapa + " - " + (etapaActual.Estado == EstadoEtapaTramite.Iniciado ? "INICIADO" : "FINALIZADO");
                    // A started stage can be approved but not registered, and a finalized one can
                    // be registered but not approved. Focus moves to whichever button stays
                    // enabled.
                    cmdRegistrarEtapa.Enabled = etapaActual.Estado == EstadoEtapaTramite.Iniciado ? false : true;
                    cmdAprobarEtapa.Enabled = etapaActual.Estado == EstadoEtapaTramite.Iniciado ? true : false;
                    if (!cmdRegistrarEtapa.Enabled)
                    {
                        cmdAprobarEtapa.Focus();
                    }
                    else if (!cmdAprobarEtapa.Enabled)
                    {
                        cmdRegistrarEtapa.Focus();
                    }

                    // When the service reports no stage after the current one, approval is enabled
                    // and registration disabled whatever the current state is.
                    EtapaTipoTramite ettSgte = validarSiguienteEtapa(m_tramiteInm, m_tramiteInm.IdTipoTramite, etapaActual.IdEtapa);
                    if (ettSgte == null)
                    {
                        cmdRegistrarEtapa.Enabled = etapaActual.Estado == EstadoEtapaTramite.Iniciado ? false : false;
                        cmdAprobarEtapa.Enabled = etapaActual.Estado == EstadoEtapaTramite.Iniciado ? true : true;
                        if (!cmdRegistrarEtapa.Enabled)
                        {
                            cmdAprobarEtapa.Focus();
                        }
                        else if (cmdAprobarEtapa.Enabled)
                        {
                            cmdRegistrarEtapa.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Reads the application by number and fills the header fields: start date, end date,
        /// origin and current dependency, and state label. It then binds the alerts and documents
        /// grids and shows the image count and the first photo. The current dependency always comes
        /// from Globales.DependenciaConfigurada, not from the application.
        /// </summary>
        void CargarDatosTramite(string numeroTramite)
        {

            m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(numeroTramite, false);
            ctlFechaInicioTramite.Text = m_tramiteInm.FechaHora.ToShortDateString();
            // A missing end date is shown as an empty field rather than as a default date.
            ctlFechaFinTramite.Text = m_tramiteInm.FechaFin == null ? "" : m_tramiteInm.FechaFin.ToString();

            ctlCodDepOrigen.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepOrigen].Sigla;
            ctlDepOrigen.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepOrigen].Nombre;
            ctlCodDepActual.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            ctlDepActual.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            // The one-letter state code is turned into its display label by EstadoTramite.
            ctlEstadoExpe.Text = EstadoTramite(m_tramiteInm.EstadoActual);

            List<AlertaTramite> listaAlertas = Globales.ServicioRemoto.ListarAlertasTramite(numeroTramite);
            dgvAlertas.AutoGenerateColumns = false;
            dgvAlertas.DataSource = listaAlertas;

            List<DocumentoSubsanar> listaDocumentosSub = Globales.ServicioRemoto.ListarDocumentosSub(numeroTramite);
            dgvDocumentos.AutoGenerateColumns = false;
            dgvDocumentos.DataSource = listaDocumentosSub;
            // ListarDocPrincipal keeps the same list instance that the documents grid is bound to.
            ListarDocPrincipal = listaDocumentosSub;

            List<ImagenTripulante> listaImg = Globales.ServicioRemoto.ImagenTripulanteListarPorNroTramite(numeroTramite);
            // With no images, both the count label and the photo keep whatever the previous
            // application left in them.
            if (listaImg.Count > 0)
            {
                lblCantImag.Text = listaImg.Count + "/12";

                foreach (ImagenTripulante img in listaImg)
                {
                    if(img.Tipo == "F")
                    {
                        // The stream is not disposed because Image.FromStream requires its stream
                        // to stay open for as long as the image is used.
                        MemoryStream m = new MemoryStream(img.Imagen);
                        ctlFoto.Image = Image.FromStream(m);
                        // Only the first image of type "F" is shown, even if more follow in the
                        // list.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a one-letter application state to its label, for example "D" gives "DENEGADO". An
        /// unknown code, or null, which a C# string switch sends to default, gives a single space.
        /// </summary>
        string EstadoTramite(string e)
        {
            string estado;

            switch (e)
            {
                case "P":
                    return estado = "PENDIENTE";
                case "R":
                    return estado = "ANULADO";
                case "D":
                    return estado = "DENEGADO";
                case "A":
                    return estado = "APROBADO";
                case "E":
                    return estado = "DESISTIDO";
                case "B":
                    return estado = "ABANDONO";
                case "S":
                    return estado = "SUSTRACCION DE LA MATERIA";
                case "N":
                    return estado = "NO PRESENTADA";
                default:
                    return estado = " ";
            }
        }

        /// <summary>
        /// Checks the number typed in ctlTramite: the application must exist and its trimmed state
        /// must be "P". Each failure shows a message, puts focus back on the box and returns false.
        /// m_tramite keeps the value read, even when validation fails.
        /// </summary>
        bool ValidarTramite()
        {
            m_tramite = Globales.ServicioRemoto.TramiteInmLeer(ctlTramite.Text, true);

            if (m_tramite == null)
            {
                MessageBox.Show("El Trámite " + ctlTramite.Text + " no existe. Verifique el número ingresado.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ctlTramite.Focus();
                return false;
            }

            if (m_tramite != null && m_tramite.EstadoActual.Trim() != "P")
            {
                MessageBox.Show("El Trámite " + ctlTramite.Text + " no se encuentra en estado pendiente." + "\n" + "Verificar.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ctlTramite.Focus();
                return false;
            }

            if (m_tramite.IdTipoTramite == m_tipoTramite)
            {
                List<EtapaTramiteInm> listaEtapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);

                if (listaEtapas.Count > 0)
                {
                    foreach (EtapaTramiteInm objEtapa in listaEtapas)
                    {
                        if (objEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ECaParametroMaestro.ID_ETAPA_CONFOR_SUB_DINM.ToString()]))
                        {
                            continue;
                        }
                        if (objEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ECaParametroMaestro.ID_ETAPA_ENTREGA_CE.ToString()]))
                        {
                            continue;
                        }
                        if (objEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro[ECaParametroMaestro.ID_ETAPA_IMPRESION.ToString()]))
                        {
                            if(objEtapa.Estado == EstadoEtapaTramite.Finalizado)
                                continue;
                        }
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Resets the result counters to "0" and clears the agency name and document number boxes
        /// before a new query.
        /// </summary>
        void IniciarDatosConsulta()
        {
            ctlCantPersonas.Text = "0";
            ctlCantTramites.Text = "0";
            txtNombreAgencia.Text = "";
            ctlNumeroDocumento.Text = "";
        }

        void SeleccionarItem()
        {
            DataGridViewRow drv = dgvTramiteLanding.CurrentRow;
        }

        #endregion

        #region "Buscar Tramite Por Fecha"

        /// <summary>
        /// Searches landing cards by document number within the trimmed dependency. The grid is
        /// cleared first, so a search with no matches leaves it empty instead of showing the
        /// previous results. It returns the number of matches, or -1 after reporting an exception,
        /// so callers can tell "none found" apart from "failed".
        /// </summary>
        int EjecutarBuscarDocumento(string tipoDocumento, string numeroDocumento)
        {
            try
            {
                dgvTramiteLanding.DataSource = null;
                List<TramiteLandingCard> listaLanding = Globales.ServicioRemoto.ListarTramiteLandingCardPorDoc(sIdDependencia.Trim(), numeroDocumento, 6);
                if (listaLanding.Count > 0)
                {
                    dgvTramiteLanding.AutoGenerateColumns = false;
                    dgvTramiteLanding.DataSource = listaLanding;
                }

                return listaLanding.Count;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return -1;
            }
        }

        /// <summary>
        /// Same pattern as the document search, filtered by agency name: clear, bind only on
        /// matches, return the count or -1.
        /// </summary>
        int EjecutarBuscarNombres(string nombre)
        {
            try
            {
                dgvTramiteLanding.DataSource = null;
                List<TramiteLandingCard> listaLanding = Globales.ServicioRemoto.ListarNombreAgenciaLandingCard(sIdDependencia, nombre);
                if (listaLanding.Count > 0)
                {
                    dgvTramiteLanding.AutoGenerateColumns = false;
                    dgvTramiteLanding.DataSource = listaLanding;
                }

                return listaLanding.Count;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return -1;
            }
        }

        /// <summary>
        /// Searches by application number. On zero matches the crew grid is cleared as well, so it
        /// does not keep showing crew from an earlier application.
        /// </summary>
        int EjecutarBuscarPorTramite(string numTra)
        {
            try
            {
                dgvTramiteLanding.DataSource = null;
                List<TramiteLandingCard> listaLanding = Globales.ServicioRemoto.ListarTramiteLandingCard(sIdDependencia.Trim(), numTra);
                if (listaLanding.Count > 0)
                {
                    dgvTramiteLanding.AutoGenerateColumns = false;
                    dgvTramiteLanding.DataSource = listaLanding;
                    
                }
                else {
                    dgvTripulanteLanding.DataSource = null;
                }

                return listaLanding.Count;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return -1;
            }
        }

        /// <summary>
        /// Fills the ship and arrival fields from the chosen landing card, then loads its crew
        /// list. A parent card with no origin lists its own number with flag 0. A card with an
        /// origin copies that origin into ctlTramiteBuscar and lists it with flag 1. Any other card
        /// lists the number already in ctlTramiteBuscar with flag 1. The crew count ends up in
        /// ctlCantTramites, and xFoto is cleared first.
        /// </summary>
        public void LlenarDetalleTripulante(TramiteLandingCard objLanding)
        {
            xFoto = null;
            txtDescripcionAgencia.Text = objLanding.sNombreAgencia.ToUpper();
            txtDescripcionNave.Text = objLanding.sNombreNave.ToUpper();
            txtBandera.Text = objLanding.sNombrePais.ToUpper();
            txtPuertoProc.Text = objLanding.sPuertoProcedencia.ToUpper();
            txtPuertoArribo.Text = objLanding.sPuertoArribo.ToUpper();
            txtFechaArribo.Text = objLanding.dFechaArribo.ToShortDateString();
            txtCantidadLc.Text = objLanding.nCantLC.ToString();

            List<TramiteTripulante> listaTripulante=new List<TramiteTripulante>();
            if (objLanding.bTramitePadre && objLanding.sTramiteOrigen == null)
            {
                listaTripulante = Globales.ServicioRemoto.ListarTripulanteLandingCard(objLanding.sNumeroTramite,0);
            }
            else if(objLanding.sTramiteOrigen != null)
            {
                ctlTramiteBuscar.Text = objLanding.sTramiteOrigen;
                listaTripulante = Globales.ServicioRemoto.ListarTripulanteLandingCard(ctlTramiteBuscar.Text.Trim(), 1);
            }
            else
            {
                listaTripulante = Globales.ServicioRemoto.ListarTripulanteLandingCard(ctlTramiteBuscar.Text.Trim(), 1);
            }

            if (listaTripulante.Count > 0)
            {
                // DataSource is set to null before rebinding so the grid drops the old list's
                // columns and rows before the new list is attached.
                dgvTripulanteLanding.DataSource = null;
                dgvTripulanteLanding.AutoGenerateColumns = false;
                dgvTripulanteLanding.DataSource = listaTripulante;
            }
            else
            {
                dgvTripulanteLanding.DataSource = null;
            }

            ctlCantTramites.Text = listaTripulante.Count.ToString();
        }

        #endregion

        #region "Eventos"

        /// <summary>
        /// Writes the bytes to a temporary file and opens it with Process.Start, which uses the
        /// application associated with .pdf. The name uses only the current second, so a call at
        /// 14:05:37 writes Documento_37.pdf, and a later call in any minute at second 37 reuses
        /// that file.
        /// </summary>
        void MostrarPDF(byte[] sIdDato)
        {
            bool eliminar = false;
            string filePath = "";
            try
            {
                byte[] file = sIdDato;
                if (file != null)
                {
                    filePath = "Documento_" + DateTime.Now.Second.ToString() + ".pdf";
                    string tempPath = Path.GetTempPath();
                    filePath = Path.Combine(tempPath, filePath);
                    // eliminar is true only while the write is in progress, which lets the catch
                    // block tell a failed write apart from a failure elsewhere.
                    eliminar = true;
                    File.WriteAllBytes(filePath, file);
                    eliminar = false;
                    System.Diagnostics.Process.Start(filePath);
                }
                else
                {
                    MessageBox.Show("No se encontró documento asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // A failed write over a file that already exists is taken to mean a viewer still
                // holds it open, and a plain message is shown. Every other error goes to
                // SimException.LanzarError.
                if (File.Exists(filePath) && eliminar != false)
                {
                    MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        #endregion

        #region "Eventos"

        /// <summary>
        /// The four search panels behave like an accordion: each click handler collapses the other
        /// three and focuses its own first input, here the start date.
        /// </summary>
        private void ctlExpandoBuscarFecha_Click(object sender, EventArgs e)
        {
            ctlExpandoBuscarTramite.Collapsed = true;
            ctlExpandoBuscarDocumento.Collapsed = true;
            ctlExpandoBuscarNombres.Collapsed = true;
            dtpFechaInicio.Focus();
        }

        /// <summary>
        /// Collapses the other search panels and puts the cursor in the agency name box.
        /// </summary>
        private void ctlExpandoBuscarNombres_Click(object sender, EventArgs e)
        {
            ctlExpandoBuscarTramite.Collapsed = true;
            ctlExpandoBuscarDocumento.Collapsed = true;
            ctlExpandoBuscarFecha.Collapsed = true;

            txtNombreAgencia.Focus();
        }

        /// <summary>
        /// Collapses the other search panels and puts the cursor in the document number box.
        /// </summary>
        private void ctlExpandoBuscarDocumento_Click(object sender, EventArgs e)
        {
            ctlExpandoBuscarTramite.Collapsed = true;
            ctlExpandoBuscarNombres.Collapsed = true;
            ctlExpandoBuscarFecha.Collapsed = true;

            ctlNumeroDocumento.Focus();
        }

        /// <summary>
        /// Collapses the other search panels and puts the cursor in the application number box.
        /// </summary>
        private void ctlExpandoBuscarTramite_Click(object sender, EventArgs e)
        {
            ctlExpandoBuscarNombres.Collapsed = true;
            ctlExpandoBuscarDocumento.Collapsed = true;
            ctlExpandoBuscarFecha.Collapsed = true;

            ctlTramiteBuscar.Focus();
        }

        #endregion
    }

    public partial class FrmLandingCardBuscar : Form
    {
        /// <summary>
        /// Registers the next stage for the application loaded by a column-8 click; without one it
        /// shows an error. Exceptions are reported through SimException.LanzarError, and focus then
        /// moves to approve.
        /// </summary>
        private void cmdRegistrarEtapa_Click(object sender, EventArgs e)
        {
            try
            {
                if(m_tramiteInm != null)
                {
                    bool Cancelar = false;
                    EtapasRegistrar(m_tramiteInm, ref Cancelar);
                    cmdAprobarEtapa.Focus();
                }
                else
                {
                    MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Calls CargarEtapas2 and then RegistrarEtapas, passing m_etapaActual as set by the last
        /// TramiteCargado, then rebuilds the form's state. The reload uses the same order as the
        /// column-8 click: data, then stages, then control state.
        /// </summary>
        void EtapasRegistrar(TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                CargarEtapas2(tramiteInm);

                RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);

                // The current stage is recomputed from tramiteInmActual, the application set by
                // the last TramiteCargado call.
                m_etapaActual = EtapaActual(tramiteInmActual);
                // Reloads by the number shown in ctlTramite, which the column-8 click filled from
                // the selected crew row.
                CargarDatosTramite(ctlTramite.Text);
                CargarEtapas(m_tramiteInm);
                TramiteCargado(m_tramiteInm);
            }
        }
    }

}
