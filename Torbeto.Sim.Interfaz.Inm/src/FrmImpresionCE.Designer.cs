namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCE
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.PictureBox picAnverso;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbAnverso;
        private System.Windows.Forms.RadioButton rdbReverso;
        private System.Windows.Forms.PictureBox picReverso;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdPrintCE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblEstadoTram;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblNroCE;
        private System.Windows.Forms.Label lblCalMig;
        private System.Windows.Forms.Label lblFechaN;
        private System.Windows.Forms.Label lblEstadoC;
        private System.Windows.Forms.Label lblSexo;
        private System.Windows.Forms.Label lblNacionalidad;
        private System.Windows.Forms.Label lblNombres;
        private System.Windows.Forms.Label lblApellidos;
        private System.Windows.Forms.Label lblCE_Ant;
        private System.Windows.Forms.PictureBox picHuella;
        private System.Windows.Forms.PictureBox picRostro;
        private System.Windows.Forms.PictureBox picFirma;
        private System.Windows.Forms.Button cmdRemoveCE;
        private System.Windows.Forms.Button cmdEnviarCola;
        private System.Windows.Forms.Button cmdLimpiar;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox chkCE_Cola;
        private System.Windows.Forms.CheckBox chkFicha_Cola;
        private System.Windows.Forms.DataGridView grdColaCE;
        private System.Windows.Forms.Label lblFechaTram;
        private System.Windows.Forms.Label lblCantCE;
        private System.Windows.Forms.Button cmdPreviewCE;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblCantFicha;
        private System.Windows.Forms.DataGridView grdFicha;
        private System.Windows.Forms.Button cmdPreviewFicha;
        private System.Windows.Forms.Button cmdRemoveFicha;
        private System.Windows.Forms.Button cmdPrintFicha;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblCodigoCalMig;
        private System.Windows.Forms.Label lblFechaVenc;
        private System.Windows.Forms.Label lblRev_ProRes;
        private System.Windows.Forms.Label lblRev_TAE;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label lblRev_Pasaporte;
        private System.Windows.Forms.Label lblRev_FExped;
        private System.Windows.Forms.Label lblRev_Cabello;
        private System.Windows.Forms.Label lblRev_Ojos;
        private System.Windows.Forms.Label lblOCRB2_;
        private System.Windows.Forms.Label lblOCRB1_;
        private System.Windows.Forms.Button cmdCerrar;
        private System.Windows.Forms.Button cmdMovMig;
        private System.Windows.Forms.ContextMenuStrip mnuFicha;
        private System.Windows.Forms.ToolStripMenuItem quitarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitarTodosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem marcarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem desmarcarTodosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label lblOCRB1;
        private System.Windows.Forms.Label lblOCRB2;
        private System.Windows.Forms.Button cmdExpediente;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroTramite;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlCopias;
        private System.Windows.Forms.CheckBox chkFechIng;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaIng;
        private System.Windows.Forms.Label lblNoTrab;
        private System.Windows.Forms.Label lblCarAnt;
        private System.Windows.Forms.CheckBox chkFecNac;
        private System.Windows.Forms.TextBox ctlFechaNacD;
        private System.Windows.Forms.TextBox ctlFecNacA;
        private System.Windows.Forms.TextBox ctlFecNacM;
        private System.Windows.Forms.Label DondeImpresion;
        private System.Windows.Forms.Label lblConvenios;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.Label lblDistrito;
        private System.Windows.Forms.Label lblDep_Prov;
        private System.Windows.Forms.Label DocPadUsuMenEdadT;
        private System.Windows.Forms.Label NomPadUsuMenEdadT;
        private System.Windows.Forms.Label TipPadreT;
        private System.Windows.Forms.Label NumDocMadUsMeEdT;
        private System.Windows.Forms.Label DocMadUsuMenEdadT;
        private System.Windows.Forms.Label NomMadUsuMenEdadT;
        private System.Windows.Forms.Label TipMadreT;
        private System.Windows.Forms.Label NumDocPadUsMeEdT;
        private System.Windows.Forms.Label lblDirec2;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBox lblNombreDedo;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBox lblTipoTramite;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBoxHorizontal lblTipoTramite2;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBoxHorizontal labelTextBoxHorizontal;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBoxInclinado labelTextBoxInclinado;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBox lblTipoTramite1;
        private System.Windows.Forms.Button cmdRegistraFicha;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramiteFicha;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramiteImpresion;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdPersona;
        private System.Windows.Forms.Label lblFrontEstadoC;
        private System.Windows.Forms.Label lblFrontSexo;
        private System.Windows.Forms.Label lblFrontFechaN;
        private System.Windows.Forms.Label lblFrontNacionalidad;
        private System.Windows.Forms.Label lblFrontNombres;
        private System.Windows.Forms.Label lblFrontApellidos;
        private System.Windows.Forms.Label lblFrontCalMig;
        private System.Windows.Forms.Label lblFrontCaducidad;
        private System.Windows.Forms.Label lblFrontEmision;
        private System.Windows.Forms.Label lblFrontNroCE;
        private System.Windows.Forms.Label lblFrontDocumentoViaje;
        private System.Windows.Forms.PictureBox pbxRev_codigoQR;
        private System.Windows.Forms.Label lblOCRB3;
        private System.Windows.Forms.Label lblRev_Escaner;
        private System.Windows.Forms.Label lblRev_LinkVerificaCE;
        private System.Windows.Forms.Label lblRev_VencResidencia;
        private System.Windows.Forms.Label lvlRev_Residencia;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox cbImpresoraLista;

        private System.Guid idPersonaValidarPersona;
        private string docDetalleValidar;
        private Torbeto.Sim.Entidad.TramiteInm tramiteInmActual;
        private Torbeto.Sim.Entidad.TramiteInm m_tramite;
        private Torbeto.Sim.Entidad.TramiteInm m_tramiteDuplicado;
        private Torbeto.Sim.Entidad.Persona m_persona;
        private bool bLoop;
        private bool volverImprimir;
        private bool duplicado;
        private bool dupli3;
        private Torbeto.Sim.Entidad.TramiteInm m_tramiteInsDu;
        private Torbeto.Sim.Entidad.CarnetExtranjeria m_CarnetExtrUlt;
        private Torbeto.Sim.Entidad.Persona Beneficiario;
        private CrystalDecisions.CrystalReports.Engine.ReportDocument oFichaExporta;
        private int IdMotivoImpresion;
        public bool bResultado;
        private Torbeto.Sim.Entidad.TramiteInm m_TramiteMod;
        private bool bImpresoNotificacion;
    }
}
