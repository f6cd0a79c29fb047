/*
 * Backs a Windows Forms screen that previews the front (anverso) and back (reverso) of a document
 * image, using overlay labels and picture boxes placed over picAnverso and picReverso. The form
 * holds the loaded TramiteInm, the Persona, several working flags and the current date read from
 * the remote service. VerAnverso switches the preview between the two faces. It flips the Visible
 * flag of each overlay control and keeps the rdbAnverso and rdbReverso radio buttons in step.
 * Whether the duplicate markers are shown depends on the loaded tramite, so the result varies once
 * m_tramite is set.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.UserControls;
using System.Data.Odbc;
using CrystalDecisions.CrystalReports.Engine;
using Gma.QrCodeNet.Encoding;

namespace Torbeto.Sim.Interfaz.Inm
{
		internal partial class FrmImpresionCPTP : System.Windows.Forms.Form
		{
				private Guid idPersonaValidarPersona;
				private string docDetalleValidar;

				private string m_idTramite = "";
				private TramiteInm m_tramite = null;
				private TramiteInm m_tramiteDuplicado = null;
				private Persona m_persona = null;
				/// <summary>
				/// Holds 95, the same type id that VerAnverso compares IdTipoTramite against as a
				/// literal when deciding on the duplicate markers.
				/// </summary>
				private int nTramDUPC = 95;
				private bool bLoop = false;
				private bool bEsFicha = true;
				private bool volverImprimir = false;
				/// <summary>
				/// Field initializers run before the constructor body, so this remote date call is
				/// made every time the form is created, before InitializeComponent, and an
				/// exception from it aborts construction.
				/// </summary>
				private System.DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
				private string tramOrigPTP = "";
				private bool duplicado = false;
				private bool dupli3 = false;
				private TramiteInm m_tramiteInsDu = null;
				private bool ValidateEjec;
				private Torbeto.Sim.Entidad.TramiteInm m_TramiteMod;
				private string TramiteConImagenes = "";
				private string sNumeroTramiteCPP = "";
				private bool bImpresoNotificacion = false;

				private System.ComponentModel.IContainer components;
				private Panel pnlMain;
				private PictureBox picAnverso;
				private GroupBox groupBox1;
				private RadioButton rdbAnverso;
				private RadioButton rdbReverso;
				private PictureBox picReverso;
				private GroupBox groupBox2;
				private Button cmdPrintCE;
				private Label label2;
				private Label label9;
				private Label lblEstadoTram;
				private Label label14;
				private Label lblNroCE;
				private Label lblCalMig;
				private Label lblFechaN;
				private Label lblEstadoC;
				private Label lblSexo;
				private Label lblNombres;
				private Label lblApellidos;
				private Label lblCE_Ant;
				private PictureBox picHuella;
				private PictureBox picRostro;
				private PictureBox picFirma;
				private Button cmdRemoveCE;
				private Button cmdEnviarCola;
				private Button cmdLimpiar;
				private GroupBox groupBox6;
				private CheckBox chkCE_Cola;
				private CheckBox chkFicha_Cola;
				private DataGridView grdColaCE;
				private Label lblFechaTram;
				private Label lblCantCE;
				private Button cmdPreviewCE;
				private ToolTip toolTip;
				private GroupBox groupBox4;
				private Label lblCantFicha;
				private DataGridView grdFicha;
				private Button cmdPreviewFicha;
				private Button cmdRemoveFicha;
				private Button cmdPrintFicha;
				private Label label20;
				private Label lblCodigoCalMig;
				private Label lblFechaVenc;
				private Label lblRev_ProRes;
				private Label lblRev_TAE;
				private GroupBox groupBox9;
				private Label lblRev_Pasaporte;
				private Label lblRev_FExped;
				private Label lblRev_Cabello;
				private Label lblRev_Ojos;
				private Label lblOCRB2_;
				private Label lblOCRB1_;
				private Button cmdCerrar;
				private Button cmdMovMig;
				private ContextMenuStrip mnuFicha;
				private ToolStripMenuItem quitarToolStripMenuItem;
				private ToolStripMenuItem quitarTodosToolStripMenuItem;
				private ToolStripSeparator toolStripSeparator1;
				private ToolStripMenuItem marcarToolStripMenuItem;
				private ToolStripMenuItem desmarcarTodosToolStripMenuItem;
				private ToolStripSeparator toolStripSeparator2;
				private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
				private DataGridViewTextBoxColumn Column1;
				private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
				private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
				private DataGridViewTextBoxColumn colIdPersona;
				private DataGridViewTextBoxColumn colNroCarnet;
				private Label lblOCRB1;
				private Label lblOCRB2;
				private Button cmdExpediente;
				private Texto ctlNroTramite;
				private GroupBox groupBox3;
				private Label label1;
				private Texto ctlCopias;
				private CheckBox chkFechIng;
				private MaskedTexto ctlFechaIng;
				private Label lblNoTrab;
				private Label lblCarAnt;
				private CheckBox chkFecNac;
				private TextBox ctlFechaNacD;
				private TextBox ctlFecNacA;
				private TextBox ctlFecNacM;
				private Label DondeImpresion;
				private Label lblConvenios;
				private Label lblDireccion;
				private Label lblDistrito;
				private Label lblDep_Prov;
				private Label DocPadUsuMenEdadT;
				private Label NomPadUsuMenEdadT;
				private Label TipPadreT;
				private Label NumDocMadUsMeEdT;
				private Label DocMadUsuMenEdadT;
				private Label NomMadUsuMenEdadT;
				private Label TipMadreT;
				private Label NumDocPadUsMeEdT;
				private Label lblDirec2;
				private LabelTextBox lblNombreDedo;
				private LabelTextBoxHorizontal labelTextBoxHorizontal;
				private LabelTextBoxInclinado labelTextBoxInclinado;
				private LabelTextBox lblIntVir;
				private Label lblDupArriba;
				private LabelTextBox lblDupIzquierda;
				private Label lblNacionalidad;

				#region "M?dulo de Windows Forms - Administraci?n de Componentes"
				/// <summary>
				/// Only builds the controls; nothing here sets m_tramite, so it stays null and
				/// VerAnverso skips its duplicate-marker logic until a tramite is assigned.
				/// </summary>
				public FrmImpresionCPTP()
				{
						InitializeComponent();
				}


				/// <summary>
				/// Shows the front when p is true, with rdbAnverso checked, and the back when p is
				/// false, with rdbReverso checked. Front elements are set to p and back elements to
				/// !p, so VerAnverso(false) hides picAnverso, picFirma and picRostro and shows
				/// picReverso, picHuella and the OCR-B lines.
				/// </summary>
				private void VerAnverso(bool p)
				{
						lblApellidos.Visible = p;
						lblNoTrab.Visible = p;
						// lblCarAnt stays hidden on both faces, unlike the neighbouring labels,
						// which follow p.
						lblCarAnt.Visible = false;
						lblCalMig.Visible = p;
						lblCE_Ant.Visible = p;
						lblEstadoC.Visible = p;
						lblFechaN.Visible = p;
						lblNacionalidad.Visible = p;
						lblNombres.Visible = p;
						lblNroCE.Visible = p;
						lblSexo.Visible = p;
						picAnverso.Visible = p;
						picFirma.Visible = p;
						picRostro.Visible = p;
						rdbAnverso.Checked = p;
						lblIntVir.Visible = p;

						// With no loaded tramite, the duplicate labels keep whatever visibility
						// they already had. With a tramite, they are touched only for type 95 or
						// when EsTramiteModificacionDatos reports a data-modification tramite.
						if (m_tramite != null)
						{
								if ((m_tramite.IdTipoTramite == 95) || (EsTramiteModificacionDatos(m_tramite)))
								{
										lblDupArriba.Visible = !p;
										lblDupIzquierda.Visible = !p;
								}
						}

						// From here on the back-face elements take !p, the opposite of the
						// front-face ones.
						lblFechaVenc.Visible = !p;
						picHuella.Visible = !p;
						picReverso.Visible = !p;
						// These two back-face labels are hidden whichever face is chosen.
						lblRev_ProRes.Visible = false;
						lblRev_TAE.Visible = false;
						lblRev_Cabello.Visible = !p;
						lblRev_Ojos.Visible = !p;
						lblRev_Pasaporte.Visible = !p;

						// The two OCR-B lines belong to the back face only.
						lblOCRB1.Visible = !p;
						lblOCRB2.Visible = !p;
						rdbReverso.Checked = !p;
						//Domiciliaria
						DondeImpresion.Visible = !p;
						lblConvenios.Visible = !p;
						lblDep_Prov.Visible = !p;
						lblDistrito.Visible = !p;
						lblDireccion.Visible = !p;
						lblDirec2.Visible = !p;

						//Menores de Edad
						TipMadreT.Visible = !p;
						NomMadUsuMenEdadT.Visible = !p;
						DocMadUsuMenEdadT.Visible = !p;
						NumDocMadUsMeEdT.Visible = !p;
						TipPadreT.Visible = !p;
						NomPadUsuMenEdadT.Visible = !p;
						DocPadUsuMenEdadT.Visible = !p;
						NumDocPadUsMeEdT.Visible = !p;
						lblNombreDedo.Visible = !p;
						lblIntVir.Visible = !p;
						// Example: with p false and labelTextBoxHorizontal holding text,
						// lblNombreDedo is hidden and both MRZ boxes are shown. With p true, or
						// with empty text, both boxes are hidden and lblNombreDedo keeps the value
						// !p set just above.
						if (labelTextBoxHorizontal.Text != "" && !p)//si es un pasaporte con MRZ dejamos visible todos los nuevos controles
						{
								lblNombreDedo.Visible = false;
								labelTextBoxHorizontal.Habilitar_visible(true);
								labelTextBoxInclinado.Habilitar_visible(true);
						}
						else
						{
								labelTextBoxHorizontal.Habilitar_visible(false);
								labelTextBoxInclinado.Habilitar_visible(false);
						}
						if (m_tramite != null)
						{
							// This second check sets the final state of lblDupArriba and
							// lblDupIzquierda, so for these tramite types they end up following p.
							if ((m_tramite.IdTipoTramite == 95) || (EsTramiteModificacionDatos(m_tramite)))
							{
								lblDupArriba.Visible = p;
								lblDupIzquierda.Visible = p;
							}
						}
				}
				#endregion
		}
}
