/*
 * Dialog that shows today's exchange rate, if one exists, and records a new buy and sell pair for
 * today. Load reads the rate keyed by today's date as a dd/MM/yyyy string. Grabar validates both
 * values, builds the record with that same key plus the current user and session, and closes with
 * OK when the save succeeds. A failed save shows the error and leaves the dialog open for another
 * try.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Configurar Tipo Cambio: the day's exchange rate (buy and sell) is shown and recorded.
    /// </summary>
    public class FrmTipoCambio : Form
    {
        private Label lblFecha;
        private Label lblCompra;
        private Label lblVenta;
        private NumericUpDown nudCompra;
        private NumericUpDown nudVenta;
        private Button btnGrabar;
        private Button btnCerrar;

        public FrmTipoCambio()
        {
            InitializeComponent();
        }

        private void FrmTipoCambio_Load(object sender, EventArgs e)
        {
            lblFecha.Text = "Fecha: " + DateTime.Today.ToString("dd/MM/yyyy");
            // Reading and saving both key on the same dd/MM/yyyy text, so the format has to match
            // in both places.
            TipoCambio actual = Globales.ServicioRemoto.TipoCambioLeer(DateTime.Today.ToString("dd/MM/yyyy"));
            if (actual != null)
            {
                nudCompra.Value = actual.nCompra;
                nudVenta.Value = actual.nVenta;
            }
        }

        private void btnGrabar_Click(object sender, EventArgs e)
        {
            // Both rates must be positive, so a zero left on a day with no stored rate is refused.
            if (nudCompra.Value <= 0 || nudVenta.Value <= 0)
            {
                MessageBox.Show("Ingrese el tipo de cambio de compra y de venta.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            TipoCambio tipoCambio = new TipoCambio
            {
                dFecha = DateTime.Today.ToString("dd/MM/yyyy"),
                nCompra = nudCompra.Value,
                nVenta = nudVenta.Value,
                dFechaHoraReg = DateTime.Now,
                nIdSesion = Globales.UsuarioActual.IdSesion,
                nIdUsuario = Globales.UsuarioActual.IdOperador
            };
            try
            {
                Globales.ServicioRemoto.TipoCambioRegistrar(tipoCambio);
                MessageBox.Show("Tipo de cambio registrado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting OK lets a caller using ShowDialog tell a save apart from the Cancel that
                // btnCerrar returns.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.lblFecha = new Label();
            this.lblCompra = new Label();
            this.lblVenta = new Label();
            this.nudCompra = new NumericUpDown();
            this.nudVenta = new NumericUpDown();
            this.btnGrabar = new Button();
            this.btnCerrar = new Button();
            this.SuspendLayout();
            this.lblFecha.AutoSize = true;
            this.lblFecha.Location = new System.Drawing.Point(12, 12);
            this.lblCompra.AutoSize = true;
            this.lblCompra.Location = new System.Drawing.Point(12, 42);
            this.lblCompra.Text = "Compra:";
            this.nudCompra.DecimalPlaces = 3;
            this.nudCompra.Increment = 0.001M;
            this.nudCompra.Location = new System.Drawing.Point(80, 40);
            this.nudCompra.Name = "nudCompra";
            this.lblVenta.AutoSize = true;
            this.lblVenta.Location = new System.Drawing.Point(12, 72);
            this.lblVenta.Text = "Venta:";
            this.nudVenta.DecimalPlaces = 3;
            this.nudVenta.Increment = 0.001M;
            this.nudVenta.Location = new System.Drawing.Point(80, 70);
            this.nudVenta.Name = "nudVenta";
            this.btnGrabar.Location = new System.Drawing.Point(40, 105);
            this.btnGrabar.Name = "btnGrabar";
            this.btnGrabar.Size = new System.Drawing.Size(75, 24);
            this.btnGrabar.Text = "&Grabar";
            this.btnGrabar.Click += new EventHandler(this.btnGrabar_Click);
            this.btnCerrar.DialogResult = DialogResult.Cancel;
            this.btnCerrar.Location = new System.Drawing.Point(125, 105);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 24);
            this.btnCerrar.Text = "&Cerrar";
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(240, 140);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.lblCompra);
            this.Controls.Add(this.nudCompra);
            this.Controls.Add(this.lblVenta);
            this.Controls.Add(this.nudVenta);
            this.Controls.Add(this.btnGrabar);
            this.Controls.Add(this.btnCerrar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configurar Tipo de Cambio";
            this.Load += new EventHandler(this.FrmTipoCambio_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
