/*
 * Approves an immigration procedure when the form's save button is clicked, and it takes one of
 * two paths by procedure type. For every type except 60, it reads the procedure and refuses
 * finished states. It then checks the operator's office through the JZLima field and asks for
 * confirmation before calling Grabar. After that it copies the approved status into the CCM field,
 * culminates the procedure by type, approves the payment exemption, finalises the stage, closes
 * the reviewer record and prints. Type 60 loads the work permit and registers the official
 * document, and at the conformity stage it finalises and culminates the permit. Remote writes
 * happen one after another through Comun.Globales.ServicioRemoto, and a return partway through
 * keeps the writes already made.
 */
using System;
using System.Windows.Forms;

using Entidad = Torbeto.Sim.Entidad;
using Interfaz = Torbeto.Sim.Interfaz;
using Comun = Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : Form
    {

        /// <summary>
        /// Replaces objExoDerPagoTramiteRecuperado with a new record holding only the number from
        /// ctlNroInterno, state "A" and a fixed comment, then sends it to
        /// ExoPagTramVulnerModificarEstado. cmdGuardar_Click calls it in both paths once the
        /// approval has been confirmed.
        /// </summary>
        private void AprobarExoneracionPago()
        {
            objExoDerPagoTramiteRecuperado = new Entidad.ExoPagTramVulner();
            objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
            objExoDerPagoTramiteRecuperado.sEstado = "A";
            objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ APROBADO EL TRÁMITE ES FAVORABLE ";
            Comun.Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);
        }

        /// <summary>
        /// Runs the whole approval on click. Each failed check shows a message and returns at once,
        /// and nothing written before that point is undone.
        /// </summary>
        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            // The procedure is read from the service by sNumTram and replaces the new object at
            // once. Every later test of its type or state uses this single read.
            Entidad.TramiteInm objTramite = new Entidad.TramiteInm();
            objTramite = Comun.Globales.ServicioRemoto.TramiteInmLeer(this.sNumTram, false);
            // For types 55 to 58, the person's background record must exist and must not be
            // "BLOQUEADO". A blocked person is shown through FrmMensaje rather than a plain
            // message box. Type 60 and all other types skip this check.
            if (objTramite.IdTipoTramite == 58 || objTramite.IdTipoTramite == 57 || objTramite.IdTipoTramite == 56 || objTramite.IdTipoTramite == 55)
            {
                Entidad.Persona objPersonaAn = Comun.Globales.ServicioRemoto.PersonaLeerAnteceLeer(objTramite.IdPersona);
                if (objPersonaAn == null)
                {
                    MessageBox.Show("No es posible continuar. El identificador es inválido", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (objPersonaAn.sEstadoAntecendente.Equals("BLOQUEADO"))
                {
                    Comun.FrmMensaje objFormMennsaje = new Comun.FrmMensaje(objPersonaAn)
                    {
                        sMensaje = "El beneficiario se encuentra bloqueado con algun tipo de \nAntecedentes, motivo por cual no es posible continuar."
                    };
                    objFormMennsaje.ShowDialog(); return;
                }
            }

            // Type 60 goes to the else branch at the end of the method. Every other type goes
            // through the office checks, Grabar and culmination here.
            if (objTramite.IdTipoTramite != 60)
            {
                // Any of these seven state letters stops the save. Example: EstadoActual "S" ends
                // the click with this message.
                if (objTramite.EstadoActual == "A" || objTramite.EstadoActual == "R" || objTramite.EstadoActual == "D" || objTramite.EstadoActual == "S" || objTramite.EstadoActual == "E" || objTramite.EstadoActual == "B" || objTramite.EstadoActual == "N")
                {
                    MessageBox.Show("No se puede registrar como 'APROBADO' el trámite Nro. " + this.sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                }
                // Type 55 needs the visa duration, the attached file and the procedure label
                // filled in, and it later skips ValidarDocumentoRef in exchange.
                if (objTramite.IdTipoTramite == 55)
                {
                    if (String.IsNullOrEmpty(txtDuracionVisa.Text) || String.IsNullOrEmpty(txtArchivo.Text) || String.IsNullOrEmpty(lblNumeroTramite.Text))
                    {
                        MessageBox.Show("Los datos de la Visa son obligatorios: Nro Tramite, Duración y adjuntar documento", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // When the pre-evaluation call returns "OK", the click ends before any approval
                // step. Any other result lets the approval go on.
                if (cmdGuarPreEvaluacion("A") == "OK")
                {
                    return;
                }
                // The test reduces to chekDesfav checked or ctlrequisitosAdjunto not empty, so
                // approval needs the box unchecked and the justification cleared. Example: an
                // unchecked box with text "x" is refused.
                if ((chekDesfav.Checked == true) || (chekDesfav.Checked == false && ctlrequisitosAdjunto.Text != ""))
                {
                    MessageBox.Show("Para aprobar el Trámite 'NO' debe escribir la Justificación, BORRAR y quitar el Check", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The operator's office is read from the configured dependency. From here on, its
                // trimmed IdDependencia is compared with the procedure's.
                Entidad.Dependencia objDependenciaActual = Comun.Globales.ServicioRemoto.DependenciaLeer(Comun.Globales.DependenciaConfigurada);
                // Set only when an operator at office "25" holds the permission for the
                // procedure's office. It keeps the office-mismatch rule below from setting JZLima
                // to 2.
                bool bSedeLimaAutorizada = false;
                if (objTramite.IdDependencia.Trim() == "90" || objTramite.IdDependencia.Trim() == "25" || objTramite.IdDependencia.Trim() == "101" || objTramite.IdDependencia.Trim() == "102")
                {
                    // Only operators at "25" working a procedure from "90", "101" or "102" need an
                    // extra permission, and each of these offices has its own key. Example: a
                    // procedure at "101" with an operator at "25" who holds
                    // OTRAS_DEP_TRAM_INM_LIM_LO gives JZLima 1; without that key the click stops.
                    // A procedure at "25" skips this block.
                    if (objDependenciaActual.IdDependencia.Trim() == "25" && objTramite.IdDependencia.Trim() != "25" )
                    {
                        if (objTramite.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true) || (objTramite.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true)) || (objTramite.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true)))

                        {
                            JZLima = 1;
                            bSedeLimaAutorizada = true;
                        }
                        else
                        {
                            MessageBox.Show("Confirme si tiene el permiso para resolver los trámites de la sede MIRAFLORES, LIMA-NORTE o LIMA-SUR", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }                   
                }
                // JZLima is a form field that this method sets to 1 or 2 but never back to 0, so a
                // value from an earlier click stays. Here any office mismatch without the
                // permission above sets it to 2, and the last office check below refuses that case
                // unless the operator is at "27".
                if (!bSedeLimaAutorizada && objTramite.IdDependencia.Trim() != objDependenciaActual.IdDependencia.Trim())
                {
                    JZLima = 2;
                }
                //CODIGO QUE ASEGURA QUE PUEDA APROBAR CCM EXCLUSIVO PARA LIMA (MR, LM, LS,LO)
                if (JZLima == 0)
                {
                    // The first two characters of the procedure number are compared with four
                    // prefixes. With JZLima 0, a procedure carrying one of them can only be saved
                    // from office "25", and the "MR" prefix adds a second message.
                    if (objTramite.NumeroTramite.ToString().Substring(0, 2) == "LM" || objTramite.NumeroTramite.ToString().Substring(0, 2) == "MR" || objTramite.NumeroTramite.ToString().Substring(0, 2) == "LO" || objTramite.NumeroTramite.ToString().Substring(0, 2) == "LS")
                    {
                        if (objDependenciaActual.IdDependencia.Trim() != "25")
                        {
                            MessageBox.Show("Solamente se puede Grabar el N° de Cedula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (objTramite.NumeroTramite.ToString().Substring(0, 2) == "MR")
                            {
                                MessageBox.Show("Los trámites creados en la sede MIRAFLORES,LIMA-NORTE,LIMA-SUR se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            return;
                        }
                    }
                    // With JZLima 0, a procedure outside "25" whose prefix is not MR, LO or LS
                    // gets JZLima 2 if dated on or after FcJZ; older ones keep 0. Example: a
                    // procedure at "30", worked at "30" and dated after FcJZ, gets 2, but the
                    // office-match test below still lets it through.
                    if (objTramite.IdDependencia.Trim() != "25" && objTramite.NumeroTramite.ToString().Substring(0, 2) != "MR" && objTramite.NumeroTramite.ToString().Substring(0, 2) != "LO" && objTramite.NumeroTramite.ToString().Substring(0, 2) != "LS")
                    {
                        if (objTramite.FechaHora >= FcJZ)
                        {
                            JZLima = 2;
                        }
                    }

                }
                //CODIGO QUE ASEGURA QUE PUEDA APROBAR LOS CCM DE LAS SEDES LIMA-NORTE LIMA-SUR Y LIMA-LIMA
                if (JZLima == 1)
                {
                    // For JZLima 1 the same four prefixes again require office "25". When this
                    // click set the value to 1, the operator is already at "25" and this passes.
                    if (objTramite.NumeroTramite.ToString().Substring(0, 2) == "LM" || objTramite.NumeroTramite.ToString().Substring(0, 2) == "MR" || objTramite.NumeroTramite.ToString().Substring(0, 2) == "LO" || objTramite.NumeroTramite.ToString().Substring(0, 2) == "LS")
                    {
                        if (objDependenciaActual.IdDependencia.Trim() != "25")
                        {
                            MessageBox.Show("Solamente se puede Guardar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                //ES PARA QUE APRUEBE LOS CCM DE LOS RESIDENTES, VENCIDOS Y OTROS OBSERVADOS DE CADA DEPENDENCIA
                if (JZLima == 2 && objTramite.IdDependencia.Trim() != objDependenciaActual.IdDependencia.Trim() && objDependenciaActual.IdDependencia.Trim() != "27")
                {
                    // JZLima 2 with differing offices is refused unless the operator is at "27".
                    // Example: a procedure at "40" worked at "41" is refused, but worked at "27"
                    // it is allowed.
                    MessageBox.Show("Solamente se puede Guardar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Miraflores, Lima Norte, Lima Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // ctlNroInforme is disabled before the last checks, and it stays disabled if the
                // user then cancels.
                ctlNroInforme.Enabled = false;

                // Every type except 55 must pass ValidarDocumentoRef, or the click ends here.
                if (objTramite.IdTipoTramite != 55 && !ValidarDocumentoRef()) { return; }

                // An informational box comes first, then a Yes/No question. Answering No returns
                // before Grabar is called.
                MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y 'Aprobar' el Trámite Nro. " + this.sNumTram + " ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (MessageBox.Show("Esta seguro de Generar el 'N° Cédula de Notificación', enviar al Buzón Web y 'Aprobar' el Trámite " + objTramite.NumeroTramite + " ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                { return; }

                // Everything below runs only when Grabar returns true. On false the click ends
                // without a message from this method.
                if (Grabar() == true)
                {
                    // After a successful save, the seniority controls are hidden and printing is
                    // enabled.
                    ckBAñoAntig.Visible = false;
                    lblAñoAntig.Visible = false;
                    txtAñoAntig.Visible = false;
                    this.cmdImprimir.Enabled = true; this.cmdImprimir.Focus();

                    if (objTramite.EstadoActual == "A" || objTramite.EstadoActual == "R" || objTramite.EstadoActual == "D" || objTramite.EstadoActual == "E" || objTramite.EstadoActual == "B" || objTramite.EstadoActual == "N")
                    {
                        MessageBox.Show("No se puede 'Aprobar' el trámite Nro. " + this.sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                    }
                    //#CALIDAD MIGRATORIA DE RESIDENTES#
                    m_CCM2 = Comun.Globales.ServicioRemoto.CambioCalMigLeer(this.lblNumeroTramite.Text, false); //# Nro de tramite ya existe
                    // The status-change record is read by the label's procedure number. When it
                    // exists, its data is copied into the CCM field and written back with
                    // CambioCalMigModificar. Without it, status data is left alone and the method
                    // goes straight to culmination.
                    if (m_CCM2 != null)
                    {
                        this.CCM.IdCalAnterior = Convert.ToInt32(m_CCM2.IdCalAnterior);
                        this.CCM.IdCalSolicitada = Convert.ToInt32(m_CCM2.IdCalSolicitada); //# Id se captura ## Se cambio para que no de null al momento de guardar los datos de la tabla 02/06/2016
                        this.CCM.NumeroTramite = objTramite.NumeroTramite; //# Se captura el numero de tramite 02/06/2016
                        Entidad.CalidadMigratoria objCalidad = new Entidad.CalidadMigratoria();
                        objCalidad = Comun.Globales.ServicioRemoto.CalidadMigratoriaLeer(m_CCM2.IdCalSolicitada); //# Se lee la calidad a la que se cambia como por ejemplo R-10. X1A.X1I.T.I , etc
                        //# Actualiza la -Fecha Aprobacion- en la tabla CAMBIOCALMIG de SIM #### Ok
                        Entidad.DocumentoOficial objDocumentoOficial = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(objTramite.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim()); //# Aca leo la Fecha de envio la cual debo guardar en fecha de envio 21/06/2016
                        // The approval date is the date part of the send date of the official
                        // document whose type comes from the ID_DOC_CEDULA_NOTIF_SM parameter.
                        this.CCM.FechaAprobacion = Convert.ToDateTime(objDocumentoOficial.FechaEnvio).Date;
                        string vFechaVenci = "";
                        // For RENTISTA, INMIGRANTE and PERMANENTE, the expiry date is that same
                        // send date. Other descriptions get their expiry from ObtenerFechaVencVisa
                        // using the stored permanence type, returned as text and parsed with
                        // Convert.ToDateTime.
                        if (objCalidad.Descripcion.Trim() != "RENTISTA" && objCalidad.Descripcion.Trim() != "INMIGRANTE" && objCalidad.Descripcion.Trim() != "PERMANENTE")
                        {
                            //# Actualiza la -Fecha Vencimiento- en la tabla CAMBIOCALMIG de SIM ### Ok
                            if (objCalidad.Descripcion.Trim() == "SUSPENDIDA" || objCalidad.Descripcion.Trim() == "CONSULAR" || objCalidad.Descripcion.Trim() == "DIPLOMATICO" || objCalidad.Descripcion.Trim() == "DIPLOMATICA" || objCalidad.Descripcion.Trim() == "OFICIAL" || objCalidad.Descripcion.Trim() == "FAMILIAR DE OFICIAL" || objCalidad.Descripcion.Trim() == "HUMANITARIA" || objCalidad.Descripcion.Trim() == "INTERCAMBIO" || objCalidad.Descripcion.Trim() == "COOPERANTE")
                            {
                                vFechaVenci = ObtenerFechaVencVisa(m_CCM2.TipoPermanencia);
                            }
                            else
                            {
                                vFechaVenci = ObtenerFechaVencVisa(m_CCM2.TipoPermanencia);
                            }
                            // An unknown permanence type gives an empty vFechaVenci, and the send
                            // date is then used as the expiry date.
                            this.CCM.FechaVencimiento = vFechaVenci != "" ? Convert.ToDateTime(vFechaVenci) : Convert.ToDateTime(objDocumentoOficial.FechaEnvio).Date;
                        }
                        else
                        {
                            this.CCM.FechaVencimiento = Convert.ToDateTime(objDocumentoOficial.FechaEnvio).Date;
                        }
                        //# Actualiza el -Tipo de Permanencia-[Días/Año] en la tabla CAMBIOCALMIG de SIM, osea si es o no temporal ######
                        //# Solo para Perú extranjeros o PE seria estos casos. X1A, 01, 04, 05, X1I, X2I, C1, C3, DP, EP, FM, HM, HR, IC, I1, NN, I1-IIPP-EAGEN-CJ, X2A, 02, 03, X2I  Pero no seria estos casos #### RESIDENTE T REINC ####
                        //# Los casos como son RENTISTA, INMIGRANTE, PERMANENTE, Renta, NI, M (Las que tienen -) aca se llenara con NULL EN los campos Tipo y Permanencia
                        //# Y solo se genera la cedula de Inmigracion y Se le da acceso a Emigraciones
                        switch (objCalidad.Tipo)
                        {
                            // Tipo decides how permanence is stored. A Tipo other than "T", "R" or
                            // "I" matches no case and leaves CCM.TipoPermanencia and
                            // CCM.Permanencia as they were. For "T" the unit is always days and
                            // the amount is copied.
                            case "T": //Temporal
                                this.CCM.TipoPermanencia = "D"; //Días# En SIM, Días=1 Año=2 en varchar 1, D, A
                                                                //# En SIM, el campo Permanencia contiene el número de días si el campo Tipo contiene: D (días) 30 ó si contiene A (años) 2, 1 . Con estos datos ya no puede ser nulo
                                this.CCM.Permanencia = Convert.ToInt32(m_CCM2.Permanencia);
                                break;
                            case "R": //Residente
                                // The nine listed descriptions keep the stored unit, and any other
                                // resident description gets years.
                                if (objCalidad.Descripcion.Trim() == "SUSPENDIDA"
                                || objCalidad.Descripcion.Trim() == "CONSULAR"
                                || objCalidad.Descripcion.Trim() == "DIPLOMATICO"
                                || objCalidad.Descripcion.Trim() == "DIPLOMATICA"
                                || objCalidad.Descripcion.Trim() == "OFICIAL"
                                || objCalidad.Descripcion.Trim() == "FAMILIAR DE OFICIAL"
                                || objCalidad.Descripcion.Trim() == "HUMANITARIA"
                                || objCalidad.Descripcion.Trim() == "INTERCAMBIO"
                                || objCalidad.Descripcion.Trim() == "COOPERANTE")
                                {
                                    // Example: "OFICIAL" with unit "A" and Permanencia 2 stops
                                    // here, while Permanencia 1 passes, and "SUSPENDIDA" passes
                                    // with any count. This return comes after Grabar succeeded, so
                                    // CambioCalMigModificar, culmination, exemption and stage
                                    // steps are all skipped.
                                    if (m_CCM2.TipoPermanencia == "A" && Convert.ToInt32(m_CCM2.Permanencia) > 1 && objCalidad.Descripcion.Trim() != "SUSPENDIDA")
                                    {
                                        MessageBox.Show("NO puede ser mayor a 2 Años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                    this.CCM.TipoPermanencia = m_CCM2.TipoPermanencia;
                                }
                                else
                                {
                                    this.CCM.TipoPermanencia = "A";
                                }

                                //RENTISTA, PERMANENTE # M1
                                if (objCalidad.Descripcion.Trim() == "RENTISTA" || objCalidad.Descripcion.Trim() == "PERMANENTE")
                                {
                                    // RENTISTA and PERMANENTE store 0 as the amount. Other
                                    // resident descriptions copy the stored amount.
                                    this.CCM.Permanencia = 0;
                                }
                                else
                                {
                                    this.CCM.Permanencia = Convert.ToInt32(m_CCM2.Permanencia);
                                }

                                break;
                            case "I": //IMM
                                // Tipo "I" stores years with amount 0.
                                this.CCM.TipoPermanencia = "A";
                                this.CCM.Permanencia = 0;
                                break;
                        }
                        //# Siempre transferimos a CAMBIOCALMIG
                        this.CCM.AcuerdoMercoSur = m_CCM2.AcuerdoMercoSur;
                        this.CCM.ConvenioArgentina = m_CCM2.ConvenioArgentina;
                        this.CCM.RegularResidencia = m_CCM2.RegularResidencia;
                        this.CCM.FamResPeru = m_CCM2.FamResPeru;
                        this.CCM.ConvAcueVencIndef = m_CCM2.ConvAcueVencIndef;
                        // The whole CCM field is sent, so values it already held and that were not
                        // overwritten above are written as well.
                        Comun.Globales.ServicioRemoto.CambioCalMigModificar(this.CCM); //####
                                                                                       //#CALIDAD MIGRATORIA DE RESIDENTES#
                    }

                    // Culmination depends on type. Types 57 and 56 first save their extension,
                    // then both call TramiteInmCulminarProrrogaResidencia with "A". Type 55
                    // culminates the visa request with "N", and 58 culminates the status change
                    // with "A". Any other type is not culminated here but still goes through the
                    // steps after it.
                    if (objTramite.IdTipoTramite == 57)
                    {
                        // A false result from GrabarProrroga ends the click without the exemption,
                        // stage and reviewer steps.
                        if (this.GrabarProrroga())
                        {
                            Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(objTramite.NumeroTramite, "A");
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (objTramite.IdTipoTramite == 56)
                    {
                        // A false result ends the click here, after Grabar and the status write,
                        // without the exemption, stage and reviewer steps.
                        if (this.GrabarProrrogaPerma())
                        {
                            Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(objTramite.NumeroTramite, "A");
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (objTramite.IdTipoTramite == 55)
                    {
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(objTramite.NumeroTramite, "N");
                    }
                    else if (objTramite.IdTipoTramite == 58)
                    {
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarCCM(objTramite.NumeroTramite, "A");
                    }
                    AprobarExoneracionPago();

                    // Stages are reloaded right before m_etapaActual is finalised. After that the
                    // final result is shown and the form is set to its finished state.
                    CargarEtapas();

                    Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(this.m_etapaActual);
                    this.CargarResultadoFinalTramite();
                    this.ColocarComoFinEnabled();

                    string strDependenciaConfigurada = "";
                    // Office "27" closes the reviewer record as "25", and every other office
                    // passes its configured value. The type 60 branch passes the configured value
                    // without this mapping.
                    if (Comun.Globales.DependenciaConfigurada.Trim() == "27")
                    {
                        strDependenciaConfigurada = "25";
                    }
                    else
                    {
                        strDependenciaConfigurada = Comun.Globales.DependenciaConfigurada;
                    }

                    Comun.Globales.ServicioRemoto.ExpedienteRevisorCuliminar(objTramite.NumeroTramite, Comun.Globales.UsuarioActual.IdOperador, strDependenciaConfigurada, "", "");

                    // Printing runs last, with the click's own sender and arguments.
                    cmdImprimir_Click(sender, e);
                }
            }
            else
            {

                // Work permit path (type 60). Any exception is sent to SimException, and the click
                // then ends without the stage finalisation, closure and printing below.
                bool tramiteFinalizado = false;
                try
                {
                    // Stages are loaded and the foreigner restriction is checked before the permit
                    // is read. An exception from either lands in the catch below.
                    CargarEtapas();
                    validarExtranjeroRestriccion();

                    // A missing permit returns from inside the try, so the steps after the try do
                    // not run either.
                    m_permiso = Comun.Globales.ServicioRemoto.PermisoLeer(objTramite.NumeroTramite, true);
                    if (m_permiso == null)
                    {
                        MessageBox.Show("Es necesario Registrar el Permiso de Trabajo", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // When RegistrarDocumentoOficial fails, the click ends. When there is no
                    // m_Persona, the try block does nothing more, but the final stage steps after it
                    // still run.
                    if (this.RegistrarDocumentoOficial() == true)
                    {
                        if (m_Persona != null)
                        {
                            // A failed passport check returns here and also skips the steps after
                            // the try.
                            if (!ValidarPersonaPasaporte())
                            {
                                return;
                            }
                            //Aprobar Conformidad UCI
                            if (m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"])
                                && m_etapaActual.Estado == "I")
                            {
                                // This branch runs only at the stage whose id is the
                                // ID_ETAPA_CONFOR_UCI parameter, while its state is "I". The
                                // operator must hold both APROETACONFORM_UCI and
                                // APRO_TRAM_PERTRAB, and lacking either returns with nothing
                                // written here.
                                if (m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"])
                                    && !Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "APROETACONFORM_UCI", true, true))
                                {
                                    return;
                                }

                                if (!Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "APRO_TRAM_PERTRAB", true, true))
                                {
                                    return;
                                }

                                DialogResult iRespuesta = MessageBox.Show("¿ Desea Finalizar el trámite de Permiso de Trabajo ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                // The answer is compared by its enum name. "No" returns and skips
                                // the steps after the try as well.
                                if (Convert.ToString(iRespuesta) == "Yes")
                                {
                                    // The stage is finalised and the stages reloaded. Then a new
                                    // stage object, with the same ids and the justification text
                                    // as observations, is sent with the old one to
                                    // EtapaTramiteInmModificar and becomes m_etapaActual. Only
                                    // after that is the exemption approved and the permit
                                    // culminated with "A".
                                    Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual); CargarEtapas();
                                    Entidad.EtapaTramiteInm objEtapa = new Entidad.EtapaTramiteInm();
                                    objEtapa.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                                    objEtapa.IdGarante = m_etapaActual.IdGarante;
                                    objEtapa.Observaciones = ctlrequisitosAdjunto.Text;
                                    objEtapa.IdRepresentante = m_etapaActual.IdRepresentante;

                                    Comun.Globales.ServicioRemoto.EtapaTramiteInmModificar(objEtapa, m_etapaActual); m_etapaActual = objEtapa;
                                    AprobarExoneracionPago();
                                    Comun.Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(objTramite.NumeroTramite, "A");

                                    MessageBox.Show("Trámite Aprobado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // Controls are disabled and printing runs here.
                                    // tramiteFinalizado tells the steps after the try to skip a
                                    // second finalisation and a second print.
                                    this.HabilitarControles(false); cmdGuardar.Enabled = false;
                                    this.cmdImprimir.Enabled = true; this.cmdImprimir.Focus();
                                    this.cmdImprimir_Click(sender, e);
                                    tramiteFinalizado = true;
                                }
                                else if (Convert.ToString(iRespuesta) == "No")
                                {
                                    return;
                                }
                            }

                            // At any other stage or state, the stages are reloaded and control
                            // falls through to the steps after the try, which finalise the current
                            // stage.
                            CargarEtapas();

                        }
                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // SimException.LanzarError receives the exception and the click ends. Writes
                    // made before the throw are kept.
                    SimException.LanzarError(ex);
                    return;
                }

                // This runs after the try block on every path that does not return. It finalises
                // the current stage, closes the reviewer record with the office as configured, and
                // prints. After the approval above the stage was already finalised and printed, so
                // only the reviewer record is closed.
                CargarEtapas();
                
                if (!tramiteFinalizado)
                    Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                this.CargarResultadoFinalTramite();
                this.ColocarComoFinEnabled();
                // Unlike the other branch, the configured office is passed as it is, so "27" is
                // not mapped to "25".
                Comun.Globales.ServicioRemoto.ExpedienteRevisorCuliminar(objTramite.NumeroTramite, Comun.Globales.UsuarioActual.IdOperador, Comun.Globales.DependenciaConfigurada, "", "");
                if (!tramiteFinalizado)
                    this.cmdImprimir_Click(sender, e);

            }

        }

        /// <summary>
        /// Saves or updates the extension for a permanence procedure. It returns true only when the
        /// extension was written. It returns false when the permission is missing, the person is
        /// missing, the days box is empty or not a whole number, or the days are out of range.
        /// </summary>
        private bool GrabarProrrogaPerma()
        {
            // Rpta turns true only after ProrrogaRegistrar or ProrrogaModificar has been called.
            // Without the APROBAR_ETAPA_REG_PRORRO permission it stays false.
            bool Rpta = false;
            if (Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "APROBAR_ETAPA_REG_PRORRO", true, true) == true)
            {
                // The procedure is read by the label's number rather than by sNumTram, and its
                // person is loaded from it.
                Entidad.TramiteInm objParcial = Comun.Globales.ServicioRemoto.TramiteInmLeer(lblNumeroTramite.Text, false);
                Entidad.Persona objpers = Comun.Globales.ServicioRemoto.PersonaLeer(objParcial.IdPersona);
                if (objpers == null)
                {
                    return false;
                }
                // Opcion holds the parsed days. Example: "abc" fails and returns false, while "-5"
                // parses and is then judged by the ranges below.
                if (!int.TryParse(txtDiasOtorga.Text, out int Opcion))
                {
                    MessageBox.Show("Debe ingresar un número.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Status codes 290 and 291 allow 1 to 90 days, and 292 and 293 allow 1 to 183. Any
                // other code has no range check, so 0 or a negative value passes. Example: 120
                // days is refused for 291 but accepted for 292.
                if (objpers.IdCalidad == 291 || objpers.IdCalidad == 290)
                {
                    if (Opcion < 1 || Opcion > 90)//dias
                    {
                        MessageBox.Show("Los días de permanencia no puede ser superior a 90 días ni igual a 0 días", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else if (objpers.IdCalidad == 292 || objpers.IdCalidad == 293)
                {
                    if (Opcion < 1 || Opcion > 183)//dias
                    {
                        MessageBox.Show("Los días de permanencia no puede ser superior a 183 días ni igual a 0 días", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                if (objParcial != null)
                {
                    DateTime FecVencProrroga;
                    // The expiry date is parsed from ctlFechaProrroga.Text with the current
                    // culture. Text that is not a date throws FormatException, which this method
                    // does not catch.
                    FecVencProrroga = Convert.ToDateTime(ctlFechaProrroga.Text);

                    // Whether an extension already exists for the procedure decides between
                    // registering a new one and modifying it. Both branches build the same record,
                    // and the modify call also receives the one read here, which m_prorroga keeps.
                    m_prorroga = Comun.Globales.ServicioRemoto.ProrrogaLeer(objParcial.NumeroTramite, true);

                    Entidad.Prorroga objProrroga = new Entidad.Prorroga();
                    if (m_prorroga == null)
                    {

                        objProrroga.FechaVencimiento = FecVencProrroga;
                        if (objpers != null)
                        {
                            // Missing identity document fields are stored as empty strings instead
                            // of null.
                            if (objpers.IdDocIdentidad != null)
                            {
                                objProrroga.IdDocumento = objpers.IdDocIdentidad;
                            }
                            else
                            {
                                objProrroga.IdDocumento = "";
                            }

                            if (objpers.NumDocIdentidad != null)
                            {
                                objProrroga.NumeroDoc = objpers.NumDocIdentidad;
                            }
                            else
                            {
                                objProrroga.NumeroDoc = "";
                            }
                        }
                        else
                        {
                            objProrroga.IdDocumento = "";
                            objProrroga.NumeroDoc = "";
                        }
                        objProrroga.NumeroTramite = objParcial.NumeroTramite;
                        objProrroga.Tipo = "P";
                        // An empty lblnumpro gives extension number 1. Otherwise its text is
                        // converted, and non-numeric text throws.
                        if (lblnumpro.Text != "")
                        {
                            objProrroga.Numero = Convert.ToInt32(lblnumpro.Text);
                        }
                        else
                        {
                            objProrroga.Numero = 1;
                        }
                        // Dias is converted again from the same text, so it equals Opcion.
                        objProrroga.Dias = Convert.ToInt32(txtDiasOtorga.Text);
                        objProrroga.NumeroTam = "";
                        objProrroga.Estado = true;

                        // Rpta is set only after the service call returns, so an exception from
                        // the service leaves the method without a result.
                        Comun.Globales.ServicioRemoto.ProrrogaRegistrar(objProrroga);
                        Rpta = true;
                    }
                    else
                    {

                        objProrroga.FechaVencimiento = FecVencProrroga;
                        if (objpers != null)
                        {
                            if (objpers.IdDocIdentidad != null)
                            {
                                objProrroga.IdDocumento = objpers.IdDocIdentidad;
                            }
                            else
                            {
                                objProrroga.IdDocumento = "";
                            }

                            if (objpers.NumDocIdentidad != null)
                            {
                                objProrroga.NumeroDoc = objpers.NumDocIdentidad;
                            }
                            else
                            {
                                objProrroga.NumeroDoc = "";
                            }
                        }
                        else
                        {
                            objProrroga.IdDocumento = "";
                            objProrroga.NumeroDoc = "";
                        }
                        objProrroga.NumeroTramite = objParcial.NumeroTramite;
                        objProrroga.Tipo = "P";
                        if (lblnumpro.Text != "")
                        {
                            objProrroga.Numero = Convert.ToInt32(lblnumpro.Text);
                        }
                        else
                        {
                            objProrroga.Numero = 1;
                        }
                        objProrroga.Dias = Convert.ToInt32(txtDiasOtorga.Text);
                        objProrroga.NumeroTam = "";
                        objProrroga.Estado = true;

                        Comun.Globales.ServicioRemoto.ProrrogaModificar(objProrroga, m_prorroga);
                        Rpta = true;
                    }
                }
            }
            return Rpta;
        }
    }
}
