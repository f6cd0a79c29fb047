/*
 * Runs eligibility checks for the foreign resident card form, based on the beneficiary's migratory
 * quality, the current procedure and its stage, and records read through the remote service. Most
 * methods return a bool. FamiliarResidentePeruano instead stores its answer in RegFamPer, and it
 * leaves the latest procedures it found in the m_listatramitePrevio fields and the records it read
 * in m_VisaPer and m_CambCalMigPer. The methods share form state: Beneficiario, tramiteInmActual,
 * m_etapaActual, m_fechaActual and m_motivoTramite, which must be set before they are called. Some
 * checks also disable or hide form controls as a side effect, so the order of calls affects what
 * the user sees.
 */
#region Using.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Entidad = Torbeto.Sim.Entidad;
using Interfaz = Torbeto.Sim.Interfaz;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System.Drawing.Imaging;
#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
	/// <summary>
	/// Formulario donde se imprime el Carnet de Extranjería.
	/// </summary>
	internal partial class FrmExpedicionCE : Form
	{

        #region FamiliarResidentePeruano

        /// <summary>
        /// Sets RegFamPer from the beneficiary's most recent earlier procedure of certain types. It
        /// first looks up the latest procedure of each type, then picks the most recent one. If
        /// that one is a visa procedure, it tests the visa record; otherwise it tests the change of
        /// quality record. RegFamPer becomes false when the chosen procedure is older than the
        /// fixed cutoff date. It becomes true or false from the record's fields when the procedure
        /// is on or after the cutoff. It keeps its previous value when the record comes back null
        /// or when no branch matches.
        /// </summary>
        private void FamiliarResidentePeruano()
        {
            try
            {
                // Without a current procedure nothing is looked up, and the user only sees a
                // notice.
                if (tramiteInmActual != null)
                {
                    // These twelve quality codes use the two-type lookup, visa and change of
                    // quality. Every other quality also considers the third procedure type, 59.
                    if (Beneficiario.IdCalidad == 204 || Beneficiario.IdCalidad == 205 || Beneficiario.IdCalidad == 206 || Beneficiario.IdCalidad == 207 ||
                        Beneficiario.IdCalidad == 304 || Beneficiario.IdCalidad == 305 || Beneficiario.IdCalidad == 306 || Beneficiario.IdCalidad == 307 ||
                        Beneficiario.IdCalidad == 308 || Beneficiario.IdCalidad == 309 || Beneficiario.IdCalidad == 310 || Beneficiario.IdCalidad == 311)
                    {
                        // These are procedure type ids passed to TramiteInmLeerElUltimo. The first
                        // index selects the visa path and the second selects the change of quality
                        // path.
                        int tipoTramiteIndex = 55;//RV
                        int tipoTramiteIndex2 = 58;//CAL MIG


                        //*************BUSCAR EL TM PREVIO CON NUMERO IGUAL AL EXPEDIENTE ACTUAL**************
                        m_listatramitePrevio = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimo(Beneficiario.IdPersona, tipoTramiteIndex);
                        // Each list is expected to hold the person's latest procedure of that type
                        // at index 0. The branches below only read element 0 and compare FechaHora
                        // values.
                        m_listatramitePrevio2 = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimo(Beneficiario.IdPersona, tipoTramiteIndex2);
                       
                        // This is a separate if, not part of the chain below. When only a visa
                        // procedure exists, none of the later conditions can also be true, so at
                        // most one branch runs.
                        if (m_listatramitePrevio.Count >= 1 && m_listatramitePrevio2.Count == 0)
                        {
                            m_VisaPer = Interfaz.Comun.Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            // The visa record is read before the date test. For a procedure older
                            // than the cutoff, RegFamPer is forced to false whatever the record
                            // says.
                            if (m_listatramitePrevio[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_VisaPer != null)
                                {
                                    // A visa counts when its reason id is 41 or when its requested
                                    // quality is one of 204 to 207. Any other visa clears the
                                    // flag.
                                    if (m_VisaPer.IdMotivoVisa == 41 || m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207)
                                    {
                                        RegFamPer = true;
                                    }
                                    else { RegFamPer = false; }
                                }
                            }
                            else { RegFamPer = false; }
                        }


                        // The branch is used when only a change of quality procedure exists. The
                        // change of quality record is read with its second argument true, while
                        // the visa reads above pass false.
                        if (m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count >= 1)
                        {
                            m_CambCalMigPer = Interfaz.Comun.Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                            
                            if (m_listatramitePrevio2[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    // The FamResPeru flag on the change of quality record counts,
                                    // and so does a requested quality of 204 to 207.
                                    if (m_CambCalMigPer.FamResPeru || m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207)
                                    {
                                        RegFamPer = true;
                                    }
                                    else { RegFamPer = false; }
                                }
                            }
                            else { RegFamPer = false; }
                        }
                        else if (m_listatramitePrevio.Count >= 1 && m_listatramitePrevio2.Count >= 1 && m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora)
                        {
                            // Both procedures exist and the visa one is strictly newer. Example:
                            // visa at 10:00 and change of quality at 09:00 gives the visa path.
                            m_VisaPer = Interfaz.Comun.Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            if (m_listatramitePrevio[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_VisaPer != null)
                                {
                                    if (m_VisaPer.IdMotivoVisa == 41 || m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207)
                                    {
                                        RegFamPer = true;
                                    }
                                    else { RegFamPer = false; }
                                }
                            }
                            else { RegFamPer = false; }
                        }
                        else if (m_listatramitePrevio.Count >= 1 && m_listatramitePrevio2.Count >= 1)
                        {
                            // Both exist and the change of quality procedure is at least as new.
                            // Equal FechaHora values also land here, because the branch above
                            // needs a strictly newer visa.
                            m_CambCalMigPer = Interfaz.Comun.Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                            if (m_listatramitePrevio2[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    if (m_CambCalMigPer.FamResPeru || m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207)
                                    {
                                        RegFamPer = true;
                                    }
                                    else { RegFamPer = false; }
                                }
                            }
                            else { RegFamPer = false; }
                        }
                    }
                    else
                    {
                        // For all other qualities, the third procedure type competes with the
                        // other two for "most recent".
                        int tipoTramiteIndex = 55;//RV
                        int tipoTramiteIndex2 = 58;//CAL MIG
                        int tipoTramiteIndex3 = 59;//PRORROGA

                        //*************BUSCAR EL TM PREVIO CON NUMERO IGUAL AL EXPEDIENTE ACTUAL**************
                        m_listatramitePrevio = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimo(Beneficiario.IdPersona, tipoTramiteIndex);
                        m_listatramitePrevio2 = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimo(Beneficiario.IdPersona, tipoTramiteIndex2);
                        // With all three lists empty, no branch below matches and RegFamPer keeps
                        // whatever value it had.
                        m_listatramitePrevio3 = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeerElUltimo(Beneficiario.IdPersona, tipoTramiteIndex3);

                       
                        // The first three branches handle the case where exactly one of the three
                        // lists is non-empty.
                        if (m_listatramitePrevio.Count >= 1 && m_listatramitePrevio2.Count == 0 && m_listatramitePrevio3.Count == 0)
                        {
                            m_VisaPer = Interfaz.Comun.Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            if (m_listatramitePrevio[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_VisaPer != null)
                                {
                                    if (m_VisaPer.IdMotivoVisa == 41 || m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207)
                                    {
                                        RegFamPer = true;
                                    }
                                    else { RegFamPer = false; }
                                }
                            }
                            else { RegFamPer = false; }
                        }
                        else if (m_listatramitePrevio2.Count >= 1 && m_listatramitePrevio.Count == 0 && m_listatramitePrevio3.Count == 0)
                        {
                            m_CambCalMigPer = Interfaz.Comun.Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                            if (m_listatramitePrevio2[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    if (m_CambCalMigPer.FamResPeru || m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207)
                                    {
                                        RegFamPer = true;
                                    }
                                    else { RegFamPer = false; }
                                }
                            }
                            else { RegFamPer = false; }
                        }
                        else if (m_listatramitePrevio3.Count >= 1 && m_listatramitePrevio.Count == 0 && m_listatramitePrevio2.Count == 0)
                        {
                            // When only the third type exists, its number is read through
                            // CambioCalMigLeer as well, not through a dedicated reader.
                            m_CambCalMigPer = Interfaz.Comun.Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                            if (m_listatramitePrevio3[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    if (m_CambCalMigPer.FamResPeru || m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207)
                                    {
                                        RegFamPer = true;
                                    }
                                    else { RegFamPer = false; }
                                }
                            }
                            else { RegFamPer = false; }
                        }
                        else if (m_listatramitePrevio.Count >= 1 && (m_listatramitePrevio2.Count == 0 || m_listatramitePrevio[0].FechaHora > m_listatramitePrevio2[0].FechaHora) && (m_listatramitePrevio3.Count == 0 || m_listatramitePrevio[0].FechaHora > m_listatramitePrevio3[0].FechaHora))
                        {
                            // The visa procedure wins only when it is strictly newer than each
                            // other procedure that exists. Example: visa at 12:00, change of
                            // quality at 11:00 and type 59 empty gives this path. If two
                            // procedures tie for the newest time, none of the last three branches
                            // match and RegFamPer is left unchanged.
                            m_VisaPer = Interfaz.Comun.Globales.ServicioRemoto.VisaLeer(m_listatramitePrevio[0].NumeroTramite, false);
                            if (m_listatramitePrevio[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_VisaPer != null)
                                {
                                    if (m_VisaPer.IdMotivoVisa == 41 || m_VisaPer.IdCalSolicitada == 204 || m_VisaPer.IdCalSolicitada == 205 || m_VisaPer.IdCalSolicitada == 206 || m_VisaPer.IdCalSolicitada == 207)
                                    {
                                        RegFamPer = true;
                                    }
                                    else { RegFamPer = false; }
                                }
                            }
                            else { RegFamPer = false; }
                        }
                        else if (m_listatramitePrevio2.Count >= 1 && (m_listatramitePrevio.Count == 0 || m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio[0].FechaHora) && (m_listatramitePrevio3.Count == 0 || m_listatramitePrevio2[0].FechaHora > m_listatramitePrevio3[0].FechaHora))
                        {
                            // The change of quality procedure wins when it is strictly newer than
                            // every other procedure present.
                            m_CambCalMigPer = Interfaz.Comun.Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, true);
                            if (m_listatramitePrevio2[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    if (m_CambCalMigPer.FamResPeru || m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207)
                                    {
                                        RegFamPer = true;
                                    }
                                    else { RegFamPer = false; }
                                }
                            }
                            else { RegFamPer = false; }
                        }
                        else if (m_listatramitePrevio3.Count >= 1 && (m_listatramitePrevio.Count == 0 || m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio[0].FechaHora) && (m_listatramitePrevio2.Count == 0 || m_listatramitePrevio3[0].FechaHora > m_listatramitePrevio2[0].FechaHora))
                        {
                            // For the extension case, the record is read using the number from
                            // list 3, and the cutoff is compared against the extension's own
                            // date.
                            m_CambCalMigPer = Interfaz.Comun.Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio3[0].NumeroTramite, true);
                            if (m_listatramitePrevio3[0].FechaHora >= Convert.ToDateTime("28/03/2017"))
                            {
                                if (m_CambCalMigPer != null)
                                {
                                    if (m_CambCalMigPer.FamResPeru || m_CambCalMigPer.IdCalSolicitada == 204 || m_CambCalMigPer.IdCalSolicitada == 205 || m_CambCalMigPer.IdCalSolicitada == 206 || m_CambCalMigPer.IdCalSolicitada == 207)
                                    {
                                        RegFamPer = true;
                                    }
                                    else { RegFamPer = false; }

                                }
                            }
                            else { RegFamPer = false; }
                        }
                    }
                }
                else
                { MessageBox.Show("No existe un Trámite ingresado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            }
            catch (Exception ex)
            {
                // Any failure in the remote calls or in the date parsing is passed to the shared
                // error handler. RegFamPer keeps any value it had already been given.
                Interfaz.Comun.SimException.LanzarError(ex);
            }
        }

        #endregion



        #region OcultarChek
        /// <summary>
        /// Passing true hides the five option controls and passing false shows them again.
        /// </summary>
        private void OcultarChek(bool estado)
        {
            chkConvenioArg.Visible = !estado;
            chkAutTrabajar.Visible = !estado;
            ctlModFecIni.Visible = !estado;
            chkAcuerdoMSur.Visible = !estado;
            chkRegResid.Visible = !estado;
        }
        #endregion

        #region OcultarModFecIni
        /// <summary>
        /// This toggles only the start date control, with the same inverted meaning as OcultarChek.
        /// </summary>
        private void OcultarModFecIni(bool estado)
        {
            ctlModFecIni.Visible = !estado;
        }
        #endregion





        /// <summary>
        /// Returns true when the beneficiary's quality abbreviation, taken from the quality master
        /// table by IdCalidad, is one of the four listed. Any other abbreviation shows a notice and
        /// returns false. A null beneficiary returns false without a notice.
        /// </summary>
        private bool ValidaFamDepNoAutTrabajar()
        {
            bool estado=false;
            if (Beneficiario!=null)
            {
                // The indexer assumes IdCalidad is present in the master table. A missing key
                // fails here, because there is no fallback.
                switch(Interfaz.Comun.Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla)
                {
                    case ("FEB"):
                        {
                            estado = true;
                            break;
                        }
                    case ("FEC"):
                        {
                            estado = true;
                            break;
                        }
                    case ("FED"):
                        {
                            estado = true;
                            break;
                        }
                    case ("FEE"):
                        {
                            estado = true;
                            break;
                        }
                    default:
                        {
                            // This is the only check in this group that tells the user why it
                            // failed.
                            MessageBox.Show("Beneficiario no es familiar de Residente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            estado = false;
                            break;
                        }
                }
            }else
            {
                estado = false;
            }
            return estado;
        }
        #region HabilitaVerDatosCarnet

        /// <summary>
        /// Unlike OcultarModFecIni, true here makes ctlModFecIni visible and enabled. Whichever of
        /// the two methods is called last decides its visibility.
        /// </summary>
        private void HabilitaVerDatosCarnet(bool estado)
        {
            cmdDatosCE.Enabled = estado;
            ctlModFecIni.Enabled = estado;
            ctlModFecIni.Visible = estado;

        }
        #endregion
        /// <summary>
        /// Returns true for the eleven quality abbreviations listed, based on the same master table
        /// lookup by IdCalidad. Any other abbreviation, or a null beneficiary, returns false.
        /// </summary>
        private bool ValidaRefugiadoAsilado()
        {
            bool estado = false;
            if (Beneficiario != null)
            {
                switch (Interfaz.Comun.Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla)
                {
                    case ("RFR"):
                        {
                            estado = true;
                            break;
                        }
                    case ("ALR"):
                        {
                            estado = true;
                            break;
                        }
                    case ("RFA"):
                        {
                            estado = true;
                            break;
                        }
                    case ("ALA"):
                        {
                            estado = true;
                            break;
                        }
                    case ("FOB"):
                        {
                            estado = true;
                            break;
                        }
                    case ("FOC"):
                        {
                            estado = true;
                            break;
                        }
                    case ("FOD"):
                        {
                            estado = true;
                            break;
                        }
                    case ("FOE"):
                        {
                            estado = true;
                            break;
                        }
                    case ("CIA"):
                        {
                            estado = true;
                            break;
                        }
                    case ("CIR"):
                        {
                            estado = true;
                            break;
                        }
                    case ("HUM"):
                        {
                            estado = true;
                            break;
                        }
                    default:
                        {
                            estado = false;
                            break;
                        }
                }
            }
            else
            {
                estado = false;
            } 
            // On a match, the three option checkboxes are disabled. Nothing here re-enables them
            // on a later false result.
            if (estado)
            {
                chkConvenioArg.Enabled = false;
                chkAcuerdoMSur.Enabled = false;
                chkRegResid.Enabled = false;
            }
            return estado;
        }




        /// <summary>
        /// Returns the Activo value of the beneficiary's quality in the master table. Any value
        /// other than true or false leaves the result false. Beneficiario is assumed to be non-null
        /// here.
        /// </summary>
        private bool ValidaCalMigActiva()
        {
            bool estado = false;
            if (Interfaz.Comun.Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo == true)
            {
                estado = true;
            }
            else if (Interfaz.Comun.Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo == false)
            {
                estado = false;
            }
            return estado;
        }
        /// <summary>
        /// Returns true only when the current stage is the print authorization stage and its Estado
        /// is "I". The print, card delivery and signature stages return false first. The permission
        /// check at the end returns false on both of its outcomes.
        /// </summary>
        private bool ValidaConvenioArg()
        {
            bool estado = false;
            // Stage ids come from ParametroMaestro strings converted to int. A missing or
            // non-numeric parameter throws instead of returning false.
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
            {
                // In the authorization stage with any other Estado, the option group grpConAutAcu
                // is disabled before false is returned.
                if (m_etapaActual.Estado == "I")
                {
                    estado = true;
                    return estado;
                }
                else
                {
                    grpConAutAcu.Enabled = false;
                    estado = false;
                    return estado;
                }
            }
            else if (Interfaz.Comun.Funciones.VerificaPermisoUsuario((Interfaz.Comun.Globales.UsuarioActual as Entidad.Operador).IdOperador, "APROETADIRECC", true, true))
            {
                // The permission lookup still runs, but whether it passes or fails, the method
                // returns false.
                estado = false; 
                return estado;
            }
            return estado;
        }
        /// <summary>
        /// Uses the same stage logic as ValidaConvenioArg. It is true only in the print
        /// authorization stage with Estado "I", and the option group is disabled in that stage
        /// otherwise.
        /// </summary>
        private bool ValidaAcuerdoMSur()
        {
            bool estado = false;
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
            {
                if (m_etapaActual.Estado == "I")
                {
                    estado = true;
                    return estado;
                }
                else
                {
                    grpConAutAcu.Enabled = false;
                    estado = false;
                    return estado;
                }
            }
            else if (Interfaz.Comun.Funciones.VerificaPermisoUsuario((Interfaz.Comun.Globales.UsuarioActual as Entidad.Operador).IdOperador, "APROETADIRECC", true, true))
            {
                estado = false;
                return estado;
            }
            return estado;
        }
        /// <summary>
        /// Has the same stage rules and the same grpConAutAcu side effect as the two checks above.
        /// </summary>
        private bool ValidaRegularizaResidencia()
        {
            bool estado = false;
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
            {
                if (m_etapaActual.Estado == "I")
                {
                    estado = true;
                    return estado;
                }
                else
                {
                    grpConAutAcu.Enabled = false;
                    estado = false;
                    return estado;
                }
            }
            else if (Interfaz.Comun.Funciones.VerificaPermisoUsuario((Interfaz.Comun.Globales.UsuarioActual as Entidad.Operador).IdOperador, "APROETADIRECC", true, true))
            {
                estado = false;
                return estado;
            }
            return estado;
        }
        /// <summary>
        /// Repeats the stage rules of the checks above. The result depends only on m_etapaActual,
        /// not on the beneficiary.
        /// </summary>
        private bool ValidaFamiliarResidente()
        {
            bool estado = false;
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
            {
                estado = false;
                return estado;
            }
            else if (m_etapaActual.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
            {
                if (m_etapaActual.Estado == "I")
                {
                    estado = true;
                    return estado;
                }
                else
                {
                    grpConAutAcu.Enabled = false;
                    estado = false;
                    return estado;
                }
            }
            else if (Interfaz.Comun.Funciones.VerificaPermisoUsuario((Interfaz.Comun.Globales.UsuarioActual as Entidad.Operador).IdOperador, "APROETADIRECC", true, true))
            {
                estado = false;
                return estado;
            }
            return estado;
        }
        /// <summary>
        /// Returns true as soon as any stage recorded for the current procedure is the print stage
        /// or the card delivery stage. An empty stage list returns false.
        /// </summary>
        private bool ValidaEtpCA()
        {
            bool estado = false;
            // Reads the stage history of the current procedure. tramiteInmActual must be non-null,
            // because it is not checked here.
            List<Entidad.EtapaTramiteInm> _listaEtapa = Interfaz.Comun.Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(tramiteInmActual.NumeroTramite);
            foreach (Entidad.EtapaTramiteInm etp in _listaEtapa)
            {
                if (etp.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                {
                    estado = true;
                    return estado;
                }
                if (etp.IdEtapa == Convert.ToInt32(Interfaz.Comun.Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                {
                    estado = true;
                    return estado;
                }
            }
            return estado;
        }
        /// <summary>
        /// Returns true when no procedure reason is set and the person has a card linked to the
        /// current procedure whose trimmed number is shorter than nine characters. Any exception is
        /// reported and turned into false.
        /// </summary>
        private bool ValidaReCarneTizacion()
        {
            bool estado;
            try
            {
                estado = false;
                if (Beneficiario != null)
                {
                    // A non-empty m_motivoTramite skips the card lookup entirely and the result is
                    // false.
                    if (m_motivoTramite == "" || m_motivoTramite == null)
                    {
                        List<Entidad.CarnetExtranjeria> carnets = Interfaz.Comun.Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
                        if (carnets.Count > 0)
                        {
                            foreach (Entidad.CarnetExtranjeria carnetE in carnets)
                            {
                                if (carnetE.NumeroTramite == tramiteInmActual.NumeroTramite)
                                {
                                    // Example: " 12345678 " trims to 8 characters and returns
                                    // true, while "123456789" has 9 and does not. A null card
                                    // number throws inside ContarCaracteres and ends up as false
                                    // through the catch.
                                    if (ContarCaracteres(carnetE.NumeroCarnet) < 9)
                                    {
                                        estado = true;
                                        return estado;
                                    }
                                }
                            }
                        }

                    }
                }
                return estado;
            }
            catch (Exception ex)
            {
                // The error is reported and the method still returns false, so callers see a
                // failed check rather than an exception.
                Interfaz.Comun.SimException.LanzarError(ex);
                return false;
            }
        }
        /// <summary>
        /// Counts the characters left after trimming, giving the same value as
        /// cadena.Trim().Length. The argument must not be null.
        /// </summary>
        private int ContarCaracteres(string cadena)
        {
            int contador = 0;
            string nuevacadena = cadena.Trim(); //Quita los espacios en blanco del inicio y el final de la cadena
            for (int n = 0; n < nuevacadena.Length; n++)
            {
                contador = contador + 1;
            }
            return contador;
        }

        /// <summary>
        /// Returns true when some active procedure of type 57 belonging to the beneficiary has an
        /// extension record whose expiry date is today or later. Only the date parts are compared.
        /// </summary>
        private bool ProrogasAlDia()
        {
            bool estado = false;
            if (Beneficiario != null)
            {
                List<Entidad.TramiteInm> tramites = new List<Entidad.TramiteInm>();
                tramites = Interfaz.Comun.Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);
                Entidad.Prorroga prorroga = new Entidad.Prorroga();
                // Dropping the time of day makes the expiry day itself count. Example: a check at
                // 16:00 on the expiry date passes.
                DateTime fechaActual = m_fechaActual.Date;
                foreach (Entidad.TramiteInm tram in tramites)
                {
                    // Only procedures with this type id and EstadoActual "A" are considered. The
                    // first qualifying extension found in list order ends the search.
                    if (tram.IdTipoTramite == 57 && tram.EstadoActual == "A")
                    {
                        prorroga = Interfaz.Comun.Globales.ServicioRemoto.ProrrogaLeer(tram.NumeroTramite, false);
                        if (prorroga != null)
                        {
                            if (fechaActual <= prorroga.FechaVencimiento.Date)
                            {
                                estado = true;
                                return estado;
                            }
                
                        }
                    }
                }
            }
            return estado;
        }
        /// <summary>
        /// Returns true when the annual fee has been paid for the current year or the previous
        /// year. The payments are found through the card linked to the current procedure. When no
        /// such card exists, the method instead looks for a procedure of type 65 or 34 registered
        /// in the current year.
        /// </summary>
        private bool PagoTAEAlDia()
        {
            bool estado = false;
            if (Beneficiario != null)
            {
                List<Entidad.TramiteInm> tramites = new List<Entidad.TramiteInm>();
                tramites = Interfaz.Comun.Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);
                List<Entidad.PagoTasaAnual> pagoTasaAnuals = new List<Entidad.PagoTasaAnual>();
                // Years are compared as trimmed strings. Example: for year Y, any payment whose
                // AnoPago is "Y" or "Y-1" matches.
                DateTime anio1 = m_fechaActual.AddYears(-1);
                string anoAnterior = (anio1.Year).ToString().Trim();
                string anoActual = ((m_fechaActual).Year).ToString().Trim();
                // The card is read once, but the check below runs inside the loop over the
                // person's procedures. If the person has no procedures, the result is false even
                // when the card has qualifying payments.
                Entidad.CarnetExtranjeria carnet = Interfaz.Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);
                foreach (Entidad.TramiteInm tram in tramites)
                {
                    // With a card present, every iteration performs the same payment lookup. The
                    // current procedure is not involved in this path.
                    if (carnet != null)
                    {
                        if (carnet.NumeroCarnet != null && carnet.NumeroCarnet.Trim() != "")
                        {
                            pagoTasaAnuals = Interfaz.Comun.Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(carnet.NumeroCarnet.Trim());
                            if (pagoTasaAnuals.Count != 0)
                            {
                                foreach (Entidad.PagoTasaAnual tasaAnual in pagoTasaAnuals)
                                {
                                    if (anoActual == tasaAnual.AnoPago.Trim())
                                    {
                                        estado = true;
                                        return estado;
                                    }
                                    if (anoAnterior == tasaAnual.AnoPago.Trim())
                                    {
                                        estado = true;
                                        return estado;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This fallback applies only when no card is linked to the current
                        // procedure, and it accepts only a registration in the current year, not
                        // the previous one.
                        if (tram.IdTipoTramite == 65 || tram.IdTipoTramite == 34)
                        {
                            if (tram.FechaHoraReg.Year.ToString() == anoActual)
                            {
                                estado = true;
                                return estado;
                            }
                        }
                    }
                }
            }
            return estado;
        }

        /// <summary>
        /// Returns the expiry date of the first active type 57 extension that has not yet expired,
        /// for use as a start date. It returns null when a procedure reason is set, when the
        /// beneficiary is null, or when no such extension exists.
        /// </summary>
        private DateTime? FecIniRCarnTiz()
        {
            DateTime? fecIni = null;
            if (Beneficiario != null)
            {
                if (m_motivoTramite == "" || m_motivoTramite == null)
                {
                    List<Entidad.TramiteInm> tramites = new List<Entidad.TramiteInm>();
                    tramites = Interfaz.Comun.Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);
                    Entidad.Prorroga prorroga = new Entidad.Prorroga();
                    foreach (Entidad.TramiteInm tram in tramites)
                    {
                        if (tram.IdTipoTramite == 57 && tram.EstadoActual == "A")
                        {
                            prorroga = Interfaz.Comun.Globales.ServicioRemoto.ProrrogaLeer(tram.NumeroTramite, false);
                            if (prorroga != null)
                            {
                                // Unlike ProrogasAlDia, this compares full date and time values.
                                // An extension expiring at midnight therefore fails when the check
                                // runs later that same day.
                                if (m_fechaActual <= prorroga.FechaVencimiento)
                                {
                                    fecIni = prorroga.FechaVencimiento; 
                                    return fecIni;
                                }

                            }
                        }
                    }
                }
            }
            return fecIni;
        }
    }
}
