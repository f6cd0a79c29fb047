using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    // Fields and the case loader the file viewer's handlers share.
    public partial class FrmVisualizarExpediente
    {
        private List<ExpedienteRevisor> m_ExpedientesRev;
        private ExpedienteRevisor m_expediente;
        private ExpedienteRevisor list_ExpedienteRevisor;
        private List<ExpedienteRevisorDetalle> m_ListaRequsitos = new List<ExpedienteRevisorDetalle>();
        private List<EtapaTramiteInm> m_listaEtapaTramite;
        private EtapaTramiteInm etapa_actual;
        private TramiteInm tramiteInm;
        private Persona obj_person;
        private Permiso m_permiso;
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        /// <summary>Supplementary PTP information as a PDF, built once per loaded case.</summary>
        private byte[] oInformacionComplementariaPTP;
        private int dgwRequisitoTramite_filaSeleccionada;
        private bool bAntecedentePenal;
        /// <summary>True when the case's requirements were filed as a digital file.</summary>
        private bool bEsAgVirtual;
        private bool bPaso;
        private bool bSeCargoDocumento;
        private bool chkDiscapacitado;
        private bool ckbMercosur;

        /// <summary>
        /// Shows the first reviewer record of the case: the applicant and the requirements grid,
        /// and loads the current stage.
        /// </summary>
        private void CargarTramite()
        {
            try
            {
                m_expediente = m_ExpedientesRev[0];
                lblCalMigSolicitada.Text = m_expediente.CalidadMigratoria;

                obj_person = Globales.ServicioRemoto.PersonaLeer(m_expediente.uIdPersona);
                if (obj_person != null)
                {
                    lblApellido.Text = obj_person.ApellidoPaterno;
                    lblNombre.Text = obj_person.Nombre;
                    lblNacionalidad.Text = Globales.PaisMaestro[obj_person.IdPaisNacionalidad].Nacionalidad;
                    lblCalMig.Text = Globales.CalidadMigratoriaMaestro[obj_person.IdCalidad].Descripcion;
                }
                else
                {
                    lblApellido.Text = "";
                    lblNombre.Text = "";
                    lblNacionalidad.Text = "";
                    lblCalMig.Text = "";
                }

                // The verification menu is offered only for a case whose file has digital
                // documents.
                Expediente expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramiteSimple(m_expediente.sNumeroTramite);
                List<DetalleExpediente> detalle = expediente != null ? Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(expediente.NumeroExpediente) : null;
                bEsAgVirtual = detalle != null && detalle.Count > 0;

                m_ListaRequsitos = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(m_expediente.nIdverifExp);
                dgwRequisitoTramite.DataSource = m_ListaRequsitos;
                bAntecedentePenal = false;
                FormatearRequisitoTramite();
                cargar_etapa_actual();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
