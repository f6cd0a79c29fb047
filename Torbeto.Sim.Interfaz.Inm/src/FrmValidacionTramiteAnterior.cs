/*
 * Shows a read-only list of validation records for one procedure number, both passed to the
 * constructor, and lets the user open each record's attached document. The Load handler binds the
 * stored list to the grid and fills the number box and the count label. Clicking the link column
 * writes that row's bytes to a PDF in the temp folder and opens it with the shell's default
 * program.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmValidacionTramiteAnterior : Form
    {
        List<ValidacionTramite> _listValidacionTramite;
        string _numeroTramite;
        public FrmValidacionTramiteAnterior(List<ValidacionTramite> listValidacionTramite, string numeroTramite)
        {
            InitializeComponent();
            _listValidacionTramite = listValidacionTramite;
            _numeroTramite = numeroTramite;
        }

        public FrmValidacionTramiteAnterior()
        {
            InitializeComponent();
        }
        private void FrmValidacionTramite_Load(object sender, EventArgs e)
        {
            // Keeps the grid to the designer's columns, which bind by DataPropertyName.
            dgvValidarTramite.AutoGenerateColumns = false;
            dgvValidarTramite.DataSource = _listValidacionTramite;
            txtNumeroTramite.Text = _numeroTramite;
            lblCantidad.Text = "Cantidad :" + _listValidacionTramite.Count.ToString() + " registros";
        }
        private void dgvValidarTramite_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && dgvValidarTramite.Columns[e.ColumnIndex].Name == "descargadgvColumna")
            {
                // With single full-row selection, the clicked row is the current row.
                ValidacionTramite item = (ValidacionTramite)dgvValidarTramite.CurrentRow.DataBoundItem;
                String Ruta = "";
                bool existePDF = false;
                try
                {
                    // For example, number "T1", requisito 5 and detalle 2 give "T1_REQ5_2.pdf".
                    Ruta = item.sNumeroTramite + "_REQ" + item.nIdRequisito
                             + "_" + item.nidDetalle + ".pdf";

                    byte[] archivo = item.xDocumento;
                    // Definir ruta temporal
                    String rutaTmp = System.IO.Path.GetTempPath();
                    Ruta = System.IO.Path.Combine(rutaTmp, Ruta);
                    // Se está creando un archivo con el nombre y extensión que viene del valor de ruta
                    existePDF = true;
                    File.WriteAllBytes(Ruta, archivo);
                    existePDF = false;
                    Process.Start(Ruta);
                       
                }
                catch (Exception)
                {
                    if (System.IO.File.Exists(Ruta) && existePDF != false)
                    {
                        MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }
    }
}
