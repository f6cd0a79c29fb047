/*
 * Declares the controls and working state of a Windows Forms dialog, and releases its component
 * container when the dialog is disposed. The controls include a tab page, group boxes of labels,
 * masked date fields, text fields and buttons, plus a beneficiary grid with text, check box and
 * image columns. The other fields hold domain objects, person lists, movement records, report
 * instances and flags, which other members of the partial class assign and read. Dispose is the
 * only method here: it frees the container and then lets Form finish its own cleanup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using System.Web.Services.Protocols;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using System.Net.Mail;
using System.Web.Services;
using iTextSharp.text;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmOficio : Form
    {
        /// <summary>
        /// Container owned by the form; Dispose frees it together with every component it holds.
        /// </summary>
        private IContainer components;
        private BindingSource personaBindingSource;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private CheckBox ctlEstado2;
        private Label label3;
        private GroupBox grbDependencia;
        private Label label24;
        private Label label23;
        private Label lblCodDependencia;
        private Label lblDependencia;
        private Button cmdCerrar;
        private Button cmdGrabar;
        private GroupBox grbDatosVisa;
        private Comun.Combox ctltiempo;
        /// <summary>
        /// Public rather than private, unlike most controls here, so code outside the form can read
        /// or set this date field directly.
        /// </summary>
        public Comun.MaskedTexto mkdFechaAprobacion;
        private Label ctlDuracion;
        private Label ctlConsulado;
        private Label ctlCodConsulado;
        private Label ctlTipoVisa;
        private Label label15;
        private Label label11;
        private Label label10;
        private Label label8;
        private GroupBox grbDatosBenef;
        private Label ctlNacionalidad;
        private Label ctlPasaporte;
        private Label CtlCalmig;
        private Label ctlCodNacionalidad;
        private Label ctlCodCalmig;
        private Label label20;
        private Label label17;
        private Label label9;
        private Label ctlNombres;
        private Label label7;
        private GroupBox grbDatosGenerales;
        /// <summary>
        /// Also public, like the approval date field, so both date fields in this group can be
        /// reached from outside the form.
        /// </summary>
        public Comun.MaskedTexto mkdFechaEnvio;
        public Comun.MaskedTexto mkdFechaEmision;
        private Comun.Texto ctlNroTramite;
        private Comun.Texto ctlAsunto;
        private Comun.Texto ctlDestinatario;
        private Comun.Texto ctlNroOficio;
        private Label label22;
        private Label label21;
        private Label label4;
        private Label label5;
        private Label lblDesTramite;
        private Label label2;
        private Label label1;
        private Button cmdVistaPrevia;
        /// <summary>
        /// Its column fields follow and cover three kinds: text, check box and image.
        /// </summary>
        private DataGridView GridBeneficiario;
        private Label lblMensaje;
        private DataGridViewTextBoxColumn Beneficiario;
        private DataGridViewTextBoxColumn Nacionalidad;
        private DataGridViewTextBoxColumn IdCalidad;
        private DataGridViewTextBoxColumn IdPaisNacionalidad;
        private DataGridViewTextBoxColumn IdPersona;
        private DataGridViewTextBoxColumn ApellidoPaterno;
        private DataGridViewTextBoxColumn ApellidoMaterno;
        private DataGridViewTextBoxColumn Nombre;
        private DataGridViewTextBoxColumn idEstadoCivilDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ultimoPasaporteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idProfesionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numDocIdentidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPersonaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocViajeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPaisNacionalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numDocViajeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn enElPaisDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn permanenciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ultimoIngresoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sexoDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn descripcionSexoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn codAnteriorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn apellidoMaternoDataGridViewTextBoxColumn;
        private DataGridViewImageColumn huellaDataGridViewImageColumn;
        private DataGridViewTextBoxColumn fechaNacimientoDataGridViewTextBoxColumn;
        private DataGridViewImageColumn firmaDataGridViewImageColumn;
        private DataGridViewTextBoxColumn idPaisResidenciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pasaporteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocIdentidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idCalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idPaisNacimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn apellidoPaternoDataGridViewTextBoxColumn;
        private DataGridViewImageColumn fotoDataGridViewImageColumn;
        private CheckBox checkNumNueva;
        private Button ctlElimInf;

        /// <summary>
        /// Reference fields in this block start as null and must be assigned before any member
        /// dereferences them.
        /// </summary>
        private TramiteInm m_tramiteInm;
        private Visa m_visa;
        private DocumentoOficial m_resolucion;
        private DocumentoOficial m_documento;
        /// <summary>
        /// Kept separate from m_documento, so reassigning one leaves the other pointing at its own
        /// object.
        /// </summary>
        private DocumentoOficial m_documentoOld;
        private List<Persona> m_listaBeneficiarios;
        /// <summary>
        /// Holds the same element type as m_listaBeneficiarios but in another collection kind; each
        /// field must be assigned and updated on its own.
        /// </summary>
        private SortableSearchableList<Persona> m_listaBeneficiarios02;
        private CambioConsulado m_cambioConsulado;
        private Persona m_persona;
        /// <summary>
        /// Has no access modifier, so it is private by C# default.
        /// </summary>
        List<MovMigra> m_movmigraLista;
        private string dd;
        /// <summary>
        /// Starts false explicitly; a bool field would default to false anyway.
        /// </summary>
        private bool GrabarTodo = false;
        /// <summary>
        /// Stays null until assigned, so any read must allow for null.
        /// </summary>
        private Dependencia nombredependG = null;
        /// <summary>
        /// These three report fields are private by default and stay null until a report object is
        /// created for each.
        /// </summary>
        Torbeto.Sim.Interfaz.Inm.Reportes.rptOficioVisas rptEntidad = null;
        Torbeto.Sim.Interfaz.Inm.Reportes.rptOficioCambioConsulado rptEntidad2 = null;
        Torbeto.Sim.Interfaz.Inm.Reportes.OficoVisaGrupal rptOficoGrupal = null;
        /// <summary>
        /// Until assigned, these fields hold 0 and DateTime.MinValue.
        /// </summary>
        private Int32 JZLima;
        private DateTime FcJZ;

        /// <summary>
        /// Follows the standard Windows Forms dispose pattern.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, as on the finalizer path, managed objects must not be
            // touched, so only the base call runs. The null check covers a form whose container
            // was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every path, so Form can release its window handle and child controls whether
            // or not the container existed.
            base.Dispose(disposing);
        }
    }
}
