using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Lists the alerts and restrictions registered for a person. The caller decides by the
    /// dialog result: OK continues, Cancel stops. With tipo 1 the alert is only informative and
    /// the form offers just the close button.
    /// </summary>
    public class FrmPersonNoAutorizada : Form
    {
        private DataGridView ctlLista;
        private Label lblFiscalizacion;
        private Button cmdAceptar;

        public FrmPersonNoAutorizada(List<PersonaNoAutorizada> lista) : this(lista, 0)
        {
        }

        public FrmPersonNoAutorizada(List<PersonaNoAutorizada> lista, int tipo)
        {
            Text = "Persona con alertas";
            StartPosition = FormStartPosition.CenterParent;
            ctlLista = new DataGridView();
            ctlLista.Dock = DockStyle.Fill;
            ctlLista.ReadOnly = true;
            ctlLista.AllowUserToAddRows = false;
            ctlLista.DataSource = lista;
            lblFiscalizacion = new Label();
            lblFiscalizacion.Dock = DockStyle.Top;
            lblFiscalizacion.ForeColor = Color.Red;
            FlowLayoutPanel botones = new FlowLayoutPanel();
            botones.Dock = DockStyle.Bottom;
            botones.FlowDirection = FlowDirection.RightToLeft;
            botones.Height = 36;
            Button cmdCerrar = new Button();
            cmdCerrar.Text = "Cerrar";
            cmdCerrar.DialogResult = DialogResult.Cancel;
            cmdAceptar = new Button();
            cmdAceptar.Text = "Continuar";
            cmdAceptar.DialogResult = DialogResult.OK;
            cmdAceptar.Visible = tipo != 1;
            botones.Controls.Add(cmdCerrar);
            botones.Controls.Add(cmdAceptar);
            Controls.Add(ctlLista);
            Controls.Add(lblFiscalizacion);
            Controls.Add(botones);
            CancelButton = cmdCerrar;
            ClientSize = new Size(760, 300);
        }

        /// <summary>"S" marks the person as under inspection.</summary>
        public void AsignaValorParaAlerta(string invFiscalizacion)
        {
            lblFiscalizacion.Text = invFiscalizacion == "S" ? "Persona en investigación de fiscalización" : "";
        }
    }
}
