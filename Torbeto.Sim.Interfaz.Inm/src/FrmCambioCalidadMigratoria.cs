/*
 * Runs the form for a change-of-migratory-status procedure. On load it either starts a procedure
 * search or rebuilds the procedure user control for a given number. It then reads the reviewer
 * record to tick the MercoSur checkbox and turns the remote notification status into the
 * observed/remedied radio states. The current stage, plus a cutoff on the procedure's date,
 * decides whether that group box can be edited. Button handlers attach an organization, open its
 * record and open the report form, all working from the form-level fields tramiteInmActual,
 * m_etapaActual, m_persona and m_organizacion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.UserControls; 
using Torbeto.Sim.Negocio;
using Torbeto.Sim.Comun;
using System.Collections.Generic;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCambioCalidadMigratoria : System.Windows.Forms.Form
    {
        #region Variables Globales

        private string sNumeroAJudicial = "";

        
        /// <summary>
        /// Both counters start at 1 for every new form instance.
        /// </summary>
        int nNumeroArchivoPNP = 1;
        int nNumeroArchivoINPE = 1;

        List<Notificacion> colNotificacion = new List<Notificacion>();
        /// <summary>
        /// Procedure type code for change of migratory status, the same value passed to
        /// ConsultarEnvioNotificacion3.
        /// </summary>
        int m_tipoTramite = (int)TipoTramiteIMN.CAM_CALMIG; 
        /// <summary>
        /// A field initializer, so it runs before either constructor body; building the form
        /// therefore already makes a remote call for the server date.
        /// </summary>
        DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        List<DocumentoAdjunto> col_DocAdjunto = new List<DocumentoAdjunto>();
        string numTramite = "";

        #endregion

        #region Constructores
        /// <summary>
        /// The parameterless constructor sets numTramite to null, replacing the "" initializer; the
        /// Load handler treats null as "let the user search for a procedure".
        /// </summary>
        public FrmCambioCalidadMigratoria()
        {
            numTramite = null;
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the given number so that Load builds a UserTramite bound to it instead of opening
        /// the search.
        /// </summary>
        public FrmCambioCalidadMigratoria(string numeroTramite)
        {
            numTramite = numeroTramite;
            InitializeComponent();
        }
        #endregion

         /// <summary>
         /// Sets up the observed/remedied radio buttons from the notification status. When the
         /// procedure's IdDependencia is "100", it only hides the group box and changes nothing
         /// else.
         /// </summary>
         public void Tramites_Observados_Subsanados_Datos_Biometricos()
        {
            if (userTramite1.TramiteInm.IdDependencia != "100")
            {
            string sNotificacion = "";
            // The returned text picks the branch: empty means no notification was sent, "0" means
            // sent as observed, "1" means remedied. Any other value leaves both radio buttons as
            // they were.
            sNotificacion=Globales.ServicioRemoto.ConsultarEnvioNotificacion3((int)TipoTramiteIMN.CAM_CALMIG, userTramite1.TramiteInm.NumeroTramite);
            groupBox1.Visible = true;

            if (string.IsNullOrEmpty(sNotificacion))//No hubo envío. Activar Observados para envio, Subsanados Inactivo
            {
                rbtObservado.Checked = false;
                rbtObservado.Enabled = true;
                rbtObservado.BackColor = System.Drawing.Color.YellowGreen;

                rbtSubsanado.Checked = false;
                rbtSubsanado.Enabled = false;
                rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
            }

            // This is a new if, not an else-if of the empty check. An empty string matches neither
            // "0" nor "1", so only one branch runs.
            if (sNotificacion == "0")//Enviado Observado Actualiza a Subsanado
            {
                rbtObservado.Checked = true;
                rbtObservado.Enabled = false;
                rbtObservado.BackColor = System.Drawing.Color.Yellow;

                rbtSubsanado.Checked = false;
                rbtSubsanado.Enabled = true;
                rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
            }
            else if (sNotificacion == "1")// Subsanado
            {
                rbtSubsanado.Checked = true;
                rbtSubsanado.Enabled = false;
                rbtSubsanado.BackColor = System.Drawing.Color.YellowGreen;

                rbtObservado.Checked = false;
                rbtObservado.Enabled = false;
                rbtObservado.BackColor = System.Drawing.SystemColors.ButtonFace;
            }
            // After the empty-status branch both buttons are unchecked, so bFlag is set. Under "0"
            // or "1" one button is checked and bFlag is left untouched here, not reset to false.
            if ((rbtObservado.Checked == false) && (rbtSubsanado.Checked == false))
            {
                bFlag=true;
            }

            // Visibility is decided above; whether the box can be edited is left to the stage
            // rules in BloquarDatosObservados.
            BloquarDatosObservados(m_etapaActual.IdEtapa);
        }
              else
            {
                groupBox1.Visible = false;
            }
        }

         /// <summary>
         /// Enables groupBox1 only for a procedure in state "P" at an allowed stage. The state is
         /// tested on the tramiteInmActual already held, and only then is the procedure re-read
         /// from the service. The re-read copy's FechaHora chooses the rule set.
         /// </summary>
         public void BloquarDatosObservados(int nIdEtapa)
         {
             if (tramiteInmActual.EstadoActual == "P")//Tramite en Parte
             {
                 DateTime fecha_corte = Convert.ToDateTime("09/07/2021");
                 tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(userTramite1.TramiteInm.NumeroTramite, false);
                 // On or before the cutoff, only stages 4 and 46 unlock the box. After it, stage
                 // 15 also unlocks it. Example: a procedure at stage 15 dated after the cutoff
                 // gets an enabled box, while the same stage dated on the cutoff day gets a
                 // disabled one.
                 if (Convert.ToDateTime(tramiteInmActual.FechaHora).Date <= fecha_corte.Date)
                 {
                     if ((nIdEtapa == (int)EtapasTramite.DINM_CAL_RVSR_REVISION_EXPEDIENTE)   // 4 EXAMINAR
                         || (nIdEtapa == (int)EtapasTramite.DINM_CAL_RVSR_REVISION_sSUBSANADO))    // 46 EXAMINAR SUBSANACION
                         groupBox1.Enabled = true;
                     else
                         groupBox1.Enabled = false;
                 }
                 else
                 {
                     if ((nIdEtapa == (int)EtapasTramite.DINM_CAL_RVSR_REVISION_EXPEDIENTE)   // 4 EXAMINAR
                         || (nIdEtapa == (int)EtapasTramite.DINM_CAL_RVSR_REVISION_sSUBSANADO)    // 46 EXAMINAR SUBSANACION
                         || (nIdEtapa == (int)EtapasTramite.DINM_CAL_CDLEO_APROB_DESAPROB))        // 15 GENERAR RESOLUCION CCM
                     {
                         groupBox1.Enabled = true;
                     }
                     else
                         groupBox1.Enabled = false;
                 }
             }
             else
             {
                 groupBox1.Enabled = false;
             }
         }

         /// <summary>
         /// Applies the same rules as BloquarDatosObservados but takes no stage argument. It
         /// recomputes m_etapaActual from userEtapas1 using the freshly read procedure, so it also
         /// overwrites the shared stage field that other handlers read.
         /// </summary>
         public void BloquarDatosObservados_3_Obs()
         {
             if (tramiteInmActual.EstadoActual == "P")//Tramite en Parte
             {
                 DateTime fecha_corte = Convert.ToDateTime("09/07/2021");
                 tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(userTramite1.TramiteInm.NumeroTramite, false);
                 m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
                 if (Convert.ToDateTime(tramiteInmActual.FechaHora).Date <= fecha_corte.Date)
                 {
                     if ((m_etapaActual.IdEtapa == (int)EtapasTramite.DINM_CAL_RVSR_REVISION_EXPEDIENTE)   // 4 EXAMINAR
                         || (m_etapaActual.IdEtapa == (int)EtapasTramite.DINM_CAL_RVSR_REVISION_sSUBSANADO))    // 46 EXAMINAR SUBSANACION
                     {
                         groupBox1.Enabled = true;
                     }
                     else
                         groupBox1.Enabled = false;
                 }
                 else
                 {
                     if ((m_etapaActual.IdEtapa == (int)EtapasTramite.DINM_CAL_RVSR_REVISION_EXPEDIENTE)   // 4 EXAMINAR
                         || (m_etapaActual.IdEtapa == (int)EtapasTramite.DINM_CAL_RVSR_REVISION_sSUBSANADO) // 46 EXAMINAR SUBSANACION
                         || (m_etapaActual.IdEtapa == (int)EtapasTramite.DINM_CAL_CDLEO_APROB_DESAPROB))        // 15 GENERAR RESOLUCION CCM
                     {
                         groupBox1.Enabled = true;
                     }
                     else
                         groupBox1.Enabled = false;
                 }
             }
             else
             {
                 groupBox1.Enabled = false;
             }
         }

        #region EventosMetodos

         /// <summary>
         /// The guarantor display is switched on before the procedure is loaded in either branch.
         /// </summary>
         private void FrmCambioCalidadMigratoria_Load(object sender, System.EventArgs e)
        {
            userEtapas1.MostrarGarante = true;

            if (numTramite == null)
            {
                // Triggers the user control's search as if its button were clicked; the rest of
                // this branch reads userTramite1.TramiteInm filled by that search.
                userTramite1.cmdBuscarTramite_Click(sender, new System.EventArgs());
                try
                {
                    ExpedienteRevisor col_expedienteRevisor = new ExpedienteRevisor();
                    col_expedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(userTramite1.TramiteInm.NumeroTramite);
                    // If reading the flag throws, the inner catch unticks the box. If the remote
                    // read itself throws, the outer catch leaves the checkbox as it was.
                    try
                    {
                        if ((col_expedienteRevisor.bEvaAcuerdoMercoSur == true) && (col_expedienteRevisor.bEvaAcuerdoMercoSur != null))
                        { chkAMSur.Checked = true; }
                        else
                        {
                            chkAMSur.Checked = false;
                        }
                    }
                    catch (Exception f)
                    {
                        chkAMSur.Checked = false;
                    }
                }
                catch (Exception f)
                { }
            }
            else
            {
                // The designer-created control is removed and replaced by one bound to numTramite.
                // The argument userTramite1.TipoTramite is evaluated before the assignment, so it
                // comes from the old control.
                tabPage1.Controls.Remove(userTramite1);

                userTramite1 = new UserTramite(numTramite, userTramite1.TipoTramite);

                // The new instance carries none of the old control's handlers, so all five events
                // are subscribed again before it is placed on the tab.
                userTramite1.EtapasAprobar += new UserTramite.CargaEtapasAprobar(userTramite1_EtapasAprobar);
                userTramite1.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(userTramite1_EtapasRegistrar);
                userTramite1.LimpiarControles += new UserTramite.LimpiarControlesDelegate(userTramite1_LimpiarControles);
                userTramite1.TramiteCargado += new UserTramite.TramiteInmDelegate(userTramite1_TramiteCargado);
                userTramite1.TramiteObservado += new UserTramite.TramiteInmObservado(UT_Observados);

                userTramite1.Location = new System.Drawing.Point(4, 5);
                tabPage1.Controls.Add(userTramite1);

                try
                {
                    ExpedienteRevisor col_expedienteRevisor = new ExpedienteRevisor();
                    col_expedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(userTramite1.TramiteInm.NumeroTramite);
                    try
                    {
                        if ((col_expedienteRevisor.bEvaAcuerdoMercoSur == true) && (col_expedienteRevisor.bEvaAcuerdoMercoSur != null))
                        { chkAMSur.Checked = true; }
                        else
                        {
                            chkAMSur.Checked = false;
                        }
                    }
                    catch (Exception f)
                    {
                        chkAMSur.Checked = false;
                    }
                }
                catch (Exception f)
                { }
            }
            // The notification status is only queried when one of the branches actually produced a
            // procedure.
            if (userTramite1.TramiteInm != null)
            {
                Tramites_Observados_Subsanados_Datos_Biometricos();
            }
        }
        /// <summary>
        /// Looks up the migratory status by the code typed in ctlCodCalmigNueva and fills grupoCal
        /// before any check. An empty group after that lookup stops the action with a message.
        /// </summary>
        private void cmdEntidad_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sigla = ctlCodCalmigNueva.Text;
                CalidadMigratoria col = Globales.ServicioRemoto.CalidadMigratoriaLeerSigla(sigla);
                grupoCal.Text = col.IdGrupoCal;

                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningun trámite seleccionado, no puede asociar a una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // A true result aborts silently here; the procedure-closed check itself decides
                // what the user sees.
                if (ACTFINALTRAM())
                {
                    return;
                }
                   if (grupoCal.Text == "")
                {
                    MessageBox.Show("Debe Seleccionar una Calidad Migratoria", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ctlCodCalmigNueva.Focus();
                    return;
                }

                // The "T" argument is passed through to the search dialog unchanged. A selection
                // is applied only when the dialog returns OK with a non-null result.
                FrmEntidadBuscar frm = new FrmEntidadBuscar("T");
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (frm.Resultado != null)
                    {
                        m_organizacion = frm.Resultado;
                        ctlCodEntidad.Text = frm.Resultado.IdOrganizacion.ToString();
                        ctlEntidad.Text = frm.Resultado.Nombre;
                        // The chosen organization is written both to the form field, which
                        // cmdFichaEntidad_Click reads, and to the loaded procedure.
                        tramiteInmActual.IdOrganizacion = m_organizacion.IdOrganizacion;
                        ctlTiempoVisa.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Opens the maintenance form for the organization chosen through cmdEntidad_Click; with
        /// none chosen it shows an error and does nothing else.
        /// </summary>
        private void cmdFichaEntidad_Click(object sender, System.EventArgs e)
        {
            if (m_organizacion != null)
            {
                if (ACTFINALTRAM())
                {
                    return;
                }
                FrmEntidadMant frmEM = new FrmEntidadMant(m_organizacion);
                frmEM.ShowDialog();
            }
            else
            {
                MessageBox.Show("No registra ninguna entidad, verifique", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Picks the report path from the current stage, whose ids are read from
        /// Globales.ParametroMaestro, and requires the stage state to be "I". The remedy stage
        /// opens FrmInforme with the extra argument 1; the INTERPOL stage runs the full flow below.
        /// </summary>
        private void cmdInforme_Click(object sender, EventArgs e)
        {
            try
            {
                
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningun tramite seleccionado, No puede realizar el Informe", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                //Etapa Subsanar
                if (tramiteInmActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) &&
                    m_etapaActual.Estado == "I")
                {
                    // The (int) cast on the Tag throws if the Tag does not hold a boxed int; the
                    // catch below then passes that error to SimException.LanzarError.
                    FrmInforme f4 = new FrmInforme(tramiteInmActual.NumeroTramite, m_persona.IdCalidad, (int)ctlCodCalmigNueva.Tag, 1);
                    f4.ShowDialog();
                }
                else
                {
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_etapaActual.Estado == "I")
                    {
                        
                        // Creating a report requires the edit permission; once a report exists,
                        // the print permission is required instead. Without the matching
                        // permission the click does nothing.
                        if ((col_Informe == null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_INFORME_CCM", true, true)) || (col_Informe != null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIMIR_INFORME_CCM", true, true)))
                        {

                            if (m_CCM == null)
                            {
                                MessageBox.Show("Debe registrar nueva calidad migratoria", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            
                            // An empty or null attachment list only leads to an offer to add
                            // documents; the report form opens either way.
                            col_DocAdjunto = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite);
                            if (col_DocAdjunto == null || col_DocAdjunto.Count == 0)
                            {
                                DialogResult rpta = MessageBox.Show("Desea ingresar Documentos Adjuntos?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (rpta == DialogResult.Yes)
                                {
                                    cmdInforme.Focus();
                                    cmdDocumentosAdjuntos_Click(cmdDocumentosAdjuntos, new System.EventArgs());
                                }
                            }
                            FrmInforme f2 = new FrmInforme(tramiteInmActual.NumeroTramite, m_persona.IdCalidad, (int)ctlCodCalmigNueva.Tag);
                            f2.ShowDialog();
                            // Reloads the report after the dialog closes, so the fields below
                            // reflect whatever was saved or cleared in it.
                            CargarInforme(tramiteInmActual.NumeroTramite);

                            if (col_Informe == null)
                            {
                                ctlInforme.Text = "";
                                ctlFechaInforme.Text = "";
                            }
                            else
                            {
                                ctlInforme.Text = col_Informe.NumeroDoc;
                                ctlFechaInforme.Text = Convert.ToString(col_Informe.FechaEmision);
                            }
                            cmdResolucion.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        #endregion
        /// <summary>
        /// Fixed reference date, built again for each form instance.
        /// </summary>
        private DateTime FechaCambNL = new DateTime(2017, 3, 28);
        /// <summary>
        /// Each form gets its own empty change-of-status record at construction.
        /// </summary>
        private CambioCalMig CCM = new CambioCalMig();
        List<ApelacionTramite> m_ApelTramListaDIN4 = new List<ApelacionTramite>();
    }
}
