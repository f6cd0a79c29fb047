/*
 * Helpers for the mass card-printing form that work out a person's most recent earlier procedure,
 * the entry date to print and the previous card number, and that move the current procedure into
 * the printing stage. All data is read and written through Globales.ServicioRemoto, and stage and
 * document ids come from Globales.ParametroMaestro. The methods share the form fields m_tramite
 * and m_persona and the controls chkFechIng, ctlFechaIng and ctlNroTramite. Printing registration
 * runs in this order: registrarEtapaImpresion calls EtapaActual, then validaREPTP, then registers
 * the next stage, then GrabarPreImpresionCPTP, which writes only if EtapaImpresion finds a
 * printing stage. RetornaFecIngreso may write movement links back to the server while it computes
 * a date, so calling it has side effects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCPTPMasivo : Form
    {
        /// <summary>
        /// Returns the newest of the person's latest procedures of types 55, 58 and 59, or null.
        /// When all three exist, PTP and Carnet are compared first and only the winner is compared
        /// with LVE. For example, with PTP newer than Carnet and LVE newer than PTP, LVE is
        /// returned. When two compared timestamps are equal, no branch returns, later blocks do not
        /// match, and the method ends with null. TramiteMotivo makes the same choice but returns a
        /// letter code.
        /// </summary>
        private TramiteInm TramitePrevio(TramiteInm tramite)
        {
            try
            {
                // Each call returns that type's latest procedure for the person, or null; the null
                // pattern of the three results selects exactly one of the blocks below.
                TramiteInm tramitePTP = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);//CPTP
                TramiteInm tramiteLVE = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);//Control
                TramiteInm tramitCarnet = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);//Carnet
                // TipoTramite holds the same L, C or V code that TramiteMotivo returns, but here
                // only the record is returned.
                string TipoTramite = "";
                TramiteInm tramitePrev;

                /*EXISTEN LOS 3 TRAMITES*/

                if (tramitePTP != null && tramiteLVE != null && tramitCarnet != null)
                {
                    // A tie leaves TipoTramite empty, so neither inner branch runs and the
                    // three-way case yields no record.
                    if (tramitePTP.FechaHora > tramitCarnet.FechaHora)
                    {
                        TipoTramite = "L";
                    }
                    else if (tramitePTP.FechaHora < tramitCarnet.FechaHora)
                    {
                        TipoTramite = "C";
                    }

                    if (TipoTramite == "L")
                    {
                        // With equal PTP and LVE timestamps, neither branch returns and control
                        // falls through to the final null.
                        if (tramitePTP.FechaHora > tramiteLVE.FechaHora)
                        {
                            TipoTramite = "L";
                            tramitePrev = tramitePTP;
                            return tramitePrev;
                        }
                        else if (tramitePTP.FechaHora < tramiteLVE.FechaHora)
                        {
                            TipoTramite = "V";
                            tramitePrev = tramiteLVE;
                            return tramitePrev;
                        }

                    }
                    else if (TipoTramite == "C")
                    {
                        // Same tie rule as the PTP branch: equal Carnet and LVE times give no
                        // result here.
                        if (tramitCarnet.FechaHora > tramiteLVE.FechaHora)
                        {
                            TipoTramite = "C";
                            tramitePrev = tramitCarnet;
                            return tramitePrev;
                        }
                        else if (tramitCarnet.FechaHora < tramiteLVE.FechaHora)
                        {
                            TipoTramite = "V";
                            tramitePrev = tramiteLVE;
                            return tramitePrev;
                        }

                    }
                }

                /*EXISTEN  CPTP y CE*/
                if (tramitePTP != null && tramitCarnet != null && tramiteLVE == null)
                {
                    // Reached only when LVE is missing; equal timestamps again fall through to the
                    // final null.
                    if (tramitePTP.FechaHora > tramitCarnet.FechaHora)
                    {
                        TipoTramite = "L";
                        tramitePrev = tramitePTP;
                        return tramitePrev;
                    }
                    else if (tramitePTP.FechaHora < tramitCarnet.FechaHora)
                    {
                        TipoTramite = "C";
                        tramitePrev = tramitCarnet;
                        return tramitePrev;
                    }
                }

                /*EXISTEN  CARNET y LVE*/
                if (tramitCarnet != null && tramiteLVE != null && tramitePTP == null)
                {
                    // Carnet and LVE present without PTP: the later timestamp wins.
                    if (tramiteLVE.FechaHora > tramitCarnet.FechaHora)
                    {
                        TipoTramite = "V";
                        tramitePrev = tramiteLVE;
                        return tramitePrev;
                    }
                    else if (tramiteLVE.FechaHora < tramitCarnet.FechaHora)
                    {
                        TipoTramite = "C";
                        tramitePrev = tramitCarnet;
                        return tramitePrev;
                    }
                }

                /*EXISTEN  LVE y PTP*/
                if (tramitCarnet == null && tramitePTP != null && tramiteLVE != null)
                {
                    // LVE and PTP present without Carnet: the later timestamp wins.
                    if (tramiteLVE.FechaHora > tramitePTP.FechaHora)
                    {
                        TipoTramite = "V";
                        tramitePrev = tramiteLVE;
                        return tramitePrev;
                    }
                    else if (tramiteLVE.FechaHora < tramitePTP.FechaHora)
                    {
                        TipoTramite = "L";
                        tramitePrev = tramitePTP;
                        return tramitePrev;
                    }
                }

                /*EXISTE SOLO CPTP*/
                if (tramitCarnet == null && tramitePTP != null && tramiteLVE == null)
                {
                    // When a single procedure exists, it is returned without any date comparison.
                    TipoTramite = "L";
                    tramitePrev = tramitePTP;
                    return tramitePrev;
                }

                /*EXISTS SOLO EL CE*/
                if (tramitCarnet != null && tramitePTP == null && tramiteLVE == null)
                {
                    TipoTramite = "C";
                    tramitePrev = tramitCarnet;
                    return tramitePrev;
                }

                /*EXISTE SOLO LVE*/
                if (tramitCarnet == null && tramitePTP == null && tramiteLVE != null)
                {
                    TipoTramite = "V";
                    tramitePrev = tramiteLVE;
                    return tramitePrev;
                }

                /*NO EXISTE NINGUNO*/
                if (tramitCarnet == null && tramitePTP == null && tramiteLVE == null)
                {
                    TipoTramite = "";
                    tramitePrev = null;
                    return tramitePrev;
                }
                
                // Reached only on timestamp ties, because every null pattern is covered by a block
                // above.
                return null;
            }
            catch (Exception ex)
            {
                // A service or comparison error is handed to SimException.LanzarError, and null is
                // returned as with no match.
                SimException.LanzarError(ex);
                return null;
            }
        }
        /// <summary>
        /// Only procedures of type 64 are resolved. It returns the full procedure behind the first
        /// card in the person's list that is delivered, printed and not annulled. Every other type,
        /// and a person without such a card, gives null.
        /// </summary>
        private TramiteInm RetornaTramiteCarnet(TramiteInm tramite)
        {
            if (tramite.IdTipoTramite == 64)//si el tramite es carnet se carga la información del tramite origen
            {
                TramiteInm tramiteCarnet = new TramiteInm();

                // The card list order decides which qualifying card is used, because the loop
                // stops at the first match.
                List<CarnetExtranjeria> ceList = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramite.IdPersona);
                if (ceList.Count != 0)
                {
                    foreach (var carnet in ceList)
                    {
                        if (carnet.Entregado && !carnet.Anulado && carnet.Impreso)
                        {
                            // The second argument true is passed to TramiteInmLeer as it stands;
                            // the placeholder created above is replaced by this record.
                            tramiteCarnet = Globales.ServicioRemoto.TramiteInmLeer(carnet.NumeroTramite, true);
                            tramite = tramiteCarnet;
                            return tramite;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Counts characters one by one, so the result equals cadena.Length; a null string throws
        /// when Length is read.
        /// </summary>
        private int ContarCaracteres(string cadena)
        {
            int cont = 0;

            for (int i = 0; i < cadena.Length; i++)
            {
                cont++;
            }
            return cont;
        }
        /// <summary>
        /// Chooses a layout code from the name lengths, with 25 characters as the limit for each
        /// field. Both over 25 gives 2, only the name gives 0, only the surname gives 3, and
        /// neither gives 1. For example, a 30-character name with a 10-character surname returns 0.
        /// A length of exactly 25 still counts as short.
        /// </summary>
        private int AnversoImprimirEn(string nombre, string apellido)
        {
            //Verificar el lugar donde se va a mostrar
            if ((ContarCaracteres(apellido) > 25) && ContarCaracteres(nombre) > 25)
            {
                return 2;
            }
            else if (ContarCaracteres(nombre) > 25)
            {
                return 0;
            }
            else if (ContarCaracteres(apellido) > 25)
            {
                return 3;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// Returns the previous card number stored on the procedure's registration record, or an
        /// empty string when the record or that field is null.
        /// </summary>
        private string NumeroCEOld(TramiteInm tramite)
        {
            string NumeroCEOld = "";
            InscripcionRce datos = Globales.ServicioRemoto.InscripcionRceLeer(tramite.NumeroTramite, false);
            if (datos != null && datos.NroCarnetAnterior != null)
            {
                NumeroCEOld = datos.NroCarnetAnterior;
            }
            return NumeroCEOld;
        }

        /// <summary>
        /// Works out the entry date printed on the card and may update stored movement links along
        /// the way. Non-refugees use, in order: the date typed in ctlFechaIng when chkFechIng is
        /// checked, the movement linked to the procedure, a movement found through the latest
        /// earlier procedure, and finally the foreigner's initial date. Refugees and asylees with
        /// no earlier card number get the registration's office date; all other refugees get the
        /// foreigner's initial date.
        /// </summary>
        private DateTime? RetornaFecIngreso(TramiteInm tramite)
        {
            if (!ValidaRefugiadoAsilado())
            {
                if (chkFechIng.Checked)
                {
                    // Only the presence of an earlier procedure is checked here; its number is
                    // then used to relink it.
                    TramiteInm trampersPrevia = TramitePrevio(tramite);//consulta de la fecha anterior el mas actual
                    if (trampersPrevia != null)
                    {
                        // IdMovMigra turns the typed date into a movement id; an empty result
                        // means nothing is linked, and the typed date is still returned.
                        string tipo = IdMovMigra(tramite, Convert.ToDateTime(ctlFechaIng.Text));//OBTENGO LA FECHA
                        if (tipo != "")
                        {
                            // The same movement id is written to both the earlier procedure and
                            // the current one, so both point at the entry used for the card.
                            Globales.ServicioRemoto.TramiteInmModificaridMovMigr(tipo, trampersPrevia.NumeroTramite);//Caso antiguo
                            Globales.ServicioRemoto.TramiteInmModificaridMovMigr(tipo, tramite.NumeroTramite);
                        }
                    }

                    // Convert.ToDateTime parses the control text with the current culture and
                    // throws if the text is not a valid date.
                    return Convert.ToDateTime(ctlFechaIng.Text);
                }
                // A procedure that already has a movement link takes its date straight from that
                // movement, and nothing is written back.
                if (tramite.IdMovMigratorio != null)//caso nuevo
                {
                    DateTime? FechaIngreso = null;
                    // If the movement cannot be read, null is returned rather than falling back to
                    // another source.
                    MovMigra datMovMigratorio = Globales.ServicioRemoto.MovMigraLeer(tramite.IdMovMigratorio);
                    if (datMovMigratorio != null)
                    {
                        FechaIngreso = Convert.ToDateTime(datMovMigratorio.FechaControl);
                    }
                    return FechaIngreso;
                }
                else//caso antiguo
                {
                    // These three reads supply the records whose movement ids are used below;
                    // TramiteMotivo reads the same three again on its own to choose the branch.
                    TramiteInm tramitePTP = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);//CPTP
                    TramiteInm tramiteCE = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);//Carnet
                    TramiteInm tramiteLVE = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);//Control
                    string TipoTramite = "";

                    // L, C or V picks which earlier procedure supplies the date; an empty code
                    // goes to the final else.
                    TipoTramite = TramiteMotivo(tramite);

                    if (TipoTramite == "L")
                    {
                        DateTime? FechaIngreso = null;
                        // Only the single most recent movement is read; a date comes out only when
                        // that movement has type E.
                        List<MovMigra> listMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramite.IdPersona, 1);
                        if (listMovMigra != null)
                        {
                            if (listMovMigra.Count != 0)
                            {
                                if (listMovMigra[0].Tipo == "E")
                                {
                                    FechaIngreso = listMovMigra[0].FechaControl;
                                    string tipo = IdMovMigra(tramite, Convert.ToDateTime(FechaIngreso));//OBTENGO LA FECHA
                                    if (tipo != "")
                                    {
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(tipo, tramite.NumeroTramite);//Caso antiguo
                                        // The L code is only produced when a PTP record exists, so
                                        // tramitePTP is set in this branch.
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(tipo, tramitePTP.NumeroTramite);
                                    }
                                    return FechaIngreso;
                                }
                                else
                                {
                                    return FechaIngreso;
                                }
                            }
                            else
                            {
                                return FechaIngreso;
                            }
                        }
                        else
                        {
                            return FechaIngreso;
                        }
                    }
                    else if (TipoTramite == "C")
                    {
                        DateTime? FechaIngreso = null;
                        // The Carnet branch uses the movement linked to the latest Carnet
                        // procedure; a missing procedure or link yields null.
                        if (tramiteCE != null)
                        {
                            if (tramiteCE.IdMovMigratorio != null)
                            {
                                MovMigra datMovMigratorio = Globales.ServicioRemoto.MovMigraLeer(tramiteCE.IdMovMigratorio);
                                FechaIngreso = Convert.ToDateTime(datMovMigratorio.FechaControl);
                                string tipo = IdMovMigra(tramite, Convert.ToDateTime(FechaIngreso));//OBTENGO LA FECHA
                                if (tipo != "")
                                {
                                    Globales.ServicioRemoto.TramiteInmModificaridMovMigr(tipo, tramiteCE.NumeroTramite);//Caso antiguo
                                    Globales.ServicioRemoto.TramiteInmModificaridMovMigr(tipo, tramite.NumeroTramite);
                                }
                                return FechaIngreso;
                            }
                            else
                            {
                                return FechaIngreso;
                            }
                        }
                        else
                        {
                            return FechaIngreso;
                        }
                    }
                    else if (TipoTramite == "V")
                    {
                        DateTime? FechaIngreso = null;
                        // The LVE branch follows the same pattern as the Carnet branch, using the
                        // latest LVE procedure's movement.
                        if (tramiteLVE != null)
                        {
                            if (tramiteLVE.IdMovMigratorio != null)
                            {
                                MovMigra datMovMigratorio = Globales.ServicioRemoto.MovMigraLeer(tramiteLVE.IdMovMigratorio);
                                FechaIngreso = Convert.ToDateTime(datMovMigratorio.FechaControl);
                                string tipo = IdMovMigra(tramite, Convert.ToDateTime(FechaIngreso));//OBTENGO LA FECHA
                                if (tipo != "")
                                {
                                    Globales.ServicioRemoto.TramiteInmModificaridMovMigr(tipo, tramiteLVE.NumeroTramite);//Caso antiguo
                                    Globales.ServicioRemoto.TramiteInmModificaridMovMigr(tipo, tramite.NumeroTramite);
                                }
                                return FechaIngreso;
                            }
                            else
                            {
                                return FechaIngreso;
                            }
                        }
                        else
                        {
                            return FechaIngreso;
                        }
                    }
                    else
                    {
                        DateTime? FechaIngreso = null;
                        // The fallback reads the foreigner by m_persona's id, not by the
                        // procedure's IdPersona.
                        Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);

                        if (extranjero != null)
                        {
                            FechaIngreso = extranjero.FechaInicial;
                        }
                        return FechaIngreso;
                    }
                }
            }
            else if (ValidaRefugiadoAsilado() && NumeroCarnetAnteriorRecarnet(tramite).Trim() == "")
            {
                DateTime? FechaIngreso = null;
                // The office date is read without a null check on the registration, unlike
                // NumeroCEOld.
                InscripcionRce datos = Globales.ServicioRemoto.InscripcionRceLeer(tramite.NumeroTramite, false);
                FechaIngreso = datos.FechaOficio;
                return FechaIngreso;
            }
            else
            {
                DateTime? FechaIngreso = null;
                Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);

                if (extranjero != null)
                {
                    FechaIngreso = extranjero.FechaInicial;
                }
                return FechaIngreso;
            }
        }
        /// <summary>
        /// Returns true only when m_persona is set and its migratory status code is RFR, ALR, RFA
        /// or ALA. Any other code, or no person, gives false. RetornaFecIngreso uses this test to
        /// send refugees and asylees to separate date sources.
        /// </summary>
        private bool ValidaRefugiadoAsilado()
        {
            bool Flag = false;
            if (m_persona != null)
            {
                // The status is looked up in the shared master table by m_persona.IdCalidad.
                switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla)
                {
                    case "RFR":
                        Flag = true;
                        break;
                    case "ALR":
                        Flag = true;
                        break;
                    case "RFA":
                        Flag = true;
                        break;
                    case "ALA":
                        Flag = true;
                        break;
                    default:
                        Flag = false;
                        break;
                }


            }
            else
            { Flag = false; }

            return Flag;
        }
        private bool ValidaEtapaImp()
        {
            bool existeEtapaImpresion = false;
            List<EtapaTramiteInm> listaDeEtapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
            if (listaDeEtapas.Count > 0)
            {
                foreach (var etapa in listaDeEtapas)
                {
                    // The parameter is parsed again on every iteration; a non-numeric value makes
                    // int.Parse throw.
                    if (etapa.IdEtapa == int.Parse(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                    {
                        if (etapa.Estado == "I" || etapa.Estado == "F")
                        {
                            existeEtapaImpresion = true;
                            break;
                        }

                    }
                }
                return existeEtapaImpresion;
            }
            else
            {
                return existeEtapaImpresion;
            }
        }
        /// <summary>
        /// Like ValidaEtapaImp but ignores the stage state: any stage with the ID_ETAPA_IMPRESION
        /// id counts. GrabarPreImpresionCPTP uses it to decide whether to write the pre-print
        /// record.
        /// </summary>
        private bool EtapaImpresion()
        {
            bool existeEtapaImpresion = false;
            List<EtapaTramiteInm> listaDeEtapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
            if (listaDeEtapas.Count > 0)
            {
                foreach (var etapa in listaDeEtapas)
                {
                    if (etapa.IdEtapa == int.Parse(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                    {
                        existeEtapaImpresion = true;
                        break;
                    }
                }
                return existeEtapaImpresion;
            }
            else
            {
                return existeEtapaImpresion;
            }
        }
        /// <summary>
        /// Prepares m_tramite for printing and returns whether printing may go on. The procedure
        /// must have one of four resolution documents, checked in order until one is found. Then
        /// the current stage decides the result: the printing stage gives true and the delivery
        /// stage gives false. A finished conformity stage moves the procedure on to the next stage
        /// and writes the pre-print record. Any other stage gives false.
        /// </summary>
        private bool registrarEtapaImpresion()
        {
            #region Registrar
            //ETAPAIimpresion registra las siguientes etapas-> Impresion/ApCarnet/etc.
            //Verificar si tiene registrado el documento de acuerdo a su tipo de tramite
            bool docExiste = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            // Each fallback lookup runs only while no document has been found, so at most four
            // service calls are made.
            if (!docExiste)
                docExiste = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
            if (!docExiste)
                docExiste = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            if (!docExiste)
                docExiste = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
            if (!docExiste)
            {
                MessageBox.Show("El trámite no tiene registrada la Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Without the resolution the procedure cannot continue, so false is returned
                // after the alert.
                return false;
            }

            //obtener la etapa actual
            EtapaTramiteInm Etapa = EtapaActual(m_tramite);
            //verificar en que requisito estoy parado
            #region ID_ETAPA_IMPRESION
            if (Etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                // Already in the printing stage: nothing is registered and printing proceeds.
                return true;
            }
            else if (Etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]))
            {
                // Being at the delivery stage means printing already happened, so the procedure is
                // refused.
                MessageBox.Show("El trámite ya ha sido impreso. Verifique", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            #endregion
                if (Etapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && Etapa.Estado == "F")
                {
                    //salta cuando estamos en la tabla termino
                    EtapaTipoTramite EtapaTipoTramiteSiguiente = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente((m_tramite).IdTipoTramite, Etapa.IdEtapa);
                    // The stage here is already the conformity stage in state F, so validaREPTP
                    // can only fail on a missing next stage, unless the mesa-partes parameter
                    // holds the same id. When validaREPTP returns false, this method still returns
                    // true.
                    if (validaREPTP(Etapa, EtapaTipoTramiteSiguiente))//Returna true si se va finalizar la etapa actual y comenzar con la siguiente
                    {
                        /*Se registra la etapa de impresion*/
                        EtapaTramiteInm etapaTramiteInmGerDin = new EtapaTramiteInm(m_tramite.NumeroTramite,
                        EtapaTipoTramiteSiguiente.IdEtapa,
                        Globales.DependenciaConfigurada, null, "I",
                        Etapa.IdGarante,
                        Etapa.IdRepresentante,
                        null,
                        Etapa.IdEtapa, "", true);
                        // The next stage is stored with the current stage's guarantor,
                        // representative and id carried over, before the pre-print record is
                        // written.
                        Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapaTramiteInmGerDin);

                        //Insertar el registro ptp
                        if (!GrabarPreImpresionCPTP())
                        {
                            // The message shows the procedure number from ctlNroTramite, which is
                            // the control text and not m_tramite.
                            MessageBox.Show("Se produjo un error en el registro del trámite número " + ctlNroTramite.Text + "\r\n . Verificar", "Observación:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        return true;
                    }
                    else
                        return true;
                }
            #endregion
            // Any stage that is not printing, delivery or finished conformity gives false, with no
            // message.
            return false;
        }
        public EtapaTramiteInm EtapaActual(TramiteInm r_tramiteInm)
        {
            try
            {
                EtapaTramiteInm r_etapaTramiteInm = new EtapaTramiteInm();
                List<EtapaTramiteInm> r_etapaTramiteInmLista = new List<EtapaTramiteInm>();
                r_etapaTramiteInmLista = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite((r_tramiteInm).NumeroTramite);//SI EL TRAMITE NO TIENE ETAPAS RETORNA NULL

                if (r_etapaTramiteInmLista.Count > 0)//si el tramite actual tiene etapas
                {
                    foreach (var etapa in r_etapaTramiteInmLista)//recorrer las etapas del tramite actual
                    {
                        if (etapa.Estado == "I")//si el la etapa actual del tramite esta por terminar
                        {
                            r_etapaTramiteInm = etapa; //se carga la etapa del tramite
                            break;
                        }
                        r_etapaTramiteInm = r_etapaTramiteInmLista[r_etapaTramiteInmLista.Count - 1];
                    }
                }
                return r_etapaTramiteInm;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }
        }
        /// <summary>
        /// Decides whether the next stage may be registered and shows a message for each refusal. A
        /// finished mesa-partes stage, a stage still in state I, or no next stage each give false.
        /// Otherwise it returns true.
        /// </summary>
        private bool validaREPTP(EtapaTramiteInm objET, EtapaTipoTramite v_EtapaTipoTramiteSiguiente)
        {
            if (objET.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MESA_PARTES"]) && objET.Estado == "F")
            {
                MessageBox.Show("No se puede registrar la Etapa  " + objET.NombreEtapa + " desde la ventanilla",
                      "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else if (objET.Estado == "I")
            {
                MessageBox.Show("La etapa Actual aún esta por finalizar, click en Aprobar y luego Registrar la etapa siguiente",
                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else if (v_EtapaTipoTramiteSiguiente == null)
            {
                MessageBox.Show("El Trámite no tiene mas etapas por Registrar",
                      "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // True means the current stage is finished and a next stage is defined.
            return true;
        }
        /// <summary>
        /// Writes the pre-print record for m_tramite when a printing stage exists. It returns true
        /// even when no record is written, and false only when an exception is caught.
        /// </summary>
        private bool GrabarPreImpresionCPTP()
        {
            try
            {
                // Without a printing stage in the stored list nothing is written, and the call
                // still counts as success.
                if (EtapaImpresion())
                {
                    CarnetPTP objCPTP = new Torbeto.Sim.Entidad.CarnetPTP();
                    objCPTP.NumeroTramite = m_tramite.NumeroTramite;
                    objCPTP.FechaInscripcion = Convert.ToDateTime(FechaAproRD(m_tramite));
                    // The expiry is the approval date plus one calendar year; AddYears turns a 29
                    // February into 28 February of the next year.
                    objCPTP.FechaVenc = Convert.ToDateTime(FechaAproRD(m_tramite)).AddYears(1);
                    Globales.ServicioRemoto.TramiteInmPreImpresionCPTP(objCPTP, Globales.DependenciaConfigurada);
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
        /// Returns L when the latest PTP procedure is the newer of the two, C when the Carnet
        /// procedure is newer or has the same time, and the code of whichever one exists when only
        /// one does. When neither exists it returns an empty string. Unlike TramiteMotivo, it
        /// ignores type 59.
        /// </summary>
        private string TipoTramite(TramiteInm tramite)//Traemos el ultimo el tramite de Carnety PTP
        {
            TramiteInm tramitePTP = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);//CPTP
            TramiteInm tramiteCE = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);//Carnet
            string TipoTramite = "";

            if (tramiteCE != null && tramitePTP != null)
            {
                if (tramitePTP.FechaHora > tramiteCE.FechaHora)
                {
                    TipoTramite = "L";//Tramite Inicial es PTP
                    return TipoTramite;
                }
                else
                {
                    // The else branch also covers equal timestamps, so a tie counts as Carnet.
                    TipoTramite = "C";//Tramite Inicial es Carnet
                    return TipoTramite;
                }

            }
            else if (tramiteCE == null && tramitePTP != null)
            {
                TipoTramite = "L";//Tramite Inicial es PTP
                return TipoTramite;
            }
            else if (tramiteCE != null && tramitePTP == null)
            {
                TipoTramite = "C";//Tramite Inicial es Carnet
                return TipoTramite;
            }
            return TipoTramite;
        }
        /// <summary>
        /// Returns the L, C or V code for the newest of the person's latest PTP, Carnet and LVE
        /// procedures, using the same comparisons as TramitePrevio. For example, Carnet newer than
        /// PTP and LVE older than Carnet gives C. Ties between compared timestamps give an empty
        /// string, as does having none of the three. RetornaFecIngreso uses the code to pick its
        /// date source.
        /// </summary>
        private string TramiteMotivo(TramiteInm tramite)//Traemos el ultimo el tramite de Carnety PTP
        {
            string TipoTramite = "";
            //Ini Modificación
            TramiteInm tramitePTP = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);//CPTP
            TramiteInm tramiteCE = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);//Carnet
            TramiteInm tramiteLVE = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);//Control
            //Fin Modificacion

            /*EXISTEN LOS 3 TRAMITES*/
            if ((tramitePTP != null) && (tramiteCE != null) && (tramiteLVE != null))
            {
                if (tramitePTP.FechaHora > tramiteCE.FechaHora)
                {
                    TipoTramite = "L";//Tramite Inicial es PTP
                }
                else if (tramitePTP.FechaHora < tramiteCE.FechaHora)
                {
                    TipoTramite = "C";//Tramite Inicial es Carnet                
                }

                // LVE is compared only with the winner of PTP against Carnet, so an LVE newer than
                // that winner always gives V.
                if (TipoTramite == "L")
                {
                    if (tramitePTP.FechaHora > tramiteLVE.FechaHora)
                    {
                        TipoTramite = "L";
                        return TipoTramite;
                    }
                    else if (tramitePTP.FechaHora < tramiteLVE.FechaHora)
                    {
                        TipoTramite = "V";
                        return TipoTramite;
                    }

                }
                else if (TipoTramite == "C")
                {
                    if (tramiteCE.FechaHora > tramiteLVE.FechaHora)
                    {
                        TipoTramite = "C";
                        return TipoTramite;
                    }
                    else if (tramiteCE.FechaHora < tramiteLVE.FechaHora)
                    {
                        TipoTramite = "V";
                        return TipoTramite;
                    }

                }
            }

            /*EXISTEN  CPTP y CE*/
            if (tramitePTP != null && tramiteCE != null && tramiteLVE == null)
            {
                // With two of the three present, the later timestamp decides, and equal timestamps
                // fall through to the final return of an empty code.
                if (tramitePTP.FechaHora > tramiteCE.FechaHora)
                {
                    TipoTramite = "L";//Tramite Inicial es PTP
                    return TipoTramite;
                }
                else if (tramitePTP.FechaHora < tramiteCE.FechaHora)
                {
                    TipoTramite = "C";//Tramite Inicial es Carnet                
                    return TipoTramite;
                }
            }

            /*EXISTEN  CARNET y LVE*/
            if ((tramiteCE != null) && (tramiteLVE != null) && (tramitePTP == null))
            {
                if (tramiteLVE.FechaHora > tramiteCE.FechaHora)
                {
                    TipoTramite = "V";
                    return TipoTramite;
                }
                else if (tramiteLVE.FechaHora < tramiteCE.FechaHora)
                {
                    TipoTramite = "C";//Tramite Inicial es Carnet                
                    return TipoTramite;
                }
            }

            /*EXISTEN  LVE y PTP*/
            if (tramiteCE == null && tramitePTP != null && tramiteLVE != null)
            {
                if (tramiteLVE.FechaHora > tramitePTP.FechaHora)
                {
                    TipoTramite = "V";
                    return TipoTramite;
                }
                else if (tramiteLVE.FechaHora < tramitePTP.FechaHora)
                {
                    TipoTramite = "L";
                    return TipoTramite;
                }
            }

            /*EXISTE SOLO PTP*/
            if (tramiteCE == null && tramitePTP != null && tramiteLVE == null)
            {
                TipoTramite = "L";
                return TipoTramite;
            }
            /*EXISTS SOLO EL CE*/
            if (tramiteCE != null && tramitePTP == null && tramiteLVE == null)
            {
                TipoTramite = "C";//Tramite Inicial es Carnet                
                return TipoTramite;
            }
            /*EXISTE SOLO LVE*/
            if (tramiteCE == null && tramitePTP == null && tramiteLVE != null)
            {
                TipoTramite = "V";
                return TipoTramite;
            }

            /*NO EXISTE NINGUNO*/
            if (tramiteCE == null && tramitePTP == null && tramiteLVE == null)
            {
                TipoTramite = "";
                return TipoTramite;
            }

            // Reached only after a tie in one of the comparisons above; the code is still empty.
            return TipoTramite;
        }
        /// <summary>
        /// Returns the first card number in the person's list that is delivered, printed, not
        /// annulled and different from the card issued for this procedure. An empty string means no
        /// such card. The list order decides which one is chosen.
        /// </summary>
        private string NumeroCarnetAnterior(TramiteInm tramiteINM)
        {
            string NumeroCE = "";
            List<CarnetExtranjeria> listCarnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona);

            // The current procedure's card is read only to exclude its number from the search.
            CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteINM.NumeroTramite);
            if (listCarnets.Count > 0)
            {
                foreach (var item in listCarnets)
                {
                    if (item.Entregado && item.Impreso && !item.Anulado && item.NumeroCarnet != carnet.NumeroCarnet)
                    {
                        NumeroCE = item.NumeroCarnet;
                        break;
                    }
                }
            }
            return NumeroCE;
        }
        /// <summary>
        /// Returns the previous card number stored on the procedure's registration record. It is an
        /// empty string when there is no record, and can be null when the record has no value,
        /// unlike NumeroCEOld.
        /// </summary>
        private string NumeroCarnetAnteriorIns(TramiteInm tramiteINM)
        {
            string NumeroCE = "";
            InscripcionRce datos = Globales.ServicioRemoto.InscripcionRceLeer(tramiteINM.NumeroTramite, false);
            if (datos != null)
            {
                NumeroCE = datos.NroCarnetAnterior;
                return NumeroCE;
            }
            return NumeroCE;
        }
        /// <summary>
        /// Returns the IdCarnet of the first card that carries the previous card number and belongs
        /// to another procedure, or 0 when there is none. The previous number is taken from
        /// m_tramite's registration, while tramiteINM is used only to skip cards of its own
        /// procedure.
        /// </summary>
        private int IdNumeroCarnetAnteriorIns(TramiteInm tramiteINM)
        {
            int idCarnet = 0;
            string NumeroCE = NumeroCarnetAnteriorIns(m_tramite);

            List<CarnetExtranjeria> listCarnets = Globales.ServicioRemoto.CarnetExtranjeriaListarPorNumCarnet(NumeroCE);


            CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteINM.NumeroTramite);
            if (listCarnets.Count > 0)
            {
                foreach (var item in listCarnets)
                {
                    // Skipping records with this procedure's number keeps the result from pointing
                    // at the card being issued now.
                    if (tramiteINM.NumeroTramite != item.NumeroTramite)
                    {
                        idCarnet = item.IdCarnet;
                        break;
                    }
                }
                return idCarnet;
            }
            return idCarnet;
        }
    }
}
