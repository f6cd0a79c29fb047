/*
 * Builds and records the pre-print of a CCPP card, and supplies the lookups the print form needs,
 * all through remote calls on Globales.ServicioRemoto. GrabarPreImpresionCPTP fills a CarnetPTP
 * and sends it with the configured dependency. The card's expiry and caducity dates depend on the
 * procedure type, on finished review stages and on the approval date from FechaAproRD. Other
 * helpers pick the previous card number, the latest competing procedure, work restrictions or a
 * movement id from lists read per person or per procedure. Several helpers read form fields such
 * as m_tramite and m_tramiteDuplicado instead of their parameters, so those fields must be loaded
 * first. LimpiarClick resets those fields together with the screen labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;


namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// CLASE ESPECIALIZADA "FrmImpresion" PARA PERMITIR: 
    /// LA IMPRESION DE UN CERTIFICADO "CCPP" 
    /// </summary>
    internal partial class FrmImpresionCCPP : System.Windows.Forms.Form
    {
        /// <summary>
        /// METODO QUE PERMITE GRABAR LA PRE-IMPRESIÓN DE UN CARNET CCPP, TAMBIEN AGREGA UN REGISTRO A IMPRESIONCPTP
        /// </summary>
        private bool GrabarPreImpresionCPTP(bool EstadoApelacion)
        {
            // Any exception from the remote calls or the date conversions is reported through
            // SimException.LanzarError and becomes a false result, so a true result only means
            // that nothing threw.
            try
            {
                // The card is built and sent only when EtapaImpresion returns true; otherwise
                // nothing is sent and the method still returns true.
                if (EtapaImpresion() == true)
                {

                    CarnetPTP m_carnet = new CarnetPTP();
                    // For duplicates and document data changes, the expiry is carried over from
                    // the person's existing CarnetPTP instead of being computed from an approval
                    // date.
                    if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP || m_tramite.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE)//Calcular Fecha vencimiento para CCPP Duplicado
                    {
                        List<CarnetPTP> listCarnetInm = Globales.ServicioRemoto.CarnetPTPListarporPerso(m_tramite.IdPersona);
                        CarnetPTP m_CarnetInmUlt = new CarnetPTP();
                        int carAct = 0;
                        // carAct is overwritten with each item's id on every pass, so each item is
                        // compared with the item just before it, not with the highest id seen so
                        // far. The result is the last non-annulled item whose id exceeds its
                        // predecessor's. Example: ids 5, 9, 7, none annulled, pick 5 (greater than
                        // 0) and then 9 (greater than 5). 7 is not greater than 9, so 9 remains.
                        foreach (CarnetPTP item in listCarnetInm)
                        {
                            if (item.Anulado == false && item.IdCarnetPTP > carAct)
                            {
                                m_CarnetInmUlt = item;
                            }
                            carAct = item.IdCarnetPTP;
                        }

                        // If no item qualified, m_CarnetInmUlt is still the freshly created
                        // CarnetPTP, and its FechaVenc is copied as is.
                        m_carnet.FechaVenc = m_CarnetInmUlt.FechaVenc;
                        // MODDAT_CONDOC_RCE also reaches this line, so Duplicado is false for it
                        // and true only for DUP_CPP.
                        m_carnet.Duplicado = m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP ? true : false;//si es duplicado enviamos true else false
                    }
                    else
                    {
                        // FechaAproRD returns a DateTime?. When it returns null,
                        // Convert.ToDateTime on the boxed null yields DateTime.MinValue, and the
                        // expiry becomes one year after that. REG_MIGRA_EX passes through here
                        // too, and the chain below may replace this value.
                        m_carnet.FechaVenc = (Convert.ToDateTime(FechaAproRD(m_tramite, EstadoApelacion)).AddYears(1));//solo para primero y renovacion
                    }


                    // This second chain overrides or refines the dates set above. For DUP_CPP, the
                    // expiry is replaced by the one on the CarneCPP found under the form field
                    // sNumeroTramiteCPP. MODDAT_CONDOC_RCE keeps the carried-over value unchanged.
                    if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
                    {
                        CarneCPP carnetpp = Globales.ServicioRemoto.CarneCPPLeerPorNumeroTramite(sNumeroTramiteCPP);
                        m_carnet.FechaVenc = carnetpp.dFechaVenc;
                        m_carnet.Duplicado = true;
                    }
                    else if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE)
                    {
                    }
                    else if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.REG_MIGRA_EX)
                    {
                        // When an appeal is in effect, both the caducity date and the expiry date
                        // are two years after the approval date, with the time of day dropped by
                        // Date.
                        if (EstadoApelacion == true)
                        {
                            m_carnet.FechaCaducidad = Convert.ToDateTime(FechaAproRD(m_tramite, EstadoApelacion)).Date.AddYears(2);
                            m_carnet.FechaVenc = (Convert.ToDateTime(FechaAproRD(m_tramite, EstadoApelacion))).Date.AddYears(2);
                        }
                        else
                        {
                            // Without the appeal flag, the dates come from the end times of
                            // finished, active stages of the procedure, scanned in the order the
                            // service returns them.
                            List<EtapaTramiteInm> listEtapa = new List<EtapaTramiteInm>();
                            listEtapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
                            // cont follows the sequence reconsideration, appeal, reconsideration.
                            // A finished reconsideration sets the dates at counts 0 and 2, an
                            // appeal sets them only at count 1, and each match advances the count.
                            // Example: a reconsideration ending at T1 followed by an appeal ending
                            // at T2 leaves both dates at T2's day plus two years. A further
                            // matching stage at count 3 changes nothing.
                            int cont = 0;
                            string Validador = "";
                            foreach (EtapaTramiteInm item in listEtapa)
                            {
                                if (item.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]) && item.Activo == true && item.Estado == "F")
                                {
                                    if (cont == 0 || cont == 2)
                                    {
                                        // FechaHoraFin is truncated to the day before adding two
                                        // years, so the stage's end time of day does not carry
                                        // into the card dates.
                                        m_carnet.FechaCaducidad = Convert.ToDateTime(item.FechaHoraFin).Date.AddYears(2);
                                        m_carnet.FechaVenc = (Convert.ToDateTime(item.FechaHoraFin)).Date.AddYears(2);
                                    }
                                    cont++;
                                }
                                if (cont == 1 && item.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]) && item.Activo == true && item.Estado == "F")
                                {
                                    m_carnet.FechaCaducidad = Convert.ToDateTime(item.FechaHoraFin).Date.AddYears(2);
                                    m_carnet.FechaVenc = (Convert.ToDateTime(item.FechaHoraFin)).Date.AddYears(2);
                                    cont++;
                                }

                                //PRIMERO NOS FIJAMOS SI ES UN TRAMITE QUE HA TENIDO RECONSIDERACIÓN Y APELACIÓN
                                if (cont > 0)
                                {
                                    // Validador becomes "ok" once any reconsideration has matched,
                                    // and that decides whether the fallback loop below runs.
                                    Validador = "ok";
                                }

                                //SI NO HA TENIDO RECONSIDERACIÓN NOS FIJAMOS SI HA TENIDO CONFORMIDAD SUPERVISION JZ
                            }

                            // The same count sequence is applied to finished JZ conformity stages
                            // only when no reconsideration was found. cont is still 0 here,
                            // because any earlier match would have set Validador. If neither loop
                            // matches, FechaCaducidad is left unset and FechaVenc keeps the
                            // one-year value assigned in the first chain.
                            if (Validador != "ok")
                            {
                                foreach (EtapaTramiteInm item in listEtapa)
                                {
                                    if (item.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && item.Activo == true && item.Estado == "F")
                                    {
                                        if (cont == 0 || cont == 2)
                                        {
                                            m_carnet.FechaCaducidad = Convert.ToDateTime(item.FechaHoraFin).Date.AddYears(2);
                                            m_carnet.FechaVenc = (Convert.ToDateTime(item.FechaHoraFin)).Date.AddYears(2);
                                        }
                                        cont++;
                                    }
                                    if (cont == 1 && item.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]) && item.Activo == true && item.Estado == "F")
                                    {
                                        m_carnet.FechaCaducidad = Convert.ToDateTime(item.FechaHoraFin).Date.AddYears(2);
                                        m_carnet.FechaVenc = (Convert.ToDateTime(item.FechaHoraFin)).Date.AddYears(2);
                                        cont++;
                                    }
                                }
                            }
                            
                        }

                    }
                    else
                    {
                        // Every other procedure type gets an expiry one year after the approval
                        // date, the same rule as in the first chain.
                        m_carnet.FechaVenc = (Convert.ToDateTime(FechaAproRD(m_tramite, EstadoApelacion)).AddYears(1));//solo para primero y renovacion
                    }

                    m_carnet.NumeroTramite = m_tramite.NumeroTramite;
                    // FechaAproRD is evaluated again for the inscription date, which repeats its
                    // remote lookups and, on the appeal path, its possible message box.
                    m_carnet.FechaInscripcion = Convert.ToDateTime(FechaAproRD(m_tramite, EstadoApelacion));
                    m_carnet.IdDocumento = "CPP";

                    // This call comes only after every date field is settled, because the two
                    // chains above may overwrite FechaVenc more than once.
                    Globales.ServicioRemoto.TramiteInmPreImpresionCPTP(m_carnet, Globales.DependenciaConfigurada);

                }
                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// ESTE METODO SE ESTA UTILIZANDO PARA LA IMPRESION DE LA CCPP PARA SABER SI EL SE TIENE QUE IMPRIMIR O NO EL QR DEPENDIENDO SI ES INM O CPP
        /// </summary>
        /// <param name="tramite"></param>
        /// <returns></returns>
        private string TipoTramite(TramiteInm tramite)
        {
            // Reads the person's latest SOL_VISA and CAM_CALMIG procedures; either may be null,
            // and the branches below handle each combination.
            TramiteInm m_TramiteInmLic = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, (int)TipoTramiteIMN.SOL_VISA);
            TramiteInm m_TramiteInmCan = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG);

            string indicadorTramite = "";

            if (m_TramiteInmCan != null && m_TramiteInmLic != null)// EN CASO AMBOS TRAMITES TENGAN UNA FECHA DE TMAVIGENTE
            {
                // When both exist, the later FechaHora decides. Equal times give "C", because only
                // a strictly later SOL_VISA gives "L".
                if (m_TramiteInmLic.FechaHora > m_TramiteInmCan.FechaHora) //SI LA LICENCIA ES MAYOR
                {
                    indicadorTramite = "L";
                    return indicadorTramite;
                }
                else
                {
                    indicadorTramite = "C";
                    return indicadorTramite;
                }
            }
            else if (m_TramiteInmCan == null && m_TramiteInmLic != null)//EN CASO TENGA SOLO UNA FECHA DE TMAVIGENTE
            {
                indicadorTramite = "L";
                return indicadorTramite;
            }
            else if (m_TramiteInmCan != null && m_TramiteInmLic == null)//EN CASO TENGA SOLO UNA FECHA DE TMAVIGENTE
            {
                indicadorTramite = "C";
                return indicadorTramite;
            }
            else
            {
                // Neither procedure exists, so the empty string is returned.
                return indicadorTramite;
            }
        }

        private string TramiteMotivo(TramiteInm tramite)
        {
            //RETORNA EL TIPO DE TRAMITE C:CANJE L:LICENCIA V:VIGENCIA
            string indicadorTramite = "";

            // Performs the same lookups as TipoTramite, plus the latest CAMCLAVISA procedure,
            // which produces the "V" result.
            TramiteInm m_TramiteInmLic = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, (int)TipoTramiteIMN.SOL_VISA);
            TramiteInm m_TramiteInmCan = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG);
            TramiteInm m_TramiteInmVig = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, (int)TipoTramiteIMN.CAMCLAVISA);

            // With all three present, the SOL_VISA and CAM_CALMIG times are compared first, and
            // the later of the two is then compared with CAMCLAVISA. Example: SOL_VISA later than
            // CAM_CALMIG gives "L"; if CAMCLAVISA is later still, the result becomes "V".
            if (m_TramiteInmCan != null && m_TramiteInmLic != null && m_TramiteInmVig != null)
            {
                //PRIMERO SE COMPARA LAS FECHAS DE CANJE Y LICENCIA, LA MAYOR SE COMPARA CON LA FECHA DE VIGENCIA
                if (m_TramiteInmLic.FechaHora > m_TramiteInmCan.FechaHora)
                {
                    indicadorTramite = "L";
                }
                else if (m_TramiteInmLic.FechaHora < m_TramiteInmCan.FechaHora)
                {
                    indicadorTramite = "C"; 
                }

                // If the first two times are equal, indicadorTramite stays empty, neither branch
                // runs, and the final return gives "". If the winner ties with CAMCLAVISA, no
                // inner branch returns, and the winner's letter is returned at the end.
                if (indicadorTramite == "L")
                {
                    if (m_TramiteInmLic.FechaHora > m_TramiteInmVig.FechaHora)
                    {
                        indicadorTramite = "L";
                        return indicadorTramite;
                    }
                    else if (m_TramiteInmLic.FechaHora < m_TramiteInmVig.FechaHora)
                    {
                        indicadorTramite = "V";
                        return indicadorTramite;
                    }
                }
                else if (indicadorTramite == "C")
                {
                    if (m_TramiteInmCan.FechaHora > m_TramiteInmVig.FechaHora)
                    {
                        indicadorTramite = "C";
                        return indicadorTramite;
                    }
                    else if (m_TramiteInmCan.FechaHora < m_TramiteInmVig.FechaHora)
                    {
                        indicadorTramite = "V";
                        return indicadorTramite;
                    }
                }

            }
            else if (m_TramiteInmCan != null && m_TramiteInmLic != null && m_TramiteInmVig == null)
            {
                // In each two-procedure case, a tie between the times falls through every branch
                // and ends at the final return with "".
                if (m_TramiteInmLic.FechaHora > m_TramiteInmCan.FechaHora)
                {
                    indicadorTramite = "L";
                    return indicadorTramite;
                }
                else if (m_TramiteInmLic.FechaHora < m_TramiteInmCan.FechaHora)
                {
                    indicadorTramite = "C";
                    return indicadorTramite;
                }
            }
            else if (m_TramiteInmCan != null && m_TramiteInmLic == null && m_TramiteInmVig != null)
            {
                if (m_TramiteInmCan.FechaHora > m_TramiteInmVig.FechaHora)
                {
                    indicadorTramite = "C";
                    return indicadorTramite;
                }
                else if (m_TramiteInmCan.FechaHora < m_TramiteInmVig.FechaHora)
                {
                    indicadorTramite = "V";
                    return indicadorTramite;
                }
            }
            else if (m_TramiteInmCan == null && m_TramiteInmLic != null && m_TramiteInmVig != null)
            {
                if (m_TramiteInmLic.FechaHora > m_TramiteInmVig.FechaHora)
                {
                    indicadorTramite = "L";
                    return indicadorTramite;
                }
                else if (m_TramiteInmLic.FechaHora < m_TramiteInmVig.FechaHora)
                {
                    indicadorTramite = "V";
                    return indicadorTramite;
                }
            }
            else if (m_TramiteInmCan == null && m_TramiteInmLic != null && m_TramiteInmVig == null)//EN CASO TENGA SOLO UNA FECHA DE TMAVIGENTE
            {
                indicadorTramite = "L";
                return indicadorTramite;
            }
            else if (m_TramiteInmCan != null && m_TramiteInmLic == null && m_TramiteInmVig == null)//EN CASO TENGA SOLO UNA FECHA DE TMAVIGENTE
            {
                indicadorTramite = "C";
                return indicadorTramite;
            }
            else if (m_TramiteInmCan == null && m_TramiteInmLic == null && m_TramiteInmVig != null)//EN CASO TENGA SOLO UNA FECHA DE TMAVIGENTE
            {
                indicadorTramite = "V";
                return indicadorTramite;
            }
            else if (m_TramiteInmCan == null && m_TramiteInmLic == null && m_TramiteInmVig == null)
            {
                indicadorTramite = "";
                return indicadorTramite;
            }

            // Reached only after a tie in one of the comparisons; the value is either "" or the
            // letter already chosen before the tie.
            return indicadorTramite;
        }

        /// <summary>
        /// PARA MOSTRAR EL "NROCARNETANTERIOR" EN EL REPORTE "JGEWPTP1" 
        /// </summary>
        private string NumeroCarnetAnterior(TramiteInm tramiteINM)
        {
            String numeroCarnetAnterior = "";
            // Reads the person's whole card list and the card of this procedure; the current
            // card's number is used to exclude it from the candidates.
            List<CarnetExtranjeria> m_listaCarnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona);
            CarnetExtranjeria m_CarnetActual = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteINM.NumeroTramite);

            if (m_listaCarnets.Count > 0)
            {
                foreach (var items in m_listaCarnets)
                {
                    // Returns the first card, in service order, that is delivered, printed, not
                    // annulled and different from the current one. Returns "" when no card
                    // qualifies or the list is empty.
                    if (items.Entregado == true && items.Impreso == true && items.Anulado == false && items.NumeroCarnet != m_CarnetActual.NumeroCarnet)
                    {
                        numeroCarnetAnterior = items.NumeroCarnet;
                        return numeroCarnetAnterior;
                    }
                }
            }

            return numeroCarnetAnterior;
        }

        /// <summary>
        /// PARA MOSTRAR EL "NROCARNETANTERIOR" EN EL CASO DE INSCRITO EN EL REPORTE "JGEWPTP1" 
        /// </summary>
        private string NumeroCarnetAnteriorIns(TramiteInm tramiteINM)
        {
            String numeroCarnetAnterior = "";
            // The previous card number is taken directly from the procedure's RCE inscription.
            // Without an inscription, the result is "".
            var INS = Globales.ServicioRemoto.InscripcionRceLeer(tramiteINM.NumeroTramite, false);

            if (INS != null)
            {
                numeroCarnetAnterior = INS.NroCarnetAnterior;
                return numeroCarnetAnterior;
            }

            return numeroCarnetAnterior;
        }

        private int IdNumeroCarnetAnteriorIns(TramiteInm tramiteINM)
        {
            int IdcarnetAnterior = 0;

            // The previous number is looked up for the form field m_tramite, not for the
            // parameter. The parameter's NumeroTramite is used below only to skip records.
            string CarnetAnteriorINS = NumeroCarnetAnteriorIns(m_tramite);

            List<CarnetExtranjeria> m_listaCarnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorNumCarnet(CarnetAnteriorINS);
            CarnetExtranjeria m_CarnetActual = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteINM.NumeroTramite);

            if (m_listaCarnets.Count > 0)
            {
                foreach (var items in m_listaCarnets)
                {
                    // Returns the IdCarnet of the first card with that number whose procedure
                    // differs from the given one, or 0 when no card matches.
                    if (tramiteINM.NumeroTramite != items.NumeroTramite)
                    {
                        IdcarnetAnterior = items.IdCarnet;
                        return IdcarnetAnterior;
                    }
                }
            }

            return IdcarnetAnterior;
        }

        /// <summary>
        /// PARA MOSTRAR EL "NROCARNETANTERIOR" EN EL CASO DE INSCRITO EN EL REPORTE "JGEWPTP1" 
        /// </summary>
        private string NumeroCarnetAnteriorRecarnet(TramiteInm tramiteINM)
        {
            String numeroCarnetAnterior = "";
            List<CarnetExtranjeria> m_listaCarnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona);
            CarnetExtranjeria m_CarnetActual = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteINM.NumeroTramite);
            //INDICA QUE EN CASO DE RECARNE EL NRO DE CARNET ANATERIOR SERÁ LA ANTEPENULTIMA VIGENTE IMPRESO Y ENTREGADO
            CarnetExtranjeria VigOlds = CarnetOlds(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona)); //obtenemos la fecha del carnet vigente mas viejo

            if (m_listaCarnets.Count > 0)
            {
                // CarnetOlds supplies the annulled card with the latest FechaInscripcion, and a
                // candidate must share that inscription date. It must also be delivered, printed
                // and different from the current card. When no current card exists, only the first
                // three tests apply. Returns "" if nothing matches.
                foreach (var items in m_listaCarnets)
                {
                    //SE COMPARA QUE EL CARNET SEA ENTREGADO E IMPRESO, ADEMAS DE TENER LA MISMA FECHA DE INSCRIPCION
                    if (items.Entregado == true && items.Impreso == true && VigOlds.FechaInscripcion == items.FechaInscripcion && (m_CarnetActual == null || items.NumeroCarnet != m_CarnetActual.NumeroCarnet))
                    {
                        numeroCarnetAnterior = items.NumeroCarnet;
                        return numeroCarnetAnterior;
                    }
                }
            }

            return numeroCarnetAnterior;
        }

        /// <summary>
        /// Returns the id of the person's first migratory movement whose control date falls on the
        /// same calendar day as fecha, ignoring the time of day, or "" when there is none.
        /// </summary>
        private string IdMovMigra(TramiteInm tramiteINM,DateTime fecha)
        {
            String idMovMigra = "";
            List<MovMigra> m_listaMovMig = Globales.ServicioRemoto.MovMigraListarPorPersona(tramiteINM.IdPersona);

            if (m_listaMovMig.Count > 0)
            {
                foreach (var items in m_listaMovMig)
                {
                    if (items.FechaControl.Date == fecha.Date)
                    {
                        idMovMigra = items.IdMovMigratorio;
                        return idMovMigra;
                    }
                }
            }

            return idMovMigra;
        }

        /// <summary>
        /// MUESTRA SI ES QUE TIENE PROHIBICION DE TRABAJO Y AUTORIZACION DE TRABAJO
        /// </summary>
        private bool NoAutorizadoTrabajar(TramiteInm m_tramite, Persona m_persona)
        {            
            bool NoAutorizado = false;
            InscripcionRce m_insRce = new InscripcionRce();
            m_insRce = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
            // The parameters shadow the form fields of the same names, so only the passed objects
            // are used. The restriction defined for the person's migratory quality takes
            // precedence: when it is set, the result is true whatever the inscription says.
            if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].ProhTrab == true && Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].ProhTrab != null)
            {
                NoAutorizado = true;
                return NoAutorizado;
            }
            else if (m_insRce != null)
            {
                // Otherwise the inscription's own ProhTrab decides. With no inscription, or in any
                // other case, the result stays false.
                if (m_insRce.ProhTrab == true)
                {
                    NoAutorizado = true;
                    return NoAutorizado;
                }
                else if (m_insRce.ProhTrab == false)
                {
                    NoAutorizado = false;
                    return NoAutorizado;
                }
            }
            return NoAutorizado;
        }

        /// <summary>
        /// METODO PARA VALIDAR SI ES QUE SE IMPRIMIO O NO EL DUPLICADO DE CCPP
        /// </summary>
        private bool ValidaReImpDup(TramiteInm InsDuplicado)
        {
            bool validar = false;
            var k_carnetPtp = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            // The print records are listed for the form field m_tramiteDuplicado, not for the
            // parameter, so that field must be loaded before this call.
            List<ImpresionCPTP> LImpresionNotificacion = Globales.ServicioRemoto.ImpresionCPTPListarNumTram("C", "I", m_tramiteDuplicado.NumeroTramite);
            foreach (var ImpresionNotif in LImpresionNotificacion)
            {
                // The first non-annulled record of type "C" in state "I" marks the duplicate as
                // printed. Besides returning true, this also sets the form flag
                // bImpresoNotificacion, which this method never clears.
                if (ImpresionNotif.Tipo == "C" && ImpresionNotif.Anulado == false && ImpresionNotif.Estado == "I")
                {
                    validar = true;
                    bImpresoNotificacion = true;
                    break;
                }
            }
            return validar;
        }

        /// <summary>
        /// DEVUELVE EL ÚLTIMO CARNET VIGENTE GENERADO POR VENCIMIENTO - EL NÚMPERO DE CARNET ANTERIOR SERÁ EL DEVUELTO MENOS 1
        /// </summary>
        /// <param name="lista"></param>
        /// <returns></returns>
        private CarnetExtranjeria CarnetOlds(List<CarnetExtranjeria> lista)
        {
            // Only annulled cards are kept. The loop returns the annulled card with the latest
            // FechaInscripcion, and on a tie the later one in list order wins because of >=. When
            // no card is annulled, a new empty CarnetExtranjeria is returned.
            CarnetExtranjeria CarnetOlds = new CarnetExtranjeria();
            for (int i = 0; i < lista.Count; i++)
            {
                if (lista[i].FechaInscripcion >= CarnetOlds.FechaInscripcion && lista[i].Anulado == true)
                {
                    CarnetOlds = lista[i];
                }
            }
            return CarnetOlds;
        }

        /// <summary>
        /// DEVUELVE EL PENULTIMO CARNET VIGENTE GENERADO POR VENCIMIENTO.
        /// </summary>
        /// <param name="lista"></param>
        /// <returns></returns>
        private CarnetExtranjeria SegundoCarnetOlds(List<CarnetExtranjeria> lista)
        {
            CarnetExtranjeria CarnetOlds = new CarnetExtranjeria();
            CarnetExtranjeria CarnetActual = new CarnetExtranjeria();
            // The first pass finds the non-annulled card with the latest FechaInscripcion. The
            // second pass returns the latest annulled card whose number differs from it. Example:
            // A annulled and inscribed first, B annulled and inscribed second, C active and
            // inscribed third give CarnetActual C and the result B.
            for (int i = 0; i < lista.Count; i++)
            {
                if (lista[i].FechaInscripcion >= CarnetActual.FechaInscripcion && lista[i].Anulado == false)
                {
                    CarnetActual = lista[i];
                }
            }
            for (int i = 0; i < lista.Count; i++)
            {
                if (lista[i].FechaInscripcion >= CarnetOlds.FechaInscripcion && lista[i].Anulado == true && lista[i].NumeroCarnet != CarnetActual.NumeroCarnet)
                {
                    CarnetOlds = lista[i];
                }
            }
            return CarnetOlds;
        }

        /// <summary>
        /// METODO PARA LIMPIAR EL FORMULARIO
        /// </summary>
        private void LimpiarClick()
        {
            // Clearing m_tramite, m_persona and m_tramiteDuplicado matters because several helpers
            // in this class read these fields directly. bEsFicha returns to true and the reprint
            // and duplicate flags return to false.
            m_idTramite = "";
            m_tramite = null;
            m_persona = null;
            m_tramiteDuplicado = null;
            m_idTramite = "";
            bEsFicha = true;

            volverImprimir = false;
            duplicado = false;
            dupli3 = false;

            lblNroCE.Text = "";
            lblApellidos.Text = "";
            lblCarAnt.Text = "";
            lblNoTrab.Text = "";
            lblNombres.Text = "";
            lblFechaN.Text = "";
            lblSexo.Text = "";
            lblEstadoC.Text = "";
            lblCalMig.Text = "";
            lblCodigoCalMig.Text = "";
            lblNacionalidad.Text = "";
            lblFechaVenc.Text = "";
            lblRev_Cabello.Text = "";
            lblRev_Pasaporte.Text = "S/D";
            lblRev_TAE.Text = "";
            lblRev_ProRes.Text = "";
            ctlNroTramite.Text = "";
            lblEstadoTram.Text = "";
            lblFechaTram.Text = "";
            this.picRostro.Image = null;
            this.picFirma.Image = null;
            this.picHuella.Image = null;
            lblOCRB1.Text = "";
            lblOCRB2.Text = "";
            lblOCRB3.Text = "";
            ctlNroTramite.Focus();

            lblDep_Prov.Text = "";
            lblDistrito.Text = "";
            lblDireccion.Text = "";
            lblDirec2.Text = "";
            lblConvenios.Text = "";

            TipMadreT.Text = "";
            NomMadUsuMenEdadT.Text = "";
            DocMadUsuMenEdadT.Text = "";
            NumDocMadUsMeEdT.Text = "";

            TipPadreT.Text = "";
            NomPadUsuMenEdadT.Text = "";
            DocPadUsuMenEdadT.Text = "";
            NumDocPadUsMeEdT.Text = "";
        }
        /// <summary>
        /// METODO PARA OBTENER LA FECHA DE INSCRIPCION
        /// </summary>
        private DateTime? FechaAproRD(TramiteInm tramiteCC, bool EstadoApelacion)//FECHA DE INSCRIPCIÓN EN CCPP
        {
            DateTime? FechaResoDirec = null;
            if (EstadoApelacion == false)
            {
                List<DocumentoOficial> listDocumento = new List<DocumentoOficial>();
                listDocumento = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(tramiteCC.NumeroTramite);
                // Without an appeal, the inscription date is the FechaEnvio of the first official
                // document of the procedure, in service order, whose IdDocumento is one of the six
                // listed codes. All six branches behave the same, and a procedure with none of
                // these codes yields null.
                foreach (DocumentoOficial item in listDocumento)
                {
                    if (item.IdDocumento == "RIN")//INGRESO A TERRITORIO 
                    {
                        return FechaResoDirec = item.FechaEnvio;
                    }
                    else if (item.IdDocumento == "RGE")//GENERAL
                    {
                        return FechaResoDirec = item.FechaEnvio;
                    }
                    else if (item.IdDocumento == "RGV")
                    {
                        return FechaResoDirec = item.FechaEnvio;
                    }
                    else if (item.IdDocumento == "RGT")
                    {
                        return FechaResoDirec = item.FechaEnvio;
                    }
                    else if (item.IdDocumento == "RGP")
                    {
                        return FechaResoDirec = item.FechaEnvio;
                    }
                    else if (item.IdDocumento == "CDN")
                    {
                        return FechaResoDirec = item.FechaEnvio;
                    }
                }
            }
            else
            {
                List<EtapaTramiteInm> list = new List<EtapaTramiteInm>();
                // The appeal path reads its stages and procedure type from the form field
                // m_tramite, not from tramiteCC.
                list = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
                // Only these four procedure type ids are handled; for any other type, the appeal
                // path returns null.
                if (Convert.ToInt32(m_tramite.IdTipoTramite) == 58 ||
                    Convert.ToInt32(m_tramite.IdTipoTramite) == 113 ||
                    Convert.ToInt32(m_tramite.IdTipoTramite) == 57 ||
                    Convert.ToInt32(m_tramite.IdTipoTramite) == 126)
                {
                    string cnotif = "";
                    int idetapa = 0;
                    int cont = 0;
                    foreach (var etapa in list)
                    {
                        // Each of the four type ids is paired with one stage id from
                        // ParametroMaestro, and a finished, active stage of that kind counts as
                        // the decision stage.
                        if ((etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]) && etapa.Activo == true && etapa.Estado == "F" && Convert.ToInt32(m_tramite.IdTipoTramite) == 58) ||
                            (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapa.Activo == true && etapa.Estado == "F" && Convert.ToInt32(m_tramite.IdTipoTramite) == 113) ||
                            (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && etapa.Activo == true && etapa.Estado == "F" && Convert.ToInt32(m_tramite.IdTipoTramite) == 57) ||
                            (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && etapa.Activo == true && etapa.Estado == "F" && Convert.ToInt32(m_tramite.IdTipoTramite) == 126))
                        {
                            // Uses the same count sequence as GrabarPreImpresionCPTP. A decision
                            // at count 0 or 2 selects the notification document kind, and an
                            // appeal at count 1 selects the directoral resolution kind. The last
                            // selection fixes idetapa and cnotif. Example: a decision followed by
                            // an appeal leaves the appeal's stage and ID_DOC_RESOLDIREC.
                            if (cont == 0 || cont == 2)
                            {
                                idetapa = etapa.IdEtapaTramite;
                                cnotif = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];//Bandeja Notificadora
                            }
                            cont++;
                        }
                        else if (etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]) && etapa.Activo == true && etapa.Estado == "F" && cont == 1)
                        {
                            cont++;
                            idetapa = etapa.IdEtapaTramite;
                            cnotif = Globales.ParametroMaestro["ID_DOC_RESOLDIREC"];//Bandeja Oficial
                        }
                    }
                    if (cont > 0)
                    {
                        // The official document for that stage and kind supplies the date. When it
                        // is missing, the user is told the notification was not done and null is
                        // returned, which Convert.ToDateTime in GrabarPreImpresionCPTP turns into
                        // DateTime.MinValue.
                        var AccResApel = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite_Apelacion_Replica_CDN(m_tramite.NumeroTramite, idetapa, cnotif);
                        if (AccResApel == null)
                        {
                            MessageBox.Show("La cedula de notificación no se realizó", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return null;
                        }
                        return FechaResoDirec = AccResApel.FechaEnvio;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// METODO PARA OBTENER LA ULTIMA ETAPA Y ACTIVIDAD.
        /// </summary>
        private EtapaTramiteInm CargarEtapaActual(TramiteInm m_tramiteInm)
        {
            try
            {
                List<EtapaTramiteInm> m_listaEtapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
                // The last stage in the list returned by the service is taken as the current one.
                // An empty list throws ArgumentOutOfRangeException, which the catch reports and
                // turns into null.
                EtapaTramiteInm m_etapa = m_listaEtapa[m_listaEtapa.Count - 1];
                return m_etapa;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }
        }

        /// <summary>
        /// DEVUELVE EL NOMBRE DEL DEDO
        /// </summary>
        /// <param name="idDedo"></param>
        private string NombreDedo(string idDedo)
        {
            string nombreDedo = "";
            // Maps a two-letter finger code to its Spanish display name. Any other code, including
            // null, gives "" because the switch has no default.
            switch (idDedo)
            {
                case "PD":
                    nombreDedo = "Pulgar Derecho";
                    break;
                case "ID":
                    nombreDedo = "Índice Derecho";
                    break;
                case "MD":
                    nombreDedo = "Medio Derecho";
                    break;
                case "AD":
                    nombreDedo = "Anular Derecho";
                    break;
                case "QD":
                    nombreDedo = "Meñique Derecho";
                    break;
                case "PI":
                    nombreDedo = "Pulgar Izquierdo";
                    break;
                case "II":
                    nombreDedo = "Índice Izquierdo";
                    break;
                case "MI":
                    nombreDedo = "Medio Izquierdo";
                    break;
                case "AI":
                    nombreDedo = "Anular Izquierdo";
                    break;
                case "QI":
                    nombreDedo = "Meñique Izquierdo";
                    break;
            }

            return nombreDedo;
        }

        /// <summary>
        /// METODO PARA PARA OBTENER UNA IMAGEN DESDE LA BASE DE DATOS
        /// </summary>
        public static System.Drawing.Image GetImageFromDB(byte[] tab)
        {
            // A null array returns null before any stream is created.
            if (tab == null) { return null; }
            try
            {
                
                    MemoryStream ms = new MemoryStream(tab);
                    if (ms != null)
                    {
                        // The decoded image is rotated 270 degrees before it is returned. Any
                        // decoding error is swallowed, and the method then returns null.
                        Image retval = System.Drawing.Image.FromStream(ms, true);
                        retval.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        ms.Dispose();
                        return retval;
                    }
                
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// CONVERTIR DE IMAGEN A BYTES
        /// </summary>
        /// <param name="imageIn"></param>
        /// <returns></returns>
        public byte[] ImageToByteArray(System.Drawing.Image imageIn)
        {
            using (var ms = new MemoryStream())
            {
                // Encodes with the image's RawFormat, the format it was decoded from, and returns
                // the bytes of the whole stream.
                imageIn.Save(ms, imageIn.RawFormat);
                return ms.ToArray();
            }
        }

        #region  EVENTOS
        private void grdColaCE_Click(object sender, EventArgs e)
        {
            try
            {
                // Stores the first cell of the clicked row as tramOrigPTP. When there is no
                // current row or the cell is empty, the exception is ignored and tramOrigPTP keeps
                // its previous value.
                int rowId = grdColaCE.CurrentRow.Index;
                tramOrigPTP = grdColaCE.Rows[rowId].Cells[0].Value.ToString(); ;
            }
            catch (Exception)
            {
            }
        }

        private void cbImpresoraLista_SelectedValueChanged(object sender, EventArgs e)//ESTO SIRVE PARA NOTIFICAR LA IMPRESORA SELECCIONADA
        {
            // Shows the selected item's text in a message box each time the selection changes; the
            // handler stores nothing.
            System.Object item = ((ComboBox)sender).SelectedItem;
            System.Windows.Forms.MessageBox.Show(this, "Ha seleccionado el modelo de impresora " + item, "Selección de Impresora", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion EVENTOS
    }
}
