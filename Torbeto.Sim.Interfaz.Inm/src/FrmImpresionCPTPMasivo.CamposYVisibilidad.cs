/*
 * Part of a Windows Forms form for mass printing, holding the procedure-type codes, state fields
 * and the routine that shows or hides the card-preview controls. The current date is fetched from
 * the remote service when the form object is created. One boolean toggles nearly every preview
 * label and picture at once, while a separate rule decides whether the two labelTextBox controls
 * appear.
 */
#region Espacio de nombres
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.UserControls;
using Torbeto.Sim.Entidad;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Windows.Forms;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Gma.QrCodeNet.Encoding;
#endregion
namespace Torbeto.Sim.Interfaz.Inm {
    /// <summary>
    /// Formulario de impresión masiva
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    internal partial class FrmImpresionCPTPMasivo : Form
    {
        #region Código de Trámites
        /// <summary>
        /// Variable para retornar el código del tipo de trámite de imprimir ficha
        /// </summary>
        private int nTramIRCE = 62;

        /// <summary>
        /// Variable para retornar el código del tipo de trámite de imprimir constancia
        /// </summary>
        private int nTramDUPC = 64;
        #endregion
        #region Variables globales y constantes
        String m_idTramite = "";
        Boolean bEsFicha = true;

        /// <summary>
        /// Field initializers run before the constructor body, so this remote call happens on every
        /// construction, before InitializeComponent, and any failure there stops the form from
        /// being created.
        /// </summary>
        DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();       
        /// <summary>
        /// Starts empty for each new form instance.
        /// </summary>
        List<ImpresionMasivaCPTP> TramSelFrm = new List<ImpresionMasivaCPTP>();
        #endregion

        //Constructor del formulario
        public FrmImpresionCPTPMasivo()
        {
            // Must run before VerAnverso, which dereferences the designer-created controls.
            InitializeComponent();
        }

        #region FUNCIONES

        #region FUNCIONES DE MODIFICAR VISIBILIDAD
        /// <summary>
        /// Sets Visible, or Checked for the two radio buttons, on the preview controls to p, so
        /// calling it with true or false flips them all together.
        /// </summary>
        void VerAnverso(Boolean p)
        {
            this.lblApellidos.Visible = p;
            this.lblNoTrab.Visible = p;
            // lblCarAnt is hidden for both values of p, as are lblRev_ProRes and lblRev_TAE below.
            this.lblCarAnt.Visible = false;
            this.lblCalMig.Visible = p;
            this.lblCE_Ant.Visible = p;
            this.lblEstadoC.Visible = p;
            this.lblFechaN.Visible = p;
            this.lblNacionalidad.Visible = p;
            this.lblNombres.Visible = p;
            this.lblNroCE.Visible = p;
            this.lblSexo.Visible = p;
            this.picAnverso.Visible = p;
            this.picFirma.Visible = p;
            this.picRostro.Visible = p;
            this.rdbAnverso.Checked = p;
            this.lblFechaVenc.Visible = p;
            this.picHuella.Visible = p;            
            this.picReverso.Visible = p;
            this.lblRev_ProRes.Visible = false;
            this.lblRev_TAE.Visible = false;
            this.lblRev_Cabello.Visible = p;
            this.lblRev_Ojos.Visible = p;
            this.lblRev_Pasaporte.Visible = p;
            this.lblOCRB1.Visible = p;
            this.lblOCRB2.Visible = p;
            this.rdbReverso.Checked = p;
            this.DondeImpresion.Visible = p;
            this.lblConvenios.Visible = p;
            this.lblDep_Prov.Visible = p;
            this.lblDistrito.Visible = p;
            this.lblDireccion.Visible = p;
            this.lblDirec2.Visible = p;
            this.TipMadreT.Visible = p;
            this.NomMadUsuMenEdadT.Visible = p;
            this.DocMadUsuMenEdadT.Visible = p;
            this.NumDocMadUsMeEdT.Visible = p;
            this.TipPadreT.Visible = p;
            this.NomPadUsuMenEdadT.Visible = p;
            this.DocPadUsuMenEdadT.Visible = p;
            this.NumDocPadUsMeEdT.Visible = p;
            this.lblNombreDedo.Visible = p;

            // The labelTextBox pair is shown only when p is false and labelTextBoxHorizontal has
            // text; for example, p true hides both even if that text is filled, and p false with
            // empty text also hides them.
            if (this.labelTextBoxHorizontal.Text!= "" && p==false)
            {
                this.lblNombreDedo.Visible = false;
                this.labelTextBoxHorizontal.Habilitar_visible(true);
                this.labelTextBoxInclinado.Habilitar_visible(true);
            }
            else
            {
                this.labelTextBoxHorizontal.Habilitar_visible(false);
                this.labelTextBoxInclinado.Habilitar_visible(false);
            }
        }
        #endregion
        #endregion
    }
}
