/*
 * Deletes a procedure's registered resolution number, keeps the three outcome checkboxes mutually
 * exclusive while prefilling the observations box, maps codes to names, and checks that a typed
 * resolution number is not already in use this year. Deletion first passes permission and
 * dependency gates, which can set JZLima to 100 or 200. It then finds the stored resolution by
 * trying document types in a fixed order, annuls it through the remote service, resets the form
 * and reloads it. ValidarNroOficio4 reads the same JZLima field to decide which dependency the
 * duplicate lookups use, so its result depends on what the delete handler or other form code last
 * stored there.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Application = System.Windows.Forms.Application;

namespace Torbeto.Sim.Interfaz.Inm
{
	#region Resolucion Directoral

    public partial class FrmResolucionDir : System.Windows.Forms.Form{
        #region "Eliminar Numero de Resolucion de Gerencia-  27/01/2014."
        /// <summary>
        /// Each rule below ends the handler with a Stop message box, so nothing is annulled unless
        /// every check passes.
        /// </summary>
        private void ctlElimInf_Click(object sender, System.EventArgs e)
        {
           
            // RegRG is the first gate. Without it, no service call is made.
            if (RegRG == false)
            {
                MessageBox.Show("No esta autorizado para eliminar una R.G. o R.J.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The configured dependency is read once and reused for the "25" checks and for the
            // procedure-number prefix comparison.
            Torbeto.Sim.Entidad.Dependencia dependenciaActual = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DependenciaLeer(Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada);
            //VERIFICA QUE NO HAYA SIDO GENERADO POR PTP
            g_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            // The block needs all three conditions: x_ListaPermiso is null, the current dependency
            // is "25", and a temporary PTP resolution exists for the procedure.
            // g_DocumentoResolucion keeps that temporary document after the handler returns.
            if (x_ListaPermiso == null && dependenciaActual.IdDependencia.Trim() == "25" && g_DocumentoResolucion != null)
            {
                MessageBox.Show("No esta autorizado para eliminar una R.T.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // JZLima is only raised here, never reset to 0. A value left by an earlier call or
            // other form code carries over and can skip the prefix and date checks below.
            if (m_tramiteInm.IdDependencia.Trim() != "25")
            {
                if (dependenciaActual.IdDependencia.Trim() == "25")
                {
                    // For example, a procedure of dependency "90" registered before FcJZ gets 100
                    // without the permission check. One registered on or after FcJZ gets 100 only
                    // when the operator holds the matching permission.
                    if (m_tramiteInm.FechaHora < FcJZ)
                        JZLima = 100;
                    if (m_tramiteInm.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false))
                        JZLima = 100;
                    if (m_tramiteInm.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false))
                        JZLima = 100;
                    if (m_tramiteInm.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false))
                        JZLima = 100;
                }
            }
            // This is reached with JZLima still 0, either at the procedure's own dependency or at
            // "25" without an override. The procedure number's first two characters must equal the
            // current dependency's trimmed PrefijoTramite.
            if (JZLima == 0)
            {

                // Substring(0, 2) throws if NumeroTramite has fewer than two characters.
                if (this.m_tramiteInm.NumeroTramite.Substring(0, 2) != dependenciaActual.PrefijoTramite.Trim())
                {
                    MessageBox.Show("Solamente se puede Eliminar el Número de Resolución en la Dependencia donde se realizó el trámite.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // This applies to procedures not of dependency "25". A date before FcJZ is refused
                // here, while one on or after FcJZ sets JZLima to 200. That value later makes
                // ValidarNroOficio4 check numbers against the current dependency.
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora < FcJZ)
                {
                    MessageBox.Show("No se puede Eliminar.\nEl trámite fue registrado antes de la fecha de cambio\npara los nuevos trámites en las Jefaturas Zonales.\nVer el trámite en la sede Central de Lima.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora >= FcJZ)
                {
                    JZLima = 200;
                }
            }
            // Only the text box is tested here. Whether a matching document exists is checked
            // next.
            if (this.ctlNroOficio.Text == "")
            {
                MessageBox.Show("No existe Número de Resolución de Gerencia a Eliminar.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            m_DocumentoResolucion = new DocumentoOficial();
            DocumentoOficial docOfErrorPTP = new DocumentoOficial();
            // The document types are tried in a fixed order, and the first one found for the
            // procedure wins. A procedure holding two types is therefore handled as the earlier
            // one in this chain.
            m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (m_DocumentoResolucion == null)
                m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
            if (m_DocumentoResolucion == null)
                m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            if (m_DocumentoResolucion == null)
                m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
            if (m_DocumentoResolucion == null)
                m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
            if (m_DocumentoResolucion == null)
                m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            if (m_DocumentoResolucion == null)
                m_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
            if (m_DocumentoResolucion == null)
            {
                MessageBox.Show("PRIMERO SE DEBE DE REGISTRAR EL NÚMERO DE RESOLUCIÓN DE GERENCIA ", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The temporary PTP document is read again only to word the prompt. When it exists,
            // "de Gerencia" is left out of the question.
            docOfErrorPTP = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            string textoQuitar = docOfErrorPTP == null ? "de Gerencia" : "";

            // Button2 makes "No" the default, so pressing Enter cancels the deletion.
            if (MessageBox.Show("Está seguro de eliminar el número de Resolución " + textoQuitar + "?", "Mensaje:", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                return;

            // id stays empty unless the stored document's trimmed number equals the typed one. The
            // annul call and the control-record lookup below then receive an empty id.
            string id = "";

            if (m_DocumentoResolucion.NumeroDoc.Trim() == this.ctlNroOficio.Text.Trim())
            {
                id = m_DocumentoResolucion.IdDocOficial;
            }

            // The annulment is keyed by the typed number, the document id and the procedure
            // number. Any control record tied to the same id is annulled after it.
            Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialAnular(this.ctlNroOficio.Text.Trim(), id, m_tramiteInm.NumeroTramite);
            DocOficialRGImprAban docInmCtrl = null;
            // The lookup passes the document id with 1 here, and the procedure number with 2
            // further down.
            docInmCtrl = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocOficialRGImprAbanLeer(id, 1);
            if (docInmCtrl != null)
            {
                Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocOficialRGImprAbanAnular(id);
            }
            // Printing and deletion are disabled, and both dates reset to FechaActu, before the
            // form is rebuilt from the procedure number.
            this.ctlElimInf.Enabled = false;
			this.cmdImprimir.Enabled=false;
			this.ctlNroOficio.Text="";
			this.mkdFechaEmision.Text=FechaActu.ToShortDateString();
			this.mkdFechaEnvio.Text=FechaActu.ToShortDateString();
            // nIdVisualizar and nIdRegRG are reset so CargarResolucion starts from a no-document
            // state.
            this.nIdVisualizar = "0";
            this.nIdRegRG = "NN";
            CargarResolucion(this.ctlNroTramite.Text);
            DocOficialRGImprAban docCtrl = null;
            // The checkbox state is cleared only when no control record remains for the procedure.
            // Unchecking fires the CheckedChanged handlers, and each of them calls the service
            // again.
            docCtrl = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_tramiteInm.NumeroTramite, 2);
            if (docCtrl == null)
            {
                this.chkRImp.Checked = false;
                this.chkRAnul.Checked = false;
                this.chkRDesest.Checked = false;
                this.ctlObservaciones.Text = "";
                this.cmdSustento.Enabled = false;
            }

        }
        #endregion
        /// <summary>
        /// The code is compared exactly, with no trimming or case folding, so callers must pass it
        /// already trimmed. Several codes can map to the same name. A code that matches no branch
        /// returns an empty string.
        /// </summary>
        private string DependenciaSufijo(string sufijo)
        {
            string nombre = "";
            if (sufijo == "51") nombre = "MIGRACIONES-JZAQP";        
            else if (sufijo == "15" || sufijo == "MCC") nombre = "MIGRACIONES-JZCHY";        
            else if (sufijo == "47") nombre = "MIGRACIONES-JZCHM";
            else if (sufijo == "48") nombre = "MIGRACIONES-JZCUS";       
            else if (sufijo == "62" || sufijo == "ILO")  nombre = "MIGRACIONES-JZILO";
            else if (sufijo == "35")  nombre = "MIGRACIONES-JZIQT";
            else if (sufijo == "06")  nombre = "MIGRACIONES-JZPIU";
            else if (sufijo == "43")  nombre = "MIGRACIONES-JZPMA";
            else if (sufijo == "40" || sufijo == "MCH")  nombre = "MIGRACIONES-JZPUC";
            else if (sufijo == "69") nombre = "MIGRACIONES-JZPUN";
            else if (sufijo == "65") nombre = "MIGRACIONES-JZTAC";
            else if (sufijo == "20" || sufijo == "MCT") nombre = "MIGRACIONES-JZTRU";
            else if (sufijo == "01") nombre = "MIGRACIONES-JZTUM";

            else if (sufijo == "83") nombre = "MIGRACIONES-JZTAR";
            else if (sufijo == "112" || sufijo == "26" || sufijo == "27")  nombre = "MIGRACIONES-JZ17CALLAO";
            return nombre;

        }
        #region Verificador
        private void btnRGImprocedente_Click(object sender, System.EventArgs e)
        {

        }
        #endregion
        #region 
        private void chkRImp_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each toggle re-reads the temporary PTP document. When there is none, the prefilled
            // text carries "DE GERENCIA". When it exists, that part is left out.
            t_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            string textoDetectar = t_DocumentoResolucion == null ? "DE GERENCIA" : "";
            // The other two boxes are unchecked before the text is written. Their own handlers may
            // clear ctlObservaciones, and that clearing must happen before this box writes its
            // line, or the new text would be wiped.
            if (this.chkRImp.Checked)
            {
                this.chkRAnul.Checked = false;
                this.chkRDesest.Checked = false;
                // The text is overwritten only when there is no previous document or its saved
                // Observaciones is blank. Observations already stored for an existing document are
                // never replaced by a checkbox.
                if (m_documentoOld == null)
                    this.ctlObservaciones.Text = "RESOLUCIÓN" + textoDetectar + ": IMPROCEDENTE\n";
                else
                {
                    if (m_documentoOld.Observaciones == null || m_documentoOld.Observaciones.Trim() == "")
                        this.ctlObservaciones.Text = "RESOLUCIÓN" + textoDetectar + ": IMPROCEDENTE\n";
                }
            }
            // Unchecking clears the box under the same condition, so saved observations also
            // survive unchecking. Setting Checked to a value it already has raises no event, so
            // unchecking boxes that were already off does nothing.
            if (!this.chkRImp.Checked)
            {
                if (m_documentoOld == null)
                    this.ctlObservaciones.Text = "";
                else
                {
                    if (m_documentoOld.Observaciones == null || m_documentoOld.Observaciones.Trim() == "")
                        this.ctlObservaciones.Text = "";
                }
            }
        }

        /// <summary>
        /// This mirrors chkRImp_CheckedChanged, but writes the annulment line with spaces around
        /// textoDetectar. With no temporary document, the result is "RESOLUCIÓN DE GERENCIA  :
        /// ANULACIÓN" followed by a newline.
        /// </summary>
        private void chkRAnul_CheckedChanged(object sender, System.EventArgs e)
        {
            t_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            string textoDetectar = t_DocumentoResolucion == null ? "DE GERENCIA" : "";
            if (this.chkRAnul.Checked)
            {
                this.chkRImp.Checked = false;
                this.chkRDesest.Checked = false;
                if (m_documentoOld == null)
                    this.ctlObservaciones.Text = "RESOLUCIÓN " + textoDetectar + " : ANULACIÓN\n";
                else
                {
                    if (m_documentoOld.Observaciones == null || m_documentoOld.Observaciones.Trim() == "")
                        this.ctlObservaciones.Text = "RESOLUCIÓN " + textoDetectar + " : ANULACIÓN\n";
                }
            }
            // Unchecking clears the text only when there is no prior document or its Observaciones
            // is blank.
            if (!this.chkRAnul.Checked)
            {
                if (m_documentoOld == null)
                    this.ctlObservaciones.Text = "";
                else
                {
                    if (m_documentoOld.Observaciones == null || m_documentoOld.Observaciones.Trim() == "")
                        this.ctlObservaciones.Text = "";
                }
            }
        }

        /// <summary>
        /// This follows the same pattern for the withdrawal line. The two sibling boxes are
        /// unchecked before ctlObservaciones is written.
        /// </summary>
        private void chkRDesest_CheckedChanged(object sender, System.EventArgs e)
        {
            t_DocumentoResolucion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            string textoDetectar = t_DocumentoResolucion == null ? "DE GERENCIA" : "";           
            if (this.chkRDesest.Checked)
            {
                this.chkRImp.Checked = false;
                this.chkRAnul.Checked = false;

                if (m_documentoOld == null)
                    this.ctlObservaciones.Text = "RESOLUCIÓN" + textoDetectar + ": DESISTIMIENTO\n";
                else
                {
                    if (m_documentoOld.Observaciones == null || m_documentoOld.Observaciones.Trim() == "")
                        this.ctlObservaciones.Text = "RESOLUCIÓN" + textoDetectar + ": DESISTIMIENTO\n";
                }
            }
            // A stored non-blank observation is left untouched on uncheck, as in the other two
            // handlers.
            if (!this.chkRDesest.Checked)
            {
                if (m_documentoOld == null)
                    this.ctlObservaciones.Text = "";
                else
                {
                    if (m_documentoOld.Observaciones == null || m_documentoOld.Observaciones.Trim() == "")
                        this.ctlObservaciones.Text = "";
                }
            }
        }
           #endregion
        #region "Validación de Nro de Oficio de Resolucion - Directoral" 
        /// <summary>
        /// It returns true when the box is blank or the number is not found. It returns false,
        /// after an alert, when the number already exists for the current year under any of the
        /// seven resolution types.
        /// </summary>
        private bool ValidarNroOficio4()
        {
            if (ctlNroOficio.Text.Trim() != "")
            {
                // The current dependency is used only in the JZLima == 200 branch.
                Torbeto.Sim.Entidad.Dependencia dependenciaActual = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DependenciaLeer(Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada);
                bool retval = false;
                bool retvalx = false;
                bool retvaly = false;
                bool retvalz = false;
                bool retvaly2 = false;
                bool retvaltemp = false;
                // With JZLima 0 or 100, every type is looked up under dependency "25". With any
                // value other than 0, 100 or 200, no lookup runs, every flag stays false and the
                // method returns true.
                if (JZLima == 0 || JZLima == 100)
                {
                    // The year comes from a fresh server FechaActual call for each lookup, not
                    // from the local clock.
                    retval = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    retvalx = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    retvaly = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    retvalz = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    retvaltemp = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    // The two temporary PTP types are merged into retvaltemp. A hit in either one
                    // rejects the number with the same message.
                    var retval101 = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    retvaltemp = retvaltemp || retval101;
                    retvaly2 = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                }
                // With 200, the five regular types are checked against the current dependency. The
                // two temporary PTP types are still checked against "25".
                if (JZLima == 200)
                {
                    retval = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                    retvalx = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                    retvaly = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                    retvalz = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                    retvaly2 = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                    retvaltemp = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    var retval200 = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    retvaltemp = retvaltemp || retval200;
                }
                // All flags false means the number is free.
                if (!retval && !retvalx && !retvaly  && !retvalz && !retvaly2 && !retvaltemp)
                    return true;
                else if (retval == true)
                {
                    if (retvalx == true)
                    {
                        if (retvaly == true)
                        {
                            if (retvalz == true)
                            {
                                if (retvaltemp == true)
                                {
                                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                            }
                        }

                    }
                }
                // The checks run in this order: regular direct resolution, internal direct
                // resolution, management resolution, PTP management resolution, temporary PTP,
                // sub-management resolution. Every check shows the same message, so the order does
                // not change what the user sees. For example, a number found only as a
                // sub-management resolution this year sets retvaly2, passes every earlier check
                // and is rejected at the last one.
                if (retval == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (retvalx == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (retvaly == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (retvalz == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (retvaltemp == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (retvaly2 == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

            }
            // This is reached when the text box is blank, so an empty number passes validation.
            return true;
        }
        #endregion
    }
	#endregion
}
