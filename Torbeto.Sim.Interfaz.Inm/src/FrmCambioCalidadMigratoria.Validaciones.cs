/*
 * Validates a migratory-status change procedure, held in tramiteInmActual and m_persona, before
 * its stages are approved. It also computes the visa expiry date and handles several buttons and
 * check boxes of the form. validarEtapas is the main gate: it reloads the procedure from the
 * remote service, then, by stage id, calls ValidarPersona2, ValidarRequisitos and field checks,
 * each showing a MessageBox and returning false on the first rule that fails. ValidarRegistroRD
 * and CargarResolucion both find the resolution document by trying four document-type parameters
 * in the same order. The agreement check boxes clear one another when checked, and several buttons
 * first call ACTFINALTRAM and stop when it returns true.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using DateInterval = Microsoft.VisualBasic.DateInterval;
using Torbeto.Sim.Comun;
#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCambioCalidadMigratoria : Form
    {
        /// <summary>
        /// Checks the beneficiary for the residence-regularisation route. It returns true at once
        /// when m_persona is null, so the caller must check for a missing person separately, as
        /// stage 12 does. Otherwise it fails on a person whose quality Tipo is "N", on a person
        /// with no migratory movements, and on a movement dated after the cut-off in FechaFin. A
        /// movement whose quality Tipo is "N" only warns and then asks for confirmation.
        /// </summary>
        private bool ValidarPersona2()
        {
            if (m_persona != null)
            {
                // Extranjero con el Tipo de Calidad NO DEFINIDO no puede hacer su tramite
                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "N")
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria <<No Definido>> no puede realizar este Tramite. \r\n Debe acercarse actualizar sus datos ",
                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Asks the remote service for at most one movement of the person; index 0 is then
                // read as the last control.
                List<MovMigra> col_movMigraPerson = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                if (col_movMigraPerson.Count > 0)
                {
                    DateTime FechaIni = Convert.ToDateTime("01/01/1994");
                    DateTime FechaFin = new DateTime(2011, 12, 31);
                    DateTime FechaUltimoControl = col_movMigraPerson[0].FechaControl;
                    // Strictly later than FechaFin fails, so a control on the cut-off day itself
                    // still passes.
                    if (FechaUltimoControl > FechaFin)
                    {
                        MessageBox.Show("No puede hacer un trámite de Cambio Calidada Migratoria que Regulariza la Residencia del Extranjero, si el último movimiento migratorio de la persona sea mayor al 31/12/2011.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    // The master table is indexed by the movement's IdCalidad, so that id must
                    // exist in CalidadMigratoriaMaestro for the lookup to succeed.
                    if (Globales.CalidadMigratoriaMaestro[col_movMigraPerson[0].IdCalidad].Tipo == "N")
                    {
                        MessageBox.Show("El último movimiento migratorio de la persona fue con calidad Migratoria <<No Definido>>, \r\n Regularizar su Movimiento Migratorio antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Answering Yes falls through to return true; only No blocks the
                        // procedure.
                        if (MessageBox.Show("¿Desea continuar bajo su responsabilidad?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return false;
                    }
                }
                else
                {
                    // A person with no movements at all is blocked outright, unlike the "N"
                    // movement case, which can be overridden.
                    MessageBox.Show("La Persona no registra movimientos Migratorios, regularizar en CM para continuar con el trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Requirements count as complete only when the server lists at least one attached document
        /// for the procedure number.
        /// </summary>
        private bool ValidarRequisitos()
        {
            if (Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite.ToString()).Count == 0)
            {                
                // With none attached, the attachments dialog is opened through its click handler,
                // but the method still returns false. The user must retry the approval after
                // attaching.
                cmdDocumentosAdjuntos_Click(cmdDocumentosAdjuntos, new EventArgs());
                return false;
            }
            return true;
        }        

        /// <summary>
        /// Checks that an Interpol number is typed and that its date parses, then applies the month
        /// limit only to some procedure types and dependencies. Any exception is passed to
        /// SimException.LanzarError.
        /// </summary>
        private bool ValidarInterpol()
        {
            try
            {
                if (ctlInterpol.Text.Trim() == "")
                {
                    MessageBox.Show("Ingresar numero de Interpol", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlInterpol.Focus();
                    return false;
                }
                long numDias;
                // When the date text does not parse, the else branch asks for it and moves focus
                // to the date box.
                if (Funciones.IsDateTime(ctlFechaInterpol.Text))
                {
                    // Absolute month gap between the server date and the Interpol date, so a future
                    // date counts the same as a past one.
                    numDias = DateAndTime.DateDiff(DateInterval.Month, Globales.ServicioRemoto.FechaActual(), Convert.ToDateTime(ctlFechaInterpol.Text));
                    if (numDias < 0)
                        numDias = numDias * (-1);

                       // Procedures from dependencies "25", "90", "101" and "102" skip the month
                       // limit through this empty branch. IdDependencia is trimmed before
                       // comparing, so padded values still match.
                       if (tramiteInmActual.IdDependencia.Trim() == "25" || tramiteInmActual.IdDependencia.Trim() == "90" || tramiteInmActual.IdDependencia.Trim() == "101" || tramiteInmActual.IdDependencia.Trim() == "102")
                    {
                    }
                       else if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                        {
                            if (numDias >= 6)
                            {
                                // A gap over 6 months is always rejected. At exactly 6, only the
                                // day-of-month values are compared. For example, server date the
                                // 20th and Interpol date the 15th is rejected, but an Interpol
                                // date on the 25th of that month passes.
                                int dia_Actual = Globales.ServicioRemoto.FechaActual().Day;
                                int dia_Consul_Rpta = Convert.ToDateTime(ctlFechaInterpol.Text).Day;                                
                                if (numDias > 6 || dia_Actual > dia_Consul_Rpta)
                                {
                                    MessageBox.Show("La fecha del documento de Interpol excede los meses permitidos.",
                                   "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Information);                                                            
                                    ctlFechaInterpol.Focus();
                                    return false;
                                }                                
                            }                                   
                        }
                }
                else
                {
                    MessageBox.Show("Ingresar Fecha Interpol", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlFechaInterpol.Focus();
                    return false;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return true;
        }

        /// <summary>
        /// Stage gate. It returns false with a message when the stage with the given IdEtapa cannot
        /// be approved yet, and true for any stage id not handled here.
        /// </summary>
        private bool validarEtapas(EtapaTramiteInm Etapa)
        {
            // Reloads the procedure first, so the Interpol number and date checks below see what
            // is stored on the server, not stale form data.
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            switch (Etapa.IdEtapa)
            {
                // Stage 12 only requires a person to be associated.
                case 12:
                    if (m_persona == null)
                    {
                        MessageBox.Show("Para aprobar la Etapa de Asociación de Beneficiario,\r\n " +
                            "El trámite debe estar asociado a una persona", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    
                    break;
                // Stage 13 runs its checks in a fixed order and reports only the first failure.
                // The order is Interpol data, agreement choice, regularisation rules, new quality,
                // requirements and then the report.
                case 13:
                    // Fails only when both the stored number and date are null and the age text is
                    // over 18. Age text that is not a number makes Convert.ToInt32 throw.
                    if (tramiteInmActual.NroDocSalida == null && tramiteInmActual.FechaDocSalida == null && Convert.ToInt32(userBeneficiario1.ctlEdad.Text) > 18)
                    {
                        MessageBox.Show("Para aprobar la Etapa de INTERPOL , \r\n " +
                           "Debe registrar Nro y Fecha de INTERPOL", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // Second Interpol check, for any age. It is skipped when cmdTipoCalidad shows
                    // "T" or the new quality Tag is 88 or 13. The Tag must hold a boxed int for
                    // the cast to work.
                    if (tramiteInmActual.NroDocSalida == null && tramiteInmActual.FechaDocSalida == null && cmdTipoCalidad.Text != "T" && (int)ctlCodCalmigNueva.Tag != 88 && (int)ctlCodCalmigNueva.Tag != 13)
                    {
                        MessageBox.Show("Para aprobar la Etapa de INTERPOL, \r\n" +
                             "Debe registrar Nro y Fecha de INTERPOL", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // True whenever two or more of the three agreement boxes are checked, so at
                    // most one route may be chosen.
                    if (chkCArg.Checked && chkAMSur.Checked && chkRegResid.Checked ||
                       chkCArg.Checked && chkAMSur.Checked ||
                    chkCArg.Checked && chkRegResid.Checked ||
                    chkAMSur.Checked && chkRegResid.Checked)
                    {
                        MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // With only the regularisation box checked, the new quality code must be one
                    // of the ten listed codes. The person must also pass ValidarPersona2.
                    if (chkRegResid.Checked && !chkCArg.Checked && !chkAMSur.Checked)
                    {
                        if (chkRegResid.Checked)
                        {
                            if (ctlCodCalmigNueva.Text != "WRA" && ctlCodCalmigNueva.Text != "IPA" && ctlCodCalmigNueva.Text != "FEB" && ctlCodCalmigNueva.Text != "FEC" && ctlCodCalmigNueva.Text != "FED" && ctlCodCalmigNueva.Text != "FEE" && ctlCodCalmigNueva.Text != "FPB" && ctlCodCalmigNueva.Text != "FPC" && ctlCodCalmigNueva.Text != "FPD" && ctlCodCalmigNueva.Text != "FPE")
                            {
                                MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // The box is cleared on failure, so a second attempt takes the
                                // ordinary path unless the user checks it again.
                                chkRegResid.Checked = false;
                                return false;
                            }
                        }
                        if (!ValidarPersona2())
                            return false;
                    }

                    // An empty new quality code fails with no message; focus goes to the
                    // quality-type selector instead.
                    if (ctlCodCalmigNueva.Text == "")
                    {                        
                        cmdTipoCalidad.Focus();                                            
                        return false;
                    }
                    if (m_CCM == null)
                    {
                        MessageBox.Show("Para aprobar El Trámite de Cambio de calidad, \r\n " +
                            "Debe registrar la Nueva Calidad Migratoria", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    
                    // ValidarRequisitos may already have opened the attachments dialog before this
                    // message is shown.
                    if (!ValidarRequisitos())
                    {
                        MessageBox.Show("Requisitos no se encuentran completos", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // The report must exist and have a number. An empty string fails here, but a
                    // null NumeroDoc on a non-null report does not.
                    if (col_Informe == null || col_Informe.NumeroDoc == "")
                    {
                        MessageBox.Show("Para aprobar la Etapa de INTERPOL,\r\n debe de haber registrado el Informe", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cmdInforme.Focus();
                        return false;
                    }
                    break;

                // Stage 23 passes when either the resolution number or its date is filled in; it
                // fails only when both are blank.
                case 23:
                    // "  /  /" is the text of the masked date box when nothing has been typed.
                    if (ctlRD.Text == "" && ctlFechaNumResDir.Text.Equals("  /  /"))
                    {
                        MessageBox.Show("Para aprobar la Etapa de Aprobacion de Resolución , \r\n " +
                            "Debe registrar Nro y Fecha de Resolución", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    break;

                // Stage 24 repeats the regularisation checks of stage 13 and then requires the
                // resolution number or date, as stage 23 does.
                case 24:
                    if (chkRegResid.Checked && !chkCArg.Checked && !chkAMSur.Checked)
                    {
                        if (chkRegResid.Checked)
                        {
                            if (ctlCodCalmigNueva.Text != "WRA" && ctlCodCalmigNueva.Text != "IPA" && ctlCodCalmigNueva.Text != "FEB" && ctlCodCalmigNueva.Text != "FEC" && ctlCodCalmigNueva.Text != "FED" && ctlCodCalmigNueva.Text != "FEE" && ctlCodCalmigNueva.Text != "FPB" && ctlCodCalmigNueva.Text != "FPC" && ctlCodCalmigNueva.Text != "FPD" && ctlCodCalmigNueva.Text != "FPE")
                            {
                                MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                chkRegResid.Checked = false;
                                return false;
                            }
                        }
                        if (!ValidarPersona2())
                            return false;
                    }

                    if (ctlRD.Text == "" && ctlFechaNumResDir.Text.Equals("  /  /"))
                    {
                        MessageBox.Show("Para aprobar la Etapa de Aprobacion de Resolución , \r\n " +
                            "Debe registrar Nro y Fecha de Resolución", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    break;
            }
            return true;
        }        

        /// <summary>
        /// Returns the visa expiry as a short date string, or "" when the time or the approval date
        /// is blank or the calculation throws. For "D" it adds days, for "M" months and for "A"
        /// years to ctlFechaApro. Any other valor also gives "".
        /// </summary>
        private string ObtenerFechaVencVisa(string valor)
        {
            String FechaCalculada;
            if (ctlTiempoVisa.Text == "")
                return "";
            // Both blank-mask spellings are tested, so an empty approval box returns "" instead of
            // reaching Convert.ToDateTime.
            if (ctlFechaApro.Text == "__/__/____")
                return "";

            if (ctlFechaApro.Text == "  /  /")
                return "";

            try            
            {
                switch (valor)
                {
                    case "D":
                        FechaCalculada = Convert.ToDateTime(ctlFechaApro.Text).Date.AddDays(Convert.ToDouble(ctlTiempoVisa.Text)).Date.ToShortDateString();                        
                        break;
                    case "M":
                        // AddMonths clamps the day, so an approval date on the 31st plus 1 month
                        // gives the last day of the next month.
                        FechaCalculada = Convert.ToDateTime(ctlFechaApro.Text).Date.AddMonths(Convert.ToInt32(ctlTiempoVisa.Text)).Date.ToShortDateString();                        
                        break;
                    case "A":
                        // The result is formatted with ToShortDateString, so it follows the
                        // current culture's short date pattern.
                        FechaCalculada = Convert.ToDateTime(ctlFechaApro.Text).Date.AddYears(Convert.ToInt32(ctlTiempoVisa.Text)).Date.ToShortDateString();                        
                        break;
                    default:
                        FechaCalculada = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return "";
            }
            return FechaCalculada;
        }

        /// <summary>
        /// Enables or disables the new-quality group and the document group together.
        /// </summary>
        private void ActivarControles(bool estado)
        {
            grupoCCM.Enabled = estado;
            grupoDocumento.Enabled = estado;
        }

        /// <summary>
        /// Enables or disables every control used to pick, remove or view the organisation.
        /// </summary>
        private void Habiliar(bool estado)
        {
            cmdEntidad.Enabled = estado;
            cmdQuitarEntidad.Enabled = estado;
            ctlCodEntidad.Enabled = estado;
            ctlEntidad.Enabled = estado;
            cmdFichaEntidad.Enabled = estado;
        }

        /// <summary>
        /// Requires a resolution with a number and a date before the procedure can go on. It looks
        /// for the document under four type parameters in this order: ID_DOC_RESOLDIREC,
        /// ID_DOC_RESOLDIREC_IN, ID_DOC_RESOLGERENC and ID_DOC_RESOL_SUB_GERENC. Only the first one
        /// found is checked, and it returns false without a message when none exists.
        /// </summary>
        private bool ValidarRegistroRD()
        {
            bool valor = false;
            
            DocumentoOficial doc_Resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"].ToString());
            if (doc_Resolucion != null)
            {
                // The null check comes before Trim so that Trim is never called on a null number.
                if (doc_Resolucion.NumeroDoc == null)
                {
                    MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return valor;
                }
                if (doc_Resolucion.NumeroDoc.Trim() == "")
                {
                    MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return valor;
                }
                if (doc_Resolucion.FechaEnvio == null)
                {
                    MessageBox.Show("Ingrese la fecha de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return valor;
                }
                // Reached only after the three checks above pass, so valor always becomes true at
                // this point.
                if (doc_Resolucion.NumeroDoc != null && doc_Resolucion.NumeroDoc.Trim() != "" && doc_Resolucion.FechaEnvio != null)
                {
                    valor = true;
                }
            }
            else
            {
                doc_Resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"].ToString());
                if (doc_Resolucion != null)
                {
                    if (doc_Resolucion.NumeroDoc == null)
                    {
                        MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return valor;
                    }
                    if (doc_Resolucion.NumeroDoc.Trim() == "")
                    {
                        MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return valor;
                    }
                    if (doc_Resolucion.FechaEnvio == null)
                    {
                        MessageBox.Show("Ingrese la fecha de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return valor;
                    }
                    if (doc_Resolucion.NumeroDoc != null && doc_Resolucion.NumeroDoc.Trim() != "" && doc_Resolucion.FechaEnvio != null)
                    {
                        valor = true;
                    }

                }
                else
                {
                    doc_Resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"].ToString());
                    if (doc_Resolucion != null)
                    {
                        if (doc_Resolucion.NumeroDoc == null)
                        {
                            MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return valor;
                        }
                        if (doc_Resolucion.NumeroDoc.Trim() == "")
                        {
                            MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return valor;
                        }
                        if (doc_Resolucion.FechaEnvio == null)
                        {
                            MessageBox.Show("Ingrese la fecha de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return valor;
                        }

                         // Only the management resolution gets this extra rule. It needs a
                         // per-dependency flag, a start date, and a printed document of kind 2 for
                         // the procedure.
                         string DepZonaGpeAplica = Globales.ServicioRemoto.ParametroLeerUnParam("DEP_ENVIA_DOC_BUZON_" + tramiteInmActual.IdDependencia.Trim());
                         // If the parameter text comes back null, Convert.ToDateTime yields
                         // DateTime.MinValue, so every procedure date counts as on or after it.
                         DateTime FechaVigencia = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_ENVIA_DOC_BUZON_" + tramiteInmActual.IdDependencia.Trim()));
                         var DocumentoIP = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(tramiteInmActual.NumeroTramite,2);

                         // The rule applies only when the flag is "1", the procedure date is on or
                         // after the start date, the printed document exists and no supporting
                         // attachment is linked.
                         if (DepZonaGpeAplica == "1" && tramiteInmActual.FechaHora>=FechaVigencia.Date && DocumentoIP!=null && doc_Resolucion.RequisitoAdjunto ==null)
                         {

                             MessageBox.Show("Debe ingresar sustento de la Resolución.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                             return valor;
                         }
                       
                        if (doc_Resolucion.NumeroDoc != null && doc_Resolucion.NumeroDoc.Trim() != "" && doc_Resolucion.FechaEnvio != null)
                        {
                            valor = true;
                        }
                    }
                    else
                    {
                        doc_Resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"].ToString());
                        if (doc_Resolucion != null)
                        {
                            if (doc_Resolucion.NumeroDoc == null)
                            {
                                MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return valor;
                            }
                            if (doc_Resolucion.NumeroDoc.Trim() == "")
                            {
                                MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return valor;
                            }
                            if (doc_Resolucion.FechaEnvio == null)
                            {
                                MessageBox.Show("Ingrese la fecha de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return valor;
                            }                            

                            if (doc_Resolucion.NumeroDoc != null && doc_Resolucion.NumeroDoc.Trim() != "")
                            {
                                if (doc_Resolucion.FechaEnvio != null)
                                {
                                    valor = true;
                                }
                            }
                        }
                    }
                }
            }            
            return valor;
        }        

        /// <summary>
        /// True only when the remote service reports that the person's nationality country is in
        /// the agreement list. A null person throws on the property read.
        /// </summary>
        private bool ValidaPersonaMSUR(Torbeto.Sim.Entidad.Persona objPer)
        {
            var bValida = false;            
            bool bExistePaisMSUR = Globales.ServicioRemoto.ExistePaisAcuerdoMSur(objPer.IdPaisNacionalidad);
            if (bExistePaisMSUR)
            {
                bValida = true;
            }            
            return bValida;
        }

        private void userTramite1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unlinks the organisation on the server, clears it on the person with the label "CAMBIO
        /// CAL. MIGRATORIA", and only then empties the fields.
        /// </summary>
        private void cmdQuitarEntidad_Click(object sender, EventArgs e)
        {
            // Nothing happens when no procedure is loaded or it has no organisation. ACTFINALTRAM
            // returning true also stops the removal.
            if (tramiteInmActual != null && tramiteInmActual.IdOrganizacion != null)
            {
                if (ACTFINALTRAM()) return;
                // An empty code box skips the whole removal, even when the loaded procedure has an
                // organisation. This prevents Convert.ToInt32 from running on empty text.
                if (ctlCodEntidad.Text != "")
                {
                    Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(Convert.ToInt32(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);                    
                    Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, null, "CAMBIO CAL. MIGRATORIA");
                    ctlCodEntidad.Text = "";
                    ctlEntidad.Text = "";
                    MessageBox.Show("La Organización ha sido removida del trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Moves focus to userTramite1 while validating; e.Cancel is never set, so leaving the
        /// control is not blocked.
        /// </summary>
        private void ctlNotificar_Validating(object sender, CancelEventArgs e)
        {
            userTramite1.Focus();
        }

        /// <summary>
        /// Sends the user to the quality-type selector when no type description is filled in yet.
        /// </summary>
        private void cCCMN_Enter(object sender, EventArgs e)
        {
            if (ctlDescTipoCal.Text == "")
                cmdTipoCalidad.Focus();
        }

        private void ctlDescTipoCal_Click(object sender, EventArgs e)
        {

        }

        private void ctlCalMigNueva_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label17_Click(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the appeal dialog modally for the current procedure with mode 1, but only when a
        /// current quality code is shown and ACTFINALTRAM does not block.
        /// </summary>
        private void btnApelarCCM_Click(object sender, EventArgs e)
        {
            if (ctlCodCalmigActual.Text == "") return;
            if (ACTFINALTRAM()) return;
            FrmApelacionTramite frmApelacion = new FrmApelacionTramite(tramiteInmActual.NumeroTramite, 1);
            frmApelacion.ShowDialog();
        }

        /// <summary>
        /// Checking regularisation clears both agreements and the two other options. Clearing them
        /// also fires their handlers, but those act only when a box becomes checked, so nothing
        /// cascades.
        /// </summary>
        private void chkRegResid_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRegResid.Checked)
            {
                chkCArg.Checked = false;
                chkAMSur.Checked = false;
                chkFamPeru.Checked = false;
                chkVencIndef.Checked = false;
            }
        }

        /// <summary>
        /// Checking the Mercosur-agreement box clears the other two routes and the family box. For
        /// an "INMIGRANTE" new quality it also disables the visa time and date controls. Nothing
        /// here turns them back on when the box is cleared.
        /// </summary>
        private void chkAMSur_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAMSur.Checked)
            {
                chkRegResid.Checked = false;
                chkCArg.Checked = false;
                if (chkFamPeru.Checked)
                    chkFamPeru.Checked = false;
                if (ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                {
                    label7.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    label3.Enabled = false;
                    ctlFecha.Enabled = false;
                    ctltiempo.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Mirror of the Mercosur handler for the other agreement box: it clears the other routes
        /// and the family box, and disables the visa time controls for "INMIGRANTE".
        /// </summary>
        private void chkCArg_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCArg.Checked)
            {
                chkRegResid.Checked = false;
                chkAMSur.Checked = false;
                if (chkFamPeru.Checked)
                    chkFamPeru.Checked = false;
                if (ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                {
                    label7.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    label3.Enabled = false;
                    ctlFecha.Enabled = false;
                    ctltiempo.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Opens the labour-contract form after refreshing the procedure, only for users with the
        /// EDITAR_FC_MTPE permission.
        /// </summary>
        private void btnCovMT_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null) return;
            if (ACTFINALTRAM()) return;
            ActualizarTramite();
            // Checked again after ActualizarTramite, so the form opens only while a procedure is
            // still loaded.
            if (tramiteInmActual != null)
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_FC_MTPE", true, true))
                {
                    // An empty person id opens the contract form without a person; otherwise the
                    // form is opened for that person.
                    if (tramiteInmActual.IdPersona == Guid.Empty)
                    {
                        FrmContratosMTPE frmContrato = new FrmContratosMTPE();
                        frmContrato.ShowDialog();
                    }
                    else
                    {
                        FrmContratosMTPE frmContrato = new FrmContratosMTPE(tramiteInmActual.IdPersona);
                        frmContrato.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the reviewers' observations for the procedure. This handler does not consult
        /// ACTFINALTRAM, so it also works on a procedure that the other buttons would refuse.
        /// </summary>
        private void btnObsRevision_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null) return;
            ActualizarTramite();
            if (tramiteInmActual != null)
            {

                string sObservacionOtroRevisorLabel = "";
                int nIdOperador = 0;
                ExpedienteRevisor objExp = new ExpedienteRevisor();

                // A missing reviewer record leaves the other-observation text empty and the
                // operator id at 0.
                objExp = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInmActual.NumeroTramite);
                if (objExp != null)
                {
                    if (objExp.sObservacionOtro != null)
                        sObservacionOtroRevisorLabel = objExp.sObservacionOtro;
                    nIdOperador = Convert.ToInt32(objExp.nIdOperadorDesig);
                }
                else
                {
                    sObservacionOtroRevisorLabel = "";
                }
                // The title joins the fixed label and the procedure number. The type id,
                // observation text, operator id and "1" are passed to the dialog unchanged.
                Inm.FrmObservacionAllInm frmObserv = new Inm.FrmObservacionAllInm("Revisores/Evaluadores: Observaciones." + "   " + tramiteInmActual.NumeroTramite, tramiteInmActual.IdTipoTramite, sObservacionOtroRevisorLabel, nIdOperador, "1");
                frmObserv.ShowDialog();


            }
        }

        private void btnVisualizarInf_Click(object sender, EventArgs e)
        {
            
        }

        private void btnVisualizarRG_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Loads the first resolution found into m_DocumentoResolucion, in the same type order as
        /// ValidarRegistroRD. It leaves the field null when none of the four types exists.
        /// </summary>
        private void CargarResolucion(string tramite)
        {
            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);

            }
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            }
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
            }
        }        
    }
}
