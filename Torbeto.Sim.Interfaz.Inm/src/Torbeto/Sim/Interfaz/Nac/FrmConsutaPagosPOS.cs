/*
 * Lookup dialog that finds a voucher by its code and lets the user pick one of its payments.
 * Buscar sends the code to the remote service together with the voucher type and module fixed at
 * construction, keeps the answer in m_voucher and binds its payment list to the grid. Aceptar then
 * publishes m_voucher and the row under the grid cursor through the two result properties. A
 * search must come first, because Aceptar refuses while m_voucher is null or no row is current.
 */
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Nac
{
    /// <summary>
    /// Card-terminal (POS) payment lookup: reads the voucher by its code for the voucher type and
    /// module given (VoucherLeerPorCodVoucher), shows it with its payment lines, and Aceptar returns
    /// the voucher (ResultadoVoucherTramite) and the selected payment line (ResultadoPagoTramite).
    /// </summary>
    public class FrmConsutaPagosPOS : FrmDialogoEdicion
    {
        /// <summary>
        /// Both properties stay null until Aceptar succeeds, so they are null if the dialog was
        /// never accepted.
        /// </summary>
        public Voucher ResultadoVoucherTramite { get; private set; }
        public PagoTramite ResultadoPagoTramite { get; private set; }

        private readonly string m_tipoVoucher;
        private readonly string m_idModulo;
        /// <summary>
        /// Every search replaces this value, including with null when nothing is found, so a failed
        /// search also blocks Aceptar.
        /// </summary>
        private Voucher m_voucher;
        private readonly TextBox txtCodVoucher = Texto();
        private readonly TextBox txtProveedor = Texto(false, true), txtFechaPago = Texto(false, true), txtImporte = Texto(false, true), txtPagador = Texto(false, true);
        /// <summary>
        /// The grid is read-only with single full-row selection, so the current row is the one
        /// payment Aceptar returns. With AutoGenerateColumns off, only the six columns added in the
        /// constructor appear.
        /// </summary>
        private readonly DataGridView dgvPagos = new DataGridView
        {
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            ReadOnly = true,
            AutoGenerateColumns = false,
            MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        public FrmConsutaPagosPOS(string tipoVoucher, string idModulo)
        {
            m_tipoVoucher = tipoVoucher;
            m_idModulo = idModulo;
            this.Text = "Consulta de Pagos POS";
            this.ClientSize = new System.Drawing.Size(700, ClientSize.Height);
            Agregar("Cód. Voucher:", txtCodVoucher);
            Button btnBuscar = Agregar(null, new Button { Text = "&Buscar" }, 26);
            btnBuscar.Click += delegate { Buscar(); };
            // Pressing Enter in the dialog clicks Buscar, so typing a code and pressing Enter runs
            // a search.
            AcceptButton = btnBuscar;
            Agregar("Tarjeta:", txtProveedor);
            Agregar("Fecha de Pago:", txtFechaPago);
            Agregar("Importe:", txtImporte);
            Agregar("Pagador:", txtPagador);
            // Each pair is the bound property name and its header. The names must match properties
            // of the items in ListaPagoTramitePersona, or the cells stay empty.
            foreach (string[] c in new[] { new[] { "Sigla", "Trámite" }, new[] { "DesTipoTramite", "Tipo Trámite" }, new[] { "DesTipoPago", "Tipo Pago" },
                new[] { "ImportePago", "Importe" }, new[] { "FechaHoraPago", "Fecha" }, new[] { "Usado", "Usado" } })
                dgvPagos.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c[0], HeaderText = c[1], AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells });
            Agregar(null, dgvPagos, 140);
        }

        private void Buscar()
        {
            if (txtCodVoucher.Text.Trim().Length == 0)
            {
                MessageBox.Show("Debe ingresar el código de voucher", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_voucher = Globales.ServicioRemoto.VoucherLeerPorCodVoucher(txtCodVoucher.Text.Trim(), m_tipoVoucher, m_idModulo);
            // Old results are cleared only after the remote call returns, so a search that finds
            // nothing shows no data of the previous voucher. If the call throws, the previous
            // display and m_voucher stay as they were.
            dgvPagos.DataSource = null;
            txtProveedor.Text = txtFechaPago.Text = txtImporte.Text = txtPagador.Text = "";
            if (m_voucher == null)
            {
                MessageBox.Show("No se encontraron registros", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            txtProveedor.Text = m_voucher.NombreProveedor;
            txtFechaPago.Text = m_voucher.FechaHoraPago.ToString();
            // N2 gives two decimals with the current culture's separators; for example, 1234.5 is
            // shown as 1,234.50 under a culture with comma grouping.
            txtImporte.Text = m_voucher.Importe.ToString("N2");
            txtPagador.Text = m_voucher.Pagador;
            dgvPagos.DataSource = m_voucher.ListaPagoTramitePersona;
        }

        protected override bool Aceptar()
        {
            if (m_voucher == null || dgvPagos.CurrentRow == null)
            {
                MessageBox.Show("Busque el voucher y seleccione el pago.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            ResultadoVoucherTramite = m_voucher;
            // DataBoundItem is the list element behind the row. The cast requires the list to hold
            // PagoTramite items; any other type raises InvalidCastException.
            ResultadoPagoTramite = (PagoTramite)dgvPagos.CurrentRow.DataBoundItem;
            return true;
        }
    }
}
