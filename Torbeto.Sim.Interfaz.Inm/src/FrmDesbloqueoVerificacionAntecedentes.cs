/*
 * Lets an operator find background-verification records for one dependencia, look at one of them,
 * print its full report and record a new verification status with a required observation. At Load,
 * getValidaDependenciasFiltro puts the operator's own dependencia into ctlCodDependencia and fills
 * colDependencia, which the F12 picker later lists. The two search buttons first check that a
 * dependencia code is present, then query Globales.ServicioRemoto, either by date range or by
 * process number, and rebuild the main grid through setDataSource. Selecting a row fills the
 * person panel and the detail grid and stores sNumeroTramite and nIdVerificacionAntecedentes_,
 * which the report button and the three status buttons read later. The queries use
 * ctlCodDependencia.Tag, the dependencia id, while the presence check and the permission check use
 * its Text, the sigla, so both must be set together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Comun;
using System.ComponentModel;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmDesbloqueoVerificacionAntecedentes : Form
    {
        /// <summary>
        /// Number of the process in the selected row, taken from column 0 by
        /// dgwTramitesConsultados_CurrentCellChanged and read by cmdVerDetalleConsulta_Click for
        /// the report; limpiar does not reset it.
        /// </summary>
        private string sNumeroTramite;
        /// <summary>
        /// Id of the selected verification record; 0 means no record is selected. limpiar sets it
        /// back to 0, and guardarVerificacion refuses to save unless it is greater than 0.
        /// </summary>
        private int nIdVerificacionAntecedentes_;

        /// <summary>
        /// Status codes sent as nIdEstadoVerificacion when saving; each of the three decision
        /// buttons passes one of them, and guardarVerificacion picks its confirmation text by
        /// comparing against them.
        /// </summary>
        private const int ESTADO_VERIFICADO_NEGATIVO = 2;
        private const int ESTADO_VERIFICADO_OBSERVADO = 3;
        private const int ESTADO_VERIFICADO_POSITIVO = 4;

        /// <summary>
        /// Dependencias offered by the F12 picker; it stays null until the Load handler has run
        /// getValidaDependenciasFiltro.
        /// </summary>
        private List<Entidad.Dependencia> colDependencia;

        /// <summary>
        /// The observation box and the three decision buttons start disabled, and only a selected
        /// row whose detail loads enables them.
        /// </summary>
        public FrmDesbloqueoVerificacionAntecedentes()
        {
            InitializeComponent();
            bloquear();
        }

        /// <summary>
        /// Search by date range; nothing is queried while the dependencia code box is empty.
        /// </summary>
        private void btnBuscarTramiteFecha_Click(object sender, EventArgs e)
        {
            if (!ValidaIngDepen()) return;                                              // Valida dependencia
            consultar();
        }

        /// <summary>
        /// Rebuilds the main grid from the service result for the dependencia id in Tag and the two
        /// picker dates. Convert.ToString gives "" when Tag is null, and this method does not check
        /// that the start date comes before the end date.
        /// </summary>
        private void consultar()
        {
            string _sIdDependencia = Convert.ToString(ctlCodDependencia.Tag);

            List<VerificacionAntecedentesInm> lista = new List<VerificacionAntecedentesInm>();
            // The list created on the line above is replaced by the service result. The value 1 is
            // passed exactly as consultarPorTramite passes it.
            lista = Globales.ServicioRemoto.getConsultaVerificacionPorEstado(_sIdDependencia, 1, dpFecIncial.Value, dpFecFinal.Value);
            setDataSource(lista);
            // If binding made the first row current and the selection handler filled the panel,
            // ClearSelection and limpiar empty it again and reset the id to 0, so a save is
            // refused until the user picks a row.
            dgwTramitesConsultados.ClearSelection();
            limpiar();
        }

        /// <summary>
        /// Search by process number within the chosen dependencia. An empty or all-blank filter
        /// only shows a message and moves focus back to the box; txtFiltro accepts at most 11
        /// characters.
        /// </summary>
        private void consultarPorTramite()
        {
            string _sNumeroTramite = txtFiltro.Text.Trim();
            string _sIdDependencia = Convert.ToString(ctlCodDependencia.Tag);

            if (_sNumeroTramite.Length > 0)
            {
                // Unlike consultar, the panel is cleared before binding and the selection is not
                // cleared afterwards, so a row that binding makes current keeps its data on the
                // panel.
                limpiar();
                List<VerificacionAntecedentesInm> lista = new List<VerificacionAntecedentesInm>();
                lista = Globales.ServicioRemoto.getConsultaVerificacionPorNumeroTramite(_sIdDependencia, 1, _sNumeroTramite);
                setDataSource(lista);
            }
            else
            {
                MessageBox.Show("Ingrese un número de trámite.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtFiltro.Focus();
            }
        }

        /// <summary>
        /// Replaces the main grid's contents with a DataTable built from the list. The column order
        /// of this table is the contract that dgwTramitesConsultados_CurrentCellChanged reads by
        /// index: 0 process number, 3 to 6 surnames, names and nationality code, 7 record id, 8
        /// consultation date. Adding or reordering a column here means changing those indexes too.
        /// </summary>
        private void setDataSource(List<VerificacionAntecedentesInm> lista)
        {
            // Every existing column is dropped first, both the ones the designer created and the
            // ones generated from the previous table, so the grid generates its columns again from
            // the new table in the order listed below.
            removeColumns();
            DataTable t = new DataTable();
            t.Columns.Add("Nro Trámite", typeof(string));
            t.Columns.Add("Estado Verificación", typeof(string));
            t.Columns.Add("Etapa", typeof(string));
            t.Columns.Add("PrimerApellido", typeof(string));
            t.Columns.Add("SegundoApellido", typeof(string));
            t.Columns.Add("Nombres", typeof(string));
            t.Columns.Add("Nacionalidad", typeof(string));
            t.Columns.Add("nIdVerificacionAntecedentes", typeof(int));
            t.Columns.Add("dFechaConsulta", typeof(DateTime));

            // The list must not be null. An empty list gives a table with columns and no rows, so
            // the grid shows only its headers.
            if (lista.Count > 0)
            {
                foreach (VerificacionAntecedentesInm verificacionAntecedentesInm in lista)
                {
                    // Values go in the same order as the column definitions above. The record's
                    // dFechahoraAud fills the dFechaConsulta column.
                    t.Rows.Add(new object[] { verificacionAntecedentesInm.sNumeroTramite,
                                             verificacionAntecedentesInm.sEstadoVerificacion,
                                             verificacionAntecedentesInm.sEtapaTramite,
                                             verificacionAntecedentesInm.sPrimerApellido,
                                             verificacionAntecedentesInm.sSegundoApellido,
                                             verificacionAntecedentesInm.sNombres,
                                             verificacionAntecedentesInm.sIdPaisNacionalidad,
                                             verificacionAntecedentesInm.nIdVerificacionAntecedentes, 
                                             verificacionAntecedentesInm.dFechahoraAud
                                });
                }
            }

            // Nationality and id are hidden by name rather than removed, so they keep their
            // indexes 6 and 7 for the selection handler.
            dgwTramitesConsultados.DataSource = t;
            dgwTramitesConsultados.Columns["Nacionalidad"].Visible = false;
            dgwTramitesConsultados.Columns["nIdVerificacionAntecedentes"].Visible = false;
        }

        /// <summary>
        /// Runs whenever the current cell moves, including while columns are removed or the data
        /// source is replaced. It copies the row's values into the panel labels and the two fields,
        /// then loads the detail grid for that record id.
        /// </summary>
        private void dgwTramitesConsultados_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // The catch below absorbs any exception here, such as a null CurrentCell when the
                // grid has no rows, and empties the panel and locks the buttons.
                int fila = dgwTramitesConsultados.CurrentCell.RowIndex;

                // Cell indexes follow the column order built in setDataSource, and they point at
                // the same cells even though columns 6 and 7 are hidden.
                sNumeroTramite = dgwTramitesConsultados.Rows[fila].Cells[0].Value.ToString();

                string sPrimerApellido = dgwTramitesConsultados.Rows[fila].Cells[3].Value.ToString();
                string sSegundoApellido = dgwTramitesConsultados.Rows[fila].Cells[4].Value.ToString();
                string sNombres = dgwTramitesConsultados.Rows[fila].Cells[5].Value.ToString();
                string sNacionalidad = dgwTramitesConsultados.Rows[fila].Cells[6].Value.ToString();
                string nIdVerificacionAntecedentes = dgwTramitesConsultados.Rows[fila].Cells[7].Value.ToString();
                string fechaConsulta = dgwTramitesConsultados.Rows[fila].Cells[8].Value.ToString();

                // The id travels through the grid as text and is converted back here. A value that
                // cannot be converted throws and ends up in the catch below.
                int _nIdVerificacionAntecedentes = Convert.ToInt32(nIdVerificacionAntecedentes);
                nIdVerificacionAntecedentes_ = _nIdVerificacionAntecedentes;

                // An empty nationality code leaves the label blank without a lookup; otherwise the
                // code is used as the key into Globales.PaisMaestro.
                string sPais = "";
                if (sNacionalidad != null && sNacionalidad.Length > 0)
                {
                    sPais = Globales.PaisMaestro[sNacionalidad].Nacionalidad;
                }
                lblNacionalidad.Text = sPais;
                lblNombres.Text = sNombres;
                lblPrimerApellido.Text = sPrimerApellido;
                lblSegundoApellido.Text = sSegundoApellido;
                lblNumeroTramite.Text = sNumeroTramite;
                lblFechaconsulta.Text = fechaConsulta;

                // Detail is requested only for a positive id, and the buttons are unlocked only
                // when the service returns a list. With an id of 0 or a null list, the buttons
                // keep whatever state they had before.
                if (_nIdVerificacionAntecedentes > 0)
                {
                    List<VerificacionAntDetalleConsulta> lista = Globales.ServicioRemoto.getVerificacionAntDetalleConsulta(_nIdVerificacionAntecedentes);
                    if (lista != null)
                    {
                        setDataSourceDetalle(lista);
                        desbloquear();
                    }
                }
            }
            catch (Exception)
            {
                limpiar();
                bloquear();
            }
        }

        /// <summary>
        /// Removes the main grid's columns from the last index down to 0, so each RemoveAt takes
        /// the current last column and the lower indexes do not shift; with 9 columns, i runs from
        /// 8 to 0.
        /// </summary>
        private void removeColumns()
        {
            int cols = dgwTramitesConsultados.ColumnCount - 1;
            for ( int i = cols; i >= 0; i--)
            {
                dgwTramitesConsultados.Columns.RemoveAt(i);
            }
        }
         
        /// <summary>
        /// Shows the per-source consultation detail of one record in three columns: type,
        /// registration date and status. An empty list leaves only the headers.
        /// </summary>
        private void setDataSourceDetalle(List<VerificacionAntDetalleConsulta> lista)
        {
            // This also drops the designer's three columns, so the grid generates columns from the
            // table below instead.
            removeColumnsDetalle();
            DataTable t = new DataTable();
            t.Columns.Add("Tipo de Consulta", typeof(string));
            t.Columns.Add("Fecha", typeof(DateTime));
            t.Columns.Add("Estado", typeof(string));

            if (lista.Count > 0) 
            {
                foreach (VerificacionAntDetalleConsulta verDetConsul in lista)
                {
                    t.Rows.Add(new object[] { verDetConsul.sTipoConsulta,
                                             verDetConsul.dFechahoraRegistra,
                                             verDetConsul.sEstado
                                });
                }
            }
            dgwDetalleAntecedentes.DataSource = t;
            // Widths are set by index after binding, because the generated columns replace the
            // widths the designer gave.
            dgwDetalleAntecedentes.Columns[0].Width = 120;
            dgwDetalleAntecedentes.Columns[1].Width = 180;
            dgwDetalleAntecedentes.Columns[2].Width = 120;
        }

        /// <summary>
        /// Same backward removal as removeColumns, applied to the detail grid; limpiar also uses it
        /// to empty that grid.
        /// </summary>
        private void removeColumnsDetalle()
        {
            int cols = dgwDetalleAntecedentes.ColumnCount - 1;
            for (int i = cols; i >= 0; i--)
            {
                dgwDetalleAntecedentes.Columns.RemoveAt(i);
            }
        }

        /// <summary>
        /// Prints the report for the process number last stored by the selection handler; nothing
        /// happens while none has been stored.
        /// </summary>
        private void cmdVerDetalleConsulta_Click(object sender, EventArgs e)
        {
            if (sNumeroTramite != null && sNumeroTramite.Length > 0)
            {
                mostrarReporteAntecedentesInm(sNumeroTramite);
            }
        }

        /// <summary>
        /// Fetches the full detailed record for the process number, flattens it into report rows,
        /// binds those rows to the Crystal report, sets the "operador" parameter to the current
        /// user's name and opens the preview with MostrarDevice set to false. The report document
        /// is closed after the preview call returns.
        /// </summary>
        private void mostrarReporteAntecedentesInm(string _sNumeroTramite)
        {
            RptAntecedentes rptAntecedentes = new RptAntecedentes();

            VerificacionAntecedentesInm verificacionAntecedentesInm = Globales.ServicioRemoto.getConsultaVerificacionPorTramiteDetallado(_sNumeroTramite);
            List<VerificacionAntecedentesInmRpt> lista = convertirVerificacionRpt(verificacionAntecedentesInm);

            rptAntecedentes.SetDataSource(lista);
            rptAntecedentes.SetParameterValue("operador", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.Nombre);
            Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(new Torbeto.Sim.Interfaz.Comun.ParametrosDevice() { MostrarDevice = false }, rptAntecedentes, this);
            rptAntecedentes.Close();
        }

        /// <summary>
        /// Flattens one verification record and its judicial (_JU), penal (_PN) and police (_PO)
        /// audit objects into rows for the report. Null strings become "", and the record-level and
        /// audit values are read once, then copied into every row. There is one row per person in
        /// the police audit's listaPersonas, or a single row when that list is empty, so the result
        /// always holds at least one row. For example, 3 persons give 3 rows that share the same
        /// _VA, _JU, _PN and _PO values and differ only in the _DET_POL fields.
        /// </summary>
        private List<VerificacionAntecedentesInmRpt> convertirVerificacionRpt(VerificacionAntecedentesInm verificacionAntecedentesInm)
        {
            // Values from the record itself, copied into the _VA fields of every row.
            bool activo = verificacionAntecedentesInm.bActivo;
            DateTime dFechahoraAud = verificacionAntecedentesInm.dFechahoraAud;
            // A present birth date is turned into text with the default DateTime.ToString format.
            string dFechaNacimiento = (verificacionAntecedentesInm.dFechaNacimiento == null) ? "" : verificacionAntecedentesInm.dFechaNacimiento.ToString();
            int nIdEstadoVerificacion = verificacionAntecedentesInm.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes = verificacionAntecedentesInm.nIdVerificacionAntecedentes;
            string sDniUsuario = (verificacionAntecedentesInm.sDniUsuario == null) ? "" : verificacionAntecedentesInm.sDniUsuario;
            string sEstadoVerificacion = (verificacionAntecedentesInm.sEstadoVerificacion == null) ? "" : verificacionAntecedentesInm.sEstadoVerificacion;
            string sIdDocIdentidad = (verificacionAntecedentesInm.sIdDocIdentidad == null) ? "" : verificacionAntecedentesInm.sIdDocIdentidad;
            string sIdPaisNacionalidad = (verificacionAntecedentesInm.sIdPaisNacionalidad == null) ? "" : verificacionAntecedentesInm.sIdPaisNacionalidad;
            string sIpAuditoria = (verificacionAntecedentesInm.sIpAuditoria == null) ? "" : verificacionAntecedentesInm.sIpAuditoria;
            string sMacAuditoria = (verificacionAntecedentesInm.sMacAuditoria == null) ? "" : verificacionAntecedentesInm.sMacAuditoria;
            string sNombrePc = (verificacionAntecedentesInm.sNombrePc == null) ? "" : verificacionAntecedentesInm.sNombrePc;
            string sModoConsulta = (verificacionAntecedentesInm.sModoConsulta == null) ? "" : verificacionAntecedentesInm.sModoConsulta;
            string sNombres = (verificacionAntecedentesInm.sNombres == null) ? "" : verificacionAntecedentesInm.sNombres;
            string sNombreUsuario = (verificacionAntecedentesInm.sNombreUsuario == null) ? "" : verificacionAntecedentesInm.sNombreUsuario;
            string sNumDocIdentidad = (verificacionAntecedentesInm.sNumDocIdentidad == null) ? "" : verificacionAntecedentesInm.sNumDocIdentidad;
            string sNumeroTramite = (verificacionAntecedentesInm.sNumeroTramite == null) ? "" : verificacionAntecedentesInm.sNumeroTramite;
            string sObservaciones = (verificacionAntecedentesInm.sObservaciones == null) ? "" : verificacionAntecedentesInm.sObservaciones;
            string sPrimerApellido = (verificacionAntecedentesInm.sPrimerApellido == null) ? "" : verificacionAntecedentesInm.sPrimerApellido;
            string sSegundoApellido = (verificacionAntecedentesInm.sSegundoApellido == null) ? "" : verificacionAntecedentesInm.sSegundoApellido;

            // The judicial audit object is read without a null check, so the service's detailed
            // record has to carry it. The same holds for the penal and police objects below.
            AuditoriaInmJudiciales auditoriaInmJudiciales = verificacionAntecedentesInm.auditoriaInmJudiciales;
            string bError_JU = (auditoriaInmJudiciales.bError == null) ? "" : auditoriaInmJudiciales.bError;
            DateTime dFechaHoraRegistra_JU = auditoriaInmJudiciales.dFechaHoraRegistra;
            int nIdAuditoriaJudiciales_JU = auditoriaInmJudiciales.nIdAuditoriaJudiciales;
            int nIdEstadoVerificacion_JU = auditoriaInmJudiciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_JU = auditoriaInmJudiciales.nIdVerificacionAntecedentes;
            string sApemat_JU = (auditoriaInmJudiciales.sApemat == null) ? "" : auditoriaInmJudiciales.sApemat;
            string sApepat_JU = (auditoriaInmJudiciales.sApepat == null) ? "" : auditoriaInmJudiciales.sApepat;
            string sEstadoVerificacion_JU = (auditoriaInmJudiciales.sEstadoVerificacion == null) ? "" : auditoriaInmJudiciales.sEstadoVerificacion;
            string sMensajeError_JU = (auditoriaInmJudiciales.sMensajeError == null) ? "" : auditoriaInmJudiciales.sMensajeError;
            string sMensajeResponse_JU = (auditoriaInmJudiciales.sMensajeResponse == null) ? "" : auditoriaInmJudiciales.sMensajeResponse;
            string sNombres_JU = (auditoriaInmJudiciales.sNombres == null) ? "" : auditoriaInmJudiciales.sNombres;

            AuditoriaInmPenales auditoriaInmPenales = verificacionAntecedentesInm.auditoriaInmPenales;
            string bError_PN = (auditoriaInmPenales.bError == null) ? "" : auditoriaInmPenales.bError;
            DateTime dFechaHoraRegistra_PN = auditoriaInmPenales.dFechaHoraRegistra;
            int nIdAuditoriaPenales_PN = auditoriaInmPenales.nIdAuditoriaPenales;
            int nIdEstadoVerificacion_PN = auditoriaInmPenales.nIdEstadoVerificacion;
            string sApellidoMaterno_PN = (auditoriaInmPenales.sApellidoMaterno == null) ? "" : auditoriaInmPenales.sApellidoMaterno;
            string sApellidoPaterno_PN = (auditoriaInmPenales.sApellidoPaterno == null) ? "" : auditoriaInmPenales.sApellidoPaterno;
            string sAudDireccionMac_PN = (auditoriaInmPenales.sAudDireccionMac == null) ? "" : auditoriaInmPenales.sAudDireccionMac;
            string sAudIp_PN = (auditoriaInmPenales.sAudIp == null) ? "" : auditoriaInmPenales.sAudIp;
            string sAudNombrePc_PN = (auditoriaInmPenales.sAudNombrePc == null) ? "" : auditoriaInmPenales.sAudNombrePc;
            string sAudnombreUsuario_PN = (auditoriaInmPenales.sAudnombreUsuario == null) ? "" : auditoriaInmPenales.sAudnombreUsuario;
            string sCodigoRespuesta_PN = (auditoriaInmPenales.sCodigoRespuesta == null) ? "" : auditoriaInmPenales.sCodigoRespuesta;
            string sDni_PN = (auditoriaInmPenales.sDni == null) ? "" : auditoriaInmPenales.sDni;
            string sEstadoVerificacion_PN = (auditoriaInmPenales.sEstadoVerificacion == null) ? "" : auditoriaInmPenales.sEstadoVerificacion;
            string sMensajeError_PN = (auditoriaInmPenales.sMensajeError == null) ? "" : auditoriaInmPenales.sMensajeError;
            string sMensajeRespuesta_PN = (auditoriaInmPenales.sMensajeRespuesta == null) ? "" : auditoriaInmPenales.sMensajeRespuesta;
            string sMotivoConsulta_PN = (auditoriaInmPenales.sMotivoConsulta == null) ? "" : auditoriaInmPenales.sMotivoConsulta;
            string sNombre1_PN = (auditoriaInmPenales.sNombre1 == null) ? "" : auditoriaInmPenales.sNombre1;
            string sNombre2_PN = (auditoriaInmPenales.sNombre2 == null) ? "" : auditoriaInmPenales.sNombre2;
            string sNombre3_PN = (auditoriaInmPenales.sNombre3 == null) ? "" : auditoriaInmPenales.sNombre3;
            string sProcesoEntidadConsultante_PN = (auditoriaInmPenales.sProcesoEntidadConsultante == null) ? "" : auditoriaInmPenales.sProcesoEntidadConsultante;
            string sRucEntidadConsultante_PN = (auditoriaInmPenales.sRucEntidadConsultante == null) ? "" : auditoriaInmPenales.sRucEntidadConsultante;

            AuditoriaInmPoliciales auditoriaInmPoliciales = verificacionAntecedentesInm.auditoriaInmPoliciales;
            string bError_PO = (auditoriaInmPoliciales.bError == null) ? "" : auditoriaInmPoliciales.bError;
            // The police audit time is stored as text in the report row, not as a DateTime.
            string dFechaHoraAud_PO = (auditoriaInmPoliciales.dFechaHoraAud == null) ? "" : auditoriaInmPoliciales.dFechaHoraAud.ToString();
            DateTime dFechaHoraRegistra_PO = auditoriaInmPoliciales.dFechaHoraRegistra;
            int nIdAuditoriaPoliciales_PO = auditoriaInmPoliciales.nIdAuditoriaPoliciales;
            int nIdEstadoVerificacion_PO = auditoriaInmPoliciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_PO = auditoriaInmPoliciales.nIdVerificacionAntecedentes;
            string sClienteIp_PO = (auditoriaInmPoliciales.sClienteIp == null) ? "" : auditoriaInmPoliciales.sClienteIp;
            string sClienteMac_PO = (auditoriaInmPoliciales.sClienteMac == null) ? "" : auditoriaInmPoliciales.sClienteMac;
            string sCodigoRespuesta_PO = (auditoriaInmPoliciales.sCodigoRespuesta == null) ? "" : auditoriaInmPoliciales.sCodigoRespuesta;
            string sEstadoVerificacion_PO = (auditoriaInmPoliciales.sEstadoVerificacion == null) ? "" : auditoriaInmPoliciales.sEstadoVerificacion;
            string sIdDocIdentidad_PO = (auditoriaInmPoliciales.sIdDocIdentidad == null) ? "" : auditoriaInmPoliciales.sIdDocIdentidad;
            string sMaterno_PO = (auditoriaInmPoliciales.sMaterno == null) ? "" : auditoriaInmPoliciales.sMaterno;
            string sMensajeError_PO = (auditoriaInmPoliciales.sMensajeError == null) ? "" : auditoriaInmPoliciales.sMensajeError;
            string sMensajeRespuesta_PO = (auditoriaInmPoliciales.sMensajeRespuesta == null) ? "" : auditoriaInmPoliciales.sMensajeRespuesta;
            string sNombre_PO = (auditoriaInmPoliciales.sNombre == null) ? "" : auditoriaInmPoliciales.sNombre;
            string sNumDocIdentidad_PO = (auditoriaInmPoliciales.sNumDocIdentidad == null) ? "" : auditoriaInmPoliciales.sNumDocIdentidad;
            string sPaterno_PO = (auditoriaInmPoliciales.sPaterno == null) ? "" : auditoriaInmPoliciales.sPaterno;

            // The result list, plus one variable that is assigned a fresh object for each row.
            List<VerificacionAntecedentesInmRpt> listaRpt = new List<VerificacionAntecedentesInmRpt>();
            VerificacionAntecedentesInmRpt verificacionAntecedentesInmRpt;
            // The police audit's person list is read without a null check, so it has to be
            // present, even if it is empty.
            if (auditoriaInmPoliciales.listaPersonas.Count > 0)
            {
                foreach (AuditoriaInmpolicialDetalle auditoriaInmpolicialDetalle in auditoriaInmPoliciales.listaPersonas)
                {
                    // A new object per person keeps each row separate; adding the same instance
                    // again would make every row show the last person.
                    verificacionAntecedentesInmRpt = new VerificacionAntecedentesInmRpt();
                    verificacionAntecedentesInmRpt.bActivo_VA = activo;
                    verificacionAntecedentesInmRpt.dFechahoraAud_VA = dFechahoraAud;
                    verificacionAntecedentesInmRpt.dFechaNacimiento_VA = dFechaNacimiento;
                    verificacionAntecedentesInmRpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacion;
                    verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes;
                    verificacionAntecedentesInmRpt.sDniUsuario_VA = sDniUsuario;
                    verificacionAntecedentesInmRpt.sEstadoVerificacion_VA = sEstadoVerificacion;
                    verificacionAntecedentesInmRpt.sIdDocIdentidad_VA = sIdDocIdentidad;
                    verificacionAntecedentesInmRpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidad;
                    verificacionAntecedentesInmRpt.sIpAuditoria_VA = sIpAuditoria;
                    verificacionAntecedentesInmRpt.sMacAuditoria_VA = sMacAuditoria;
                    verificacionAntecedentesInmRpt.sNombrePc_VA = sNombrePc;
                    verificacionAntecedentesInmRpt.sModoConsulta_VA = sModoConsulta;
                    verificacionAntecedentesInmRpt.sNombres_VA = sNombres;
                    verificacionAntecedentesInmRpt.sNombreUsuario_VA = sNombreUsuario;
                    verificacionAntecedentesInmRpt.sNumDocIdentidad_VA = sNumDocIdentidad;
                    verificacionAntecedentesInmRpt.sNumeroTramite_VA = sNumeroTramite;
                    verificacionAntecedentesInmRpt.sObservaciones_VA = sObservaciones;
                    verificacionAntecedentesInmRpt.sPrimerApellido_VA = sPrimerApellido;
                    verificacionAntecedentesInmRpt.sSegundoApellido_VA = sSegundoApellido;
                    verificacionAntecedentesInmRpt.bError_JU = bError_JU;
                    verificacionAntecedentesInmRpt.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU;
                    verificacionAntecedentesInmRpt.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU;
                    verificacionAntecedentesInmRpt.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU;
                    verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU;
                    verificacionAntecedentesInmRpt.sApemat_JU = sApemat_JU;
                    verificacionAntecedentesInmRpt.sApepat_JU = sApepat_JU;
                    verificacionAntecedentesInmRpt.sEstadoVerificacion_JU = sEstadoVerificacion_JU;
                    verificacionAntecedentesInmRpt.sMensajeError_JU = sMensajeError_JU;
                    verificacionAntecedentesInmRpt.sMensajeResponse_JU = sMensajeResponse_JU;
                    verificacionAntecedentesInmRpt.sNombres_JU = sNombres_JU;
                    verificacionAntecedentesInmRpt.bError_PN = bError_PN;
                    verificacionAntecedentesInmRpt.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN;
                    verificacionAntecedentesInmRpt.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN;
                    verificacionAntecedentesInmRpt.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN;
                    verificacionAntecedentesInmRpt.sApellidoMaterno_PN = sApellidoMaterno_PN;
                    verificacionAntecedentesInmRpt.sApellidoPaterno_PN = sApellidoPaterno_PN;
                    verificacionAntecedentesInmRpt.sAudDireccionMac_PN = sAudDireccionMac_PN;
                    verificacionAntecedentesInmRpt.sAudIp_PN = sAudIp_PN;
                    verificacionAntecedentesInmRpt.sAudNombrePc_PN = sAudNombrePc_PN;
                    verificacionAntecedentesInmRpt.sAudnombreUsuario_PN = sAudnombreUsuario_PN;
                    verificacionAntecedentesInmRpt.sCodigoRespuesta_PN = sCodigoRespuesta_PN;
                    verificacionAntecedentesInmRpt.sDni_PN = sDni_PN;
                    verificacionAntecedentesInmRpt.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                    verificacionAntecedentesInmRpt.sMensajeError_PN = sMensajeError_PN;
                    verificacionAntecedentesInmRpt.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                    verificacionAntecedentesInmRpt.sMotivoConsulta_PN = sMotivoConsulta_PN;
                    verificacionAntecedentesInmRpt.sNombre1_PN = sNombre1_PN;
                    verificacionAntecedentesInmRpt.sNombre2_PN = sNombre2_PN;
                    verificacionAntecedentesInmRpt.sNombre3_PN = sNombre3_PN;
                    verificacionAntecedentesInmRpt.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN;
                    verificacionAntecedentesInmRpt.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                    verificacionAntecedentesInmRpt.bError_PO = bError_PO;
                    verificacionAntecedentesInmRpt.dFechaHoraAud_PO = dFechaHoraAud_PO;
                    verificacionAntecedentesInmRpt.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                    verificacionAntecedentesInmRpt.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                    verificacionAntecedentesInmRpt.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                    verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                    verificacionAntecedentesInmRpt.sClienteIp_PO = sClienteIp_PO;
                    verificacionAntecedentesInmRpt.sClienteMac_PO = sClienteMac_PO;
                    verificacionAntecedentesInmRpt.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                    verificacionAntecedentesInmRpt.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                    verificacionAntecedentesInmRpt.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                    verificacionAntecedentesInmRpt.sMaterno_PO = sMaterno_PO;
                    verificacionAntecedentesInmRpt.sMensajeError_PO = sMensajeError_PO;
                    verificacionAntecedentesInmRpt.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                    verificacionAntecedentesInmRpt.sNombre_PO = sNombre_PO;
                    verificacionAntecedentesInmRpt.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                    verificacionAntecedentesInmRpt.sPaterno_PO = sPaterno_PO;
                    // The _DET_POL fields come from the current person; each one is a null-to-""
                    // copy like the header values.
                    verificacionAntecedentesInmRpt.dFechaHoraRegistra_DET_POL = auditoriaInmpolicialDetalle.dFechaHoraRegistra;
                    verificacionAntecedentesInmRpt.sApellidoMaterno_DET_POL = (auditoriaInmpolicialDetalle.sApellidoMaterno == null) ? "" : auditoriaInmpolicialDetalle.sApellidoMaterno;
                    verificacionAntecedentesInmRpt.sApellidoPaterno_DET_POL = (auditoriaInmpolicialDetalle.sApellidoPaterno == null) ? "" : auditoriaInmpolicialDetalle.sApellidoPaterno;
                    verificacionAntecedentesInmRpt.sCodigoMensaje_DET_POL = (auditoriaInmpolicialDetalle.sCodigoMensaje == null) ? "" : auditoriaInmpolicialDetalle.sCodigoMensaje;
                    verificacionAntecedentesInmRpt.sCodigoPersona_DET_POL = (auditoriaInmpolicialDetalle.sCodigoPersona == null) ? "" : auditoriaInmpolicialDetalle.sCodigoPersona;
                    verificacionAntecedentesInmRpt.sContextura_DET_POL = (auditoriaInmpolicialDetalle.sContextura == null) ? "" : auditoriaInmpolicialDetalle.sContextura;
                    verificacionAntecedentesInmRpt.sDescripcionMensaje_DET_POL = (auditoriaInmpolicialDetalle.sDescripcionMensaje == null) ? "" : auditoriaInmpolicialDetalle.sDescripcionMensaje;
                    verificacionAntecedentesInmRpt.sDobleIdentidad_DET_POL = (auditoriaInmpolicialDetalle.sDobleIdentidad == null) ? "" : auditoriaInmpolicialDetalle.sDobleIdentidad;
                    verificacionAntecedentesInmRpt.sFechaNacimiento_DET_POL = (auditoriaInmpolicialDetalle.sFechaNacimiento == null) ? "" : auditoriaInmpolicialDetalle.sFechaNacimiento;
                    verificacionAntecedentesInmRpt.sLugarNacimiento_DET_POL = (auditoriaInmpolicialDetalle.sLugarNacimiento == null) ? "" : auditoriaInmpolicialDetalle.sLugarNacimiento;
                    verificacionAntecedentesInmRpt.sNombreCompleto_DET_POL = (auditoriaInmpolicialDetalle.sNombreCompleto == null) ? "" : auditoriaInmpolicialDetalle.sNombreCompleto;
                    verificacionAntecedentesInmRpt.sNombreMadre_DET_POL = (auditoriaInmpolicialDetalle.sNombreMadre == null) ? "" : auditoriaInmpolicialDetalle.sNombreMadre;
                    verificacionAntecedentesInmRpt.sNombrePadre_DET_POL = (auditoriaInmpolicialDetalle.sNombrePadre == null) ? "" : auditoriaInmpolicialDetalle.sNombrePadre;
                    verificacionAntecedentesInmRpt.sNombres_DET_POL = (auditoriaInmpolicialDetalle.sNombres == null) ? "" : auditoriaInmpolicialDetalle.sNombres;
                    verificacionAntecedentesInmRpt.sNroDocumento_DET_POL = (auditoriaInmpolicialDetalle.sNroDocumento == null) ? "" : auditoriaInmpolicialDetalle.sNroDocumento;
                    verificacionAntecedentesInmRpt.sSexo_DET_POL = (auditoriaInmpolicialDetalle.sSexo == null) ? "" : auditoriaInmpolicialDetalle.sSexo;
                    verificacionAntecedentesInmRpt.sTipoDocumento_DET_POL = (auditoriaInmpolicialDetalle.sTipoDocumento == null) ? "" : auditoriaInmpolicialDetalle.sTipoDocumento;
                    verificacionAntecedentesInmRpt.sTalla_DET_POL = (auditoriaInmpolicialDetalle.sTalla == null) ? "" : auditoriaInmpolicialDetalle.sTalla;

                    listaRpt.Add(verificacionAntecedentesInmRpt);
                }
            }
            else 
            {
                // No police persons: one row carrying the same header values, so the report still
                // prints the record.
                verificacionAntecedentesInmRpt = new VerificacionAntecedentesInmRpt();
                verificacionAntecedentesInmRpt.bActivo_VA = activo;
                verificacionAntecedentesInmRpt.dFechahoraAud_VA = dFechahoraAud;
                verificacionAntecedentesInmRpt.dFechaNacimiento_VA = dFechaNacimiento;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacion;
                verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes;
                verificacionAntecedentesInmRpt.sDniUsuario_VA = sDniUsuario;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_VA = sEstadoVerificacion;
                verificacionAntecedentesInmRpt.sIdDocIdentidad_VA = sIdDocIdentidad;
                verificacionAntecedentesInmRpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidad;
                verificacionAntecedentesInmRpt.sIpAuditoria_VA = sIpAuditoria;
                verificacionAntecedentesInmRpt.sMacAuditoria_VA = sMacAuditoria;
                verificacionAntecedentesInmRpt.sNombrePc_VA = sNombrePc;
                verificacionAntecedentesInmRpt.sModoConsulta_VA = sModoConsulta;
                verificacionAntecedentesInmRpt.sNombres_VA = sNombres;
                verificacionAntecedentesInmRpt.sNombreUsuario_VA = sNombreUsuario;
                verificacionAntecedentesInmRpt.sNumDocIdentidad_VA = sNumDocIdentidad;
                verificacionAntecedentesInmRpt.sNumeroTramite_VA = sNumeroTramite;
                verificacionAntecedentesInmRpt.sObservaciones_VA = sObservaciones;
                verificacionAntecedentesInmRpt.sPrimerApellido_VA = sPrimerApellido;
                verificacionAntecedentesInmRpt.sSegundoApellido_VA = sSegundoApellido;
                verificacionAntecedentesInmRpt.bError_JU = bError_JU;
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU;
                verificacionAntecedentesInmRpt.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU;
                verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU;
                verificacionAntecedentesInmRpt.sApemat_JU = sApemat_JU;
                verificacionAntecedentesInmRpt.sApepat_JU = sApepat_JU;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_JU = sEstadoVerificacion_JU;
                verificacionAntecedentesInmRpt.sMensajeError_JU = sMensajeError_JU;
                verificacionAntecedentesInmRpt.sMensajeResponse_JU = sMensajeResponse_JU;
                verificacionAntecedentesInmRpt.sNombres_JU = sNombres_JU;
                verificacionAntecedentesInmRpt.bError_PN = bError_PN;
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN;
                verificacionAntecedentesInmRpt.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN;
                verificacionAntecedentesInmRpt.sApellidoMaterno_PN = sApellidoMaterno_PN;
                verificacionAntecedentesInmRpt.sApellidoPaterno_PN = sApellidoPaterno_PN;
                verificacionAntecedentesInmRpt.sAudDireccionMac_PN = sAudDireccionMac_PN;
                verificacionAntecedentesInmRpt.sAudIp_PN = sAudIp_PN;
                verificacionAntecedentesInmRpt.sAudNombrePc_PN = sAudNombrePc_PN;
                verificacionAntecedentesInmRpt.sAudnombreUsuario_PN = sAudnombreUsuario_PN;
                verificacionAntecedentesInmRpt.sCodigoRespuesta_PN = sCodigoRespuesta_PN;
                verificacionAntecedentesInmRpt.sDni_PN = sDni_PN;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                verificacionAntecedentesInmRpt.sMensajeError_PN = sMensajeError_PN;
                verificacionAntecedentesInmRpt.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                verificacionAntecedentesInmRpt.sMotivoConsulta_PN = sMotivoConsulta_PN;
                verificacionAntecedentesInmRpt.sNombre1_PN = sNombre1_PN;
                verificacionAntecedentesInmRpt.sNombre2_PN = sNombre2_PN;
                verificacionAntecedentesInmRpt.sNombre3_PN = sNombre3_PN;
                verificacionAntecedentesInmRpt.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN;
                verificacionAntecedentesInmRpt.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                verificacionAntecedentesInmRpt.bError_PO = bError_PO;
                verificacionAntecedentesInmRpt.dFechaHoraAud_PO = dFechaHoraAud_PO;
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                verificacionAntecedentesInmRpt.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                verificacionAntecedentesInmRpt.sClienteIp_PO = sClienteIp_PO;
                verificacionAntecedentesInmRpt.sClienteMac_PO = sClienteMac_PO;
                verificacionAntecedentesInmRpt.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                verificacionAntecedentesInmRpt.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                verificacionAntecedentesInmRpt.sMaterno_PO = sMaterno_PO;
                verificacionAntecedentesInmRpt.sMensajeError_PO = sMensajeError_PO;
                verificacionAntecedentesInmRpt.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                verificacionAntecedentesInmRpt.sNombre_PO = sNombre_PO;
                verificacionAntecedentesInmRpt.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                verificacionAntecedentesInmRpt.sPaterno_PO = sPaterno_PO;

                // In this branch the _DET_POL registration date is taken from the penal audit's
                // dFechaHoraRegistra, and every other _DET_POL field is blank.
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_DET_POL = auditoriaInmPenales.dFechaHoraRegistra;
                verificacionAntecedentesInmRpt.sApellidoMaterno_DET_POL = "";
                verificacionAntecedentesInmRpt.sApellidoPaterno_DET_POL = "";
                verificacionAntecedentesInmRpt.sCodigoMensaje_DET_POL = "";
                verificacionAntecedentesInmRpt.sCodigoPersona_DET_POL = "";
                verificacionAntecedentesInmRpt.sContextura_DET_POL = "";
                verificacionAntecedentesInmRpt.sDescripcionMensaje_DET_POL = "";
                verificacionAntecedentesInmRpt.sDobleIdentidad_DET_POL = "";
                verificacionAntecedentesInmRpt.sFechaNacimiento_DET_POL = "";
                verificacionAntecedentesInmRpt.sLugarNacimiento_DET_POL = "";
                verificacionAntecedentesInmRpt.sNombreCompleto_DET_POL = "";
                verificacionAntecedentesInmRpt.sNombreMadre_DET_POL = "";
                verificacionAntecedentesInmRpt.sNombrePadre_DET_POL = "";
                verificacionAntecedentesInmRpt.sNombres_DET_POL = "";
                verificacionAntecedentesInmRpt.sNroDocumento_DET_POL = "";
                verificacionAntecedentesInmRpt.sSexo_DET_POL = "";
                verificacionAntecedentesInmRpt.sTipoDocumento_DET_POL = "";
                verificacionAntecedentesInmRpt.sTalla_DET_POL = "";

                listaRpt.Add(verificacionAntecedentesInmRpt);
            }
            // Holds one row per police person, or exactly one row when there are none.
            return listaRpt;
        }
        
        /// <summary>
        /// Saves the selected record with the observed status.
        /// </summary>
        private void cmdObservar_Click(object sender, EventArgs e)
        {
            guardarVerificacion(ESTADO_VERIFICADO_OBSERVADO);
        }

        /// <summary>
        /// Shared save path for the three decision buttons. It checks, in this order, that a record
        /// is selected, that the observation is not blank and that the user confirms. It then sends
        /// the new status with the operator and workstation data, and reports success only when the
        /// service returns a value above 0. Any code other than observed or positive shows the
        /// negative text. Exceptions from the service are not caught here.
        /// </summary>
        private void guardarVerificacion(int nIdEstadoVerificacion)
        {
            string mensajeEst = "VERIFICACIÓN NEGATIVA";
            if (nIdEstadoVerificacion == ESTADO_VERIFICADO_OBSERVADO)
            {
                mensajeEst = "VERIFICACIÓN OBSERVADA";
            }
            else if (nIdEstadoVerificacion == ESTADO_VERIFICADO_POSITIVO)
            {
                mensajeEst = "VERIFICACIÓN POSITIVA";
            }
            else 
            {
                mensajeEst = "VERIFICACIÓN NEGATIVA";
            }            
            // Trimmed, so an observation made only of spaces counts as missing. The text box
            // limits input to 200 characters.
            string observaciones = txtObservaciones.Text.Trim();
            // nIdVerificacionAntecedentes_ is 0 after limpiar or before any selection, and that
            // case shows the "select a process" message.
            if (nIdVerificacionAntecedentes_ > 0)
            {
                if (observaciones.Length > 0)
                {
                    // The confirmation names the chosen status; anything other than Yes returns
                    // without saving.
                    DialogResult dialogResult = MessageBox.Show("Se procederá a registrar la consulta como :\n" + mensajeEst + "\n" + "¿Desea continuar?", "Confirmar:",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        AuditoriaEstadoAntecedentesInm AuditoriaEstadoAntecedentesInm = new AuditoriaEstadoAntecedentesInm();
                        AuditoriaEstadoAntecedentesInm.nIdVerificacionAntecedentes = nIdVerificacionAntecedentes_;
                        AuditoriaEstadoAntecedentesInm.nIdEstadoVerificacion = nIdEstadoVerificacion;
                        // nIdSesion also receives the operator id, not UsuarioActual.IdSesion.
                        AuditoriaEstadoAntecedentesInm.nIdoperador = Globales.UsuarioActual.IdOperador;
                        AuditoriaEstadoAntecedentesInm.nIdSesion = Globales.UsuarioActual.IdOperador;
                        // The station's NumeroIP goes to sIpAuditoria and its SerieTarjeta to
                        // sMacAuditoria.
                        AuditoriaEstadoAntecedentesInm.sIpAuditoria = Globales.EstacionActual.NumeroIP;
                        AuditoriaEstadoAntecedentesInm.sMacAuditoria = Globales.EstacionActual.SerieTarjeta;
                        AuditoriaEstadoAntecedentesInm.sObservaciones = observaciones;

                        int valor = Globales.ServicioRemoto.updActualizaEstadoVerificacionAntecedentes(AuditoriaEstadoAntecedentesInm);
                        // A result of 0 or less shows no message and leaves the form unchanged, so
                        // the user can try again.
                        if (valor > 0)
                        {
                            MessageBox.Show("Se grabaron los datos correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // After a successful save the decision controls are locked and the
                            // list is reloaded by date range with the current pickers and
                            // dependencia, even when it was first found by process number.
                            // consultar then clears the panel and resets the selected id.
                            bloquear();

                            consultar();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("El campo observaciones es requerido, ingrese un texto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Seleccione un trámite.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The designer wires the "Verificación Negativa" button's Click to this handler, and it
        /// saves the negative status.
        /// </summary>
        private void cmdAprobar_Click(object sender, EventArgs e)
        {
            guardarVerificacion(ESTADO_VERIFICADO_NEGATIVO);
        }

        /// <summary>
        /// Saves the positive status; wired to the "Verificación Positiva" button.
        /// </summary>
        private void cmdPositivo_Click(object sender, EventArgs e)
        {
            guardarVerificacion(ESTADO_VERIFICADO_POSITIVO);
        }

        /// <summary>
        /// Empties the person panel, the detail grid and the observation, and resets the selected
        /// id to 0. It changes neither the enabled state of the buttons, the main grid nor
        /// sNumeroTramite.
        /// </summary>
        private void limpiar()
        {
            nIdVerificacionAntecedentes_ = 0;
            removeColumnsDetalle();
            lblFechaconsulta.Text = "";
            lblNacionalidad.Text = "";
            lblNombres.Text = "";
            lblNumeroTramite.Text = "";
            lblPrimerApellido.Text = "";
            lblSegundoApellido.Text = "";
            txtObservaciones.Text = "";
        }

        /// <summary>
        /// Disables the observation box and all three decision buttons; desbloquear enables the
        /// same four controls.
        /// </summary>
        private void bloquear()
        {
            txtObservaciones.Enabled = false;
            cmdNegativo.Enabled = false;
            cmdPositivo.Enabled = false;
            cmdObservar.Enabled = false;
        }

        private void desbloquear()
        {
            txtObservaciones.Enabled = true;
            cmdNegativo.Enabled = true;
            cmdPositivo.Enabled = true;
            cmdObservar.Enabled = true;
        } 

        /// <summary>
        /// Search by process number; like the date search, it does nothing while the dependencia
        /// code is empty.
        /// </summary>
        private void btnBuscarExpedinte_Click(object sender, EventArgs e)
        {
            if (!ValidaIngDepen()) return;                              // Valida ingreso dependencia      
            consultarPorTramite();
        }

        /// <summary>
        /// F12 opens a modal picker over colDependencia showing Sigla and Nombre. On OK, the chosen
        /// id goes to Tag, the sigla to Text and the name to the label beside the box.
        /// </summary>
        private void ctlCodDependencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F12)
            {
                FrmListaSmall<Dependencia> busqueda = new FrmListaSmall<Dependencia>(colDependencia, "Dependencia");
                busqueda.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Código", 50, 0));
                busqueda.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 200, 1));
                if (busqueda.ShowDialog() == DialogResult.OK)
                {
                    ctlCodDependencia.Tag = busqueda.Result.IdDependencia;
                    ctlCodDependencia.Text = busqueda.Result.Sigla;
                    ctlDependencia.Text = busqueda.Result.Nombre;
                }
                // Runs after the picker whether or not it returned OK. When the sigla in the box
                // differs from the configured dependencia's sigla and the operator lacks the
                // OTRAS_DEPENDENCIAS_INM permission, code, id and name are all cleared, and
                // ValidaIngDepen then blocks both searches.
                if (ctlCodDependencia.Text != Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla &&                                                 // Valida dependencia actual
                    !Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEPENDENCIAS_INM", false, true))                         // Valida permisos
                {
                    MessageBox.Show("No está autorizado a Ver otras Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlCodDependencia.Tag = "";
                    ctlCodDependencia.Text = "";
                    ctlDependencia.Text = "";
                }
                // The picker is disposed explicitly, because a form shown with ShowDialog is not
                // disposed when it closes.
                busqueda.Dispose();
            }
        }

        /// <summary>
        /// When focus leaves the code box, the typed sigla is turned into an id and read through
        /// the service, and the name label shows the result or an error text. Tag is not updated
        /// and the event is never cancelled, so focus can still move on after an invalid code.
        /// </summary>
        private void ctlCodDependencia_Validating(object sender, CancelEventArgs e) 
        {
            Dependencia rEx;
            string sCodDependencia = ctlCodDependencia.Text;
            rEx = Globales.ServicioRemoto.DependenciaLeer(Globales.ServicioRemoto.DependenciaObtenerId(sCodDependencia));
            if (rEx != null)
            {
                ctlDependencia.Text = rEx.Nombre;
            }
            else
            {
                ctlDependencia.Text = "Código de Dependencia Incorrecto";
            }
        }

        /// <summary>
        /// Checks only that the code box Text is empty; it does not compare Tag or look the code
        /// up. It shows a warning and moves focus to the box when empty.
        /// </summary>
        private bool ValidaIngDepen()
        {
            if (ctlCodDependencia.Text == "")
            {
                MessageBox.Show("Ingrese la Dependencia a Consultar", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ctlCodDependencia.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets up the dependencia box and the picker list once the form loads; colDependencia is
        /// filled from this point on.
        /// </summary>
        private void FrmDesbloqueoVerificacionAntecedentes_Load(object sender, EventArgs e)
        {
            getValidaDependenciasFiltro();
        }

        private void DependenciaTodos(bool estado)
        {
            ctlCodDependencia.Enabled = !estado;
            if (estado == false)
            {
                ctlCodDependencia.Focus();
                ctlDependencia.Text = "";
            }
            else
            {
                ctlCodDependencia.Text = "";
                ctlDependencia.Text = "TODAS LAS DEPENDENCIAS";
            }
        }

        /// <summary>
        /// Starts the dependencia box on the operator's own dependencia, read through the service,
        /// with the sigla in Text, the id in Tag and the name in the label. It then builds
        /// colDependencia from a copy of Globales.DependenciaMaestro's values, filtered with
        /// matcher.Match. The operator's dependencia result is used without a null check.
        /// </summary>
        private void getValidaDependenciasFiltro()
        {
            // A copy of the master dictionary's values, so FindAll works on its own list.
            List<Dependencia> listaTodasDependenciasCopia = new List<Dependencia>(Globales.DependenciaMaestro.Values);

            Dependencia dependenciaOperador = Globales.ServicioRemoto.DependenciaLeer(Globales.UsuarioActual.IdDependencia);
            ctlCodDependencia.Text = dependenciaOperador.Sigla;
            ctlCodDependencia.Tag = dependenciaOperador.IdDependencia;
            ctlDependencia.Text = dependenciaOperador.Nombre;

            MemberMatch<Dependencia> matcher = new MemberMatch<Dependencia>();
            // The id is trimmed before this comparison. Each FindClass uses CadenaContiene on
            // IdDependencia with its string exactly as written, and the strings are not
            // normalized.
            if (dependenciaOperador.IdDependencia.Trim().Equals("25"))
            {
                matcher.FindClasses.Add(new FindClass("IdDependencia", dependenciaOperador.IdDependencia, TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "90 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "01 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "06 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "15 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "20 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "35 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "40 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "43 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "47 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "48 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "51 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "62 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "65 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "69 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "83 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "92 ", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "101", TipoComparacion.CadenaContiene));
                matcher.FindClasses.Add(new FindClass("IdDependencia", "102", TipoComparacion.CadenaContiene));
            }
            else
            {
                // For every other dependencia, only the operator's own id string is used as a
                // filter.
                matcher.FindClasses.Add(new FindClass("IdDependencia", dependenciaOperador.IdDependencia, TipoComparacion.CadenaContiene));
            }
            // The filtered list becomes what the F12 picker offers.
            colDependencia = listaTodasDependenciasCopia.FindAll(matcher.Match);
        }
    }
}
