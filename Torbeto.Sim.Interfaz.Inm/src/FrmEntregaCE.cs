/*
 * Holds the state and control fields of a Windows Forms form: public constants, references to the
 * current procedure, person, foreigner, representative and stage records, image data, lists of
 * catalog entities such as professions, countries, civil states and Ubigeo entries, a web service
 * client, and the control fields. Dispose releases the components container only on an explicit
 * dispose and then always passes the call to the base form. Entity references and catalog lists
 * start as null and stay null until assigned, so code reading them must run after they are filled.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.wssige;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmEntregaCE : Form
    {
        #region Constante
        /// <summary>
        /// Being const, the value 18 is copied into any assembly that reads it at compile time, so
        /// changing it needs those callers rebuilt too.
        /// </summary>
        public const int MAYOR_EDAD = 18;
        /// <summary>
        /// Also a public const, so the value 2 is baked into compiled callers in the same way.
        /// </summary>
        public const int VERIFICACION_BIOMETRICA_ENTREGA_CE = 2;
        #endregion Constante


        #region Variables y Atributos

        private Entidad.TramiteInm m_tramiteInm;
        private Entidad.Persona m_persona;
        private Extranjero m_extranjero;
        /// <summary>
        /// With no access modifier these two fields are private by default, like the explicitly
        /// private ones above.
        /// </summary>
        List<EtapaTramiteInm> m_listaEtapaTramite;
        EtapaTramiteInm m_etapaActual;

        private Entidad.Persona m_Representante;

        /// <summary>
        /// Uses the default string comparer, which is ordinal and case-sensitive; Add throws on a
        /// duplicate key while the indexer overwrites it.
        /// </summary>
        private Dictionary<string, byte[]> m_lstImagenes;
        private List<ImagenExtranjero> m_ListaImagenExtrajero;

        #endregion Variables y Atributos

        /// <summary>
        /// Starts at zero for every new form instance, since each instance has its own copy of this
        /// field.
        /// </summary>
        private int nContadorHuellas = 0;
        /// <summary>
        /// Being a plain public int, any value can be assigned here; nothing in this class limits
        /// it to 0 or 1.
        /// </summary>
        public int mTipo = 0; //0 Primera Vez - 1 Duplicado 
        /// <summary>
        /// An unassigned bool field defaults to false.
        /// </summary>
        private bool eval;
        /// <summary>
        /// A second field of the same type as m_etapaActual; the two are separate references and do
        /// not track each other.
        /// </summary>
        EtapaTramiteInm etapaActual;
        /// <summary>
        /// Field initializers run before the constructor body, so this proxy exists before any
        /// constructor code runs, with one instance per form.
        /// </summary>
        private Interfaz.Comun.wssige.wssige servicio = new Interfaz.Comun.wssige.wssige();

        /// <summary>
        /// These catalog lists hold null, not empty lists, until assigned, so enumerating one
        /// before it is set throws NullReferenceException.
        /// </summary>
        List<Profesion> m_colProfesion;
        List<Pais> m_colPaises;
        List<Fisonomia> m_colCabellos;
        List<Fisonomia> m_colOjos;
        List<EstadoCivil> m_colEstadoCivil;
        List<Ubigeo> m_colDepartamentoNacimiento;
        List<Ubigeo> m_colUbigeoDomicilio;
        List<CalidadMigratoria> m_colCalidadMigratoria;
        List<Religion> m_colReligion;
        List<TipoParentesco> m_coltipoParentesco;

        /// <summary>
        /// A string field that is null until assigned.
        /// </summary>
        string ultimopasapor;

        /// <summary>
        /// disposing is true for an explicit Dispose call and false from the finalizer; managed
        /// components are released only in the first case, because during finalization they may
        /// already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null when no component was registered in the container, so the
            // check avoids a NullReferenceException.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called in every case so the base form still releases its window handle and child
            // controls even when components is null.
            base.Dispose(disposing);
        }

        #region Controles

        /// <summary>
        /// Container that owns non-visual components; disposing it in Dispose releases them along
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblIzquierdo;
        private System.Windows.Forms.PictureBox ctlHuellaIzquierda;
        private System.Windows.Forms.Label lblDerecho;
        private System.Windows.Forms.PictureBox ctlHuellaDerecha;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.PictureBox ctlFoto;
        /// <summary>
        /// Public, unlike most controls here, so code outside the form can reach this button
        /// directly.
        /// </summary>
        public System.Windows.Forms.Button cmdEntrega;
        private System.Windows.Forms.Label lblFirma;
        private System.Windows.Forms.PictureBox ctlFirma;
        private Comun.Texto HD12;
        private Comun.Texto HD11;
        private Comun.Texto HD1;
        private Comun.Texto HD6;
        private Comun.Combox ctlTipDoc;
        private Comun.Texto ctlDireccion;
        private Comun.Combox ctlCodSexo;
        private System.Windows.Forms.Label ctlUbigeoDomicilioDescripcion;
        private Comun.Texto ctlEmail;
        private Comun.Texto ctlNombres;
        private Comun.Texto ctlTelefono;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private Comun.MaskedTexto ctlFechaNacimiento;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Button cmdUbigeo;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label ctlEstadoCivil;
        private Comun.Combox ctlCodEstadoCivil;
        private Comun.Combox ctlCodPaisNacimiento;
        private System.Windows.Forms.GroupBox grupoUbigeo;
        private Comun.Combox ctlUbigeoDomicilio;
        private Comun.Combox ctlCodNacionalidad;
        private System.Windows.Forms.Button cmdBenFicha;
        private Comun.Texto ctlMaterno;
        private System.Windows.Forms.GroupBox grupoIdentidad;
        private Comun.Texto ctlPaterno;
        private System.Windows.Forms.Label ctlEdad;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private Comun.Texto ctlNumPasaporte;
        private System.Windows.Forms.GroupBox grupoEstado;
        private System.Windows.Forms.Label ctlEstadoExpe;
        private System.Windows.Forms.GroupBox grupoExpediente;
        private System.Windows.Forms.Button cmdNroTramite;
        private Comun.MaskedTexto ctlFechaFinTramite;
        private Comun.MaskedTexto ctlFechaInicioTramite;
        private Comun.Texto ctlDepActual;
        /// <summary>
        /// Public, so this field and ctlCodDepOrigen can be read or set from outside the form.
        /// </summary>
        public Comun.Texto ctlCodDepActual;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label18;
        private Comun.Texto ctlDepOrigen;
        public Comun.Texto ctlCodDepOrigen;
        private Comun.Texto ctlNroTramite;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Comun.Combox ctlCodPaisResidencia;
        private System.Windows.Forms.GroupBox grupoNacionalidad;
        private System.Windows.Forms.Label ctlNacionalidad;
        private System.Windows.Forms.Label ctlPaisNacimiento;
        private System.Windows.Forms.Label ctlPaisResidencia;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private Comun.Texto ctlFamNombres;
        private System.Windows.Forms.Label label6;
        private Comun.Combox ctlFamSexo;
        private Comun.Combox ctlFamTipDoc;
        private System.Windows.Forms.Label label7;
        private Comun.MaskedTexto ctlFamFechaNacimiento;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox grupoRepresentante;
        private System.Windows.Forms.Button cmdFamBenFicha;
        private System.Windows.Forms.Label ctlFamEdad;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private Comun.Texto ctlFamNumPasaporte;
        private System.Windows.Forms.GroupBox grupoInicial;
        /// <summary>
        /// DateTimex is a type from the Comun namespace; the fields that follow are plain Windows
        /// Forms labels, panels and buttons.
        /// </summary>
        private Comun.DateTimex ctlFechaEstadia;
        private Comun.DateTimex ctlFechaInicial;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox grupoResidencia;
        private Comun.Texto ctlCodCalidadMigratoria;
        private Comun.Combox cboTipoResidencia;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label ctlCalidadMigratoria;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnSiguienteHuella;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Last control field; like the other control fields it is null until an instance is
        /// assigned to it.
        /// </summary>
        private System.Windows.Forms.Label ctl_lbl_representante;

        #endregion Controles
    }
}
