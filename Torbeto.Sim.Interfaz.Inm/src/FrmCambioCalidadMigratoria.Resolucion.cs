/*
 * Handles two buttons on this form: one opens the resolution dialog for the selected procedure,
 * the other opens the notification dialog. The resolution handler validates the selection and the
 * convention checkboxes. It then looks for an existing resolution by trying four document types in
 * turn and checks the edit or print permission that matches the outcome. Next it opens
 * FrmResolucionDir in a mode chosen by the current stage. When that dialog closes, it reloads the
 * resolution, refreshes the number, date and expiry boxes, and runs the save handler. The
 * notification handler follows the same found-or-new pattern with its own permissions. Both read
 * form state (tramiteInmActual, m_persona, m_CCM, m_etapaActual, m_notificacion) that must already
 * be loaded.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCambioCalidadMigratoria : System.Windows.Forms.Form
    {

        /// <summary>
        /// Each guard below ends the handler with a warning and leaves the form unchanged. Nothing
        /// is looked up, opened or saved until all four pass.
        /// </summary>
        private void cmdResolucion_Click(object sender, EventArgs e)
        {
            // A procedure must be selected first, because every later lookup and dialog uses
            // tramiteInmActual.NumeroTramite.
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede realizar ninguna Resolución de Gerencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The convention checkbox chkCArg is only accepted when the person's nationality id
            // equals "ARN". Any other id with the box ticked is rejected.
            if ((m_persona.IdPaisNacionalidad != "ARN" && chkCArg.Checked == true))
            {
                MessageBox.Show("El Beneficiario no es de nacionalidad Argentina", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // All terms are joined with AND, so the warning only appears when the box is ticked,
            // the nationality is "ARN", the new quality text is none of the three listed names,
            // and the code box is not "AIA". For example, a text of "ESTUDIANTE" with code "AIA"
            // still passes.
            if (m_persona.IdPaisNacionalidad == "ARN" && ctlCalMigNueva.Text.Trim() != "TRABAJADOR" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE" && ctlCalMigNueva.Text.Trim() != "FAMILIAR DE RESIDENTE" && ctlCodCalmigNueva.Text.Trim() != "AIA" && chkCArg.Checked == true)
            {
                MessageBox.Show("La calidad migratoria con el convenio con Argentina es sólo de Trabajador, Inmigrante y Familiar de Residente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Same pattern as the previous check, but for chkAMSur. It applies when
            // ValidaPersonaMSUR returns true for the person, and the code that lets any text
            // through is "AIM".
            if (ValidaPersonaMSUR(m_persona) && ctlCalMigNueva.Text.Trim() != "TRABAJADOR" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE" && ctlCalMigNueva.Text.Trim() != "FAMILIAR DE RESIDENTE" && ctlCodCalmigNueva.Text.Trim() != "AIM" && chkAMSur.Checked == true)
            {
                MessageBox.Show("La calidades migratorias con el acuerdo MERCOSUR es sólo de Trabajador, Inmigrante y Familiar de Residente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The resolution document is searched by procedure number and type. The four type ids
            // come from ParametroMaestro and are tried in a fixed order; the first non-null result
            // wins and the rest are skipped.
            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (m_DocumentoResolucion == null)
            {
                // This second type is only queried when the first returned null.
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);

            }
            if (m_DocumentoResolucion == null)
            {
                // This third type is only reached when both earlier lookups returned null.
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);

            }
            if (m_DocumentoResolucion == null)
            {
                // This is the last fallback. If it also returns null, m_DocumentoResolucion stays
                // null and the permission check below treats the resolution as new.
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
            }
            // The permission depends on whether a document was found. Creating a resolution needs
            // EDITAR_RD_CCM; opening an existing one needs IMPRIMIR_RD_CCM. If the check fails,
            // this method does nothing more: no dialog, no save.
            if ((m_DocumentoResolucion == null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_RD_CCM", true, true))
                || (m_DocumentoResolucion != null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIMIR_RD_CCM", true, true)))
            {
                try
                {
                    
                    // These two checks sit inside the try, so their early return skips the save
                    // and focus steps at the end.
                    if (this.m_CCM == null)
                    {
                        MessageBox.Show("Debe registrar Datos de CCM. No puede ver la Resolución de Gerencia", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Whitespace-only text in the report box counts as empty because of Trim.
                    if (this.ctlInforme.Text.Trim() == "")
                    {
                        MessageBox.Show("Debe registrar el informe. No puede ver la Resolución de Gerencia", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    //Resolución Director
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && m_etapaActual.Estado == "I")
                    {
                        // This is the stage tied to ID_ETAPA_CONFOR_DINM in state "I". With no
                        // existing document, FrmResolucionDir is opened through the constructor
                        // that receives no document, with arguments "N", "0", "D".
                        if (m_DocumentoResolucion == null)
                        {
                            FrmResolucionDir ResolucionDir = new FrmResolucionDir(tramiteInmActual, m_CCM, "N", "0", "D", "", false);
                            // ShowDialog is modal, so the reload and the box refresh below run
                            // only after the user closes the dialog.
                            ResolucionDir.ShowDialog();
                            //Carga datos de Resolución Gerente
                            this.CargarResolucion(tramiteInmActual.NumeroTramite);
                            
                            // m_DocumentoResolucion is read again after the dialog and
                            // CargarResolucion. If it is still null, all four resolution boxes are
                            // cleared so no stale values remain.
                            if (m_DocumentoResolucion == null)
                            {
                                ctlRD.Text = "";
                                ctlFechaNumResDir.Text = "";
                                ctlFechaApro.Text = "";
                                ctlFechaVenci.Text = "";
                            }
                            else
                            {
                                ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                // The number-date box and the approval-date box (next check) are
                                // both filled from FechaEnvio, and both are left empty when it is
                                // null.
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaNumResDir.Text = "";
                                }

                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaApro.Text = "";
                                }
                                // The expiry box depends on the new quality. RENTISTA, INMIGRANTE
                                // and PERMANENTE take FechaEnvio directly. Every other quality
                                // computes a date with ObtenerFechaVencVisa.
                                if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE" && ctlCalMigNueva.Text.Trim() != "PERMANENTE")
                                {
                                    // For the listed qualities, the first character of ctltiempo
                                    // is passed; for any other quality, the first character of
                                    // label3. For example, a ctltiempo text starting with "3"
                                    // passes "3". An empty text makes Substring throw, and the
                                    // catch below handles it.
                                    if (ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || ctlCalMigNueva.Text.Trim() == "CONSULAR" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || ctlCalMigNueva.Text.Trim() == "OFICIAL" || ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || ctlCalMigNueva.Text.Trim() == "COOPERANTE")
                                    {
                                        ctlFechaVenci.Text = ObtenerFechaVencVisa(ctltiempo.Text.Substring(0, 1));
                                    }
                                    else
                                    {
                                        ctlFechaVenci.Text = ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                    }
                                }
                                else
                                {
                                    if (m_DocumentoResolucion.FechaEnvio != null)
                                    {
                                        ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    }
                                    else
                                    {
                                        ctlFechaVenci.Text = "";
                                    }
                                }
                            }
                            
                        }
                        else
                        {
                            // TipoRD tells the dialog what state the existing document is in. An
                            // empty NumeroDoc gives "2"; any other value, including null, gives
                            // "4".
                            String TipoRD = "";
                            if (m_DocumentoResolucion.NumeroDoc == "")
                            {
                                TipoRD = "2";
                            }
                            else
                            {
                                TipoRD = "4";
                            }
                            // This overload receives the found document itself, so the dialog
                            // works on that record instead of starting a new one. The last
                            // arguments match the new-document call above.
                            FrmResolucionDir ResolucionDir = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion, "N", TipoRD, "D", "", false);
                            ResolucionDir.ShowDialog();
                            //Carga datos de Resolución Gerente
                            this.CargarResolucion(tramiteInmActual.NumeroTramite);
                            // The refresh below repeats the new-document branch exactly. Any
                            // change to how the boxes are filled has to be made in all four copies
                            // in this method.
                            if (m_DocumentoResolucion == null)
                            {
                                ctlRD.Text = "";
                                ctlFechaNumResDir.Text = "";
                                ctlFechaApro.Text = "";
                                ctlFechaVenci.Text = "";
                            }
                            else
                            {
                                ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaNumResDir.Text = "";
                                }

                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaApro.Text = "";
                                }
                                if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE" && ctlCalMigNueva.Text.Trim() != "PERMANENTE")
                                {
                                    if (ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || ctlCalMigNueva.Text.Trim() == "CONSULAR" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || ctlCalMigNueva.Text.Trim() == "OFICIAL" || ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || ctlCalMigNueva.Text.Trim() == "COOPERANTE")
                                    {
                                        ctlFechaVenci.Text = ObtenerFechaVencVisa(ctltiempo.Text.Substring(0, 1));
                                    }
                                    else
                                    {
                                        ctlFechaVenci.Text = ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                    }
                                }
                                else
                                {
                                    if (m_DocumentoResolucion.FechaEnvio != null)
                                    {
                                        ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    }
                                    else
                                    {
                                        ctlFechaVenci.Text = "";
                                    }
                                }
                            }                           
                        }
                    }
                    //Resolución Director
                    if ((m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_etapaActual.Estado == "I")  || (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && m_etapaActual.Estado == "I"))
                    {
                        // This is the second stage group: ID_ETAPA_INTERPOL or
                        // ID_ETAPA_CONFOR_SUB_DINM, both in state "I". It uses "E" instead of "D".
                        // A new document is opened with "3" here, instead of "0".
                        if (m_DocumentoResolucion == null)
                        {

                            // Same no-document constructor as in the first stage group, differing
                            // only in the "3" and "E" arguments.
                            FrmResolucionDir ResolucionDir = new FrmResolucionDir(tramiteInmActual, m_CCM, "N", "3", "E", "", false);
                            ResolucionDir.ShowDialog();
                            //Carga datos de Resolución Gerente
                            this.CargarResolucion(tramiteInmActual.NumeroTramite);

                            // Same post-dialog refresh as in the first stage group.
                            if (m_DocumentoResolucion == null)
                            {
                                ctlRD.Text = "";
                                ctlFechaNumResDir.Text = "";
                                ctlFechaApro.Text = "";
                                ctlFechaVenci.Text = "";
                            }
                            else
                            {
                                ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaNumResDir.Text = "";
                                }

                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaApro.Text = "";
                                }
                                if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE" && ctlCalMigNueva.Text.Trim() != "PERMANENTE")
                                {
                                    if (ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || ctlCalMigNueva.Text.Trim() == "CONSULAR" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || ctlCalMigNueva.Text.Trim() == "OFICIAL" || ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || ctlCalMigNueva.Text.Trim() == "COOPERANTE")
                                    {
                                        // The expiry rule is identical to the first stage group.
                                        // The first character of ctltiempo or label3 goes to
                                        // ObtenerFechaVencVisa depending on the quality name.
                                        ctlFechaVenci.Text = ObtenerFechaVencVisa(ctltiempo.Text.Substring(0, 1));
                                    }
                                    else
                                    {
                                        ctlFechaVenci.Text = ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                    }
                                }
                                else
                                {
                                    if (m_DocumentoResolucion.FechaEnvio != null)
                                    {
                                        ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    }
                                    else
                                    {
                                        ctlFechaVenci.Text = "";
                                    }
                                }

                            }

                        }
                        else
                        {
                            // An existing document here is always opened with type "4", whatever
                            // its NumeroDoc. The first stage group instead distinguishes "2" and
                            // "4".
                            FrmResolucionDir ResolucionDir = new FrmResolucionDir(tramiteInmActual, m_CCM, m_DocumentoResolucion, "N", "4", "E", "", false);
                            ResolucionDir.ShowDialog();
                            //Carga datos de Resolución Gerente
                            this.CargarResolucion(tramiteInmActual.NumeroTramite);
                            // Same refresh as the other three branches, run after
                            // CargarResolucion.
                            if (m_DocumentoResolucion == null)
                            {
                                ctlRD.Text = "";
                                ctlFechaNumResDir.Text = "";
                                ctlFechaApro.Text = "";
                                ctlFechaVenci.Text = "";
                            }
                            else
                            {
                                ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaNumResDir.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaNumResDir.Text = "";
                                }

                                if (m_DocumentoResolucion.FechaEnvio != null)
                                {
                                    ctlFechaApro.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                }
                                else
                                {
                                    ctlFechaApro.Text = "";
                                }
                                if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE" && ctlCalMigNueva.Text.Trim() != "PERMANENTE")
                                {
                                    if (ctlCalMigNueva.Text.Trim() == "SUSPENDIDA" || ctlCalMigNueva.Text.Trim() == "CONSULAR" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICO" || ctlCalMigNueva.Text.Trim() == "DIPLOMATICA" || ctlCalMigNueva.Text.Trim() == "OFICIAL" || ctlCalMigNueva.Text.Trim() == "FAMILIAR DE OFICIAL" || ctlCalMigNueva.Text.Trim() == "HUMANITARIA" || ctlCalMigNueva.Text.Trim() == "INTERCAMBIO" || ctlCalMigNueva.Text.Trim() == "COOPERANTE")
                                    {
                                        ctlFechaVenci.Text = ObtenerFechaVencVisa(ctltiempo.Text.Substring(0, 1));
                                    }
                                    else
                                    {
                                        ctlFechaVenci.Text = ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                    }
                                }
                                else
                                {
                                    if (m_DocumentoResolucion.FechaEnvio != null)
                                    {
                                        ctlFechaVenci.Text = Convert.ToString(m_DocumentoResolucion.FechaEnvio);
                                    }
                                    else
                                    {
                                        ctlFechaVenci.Text = "";
                                    }
                                }
                            }
                        }
                    }
                    // This runs after either stage block, and also when the stage matches neither,
                    // in which case no dialog was shown. It calls the save button's handler
                    // directly with CmdGrabar as sender, so the refreshed boxes are saved in the
                    // same click.
                    this.CmdGrabar_Click(this.CmdGrabar, new System.EventArgs());
                    // Focus moves to the notification button as the next step after the
                    // resolution.
                    ctlNotificar.Focus();
                    // In the ID_ETAPA_PAGO_FECHA_RD stage with state "I", focus goes to
                    // userTramite1 instead. This overrides the focus set just before.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && m_etapaActual.Estado == "I")
                    {
                        userTramite1.Focus();
                    }

                }
                catch (Exception ex)
                {
                    // Every exception raised after the permission check lands here, including
                    // Substring on an empty text and errors from the remote service or the
                    // dialogs. It is passed to SimException.LanzarError.
                    SimException.LanzarError(ex);
                }
            }
        }        

        /// <summary>
        /// This handler creates or reopens the procedure's notification and copies its number and
        /// emission date back to the form. Without a selected procedure it returns silently, unlike
        /// the resolution handler, which warns.
        /// </summary>
        private void ctlNotificar_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                return;
            }
            // ActualizarTramite runs before the permission check, so it runs even when the user
            // lacks both notification permissions.
            if (tramiteInmActual.NumeroTramite != null)
            {
                ActualizarTramite();
                // The permission follows the same found-or-new rule as the resolution.
                // EDITAR_NOTIFICACION applies when m_notificacion is null; IMPRIMIR_NOTIFICACION
                // applies otherwise.
                if ((m_notificacion == null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_NOTIFICACION", true, true))
                    || (m_notificacion != null && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMPRIMIR_NOTIFICACION", true, true)))
                {
                    try
                    {
                        // The dialog mode is chosen by whether the number box is empty, not by
                        // m_notificacion. The two are expected to agree. If the box has text while
                        // m_notificacion is null, reading its Estado throws, and the catch below
                        // receives it.
                        if (ctlNroNotif.Text == "")
                        {
                            // A new notification is built from the procedure with mode "N".
                            FrmNotificacion frmNotif = new FrmNotificacion(tramiteInmActual, "N");
                            frmNotif.ShowDialog();
                            // A null notificacion after the dialog closes leaves both boxes
                            // unchanged.
                            if (frmNotif.notificacion != null)
                            {
                                ctlNroNotif.Text = Convert.ToString(frmNotif.notificacion.NumeroNot);
                                // ToShortDateString formats only the date, using the current
                                // culture's short pattern, and drops the time.
                                ctlFechaNotif.Text = frmNotif.notificacion.FechaHoraEmision.ToShortDateString();
                            }
                        }
                        else
                        {
                            // The existing notification is reopened with its own Estado as the
                            // mode, so the dialog starts from the state stored on the record.
                            FrmNotificacion frmNotif = new FrmNotificacion(m_notificacion, m_notificacion.Estado);
                            frmNotif.ShowDialog();
                            if (frmNotif.notificacion != null)
                            {
                                ctlNroNotif.Text = Convert.ToString(frmNotif.notificacion.NumeroNot);
                                ctlFechaNotif.Text = frmNotif.notificacion.FechaHoraEmision.ToShortDateString();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the dialogs or from reading the notification are handed
                        // to SimException.LanzarError, as in the resolution handler.
                        SimException.LanzarError(ex);
                    }
                }
            }
        }
        
    }
}
