/*
 * Fills and checks the permit form for one procedure against data read through
 * Globales.ServicioRemoto and the lookup tables in Globales. MostrarCalSolicitadaActualizada and
 * CargarDatosAdicionales write the current and requested migratory quality, notification, report,
 * resolution and extra data into the form's controls and into the fields m_notificacion,
 * col_Informe, m_DocumentoResolucion and m_organizacion. validarEtapas then reads those controls
 * and fields back to decide whether a stage may be approved, and delegates part of the work to
 * ValidarPersona2, ValidarRequisitos and other form helpers. The validation methods show a message
 * box on each failed rule and return false, so the caller gets a single yes or no. Because the
 * stage checks rely on what the loaders put into controls such as ctlRD, ctlInterpol and
 * ctlCodCalmigNueva, those loaders must run before a stage is approved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using DateInterval = Microsoft.VisualBasic.DateInterval;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
 public partial class FrmPermTempPermVen : System.Windows.Forms.Form
 {
        /// <summary>
        /// Shows two qualities: the person's current one, taken from m_persona, and the requested
        /// one, taken from the reviewer record stored for sNumeroTramite. When m_persona is null
        /// the current-quality controls keep whatever they held before. When the procedure has no
        /// reviewer record, nothing on the requested side changes.
        /// </summary>
        private void MostrarCalSolicitadaActualizada(string sNumeroTramite)
        {
            int iCantExpRev = 0;
            ExpedienteRevisor aRevisor;

            if ((m_persona) != null)
            {
                ctlCodCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla;
                ctlDesCalmigActual.Text = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Descripcion.ToString();
                ctlCodCalmigActual.Tag = (object)m_persona.IdCalidad;
                switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo)
                {
                    case "T":
                        ctlDesTipoCalActual.Text = "TEMPORAL";
                        break;
                    case "R":
                        ctlDesTipoCalActual.Text = "RESIDENTE";
                        break;
                    case "I":
                        ctlDesTipoCalActual.Text = "INMIGRANTE";
                        break;
                    case "N":
                        ctlDesTipoCalActual.Text = "NO DEFINIDO";
                        break;
                }
            }

            // The reviewer record is read only when this count is positive. With a count of zero,
            // the requested-quality controls are left untouched.
            iCantExpRev = Globales.ServicioRemoto.ExisteExpedienteRevisor(sNumeroTramite);

            if (iCantExpRev > 0)
            {
                aRevisor = new ExpedienteRevisor();
                aRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(sNumeroTramite);

                if (m_CCM == null)
                {
                    switch (Globales.CalidadMigratoriaMaestro[aRevisor.nIdCalidad].Tipo)
                    {
                        case "T":
                            this.ctlDescTipoCal.Text = "TEMPORAL";
                            cmdTipoCalidad.SelectedIndex = 3;
                            this.label3.Text = "AÑO";
                            this.ctlTiempoVisa.Text = "1";
                            break;

                        case "R":
                            ctlDescTipoCal.Text = "RESIDENTE";
                            cmdTipoCalidad.SelectedIndex = 3;
                            this.label3.Text = "AÑO";
                            this.ctlTiempoVisa.Text = "1";
                            break;

                        case "I":
                            ctlDescTipoCal.Text = "INMIGRANTE";
                            cmdTipoCalidad.SelectedIndex = 3;
                            this.label3.Text = "";
                            break;

                        case "N":
                            this.ctlDescTipoCal.Text = "NO DEFINIDO";
                            cmdTipoCalidad.SelectedIndex = 3;
                            this.label3.Text = "AÑO";
                            this.ctlTiempoVisa.Text = "1";
                            break;
                    }
                }
                // This test reads the control's text, not the type letter. It therefore also hides
                // the three agreement checkboxes when m_CCM was already set and the text came from
                // an earlier call.
                if (ctlDescTipoCal.Text.Trim() == "RESIDENTE")
                {
                    chkCArg.Visible = false;
                    chkAMSur.Visible = false;
                    chkRegResid.Visible = false;

                }

                // The code is written before the id check. When the id is rejected,
                // ctlCodCalmigNueva shows the code, but its Tag and ctlCalMigNueva are not
                // updated.
                ctlCodCalmigNueva.Text = Globales.CalidadMigratoriaMaestro[aRevisor.nIdCalidad].Sigla;
                // Any requested quality id other than 287 shows the regenerate message and leaves
                // the method, so the RENTISTA handling below is skipped.
                if (aRevisor.nIdCalidad != 287)
                {

                    System.Windows.Forms.MessageBox.Show("VOLVER A GENERAR TRÁMITE, La calidad migratoria solicitada no es de PTP Venezolano", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                // The id goes into Tag as a boxed int. The code shown here only ever reads
                // ctlCodCalmigNueva.Text, not this Tag.
                ctlCodCalmigNueva.Tag = (object)aRevisor.nIdCalidad;
                ctlCalMigNueva.Text = aRevisor.CalidadMigratoria;
                // The match needs the exact uppercase description after trimming. When it matches,
                // the date, time and period controls are hidden and the time text is cleared.
                if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                {
                    this.label7.Visible = false;
                    this.ctlFecha.Visible = false;
                    this.ctlTiempoVisa.Visible = false;
                    this.label3.Text = "";
                    this.label3.Visible = false;
                    this.ctlTiempoVisa.Text = "";
                }
            }
        }

        /// <summary>
        /// Only the PER_TEM_PER_VEN procedure type has a case. Any other TipoTra value returns
        /// without touching the form or the document fields.
        /// </summary>
        private void CargarDatosAdicionales(int TipoTra)
        {
            switch (TipoTra)
            {
                case (int)TipoTramiteIMN.PER_TEM_PER_VEN:

                    // A null exit-document number or date becomes an empty string, so the Interpol
                    // controls always get text.
                    ctlInterpol.Text = tramiteInmActual.NroDocSalida == null ? "" : tramiteInmActual.NroDocSalida;
                    ctlFechaInterpol.Text = tramiteInmActual.FechaDocSalida == null ? "" : tramiteInmActual.FechaDocSalida.ToString();

                    // The organization is read only when IdOrganizacion has a value.
                    // m_organizacion keeps its earlier value otherwise.
                    if (tramiteInmActual.IdOrganizacion != null)
                    {
                        ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                        m_organizacion = Globales.ServicioRemoto.OrganizacionLeer((int)tramiteInmActual.IdOrganizacion);
                        ctlEntidad.Text = m_organizacion.Nombre;
                    }

                    // When there are several notifications, the last item in the returned list is
                    // the one shown.
                    colNotificacion = Globales.ServicioRemoto.NotificacionListarPorNroTramite(tramiteInmActual.NumeroTramite);
                    int intFila;
                    if (colNotificacion.Count != 0)
                    {
                        // The conversion round trip only reproduces Count. With 3 notifications,
                        // intFila is 3 and index 2, the last element, is read.
                        intFila = Convert.ToInt32(colNotificacion.Count.ToString());
                        m_notificacion = colNotificacion[intFila - 1];
                        ctlNroNotif.Text = m_notificacion.NumeroNot.ToString();
                        ctlFechaNotif.Text = m_notificacion.FechaHoraEmision.ToShortDateString();
                    }

                    // The report is looked up with up to three document-type parameters in a fixed
                    // order, and the first non-null result wins. The next type is tried only when
                    // the previous lookup returned null. If all three return null, col_Informe
                    // stays null and the report controls are not written, which later makes stage
                    // 13 fail its report check.
                    col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);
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


                    //Resolución
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]); //Resolución directoral
                    // This is the same first-match fallback for the resolution, over six
                    // document-type parameters in order. Because it stops at the first hit, a
                    // procedure with both a directoral resolution and a temporary one shows the
                    // directoral one.
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]); //Resolución directoral Informados
                    }
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]); //Resolución Directoral de Gerencia
                    }
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
                    }
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                    }
                    if (m_DocumentoResolucion == null)
                    {
                        m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
                    }
                    if (m_DocumentoResolucion != null)
                    {
                        ctlRD.Text = m_DocumentoResolucion.NumeroDoc;
                        // Only a resolution found under ID_DOC_RESOLTEMPO_PTP gets the short
                        // label. The five other resolution types get the other label.
                        if (m_DocumentoResolucion.IdDocumento == Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"])
                        {
                            label24.Text = "Nº R.:";
                        }
                        else
                        {
                            label24.Text = "Nº R.G.:";
                        }
                        // When the send date is null, ctlFechaNumResDir keeps its previous text,
                        // which may be the empty mask. Stage approval later tests for that mask.
                        if (m_DocumentoResolucion.FechaEnvio != null)
                        {
                            ctlFechaNumResDir.Text = Convert.ToDateTime(m_DocumentoResolucion.FechaEnvio).ToShortDateString();
                        }
                    }



                    // When the extra data comes back null, the interdict checkbox, the family-link
                    // text and the representative fields keep their earlier values.
                    PermTempPermaResol aDatosAdic = new PermTempPermaResol();
                    aDatosAdic = Globales.ServicioRemoto.LeerPermTempPerma(tramiteInmActual.NumeroTramite);
                    if (aDatosAdic != null)
                    {
                        chkInterdicto.Checked = aDatosAdic.bInterdicto;
                        if ((aDatosAdic.sVincFamiliar != null))
                        {
                            txtVinculoFam.Text = aDatosAdic.sVincFamiliar;
                        }
                        // The representative id is kept in the Tag and then read back through
                        // ToString into a Guid. The stored value must therefore have a form the
                        // Guid string constructor accepts, or new Guid throws.
                        if ((aDatosAdic.nIdRepresentLeg != null))
                        {
                            txtRepLegId.Tag = aDatosAdic.nIdRepresentLeg;
                            Agregado aAgregado;
                            aAgregado = Globales.ServicioRemoto.AgregadoLeer(new Guid(txtRepLegId.Tag.ToString()));
                            txtRepLegal.Text = aAgregado.NombreRazon;
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Reloads the procedure from the service and refreshes everything derived from it.
        /// </summary>
        private void ActualizarTramite()
        {
            // The re-read has to come first. The current stage and the user control's loaded
            // handler both take the newly read tramiteInmActual, and would work on stale data if
            // the calls ran in another order.
            this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
            this.m_etapaActual = this.userEtapas1.EtapaActual(this.tramiteInmActual);
            this.userTramite1_TramiteCargado(this.userTramite1, this.tramiteInmActual);
            this.userTramite1.ActualilizarEstadoTramite();
        }

        /// <summary>
        /// Runs the general checks on the beneficiary. The person must not have quality type N,
        /// must have a last migratory movement whose quality is not N, and must hold a foreigner's
        /// card unless their quality is temporary. The card's annual fee must also be paid for the
        /// current year. With m_persona null every check is skipped and the method returns true.
        /// </summary>
        private bool ValidarPersona()
        {
            if ((m_persona) != null)
            {
                // The type checked is that of the person's own quality. The movement check below
                // tests the quality recorded on the movement instead.
                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "N")
                {
                    System.Windows.Forms.MessageBox.Show("Extranjero con Tipo de Calidad Migratoria <<No Definido>> no puede realizar este Tramite. \r\n Debe acercarse actualizar sus datos ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }

                // With the second argument 1 the list holds at most one movement, so index 0 is
                // the last movement. An empty list fails the check.
                List<MovMigra> unaListaMov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                if (unaListaMov.Count > 0)
                {
                    DateTime dtFechaControl = unaListaMov[0].FechaControl;
                    if (Globales.CalidadMigratoriaMaestro[unaListaMov[0].IdCalidad].Tipo == "N")
                    {
                        System.Windows.Forms.MessageBox.Show("El último movimiento migratorio de la persona fue con calidad Migratoria <<No Definido>>, \r\n Regularizar su Movimiento Migratorio antes de continuar", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("La Persona no registra movimientos Migratorios, regularizar en CM para continuar con el tramite", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }
                Visa aVisa = new Visa();
                CarnetExtranjeria aCE = new CarnetExtranjeria();
                aCE = Globales.ServicioRemoto.CarnetExtranjeriaLeer(m_persona.IdPersona);
                // A missing card fails only for non-temporary qualities. A temporary-quality
                // person without a card skips the fee check and passes.
                if (aCE == null && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo != "T")
                {
                    System.Windows.Forms.MessageBox.Show("Beneficario No tiene Carné Activo Valido", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
                if (aCE != null)
                {
                    List<PagoTasaAnual> listaPTT = Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(aCE.NumeroCarnet);
                    // The fee year is compared as a string with m_fechaActual's year, so AnoPago
                    // must hold exactly the four-digit year text to match.
                    if (listaPTT != null)
                    {
                        // Every payment in the list is looked at. If any year is the current year
                        // the check passes, otherwise it fails once all entries have been read.
                        // An empty or null list passes.
                        foreach (PagoTasaAnual apt in listaPTT)
                        {
                            if (apt.AnoPago == m_fechaActual.Year.ToString())
                            {
                                return true;
                            }
                        }
                        // This line is reached only when no payment matched the current year. A
                        // non-empty list therefore means the fee is missing, while an empty list
                        // falls through to true.
                        if (listaPTT.Count > 0)
                        {
                            System.Windows.Forms.MessageBox.Show("no se ha realizado el Pago de la Tasa Anual", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks used for the residence-regularization path. They repeat the N-quality and
        /// movement checks of ValidarPersona and add a cutoff on the last movement's control date.
        /// The card and annual-fee checks are not part of this method. A null m_persona passes.
        /// </summary>
        private bool ValidarPersona2()
        {
            if ((m_persona) != null)
            {
                if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo == "N")
                {
                    System.Windows.Forms.MessageBox.Show("Extranjero con Tipo de Calidad Migratoria <<No Definido>> no puede realizar este Tramite. \r\n Debe acercarse actualizar sus datos ", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }

                List<MovMigra> unaListaMov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_persona.IdPersona, 1);
                if (unaListaMov.Count > 0)
                {
                    DateTime startDate = Convert.ToDateTime("01/01/1994");
                    DateTime endDate = Convert.ToDateTime("31/12/2011"); ;
                    DateTime dtFechaControl = unaListaMov[0].FechaControl;

                    // The comparison is strict. A movement on the cutoff date itself passes, and
                    // any later control date fails before the quality of that movement is looked
                    // at.
                    if (dtFechaControl > endDate)
                    {

                        System.Windows.Forms.MessageBox.Show("No puede hacer un trámite de Cambio Calidada Migratoria que Regulariza la Residencia del Extranjero, si el último movimiento migratorio de la persona sea mayor al 31/12/2011.", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return false;
                    }

                    // A movement that passes the date cutoff can still fail here if its quality
                    // type is N.
                    if (Globales.CalidadMigratoriaMaestro[unaListaMov[0].IdCalidad].Tipo == "N")
                    {
                        System.Windows.Forms.MessageBox.Show("El último movimiento migratorio de la persona fue con calidad Migratoria <<No Definido>>, \r\n Regularizar su Movimiento Migratorio antes de continuar", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("La Persona no registra movimientos Migratorios, regularizar en CM para continuar con el trámite", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Passes when the procedure has at least one attached document. With none, it opens the
        /// attachments dialog through the button's click handler and returns false, so the caller
        /// shows its own message after the dialog closes.
        /// </summary>
        private bool ValidarRequisitos()
        {
            List<DocumentoAdjunto> docAdj;
            docAdj = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(tramiteInmActual.NumeroTramite.ToString());
            // The list is used without a null check, so the method depends on the service
            // returning an empty list rather than null.
            if (docAdj.Count == 0)
            {
                cmdDocumentosAdjuntos_Click(cmdDocumentosAdjuntos, new EventArgs());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the Interpol number and date typed on the form. A blank number or an unparseable
        /// date fails. Any other age rule depends on the dependency and procedure type, as
        /// described below.
        /// </summary>
        private bool ValidarInterpol()
        {
            try
            {
                if (ctlInterpol.Text.Trim() == "")
                {
                    MessageBox.Show("Ingresar numero de Interpol", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlInterpol.Focus();
                    return false;
                }
                else
                {
                    // The date is first tested with Funciones.IsDateTime so that the later
                    // Convert.ToDateTime calls on the same text only see accepted values.
                    if (Funciones.IsDateTime(ctlFechaInterpol.Text))
                    {
                        Int64 intDiasTranscurridos;
                        // Despite the variable name, the value counts months. The VisualBasic
                        // DateDiff with DateInterval.Month counts month boundaries crossed and
                        // ignores the day. For example, a check dated on the 28th of one month and
                        // a current date on the 2nd of the next month gives 1.
                        intDiasTranscurridos = DateAndTime.DateDiff(DateInterval.Month, Globales.ServicioRemoto.FechaActual(), Convert.ToDateTime(ctlFechaInterpol.Text));
                        // The service date comes first, so an earlier Interpol date gives a
                        // negative count. Taking the absolute value treats past and future dates
                        // alike.
                        if (intDiasTranscurridos < 0)
                        {
                            intDiasTranscurridos = intDiasTranscurridos * -1;
                        }
                        // For these dependencies, and for other procedure types, the month-count
                        // branches are empty, so only a missing number or an invalid date fails.
                        if (tramiteInmActual.IdDependencia.Trim() == "25" || tramiteInmActual.IdDependencia.Trim() == "90" || tramiteInmActual.IdDependencia.Trim() == "101" || tramiteInmActual.IdDependencia.Trim() == "102")
                        {
                            if (intDiasTranscurridos >= 3)
                            {
                            }
                        }
                        else
                        {
                            if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                            {
                                // For types 58 and 92 a check more than 6 calendar months old
                                // fails. At exactly 6 months it fails only when today's day of the
                                // month is greater than the check's day.
                                if (intDiasTranscurridos >= 6)
                                {
                                    int intMeActual = Globales.ServicioRemoto.FechaActual().Day;
                                    int intMeFicha = Convert.ToDateTime(ctlFechaInterpol.Text).Day;
                                    if (intDiasTranscurridos > 6 || intMeActual > intMeFicha)
                                    {
                                        MessageBox.Show("La fecha del documento de Interpol excede los meses permitidos.", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        ctlFechaInterpol.Focus();
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                if (intDiasTranscurridos >= 3)
                                {
                                }
                            }
                        }

                    }
                    else
                    {
                        MessageBox.Show("Ingresar Fecha Interpol", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ctlFechaInterpol.Focus();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Interfaz.Comun.SimException.LanzarError(ex);
            }
            return true;
        }

        /// <summary>
        /// Decides whether the given stage of the procedure may be approved. It returns true for
        /// any stage id without a rule here. Every failing rule shows a message, and some also move
        /// focus or uncheck chkRegResid.
        /// </summary>
        private bool validarEtapas(EtapaTramiteInm Etapa)
        {
            bool etapaValida;
            // The procedure is re-read before the checks. In the stage 23 branch, the person's age
            // is measured against the date that TramiteLeer returns for this procedure number.
            this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
            int idEtapa = Etapa.IdEtapa;
            // Stage ids are split three ways: above 23, exactly 2, and everything else. Among the
            // ids above 23, only 24 has checks.
            if (idEtapa > 23)
            {
                if (idEtapa != 24)
                {
                    return true;
                }
                // The regularization rules apply only when chkRegResid is the one checked box
                // among the three. For example, chkRegResid together with chkCArg skips them.
                if (this.chkRegResid.Checked && !this.chkCArg.Checked && !this.chkAMSur.Checked)
                {
                    // The requested quality code must be one of the ten listed codes. Any other
                    // code unchecks chkRegResid before returning false, so the next attempt skips
                    // this block unless the box is checked again.
                    if (this.chkRegResid.Checked && this.ctlCodCalmigNueva.Text != "WRA" && this.ctlCodCalmigNueva.Text != "IPA" && this.ctlCodCalmigNueva.Text != "FEB" && this.ctlCodCalmigNueva.Text != "FEC" &&
                        this.ctlCodCalmigNueva.Text != "FED" && this.ctlCodCalmigNueva.Text != "FEE" && this.ctlCodCalmigNueva.Text != "FPB" && this.ctlCodCalmigNueva.Text != "FPC" && this.ctlCodCalmigNueva.Text != "FPD" && this.ctlCodCalmigNueva.Text != "FPE")
                    {
                        MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.chkRegResid.Checked = false;
                        return false;
                    }
                    if (!this.ValidarPersona2())
                    {
                        return false;
                    }
                }
                // This test fails only when both the number is empty and the date control still
                // shows its empty mask "  /  /". A number without a date, or a date without a
                // number, passes.
                if (this.ctlRD.Text == "" && this.ctlFechaNumResDir.Text.Equals("  /  /"))
                {
                    MessageBox.Show("Para aprobar la Etapa de Aprobacion de Resolución , \r\n Debe registrar Nro y Fecha de Resolución", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    etapaValida = false;
                }
                else
                {
                    etapaValida = true;
                }
            }
            else if (idEtapa != 2)
            {
                // Stage 2 is handled in the final else branch below. This switch covers stages 12,
                // 13 and 23, and any other id returns true.
                switch (idEtapa)
                {
                    // Stage 12 only needs a person linked to the procedure.
                    case 12:
                        if ((this.m_persona) != null)
                        {
                            etapaValida = true;
                            break;
                        }
                        else
                        {
                            MessageBox.Show("Para aprobar la Etapa de Asociación de Beneficiario,\r\n El trámite debe estar asociado a una persona", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            etapaValida = false;
                            break;
                        }
                    case 13:
                        // The four clauses together reject any pair of the three boxes. No box
                        // checked, or exactly one, gets past this test.
                        if ((this.chkCArg.Checked && this.chkAMSur.Checked && this.chkRegResid.Checked) || (this.chkCArg.Checked && this.chkAMSur.Checked) || (this.chkCArg.Checked && this.chkRegResid.Checked) || (this.chkAMSur.Checked && this.chkRegResid.Checked))
                        {
                            MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        // This repeats the stage 24 regularization rules, including the ten-code
                        // list and ValidarPersona2.
                        if (this.chkRegResid.Checked && !this.chkCArg.Checked && !this.chkAMSur.Checked)
                        {
                            if (this.chkRegResid.Checked && this.ctlCodCalmigNueva.Text != "WRA" && this.ctlCodCalmigNueva.Text != "IPA" && this.ctlCodCalmigNueva.Text != "FEB" && this.ctlCodCalmigNueva.Text != "FEC" &&
                                this.ctlCodCalmigNueva.Text != "FED" && this.ctlCodCalmigNueva.Text != "FEE" && this.ctlCodCalmigNueva.Text != "FPB" && this.ctlCodCalmigNueva.Text != "FPC" && this.ctlCodCalmigNueva.Text != "FPD" && this.ctlCodCalmigNueva.Text != "FPE")
                            {
                                MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.chkRegResid.Checked = false;
                                return false;
                            }
                            if (!this.ValidarPersona2())
                            {
                                return false;
                            }
                        }
                        // An empty requested code only moves focus to cmdTipoCalidad. It shows no
                        // message and returns false.
                        if ((this.ctlCodCalmigNueva.Text == ""))
                        {
                            this.cmdTipoCalidad.Focus();
                            etapaValida = false;
                        }
                        else
                        {
                            // m_CCM must be set to approve. After that, the attachments and the
                            // Interpol report are checked in that order, and the first failure
                            // returns.
                            if ((m_CCM == null))
                            {
                                MessageBox.Show("Para aprobar El Trámite de Cambio de calidad, \r\n Debe registrar la Nueva Calidad Migratoria", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                etapaValida = false;
                            }
                            else
                            {
                                if (!ValidarRequisitos())
                                {
                                    MessageBox.Show("Requisitos no se encuentran completos", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                                // col_Informe is the field filled by CargarDatosAdicionales. If
                                // that method never found a report, the field is null and this
                                // stage cannot be approved.
                                if (col_Informe == null || col_Informe.NumeroDoc == "")
                                {
                                    MessageBox.Show("Para aprobar la Etapa de INTERPOL,\r\n debe de haber registrado el Informe", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    cmdInforme.Focus();
                                    return false;
                                }
                                return true;
                            }
                        }
                        break;
                    // Stage 23 applies different requirements by the beneficiary's age on the
                    // procedure date.
                    case 23:
                        Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, true);
                        Globales.ServicioRemoto.TramiteLeer(this.tramiteInmActual.NumeroTramite);
                        // The age is computed from m_persona.FechaNacimiento without a null check
                        // on m_persona, so this stage expects a person to be linked already.
                        int edad = Funciones.CalcularEdad(m_persona.FechaNacimiento, Globales.ServicioRemoto.TramiteLeer(this.tramiteInmActual.NumeroTramite).FechaHora.Date);
                        // A minor only needs the resolution. The number-and-mask test has the same
                        // meaning as in stage 24.
                        if (edad < 18)
                        {
                            if (this.ctlRD.Text == "" && this.ctlFechaNumResDir.Text.Equals("  /  /"))
                            {
                                MessageBox.Show("Para aprobar la Etapa de Aprobacion de Resolución , \r\n Debe registrar Nro y Fecha de Resolución", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                etapaValida = false;
                            }
                            else
                            {
                                etapaValida = true;
                            }
                        }
                        else
                        {
                            // For adults the Interpol check is stricter than the resolution check.
                            // It fails when either the number is empty or the date is still the
                            // empty mask.
                            if (this.ctlInterpol.Text == "" || this.ctlFechaInterpol.Text.Equals("  /  /"))
                            {
                                MessageBox.Show("Para aprobar la Etapa , \r\n Debe registrar Nro y Fecha de Ficha Interpol", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                etapaValida = false;
                            }
                            else
                            {
                                if ((this.ctlRD.Text == "" && this.ctlFechaNumResDir.Text.Equals("  /  /")))
                                {
                                    MessageBox.Show("Para aprobar la Etapa de Aprobacion de Resolución , \r\n Debe registrar Nro y Fecha de Resolución", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    etapaValida = false;
                                }
                                else
                                {
                                    // The Interpol record is looked up only while cmdFicha is
                                    // enabled. Only the first record returned is inspected.
                                    if (this.cmdFicha.Enabled)
                                    {
                                        List<FichaInterpol> listaFI;
                                        listaFI = Globales.ServicioRemoto.FichaInterpolPorTramite(tramiteInmActual.NumeroTramite, 92, tramiteInmActual.IdPersona);
                                        if (listaFI != null)
                                        {
                                            if (listaFI.Count > 0)
                                            {
                                                // A record still in the state named by
                                                // ESTADO_FICHA_INTERPOL_1 must be accepted or
                                                // rejected before the stage can pass.
                                                if (listaFI[0].EstadoDocumento == int.Parse(Globales.ParametroMaestro["ESTADO_FICHA_INTERPOL_1"].ToString()))
                                                {
                                                    MessageBox.Show("Debe aceptar o rechazar la ficha interpol", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                    // etapaValida is set to true after this call whatever
                                    // validar_interpol returns.
                                    validar_interpol();
                                    etapaValida = true;
                                }
                            }
                        }
                        break;
                    // Any stage without a case here is approved without checks.
                    default:
                        return true;
                }
            }
            else
            {
                // Stage 2 requires a linked person, a delivery place for the card, and whatever
                // validar_LugarEntrega checks.
                if ((m_persona) == null)
                {
                    MessageBox.Show("Para aprobar la Etapa de Asociación de Beneficiario,\r\n El trámite debe estar asociado a una persona", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // Convert.ToInt32 throws if the beneficiary control's age text is empty or not a
                // number.
                int intEdad = Convert.ToInt32(userBeneficiario1.ctlEdad.Text);
                if (this.cmbLugarEntrega.Text == "")
                {
                    MessageBox.Show("Para aprobar la Etapa de REVISIÓN DE DOCUMENTOS,\r\ndebe de haber seleccionado el lugar de entrega de Carnet", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                if (!validar_LugarEntrega())
                {
                    return false;
                }
                return true;
            }
            // Only stages 24, 13 and 23 reach this line, because stage 12 and the other paths
            // return directly.
            return etapaValida;
        }

 }
}
