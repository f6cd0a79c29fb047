/*
 * Shows the payments stored for a procedure in a read-only grid and, when allowed, registers new
 * ones. The layout is built in code. Load fills the fee-type and currency lists with active master
 * entries, takes the date from the server, decides whether the entry controls are enabled and then
 * loads the grid. Grabar validates the inputs, asks for confirmation, sends a new Pagos to the
 * remote service and reloads the grid. The form stays open for further payments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Other payments of a procedure: lists the payments already stored and, with tipoForm 1,
    /// registers a further payment (fee type, currency, receipt, date, amount).
    /// </summary>
    public class FrmPagosOtros : Form
    {
        private readonly int m_tipoForm;
        private readonly TramiteInm m_tramiteInm;

        private readonly DataGridView gridPagos = new DataGridView();
        private readonly ComboBox ctlTipoPago = new ComboBox();
        private readonly ComboBox ctlMoneda = new ComboBox();
        private readonly TextBox ctlNroRecibo = new TextBox();
        private readonly DateTimePicker ctlFecha = new DateTimePicker();
        private readonly NumericUpDown ctlImporte = new NumericUpDown();
        private readonly Button cmdGrabar = new Button();
        private readonly Button cmdCerrar = new Button();

        public FrmPagosOtros(int tipoForm, TramiteInm tramiteInm)
        {
            m_tipoForm = tipoForm;
            m_tramiteInm = tramiteInm;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "Otros Pagos";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(640, 380);

            gridPagos.SetBounds(12, 12, 616, 200);
            gridPagos.ReadOnly = true;
            gridPagos.AllowUserToAddRows = false;
            gridPagos.AutoGenerateColumns = false;
            gridPagos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AgregarColumna("DescPago", "Pago", 220);
            AgregarColumna("NroRecibo", "Nro. Recibo", 100);
            AgregarColumna("Fecha", "Fecha", 90);
            AgregarColumna("Moneda", "Moneda", 80);
            AgregarColumna("Importe", "Importe", 90);

            AgregarEtiqueta("Tipo de Pago:", 12, 228);
            ctlTipoPago.SetBounds(110, 224, 300, 21);
            ctlTipoPago.DropDownStyle = ComboBoxStyle.DropDownList;
            AgregarEtiqueta("Moneda:", 420, 228);
            ctlMoneda.SetBounds(490, 224, 138, 21);
            ctlMoneda.DropDownStyle = ComboBoxStyle.DropDownList;
            AgregarEtiqueta("Nro. Recibo:", 12, 262);
            ctlNroRecibo.SetBounds(110, 258, 150, 20);
            ctlNroRecibo.MaxLength = 20;
            AgregarEtiqueta("Fecha:", 270, 262);
            ctlFecha.SetBounds(320, 258, 110, 20);
            ctlFecha.Format = DateTimePickerFormat.Short;
            AgregarEtiqueta("Importe:", 440, 262);
            ctlImporte.SetBounds(510, 258, 118, 20);
            ctlImporte.DecimalPlaces = 2;
            ctlImporte.Maximum = 1000000;

            cmdGrabar.Text = "&Grabar";
            cmdGrabar.SetBounds(428, 330, 95, 30);
            cmdGrabar.Click += cmdGrabar_Click;
            cmdCerrar.Text = "&Cerrar";
            cmdCerrar.SetBounds(533, 330, 95, 30);
            cmdCerrar.DialogResult = DialogResult.Cancel;
            CancelButton = cmdCerrar;
            Controls.AddRange(new Control[] { gridPagos, ctlTipoPago, ctlMoneda, ctlNroRecibo, ctlFecha, ctlImporte, cmdGrabar, cmdCerrar });
            Load += FrmPagosOtros_Load;
        }

        private void AgregarColumna(string propiedad, string titulo, int ancho)
        {
            // DataPropertyName ties each column to a property of the bound Pagos items by name.
            gridPagos.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = propiedad, HeaderText = titulo, Width = ancho });
        }

        private void AgregarEtiqueta(string texto, int x, int y)
        {
            Controls.Add(new Label { Text = texto, Location = new Point(x, y), AutoSize = true });
        }

        private void FrmPagosOtros_Load(object sender, EventArgs e)
        {
            try
            {
                if (m_tramiteInm != null)
                    Text = "Otros Pagos - Trámite " + m_tramiteInm.NumeroTramite;
                ctlTipoPago.DisplayMember = "Descripcion";
                ctlTipoPago.ValueMember = "IdTipoPago";
                ctlTipoPago.DataSource = Globales.TipoPagoMaestro.Values.Where(t => t.Activo).ToList();
                ctlMoneda.DisplayMember = "Nombre";
                ctlMoneda.ValueMember = "IdMoneda";
                ctlMoneda.DataSource = Globales.MonedaMaestro.Values.Where(m => m.Activo).ToList();
                // The date defaults to the server's date rather than the workstation's, with the
                // time dropped.
                ctlFecha.Value = Globales.ServicioRemoto.FechaActual().Date;
                // Only tipoForm 1 registers payments; any other value only shows them.
                bool registra = m_tipoForm == 1 && m_tramiteInm != null && m_tramiteInm.EstadoActual == "P";
                ctlTipoPago.Enabled = ctlMoneda.Enabled = ctlNroRecibo.Enabled = ctlFecha.Enabled = ctlImporte.Enabled = cmdGrabar.Enabled = registra;
                CargarPagos();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void CargarPagos()
        {
            // With no procedure, the grid is bound to an empty list instead of calling the
            // service.
            gridPagos.DataSource = m_tramiteInm == null ? new List<Pagos>() : Globales.ServicioRemoto.PagosBuscarPorTramite(m_tramiteInm.NumeroTramite);
        }

        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            if (ctlTipoPago.SelectedValue == null || ctlMoneda.SelectedValue == null)
            {
                MessageBox.Show("Seleccione el tipo de pago y la moneda", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (ctlNroRecibo.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Falta ingresar el Número de Recibo", "Faltan datos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ctlNroRecibo.Focus();
                return;
            }
            if (ctlImporte.Value <= 0)
            {
                MessageBox.Show("Falta ingresar el Importe", "Faltan datos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ctlImporte.Focus();
                return;
            }
            if (MessageBox.Show("¿ Desea registrar el pago ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // The receipt number is left-padded with zeros to six characters, so "123" becomes
                // "000123" and longer numbers stay as typed. The fee type's value is a string and
                // the currency's value is an int.
                Pagos pago = new Pagos(m_tramiteInm.NumeroTramite, (string)ctlTipoPago.SelectedValue, (int)ctlMoneda.SelectedValue,
                    ctlFecha.Value.Date, ctlNroRecibo.Text.Trim().PadLeft(6, '0'), "", ctlImporte.Value);
                Globales.ServicioRemoto.PagosRegistrar(pago);
                // Receipt and amount are cleared while type, currency and date stay for the next
                // payment. The grid is then reloaded from the service so it shows the new row.
                ctlNroRecibo.Text = "";
                ctlImporte.Value = 0;
                CargarPagos();
                MessageBox.Show("El pago se registró correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
    }
}
