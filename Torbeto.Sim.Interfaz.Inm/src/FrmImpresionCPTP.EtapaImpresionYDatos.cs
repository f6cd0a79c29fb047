/*
 * Works out the entry date printed on a PTP card, decides whether the holder is a refugee or
 * asylee, and checks or registers the print stage of a procedure before pre-print and print
 * records are written through Globales.ServicioRemoto. RetornaFecIngreso picks among a
 * user-entered date, a linked migratory movement, the latest procedures of type codes 55, 58 and
 * 59 (ranked by TramiteMotivo) and the foreigner record, and may link matching movement ids to
 * procedures on the way. registrarEtapaImpresion drives the print flow and calls EtapaActual,
 * validaREPTP and GrabarPreImpresionCPTP. It reassigns the shared m_tramite field several times,
 * so the code after each reassignment works on a different procedure. The remaining helpers look
 * up earlier card numbers, movement ids and work permissions from the remote service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCPTP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns null when no source yields a date. Outside the refugee/asylee case, a checked
        /// chkFechIng makes the typed date win. Otherwise an existing IdMovMigratorio on the
        /// procedure is used, and failing that the date comes from whichever of the latest code 55,
        /// 58 or 59 procedures TramiteMotivo ranks newest. For refugees and asylees it uses the
        /// inscription's FechaOficio when no earlier card is found, else the foreigner's
        /// FechaInicial. Some branches also write the matching movement id onto procedures through
        /// the remote service.
        /// </summary>
        private DateTime? RetornaFecIngreso(TramiteInm tramite)
        {
            if (!ValidaRefugiadoAsilado())
            {
                // When checked, the typed date overrides every stored source, and it is returned
                // even if no previous procedure or movement matches it.
                if (chkFechIng.Checked == true)
                {
                    // actualiza informacion este trámites
                    Entidad.TramiteInm tramiteActual;
                    tramiteActual = TramitePrevio(tramite);

                    if (tramiteActual!=null)
                    {
                        string nroID;
                        // Convert.ToDateTime throws FormatException if ctlFechaIng holds text that
                        // is not a date. IdMovMigra returns "" when none of the person's movements
                        // falls on that calendar day, and then nothing is updated.
                        nroID = IdMovMigra(tramite, Convert.ToDateTime(ctlFechaIng.Text));
                        if (nroID != "")
                        {
                            // The previous procedure and the current one are both pointed at the
                            // same movement id.
                            Globales.ServicioRemoto.TramiteInmModificaridMovMigr(nroID, tramiteActual.NumeroTramite);
                            Globales.ServicioRemoto.TramiteInmModificaridMovMigr(nroID, tramite.NumeroTramite);
                        }
                    }
                    
                    return Convert.ToDateTime(ctlFechaIng.Text);
                    
                }
                else
                {
                    if (tramite.IdMovMigratorio != null)
                    {
                        DateTime? fechaIng = null;
                        // If the service returns no movement, the method returns null here and
                        // does not fall back to the other sources.
                        Entidad.MovMigra movmigra =
                            Globales.ServicioRemoto.MovMigraLeer(tramite.IdMovMigratorio);
                        if (movmigra != null)
                        {
                            fechaIng = Convert.ToDateTime(movmigra.FechaControl);
                        }
                        return fechaIng;
                    }
                    else
                    {
                        //Verificar la fecha de ingreso con los carnet anteriores
                        // actualiza informacion este trámites
                        Entidad.TramiteInm tramiteCaCorElec =
                                Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);

                        // These lookups are repeated inside TramiteMotivo, which reads the same
                        // three codes again to decide which branch runs below.
                        Entidad.TramiteInm tramiteCaresOld =
                            Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);

                        Entidad.TramiteInm tramiteRceOrgDup =
                            Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);
                        string tramiteMotivo = "";
                        // The letter names the newest of the three procedures: "L" for code 55,
                        // "C" for 58, "V" for 59, and "" when none exists or FechaHora values tie.
                        tramiteMotivo = TramiteMotivo(tramite);
                        if (tramiteMotivo == "L")
                        {
                            DateTime? fechaIng = null;
                            // Only the single entry returned for the person is examined. Its date
                            // is used only when its Tipo is "E", and otherwise the result is null.
                            List<Entidad.MovMigra> ListaMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(tramite.IdPersona, 1);
                            if (ListaMovMigra != null)
                            {
                                if (ListaMovMigra.Count != 0)
                                {
                                    if (ListaMovMigra[0].Tipo == "E")
                                    {
                                        fechaIng = ListaMovMigra[0].FechaControl;
                                        string nroID;
                                        nroID = IdMovMigra(tramite, Convert.ToDateTime(fechaIng));
                                        if (nroID != "")
                                        {
                                            Globales.ServicioRemoto.TramiteInmModificaridMovMigr(nroID, tramite.NumeroTramite);
                                            // TramiteMotivo returns "L" only when its own code-55
                                            // lookup found a procedure, which is why
                                            // tramiteCaCorElec is dereferenced here without a
                                            // check.
                                            Globales.ServicioRemoto.TramiteInmModificaridMovMigr(nroID, tramiteCaCorElec.NumeroTramite);
                                        }
                                        // The movement's FechaControl is returned even when
                                        // IdMovMigra found no id to link.
                                        return fechaIng;
                                    }
                                    else
                                    {
                                        // A last movement whose Tipo is not "E" gives null. There
                                        // is no fallback to the foreigner's FechaInicial in this
                                        // branch.
                                        return fechaIng;
                                    }
                                }
                                else
                                {
                                    return fechaIng;
                                }
                            }
                            else
                            {
                                return fechaIng;
                            }
                        }
                        else if (tramiteMotivo == "C")
                        {
                            DateTime? fechaIng = null;
                            // Under "C" the date comes from the movement already linked to the
                            // latest code-58 procedure. The result is null when that procedure or
                            // its link is missing.
                            if (tramiteCaresOld != null)
                            {
                                if (tramiteCaresOld.IdMovMigratorio != null)
                                {
                                    Entidad.MovMigra movmigra =
                                        Globales.ServicioRemoto.MovMigraLeer(tramiteCaresOld.IdMovMigratorio);
                                    fechaIng = Convert.ToDateTime(movmigra.FechaControl);
                                    string nroID;
                                    nroID = IdMovMigra(tramite, Convert.ToDateTime(fechaIng));
                                    if (nroID != "")
                                    {
                                        // The earlier code-58 procedure and the current one
                                        // receive the same movement id.
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(nroID, tramiteCaresOld.NumeroTramite);
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(nroID, tramite.NumeroTramite);
                                    }
                                    return fechaIng;
                                }
                                else
                                {
                                    return fechaIng;
                                }
                            }
                            else
                            {
                                return fechaIng;
                            }
                        }
                        else if (tramiteMotivo == "V")
                        {
                            DateTime? fechaIng = null;
                            // Mirrors the "C" branch, using the latest code-59 procedure and its
                            // linked movement.
                            if (tramiteRceOrgDup != null)
                            {
                                if (tramiteRceOrgDup.IdMovMigratorio != null)
                                {
                                    Entidad.MovMigra movmigra =
                                        Globales.ServicioRemoto.MovMigraLeer(tramiteRceOrgDup.IdMovMigratorio);
                                    fechaIng = Convert.ToDateTime(movmigra.FechaControl);
                                    string nroID;
                                    nroID = IdMovMigra(tramite, Convert.ToDateTime(fechaIng));
                                    if (nroID != "")
                                    {
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(nroID, tramiteRceOrgDup.NumeroTramite);
                                        Globales.ServicioRemoto.TramiteInmModificaridMovMigr(nroID, tramite.NumeroTramite);
                                    }
                                    return fechaIng;
                                }
                                else
                                {
                                    return fechaIng;
                                }
                            }
                            else
                            {
                                return fechaIng;
                            }
                        }
                        else
                        {
                            // Reached when TramiteMotivo returns "", meaning none of the three
                            // procedures exists or their times tie. It reads the foreigner by
                            // this.m_persona rather than by tramite.IdPersona.
                            DateTime? fechaIng = null;
                            Extranjero datoExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_persona.IdPersona);
                            if (datoExtranjero != null)
                            {
                                fechaIng = datoExtranjero.FechaInicial;
                            }
                            return fechaIng;
                        }
                    }
                }
            }
            else if (ValidaRefugiadoAsilado())
            {
           
                // An empty result means no earlier delivered and printed card matched, so the date
                // is taken from the inscription of this procedure.
                if (NumeroCarnetAnteriorRecarnet(tramite).Trim() == "")
                {
                    DateTime? fechaIng = null;
                   
                    // The inscription is read with false as its second argument, which is the same
                    // call NoAutorizadoTrabajar and NumeroCarnetAnteriorIns use.
                    InscripcionRce datosins = Globales.ServicioRemoto.InscripcionRceLeer(tramite.NumeroTramite, false);
                    fechaIng = datosins.FechaOficio;
                    return fechaIng;
                }
                else
                {
                    DateTime? fechaIng = null;
                    // When an earlier card exists, the foreigner's FechaInicial is used instead of
                    // the inscription date.
                    Extranjero datoExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_persona.IdPersona);
                    if (datoExtranjero != null)
                    {
                        fechaIng = datoExtranjero.FechaInicial;
                    }
                    return fechaIng;
                }
            }
            else
            {
                DateTime? fechaIng = null;
                Extranjero datoExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(this.m_persona.IdPersona);
                if (datoExtranjero != null)
                {
                    fechaIng = datoExtranjero.FechaInicial;
                }
                return fechaIng;
            }
        }

        /// <summary>
        /// Returns true only when m_persona is set and its migratory quality sigla is RFR, ALR, RFA
        /// or ALA. Any other sigla, or a null m_persona, gives false.
        /// </summary>
        private Boolean ValidaRefugiadoAsilado()
        {
            Boolean resultado = false;

            if (m_persona != null)
            {
                // The sigla comes from the CalidadMigratoriaMaestro entry keyed by the person's
                // IdCalidad.
                switch (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Sigla)
                {
                    case "RFR":
                        resultado = true;
                        break;
                    case "ALR":
                        resultado = true;
                        break;
                    case "RFA":
                        resultado = true;
                        break;
                    case "ALA":
                        resultado = true;
                        break;
                    default:
                        resultado = false;
                        break;
                }
            }
            else
            {
                resultado = false;
            }

            return resultado;
        }
        /// <summary>
        /// Returns true when any stage record of m_tramite carries the print stage id from
        /// ParametroMaestro and has state "I" or "F". An empty list or a print stage in any other
        /// state gives false.
        /// </summary>
        private bool ValidaEtapaImp()
        {
            bool resultado = false;

            List<EtapaTramiteInm> lstEtapaTramInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
            if (lstEtapaTramInm.Count > 0)
            {
                foreach (EtapaTramiteInm item in lstEtapaTramInm)
                {
                    // The parameter is parsed on every iteration, and a non-numeric value throws
                    // FormatException.
                    if (item.IdEtapa == int.Parse(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                    {
                        if (item.Estado == "I" || item.Estado == "F")
                        {
                            resultado = true;
                            return resultado;
                        }
                    }
                }

                return resultado;
            }
            else
            {
                return resultado;
            }

        }

        /// <summary>
        /// Same search as ValidaEtapaImp but with no state filter: any print stage record for
        /// m_tramite gives true. GrabarPreImpresionCPTP uses it as its gate.
        /// </summary>
        private Boolean EtapaImpresion()
        {
            Boolean resultado = false;

            List<EtapaTramiteInm> lstEtapaTramInm = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
            if (lstEtapaTramInm.Count > 0)
            {
                foreach (EtapaTramiteInm item in lstEtapaTramInm)
                {
                    if (item.IdEtapa == int.Parse(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                    {

                        resultado = true;
                        return resultado;

                    }
                }

                return resultado;
            }
            else
            {
                return resultado;
            }

        }
        
        /// <summary>
        /// Returns true when the procedure may go on to printing, and false after showing a message
        /// box when it may not. Type 95 or data-modification procedures are first swapped for their
        /// card procedure and flagged GeneraRCE. One of five resolution documents must exist,
        /// except for type 95. The outcome then depends on the current stage: print stage, finished
        /// conformity stage, or anything else.
        /// </summary>
        private bool registrarEtapaImpresion()
        {
            Boolean GeneraRCE = false;
            // The inline note applies to both conditions. RetornaTramiteCarnet replaces the shared
            // m_tramite, so later steps run against the procedure it returns.
            if (m_tramite.IdTipoTramite == 95 || EsTramiteModificacionDatos(m_tramite))// modificacion de datos
            {
                m_tramite = RetornaTramiteCarnet(m_tramite);
                GeneraRCE = true;
            }
            
            Boolean success;
            // The document types are tried in order and each later probe runs only while nothing
            // has been found, so the first match ends the search.
            success = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);

            if (!success)
            {
                success = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
            }
            if (!success)
            {
                success = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            }
            if (!success)
            {
                success = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
            }
            if (!success)
            {
                success = Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            }
            if (!success)
            {
                // This test reads IdTipoTramite from m_tramite as it stands now, which for
                // GeneraRCE is the procedure returned by RetornaTramiteCarnet, not the one typed
                // on the form.
                if (m_tramite.IdTipoTramite != 95)
                {
                    MessageBox.Show("El trámite no tiene registrada la Resolución de Gerencia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                
                }
            }
                


            //defini el estado siguiente dependiendo de la etapa actual del trámite:
            EtapaTramiteInm estadoActual;
            if (GeneraRCE)
            {
                // For GeneraRCE the procedure is reloaded from the number in ctlNroTramite, so the
                // stage check runs on the form's procedure rather than on the card procedure.
                m_tramite = Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text.Trim(), true);
                estadoActual = EtapaActual(m_tramite);
            }
            else
            {
                estadoActual = EtapaActual(m_tramite);
            }


            // The print-stage branch returns true at once for ordinary procedures. Only GeneraRCE
            // procedures go on to create print records.
            if (estadoActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                

                if (!GeneraRCE)
                {
                    return true;
                }
                // In state "I", a CarnetPTP must exist before a print request can be registered.
                // It is created through GrabarPreImpresionCPTP when missing.
                if (estadoActual.Estado == "I") // por finalizar
                {
                    Entidad.CarnetPTP carnetPTP = new CarnetPTP();
                    // Swaps m_tramite back to the card procedure so that the carnet lookup and any
                    // pre-print use its number.
                    m_tramite = RetornaTramiteCarnet(m_tramite);
                    carnetPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
                    
                    if (carnetPTP == null)
                    {
                        // GrabarPreImpresionCPTP also returns true when it skips writing because
                        // no print stage exists, so the re-read below is what confirms a card was
                        // created.
                        if (!GrabarPreImpresionCPTP())
                        {
                            MessageBox.Show("Se produjo un error en el registro del trámite número " + ctlNroTramite.Text + "\r\n . Verificar",
                                            "Observación:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        carnetPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramite.NumeroTramite);
                        if (carnetPTP == null)
                        {
                            MessageBox.Show("Se produjo un error en el registro del trámite número " + ctlNroTramite.Text + "\r\n . Verificar",
                                            "Observación:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    
                    // The print request is a pending ("P"), non-voided record of type "C" tied to
                    // the card by IdCarnetPTP, with no printer name yet.
                    ImpresionCPTP impresion = new ImpresionCPTP();
                    impresion.Tipo = "C";
                    impresion.IdRegistro = carnetPTP.IdCarnetPTP;
                    impresion.NombreImpresora = "";
                    impresion.Estado = "P";
                    impresion.Anulado = false;
                    impresion.Observaciones = "";
                    // From here on m_tramite is m_tramiteDuplicado. The request is filed under
                    // that procedure's number, and the field keeps this value after the method
                    // returns.
                    m_tramite = this.m_tramiteDuplicado;
                    impresion.NumeroTramite = m_tramite.NumeroTramite;

                    int respuesta = Globales.ServicioRemoto.ImpresionCPTPRegistrar(impresion);

                    // The service's integer result is read only as success when nonzero and
                    // failure when zero.
                    if (respuesta != 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                  
                    }
                    
                }
                


                else

                {
                    // A GeneraRCE procedure whose print stage is in a state other than "I" passes
                    // without any record being written.
                    return true;
                }
            }
            else if (estadoActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) &&
                     estadoActual.Estado == "F")
            {
                
                // The next stage is looked up from the procedure type's stage sequence, starting
                // from the finished conformity stage.
                EtapaTipoTramite etapaSiguiente =
                    Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(m_tramite.IdTipoTramite,
                                                                          estadoActual.IdEtapa);

                // Here Estado is always "F", so validaREPTP's "I" check cannot fail. A false
                // result only shows its message, and the method still returns true below.
                if (validaREPTP(estadoActual, etapaSiguiente))
                {
                    // dejar pendiente la impresión


                    Entidad.EtapaTramiteInm etapaTramiteNueva = new EtapaTramiteInm(
                        m_tramite.NumeroTramite,
                        etapaSiguiente.IdEtapa,
                        Globales.DependenciaConfigurada,
                        null,
                        "I",
                        estadoActual.IdGarante,
                        estadoActual.IdRepresentante,
                        null,
                        estadoActual.IdEtapa,
                        "",
                        true);

                    // The new stage opens in state "I" with the current stage's guarantor and
                    // representative and records the current stage as its predecessor. It is
                    // written before the pre-print, and a later pre-print failure does not remove
                    // it.
                    Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapaTramiteNueva);
                    if (!GrabarPreImpresionCPTP())
                    {
                        MessageBox.Show("Se produjo un error en el registro del trámite número " + ctlNroTramite.Text + "\r\n . Verificar",
                                        "Observación:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    return true;
                }
                return true;

            }
            else
            {
                // Any other stage, or a conformity stage not yet in state "F", stops the print
                // flow.
                MessageBox.Show("El trámite no se encuentra en la etapa correspondiente. Verifique",
                                "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
          
        }

        /// <summary>
        /// Returns the first stage in list order whose state is "I", or else the last stage in the
        /// list. For states [F, F, I, F] the third is returned, and for [F, F] the second. An empty
        /// list yields a new empty EtapaTramiteInm, not null. Null is returned only after an
        /// exception has been passed to SimException.LanzarError.
        /// </summary>
        public Entidad.EtapaTramiteInm EtapaActual(Entidad.TramiteInm r_tramiteInm)
        {
            try
            {
                Entidad.EtapaTramiteInm etapaTramiteInmEtAc;
                etapaTramiteInmEtAc = new Entidad.EtapaTramiteInm();

                List<Entidad.EtapaTramiteInm> lisEtapa;
                lisEtapa = new List<EtapaTramiteInm>();

                lisEtapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(r_tramiteInm.NumeroTramite);
                if (lisEtapa.Count > 0)
                {
                    foreach (Entidad.EtapaTramiteInm lisTramites in lisEtapa)
                    {
                        if (lisTramites.Estado == "I")
                        {
                            etapaTramiteInmEtAc = lisTramites;
                            break;
                        }

                        else
                        {
                            // Overwritten on every non-"I" item, so when no "I" exists the loop
                            // ends holding the last element.
                            etapaTramiteInmEtAc = lisEtapa[lisEtapa.Count - 1];
                        }
                    }
                }
                return etapaTramiteInmEtAc;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }
        }

        /// <summary>
        /// Rejects the move to the next stage, showing the reason, when the current stage is a
        /// finished reception-desk stage, when it is still in state "I", or when no next stage
        /// exists. Otherwise returns true.
        /// </summary>
        private bool validaREPTP(Entidad.EtapaTramiteInm objET, Entidad.EtapaTipoTramite v_EtapaTipoTramiteSiguiente)
        {
            if (objET.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MESA_PARTES"]) && objET.Estado == "F")
            {
                MessageBox.Show("No se puede registrar la Etapa  " + objET.NombreEtapa + " desde la ventanilla", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false; // mensaje para grabar acción dinm
            }
            if (objET.Estado == "I")
            {
                MessageBox.Show("La etapa Actual aún esta por finalizar, click en Aprobar y luego Registrar la etapa siguiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;

            }
            if (v_EtapaTipoTramiteSiguiente == null)
            {
                MessageBox.Show("El Trámite no tiene mas etapas por Registrar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;

            }

            return true;
        }

        /// <summary>
        /// Writes the pre-print card data for m_tramite only when it has a print stage record.
        /// Without one it writes nothing and still returns true. Exceptions are passed to
        /// SimException.LanzarError and give false.
        /// </summary>
        private Boolean GrabarPreImpresionCPTP()
        {
            try
            {
                if(EtapaImpresion())
                {
                    Entidad.CarnetPTP infoCarPTP = new Entidad.CarnetPTP();
                    // For type 95 the card is marked Duplicado, its expiry is copied from the card
                    // read by sNumeroTramiteCPP, and its inscription date is the current time.
                    if (m_tramite.IdTipoTramite == 95)
                    {
                        Entidad.CarnetPTP CarOriginal = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(sNumeroTramiteCPP);
                        infoCarPTP.FechaVenc = CarOriginal.FechaVenc;
                        infoCarPTP.Duplicado = true;
                        infoCarPTP.FechaInscripcion = DateTime.Now;
                    }
                    else
                    {
                        // Expiry is one year after the approval date given by FechaAproRD, which
                        // also becomes the inscription date. AddYears moves a 29 February approval
                        // to 28 February of the following year.
                        infoCarPTP.FechaVenc = Convert.ToDateTime(FechaAproRD(m_tramite)).AddYears(1);
                        infoCarPTP.FechaInscripcion = Convert.ToDateTime(FechaAproRD(m_tramite));
                    }
                    
                    infoCarPTP.NumeroTramite = m_tramite.NumeroTramite;
                    // Sent together with the configured dependency.
                    Globales.ServicioRemoto.TramiteInmPreImpresionCPTP(infoCarPTP, Globales.DependenciaConfigurada);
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
        /// Compares the latest code-55 and code-58 procedures of the person. A newer code-55
        /// procedure gives "L", and otherwise "C", so equal FechaHora values give "C". When only
        /// one exists its letter is returned, and "" when neither exists.
        /// </summary>
        private String TipoTramite(TramiteInm tramite)
        {
            string tipo = "";
            //Verificar la fecha de ingreso con los carnet anteriores
            // actualiza informacion este trámites
            Entidad.TramiteInm tramiteCaCorElec =
                    Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);

            Entidad.TramiteInm tramiteCaresOld =
                Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);
            if (tramiteCaresOld != null && tramiteCaCorElec != null)
            {
                if (tramiteCaCorElec.FechaHora > tramiteCaresOld.FechaHora)
                {
                    tipo = "L";
                    return tipo;
                }
                else
                {
                    tipo = "C";
                    return tipo;
                }
            }
            else if (tramiteCaresOld == null && tramiteCaCorElec != null)
            {
                tipo = "L";
                return tipo;
            }
            else if (tramiteCaresOld != null && tramiteCaCorElec == null)
            {
                tipo = "C";
                return tipo;
            }
            else
            {
                return tipo;
            }

        }

        /// <summary>
        /// Returns the letter of the newest existing procedure among codes 55 ("L"), 58 ("C") and
        /// 59 ("V"), or "" when none exists. Equal FechaHora values in any compared pair match no
        /// branch, and the method falls through to return "".
        /// </summary>
        private String TramiteMotivo(TramiteInm tramite)
        {
            string tipo = "";
            //Verificar la fecha de ingreso con los carnet anteriores
            // actualiza informacion este trámites
            Entidad.TramiteInm tramiteCaCorElec =
                    Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);

            Entidad.TramiteInm tramiteCaresOld =
                Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);

            Entidad.TramiteInm tramiteRceOrgDup =
                Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);
            if (tramiteCaresOld != null && tramiteCaCorElec != null && tramiteRceOrgDup != null)
            {
            
                // With all three present, the newer of 55 and 58 is found first and then compared
                // against 59. A tie at either step leaves no return, and every later check needs
                // at least one null procedure, so "" comes back.
                if (tramiteCaCorElec.FechaHora > tramiteCaresOld.FechaHora)
                {
                    tipo = "L";
                }
                else if (tramiteCaCorElec.FechaHora < tramiteCaresOld.FechaHora)
                {
                    tipo = "C";
                }
                

                if (tipo == "L")
                {
                    if (tramiteCaCorElec.FechaHora > tramiteRceOrgDup.FechaHora)
                    {
                        tipo = "L";
                        return tipo;
                    }
                    else if (tramiteCaCorElec.FechaHora < tramiteRceOrgDup.FechaHora)
                    {
                        tipo = "V";
                        return tipo;
                    }
                }
                else if (tipo == "C")
                {
                    if (tramiteCaresOld.FechaHora > tramiteRceOrgDup.FechaHora)
                    {
                        tipo = "C";
                        return tipo;
                    }
                    else if (tramiteCaresOld.FechaHora < tramiteRceOrgDup.FechaHora)
                    {
                        tipo = "V";
                        return tipo;
                    }
                }
            }
            
            // The checks below cover each case where one or two procedures are missing, comparing
            // the times of the ones present.
            if (tramiteCaresOld != null && tramiteCaCorElec != null && tramiteRceOrgDup == null)
            {
                if (tramiteCaCorElec.FechaHora > tramiteCaresOld.FechaHora)
                {
                    tipo = "L";
                    return tipo;
                }
                else if (tramiteCaCorElec.FechaHora < tramiteCaresOld.FechaHora)
                {
                    tipo = "C";
                    return tipo;
                }
            }
            if (tramiteCaresOld != null && tramiteCaCorElec == null && tramiteRceOrgDup != null)
            {
                if (tramiteRceOrgDup.FechaHora > tramiteCaresOld.FechaHora)
                {
                    tipo = "V";
                    return tipo;
                }
                else if (tramiteRceOrgDup.FechaHora < tramiteCaresOld.FechaHora)
                {
                    tipo = "C";
                    return tipo;
                }
            }
            if (tramiteCaresOld == null && tramiteCaCorElec != null && tramiteRceOrgDup != null)
            {
                if (tramiteRceOrgDup.FechaHora > tramiteCaCorElec.FechaHora)
                {
                    tipo = "V";
                    return tipo;
                }
                else if (tramiteRceOrgDup.FechaHora < tramiteCaCorElec.FechaHora)
                {
                    tipo = "L";
                    return tipo;
                }
            }
            if (tramiteCaresOld == null && tramiteCaCorElec != null && tramiteRceOrgDup == null)
            {
                tipo = "L";
                return tipo;
            }
            if (tramiteCaresOld != null && tramiteCaCorElec == null && tramiteRceOrgDup == null)
            {
                tipo = "C";
                return tipo;
            }
            if (tramiteCaresOld == null && tramiteCaCorElec == null && tramiteRceOrgDup != null)
            {
                tipo = "V";
                return tipo;
            }
            if (tramiteCaresOld == null && tramiteCaCorElec == null && tramiteRceOrgDup == null)
            {
                tipo = "";
                return tipo;
            }
            // Reached only on tied FechaHora values, with tipo still "".
            return tipo;

        }

        /// <summary>
        /// Returns the number of the first card in the person's list that is delivered, printed,
        /// not voided and different from the card of this procedure, or "" when none qualifies.
        /// </summary>
        private String NumeroCarnetAnterior(Entidad.TramiteInm tramiteINM)
        {
            string tipo = "";
            List<Entidad.CarnetExtranjeria> lstTramites = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona);
            Entidad.CarnetExtranjeria numeroCarnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteINM.NumeroTramite);
            if (lstTramites.Count > 0)
            {
                foreach (Entidad.CarnetExtranjeria lisTramites in lstTramites)
                {
                   if (lisTramites.Entregado == true && lisTramites.Impreso && lisTramites.Anulado == false && lisTramites.NumeroCarnet != numeroCarnet.NumeroCarnet)
                    {
                        tipo = lisTramites.NumeroCarnet;
                        return tipo;
                    }
                    
                }
            }
            return tipo;
        }

        /// <summary>
        /// Returns NroCarnetAnterior from the procedure's inscription, or "" when no inscription is
        /// found.
        /// </summary>
        private String NumeroCarnetAnteriorIns(Entidad.TramiteInm tramiteINM)
        {
            string tipo = "";
            Entidad.InscripcionRce objIns = Globales.ServicioRemoto.InscripcionRceLeer(tramiteINM.NumeroTramite, false);
            

                if (objIns != null)
                {
                    tipo = objIns.NroCarnetAnterior;
                    return tipo;
                }
            
            return tipo;

  
        }
        
        /// <summary>
        /// Takes the earlier card number from the inscription of the form's m_tramite, not of the
        /// argument. Among cards with that number it returns the IdCarnet of the first belonging to
        /// another procedure, or 0 when none does.
        /// </summary>
        private Int32 IdNumeroCarnetAnteriorIns(Entidad.TramiteInm tramiteINM)
        {
            Int32 tipo = 0;
            string nroCarnetAnterior = NumeroCarnetAnteriorIns( m_tramite);
            List<Entidad.CarnetExtranjeria> lstTramites = Globales.ServicioRemoto.CarnetExtranjeriaListarPorNumCarnet(nroCarnetAnterior);
            Entidad.CarnetExtranjeria carnetAct = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteINM.NumeroTramite);
                if (lstTramites.Count > 0)
                {
                    foreach (Entidad.CarnetExtranjeria lisTramites in lstTramites)
                    {
                        if (tramiteINM.NumeroTramite != lisTramites.NumeroTramite )
                        {
                            tipo = lisTramites.IdCarnet;
                            return tipo;
                        }

                    }
                }           
            return tipo;

        }

        /// <summary>
        /// Returns the number of the first delivered and printed card whose FechaInscripcion equals
        /// that of the card CarnetOlds picks from the person's cards. The card of this procedure
        /// itself is excluded, and any matching card qualifies when this procedure has none. The
        /// result is "" when no card qualifies.
        /// </summary>
        private String NumeroCarnetAnteriorRecarnet(Entidad.TramiteInm tramiteINM)
        {
            string tipo = "";
            List<Entidad.CarnetExtranjeria> lstTramites = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona);
            Entidad.CarnetExtranjeria numeroCarnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteINM.NumeroTramite);
            Entidad.CarnetExtranjeria carnetNew = CarnetOlds(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona));
            if (lstTramites.Count > 0)
            {
                foreach (Entidad.CarnetExtranjeria lisTramites in lstTramites)
                {
                    if (lisTramites.Entregado == true && lisTramites.Impreso && carnetNew.FechaInscripcion == lisTramites.FechaInscripcion && (numeroCarnet == null || lisTramites.NumeroCarnet != numeroCarnet.NumeroCarnet))
                    {
                        tipo = lisTramites.NumeroCarnet;
                        return tipo;
                    }
                    
                }
            }
            return tipo;
        }

        /// <summary>
        /// Returns the id of the first of the person's movements on the same calendar day as fecha,
        /// ignoring time, so 08:00 and 14:30 on one day match. Returns "" when none matches.
        /// </summary>
        private String IdMovMigra(Entidad.TramiteInm tramiteINM, DateTime fecha)
        {
            string tipo = "";
            List<Entidad.MovMigra> lstTramites = Globales.ServicioRemoto.MovMigraListarPorPersona(tramiteINM.IdPersona);
            if (lstTramites.Count > 0)
            {
                foreach (Entidad.MovMigra lisTramites in lstTramites)
                {
                    if (lisTramites.FechaControl.Date == fecha.Date)
                    {
                        tipo = lisTramites.IdMovMigratorio;
                        return tipo;
                    }

                }
            }
            return tipo;
        }

        

        /// <summary>
        /// The parameters shadow the form fields of the same names. Returns true when the person's
        /// migratory quality forbids work, or else when the inscription's ProhTrab is true. A
        /// missing inscription gives false.
        /// </summary>
        private bool NoAutorizadoTrabajar(Entidad.TramiteInm m_tramite, Entidad.Persona m_persona)
        {
            bool resultado = false;
            Entidad.InscripcionRce infoIns = new Entidad.InscripcionRce();
            infoIns = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
            Boolean resultado1 = false;

           

            if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].ProhTrab == true)
            {
                resultado1 = true;
            }
            else
            {
                resultado1 = false;
            }
            if (resultado1 == true)
            {
                resultado = true;
            
                return resultado;
            }
            if (infoIns != null)
            {
                if (infoIns.ProhTrab == true)
                {
                    resultado = true;
                    return resultado;
                }
                else
                {
                    if (infoIns.ProhTrab == false)
                    {
                        resultado = false;
                        return resultado;
                    }

                }
            }
            
            
            return resultado;
        }

        /// <summary>
        /// Returns true when the print history for m_tramiteDuplicado's number holds an entry of
        /// type "C", not voided, in state "I". The history is listed by that field, not by the
        /// argument.
        /// </summary>
        private Boolean ValidaReImpDup(Entidad.TramiteInm InsDuplicado)
        {
            Boolean ValidarReImp = false;

            Entidad.CarnetPTP objCarPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            List<Entidad.ImpresionCPTP> lstImprHis = Globales.ServicioRemoto.ImpresionCPTPListarNumTram("C", "I", m_tramiteDuplicado.NumeroTramite);
            foreach (Entidad.ImpresionCPTP objImprHist in lstImprHis)
            {
                // The type and state are checked again on each returned entry, along with the
                // voided flag that the listing call is not given.
                if (objImprHist.Tipo == "C" && objImprHist.Anulado == false && objImprHist.Estado == "I")
                {
                    ValidarReImp = true;
                    break;
                }
            }
            return ValidarReImp;

        }

    }
}
