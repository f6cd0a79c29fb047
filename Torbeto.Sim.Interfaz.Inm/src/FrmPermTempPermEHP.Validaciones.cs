/*
 * Helper methods of the temporary-permanence form load the current trámite's extra data from the
 * remote service into the form, check it before a stage is approved, and work out a visa expiry
 * date. CargarDatosAdicionales fills the shared fields col_Informe and m_DocumentoResolucion,
 * which validarEtapas later reads. validarEtapas rereads tramiteInmActual, picks checks by stage
 * id, and calls ValidarPersona2 and ValidarRequisitos as needed. Every check shows its own message
 * box and returns false on the first failure. The event handlers keep the three agreement
 * checkboxes mutually exclusive and open related dialogs.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Comun.Reportes;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermEHP : Form
    {

        #region Funciones y Procedimientos

        /// <summary>
        /// Acts only for PER_TEM_PER_EHP; any other TipoTra leaves every control unchanged. Each
        /// lookup result overwrites a form field (m_organizacion, colNotificacion, m_notificacion,
        /// col_Informe, m_DocumentoResolucion), so later validation sees what this method last
        /// loaded.
        /// </summary>
        private void CargarDatosAdicionales(int TipoTra)
        {
            PermTempPermaResol oPerma_Resol;

            switch (TipoTra)
            {
                case (int)TipoTramiteIMN.PER_TEM_PER_EHP:
                    // Null values are shown as empty text rather than left as they were.
                    ctlInterpol.Text = tramiteInmActual.NroDocSalida == null ? "" : tramiteInmActual.NroDocSalida;
                    ctlFechaInterpol.Text = tramiteInmActual.FechaDocSalida == null ? "" : tramiteInmActual.FechaDocSalida.ToString();
                    // The organization is read only when the trámite has one; otherwise the code
                    // and name boxes keep whatever text they already had.
                    if (tramiteInmActual.IdOrganizacion != null)
                    {
                        ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                        m_organizacion = Globales.ServicioRemoto.OrganizacionLeer((int)tramiteInmActual.IdOrganizacion);
                        ctlEntidad.Text = m_organizacion.Nombre;

                    }

                    // The notification boxes are filled only when the service returns at least one
                    // notification.
                    colNotificacion = Globales.ServicioRemoto.NotificacionListarPorNroTramite(tramiteInmActual.NumeroTramite);
                    if (colNotificacion.Count != 0)
                    {
                        // Takes the last element of the list as returned by the service; with
                        // three notifications this reads index 2.
                        m_notificacion = colNotificacion[int.Parse(colNotificacion.Count.ToString()) - 1];
                        ctlNroNotif.Text = m_notificacion.NumeroNot.ToString();
                        ctlFechaNotif.Text = m_notificacion.FechaHoraEmision.ToShortDateString();
                    }

                    //DOCUMENTO DE INFORME                    

                    col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);
                    // Falls back through three report document types in a fixed order, and the
                    // first non-null result wins. If all three are null, col_Informe stays null
                    // and the report boxes keep their earlier text.
                    if (col_Informe == null)
                    {
                        col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
                    }
                    if (col_Informe == null)
                    {
                        col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
                    }                   

                    if (col_Informe != null)
                    {
                        ctlInforme.Text = col_Informe.NumeroDoc;
                        ctlFechaInforme.Text = col_Informe.FechaEmision.ToString();
                    }

                    //DOCUMENTO RESOLUCION


                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);

                    // Same fallback for the resolution, tried in the order RESOLDIREC,
                    // RESOLDIREC_IN, RESOLGERENC.
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                    }
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                    }
                    if (m_DocumentoResolucion != null)
                    {
                        ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                        // The date box is filled only when FechaEnvio has a value, so a resolution
                        // with a number but no date shows only the number.
                        if (m_DocumentoResolucion.FechaEnvio != null)
                        {
                            ctlFechaNumResDir.Text = Convert.ToDateTime(m_DocumentoResolucion.FechaEnvio).ToShortDateString();
                        }
                    }
                    oPerma_Resol = new PermTempPermaResol();
                    // The instance created just above is replaced by the service result; a null
                    // result leaves the Interdicto checkbox as it was.
                    oPerma_Resol = Globales.ServicioRemoto.LeerPermTempPerma(tramiteInmActual.NumeroTramite);
                    if (oPerma_Resol != null)
                    {
                        chkInterdicto.Checked = oPerma_Resol.bInterdicto;
                    }

                    break;
            }

        }

        /// <summary>
        /// Rereads the trámite before recomputing the stage and refreshing the user control,
        /// because both use the freshly read object; reversing the order would show data from
        /// before the reload.
        /// </summary>
        private void ActualizarTramite()
        {
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
            userTramite1_TramiteCargado(userTramite1, tramiteInmActual);
            userTramite1.ActualilizarEstadoTramite();
        }

        /// <summary>
        /// Returns true at once when no person is loaded. It then checks, in order: the person's
        /// calidad type is not "N", a latest migratory movement exists and is not "N", a carnet
        /// exists (its absence is allowed only for type "T"), and, when there is a carnet, an
        /// annual fee paid for the year of m_fechaActual.
        /// </summary>
        private bool ValidarPersona()
        {
            // ''''''''''''''''''''''''''''''''''''''''
            // '' VALIDACION PARA VISA TRABAJO /TEMP
            // ''''''''''''''''''''''''''''''''''''''''

            if (m_persona != null)
            {
                // CalidadMigratoriaMaestro is indexed by the person's IdCalidad; type "N" is the
                // one the message calls "No Definido".
                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "N")
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria <<No Definido>> no puede realizar este Tramite. " + Environment.NewLine + " Debe acercarse actualizar sus datos ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }

                // Only one movement is requested, so index 0 is the only movement ever checked.
                List<MovMigra> col_Mov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                if (col_Mov.Count > 0)
                {
                    if (Globales.CalidadMigratoriaMaestro[col_Mov[0].IdCalidad].Tipo == "N")
                    {
                        MessageBox.Show("El último movimiento migratorio de la persona fue con calidad Migratoria <<No Definido>>, " + Environment.NewLine + " Regularizar su Movimiento Migratorio antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("La Persona no registra movimientos Migratorios, regularizar en CM para continuar con el tramite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                CarnetExtranjeria oCe = new CarnetExtranjeria();
                // The instance created on the previous line is discarded; null from the service
                // means the person has no carnet.
                oCe = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_persona.IdPersona);
                //Verifica si la persona cuenta con carnet
                if (oCe == null)
                {
                    // A missing carnet fails only when the calidad type is something other than
                    // "T"; with type "T" the method goes on and reaches the final true.
                    if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo != "T")
                    {
                        MessageBox.Show("Beneficario No tiene Carné Activo Valido", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                if (oCe != null)
                {
                    //VERIFICAMOS SI TIENE EL PAGO DE LA TASA DEL AÑO
                    List<PagoTasaAnual> col_Pta = Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(oCe.NumeroCarnet);
                    if (col_Pta != null)
                    {
                        // Every annual-fee record is examined: if any matches the current year
                        // the check passes, otherwise it fails once all records have been read.
                        // A null or empty list falls through to true.
                        foreach (PagoTasaAnual cPta in col_Pta)
                        {
                            // Compares text, with AnoPago against the year of m_fechaActual
                            // converted to a string, so only a value with the same digits and no
                            // extra spaces counts as a match.
                            if (cPta.AnoPago == m_fechaActual.Year.ToString())
                            {
                                return true;
                            }
                        }
                        // A non-empty list with no matching year fails; an empty list skips this
                        // and ends in true.
                        if (col_Pta.Count > 0)
                        {
                            MessageBox.Show("no se ha realizado el Pago de la Tasa Anual", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }

                    }
                }

            }

            // Reached when there is no person, when type "T" has no carnet, or when the fee list
            // is null or empty.
            return true;
        }

        /// <summary>
        /// Runs the same calidad and latest-movement checks as ValidarPersona but has no carnet or
        /// fee checks. It adds a cutoff on the date of the latest movement. validarEtapas calls it
        /// only when regulariza residencia is the sole checked agreement.
        /// </summary>
        private bool ValidarPersona2()
        {
            // ''''''''''''''''''''''''''''''''''''''''
            // '' VALIDACION PARA VISA TRABAJO /TEMP
            // ''''''''''''''''''''''''''''''''''''''''
            DateTime dblFecha;

            if (m_persona != null)
            {
                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "N")
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria <<No Definido>> no puede realizar este Tramite. " + Environment.NewLine + " Debe acercarse actualizar sus datos ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }



                List<MovMigra> col_Mov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                if (col_Mov.Count > 0)
                {
                    // Convert.ToDateTime parses this literal with the current culture's date
                    // format.
                    DateTime dblFechaFin = System.Convert.ToDateTime("31/12/2011");

                    dblFecha = col_Mov[0].FechaControl;

                    // The cutoff is midnight at the start of that day, and FechaControl may
                    // include a time. A movement later on the cutoff day already compares as
                    // greater and is rejected.
                    if (dblFecha > dblFechaFin)
                    {
                        MessageBox.Show("No puede hacer un trámite de Cambio Calidada Migratoria que Regulariza la Residencia del Extranjero, si el último movimiento migratorio de la persona sea mayor al 31/12/2011.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    // Runs after the date check, so a movement that is both late and of type "N"
                    // reports only the date message.
                    if (Globales.CalidadMigratoriaMaestro[col_Mov[0].IdCalidad].Tipo == "N")
                    {
                        MessageBox.Show("El último movimiento migratorio de la persona fue con calidad Migratoria <<No Definido>>, " + Environment.NewLine + " Regularizar su Movimiento Migratorio antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("La Persona no registra movimientos Migratorios, regularizar en CM para continuar con el trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Counts the attached documents of the trámite. With none, it opens the attachments dialog
        /// through the button handler and returns false even if documents are added there; the
        /// caller then reports incomplete requirements.
        /// </summary>
        private bool ValidarRequisitos()
        {
            List<DocumentoAdjunto> oCol = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite.ToString());
            if (oCol.Count == 0)
            {
                cmdDocumentosAdjuntos_Click(cmdDocumentosAdjuntos, new System.EventArgs());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requires a non-blank Interpol number and a parseable date, then limits how far before
        /// the registration date the certificate may be. Any exception goes to
        /// SimException.LanzarError; if that returns normally, the method ends in true.
        /// </summary>
        private bool ValidarInterpol()
        {
            long dblDias;
            // ''' Validación para solo permitir Interpol de hasta 3 meses '''
            try
            {
                if (ctlInterpol.Text.Trim() == "")
                {
                    MessageBox.Show("Ingresar numero de Interpol", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlInterpol.Focus();
                    return false;
                }
                else
                {
                    // 'Validando Fechas de INterpol
                    if (Funciones.IsDateTime(ctlFechaInterpol.Text))
                    {
                        // DateDiff with Month counts month boundaries crossed, not whole months,
                        // and is negative when the certificate is earlier than registration. With
                        // registration in June, a certificate dated in March gives -3.
                        dblDias = DateAndTime.DateDiff(DateInterval.Month, tramiteInmActual.FechaHoraReg, Convert.ToDateTime(ctlFechaInterpol.Text));

                        // Values of -3 or more pass without any day check, and that includes any
                        // certificate dated after registration.
                        if (dblDias < -3)
                        {
                            // More than four boundaries back is always rejected. At exactly four,
                            // the day of the month decides: the date is rejected only when the
                            // registration day is later than the certificate day. With
                            // registration on 15/06, a certificate dated 20/02 passes and one
                            // dated 10/02 is rejected.
                            int _int1 = tramiteInmActual.FechaHoraReg.Day;
                            int _int2 = Convert.ToDateTime(ctlFechaInterpol.Text).Day;

                            if (dblDias < -4 || _int1 > _int2)
                            {
                                MessageBox.Show("La fecha del documento de Interpol " + Environment.NewLine
                                + " excede los meses permitidos.", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                ctlFechaInterpol.Focus();
                                return false;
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
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);

            }
            return true;

        }

        /// <summary>
        /// Rereads tramiteInmActual from the service before any check. Stage ids with no case here
        /// always pass, and each case returns false at its first failed check.
        /// </summary>
        private bool validarEtapas(EtapaTramiteInm Etapa)
        {

            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            switch (Etapa.IdEtapa)
            {
                // Stage id 12 gets the same beneficiary check as the
                // INMIGRACION_ASOCIAR_BENEFICIARIO case below.
                case 12:
                    //'''VALIDACIÓN PARA APROBAR ASOCIAR BENEFICIARIO''''
                    if (m_persona == null)
                    {
                        MessageBox.Show("Para aprobar la Etapa de Asociación de Beneficiario," + Environment.NewLine +
                            " El trámite debe estar asociado a una persona", "Alerta: ", MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                        return false;
                    }

                    break;
                case (int)TramitesEtapaInmigracion.INMIGRACION_ASOCIAR_BENEFICIARIO:
                    //'''VALIDACIÓN PARA APROBAR ASOCIAR BENEFICIARIO''''
                    if (m_persona == null)
                    {
                        MessageBox.Show("Para aprobar la Etapa de Asociación de Beneficiario," + Environment.NewLine +
                            " El trámite debe estar asociado a una persona", "Alerta: ", MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                        return false;
                    }

                    break;
                case (int)TramitesEtapaInmigracion.GENERAR_CAMBIO_CM:
                    //'''VALIDACIÓN PARA APROBAR CAMBIO CM''''

                    if (chkCArg.Checked && chkAMSur.Checked && chkRegResid.Checked ||
                        chkCArg.Checked && chkAMSur.Checked ||
                        chkCArg.Checked && chkRegResid.Checked ||
                        chkAMSur.Checked && chkRegResid.Checked)
                    {
                        MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió" +
                            " el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }

                    // With only regulariza residencia checked, the requested calidad code must be
                    // one of the ten listed codes. A failing code unchecks the box before
                    // returning, so the user must choose again.
                    if (chkRegResid.Checked && !chkCArg.Checked && !chkAMSur.Checked)
                    {
                        if (chkRegResid.Checked && (ctlCodCalmigNueva.Text != "WRA" &&
                                                    ctlCodCalmigNueva.Text != "IPA" &&
                                                    ctlCodCalmigNueva.Text != "FEB" &&
                                                    ctlCodCalmigNueva.Text != "FEC" &&
                                                    ctlCodCalmigNueva.Text != "FED" &&
                                                    ctlCodCalmigNueva.Text != "FEE" &&
                                                    ctlCodCalmigNueva.Text != "FPB" &&
                                                    ctlCodCalmigNueva.Text != "FPC" &&
                                                    ctlCodCalmigNueva.Text != "FPD" &&
                                                    ctlCodCalmigNueva.Text != "FPE"))
                        {
                            MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            chkRegResid.Checked = false;
                            return false;
                        }

                        // The person checks with the movement-date cutoff run only after the code
                        // has been accepted.
                        if (!ValidarPersona2())
                        {
                            return false;
                        }

                    }

                    // An empty new calidad code fails with no message; focus moves to the type
                    // selector instead.
                    if (ctlCodCalmigNueva.Text == "")
                    {
                        cmdTipoCalidad.Focus();
                        return false;
                    }

                    // m_CCM must already hold the registered new calidad, even when the code box
                    // has text.
                    if (m_CCM == null)
                    {
                        MessageBox.Show("Para aprobar El Trámite de Cambio de calidad, " + Environment.NewLine + " Debe registrar la Nueva Calidad Migratoria", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }

                    // ValidarRequisitos may already have opened the attachments dialog before this
                    // message appears.
                    if (!ValidarRequisitos())
                    {
                        MessageBox.Show("Requisitos no se encuentran completos", "Alerta: ", MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                        return false;
                    }


                    // col_Informe is the value CargarDatosAdicionales last loaded; a null document
                    // or an empty number blocks approval.
                    if ((col_Informe == null) || (col_Informe.NumeroDoc == ""))
                    {
                        MessageBox.Show("Para aprobar la Etapa de INTERPOL," + Environment.NewLine +
                            " debe de haber registrado el Informe", "Alerta: ",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        cmdInforme.Focus();
                        return false;
                    }
                    break;
                case (int)TramitesEtapaInmigracion.APROBAR_RESOLUCION:
                    // Fails only when the number is empty and the date box still shows its empty
                    // mask; either one filled is enough to pass.
                    if (ctlRD.Text == "" && ctlFechaNumResDir.Text.Equals("  /  /"))
                    {
                        MessageBox.Show("Para aprobar la Etapa de Aprobacion de Resolución , " + Environment.NewLine + " Debe registrar Nro y Fecha de Resolución", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }

                    break;

                // Repeats the regulariza residencia code and person checks from GENERAR_CAMBIO_CM,
                // then applies the same resolution check as APROBAR_RESOLUCION.
                case (int)TramitesEtapaInmigracion.TRASLADAR_COFIDES:
                    //Validar requisitos solo d el Cambio de calidad si es por Regulariza residencia.
                    if (chkRegResid.Checked && !chkCArg.Checked && !chkAMSur.Checked)
                    {
                        if (chkRegResid.Checked && (ctlCodCalmigNueva.Text != "WRA" &&
                                                    ctlCodCalmigNueva.Text != "IPA" &&
                                                    ctlCodCalmigNueva.Text != "FEB" &&
                                                    ctlCodCalmigNueva.Text != "FEC" &&
                                                    ctlCodCalmigNueva.Text != "FED" &&
                                                    ctlCodCalmigNueva.Text != "FEE" &&
                                                    ctlCodCalmigNueva.Text != "FPB" &&
                                                    ctlCodCalmigNueva.Text != "FPC" &&
                                                    ctlCodCalmigNueva.Text != "FPD" &&
                                                    ctlCodCalmigNueva.Text != "FPE"))
                        {
                            MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            chkRegResid.Checked = false;
                            return false;
                        }

                        if (!ValidarPersona2())
                        {
                            return false;
                        }

                    }

                    if (ctlRD.Text == "" && ctlFechaNumResDir.Text.Equals("  /  /"))
                    {
                        MessageBox.Show("Para aprobar la Etapa de Aprobacion de Resolución , " + Environment.NewLine + " Debe registrar Nro y Fecha de Resolución", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    break;
            }



            return true;
        }

        /// <summary>
        /// valor selects the unit, with "D" for days, "M" for months and "A" for years, and the
        /// amount in ctlTiempoVisa is added to the approval date. An empty duration, either
        /// empty-mask form of the approval date, or any other unit yields an empty string. With "M"
        /// and 1, an approval on the 31st lands on the 30th of a 30-day month, since AddMonths
        /// clamps to the month's last day.
        /// </summary>
        private string ObtenerFechaVencVisa(string valor)
        {
            if (ctlTiempoVisa.Text == "")
                return "";
            if (ctlFechaApro.Text == "__/__/____")
                return "";
            if (ctlFechaApro.Text == "  /  /")
                return "";
            try
            {
                switch (valor)
                {
                    case "D":
                        // Days are parsed as double and may be fractional, but the trailing Date
                        // drops the time, so 1.5 days moves the date forward by one day.
                        return Convert.ToDateTime(ctlFechaApro.Text).Date.AddDays(Convert.ToDouble(ctlTiempoVisa.Text)).Date.ToShortDateString();

                    case "M":
                        // Months and years must be whole numbers; text such as "1.5" throws and is
                        // handled by the catch below.
                        return Convert.ToDateTime(ctlFechaApro.Text).Date.AddMonths(Convert.ToInt32(ctlTiempoVisa.Text)).Date.ToShortDateString();

                    case "A":
                        return Convert.ToDateTime(ctlFechaApro.Text).Date.AddYears(Convert.ToInt32(ctlTiempoVisa.Text)).Date.ToShortDateString();

                    default:
                        return "";
                }
            }
            catch (Exception e)
            {
                // Any parse or range error is passed to LanzarError; if it returns, the caller
                // receives an empty string.
                SimException.LanzarError(e);
                return "";
            }

        }

        /// <summary>
        /// Enables or disables the calidad group and the document group together.
        /// </summary>
        private void ActivarControles(bool estado)
        {
            grupoCCM.Enabled = estado;
            grupoDocumento.Enabled = estado;
        }

        /// <summary>
        /// Fomulario Habilitar
        /// </summary>
        /// <param name="estado"></param>
        private void Habiliar(bool estado)
        {
            cmdEntidad.Enabled = estado;
            cmdQuitarEntidad.Enabled = estado;
            ctlCodEntidad.Enabled = estado;
            ctlEntidad.Enabled = estado;
            cmdFichaEntidad.Enabled = estado;

        }

        /// <summary>
        /// Looks for a resolution document under three types in a fixed order and validates only
        /// the first one found; later types are not read once one exists. Returns true only when
        /// that document has a non-blank number and a FechaEnvio. Returns false with no message
        /// when none of the three types exists.
        /// </summary>
        private bool ValidarRegistroRD()
        {
            bool retorno = false;


            DocumentoOficial documentoOficial = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"].ToString());

            if (documentoOficial != null)
            {
                // A null number and a blank number give the same message.
                if (documentoOficial.NumeroDoc == null)
                {
                    MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return retorno;
                }

                if (documentoOficial.NumeroDoc != null)
                {
                    if (documentoOficial.NumeroDoc.Trim() == "")
                    {
                        MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return retorno;
                    }
                }

                if (documentoOficial.FechaEnvio == null)
                {
                    MessageBox.Show("Ingrese la fecha de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return retorno;
                }

                // Reached only after every check above has passed, so it always sets retorno to
                // true.
                if (documentoOficial.NumeroDoc != null)
                {
                    if (documentoOficial.NumeroDoc.Trim() != "")
                    {
                        if (documentoOficial.FechaEnvio != null)
                        {
                            retorno = true;
                        }
                    }
                }

            }

            else
            {
                // Second type, read only when the first is absent; it goes through the same checks
                // in the same order.
                documentoOficial = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"].ToString());

                if (documentoOficial != null)
                {
                    if (documentoOficial.NumeroDoc == null)
                    {
                        MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return retorno;
                    }

                    if (documentoOficial.NumeroDoc != null)
                    {
                        if (documentoOficial.NumeroDoc.Trim() == "")
                        {
                            MessageBox.Show("Ingrese los datos de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return retorno;
                        }
                    }

                    if (documentoOficial.FechaEnvio == null)
                    {
                        MessageBox.Show("Ingrese la fecha de la Resolución Directoral.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return retorno;
                    }

                    if (documentoOficial.NumeroDoc != null)
                    {
                        if (documentoOficial.NumeroDoc.Trim() != "")
                        {
                            if (documentoOficial.FechaEnvio != null)
                            {
                                retorno = true;
                            }
                        }
                    }
                }
                else
                {
                    // Third and last type; its messages name the Gerencia resolution instead.
                    documentoOficial = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"].ToString());

                    if (documentoOficial != null)
                    {
                        if (documentoOficial.NumeroDoc == null)
                        {
                            MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return retorno;
                        }

                        if (documentoOficial.NumeroDoc != null)
                        {
                            if (documentoOficial.NumeroDoc.Trim() == "")
                            {
                                MessageBox.Show("Ingrese los datos de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return retorno;
                            }
                        }

                        if (documentoOficial.FechaEnvio == null)
                        {
                            MessageBox.Show("Ingrese la fecha de la Resolución de Gerencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return retorno;
                        }

                        if (documentoOficial.NumeroDoc != null)
                        {
                            if (documentoOficial.NumeroDoc.Trim() != "")
                            {
                                if (documentoOficial.FechaEnvio != null)
                                {
                                    retorno = true;
                                }
                            }
                        }
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// True exactly when the service reports the person's nationality country as covered by the
        /// agreement.
        /// </summary>
        private bool ValidaPersonaMSUR(Persona objPer)
        {

            bool retorno = false;

            bool blnMSur = Globales.ServicioRemoto.ExistePaisAcuerdoMSur(objPer.IdPaisNacionalidad);

            if (blnMSur)
            {
                retorno = true;
            }

            return retorno;
        }

        #endregion operacion de los botones del formulario

        #region Eventos Valiadting

        private void userTramite1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts only when the trámite has an organization and the code box is not empty. It
        /// detaches that organization from the trámite, clears the person's organization with the
        /// given reason text, then empties both boxes.
        /// </summary>
        private void cmdQuitarEntidad_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual.IdOrganizacion != null && ctlCodEntidad.Text != "")
            {
                Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(Convert.ToInt32(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);
                Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, null, "CAMBIO CAL. MIGRATORIA");
                ctlCodEntidad.Text = "";
                ctlEntidad.Text = "";
                MessageBox.Show("La Organización ha sido removida del trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Moves focus to the trámite control; e is never set to cancel, so validation always
        /// succeeds.
        /// </summary>
        private void ctlNotificar_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            userTramite1.Focus();
        }

        /// <summary>
        /// Entering the group with no calidad description sends focus to the type selector, so a
        /// type is chosen first.
        /// </summary>
        private void cCCMN_Enter(object sender, EventArgs e)
        {
            if (ctlDescTipoCal.Text == "")
            {
                cmdTipoCalidad.Focus();
            }
        }

        #endregion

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
        /// Nothing happens without a current calidad code; otherwise it opens the appeal form
        /// modally for this trámite.
        /// </summary>
        private void btnApelarCCM_Click(object sender, EventArgs e)
        {
            if (ctlCodCalmigActual.Text == "")
            {
                return;
            }

            FrmApelacionTramite frm = new FrmApelacionTramite(tramiteInmActual.NumeroTramite, 1);
            frm.ShowDialog();
        }


        /// <summary>
        /// Checking regulariza residencia clears the other two boxes. Their handlers act only on
        /// checked, so clearing them does not chain back.
        /// </summary>
        private void chkRegResid_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRegResid.Checked)
            {
                chkCArg.Checked = false;
                chkAMSur.Checked = false;
            }

        }

        /// <summary>
        /// Clears the other two agreement boxes when checked.
        /// </summary>
        private void chkAMSur_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAMSur.Checked)
            {
                chkRegResid.Checked = false;
                chkCArg.Checked = false;
                // For the INMIGRANTE calidad, the duration and date controls are disabled;
                // unchecking the box does not enable them again here.
                if (ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                {
                    label7.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    label3.Enabled = false;
                    ctlFecha.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same behaviour as the agreement handler above, for the other agreement box.
        /// </summary>
        private void chkCArg_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCArg.Checked)
            {
                chkRegResid.Checked = false;
                chkAMSur.Checked = false;
                if (ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                {
                    label7.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    label3.Enabled = false;
                    ctlFecha.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Reloads the trámite, then opens the contracts form only if VerificaPermisoUsuario grants
        /// EDITAR_FC_MTPE to the current operator.
        /// </summary>
        private void btnCovMT_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null) return;
            ActualizarTramite();

            // Tested again because ActualizarTramite replaces tramiteInmActual with the service
            // result.
            if (tramiteInmActual != null)
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_FC_MTPE", true, true))
                {
                    FrmContratosMTPE frm;

                    // Guid.Empty means no person is linked, so the form opens without one;
                    // otherwise it opens for that person.
                    if (tramiteInmActual.IdPersona == Guid.Empty)
                    {
                        frm = new FrmContratosMTPE();
                        frm.ShowDialog();
                    }
                    else
                    {
                        frm = new FrmContratosMTPE(tramiteInmActual.IdPersona);
                        frm.ShowDialog();
                    }
                }
            }
        }

    }
}
