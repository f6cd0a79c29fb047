/*
 * Drives a desktop form for changing a migrant's status on one procedure: it loads the procedure,
 * picks the requesting organization, and opens the report, resolution and notification dialogs.
 * Either constructor sets numTramite, and the Load handler then starts a procedure search or
 * builds a UserTramite bound to that number and subscribes to its events. The button handlers
 * share form fields such as tramiteInmActual, m_etapaActual, m_persona, m_CCM, col_Informe and
 * m_DocumentoResolucion. Which dialog opens, and in which mode, depends on the current stage id,
 * read from master parameters, and on the stage state "I". After each dialog closes, CargarInforme
 * or CargarResolucion reloads the document so the read-only fields show the server's version. A
 * procedure must be loaded before any button does work, and status-change data (m_CCM) must exist
 * before the report or resolution can be produced.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using CrystalDecisions.CrystalReports.Engine;
    using Torbeto.Sim.Comun;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun;
    using Torbeto.Sim.Interfaz.Inm.UserControls;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Clase que gestiona el cambio de Calidad Migratoria Permanencia Temporal a Emerecia Humanitaria
    /// </summary>
    public partial class FrmPermTempPermEHP : Form
    {
        private List<Persona> v_listaPersona2 = new List<Persona>();
        
        private List<Notificacion> colNotificacion = new List<Notificacion>();
        private int m_tipoTramite = 93;
        /// <summary>
        /// Field initializers run before either constructor body, so this is the server's date (not
        /// the local clock), taken once with the time part cut off by Date, and it stays fixed
        /// while the form is open.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual().Date;
        /// <summary>
        /// Overwritten in cmdInforme_Click with a fresh server list for the procedure; both null
        /// and an empty list count as "no attachments".
        /// </summary>
        List<DocumentoAdjunto> col_DocAdjunto = new List<DocumentoAdjunto>();
        /// <summary>
        /// The "" initializer never survives construction, because both constructors assign this
        /// field; the Load handler branches only on whether it is null.
        /// </summary>
        private string numTramite = "";
        private List<ApelacionTramite> m_ApelTramListaDIN4 = new List<ApelacionTramite>();
       
        /// <summary>
        /// Constructor
        /// </summary>
        public FrmPermTempPermEHP()
        {
            // Setting null (not the "" initializer) is what makes the Load handler open the
            // procedure search instead of loading a given number.
            this.numTramite = null;
            this.InitializeComponent();            
        }

        /// <summary>
        /// Método: Constructor
        /// </summary>
        /// <param name="numeroTramite"></param>
        public FrmPermTempPermEHP(string numeroTramite)
        {
            // Any non-null value, including an empty string, sends the Load handler down the
            // branch that builds a UserTramite for that number.
            this.numTramite = numeroTramite;
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Gestiona la carga del formulario
        /// </summary>
        /// <param name="sender">Origen de evento</param>
        /// <param name="e">Eventos</param>
        private void FrmCambioCalidadMigratoria_Load(object sender, EventArgs e)
        {
            // Set before either startup path so the stages control shows the guarantor data
            // whichever way the procedure gets loaded.
            userEtapas1.MostrarGarante = true;
            // This null check is the only thing that decides between the two ways the form starts,
            // so both constructors must keep numTramite consistent with it.
            if (this.numTramite == null)
            {
                // Calls the designer-created control's own search handler directly, so the user is
                // asked for a procedure as soon as the form appears.
                userTramite1.cmdBuscarTramite_Click(sender, new EventArgs()); 
            }
            else
            {
                // The designer-created control is swapped for one built with the procedure number
                // and type. The new instance starts with no subscribers, so the four events are
                // wired again below; without them the form would get no stage, clear or loaded
                // notifications.
                this.tabPage1.Controls.Remove(this.userTramite1);
                this.userTramite1 = new UserTramite(this.numTramite, TipoTramiteIMN.PER_TEM_PER_EHP);
                userTramite1.EtapasAprobar += new UserTramite.CargaEtapasAprobar(userTramite1_EtapasAprobar);
                userTramite1.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(userTramite1_EtapasRegistrar);
                userTramite1.LimpiarControles += new UserTramite.LimpiarControlesDelegate(userTramite1_LimpiarControles);
                userTramite1.TramiteCargado += new UserTramite.TramiteInmDelegate(userTramite1_TramiteCargado);
                // Placed by hand because this instance is created at run time, outside the
                // designer layout.
                userTramite1.Location = new System.Drawing.Point(4, 5);
                this.tabPage1.Controls.Add(this.userTramite1);
            }           
        }

        /// <summary>
        /// Método que abre el control para la selección de la entidad 
        /// que solicita el trámite
        /// </summary>
        /// <param name="sender">Botón que origina la acción</param>
        /// <param name="e">Eventos</param>
        private void cmdEntidad_Click(object sender, EventArgs e)
        {
            // Any failure in this handler goes to SimException.LanzarError, including the calidad
            // lookup; if that lookup returns null, reading IdGrupoCal throws and ends up there.
            try
            { 
            // Validar que haya seleccionado la calidad antes de buscar la enidad
                String v_idCalidad = ctlCodCalmigNueva.Text;
                // Reads the calidad by the code typed in ctlCodCalmigNueva; its group id goes into
                // grupoCal, whose text is the test below for "a calidad was chosen".
                CalidadMigratoria cal = Globales.ServicioRemoto.CalidadMigratoriaLeerSigla(v_idCalidad);                
                grupoCal.Text = cal.IdGrupoCal;
                
                // The lookup above runs before this check, so grupoCal is updated even when no
                // procedure is loaded.
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningun trámite seleccionado, no puede asociar a una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;  
                }

                // An empty group id means the typed code gave no usable calidad; focus goes back
                // to the code box so the user can correct it.
                if (grupoCal.Text == "")
                {
                    MessageBox.Show("Debe Seleccionar una Calidad Migratoria", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlCodCalmigNueva.Focus();
                    return;
                }
                // Modal search; the result is taken only when the dialog returns OK with a
                // non-null Resultado, otherwise the organization fields stay as they were.
                FrmEntidadBuscar FEB = new FrmEntidadBuscar("T");
                 FEB.ShowDialog(this);
                if (FEB.DialogResult == DialogResult.OK && FEB.Resultado != null)
                    {
                        // m_organizacion is kept for cmdFichaEntidad_Click. Only the in-memory
                        // procedure object gets the new IdOrganizacion here; this handler does not
                        // persist it.
                        m_organizacion = FEB.Resultado;
                        ctlCodEntidad.Text = FEB.Resultado.IdOrganizacion.ToString();
                        ctlEntidad.Text = FEB.Resultado.Nombre;   
                        tramiteInmActual.IdOrganizacion = m_organizacion.IdOrganizacion;                     
                        ctlTiempoVisa.Focus();
                    }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary> 
        /// Muestra la ficha de la organización en mantenimiento
        /// </summary>
        /// <param name="sender">Botón que origina la acción</param>
        /// <param name="e">Eventos</param>
        private void cmdFichaEntidad_Click(object sender, EventArgs e)
        {
            // Depends on m_organizacion having been set, for example by cmdEntidad_Click; until
            // then the user only gets the warning.
            if (m_organizacion != null)
            {
                FrmEntidadMant entidad = new FrmEntidadMant(m_organizacion);
                entidad.ShowDialog();
            }
            else
            {
                MessageBox.Show("No registra ninguna entidad, verifique", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }        

        /// <summary>
        /// Aprueba la solicitud de evaluacion tecnica informe resolucion direccion
        /// </summary>
        /// <param name="sender">Botón que origina la acción</param>
        /// <param name="e">Eventos</param>
        private void cmdInforme_Click(object sender, EventArgs e)
        {
            try
            {
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningun tramite seleccionado, No puede realizar el Informe", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (tramiteInmActual != null)
                {
                    // Stage ids are parsed from master parameters with Convert.ToInt32 on each
                    // comparison, so a non-numeric parameter throws and is handled by the catch
                    // below.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                    {
                        // In this stage with state "I", the report form opens with an extra fourth
                        // argument of 1 and the method returns without refreshing ctlInforme.
                        // (int)ctlCodCalmigNueva.Tag requires the Tag to hold a boxed int,
                        // otherwise the cast throws.
                        if (m_etapaActual.Estado == "I")
                        {
                            FrmInforme f = new FrmInforme(tramiteInmActual.NumeroTramite, m_persona.IdCalidad, (int)ctlCodCalmigNueva.Tag, 1);
                            f.ShowDialog();
                            return;
                        }
                    }

                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]))
                    {
                        if (m_etapaActual.Estado == "I")
                        {
                            // The permission needed depends on whether a report exists. Example:
                            // with col_Informe null, EDITAR_INFORME_CCM is checked; once a report
                            // is loaded, IMPRIMIR_INFORME_CCM is checked instead.
                            if ((col_Informe == null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_INFORME_CCM", true, true)) ||
                                (col_Informe != null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIMIR_INFORME_CCM", true, true)))
                            {
                                // The report needs the status-change data, so nothing opens until
                                // m_CCM is set.
                                if (m_CCM == null)
                                {
                                    MessageBox.Show("Debe registrar nueva calidad migratoria", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                //antes solo llenaba la variable, ahora valida si existen documentos adjuntos y abre el el formulario de documentos adj
                                col_DocAdjunto = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite);
                                if (col_DocAdjunto == null || col_DocAdjunto.Count == 0)
                                {
                                    if (MessageBox.Show("Desea ingresar Documentos Adjuntos?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        cmdInforme.Focus();
                                        cmdDocumentosAdjuntos_Click(this.cmdDocumentosAdjuntos, new EventArgs());
                                    }
                                }

                                FrmInforme f = new FrmInforme(tramiteInmActual.NumeroTramite, m_persona.IdCalidad, (int)ctlCodCalmigNueva.Tag);
                                f.ShowDialog();
                                // Reloads col_Informe after the dialog closes, so the number and
                                // issue date shown come from the stored report; if none was saved,
                                // both fields are cleared.
                                CargarInforme(tramiteInmActual.NumeroTramite);
                                if (col_Informe == null)
                                {
                                    this.ctlInforme.Text = "";
                                    this.ctlFechaInforme.Text = "";
                                }
                                else
                                {
                                    this.ctlInforme.Text = col_Informe.NumeroDoc;
                                    this.ctlFechaInforme.Text = Convert.ToString(col_Informe.FechaEmision);
                                }
                                // Moves focus to the next step of the flow, the resolution button.
                                this.cmdResolucion.Focus();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Aprueba la solicitud de evaluacion tecnica resolucion direccion
        /// </summary>
        /// <param name="sender">Botón que origina la acción</param>
        /// <param name="e">Eventos</param>
        private void cmdResolucion_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede realizar ninguna Resolución de Gerencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only the first failing rule in this else-if chain is reported. Example: a person
            // with nationality "ARN", chkCArg checked and ctlCalMigNueva showing "RENTISTA" passes
            // the first test and stops at the second message.
            if (m_persona.IdPaisNacionalidad != "ARN" && this.chkCArg.Checked == true)
            {
                MessageBox.Show("El Beneficiario no es de nacionalidad Argentina", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (m_persona.IdPaisNacionalidad =="ARN" && this.ctlCalMigNueva.Text.Trim() != "TRABAJADOR" && this.ctlCalMigNueva.Text.Trim() != "INMIGRANTE" && this.ctlCalMigNueva.Text.Trim() != "FAMILIAR DE RESIDENTE" && this.chkCArg.Checked == true)
            {
                MessageBox.Show("La calidad migratoria con el convenio con Argentina es sólo de Trabajador, Inmigrante y Familiar de Residente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (ValidaPersonaMSUR(m_persona) == true && this.ctlCalMigNueva.Text.Trim() != "TRABAJADOR" && this.ctlCalMigNueva.Text.Trim() != "INMIGRANTE" && this.ctlCalMigNueva.Text.Trim() != "FAMILIAR DE RESIDENTE" && this.chkAMSur.Checked == true)
            {
                MessageBox.Show("La calidades migratorias con el acuerdo MERCOSUR es sólo de Trabajador, Inmigrante y Familiar de Residente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Tries three document types in a fixed order (ID_DOC_RESOLDIREC, then
            // ID_DOC_RESOLDIREC_IN, then ID_DOC_RESOLGERENC); the first one found for the
            // procedure is used by all branches below.
            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
            }
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            }

            // Resolución de la Direccion
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && m_etapaActual.Estado == "I")
            {
                if (m_DocumentoResolucion == null)
                {
                    MessageBox.Show("Se debe registrar primero los datos de la Resolución de Gerencia, para su visualización", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                FrmResolucionDir f = new FrmResolucionDir(tramiteInmActual, m_CCM,  m_DocumentoResolucion, "N", "1", "V");
                f.ShowDialog();
                return;
            }
            // Same pattern as the report: EDITAR_RD_CCM when no resolution exists yet,
            // IMPRIMIR_RD_CCM once one is found.
            if ((m_DocumentoResolucion == null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_RD_CCM", true, true)) ||
                (m_DocumentoResolucion != null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIMIR_RD_CCM", true, true)))
            {
                try
                {
                    if (m_CCM == null)
                    {
                        MessageBox.Show("Debe registrar Datos de CCM. No puede ver la Resolución de Gerencia", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // In this stage a missing resolution opens the form without a document
                    // (arguments "0", "D"), and an existing one opens with it. After either, the
                    // displayed fields are rebuilt from the reloaded document.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]))
                    {
                        if (m_etapaActual.Estado == "I")
                        {
                            if (m_DocumentoResolucion == null)
                            {
                                FrmResolucionDir f = new FrmResolucionDir(tramiteInmActual, m_CCM, "N", "0", "D");
                                f.ShowDialog();
                                // CargarResolucion reloads m_DocumentoResolucion after the dialog,
                                // so the fields reflect what was saved; if nothing was saved, all
                                // four fields are cleared.
                                CargarResolucion(tramiteInmActual.NumeroTramite);
                                if (m_DocumentoResolucion == null)
                                {
                                    this.ctlRD.Text = "";
                                    this.ctlFechaNumResDir.Text = "";
                                    this.ctlFechaApro.Text = "";
                                    this.ctlFechaVenci.Text = "";
                                }
                                else
                                {
                                    this.ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                    // Both the resolution date and the approval date fields show
                                    // FechaEnvio; an empty value clears them.
                                    if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaNumResDir.Text = "";

                                    if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaApro.Text = "";

                                    // Expiry date: for calidades other than RENTISTA and
                                    // INMIGRANTE it comes from ObtenerFechaVencVisa, using the
                                    // first character of label3's text, which must be non-empty or
                                    // Substring throws. For those two names it is FechaEnvio.
                                    // Example: "TRABAJADOR" goes to ObtenerFechaVencVisa.
                                    if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                                        this.ctlFechaVenci.Text = ObtenerFechaVencVisa(label3.Text.Substring(0,1));
                                    else if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaVenci.Text = "";
                                }
                            }
                            else
                            {
                                String numeroB = "";
                                // Picks the mode argument from whether the document is numbered
                                // yet: "2" while NumeroDoc is empty, "4" once it has a number.
                                if (m_DocumentoResolucion.NumeroDoc == "")
                                { numeroB = "2"; }
                                else { numeroB = "4"; }
                                FrmResolucionDir f = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion, "N", numeroB, "D");
                                f.ShowDialog();
                                CargarResolucion(tramiteInmActual.NumeroTramite);
                                if (m_DocumentoResolucion == null)
                                {
                                    this.ctlRD.Text = "";
                                    this.ctlFechaNumResDir.Text = "";
                                    this.ctlFechaApro.Text = "";
                                    this.ctlFechaVenci.Text = "";
                                }
                                else
                                {
                                    this.ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                    if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaNumResDir.Text = "";

                                    if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaApro.Text = "";

                                    if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                                        this.ctlFechaVenci.Text = ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                    else if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaVenci.Text = "";
                                }
                            }                          
                        }
                    }

                    // The INTERPOL stage follows the same pattern as above, with mode "E":
                    // argument "3" when no resolution exists, "4" for an existing one.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]))
                    {
                        if (m_etapaActual.Estado == "I")
                        {
                            if (m_DocumentoResolucion == null)
                            {
                                FrmResolucionDir f = new FrmResolucionDir(tramiteInmActual, m_CCM, "N", "3", "E");
                                f.ShowDialog();
                                CargarResolucion(tramiteInmActual.NumeroTramite);
                                if (m_DocumentoResolucion == null)
                                {
                                    this.ctlRD.Text = "";
                                    this.ctlFechaNumResDir.Text = "";
                                    this.ctlFechaApro.Text = "";
                                    this.ctlFechaVenci.Text = "";
                                }
                                else
                                {
                                    this.ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                    if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaNumResDir.Text = "";

                                    if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaApro.Text = "";

                                    if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                                        this.ctlFechaVenci.Text = ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                    else if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaVenci.Text = "";
                                }
                            }
                            else
                            {
                                FrmResolucionDir f = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion, "N", "4", "E");
                                f.ShowDialog();
                                CargarResolucion(tramiteInmActual.NumeroTramite);
                                if (m_DocumentoResolucion == null)
                                {
                                    this.ctlRD.Text = "";
                                    this.ctlFechaNumResDir.Text = "";
                                    this.ctlFechaApro.Text = "";
                                    this.ctlFechaVenci.Text = "";
                                }
                                else
                                {
                                    this.ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                    if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaNumResDir.Text = "";

                                    if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaApro.Text = "";

                                    if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                                        this.ctlFechaVenci.Text = ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                    else if (m_DocumentoResolucion.FechaEnvio.HasValue)
                                        this.ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    else
                                        this.ctlFechaVenci.Text = "";
                                }
                            }
                        }
                    }
                    // Runs the save handler after passing the permission and m_CCM checks, whether
                    // or not any of the stage blocks above matched.
                    CmdGrabar_Click(this.CmdGrabar, new EventArgs()); 
               
                    ctlNotificar.Focus();
                    // In the payment stage with state "I", focus moves to the procedure control
                    // instead of staying on the notify button.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]))
                    {
                        if (m_etapaActual.Estado == "I")
                        {
                            this.userTramite1.Focus();
                        }
                    }
                }
                catch(Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }              
        }


        /// <summary>
        /// Opens the notification dialog for the loaded procedure, either to create a new
        /// notification or to open m_notificacion, then copies the resulting number and date into
        /// the form.
        /// </summary>
        private void ctlNotificar_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                return;
            }
            // ActualizarTramite runs on every click for a numbered procedure, before the
            // permission check, so it runs even when the user lacks both permissions.
            if (tramiteInmActual.NumeroTramite != null)
            {
                ActualizarTramite();
                // EDITAR_NOTIFICACION is checked when no notification is loaded,
                // IMPRIMIR_NOTIFICACION when m_notificacion is set.
                if ((m_notificacion == null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_NOTIFICACION", true, true)) ||
                            (m_notificacion != null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIMIR_NOTIFICACION", true, true)))
                {
                    try
                    {
                        // The choice between creating and opening depends on the number text box,
                        // not on m_notificacion. An empty box creates a new notification for the
                        // procedure with "N"; otherwise m_notificacion opens with its own Estado.
                        if (ctlNroNotif.Text == "")
                        {
                            FrmNotificacion frm = new FrmNotificacion(tramiteInmActual, "N");
                            frm.ShowDialog();
                            // The fields are updated only when the dialog exposes a notification;
                            // the emission date is shown in short date form, without the time.
                            if (frm.notificacion != null)
                            {
                                ctlNroNotif.Text = Convert.ToString(frm.notificacion.NumeroNot);
                                ctlFechaNotif.Text = frm.notificacion.FechaHoraEmision.ToShortDateString();
                            }
                        }
                        else
                        {
                            FrmNotificacion frm = new FrmNotificacion(m_notificacion, m_notificacion.Estado);
                            frm.ShowDialog();
                            if (frm.notificacion != null)
                            {
                                ctlNroNotif.Text = Convert.ToString(frm.notificacion.NumeroNot);
                                ctlFechaNotif.Text = frm.notificacion.FechaHoraEmision.ToShortDateString();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }
            }
        }
        
    }
}
