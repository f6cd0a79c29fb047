/*
 * User control that keeps three pieces of state: the loaded procedure, its person and that
 * person's Extranjero record. It shows the person in read-only boxes. The person changes in two
 * ways, CargarDatosPersona and the Asociar button; both read Persona and Extranjero from the
 * remote service and raise UsuarioCambiado. Only the button honours the handler's cancel flag and
 * writes the association to the server. Host screens set the buttons through HabilitaAsocBen and
 * ActivarControlesporEstado and reset the stored state through InicializarVariablesBeneficiario.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Beneficiary panel of the procedure screens: shows the person of the loaded procedure
    /// (names, document, nationality, age) and lets the user associate another person to it.
    /// The host screen hears TramiteCargado when a procedure is loaded and UsuarioCambiado when
    /// the beneficiary changes.
    /// </summary>
    public partial class UserBeneficiario : UserControl
    {
        public delegate void CargaTramiteInm(object sender, TramiteInm tramiteInm);
        /// <summary>
        /// Handlers get the candidate person and its Extranjero before the change. Setting Cancelar
        /// to true stops an association made with the Asociar button, while CargarDatosPersona
        /// never reads the flag.
        /// </summary>
        public delegate void CambiarUsuario(object sender, Persona persona, Extranjero extranjero, ref bool Cancelar);

        public event CargaTramiteInm TramiteCargado;
        public event CambiarUsuario UsuarioCambiado;

        private TramiteInm m_tramiteInm;
        private Persona m_persona;
        private Extranjero m_extranjero;
        private EtapaTramiteInm m_etapa;

        public UserBeneficiario()
        {
            InitializeComponent();
        }

        public TramiteInm TramiteInm
        {
            get { return m_tramiteInm; }
            set { m_tramiteInm = value; }
        }

        /// <summary>
        /// Setting this property replaces the person but refreshes neither the boxes nor the Ver
        /// Datos button; CargarDatosBeneficiario redraws the boxes.
        /// </summary>
        public Persona Persona
        {
            get { return m_persona; }
            set { m_persona = value; }
        }

        /// <summary>
        /// When true, associating a new person adds it to the procedure without first unlinking the
        /// current one.
        /// </summary>
        public bool PersonaMultiple { get; set; }

        public TipoTramiteIMN TipoTramite { get; set; }

        /// <summary>Loads the beneficiary of the procedure and tells the host screen.</summary>
        public void CargarDatosPersona(TramiteInm tramiteInm)
        {
            m_tramiteInm = tramiteInm;
            // The person is read first: the host's TramiteCargado handler validates it.
            bool sinPersona = tramiteInm == null || tramiteInm.IdPersona == Guid.Empty;
            // When PersonaLeer yields null, m_extranjero is left null instead of being read, and
            // the boxes end up blank.
            m_persona = sinPersona ? null : Globales.ServicioRemoto.PersonaLeer(tramiteInm.IdPersona);
            m_extranjero = m_persona == null ? null : Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
            if (TramiteCargado != null)
                TramiteCargado(this, tramiteInm);
            // With no procedure or an empty IdPersona, the boxes are cleared and UsuarioCambiado
            // is not raised; m_persona is already null here.
            if (sinPersona)
            {
                LimpiarControlBeneficiario();
                return;
            }
            CargarDatosBeneficiario();
            if (m_persona != null && UsuarioCambiado != null)
            {
                // The handler runs after the boxes are filled, so it sees the panel already
                // showing the new person.
                bool cancelar = false;
                UsuarioCambiado(this, m_persona, m_extranjero, ref cancelar);
            }
        }

        /// <summary>Shows the current person's data in the panel.</summary>
        public void CargarDatosBeneficiario()
        {
            LimpiarControlBeneficiario();
            if (m_persona == null)
                return;
            // The surnames are joined with a space and only the ends are trimmed, so a missing
            // maternal surname gives "PEREZ" rather than "PEREZ ".
            ctlApellidos.Text = (m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno).Trim();
            ctlNombres.Text = m_persona.Nombre;
            ctlSexo.Text = m_persona.Sexo;
            ctlNacionalidad.Text = m_persona.IdPaisNacionalidad;
            ctlDocumento.Text = m_persona.NumDocViaje;
            ctlFechaNacimiento.Text = m_persona.FechaNacimiento.ToString("dd/MM/yyyy");
            DateTime hoy = DateTime.Today;
            // Age is the year difference, minus one when this year's birthday is still ahead. With
            // today in March and a birth in June 24 years back, edad starts at 24 and drops to 23.
            // A birth on 29 February is compared with 28 February in common years, so it counts
            // the new year from 1 March.
            int edad = hoy.Year - m_persona.FechaNacimiento.Year;
            if (m_persona.FechaNacimiento.Date > hoy.AddYears(-edad))
                edad--;
            ctlEdad.Text = edad.ToString();
        }

        /// <summary>The stage the host screen is on; the panel is read-only once it is closed.</summary>
        public void CargarEtapa(EtapaTramiteInm etapaActual)
        {
            m_etapa = etapaActual;
        }

        /// <summary>A person is loaded and the foreigner record exists.</summary>
        public bool ValidarPersona()
        {
            // Returns false with the message exactly when m_persona is null; m_extranjero is not
            // consulted.
            if (m_persona == null)
            {
                MessageBox.Show("Debe asociar un beneficiario al trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        public void HabilitaAsocBen(bool estado)
        {
            // Sets the Asociar button directly, unlike ActivarControlesporEstado, which also
            // requires a loaded procedure.
            cmdAsociar.Enabled = estado;
        }

        public void ActivarControlesporEstado(bool estado)
        {
            cmdAsociar.Enabled = estado && m_tramiteInm != null;
            // Ver Datos follows only whether a person is loaded, whatever estado is passed.
            cmdVerPersona.Enabled = m_persona != null;
        }

        public void LimpiarControlBeneficiario()
        {
            // Clears only the text; the stored procedure, person and button states are kept.
            ctlApellidos.Text = "";
            ctlNombres.Text = "";
            ctlSexo.Text = "";
            ctlNacionalidad.Text = "";
            ctlDocumento.Text = "";
            ctlFechaNacimiento.Text = "";
            ctlEdad.Text = "";
        }

        public void InicializarVariablesBeneficiario()
        {
            // Resets state only: the boxes keep their text, the buttons keep their state and event
            // subscriptions stay attached.
            m_tramiteInm = null;
            m_persona = null;
            m_extranjero = null;
            m_etapa = null;
            PersonaMultiple = false;
        }

        private void cmdAsociar_Click(object sender, EventArgs e)
        {
            FrmExtranjeroBuscar frm = new FrmExtranjeroBuscar(EstadosForm.Seleccionar);
            // Nothing changes when the search dialog is cancelled or returns no selection.
            if (frm.ShowDialog() != DialogResult.OK || frm.Resultado == null)
                return;
            Persona persona = Globales.ServicioRemoto.PersonaLeer(frm.Resultado.IdPersona);
            // The person is re-read by the id of the search result. A null PersonaLeer result
            // throws at persona.IdPersona before any handler runs.
            Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(persona.IdPersona);
            bool cancelar = false;
            if (UsuarioCambiado != null)
                UsuarioCambiado(this, persona, extranjero, ref cancelar);
            // The veto is checked before any server call, so a cancelled change leaves both the
            // server and the panel untouched.
            if (cancelar)
                return;
            if (m_tramiteInm != null)
            {
                // Unlinking must use the old m_persona, so it runs before m_persona is replaced
                // below. The new person is then linked as a one-element list.
                if (m_persona != null && !PersonaMultiple)
                    Globales.ServicioRemoto.TramiteInmDesasociarPersona(m_persona.IdPersona, m_tramiteInm.NumeroTramite);
                List<Persona> personas = new List<Persona>();
                personas.Add(persona);
                Globales.ServicioRemoto.TramiteInmAsociarPersona(personas, m_tramiteInm, Globales.DependenciaConfigurada, "");
                // The procedure object is updated locally so that a later CargarDatosPersona reads
                // the new person. Without a procedure, only the panel state changes.
                m_tramiteInm.IdPersona = persona.IdPersona;
            }
            m_persona = persona;
            m_extranjero = extranjero;
            CargarDatosBeneficiario();
            cmdVerPersona.Enabled = true;
        }

        private void cmdVerPersona_Click(object sender, EventArgs e)
        {
            if (m_persona == null)
                return;
            FrmExtranjero frm = new FrmExtranjero(m_persona, EstadosForm.Explorar);
            frm.ShowDialog();
        }
    }
}
