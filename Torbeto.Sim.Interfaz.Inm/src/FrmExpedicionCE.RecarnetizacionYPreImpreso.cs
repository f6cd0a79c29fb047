/*
 * Helper methods for the FrmExpedicionCE form that query and update CarnetExtranjeria,
 * InscripcionRce, procedure and document records through Globales.ServicioRemoto. They read the
 * form's shared fields tramiteInmActual, Beneficiario, m_etapaActual, v_TramPrevio and
 * m_motivoTramite, and enable, fill or show its controls. HabilitaNroPreImpreso sets
 * etapaRetrocedida and ValidarNumeroPreImpreso reads it, so the first must run for the current
 * stage before the second is called. Several methods pass caught exceptions to
 * SimException.LanzarError and then return a fallback value (false or ""), so callers cannot tell
 * a failure from a negative answer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz;
using Torbeto.Sim.Interfaz.Comun;
using CrystalDecisions.CrystalReports.Engine;


namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmExpedicionCE : Form
    {
        #region DECLARACIONES

        /// <summary>
        /// Returns true at once when the InscripcionRce already has FechaVencRes. Otherwise it
        /// writes the date typed in ctlFechaOficMinInter plus six months, then reads the record
        /// back and returns true only if the stored value is now present.
        /// </summary>
        private bool ActualizarFechaResi()
        {
            InscripcionRce objRce = new InscripcionRce();
            InscripcionRce datos = new InscripcionRce();

            // The record is read by the current procedure number. The null check below decides
            // whether any write happens at all.
            objRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
            if (objRce.FechaVencRes == null)
            {
                try
                {
                    // Text that cannot be parsed as a date throws here; the catch reports it and
                    // returns false, and nothing is written.
                    DateTime vFechaVenci = Convert.ToDateTime(ctlFechaOficMinInter.Text);
                    // AddMonths clamps the day, so the 31st of a month lands on the last day of a
                    // shorter target month instead of overflowing into the next one.
                    DateTime vFechaVigente = vFechaVenci.AddMonths(6);

                    Globales.ServicioRemoto.InscripcionRceActualizarFechaVencimientoResidencia(objRce.IdInscripcion, vFechaVigente, "SE ACTUALIZA POR EL SIM - INM");

                    // The record is read again so the result reflects what the service actually
                    // stored, not what was sent.
                    datos = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);

                    if (datos.FechaVencRes == null)
                    {
                        MessageBox.Show("No cuenta con fecha de residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Maps the beneficiary's latest procedures to a code: type 55 gives "L", 58 gives "C", 59
        /// gives "V". The most recent by FechaHora wins, and "" is returned when none exist. For
        /// example, if 55 and 58 exist, 58 is later and 59 is absent, the 102 branch returns "C".
        /// </summary>
        private string TramiteMotivo()
        {
            string motivo = "";
            TramiteInm lTramIni = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, 55);
            TramiteInm lTramRetiro = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, 58);
            TramiteInm lTramBaja = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, 59);

            // All three exist: the 55 vs 58 winner is compared against 59. If the winner and 59
            // share a timestamp, no inner return fires, the remaining checks need a null and fail,
            // and the winner's code is returned at the end.
            if (lTramRetiro != null && lTramIni != null && lTramBaja != null)
            {
                // Equal timestamps match neither branch, so motivo stays "" and the later checks
                // decide the result.
                if (lTramIni.FechaHora > lTramRetiro.FechaHora)
                {
                    motivo = "L";
                }
                else if (lTramIni.FechaHora < lTramRetiro.FechaHora)
                {
                    motivo = "C";
                }

                // If 55 and 58 tie, motivo is "" here, neither inner branch runs and the method ends
                // up returning "".
                if (motivo == "L")
                {
                    if (lTramIni.FechaHora > lTramBaja.FechaHora)
                    {
                        motivo = "L";
                        return motivo;
                    }
                    else if (lTramIni.FechaHora < lTramBaja.FechaHora)
                    {
                        motivo = "V";
                        return motivo;
                    }
                }
                else if (motivo == "C")
                {
                    if (lTramRetiro.FechaHora > lTramBaja.FechaHora)
                    {
                        motivo = "C";
                        return motivo;
                    }
                    else if (lTramRetiro.FechaHora < lTramBaja.FechaHora)
                    {
                        motivo = "V";
                        return motivo;
                    }
                }
            }
            // Only 55 and 58 exist. Equal timestamps return nothing here and fall through to the
            // final return with "".
            if (lTramRetiro != null && lTramIni != null && lTramBaja == null)
            {
                if (lTramIni.FechaHora > lTramRetiro.FechaHora)
                {
                    motivo = "L";
                    return motivo;
                }
                else if (lTramIni.FechaHora < lTramRetiro.FechaHora)
                {
                    motivo = "C";
                    return motivo;
                }
            }
            // Only 58 and 59 exist; the later one decides between "C" and "V".
            if (lTramRetiro != null && lTramIni == null && lTramBaja != null)
            {
                if (lTramBaja.FechaHora > lTramRetiro.FechaHora)
                {
                    motivo = "V";
                    return motivo;
                }
                else if (lTramBaja.FechaHora < lTramRetiro.FechaHora)
                {
                    motivo = "C";
                    return motivo;
                }
            }

            // Only 55 and 59 exist; the later one decides between "V" and "L".
            if (lTramRetiro == null && lTramIni != null && lTramBaja != null)
            {
                if (lTramBaja.FechaHora > lTramIni.FechaHora)
                {
                    motivo = "V";
                    return motivo;
                }
                else if (lTramBaja.FechaHora < lTramIni.FechaHora)
                {
                    motivo = "L";
                    return motivo;
                }
            }

            // The remaining branches handle at most one existing procedure, where its code is
            // returned without any comparison.
            if (lTramRetiro == null && lTramIni != null && lTramBaja == null)
            {
                motivo = "L";
                return motivo;
            }
            if (lTramRetiro != null && lTramIni == null && lTramBaja == null)
            {
                motivo = "C";
                return motivo;
            }
            if (lTramRetiro == null && lTramIni == null && lTramBaja != null)
            {
                motivo = "V";
                return motivo;
            }
            if (lTramRetiro == null && lTramIni == null && lTramBaja == null)
            {
                motivo = "";
                return motivo;
            }

            // Reached only on timestamp ties, with motivo still "" or holding the winner code from
            // the three-way comparison.
            return motivo;

        }
        /// <summary>
        /// Works only when m_motivoTramite is null or empty. It returns the trimmed number of the
        /// first CarnetExtranjeria, in service list order, whose NumeroCarnet has fewer than 9
        /// characters by ContarCaracteres. In every other case it returns "".
        /// </summary>
        private string NumCEReCarneTizacion()
        {
            string numCarne = "";
            try
            {
                if (Beneficiario != null)
                {
                    if (m_motivoTramite == "" || m_motivoTramite == null)
                    {
                        List<CarnetExtranjeria> listaCarnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
                        if (listaCarnets.Count > 0)
                        {
                            foreach (CarnetExtranjeria carnet in listaCarnets)
                            {
                                if (ContarCaracteres(carnet.NumeroCarnet) < 9)
                                {
                                    numCarne = carnet.NumeroCarnet.Trim();
                                    return numCarne;
                                }
                            }
                        }
                    }
                }

                return numCarne;
            }
            catch (Exception exc)
            {
                // An exception is reported and turned into "", the same value as finding no match.
                Torbeto.Sim.Interfaz.Comun.SimException.LanzarError(exc);
                return "";
            }
        }
        /// <summary>
        /// Prefers Extranjero.CarnetActual; any non-null value is returned as is, even an empty
        /// string. Otherwise it returns the untrimmed number of the first item from
        /// CarnetExtranListarporPerso, or "" when that list is empty.
        /// </summary>
        private string UltimoCarnet()
        {
            string nuevoNroCarnet = "";

            Extranjero lExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

            if (lExtranjero.CarnetActual != null)
            {
                nuevoNroCarnet = lExtranjero.CarnetActual;
                return nuevoNroCarnet;
            }

            CarnetExtranjeria lCarnetExt = null;
            List<CarnetExtranjeria> lCarnetExtLista = Globales.ServicioRemoto.CarnetExtranListarporPerso(tramiteInmActual.IdPersona);

            if (lCarnetExtLista.Count > 0)
            {
                // The loop returns on its first iteration, so the result depends only on the order
                // in which the service lists the items.
                foreach (CarnetExtranjeria oCarnetExt in lCarnetExtLista)
                {
                    lCarnetExt = oCarnetExt;
                    nuevoNroCarnet = lCarnetExt.NumeroCarnet;
                    return nuevoNroCarnet;
                }
            }

            return nuevoNroCarnet;
        }
        /// <summary>
        /// Unlike UltimoCarnet, it ignores CarnetActual, uses CarnetExtranjeriaListarPorPersona and
        /// trims the number of the first listed item.
        /// </summary>
        private string UltimoCarnetRecarnetizacion()
        {
            string nuevoNroCarnet = "";

            CarnetExtranjeria lCarnetExt = null;
            List<CarnetExtranjeria> lCarnetExtLista = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteInmActual.IdPersona);

            if (lCarnetExtLista.Count > 0)
            {
                foreach (CarnetExtranjeria oCarnetExt in lCarnetExtLista)
                {
                    lCarnetExt = oCarnetExt;
                    nuevoNroCarnet = lCarnetExt.NumeroCarnet.Trim();
                    return nuevoNroCarnet;
                }
            }

            return nuevoNroCarnet;
        }
        /// <summary>
        /// Shows btnConvenio when a ConstanciaMovMigra exists for the procedure. It never hides the
        /// button, so a visible state set earlier stays as it is.
        /// </summary>
        private void CargarbtnConvenio()
        {
            ConstanciaMovMigra vConstanciamovmig = Globales.ServicioRemoto.ConstanciaMovMigraLeer(tramiteInmActual.NumeroTramite);

            if (vConstanciamovmig != null)
            {
                this.btnConvenio.Visible = true;
            }
        }
        /// <summary>
        /// Annuls at most one record per call, with reason "RECARNETIZACION". It picks the first of
        /// the person's CarnetExtranjeria records that belongs to the current procedure, has
        /// Entregado true, and has both IdInscripcion and IdFicha equal to 0. When none qualifies,
        /// no service call is made.
        /// </summary>
        private void AnularCarnetReCarnetiz()
        {
            int idcarnet = 0;
            List<CarnetExtranjeria> lCarnet = new List<CarnetExtranjeria>();
            lCarnet = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteInmActual.IdPersona);

            foreach (CarnetExtranjeria carne in lCarnet)
            {
                if (carne.NumeroTramite == tramiteInmActual.NumeroTramite && carne.Entregado == true)
                {
                    if (carne.IdInscripcion == 0)
                    {
                        if (carne.IdFicha == 0)
                        {
                            idcarnet = carne.IdCarnet;
                            break;
                        }
                    }
                }
            }

            if (idcarnet != 0)
            {
                Globales.ServicioRemoto.CarnetExtranjeriaAnular(idcarnet, "RECARNETIZACION");
            }
        }
        /// <summary>
        /// Returns true when the beneficiary has no CarnetExtranjeria at all. When records exist,
        /// it returns true only if some procedure of type 57 has a Prorroga whose expiry date is on
        /// or after the current procedure's date. A null Beneficiario gives false.
        /// </summary>
        private bool ValidaProrrogaRes()
        {
            bool prorrogaValida = false;

            if (Beneficiario != null)
            {
                List<CarnetExtranjeria> lCarnet = null;
                lCarnet = new List<CarnetExtranjeria>();
                lCarnet = Globales.ServicioRemoto.CarnetExtranListarporPerso(Beneficiario.IdPersona);

                if (lCarnet.Count > 0)
                {
                    List<TramiteInm> lTram = null;
                    lTram = new List<TramiteInm>();
                    lTram = Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);
                    Prorroga objProrroga = new Prorroga();
                    DateTime xDate = tramiteInmActual.FechaHora;
                    // The time part is dropped so the comparison is by calendar day. A procedure
                    // logged late on the expiry day still passes, because both sides are compared
                    // at midnight.
                    DateTime lFecha = xDate.Date;

                    foreach (TramiteInm t in lTram)
                    {
                        if (t.IdTipoTramite == 57)
                        {
                            objProrroga = Globales.ServicioRemoto.ProrrogaLeer(t.NumeroTramite, false);

                            // Type 57 procedures without a Prorroga record are skipped, and the
                            // scan continues with the next procedure.
                            if (objProrroga != null)
                            {
                                if (lFecha <= objProrroga.FechaVencimiento.Date)
                                {
                                    prorrogaValida = true;
                                    return prorrogaValida;
                                }
                            }
                        }
                    }

                }
                else if (lCarnet.Count == 0)
                {
                    prorrogaValida = true;
                }

            }

            return prorrogaValida;
        }
        /// <summary>
        /// Returns the service's answer on whether the nationality country, by IdPaisNacionalidad,
        /// is in the MSur agreement list.
        /// </summary>
        private bool ValidaPersonaMSUR(Extranjero objExt)
        {
            bool esPaisAcuerdoMSur = false;
            bool vExisteAcu = Globales.ServicioRemoto.ExistePaisAcuerdoMSur(objExt.IdPaisNacionalidad);

            if (vExisteAcu == true)
            {
                esPaisAcuerdoMSur = true;
            }

            return esPaisAcuerdoMSur;
        }
        /// <summary>
        /// At most one of chkAcuerdoMSur, chkConvenioArg and chkRegResid may be checked. Any
        /// checked pair triggers the message and a false result, and having none checked passes.
        /// </summary>
        private bool validaOnlyAcuerdoConvenio()
        {
            bool vOnlyAcuerdoConvenio = true;

            if ((this.chkAcuerdoMSur.Checked && this.chkConvenioArg.Checked) ||
                (this.chkAcuerdoMSur.Checked && this.chkRegResid.Checked) ||
                (this.chkConvenioArg.Checked && this.chkRegResid.Checked) ||
                (this.chkAcuerdoMSur.Checked && this.chkConvenioArg.Checked && this.chkRegResid.Checked))
            {
                MessageBox.Show("El beneficiario de trámite sólo puede acogerse a un ACUERDO, CONVENIO ó Regulariza Residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                vOnlyAcuerdoConvenio = false;
            }

            return vOnlyAcuerdoConvenio;
        }

        /// <summary>
        /// Opens the resolution of the previous procedure v_TramPrevio. The procedure must be
        /// culminated or in state "A", and it must have a numbered report document. A resolution or
        /// notification certificate is then located, and the resolution form opens only for types
        /// 58/59 with a CambioCalMig record or type 55 with a Visa record.
        /// </summary>
        private void btnVerResolucion_Click(object sender, EventArgs e)
        {
            if (v_TramPrevio != null)
            {
                // Blocks only when both conditions hold, so a culminated procedure passes whatever
                // its state, and an "A" procedure passes even if not culminated.
                if (v_TramPrevio.Culminado == false && v_TramPrevio.EstadoActual != "A")
                {
                    MessageBox.Show("El Trámite previo no esta aprobado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // Three report document types are tried in turn. The first one found must carry a
                // non-blank NumeroDoc before any resolution lookup happens.
                DocumentoOficial lDocOfic = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(
                        v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);

                if (lDocOfic == null)
                {
                    lDocOfic = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(
                v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
                }

                if (lDocOfic == null)
                {
                    lDocOfic = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(
                v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
                }

                if (lDocOfic == null)
                {
                    MessageBox.Show("NO se puede visualizar la Resolución.\nVerificar.",
                        "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // With no report found, a notification certificate that has a FechaEnvio adds
                    // a second notice. The method returns either way.
                    DocumentoOficial vCedulaNotifi = new DocumentoOficial();
                    vCedulaNotifi = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);

                    if (vCedulaNotifi == null)
                    {
                        return;
                    }
                    else
                    {
                        if (vCedulaNotifi.FechaEnvio != null)
                        {
                            MessageBox.Show("El ciudadano extranjero tiene 'Cédula de Notificación'", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return;
                    }
                }
                else
                {
                    if (lDocOfic.NumeroDoc == null || lDocOfic.NumeroDoc.Trim() == "")
                    {
                        MessageBox.Show("NO se puede visualizar la Resolución.\nVerificar.",
                                        "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return;
                    }
                }

                TramiteInm objTram = Globales.ServicioRemoto.TramiteInmLeer(v_TramPrevio.NumeroTramite, false);
                FrmResolucionDir oFormRes;
                bool esCedulaNotificacion = false;

                DocumentoOficial lDocOfic1 = new DocumentoOficial();

                // Resolution types are tried from director level downward; the notification
                // certificate is the last fallback and sets esCedulaNotificacion.
                lDocOfic1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(
                       v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);

                if (lDocOfic1 == null)
                {
                    lDocOfic1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(
                       v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);

                }

                if (lDocOfic1 == null)
                {
                    lDocOfic1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(
                        v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);

                }

                if (lDocOfic1 == null)
                {
                    lDocOfic1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(
                        v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
                }

                // The flag is set before the lookup result is known. If the certificate is also
                // absent, lDocOfic1 stays null and the block below is skipped, so the flag has no
                // effect.
                if (lDocOfic1 == null)
                {
                    lDocOfic1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(
                        v_TramPrevio.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
                    esCedulaNotificacion = true;
                }

                if (lDocOfic1 != null)
                {
                    // When esCedulaNotificacion is set, the document found is a notification certificate, not a
                    // resolution, so only a notice is shown.
                    if (!esCedulaNotificacion)
                    {
                        // For types 58/59 without a CambioCalMig record, control falls through to
                        // the type 55 check, which cannot match, so the click ends with no
                        // message.
                        if (v_TramPrevio.IdTipoTramite == 58 || v_TramPrevio.IdTipoTramite == 59)
                        {
                            CambioCalMig cambCalMig = Globales.ServicioRemoto.CambioCalMigLeer(v_TramPrevio.NumeroTramite, false);

                            if (cambCalMig != null)
                            {
                                oFormRes = new FrmResolucionDir(objTram, cambCalMig, lDocOfic1, "N", "5", "V");
                                oFormRes.ShowDialog();
                                return;
                            }
                        }

                        // Both FrmResolucionDir calls pass the same trailing arguments "N", "5",
                        // "V" and differ only in the CambioCalMig or Visa record passed.
                        if (v_TramPrevio.IdTipoTramite == 55) // visa
                        {
                            Visa vvisa = Globales.ServicioRemoto.VisaLeer(v_TramPrevio.NumeroTramite, false);

                            if (vvisa != null)
                            {
                                oFormRes = new FrmResolucionDir(objTram, vvisa, lDocOfic1, "N", "5", "V");
                                oFormRes.ShowDialog();
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("El ciudadano extranjero tiene 'Cédula de Notificación'", "Información: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

            }
            else
            {
                MessageBox.Show("No tiene Trámite previo.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        #region NumeroPreImpreso
        /// <summary>
        /// Requires a typed number. It builds a MotivoActualizacionCE with the procedure's
        /// CarnetExtranjeria IdCarnet and its stored pre-printed number beside the new text, then
        /// hands it to FrmMotivoActuaCE. Success is reported only when that dialog returns OK.
        /// </summary>
        private void btnActualizarNumPreImpreso_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNumPreImpreso.Text))
            {
                MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            MotivoActualizacionCE objMotActualiza = new MotivoActualizacionCE();
            CarnetExtranjeria objCarnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_etapaActual.NumeroTramite);

            objMotActualiza.IdCarnet = objCarnet.IdCarnet;
            objMotActualiza.NumPreImpresoOld = objCarnet.NumPreImpreso;
            objMotActualiza.NumPreImpresoNew = txtNumPreImpreso.Text;

            FrmMotivoActuaCE frmMotCarne = new FrmMotivoActuaCE(objMotActualiza);
            if (frmMotCarne.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("Motivo Actualizado Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Disables both pre-printed number controls; HabilitaNroPreImpreso uses it for stages
        /// other than the signature stage.
        /// </summary>
        private void DeshabilitaMotivoActualiza()
        {
            this.txtNumPreImpreso.Enabled = false;
            this.btnActualizarNumPreImpreso.Enabled = false;
        }
        /// <summary>
        /// The signature stage (ID_ETAPA_FIRMA_INM with state "I") enables the text box. If the
        /// card already has a pre-printed number, the update button follows the
        /// ACTUALIZA_MOTIVO_NROPREIMPR_CE permission and etapaRetrocedida becomes true; otherwise
        /// the button is disabled and the flag false. Other stages disable both controls and leave
        /// etapaRetrocedida unchanged.
        /// </summary>
        private void HabilitaNroPreImpreso(EtapaTramiteInm etapaActual)
        {
            // The card is read with m_etapaActual's procedure number, while the stage checks below
            // use the etapaActual argument.
            CarnetExtranjeria lCarnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_etapaActual.NumeroTramite);
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]) && etapaActual.Estado == "I")
            {
                this.txtNumPreImpreso.Enabled = true;
                if (lCarnetExt != null && !string.IsNullOrEmpty(lCarnetExt.NumPreImpreso))
                {
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "ACTUALIZA_MOTIVO_NROPREIMPR_CE", false, true))
                    {
                        this.btnActualizarNumPreImpreso.Enabled = true;
                    }
                    else
                    {
                        this.btnActualizarNumPreImpreso.Enabled = false;
                    }
                    etapaRetrocedida = true;
                }
                else
                {
                    this.btnActualizarNumPreImpreso.Enabled = false;
                    etapaRetrocedida = false;
                }
            }
            else
            {
                DeshabilitaMotivoActualiza();
            }
            // The stored number is shown in every stage, even when the controls are disabled.
            if (lCarnetExt != null)
            {
                txtNumPreImpreso.Text = lCarnetExt.NumPreImpreso;
            }
        }
        /// <summary>
        /// Left-pads with zeros to 8 characters, so "123" becomes "00000123". Whitespace-only text
        /// has trimmed length 0 and is left unchanged. Text of 8 or more characters is left
        /// untouched, untrimmed.
        /// </summary>
        private void txtNumPreImpreso_LostFocus(object sender, EventArgs e)
        {
            if (txtNumPreImpreso.Text.Trim().Length > 0 && txtNumPreImpreso.Text.Trim().Length < 8)
            {
                txtNumPreImpreso.Text = txtNumPreImpreso.Text.Trim().PadLeft(8, '0');
            }
        }
        /// <summary>
        /// Returns true when the stage change must be cancelled. It checks and saves the number
        /// only at the signature stage and only when etapaRetrocedida is false, so a number already
        /// saved is not re-validated here.
        /// </summary>
        private bool ValidarNumeroPreImpreso(EtapaTramiteInm etapaActual)
        {
            bool cancelar = false;

            if (!etapaRetrocedida)
            {
                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]) && etapaActual.Estado == "I")
                {
                    if (string.IsNullOrEmpty(txtNumPreImpreso.Text))
                    {
                        MessageBox.Show("Debe ingresar el N° Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        cancelar = true;
                    }
                    else
                    {
                        // A count of 0 means no other CarnetExtranjeria uses this number. The
                        // trimmed text is used, so any zero padding depends on
                        // txtNumPreImpreso_LostFocus having run.
                        if (Globales.ServicioRemoto.CarnetExtranjeriaBuscarNroPreImpreso(txtNumPreImpreso.Text.Trim()) == 0)
                        {
                            CarnetExtranjeria lCarnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);

                            int resultado = Globales.ServicioRemoto.CarnetExtranjeriaUpdateNroPreImpreso(lCarnetExt.IdCarnet, txtNumPreImpreso.Text.Trim());
                            // A failed update only shows a message; cancelar stays false, so the
                            // stage change proceeds.
                            if (resultado <= 0)
                            {
                                MessageBox.Show("Ocurrió un error al actualizar el Nro Pre Impreso", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            MessageBox.Show("El N° Pre Impreso ya se encuentra asociado a otro número de carné", "SIM-INM", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            cancelar = true;
                        }
                    }
                }
            }

            return cancelar;
        }
        #endregion
        private void CmdFichaInscripcion_Click(object sender, EventArgs e)
        {
            VisualizaFichaInscripcion();
        }
        /// <summary>
        /// Lists active registration documents of sTipo "02" for the current procedure. None gives
        /// a warning, exactly one opens directly, and several open FrmListaFichaInscripcion to
        /// choose from.
        /// </summary>
        private void VisualizaFichaInscripcion()
        {
            InscripcionRceDocumento oInscripcion = new InscripcionRceDocumento();
            List<InscripcionRceDocumento> oInscripcionTipo = new List<InscripcionRceDocumento>();

            try
            {
                oInscripcion.sTipo = "02";
                oInscripcion.bActivo = true;
                oInscripcion.sNumeroTramite = tramiteInmActual.NumeroTramite;
                oInscripcionTipo = Globales.ServicioRemoto.ListaFichaInscripcion(oInscripcion);

                switch (oInscripcionTipo.Count)
                {
                    case 0:
                        MessageBox.Show("El trámite, no tiene registrado la ficha de inscripción.",
                            "Atención:",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        break;
                    case 1:
                        oInscripcion = oInscripcionTipo[0];
                        VisualizaFichaInscripcion(oInscripcion);
                        break;
                    default:
                        FrmListaFichaInscripcion frmListaFicha = new FrmListaFichaInscripcion(oInscripcionTipo);
                        frmListaFicha.ShowDialog();
                        break;
                }

            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
            }
            finally
            {
                oInscripcion = null;
                oInscripcionTipo = null;
            }
        }
        /// <summary>
        /// Previews the stored report file only when vArchivo is present. The second and third
        /// flags in arrayOp follow the IMPRIMIR_FICHA_RCE permission, and an EventoTramite of type
        /// ID_IMPRIME_FICHA with state "P" is passed to Preliminar_Permisos.
        /// </summary>
        private void VisualizaFichaInscripcion(InscripcionRceDocumento oInscripcion)
        {
            ReportDocument crpt = new ReportDocument();
            EventoTramite eventoTramite = new EventoTramite();
            // The server date is read before the try block, so a failure here is not caught by
            // this method's catch.
            DateTime fechaActual = Globales.ServicioRemoto.FechaActual();
            bool permiteEditar = false;
            try
            {
                if (oInscripcion != null)
                {
                    if (oInscripcion.vArchivo != null)
                    {
                        permiteEditar = Funciones.VerificaPermisoUsuario_2(Globales.UsuarioActual.IdOperador, "IMPRIMIR_FICHA_RCE", true, true);

                        bool[] arrayOp = new bool[3] { true, permiteEditar, permiteEditar };
                        crpt = Funciones.VisualizarReporte(oInscripcion.vArchivo);
                        eventoTramite.NumeroTramite = oInscripcion.sNumeroTramite;
                        eventoTramite.IdEvento = Convert.ToInt32(Globales.ParametroMaestro["ID_IMPRIME_FICHA"]);
                        eventoTramite.IdMotEve = 4;
                        eventoTramite.FechaEvento = fechaActual;
                        eventoTramite.EstadoTramite = "P";
                        eventoTramite.Observaciones = "IMPRIMIR FICHA DE INSCRIPCION";

                        Impresion.Preliminar_Permisos(new ParametrosDevice() { MostrarDevice = true, BotonExportar = false, BotonImprimir = false }, crpt, this, arrayOp, true, eventoTramite);

                    }
                }

            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
            }
            finally
            {
                crpt = null;
                eventoTramite = null;
            }
        }
        /// <summary>
        /// A count above zero from the service means the person is registered. An exception is
        /// reported and yields false.
        /// </summary>
        private bool VerificaExistenciaPersonaHumanitaria(System.Guid uIdPersona)
        {
            bool resultado = false;
            int npersonaExistencia = 0;
            PersonaHumanitariaMRE oPersonaMRE = new PersonaHumanitariaMRE();

            try
            {
                oPersonaMRE.sTipo = "01";
                oPersonaMRE.uIdPersona = uIdPersona;
                npersonaExistencia = Globales.ServicioRemoto.LeerExistenciaPersonaMRE(oPersonaMRE);
                resultado = npersonaExistencia > 0 ? true : false;
            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
            }
            return resultado;
        }
        /// <summary>
        /// Same pattern as VerificaExistenciaPersonaHumanitaria, but it queries the PersonaRefMRE
        /// registry.
        /// </summary>
        private bool VerificaExistenciaPersonaRef(System.Guid uIdPersona)
        {
            bool resultado = false;
            int npersonaExistencia = 0;
            PersonaRefMRE oPersonaMRE = new PersonaRefMRE();

            try
            {
                oPersonaMRE.sTipo = "01";
                oPersonaMRE.uIdPersona = uIdPersona;
                npersonaExistencia = Globales.ServicioRemoto.LeerExistenciaPersonaRefMRE(oPersonaMRE);
                resultado = npersonaExistencia > 0 ? true : false;
            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
            }
            return resultado;
        }
        /// <summary>
        /// Returns true to block the stage. That happens only at the ID_ETAPA_AUTIMPRESION stage,
        /// with the APROETA_IMPRESION_IRCE permission, for a beneficiary found by
        /// VerificaExistenciaPersonaHumanitaria, and when ValidarOficMinInter returns false.
        /// </summary>
        private bool ValidaDatosHumanitario()
        {
            bool bloquearEtapa = false;

            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) &&
                Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_IRCE", true, true))
            {
                bool tieneRegistro = VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona);

                if (tieneRegistro == true)
                {
                    if (ValidarOficMinInter() == false)
                    {
                        bloquearEtapa = true;
                        return bloquearEtapa;
                    }
                }
            }

            return bloquearEtapa;
        }
        #endregion
    }
}
