/*
 * Lists the trámites of one dependency and lets the operator run a real-time background check on
 * the person in a chosen trámite through Globales.ServicioRemoto, then preview the stored result
 * as a report. On load, both date pickers are set to the server's date, the dependency list behind
 * F12 is filtered by the user's permissions, and the user's own dependency is put in
 * ctlCodDependencia; its Tag carries the id that both searches send. Each search rebuilds the grid
 * from a DataTable with a fixed column order. Selecting a row copies its cells into the panel
 * labels and into verificacionAntecedentesSeleccionado. The check keeps the returned id in
 * nIdVerificacionAntecedentes_, which guardarVerificacion needs before it can record a state, and
 * limpiar resets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmConsultaTiempoRealAntecedentes : Form
    {
        /// <summary>
        /// State codes that guardarVerificacion sends to the service and uses to pick its
        /// confirmation text. Any value other than 3 or 4 is announced as a negative verification.
        /// </summary>
        private const int ESTADO_VERIFICADO_NEGATIVO = 2;
        private const int ESTADO_VERIFICADO_OBSERVADO = 3;
        private const int ESTADO_VERIFICADO_POSITIVO = 4;

        /// <summary>
        /// Person of the grid row selected last, built in
        /// dgwTramitesConsultados_CurrentCellChanged. consultarAntecedentesInm copies its fields
        /// into the request, so a row must have been selected before the check runs.
        /// </summary>
        private VerificacionAntecedentesInm verificacionAntecedentesSeleccionado;
        private VerificacionAntecedentesInm verificacionAntecedentesResult; 
        /// <summary>
        /// Trámite number of the selected row. It is set to null when reading a row fails, and
        /// validaConsulta refuses to check while it is null or empty.
        /// </summary>
        private string sNumeroTramite;
        /// <summary>
        /// Id of the last verification the service returned. A value of 0 means there is nothing to
        /// save; limpiar resets it, and cmdVerDetalleConsulta_Click sets it only when the returned
        /// id is positive.
        /// </summary>
        private int nIdVerificacionAntecedentes_;

        /// <summary>
        /// Only builds the designer controls. Dates, the dependency list and the default dependency
        /// are filled later by the Load handler.
        /// </summary>
        public FrmConsultaTiempoRealAntecedentes()
        {
            InitializeComponent();
            bloquear();
        }

        /// <summary>
        /// Search by date range. It is blocked while no dependency code is shown.
        /// </summary>
        private void btnBuscarTramiteFecha_Click(object sender, EventArgs e)
        {
            if (!ValidaIngDepen())
            {
                return;
            }
            consultar();
           
        }

        private void consultar()
        {
            // Tag holds the dependency id set at load or by the F12 picker. Convert.ToString turns
            // a null Tag into an empty string rather than throwing.
            string sIdDependencia = Convert.ToString(ctlCodDependencia.Tag); 
            // Clears the panel and the saved verification id before the grid is replaced, so a
            // save cannot target a verification from the previous list.
            limpiar();
            // Mode 0 with an empty number asks for the trámites between the two picker dates.
            // consultarPorTramite uses mode 1 with a number instead.
            List<VerificacionAntecedentesInm> lConsulta = Globales.ServicioRemoto.getConsultaTramites(sIdDependencia,dpFecIncial.Value,dpFecFinal.Value,0,"");
            setDataSource(lConsulta);
        }

        /// <summary>
        /// Search for a single trámite number, for example "12345" typed in txtFiltro, which allows
        /// at most 11 characters. The text is trimmed first, so input made only of spaces counts as
        /// empty and shows a prompt instead of calling the service.
        /// </summary>
        private void consultarPorTramite()
        {
            string sIdDependencia = Convert.ToString(ctlCodDependencia.Tag); 
            string sNumTramite = txtFiltro.Text.Trim(); 
            if (sNumTramite.Length > 0)
            {
                limpiar(); 
                // The picker dates are still passed in this mode, together with mode 1 and the
                // trimmed number.
                List<VerificacionAntecedentesInm> lConsulta = Globales.ServicioRemoto.getConsultaTramites(sIdDependencia, 
                    dpFecIncial.Value, dpFecFinal.Value, 1, sNumTramite);
                setDataSource(lConsulta);
            }
            else
            {
                MessageBox.Show("Ingrese un número de trámite.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtFiltro.Focus(); 
            }
        }

        /// <summary>
        /// Rebinds the grid to a new DataTable. dgwTramitesConsultados_CurrentCellChanged reads
        /// cells by position, so the order of the Add calls below is part of the contract: 0
        /// number, 1 type, 2 stage, 3 date, 4 to 7 names and nationality id, 8 to 10 person and
        /// document ids.
        /// </summary>
        private void setDataSource(List<VerificacionAntecedentesInm> lista)
        {
            removeColumns();
            DataTable dt = new DataTable();
            dt.Columns.Add("Nro Trámite", typeof(string));
            dt.Columns.Add("Tipo Trámite", typeof(string));
            dt.Columns.Add("Etapa", typeof(string));
            dt.Columns.Add("Fecha", typeof(string));
            dt.Columns.Add("PrimerApellido", typeof(string));
            dt.Columns.Add("SegundoApellido", typeof(string));
            dt.Columns.Add("Nombres", typeof(string));
            dt.Columns.Add("Nacionalidad", typeof(string));
            dt.Columns.Add("uIdPersona", typeof(string));
            dt.Columns.Add("sIdDocIdentidad", typeof(string));
            dt.Columns.Add("sNumDocIdentidad", typeof(string));

            // An empty list still binds a table with headers only. The grid then has no current
            // cell, so the panel stays as limpiar left it.
            if (lista.Count > 0)
            {
                foreach (VerificacionAntecedentesInm v in lista)
                {
                    // Values are passed in the column order above. dFechahoraAud and uIdPersona
                    // are stored in string columns, so the row handler later parses uIdPersona
                    // back into a Guid.
                    dt.Rows.Add(v.sNumeroTramite, v.sTipoTramite, v.sEtapaTramite, v.dFechahoraAud,
                        v.sPrimerApellido, v.sSegundoApellido, v.sNombres, v.sIdPaisNacionalidad, v.uIdPersona, v.sIdDocIdentidad, v.sNumDocIdentidad);
                }
            }

            this.dgwTramitesConsultados.DataSource = dt;
            // The three id columns stay in the table so the row handler can read cells 8 to 10,
            // but they are hidden from the operator.
            this.dgwTramitesConsultados.Columns["uIdPersona"].Visible = false;
            this.dgwTramitesConsultados.Columns["sIdDocIdentidad"].Visible = false;
            this.dgwTramitesConsultados.Columns["sNumDocIdentidad"].Visible = false; 
        }

        /// <summary>
        /// Copies the current row into the panel and into verificacionAntecedentesSeleccionado. It
        /// fires on every selection change, including the rebind done by setDataSource.
        /// </summary>
        private void dgwTramitesConsultados_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                int nRowIndex = this.dgwTramitesConsultados.CurrentCell.RowIndex;
                // CurrentCell is null while the grid is being rebound or is empty, and a cell may
                // hold a value that does not convert. The catch at the end absorbs these cases and
                // clears the panel and the selected number, so a failed read is never verified
                // with the person of the previous row.
                sNumeroTramite = this.dgwTramitesConsultados.Rows[nRowIndex].Cells[0].Value.ToString();
                // Cell 2, the stage, is shown in the grid but is not copied to the panel.
                string sTipoTramite = this.dgwTramitesConsultados.Rows[nRowIndex].Cells[1].Value.ToString();
                string sFecha = this.dgwTramitesConsultados.Rows[nRowIndex].Cells[3].Value.ToString();
                string sPrimerApellido = this.dgwTramitesConsultados.Rows[nRowIndex].Cells[4].Value.ToString();
                string sSegundoApellido = this.dgwTramitesConsultados.Rows[nRowIndex].Cells[5].Value.ToString();
                string sNombres = this.dgwTramitesConsultados.Rows[nRowIndex].Cells[6].Value.ToString();
                string sNacionalidadId = this.dgwTramitesConsultados.Rows[nRowIndex].Cells[7].Value.ToString();
                string uIdPersona = this.dgwTramitesConsultados.Rows[nRowIndex].Cells[8].Value.ToString();
                string sIdDocIdentidad = this.dgwTramitesConsultados.Rows[nRowIndex].Cells[9].Value.ToString();
                string sNroDocumento = this.dgwTramitesConsultados.Rows[nRowIndex].Cells[10].Value.ToString();

                // An empty nationality id leaves the label blank. A non-empty id is looked up in
                // Globales.PaisMaestro, and if that lookup throws, the catch below handles it.
                string sNacionalidad = "";
                if (sNacionalidadId != null && sNacionalidadId.Length > 0) 
                {
                    sNacionalidad = Globales.PaisMaestro[sNacionalidadId].Nacionalidad;
                }

                lblTipoTramite.Text = sTipoTramite;
                lblNacionalidad.Text = sNacionalidad;
                lblNombres.Text = sNombres;
                lblPrimerApellido.Text = sPrimerApellido;
                lblSegundoApellido.Text = sSegundoApellido;
                lblNumeroTramite.Text = sNumeroTramite;
                lblFechaconsulta.Text = sFecha;
                lblNroDocumento.Text = sNroDocumento;
                lblTipoDocumento.Text = sIdDocIdentidad; 
                verificacionAntecedentesSeleccionado = new VerificacionAntecedentesInm(); 
                verificacionAntecedentesSeleccionado.sIdPaisNacionalidad = sNacionalidadId;
                verificacionAntecedentesSeleccionado.sNombres = sNombres;
                verificacionAntecedentesSeleccionado.sPrimerApellido = sPrimerApellido;
                verificacionAntecedentesSeleccionado.sSegundoApellido = sSegundoApellido;
                // An empty or malformed id throws here. For example, a DBNull cell gives ""
                // through ToString and new Guid("") fails, which sends the whole row to the catch.
                verificacionAntecedentesSeleccionado.uIdPersona = new Guid(uIdPersona);
                verificacionAntecedentesSeleccionado.sIdDocIdentidad = sIdDocIdentidad;
                verificacionAntecedentesSeleccionado.sNumDocIdentidad = sNroDocumento; 

            }
            catch(Exception)
            {
                limpiar();
                sNumeroTramite = null;
            }
        }

        /// <summary>
        /// Removes columns from the last index down, so every RemoveAt refers to a position that
        /// still exists. With 3 columns it removes 2, then 1, then 0.
        /// </summary>
        private void removeColumns()
        {
            var colCount = dgwTramitesConsultados.ColumnCount - 1;
            for (int i = colCount; i >= 0; i--)
            {
                dgwTramitesConsultados.Columns.RemoveAt(i);
            }
        }

        /// <summary>
        /// Runs the real-time check for the selected trámite and previews its report. Only a
        /// positive verification id is kept for guardarVerificacion and leads to the report.
        /// </summary>
        private void cmdVerDetalleConsulta_Click(object sender, EventArgs e)
        {
            string sMsg = "";
            // validaConsulta returns "OK" or a text explaining the failure. This handler does not
            // show that text and uses its own generic error message instead.
            if(validaConsulta().Equals("OK"))
            {
                if(sNumeroTramite != null && sNumeroTramite.Length > 0)
                {
                    VerificacionAntecedentesInm objTVAntecedentes = consultarAntecedentesInm(sNumeroTramite);
                    // A non-positive id is treated as a failed check. In that case no report is
                    // shown and the saved id is not changed.
                    if(objTVAntecedentes.nIdVerificacionAntecedentes > 0)
                    {
                        nIdVerificacionAntecedentes_ = objTVAntecedentes.nIdVerificacionAntecedentes;
                        // Estado 1 adds a notice before the report, while any other estado goes
                        // straight to the report.
                        if(objTVAntecedentes.nIdEstadoVerificacion == 1)
                        {
                            sMsg = "La verificación de antecedentes retornó datos que deben ser verificados.";
                            MessageBox.Show(("Consulta. " + sMsg), "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            sMsg = "Consulta Satisfactoria";
                        }
                        // The report is rebuilt from what the service stored under this id, not
                        // from the object just returned.
                        mostrarReporteAntecedentesInm(objTVAntecedentes.nIdVerificacionAntecedentes);
                    }
                    else
                    {
                        sMsg = "Se produjó una expeción al realizar la verificación de antecedentes";
                        MessageBox.Show(("Consulta. " + sMsg), "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }  
                }
            }
            else
            {
                sMsg = "Se produjó una expeción al realizar la verificación de antecedentes"; 
                MessageBox.Show(("Consulta. " + sMsg), "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fetches the stored verification by id, flattens it into report rows, binds them to
        /// RptAntecedentes and sets the "operador" parameter to the current user's name. It then
        /// opens the preview with MostrarDevice false and closes the report document afterwards.
        /// </summary>
        private void mostrarReporteAntecedentesInm(int nIdVerificacionAntecedentes)
        {
            RptAntecedentes rep = new RptAntecedentes();
            VerificacionAntecedentesInm verificacion = Globales.ServicioRemoto.getConsultaVerificacionPorIdVerificacion(nIdVerificacionAntecedentes); 
            List<VerificacionAntecedentesInmRpt> verificacionAntecedentesInmRptLista = convertirVerificacionRpt(verificacion); 
            
            rep.SetDataSource(verificacionAntecedentesInmRptLista);
            rep.SetParameterValue("operador", Globales.UsuarioActual.Nombre);
            Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false }, rep, this);
            rep.Close();
        }

        //regresa la lista VerificacionAntecedentesInmRpt
        private List<VerificacionAntecedentesInmRpt> convertirVerificacionRpt(VerificacionAntecedentesInm verificacionAntecedentesInm)
        {           
            //Auditoria
            bool bActivo_VA = verificacionAntecedentesInm.bActivo;
            DateTime dFechahoraAud_VA = verificacionAntecedentesInm.dFechahoraAud;
            // The birth date is passed to the report as text, with an empty string when it is
            // null.
            string  dFechaNacimiento_VA = (verificacionAntecedentesInm.dFechaNacimiento == null) ? "" : verificacionAntecedentesInm.dFechaNacimiento.ToString();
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

            //AuditoriaInmJudiciales
            AuditoriaInmJudiciales auditoriaInmJudiciales_ = verificacionAntecedentesInm.auditoriaInmJudiciales; 
            string bError_JU = auditoriaInmJudiciales_.bError == null ? "" : auditoriaInmJudiciales_.bError;
            DateTime dFechaHoraRegistra_JU = auditoriaInmJudiciales_.dFechaHoraRegistra;
            int nIdAuditoriaJudiciales_JU = auditoriaInmJudiciales_.nIdAuditoriaJudiciales;
            int nIdEstadoVerificacion_JU = auditoriaInmJudiciales_.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_JU = auditoriaInmJudiciales_.nIdVerificacionAntecedentes;
            string sApemat_JU = auditoriaInmJudiciales_.sApemat == null ? "" : auditoriaInmJudiciales_.sApemat; 
            string sApepat_JU = auditoriaInmJudiciales_.sApepat == null ? "" : auditoriaInmJudiciales_.sApepat; 
            string sEstadoVerificacion_JU = auditoriaInmJudiciales_.sEstadoVerificacion == null ? "" : auditoriaInmJudiciales_.sEstadoVerificacion; 
            string sMensajeError_JU = auditoriaInmJudiciales_.sMensajeError == null ? "" : auditoriaInmJudiciales_.sMensajeError; 
            string sMensajeResponse_JU = auditoriaInmJudiciales_.sMensajeResponse == null ? "" : auditoriaInmJudiciales_.sMensajeResponse; 
            string sNombres_JU = auditoriaInmJudiciales_.sNombres == null ? "" : auditoriaInmJudiciales_.sNombres;

            //AuditoriaInmPenales
            AuditoriaInmPenales auditoriaInmPenales_ = verificacionAntecedentesInm.auditoriaInmPenales; 
            string bError_PN = auditoriaInmPenales_.bError == null ? "" : auditoriaInmPenales_.bError;
            DateTime dFechaHoraRegistra_PN = auditoriaInmPenales_.dFechaHoraRegistra;
            int nIdAuditoriaPenales_PN = auditoriaInmPenales_.nIdAuditoriaPenales;
            int nIdEstadoVerificacion_PN = auditoriaInmPenales_.nIdEstadoVerificacion;
            string sApellidoMaterno_PN = auditoriaInmPenales_.sApellidoMaterno == null ? "" : auditoriaInmPenales_.sApellidoMaterno; 
            string sApellidoPaterno_PN = auditoriaInmPenales_.sApellidoPaterno == null ? "" : auditoriaInmPenales_.sApellidoPaterno; 
            string sAudDireccionMac_PN = auditoriaInmPenales_.sAudDireccionMac == null ? "" : auditoriaInmPenales_.sAudDireccionMac; 
            string sAudIp_PN = auditoriaInmPenales_.sAudIp == null ? "" : auditoriaInmPenales_.sAudIp; 
            string sAudNombrePc_PN = auditoriaInmPenales_.sAudNombrePc == null ? "" : auditoriaInmPenales_.sAudNombrePc; 
            string sAudnombreUsuario_PN = auditoriaInmPenales_.sAudnombreUsuario == null ? "" : auditoriaInmPenales_.sAudnombreUsuario; 
            string sCodigoRespuesta_PN = auditoriaInmPenales_.sCodigoRespuesta == null ? "" : auditoriaInmPenales_.sCodigoRespuesta; 
            string sDni_PN = auditoriaInmPenales_.sDni == null ? "" : auditoriaInmPenales_.sDni;
            string sEstadoVerificacion_PN = auditoriaInmPenales_.sEstadoVerificacion == null ? "" : auditoriaInmPenales_.sEstadoVerificacion;
            string sMensajeError_PN = auditoriaInmPenales_.sMensajeError == null ? "" : auditoriaInmPenales_.sMensajeError;
            string sMensajeRespuesta_PN = auditoriaInmPenales_.sMensajeRespuesta == null ? "" : auditoriaInmPenales_.sMensajeRespuesta;
            string sMotivoConsulta_PN = auditoriaInmPenales_.sMotivoConsulta == null ? "" : auditoriaInmPenales_.sMotivoConsulta;
            string sNombre1_PN = auditoriaInmPenales_.sNombre1 == null ? "" : auditoriaInmPenales_.sNombre1; 
            string sNombre2_PN = auditoriaInmPenales_.sNombre2 == null ? "" : auditoriaInmPenales_.sNombre2; 
            string sNombre3_PN = auditoriaInmPenales_.sNombre3 == null ? "" : auditoriaInmPenales_.sNombre3; 
            string sProcesoEntidadConsultante_PN = auditoriaInmPenales_.sProcesoEntidadConsultante == null ? "" : auditoriaInmPenales_.sProcesoEntidadConsultante; 
            string sRucEntidadConsultante_PN = auditoriaInmPenales_.sRucEntidadConsultante == null ? "" : auditoriaInmPenales_.sRucEntidadConsultante;

            //AuditoriaInmPoliciales
            AuditoriaInmPoliciales auditoriaInmPoliciales_ = verificacionAntecedentesInm.auditoriaInmPoliciales; 
            string bError_PO = auditoriaInmPoliciales_.bError == null ? "" : auditoriaInmPoliciales_.bError;
            // The police audit date is converted to text in the same way, while the other dates
            // and all ints are copied unchanged.
            string dFechaHoraAud_PO = auditoriaInmPoliciales_.dFechaHoraAud == null ? "" : auditoriaInmPoliciales_.dFechaHoraAud.ToString();
            DateTime dFechaHoraRegistra_PO = auditoriaInmPoliciales_.dFechaHoraRegistra;
            int nIdAuditoriaPoliciales_PO = auditoriaInmPoliciales_.nIdAuditoriaPoliciales;
            int nIdEstadoVerificacion_PO = auditoriaInmPoliciales_.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_PO = auditoriaInmPoliciales_.nIdVerificacionAntecedentes;
            string sClienteIp_PO = auditoriaInmPoliciales_.sClienteIp == null ? "" : auditoriaInmPoliciales_.sClienteIp; 
            string sClienteMac_PO = auditoriaInmPoliciales_.sClienteMac == null ? "" : auditoriaInmPoliciales_.sClienteMac; 
            string sCodigoRespuesta_PO = auditoriaInmPoliciales_.sCodigoRespuesta == null ? "" : auditoriaInmPoliciales_.sCodigoRespuesta; 
            string sEstadoVerificacion_PO = auditoriaInmPoliciales_.sEstadoVerificacion == null ? "" : auditoriaInmPoliciales_.sEstadoVerificacion; 
            string sIdDocIdentidad_PO = auditoriaInmPoliciales_.sIdDocIdentidad == null ? "" : auditoriaInmPoliciales_.sIdDocIdentidad; 
            string sMaterno_PO = auditoriaInmPoliciales_.sMaterno == null ? "" : auditoriaInmPoliciales_.sMaterno; 
            string sMensajeError_PO = auditoriaInmPoliciales_.sMensajeError == null ? "" : auditoriaInmPoliciales_.sMensajeError; 
            string sMensajeRespuesta_PO = auditoriaInmPoliciales_.sMensajeRespuesta == null ? "" : auditoriaInmPoliciales_.sMensajeRespuesta; 
            string sNombre_PO = auditoriaInmPoliciales_.sNombre == null ? "" : auditoriaInmPoliciales_.sNombre; 
            string sNumDocIdentidad_PO = auditoriaInmPoliciales_.sNumDocIdentidad == null ? "" : auditoriaInmPoliciales_.sNumDocIdentidad; 
            string sPaterno_PO = auditoriaInmPoliciales_.sPaterno == null ? "" : auditoriaInmPoliciales_.sPaterno;

            List<VerificacionAntecedentesInmRpt> lista = new List<VerificacionAntecedentesInmRpt>();

            // Each police detail person gets its own row. The else branch below guarantees the
            // report always has at least one row, even when the police check found nobody.
            if (auditoriaInmPoliciales_.listaPersonas.Count > 0)
            {
                //AuditoriaInmPolicialDetalle
                foreach (AuditoriaInmpolicialDetalle a in auditoriaInmPoliciales_.listaPersonas)
                {
                    VerificacionAntecedentesInmRpt obj = new VerificacionAntecedentesInmRpt(); 
                    obj.bActivo_VA = bActivo_VA; 
                    obj.dFechahoraAud_VA = dFechahoraAud_VA; 
                    obj.dFechaNacimiento_VA = dFechaNacimiento_VA; 
                    obj.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA; 
                    obj.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA; 
                    obj.sDniUsuario_VA = sDniUsuario_VA; 
                    obj.sEstadoVerificacion_VA = sEstadoVerificacion_VA; 
                    obj.sIdDocIdentidad_VA = sIdDocIdentidad_VA; 
                    obj.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA; 
                    obj.sIpAuditoria_VA = sIpAuditoria_VA; 
                    obj.sMacAuditoria_VA = sMacAuditoria_VA; 
                    obj.sNombrePc_VA = sNombrePc_VA; 
                    obj.sModoConsulta_VA = sModoConsulta_VA; 
                    obj.sNombres_VA = sNombres_VA;
                    obj.sNombreUsuario_VA = sNombreUsuario_VA;
                    obj.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                    obj.sNumeroTramite_VA = sNumeroTramite_VA; 
                    obj.sObservaciones_VA = sObservaciones_VA; 
                    obj.sPrimerApellido_VA = sPrimerApellido_VA; 
                    obj.sSegundoApellido_VA = sSegundoApellido_VA;                     
                    obj.bError_JU = bError_JU; 
                    obj.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU; 
                    obj.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU; 
                    obj.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU; 
                    obj.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU; 
                    obj.sApemat_JU = sApemat_JU; 
                    obj.sApepat_JU = sApepat_JU; 
                    obj.sEstadoVerificacion_JU = sEstadoVerificacion_JU; 
                    obj.sMensajeError_JU = sMensajeError_JU; 
                    obj.sMensajeResponse_JU = sMensajeResponse_JU; 
                    obj.sNombres_JU = sNombres_JU;                    
                    obj.bError_PN = bError_PN; 
                    obj.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN; 
                    obj.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN; 
                    obj.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN; 
                    obj.sApellidoMaterno_PN = sApellidoMaterno_PN; 
                    obj.sApellidoPaterno_PN = sApellidoPaterno_PN; 
                    obj.sAudDireccionMac_PN = sAudDireccionMac_PN; 
                    obj.sAudIp_PN = sAudIp_PN; 
                    obj.sAudNombrePc_PN = sAudNombrePc_PN; 
                    obj.sAudnombreUsuario_PN = sAudnombreUsuario_PN; 
                    obj.sCodigoRespuesta_PN = sCodigoRespuesta_PN; 
                    obj.sDni_PN = sDni_PN;
                    obj.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                    obj.sMensajeError_PN = sMensajeError_PN;
                    obj.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                    obj.sMotivoConsulta_PN = sMotivoConsulta_PN;
                    obj.sNombre1_PN = sNombre1_PN; 
                    obj.sNombre2_PN = sNombre2_PN; 
                    obj.sNombre3_PN = sNombre3_PN; 
                    obj.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN; 
                    obj.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                    obj.bError_PO = bError_PO;
                    obj.dFechaHoraAud_PO = dFechaHoraAud_PO;
                    obj.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                    obj.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                    obj.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                    obj.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                    obj.sClienteIp_PO = sClienteIp_PO;
                    obj.sClienteMac_PO = sClienteMac_PO;
                    obj.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                    obj.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                    obj.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                    obj.sMaterno_PO = sMaterno_PO;
                    obj.sMensajeError_PO = sMensajeError_PO;
                    obj.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                    obj.sNombre_PO = sNombre_PO;
                    obj.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                    obj.sPaterno_PO = sPaterno_PO;
                    obj.dFechaHoraRegistra_DET_POL = a.dFechaHoraRegistra; 
                    obj.sApellidoMaterno_DET_POL = a.sApellidoMaterno == null ? "" : a.sApellidoMaterno; 
                    obj.sApellidoPaterno_DET_POL = a.sApellidoPaterno == null ? "" : a.sApellidoPaterno; 
                    obj.sCodigoMensaje_DET_POL = a.sCodigoMensaje == null ? "" : a.sCodigoMensaje; 
                    obj.sCodigoPersona_DET_POL = a.sCodigoPersona == null ? "" : a.sCodigoPersona; 
                    obj.sContextura_DET_POL = a.sContextura == null ? "" : a.sContextura; 
                    obj.sDescripcionMensaje_DET_POL = a.sDescripcionMensaje == null ? "" : a.sDescripcionMensaje; 
                    obj.sDobleIdentidad_DET_POL = a.sDobleIdentidad == null ? "" : a.sDobleIdentidad; 
                    obj.sFechaNacimiento_DET_POL = a.sFechaNacimiento == null ? "" : a.sFechaNacimiento; 
                    obj.sLugarNacimiento_DET_POL = a.sLugarNacimiento == null ? "" : a.sLugarNacimiento; 
                    obj.sNombreCompleto_DET_POL = a.sNombreCompleto == null ? "" : a.sNombreCompleto; 
                    obj.sNombreMadre_DET_POL = a.sNombreMadre == null ? "" : a.sNombreMadre; 
                    obj.sNombrePadre_DET_POL = a.sNombrePadre == null ? "" : a.sNombrePadre; 
                    obj.sNombres_DET_POL = a.sNombres == null ? "" : a.sNombres; 
                    obj.sNroDocumento_DET_POL = a.sNroDocumento == null ? "" : a.sNroDocumento; 
                    obj.sSexo_DET_POL = a.sSexo == null ? "" : a.sSexo; 
                    obj.sTipoDocumento_DET_POL = a.sTipoDocumento == null ? "" : a.sTipoDocumento; 
                    obj.sTalla_DET_POL = a.sTalla == null ? "" : a.sTalla;

                    lista.Add(obj); 
                }
            }
            else
            {
                //AuditoriaInmPolicialDetalle
                VerificacionAntecedentesInmRpt obj = new VerificacionAntecedentesInmRpt();
                obj.bActivo_VA = bActivo_VA;
                obj.dFechahoraAud_VA = dFechahoraAud_VA;
                obj.dFechaNacimiento_VA = dFechaNacimiento_VA;
                obj.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA;
                obj.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA;
                obj.sDniUsuario_VA = sDniUsuario_VA;
                obj.sEstadoVerificacion_VA = sEstadoVerificacion_VA;
                obj.sIdDocIdentidad_VA = sIdDocIdentidad_VA;
                obj.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA;
                obj.sIpAuditoria_VA = sIpAuditoria_VA;
                obj.sMacAuditoria_VA = sMacAuditoria_VA;
                obj.sNombrePc_VA = sNombrePc_VA;
                obj.sModoConsulta_VA = sModoConsulta_VA;
                obj.sNombres_VA = sNombres_VA;
                obj.sNombreUsuario_VA = sNombreUsuario_VA;
                obj.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                obj.sNumeroTramite_VA = sNumeroTramite_VA;
                obj.sObservaciones_VA = sObservaciones_VA;
                obj.sPrimerApellido_VA = sPrimerApellido_VA;
                obj.sSegundoApellido_VA = sSegundoApellido_VA;
                obj.bError_JU = bError_JU;
                obj.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU;
                obj.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU;
                obj.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU;
                obj.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU;
                obj.sApemat_JU = sApemat_JU;
                obj.sApepat_JU = sApepat_JU;
                obj.sEstadoVerificacion_JU = sEstadoVerificacion_JU;
                obj.sMensajeError_JU = sMensajeError_JU;
                obj.sMensajeResponse_JU = sMensajeResponse_JU;
                obj.sNombres_JU = sNombres_JU;
                obj.bError_PN = bError_PN;
                obj.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN;
                obj.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN;
                obj.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN;
                obj.sApellidoMaterno_PN = sApellidoMaterno_PN;
                obj.sApellidoPaterno_PN = sApellidoPaterno_PN;
                obj.sAudDireccionMac_PN = sAudDireccionMac_PN;
                obj.sAudIp_PN = sAudIp_PN;
                obj.sAudNombrePc_PN = sAudNombrePc_PN;
                obj.sAudnombreUsuario_PN = sAudnombreUsuario_PN;
                obj.sCodigoRespuesta_PN = sCodigoRespuesta_PN;
                obj.sDni_PN = sDni_PN;
                obj.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                obj.sMensajeError_PN = sMensajeError_PN;
                obj.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                obj.sMotivoConsulta_PN = sMotivoConsulta_PN;
                obj.sNombre1_PN = sNombre1_PN;
                obj.sNombre2_PN = sNombre2_PN;
                obj.sNombre3_PN = sNombre3_PN;
                obj.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN;
                obj.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                obj.bError_PO = bError_PO;
                obj.dFechaHoraAud_PO = dFechaHoraAud_PO;
                obj.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                obj.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                obj.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                obj.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                obj.sClienteIp_PO = sClienteIp_PO;
                obj.sClienteMac_PO = sClienteMac_PO;
                obj.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                obj.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                obj.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                obj.sMaterno_PO = sMaterno_PO;
                obj.sMensajeError_PO = sMensajeError_PO;
                obj.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                obj.sNombre_PO = sNombre_PO;
                obj.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                obj.sPaterno_PO = sPaterno_PO;
                // Without police detail, the row's detail date is taken from the penal audit's
                // registration date, and every other detail field is blank.
                obj.dFechaHoraRegistra_DET_POL = auditoriaInmPenales_.dFechaHoraRegistra;
                obj.sApellidoMaterno_DET_POL = "";
                obj.sApellidoPaterno_DET_POL = "";
                obj.sCodigoMensaje_DET_POL = "";
                obj.sCodigoPersona_DET_POL = "";
                obj.sContextura_DET_POL = "";
                obj.sDescripcionMensaje_DET_POL = "";
                obj.sDobleIdentidad_DET_POL = "";
                obj.sFechaNacimiento_DET_POL = "";
                obj.sLugarNacimiento_DET_POL = "";
                obj.sNombreCompleto_DET_POL = "";
                obj.sNombreMadre_DET_POL = "";
                obj.sNombrePadre_DET_POL = "";
                obj.sNombres_DET_POL = "";
                obj.sNroDocumento_DET_POL = "";
                obj.sSexo_DET_POL = "";
                obj.sTipoDocumento_DET_POL = "";
                obj.sTalla_DET_POL = "";                
                lista.Add(obj);
            } 
                      
            return lista;          
        }

        /// <summary>
        /// Records the shown verification as observed (state 3).
        /// </summary>
        private void cmdObservar_Click(object sender, EventArgs e)
        {
            guardarVerificacion(ESTADO_VERIFICADO_OBSERVADO);
        }

        /// <summary>
        /// Records a verification state for the id kept in nIdVerificacionAntecedentes_. The
        /// operator must confirm first. For example, 4 is announced as "VERIFICACIÓN POSITIVA",
        /// while 2 or any unlisted value is announced as "VERIFICACIÓN NEGATIVA".
        /// </summary>
        private void guardarVerificacion(int nIdEstadoVerificacion)
        {
            string sMsgEstado = "VERIFICACIÓN NEGATIVA";  
            if(nIdEstadoVerificacion == ESTADO_VERIFICADO_OBSERVADO)
            {
                sMsgEstado = "VERIFICACIÓN OBSERVADA";
            }
            else if(nIdEstadoVerificacion == ESTADO_VERIFICADO_POSITIVO)
            {
                sMsgEstado = "VERIFICACIÓN POSITIVA";
            }
            else
            {
                sMsgEstado = "VERIFICACIÓN NEGATIVA";
            }

            // The id is positive only after a successful check since the last limpiar, so a fresh
            // search or a failed row read forces a new check before anything can be saved.
            if(nIdVerificacionAntecedentes_ > 0)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Se procederá a registrar la consulta como .\n" + sMsgEstado + "\n¿Desea continuar?", "Confirmar:", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    // Audit record of the change, carrying the verification id, the new state and
                    // the operator and station data taken from Globales.
                    AuditoriaEstadoAntecedentesInm objAEAI = new AuditoriaEstadoAntecedentesInm();
                    objAEAI.nIdVerificacionAntecedentes = nIdVerificacionAntecedentes_;
                    objAEAI.nIdEstadoVerificacion = nIdEstadoVerificacion;
                    objAEAI.nIdoperador = Globales.UsuarioActual.IdOperador;
                    objAEAI.nIdSesion = Globales.UsuarioActual.IdOperador;
                    objAEAI.sIpAuditoria = Globales.EstacionActual.NumeroIP;
                    objAEAI.sMacAuditoria = Globales.EstacionActual.SerieTarjeta;

                    Int32 nResult = Globales.ServicioRemoto.updActualizaEstadoVerificacionAntecedentes(objAEAI);

                    // Only a positive result reports success. A zero or negative result closes
                    // silently, leaving the screen as it was.
                    if (nResult > 0)
                    {
                        MessageBox.Show("Se grabaron los datos correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        bloquear();
                        // Re-runs the date search. Because that clears the panel and resets the
                        // saved id to 0, a second save needs a new check first.
                        consultar(); 
                    }
                }
            }
            else
            {
                MessageBox.Show("Seleccione un trámite.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }

        /// <summary>
        /// Saves with ESTADO_VERIFICADO_NEGATIVO (2).
        /// </summary>
        private void cmdAprobar_Click(object sender, EventArgs e)
        {
            guardarVerificacion(ESTADO_VERIFICADO_NEGATIVO);
        }

        /// <summary>
        /// Saves with ESTADO_VERIFICADO_POSITIVO (4).
        /// </summary>
        private void cmdPositivo_Click(object sender, EventArgs e)
        {
            guardarVerificacion(ESTADO_VERIFICADO_POSITIVO);
        }

        /// <summary>
        /// Resets the saved verification id to 0, which makes guardarVerificacion ask for a
        /// trámite, and blanks six of the panel labels.
        /// </summary>
        private void limpiar()
        {
            nIdVerificacionAntecedentes_ = 0;
            lblFechaconsulta.Text = "";
            lblNacionalidad.Text = "";
            lblNombres.Text = "";
            lblNumeroTramite.Text = "";
            lblPrimerApellido.Text = "";
            lblSegundoApellido.Text = ""; 
        }

        private void bloquear()
        {
        }

        private void desbloquear()
        {
        }

        /// <summary>
        /// Search by trámite number. Like the date search, it is blocked while no dependency code
        /// is shown.
        /// </summary>
        private void btnBuscarExpedinte_Click(object sender, EventArgs e)
        {
            if (!ValidaIngDepen())
            {
                return;
            }
            consultarPorTramite(); 
        }

        /// <summary>
        /// Returns "OK" or the message of the last failed rule. The user DNI must be non-null and
        /// exactly 8 characters long, and a trámite must be selected. The trámite rule is checked
        /// last, so when both rules fail, "Seleccione un trámite" replaces the DNI message.
        /// </summary>
        private string validaConsulta()
        {
            string sMsg = "OK";
            string sErrorCreated = "0";
            if(Globales.UsuarioActual.DNI == null)
            {
                sErrorCreated = "1";
                sMsg = "El usuario consultante no tiene DNI";
            }
            else if (Globales.UsuarioActual.DNI.Length != 8 && sErrorCreated.Equals("0"))
            {
                sErrorCreated = "1";
                sMsg = "El usuario consultante no tiene DNI o no es valido";
            }

            if (sNumeroTramite == null || sNumeroTramite.Length == 0)
            {
                sErrorCreated = "1";
                sMsg = "Seleccione un trámite";
            }

            return sMsg;  
        }

        /// <summary>
        /// Builds the check request from the selected row's person data plus the current user,
        /// session and station, then returns whatever the service answers. It depends on
        /// verificacionAntecedentesSeleccionado having been set by a row selection.
        /// </summary>
        private VerificacionAntecedentesInm consultarAntecedentesInm(string sNumTramite)
        {
            VerificacionAntecedentesInm verificacionAntecedentesPN = new VerificacionAntecedentesInm();
            VerificacionAntecedentesInm objVAI = new VerificacionAntecedentesInm();
             
            objVAI.sNombres = verificacionAntecedentesSeleccionado.sNombres;
            objVAI.sPrimerApellido = verificacionAntecedentesSeleccionado.sPrimerApellido;
            objVAI.sSegundoApellido = verificacionAntecedentesSeleccionado.sSegundoApellido;
            objVAI.uIdPersona = verificacionAntecedentesSeleccionado.uIdPersona;
            objVAI.sNumDocIdentidad = verificacionAntecedentesSeleccionado.sNumDocIdentidad;
            objVAI.sIdPaisNacionalidad = verificacionAntecedentesSeleccionado.sIdPaisNacionalidad;
            objVAI.sIdDocIdentidad = verificacionAntecedentesSeleccionado.sIdDocIdentidad;
            objVAI.sNumeroTramite = sNumTramite;
            objVAI.nIdoperador = Globales.UsuarioActual.IdOperador;
            objVAI.nIdSesion = Globales.UsuarioActual.IdSesion;
            objVAI.sDniUsuario = Globales.UsuarioActual.DNI;
            objVAI.sMacAuditoria = Globales.EstacionActual.SerieTarjeta;
            objVAI.sIpAuditoria = Globales.EstacionActual.NumeroIP;
            objVAI.sNombrePc = Globales.EstacionActual.Nombre;
            objVAI.sNombreUsuario = Globales.UsuarioActual.Login;
            // Fixed query mode sent with every request from this form.
            objVAI.sModoConsulta = "2";
            objVAI.sObservaciones = ""; 

            verificacionAntecedentesPN = Globales.ServicioRemoto.getVerificarAntecedentesInm(objVAI);
  
            return verificacionAntecedentesPN; 
        }

        /// <summary>
        /// F12 opens a picker over colDependencia, the list filtered at load. A chosen entry sets
        /// the id in Tag, the code in Text and the name in the label.
        /// </summary>
        private void ctlCodDependencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                FrmListaSmall<Dependencia> fBuscarDep = new FrmListaSmall<Dependencia>(colDependencia, "Dependencia");
                fBuscarDep.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Código", 50, 0));
                fBuscarDep.BrowseColumns.Add(new BrowseColumnClass("Nombre", "Nombre", 200, 1));
                if (fBuscarDep.ShowDialog() == DialogResult.OK)
                {
                    ctlCodDependencia.Tag = fBuscarDep.Result.IdDependencia;
                    ctlCodDependencia.Text = fBuscarDep.Result.Sigla;
                    ctlDependencia.Text = fBuscarDep.Result.Nombre;
                }
                // This check also runs when the picker is cancelled. Any code other than the
                // configured dependency's sigla needs the OTRAS_DEPENDENCIAS_INM permission, and
                // without it all three values are cleared, so ValidaIngDepen then blocks both
                // searches until a dependency is chosen again.
                if (ctlCodDependencia.Text != Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla)
                {
                    if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEPENDENCIAS_INM", false, true))
                    {
                        MessageBox.Show("No está autorizado a Ver otras Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlCodDependencia.Tag = "";
                        ctlCodDependencia.Text = "";
                        ctlDependencia.Text = "";
                    }
                }
                fBuscarDep.Dispose();
            }
        }

        /// <summary>
        /// Resolves the shown code to a dependency through two service calls and updates only the
        /// name label; an unknown code gives an error text in that label. Tag, which the searches
        /// send, keeps the value set at load or by F12.
        /// </summary>
        private void ctlCodDependencia_Validating(object sender, CancelEventArgs e)
        {
            Dependencia d;
            string sIdDependenciaTmp = ctlCodDependencia.Text;
            d = Globales.ServicioRemoto.DependenciaLeer(Globales.ServicioRemoto.DependenciaObtenerId(sIdDependenciaTmp));

            if (d != null)
                ctlDependencia.Text = d.Nombre;
            else
                ctlDependencia.Text = "Código de Dependencia Incorrecto";
        }

        /// <summary>
        /// Checks only that the code text is non-empty. Whether it is a valid code is checked by
        /// the Validating handler.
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
        /// Load handler that prepares the dates, the dependency list and the default dependency
        /// before the operator can search.
        /// </summary>
        private void FrmConsultaTiempoRealAntecedentes_Load(object sender, EventArgs e)
        {
            getValidaDependenciasFiltro(); 
        }

        /// <summary>
        /// Dependencies offered by the F12 picker, filled once at load after the permission filter.
        /// </summary>
        List<Dependencia> colDependencia;

        /// <summary>
        /// Starts from every entry in Globales.DependenciaMaestro and sets both pickers to the
        /// server's current date with the time part removed, so the default search covers a single
        /// day. The filter begins with a dependency type and one fixed id, then adds one id per
        /// permission the user holds. It finishes by putting the user's own dependency in the code
        /// box.
        /// </summary>
        private void getValidaDependenciasFiltro()
        {
            colDependencia = new List<Dependencia>(Globales.DependenciaMaestro.Values);
            DateTime dtTodayDate = Globales.ServicioRemoto.FechaActual().Date; 
            dpFecIncial.Value = dtTodayDate;
            dpFecFinal.Value = dtTodayDate; 
            
            MemberMatch<Dependencia> matchFilter = new MemberMatch<Dependencia>();
            matchFilter.FindClasses.Add(new FindClass("IdTipoDependencia", 2));
            matchFilter.FindClasses.Add(new FindClass("IdDependencia", "27 "));

            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
            {
                matchFilter.FindClasses.Add(new FindClass("IdDependencia", "90 "));
            }
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
            {
                matchFilter.FindClasses.Add(new FindClass("IdDependencia", "101"));
            }

            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
            {
                matchFilter.FindClasses.Add(new FindClass("IdDependencia", "102"));
            }

            // FindAll keeps only the entries that matchFilter.Match accepts, replacing the full
            // copy made above.
            colDependencia = colDependencia.FindAll(matchFilter.Match);
            CargarUsuarioDependenciaActual(); 
        }        

        /// <summary>
        /// Default dependency taken from the current user. Tag gets the id that consultar and
        /// consultarPorTramite send to the service, and Text gets the code that ValidaIngDepen
        /// checks.
        /// </summary>
        private void CargarUsuarioDependenciaActual()
        {
            ctlCodDependencia.Text = Globales.UsuarioActual.SiglaDependencia;
            ctlCodDependencia.Tag = Globales.UsuarioActual.IdDependencia;
            ctlDependencia.Text = Globales.UsuarioActual.NombreDependencia;
        }
    }
}
