/*
 * Lets an operator list antecedent verifications for one dependency, either by a date range or by
 * a procedure number. The operator can inspect one row's person data and per-check detail, print a
 * detailed report, and record a new verification state with observations. Both searches go through
 * setDataSource, which rebuilds the left grid from a DataTable. Selecting a row fires
 * CurrentCellChanged, which fills the panel, stores the row's verification id and procedure number
 * in fields, and loads the detail grid. The save path reads that stored id, so a row must load
 * cleanly after the last search before guardarVerificacion acts. At load the filter is set to the
 * operator's own dependency and the F12 picker list is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmConsultaVerificaAntecRealizadas : Form
    {
        #region ATRIBUTOS

        /// <summary>
        /// State ids sent to updActualizaEstadoVerificacionAntecedentes. guardarVerificacion pairs
        /// 3 with the observed label and 4 with the positive label, and gives the negative label to
        /// every other value, 2 included.
        /// </summary>
        const int ESTADO_VERIFICADO_NEGATIVO = 2;
        const int ESTADO_VERIFICADO_OBSERVADO = 3;
        const int ESTADO_VERIFICADO_POSITIVO = 4;
        /// <summary>
        /// Procedure number of the row last loaded from the left grid. Only
        /// dgwTramitesConsultados_CurrentCellChanged sets it, and cmdVerDetalleConsulta_Click reads
        /// it to choose the report.
        /// </summary>
        private string sNumeroTramite;
        /// <summary>
        /// Verification id that a save will update. 0 means there is no usable selection: limpiar
        /// resets it to 0, and guardarVerificacion refuses to save unless it is greater than 0.
        /// </summary>
        private int nIdVerificacionAntecedentes_;
        /// <summary>
        /// Dependencies offered by the F12 picker, built once at load by
        /// getValidaDependenciasFiltro.
        /// </summary>
        List<Dependencia> colDependencia;

        #endregion

        #region EVENTOS FORMULARIO

        /// <summary>
        /// Builds the controls only; the dependency filter and the picker list are filled later by
        /// the Load handler.
        /// </summary>
        public FrmConsultaVerificaAntecRealizadas()
        {
            InitializeComponent();
            bloquear();
        }

        /// <summary>
        /// Date-range search. It stops with a message when the dependency code box is empty, and
        /// otherwise runs consultar.
        /// </summary>
        private void btnBuscarTramiteFecha_Click(object sender, EventArgs e)
        {
            if (!ValidaIngDepen())
                return;

            consultar();
        }

        /// <summary>
        /// Used by the date button and again after a successful save.
        /// </summary>
        private void consultar()
        {
            // Tag holds the dependency id set at load or by the F12 picker, while Text shows only
            // the sigla; the box is read-only. Convert.ToString turns a null Tag into an empty
            // string instead of throwing.
            string sIdDependencia = Convert.ToString(ctlCodDependencia.Tag);
            // Clears the panel, the detail grid and the stored verification id before the new
            // result arrives, so a save cannot target a row from the previous result.
            limpiar();
            // DateTimePicker.Value carries a time of day as well as the date, and both bounds are
            // passed unchanged. The fixed -1 argument goes to the service as is. A null result
            // would throw inside setDataSource, and nothing here catches it.
            List<VerificacionAntecedentesInm> listVerificacionAntecedentesInm = Globales.ServicioRemoto.getConsultaVerificacionPorEstado(sIdDependencia, -1, dpFecIncial.Value, dpFecFinal.Value);
            setDataSource(listVerificacionAntecedentesInm);
        }

        /// <summary>
        /// Searches by procedure number inside the dependency held in Tag, passing the same fixed
        /// -1 argument as the date search.
        /// </summary>
        private void consultarPorTramite()
        {
            // This local shadows the field of the same name, so a search by number leaves the
            // report target unchanged until a row is loaded. txtFiltro accepts at most 11
            // characters.
            string sNumeroTramite = txtFiltro.Text.Trim();
            string sIdDependencia = Convert.ToString(ctlCodDependencia.Tag);

            // A blank or whitespace-only entry never reaches the service. The grids and panel keep
            // their current contents, and focus returns to the filter box.
            if (sNumeroTramite.Length > 0)
            {
                limpiar();
                List<VerificacionAntecedentesInm> listVerificacionAntecedentesInm = Globales.ServicioRemoto.getConsultaVerificacionPorNumeroTramite(sIdDependencia, -1, sNumeroTramite);
                setDataSource(listVerificacionAntecedentesInm);
            }
            else
            {
                MessageBox.Show("Ingrese un número de trámite.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtFiltro.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the left grid from a DataTable whose ten columns must stay in the order of the
        /// cell indexes 0 to 9 that dgwTramitesConsultados_CurrentCellChanged reads. Adding,
        /// removing or reordering a column here needs the same change there.
        /// </summary>
        private void setDataSource(List<VerificacionAntecedentesInm> lista)
        {
            // The predefined grid columns are removed first, so the grid builds its columns from
            // the DataTable and the headers come from the table's column names. Otherwise those
            // columns would keep indexes 0 to 2 and shift every cell the selection handler reads.
            removeColumns();

            //CREANDO TABLA
            DataTable table = new DataTable();
            table.Columns.Add("Nro Trámite", typeof(string));
            table.Columns.Add("Estado Verificación", typeof(string));
            table.Columns.Add("Etapa", typeof(string));
            table.Columns.Add("PrimerApellido", typeof(string));
            table.Columns.Add("SegundoApellido", typeof(string));
            table.Columns.Add("Nombres", typeof(string));
            table.Columns.Add("Nacionalidad", typeof(string));
            // Typed as int so that Convert.ToInt32 in the selection handler can read its text form
            // back.
            table.Columns.Add("nIdVerificacionAntecedentes", typeof(int));
            // Filled from the entity's dFechahoraAud. The selection handler shows it as the
            // consultation date, formatted by DateTime.ToString under the current culture.
            table.Columns.Add("dFechaConsulta", typeof(DateTime));
            table.Columns.Add("sObservaciones", typeof(string));

            // An empty list yields a table with all ten columns and no rows, so the Columns
            // lookups below still find the columns to hide.
            if (lista.Count > 0)
            {
                foreach (VerificacionAntecedentesInm verificacionAntecedentesInm in lista)
                {
                    // Values are passed by position, in the column order above. A null string
                    // property becomes a DBNull cell, which the selection handler later reads as
                    // an empty string.
                    table.Rows.Add(
                            verificacionAntecedentesInm.sNumeroTramite,
                            verificacionAntecedentesInm.sEstadoVerificacion,
                            verificacionAntecedentesInm.sEtapaTramite,
                            verificacionAntecedentesInm.sPrimerApellido,
                            verificacionAntecedentesInm.sSegundoApellido,
                            verificacionAntecedentesInm.sNombres,
                            verificacionAntecedentesInm.sIdPaisNacionalidad,
                            verificacionAntecedentesInm.nIdVerificacionAntecedentes,
                            verificacionAntecedentesInm.dFechahoraAud,
                            verificacionAntecedentesInm.sObservaciones
                        );
                }
            }

            // Binding creates the grid columns from the table's columns, replacing the previous
            // result.
            dgwTramitesConsultados.DataSource = table;

            // These columns stay in the table but are hidden, because the selection handler still
            // needs the nationality code, the verification id and the observations from cells 6, 7
            // and 9.
            dgwTramitesConsultados.Columns["Nacionalidad"].Visible = false;
            dgwTramitesConsultados.Columns["nIdVerificacionAntecedentes"].Visible = false;
            dgwTramitesConsultados.Columns["sObservaciones"].Visible = false;
        }

        /// <summary>
        /// Called at the start of every rebind of the left grid.
        /// </summary>
        private void removeColumns()
        {
            // Runs from the last index down, so each RemoveAt leaves the indexes still to be
            // visited unchanged. Removing from index 0 upward would skip every other column.
            for (int i = dgwTramitesConsultados.ColumnCount - 1; i >= 0; i--)
            {
                dgwTramitesConsultados.Columns.RemoveAt(i);
            }
        }

        /// <summary>
        /// Fills the panel from the current row, stores the row's id and number for the save and
        /// report paths, and loads that verification's detail grid. The try block covers every
        /// step, so any error resets the panel instead of reaching the operator.
        /// </summary>
        private void dgwTramitesConsultados_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // CurrentCellChanged also fires while the grid is rebound or emptied, when
                // CurrentCell is null. The exception that follows is caught below, and the panel
                // and the stored id are cleared.
                int RowIndex = dgwTramitesConsultados.CurrentCell.RowIndex;

                // Cell indexes follow the DataTable order in setDataSource: 0 is the number, 3 to
                // 6 the names and nationality code, 7 the id, 8 the consultation date and 9 the
                // observations.
                sNumeroTramite = dgwTramitesConsultados.Rows[RowIndex].Cells[0].Value.ToString();
                string sPrimerApellido = dgwTramitesConsultados.Rows[RowIndex].Cells[3].Value.ToString();
                string sSegundoApellido = dgwTramitesConsultados.Rows[RowIndex].Cells[4].Value.ToString();
                string sNombres = dgwTramitesConsultados.Rows[RowIndex].Cells[5].Value.ToString();
                string sNacionalidad = dgwTramitesConsultados.Rows[RowIndex].Cells[6].Value.ToString();
                string snIdVerificacionAntecedentes = dgwTramitesConsultados.Rows[RowIndex].Cells[7].Value.ToString();
                string sFechaConsulta = dgwTramitesConsultados.Rows[RowIndex].Cells[8].Value.ToString();
                string sObservaciones = dgwTramitesConsultados.Rows[RowIndex].Cells[9].Value.ToString();

                // Parses the text of the id cell; for example "57" gives 57. An empty cell throws
                // FormatException, and the catch clears the panel.
                int nIdVerificacionAntecedentes = Convert.ToInt32(snIdVerificacionAntecedentes);

                // The save target is stored before the nationality lookup and the detail call. If
                // either of those fails, the catch clears it so nothing is saved against this row.
                nIdVerificacionAntecedentes_ = nIdVerificacionAntecedentes;

                // An empty nationality code skips the lookup, so the label shows an empty name
                // instead of failing.
                string sNombrePais = "";
                if (sNacionalidad != null && sNacionalidad.Length > 0)
                {
                    // PaisMaestro is indexed directly, so a code missing from it throws. The catch
                    // then clears the panel.
                    sNombrePais = Globales.PaisMaestro[sNacionalidad].Nacionalidad;
                }
                // The labels are written only after the lookup succeeds. If it throws, none of
                // them is updated before the catch blanks them.
                lblNacionalidad.Text = sNombrePais;
                lblNombres.Text = sNombres;
                lblPrimerApellido.Text = sPrimerApellido;
                lblSegundoApellido.Text = sSegundoApellido;
                lblNumeroTramite.Text = sNumeroTramite;
                lblFechaconsulta.Text = sFechaConsulta;
                txtObservaciones.Text = sObservaciones;

                // An id of 0 or less loads no detail, but the panel still shows the row.
                if (nIdVerificacionAntecedentes > 0)
                {
                    // One remote call per row change, so moving through the grid with the arrow
                    // keys queries the service for every row reached.
                    List<VerificacionAntDetalleConsulta> listVerificacionAntDetalleConsulta = Globales.ServicioRemoto.getVerificacionAntDetalleConsulta(nIdVerificacionAntecedentes);
                    // When the service returns null, the detail grid is not rebound.
                    if (listVerificacionAntDetalleConsulta != null)
                    {
                        setDataSourceDetalle(listVerificacionAntDetalleConsulta);
                        desbloquear();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure above ends here, including a null CurrentCell during rebinding.
                // limpiar resets the stored id to 0, so a later save is refused until a row loads
                // cleanly.
                limpiar();
            }
        }

        /// <summary>
        /// Same backward removal as removeColumns, for the detail grid. limpiar calls it on its
        /// own, which leaves that grid with no columns to show.
        /// </summary>
        private void removeColumnsDetalle()
        {
            for (int i = dgwDetalleAntecedentes.ColumnCount - 1; i >= 0; i--)
            {
                dgwDetalleAntecedentes.Columns.RemoveAt(i);
            }
        }

        /// <summary>
        /// Same rebuild pattern as setDataSource, for three columns: consultation type,
        /// registration time and state. Widths are set by index after binding because the
        /// predefined widths went away with the removed columns. For example, the date column gets
        /// 180 pixels and the other two get 120.
        /// </summary>
        private void setDataSourceDetalle(List<VerificacionAntDetalleConsulta> lista)
        {
            removeColumnsDetalle();

            //CREANDO TABLA
            DataTable table = new DataTable();
            table.Columns.Add("Tipo de Consulta", typeof(string));
            table.Columns.Add("Fecha", typeof(DateTime));
            table.Columns.Add("Estado", typeof(string));

            // An empty list leaves a grid with headers only. The only caller checks the list for
            // null first.
            if (lista.Count > 0)
            {
                foreach (VerificacionAntDetalleConsulta verificacionAntDetalleConsulta in lista)
                {
                    table.Rows.Add(
                            verificacionAntDetalleConsulta.sTipoConsulta,
                            verificacionAntDetalleConsulta.dFechahoraRegistra,
                            verificacionAntDetalleConsulta.sEstado
                        );
                }
            }

            dgwDetalleAntecedentes.DataSource = table;
            dgwDetalleAntecedentes.Columns[0].Width = 120;
            dgwDetalleAntecedentes.Columns[1].Width = 180;
            dgwDetalleAntecedentes.Columns[2].Width = 120;
        }

        /// <summary>
        /// Prints the report for the last loaded procedure number. If no row has loaded since the
        /// form opened, the field is still null and the click does nothing.
        /// </summary>
        private void cmdVerDetalleConsulta_Click(object sender, EventArgs e)
        {
            if (sNumeroTramite != null && sNumeroTramite.Length > 0)
            {
                mostrarReporteAntecedentesInm(sNumeroTramite);
            }
        }

        /// <summary>
        /// Muestra el reporte de verificacion de antecedentes
        /// </summary>
        /// <param name="_sNumeroTramite"></param>
        private void mostrarReporteAntecedentesInm(string _sNumeroTramite)
        {
            // The report is created before the remote call and is closed once Impresion.Preliminar
            // returns, after the preview has used its data.
            RptAntecedentes verifAntecederntesRpt = new RptAntecedentes();

            //OBTENIENDO VERIFICACION DE ANTECEDENTE DETALLADO
            VerificacionAntecedentesInm verificacionAntecedentesInm = Globales.ServicioRemoto.getConsultaVerificacionPorTramiteDetallado(_sNumeroTramite);

            //CONVIRTIENDO VERIFICACION ANTECEDENTESINM A RPT
            List<VerificacionAntecedentesInmRpt> lista_VERIFICACION_ANTEC_INM = convertirVerificacionRpt(verificacionAntecedentesInm);

            //CARGAR INFORMACION AL REPORTE
            verifAntecederntesRpt.SetDataSource(lista_VERIFICACION_ANTEC_INM);
            // The report parameter is matched by the name operador and receives the current user's
            // name.
            verifAntecederntesRpt.SetParameterValue("operador", Globales.UsuarioActual.Nombre);

            //PRESENTACION DE REPORTE
            ParametrosDevice param = new ParametrosDevice();
            // MostrarDevice false is handed to Impresion.Preliminar along with the report and this
            // form as owner.
            param.MostrarDevice = false;

            Impresion.Preliminar(param, verifAntecederntesRpt, this);
            verifAntecederntesRpt.Close();
        }

        /// <summary>
        /// Flattens one verification and its judicial, penal and police audit records into report
        /// rows. There is one row per person in the police record's listaPersonas, and every row
        /// repeats the same verification and audit values. For example, two persons give two rows
        /// whose _VA, _JU, _PN and _PO fields are identical and whose _DET_POL fields differ. Null
        /// strings become empty strings, so the report receives no null text.
        /// </summary>
        private List<VerificacionAntecedentesInmRpt> convertirVerificacionRpt(VerificacionAntecedentesInm verificacionAntecedentesInm)
        {
            // The verification values are read once into locals and then copied into every row.
            bool bActivo_VA = verificacionAntecedentesInm.bActivo;
            DateTime dFechahoraAud_VA = verificacionAntecedentesInm.dFechahoraAud;
            // A missing birth date becomes an empty string. A present one is formatted by ToString
            // under the current culture.
            string dFechaNacimiento_VA = !verificacionAntecedentesInm.dFechaNacimiento.HasValue ? "" : verificacionAntecedentesInm.dFechaNacimiento.ToString();
            int nIdEstadoVerificacion_VA = verificacionAntecedentesInm.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_VA = verificacionAntecedentesInm.nIdVerificacionAntecedentes;
            string sDniUsuario_VA = verificacionAntecedentesInm.sDniUsuario == null ? "" : verificacionAntecedentesInm.sDniUsuario;
            string sEstadoVerificacion_VA = verificacionAntecedentesInm.sEstadoVerificacion == null ? "" : verificacionAntecedentesInm.sEstadoVerificacion;
            string sIdDocIdentidad_VA = verificacionAntecedentesInm.sIdDocIdentidad == null ? "" : verificacionAntecedentesInm.sIdDocIdentidad;
            string sIdPaisNacionalidad_VA = verificacionAntecedentesInm.sIdPaisNacionalidad == null ? "" : verificacionAntecedentesInm.sIdPaisNacionalidad;
            string sIpAuditoria_VA = verificacionAntecedentesInm.sIpAuditoria == null ? "" : verificacionAntecedentesInm.sIpAuditoria;
            string sMacAuditoria_VA = verificacionAntecedentesInm.sMacAuditoria == null ? "" : verificacionAntecedentesInm.sMacAuditoria;
            string sNombrePc_VA = verificacionAntecedentesInm.sNombrePc == null ? "" : verificacionAntecedentesInm.sNombrePc;
            string sModoConsulta_VA = verificacionAntecedentesInm.sModoConsulta == null ? "" : verificacionAntecedentesInm.sModoConsulta;
            string sNombres_VA = verificacionAntecedentesInm.sNombres == null ? "" : verificacionAntecedentesInm.sNombres;
            string sNombreUsuario_VA = verificacionAntecedentesInm.sNombreUsuario == null ? "" : verificacionAntecedentesInm.sNombreUsuario;
            string sNumDocIdentidad_VA = verificacionAntecedentesInm.sNumDocIdentidad == null ? "" : verificacionAntecedentesInm.sNumDocIdentidad;
            string sNumeroTramite_VA = verificacionAntecedentesInm.sNumeroTramite == null ? "" : verificacionAntecedentesInm.sNumeroTramite;
            string sObservaciones_VA = verificacionAntecedentesInm.sObservaciones == null ? "" : verificacionAntecedentesInm.sObservaciones;
            string sPrimerApellido_VA = verificacionAntecedentesInm.sPrimerApellido == null ? "" : verificacionAntecedentesInm.sPrimerApellido;
            string sSegundoApellido_VA = verificacionAntecedentesInm.sSegundoApellido == null ? "" : verificacionAntecedentesInm.sSegundoApellido;

            // The judicial, penal and police sub-objects are read without a null check, so the
            // service must return all three. A null one throws out of the report button handler.
            AuditoriaInmJudiciales auditoriaInmJudiciales = verificacionAntecedentesInm.auditoriaInmJudiciales;
            string bError_JU = auditoriaInmJudiciales.bError == null ? "" : auditoriaInmJudiciales.bError;
            DateTime dFechaHoraRegistra_JU = auditoriaInmJudiciales.dFechaHoraRegistra;
            int nIdAuditoriaJudiciales_JU = auditoriaInmJudiciales.nIdAuditoriaJudiciales;
            int nIdEstadoVerificacion_JU = auditoriaInmJudiciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_JU = auditoriaInmJudiciales.nIdVerificacionAntecedentes;
            string sApemat_JU = auditoriaInmJudiciales.sApemat == null ? "" : auditoriaInmJudiciales.sApemat;
            string sApepat_JU = auditoriaInmJudiciales.sApepat == null ? "" : auditoriaInmJudiciales.sApepat;
            string sEstadoVerificacion_JU = auditoriaInmJudiciales.sEstadoVerificacion == null ? "" : auditoriaInmJudiciales.sEstadoVerificacion;
            string sMensajeError_JU = auditoriaInmJudiciales.sMensajeError == null ? "" : auditoriaInmJudiciales.sMensajeError; 
            string sMensajeResponse_JU = auditoriaInmJudiciales.sMensajeResponse == null ? "" : auditoriaInmJudiciales.sMensajeResponse;
            string sNombres_JU = auditoriaInmJudiciales.sNombres == null ? "" : auditoriaInmJudiciales.sNombres;

            AuditoriaInmPenales auditoriaInmPenales = verificacionAntecedentesInm.auditoriaInmPenales;
            string bError_PN = auditoriaInmPenales.bError == null ? "" : auditoriaInmPenales.bError;
            DateTime dFechaHoraRegistra_PN = auditoriaInmPenales.dFechaHoraRegistra;
            int nIdAuditoriaPenales_PN = auditoriaInmPenales.nIdAuditoriaPenales;
            int nIdEstadoVerificacion_PN = auditoriaInmPenales.nIdEstadoVerificacion;
            string sApellidoMaterno_PN = auditoriaInmPenales.sApellidoMaterno == null ? "" : auditoriaInmPenales.sApellidoMaterno;
            string sApellidoPaterno_PN = auditoriaInmPenales.sApellidoPaterno == null ? "" : auditoriaInmPenales.sApellidoPaterno;
            string sAudDireccionMac_PN = auditoriaInmPenales.sAudDireccionMac == null ? "" : auditoriaInmPenales.sAudDireccionMac;
            string sAudIp_PN = auditoriaInmPenales.sAudIp == null ? "" : auditoriaInmPenales.sAudIp;
            string sAudNombrePc_PN = auditoriaInmPenales.sAudNombrePc == null ? "" : auditoriaInmPenales.sAudNombrePc;
            string sAudnombreUsuario_PN = auditoriaInmPenales.sAudnombreUsuario == null ? "" : auditoriaInmPenales.sAudnombreUsuario;
            string sCodigoRespuesta_PN = auditoriaInmPenales.sCodigoRespuesta == null ? "" : auditoriaInmPenales.sCodigoRespuesta;
            string sDni_PN = auditoriaInmPenales.sDni == null ? "" : auditoriaInmPenales.sDni;
            string sEstadoVerificacion_PN = auditoriaInmPenales.sEstadoVerificacion == null ? "" : auditoriaInmPenales.sEstadoVerificacion;
            string sMensajeError_PN = auditoriaInmPenales.sMensajeError == null ? "" : auditoriaInmPenales.sMensajeError;
            string sMensajeRespuesta_PN = auditoriaInmPenales.sMensajeRespuesta == null ? "" : auditoriaInmPenales.sMensajeRespuesta;
            string sMotivoConsulta_PN = auditoriaInmPenales.sMotivoConsulta == null ? "" : auditoriaInmPenales.sMotivoConsulta;
            string sNombre1_PN = auditoriaInmPenales.sNombre1 == null ? "" : auditoriaInmPenales.sNombre1;
            string sNombre2_PN = auditoriaInmPenales.sNombre2 == null ? "" : auditoriaInmPenales.sNombre2;
            string sNombre3_PN = auditoriaInmPenales.sNombre3 == null ? "" : auditoriaInmPenales.sNombre3;
            string sProcesoEntidadConsultante_PN = auditoriaInmPenales.sProcesoEntidadConsultante == null ? "" : auditoriaInmPenales.sProcesoEntidadConsultante;
            string sRucEntidadConsultante_PN = auditoriaInmPenales.sRucEntidadConsultante == null ? "" : auditoriaInmPenales.sRucEntidadConsultante;

            AuditoriaInmPoliciales auditoriaInmPoliciales = verificacionAntecedentesInm.auditoriaInmPoliciales;
            string bError_PO = auditoriaInmPoliciales.bError == null ? "" : auditoriaInmPoliciales.bError;
            // The police audit time is turned into text here, empty when null, while its
            // registration time stays a DateTime.
            string dFechaHoraAud_PO = auditoriaInmPoliciales.dFechaHoraAud == null ? "" : auditoriaInmPoliciales.dFechaHoraAud.ToString();
            DateTime dFechaHoraRegistra_PO = auditoriaInmPoliciales.dFechaHoraRegistra;
            int nIdAuditoriaPoliciales_PO = auditoriaInmPoliciales.nIdAuditoriaPoliciales;
            int nIdEstadoVerificacion_PO = auditoriaInmPoliciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_PO = auditoriaInmPoliciales.nIdVerificacionAntecedentes;
            string sClienteIp_PO = auditoriaInmPoliciales.sClienteIp == null ? "" : auditoriaInmPoliciales.sClienteIp;
            string sClienteMac_PO = auditoriaInmPoliciales.sClienteMac == null ? "" : auditoriaInmPoliciales.sClienteMac;
            string sCodigoRespuesta_PO = auditoriaInmPoliciales.sCodigoRespuesta == null ? "" : auditoriaInmPoliciales.sCodigoRespuesta;
            string sEstadoVerificacion_PO = auditoriaInmPoliciales.sEstadoVerificacion == null ? "" : auditoriaInmPoliciales.sEstadoVerificacion;
            string sIdDocIdentidad_PO = auditoriaInmPoliciales.sIdDocIdentidad == null ? "" : auditoriaInmPoliciales.sIdDocIdentidad;
            string sMaterno_PO = auditoriaInmPoliciales.sMaterno == null ? "" : auditoriaInmPoliciales.sMaterno;
            string sMensajeError_PO = auditoriaInmPoliciales.sMensajeError == null ? "" : auditoriaInmPoliciales.sMensajeError;
            string sMensajeRespuesta_PO = auditoriaInmPoliciales.sMensajeRespuesta == null ? "" : auditoriaInmPoliciales.sMensajeRespuesta;
            string sNombre_PO = auditoriaInmPoliciales.sNombre == null ? "" : auditoriaInmPoliciales.sNombre;
            string sNumDocIdentidad_PO = auditoriaInmPoliciales.sNumDocIdentidad == null ? "" : auditoriaInmPoliciales.sNumDocIdentidad;
            string sPaterno_PO = auditoriaInmPoliciales.sPaterno == null ? "" : auditoriaInmPoliciales.sPaterno;

            List<VerificacionAntecedentesInmRpt> lista_VERIFICACION_ANTEC_INM = new List<VerificacionAntecedentesInmRpt>();

            VerificacionAntecedentesInmRpt verificacionAntecedentesInmRpt;

            // listaPersonas is also read without a null check. Its count chooses between one row
            // per person and a single row with empty person fields.
            if (auditoriaInmPoliciales.listaPersonas.Count > 0)
            {
                // Each person gets a new row object, so rows never share an instance.
                foreach (AuditoriaInmpolicialDetalle dTPersonaPc in auditoriaInmPoliciales.listaPersonas)
                {
                    verificacionAntecedentesInmRpt = new VerificacionAntecedentesInmRpt();

                    //CONVIRTIENDO VERIFICACION
                    verificacionAntecedentesInmRpt.bActivo_VA = bActivo_VA;
                    verificacionAntecedentesInmRpt.dFechahoraAud_VA = dFechahoraAud_VA;
                    verificacionAntecedentesInmRpt.dFechaNacimiento_VA = dFechaNacimiento_VA;
                    verificacionAntecedentesInmRpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA;
                    verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA;
                    verificacionAntecedentesInmRpt.sDniUsuario_VA = sDniUsuario_VA;
                    verificacionAntecedentesInmRpt.sEstadoVerificacion_VA = sEstadoVerificacion_VA;
                    verificacionAntecedentesInmRpt.sIdDocIdentidad_VA = sIdDocIdentidad_VA;
                    verificacionAntecedentesInmRpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA;
                    verificacionAntecedentesInmRpt.sIpAuditoria_VA = sIpAuditoria_VA;
                    verificacionAntecedentesInmRpt.sMacAuditoria_VA = sMacAuditoria_VA;
                    verificacionAntecedentesInmRpt.sNombrePc_VA = sNombrePc_VA;
                    verificacionAntecedentesInmRpt.sModoConsulta_VA = sModoConsulta_VA;
                    verificacionAntecedentesInmRpt.sNombres_VA = sNombres_VA;
                    verificacionAntecedentesInmRpt.sNombreUsuario_VA = sNombreUsuario_VA;
                    verificacionAntecedentesInmRpt.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                    verificacionAntecedentesInmRpt.sNumeroTramite_VA = sNumeroTramite_VA;
                    verificacionAntecedentesInmRpt.sObservaciones_VA = sObservaciones_VA;
                    verificacionAntecedentesInmRpt.sPrimerApellido_VA = sPrimerApellido_VA;
                    verificacionAntecedentesInmRpt.sSegundoApellido_VA = sSegundoApellido_VA;

                    //CONVIRTIENDO AUDITORIA_INM_JUDICIALES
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

                    //CONVIRTIENDO AUDITORIA_INM_PENALES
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

                    //CONVIRTIENDO AUDITORIA_INM_POLICIALES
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

                    //CONVIRTIENDO AUDITORIA_INMPOLICIAL_DETALLE
                    verificacionAntecedentesInmRpt.dFechaHoraRegistra_DET_POL = dTPersonaPc.dFechaHoraRegistra;
                    verificacionAntecedentesInmRpt.sApellidoMaterno_DET_POL = dTPersonaPc.sApellidoMaterno == null ? "" : dTPersonaPc.sApellidoMaterno;
                    verificacionAntecedentesInmRpt.sApellidoPaterno_DET_POL = dTPersonaPc.sApellidoPaterno == null ? "" : dTPersonaPc.sApellidoPaterno;
                    verificacionAntecedentesInmRpt.sCodigoMensaje_DET_POL = dTPersonaPc.sCodigoMensaje == null ? "" : dTPersonaPc.sCodigoMensaje;
                    verificacionAntecedentesInmRpt.sCodigoPersona_DET_POL = dTPersonaPc.sCodigoPersona == null ? "" : dTPersonaPc.sCodigoPersona;
                    verificacionAntecedentesInmRpt.sContextura_DET_POL = dTPersonaPc.sContextura == null ? "" : dTPersonaPc.sContextura;
                    verificacionAntecedentesInmRpt.sDescripcionMensaje_DET_POL = dTPersonaPc.sDescripcionMensaje == null ? "" : dTPersonaPc.sDescripcionMensaje;
                    verificacionAntecedentesInmRpt.sDobleIdentidad_DET_POL = dTPersonaPc.sDobleIdentidad == null ? "" : dTPersonaPc.sDobleIdentidad;
                    verificacionAntecedentesInmRpt.sFechaNacimiento_DET_POL = dTPersonaPc.sFechaNacimiento == null ? "" : dTPersonaPc.sFechaNacimiento;
                    verificacionAntecedentesInmRpt.sLugarNacimiento_DET_POL = dTPersonaPc.sLugarNacimiento == null ? "" : dTPersonaPc.sLugarNacimiento;
                    verificacionAntecedentesInmRpt.sNombreCompleto_DET_POL = dTPersonaPc.sNombreCompleto == null ? "" : dTPersonaPc.sNombreCompleto;
                    verificacionAntecedentesInmRpt.sNombreMadre_DET_POL = dTPersonaPc.sNombreMadre == null ? "" : dTPersonaPc.sNombreMadre;
                    verificacionAntecedentesInmRpt.sNombrePadre_DET_POL = dTPersonaPc.sNombrePadre == null ? "" : dTPersonaPc.sNombrePadre;
                    verificacionAntecedentesInmRpt.sNombres_DET_POL = dTPersonaPc.sNombres == null ? "" : dTPersonaPc.sNombres;
                    verificacionAntecedentesInmRpt.sNroDocumento_DET_POL = dTPersonaPc.sNroDocumento == null ? "" : dTPersonaPc.sNroDocumento;
                    verificacionAntecedentesInmRpt.sSexo_DET_POL = dTPersonaPc.sSexo == null ? "" : dTPersonaPc.sSexo;
                    verificacionAntecedentesInmRpt.sTipoDocumento_DET_POL = dTPersonaPc.sTipoDocumento == null ? "" : dTPersonaPc.sTipoDocumento;
                    verificacionAntecedentesInmRpt.sTalla_DET_POL = dTPersonaPc.sTalla == null ? "" : dTPersonaPc.sTalla;

                    lista_VERIFICACION_ANTEC_INM.Add(verificacionAntecedentesInmRpt);
                }
            }
            else
            {
                // Single row used when the police record lists no persons, so the report still
                // receives the verification and audit data.
                verificacionAntecedentesInmRpt = new VerificacionAntecedentesInmRpt();

                //CONVIRTIENDO VERIFICACION
                verificacionAntecedentesInmRpt.bActivo_VA = bActivo_VA;
                verificacionAntecedentesInmRpt.dFechahoraAud_VA = dFechahoraAud_VA;
                verificacionAntecedentesInmRpt.dFechaNacimiento_VA = dFechaNacimiento_VA;
                verificacionAntecedentesInmRpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA;
                verificacionAntecedentesInmRpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA;
                verificacionAntecedentesInmRpt.sDniUsuario_VA = sDniUsuario_VA;
                verificacionAntecedentesInmRpt.sEstadoVerificacion_VA = sEstadoVerificacion_VA;
                verificacionAntecedentesInmRpt.sIdDocIdentidad_VA = sIdDocIdentidad_VA;
                verificacionAntecedentesInmRpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA;
                verificacionAntecedentesInmRpt.sIpAuditoria_VA = sIpAuditoria_VA;
                verificacionAntecedentesInmRpt.sMacAuditoria_VA = sMacAuditoria_VA;
                verificacionAntecedentesInmRpt.sNombrePc_VA = sNombrePc_VA;
                verificacionAntecedentesInmRpt.sModoConsulta_VA = sModoConsulta_VA;
                verificacionAntecedentesInmRpt.sNombres_VA = sNombres_VA;
                verificacionAntecedentesInmRpt.sNombreUsuario_VA = sNombreUsuario_VA;
                verificacionAntecedentesInmRpt.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                verificacionAntecedentesInmRpt.sNumeroTramite_VA = sNumeroTramite_VA;
                verificacionAntecedentesInmRpt.sObservaciones_VA = sObservaciones_VA;
                verificacionAntecedentesInmRpt.sPrimerApellido_VA = sPrimerApellido_VA;
                verificacionAntecedentesInmRpt.sSegundoApellido_VA = sSegundoApellido_VA;

                //CONVIRTIENDO AUDITORIA_INM_JUDICIALES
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

                //CONVIRTIENDO AUDITORIA_INM_PENALES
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

                //CONVIRTIENDO AUDITORIA_INM_POLICIALES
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

                //CONVIRTIENDO AUDITORIA_INMPOLICIAL_DETALLE
                verificacionAntecedentesInmRpt.dFechaHoraRegistra_DET_POL = auditoriaInmPenales.dFechaHoraRegistra;
                // Every person field is an empty string rather than null, matching the null
                // handling in the loop branch.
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

                lista_VERIFICACION_ANTEC_INM.Add(verificacionAntecedentesInmRpt);
            }

            // The list always holds at least one row.
            return lista_VERIFICACION_ANTEC_INM;
        }

        /// <summary>
        /// Records the observed state, 3.
        /// </summary>
        private void cmdObservar_Click(object sender, EventArgs e)
        {
            guardarVerificacion(ESTADO_VERIFICADO_OBSERVADO);
        }

        /// <summary>
        /// Saves a new state for the stored verification. It first picks the label for the
        /// confirmation text, then requires a stored id and non-empty observations, then asks the
        /// operator to confirm. On a positive service result the date-range search runs again
        /// through consultar, which also resets the stored id, so the next save needs a fresh
        /// selection. A result of 0 or less shows nothing and leaves the form as it was.
        /// </summary>
        private void guardarVerificacion(int nIdEstadoVerificacion)
        {
            // Starting label, replaced by whichever branch below applies.
            string sEstadoVerificacion = "VERIFICACIÓN NEGATIVA";

            if (nIdEstadoVerificacion == ESTADO_VERIFICADO_OBSERVADO)
            {
                sEstadoVerificacion = "VERIFICACIÓN OBSERVADA";
            }
            else if (nIdEstadoVerificacion == ESTADO_VERIFICADO_POSITIVO)
            {
                sEstadoVerificacion = "VERIFICACIÓN POSITIVA";
            }
            else
            {
               sEstadoVerificacion = "VERIFICACIÓN NEGATIVA";
            }

            // Taken from txtObservaciones, which the selection handler fills from the row's stored
            // text. After Trim, whitespace alone counts as empty.
            string sObservaciones = txtObservaciones.Text.Trim();

            if (nIdVerificacionAntecedentes_ > 0)
            {
                if (sObservaciones.Length > 0)
                {
                    // The text is joined with newlines, so the state label sits on its own line
                    // between the two sentences.
                    DialogResult respuesta = MessageBox.Show("Se procederá a registrar la consulta como ."
                        + "\n" + sEstadoVerificacion
                        + "\n" + "¿Desea continuar?", "Confirmar:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (respuesta == DialogResult.Yes)
                    {
                        // The audit record carries the stored id and the requested state. It also
                        // takes the operator from Globales.UsuarioActual and the station's IP and
                        // card serial from Globales.EstacionActual.
                        AuditoriaEstadoAntecedentesInm auditoriaEstadoAntecedentesInm = new AuditoriaEstadoAntecedentesInm();
                        auditoriaEstadoAntecedentesInm.nIdVerificacionAntecedentes = nIdVerificacionAntecedentes_;
                        auditoriaEstadoAntecedentesInm.nIdEstadoVerificacion = nIdEstadoVerificacion;
                        auditoriaEstadoAntecedentesInm.nIdoperador = Globales.UsuarioActual.IdOperador;
                        auditoriaEstadoAntecedentesInm.nIdSesion = Globales.UsuarioActual.IdOperador;
                        auditoriaEstadoAntecedentesInm.sIpAuditoria = Globales.EstacionActual.NumeroIP;
                        auditoriaEstadoAntecedentesInm.sMacAuditoria = Globales.EstacionActual.SerieTarjeta;
                        auditoriaEstadoAntecedentesInm.sObservaciones = sObservaciones;

                        // Only a value greater than 0 is treated as success.
                        int nResultado = Globales.ServicioRemoto.updActualizaEstadoVerificacionAntecedentes(auditoriaEstadoAntecedentesInm);

                        if (nResultado > 0)
                        {
                            MessageBox.Show("Se grabaron los datos correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            bloquear();
                            // Re-runs the date-range search even when the rows came from a search
                            // by number, using the current pickers and dependency Tag.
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
        /// Passes 2, which guardarVerificacion labels as negative.
        /// </summary>
        private void cmdAprobar_Click(object sender, EventArgs e)
        {
            guardarVerificacion(ESTADO_VERIFICADO_NEGATIVO);
        }

        /// <summary>
        /// Passes 4, the positive state.
        /// </summary>
        private void cmdPositivo_Click(object sender, EventArgs e)
        {
            guardarVerificacion(ESTADO_VERIFICADO_POSITIVO);
        }

        /// <summary>
        /// Resets the save target to 0 and blanks the panel and the detail grid. The left grid and
        /// the stored procedure number are left as they are.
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

        private void bloquear()
        {
        }

        private void desbloquear()
        {
        }

        /// <summary>
        /// Search by number, behind the same dependency check as the date search.
        /// </summary>
        private void btnBuscarExpedinte_Click(object sender, EventArgs e)
        {
            if (!ValidaIngDepen())
                return;

            consultarPorTramite();
        }

        /// <summary>
        /// F12 opens a modal picker over colDependencia with code and name columns. A confirmed
        /// choice writes the id to Tag, the sigla to Text and the name to the label.
        /// </summary>
        private void ctlCodDependencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                FrmListaSmall<Dependencia> f = new FrmListaSmall<Dependencia>(colDependencia, "Dependencia");
                f.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Código", 50, 0));
                f.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 200, 1));

                if (f.ShowDialog() == DialogResult.OK)
                {
                    ctlCodDependencia.Tag = f.Result.IdDependencia;
                    ctlCodDependencia.Text = f.Result.Sigla;
                    ctlDependencia.Text = f.Result.Nombre;
                }

                // Runs after the picker closes, even when it was cancelled. If the shown code
                // differs from the sigla of Globales.DependenciaConfigurada and the operator lacks
                // the OTRAS_DEPENDENCIAS_INM permission, the selection is cleared. The empty Text
                // then makes ValidaIngDepen block both searches until an allowed dependency is
                // picked. DependenciaMaestro is indexed directly, so a missing configured key
                // throws.
                if ((ctlCodDependencia.Text != Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla) && (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEPENDENCIAS_INM", false, true)))
                {
                    MessageBox.Show("No está autorizado a Ver otras Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    ctlCodDependencia.Tag = "";
                    ctlCodDependencia.Text = "";
                    ctlDependencia.Text = "";
                }

                // The picker is disposed only after its Result has been read.
                f.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Sets the initial dependency and builds the picker list before the operator can search.
        /// </summary>
        private void FrmConsultaVerificaAntecRealizadas_Load(object sender, EventArgs e)
        {
            getValidaDependenciasFiltro();
        }

        /// <summary>
        /// Looks up the code text through two remote calls and shows the dependency's name, or an
        /// error text, in the name label. e.Cancel is never set, so focus may leave with an unknown
        /// code. The Tag that the searches use is not changed here.
        /// </summary>
        private void ctlCodDependencia_Validating(object sender, CancelEventArgs e)
        {
            string sIdDependencia = "";
            Dependencia oDependencia;
            sIdDependencia = ctlCodDependencia.Text;
            oDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.ServicioRemoto.DependenciaObtenerId(sIdDependencia));
            if (oDependencia != null)
            {
                ctlDependencia.Text = oDependencia.Nombre;
                return;
            }
            ctlDependencia.Text = "Código de Dependencia Incorrecto";
        }

        /// <summary>
        /// Checks only that the code box is not empty. An empty box shows a warning, moves focus
        /// there and returns false, so the calling handler stops.
        /// </summary>
        private bool ValidaIngDepen()
        {
            if (ctlCodDependencia.Text == "")
            {
                MessageBox.Show("Ingrese la Dependencia a Consultar", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ctlCodDependencia.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the filter to the operator's own dependency and builds colDependencia for the F12
        /// picker. A null result from DependenciaLeer throws during load.
        /// </summary>
        private void getValidaDependenciasFiltro()
        {
            // A copy of the master values, so FindAll works on a separate list.
            List<Dependencia> listaDependencia = new List<Dependencia>(Globales.DependenciaMaestro.Values);
            Dependencia oDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.UsuarioActual.IdDependencia);
            ctlCodDependencia.Text = oDependencia.Sigla;
            ctlCodDependencia.Tag = oDependencia.IdDependencia;
            ctlDependencia.Text = oDependencia.Nombre;

            MemberMatch<Dependencia> matchDependencia = new MemberMatch<Dependencia>();

            // The id is trimmed only for this test, so "25" and "25 " both take the wider branch,
            // while the first FindClass below still receives the untrimmed id.
            if (oDependencia.IdDependencia.Trim().Equals("25"))
            {
                // In this branch the conditions are the operator's own id plus 18 fixed ids. These
                // are written as three-character strings, several ending in a space, and compared
                // as written with TipoComparacion.Igual.
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", oDependencia.IdDependencia, TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "90 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "101", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "102", TipoComparacion.Igual));

                //MIGRACINES
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "01 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "06 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "15 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "20 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "35 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "40 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "43 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "47 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "48 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "51 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "62 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "65 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "69 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "83 ", TipoComparacion.Igual));
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", "92 ", TipoComparacion.Igual));
            }
            else
            {
                // Any other dependency gets a single condition on its own id.
                matchDependencia.FindClasses.Add(new FindClass("IdDependencia", oDependencia.IdDependencia, TipoComparacion.Igual));
            }
            // colDependencia keeps the master entries that matchDependencia.Match accepts under
            // these conditions.
            colDependencia = listaDependencia.FindAll(matchDependencia.Match);
        }

    }
}
