/*
 * Works out, for the form's current procedure and person, which earlier procedure to rely on,
 * which entry date goes on the card, and whether the procedure can move into the printing stage.
 * TramitePrevio compares the person's latest SOL_VISA, CAM_CALMIG and CAMCLAVISA procedures by
 * FechaHora. RetornaFecIngreso uses it, the typed date or a migration movement to get the entry
 * date, and links the movement found to the procedures involved on the server.
 * registrarEtapaImpresion checks official documents, reads the current stage through EtapaActual,
 * opens the next stage after validaREPTP and records a pending "C" print. These methods read and
 * overwrite the shared fields m_tramite, m_persona, m_tramiteDuplicado, CarnePTP,
 * sNumeroTramiteCPP and TramiteConImagenes, so m_tramiteDuplicado must already hold a procedure
 * before registrarEtapaImpresion copies it back into m_tramite.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using System.Web;
using System.Web.UI;
using Gma.QrCodeNet.Encoding;
using System.Drawing.Imaging;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCCPP
    {
        #region Métodos

        /// <summary>
        /// Returns the most recent of the person's latest SOL_VISA ("L"), CAM_CALMIG ("C") and
        /// CAMCLAVISA ("V") procedures. With all three present, the later of L and C is compared
        /// with V; for example L on day 10, C on day 5 and V on day 12 gives V. With two present
        /// they are compared directly, and with one it is returned as is. Equal FechaHora values
        /// match neither strict comparison, so those cases fall through to the null at the end.
        /// Remote errors are reported through SimException and give null.
        /// </summary>
        private TramiteInm TramitePrevio(TramiteInm tramite)
        {
            try
            {
                TramiteInm tramiteReturn;
                TramiteInm tramiteResult = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, (int)TipoTramiteIMN.SOL_VISA);
                TramiteInm tramitePrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG);
                TramiteInm tramiteVigente = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, (int)TipoTramiteIMN.CAMCLAVISA);

                var menor = "";

                //================= del tramite Resultado y Previo ======================//

                if (tramitePrevio != null && tramiteResult != null && tramiteVigente != null)
                {

                    // First round of the three-way case: only a strictly later L or C sets the
                    // letter, so a tie leaves it empty and neither branch below runs.
                    if (tramiteResult.FechaHora > (tramitePrevio.FechaHora))
                    {
                        menor = "L";
                    }
                    else
                    {
                        if (tramiteResult.FechaHora < (tramitePrevio.FechaHora))
                        {
                            menor = "C";
                        }
                    }

                    if (menor == "L")
                    {
                        if (tramiteResult.FechaHora > (tramiteVigente.FechaHora))
                        {
                            menor = "L";
                            tramiteReturn = tramiteResult;
                            return tramiteReturn;
                        }
                        else
                        {
                            if (tramiteResult.FechaHora < (tramiteVigente.FechaHora))
                            {
                                menor = "V";

                                tramiteReturn = tramiteVigente;
                                return tramiteReturn;
                            }
                        }
                    }
                    else
                    {

                        if (menor == "C")
                        {
                            if (tramitePrevio.FechaHora > (tramiteVigente.FechaHora))
                            {
                                menor = "C";

                                tramiteReturn = tramitePrevio;
                                return tramiteReturn;
                            }
                            else
                            {
                                if (tramitePrevio.FechaHora < (tramiteVigente.FechaHora))
                                {
                                    menor = "V";
                                    tramiteReturn = tramiteVigente;
                                    return tramiteReturn;
                                }
                            }
                        }
                    }
                }
                //Tiene prevMigratorio y resulm
                if (tramitePrevio != null && tramiteResult != null && tramiteVigente == null)
                {
                    // Only L and C exist: the later one wins, and a tie returns nothing from this
                    // block.
                    if (tramiteResult.FechaHora > tramitePrevio.FechaHora)
                    {
                        menor = "L";

                        tramiteReturn = tramiteResult;
                        return tramiteReturn;
                    }
                    else
                    {
                        if (tramiteResult.FechaHora < tramitePrevio.FechaHora)
                        {
                            menor = "C";
                            tramiteReturn = tramitePrevio;
                            return tramiteReturn;
                        }
                    }
                }
                //tiene vigente y prevMigratorio
                if (tramitePrevio != null && tramiteResult == null && tramiteVigente != null)
                {
                    // Only C and V exist: the later one wins, and a tie returns nothing from this
                    // block.
                    if (tramiteVigente.FechaHora > tramitePrevio.FechaHora)
                    {
                        menor = "V";

                        tramiteReturn = tramiteVigente;
                        return tramiteReturn;
                    }
                    else
                    {
                        if (tramiteVigente.FechaHora < tramitePrevio.FechaHora)
                        {
                            menor = "C";

                            tramiteReturn = tramitePrevio;
                            return tramiteReturn;
                        }
                    }
                }
                //tiene vigente y resultMigratorio
                if (tramitePrevio == null && tramiteResult != null && tramiteVigente != null)
                {
                    // Only L and V exist: the later one wins, and a tie returns nothing from this
                    // block.
                    if (tramiteVigente.FechaHora > tramiteResult.FechaHora)
                    {
                        menor = "V";

                        tramiteReturn = tramiteVigente;
                        return tramiteReturn;
                    }
                    else
                    {
                        if (tramiteVigente.FechaHora < tramiteResult.FechaHora)
                        {
                            menor = "L";

                            tramiteReturn = tramiteResult;
                            return tramiteReturn;
                        }
                    }
                }
                //solo tiene resultMigratorio
                if (tramitePrevio == null && tramiteResult != null && tramiteVigente == null)
                {
                    // A single existing procedure is returned without any date comparison.
                    menor = "L";

                    tramiteReturn = tramiteResult;
                    return tramiteReturn;
                }
                //solo tiene prevMigratorio
                if (tramitePrevio != null && tramiteResult == null && tramiteVigente == null)
                {
                    menor = "C";

                    tramiteReturn = tramitePrevio;
                    return tramiteReturn;
                }
                //solo tiene vigente
                if (tramitePrevio == null && tramiteResult == null && tramiteVigente != null)
                {
                    menor = "V";

                    tramiteReturn = tramiteVigente;
                    return tramiteReturn;
                }
                // None of the three exists, so there is nothing to return.
                if (tramitePrevio == null && tramiteResult == null && tramiteVigente == null)
                {
                    menor = "";

                    tramiteReturn = null;
                    return tramiteReturn;
                }
                return null;
            }
            catch (Exception e)
            {
                SimException.LanzarError(e);
                return null;
            }

        }

        /// <summary>
        /// For a DUP_CPP procedure, looks through the person's CPP cards for the first one that is
        /// delivered, printed and not annulled. Its procedure number goes to sNumeroTramiteCPP, and
        /// that procedure's images are copied onto the passed procedure when it has any.
        /// TramiteConImagenes is cleared on every call and set only when images were found. The
        /// passed object is returned in every path, changed in place or not, so callers get the
        /// same reference back.
        /// </summary>
        private TramiteInm RetornaTramiteCarnet(TramiteInm tramite)
        {
            TramiteConImagenes = "";
            if (tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                TramiteInm tramiteRetorna = new TramiteInm();
                List<CarneCPP> listadocc = Globales.ServicioRemoto.CarnetCPPListarPorPersona(tramite.IdPersona);
                if (listadocc.Count != 0)
                {
                    foreach (CarneCPP objcc in listadocc)
                    {
                        if (objcc.bEntregado && !objcc.bAnulado && objcc.bImpreso)
                        {
                            sNumeroTramiteCPP = objcc.sNumeroTramite;
                            List<ImagenExtranjero> imagenes = new List<ImagenExtranjero>();
                            // The card's procedure is read from the server twice, once to test the
                            // image count and once to take the list.
                            if (Globales.ServicioRemoto.TramiteInmLeer(objcc.sNumeroTramite, true).Imagenes.Count > 0)
                            {
                                imagenes = Globales.ServicioRemoto.TramiteInmLeer(objcc.sNumeroTramite, true).Imagenes;
                                TramiteConImagenes = objcc.sNumeroTramite;
                            }
                            if (imagenes.Count > 0)
                            {
                                tramite.Imagenes = imagenes;
                            }
                            return tramite;
                        }
                    }
                    return tramite;
                }
            }
            return tramite;
        }

        /// <summary>
        /// Walks the string one character at a time, so the result equals cadena.Length; a null
        /// string throws.
        /// </summary>
        private int ContarCaracteres(string cadena)
        {
            int contarCaracter = 0;
            for (int i = 0; i < cadena.Length; i++)
            {
                contarCaracter += 1;
            }
            return contarCaracter;
        }

        /// <summary>
        /// Gives a code for how the front side lays out long names, with 25 characters as the
        /// limit: 2 when both exceed it, 0 when only the given name does, 3 when only the surname
        /// does, 1 otherwise. For example, a 30-character surname with a 10-character name gives 3;
        /// exactly 25 characters does not count as exceeding.
        /// </summary>
        private int AnversoImprimirEn(string nombre, string apellido)
        {
            if (ContarCaracteres(apellido) > 25 && ContarCaracteres(nombre) > 25)
            { return 2; }
            else if (ContarCaracteres(nombre) > 25)
            { return 0; }
            else if (ContarCaracteres(apellido) > 25)
            { return 3; }
            else
            { return 1; }
        }

        /// <summary>
        /// Previous card number from this procedure's RCE inscription, or "" when there is no
        /// inscription or it has no previous number, so the result is never null.
        /// </summary>
        private string NumeroCEOld(TramiteInm tramite)
        {
            string NumeroCarnetOld = "";
            InscripcionRce datos = Globales.ServicioRemoto.InscripcionRceLeer(tramite.NumeroTramite, false);
            if (datos != null)
            {
                if (datos.NroCarnetAnterior != null)
                {
                    NumeroCarnetOld = datos.NroCarnetAnterior;
                }
            }
            return NumeroCarnetOld;
        }

        /// <summary>
        /// Entry date for the card. For people whose calidad is not RFR, ALR, RFA or ALA, the first
        /// source found wins: the typed date when chkFechIng is ticked, then the procedure's own
        /// movement, then a source chosen by TramiteMotivo, then the foreigner record's
        /// FechaInicial. Several branches also write the movement id they find onto procedures
        /// through TramiteInmModificaridMovMigr, so calling this changes server data as well as
        /// returning a date.
        /// </summary>
        private DateTime? RetornaFecIngreso(TramiteInm tramite)
        {
            if(ValidaRefugiadoAsilado() == false)
            {
                if (chkFechIng.Checked == true)
                {
                     TramiteInm objtramiteprevio = TramitePrevio(tramite);
                     if(objtramiteprevio != null)
                     {
                        // ctlFechaIng.Text must parse as a date. A non-empty movement id is
                        // written to both the previous and the current procedure, and the typed
                        // date is returned even when no previous procedure or movement id is
                        // found.
                        string idmovmigra = IdMovMigra(tramite, Convert.ToDateTime(ctlFechaIng.Text));
                        if(idmovmigra != "")
                        {
                           Globales.ServicioRemoto.TramiteInmModificaridMovMigr(idmovmigra, objtramiteprevio.NumeroTramite); 
                           Globales.ServicioRemoto.TramiteInmModificaridMovMigr(idmovmigra, tramite.NumeroTramite);
                        }
                     }
                    return Convert.ToDateTime(ctlFechaIng.Text);
                }
                else
                {
                    // A procedure that already has a movement takes that movement's FechaControl,
                    // or null when the movement is not found; nothing is linked in this branch.
                    if (tramite.IdMovMigratorio != null)
                    {
                        DateTime? dtFechaIngreso = null;
                        MovMigra movimientoMigratorio = Globales.ServicioRemoto.MovMigraLeer(tramite.IdMovMigratorio);
                        if (movimientoMigratorio != null)
                        {
                            dtFechaIngreso = Convert.ToDateTime(movimientoMigratorio.FechaControl);
                        }
                        return dtFechaIngreso;
                    }
                    else
                    {
                        TramiteInm tramiteResult = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, (int)TipoTramiteIMN.SOL_VISA);
                        TramiteInm tramitePrevio = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, (int)TipoTramiteIMN.CAM_CALMIG);
                        TramiteInm tramiteVigente = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, (int)TipoTramiteIMN.CAMCLAVISA);
                        string menor = "";
                        // The letter comes from TramiteMotivo, not from TramitePrevio; the three
                        // reads above only serve the branches that follow.
                        menor = TramiteMotivo(tramite);
                        if (menor == "L")
                        {
                            DateTime? dtFechaIngreso = null;
                            // For "L", only the person's single most recent movement is read, and
                            // only an entry ("E") gives a date; an exit, an empty list or a null
                            // list gives null. The found id is written to this procedure and to
                            // the latest SOL_VISA procedure, whose number is read here, so that
                            // procedure has to exist.
                            List<MovMigra> objMM = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramite.IdPersona, 1);
                            if (objMM != null)
                            {
                                if (objMM.Count != 0)
                                {
                                    if (objMM[0].Tipo == "E")
                                    {
                                        dtFechaIngreso = objMM[0].FechaControl;
                                        string idmovmigra = IdMovMigra(tramite, Convert.ToDateTime(dtFechaIngreso));
                                        if (idmovmigra != "")
                                        {
                                            Globales.ServicioRemoto.TramiteInmModificaridMovMigr(idmovmigra, tramite.NumeroTramite);
                                            Globales.ServicioRemoto.TramiteInmModificaridMovMigr(idmovmigra, tramiteResult.NumeroTramite);
                                        }
                                        return dtFechaIngreso;
                                    }
                                    else
                                    {
                                        return dtFechaIngreso;
                                    }
                                }
                                else
                                {
                                    return dtFechaIngreso;
                                }
                            }
                            else
                            {
                                return dtFechaIngreso;
                            }
                        }
                        else if (menor == "C")
                        {
                            DateTime? dtFechaIngreso = null;
                            if (tramitePrevio != null)
                            {
                                // For "C", the date comes from the movement linked to the latest
                                // CAM_CALMIG procedure, and that movement id is then written to
                                // both that procedure and the current one; with no such procedure
                                // or no linked movement, the result is null.
                                if (tramitePrevio.IdMovMigratorio != null)
                                {
                                    MovMigra movimientoMigratorio = Globales.ServicioRemoto.MovMigraLeer(tramitePrevio.IdMovMigratorio);
                                    dtFechaIngreso = Convert.ToDateTime(movimientoMigratorio.FechaControl);
                                    string idmovmigra = IdMovMigra(tramite, Convert.ToDateTime(dtFechaIngreso));
                                    if (idmovmigra != "")
                                    {
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(idmovmigra, tramitePrevio.NumeroTramite);
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(idmovmigra, tramite.NumeroTramite);
                                    }
                                    return dtFechaIngreso;
                                }
                                else
                                {
                                    return dtFechaIngreso;
                                }
                            }
                            else
                            {
                                return dtFechaIngreso;
                            }
                        }
                        else if (menor == "V")
                        {
                            DateTime? dtFechaIngreso = null;
                            if (tramiteVigente != null)
                            {
                                // For "V", the same steps run on the latest CAMCLAVISA procedure.
                                if (tramiteVigente.IdMovMigratorio != null)
                                {
                                    MovMigra movimientoMigratorio = Globales.ServicioRemoto.MovMigraLeer(tramiteVigente.IdMovMigratorio);
                                    dtFechaIngreso = Convert.ToDateTime(movimientoMigratorio.FechaControl);
                                    string idmovmigra = IdMovMigra(tramite, Convert.ToDateTime(dtFechaIngreso));
                                    if (idmovmigra != "")
                                    {
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(idmovmigra, tramiteVigente.NumeroTramite);
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(idmovmigra, tramite.NumeroTramite);
                                    }
                                    return dtFechaIngreso;
                                }
                                else
                                {
                                    return dtFechaIngreso;
                                }
                            }
                            else
                            {
                                return dtFechaIngreso;
                            }
                        }
                        else
                        {
                            DateTime? dtFechaIngreso = null;
                            // With no letter from TramiteMotivo, the date falls back to
                            // FechaInicial of the foreigner record for m_persona, so m_persona has
                            // to be loaded before this runs.
                            Extranjero objEx = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                            if (objEx != null)
                            {
                                dtFechaIngreso = objEx.FechaInicial;
                            }
                            return dtFechaIngreso;
                        }
                    }
                }
            }
            if (ValidaRefugiadoAsilado() == true)
            {
                // For refugees and asylees with no previous card number, the date is the
                // FechaOficio of this procedure's RCE inscription.
                if (NumeroCarnetAnteriorRecarnet(tramite).Trim() == "")
                {
                    DateTime? dtFechaIngreso = null;
                    InscripcionRce objRec = Globales.ServicioRemoto.InscripcionRceLeer(tramite.NumeroTramite, false);
                    dtFechaIngreso = objRec.FechaOficio;
                    return dtFechaIngreso;
                }
            }
            {
                // Reached only by refugees and asylees who do have a previous card number, since
                // every other path returns earlier.
                DateTime? dtFechaIngreso = null;
                Extranjero objEx = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                if (objEx != null)
                {
                    dtFechaIngreso = objEx.FechaInicial;
                }
                return dtFechaIngreso;
            }
        }


          /// <summary>
          /// True only when m_persona is loaded and its calidad's sigla in CalidadMigratoriaMaestro
          /// is RFR, ALR, RFA or ALA; false for any other sigla and when m_persona is null.
          /// </summary>
          private bool ValidaRefugiadoAsilado()
        {
            bool UbigeoConocido = false;
            if (m_persona != null)
            {
                switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla)
                {
                    case "RFR":
                        UbigeoConocido = true;
                        break;
                    case "ALR":
                        UbigeoConocido = true;
                        break;
                    case "RFA":
                        UbigeoConocido = true;
                        break;
                    case "ALA":
                        UbigeoConocido = true;
                        break; ;
                    default:
                        UbigeoConocido = false;
                        break;
                }
            }
            else
            {
                UbigeoConocido = false;
            }
            return UbigeoConocido;
        }
        /// <summary>
        /// True when any stage of m_tramite is the printing stage (ID_ETAPA_IMPRESION) in state "I"
        /// or "F". An empty stage list gives false.
        /// </summary>
        private bool ValidaEtapaImp()
        {
            bool IdEtapaImpresion = false;

            List<EtapaTramiteInm> objListETr = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
            if (objListETr.Count > 0)
            {
                foreach (EtapaTramiteInm ObjEtapaTramiteInm in objListETr)
                {
                    if (ObjEtapaTramiteInm.IdEtapa == (int.Parse(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])))
                    {
                        if (ObjEtapaTramiteInm.Estado == "I" || ObjEtapaTramiteInm.Estado == "F")
                        {
                            IdEtapaImpresion = true;
                            return IdEtapaImpresion;
                        }
                    }
                }
              return IdEtapaImpresion;
            }
            else
            {
                return IdEtapaImpresion;
            }
        }

        /// <summary>
        /// Like ValidaEtapaImp but ignores the state: any printing-stage record for m_tramite gives
        /// true.
        /// </summary>
        private bool EtapaImpresion()
        {
            //validar que esta en la etapa de impresion
            bool etapaImpresion = false;
            List<EtapaTramiteInm> objListETr = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
            if (objListETr.Count > 0)
            {
                foreach (EtapaTramiteInm ObjEtapaTramiteInm in objListETr)
                {
                    if (ObjEtapaTramiteInm.IdEtapa == (int.Parse(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])))
                    {
                        etapaImpresion = true;
                        return etapaImpresion;
                    }
                }
                return etapaImpresion;
            }
            else
            {
                return etapaImpresion;
            }
        }

        /// <summary>
        /// Decides whether m_tramite can go on to printing and records what that needs. DUP_CPP,
        /// MODDAT_CONDOC_RCE and RENOV_CE procedures set flag, and for DUP_CPP m_tramite first goes
        /// through RetornaTramiteCarnet. Resolution documents are checked next, and for flagged
        /// types a notification document is generated when none exists. Then the current stage
        /// decides the outcome. At the printing stage with a card, the result is true, and flagged
        /// procedures in state "I" get a pending print. A finished conformity, reconsideration or
        /// appeal stage opens the next stage. Any other stage is refused with a message.
        /// </summary>
        private bool registrarEtapaImpresion()
        {
            bool blnRegistraEtapa = false;
            bool flag = false;
            bool encontradoPago = false;

            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
                flag = true;
            }

            if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE || m_tramite.IdTipoTramite == (int)TipoTramiteIMN.RENOV_CE)
            {
                flag = true;
            }

            if (!blnRegistraEtapa)
            {
                // Document checks stop at the first one found, in this order: ID_DOC_RESOLGERENC,
                // ID_DOC_RESOLGERENC_PTP, ID_DOC_RESOLTEMPO_PTP, ID_DOC_RESOLTEMPO_PTP_GEN,
                // ID_DOC_CEDULA_NOTIF_SM.
                blnRegistraEtapa = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            }

           
            if (!blnRegistraEtapa)
            {
                blnRegistraEtapa = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
            }
            if (!blnRegistraEtapa)
            {
                blnRegistraEtapa = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            }
            if (!blnRegistraEtapa)
            {
                blnRegistraEtapa = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
            }


            if (!blnRegistraEtapa)
            {
                blnRegistraEtapa = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
            }

            // When the appeal check finds ID_DOC_RESOLDIREC, blnRegistraEtapa is set from the
            // plain check for that document, replacing what the earlier checks gave.
            // encontradoPago is also passed on to GrabarPreImpresionCPTP below.
            encontradoPago = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite_Apelacion(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (encontradoPago)
            {
                blnRegistraEtapa = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            }

            //GENERA CEDULAS DE NOTIFICACION PENDIENTES

                if (!blnRegistraEtapa)
                {
                    //cedula de notificacion
                        if (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE || m_tramite.IdTipoTramite == (int)TipoTramiteIMN.RENOV_CE || m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
                        {
                            // Only the three flagged types may have the notification document
                            // generated here; other types without any of the documents stop with a
                            // message and false.
                            if (!GeneraDocumentoOficial(m_tramite))
                            {
                                MessageBox.Show("Problemas al Generar la Cédula de Notificación", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }

                        }
                        else
                        {
                            MessageBox.Show("El trámite no tiene registrada la Cédula de Notificación", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                }
            

            EtapaTramiteInm objETr;
            if (flag)
            {
                // Flagged procedures are read again from the number in ctlNroTramite, so the
                // current stage is taken from a fresh server copy rather than the object
                // RetornaTramiteCarnet changed.
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text.Trim(), true);
                objETr = EtapaActual(m_tramite);
            }
            else
            {
                objETr = EtapaActual(m_tramite);
            }

            // The card is looked up by the typed number, not by m_tramite, and is kept in the
            // CarnePTP field for later use.
            CarnePTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(ctlNroTramite.Text.Trim());
            if (objETr.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && CarnePTP != null)
            {
                // A procedure that is not flagged, already at the printing stage and already
                // holding a card needs nothing more.
                if (flag == false)
                {
                    return true;
                }

                if (objETr.Estado == "I")
                {
                    CarnetPTP objCarnetPTP = new CarnetPTP();

                    TramiteInm objTramiteInm = m_tramite;
                    m_tramite = RetornaTramiteCarnet(m_tramite);
                    if (m_tramite == null)
                    {
                        m_tramite = objTramiteInm;
                    }

                    // With no card for the procedure yet, GrabarPreImpresionCPTP creates its data
                    // and the card is read again, because its IdCarnetPTP is needed for the print
                    // record below.
                    objCarnetPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
                    if (objCarnetPTP == null)
                    {
                        //queda pendiente la impresión del trámite número     
                        if (!GrabarPreImpresionCPTP(encontradoPago))
                        {
                            MessageBox.Show("Se produjo un error en el registro del trámite número " + ctlNroTramite.Text + "\r\n . Verificar", "Observación:",
                                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        objCarnetPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
                    }
                    ImpresionCPTP objImpresion = new ImpresionCPTP();
                    objImpresion.Tipo = "C";
                    objImpresion.IdRegistro = objCarnetPTP.IdCarnetPTP;
                    objImpresion.NombreImpresora = "";
                    objImpresion.Estado = "P";
                    objImpresion.Anulado = false;
                    objImpresion.Observaciones = "";
                    // The print record takes its number and type from m_tramiteDuplicado, and
                    // m_tramite stays pointing at it afterwards. A zero id from
                    // ImpresionCPTPRegistrar is treated as failure.
                    m_tramite = m_tramiteDuplicado;
                    objImpresion.NumeroTramite = m_tramite.NumeroTramite;
                    objImpresion.IdTipoTramite = m_tramite.IdTipoTramite;
                    int idImpresion = Globales.ServicioRemoto.ImpresionCPTPRegistrar(objImpresion);
                    if (idImpresion == 0)
                    { return false; }

                        return true;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // For a finished conformity (ID_ETAPA_CONFOR_JZ) or reconsideration stage, the
                // next stage is looked up (from stage 75 for reconsideration) and opened in state
                // "I", with the current stage as its parent; the pre-print data is then saved.
                // When validaREPTP refuses, the result is still true and nothing is registered.
                if ((objETr.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && objETr.Estado == "F") || (objETr.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]) && objETr.Estado == "F"))
                {
                    EtapaTipoTramite objETT = null;
                    if (objETr.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]) && objETr.Estado == "F")
                    {
                        objETT = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(m_tramite.IdTipoTramite, 75);
                    }
                    else
                    {
                        objETT = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(m_tramite.IdTipoTramite, objETr.IdEtapa);
                    }
                    if (validaREPTP(objETr, objETT) == true)
                    {
                        EtapaTramiteInm objET = new EtapaTramiteInm(
                          m_tramite.NumeroTramite, //numeroTramite, 
                          objETT.IdEtapa, //idEtapa ,
                          Globales.DependenciaConfigurada, //idDependencia 
                          null, //fechaFinal 
                          "I", //estado, 
                          objETr.IdGarante, //idGarante 
                          objETr.IdRepresentante, //idRepresentante 
                          null, //idTicket,
                          objETr.IdEtapa, //idEtapaPadre,
                          "", //observaciones,
                          true //tipoBusqueda
                      );
                        Globales.ServicioRemoto.EtapaTramiteInmRegistrar(objET);
                        if (!GrabarPreImpresionCPTP(encontradoPago))
                        {
                            MessageBox.Show("Se produjo un error en el registro del trámite número " + ctlNroTramite.Text + "\r\n . Verificar", "Observación:",
                                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    if (objETr.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]) && objETr.Estado == "F")
                    {
                        EtapaTipoTramite objETT = null;
                        // For a finished appeal, the stage that follows conformity is opened
                        // without going through validaREPTP; objETT.IdEtapa is read directly, so
                        // that next stage has to exist.
                        objETT = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(m_tramite.IdTipoTramite, Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]));
                        EtapaTramiteInm objET = new EtapaTramiteInm(
                             m_tramite.NumeroTramite, //numeroTramite, 
                             objETT.IdEtapa, //idEtapa ,
                             Globales.DependenciaConfigurada, //idDependencia 
                             null, //fechaFinal 
                             "I", //estado, 
                             objETr.IdGarante, //idGarante 
                             objETr.IdRepresentante, //idRepresentante 
                             null, //idTicket,
                             objETr.IdEtapa, //idEtapaPadre,
                             "", //observaciones,
                             true //tipoBusqueda
                         );
                        Globales.ServicioRemoto.EtapaTramiteInmRegistrar(objET);
                        CarnetPTP objCarnetPTP = new CarnetPTP();
                        // After the new stage, the pre-print data is saved and a pending "C" print
                        // is recorded, the same way as in the printing-stage branch above.
                        if (!GrabarPreImpresionCPTP(encontradoPago))
                        {
                            MessageBox.Show("Se produjo un error en el registro del trámite número " + ctlNroTramite.Text + "\r\n . Verificar", "Observación:",
                                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        objCarnetPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
                        ImpresionCPTP objImpresion = new ImpresionCPTP();
                        objImpresion.Tipo = "C";
                        objImpresion.IdRegistro = objCarnetPTP.IdCarnetPTP;
                        objImpresion.NombreImpresora = "";
                        objImpresion.Estado = "P";
                        objImpresion.Anulado = false;
                        objImpresion.Observaciones = "";
                        m_tramite = m_tramiteDuplicado;
                        objImpresion.NumeroTramite = m_tramite.NumeroTramite;
                        objImpresion.IdTipoTramite = m_tramite.IdTipoTramite;
                        int idImpresion = Globales.ServicioRemoto.ImpresionCPTPRegistrar(objImpresion);
                        if (idImpresion == 0)
                        { return false; }
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("El trámite no se encuentra en la etapa correspondiente. Verifique", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Current stage: the first one in state "I" in list order, or the last in the list when
        /// none is "I". For example, states F, F, I, F give the third and F, F give the second. An
        /// empty list gives a new blank EtapaTramiteInm, not null; null only comes back when the
        /// remote call throws.
        /// </summary>
        public EtapaTramiteInm EtapaActual(TramiteInm r_tramiteInm)
        {
            try
            {
                EtapaTramiteInm objEtapaTramiteInm = new EtapaTramiteInm();
                List<EtapaTramiteInm> objListETr = new List<EtapaTramiteInm>();
                objListETr = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(r_tramiteInm.NumeroTramite);

                if (objListETr.Count > 0)
                {
                    foreach (EtapaTramiteInm etp in objListETr)
                    {
                        if (etp.Estado == "I")
                        {
                            objEtapaTramiteInm = etp;
                            break;
                        }
                        else
                        {
                            objEtapaTramiteInm = objListETr[((objListETr.Count) - 1)];
                        }
                    }

                }
                return objEtapaTramiteInm;
            }
            catch (Exception e)
            {
                SimException.LanzarError(e);
                return null;
            }

        }

        /// <summary>
        /// Refuses, with a message, a finished front-desk stage (ID_ETAPA_MESA_PARTES), stage 75
        /// still in "I" or stage 6 already finished, and a missing next stage. The checks run in
        /// that order, so the current stage is judged before the next stage is tested for null.
        /// </summary>
        private bool validaREPTP(EtapaTramiteInm objET, EtapaTipoTramite v_EtapaTipoTramiteSiguiente)
        {

            if (objET.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MESA_PARTES"]) && objET.Estado == "F")
            {
                MessageBox.Show("No se puede registrar la Etapa  " + objET.NombreEtapa + " desde la ventanilla", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if ((objET.IdEtapa == 75 && objET.Estado == "I") || (objET.IdEtapa == 6 && objET.Estado == "F"))
            {
                MessageBox.Show("La etapa Actual aún esta por finalizar, click en Aprobar y luego Registrar la etapa siguiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (v_EtapaTipoTramiteSiguiente == null)
            {
                MessageBox.Show("El Trámite no tiene mas etapas por Registrar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        #endregion
    }
}
