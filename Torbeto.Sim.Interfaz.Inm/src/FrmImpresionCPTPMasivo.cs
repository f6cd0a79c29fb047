/*
 * Declares the designer-created controls and the working state of a Windows Forms form, and
 * releases the form's component container when the form is disposed. Apart from the Dispose
 * override, the code here only declares fields: grids, buttons, labels, picture boxes, check
 * boxes, radio buttons and text boxes that the rest of the partial class creates, lays out and
 * fills. Dispose releases the container first and then lets the base form dispose its child
 * controls and window handle. The private fields under the last region hold trámite records, a
 * person and boolean flags that keep their values from one event to the next.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio;

using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.UserControls;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCPTPMasivo : System.Windows.Forms.Form
    {
        #region Componentes autogenerados
        /// <summary>
        /// Components built with this container are disposed together with it when the form is
        /// disposed. The field stays null until initialization code creates the container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button cmdCerrar;        
        private System.Windows.Forms.Button cmdMovMig;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblCantCE;
        /// <summary>
        /// A DataGridView whose three columns are declared right after it. A column only appears in
        /// the grid once initialization code adds it to the grid's Columns collection.
        /// </summary>
        private System.Windows.Forms.DataGridView grdColaCE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdPersona;
        private System.Windows.Forms.Button cmdPreviewCE;
        private System.Windows.Forms.Button cmdRemoveCE;
        private System.Windows.Forms.Button cmdPrintCE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblOCRB2_;
        private System.Windows.Forms.Label lblOCRB1_;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox1;
        private Comun.Texto ctlNroTramite;
        private System.Windows.Forms.Button cmdExpediente;
        private System.Windows.Forms.Label lblFechaTram;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblEstadoTram;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblCodigoCalMig;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// A second DataGridView, with its own two columns declared after it. Rows and selection
        /// are tracked apart from grdColaCE, so clearing one grid leaves the other as it is.
        /// </summary>
        private System.Windows.Forms.DataGridView grdFicha;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Label lblCantFicha;
        private System.Windows.Forms.Button cmdPreviewFicha;
        private System.Windows.Forms.Button cmdRemoveFicha;
        private System.Windows.Forms.Button cmdPrintFicha;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox ctlFecNacA;
        private System.Windows.Forms.TextBox ctlFecNacM;
        private System.Windows.Forms.TextBox ctlFechaNacD;
        private System.Windows.Forms.CheckBox chkFecNac;
        private System.Windows.Forms.RadioButton rdbAnverso;
        private System.Windows.Forms.RadioButton rdbReverso;
        private System.Windows.Forms.Label lblCE_Ant;
        private System.Windows.Forms.Label lblRev_ProRes;
        private System.Windows.Forms.Label lblRev_TAE;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblConvenios;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblOCRB1;
        private System.Windows.Forms.Label lblOCRB2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox picReverso;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox picFirma;        
        private System.Windows.Forms.Label lblNombres;
        private System.Windows.Forms.Label lblCalMig;
        private System.Windows.Forms.Label lblApellidos;
        private System.Windows.Forms.Label lblNroCE;
        private System.Windows.Forms.PictureBox picRostro;
        private System.Windows.Forms.Label lblFechaN;
        private System.Windows.Forms.Label lblEstadoC;
        private System.Windows.Forms.Label lblSexo;
        private System.Windows.Forms.Label lblNacionalidad;
        private System.Windows.Forms.PictureBox picAnverso;        
        private System.Windows.Forms.Panel pnlMain;
        /// <summary>
        /// A context menu strip only opens on right-click once some control's ContextMenuStrip
        /// property refers to it. The four menu items and two separators declared after it do
        /// nothing until they are added to its Items collection.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnuFicha;
        private System.Windows.Forms.ToolStripMenuItem quitarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitarTodosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem marcarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem desmarcarTodosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label lblRev_Ojos;
        private System.Windows.Forms.Label lblRev_Cabello;
        private System.Windows.Forms.Label lblFechaVenc;
        private System.Windows.Forms.Label lblDep_Prov;
        private System.Windows.Forms.Label lblDistrito;
        private System.Windows.Forms.Label lblDirec2;
        private System.Windows.Forms.Label lblRev_Pasaporte;
        private System.Windows.Forms.Label NumDocPadUsMeEdT;
        private System.Windows.Forms.Label NomPadUsuMenEdadT;
        private System.Windows.Forms.Label DocPadUsuMenEdadT;
        private System.Windows.Forms.Label TipPadreT;
        private System.Windows.Forms.Label NumDocMadUsMeEdT;
        private System.Windows.Forms.Label DocMadUsuMenEdadT;
        private System.Windows.Forms.Label NomMadUsuMenEdadT;
        private System.Windows.Forms.Label TipMadreT;
        private System.Windows.Forms.Label lblRev_FExped;
        private System.Windows.Forms.PictureBox picHuella;
        private System.Windows.Forms.Label lblDireccion;
        /// <summary>
        /// The type comes from Torbeto.Sim.Interfaz.Comun.UserControls, which is also imported by a
        /// using directive, so the fully qualified name here is not required.
        /// </summary>
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBox lblNombreDedo;
        private System.Windows.Forms.Label lblCarAnt;
        private System.Windows.Forms.Label DondeImpresion;
        /// <summary>
        /// Declared public, unlike the other controls, so code elsewhere can reach this grid
        /// directly. The form itself is internal, so that reach stops at this assembly.
        /// </summary>
        public System.Windows.Forms.DataGridView dgvTramCola;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBoxHorizontal labelTextBoxHorizontal;
        private Comun.Texto ctlCopias;
        /// <summary>
        /// Label, GroupBox, CheckBox and Button from here on are the short forms of the
        /// System.Windows.Forms types used above. They resolve through the using directive, so they
        /// are the same types as the fully qualified declarations.
        /// </summary>
        private Label lblNoTrab;
        /// <summary>
        /// Holds Guid.Empty until assigned, so an unset value compares equal to Guid.Empty.
        /// </summary>
        private System.Guid idPersonaValidarPersona;
        /// <summary>
        /// Null until assigned, like every reference field in the class. Any code that reads it
        /// before then must allow for null rather than an empty string.
        /// </summary>
        private String docDetalleValidar;
        private GroupBox groupBox6;
        private MaskedTexto ctlFechaIng;
        private CheckBox chkFechIng;
        private Button cmdLimpiar;
        private LabelTextBoxInclinado labelTextBoxInclinado;
        private CheckBox chkCE_Cola;
        private CheckBox chkFicha_Cola;
        private Button cmdEnviarCola;


        /// <summary>
        /// Runs with disposing true from Dispose() and false from the finalizer. Managed components
        /// are released only in the first case, because during finalization they may already have
        /// been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created nothing that needs a container, so
            // this check keeps closing the form from throwing a NullReferenceException.
            if (disposing && (components != null))
            {
                // Releases what was registered in the container. The base form only disposes what
                // sits in its Controls collection, so these need their own release.
                components.Dispose();
            }
            // Must run after the container is released; the base form then disposes its child
            // controls and window handle.
            base.Dispose(disposing);
        }
        #endregion

        #region Variables Locales
        /// <summary>
        /// Starts as null when the form is built. Any event that reads it before another one
        /// assigns a record sees null.
        /// </summary>
        private TramiteInm m_tramite;
        /// <summary>
        /// A separate reference from m_tramite. Assigning one changes the other only when both are
        /// set to the same object.
        /// </summary>
        private TramiteInm m_tramiteDuplicado;
        private Persona m_persona;
        /// <summary>
        /// This flag and the three after it start false when the form is created and keep that
        /// value until code assigns them.
        /// </summary>
        private bool bLoop;
        private bool volverImprimir ;
        private bool duplicado;
        private bool dupli3 ;
        private TramiteInm m_tramiteInsDu;
        /// <summary>
        /// Public so code outside the form can read it; it is zero until assigned.
        /// </summary>
        public int imprimioPTPMas;
        #endregion
    }
}
