/*
 * Runs several actions of the landing card search form: denying the selected procedure and then
 * closing its parent procedure, loading required documents and marking them as observed, querying
 * an external alerts service and storing the alerts it returns, capturing biometrics, setting the
 * state filter and opening the approved document. The handlers share the form's lists
 * ListarDocPrincipal, ListarDocReq and ListEnt and read and write through Globales.ServicioRemoto.
 * CargarDatosDoc must run before btnRegistrarValiDoc_Click has document rows to check. The alert
 * query first posts a login and reuses the Authorization header from that reply for the consulta
 * request. After a successful save, each grid is rebound from the service so it shows the stored
 * state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

using System.Net;
using Microsoft.Office.Interop.Word;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmLandingCardBuscar : Form
    {
        #region METODOS

        /// <summary>
        /// Denies the current procedure in two stages. When m_tramiteInm is of type m_tipoTramite,
        /// the procedure is read again from the service, rejected if already finished, and the
        /// representative's email is looked up through uidRepresentante. After the user confirms, a
        /// LandingCard with state "D" is sent, the procedure is reloaded into the form, and the
        /// representative is notified. Once every landing card under the parent sNumeroTramitePa is
        /// finished, the parent is closed as well.
        /// </summary>
        private void cmdDenegar_Click(object sender, EventArgs e)
        {
            TramiteTripulante tripulanteBuscar = null;
            String email = "";
            if (m_tramiteInm == null)
            {
                MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (m_tramiteInm.IdTipoTramite == m_tipoTramite)
            {
                TramiteInm tInm = new TramiteInm();
                // The fresh copy is also stored in the field tramiteInm, whose NumeroTramite the
                // denial request below uses.
                tInm = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);  //optenemos el tramite inm nuevo
                tramiteInm = tInm;
                tripulanteBuscar = new TramiteTripulante();
                tripulanteBuscar = Globales.ServicioRemoto.LeerTripulanteLandingCard(tramiteInm.NumeroTramite);

                // Any of these state letters counts as a finished procedure, per the message
                // shown, so a second denial is refused before anything is written.
                if (tInm.EstadoActual == "A" ||
                    tInm.EstadoActual == "R" ||
                    tInm.EstadoActual == "D" ||
                    tInm.EstadoActual == "S" ||
                    tInm.EstadoActual == "E" ||
                    tInm.EstadoActual == "B" || tInm.EstadoActual == "N")
                {
                    MessageBox.Show("No se puede 'Denegar' el trámite Nro. " + tInm.NumeroTramite +
                        " porque ya fue culminado", "Mensaje",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                /**********Buscar al representante para mandarle el email*******/
                Agregado obj = Globales.ServicioRemoto.AgregadoUidPersona(uidRepresentante);

                // Without a representative there is no address to notify, so the denial stops here
                // before any confirmation or write.
                if (obj == null)
                {
                    MessageBox.Show("No se puede 'Denegar' el trámite Nro. " + tInm.NumeroTramite +
                        " debido a que no existe el representante", "Mensaje",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                email = obj.Email;
            }

            // Button2 is the default, so pressing Enter answers No and cancels the denial.
            if (MessageBox.Show("¿Desea Denegar el Trámite ?", "Mensaje:", MessageBoxButtons.YesNo,
                 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            try
            {
                LandingCard LC = new LandingCard();
                // Only the child procedure number, state "D" and the two dates go to the service;
                // both dates take dFechaActual.
                LC = new LandingCard
                {
                    sNumeroTramite = tramiteInm.NumeroTramite,     //este es el de Inm
                    sEstado = "D", // denegar
                    dFechaEmision = dFechaActual,
                    dFechaPermanencia = dFechaActual
                };

                if (tramiteInm != null)
                {
                    // m_tramiteInm is reloaded and passed to TramiteCargado whatever the result,
                    // so the form shows the stored state even when the denial failed.
                    int resultado = Globales.ServicioRemoto.TramiteInmCulminarTramiteLandingCard(LC);
                    m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(tramiteInm.NumeroTramite, false);
                    TramiteCargado(m_tramiteInm);

                    /**********Culminar el tramite en Landig Card*******/
                    if (resultado > 0) //si el tramite se denegó, se procede a notificar al representante
                    {
                        // A positive result counts as success, and only then are the email and the
                        // parent check attempted.
                        MessageBox.Show("El Trámite fue Denegado con éxito", "Información",
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        //ENVIO DE NOTIFICACION A REPRESENTANTE POR DENEGACION DE LANDING CARD
                        string Asunto = "DENEGACIÓN DE LANDING CARD";
                        string mensaje = "De nuestra consideración: <br/>" +
                                "<br/>" +
                                "Por medio del presente le comunicamos que su Landing Card fue denegado." +
                                "Atentamente,<br/>" +
                                "Oficina Central Fronteriza<br/>" +
                                "<br/>" +
                                "IMPORTANTE: Este correo es informativo, favor no responder a esta dirección de correo, ya que no se encuentra habilitada para recibir mensajes.";

                        // The mail carries no attachments. It goes to the representative's address
                        // found above and passes tripulanteBuscar's procedure number.
                        string _respuesta1 = Globales.ServicioRemoto.EnvioCorreoImagenAdjunto(email, mensaje, null, "", null, "", Asunto, tripulanteBuscar.sNumeroTramite, 0); //correo de tripulante

                        // Only an empty reply counts as sent. Any other reply skips the notice and
                        // also skips the parent closing below.
                        if (_respuesta1.Equals(""))
                        {
                            MessageBox.Show("Se notificó al representante sobre la denegación del trámite al correo a: " + email + ".", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            TramiteLandingCard obtieneTram = new TramiteLandingCard();     //obtenemos los landingC asociados al trámite padre(virtual)
                            // sIdDependencia and sNumeroTramitePa identify the parent. Its counts
                            // of landing cards, finished procedures and approved procedures decide
                            // its outcome.
                            obtieneTram = Globales.ServicioRemoto.LeerTramiteLandingCard(sIdDependencia.Trim(), sNumeroTramitePa);

                            if (obtieneTram != null)
                            {
                                // Example: nCantLC 3, nCantTramiteFinalizado 3 and
                                // nCantTramiteApro 1 close the parent as "A". Counts of 3, 3 and 0
                                // close it as "D". With 3 cards and only 2 finished, the parent
                                // stays open.
                                if (obtieneTram.nCantLC == obtieneTram.nCantTramiteFinalizado) //Si todos los tramites estan finalizados
                                {
                                    if (obtieneTram.nCantTramiteApro > 0) //si hay tramites aprobados
                                    {
                                        LandingCard LC2 = new LandingCard
                                        {
                                            sNumeroTramite = obtieneTram.sNumeroTramite, //Numero de tramitre PADRE
                                            sEstado = "A" //aprobado
                                        };

                                        // A zero result only shows a message; the child's denial
                                        // already stored stays as it is.
                                        int resultado2 = Globales.ServicioRemoto.TramiteInmCulminarTramiteLandingCard2(LC2);

                                        if (resultado2 == 0)
                                        {
                                            MessageBox.Show("El Trámite General no se culminó con éxito", "Información",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        }
                                    }
                                    else
                                    {   //si no hay aprobados, se deniega directamente.
                                        LandingCard LC3 = new LandingCard
                                        {
                                            sNumeroTramite = obtieneTram.sNumeroTramite, //Numero de tramitre PADRE
                                            sEstado = "D" //denegado
                                        };

                                        int resultado3 = Globales.ServicioRemoto.TramiteInmCulminarTramiteLandingCard2(LC3);

                                        if (resultado3 == 0)
                                        {
                                            MessageBox.Show("El Trámite General no se culminó con éxito", "Información",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        }
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        MessageBox.Show("El Trámite no fue Denegado con éxito", "Información",
                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is shown. Steps completed before the failure, such as
                // the child denial or the email, remain as they were.
                MessageBox.Show("Ocurrio un problema: " + ex.ToString(), "Información",
                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Loads the stored document rows for the procedure, or creates them first when none exist.
        /// </summary>
        private void btnValidarDocumentos_Click(object sender, EventArgs e)
        {
            CargarDatosDoc();

        }

        /// <summary>
        /// Builds the list of rows that are ticked (bValidado) but not yet bSubsanado and sends it
        /// to ValidarDocumentoSub with 1. It proceeds only when every pending row is ticked.
        /// Example: 5 rows with 2 subsanado leaves cantidader 3, so 3 ticked rows are sent, while 2
        /// ticked rows bring the no-selection message.
        /// </summary>
        private void btnRegistrarValiDoc_Click(object sender, EventArgs e)
        {
            List<DocumentoSubsanar> ListarDocumentos = new List<DocumentoSubsanar>();

            int filasSub = 0;
            // A null current cell is taken to mean the grid has nothing loaded, so the lists are
            // not examined.
            if (dgvDocumentos.CurrentCell != null)
            {
                for (int i = 0; i < ListarDocPrincipal.Count; i++)
                {
                    if (ListarDocPrincipal[i].bValidado)
                    {
                        if (!ListarDocPrincipal[i].bSubsanado)
                        {
                            ListarDocumentos.Add(ListarDocPrincipal[i]);
                        }
                    }

                    // Subsanado rows are counted whether or not they are ticked, and they are
                    // never sent.
                    if (ListarDocPrincipal[i].bSubsanado)
                    {
                        filasSub += 1;
                    }

                }
            }
            else
            {
                MessageBox.Show("No se encontró archivo asociado.", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // When every row is already subsanado there is nothing to register, so the button is
            // disabled without a message.
            if (ListarDocPrincipal.Count == filasSub)
            {
                btnRegistrarValiDoc.Enabled = false;
                return;
            }

            // cantidad de documentos marcados como erroneos
            if (ListarDocumentos.Count == 0)
            {
                MessageBox.Show("No ha seleccionado ningun registro.", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //cantida de documentos a registrar como erroneos, de todos los registrados
            int cantidader = ListarDocPrincipal.Count - filasSub;
            // The same message as the empty case appears when only some of the pending rows are
            // ticked.
            if (ListarDocumentos.Count != cantidader)
            {
                MessageBox.Show("No ha seleccionado ningun registro.", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int resultado = 0;
            resultado = Globales.ServicioRemoto.ValidarDocumentoSub(ListarDocumentos, 1);
            // On success the grid is rebound from the service and the documents group is disabled
            // against further edits. On failure only the validate button is re-enabled.
            if (resultado > 0)
            {
                btnValidarDocumentos.Enabled = false;
                List<DocumentoSubsanar> ListarDocumentos1 = Globales.ServicioRemoto.ListarDocumentosSub(this.ctlTramite.Text);
                dgvDocumentos.AutoGenerateColumns = false;
                dgvDocumentos.DataSource = ListarDocumentos1;

                gbxDocumentos.Enabled = false;

                MessageBox.Show("Se registra correctamente.", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                btnValidarDocumentos.Enabled = true;
            }
        }
        /// <summary>
        /// If the service already holds document rows for the number in ctlTramite, they are bound
        /// and the method stops. Otherwise one DocumentoSubsanar is built per requirement
        /// attachment of TripulantePacificoRQ, the set is registered, and the stored rows are read
        /// back. In both bound paths, ListarDocPrincipal and the grid's DataSource are the same
        /// list object, so item changes show in both.
        /// </summary>
        private void CargarDatosDoc()
        {
            if (this.ctlTramite.Text.Equals(""))
            {
                MessageBox.Show("El número de trámite se encuentra vacía.", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            List<DocumentoSubsanar> ListarDocumentos = Globales.ServicioRemoto.ListarDocumentosSub(this.ctlTramite.Text);

            // An empty list is treated as documents never registered for this procedure, which
            // leads to creating them below.
            if (ListarDocumentos.Count == 0)
            {
                // Rows are looked up by the ctlTramite text, but attachments are read by
                // TripulantePacificoRQ.sNumeroTramite, so both must refer to the same procedure.
                ListarDocReq = Globales.ServicioRemoto.DocuAdjuntoListPorNroTramiteLinea(TripulantePacificoRQ.sNumeroTramite);
            }
            else
            {
                dgvDocumentos.AutoGenerateColumns = false;
                dgvDocumentos.DataSource = ListarDocumentos;
                ListarDocPrincipal = ListarDocumentos;
                btnValidarDocumentos.Enabled = false;
                btnRegistrarValiDoc.Enabled = true;

                return;
            }

            if (ListarDocReq.Count > 0)
            {
                DocumentoSubsanar docSub = null;
                List<DocumentoSubsanar> listarDocSub = new List<DocumentoSubsanar>();
                foreach (DocumentoAdjunto obj in ListarDocReq)
                {
                    docSub = new DocumentoSubsanar();
                    docSub.sNumeroTramite = TripulantePacificoRQ.sNumeroTramite;
                    docSub.IdRequisito = obj.IdRequisito;
                    // Every generated row starts with the same observation text and the
                    // attachment's file bytes, and bValidado is left at its default.
                    docSub.sObservacion = "SE REGISTRA CORRECTAMENTE";
                    docSub.xArchivoSustento = obj.ArchivoDoc;

                    listarDocSub.Add(docSub);
                }

                if (listarDocSub.Count > 0)
                {
                    int resultado = 0;
                    resultado = Globales.ServicioRemoto.RegistrarDocumentoSub(listarDocSub);
                    // A positive count means the rows were stored. They are read back so the grid
                    // holds the service's version, and registering is enabled.
                    if (resultado > 0)
                    {
                        btnValidarDocumentos.Enabled = false;
                        List<DocumentoSubsanar> ListarDocumentos2 = Globales.ServicioRemoto.ListarDocumentosSub(this.ctlTramite.Text);
                        dgvDocumentos.AutoGenerateColumns = false;
                        dgvDocumentos.DataSource = ListarDocumentos2;
                        ListarDocPrincipal = ListarDocumentos2;
                        btnValidarDocumentos.Enabled = false;
                        btnRegistrarValiDoc.Enabled = true;
                    }
                    else
                    {
                        btnValidarDocumentos.Enabled = true;
                    }
                }

            }
            else
            {
                MessageBox.Show("No se encontró documentos para validar.", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Acts on the column of the current cell. Column 4 opens the row's file through
        /// MostrarPDF, and column 5 toggles its validated mark through CargaDocumentosMarcados.
        /// Column 7 opens FrmSubSanacionAlertas with nOpcion 1 and reloads the rows when the dialog
        /// reports xTipo 1.
        /// </summary>
        private void dgvDocumentos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvDocumentos.CurrentCell != null)
            {
                // RowIndex -1 is the header row, so clicks there are ignored in every branch.
                if (Convert.ToInt32(dgvDocumentos.CurrentCell.ColumnIndex) == 4 && e.RowIndex != -1)
                {
                    int nIndice = dgvDocumentos.CurrentCell.RowIndex;
                    DataGridViewRow fila = dgvDocumentos.Rows[e.RowIndex];
                    // DataBoundItem is the DocumentoSubsanar from the bound list, so the file
                    // bytes come from what the service returned.
                    DocumentoSubsanar obj = (DocumentoSubsanar)fila.DataBoundItem;

                    if (obj.xArchivoSustento != null)
                    {
                        MostrarPDF(obj.xArchivoSustento);
                    }
                    else
                    {
                        MessageBox.Show("No se encontró archivo asociado.", "Mensaje",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    if (Convert.ToInt32(dgvDocumentos.CurrentCell.ColumnIndex) == 5 && e.RowIndex != -1)
                    {
                        if (dgvDocumentos.RowCount > 0)
                        {
                            int indiceFilaSeleccionada = e.RowIndex;

                            CargaDocumentosMarcados(indiceFilaSeleccionada);

                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(dgvDocumentos.CurrentCell.ColumnIndex) == 7 && e.RowIndex != -1)
                        {
                            int nIndice = dgvDocumentos.CurrentCell.RowIndex;
                            DataGridViewRow fila = dgvDocumentos.Rows[e.RowIndex];
                            DocumentoSubsanar obj = (DocumentoSubsanar)fila.DataBoundItem;
                            FrmSubSanacionAlertas frmSubSanar = new FrmSubSanacionAlertas(TripulantePacificoRQ, obj);
                            frmSubSanar.nOpcion = 1;
                            frmSubSanar.ShowDialog();

                            if (frmSubSanar.xTipo == 1) //cargamos los documentos pq se registraron con exito.
                            {
                                // The old list is emptied and the grid unbound before the freshly
                                // read list is bound and becomes ListarDocPrincipal.
                                ListarDocPrincipal.Clear();
                                this.dgvDocumentos.DataSource = null;
                                List<DocumentoSubsanar> ListarDocumentos = Globales.ServicioRemoto.ListarDocumentosSub(this.ctlTramite.Text);
                                dgvDocumentos.AutoGenerateColumns = false;
                                dgvDocumentos.DataSource = ListarDocumentos;
                                ListarDocPrincipal = ListarDocumentos;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Flips the dgvbValidado cell of the clicked row and sets the same value on the
        /// ListarDocPrincipal item with the matching IdRequisito. Removing and re-inserting at
        /// index i keeps that item's position. Example: clicking an unticked row whose IdRequisito
        /// sits at index 2 sets the cell to true and ListarDocPrincipal[2].bValidado to true. With
        /// duplicate IdRequisito values, only the first match is updated.
        /// </summary>
        private void CargaDocumentosMarcados(int indiceFilaSeleccionada)
        {
            // The cell's current value decides the direction: false becomes true, and otherwise it
            // becomes false.
            if ((Boolean)dgvDocumentos.Rows[indiceFilaSeleccionada].Cells["dgvbValidado"].Value == false)
            {
                DocumentoSubsanar objDoc = (DocumentoSubsanar)dgvDocumentos.Rows[indiceFilaSeleccionada].DataBoundItem;
                dgvDocumentos.Rows[indiceFilaSeleccionada].Cells["dgvbValidado"].Value = true;

                for (int i = 0; i < ListarDocPrincipal.Count; i++)
                {
                    if (ListarDocPrincipal[i].IdRequisito == objDoc.IdRequisito)
                    {
                        var element = ListarDocPrincipal.FirstOrDefault(elem => elem.IdRequisito == objDoc.IdRequisito);
                        element.bValidado = true;
                        ListarDocPrincipal.Remove(element);
                        ListarDocPrincipal.Insert(i, element);
                        break;
                    }
                }
            }
            else
            {
                DocumentoSubsanar objDoc = (DocumentoSubsanar)dgvDocumentos.Rows[indiceFilaSeleccionada].DataBoundItem;
                dgvDocumentos.Rows[indiceFilaSeleccionada].Cells["dgvbValidado"].Value = false;

                for (int i = 0; i < ListarDocPrincipal.Count; i++)
                {
                    if (ListarDocPrincipal[i].IdRequisito == objDoc.IdRequisito)
                    {
                        var element = ListarDocPrincipal.FirstOrDefault(elem => elem.IdRequisito == objDoc.IdRequisito);
                        element.bValidado = false;
                        ListarDocPrincipal.Remove(element);
                        ListarDocPrincipal.Insert(i, element);
                        break;
                    }
                }
            }
        }

        #region ALERTAS

        private void btnVerificarAlertas_Click(object sender, EventArgs e)
        {
            CargarDatosUsuario();
        }
        /// <summary>
        /// Builds a login request from the session's station data and the current user. It also
        /// builds a person query from TripulantePacificoRQ with process 4 and control type "E", and
        /// sends both through AlertaRqRest. Alerts from the first data entry with ids 1, 2, 3, 8 or
        /// 9 are stored with state "SIN", and dgvAlertas is rebound.
        /// </summary>
        private void CargarDatosUsuario()
        {
            List<WsScmRqResponseProceso> _listaAlerta = new List<WsScmRqResponseProceso>();

            LoginRequest _loginRequest = new LoginRequest();
            _loginRequest.estacion = new estacion();
            _loginRequest.estacion.sDireccionIp = Globales.ServicioRemoto.ObtenerSesionActual().IPAddress;
            _loginRequest.estacion.sDireccionMac = Globales.ServicioRemoto.ObtenerSesionActual().MacAddress;
            _loginRequest.estacion.sNombrePc = Globales.ServicioRemoto.ObtenerSesionActual().NombreEstacion;
            _loginRequest.estacion.sDominio = Globales.EstacionActual.Dominio;
            _loginRequest.estacion.sSerieHdd = Globales.EstacionActual.SerieHdd;
            _loginRequest.estacion.sSistemaOperativo = Environment.OSVersion.VersionString;
            _loginRequest.modulo = new modulo();
            _loginRequest.modulo.sModulo = "SCM";
            _loginRequest.modulo.sModulosPermiso = new string[] { "SCM" };

            // The password sent is the value CriptarOutHashBytes returns for Globales.HashBytes2,
            // not a field typed on this form.
            _loginRequest.password = Globales.ServicioRemoto.CriptarOutHashBytes(Globales.HashBytes2);

            _loginRequest.username = Globales.UsuarioActual.Login;

            string SerializeLoginOutput = Newtonsoft.Json.JsonConvert.SerializeObject(_loginRequest);

            rqRequest _rqRequest = new rqRequest();
            _rqRequest.nIdProceso = 4;
            _rqRequest.sTipoControlMigratorio = "E"; //INGRESO
            _rqRequest.persona = new persona();
            _rqRequest.persona.dFechaNacimiento = TripulantePacificoRQ.dFechaNacimiento;
            _rqRequest.persona.sCorreoElectronico = TripulantePacificoRQ.sCorreo;
            _rqRequest.persona.sIdDocumento = TripulantePacificoRQ.sIdDocumento;
            _rqRequest.persona.sNumeroDocumento = TripulantePacificoRQ.sNumeroDocumento;
            _rqRequest.persona.sIdEstadoCivil = TripulantePacificoRQ.sIdEstadoCivil;
            // Birth country, nationality and residence all take sIdPaisNacionalidad.
            _rqRequest.persona.sIdPaisNacimiento = TripulantePacificoRQ.sIdPaisNacionalidad;
            _rqRequest.persona.sIdPaisNacionalidad = TripulantePacificoRQ.sIdPaisNacionalidad;
            _rqRequest.persona.sIdPaisResidencia = TripulantePacificoRQ.sIdPaisNacionalidad;
            _rqRequest.persona.sIdPersona = TripulantePacificoRQ.uIdTripulante.ToString();
            _rqRequest.persona.sIdProfesion = "910";
            _rqRequest.persona.sPaterno = TripulantePacificoRQ.sPaterno;
            _rqRequest.persona.sMaterno = TripulantePacificoRQ.sMaterno;
            _rqRequest.persona.sNombres = TripulantePacificoRQ.sNombre;
            _rqRequest.persona.sSexo = TripulantePacificoRQ.sSexo;
            string SerializeRequestPerOutput = Newtonsoft.Json.JsonConvert.SerializeObject(_rqRequest);
            WsScmRqResponse obj;
            try
            {
                // Connection and HTTP errors thrown by DoRequest land here, and the method stops
                // after showing the message.
                obj = AlertaRqRest(SerializeLoginOutput, SerializeRequestPerOutput);
            }
            catch (Exception ex)
            {   //no se conecto con el servicio
                MessageBox.Show("Error: " + ex.Message, "Alerta",
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Any codigo other than "200" shows the response's mensaje and stops. With "200", only
            // the first entry's listaAlertas is used.
            if (obj.codigo == "200") //Se encontraron alertas
            {
                if (obj.data.Count > 0)
                {
                    foreach (WsScmRqResponseData item in obj.data)
                    {
                        _listaAlerta = item.listaAlertas;
                        break;
                    }
                }
            }
            else
            {   //no se conecto con el servicio, se tiene que observar el log
                MessageBox.Show("Error: " + obj.mensaje, "Alerta",
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (_listaAlerta.Count > 0)
            {
                // ListEnt is cleared so alerts from an earlier run in this form are not sent
                // again.
                ListEnt.Clear();
                AlertaTramite alt = null;
                foreach (WsScmRqResponseProceso item in _listaAlerta)
                {
                    // Alerts with other ids are dropped. If none match, nothing is saved and no
                    // message is shown.
                    if (item.nIdAlerta == 1 || item.nIdAlerta == 2 || item.nIdAlerta == 3 || item.nIdAlerta == 9 || item.nIdAlerta == 8)
                    {
                        alt = new AlertaTramite();
                        alt.sNumeroTramite = TripulantePacificoRQ.sNumeroTramite;
                        alt.nIdAlerta = item.nIdAlerta;
                        alt.sCodigoMensajeAlerta = item.sCodigoMensajeAlerta;
                        alt.sMensajeAlerta = item.sMensajeAlerta;
                        alt.sTipoRestriccion = item.sTipoRestriccion;
                        alt.sObservacion = "CONSULTADO POR EL SERVICIO";
                        alt.sEstadoSub = "SIN";
                        alt.xArchivoSustento = null;

                        ListEnt.Add(alt);
                    }

                }

                if (ListEnt.Count > 0)
                {
                    int resultado = 0;
                    resultado = Globales.ServicioRemoto.RegistrarAlertaTramite(ListEnt);

                    if (resultado > 0)
                    {
                        MessageBox.Show("Se Registro Correctamente las Alertas", "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Disabling the verify button keeps the alerts from being registered twice
                        // from this form.
                        HabilitarBotonesAlerta();
                        List<AlertaTramite> ListarAlerta = Globales.ServicioRemoto.ListarAlertasTramite(this.ctlTramite.Text);
                        dgvAlertas.AutoGenerateColumns = false;
                        dgvAlertas.DataSource = ListarAlerta;
                    }
                    else
                    {
                        MessageBox.Show("No se Registro Correctamente las Alertas", "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("No se encontraron Alertas para el tripulante", "Alerta",
                         MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Reads both service URLs from the parameters INM_URL_ALERTLOG and INM_URL_ALERTCON, then
        /// posts the login. Only when the login's codigo is "200" is the query posted, carrying the
        /// Authorization header the login reply set. Otherwise a newly constructed WsScmRqResponse
        /// is returned. authorizationHeader starts empty, so the login goes out without that
        /// header.
        /// </summary>
        private WsScmRqResponse AlertaRqRest(String SerializeLoginOutput, String SerializeRequestPerOutput)
        {
            String URL_ALERT_LOG_SERVICE = Globales.ServicioRemoto.ParametroLeerUnParam("INM_URL_ALERTLOG");
            String URL_ALERT_CONSULTA = Globales.ServicioRemoto.ParametroLeerUnParam("INM_URL_ALERTCON");

            WsScmRqResponse rs = new WsScmRqResponse();
            String authorizationHeader = "";
            var responseLogin = DoRequest<WsScmLoginResponse>(URL_ALERT_LOG_SERVICE, SerializeLoginOutput, ref authorizationHeader);

            if (responseLogin.codigo != "200") //error en el login
            {
                return rs;
            }

            //realizar solicitud
            rs = DoRequest<WsScmRqResponse>(URL_ALERT_CONSULTA, SerializeRequestPerOutput, ref authorizationHeader);
            return rs;
        }
        /// <summary>
        /// POSTs the request text as UTF-8 JSON and adds the Authorization header when the ref
        /// value is non-empty. The response body is deserialized into T with Newtonsoft.Json. A
        /// non-empty Authorization header in the reply is written back through the ref parameter,
        /// which is how the login token reaches the second call. HttpWebRequest raises a
        /// WebException for error status codes, and it is rethrown to the caller.
        /// </summary>
        private T DoRequest<T>(string url, string request, ref string authorizationHeader)
        {
            try
            {
                const string content_type = "application/json";

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create
                    (new Uri(url));

                if (authorizationHeader != "")//solicitud
                {
                    req.Headers["Authorization"] = authorizationHeader;//entidad login
                }

                req.Method = "POST";

                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(request);

                req.ContentType = content_type;
                // ContentLength must be the byte count, not the character count; for example "ñ"
                // is one character but two UTF-8 bytes.
                req.ContentLength = bytes.Length;

                Stream requestStream = req.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();

                var resp = req.GetResponse();

                //capturando el resultado de la consulta JSON
                requestStream = resp.GetResponseStream();
                StreamReader myReader = new StreamReader(requestStream);
                string respuesta = myReader.ReadToEnd();
                //conversion del JSON al Objeto en c#
                T objT = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(respuesta);

                //cerrar el stream
                myReader.Close();
                requestStream.Close();

                // An absent or empty header leaves the caller's value unchanged.
                string authorization_header = resp.Headers["Authorization"];

                if (authorization_header != null && authorization_header != "")
                {
                    authorizationHeader = authorization_header; //login
                }

                resp.Close();

                return objT;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        private void HabilitarBotonesAlerta()
        {
            btnVerificarAlertas.Enabled = false;
        }

        /// <summary>
        /// A click in column 5 reads the stored alert through ListarUnoAlertasTramite and opens
        /// FrmSubSanacionAlertas, except in four cases: message code "00"; alert 1 when nationality
        /// is not "MEX"; alert 2 when it is not "COL"; and both stored and grid rows already
        /// "SUBSANADO". Only the last case shows a message. If no stored alert comes back, the
        /// dialog still opens. When the dialog reports xTipo 1, the alerts are reloaded.
        /// </summary>
        private void dgvAlertas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvAlertas.CurrentCell != null)
            {
                if (Convert.ToInt32(dgvAlertas.CurrentCell.ColumnIndex) == 5 && e.RowIndex != -1)
                {
                    int nIndice = dgvAlertas.CurrentCell.RowIndex;
                    DataGridViewRow fila = dgvAlertas.Rows[e.RowIndex];
                    AlertaTramite obj = (AlertaTramite)fila.DataBoundItem;
                    AlertaTramite objBD = Globales.ServicioRemoto.ListarUnoAlertasTramite(obj);

                    if (objBD != null && objBD.sCodigoMensajeAlerta == "00") //no tiene alertas
                    {
                        return;
                    }
                    if( TripulantePacificoRQ.sIdPaisNacionalidad != "MEX" && objBD != null && objBD.nIdAlerta == 1)
                    {
                        return ;
                    }
                    if (TripulantePacificoRQ.sIdPaisNacionalidad != "COL" && objBD != null && objBD.nIdAlerta == 2)
                    {
                        return;
                    }
                    if (objBD != null)
                    {
                        if (objBD.sEstadoSub == "SUBSANADO" && obj.sEstadoSub == "SUBSANADO")
                        {
                            MessageBox.Show("Usted ya subsano la alerta.", "Alerta",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    FrmSubSanacionAlertas frmSubSanar = new FrmSubSanacionAlertas(TripulantePacificoRQ, obj);
                    frmSubSanar.ShowDialog();

                    if (frmSubSanar.xTipo == 1) //cargamos las alertas pq se registraron con exito.
                    {
                        this.dgvAlertas.DataSource = null;
                        List<AlertaTramite> ListarAlerta = Globales.ServicioRemoto.ListarAlertasTramite(this.ctlTramite.Text);
                        dgvAlertas.AutoGenerateColumns = false;
                        dgvAlertas.DataSource = ListarAlerta;
                    }
                }
            }
        }
        #endregion

        #region OTROS_EVENTOS
        /// <summary>
        /// Opens the biometric capture dialog for the procedure in ctlTramite. When it reports
        /// nRespuesta 1, the procedure is reread with its images, the count is shown as n/12, and
        /// the first face image of type "F" with data goes into ctlFoto.
        /// </summary>
        private void btnCapturaBiometria_Click(object sender, EventArgs e)
        {
            //Capturar Biometria
            FrmBiometriaPT frmBiometria = new FrmBiometriaPT(false, this.ctlTramite.Text);
            frmBiometria.ShowDialog();

            if (frmBiometria.nRespuesta == 1)
            {
                m_tramite = Globales.ServicioRemoto.TramiteInmLeerTri(this.ctlTramite.Text, true);

                if (m_tramite.ImagenesTri.Count > 0)
                {
                    this.lblCantImag.Text = m_tramite.ImagenesTri.Count + "/12";
                    foreach (ImagenTripulante imgTri in m_tramite.ImagenesTri)
                    {
                        //Foto Rostro
                        if (imgTri.Tipo == "F" && imgTri.Imagen != null)
                        {
                            MemoryStream fotoRostro = new MemoryStream(imgTri.Imagen);
                            // Image.FromStream needs its stream open for the image's lifetime, so
                            // the MemoryStream is not disposed here.
                            this.ctlFoto.Image = Image.FromStream(fotoRostro);
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        private void rdbEstadoPendiente_CheckedChanged(object sender, EventArgs e)
        {
            CambioValorFiltro();
        }

        private void rdbEstadoFinalizado_CheckedChanged(object sender, EventArgs e)
        {
            CambioValorFiltro();
        }

        private void rdbEstadoTodos_CheckedChanged(object sender, EventArgs e)
        {
            CambioValorFiltro();
        }
        /// <summary>
        /// Maps the radio buttons to xTipo: pending gives 2, finalized 3, and any other case 4. The
        /// three CheckedChanged handlers also fire for the button being unchecked, but the last
        /// call leaves the value of the checked one.
        /// </summary>
        private void CambioValorFiltro()
        {
            if (this.rdbEstadoPendiente.Checked)
            {
                xTipo = 2;
            }
            else if (this.rdbEstadoFinalizado.Checked)
            {
                xTipo = 3;
            }
            else
            {
                xTipo = 4;
            }
        }
        /// <summary>
        /// Only a procedure in state "A" gets its stored file, read by origin dependency and number
        /// and shown through MostrarPDF. A missing record and a record without file bytes give the
        /// same message.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (m_tramiteInm != null)
            {
                if (m_tramiteInm.EstadoActual == "A")
                {
                    ArchivoTramite archivoTramite = Globales.ServicioRemoto.LeerTramiteMantArchivoTramite(m_tramiteInm.IdDepOrigen.Trim(), m_tramiteInm.NumeroTramite);

                    if (archivoTramite != null)
                    {
                        if (archivoTramite.xArchivo != null)
                        {
                            MostrarPDF(archivoTramite.xArchivo);
                        }
                        else
                        {
                            MessageBox.Show("No se encontró el archivo.", "Información",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se encontró el archivo.", "Información",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("El Trámite no se encuentra Aprobado.", "Información",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("No existe el trámite.", "Información",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}
