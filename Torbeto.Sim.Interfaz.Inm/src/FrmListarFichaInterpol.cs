/*
 * Lists Interpol records fetched from the remote service, searched either by a reception-date
 * range (optionally narrowed to one dependency) or by a procedure number. Load and each radio
 * switch run OpcionBloqueo, which toggles the search panels and grid columns, clears results and
 * resets the dependency fields, followed by PermisoDependencia, which applies the user's
 * dependency permission. cmdBuscar runs ConsultaTotal, which stores the result in
 * inm_FichaInterpol and binds it to DgFicha. The report export and the double-click actions read
 * that same list, so a grid row index is also its index in the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using System.IO;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmListarFichaInterpol : Form
    {
        /// <summary>
        /// Picker source for the F12 dependency lookup, copied once from the dependency master at
        /// construction.
        /// </summary>
        private List<Dependencia> colDependencia;
        private byte[] xArchivoData;
        /// <summary>
        /// Reused report table; emitir_reporte rebuilds its columns and rows on every export.
        /// </summary>
        private DataTable DtTabla = new DataTable();
        /// <summary>
        /// Last search result. The grid, the report and the row-index lookups all read it, so it
        /// must stay the list the grid is bound to.
        /// </summary>
        private List<FichaInterpolRep> inm_FichaInterpol = new List<FichaInterpolRep>();
        private string sNumero = "";

        public FrmListarFichaInterpol()
        {
            InitializeComponent();
            colDependencia = new List<Dependencia>(Interfaz.Comun.Globales.DependenciaMaestro.Values);
        }

        /// <summary>
        /// Returns true when the range is invalid, so callers stop on true. A positive difference
        /// means Desde is after Hasta; for example, Desde on the 10th and Hasta on the 5th gives 5
        /// days, which is flagged. The values keep their time of day, so a later time on the same
        /// date also counts.
        /// </summary>
        bool Validaciones()
        {
            bool bFlag = false;

            if ((dtpDesde.Value - dtpHasta.Value).TotalDays > 0)
            {
                MessageBox.Show("Seleccionar las fechas correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dtpDesde.Focus();
                bFlag = true;
            }

            return bFlag;
        }

        /// <summary>
        /// With OTRAS_DEPENDENCIAS_INM, number search clears the dependency filter and date search
        /// turns it on and lets it be changed. Without it, the checkbox is locked checked, so
        /// searches stay on the user's own dependency. Setting Checked raises CheckedChanged when
        /// the value changes, which refills the dependency fields.
        /// </summary>
        void PermisoDependencia()
        {
            if (Interfaz.Comun.Funciones.VerificaPermisoUsuario(Interfaz.Comun.Globales.UsuarioActual.IdOperador, "OTRAS_DEPENDENCIAS_INM", false, true) == true)
            {
                if (RdNumero.Checked == true)
                {
                    ChkDependencia.Enabled = false;
                    ChkDependencia.Checked = false;
                    ctlCodDependencia.Enabled = false;
                }
                else
                {
                    ChkDependencia.Enabled = true;
                    ChkDependencia.Checked = true;
                    ctlCodDependencia.Enabled = true;

                }
            }
            else
            {
                ChkDependencia.Enabled = false;
                ChkDependencia.Checked = true;
            }
        }

        private void cmdBuscar_Click(object sender, EventArgs e)
        {
            ConsultaTotal();
        }

        /// <summary>
        /// Builds the service arguments from the active mode. Number mode leaves both dates null;
        /// date mode leaves sNumero empty. The dependency filter passes the Tag of
        /// ctlCodDependencia (its id), not the displayed sigla.
        /// </summary>
        private void ConsultaTotal()
        {
            bool bbus_dependencia = false;
            bool bBusquedaNumeroTramite = true;
            int nTipoDocumento=92;
            DateTime? dtFechaInicio = null;
            DateTime? dtFechaFin = null;
            sNumero = "";

            try
            {
                if (RdNumero.Checked == true)
                {
                    bbus_dependencia = ChkDependencia.Checked;
                    bBusquedaNumeroTramite = true;
                    sNumero = TxtNumeroTramite.Text.Trim();
                }
                else
                {
                    bBusquedaNumeroTramite = false;
                    dtFechaInicio = dtpDesde.Value;
                    dtFechaFin = dtpHasta.Value;
                    bbus_dependencia = ChkDependencia.Checked;
                }

                // The date check runs in both modes, although only date mode sends the dates.
                if (Validaciones()) { return; }

                // If the service returns null, the previous list is kept, so the grid shows the
                // last results instead of being cleared.
                inm_FichaInterpol = Interfaz.Comun.Globales.ServicioRemoto.ListaFichaInterpolRep(dtFechaInicio, dtFechaFin, Convert.ToString(ctlCodDependencia.Tag), bbus_dependencia, nTipoDocumento, bBusquedaNumeroTramite, sNumero) ?? inm_FichaInterpol;


                if (inm_FichaInterpol != null)
                {
                    DgFicha.DataSource = inm_FichaInterpol;
                    DgFicha.Refresh();
                }

                // The count comes from the bound grid rows, and AllowUserToAddRows is off, so it
                // equals the list size.
                LblTotal.Text = "Se encontraron " + DgFicha.Rows.Count + " registros";
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// The text box is read-only, so F12 is the only way to change the dependency. It does
        /// nothing while the filter is unchecked.
        /// </summary>
        private void ctlCodDependencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                if (ChkDependencia.CheckState == CheckState.Unchecked)
                    return;
                FrmListaSmall<Dependencia> Dependencias = new FrmListaSmall<Dependencia>(colDependencia, "Dependencia");

                Dependencias.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Código", 50, 0));
                Dependencias.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 200, 1));

                if (Dependencias.ShowDialog() == DialogResult.OK)
                {
                    ctlCodDependencia.Tag = Dependencias.Result.IdDependencia;
                    ctlCodDependencia.Text = Dependencias.Result.Sigla;
                    ctlDependencia.Text = Dependencias.Result.Nombre;
                }

                // This permission check runs even when the picker was cancelled, so it also
                // recheck whatever dependency was already shown.
                string DependenciaConfigurada = Interfaz.Comun.Globales.DependenciaConfigurada;

                // Choosing the configured dependency is always allowed. Any other one needs
                // OTRAS_DEPENDENCIAS_INM or one of the sigla-specific permissions below; otherwise
                // the selection is cleared.
                if (ctlCodDependencia.Text != Interfaz.Comun.Globales.DependenciaMaestro[DependenciaConfigurada].Sigla)
                {
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEPENDENCIAS_INM", false, true) == false)
                    {
                        if (ctlCodDependencia.Text == "AIJ" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTR_DEP_REP_TRAM_INM_AIJCH", false, true) == true)
                        {
                            //Dependencia no exige val
                        }
                        else if (ctlCodDependencia.Text == "MIR" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true) == true)
                        {

                        }
                        else if (ctlCodDependencia.Text == "LO" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true) == true)
                        {

                        }
                        else if (ctlCodDependencia.Text == "LS" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true) == true)
                        {

                        }
                        else
                        {
                            MessageBox.Show("No está autorizado a Ver otras Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ctlCodDependencia.Tag = "";
                            ctlCodDependencia.Text = "";
                            ctlDependencia.Text = "";
                        }
                    }
                }

                Dependencias.Dispose();
            }
        }

        /// <summary>
        /// Export is only offered for date searches that returned rows. The report reads DtTabla,
        /// rebuilt from inm_FichaInterpol, and receives the user login and the dependency label as
        /// parameters.
        /// </summary>
        private void cmd_ExportarExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (RdNumero.Checked) return;
                if (DgFicha.RowCount == 0) return;
                rptFichaInterpol reporte = new rptFichaInterpol();
                emitir_reporte();
                ParametrosDevice fParametros = new ParametrosDevice();
                fParametros.MostrarDevice = true;
                fParametros.BotonImprimir = false;
                fParametros.BotonExportar = true;
                reporte.SetDataSource(DtTabla);
                reporte.SetParameterValue("xUsuario",Globales.UsuarioActual.Login);
                reporte.SetParameterValue("Operador",ctlDependencia.Text);
                Impresion.Preliminar(fParametros, reporte, this);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Rows are cleared before columns, then the schema is rebuilt. Its column names match the
        /// grid's DataPropertyName values. Columns added by name only are string columns, so both
        /// dates are turned into short-date text first.
        /// </summary>
        private void emitir_reporte()
        {
            if (DtTabla.Rows.Count > 0)
                DtTabla.Rows.Clear();
            if (DtTabla.Columns.Count > 0)
                DtTabla.Columns.Clear();

            DtTabla.Columns.Add("NumeroTramite");
            DtTabla.Columns.Add("FechaTramite");
            DtTabla.Columns.Add("EstadoTramite");
            DtTabla.Columns.Add("Descripcion");
            DtTabla.Columns.Add("EstadoEtapa");
            DtTabla.Columns.Add("HoraRecepcionFicha");
            DtTabla.Columns.Add("FechaFichaInterpol");
            DtTabla.Columns.Add("EstadoFicha");

            foreach(FichaInterpolRep ficha in inm_FichaInterpol)
            {
                DtTabla.Rows.Add
                    (
                        ficha.NumeroTramite,
                        ficha.FechaTramite.ToShortDateString(),
                        ficha.EstadoTramite,
                        ficha.Descripcion,
                        ficha.EstadoEtapa,
                        ficha.HoraRecepcionFicha,
                        ficha.FechaFichaInterpol.ToShortDateString(),
                        ficha.EstadoFicha
                    );
            }
        }

        /// <summary>
        /// bValor is true in date mode. Number mode therefore shows the Ver and sMotivo columns,
        /// and shows Activar only with permission.
        /// </summary>
        void OpcionBloqueo()
        {
            bool bValor = RdFecha.Checked;
            PanFecha.Enabled = bValor;
            TxtNumeroTramite.Enabled = !bValor;

            OcultaColumna(!bValor);

            // Limpieza sets ChkDependencia to checked, but CheckedChanged does not fire if it
            // already was checked. The explicit AsignacionDependencia call makes sure the
            // dependency fields are refilled either way.
            Limpieza();
            AsignacionDependencia();
        }

        /// <summary>
        /// Resets the dates to now, so Desde and Hasta start on the same day. It also drops the
        /// previous results and unbinds the grid, making the count read 0.
        /// </summary>
        void Limpieza()
        {
            dtpDesde.Value = DateTime.Now;
            dtpHasta.Value = DateTime.Now;
            ChkDependencia.Checked = true;
            TxtNumeroTramite.Clear();

            inm_FichaInterpol = new List<FichaInterpolRep>();
            DgFicha.DataSource = null;
            DgFicha.Refresh();
            LblTotal.Text = "Se encontraron " + DgFicha.Rows.Count + " registros";
        }

        private void ChkDependencia_CheckedChanged(object sender, EventArgs e)
        {
            AsignacionDependencia();
        }

        /// <summary>
        /// The guard skips the lookups if the grid has no columns yet.
        /// </summary>
        void OcultaColumna(bool bBandera)
        {
            if (DgFicha.Columns.Count > 0)
            {
                DgFicha.Columns["Ver"].Visible = bBandera;
                DgFicha.Columns["Activar"].Visible = PermisoFichaInterpol(bBandera);
                DgFicha.Columns["sMotivo"].Visible = bBandera;
            }
        }

        /// <summary>
        /// Checked: filter by the user's dependency id (Tag) and show the configured dependency's
        /// sigla and name. Unchecked: an empty Tag and the label "Todas las Dependencias".
        /// </summary>
        void AsignacionDependencia()
        {
            if (ChkDependencia.CheckState == CheckState.Checked)
            {
                ctlCodDependencia.Text = "";
                ctlCodDependencia.Enabled = true;
                ctlCodDependencia.Tag = Globales.UsuarioActual.IdDependencia;
                ctlCodDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
                ctlDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            }
            else
            {
                ctlCodDependencia.Text = "";
                ctlCodDependencia.Enabled = false;
                ctlCodDependencia.Tag = "";
                ctlDependencia.Text = "Todas las Dependencias";
            }
        }
        
        /// <summary>
        /// Switching modes raises CheckedChanged on both radio buttons, so this sequence runs for
        /// the button being cleared as well as the one being set.
        /// </summary>
        private void RdFecha_CheckedChanged(object sender, EventArgs e)
        {
            OpcionBloqueo();
            PermisoDependencia();
            dtpDesde.Focus();
        }

        /// <summary>
        /// True only in number-search mode when the user also has DESHABILITAR_FICHA_INTERPOL; this
        /// decides whether the Activar column is shown.
        /// </summary>
        bool PermisoFichaInterpol(bool bBusquedaNumeroTramite)
        {
            bool bSwitch = false;
    
            if (bBusquedaNumeroTramite==true && Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "DESHABILITAR_FICHA_INTERPOL", false, true) == true)
            {
                bSwitch = true;
                return bSwitch;
            }
            else
            {
                return bSwitch;
            }
        }

        private void RdNumero_CheckedChanged(object sender, EventArgs e)
        {
            OpcionBloqueo();
            PermisoDependencia();
            TxtNumeroTramite.Focus();
        }

        /// <summary>
        /// The designer sets RdFecha checked before attaching its handler, so this call performs
        /// the first mode setup. Automatic column generation is turned off so that only the
        /// designer columns, bound by DataPropertyName, appear.
        /// </summary>
        private void FrmListarFichaInterpol_Load(object sender, EventArgs e)
        {
            OpcionBloqueo();
            PermisoDependencia();
            DgFicha.AutoGenerateColumns = false;
        }

        private void DgFicha_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (DgFicha.Rows.Count == 0) return;
            // ColumnIndex is -1 over row headers, hence the check before indexing Columns. The
            // hand cursor marks the two clickable columns.
            if (e.ColumnIndex >= 0 && (DgFicha.Columns[e.ColumnIndex].Name == "Ver" || DgFicha.Columns[e.ColumnIndex].Name == "Activar"))
            {
                DgFicha.Cursor = Cursors.Hand;
                if (inm_FichaInterpol.Count > 0) xArchivoData = inm_FichaInterpol[0].Archivo;
            }
            else DgFicha.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Counts PDF openings during the form's lifetime so each one is written under a new temp
        /// name, such as FichaInterpol1.pdf and then FichaInterpol2.pdf, rather than overwriting
        /// the previous file.
        /// </summary>
        int nContador;
        private void DgFicha_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (DgFicha.Rows.Count > 0)
            {
                // The current row index is used directly as an index into inm_FichaInterpol.
                int NumIndex = DgFicha.CurrentRow.Index;
                if (DgFicha.Columns[e.ColumnIndex].Name == "Ver")
                {
                    nContador++;                 
                    string tempPath = System.IO.Path.GetTempPath();
                    string sAlias = "FichaInterpol" + nContador.ToString() + ".pdf";
                    var path = System.IO.Path.Combine(tempPath, sAlias);
                    if (inm_FichaInterpol.Count > 0)
                    {
                        xArchivoData = inm_FichaInterpol[NumIndex].Archivo;
                        if (xArchivoData != null)
                        {
                            // The stored bytes are written to the temp file, which is then opened
                            // with the system's default program for .pdf.
                            System.IO.File.WriteAllBytes(path, xArchivoData);
                            Funciones.OpenFileDefaultProgram(path);
                        }
                        else
                        {
                            MessageBox.Show("El registro seleccionado no tiene asociado un documento.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            TxtNumeroTramite.Focus();
                            return;
                        }
                    }
                }
                else if (DgFicha.Columns[e.ColumnIndex].Name == "Activar")
                {
                    // Approved records cannot be deactivated, so this check comes before the
                    // reason dialog.
                    if ((string)DgFicha.Rows[NumIndex].Cells["EstadoFicha"].Value == "APROBADO")
                    {
                        MessageBox.Show("No Se Puede Deshabilitar Ficha Interpol ya se encuentra aprobada.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Only a row whose Activar value is true opens FrmMotivo, with the
                    // procedure-document id and record id from the hidden columns. Confirming with
                    // OK runs the search again so the grid shows the updated state.
                    if ((bool)DgFicha.Rows[NumIndex].Cells["Activar"].Value == true)
                    {
                        FrmMotivo verMotivo = new FrmMotivo();
                        verMotivo.nIdCodigoTramite = (int)DgFicha.Rows[NumIndex].Cells["nIdTramiteDocumento"].Value;
                        verMotivo.nIdCodigoInterpol = (int)DgFicha.Rows[NumIndex].Cells["nIdFichaInterpol"].Value;  
                        verMotivo.ShowDialog();
                        if (verMotivo.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            ConsultaTotal();
                        }

                    }
                }
           
            }
        }
    }
}
