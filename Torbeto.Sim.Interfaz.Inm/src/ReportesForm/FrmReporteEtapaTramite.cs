/*
 * Collects filters for a report on procedure stages: dependency, procedure type, stage, stage
 * state, procedure state, user, pickup place, date range and an archived flag. It queries the
 * remote service once per date chunk, merges the results and maps them into report rows. It then
 * picks one of five Crystal report classes and shows a preview, from which the same records can be
 * exported to an .xls workbook built with NPOI. The dependency picker, the user loading, the
 * pickup-place loading and the query all share the selected dependency id kept in
 * ctlCodDependencia.Tag. The checkbox handlers set each other's Checked values, so they chain into
 * one another and their order of effects matters.
 */
using System;
using DateInterval = Microsoft.VisualBasic.DateInterval;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using System.Drawing.Imaging;
using NPOI.HSSF.UserModel;
using System.IO;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;


namespace Torbeto.Sim.Interfaz.Inm.ReportesForm
{
    /// <summary>
    /// Stage report form. It queries in chunks of at most 31 days, shows a Crystal preview and can
    /// export the rows to an .xls file.
    /// </summary>
    public class FrmReporteEtapaTramite : Form
    {
        /// <summary>
        /// Procedure types bound to ctlTipoTramite. Filled by cargarTipoTram, which adds a second
        /// entry with id 111 and upper-cases the descriptions.
        /// </summary>
        private List<TipoTramite> colTipoTramite = new List<TipoTramite>();
        private List<Dependencia> colDependendencia = new List<Dependencia>();
        /// <summary>
        /// Last stage list returned by the service for the selected type. Some branches of
        /// CargarEtapaTipoTramite bind this same list and insert into it.
        /// </summary>
        private List<Etapa> lstEtapa = new List<Etapa>();
        /// <summary>
        /// Users bound to ctlUsuario. It is replaced on each load, by dependency or by area.
        /// </summary>
        private List<Usuario> colOpe = new List<Usuario>();
        TramiteInm m_tramite;
        /// <summary>
        /// Server date read at load. It sets the default range.
        /// </summary>
        private System.DateTime fecAct;
        /// <summary>
        /// Dependencies offered by the F12 picker. Built in Load from the global master and then
        /// narrowed by permission.
        /// </summary>
        private List<Dependencia> colDependencia;
        /// <summary>
        /// Hidden grid used only to shape the Excel export. GeneracionGrid replaces it on each
        /// export.
        /// </summary>
        private DataGridView oData = new DataGridView();
        //--------------------------------


        private System.ComponentModel.IContainer components;

        private Panel panel1;
        public Label label1;
        public Label lblTitulo;
        private PictureBox pictureBox1;
        private Label label9;
        private Label label7;
        private Combox cmbEstado;
        private Label lblEstado;
        private Combox cmbOperador;
        private Combox cmbTipoTramite;
        private Label lblTipoTramite;
        private Label label3;
        private Label label2;
        private Label label8;
        private DateTimePicker ctlFecFin;
        private DateTimePicker ctlFecIni;
        private Button cmdCancelar;
        private Button cmdAceptar;
        private Label label5;
        private Combox ctlTipoTramite;
        private Label label4;
        private Combox ctlEtapaTramite;
        private Combox ctlEstadoEtapa;
        private Combox ctlEstadoTramite;
        private Label label6;
        private Label label10;
        private Combox ctlUsuario;
        private Label ctlDependencia;
        private Label label11;
        private CheckBox ctlDependenciaTodos;
        private Texto ctlCodDependencia;
        private CheckBox ctlTodosUsr;
        private Combox ctlLugarEntrega;
        private Label lblLugarRecojo;
        private CheckBox ChkArchivado;
        //---------------------------------------

        public FrmReporteEtapaTramite()
        {
            // Builds the controls and wires the event handlers, including Load. No data is loaded
            // until Load runs.
            InitializeComponent();
        }

        private void FrmReporteEtapaTramite_Load(object sender, EventArgs e)
        {
            // Uses the server date, not the workstation clock, for the default range.
            fecAct = Globales.ServicioRemoto.FechaActual();

            // Start and end both take the date part of the server day, so the default query covers
            // one day and produces a single chunk.
            ctlFecIni.Value = fecAct.Date;
            ctlFecFin.Value = fecAct.Date;

            // Binding the type list and selecting index 0 also loads the stage combo for the first
            // type, through SelectedIndexChanged.
            cargarTipoTram();
            //Dependencia
            colDependencia = new List<Dependencia>(Globales.DependenciaMaestro.Values);

            // Criteria for the F12 picker list. A type condition and one fixed id are always
            // added, and up to three more ids are added only when the operator holds the matching
            // permission.
            MemberMatch<Dependencia> m1 = new MemberMatch<Dependencia>();
            m1.FindClasses.Add(new FindClass("IdTipoDependencia", 2, TipoComparacion.Igual));
            // Ids are compared as fixed strings, and the trailing space is part of the value being
            // matched.
            m1.FindClasses.Add(new FindClass("IdDependencia", "27 ", TipoComparacion.Igual));

            // These are the same permission names VerificaPermisoUsuario checks for MIR, LO and
            // LS. This keeps the F12 list and the later permission check in step.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
            {
                m1.FindClasses.Add(new FindClass("IdDependencia", "90 ", TipoComparacion.Igual));
            }
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
            {
                m1.FindClasses.Add(new FindClass("IdDependencia", "101", TipoComparacion.Igual));
            }
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
            {
                m1.FindClasses.Add(new FindClass("IdDependencia", "102", TipoComparacion.Igual));
            }

            // The filtered subset replaces the full copy of the master. The F12 picker reads only
            // this list.
            colDependencia = colDependencia.FindAll(m1.Match);

            // Must run before cargarLugarDeEntrega, which reads ctlCodDependencia.Tag set here.
            CargarUsuarioDependenciaActual();


            // Both state combos are built from fixed tables, not from the service.
            CargarEstadoEtapa();
            CargarEstadoTramite();
            // The pickup-place list is loaded even though its combo stays hidden until type 92 is
            // selected.
            cargarLugarDeEntrega();
        }

        /// <summary>
        /// Runs the query. It validates the user and the dates, splits the range into chunks, sends
        /// one filter per chunk to the normal or the archived service call, and merges the results.
        /// It then maps each record to a report row, chooses the report class from the type, sets
        /// the parameters and opens the preview. Any exception restores the cursor and goes to
        /// SimException.LanzarError.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            ReportDocument oRpt = null;
            List<EtapaTramiteInm> colInm = new List<EtapaTramiteInm>();
            List<EtapaTramiteInmRpt> colRpt = new List<EtapaTramiteInmRpt>();
            DateTime fechaInicial = ctlFecIni.Value.Date;
            DateTime fechaFinal = ctlFecFin.Value.Date;
            // Inclusive day count. A start on day 5 and an end on day 7 give day 8 minus day 5,
            // which is 3 days.
            TimeSpan DifFechas = fechaFinal.AddDays(1).Date.Subtract(ctlFecIni.Value.Date);
            int DiasDif = DifFechas.Days;
            DateTime fecIni = ctlFecIni.Value.Date;
            DateTime fecFin = ctlFecFin.Value.Date;
            // A chunk ends max_dias days after it starts, so with 30 each chunk covers up to 31
            // calendar days, both ends included.
            int max_dias = 30;
            int Dias;
            Boolean boLimiteFechaGo = true;
            List<oFechaConsulta> datesConsulta = new List<oFechaConsulta>();
            oFechaConsulta oDateConsulta;
            // One filter object is reused for every chunk. Fields set on one pass stay for the
            // next, and only the two dates differ between passes.
            EtapaTramiteInm etInm = new EtapaTramiteInm();
            List<EtapaTramiteInm> colEtapaTramiteInmTemp = new List<EtapaTramiteInm>();

            try
            {
                // Every early return below, the success path before the preview, and the catch all
                // put the arrow cursor back.
                Cursor = Cursors.WaitCursor;

                if (!ctlTodosUsr.Checked && ctlUsuario.Text != "TODOS" && ctlUsuario.SelectedValue == null)
                {
                    Cursor = Cursors.Arrow;
                    MessageBox.Show("Seleccione un usuario.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // This check also keeps the chunking loop below from running on a negative day
                // count.
                if (ctlFecIni.Value.Date > ctlFecFin.Value.Date)
                {
                    Cursor = Cursors.Arrow;
                    MessageBox.Show("La fecha inicial no puedes ser mayor a la fecha final.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                while (boLimiteFechaGo)
                {
                    // A new object each pass, because each one is stored in datesConsulta.
                    oDateConsulta = new oFechaConsulta();
                    // Splits the range into chunks of at most 31 days, each sent as its own query.
                    // Example with days 0..100: 0–30, 31–61, 62–92, then 93–100. Chunks never
                    // share a day.
                    Dias = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, fecIni, fecFin));
                    if (Dias > max_dias)
                    {
                        oDateConsulta.dFechaInicial = fecIni;
                        // End of the chunk: start plus 30 days. The next start, set just below, is
                        // one day after that, so no day is skipped or repeated.
                        oDateConsulta.dFechaFinal = fecIni.AddDays(max_dias);
                        datesConsulta.Add(oDateConsulta);
                        fecIni = fecIni.AddDays(max_dias + 1);
                    }
                    else
                    {
                        // The loop ends only through this branch. It is always reached because the
                        // check above rejects a start after the end, and a 31-day step is taken
                        // only when more than 30 days remain.
                        if (Dias >= 0)
                        {
                            oDateConsulta.dFechaInicial = fecIni;
                            oDateConsulta.dFechaFinal = fecFin;
                            datesConsulta.Add(oDateConsulta);
                            boLimiteFechaGo = false;
                        }
                    }
                }

                // One remote call per chunk. A 100-day range makes four calls.
                foreach (oFechaConsulta itemFechaConsulta in datesConsulta)
                {
                    if (!ctlDependenciaTodos.Checked)
                    {
                        // IdDependencia and IdUsrInicia stay at their initial values when the
                        // matching "all" box is checked.
                        etInm.IdDependencia = System.Convert.ToString(ctlCodDependencia.Tag);
                    }
                    // Convert.ToInt32 of a null SelectedValue gives 0. That is the value the
                    // filter gets when a combo has been cleared.
                    etInm.nidtipotramite = Convert.ToInt32(ctlTipoTramite.SelectedValue);
                    etInm.IdEtapaTramite = Convert.ToInt32(ctlEtapaTramite.SelectedValue);
                    if (!ctlTodosUsr.Checked)
                    {
                        // The selected IdOperador from ctlUsuario, bound by ValueMember in
                        // CargarUsuariosDependencia or cargarUsuarioTodos.
                        etInm.IdUsrInicia = Convert.ToInt32(ctlUsuario.SelectedValue);
                    }
                    etInm.EstadoTramite = Convert.ToString(ctlEstadoTramite.SelectedValue);
                    etInm.Estado = Convert.ToString(ctlEstadoEtapa.SelectedValue);
                    etInm.FechaHoraInicio = itemFechaConsulta.dFechaInicial;
                    etInm.FechaHoraFin = itemFechaConsulta.dFechaFinal;

                    if (!ChkArchivado.Checked)
                    {
                        if (Convert.ToInt32(ctlTipoTramite.SelectedValue) == 92 && Convert.ToInt32(ctlLugarEntrega.SelectedValue) > 0)
                        {
                            etInm.nIdLugarEntregaDep = Convert.ToInt32(ctlLugarEntrega.SelectedValue);
                        }
                        if (Convert.ToInt32(ctlTipoTramite.SelectedValue) == 111)
                        {
                            string sTipoDocumento = ctlTipoTramite.Text.Trim();
                            // The two type-111 entries share the same value and differ only in the
                            // " - CPP" or " - CEE" suffix added in cargarTipoTram, so the last
                            // three characters of the shown text pick the document. The suffix
                            // also guarantees the text is long enough for Substring.
                            sTipoDocumento = sTipoDocumento.Substring(sTipoDocumento.Length - 3, 3);
                            // For a shown text ending in "- CPP", sIdDocumento becomes "CPP".
                            etInm.sIdDocumento = sTipoDocumento;
                        }

                        // Returns the stage records of this chunk for the current filter.
                        colEtapaTramiteInmTemp = Globales.ServicioRemoto.EtapaTipoTramiteReporte(etInm);
                    }
                    else
                    {
                        // In archived mode the cleared combos give 0 for the numeric filters and
                        // an empty string for the state codes, because Convert.ToString of null
                        // returns "".
                        colEtapaTramiteInmTemp = Globales.ServicioRemoto.EtapaTipoTramiteReporteArchivado(etInm);
                    }

                    // Rows are appended in chunk order. No sorting or de-duplication is done here.
                    colInm.AddRange(colEtapaTramiteInmTemp);
                }

                // The no-data message is shown only when every chunk came back empty.
                if (colInm.Count == 0)
                {
                    Cursor = Cursors.Arrow;
                    MessageBox.Show("No se Encontraron Registros Coincidentes", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Set only for the archived report and the default report. It controls the extra
                // sIdTipoTramite parameter.
                bool boDatos = false;
                // Type checks come before the archived check. In archived mode the cleared type
                // combo converts to 0, so the archived report is the one chosen.
                if ((Convert.ToInt32(ctlTipoTramite.SelectedValue) == 117) || (Convert.ToInt32(ctlTipoTramite.SelectedValue) == 111) || (Convert.ToInt32(ctlTipoTramite.SelectedValue) == 122))
                {
                    // Types 117, 111 and 122 share one report class.
                    oRpt = new RptEtapaTramiteInmAct();
                }
                else if (Convert.ToInt32(ctlTipoTramite.SelectedValue) == 113)
                {
                    oRpt = new RptEtapaTramiteInmRegExt();
                }
                else if (Convert.ToInt32(ctlTipoTramite.SelectedValue) == 126)
                {
                    oRpt = new RptEtapaTramiteInmPTP();
                }
                else if (ChkArchivado.Checked )
                {
                    oRpt = new RptEtapaTramiteInmArchivado();
                    // Only the two reports marked with boDatos receive the sIdTipoTramite
                    // parameter below.
                    boDatos = true;
                }
                else
                {
                    oRpt = new RptEtapaTramiteInm();
                    boDatos = true;
                }

                // Turns each service record into a report row whose date fields are text.
                foreach (EtapaTramiteInm Inm in colInm)
                {
                    // A new row object per record. The report binds to colRpt, not to colInm.
                    EtapaTramiteInmRpt eRpt = new EtapaTramiteInmRpt();
                    eRpt.sNumeroTramite = Inm.NumeroTramite;
                    eRpt.sSiglaTipoTramite = Inm.sSiglaTipoTramite;
                    eRpt.sNombres = Inm.sNombres;
                    eRpt.sPaterno = Inm.sPaterno;
                    eRpt.sMaterno = Inm.sMaterno;
                    eRpt.sIdDocIdentidad = Inm.sIdDocIdentidad;
                    eRpt.sNumDocIdentidad = Inm.sNumDocIdentidad;
                    eRpt.sNacionalidad = Inm.sNacionalidad;
                    eRpt.sContinente = Inm.sContinente;
                    eRpt.sNombreOperador = Inm.sNombreOperador;
                    eRpt.sCalidadMigratoria = Inm.sCalidadMigratoria;
                    eRpt.sSexo = Inm.sSexo;
                    // Null dates leave the report field unset. The others are formatted
                    // dd/MM/yyyy.
                    if (Inm.dFechaHoraEstadoEtapa != null)
                        eRpt.sFechaHoraEstadoEtapa = Inm.dFechaHoraEstadoEtapa.Value.ToString("dd/MM/yyyy");
                    // The pickup date is copied as is. It does not go through the null check and
                    // dd/MM/yyyy formatting used for the other dates.
                    eRpt.sFechaRecojo = Inm.dFechaRecojo;
                    if (Inm.dFechaResolucion != null)
                        eRpt.sFechaResolucion = Inm.dFechaResolucion.Value.ToString("dd/MM/yyyy");
                    eRpt.sNumeroResolucion = Inm.sNumeroResolucion;
                    eRpt.sAnnoResolucion = Inm.sAnnoResolucion;
                    eRpt.sNumeroCEPTP = Inm.sNumeroCEPTP;
                    eRpt.sTipoSolicitud = Inm.sTipoSolicitud;
                    if (Inm.dFechaNacimiento != null)
                        eRpt.sFechaNacimiento = Inm.dFechaNacimiento.Value.ToString("dd/MM/yyyy");
                    eRpt.sDepartamento = Inm.sDepartamento;
                    eRpt.sDistrito = Inm.sDistrito;
                    eRpt.sProvincia = Inm.sProvincia;
                    eRpt.sDependencia = Inm.sDependencia;
                    eRpt.sJefaturaZonal = Inm.sJefaturaZonal;
                    if (Convert.ToInt32(ctlTipoTramite.SelectedValue) == 117)
                    {
                        // For type 117, each row costs one TramiteLeer call. It also costs a
                        // DependenciaLeer call when the pickup place is an empty string; a null
                        // value is kept as is.
                        Tramite tramite = Globales.ServicioRemoto.TramiteLeer(Inm.NumeroTramite);
                        // An empty string falls back to the name of the dependency that owns the
                        // procedure, read through TramiteLeer and DependenciaLeer.
                        eRpt.sLugarRecojo = Inm.sLugarRecojo == "" ? Globales.ServicioRemoto.DependenciaLeer(tramite.IdDependencia).Nombre : Inm.sLugarRecojo;
                    }
                    else
                    {
                        eRpt.sLugarRecojo = Inm.sLugarRecojo;
                    }

                    if (Inm.dFechaHoraTramite != null)
                        eRpt.sFechaHoraTramite = Inm.dFechaHoraTramite.Value.ToString("dd/MM/yyyy");
                    if ((Convert.ToInt32(ctlTipoTramite.SelectedValue) == 62) || (Convert.ToInt32(ctlTipoTramite.SelectedValue) == 58))
                    {
                        // One remote call per row, made only when the chosen stage equals the
                        // ID_ETAPA_ENTREGA_CE parameter. A missing card gives an empty pre-printed
                        // number.
                        if (Convert.ToInt32(ctlEtapaTramite.SelectedValue) == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                        {
                            CarnetExtranjeria oCE = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(Inm.NumeroTramite);
                            // Only for types 62 and 58.
                            eRpt.NumeroPreImpresoCE = oCE != null ? oCE.NumPreImpreso : "";
                        }
                    }
                    colRpt.Add(eRpt);
                }
                // The whole mapped list is bound at once. The parameters below must be set after
                // the data source.
                oRpt.SetDataSource(colRpt);
                // In archived mode, stage, state and type are shown as fixed texts because those
                // combos are cleared.
                oRpt.SetParameterValue("EtapaTramite", ChkArchivado.Checked ? "ARCHIVADO" : String.Format("{0} - {1}", ctlEtapaTramite.Text, ctlEstadoEtapa.Text));
                oRpt.SetParameterValue("EstadoTramite", ChkArchivado.Checked ? "TODOS" : ctlEstadoTramite.Text);
                // Usuario and Dependencia describe the logged-in operator. DependenciaConsulta and
                // UsuarioConsulta describe what was queried.
                oRpt.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
                oRpt.SetParameterValue("Dependencia", Globales.UsuarioActual.NombreDependencia);
                oRpt.SetParameterValue("TipoTramite", ChkArchivado.Checked ? "TODOS" : ctlTipoTramite.Text);
                // The label text. After a rejected pick it is empty, and with all dependencies it
                // reads TODAS LAS DEPENDENCIAS.
                oRpt.SetParameterValue("DependenciaConsulta", ctlDependencia.Text);
                // Shows the whole requested range, not the individual chunks.
                oRpt.SetParameterValue("RangoFechas", String.Format("{0:dd/MM/yyyy} Al {1:dd/MM/yyyy}", ctlFecIni.Value, ctlFecFin.Value));
                oRpt.SetParameterValue("UsuarioConsulta", ctlUsuario.Text);
                // nidtipotramite is the same for every chunk, so the last value set is the chosen
                // type.
                if (boDatos) oRpt.SetParameterValue("sIdTipoTramite", Convert.ToString(etInm.nidtipotramite));

                ParametrosDevice pd = new ParametrosDevice();
                pd.MostrarDevice = true;
                // The cursor is restored before the preview, which may wait on the user.
                Cursor = Cursors.Arrow;//Restaurando puntero del mouse a su estado normal 
                // Shows the preview. Its result decides whether the export runs, and the export
                // receives the raw colInm records, not the mapped colRpt rows.
                bool boGenerarExcel = Impresion.Preliminar_Boton_Excel(pd, oRpt, this, true);
                if (boGenerarExcel)
                    ExportaExcel(colInm);
            }
            catch (Exception err)
            {
                Cursor = Cursors.Arrow;//Restaurando puntero del mouse a su estado normal 
                // Reports the error. The partly built report is not shown.
                SimException.LanzarError(err);
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            // The button also has DialogResult Cancel set in InitializeComponent.
            this.Close();
        }

        private void ctlFecIni_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus from the start date to the end date, then to the query button.
            if (e.KeyCode == Keys.Return)
            {
                ctlFecFin.Focus();
            }
        }

        private void ctlFecFin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdAceptar.Focus();
            }
        }

        /// <summary>
        /// F12 opens a picker over colDependencia and copies the chosen id, sigla and name. It then
        /// checks permission for the resulting sigla, reloads the users unless "all users" is
        /// checked, and always reloads the pickup places. Other keys are ignored.
        /// </summary>
        private void ctlCodDependencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // Columns shown: Sigla as "Código" and Nombre.
                FrmListaSmall<Dependencia> frmFind = new FrmListaSmall<Dependencia>(colDependencia, "Dependencia");
                frmFind.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Código", 50, 0));
                frmFind.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 200, 1));

                if (frmFind.ShowDialog() == DialogResult.OK)
                {
                    // Tag holds the id used by the query and by the user and place loaders. Text
                    // holds the sigla checked by VerificaPermisoUsuario.
                    ctlCodDependencia.Tag = frmFind.Result.IdDependencia;
                    ctlCodDependencia.Text = frmFind.Result.Sigla;
                    ctlDependencia.Text = frmFind.Result.Nombre;
                }

                // Runs even when the picker is cancelled. It compares against the configured
                // dependency's sigla, not the user's.
                if ((ctlCodDependencia.Text != Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla) && !VerificaPermisoUsuario())
                {
                    MessageBox.Show("No está autorizado a Ver otras Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Tag becomes an empty string, not null, so the user reload below still runs,
                    // with an empty id.
                    ctlCodDependencia.Tag = "";
                    ctlCodDependencia.Text = "";
                    ctlDependencia.Text = "";
                }

                // The picker is disposed after its Result has been read above.
                frmFind.Dispose();


                // Tag is null only if no dependency was ever set. The Load path and the rejection
                // path both leave it non-null.
                if ((ctlCodDependencia.Tag != null) && (!ctlTodosUsr.Checked))
                {
                    CargarUsuariosDependencia(ctlCodDependencia.Tag.ToString());
                }
                // The place list follows the new dependency whatever the selected type is.
                cargarLugarDeEntrega();
            }
        }

        /// <summary>
        /// Decides whether the sigla now in ctlCodDependencia.Text may be viewed. It returns true
        /// on the first permission that matches, and false when none does.
        /// </summary>
        private bool VerificaPermisoUsuario()
        {
            // The general permission allows any dependency. Otherwise a per-sigla permission is
            // required.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEPENDENCIAS_INM", false, true))
            {
                return true;
            }

            // VISUALIZAR OTRAS DEPENDENCIAS POR TRAMITE
            if (ctlCodDependencia.Text == "AIJ" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTR_DEP_REP_TRAM_INM_AIJCH", false, true))
            {
                return true;
            }
            // Sigla comparisons are exact and case-sensitive. Each sigla has its own permission.
            if (ctlCodDependencia.Text == "MIR" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
            {
                return true;
            }
            if (ctlCodDependencia.Text == "LO" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
            {
                return true;
            }
            if (ctlCodDependencia.Text == "LS" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
            {
                return true;
            }
            // No permission matched, so the caller clears the chosen dependency.
            return false;
        }

        /// <summary>
        /// Runs when focus leaves ctlCodDependencia. It never sets e.Cancel, so focus moves on even
        /// after an unknown sigla. Tag is not changed here; only the name label and the user list
        /// are.
        /// </summary>
        private void ctlCodDependencia_Validating(object sender, CancelEventArgs e)
        {
            Dependencia OrD;

            // The sigla as typed, with no trimming.
            string sSiglaDependencia = ctlCodDependencia.Text;

            // Translates the typed sigla to an id, then reads the dependency. A null result clears
            // the user list.
            OrD = Globales.ServicioRemoto.DependenciaLeer(Globales.ServicioRemoto.DependenciaObtenerId(sSiglaDependencia));

            // A null result covers any sigla the service does not resolve.
            if (OrD != null)
            {
                ctlDependencia.Text = OrD.Nombre;
                if (!ctlTodosUsr.Checked)
                {
                    CargarUsuariosDependencia(OrD.IdDependencia);
                }
            }
            else
            {
                // The binding is dropped first, so the placeholder text below is not replaced by a
                // list item.
                ctlUsuario.DataSource = null;
                ctlDependencia.Text = "Código de Dependencia Incorrecto";
                ctlUsuario.Text = "No existen usuarios";
            }
        }

        /// <summary>
        /// Acts on both checking and unchecking, so each change is checked against the
        /// TODAS_DEPENDENCIAS_INM permission again.
        /// </summary>
        private void ctlDependenciaTodos_CheckedChanged(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TODAS_DEPENDENCIAS_INM", false, true))
            {
                // With permission, unchecking restores the user's own dependency and checking
                // switches to all dependencies.
                if (!ctlDependenciaTodos.Checked)
                {
                    DependenciaTodos(false);
                }
                else if (ctlDependenciaTodos.Checked)
                {
                    DependenciaTodos(true);

                }
            }
            else
            {
                if (ctlDependenciaTodos.Checked)
                {
                    // Without the permission, even unchecking clears the chosen dependency.
                    MessageBox.Show("No está autorizado a Ver Todas las Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Tag becomes an empty string, so later calls that use Tag.ToString() pass an
                // empty id.
                ctlCodDependencia.Tag = "";
                ctlCodDependencia.Text = "";
                ctlDependencia.Text = "";
                // This assignment raises the handler again. With the box already false, the second
                // pass shows no message and ends.
                ctlDependenciaTodos.Checked = false;
            }
        }

        /// <summary>
        /// Also raised while cargarTipoTram binds the list and when ArchivadoTodos clears the
        /// selection.
        /// </summary>
        private void ctlTipoTramite_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the stage list for the selected type. A cleared selection passes 0.
            CargarEtapaTipoTramite(Convert.ToInt32(ctlTipoTramite.SelectedValue));

            if (Convert.ToInt32(ctlTipoTramite.SelectedValue) == 92)
            {
                // The pickup place is shown only for type 92, the only type for which
                // cmdAceptar_Click sends it.
                ctlLugarEntrega.Visible = true;
                lblLugarRecojo.Visible = true;
            }
            else
            {
                ctlLugarEntrega.Visible = false;
                lblLugarRecojo.Visible = false;
            }
        }

        /// <summary>
        /// The inverted call maps checked to a disabled user combo and unchecked to an enabled
        /// combo with its list reloaded.
        /// </summary>
        private void ctlTodosUsr_CheckedChanged(object sender, EventArgs e)
        {
            if (!ctlTodosUsr.Checked)
            {
                UsuarioTodos(true);
            }
            else if (ctlTodosUsr.Checked)
            {
                UsuarioTodos(false);
            }
        }

        /// <summary>
        /// With true, it enables the user combo and reloads users from the dependency in Tag. With
        /// false, it disables the combo and shows a text that depends on whether a dependency or
        /// the "all" box is set.
        /// </summary>
        private void UsuarioTodos(Boolean estado)
        {
            if (estado)
            {
                // Unchecking raises ctlDependenciaTodos_CheckedChanged. With permission, that
                // resets the dependency to the user's own before the users are loaded from Tag.
                ctlDependenciaTodos.Checked = false;
                ctlUsuario.Text = "No existen usuarios";
                // Tag must not be null here.
                CargarUsuariosDependencia(ctlCodDependencia.Tag.ToString());
            }
            else if (!estado && ctlCodDependencia.Text != "")
            {
                ctlUsuario.Text = "TODOS";
            }
            else if (!estado && ctlCodDependencia.Text == "" && ctlDependenciaTodos.Checked)
            {
                ctlUsuario.Text = "TODOS";
            }
            else if (!estado && ctlCodDependencia.Text == "" && ctlDependenciaTodos.Checked == false)
            {
                // Shown when neither a sigla nor the all-dependencies box is set.
                ctlUsuario.Text = "Ingrese N° Dependencia";
            }
            // Set last, after the text and list changes above.
            ctlUsuario.Enabled = estado;
        }

        /// <summary>
        /// Loads every user of the immigration area across all dependencies. Used when the
        /// all-dependencies box is checked and single-user filtering is still on.
        /// </summary>
        private void cargarUsuarioTodos()
        {
            // The old list is dropped and the combo repainted before the remote call.
            colOpe = null;
            ctlUsuario.Refresh();
            // Loads every immigration-area user across all dependencies.
            colOpe = Globales.ServicioRemoto.SeguridadListarUsuariosPorArea(Globales.ParametroMaestro["ID_AREA_INMIGRACION"]);
            ctlUsuario.DataSource = colOpe;
            ctlUsuario.DisplayMember = "Nombre";
            // IdOperador is read back as IdUsrInicia in cmdAceptar_Click.
            ctlUsuario.ValueMember = "IdOperador";
            ctlUsuario.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>
        /// Metodo que verificará si se cargarán todas las dependencias
        /// </summary>
        /// <param name="estado"></param>
        private void DependenciaTodos(bool estado)
        {
            // The sigla box is disabled while all dependencies are selected.
            ctlCodDependencia.Enabled = !estado;
            if (!estado)
            {
                // Unchecking restores the sigla, Tag and name of the logged-in user's dependency,
                // and reloads its users.
                CargarUsuarioDependenciaActual();
            }
            else
            {
                // Tag keeps the previous id. cmdAceptar_Click ignores it while ctlDependenciaTodos
                // is checked.
                ctlCodDependencia.Text = "";
                ctlDependencia.Text = "TODAS LAS DEPENDENCIAS";

                if (!ctlTodosUsr.Checked)
                {
                    cargarUsuarioTodos();
                }
            }
        }

        /// <summary>
        /// Metodo que carga los usuarios por id de dependencia
        /// </summary>
        /// <param name="dependencia"></param>
        private void CargarUsuariosDependencia(string dependencia)
        {
            // Loads the immigration-area users of one dependency id into ctlUsuario. It is called
            // with Tag, with a validated id, or with the user's own id.
            colOpe = null;
            ctlUsuario.Refresh();
            //primero que verifique si es Area de Inmigración para poder traer los usuarios solo de aqui

            colOpe = Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(Globales.ParametroMaestro["ID_AREA_INMIGRACION"], dependencia);

            // A null list and an empty list get different placeholder texts.
            if (colOpe != null)
            {
                ctlUsuario.DataSource = colOpe;
                ctlUsuario.DisplayMember = "Nombre";
                if (colOpe.Count == 0)
                {
                    // With an empty list, the combo shows this placeholder text instead of an
                    // item.
                    ctlUsuario.Text = "Dependencia sin Usuarios";
                }
                ctlUsuario.ValueMember = "IdOperador";
                ctlUsuario.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
            else
            {
                ctlUsuario.Text = "No existen usuarios";
            }
        }

        /// <summary>
        /// Metodo que carga los tipos d etramite 
        /// </summary>
        private void cargarTipoTram()
        {
            // Asks the service for the type list, then keeps only the twelve ids listed below.
            List<TipoTramite> lstTipoTramite = Globales.ServicioRemoto.TipoTramiteListarPorTipo("I", true);
            // Each id kept here has a branch in CargarEtapaTipoTramite. An id without a branch
            // there leaves the stage combo unbound.
            colTipoTramite = lstTipoTramite.FindAll(x => x.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || x.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE
                                                          || x.IdTipoTramite == (int)TipoTramiteIMN.EXPEDICION_CE || x.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE
                                                          || x.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN || x.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPTP
                                                          || x.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE || x.IdTipoTramite == (int)TipoTramiteIMN.RENOV_CE
                                                          || x.IdTipoTramite == (int)TipoTramiteIMN.REG_MIGRA_EX || x.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP
                                                          || x.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP || x.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES);

            // The service list must contain type 111. Find returns null otherwise and this line
            // throws.
            string sDescripcionTMP = colTipoTramite.Find(x => x.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE).Descripcion;


            // The suffix is added in place to the item found. For a description "X", the list now
            // holds "X - CPP" here and "X - CEE" below, and both are upper-cased later.
            colTipoTramite.Find(x => x.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE).Descripcion = sDescripcionTMP + " - CPP";

            TipoTramite tipoTramite = new TipoTramite();
            tipoTramite.IdTipoTramite = 111;
            tipoTramite.Descripcion = sDescripcionTMP + " - CEE";
            // A new object, so the shared entry in Globales.TipoTramiteMaestro keeps its
            // description. It gives the list a second item with IdTipoTramite 111.
            colTipoTramite.Add(tipoTramite);

            // Sorts by Descripcion in ascending order.
            MemberComparer<TipoTramite> comparerApellidos = new MemberComparer<TipoTramite>();
            comparerApellidos.SortClasses.Add(new SortClass("Descripcion", SortDirection.Ascending));

            // Upper-cases in place every item in the list, including the two type-111 entries.
            for (int i = 0; i < colTipoTramite.Count; i++)
            {
                colTipoTramite[i].Descripcion = colTipoTramite[i].Descripcion.ToUpper();
            }
            // The sort runs after the upper-casing, so the order is by upper-case description.
            colTipoTramite.Sort(comparerApellidos);

            // Binding before setting DisplayMember and ValueMember. The SelectedIndex set below
            // drives the stage load.
            ctlTipoTramite.DataSource = colTipoTramite;
            ctlTipoTramite.DisplayMember = "Descripcion";
            ctlTipoTramite.ValueMember = "IdTipoTramite";
            // Binding and selecting the first item raise SelectedIndexChanged, which loads the
            // stages for that type.
            ctlTipoTramite.SelectedIndex = 0;

        }

        /// <summary>
        /// Metodo que carga las etapas según el tipo de tramite y dependiendo la dependencia si es de repsective.
        /// </summary>
        private void CargarEtapaTipoTramite(int tipoTramiteId)
        {
            // The service call reads ctlTipoTramite.SelectedValue again and does not use
            // tipoTramiteId. The two agree when called from the SelectedIndexChanged handler.
            lstEtapa = Globales.ServicioRemoto.EtapaListarPorTipoTramite(Convert.ToInt32(ctlTipoTramite.SelectedValue));

            List<Etapa> lstEtapaSel = null;
            // Stages 67 and 68 are taken from the global master, not from the service list, and
            // are inserted at fixed positions for some types.
            Etapa etapaEntCE = Globales.EtapaMaestro[67];
            Etapa etapaPreAprobadoCE = Globales.EtapaMaestro[68];

            if (tipoTramiteId == 58) //Carnet de Extranjeria
            {
                // FindAll builds a new list, so the inserts below leave lstEtapa unchanged, unlike
                // the branches that bind lstEtapa itself.
                lstEtapaSel = lstEtapa.FindAll(x => x.IdEtapa == 12 || x.IdEtapa == 4 || x.IdEtapa == 46 || x.IdEtapa == 15
                                                || x.IdEtapa == 6 || x.IdEtapa == 16 || x.IdEtapa == 17 || x.IdEtapa == 67 || x.IdEtapa == 68
                                                );

                // Fixed positions relative to the service order. There must be at least three
                // filtered stages, and four after the first insert, or Insert throws
                // ArgumentOutOfRangeException.
                lstEtapaSel.Insert(3, etapaEntCE);
                lstEtapaSel.Insert(5, etapaPreAprobadoCE);
            }

            if (tipoTramiteId == 62) //PTP
            {
                // Types 62 and 118 show every stage except stage 10.
                lstEtapaSel = lstEtapa.FindAll(x => x.IdEtapa != 10);
            }

            if (tipoTramiteId == 118) //CPP
            {
                lstEtapaSel = lstEtapa.FindAll(x => x.IdEtapa != 10);
            }

            if (tipoTramiteId == 92) //Prorroga
            {
                // Prórroga shows only stages 6, 23 and 63, in service order.
                lstEtapaSel = lstEtapa.FindAll(x => x.IdEtapa == 6 || x.IdEtapa == 23 || x.IdEtapa == 63);
            }

            if (tipoTramiteId == 64) //Cambio de Calidad Migratoria
            {
                // Several types bind the service list itself, with no filtering.
                lstEtapaSel = lstEtapa;
            }

            if (tipoTramiteId == 111) //Constancia de Permanencia
            {
                lstEtapaSel = lstEtapa;
            }

            if (tipoTramiteId == 117) //Formatos de Refugio
            {
                lstEtapaSel = lstEtapa;
            }

            if (tipoTramiteId == 113) // REG. EXTRAJERIA
            {
                // lstEtapaSel is the same list as the lstEtapa field, so these inserts also change
                // lstEtapa. The list needs at least four items before the first insert and five
                // before the second.
                lstEtapaSel = lstEtapa;
                // Worked example: with A B C D E F, the first insert gives A B C D 67 E F and the
                // second gives A B C D 67 E 68 F.
                lstEtapaSel.Insert(4, etapaEntCE);
                lstEtapaSel.Insert(6, etapaPreAprobadoCE);
            }

            if (tipoTramiteId == 57) // PROCESO NATURALIZACIÓN
            {
                lstEtapaSel = lstEtapa;
                // Needs at least six stages from the service. This insert also changes lstEtapa.
                lstEtapaSel.Insert(6, etapaPreAprobadoCE);
            }

            if (tipoTramiteId == 122) //Constancia de Radicación
            {
                lstEtapaSel = lstEtapa;
            }

            if (tipoTramiteId == 95) //Habilitacion
            {
                lstEtapaSel = lstEtapa;
            }

            if(tipoTramiteId == 126) // Permiso Temporal de Permanencia
            {
                lstEtapaSel = lstEtapa;
                // Same insert positions as type 113, on the same shared list.
                lstEtapaSel.Insert(4, etapaEntCE);
                lstEtapaSel.Insert(6, etapaPreAprobadoCE);
            }


            // A null DataSource leaves the stage combo empty. cmdAceptar_Click then sends 0 as the
            // stage.
            ctlEtapaTramite.DataSource = lstEtapaSel;
            ctlEtapaTramite.DisplayMember = "Descripcion";
            ctlEtapaTramite.ValueMember = "IdEtapa";
        }

        /// <summary>
        /// Binds a new two-row table on each call, so calling it again from ArchivadoTodos resets
        /// the selection to the first row, INICIADO.
        /// </summary>
        private void CargarEstadoEtapa()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("sIdEstado");
            dt.Columns.Add("sDescripcion");
            // The single-letter codes are the filter values sent to the service; the descriptions
            // are display only.
            dt.Rows.Add("I", "INICIADO");
            dt.Rows.Add("F", "FINALIZADO");
            ctlEstadoEtapa.DataSource = dt;
            ctlEstadoEtapa.DisplayMember = "sDescripcion";
            ctlEstadoEtapa.ValueMember = "sIdEstado";
        }
        /// <summary>
        /// Binds eight fixed procedure states on each call. PENDIENTE, code P, is first, so it is
        /// the default after binding.
        /// </summary>
        private void CargarEstadoTramite()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("sIdEstado");
            dt.Columns.Add("sDescripcion");
            // The single-letter codes are the filter values sent to the service.
            dt.Rows.Add("P", "PENDIENTE");
            dt.Rows.Add("R", "ANULADO");
            dt.Rows.Add("D", "DENEGADO");
            dt.Rows.Add("A", "APROBADO");
            dt.Rows.Add("E", "DESISTIDO");
            dt.Rows.Add("B", "ABANDONO");
            dt.Rows.Add("N", "NO PRESENTADA");
            dt.Rows.Add("S", "SUSTRACCION");
            ctlEstadoTramite.DataSource = dt;
            ctlEstadoTramite.DisplayMember = "sDescripcion";
            ctlEstadoTramite.ValueMember = "sIdEstado";
        }


        /// <summary>
        /// Metodo que carga la dependencia de del usuario actual. trae la dependencia y los usuarios
        /// </summary>
        private void CargarUsuarioDependenciaActual()
        {
            // Sigla, id and name all come from the logged-in user. The id placed in Tag is what
            // the query and the place loader read later.
            ctlCodDependencia.Text = Globales.UsuarioActual.SiglaDependencia;
            ctlCodDependencia.Tag = Globales.UsuarioActual.IdDependencia;
            ctlDependencia.Text = Globales.UsuarioActual.NombreDependencia;

            if (!ctlTodosUsr.Checked)
            {
                // Skipped while "all users" is checked. The user combo then stays disabled.
                CargarUsuariosDependencia(Globales.UsuarioActual.IdDependencia);
            }
        }

        /// <summary>
        /// Metodo que carga los lugar de entrega de la dependencia
        /// </summary>
        private void cargarLugarDeEntrega()
        {
            // Tag must not be null. The empty string left after a rejected or cleared dependency
            // is passed through as is.
            string idDependencia = ctlCodDependencia.Tag.ToString().Trim();

            LugarEntregaDependencia LugarEntTodos = new LugarEntregaDependencia();
            LugarEntTodos.nombreDependencia = "";
            LugarEntTodos.IdLugarEntregaDep = -1;
            LugarEntTodos.IdDependencia = "";
            LugarEntTodos.IdLugarEntrega = -1;
            LugarEntTodos.nombreLugarEntrega = "-TODOS-";

            // The service result must not be null, because the sentinel is added to it directly.
            List<LugarEntregaDependencia> listaRecojo = Globales.ServicioRemoto.LugarEntregaPorDependenciaPorTramite(idDependencia);
            listaRecojo.Add(LugarEntTodos);
            // After the sentinel is added the count is at least one, so the binding below runs
            // every time.
            if (listaRecojo.Count > 0)
            {
                ctlLugarEntrega.DataSource = listaRecojo;
                ctlLugarEntrega.DisplayMember = "nombreLugarEntrega";
                // Replaces the IdTipoTramite ValueMember set in InitializeComponent, so
                // SelectedValue becomes IdLugarEntregaDep.
                ctlLugarEntrega.ValueMember = "IdLugarEntregaDep";
                // Selecting by reference works because the bound list holds this same object.
                ctlLugarEntrega.SelectedItem = LugarEntTodos;
            }
        }

        #region "PARA EXPORTAR A EXCEL"
        /// <summary>
        /// Returns the Repo resource image as bytes through Funciones.imageToByteArray.
        /// </summary>
        private byte[] RetornarImagen()
        {
            Image imgImagen = Properties.Resources.Repo;
            return Funciones.imageToByteArray(imgImagen);
        }

        private static Image resizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            // Uses the smaller scale factor so the aspect ratio is kept, and it may enlarge.
            // Example: 600x200 into 300x300 gives factors 0.5 and 1.5, so the result is 300x100.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
            }
            else
            {
                nPercent = nPercentW;
            }

            // The cast to int truncates. A factor of 0.333 on 100 px gives 33 px.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // The Graphics object is disposed here. The returned bitmap belongs to the caller.
            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }

        /// <summary>
        /// Scales the header resource to fit within 300x300 while keeping its aspect ratio, turns
        /// it into bytes and adds it to the workbook with the JPEG picture type.
        /// </summary>
        public static int LoadImage(HSSFWorkbook wb)
        {
            Image imgImagen = Torbeto.Sim.Interfaz.Inm.Properties.Resources.cabecera_migra;
            imgImagen = resizeImage(imgImagen, new Size(300, 300));
            byte[] data = Funciones.imageToByteArray(imgImagen);
            // Returns the workbook's picture index, which CreatePicture needs.
            return wb.AddPicture(data, NPOI.SS.UserModel.PictureType.JPEG);
        }

        /// <summary>
        /// Builds a one-sheet .xls workbook. It has title rows, two rows of query filters, a header
        /// row and one row per record, plus the logo. The user then picks a file to save it to.
        /// Columns and values come from the hidden grid built by GeneracionGrid and bound to
        /// colReporte.
        /// </summary>
        private void ExportaExcel(List<EtapaTramiteInm> colReporte)
        {
            try
            {
                if (colReporte.Count != 0)
                {
                    // The wait message is shown before any work. The user must close it first.
                    MessageBox.Show("Se exportarán sus datos a Excel, por favor espere", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    HSSFWorkbook workbook = new HSSFWorkbook();
                    HSSFSheet sheet = (HSSFSheet)workbook.CreateSheet("RptEtapasTramite");
                    // Layout: title rows 2–6 start at column 8, their labels sit at column 14 and
                    // values at column 15. The filter rows are 8 and 9, column headers go on row
                    // 13, and data starts at row 14.
                    int Fil = 2;
                    int Col = 8;
                    int i, j, k;

                    HSSFRow row;

                    // The grid must exist and be bound before its Columns and Rows are read below.
                    this.GeneracionGrid();
                    oData.DataSource = colReporte;

                    // Primera Fila
                    row = (HSSFRow)sheet.CreateRow(Fil);
                    row.CreateCell(Col).SetCellValue("OFICINA CENTRAL DE EXTRANJERIA");

                    // Six steps from column 8 put the label in column 14, and the value goes in
                    // column 15.
                    Col++; Col++; Col++; Col++; Col++; Col++;
                    row.CreateCell(Col).SetCellValue("FECHA : ");
                    Col++;
                    // Date and time below use the workstation clock, not the server date read at
                    // load.
                    row.CreateCell(Col).SetCellValue(DateTime.Now.Date.ToShortDateString());

                    // Segunda Fila
                    Fil = 3;
                    Col = 8;
                    row = (HSSFRow)sheet.CreateRow(Fil);
                    row.CreateCell(Col).SetCellValue("GERENCIA DE SERVICIOS MIGRATORIOS");

                    Col++; Col++; Col++; Col++; Col++; Col++;
                    row.CreateCell(Col).SetCellValue("HORA : ");
                    Col++;
                    // TimeSpan text. It includes fractional seconds when they are not zero, for
                    // example 14:05:09.1234567.
                    row.CreateCell(Col).SetCellValue(DateTime.Now.TimeOfDay.ToString());

                    // Tercera Fila
                    Fil = Fil + 1;
                    Col = 8;
                    row = (HSSFRow)sheet.CreateRow(Fil);
                    row.CreateCell(Col).SetCellValue("GERENCIA DE REGISTRO MIGRATORIOS");

                    Col++; Col++; Col++; Col++; Col++; Col++;
                    row.CreateCell(Col).SetCellValue("USUARIO : ");
                    Col++;
                    row.CreateCell(Col).SetCellValue(Globales.UsuarioActual.Login);

                    // Cuarta Fila
                    Fil = Fil + 1;
                    Col = 8;
                    // This row has no title in column 8, only the DEPEND label and value.
                    row = (HSSFRow)sheet.CreateRow(Fil);

                    Col++; Col++; Col++; Col++; Col++; Col++;
                    row.CreateCell(Col).SetCellValue("DEPEND : ");
                    Col++;
                    row.CreateCell(Col).SetCellValue(ctlDependencia.Text);

                    // Quinta Fila
                    Fil = Fil + 1;
                    Col = 8;
                    row = (HSSFRow)sheet.CreateRow(Fil);
                    row.CreateCell(Col).SetCellValue("REPORTE DE ETAPAS DE TRAMITES");

                    //Sexta Fila - datosiniciales de busqueda
                    Fil = 8;
                    Col = 0;
                    row = (HSSFRow)sheet.CreateRow(Fil);
                    // Row 8 cells: label at 0, value at 2, ESTADO at 10, its value at 12, FECHAS
                    // at 16 and the range at 17. Row 9 uses the same columns.
                    row.CreateCell(Col).SetCellValue("TIPO TRAMITE");
                    Col++; Col++;

                    row.CreateCell(Col).SetCellValue(ctlTipoTramite.Text);

                    Col++; Col++; Col++; Col++; Col++; Col++; Col++; Col++; 
                    row.CreateCell(Col).SetCellValue("ESTADO");
                    Col++; Col++;

                    // ESTADO shows the stage state. The procedure state is not written to the
                    // sheet.
                    row.CreateCell(Col).SetCellValue(ctlEstadoEtapa.Text);

                    Col++; Col++; Col++; Col++;
                    row.CreateCell(Col).SetCellValue("FECHAS");
                    Col++;

                    row.CreateCell(Col).SetCellValue(String.Format("{0:dd/MM/yyyy} Al {1:dd/MM/yyyy}", ctlFecIni.Value, ctlFecFin.Value));

                    // Septima Fila - datosiniciales de busqueda
                    Fil = Fil + 1;
                    Col = 0;
                    row = (HSSFRow)sheet.CreateRow(Fil);
                    row.CreateCell(Col).SetCellValue("ETAPA");
                    Col++; Col++;

                    row.CreateCell(Col).SetCellValue(String.Format("{0} - {1}", ctlEtapaTramite.Text, ctlEstadoEtapa.Text));

                    Col++; Col++; Col++; Col++; Col++; Col++; Col++; Col++;
                    row.CreateCell(Col).SetCellValue("DEPENDENCIA");
                    Col++; Col++;
                    // Shows the logged-in user's dependency. Row 5 shows the queried one from the
                    // label.
                    row.CreateCell(Col).SetCellValue(Globales.UsuarioActual.NombreDependencia);

                    Col++; Col++; Col++; Col++;
                    row.CreateCell(Col).SetCellValue("USUARIO");
                    Col++;

                    row.CreateCell(Col).SetCellValue(ctlUsuario.Text);


                    // Header row. Data starts on the next row.
                    Fil = 13;

                    row = (HSSFRow)sheet.CreateRow(Fil); 

                    // Header cells use the grid column index, so sheet column n matches grid
                    // column n.
                    for (j = 0; j < oData.Columns.Count; j++)
                    {
                        if (oData.Columns[j].Visible)
                        {
                            row.CreateCell(j).SetCellValue(oData.Columns[j].HeaderText);
                        }
                        else
                        {
                            sheet.SetColumnHidden(j, true);
                        }
                    }

                    // The dialog is created here but shown only after the workbook is complete.
                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.Filter = "Excel (*.xls)|*.xls";

                    // i starts at 13, and the loop writes to i+1, so the first record lands on row
                    // 14. j is the running number, starting at 1.
                    i = Fil;
                    j = 1;

                    // k only counts rows. i drives the sheet row, so grid row n goes to sheet row
                    // 14+n, with j written as its 1-based number in column 0.
                    for (k = Fil; k < oData.Rows.Count + Fil; k++)
                    {
                        row = (HSSFRow)sheet.CreateRow(i + 1);

                        for (int j1 = 0; j1 < oData.Columns.Count; j1++)
                        {
                            if (j1 == 0)
                            {
                                // Column 0 holds the running number as a numeric cell. The unbound
                                // "Nro" column has no value of its own.
                                row.CreateCell(j1).SetCellValue(j);
                            }
                            else
                            {
                                if (oData.Columns[j1].Visible)
                                {
                                    // Null cells become empty text. Birth dates are written as
                                    // dd/MM/yyyy, and every other value is trimmed text.
                                    row.CreateCell(j1).SetCellValue(oData.Rows[i - Fil].Cells[j1].Value == null ? "" :
                                                                    (oData.Columns[j1].Name == "dFechaNacimiento" ? Convert.ToDateTime(oData.Rows[i - Fil].Cells[j1].Value).ToString("dd/MM/yyyy") :
                                                                    oData.Rows[i - Fil].Cells[j1].Value.ToString().Trim()));
                                }
                            }
                        }

                        // Both counters advance once per record.
                        i++;
                        j++;
                    }

                    //Logo
                    HSSFPatriarch patriarch = (HSSFPatriarch)sheet.CreateDrawingPatriarch();
                    // Anchored from column 1, row 0. Resize then sets the picture to its natural
                    // size.
                    HSSFClientAnchor anchor = new HSSFClientAnchor(10, 10, 10, 30, 1, 0, 0, 0);
                    anchor.AnchorType = (NPOI.SS.UserModel.AnchorType)1;
                    // LoadImage adds the picture to the workbook, and its index ties the picture
                    // to this anchor.
                    HSSFPicture pic = (HSSFPicture)patriarch.CreatePicture(anchor, LoadImage(workbook));
                    pic.Resize();
                    // Dash-dot border on the logo.
                    pic.LineStyle = (NPOI.SS.UserModel.LineStyle)HSSFShape.LINESTYLE_DASHDOTGEL;

                    //lo centramos
                    for (j = 0; j < oData.Columns.Count; j++)
                    {
                        // Sets the sheet's horizontal centering print option. The value is the
                        // same on every pass.
                        sheet.HorizontallyCenter = true;
                    }

                    // The workbook is built before the file is chosen. Cancelling discards it.
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // FileMode.Create overwrites an existing file of the same name.
                        FileStream file = new FileStream(fileDialog.FileName, FileMode.Create);
                        // FileStream is opened with FileMode.Create, so an existing file is
                        // replaced.
                        workbook.Write(file);
                        file.Close();
                        MessageBox.Show("Se Exportó Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Reached only when the list is empty. cmdAceptar_Click already returns before
                    // the preview in that case.
                    MessageBox.Show("No hay data que Exportar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception err) { SimException.LanzarError(err); }
        }

        /// <summary>
        /// Defines the export columns in order, by name and bound property. Name, header text and
        /// DataPropertyName may differ. ExportaExcel uses the index for sheet columns, the header
        /// text for row 13, and the name for the birth-date special case.
        /// </summary>
        private void GeneracionGrid()
        {
            // A new grid is built on each export and replaces the field.
            oData = new DataGridView();
            // Only the columns listed below appear. Other properties of the records are ignored.
            oData.AutoGenerateColumns = false;
            oData.Name = "oData";

            // "Nro" has no bound property. ExportaExcel writes a running number into it.
            oData.Columns.Add("Nro", "Nro");

            oData.Columns.Add("NumeroTramite", "NumeroTramite");
            oData.Columns["NumeroTramite"].DataPropertyName = "NumeroTramite";

            oData.Columns.Add("FechaTramite", "FechaTramite");
            // The "d" format affects only display. ExportaExcel reads Cell.Value, so this column
            // is written as the raw value's text.
            oData.Columns["FechaTramite"].DefaultCellStyle.Format = "d";
            oData.Columns["FechaTramite"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            oData.Columns["FechaTramite"].DataPropertyName = "sFechaTramite";

            oData.Columns.Add("sDependencia", "Dependencia");
            oData.Columns["sDependencia"].DataPropertyName = "sDependencia";

            oData.Columns.Add("sJefaturaZonal", "JefaturaZonal");
            oData.Columns["sJefaturaZonal"].DataPropertyName = "sJefaturaZonal";

            oData.Columns.Add("sSiglaTipoTramite", "TipoTramite");
            oData.Columns["sSiglaTipoTramite"].DataPropertyName = "sSiglaTipoTramite";

            oData.Columns.Add("sCalidadMigratoria", "CalidadMigratoria");
            oData.Columns["sCalidadMigratoria"].DataPropertyName = "sCalidadMigratoria";

            oData.Columns.Add("sNumeroCEPTP", "NumeroCEPTP");
            oData.Columns["sNumeroCEPTP"].DataPropertyName = "sNumeroCEPTP";

            oData.Columns.Add("sSexo", "Sexo");
            oData.Columns["sSexo"].DataPropertyName = "sSexo";

            oData.Columns.Add("sNacionalidad", "Nacionalidad");
            oData.Columns["sNacionalidad"].DataPropertyName = "sNacionalidad";

            oData.Columns.Add("sPaterno", "Paterno");
            oData.Columns["sPaterno"].DataPropertyName = "sPaterno";

            oData.Columns.Add("sMaterno", "Materno");
            oData.Columns["sMaterno"].DataPropertyName = "sMaterno";

            oData.Columns.Add("sNombres", "Nombres");
            oData.Columns["sNombres"].DataPropertyName = "sNombres";

            oData.Columns.Add("dFechaNacimiento", "Fecha Nacimiento");
            // ExportaExcel finds this column by the name "dFechaNacimiento" to format it
            // dd/MM/yyyy. Renaming it changes the export.
            oData.Columns["dFechaNacimiento"].DataPropertyName = "dFechaNacimiento";

            oData.Columns.Add("sLugarRecojo", "LugarRecojo");
            oData.Columns["sLugarRecojo"].DataPropertyName = "sLugarRecojo";

            oData.Columns.Add("sIdDocIdentidad", "DocIdentidad");
            oData.Columns["sIdDocIdentidad"].DataPropertyName = "sIdDocIdentidad";

            oData.Columns.Add("sNumDocIdentidad", "NumDocIdentidad");
            oData.Columns["sNumDocIdentidad"].DataPropertyName = "sNumDocIdentidad";

            oData.Columns.Add("sDepartamento", "Departamento");
            oData.Columns["sDepartamento"].DataPropertyName = "sDepartamento";

            oData.Columns.Add("sProvincia", "Provincia");
            oData.Columns["sProvincia"].DataPropertyName = "sProvincia";

            oData.Columns.Add("sDistrito", "Distrito");
            oData.Columns["sDistrito"].DataPropertyName = "sDistrito";

            oData.Columns.Add("dFechaHoraEstadoEtapa", "FechaEtapa");
            // The column name differs from its bound property, sFechaEtapa. The header reads
            // FechaEtapa.
            oData.Columns["dFechaHoraEstadoEtapa"].DataPropertyName = "sFechaEtapa";

            oData.Columns.Add("sNombreOperador", "NombreOperador");
            oData.Columns["sNombreOperador"].DataPropertyName = "sNombreOperador";

            oData.Columns.Add("sPorApelacion", "Etapa");
            oData.Columns["sPorApelacion"].DataPropertyName = "sPorApelacion";

            // Adding the grid to the form gives it the form's binding context. The bound rows read
            // in ExportaExcel come from that context. The grid stays hidden.
            this.Controls.Add(oData);
            // Hidden after it is added to Controls. It is never shown to the user.
            oData.Visible = false;
        }
        #endregion

        private void ChkArchivado_CheckedChanged(object sender, EventArgs e)
        {
            // Filters are enabled only when not listing archived procedures.
            ArchivadoTodos(!ChkArchivado.Checked);
        }
      /// <summary>
      /// The first block reads ChkArchivado directly. Unchecked reloads the users and enables the
      /// user combo; checked disables it. The second block, driven by bTodos, either clears and
      /// locks the type, stage and state filters or reloads them and unlocks them.
      /// </summary>
      private void ArchivadoTodos(Boolean bTodos)
        {
          if (!ChkArchivado.Checked)
            {
                // On leaving archived mode this also unchecks ctlDependenciaTodos, through
                // UsuarioTodos, before the reloads below.
                UsuarioTodos(true);
            }
            else if (ChkArchivado.Checked)
            {
                UsuarioTodos(false);
            }
          if (!bTodos)
          {
              // This raises ctlTodosUsr_CheckedChanged, which calls UsuarioTodos(false) and
              // disables the user combo.
              ctlTodosUsr.Checked = true;
              // Setting the index to -1 raises SelectedIndexChanged. There Convert.ToInt32(null)
              // gives 0, no branch in CargarEtapaTipoTramite matches, and the stage list is left
              // with a null DataSource.
              ctlTipoTramite.SelectedIndex = -1;
              // Clearing these makes their SelectedValue null, which the query turns into 0 or an
              // empty string.
              ctlEtapaTramite.SelectedIndex = -1;
              ctlEstadoTramite.SelectedIndex = -1;
              ctlEstadoEtapa.SelectedIndex =  - 1;
              // The texts only label the cleared combos. The report parameters use fixed texts in
              // archived mode.
              ctlTipoTramite.Text = "TODOS";
              ctlEtapaTramite.Text = "TODOS";
          }
          else
          {
              // Reloads the type list from the service and selects index 0, which also reloads the
              // stages.
              cargarTipoTram();
              CargarEstadoEtapa();
              CargarEstadoTramite();
              // Tag must be non-null here as well.
              CargarUsuariosDependencia(ctlCodDependencia.Tag.ToString());
              // Unchecking raises ctlTodosUsr_CheckedChanged, which calls UsuarioTodos(true). That
              // reloads the users a second time and enables the combo.
              ctlTodosUsr.Checked = false;
          }

          // Each filter and the "all users" box are enabled only outside archived mode.
          ctlTipoTramite.Enabled = bTodos;
          ctlEtapaTramite.Enabled = bTodos;
          ctlEstadoTramite.Enabled = bTodos;
          ctlEstadoEtapa.Enabled = bTodos;
          ctlTodosUsr.Enabled = bTodos;
          
        }
        /// <summary>
        /// components is never assigned in this class, so the check skips, and only base.Dispose
        /// releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the handlers for Load, both buttons, type
        /// selection, both "all" boxes, the archived box and the dependency box's KeyDown and
        /// Validating. The pickup-place combo and its label start hidden, and the dependency box is
        /// read-only. ctlUsuario starts with one preset item, which a later DataSource binding
        /// replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblEstado = new System.Windows.Forms.Label();
            this.lblTipoTramite = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ctlFecFin = new System.Windows.Forms.DateTimePicker();
            this.ctlFecIni = new System.Windows.Forms.DateTimePicker();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.ctlTipoTramite = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlEtapaTramite = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.ctlEstadoEtapa = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.ctlEstadoTramite = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ctlUsuario = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.ctlDependencia = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ctlDependenciaTodos = new System.Windows.Forms.CheckBox();
            this.ctlCodDependencia = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlTodosUsr = new System.Windows.Forms.CheckBox();
            this.ctlLugarEntrega = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.lblLugarRecojo = new System.Windows.Forms.Label();
            this.ChkArchivado = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(778, 69);
            this.panel1.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(76, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(540, 38);
            this.label1.TabIndex = 4;
            this.label1.Text = "Reporte de Trámites registrados en la Dirección de Inmigración en una etapa deter" +
    "minada dentro de un rango de fechas";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitulo.Location = new System.Drawing.Point(74, 5);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(258, 17);
            this.lblTitulo.TabIndex = 3;
            this.lblTitulo.Text = "Consolidado de Etapa de Trámites";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Repo;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(70, 69);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(444, 154);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(3, 90);
            this.label9.TabIndex = 113;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(6, 250);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(760, 12);
            this.label7.TabIndex = 112;
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstado.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblEstado.Location = new System.Drawing.Point(447, 157);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(104, 15);
            this.lblEstado.TabIndex = 103;
            this.lblEstado.Text = "Estado Trámite";
            // 
            // lblTipoTramite
            // 
            this.lblTipoTramite.AutoSize = true;
            this.lblTipoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoTramite.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTipoTramite.Location = new System.Drawing.Point(2, 155);
            this.lblTipoTramite.Name = "lblTipoTramite";
            this.lblTipoTramite.Size = new System.Drawing.Size(110, 17);
            this.lblTipoTramite.TabIndex = 100;
            this.lblTipoTramite.Text = "Tipo Trámite :";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(6, 302);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(760, 12);
            this.label3.TabIndex = 97;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(316, 272);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 17);
            this.label2.TabIndex = 95;
            this.label2.Text = "Fecha Final :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label8.Location = new System.Drawing.Point(63, 272);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 17);
            this.label8.TabIndex = 93;
            this.label8.Text = "Fecha Inicial  :";
            // 
            // ctlFecFin
            // 
            this.ctlFecFin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlFecFin.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.ctlFecFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecFin.Location = new System.Drawing.Point(422, 271);
            this.ctlFecFin.Name = "ctlFecFin";
            this.ctlFecFin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctlFecFin.Size = new System.Drawing.Size(129, 20);
            this.ctlFecFin.TabIndex = 96;
            // 
            // ctlFecIni
            // 
            this.ctlFecIni.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecIni.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecIni.Location = new System.Drawing.Point(183, 271);
            this.ctlFecIni.Name = "ctlFecIni";
            this.ctlFecIni.Size = new System.Drawing.Size(99, 20);
            this.ctlFecIni.TabIndex = 94;
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancelar.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.cmdCancelar.Location = new System.Drawing.Point(192, 324);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(90, 30);
            this.cmdCancelar.TabIndex = 99;
            this.cmdCancelar.Text = "&Cerrar";
            this.cmdCancelar.UseVisualStyleBackColor = false;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAceptar.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.cmdAceptar.Location = new System.Drawing.Point(352, 324);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(90, 30);
            this.cmdAceptar.TabIndex = 98;
            this.cmdAceptar.Text = "C&onsultar";
            this.cmdAceptar.UseVisualStyleBackColor = false;
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(6, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(760, 12);
            this.label5.TabIndex = 114;
            // 
            // ctlTipoTramite
            // 
            this.ctlTipoTramite.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctlTipoTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTipoTramite.DisplayMember = "Sigla";
            this.ctlTipoTramite.DisplayMember2 = "Descripcion";
            this.ctlTipoTramite.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlTipoTramite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlTipoTramite.FormattingEnabled = true;
            this.ctlTipoTramite.Location = new System.Drawing.Point(111, 155);
            this.ctlTipoTramite.Name = "ctlTipoTramite";
            this.ctlTipoTramite.Size = new System.Drawing.Size(327, 21);
            this.ctlTipoTramite.TabIndex = 115;
            this.ctlTipoTramite.ValueMember = "IdTipoTramite";
            this.ctlTipoTramite.SelectedIndexChanged += new System.EventHandler(this.ctlTipoTramite_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Location = new System.Drawing.Point(7, 187);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 17);
            this.label4.TabIndex = 105;
            this.label4.Text = "Etapa          :";
            // 
            // ctlEtapaTramite
            // 
            this.ctlEtapaTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlEtapaTramite.DisplayMember2 = null;
            this.ctlEtapaTramite.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlEtapaTramite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlEtapaTramite.FormattingEnabled = true;
            this.ctlEtapaTramite.Location = new System.Drawing.Point(111, 188);
            this.ctlEtapaTramite.Name = "ctlEtapaTramite";
            this.ctlEtapaTramite.Size = new System.Drawing.Size(327, 21);
            this.ctlEtapaTramite.TabIndex = 116;
            // 
            // ctlEstadoEtapa
            // 
            this.ctlEstadoEtapa.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlEstadoEtapa.DisplayMember2 = null;
            this.ctlEstadoEtapa.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlEstadoEtapa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlEstadoEtapa.FormattingEnabled = true;
            this.ctlEstadoEtapa.Location = new System.Drawing.Point(559, 189);
            this.ctlEstadoEtapa.Name = "ctlEstadoEtapa";
            this.ctlEstadoEtapa.Size = new System.Drawing.Size(93, 21);
            this.ctlEstadoEtapa.TabIndex = 117;
            // 
            // ctlEstadoTramite
            // 
            this.ctlEstadoTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlEstadoTramite.DisplayMember2 = null;
            this.ctlEstadoTramite.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlEstadoTramite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlEstadoTramite.FormattingEnabled = true;
            this.ctlEstadoTramite.Location = new System.Drawing.Point(559, 156);
            this.ctlEstadoTramite.Name = "ctlEstadoTramite";
            this.ctlEstadoTramite.Size = new System.Drawing.Size(207, 21);
            this.ctlEstadoTramite.TabIndex = 119;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(447, 192);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 15);
            this.label6.TabIndex = 118;
            this.label6.Text = "Estado Etapa";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label10.Location = new System.Drawing.Point(7, 222);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 15);
            this.label10.TabIndex = 121;
            this.label10.Text = "Usuario          :";
            // 
            // ctlUsuario
            // 
            this.ctlUsuario.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlUsuario.DisplayMember2 = null;
            this.ctlUsuario.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlUsuario.FormattingEnabled = true;
            this.ctlUsuario.Items.AddRange(new object[] {
            "FINALIZADO"});
            this.ctlUsuario.Location = new System.Drawing.Point(111, 219);
            this.ctlUsuario.Name = "ctlUsuario";
            this.ctlUsuario.Size = new System.Drawing.Size(327, 21);
            this.ctlUsuario.TabIndex = 120;
            // 
            // ctlDependencia
            // 
            this.ctlDependencia.AutoSize = true;
            this.ctlDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDependencia.Location = new System.Drawing.Point(77, 102);
            this.ctlDependencia.Name = "ctlDependencia";
            this.ctlDependencia.Size = new System.Drawing.Size(31, 15);
            this.ctlDependencia.TabIndex = 124;
            this.ctlDependencia.Text = "F12";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label11.Location = new System.Drawing.Point(12, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(108, 17);
            this.label11.TabIndex = 123;
            this.label11.Text = "Dependencia:";
            // 
            // ctlDependenciaTodos
            // 
            this.ctlDependenciaTodos.AutoSize = true;
            this.ctlDependenciaTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDependenciaTodos.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.ctlDependenciaTodos.Location = new System.Drawing.Point(126, 80);
            this.ctlDependenciaTodos.Name = "ctlDependenciaTodos";
            this.ctlDependenciaTodos.Size = new System.Drawing.Size(162, 19);
            this.ctlDependenciaTodos.TabIndex = 122;
            this.ctlDependenciaTodos.Text = "Todas las Dependencias";
            this.ctlDependenciaTodos.UseVisualStyleBackColor = true;
            this.ctlDependenciaTodos.CheckedChanged += new System.EventHandler(this.ctlDependenciaTodos_CheckedChanged);
            // 
            // ctlCodDependencia
            // 
            this.ctlCodDependencia.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodDependencia.Comment = "";
            this.ctlCodDependencia.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCodDependencia.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCodDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodDependencia.Location = new System.Drawing.Point(15, 99);
            this.ctlCodDependencia.Name = "ctlCodDependencia";
            this.ctlCodDependencia.ReadOnly = true;
            this.ctlCodDependencia.Size = new System.Drawing.Size(55, 21);
            this.ctlCodDependencia.TabIndex = 125;
            this.ctlCodDependencia.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.CompletaNumero;
            this.ctlCodDependencia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlCodDependencia_KeyDown);
            this.ctlCodDependencia.Validating += new System.ComponentModel.CancelEventHandler(this.ctlCodDependencia_Validating);
            // 
            // ctlTodosUsr
            // 
            this.ctlTodosUsr.AutoSize = true;
            this.ctlTodosUsr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTodosUsr.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.ctlTodosUsr.Location = new System.Drawing.Point(452, 221);
            this.ctlTodosUsr.Name = "ctlTodosUsr";
            this.ctlTodosUsr.Size = new System.Drawing.Size(69, 19);
            this.ctlTodosUsr.TabIndex = 126;
            this.ctlTodosUsr.Text = "Todos ";
            this.ctlTodosUsr.UseVisualStyleBackColor = true;
            this.ctlTodosUsr.CheckedChanged += new System.EventHandler(this.ctlTodosUsr_CheckedChanged);
            // 
            // ctlLugarEntrega
            // 
            this.ctlLugarEntrega.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctlLugarEntrega.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlLugarEntrega.DisplayMember = "Sigla";
            this.ctlLugarEntrega.DisplayMember2 = "Descripcion";
            this.ctlLugarEntrega.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlLugarEntrega.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlLugarEntrega.FormattingEnabled = true;
            this.ctlLugarEntrega.Location = new System.Drawing.Point(416, 101);
            this.ctlLugarEntrega.Name = "ctlLugarEntrega";
            this.ctlLugarEntrega.Size = new System.Drawing.Size(236, 21);
            this.ctlLugarEntrega.TabIndex = 127;
            this.ctlLugarEntrega.ValueMember = "IdTipoTramite";
            this.ctlLugarEntrega.Visible = false;
            // 
            // lblLugarRecojo
            // 
            this.lblLugarRecojo.AutoSize = true;
            this.lblLugarRecojo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLugarRecojo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblLugarRecojo.Location = new System.Drawing.Point(413, 77);
            this.lblLugarRecojo.Name = "lblLugarRecojo";
            this.lblLugarRecojo.Size = new System.Drawing.Size(133, 17);
            this.lblLugarRecojo.TabIndex = 128;
            this.lblLugarRecojo.Text = "Lugar de Recojo:";
            this.lblLugarRecojo.Visible = false;
            // 
            // ChkArchivado
            // 
            this.ChkArchivado.AutoSize = true;
            this.ChkArchivado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkArchivado.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.ChkArchivado.Location = new System.Drawing.Point(559, 221);
            this.ChkArchivado.Name = "ChkArchivado";
            this.ChkArchivado.Size = new System.Drawing.Size(95, 19);
            this.ChkArchivado.TabIndex = 129;
            this.ChkArchivado.Text = "Archivados";
            this.ChkArchivado.UseVisualStyleBackColor = true;
            this.ChkArchivado.CheckedChanged += new System.EventHandler(this.ChkArchivado_CheckedChanged);
            // 
            // FrmReporteEtapaTramite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(778, 363);
            this.Controls.Add(this.ChkArchivado);
            this.Controls.Add(this.lblLugarRecojo);
            this.Controls.Add(this.ctlLugarEntrega);
            this.Controls.Add(this.ctlTodosUsr);
            this.Controls.Add(this.ctlCodDependencia);
            this.Controls.Add(this.ctlDependencia);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.ctlDependenciaTodos);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ctlUsuario);
            this.Controls.Add(this.ctlEstadoTramite);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ctlEstadoEtapa);
            this.Controls.Add(this.ctlEtapaTramite);
            this.Controls.Add(this.ctlTipoTramite);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.lblTipoTramite);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.ctlFecFin);
            this.Controls.Add(this.ctlFecIni);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.panel1);
            this.Name = "FrmReporteEtapaTramite";
            this.Text = "Reporte de Etapa de Trámites";
            this.Load += new System.EventHandler(this.FrmReporteEtapaTramite_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
