/*
 * Partial part of the card-printing form that holds per-instance state and switches the on-screen
 * preview between the card's front and back. VerAnverso(true) shows the front labels, photo and
 * signature and hides the back's QR code, fingerprint, OCR lines, address and parent data.
 * VerAnverso(false) does the opposite and also sets the matching radio button, so the side
 * selector follows the view.
 */
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Torbeto.Sim.Entidad;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using Seguridad;
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.UserControls;
using DV1Generator;
using System.Drawing.Drawing2D;
using DocumentFormat.OpenXml.Wordprocessing;
using Application = Microsoft.Office.Interop.Word.Application;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCCPP : Form
    {
        string m_idTramite = "";
        int nTramDUPC = (int)TipoTramiteIMN.DUP_CPP;
        bool bEsFicha = true;

        /// <summary>
        /// Evaluated once per form instance from the remote service, before the constructor body
        /// runs.
        /// </summary>
        DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();

        string tramOrigPTP = "";
        string TramiteConImagenes = "";
        string sNumeroTramiteCPP = "";

        public FrmImpresionCCPP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// p true selects the front and false the back; lblCarAnt, lblRev_ProRes and lblRev_TAE are
        /// hidden whichever side is chosen.
        /// </summary>
        void VerAnverso(bool p)
        {
            lblFrontApellidos.Visible = p;
            lblFrontNombres.Visible = p;
            lblFrontNacionalidad.Visible = p;
            lblFrontFechaN.Visible = p;
            lblFrontSexo.Visible = p;
            lblFrontEstadoC.Visible = p;
            lblFrontEmision.Visible = p;
            lblFrontCaducidad.Visible = p;
            lblApellidos.Visible = p;
            lblNoTrab.Visible = p;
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
            // Set together with rdbReverso from p and !p, so exactly one of the two radio buttons
            // ends up checked.
            rdbAnverso.Checked = p;
            lblIntVir.Visible = p;
            lblFechaVenc.Visible = p;
            lblRev_Cabello.Visible = p;

            // Only duplicate-card trámites touch these marks, and the null check skips them when
            // no trámite is loaded. The assignment in the region below runs later and decides
            // their final state, so they end up visible together with the front.
            if (m_tramite != null && m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                lblDupArriba.Visible = !p;
                lblDupIzquierda.Visible = !p;
            }

            lblRev_Escaner.Visible = !p;
            pbxRev_codigoQR.Visible = !p;
            lvlRev_Residencia.Visible = !p;
            picHuella.Visible = !p;
            picReverso.Visible = !p;
            lblRev_ProRes.Visible = false;
            lblRev_TAE.Visible = false;
            lblFrontDocumentoViaje.Visible = !p;
            lblRev_Pasaporte.Visible = !p;
            lblOCRB1.Visible = !p;
            lblOCRB2.Visible = !p;
            lblOCRB3.Visible = !p;
            rdbReverso.Checked = !p;
            lblConvenios.Visible = !p;
            lblDistrito.Visible = !p;
            lblDireccion.Visible = !p;
            lblDirec2.Visible = !p;


            TipMadreT.Visible = !p;
            NomMadUsuMenEdadT.Visible = !p;
            DocMadUsuMenEdadT.Visible = !p;
            NumDocMadUsMeEdT.Visible = !p;
            TipPadreT.Visible = !p;
            NomPadUsuMenEdadT.Visible = !p;
            DocPadUsuMenEdadT.Visible = !p;
            NumDocPadUsMeEdT.Visible = !p;

            lblNombreDedo.Visible = !p;
            // This assignment comes after the p one above and overrides it, so lblIntVir is
            // finally visible only on the back.
            lblIntVir.Visible = !p;
            #region Verificar lbl TEXTO HORIZONTAL e INCLINADO

            string sDataTEHOR_INCL = labelTextBoxHorizontal.Text;

            // The horizontal and inclined text boxes are enabled only when showing the back and
            // only when the horizontal box holds text; in that case the finger-name label is
            // hidden in their place.
            if (sDataTEHOR_INCL != "" && !p)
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


            if (m_tramite != null && m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                lblDupArriba.Visible = p;
                lblDupIzquierda.Visible = p;
            }
            #endregion
        }
    }
}
