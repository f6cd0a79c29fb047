/*
 * Validation helpers for the FrmIRCE form. They use the beneficiary's migratory quality, the
 * current stage of the procedure, and the person's procedure, extension, card and annual-fee
 * records to decide which options may be used and whether requirements are up to date. Most
 * methods read form fields (Beneficiario, m_etapaActual, tramiteInmActual, m_motivoTramite,
 * m_fechaActual), query Globales.ServicioRemoto and return a bool, a date or a string. Some also
 * change controls as a side effect, such as disabling the three agreement checkboxes or
 * grpConAutAcu, or showing btnConvenio. AnularCarnetReCarnetiz is the one method that writes
 * through the service, by annulling a card.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Seguridad;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmIRCE : Form
    {
        /// <summary>
        /// Returns true when a beneficiary is set and the Sigla of its migratory quality, looked up
        /// in Globales.CalidadMigratoriaMaestro by IdCalidad, is one of the eleven codes listed in
        /// the switch. A null Beneficiario gives false without looking anything up.
        /// </summary>
        private bool ValidaRefugiadoAsilado()
        {
            bool validacion = false;
            if (Beneficiario != null)
            {
                // Every listed code sets true and any other code falls to the default, so a new
                // code that should qualify must be added here as another case.
                switch (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Sigla)
                    {
                        case "RFR":
                            validacion = true;
                            break;
                        case "ALR":
                            validacion = true;
                            break;
                        case "RFA":
                            validacion = true;
                            break;
                        case "ALA":
                            validacion = true;
                            break;
                        case "FOB":
                            validacion = true;
                            break;
                        case "FOC":
                            validacion = true;
                            break;
                        case "FOD":
                            validacion = true;
                            break;
                        case "FOE":
                            validacion = true;
                            break;
                        case "CIA":
                            validacion = true;
                            break;
                        case "CIR":
                            validacion = true;
                            break;
                        case "HUM":
                            validacion = true;
                            break;
                        default:
                            validacion = false;
                            break;


                    }
                    
            }
            else
            {
                validacion = false;
            }
            // The three checkboxes are only disabled on a true result and are never re-enabled on
            // false, so an earlier true call leaves them disabled for the rest of the form's life.
            if (validacion)
            {
                chkConvenioArg.Enabled = false;
                chkAcuerdoMSur.Enabled = false;
                chkRegResid.Enabled = false;
                
            }
            return validacion;
        }
        /// <summary>
        /// Returns true only when the Activo flag of the beneficiary's migratory quality compares
        /// equal to true, and false otherwise. Unlike ValidaRefugiadoAsilado, it reads
        /// Beneficiario.IdCalidad without a null check, so Beneficiario must be set before this is
        /// called.
        /// </summary>
        private bool ValidaCalMigActiva()
        {
            bool validacion = false;
            if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo == true)
            {
                validacion = true;
            }
            else if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo == false)
            {
                validacion = false;
            }
            return validacion;
        }
        /// <summary>
        /// Decides from m_etapaActual whether the convention option may be used. The printing, CE
        /// delivery and INM signature stages return false. At the ID_ETAPA_AUTIMPRESION stage, the
        /// result is true only when Estado is "I"; any other state also disables grpConAutAcu. For
        /// every other stage the APROETADIRECC permission is still queried, but both outcomes
        /// return false. So the ID_ETAPA_AUTIMPRESION stage with Estado "I" is the only path that
        /// yields true.
        /// </summary>
        private bool ValidaConvenioArg()
        {
            bool validacion = false;

            // Each comparison converts the parameter again with Convert.ToInt32, so a missing or
            // non-numeric ID_ETAPA_* parameter fails here rather than at load. The checks run in
            // order: if two parameters held the same id, the earlier branch would decide.
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                validacion = false;
                return validacion;
            }
            else
            {
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                {
                    validacion = false;
                    return validacion;
                }
                else
                {
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
                    {
                        validacion = false;
                        return validacion;
                    }
                    else
                    {
                        if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
                        {
                            // Estado is compared as an exact string, so a value such as "i" or "I
                            // " takes the else branch and disables grpConAutAcu.
                            if (m_etapaActual.Estado == "I")
                            {
                                validacion = true;
                                return validacion;
                            }
                            else
                            {
                                grpConAutAcu.Enabled = false;
                                validacion = false;
                                return validacion;
                            }
                        }
                        else
                        {
                            // Validar si el usuario tiene permiso para aprobar direcciones
                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETADIRECC", true, true))
                            {
                                validacion = false;
                                return validacion;
                            }

                        }

                    }
                }
            }

            return validacion;

        }
        /// <summary>
        /// Applies the same stage rules as ValidaConvenioArg to the MERCOSUR agreement option. It
        /// returns true only at the ID_ETAPA_AUTIMPRESION stage with Estado "I". A non-"I" state at
        /// that stage also disables grpConAutAcu, and any other stage returns false.
        /// </summary>
        private bool ValidaAcuerdoMSur()
        {
            bool validacion = false;
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                validacion = false;
                return validacion;
            }
            else
            {
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                {
                    validacion = false;
                    return validacion;
                }
                else
                {
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
                    {
                        validacion = false;
                        return validacion;
                    }
                    else
                    {
                        if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
                        {
                            // An exact "I" keeps the option available; any other state disables
                            // the whole grpConAutAcu group and not just this option.
                            if (m_etapaActual.Estado == "I")
                            {
                                validacion = true;
                                return validacion;
                            }
                            else
                            {
                                grpConAutAcu.Enabled = false;
                                validacion = false;
                                return validacion;
                            }
                        }
                        else
                        {
                            // Validar si el usuario tiene permiso para aprobar direcciones
                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETADIRECC", true, true))
                            {
                                validacion = false;
                                return validacion;
                            }

                        }

                    }
                }
            }

            return validacion;

        }
        /// <summary>
        /// Applies the same stage rules as ValidaConvenioArg to the residence-regularization
        /// option. Changing the stage logic in one of these four methods without the others would
        /// make the checkboxes disagree for the same stage.
        /// </summary>
        private bool ValidaRegularizaResidencia()
        {
            bool validacion = false;
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                validacion = false;
                return validacion;
            }
            else
            {
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                {
                    validacion = false;
                    return validacion;
                }
                else
                {
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
                    {
                        validacion = false;
                        return validacion;
                    }
                    else
                    {
                        if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
                        {
                            // Same Estado rule as the other option checks: only "I" gives true,
                            // and anything else disables grpConAutAcu.
                            if (m_etapaActual.Estado == "I")
                            {
                                validacion = true;
                                return validacion;
                            }
                            else
                            {
                                grpConAutAcu.Enabled = false;
                                validacion = false;
                                return validacion;
                            }
                        }
                        else
                        {
                            // Validar si el usuario tiene permiso para aprobar direcciones
                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETADIRECC", true, true))
                            {
                                validacion = false;
                                return validacion;
                            }

                        }

                    }
                }
            }

            return validacion;

        }
        /// <summary>
        /// Applies the same stage rules as ValidaConvenioArg to the resident-family option. It
        /// returns true only at the ID_ETAPA_AUTIMPRESION stage with Estado "I".
        /// </summary>
        private bool ValidaFamiliarResidente()
        {
            bool validacion = false;
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                validacion = false;
                return validacion;
            }
            else
            {
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                {
                    validacion = false;
                    return validacion;
                }
                else
                {
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
                    {
                        validacion = false;
                        return validacion;
                    }
                    else
                    {
                        if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
                        {
                            // Only an exact "I" returns true here; other states disable
                            // grpConAutAcu and return false.
                            if (m_etapaActual.Estado == "I")
                            {
                                validacion = true;
                                return validacion;
                            }
                            else
                            {
                                grpConAutAcu.Enabled = false;
                                validacion = false;
                                return validacion;
                            }
                        }
                        else
                        {
                            // Validar si el usuario tiene permiso para aprobar direcciones
                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETADIRECC", true, true))
                            {
                                validacion = false;
                                return validacion;
                            }

                        }

                    }
                }
            }
            return validacion;

        }
        /// <summary>
        /// Verifica si el trámite pasó por la etapa de impresión o de entrega de CE
        /// </summary>
        private bool ValidaEtpCA()
        {
            bool resultado = false;

            // Lists every stage record of the current procedure number and stops at the first
            // whose IdEtapa matches either parameter. The order of the records does not change the
            // result, and an empty list returns false.
            List<EtapaTramiteInm> objListaEtp = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(tramiteInmActual.NumeroTramite);
            foreach (EtapaTramiteInm etp in objListaEtp)
            {
                if (etp.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                {
                    resultado = true;
                    break;
                }
                if (etp.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                {
                    resultado = true;
                    break;
                }
            }
            return resultado;
        }


        /// <summary>
        /// Returns true when a beneficiary is set, m_motivoTramite is null or empty, and the person
        /// has a card tied to the current procedure number whose trimmed number is shorter than 9
        /// characters. For example, " 12345678 " trims to 8 characters and qualifies, while a
        /// 9-character number does not. A non-empty motive always returns false without querying
        /// the service.
        /// </summary>
        private bool ValidaReCarneTizacion()
        {
            bool validacion = false;

            try
            {
                if (Beneficiario != null)
                {
                    if (m_motivoTramite == "" || m_motivoTramite == null)
                    {
                        List<CarnetExtranjeria> carnetListaRecarne = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
                        if (carnetListaRecarne.Count > 0)
                        {
                            foreach (CarnetExtranjeria carre in carnetListaRecarne)
                            {
                                if (carre.NumeroTramite == tramiteInmActual.NumeroTramite)
                                {
                                    // ContarCaracteres trims before counting, so surrounding
                                    // spaces never push a number to 9 or more. A null NumeroCarnet
                                    // would throw there and be caught below.
                                    if (ContarCaracteres(carre.NumeroCarnet) < 9)
                                    {
                                        validacion = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception objex)
            {
                // Any exception, such as a service failure, goes to SimException.LanzarError; if
                // that call returns, the method returns false.
                SimException.LanzarError(objex);
                return false;
            }
            return validacion;
        }


        /// <summary>
        /// Counts characters in a loop, which gives the same value as cadena.Trim().Length. A null
        /// cadena throws a NullReferenceException at Trim, so callers must pass a non-null number.
        /// </summary>
        private int ContarCaracteres(string cadena)
        {
            int resultado = 0;

            string cadenaRes = cadena.Trim();
            for (int i = 0; i < cadenaRes.Length; i++)
            {
                resultado = resultado + 1;
            }

            return resultado;
        }
        /// <summary>
        /// Returns true when the beneficiary has a procedure of type PRO_RES in state "A" whose
        /// extension, read with ProrrogaLeer, expires on or after today's date. It stops at the
        /// first match, and a null Beneficiario gives false.
        /// </summary>
        private bool ProrogasAlDia()
        {
            bool validado = false;

             if (Beneficiario != null)
            {
             List<TramiteInm> listPrientInm = new List<TramiteInm>();
              listPrientInm = Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);
              // This empty instance is overwritten by ProrrogaLeer before it is read, so it never
              // affects the result.
              Prorroga objProrrogaTim = new Prorroga();

              // Only the date parts are compared, so an extension whose FechaVencimiento falls
              // later on the same day as m_fechaActual, or earlier that day, still counts as
              // current.
              DateTime fechaActualTIM = m_fechaActual.Date;
              foreach (TramiteInm ob in listPrientInm)
                {
                  //obtener prórroga regular vigente
                        if (ob.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES && ob.EstadoActual == "A")
                        {
                            objProrrogaTim = Globales.ServicioRemoto.ProrrogaLeer(ob.NumeroTramite,false);

                            if (objProrrogaTim != null)
                            {
                                if (fechaActualTIM <= objProrrogaTim.FechaVencimiento.Date)
                                {
                                    validado = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            return validado;
        }
        /// <summary>
        /// Returns true when the card tied to the current procedure has an annual-fee payment for
        /// the current or the previous year. If no card is found, it instead looks for an EXO_TAE
        /// or PAGO_TAE procedure registered in the current year. A null Beneficiario gives false.
        /// </summary>
        private bool PagoTAEAlDia()
        {
            bool validado = false;
            if (Beneficiario != null)
            {
                List<TramiteInm> objinm = new List<TramiteInm>();
                objinm = Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);

                List<PagoTasaAnual> objpagotae = new List<PagoTasaAnual>();
                // Se aceptan pagos del año actual o del año anterior.
                DateTime fechaCalculo = m_fechaActual.AddYears(-1);
                string anioAntesPasado = fechaCalculo.Year.ToString().Trim();

                string anioAnterior = m_fechaActual.Year.ToString().Trim();

                // The card is read once, by the current procedure number, and not per person.
                // Every iteration of the loop below checks the same card.
                CarnetExtranjeria objcarnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);


                // The card branch does not depend on obi, so it gives the same answer on every
                // iteration. If the person has no procedures, the loop body never runs and the
                // result is false, even when the card has payments.
                foreach (TramiteInm obi in objinm)
                {
                    if (objcarnet != null)
                    {
                        // A card with a null or blank number makes no payment query. Because the
                        // else branch is only for a missing card, this case stays false.
                        if (objcarnet.NumeroCarnet != null && objcarnet.NumeroCarnet.Trim() != "")
                        {
                            objpagotae = Globales.ServicioRemoto.PagoTasaAnualListarPorNroCarnet(objcarnet.NumeroCarnet.Trim());
                            
                            if (objpagotae.Count != 0 )
                            {
                                foreach (PagoTasaAnual ob in objpagotae)
                                {

                                    // AnoPago is trimmed before the string comparison, so padded
                                    // year values still match. This break only leaves the payment
                                    // loop; the outer loop keeps running, but validado is never
                                    // reset to false.
                                    if (anioAnterior == ob.AnoPago.Trim())
                                    {
                                        validado = true;
                                        break;
                                    }

                                    if (anioAntesPasado == ob.AnoPago.Trim())
                                    {
                                        validado = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Caso de cuando la constancia de prórroga extraordinaria
                        // no tiene un carnet asociado.
                        if (obi.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE || obi.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PAGO_TAE)
                        {
                            // Verificamos si el trámite fue registrado el mismo año que estamos haciendo la validación.
                            if (obi.FechaHoraReg.Year.ToString() == anioAnterior)
                            {
                                // Unlike the card path, only the current year is accepted here.
                                // This break ends the outer loop.
                                validado = true;
                                break;
                            }

                        }
                    }

                }
            }
            return validado;
        }

        /// <summary>
        /// Returns the FechaVencimiento of the first PRO_RES extension in state "A" that has not
        /// expired as of m_fechaActual, or null if there is none. It also returns null when
        /// Beneficiario is null or m_motivoTramite is non-empty.
        /// </summary>
        private DateTime? FecIniRCarnTiz()
        {
            DateTime? fecFin = null;

            if (Beneficiario != null)
            {
                if (m_motivoTramite == "" || m_motivoTramite == null)
                {
                    List<TramiteInm> listPrientInm = new List<TramiteInm>();
                    listPrientInm = Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);

                    // This empty instance is replaced by ProrrogaLeer before it is read.
                    Prorroga objProrrogaTim = new Prorroga();
                    foreach (TramiteInm ob in listPrientInm)
                    {


                        //obtener prórroga regular vigente
                        if (ob.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES && ob.EstadoActual == "A")
                        {
                            objProrrogaTim = Globales.ServicioRemoto.ProrrogaLeer(ob.NumeroTramite,false);

                            if (objProrrogaTim != null)
                            {
                                // The full date and time are compared here, unlike the date-only
                                // comparison in ProrogasAlDia. An extension whose FechaVencimiento
                                // is earlier on the same day than m_fechaActual does not count.
                                if (m_fechaActual <= objProrrogaTim.FechaVencimiento)
                                {
                                    fecFin = objProrrogaTim.FechaVencimiento;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return fecFin;
        }

        /// <summary>
        /// Reads the latest procedure of type ids 55, 58 and 59 for the beneficiary and returns
        /// "L", "C" or "V" for whichever of them is most recent. Missing procedures are ignored,
        /// and if none exist the result is "". Beneficiario must be set, since it is read without a
        /// null check.
        /// </summary>
        private string TramiteMotivo()
        {
            string motivoFinal = "";
            TramiteInm objLeerDProLab = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, 55);
            TramiteInm objLeerDPro = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, 58);
            TramiteInm objLeerDCE = Globales.ServicioRemoto.TramiteInmLeerUltimo(Beneficiario.IdPersona, 59);
            
            // With all three present, 55 and 58 are compared first, then the winner is compared
            // with 59. For example, 55 at day 3, 58 at day 1 and 59 at day 2 gives "L" and then
            // stays "L". If 55 and 58 have equal FechaHora, motivoFinal stays "". None of the
            // later blocks match, so "" is returned.
            if (objLeerDPro != null && objLeerDProLab != null && objLeerDCE != null)
            {
                if (objLeerDProLab.FechaHora > objLeerDPro.FechaHora)
                {
                    motivoFinal = "L";
                }
                else if (objLeerDProLab.FechaHora < objLeerDPro.FechaHora)
                {
                    motivoFinal = "C";
                }

                // If the winner ties with 59's FechaHora, neither inner branch returns. Execution
                // reaches the final return, which yields the winner's letter, so a tie favours "L"
                // or "C" over "V".
                if (motivoFinal == "L")
                {
                    if (objLeerDProLab.FechaHora > objLeerDCE.FechaHora)
                    {
                        motivoFinal = "L";
                        return motivoFinal;
                    }
                    else if (objLeerDProLab.FechaHora < objLeerDCE.FechaHora)
                    {
                        motivoFinal = "V";
                        return motivoFinal;
                    }
                }
                else if (motivoFinal == "C")
                {
                    if (objLeerDPro.FechaHora > objLeerDCE.FechaHora)
                    {
                        motivoFinal = "C";
                        return motivoFinal;
                    }
                    else if (objLeerDPro.FechaHora < objLeerDCE.FechaHora)
                    {
                        motivoFinal = "V";
                        return motivoFinal;
                    }
                }
            }
            // In each two-present case below, equal FechaHora values return nothing here and end
            // at the final return with "".
            if (objLeerDPro != null && objLeerDProLab != null && objLeerDCE == null)
            {
                if (objLeerDProLab.FechaHora > objLeerDPro.FechaHora)
                {
                    motivoFinal = "L";
                    return motivoFinal;
                }
                else if (objLeerDProLab.FechaHora < objLeerDPro.FechaHora)
                {
                    motivoFinal = "C";
                    return motivoFinal;
                }
            }
            if (objLeerDPro != null && objLeerDProLab == null && objLeerDCE != null)
            {
                if (objLeerDCE.FechaHora > objLeerDPro.FechaHora)
                {
                    motivoFinal = "V";
                    return motivoFinal;
                }
                else if (objLeerDCE.FechaHora < objLeerDPro.FechaHora)
                {
                    motivoFinal = "C";
                    return motivoFinal;
                }
            }
            if (objLeerDPro == null && objLeerDProLab != null && objLeerDCE != null)
            {
                if (objLeerDCE.FechaHora > objLeerDProLab.FechaHora)
                {
                    motivoFinal = "V";
                    return motivoFinal;
                }
                else if (objLeerDCE.FechaHora < objLeerDProLab.FechaHora)
                {
                    motivoFinal = "L";
                    return motivoFinal;
                }
            }
            // With only one procedure present, its letter is returned without any date comparison.
            if (objLeerDPro == null && objLeerDProLab != null && objLeerDCE == null)
            {
                motivoFinal = "L";
                return motivoFinal;
            }
            if (objLeerDPro != null && objLeerDProLab == null && objLeerDCE == null)
            {
                motivoFinal = "C";
                return motivoFinal;
            }
            if (objLeerDPro == null && objLeerDProLab == null && objLeerDCE != null)
            {
                motivoFinal = "V";
                return motivoFinal;
            }
            if (objLeerDPro == null && objLeerDProLab == null && objLeerDCE == null)
            {
                motivoFinal = "";
                return motivoFinal;
            }
            return motivoFinal;
        }
        /// <summary>
        /// Returns the trimmed number of the first card of the person whose trimmed number is
        /// shorter than 9 characters, or "" if there is none. Unlike ValidaReCarneTizacion, it does
        /// not require the card to belong to the current procedure. The result depends on the order
        /// the service lists the cards.
        /// </summary>
        private string NumCEReCarneTizacion()
        {
            string numCarnet;

            try
            {
                numCarnet = "";

                if (Beneficiario != null)
                {
                    if (m_motivoTramite == "" || m_motivoTramite == null)
                    {
                        List<CarnetExtranjeria> carnetListaRecarne = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);
                        if (carnetListaRecarne.Count > 0)
                        {
                            foreach (CarnetExtranjeria carre in carnetListaRecarne)
                            {
                                if (ContarCaracteres(carre.NumeroCarnet) < 9)
                                {
                                    numCarnet = carre.NumeroCarnet.Trim();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception objex)
            {
                // Exceptions go to SimException.LanzarError; if that call returns, the method
                // returns "".
                SimException.LanzarError(objex);
                return "";
            }
            return numCarnet;
        }
        /// <summary>
        /// Prefers the foreigner record's CarnetActual whenever it is not null, even if it is
        /// empty. Otherwise it returns the untrimmed number of the first card listed by
        /// CarnetExtranListarporPerso, or "" if there are no cards. The record returned by
        /// ExtranjeroLeer is used without a null check.
        /// </summary>
        private string UltimoCarnet()
        {

            string carnetUltimo = "";
            Extranjero fichaExt = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);
            if (fichaExt.CarnetActual != null)
            {
                carnetUltimo = fichaExt.CarnetActual;
                return carnetUltimo;
            }
            List<CarnetExtranjeria> listCarnet = Globales.ServicioRemoto.CarnetExtranListarporPerso(tramiteInmActual.IdPersona);
            if (listCarnet.Count > 0)
            {
                // The loop returns on its first element, so only the first card in the service's
                // order is ever used.
                foreach (CarnetExtranjeria objCar in listCarnet)
                {
                    carnetUltimo = objCar.NumeroCarnet;
                    return carnetUltimo;
                }
            }

            return carnetUltimo;
        }
        /// <summary>
        /// Returns the trimmed number of the first card that CarnetExtranjeriaListarPorPersona
        /// lists for the procedure's person, or "" if there is none. It uses a different listing
        /// call from UltimoCarnet and never consults CarnetActual.
        /// </summary>
        private string UltimoCarnetRecarnetizacion()
        {
            string carnetUltimoRecar = "";

            List<CarnetExtranjeria> listCarnetrecar = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteInmActual.IdPersona);
            if (listCarnetrecar.Count > 0)
            {
                foreach (CarnetExtranjeria objCar in listCarnetrecar)
                {
                    carnetUltimoRecar = objCar.NumeroCarnet.Trim();
                    return carnetUltimoRecar;
                }
            }

            return carnetUltimoRecar;
        }

        private void CargarbtnConvenio()
        {
            // Shows btnConvenio when a ConstanciaMovMigra record exists for the current procedure
            // number. It never hides the button, so its visibility must start as false for the
            // absent case to show correctly.
            ConstanciaMovMigra resConvenio = Globales.ServicioRemoto.ConstanciaMovMigraLeer(tramiteInmActual.NumeroTramite);
            if (resConvenio != null)
            {
                btnConvenio.Visible = true;
            }
        }

        private void AnularCarnetReCarnetiz()
        {
            // An id of 0 means that no card was found, so a card whose IdCarnet is 0 could never
            // be annulled by this method.
            int idCarAnular = 0;
            List<CarnetExtranjeria> carnetLista = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteInmActual.IdPersona);
            // Picks the first card of the person that belongs to the current procedure, is marked
            // Entregado, and has both IdInscripcion and IdFicha equal to 0. At most one card is
            // annulled per call.
            foreach (CarnetExtranjeria carre in carnetLista)
            {
                if (carre.NumeroTramite == tramiteInmActual.NumeroTramite)
                {
                    if (carre.Entregado == true)
                    {
                        if (carre.IdInscripcion == 0)
                        {
                            if (carre.IdFicha == 0)
                            {
                                idCarAnular = carre.IdCarnet;
                                break;
                            }
                        }
                    }
                }
            }

            if (idCarAnular != 0)
            {
                // This is the file's only write through the service: the selected card is annulled
                // with the reason "RECARNETIZACION".
                Globales.ServicioRemoto.CarnetExtranjeriaAnular(idCarAnular, "RECARNETIZACION");
            }

        }

        /// <summary>
        /// A person with no cards returns true. Otherwise the result is true when some PRO_RES
        /// extension, in any state unlike ProrogasAlDia's "A" filter, expires on or after the date
        /// of the current procedure. A null Beneficiario returns false.
        /// </summary>
        private bool ValidaProrrogaRes()
        {
            bool validado = false;

            if (Beneficiario != null)
            {
                List<CarnetExtranjeria> carnetLista = new List<CarnetExtranjeria>();
                carnetLista = Globales.ServicioRemoto.CarnetExtranListarporPerso(Beneficiario.IdPersona);
                
                if (carnetLista.Count > 0)
                {   
                    List<TramiteInm> listPrientInm = new List<TramiteInm>();
                    listPrientInm = Globales.ServicioRemoto.TramiteInmListarPorPerson(Beneficiario.IdPersona);

                    Prorroga objProrrogaTim = new Prorroga();

                    // The reference date comes from tramiteInmActual.FechaHora and not
                    // m_fechaActual, and only its date part is used. For example, a procedure
                    // registered on day 10 at 14:00 passes with an extension expiring on day 10.
                    DateTime fechaActualTIM = tramiteInmActual.FechaHora.Date;
                    foreach (TramiteInm ob in listPrientInm)
                    {

                        //obtener prórroga regular vigente
                        if (ob.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES)
                        {
                            objProrrogaTim = Globales.ServicioRemoto.ProrrogaLeer(ob.NumeroTramite,false);

                            if (objProrrogaTim != null)
                            {
                                if (fechaActualTIM <= objProrrogaTim.FechaVencimiento.Date)
                                {
                                    validado = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (carnetLista.Count == 0)
                {
                    validado = true;
                }
            }
            return validado;
        }

        private bool ValidaPersonaMSUR(Extranjero objExt)
        {
            bool res = false;

            // Returns whatever ExistePaisAcuerdoMSur reports for the foreigner's nationality;
            // objExt must not be null.
            bool resultado = Globales.ServicioRemoto.ExistePaisAcuerdoMSur(objExt.IdPaisNacionalidad);
            
            if (resultado)
            {               
               res = true;
            }
            return res;
        }

        /// <summary>
        /// Returns true when none or only one of the three option checkboxes is checked. With two
        /// or more checked, it shows a message and returns false. For example, checking
        /// chkAcuerdoMSur and chkRegResid matches the second clause. The all-three clause is
        /// already covered by any pair, so the test amounts to "two or more checked".
        /// </summary>
        private bool validaOnlyAcuerdoConvenio()
        {
           bool res = true;

            if((chkAcuerdoMSur.Checked == true && chkConvenioArg.Checked == true) || 
               (chkAcuerdoMSur.Checked == true && chkRegResid.Checked == true) || 
               (chkConvenioArg.Checked == true && chkRegResid.Checked == true) ||
                (chkAcuerdoMSur.Checked == true && chkConvenioArg.Checked == true && chkRegResid.Checked == true))
            {//mostrar error en caso esté marcada más de una casilla
                MessageBox.Show("El beneficiario de trámite sólo puede acogerse a un ACUERDO, CONVENIO ó Regulariza Residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                res = false;
            }
            return res;
        }

    }

}
