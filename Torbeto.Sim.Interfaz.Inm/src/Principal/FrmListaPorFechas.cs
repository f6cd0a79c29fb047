/*
 * Base for list screens. Buscar checks the date range, passes the dates and the trimmed filter to
 * the subclass's Consultar, and binds the returned list to the grid. The print button reuses that
 * bound list, hands it to Reporte and previews the result. Subclasses choose whether dates apply
 * by setting UsaFechas, and whether printing appears by showing btnImprimir.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// List and report screens opened from the main menu: a date range and a free filter, one
    /// service call, the rows in a grid. Screens that list without dates hide the range. Screens
    /// with a report show the print button, which fills their report with the rows listed.
    /// </summary>
    public abstract class FrmListaPorFechas : Form
    {
        protected DateTimePicker dtpDesde;
        protected DateTimePicker dtpHasta;
        protected TextBox txtFiltro;
        protected DataGridView dgvDatos;
        private Label lblDesde;
        private Label lblHasta;
        private Label lblFiltro;
        private Button btnBuscar;
        private Button btnCerrar;
        /// <summary>Hidden unless the screen has a report (Reporte).</summary>
        protected Button btnImprimir;

        protected FrmListaPorFechas()
        {
            InitializeComponent();
        }

        /// <summary>The rows for the range and filter given (filter trimmed, may be empty).</summary>
        protected abstract IList Consultar(DateTime desde, DateTime hasta, string filtro);

        /// <summary>False for lists that take no date range.</summary>
        protected bool UsaFechas
        {
            // The start picker's visibility stands for all four date controls, because the setter
            // changes them together.
            get { return dtpDesde.Visible; }
            set { dtpDesde.Visible = dtpHasta.Visible = lblDesde.Visible = lblHasta.Visible = value; }
        }

        protected void Buscar()
        {
            // Only the date parts are compared, so two times on the same day pass. When UsaFechas
            // is false the check is skipped entirely.
            if (UsaFechas && dtpDesde.Value.Date > dtpHasta.Value.Date)
            {
                MessageBox.Show("La fecha inicial no puede ser mayor a la fecha final.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The dates are passed even when hidden; the screens here that list without dates
                // ignore them.
                IList datos = Consultar(dtpDesde.Value.Date, dtpHasta.Value.Date, txtFiltro.Text.Trim());
                dgvDatos.DataSource = datos;
                // A null or empty result still replaces the grid contents before the notice, so
                // rows from an earlier search disappear.
                if (datos == null || datos.Count == 0)
                    MessageBox.Show("No se encontraron registros.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        /// <summary>The screen's report filled with the rows listed, and its parameters.</summary>
        protected virtual ReportDocument Reporte(IList datos)
        {
            return null;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Prints the list the last successful Buscar bound to the grid; nothing is queried
            // again.
            IList datos = dgvDatos.DataSource as IList;
            if (datos == null || datos.Count == 0)
            {
                MessageBox.Show("No hay registros para imprimir.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ReportDocument rpt = Reporte(datos);
            // The base Reporte returns null, so a screen without its own report shows no preview.
            if (rpt != null)
                Impresion.Preliminar(new ParametrosDevice(true), rpt, this);
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Designer layout: Enter runs Buscar through AcceptButton, the filter is forced to upper
        /// case, and the grid is read-only with whole-row selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDesde = new Label();
            this.dtpDesde = new DateTimePicker();
            this.lblHasta = new Label();
            this.dtpHasta = new DateTimePicker();
            this.lblFiltro = new Label();
            this.txtFiltro = new TextBox();
            this.btnBuscar = new Button();
            this.dgvDatos = new DataGridView();
            this.btnCerrar = new Button();
            this.btnImprimir = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatos)).BeginInit();
            this.SuspendLayout();
            this.lblDesde.AutoSize = true;
            this.lblDesde.Location = new System.Drawing.Point(12, 16);
            this.lblDesde.Text = "Desde:";
            this.dtpDesde.Format = DateTimePickerFormat.Short;
            this.dtpDesde.Location = new System.Drawing.Point(60, 12);
            this.dtpDesde.Name = "dtpDesde";
            this.dtpDesde.Size = new System.Drawing.Size(100, 20);
            this.lblHasta.AutoSize = true;
            this.lblHasta.Location = new System.Drawing.Point(170, 16);
            this.lblHasta.Text = "Hasta:";
            this.dtpHasta.Format = DateTimePickerFormat.Short;
            this.dtpHasta.Location = new System.Drawing.Point(215, 12);
            this.dtpHasta.Name = "dtpHasta";
            this.dtpHasta.Size = new System.Drawing.Size(100, 20);
            this.lblFiltro.AutoSize = true;
            this.lblFiltro.Location = new System.Drawing.Point(325, 16);
            this.lblFiltro.Text = "Filtro:";
            this.txtFiltro.CharacterCasing = CharacterCasing.Upper;
            this.txtFiltro.Location = new System.Drawing.Point(370, 12);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(200, 20);
            this.btnBuscar.Location = new System.Drawing.Point(580, 10);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 24);
            this.btnBuscar.Text = "&Buscar";
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            this.dgvDatos.AllowUserToAddRows = false;
            this.dgvDatos.AllowUserToDeleteRows = false;
            this.dgvDatos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDatos.Location = new System.Drawing.Point(12, 42);
            this.dgvDatos.Name = "dgvDatos";
            this.dgvDatos.ReadOnly = true;
            this.dgvDatos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDatos.Size = new System.Drawing.Size(760, 360);
            this.btnCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCerrar.Location = new System.Drawing.Point(697, 410);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 24);
            this.btnCerrar.Text = "&Cerrar";
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            this.btnImprimir.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnImprimir.Location = new System.Drawing.Point(616, 410);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(75, 24);
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.Visible = false;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            this.AcceptButton = this.btnBuscar;
            this.ClientSize = new System.Drawing.Size(784, 442);
            this.Controls.Add(this.lblDesde);
            this.Controls.Add(this.dtpDesde);
            this.Controls.Add(this.lblHasta);
            this.Controls.Add(this.dtpHasta);
            this.Controls.Add(this.lblFiltro);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.dgvDatos);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnImprimir);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
