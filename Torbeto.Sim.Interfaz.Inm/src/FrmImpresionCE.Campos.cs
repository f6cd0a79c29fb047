// Fields the screen's handlers share, the constructor, and the front/back switch.
using System;
using System.Collections.Generic;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCE
    {
        private bool bEsFicha = true;
        /// <summary>
        /// Field initializers run before the constructor body, so every new form makes this remote
        /// date call before InitializeComponent.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        private string m_idTramite = "";
        /// <summary>
        /// These hold the TipoTramiteIMN values as int for comparison with integer procedure codes.
        /// </summary>
        private int nTramCCM = (int)TipoTramiteIMN.CAM_CALMIG;
        private int nTramDUPC = (int)TipoTramiteIMN.DUP_CE;
        private int nTramEDC = (int)TipoTramiteIMN.EXPEDICION_CE;
        private int nTramIRCE = (int)TipoTramiteIMN.INS_RCE;
        private int nTramMODACT = (int)TipoTramiteIMN.MODDAT_CONDOC_RCE;
        private int nTramRENOVCE = (int)TipoTramiteIMN.RENOV_CE;

        public FrmImpresionCE()
        {
            // Builds the designer controls, so VerAnverso can only run after this call.
            InitializeComponent();
        }

        /// <summary>
        /// Shows the card's front when p is true, otherwise its back.
        /// </summary>
        private void VerAnverso(bool p)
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
            // lblCarAnt is hidden on both sides, whatever p is.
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
            // Both radio buttons are set from p, so the selected one always matches the side on
            // screen.
            rdbAnverso.Checked = p;
            lblFechaVenc.Visible = p;
            lblRev_Cabello.Visible = p;

            lblRev_Escaner.Visible = !p;
            pbxRev_codigoQR.Visible = !p;
            lvlRev_Residencia.Visible = !p;
            picHuella.Visible = !p;
            picReverso.Visible = !p;
            // The residence-process and TAE labels stay hidden on both sides.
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

            // The mother and father fields for the document holder belong to the back.
            TipMadreT.Visible = !p;
            NomMadUsuMenEdadT.Visible = !p;
            DocMadUsuMenEdadT.Visible = !p;
            NumDocMadUsMeEdT.Visible = !p;
            TipPadreT.Visible = !p;
            NomPadUsuMenEdadT.Visible = !p;
            DocPadUsuMenEdadT.Visible = !p;
            NumDocPadUsMeEdT.Visible = !p;

            // On the back, this may be undone just below when the fingerprint-text pair has
            // content.
            lblNombreDedo.Visible = !p;

            string sDataTEHOR_INCL = labelTextBoxHorizontal.Text;

            // With p false and horizontal text present, the two labelTextBox controls replace
            // lblNombreDedo. With p false and an empty horizontal text, lblNombreDedo stays
            // visible and both controls are hidden. On the front, both controls are always hidden.
            if (sDataTEHOR_INCL != "" && !p)
            {
                lblNombreDedo.Visible = false;
                // Horizontal and inclined controls are always switched together, so they never
                // show apart.
                labelTextBoxHorizontal.Habilitar_visible(true);
                labelTextBoxInclinado.Habilitar_visible(true);
            }
            else
            {
                labelTextBoxHorizontal.Habilitar_visible(false);
                labelTextBoxInclinado.Habilitar_visible(false);
            }
        }
    }
}
