/*
 * Event handlers and helpers for this form: they react to the stage control (UE), payment control
 * (UP) and beneficiary control (UB) and keep form fields in step with them. UE_EtapasAprobo runs
 * when a stage is approved, compares its ID with IDs read from Globales.ParametroMaestro, locks
 * fields to match, and at some stages loads payments, calls GrabarInscripcion or sends the case
 * on. It can then cancel the approval if a receipt is missing. UE_ValidarPagos blocks progress
 * until payments are complete. UE_TramiteInmDatos shows a fetched case read-only, and
 * LimpiarControles resets the shared fields these handlers read.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmExpedicionCE : Form
    {
        #region METODOS Y FUNCIONES
        private void UE_EtapasAprobo(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // Runs before any stage check, so it happens on every approval whatever the stage.
            BloquarDatosObservados_3_Obs();

            // Stage IDs are read from the parameter table and converted on each comparison; most
            // blocks also require Estado "F", but the biometry, pre-print, print and delivery
            // blocks match on the ID alone.
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])) && (etapaActual.Estado == "F"))
            {
                UB.HabilitaAsocBen(false);
                // DiasMulta must run before CargarPagos, which receives m_multa and m_diasMulta.
                DiasMulta();

                UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);

                // Each validator may be called several times here, because the results are not
                // stored. When the first is false, GrabarInscripcion runs, preceded by
                // AnularCarnetReCarnetiz if the second is true. When both are true, it runs with
                // AnularCarnetReCarnetiz afterwards.
                if ((!ValidaRefugiadoAsilado()) && (!ValidaReCarneTizacion()))
                {
                    if (GrabarInscripcion() == false)
                        MessageBox.Show("No se pudo grabar la Inscripción, no se registro al sistema los datos del tramite previo correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
              else if ((!ValidaRefugiadoAsilado()) && (ValidaReCarneTizacion()))
                {
                    // In this branch the card is annulled before the inscription is recorded; in
                    // the both-true branch below, the order is reversed.
                    AnularCarnetReCarnetiz();
                    if (GrabarInscripcion() == false)
                        MessageBox.Show("No se pudo grabar la Inscripción, no se registro al sistema los datos del tramite previo correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                if ((ValidaRefugiadoAsilado()) && (ValidaReCarneTizacion()))
                {
                    if (GrabarInscripcion() == false)
                        MessageBox.Show("No se pudo grabar la Inscripción, no se registro al sistema los datos del tramite previo correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    AnularCarnetReCarnetiz();
                }

            }


            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"])) && (etapaActual.Estado == "F"))
            {
                SoloLecturaCamposDoc(true);
            }

            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"])) && (etapaActual.Estado == "F"))
            {
                SoloLecturaCamposDoc(true);
                ctlActualizarDatos.Enabled = false;
                cmdEntidadAsociar.Enabled = false;
            }
          
            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"])))
            {
                SoloLecturaCamposDoc(true);
            }

            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PREIMPRESION"])))
            {
                SoloLecturaCamposDoc(true);
            }

            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])))
            {
                SoloLecturaCamposDoc(true);
                ctlActualizarDatos.Enabled = false;
                OcultarModFecIni(true);

                if (etapaActual.Estado == "F")
                {
                    // The motive ID comes from the cached parameter table, while the area ID is
                    // fetched through a separate remote parameter read.
                    int m = Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_VENT_CE"]);
                    List<TramiteInm> TramiteRenoEnviar = new List<TramiteInm>();
                    // The send call takes a list, so the current case is wrapped as a single-item
                    // list.
                    TramiteRenoEnviar.Add(tramiteInmActual);
                    Globales.ServicioRemoto.TramiteInmEnviar(TramiteRenoEnviar, Globales.DependenciaConfigurada,
                             Globales.ServicioRemoto.ParametroLeerUnParam("ID_AREA_INMIGRACION"), Globales.UsuarioActual.IdOperador, m, "CARNET IMPRESO");

                }
            }

            if ((etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"])))
            {
                SoloLecturaCamposDoc(true);
                ctlActualizarDatos.Enabled = false;
                cmdEntidadAsociar.Enabled = false;
                cmdQuitarEntidad.Enabled = false;
            }

            // Any non-null m_exoderpagtram5 ends the handler here, so the receipt check below is
            // skipped.
            if (!(m_exoderpagtram5 == null))
                return;

            // Because && short-circuits, the remote CalidadMigratoriaLeer call is made only when
            // the type is 118 and IdCalidad is none of the eight listed values.
            if (tramiteInmActual.IdTipoTramite == 118 && Beneficiario.IdCalidad != 189 &&
                                   Beneficiario.IdCalidad != 215 && Beneficiario.IdCalidad != 275 &&
                                   Beneficiario.IdCalidad != 276 && Beneficiario.IdCalidad != 277 &&
                                   Beneficiario.IdCalidad != 278 && Beneficiario.IdCalidad != 294 &&
                                   Beneficiario.IdCalidad != 295 && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla != "HUM")
            {
                Pagos tDocPago = new Pagos();
                tDocPago = Globales.ServicioRemoto.PagosLeer(tramiteInmActual.NumeroTramite, "1019");
                // A null result means no payment under code "1019" was found for this case number.
                // The handler then disables beneficiary association, warns the user and sets
                // Cancelar.
                if (tDocPago == null)
                {
                    UB.HabilitaAsocBen(false);
                    MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + tramiteInmActual.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cancelar = true;
                }
            }
        }
        private void UE_ValidarPagos(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            // Cancelar is only ever set to true here, never reset, so any value the caller already
            // set is kept.
            if(tramiteInmActual.IdTipoTramite == 118)
            {
                // For type 118, a beneficiary with nationality "VEN" and sigla "HUM" skips the
                // payment-total check; other types always get it.
                if((Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM"))
                {
                    //no se muestra el recibo de pago de derecho de tramite
                } else if (!UP.PagosTotalIngresados())
                {
                    // Switches to the payments tab so the user sees what is missing. Returning
                    // here skips the pre-printed number check.
                    tabIRCE.SelectedTab = PagePagos;
                    Cancelar = true;
                    return;
                }
            } else if (!UP.PagosTotalIngresados())
            {
                tabIRCE.SelectedTab = PagePagos;
                Cancelar = true;
                return;
            }

            // Reached only once payments pass or were exempt; this check uses the stored
            // m_etapaActual, not a parameter.
            if(ValidarNumeroPreImpreso(m_etapaActual))
                Cancelar = true;
        }

        /// <summary>
        /// Loads a retrieved case in read-only mode. tramiteInmActual must be assigned first,
        /// because the user controls below read the current case.
        /// </summary>
        private void UE_TramiteInmDatos(object sender, TramiteInm tramiteInm)
        {
            tramiteInmActual = tramiteInm;
            UT.ActualilizarEstadoTramite();
            UT.ActivarControlesporEstado(false);
            UB.CargarDatosPersona(tramiteInmActual);
            UB.ActivarControlesporEstado(false);
            // Both the stage and payment controls enter read-only mode, so a retrieved case cannot
            // be advanced or paid from this view.
            UE.ControlEtapaModoLectura(true);
            UP.ControlPagoModoLectura(true);
            SoloLecturaCamposDoc(true);
            HabilitarGrupoInicial(false);
            btnVerResolucion.Enabled = true;
            UB.HabilitaAsocBen(false);
        }

        void LimpiarControles()
        {
            // These are the fields the handlers above read. For example, tipoCalidad returns to
            // "G" and the fine values return to false and 0, which is what CargarPagos would
            // receive next.
            this.tramiteInmActual = null;
            this.Beneficiario = null;
            this.rep = null;
            this.PersonaValida = true;
            m_multa = false;
            m_diasMulta = 0;
            diasExcedidos = 0;
            this.GraboInt = false;
            this.GraboMin = false;
            tipoCalidad = "G";
            extranjero = null;
            v_TramPrevio = null;
            Funciones.LimpiarControles(grupoMotivo, true, true, true);
            // grupoDocumentos and grupoInicial are cleared with a different second flag than
            // grupoMotivo and grupoRepresentante.
            Funciones.LimpiarControles(grupoDocumentos, true, false, true);
            Funciones.LimpiarControles(grupoInicial, true, false, true);
            Funciones.LimpiarControles(grupoRepresentante, true, true, true);
            // These checkboxes are re-enabled explicitly, since clearing the groups does not
            // restore them.
            chkConvenioArg.Enabled = true;
            chkAcuerdoMSur.Enabled = true;
            chkRegResid.Enabled = true;
            btnVerResolucion.Enabled = true;
            UB.HabilitaAsocBen(false);
        }
        #endregion
    }
}
