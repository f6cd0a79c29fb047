/*
 * Opens detail views for single requirements of the visa procedure selected in the reviewer form,
 * marks procedures that need correction, and shows history and pending-alert notices. Several
 * helpers take a requirement detail id, fetch its metadata through Globales.ServicioRemoto, and
 * open a modal dialog or report only when that metadata exists. The representative lookups also
 * read the procedure stage for adding a representative, keyed by the procedure number of the
 * grid's current row. The grid click handlers store the current row in the shared m_expediente
 * field before they open viewers. Shown starts the pending-alert check, and DataBindingComplete
 * colors rows after each binding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Entidad.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRevisorTramiteVisa : Form
    {
        /// <summary>
        /// Reads sTextoDeclaracion from the metadata as the text of a Guid that identifies an
        /// Agregado. The text is trimmed and parsed, and the Guid constructor throws a
        /// FormatException if it is not in a Guid format. FrmRegAgregado opens only when the lookup
        /// returns a record.
        /// </summary>
        private void MostrarDNIoCE( int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData parametroMetaDataDetalle = Globales.ServicioRemoto.MostrarDetalleMetaData( nIdDetRequisito );
            // Nothing is shown when the metadata is missing, when its id is not positive, or when
            // the declaration text is empty.
            if( parametroMetaDataDetalle != null && parametroMetaDataDetalle.nidDetalleMetadata > 0 && parametroMetaDataDetalle.nidDetalleMetadata != null && !string.IsNullOrEmpty( parametroMetaDataDetalle.sTextoDeclaracion ) )
            {
               ExpedienteRevisor expedinteActual = ( ExpedienteRevisor )dgwTramitesAsignados.CurrentRow.DataBoundItem;
               Agregado agregadoleido = Globales.ServicioRemoto.AgregadoLeer(new Guid(parametroMetaDataDetalle.sTextoDeclaracion.Trim()));
                if(agregadoleido != null)
                {
                   FrmRegAgregado frm = new FrmRegAgregado(agregadoleido, true, "FrmRevisorTramiteVisa");
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Shows the declared text inside a fixed informational sentence. It uses the same gate as
        /// MostrarDNIoCE, so an empty declaration shows nothing.
        /// </summary>
        private void MostrarDeclaracionJurada(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData parametroMetaDataDetalle = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            if (parametroMetaDataDetalle != null && parametroMetaDataDetalle.nidDetalleMetadata > 0 && parametroMetaDataDetalle.nidDetalleMetadata != null && !string.IsNullOrEmpty(parametroMetaDataDetalle.sTextoDeclaracion))
            {
                MessageBox.Show("Quien suscribe(representante legal que lo contrata) " + parametroMetaDataDetalle.sTextoDeclaracion + " es generente general", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds the activities declaration report and opens it in a preview with the device
        /// selection visible, owned by this form. Unlike the other gates, this one does not check
        /// the declaration text, so an empty text still produces the report.
        /// </summary>
        private void MostrarUltimaActividad(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData parametroMetaDataDetalle = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            if (parametroMetaDataDetalle != null && parametroMetaDataDetalle.nidDetalleMetadata > 0 && parametroMetaDataDetalle.nidDetalleMetadata != null)
            {
              Reportes.rptDeclaracionActividades frmReporte = new Reportes.rptDeclaracionActividades();
                // sActividad is the profession description found in Globales.ProfesionMaestro by
                // the metadata's sIdProfesion. sDetActividad is the declaration text as stored.
                frmReporte.SetParameterValue("sActividad", Globales.ProfesionMaestro[parametroMetaDataDetalle.sIdProfesion].Descripcion);
                frmReporte.SetParameterValue("sDetActividad", parametroMetaDataDetalle.sTextoDeclaracion);
                Impresion.Preliminar(new ParametrosDevice { MostrarDevice = true }, frmReporte, this);
            }
        }

        
        /// <summary>
        /// The metadata only decides whether the lookup runs. The representative itself comes from
        /// the AgregarRepresentante stage of the procedure in the selected row, not from the
        /// metadata.
        /// </summary>
        private void MostrarRepresentanteLegal(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData oEntidadSolicitudMetaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            if (oEntidadSolicitudMetaData != null && oEntidadSolicitudMetaData.nidDetalleMetadata > 0 && oEntidadSolicitudMetaData.nidDetalleMetadata != null && dgwTramitesAsignados.CurrentRow != null)
            {
               ExpedienteRevisor expedinete = ( ExpedienteRevisor ) dgwTramitesAsignados.CurrentRow.DataBoundItem;
               EtapaTramiteInm etapaTramite = Globales.ServicioRemoto.EtapaTramiteInmLeer(expedinete.sNumeroTramite, ( int ) EtapaTramiteInm.EnumEtapaTramiteInm.AgregarRepresentante );
               Agregado conseguirAgregado = Globales.ServicioRemoto.AgregadoLeer(etapaTramite.IdRepresentante);
                if (conseguirAgregado != null)
                {
                    // The relationship is read separately, for this representative and this
                    // procedure, and copied onto the record before the dialog opens.
                    conseguirAgregado.sVinculo = Globales.ServicioRemoto.AgregadoLeerVinculo(etapaTramite.IdRepresentante, expedinete.sNumeroTramite).sVinculo;
                   FrmRegAgregado frm = new FrmRegAgregado(conseguirAgregado, true, "FrmRevisorTramiteVisa");
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Passes only the requirement id. The dialog is modal, so control returns here only after
        /// the reviewer closes it.
        /// </summary>
        private void MostrarTrabajadorDependiente(int nIdDetRequisito)
        {
           FrmTrabajadorDependiente oFrmTrabajadorDependiente = new FrmTrabajadorDependiente( nIdDetRequisito );
            oFrmTrabajadorDependiente.ShowDialog();
        }

        /// <summary>
        /// Passes only the requirement id and blocks until the modal dialog closes.
        /// </summary>
        private void MostrarTrabajadorIndependiente(int nIdDetRequisito)
        {
           FrmTrabajadorIndependiente oFrmTrabajadorIndependiente = new FrmTrabajadorIndependiente( nIdDetRequisito );
            oFrmTrabajadorIndependiente.ShowDialog();
        }

        private void MostrarAntecedentesPenales(int nIdDetRequisito)
        {
            // Besides the requirement id, passes the procedure number currently shown in
            // lblNroTramite, trimmed.
            FrmAntecedentesPenales oFrmAntecedentesPenales = new FrmAntecedentesPenales(nIdDetRequisito, lblNroTramite.Text.Trim());
            oFrmAntecedentesPenales.ShowDialog();
        }

        /// <summary>
        /// Passes only the requirement id and blocks until the modal dialog closes.
        /// </summary>
        private void MostrarDatosContrato(int nIdDetRequisito)
        {
           FrmDatosContratoTrabajo frm = new FrmDatosContratoTrabajo( nIdDetRequisito );
            frm.ShowDialog();
        }

        /// <summary>
        /// Runs the same lookup as MostrarRepresentanteLegal but returns the record instead of
        /// showing it. It never returns null. It returns a blank Agregado when the metadata is
        /// missing or no row is current, and a new Agregado with an empty sVinculo when the
        /// representative is not found.
        /// </summary>
        private Agregado ConseguirRepresentante(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData oEntidadSolicitudMetaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            if (oEntidadSolicitudMetaData != null && oEntidadSolicitudMetaData.nidDetalleMetadata > 0 && oEntidadSolicitudMetaData.nidDetalleMetadata != null && dgwTramitesAsignados.CurrentRow != null)
            {
               ExpedienteRevisor expedinete = ( ExpedienteRevisor ) dgwTramitesAsignados.CurrentRow.DataBoundItem;
               EtapaTramiteInm etapaTramite = Globales.ServicioRemoto.EtapaTramiteInmLeer(expedinete.sNumeroTramite, ( int ) EtapaTramiteInm.EnumEtapaTramiteInm.AgregarRepresentante );
               Agregado conseguirAgregado = Globales.ServicioRemoto.AgregadoLeer(etapaTramite.IdRepresentante);
                if (conseguirAgregado != null)
                {
                    conseguirAgregado.sVinculo = Globales.ServicioRemoto.AgregadoLeerVinculo(etapaTramite.IdRepresentante, expedinete.sNumeroTramite).sVinculo;
                }
                else
                {
                    conseguirAgregado = new Agregado();
                    conseguirAgregado.sVinculo = "";
                }
                return conseguirAgregado;
            }
            else
            {
                return new Agregado();
            }
        }

        private void smi_agregar_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor covers the whole dialog. The finally block restores the default
                // cursor even when an error is raised.
                this.Cursor = Cursors.WaitCursor;
                FrmTramiteSubsanaReq frm = new FrmTramiteSubsanaReq(m_expediente.sNumeroTramite);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Calling the current-cell handler with null arguments reloads the selected
                    // row's detail, so the corrected requirement appears. This happens only when
                    // the dialog returns OK.
                    dgwTramitesAsignados_CurrentCellChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure is passed to SimException.LanzarError instead of escaping the click
                // handler.
                SimException.LanzarError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Makes one remote call per bound row, so binding n rows costs n round trips. Rows whose
        /// procedure has correction status turn orange, and the other rows keep their default
        /// color.
        /// </summary>
        private void dgwTramitesAsignados_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow fila in dgwTramitesAsignados.Rows)
            {
               ExpedienteRevisor expediente = ( ExpedienteRevisor ) fila.DataBoundItem;

                if (Globales.ServicioRemoto.TramiteValidarEstatusSubsanacion(expediente.sNumeroTramite))
                {
                    fila.DefaultCellStyle.BackColor = Color.Orange;
                }
            }
        }
        /// <summary>
        /// Procedures from dependencies "26", "27" or "112" return true early when they are dated
        /// on or after the cutoff, have at least one detail, and have state "P". Every other case
        /// goes through the later checks. Before the cutoff it returns false. If details exist, the
        /// first detail's IdSesion must equal the constant. Finally the state must be "P". Example:
        /// dependency "10", dated after the cutoff, first detail IdSesion 9977726, state "P" gives
        /// true, and the same procedure in state "A" gives false. With no details the session check
        /// is skipped.
        /// </summary>
        private bool ValidarTramiteSubsanar(string numeroTramite)
        {
           // DateTime.Parse reads this text in the current culture's date format.
           DateTime FechaLimiteValidacion = DateTime.Parse("03/06/2020");
           Tramite tramite = Globales.ServicioRemoto.TramiteLeer(numeroTramite);
           TramiteInm TramiteInm = Globales.ServicioRemoto.TramiteInmLeer(numeroTramite, false);
            int IdSesion = 9977726; //ID solicitud tramite: visa ejecutivo
           Expediente datosExp = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(tramite.NumeroTramite);
           List<DetalleExpediente> datosDetExp = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(datosExp.NumeroExpediente);
            if (tramite.IdDependencia.Trim() == "26" || tramite.IdDependencia.Trim() == "27" || tramite.IdDependencia.Trim() == "112")
            {
                if (tramite.FechaHora.CompareTo(FechaLimiteValidacion) >= 0 && datosDetExp != null && datosDetExp.Count > 0 && TramiteInm.EstadoActual.Equals("P"))
                {
                    return true;
                }
            }
            if (tramite.FechaHora.CompareTo(FechaLimiteValidacion) < 0)
            {
                return false;
            }
            if (datosDetExp != null && datosDetExp.Count > 0)
            {
               // Only the first detail of the file is compared. Any later details do not affect
               // the result.
               int datosDet = datosDetExp[0].IdSesion;
                if (IdSesion != datosDet)
                {
                    return false;
                }
            }
            if (!TramiteInm.EstadoActual.Equals("P"))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs only while DenegTram is 0 and the selected procedure is an extension-based visa
        /// grant. It lists every procedure of the same person. On the first one in state "D", it
        /// shows FrmPersonAlerta once with the whole list and stops looking.
        /// </summary>
        private void validarNombresViajeroTramite()
        {
            if (DenegTram == 0 && m_expediente.nIdTipoTramite == ( int ) TipoTramite.EnumTipoTramite.OtorgamientoVisadoPorProrroga )
            {
               Persona datosPersonaTramite;
               List<TramiteInm> ListaTramitesIgualNombresViajero = null;
                datosPersonaTramite = Globales.ServicioRemoto.PersonaLeer(m_expediente.uIdPersona);
                ListaTramitesIgualNombresViajero = Globales.ServicioRemoto.TramiteInmListarPorPersona(datosPersonaTramite.IdPersona);

                if (ListaTramitesIgualNombresViajero != null && ListaTramitesIgualNombresViajero.Count > 0)
                {
                    foreach (TramiteInm trami in ListaTramitesIgualNombresViajero)
                    {
                        if (trami.EstadoActual == "D")
                        {
                           FrmPersonAlerta _frm = new FrmPersonAlerta(ListaTramitesIgualNombresViajero, datosPersonaTramite);
                            _frm.ShowDialog();
                            break;
                        }
                    }
                    // The counter rises whenever the list is non-empty, even when no alert was
                    // shown, so later calls skip the check while it stays above 0. An empty list
                    // leaves it at 0, so the check runs again next time.
                    DenegTram = DenegTram + 1;
                }
            }
        }

        private void btnVerHistorialAntece_Click(object sender, EventArgs e)
        {
            this.ListarHistorialExtranjeAnte();
        }

        /// <summary>
        /// Requires at least one row in the grid. If the form's persona field is null, the remote
        /// history read is skipped and a new blank Persona is checked instead.
        /// </summary>
        private void ListarHistorialExtranjeAnte()
        {
            if (this.dgwTramitesAsignados.Rows.Count == 0)
            {
                MessageBox.Show("No existe ningún registro.\r\nBúsque y seleccione un registro continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.dgwTramitesAsignados.SelectedRows == null)
            {
                MessageBox.Show("No existe ningún registro.\r\nBúsque y seleccione un registro continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ExpedienteRevisor expendienteRevisor = (ExpedienteRevisor)this.dgwTramitesAsignados.CurrentRow.DataBoundItem;
            Persona persona = new Persona();
            if (this.persona != null)
            {
                persona = Globales.ServicioRemoto.PersonaLeerAnteceLeer(expendienteRevisor.uIdPersona);
            }
            if (persona.IdPersona.ToString() != "00000000-0000-0000-0000-000000000000")
            {
                int nreferencia = 0;
                // Opens the blocked/unblocked foreigner list for this person with reference 0,
                // then returns so the no-history warning is not shown.
                FrmListarExtranjeroBloqDes frm = new FrmListarExtranjeroBloqDes(persona, nreferencia);
                frm.ShowDialog();

                return;
            }
            MessageBox.Show("La persona no cuenta con historial.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Acts only on clicks in column index 19 of a data row, since header clicks report
        /// RowIndex -1.
        /// </summary>
        private void dgwTramitesAsignados_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgwTramitesAsignados.CurrentCell != null && dgwTramitesAsignados.CurrentCell.RowIndex >= 0)
            {
                if (Convert.ToInt32(dgwTramitesAsignados.CurrentCell.ColumnIndex) == 19 && e.RowIndex != -1)
                {
                    // Storing the row in m_expediente makes it the expediente that the other
                    // handlers of this form work on.
                    m_expediente = (ExpedienteRevisor)dgwTramitesAsignados.CurrentRow.DataBoundItem;
                    if (m_expediente.sNumeroTramite != null)
                    {
                        FrmVisualizadorRequisitoExpedienteVisa verHistSubsanacion = new FrmVisualizadorRequisitoExpedienteVisa(m_expediente.sNumeroTramite);
                        // The viewer's result changes nothing here. Whether it returns OK or not,
                        // the method ends without refreshing the grid.
                        if (verHistSubsanacion.ShowDialog() == DialogResult.OK)
                        {
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se encontró archivo asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }



            }
        }

        /// <summary>
        /// Opens the same requirement viewer as the column click. After the viewer closes, it
        /// always reruns BuscarTramitePorFecha to refresh the grid, whatever the dialog returned.
        /// </summary>
        private void button1_Click_3(object sender, EventArgs e)
        {
            if (dgwTramitesAsignados.CurrentCell != null && dgwTramitesAsignados.CurrentCell.RowIndex >= 0)
            {
                m_expediente = (ExpedienteRevisor)dgwTramitesAsignados.CurrentRow.DataBoundItem;
                if (m_expediente.sNumeroTramite != null)
                {
                    FrmVisualizadorRequisitoExpedienteVisa verHistSubsanacion = new FrmVisualizadorRequisitoExpedienteVisa(m_expediente.sNumeroTramite);
                    verHistSubsanacion.ShowDialog();
                    this.BuscarTramitePorFecha();
                } else {
                    MessageBox.Show("No se encontró archivo asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                
            }




        }

        private void FrmRevisorTramiteVisa_Shown(object sender, EventArgs e)
        {
            // Running from Shown means the alert message boxes appear over the visible form rather
            // than before it is displayed.
            this.ValidarTramitesPorAlerta();
        }

        /// <summary>
        /// Queries observed procedures for the current operator with fixed filters xTipo 3 and
        /// nTipoTramite 55 and no date filters. With one result, a warning appears only if its
        /// state is "PENDIENTE". With several results, the pending numbers are joined with ", "
        /// into a single message. For example, pending A, B and C give "A, B, C".
        /// </summary>
        private void ValidarTramitesPorAlerta()
        {
            List<TramiteObservadosDnv> listaTramiteObsDnv = new List<TramiteObservadosDnv>();
            listaTramiteObsDnv = Globales.ServicioRemoto.ListarTramiteObservadosDnv(new TramiteObservadosDnv() { xTipo = 3, dFechHabilitaSub = null, dFechSubReevalua = null, nTipoTramite = 55, nIdOperdadorInm = Globales.UsuarioActual.IdOperador });
            if (listaTramiteObsDnv.Count > 0)
            {
                string tramitesObs = "";
                if (listaTramiteObsDnv.Count == 1)
                {
                    if (listaTramiteObsDnv[0].sEstadoSub == "PENDIENTE")
                    {
                        MessageBox.Show("El expediente " + listaTramiteObsDnv[0].sNumeroTramite + ", registran alertas en el SIM-DNV, realice la subsanación a través del módulo de revisión correspondiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    for (int i = 0; i < listaTramiteObsDnv.Count; i++)
                    {
                        if (listaTramiteObsDnv[i].sEstadoSub == "PENDIENTE")
                        {
                            // The separator is left off only when the pending item is the last
                            // element of the list.
                            if (i == listaTramiteObsDnv.Count - 1)
                            {
                                tramitesObs += listaTramiteObsDnv[i].sNumeroTramite;
                            }
                            else
                            {
                                tramitesObs = tramitesObs + listaTramiteObsDnv[i].sNumeroTramite + ", ";
                            }
                        }
                    }
                    MessageBox.Show("Los expedientes " + tramitesObs + ", registran alertas en el SIM-DNV, realice la subsanación a través del módulo de revisión correspondiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, when disposing is true.
            // The base Form then releases its own resources in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
