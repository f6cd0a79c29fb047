/*
 * Declares the controls and working state of a Windows Forms window, and releases the window's
 * component container when it is disposed. The control fields reference radio buttons, check
 * boxes, data grids with text columns, buttons, labels, picture boxes, custom text and label-text
 * controls, a context menu and a combo box. Nothing here creates, sizes or lays them out. The
 * state fields start from empty or default values, so code that reads them must expect an empty
 * Guid, an empty string, null references or false until they are set. Disposal goes through the
 * override at the end, which frees the container before the base form.
 */
#region "Importaciones"

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Comun.UserControls;

using Microsoft.Win32;

using System.Drawing.Printing;

using Gma.QrCodeNet.Encoding;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    #region "Clases"

    internal partial class FrmImpresionCCPP : Form
        
    {
        #region "Controles"

        /// <summary>
        /// Has no initializer, so it is null until something assigns a container. Dispose therefore
        /// checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbAnverso;
        private System.Windows.Forms.RadioButton rdbReverso;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdPrintCE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblEstadoTram;
        private System.Windows.Forms.Label label14;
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
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label lblOCRB2_;
        private System.Windows.Forms.Label lblOCRB1_;
        private System.Windows.Forms.Button cmdCerrar;
        private System.Windows.Forms.Button cmdMovMig;
        /// <summary>
        /// The menu items and separators declared next are plain ToolStrip types. Each item does
        /// something only if a Click handler is attached to it.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnuFicha;
        private System.Windows.Forms.ToolStripMenuItem quitarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitarTodosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem marcarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem desmarcarTodosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// These six text-box columns are display columns for the data grids above. Which grid owns
        /// a column depends on where the column is added, not on the order of these declarations.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdPersona;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNroCarnet;
        private System.Windows.Forms.Button cmdExpediente;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroTramite;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlCopias;
        private System.Windows.Forms.CheckBox chkFechIng;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaIng;
        private System.Windows.Forms.CheckBox chkFecNac;
        private System.Windows.Forms.TextBox ctlFechaNacD;
        private System.Windows.Forms.TextBox ctlFecNacA;
        private System.Windows.Forms.TextBox ctlFecNacM;
        private System.Windows.Forms.Label lblRev_Escaner;
        private System.Windows.Forms.PictureBox pbxRev_codigoQR;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBox lblDupIzquierda;
        private System.Windows.Forms.Label lblDupArriba;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBox lblIntVir;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBoxHorizontal labelTextBoxHorizontal;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBoxInclinado labelTextBoxInclinado;
        private Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBox lblNombreDedo;
        private System.Windows.Forms.Label lblDirec2;
        private System.Windows.Forms.Label lblCalMig;
        private System.Windows.Forms.Label NumDocPadUsMeEdT;
        private System.Windows.Forms.Label DocPadUsuMenEdadT;
        private System.Windows.Forms.Label NomPadUsuMenEdadT;
        private System.Windows.Forms.Label TipPadreT;
        private System.Windows.Forms.Label NumDocMadUsMeEdT;
        private System.Windows.Forms.Label DocMadUsuMenEdadT;
        private System.Windows.Forms.Label NomMadUsuMenEdadT;
        private System.Windows.Forms.Label TipMadreT;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.Label lblDistrito;
        private System.Windows.Forms.Label lblDep_Prov;
        private System.Windows.Forms.Label lblConvenios;
        private System.Windows.Forms.Label DondeImpresion;
        private System.Windows.Forms.Label lblNoTrab;
        private System.Windows.Forms.Label lblRev_TAE;
        private System.Windows.Forms.Label lblRev_ProRes;
        private System.Windows.Forms.Label lblCE_Ant;
        private System.Windows.Forms.Label lblNroCE;
        private System.Windows.Forms.Label lblRev_Pasaporte;
        private System.Windows.Forms.Label lblCodigoCalMig;
        private System.Windows.Forms.PictureBox picHuella;
        private System.Windows.Forms.PictureBox picRostro;
        private System.Windows.Forms.PictureBox picFirma;
        private System.Windows.Forms.PictureBox picAnverso;
        private System.Windows.Forms.Label lblFrontNacionalidad;
        private System.Windows.Forms.Label lblFrontEstadoC;
        private System.Windows.Forms.Label lblFrontSexo;
        private System.Windows.Forms.Label lblFrontCaducidad;
        private System.Windows.Forms.Label lblFrontEmision;
        private System.Windows.Forms.Label lblFrontFechaN;
        private System.Windows.Forms.Label lblFrontNombres;
        private System.Windows.Forms.Label lblFrontApellidos;
        private System.Windows.Forms.Label lblNombres;
        private System.Windows.Forms.Label lblApellidos;
        private System.Windows.Forms.Label lblFechaVenc;
        private System.Windows.Forms.Label lblRev_Cabello;
        private System.Windows.Forms.Label lblFechaN;
        private System.Windows.Forms.Label lblEstadoC;
        private System.Windows.Forms.Label lblSexo;
        private System.Windows.Forms.Label lblNacionalidad;
        private System.Windows.Forms.Label lblCarAnt;
        private System.Windows.Forms.PictureBox picReverso;
        private System.Windows.Forms.Label lvlRev_Residencia;
        private System.Windows.Forms.Label lblFrontDocumentoViaje;
        private System.Windows.Forms.Label lblOCRB3;
        private System.Windows.Forms.Label lblOCRB1;
        private System.Windows.Forms.Label lblOCRB2;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// A ComboBox holds its items as objects. Code that reads the selected entry must handle a
        /// null SelectedItem when the list is empty or nothing is chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cbImpresoraLista;

        #endregion

        #region "Declaración de Variables"

        /// <summary>
        /// Starts as Guid.Empty, so comparing it with Guid.Empty tells whether an identifier has
        /// been stored yet.
        /// </summary>
        private Guid idPersonaValidarPersona = Guid.Empty;
        /// <summary>
        /// Starts as an empty string rather than null. Length checks and string comparisons on it
        /// work before the first assignment.
        /// </summary>
        private string docDetalleValidar = string.Empty;
        /// <summary>
        /// Like m_tramiteDuplicado, m_persona and m_tramiteInsDu, it has no initializer and holds
        /// null until assigned. Members must check it before dereferencing.
        /// </summary>
        private TramiteInm m_tramite;
        private TramiteInm m_tramiteDuplicado;
        private Persona m_persona;
        /// <summary>
        /// Set explicitly to false. This is the same value a bool field gets by default, so
        /// volverImprimir, duplicado and dupli3 also start as false.
        /// </summary>
        private bool bLoop = false;
        private bool volverImprimir;
        private bool duplicado;
        private bool dupli3;
        private TramiteInm m_tramiteInsDu;
        /// <summary>
        /// Starts as false. Any flag of this kind keeps its last value until code resets it, so it
        /// carries over between actions on the same form instance.
        /// </summary>
        private bool ValidateEjec = false;
        /// <summary>
        /// Starts as null, so a null check shows whether a CarnetExtranjeria has been loaded.
        /// </summary>
        private CarnetExtranjeria m_CarnetExtrUlt = null;
        /// <summary>
        /// Starts as false. Like the other flags here, it is an instance field shared by all
        /// members of the form and lives as long as the form.
        /// </summary>
        private bool bImpresoNotificacion = false;
        /// <summary>
        /// Has no initializer, so it is null until assigned, the same as m_CarnetExtrUlt above.
        /// </summary>
        private CarnetPTP CarnePTP;

        #endregion

        /// <summary>
        /// Follows the Component dispose pattern. disposing is true when the call comes from
        /// Dispose() and false when it comes from the finalizer. Only the true case touches the
        /// managed container, because during finalization other managed objects may already be
        /// finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed. Without the disposing check, the finalizer path would
            // reach managed objects. Without the null check, a form that never created a container
            // would throw here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs after the container is released, so the base Form then disposes its child
            // controls and window handle. The base call must always run, even when there is no
            // container to free.
            base.Dispose(disposing);
        }
    }
    #endregion
}
