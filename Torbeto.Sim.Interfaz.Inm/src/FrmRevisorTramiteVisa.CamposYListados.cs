/*
 * Keeps the reviewer screen's shared state and the path that fills it. On load, the area combo is
 * bound, overdue cases are denied and the date search runs. The loaded cases in m_ExpedientesRev
 * are then shown through one of three radio-button filters, and each filter rebinds the grid and
 * updates the count label. Moving the grid's current cell loads that case into m_expediente, along
 * with its applicant, requirements and stage, which the form's other handlers read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    // Fields and handlers the visa reviewer screen's code shares: constructor, load, case list,
    // area list and list filters.
    public partial class FrmRevisorTramiteVisa
    {
        public FrmRevisorTramiteVisa()
        {
            InitializeComponent();
        }

        private List<ExpedienteRevisor> m_ExpedientesRev = new List<ExpedienteRevisor>();
        /// <summary>
        /// Subset built by FindAll. It is a new list on each filter, holding the same case objects
        /// as m_ExpedientesRev.
        /// </summary>
        private List<ExpedienteRevisor> m_ExpedientesRevAlt = new List<ExpedienteRevisor>();
        /// <summary>
        /// Case under the grid's current row. It stays null until the first cell change, and the
        /// background-check, report and Mercosur code read it.
        /// </summary>
        private ExpedienteRevisor m_expediente;
        private List<ExpedienteRevisorDetalle> m_ListaRequsitos = new List<ExpedienteRevisorDetalle>();
        private List<EtapaTramiteInm> m_listaEtapaTramite;
        /// <summary>
        /// Stage of the selected case. consultarAntecedentesInm sends its IdEtapa with every query.
        /// </summary>
        private EtapaTramiteInm etapaActual;
        private DocumentoOficial m_DocumentoOficios;
        private DocumentoOficial m_DocumentoResolucion;
        private List<CalidadMigratoria> m_Lista_Interpol;
        private object n_organigrama;
        private Persona obj_person;
        private Persona persona;
        /// <summary>
        /// One report document is reused for every preview, and each preview gives it a new data
        /// source.
        /// </summary>
        private RptAntecedentes rptAntecedentes = new RptAntecedentes();
        private string _estado;
        private string _sObservacion;
        private bool _bDiaAumentado;
        private bool bAntecedentePenal;
        private int nIdEstadoCertiAntePenal;
        private int nIdRequisitoInvalido;
        private int idRowRevisor;
        private int DenegTram;
        private int FilaSeleccioanda;

        private void FrmRevisorTramiteVisa_Load(object sender, EventArgs e)
        {
            ListarOrganigrama();
            // Cases whose correction deadline passed are denied when the reviewer opens the screen.
            DenegarExpVencPlazoLimSubsa();
            BuscarTramitePorFecha();
        }

        /// <summary>
        /// Shows the loaded cases under the filter chosen with the radio buttons.
        /// </summary>
        private void ListarTramitesParaVerificador()
        {
            // A null list becomes empty, so the filter handlers below can call FindAll and Count
            // without failing.
            if (m_ExpedientesRev == null)
                m_ExpedientesRev = new List<ExpedienteRevisor>();
            // The handlers ignore sender and e, so null is passed. When neither of the first two
            // buttons is checked, all cases are shown.
            if (rbFaltanRevisar.Checked)
                rbFaltanRevisar_CheckedChanged(null, null);
            else if (rb.Checked)
                rb_CheckedChanged(null, null);
            else
                rbTodos_CheckedChanged(null, null);
        }

        /// <summary>
        /// Loads the selected case: its window data, applicant, requirements and current stage,
        /// which the action buttons read.
        /// </summary>
        private void dgwTramitesAsignados_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null while the grid is empty, and the previously loaded case then
                // stays in place.
                if (dgwTramitesAsignados.CurrentRow == null)
                    return;
                m_expediente = (ExpedienteRevisor)dgwTramitesAsignados.CurrentRow.DataBoundItem;
                txtobsTramite.Text = m_expediente.sObservacion;
                ckderivado.Checked = m_expediente.bDerivado;
                lblNroTramite.Text = m_expediente.sNumeroTramite;
                lblTram2.Text = lblNroTramite.Text;
                _estado = m_expediente.sEstado;
                txtObsVentanilla.Text = m_expediente.SObservadoVent;
                txtObserOtros.Text = m_expediente.sObservacionOtro;

                // If one of these remote reads throws, the catch runs after the window fields
                // above were already filled from the new case. The screen can then show the new
                // case while persona and the requirements still hold the previous one.
                obj_person = Globales.ServicioRemoto.PersonaLeer(m_expediente.uIdPersona);
                persona = obj_person;
                m_ListaRequsitos = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(m_expediente.nIdverifExp);
                // The criminal-record certificate state and its flag start cleared for each case.
                nIdEstadoCertiAntePenal = 0;
                bAntecedentePenal = false;
                etapaActual = EtapaActual(m_expediente.sNumeroTramite);

                // Reset on every case change; the registration runs the check.
                DenegTram = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ListarOrganigrama()
        {
            // Items are shown by Descripcion and selected by CodigoArea, so the returned area
            // objects must expose both properties.
            n_organigrama = Globales.ServicioRemoto.AreaTorbetoListarOrdenado();
            cboderivado.DataSource = n_organigrama;
            cboderivado.DisplayMember = "Descripcion";
            cboderivado.ValueMember = "CodigoArea";
        }

        private void rbFaltanRevisar_CheckedChanged(object sender, EventArgs e)
        {
            MemberMatch<ExpedienteRevisor> xMatch = new MemberMatch<ExpedienteRevisor>();
            xMatch.FindClasses.Add(new FindClass("bCompletado", false, TipoComparacion.Igual));
            m_ExpedientesRevAlt = m_ExpedientesRev.FindAll(xMatch.Match);
            dgwTramitesAsignados.DataSource = m_ExpedientesRevAlt;
            lblnumTramite.Text = m_ExpedientesRevAlt.Count.ToString();
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            MemberMatch<ExpedienteRevisor> xMatch = new MemberMatch<ExpedienteRevisor>();
            xMatch.FindClasses.Add(new FindClass("bCompletado", true, TipoComparacion.Igual));
            m_ExpedientesRevAlt = m_ExpedientesRev.FindAll(xMatch.Match);
            dgwTramitesAsignados.DataSource = m_ExpedientesRevAlt;
            lblnumTramite.Text = m_ExpedientesRevAlt.Count.ToString();
        }

        private void rbTodos_CheckedChanged(object sender, EventArgs e)
        {
            // Binds the master list itself rather than a filtered copy.
            dgwTramitesAsignados.DataSource = m_ExpedientesRev;
            lblnumTramite.Text = m_ExpedientesRev.Count.ToString();
        }

    }
}
