using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Seguridad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Common;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using Microsoft.Office.Interop.Word;
using Torbeto.Sim.Interfaz.Corporativo;

using NPOI.HSSF.UserModel;
using System.Drawing.Imaging;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using DV1Generator;

using System.Diagnostics.CodeAnalysis;
using Torbeto.Sim.Interfaz.Printer;
using Torbeto.Sim.Interfaz.Properties;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermEHP : Form
    {
        /// <summary>
        /// Container whose contents are released in Dispose.
        /// </summary>
        private IContainer components;
        private Button cmdHojaRuta;
        private Button cmdDocumentosAdjuntos;
        private BindingSource EtapasBindingSource;
        private BindingSource PagosBindingSource;
        private Panel panel2;
        private TabControl TabCCM;
        private TabPage tabPage1;
        private GroupBox grupoCCM;
        private Texto ctlTiempoVisa;
        private MaskedTexto ctlFecha;
        private Button CmdGrabar;
        private Label grupoCal;
        private Label ctlDesTipoCalActual;
        private Label ctlDescTipoCal;
        private Label label2;
        private TextBox ctlCodCalmigActual;
        private TextBox ctlCodEntidad;
        private Label ctlEntidad;
        private Button cmdEntidad;
        private Button cmdFichaEntidad;
        private Label ctlCalMigNueva;
        private TextBox ctlCodCalmigNueva;
        private Label ctlDesCalmigActual;
        private Label label17;
        private Label label11;
        private Button button4;
        private Label label3;
        private Label label7;
        private GroupBox grupoDocumento;
        private MaskedTexto ctlFechaInterpol;
        private Button cmdResolucion;
        private MaskedTexto ctlFechaNumResDir;
        private Texto ctlRD;
        private Texto ctlInterpol;
        private Label label28;
        private Label label24;
        private Label label23;
        private Label label22;
        private UserTramite userTramite1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private UserPagos userPagos1;
        private UserBeneficiario userBeneficiario1;
        private UserEtapas userEtapas1;
        private Label label1;
        private Label lbleval;
        private System.Windows.Forms.ComboBox cmdTipoCalidad;
        private Label label6;
        private System.Windows.Forms.CheckBox chkCArg;
        private System.Windows.Forms.CheckBox chkAMSur;
        private System.Windows.Forms.CheckBox chkRegResid;

        // VARIABLES GLOBALES .....
        private Persona m_persona = new Persona();
        /// <summary>
        /// These working objects start as new instances rather than null.
        /// </summary>
        private CambioCalMig m_CCM = new CambioCalMig();
        private DocumentoOficial m_DocumentoResolucion = new DocumentoOficial();
        private Notificacion m_notificacion = new Notificacion();
        DocumentoOficial col_Informe = new DocumentoOficial();
        private EtapaTramiteInm m_etapaActual = new EtapaTramiteInm();
        private TramiteInm tramiteInmPruebita = new TramiteInm();
        /// <summary>
        /// Public, unlike the other controls, so code outside this form can read or set the expiry
        /// date field.
        /// </summary>
        public MaskedTexto ctlFechaVenci;
        private Label label18;
        /// <summary>
        /// Public for the same reason as ctlFechaVenci, here for the approval date.
        /// </summary>
        public MaskedTexto ctlFechaApro;
        private Label label4;
        private Label label5;
        private Button cmdEdtExtranjero;
        private Button cmdQuitarEntidad;
        private Label lblApelacion;
        private Button btnApelarCCM;
        /// <summary>
        /// Not initialized here, so it stays null until assigned.
        /// </summary>
        private TramiteInm v_tramite;
        private Button btnCovMT;
        private Button btnObsRevision;
        private Button btnInfPerRes;
        private Button btnImprForm;
        /// <summary>
        /// m_organizacion and m_extranjero are null until assigned.
        /// </summary>
        private Organizacion m_organizacion;
        private Extranjero m_extranjero;
        private Texto ctlNroNotif;
        private Button ctlNotificar;
        private MaskedTexto ctlFechaNotif;
        private Label label30;
        private Label label31;
        private Button cmdInforme;
        private MaskedTexto ctlFechaInforme;
        private Texto ctlInforme;
        private Label label29;
        private Label label25;
        private Button btnGrabInterd;
        private System.Windows.Forms.CheckBox chkInterdicto;
        private Label label8;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string m_tipoCalidad;

        /// <summary>
        /// Runs from Dispose() with disposing true, and from the finalizer with disposing false.
        /// Managed components are released only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the form holds no designer-created components, so the
            // null check is needed before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs on every path, whether or not components exists or disposing is
            // set.
            base.Dispose(disposing);
        }
    }
}
