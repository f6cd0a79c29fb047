/*
 * Shows the payments linked to a procedure and lets the user pick one of them. The constructor
 * loads payments for the given procedure number through the remote service, then fills the country
 * and identity-document lists from the global masters. A voucher search can replace the grid
 * contents, but only when voucher, country, document type, document number and a parseable date
 * are all given. Clicking a row's link stores that row's PagoTramite, sets DialogResult to OK and
 * hides the form, so the caller reads ResultadoPagoTramite after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmBuscaPagosAsociadosPOS : Form
    {
        /// <summary>
        /// Until a row is picked this is the empty PagoTramite created at field initialization, so
        /// callers should check for DialogResult.OK before using it.
        /// </summary>
        public PagoTramite ResultadoPagoTramite { get { return m_pagoTramite; } }
        private List<Pais> colPaisNac = new List<Pais>();
        private List<Documento> colDocIdeBen = new List<Documento>();
        /// <summary>
        /// Field initializers run before the constructor body, so this remote call happens on
        /// construction; the Load handler later writes the value into the date control.
        /// </summary>
        private DateTime fechaActu = Globales.ServicioRemoto.FechaActual();
        private PagoTramite m_pagoTramite = new PagoTramite();
        private List<PagoTramite> m_ListaPagoTramite = new List<PagoTramite>();
        private string m_NumeroTramite;

        /// <summary>
        /// InitializeComponent must run first because both later calls use the grid, binding source
        /// and combo it creates; an exception from either call escapes the constructor.
        /// </summary>
        public FrmBuscaPagosAsociadosPOS(String numerotramite)
        {
            m_NumeroTramite = numerotramite;
            InitializeComponent();
            cargarPagosAsociadosTramite();
            llenarMaestros();
        }

        private void cargarPagosAsociadosTramite()
        {
            // The first load filters by procedure number only: the date is the local machine's
            // today, not fechaActu, and the voucher, country and document filters are empty
            // strings.
            DateTime fec = DateTime.Today;
            m_ListaPagoTramite = Globales.ServicioRemoto.BuscaPagoAsociadosNumeroTramite(m_NumeroTramite,
                fec, "", "", "", "");

            // Assigning a data source makes the grid rebuild its rows, which raises RowsAdded and
            // fills in the link text.
            ListPagosTramite.DataSource = m_ListaPagoTramite;
            dataGridVoucherPagosAsociados.DataSource = m_ListaPagoTramite;
            
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Index 12 is ColumnaUtilizar, the thirteenth column in the designer's AddRange,
                // so adding or reordering columns there changes it; RowIndex -1 is the header row.
                if (dataGridVoucherPagosAsociados.CurrentCell != null
                    && Convert.ToInt32(dataGridVoucherPagosAsociados.CurrentCell.ColumnIndex) == 12
                    && e.RowIndex != -1)
                {
                    int rowIndex = dataGridVoucherPagosAsociados.CurrentCell.RowIndex;
                    DataGridViewRow gridViewRowSelected = dataGridVoucherPagosAsociados.Rows[e.RowIndex];
                    // DataBoundItem is the element of m_ListaPagoTramite behind the row, so the
                    // result is that same list object.
                    m_pagoTramite = (PagoTramite)gridViewRowSelected.DataBoundItem;

                    // On a modal form, setting DialogResult ends ShowDialog; Hide leaves the form
                    // undisposed, so the result property can still be read.
                    DialogResult = DialogResult.OK;
                    this.Hide();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Added rows are contiguous from e.RowIndex, e.g. binding three payments at once
                // gives RowIndex 0, RowCount 3 and rows 0 to 2. The link column has no
                // DataPropertyName, so without this the cell would be blank.
                for (int i = 0; i < e.RowCount; i++)
                {
                    DataGridViewRow gridViewRow = dataGridVoucherPagosAsociados.Rows[e.RowIndex + i];
                    PagoTramite pagoTramiteVoucher = (PagoTramite)gridViewRow.DataBoundItem;
                    gridViewRow.Cells["ColumnaUtilizar"].Value = "Seleccionar";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult gives the caller Cancel, and
            // ResultadoPagoTramite is left unchanged.
            Close();
        }

        private void btnBuscarVoucher_Click(object sender, EventArgs e)
        {
            String numeroVoucher = ctlNumVoucher.Text.Trim();
            String pais = ctlPaisNacimiento.Text.Trim();
            // An empty combo text maps to "" so the check below reports it; otherwise
            // SelectedValue is the IdDocumento set as ValueMember.
            String tipoDocForense = (ctlCombTipoDocBeneficiario.Text == "" ? "" : ctlCombTipoDocBeneficiario.SelectedValue.ToString().Trim());
            String numDocForense = ctlNumDocBeneficiario.Text.Trim();
            
            // The checks stop at the first missing field, so each click shows at most one message.
            if (numeroVoucher == "")
            {
                MessageBox.Show("Debe ingresar el Número de voucher", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (pais == "")
            {
                MessageBox.Show("Debe ingresar el país de nacimiento", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (tipoDocForense == "")
            {
                MessageBox.Show("Debe ingresar tipo de documento", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (numDocForense == "")
            {
                MessageBox.Show("Debe ingresar el número de documento", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The voucher search sends an empty procedure number. The date is parsed from the
            // control text in the current culture, the same culture ToShortDateString used to
            // write it. Text that doesn't parse is rejected with a message.
            DateTime fechaPago;
            if (!DateTime.TryParse(ctlBenFechaPago.Text.Trim(), out fechaPago))
            {
                MessageBox.Show("Debe ingresar una fecha de pago válida", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_ListaPagoTramite = Globales.ServicioRemoto.BuscaPagoAsociadosNumeroTramite("", 
                fechaPago, numeroVoucher, pais, tipoDocForense, numDocForense);

            // A null result and an empty list show the same message and leave the previous rows in
            // the grid.
            if (m_ListaPagoTramite != null)
            {
                if (m_ListaPagoTramite.Count >= 1)
                {
                    ListPagosTramite.DataSource = m_ListaPagoTramite;
                    dataGridVoucherPagosAsociados.DataSource = m_ListaPagoTramite;
                    return;
                }
                else
                {
                    MessageBox.Show("No se encontraron registros", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                MessageBox.Show("No se encontraron registros", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        public void llenarMaestros()
        {
            // colPaisNac feeds both the country validation and the F12 picker.
            colPaisNac = new List<Pais>(Globales.PaisMaestro.Values);
            colDocIdeBen = new List<Documento>(Globales.DocumentoMaestro.Values);

            // Only documents whose Identidad member equals true are kept for the beneficiary
            // document type combo.
            MemberMatch<Documento> idenMatch = new MemberMatch<Documento>();
            idenMatch.FindClasses.Add(new FindClass("Identidad", true, TipoComparacion.Igual));
            colDocIdeBen = colDocIdeBen.FindAll(idenMatch.Match);

            // The combo is unbound first, so if no identity documents exist it stays empty instead
            // of keeping an earlier list.
            ctlCombTipoDocBeneficiario.DataSource = null;
            if (colDocIdeBen.Count > 0)
            {
                ctlCombTipoDocBeneficiario.DataSource = colDocIdeBen;

                ctlCombTipoDocBeneficiario.DisplayMember = "IdDocumento";
                ctlCombTipoDocBeneficiario.ValueMember = "IdDocumento";
                ctlCombTipoDocBeneficiario.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }

        private void ctlPaisNacimiento_TextChanged(object sender, EventArgs e)
        {
            // Clearing the code clears the description; a non-empty code is only resolved in
            // Validating.
            if (ctlPaisNacimiento.Text.Trim() == "")
            {
                ctlPaisNacimientoDescripcion.Text = "";
            }
        }

        private void ctlPaisNacimiento_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty code is accepted here; requiring it is left to the search button.
            if (ctlPaisNacimiento.Text.Trim() == "")
            {
                ctlPaisNacimientoDescripcion.Text = "";
                return;
            }

           MemberMatch<Pais> busMatch = new MemberMatch<Pais>();
           busMatch.FindClasses.Add(new FindClass("IdPais", ctlPaisNacimiento.Text.Trim(), TipoComparacion.Igual));
            // Exact match of IdPais against the trimmed text, which the control keeps in upper
            // case. An unknown code shows an error and sets e.Cancel, which keeps focus in the
            // field.
            Pais objCidudad = colPaisNac.Find(busMatch.Match);
            if (objCidudad != null)
            {
                ctlPaisNacimientoDescripcion.Text = objCidudad.Nombre;
                return;
            }
            else
            {
                MessageBox.Show("Código de País Inválido", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                ctlPaisNacimientoDescripcion.Text = "";
            }
        }

        private void FrmBuscaPagosAsociadosPOS_Load(object sender, EventArgs e)
        {
            // The date is written in the current culture's short format, which the search reads
            // back with TryParse.
            ctlBenFechaPago.Text = fechaActu.ToShortDateString();
        }

        private void ctlPaisNacimiento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // The picker lists colPaisNac with code and name columns. On OK the description is
                // set before the code, so the TextChanged raised by the non-empty code does not
                // clear it.
                FrmListaSmall<Pais> frmlist = new FrmListaSmall<Pais>(colPaisNac, "Nacionalidad");
                frmlist.BrowseColumns.Add(new Comun.BrowseColumnClass("IdPais", "Código", 50,0));
                frmlist.BrowseColumns.Add(new Comun.BrowseColumnClass("Nombre", "Nombre", 200,1));
                if (frmlist.ShowDialog() == DialogResult.OK)
                {
                    this.ctlPaisNacimientoDescripcion.Text = frmlist.Result.Nombre;
                    this.ctlPaisNacimiento.Text = frmlist.Result.IdPais;
                    frmlist.Dispose();
                }
            }
        }
    }
}
