using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    // Fields and handlers the resolution screen's code shares.
    public partial class FrmResolucionDir : System.Windows.Forms.Form
    {
        /// <summary>Kinds of DOCOFICIAL_RG_IMPR_ABAN lookup: by official document, or by case number.</summary>
        private enum eTiposImpAban
        {
            DOCUMENTO_OFICIAL = 1,
            RESOLUCION_GENERAL = 2
        }

        private Visa m_visa;
        private Visa m_solvisaR;
        private CambioCalMig m_cambcalmig;
        private Prorroga m_prorrogaResid;
        private Persona m_persona;
        private List<Persona> m_listaBeneficiarios;
        private Extranjero m_extranjero;
        private Organizacion m_organizacion;
        private DocumentoOficial m_informe;
        private DocumentoOficial g_DocumentoResolucion;
        private DocumentoOficial m_DocumentoResolucion;
        private EtapaTramiteInm etapaActual;
        private List<EtapaTramiteInm> m_listaEtapaTramite;
        private string m_TipoRes;
        private bool RegRG;
        private int datosEdad;
        private byte[] m_Resolucion;
        private byte[] Imagen_Informe;
        private byte[] Imagen_Resolucion;
        private DataTable Datos_operador;
        private DataTable Datos_Persona;

        private rptResol_CCM_Abandono_Prov _rptResol_Abandono_Prov;
        private rptResol_CCM_Improcedente_Prov _rptResol_Improcedente_Prov;
        private rptResol_CCM_Desistimiento_Prov _rptResol_Desistimiento_Prov;

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Out-of-time ruling: builds the out-of-time report for the case and puts its observation,
        /// as the out-of-country box does with its own report.
        /// </summary>
        private void chk_res_fueraPlazo_CheckedChanged(object sender, EventArgs e)
        {
            if (!chk_res_fueraPlazo.Checked)
                return;
            ctlObservaciones.Text = "";
            Imagen_Informe = null;
            generar_informeFueraPlazo();
            ctlObservaciones.Text = Imagen_Informe != null ? "RESOLUCIÓN FUERA DE PLAZO." : " ";
        }

        /// <summary>
        /// Builds the out-of-country report for the case; true when the report was produced.
        /// </summary>
        private bool Requisitos()
        {
            Imagen_Informe = null;
            generar_informeFueraPais();
            return Imagen_Informe != null;
        }

        /// <summary>
        /// Shows the ruling: the unfavourable one ticked in the boxes, else the resolution PDF built on this screen.
        /// </summary>
        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkRAnul.Checked || chkRImp.Checked || chkRDesest.Checked)
                {
                    GeneraResolucionDesfavorable(m_tramiteInm.NumeroTramite, chkRAnul.Checked, chkRImp.Checked, chkRDesest.Checked, true, true);
                    return;
                }
                byte[] pdf = m_Resolucion;
                if (pdf == null)
                {
                    MessageBox.Show("No hay resolución registrada para imprimir.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string archivo = Path.Combine(Path.GetTempPath(), m_tramiteInm.NumeroTramite + "-RES.pdf");
                File.WriteAllBytes(archivo, pdf);
                Process.Start(archivo);
            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
            }
        }

        /// <summary>
        /// Closes with OK once the resolution has a number, as FrmResolucionDirDesAba does.
        /// </summary>
        private void FrmResolucionDir_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_documentoOld != null && m_documento != null)
            {
                if (m_documento.NumeroDoc == null || m_documento.NumeroDoc.Trim() == "")
                {
                    m_documento.NumeroDoc = ctlNroOficio.Text;
                    m_documentoOld.NumeroDoc = ctlNroOficio.Text;
                }
                this.DialogResult = (m_documentoOld.NumeroDoc != null && m_documentoOld.NumeroDoc.Trim() != "") ? DialogResult.OK : DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
