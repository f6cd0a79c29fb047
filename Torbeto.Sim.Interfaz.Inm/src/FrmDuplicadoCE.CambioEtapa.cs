/*
 * Handles stage changes for the duplicate card form (CarnetExtranjeria). Event handlers react when
 * a stage of the current procedure is approved or registered: they enable or lock controls and
 * call the remote service depending on the stage id and its state string. Stage ids are compared
 * with entries of Globales.ParametroMaestro converted to integers, so behavior follows those
 * configured values. Most handlers first reload tramiteInmActual from the service. The fields
 * tramiteInmActual, m_etapaActual, m_carnetExt2, inscripcionRCE and rce carry state between calls,
 * and GrabarPreImpresionCE combines the person's existing card, its RCE inscription and the
 * current procedure into one pre-print record.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Torbeto.Sim.Comun;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// El Formulario FrmDuplicadoCE Tipo 64
    /// </summary>
    internal partial class FrmDuplicadoCE : Form
    {
        #region  Cambio de Etapa

        /// <summary>
        /// Runs after a stage is approved. Each block below compares the stage id with a configured
        /// parameter and then acts on the stage's state string. The payment check at the start of
        /// delivery is the only branch here that sets Cancelar to true, which tells the caller to
        /// stop. Several branches return early, so the blocks that follow them do not run in that
        /// call.
        /// </summary>
        private void UE_EtapasAprobo(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual,
            int tipoTramite, ref bool Cancelar)
        {
            UB.CargarEtapa(etapaActual);

            BloquarDatosObservados_3_Obs();

            if (etapaActual.IdEtapa ==
                Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
            {
                if (etapaActual.Estado == "F")
                {
                }
            }
            if (etapaActual.IdEtapa ==
                Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
            {
                if (etapaActual.Estado == "F")
                {
                    cmdActDatExt.Enabled = true;
                }
                UB.HabilitaAsocBen(false);
            }

            int idEtapaDatRep = etapaActual.IdEtapa;
            int idEtapaTomImg = Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]);

            // The procedure is read again by number instead of using the tramiteInm argument, so
            // the state check below sees the state the server holds now.
            TramiteInm tramiteInm2 = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            // When the fresh state is "A", the stage and payment controls are switched to
            // read-only mode.
            if (tramiteInm2.EstadoActual == "A")
            {
                UT.ActualilizarEstadoTramite();

                UE.ControlEtapaModoLectura(true);
                UP.ControlPagoModoLectura(true);
            }
            // For the print-authorization stage in state "I", the pre-print button and entity
            // controls are enabled. The motive and observation controls are enabled only when the
            // procedure's dependency id is not "100". Both paths return, so none of the later
            // stage checks run in state "I".
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
            {
                if (etapaActual.Estado == "I")
                {
                    cmdMandPreImp.Enabled = true;
                    cmdEntidadAsociar.Enabled = true;
                    ctlCodEntidad.Enabled = true;
                    cmdVerEntidad.Enabled = true;
                    cmdQuitarEntidad.Enabled = true;
                    if (tramiteInmActual.IdDependencia != "100")
                    {
                        ctlIdMotivoTramite2.Enabled = true;
                        ctlIdMotivoTramite3.Enabled = true;
                        ctlObservacionTramite.Enabled = true;
                        cmdMotivoTramite.Enabled = true;
                        return;
                    }
                    else
                    {
                        ctlIdMotivoTramite2.Enabled = false;
                        ctlIdMotivoTramite3.Enabled = false;
                        ctlObservacionTramite.Enabled = false;
                        cmdMotivoTramite.Enabled = false;
                        return;
                    }
                }
                else if (etapaActual.Estado == "F")
                {
                    // In state "F" the same entity and motive rules apply, but the pre-print
                    // button is left as it is and the image-transfer button is disabled. There is
                    // no return here, so the checks for later stages still run.
                    cmdEntidadAsociar.Enabled = true;
                    ctlCodEntidad.Enabled = true;
                    cmdVerEntidad.Enabled = true;
                    cmdQuitarEntidad.Enabled = true;
                    if (tramiteInmActual.IdDependencia != "100")
                    {
                        ctlIdMotivoTramite2.Enabled = true;
                        ctlIdMotivoTramite3.Enabled = true;
                        ctlObservacionTramite.Enabled = true;
                        cmdMotivoTramite.Enabled = true;
                    }
                    else
                    {
                        ctlIdMotivoTramite2.Enabled = false;
                        ctlIdMotivoTramite3.Enabled = false;
                        ctlObservacionTramite.Enabled = false;
                        cmdMotivoTramite.Enabled = false;
                    }

                    cmdPasarImag.Enabled = false;
                }
            }
            if (etapaActual.IdEtapa ==
                Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PREIMPRESION"]))
            {
                if (etapaActual.Estado == "F")
                {
                }
            }
            if (etapaActual.IdEtapa ==
                Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                if (etapaActual.Estado == "F")
                {
                    // When the print stage finishes, only the current procedure is sent on with
                    // the configured motive ID_MOT_ENVIAR_VENT_CE and a fixed text. Then every
                    // entity and motive control is locked, so none of them can be edited after
                    // printing.
                    int devolPasado =
                        Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_VENT_CE"]);
                    List<TramiteInm> listaEnviar = new List<TramiteInm>();
                    listaEnviar.Add(tramiteInmActual);
                    Globales.ServicioRemoto.TramiteInmEnviar(listaEnviar,
                        Globales.DependenciaConfigurada,
                        Globales.ServicioRemoto.ParametroLeerUnParam(
                            "ID_AREA_INMIGRACION"),
                        Globales.UsuarioActual.IdOperador, devolPasado,
                            "CARNET IMPRESO");

                    cmdMandPreImp.Enabled = false;
                    cmdEntidadAsociar.Enabled = false;
                    ctlCodEntidad.Enabled = false;
                    cmdVerEntidad.Enabled = false;
                    cmdQuitarEntidad.Enabled = false;
                    ctlIdMotivoTramite2.Enabled = false;
                    ctlIdMotivoTramite3.Enabled = false;
                    ctlObservacionTramite.Enabled = false;
                    cmdMotivoTramite.Enabled = false;
                }
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
            {
                if (etapaActual.Estado == "F")
                {
                }
            }
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
            {
                if (etapaActual.Estado == "I")
                {

                    // At the start of delivery, the person's card is loaded into m_carnetExt. If
                    // UP.PagosTotalIngresados() returns false, the approval is cancelled and tab
                    // index 2 is selected.
                    int añoActual = Globales.ServicioRemoto.FechaActual().Year;
                    string añoact = añoActual.ToString();
                    m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);

                    if (!UP.PagosTotalIngresados())
                    {
                        Cancelar = true;
                        TabDuplicadoCE.SelectedIndex = 2;
                        return;
                    }
                }
            }
            if (etapaActual.IdEtapa ==
                Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
            {
                if (etapaActual.Estado == "F")
                {
                    // When delivery finishes, the card is first read by person and then read again
                    // by that card's procedure number. The card from the second read is marked as
                    // delivered and then as duplicated, in that order.
                    CarnetExtranjeria carex = new CarnetExtranjeria();
                    carex = Globales.ServicioRemoto.CarnetExtranjeriaLeer(tramiteInmActual.IdPersona);
                    CarnetExtranjeria CarnetExt2 = new CarnetExtranjeria();
                    CarnetExt2 =
                        Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(carex.NumeroTramite);
                    Globales.ServicioRemoto.CarnetExtranjeriaActualizarEntregado(
                        CarnetExt2.IdCarnet);
                    Globales.ServicioRemoto.CarnetExtranjeriaActualizarDuplicado(CarnetExt2.IdCarnet);
                }
            }
        }

        /// <summary>
        /// Makes the received procedure the current one and reloads the person and card data. It
        /// ends with the stage, payment and data-modification controls in read-only mode. The field
        /// is assigned first because the calls after it take tramiteInmActual or its IdPersona.
        /// </summary>
        private void UE_TramiteInmDatos(object sender, TramiteInm tramiteInm)
        {
            tramiteInmActual = tramiteInm;
            UT.ActualilizarEstadoTramite();
            UB.CargarDatosPersona(tramiteInmActual);
            UB.ActivarControlesporEstado(false);
            CargarDatosCarExt(tramiteInmActual.IdPersona);
            UE.ControlEtapaModoLectura(true);
            UP.ControlPagoModoLectura(true);
            ModoLecturaGrupoModificacionDatos(true);
        }

        /// <summary>
        /// Sets Cancelar to true when UP.PagosTotalIngresados() returns false. Otherwise Cancelar
        /// keeps the value the caller passed in.
        /// </summary>
        private void UE_ValidarPagos(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (!UP.PagosTotalIngresados())
            {
                Cancelar = true;
                return;
            }
        }

        /// <summary>
        /// Works only for DUP_CE procedures. It scans the person's cards and returns the procedure
        /// of the first card that belongs to a different procedure number and is delivered, printed
        /// and not annulled, read with true as the second argument. It returns null for other
        /// types, for an empty list, or when no card qualifies. Example: for cards of procedures X
        /// (the current one) and Y, both delivered and printed, X is skipped and Y's procedure is
        /// returned.
        /// </summary>
        private TramiteInm RetornaTramiteCarnetImpreso(TramiteInm tramite)
        {
            TramiteInm nuevoTramite;
            List<CarnetExtranjeria> carne;
            if (tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE)
            {
                nuevoTramite = new TramiteInm();
                carne = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramite.IdPersona);
                if (carne.Count != 0)
                {
                    foreach (CarnetExtranjeria dusol in carne)
                    {
                        if (tramite.NumeroTramite != dusol.NumeroTramite)
                        {
                            if (dusol.Entregado && !dusol.Anulado && dusol.Impreso)
                            {
                                nuevoTramite =
                                    Globales.ServicioRemoto.TramiteInmLeer(dusol.NumeroTramite, true);
                                tramite = nuevoTramite;
                                return tramite;
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Runs the same search as RetornaTramiteCarnetImpreso but does not exclude the current
        /// procedure number, so a qualifying card of the current procedure can itself be returned.
        /// The first match in list order wins, and GrabarPreImpresionCE uses this result to find
        /// the procedure whose images are checked.
        /// </summary>
        private TramiteInm RetornaTramiteCarnet(TramiteInm tramite)
        {
            TramiteInm nuevoTramite;
            List<CarnetExtranjeria> carne;
            if (tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE)
            {
                nuevoTramite = new TramiteInm();
                carne = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramite.IdPersona);
                if (carne.Count != 0)
                {
                    foreach (CarnetExtranjeria dusol in carne)
                    {
                        if (dusol.Entregado && !dusol.Anulado && dusol.Impreso)
                        {
                            nuevoTramite =
                                Globales.ServicioRemoto.TramiteInmLeer(dusol.NumeroTramite, true);
                            tramite = nuevoTramite;
                            return tramite;
                        }
                    }
                }
            }
            return null;
        }

        private bool ValidarImpresion()
        {
            // Returns true only when the service lists at least one print record for the current
            // procedure number with the arguments "C" and "I". Otherwise it warns that the card is
            // not printed yet and returns false.
            List<ImpresionRce> ie = Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "I", tramiteInmActual.NumeroTramite);
            if (ie.Count == 0)
            {
                MessageBox.Show("No se puede finalizar la etapa. El C.E. aún no ha sido impreso.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        private bool ValidaCalMigActiva()
        {
            // Returns the Activo flag of the beneficiary's migratory quality from
            // Globales.CalidadMigratoriaMaestro. The two branches together cover both values of
            // that flag.
            bool tieneCalMigVigente = false;
            // Verificar que la calidad esta activa
            if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo)
            {
                tieneCalMigVigente = true;
            }
            else if (!Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Activo)
            {
                tieneCalMigVigente = false;
            }
            return tieneCalMigVigente;
        }

        /// <summary>
        /// Builds the rce record and hands it to TramiteInmPreImpresionCE, returning true after
        /// that call. It returns false when no RCE inscription is found, or when any step throws;
        /// in that case the exception is passed to SimException.LanzarError.
        /// </summary>
        private bool GrabarPreImpresionCE()
        {
            int Edad;
            try
            {
                // The card read by person supplies the procedure number used to look up the
                // inscription, the previous card number and rce.NumeroTramite.
                m_carnetExt2 = Globales.ServicioRemoto.CarnetExtranjeriaLeerTramite(tramiteInmActual.IdPersona);
                m_tramite5 = Globales.ServicioRemoto.TramiteLeer(m_carnetExt2.NumeroTramite);
                // If that card's procedure has no cancellation motive yet, the service is asked to
                // update it before going on. m_tramite5 is cleared afterwards.
                if (m_tramite5.IdMotivoCancelacion == null)
                {
                    Globales.ServicioRemoto.TramiteActualizarMotivoCancelacion(m_carnetExt2.NumeroTramite);
                }
                m_tramite5 = null;
                // For INS_RCE cards the inscription is read with InscripcionRceLeer. Every other
                // type uses InscripcionRceLeerTramite. Both are called with the card's procedure
                // number.
                if (m_carnetExt2.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE && m_carnetExt2.IdTipoTramite != null)
                {
                    inscripcionRCE = Globales.ServicioRemoto.InscripcionRceLeer(m_carnetExt2.NumeroTramite,false);
                }
                else
                {
                    inscripcionRCE = Globales.ServicioRemoto.InscripcionRceLeerTramite(m_carnetExt2.NumeroTramite,false);
                }
                // Without an inscription the user is told, and nothing is sent to the service.
                if (inscripcionRCE == null)
                {
                    MessageBox.Show("No Tiene Registro de Inscripción en RCE, Migrar Data", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                // The procedure found by RetornaTramiteCarnet is re-read with true to get its
                // images. If the procedure is missing or has no images, only an information
                // message is shown, and saving continues.
                m_tramite6 = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite,false);
                m_tramite7 = RetornaTramiteCarnet(m_tramite6);
                if (m_tramite7 != null)
                    m_tramite7 = Globales.ServicioRemoto.TramiteInmLeer(m_tramite7.NumeroTramite,true);
                if (m_tramite7 == null || m_tramite7.Imagenes == null || m_tramite7.Imagenes.Count == 0)
                {
                    MessageBox.Show("La persona NO tiene Imágenes, Presione Boton 'Pasar Imag', Puede continuar con el trámite", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Inscription fields and the previous card number are copied first. Later,
                // rce.NumeroTramite takes the old card's procedure number, while NumTramiteDup
                // keeps the current one.
                rce.Anulado = inscripcionRCE.Anulado;
                rce.FechaInicio = inscripcionRCE.FechaInicio;
                rce.FechaVencRes = inscripcionRCE.FechaVencRes;
                rce.IdInscripcion = inscripcionRCE.IdInscripcion;
                rce.TipoInicio = inscripcionRCE.TipoInicio;
                rce.NroCarnetAnterior = m_carnetExt2.NumeroCarnet;
                // Expiry is counted from m_fechaActual. For quality id 313 it is 5 years if the
                // beneficiary is 18 or older on that date and 3 years otherwise; for example, age
                // 17 gives m_fechaActual plus 3 years. Every other quality gets 4 years.
                switch (Beneficiario.IdCalidad)
                {
                    case 313:
                        Edad = 0;
                        Edad = Funciones.CalcularEdad(Beneficiario.FechaNacimiento.Date, m_fechaActual.Date);
                        if (Edad >= 18)
                        {
                            rce.FechaCaducidad = m_fechaActual.AddYears(5);
                        }
                        else
                        {
                            rce.FechaCaducidad = m_fechaActual.AddYears(3);
                        }
                        break;
                    default:
                        rce.FechaCaducidad = m_fechaActual.AddYears(4);
                        break;
                }
                // The remaining fields are copied from tramiteInmActual as it stands at this
                // moment, so any change to the current procedure made later is not reflected in
                // rce.
                rce.Automatico = tramiteInmActual.Automatico;
                rce.Cancelado = tramiteInmActual.Cancelado;
                rce.Completo = tramiteInmActual.Completo;
                rce.Culminado = tramiteInmActual.Culminado;
                rce.Torbeto = tramiteInmActual.Torbeto;
                rce.Errado = tramiteInmActual.Errado;
                rce.EstadoActual = tramiteInmActual.EstadoActual;
                rce.EtapaTramite = tramiteInmActual.EtapaTramite;
                rce.FechaDocSalida = tramiteInmActual.FechaDocSalida;
                rce.FechaFin = tramiteInmActual.FechaFin;
                rce.FechaHora = tramiteInmActual.FechaHora;
                rce.FechaHoraReg = tramiteInmActual.FechaHoraReg;
                rce.Gratuito = tramiteInmActual.Gratuito;
                rce.IdAreaActual = tramiteInmActual.IdAreaActual;
                rce.IdDepActual = tramiteInmActual.IdDepActual;
                rce.IdDependencia = tramiteInmActual.IdDependencia;
                rce.IdDepOrigen = tramiteInmActual.IdDepOrigen;
                rce.IdDocGarante = tramiteInmActual.IdDocGarante;
                rce.IdDocRepresentante = tramiteInmActual.IdDocRepresentante;
                rce.IdDocSalida = tramiteInmActual.IdDocSalida;
                rce.IdEtapaActual = tramiteInmActual.IdEtapaActual;
                rce.IdGarante = tramiteInmActual.IdGarante;
                rce.IdMotivoCancelacion = tramiteInmActual.IdMotivoCancelacion;
                rce.IdMotivoTramite = tramiteInmActual.IdMotivoTramite;
                rce.IdMovMigratorio = tramiteInmActual.IdMovMigratorio;
                rce.IdOrganizacion = tramiteInmActual.IdOrganizacion;
                rce.IdPersona = tramiteInmActual.IdPersona;
                rce.IdRepresentante = tramiteInmActual.IdRepresentante;
                rce.IdTipoTramite = tramiteInmActual.IdTipoTramite;
                rce.IdTramiteActual = tramiteInmActual.IdTramiteActual;
                rce.IdUltimaEtapa = tramiteInmActual.IdUltimaEtapa;
                rce.IdUltimoEvento = tramiteInmActual.IdUltimoEvento;
                rce.IdUltTipoEvento = tramiteInmActual.IdUltTipoEvento;
                rce.IdUsrActual = tramiteInmActual.IdUsrActual;
                rce.IdUsrDigita = tramiteInmActual.IdUsrDigita;
                rce.Imagenes = tramiteInmActual.Imagenes;
                rce.ImportadoProv = tramiteInmActual.ImportadoProv;
                rce.NroDocGarante = tramiteInmActual.NroDocGarante;
                rce.NroDocRepresentante = tramiteInmActual.NroDocRepresentante;
                rce.NroDocSalida = tramiteInmActual.NroDocSalida;
                rce.NumeroTramite = m_carnetExt2.NumeroTramite;
                rce.NumeroTramiteOrigen = tramiteInmActual.NumeroTramiteOrigen;
                rce.Observaciones = tramiteInmActual.Observaciones;
                rce.Pagos = tramiteInmActual.Pagos;
                rce.Retenido = tramiteInmActual.Retenido;
                // NumTramiteDup ties the record to the duplicate procedure being processed, while
                // NumeroTramite above points to the earlier card's procedure.
                rce.NumTramiteDup = tramiteInmActual.NumeroTramite;
                Globales.ServicioRemoto.TramiteInmPreImpresionCE(rce, Globales.DependenciaConfigurada);
                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// Reloads the current procedure from the service, recomputes m_etapaActual from it, then
        /// refreshes through UT_TramiteCargado and the UT calls. The reload has to come first so
        /// that every later call works on the fresh procedure.
        /// </summary>
        private void ActualizarTramite()
        {
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite,false);
            m_etapaActual = UE.EtapaActual(tramiteInmActual);
            UT_TramiteCargado(UT, tramiteInmActual);
            UT.ActualilizarEstadoTramite();
            UT.CargarEtapas(tramiteInmActual);

        }
        #endregion

        #region control de tramite

        /// <summary>
        /// Opens the foreigner form in modify mode only when the operator holds the "EDIEXT"
        /// permission and a beneficiary is loaded. An audit consultation entry with the person id
        /// and the trimmed form title is recorded before the dialog opens. Without permission a
        /// message is shown; with no beneficiary nothing happens.
        /// </summary>
        private void cmdActDatExt_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador,"EDIEXT",false,true))
            {
                if (!ReferenceEquals(Beneficiario, null))
                {
                    FrmExtranjero frmExtranjero = new FrmExtranjero(Beneficiario, EstadosForm.Modificar);
                    AuditoriaConsultaData.registrarAuditoriaConsulta(this.Beneficiario.IdPersona,"", this.Text.Trim (),"PE","");
                    frmExtranjero.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("No esta autorizado a acualizar datos de las personas", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region ControlTramite

        /// <summary>
        /// Ignores a null procedure. Otherwise it reloads the current procedure by number and takes
        /// its current stage. It then passes the event's procedure, that stage and m_tipoTramite to
        /// UE.AprobarEtapas, and finally locks the observed data for that stage id.
        /// </summary>
        private void UT_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (((tramiteInm != null)))
            {
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite,false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                UE.CargarEtapas(tramiteInm);
                UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                BloquarDatosObservados(m_etapaActual.IdEtapa); 
            }
        }

        private void UT_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (((tramiteInm != null)))
            {
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite,false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);
                // When the current stage has id 22 and state "F", registration goes ahead only if
                // mtd_validacion_biometrica returns true. On failure an error is shown and the
                // method returns before UE.RegistrarEtapas is called.
                if (m_etapaActual.IdEtapa == 22 && m_etapaActual.Estado == "F")
                {
                    if (!mtd_validacion_biometrica(tramiteInmActual.NumeroTramite))
                    {
                        MessageBox.Show("Validacion biometrica Incorrecta", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                UE.CargarEtapas(tramiteInm);
                UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                BloquarDatosObservados(m_etapaActual.IdEtapa); 
            }
        }

        /// <summary>
        /// Returns true without any check when the service does not return 1 for the station's
        /// dependency. When it returns 1, the latest images of the person in tramiteInmActual are
        /// fetched and the "F" image is passed to FrmValidarHuellasEntregaCE. The result is true
        /// only if that dialog leaves match_huella set. If there is no "F" image, the result is
        /// false.
        /// </summary>
        public bool mtd_validacion_biometrica(string nrotramite)
        {
            bool VB = false;
            int pdependencia = Globales.ServicioRemoto.DependenciaHabilitaLecBio(Globales.EstacionActual.IdDependencia);
            if (pdependencia == 1)
            {
                m_persona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                Dictionary<string, byte[]> ImagenesPersona = Globales.ServicioRemoto.MCMImagenBuscarUltimasPorIdPersona(m_persona.IdPersona, m_persona.CodAnterior, m_persona.IdPaisNacionalidad);
                if (ImagenesPersona.ContainsKey("F"))
                {
                    byte[] nuevaimagen = ImagenesPersona["F"];
                    ImagenesPersona.Clear();
                    ImagenesPersona = null;

                    FrmValidarHuellasEntregaCE frmh = new FrmValidarHuellasEntregaCE(m_persona.IdPersona.ToString(), nuevaimagen, tramiteInmActual, 1, m_persona);
                    frmh.ShowDialog();

                    if (!frmh.match_huella)
                    {
                        return VB;
                    }
                    VB = true;
                }
            }
            else
            {
                VB = true;
            }
            if (VB)
            {
                return true;
            }

            return VB;
        }
        #endregion
        /// <summary>
        /// Removes the organization only when the procedure has one and the entity code box is not
        /// empty. The code is parsed as an integer, the procedure is unlinked from it, the person's
        /// organization is set to null with the text "DUPLICADO C.E.", and both entity boxes are
        /// cleared. A non-numeric code makes Convert.ToInt32 throw before any service call.
        /// </summary>
        private void cmdQuitarEntidad_Click(object sender, EventArgs e)
        {
            if (((tramiteInmActual.IdOrganizacion != null)))
            {
                if (ctlCodEntidad.Text != "")
                {
                    Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(Convert.ToInt32(ctlCodEntidad.Text),
                        tramiteInmActual.NumeroTramite);
                    Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, null,
                        "DUPLICADO C.E.");
                    ctlCodEntidad.Text = "";
                    ctlEntidad.Text = "";
                    MessageBox.Show("La Organización ha sido removida del trámite", "Mensaje", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// With the "TOMA_IMAGENES" permission and a Yes answer, this sets tomaimag, sends the
        /// current procedure on with the configured biometrics motive and a fixed text, warns that
        /// new biometric data is needed, and hides chkTomarDatos. A No answer only clears tomaimag.
        /// </summary>
        private void cmdTomaImag_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TOMA_IMAGENES", true, true))
            {
                if (MessageBox.Show("Desea realizar una Nueva Toma de Imágenes?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    tomaimag = true;
                    int motivoBiometria =
                        Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_BIOMETRIA"]);
                    List<TramiteInm> listaEnviar = new List<TramiteInm>();
                    listaEnviar.Add(tramiteInmActual);
                    Globales.ServicioRemoto.TramiteInmEnviar(listaEnviar,
                        Globales.DependenciaConfigurada,
                        Globales.ServicioRemoto.ParametroLeerUnParam(
                            "ID_AREA_INMIGRACION"),
                        Globales.UsuarioActual.IdOperador, motivoBiometria,
                            "BIOMETRIA DUPLICADO C.E.");
                    MessageBox.Show("La persona tiene que sacar nuevos datos Biométricos", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    chkTomarDatos.Visible = false;
                }
                else
                {
                    tomaimag = false;
                }
            }
        }
    }
}
