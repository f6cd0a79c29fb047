// FrmPersona's fields, constructor, load and save.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmPersona : Form
    {
        private Peruano m_peruano;
        /// <summary>
        /// This is the same object as m_peruano, so changes made through either field land on the
        /// one record that cmdAceptar_Click saves.
        /// </summary>
        private Persona m_persona;
        private EstadosForm m_modo;
        // Passed by the callers and kept as given: (peruano, 2, modo, false, IdTramite, 1).
        private int m_tipo;
        private bool m_opcion;
        private int m_idTramite;
        private int m_origen;

        private int m_consultareniec = 0;
        private bool m_menorreniec = false;
        private PersonaOblevanPas m_personareniec = null;
        private int lnpasoreniec = 1;
        private bool m_inactivarDocumentos = false;
        /// <summary>
        /// The last document added by AgregarDoc.
        /// </summary>
        private DocPersona m_docPersona;

        // ONPE debt lookup of a DNI ("ONPEDEUDA" = "1" turns it on).
        private string m_onpedeuda = "";
        private string m_dniparametro = "";
        private int m_deuda = 0;
        /// <summary>
        /// AgregarDoc stores this value, cast to int, in the person's deuda. Until something
        /// changes it, a DNI added gets the number of SinRespuesta.
        /// </summary>
        private RespuestaONPEPERSONA Resp = RespuestaONPEPERSONA.SinRespuesta;
        private RespuestaONPE estadoonpe;
        private RespuestaONPE estadoonpeRetorno;
        private string cdni = "";
        private string cnom = "";
        private string HTML = "";
        private string cerror = "";
        private string m_sNombres = "";
        private string sNombres = "";

        private Color m_FormularioF001Color = Color.Empty;
        private bool m_FormularioF001MostrarCodigoBarra = true;
        private bool m_ImprimirFormularioF001Auto = false;
        private TramitePas m_tramitePasEditado = null;

        public FrmPersona(Peruano peruano, int tipo, EstadosForm modo, bool opcion, int idTramite, int origen)
        {
            InitializeComponent();
            // A null peruano is replaced by a blank one, so the form can also create a new person.
            m_peruano = peruano ?? new Peruano();
            m_persona = m_peruano;
            m_modo = modo;
            m_tipo = tipo;
            m_opcion = opcion;
            m_idTramite = idTramite;
            m_origen = origen;
            // This is read once per form, through the remote service, before Load runs.
            m_onpedeuda = Globales.ServicioRemoto.ParametroLeerUnParam("ONPEDEUDA");
        }

        public Color FormularioF001Color
        {
            get { return m_FormularioF001Color; }
            set { m_FormularioF001Color = value; }
        }

        public bool ImprimirFormularioF001Auto
        {
            get { return m_ImprimirFormularioF001Auto; }
            set { m_ImprimirFormularioF001Auto = value; }
        }

        public TramitePas TramitePasEditado
        {
            get { return m_tramitePasEditado; }
            set { m_tramitePasEditado = value; }
        }

        private void FrmPersona_Load(object sender, EventArgs e)
        {
            // Only active document types are offered. When the person has no document type, "DNI"
            // is preselected.
            List<Documento> documentos = new List<Documento>(Globales.DocumentoMaestro.Values).FindAll(d => d.Activo);
            ctlTipoDocumento.DataSource = documentos;
            ctlTipoDocumento.DisplayMember = "IdDocumento";
            ctlTipoDocumento.ValueMember = "IdDocumento";
            ctlTipoDocumento.SelectedValue = string.IsNullOrEmpty(m_peruano.IdDocumento) ? "DNI" : m_peruano.IdDocumento;

            ctlApellidoPaterno.Text = m_persona.ApellidoPaterno;
            ctlApellidoMaterno.Text = m_persona.ApellidoMaterno;
            ctlNombres.Text = m_persona.Nombre;
            // DateTime.MinValue means no birth date, so the field is left blank.
            if (m_persona.FechaNacimiento != DateTime.MinValue)
                ctlFechaNacimiento.Text = m_persona.FechaNacimiento.ToShortDateString();
            // Index 0 is MASCULINO and index 1 is FEMENINO, matching the item order in
            // InitializeComponent. Any other value leaves the selection empty, which
            // cmdAceptar_Click rejects.
            ctlSexo.SelectedIndex = m_persona.Sexo == "M" ? 0 : m_persona.Sexo == "F" ? 1 : -1;
            ctlNombrePadre.Text = m_peruano.NombrePadre;
            ctlNombreMadre.Text = m_peruano.NombreMadre;
            ctlObservaciones.Text = m_persona.Observaciones;
            Ubigeo ubigeo;
            if (m_peruano.IdUbigeoNacimiento != null && Globales.UbigeoMaestro.TryGetValue(m_peruano.IdUbigeoNacimiento, out ubigeo))
                ctlLugarNacimientoDescripcion.Text = ubigeo.Nombre;
            // The domicile description is filled only when still empty, so text placed earlier
            // through the internal ctlUbigeoDomicilioDescripcion field is kept.
            if (ctlUbigeoDomicilioDescripcion.Text == "" && m_peruano.IdUbigeoDomicilio != null && Globales.UbigeoMaestro.TryGetValue(m_peruano.IdUbigeoDomicilio, out ubigeo))
                ctlUbigeoDomicilioDescripcion.Text = ubigeo.Nombre;

            // The list is copied, so rows added or removed in the grid reach m_persona.DocPersona
            // only when cmdAceptar_Click rebuilds it. The DocPersona objects themselves are
            // shared. A person with no documents but a NumeroDoc gets one row built from the main
            // document.
            List<DocPersona> docs = m_persona.DocPersona != null ? new List<DocPersona>(m_persona.DocPersona) : new List<DocPersona>();
            if (docs.Count == 0 && !string.IsNullOrEmpty(m_peruano.NumeroDoc))
                docs.Add(new DocPersona(m_persona.IdPersona, m_peruano.IdDocumento, m_peruano.NumeroDoc, true));
            docPersonaBindingSource.DataSource = docs;
            asignardni();

            // Only Agregar and Modificar edit; any other mode shows the data.
            bool lectura = m_modo != EstadosForm.Agregar && m_modo != EstadosForm.Modificar;
            // Only direct children of panDatos are changed. Fila puts every input there, and
            // TextBoxBase also covers the masked date box.
            foreach (Control c in panDatos.Controls)
            {
                // Cancelar stays enabled so a view-only form can still be closed.
                if (c is TextBoxBase) ((TextBoxBase)c).ReadOnly = lectura;
                else if ((c is ComboBox || c is Button) && c != cmdCancelar) c.Enabled = !lectura;
            }
            ctlDocumentosDataGridView.ReadOnly = lectura;
            cmdAceptar.Visible = !lectura;
            // This runs after the loop, so the OBLEVAN button depends only on whether
            // m_personareniec is set, even when the form is read-only.
            cmdreniec.Enabled = m_personareniec != null;
        }

        /// <summary>
        /// Adds the typed document to the person's documents; for a DNI the ONPE answer is kept in
        /// the person's deuda (same numbers as RespuestaONPEPERSONA).
        /// </summary>
        private void AgregarDoc()
        {
            // Nothing is added when no type is selected or the number is blank.
            if (ctlTipoDocumento.SelectedValue == null || ctlNumeroDocumento.Text.Trim() == "") return;
            m_docPersona = new DocPersona(m_persona.IdPersona, ctlTipoDocumento.SelectedValue.ToString(), ctlNumeroDocumento.Text.Trim(), true);
            m_docPersona.DescDocumento = Globales.DocumentoMaestro[m_docPersona.IdDocumento].Descripcion;
            docPersonaBindingSource.Add(m_docPersona);
            // Only a DNI row copies the current Resp into the person's deuda.
            if (m_docPersona.IdDocumento == "DNI")
                m_persona.deuda = (int)Resp;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            DateTime fechaNacimiento;
            // Only the paternal surname and the given names are required. Each failed check shows
            // a message and returns, leaving the form open and nothing saved.
            if (ctlApellidoPaterno.Text.Trim() == "" || ctlNombres.Text.Trim() == "")
            {
                MessageBox.Show("Registre los Apellidos y Nombres de la Persona", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // TryParse uses the current culture. A date with unfilled mask positions fails here.
            if (!DateTime.TryParse(ctlFechaNacimiento.Text, out fechaNacimiento))
            {
                MessageBox.Show("Fecha de Nacimiento Inválida", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlFechaNacimiento.Focus();
                return;
            }
            if (ctlSexo.SelectedIndex < 0)
            {
                MessageBox.Show("Seleccione el Sexo", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlSexo.Focus();
                return;
            }
            try
            {
                m_persona.ApellidoPaterno = ctlApellidoPaterno.Text.Trim().ToUpper();
                m_persona.ApellidoMaterno = ctlApellidoMaterno.Text.Trim().ToUpper();
                m_persona.Nombre = ctlNombres.Text.Trim().ToUpper();
                m_persona.FechaNacimiento = fechaNacimiento;
                m_persona.Sexo = ctlSexo.SelectedIndex == 0 ? "M" : "F";
                // Unlike the names, the observations are kept exactly as typed.
                m_persona.Observaciones = ctlObservaciones.Text;
                m_persona.Activo = true;
                // The nationality defaults to "PER" only when none is set.
                if (string.IsNullOrEmpty(m_persona.IdPaisNacionalidad)) m_persona.IdPaisNacionalidad = "PER";
                m_peruano.NombrePadre = ctlNombrePadre.Text.Trim().ToUpper();
                m_peruano.NombreMadre = ctlNombreMadre.Text.Trim().ToUpper();

                List<DocPersona> docs = new List<DocPersona>();
                // The list is rebuilt in grid order, so rows added by AgregarDoc are included.
                foreach (DocPersona doc in docPersonaBindingSource)
                    docs.Add(doc);
                m_persona.DocPersona = docs;
                // The first row becomes the main document only when the person has none; an
                // existing main document is never replaced.
                if (docs.Count > 0 && string.IsNullOrEmpty(m_peruano.NumeroDoc))
                {
                    m_peruano.IdDocumento = docs[0].IdDocumento;
                    m_peruano.NumeroDoc = docs[0].Numero;
                }

                // Saving and the optional print run before DialogResult is set, so if either
                // throws, the form stays open and the exception goes to SimException.LanzarError.
                Globales.ServicioRemoto.PeruanoMantenimientoOBLEVAN(m_peruano, m_persona);

                if (m_ImprimirFormularioF001Auto && m_tramitePasEditado != null)
                    ImprimirFormulario(m_tramitePasEditado);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form. As the CancelButton, this button also
            // answers Escape.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
