// Controls, fields and members the screen's handlers share.
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.UserControls;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmPermisoTemporalPermanencia
    {
        /// <summary>
        /// Every control of the screen is a private field of the form, so any partial declaration
        /// of FrmPermisoTemporalPermanencia can reach it by name. Each field holds null until a
        /// control object is assigned to it.
        /// </summary>
        private System.Windows.Forms.Button CmdGrabar;
        private System.Windows.Forms.DataGridViewImageColumn Column5;
        private System.Windows.Forms.BindingSource EtapasBindingSource;
        private System.Windows.Forms.BindingSource PagosBindingSource;
        private System.Windows.Forms.TabControl TabCCM;
        private System.Windows.Forms.Button btnRevDoc;
        private System.Windows.Forms.Button btnRptAlertas;
        private System.Windows.Forms.Button btnVerificarAlertas;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckBox chkAMSur;
        private System.Windows.Forms.CheckBox chkCArg;
        private System.Windows.Forms.CheckBox chkRegResid;
        private System.Windows.Forms.ComboBox cmbLugarEntrega;
        private System.Windows.Forms.Button cmdEntidad;
        private System.Windows.Forms.Button cmdFichaEntidad;
        private System.Windows.Forms.Button cmdQuitarEntidad;
        private System.Windows.Forms.ComboBox cmdTipoCalidad;
        /// <summary>
        /// Starts out null. An IContainer groups components so they can be disposed together, so it
        /// has to be created before any component is added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label ctlCalMigNueva;
        private System.Windows.Forms.TextBox ctlCodCalmigActual;
        private System.Windows.Forms.TextBox ctlCodCalmigNueva;
        private System.Windows.Forms.TextBox ctlCodEntidad;
        private System.Windows.Forms.Label ctlDesCalmigActual;
        private System.Windows.Forms.Label ctlDesTipoCalActual;
        private System.Windows.Forms.Label ctlDescTipoCal;
        private System.Windows.Forms.Label ctlEntidad;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecha;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaApro;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaVenci;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlTiempoVisa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridView dgvAlertas;
        private System.Windows.Forms.GroupBox gbxAlertas;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grupoCCM;
        private System.Windows.Forms.Label grupoCal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblAmpliacionPlazoCPP;
        private System.Windows.Forms.Label lblApelacion;
        private System.Windows.Forms.Label lbleval;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbtObservado;
        private System.Windows.Forms.RadioButton rbtSubsanado;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombreAlerta;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTram;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// The four user controls are typed fields, like the standard controls, so handlers call
        /// their members directly without casting.
        /// </summary>
        private Torbeto.Sim.Interfaz.Inm.UserBeneficiario userBeneficiario1;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas userEtapas1;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos userPagos1;
        private UserTramite userTramite1;

        /// <summary>
        /// State shared between the screen's handlers. The int fields start at 0 and bFlag starts
        /// at false, so a handler that reads one of them before another handler has assigned it
        /// sees those defaults.
        /// </summary>
        private int EstadoFichaInterpol;
        private int Sw_alerta;
        private bool bFlag;
        /// <summary>
        /// The entity references below start as null. A handler that reads one must be sure an
        /// earlier step has loaded it.
        /// </summary>
        private DocumentoOficial col_Informe;
        private CambioCalMig m_CCM;
        private DocumentoOficial m_DocumentoResolucion;
        private EtapaTramiteInm m_etapaActual;
        private Notificacion m_notificacion;
        private Organizacion m_organizacion;
        private Persona m_persona;
        private string m_tipoCalidad;
        private Agregado representante;
        /// <summary>
        /// tramiteInmActual and v_tramite are separate references of the same type, so assigning
        /// one leaves the other unchanged.
        /// </summary>
        private TramiteInm tramiteInmActual;
        private TramiteInm v_tramite;
        private VerificacionAntecedentesInm verificacionAntecedentesResult;
    }
}

namespace Torbeto.Sim.Interfaz.Inm
{
    // Request bodies of the alerts (SCM) REST service that ConsultarAlertaRqRest serializes to JSON:
    // the login (station, module, credentials) and the person query.
    public class LoginRequest
    {
        /// <summary>
        /// The property names, casing included, are what a JSON serializer writes as keys by
        /// default, so renaming one changes the request body. The lower-case class names never
        /// appear in the JSON.
        /// </summary>
        public estacion estacion { get; set; }
        public modulo modulo { get; set; }
        public string password { get; set; }
        public string username { get; set; }
    }

    public class estacion
    {
        /// <summary>
        /// Every machine detail is a plain string that stays null unless it is assigned.
        /// </summary>
        public string sDireccionIp { get; set; }
        public string sDireccionMac { get; set; }
        public string sNombrePc { get; set; }
        public string sDominio { get; set; }
        public string sSerieHdd { get; set; }
        public string sSistemaOperativo { get; set; }
    }

    public class modulo
    {
        public string sModulo { get; set; }
        /// <summary>
        /// An array that is never assigned stays null, which is not the same as an empty array.
        /// </summary>
        public string[] sModulosPermiso { get; set; }
    }

    public class rqRequest
    {
        /// <summary>
        /// nIdProceso is an int, so it is always present in the body and is 0 when it was never
        /// set.
        /// </summary>
        public int nIdProceso { get; set; }
        public string sTipoControlMigratorio { get; set; }
        public persona persona { get; set; }
    }

    public class persona
    {
        /// <summary>
        /// The birth date is a non-nullable DateTime, so when it is not assigned it holds
        /// DateTime.MinValue instead of being left out.
        /// </summary>
        public System.DateTime dFechaNacimiento { get; set; }
        public string sCorreoElectronico { get; set; }
        public string sIdDocumento { get; set; }
        public string sIdEstadoCivil { get; set; }
        public string sIdPaisNacimiento { get; set; }
        public string sIdPaisNacionalidad { get; set; }
        public string sIdPaisResidencia { get; set; }
        public string sIdPersona { get; set; }
        public string sIdProfesion { get; set; }
        public string sPaterno { get; set; }
        public string sMaterno { get; set; }
        public string sNombres { get; set; }
        public string sNumeroDocumento { get; set; }
        public string sSexo { get; set; }
    }
}
