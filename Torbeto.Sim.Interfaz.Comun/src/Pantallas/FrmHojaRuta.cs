/*
 * Shows the stages of one procedure in a read-only grid and can print them through the
 * RptTramite_Etapas report. The constructor only builds the controls. The stages are fetched from
 * the remote service on Load into m_etapas. The print handler passes that same list to the report,
 * so printing depends on Load having filled it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The routing sheet of a procedure: the stages it went through, who started and ended each
    /// one and when. The sheet can be printed unless the caller opens it only for viewing.
    /// </summary>
    public class FrmHojaRuta : Form
    {
        private TramiteInm m_tramite;
        /// <summary>
        /// Filled on Load and reused as the report's data source; it stays null when the service
        /// call throws.
        /// </summary>
        private List<EtapaTramiteInm> m_etapas;
        private DataGridView ctlEtapas;

        public FrmHojaRuta(TramiteInm tramite) : this(tramite, true)
        {
        }

        public FrmHojaRuta(TramiteInm tramite, bool imprimir)
        {
            m_tramite = tramite;
            Text = "Hoja de Ruta - " + tramite.NumeroTramite + " " + tramite.DescTipoTramite;
            StartPosition = FormStartPosition.CenterParent;
            ctlEtapas = new DataGridView();
            ctlEtapas.Dock = DockStyle.Fill;
            ctlEtapas.ReadOnly = true;
            // Without the blank new-row at the bottom, every grid row is a real stage.
            ctlEtapas.AllowUserToAddRows = false;
            ctlEtapas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            FlowLayoutPanel botones = new FlowLayoutPanel();
            botones.Dock = DockStyle.Bottom;
            // RightToLeft flow puts the first button added (Cerrar) at the right edge, with
            // Imprimir to its left.
            botones.FlowDirection = FlowDirection.RightToLeft;
            botones.Height = 36;
            Button cmdCerrar = new Button();
            cmdCerrar.Text = "Cerrar";
            // When the form is shown with ShowDialog, this DialogResult together with CancelButton
            // below lets both the button and Esc close it without a handler.
            cmdCerrar.DialogResult = DialogResult.Cancel;
            Button cmdImprimir = new Button();
            cmdImprimir.Text = "Imprimir";
            // Hidden rather than left out, so the Click handler stays wired but cannot be reached.
            cmdImprimir.Visible = imprimir;
            cmdImprimir.Click += new EventHandler(cmdImprimir_Click);
            botones.Controls.Add(cmdCerrar);
            botones.Controls.Add(cmdImprimir);
            // The grid is added before the button strip, so the strip is docked first and the Fill
            // grid takes only the space left. Swapping these two lines makes the grid run under
            // the buttons.
            Controls.Add(ctlEtapas);
            Controls.Add(botones);
            CancelButton = cmdCerrar;
            ClientSize = new Size(760, 380);
            Load += new EventHandler(FrmHojaRuta_Load);
        }

        private void FrmHojaRuta_Load(object sender, EventArgs e)
        {
            try
            {
                m_etapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
                // Binding a List makes the grid generate one column for each public property of
                // EtapaTramiteInm.
                ctlEtapas.DataSource = m_etapas;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            Reportes.RptTramite_Etapas reporte = new Reportes.RptTramite_Etapas();
            // Uses the list loaded on Load, so the printout matches what the grid shows.
            reporte.SetDataSource(m_etapas);
            // These parameter names must be the ones the report declares.
            reporte.SetParameterValue("NroTramite", m_tramite.NumeroTramite);
            reporte.SetParameterValue("DescTramite", m_tramite.DescTipoTramite);
            Impresion.Preliminar(new ParametrosDevice(), reporte, this);
        }
    }
}
