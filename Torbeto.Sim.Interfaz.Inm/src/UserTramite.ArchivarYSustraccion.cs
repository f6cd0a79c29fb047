/*
 * Handles two end-of-process actions on the loaded tramite: direct archiving and "Sustracción". It
 * also holds small server lookups used around them. Both click handlers read the shared fields
 * m_tramiteInm and m_listaEtapaTramite. Each gates on the tramite type id, its current state
 * letter and which stages exist in the stage list, then asks the user to confirm before calling a
 * culmination method on Globales.ServicioRemoto. Stage ids come from Globales.ParametroMaestro and
 * cut-off dates from server parameters, not from constants. After a change the UI is refreshed in
 * a fixed order (ActualilizarEstadoTramite, then ActivarControlesporEstado(false), then
 * OnTramiteCargado), so listeners receive the updated tramite.
 */
#region Librerias

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Gma.QrCodeNet.Encoding;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : UserControl
    {
        #region Eventos

        /// <summary>
        /// The ref bool Cancelar parameter lets a handler pass a cancel flag back to the code that
        /// raised the event.
        /// </summary>
        public delegate void LimpiarControlesDelegate(object sender, ref bool Cancelar);
        public delegate void TramiteInmDelegate(object sender, TramiteInm m_tramiteInm);
        public delegate void TramiteInmObservado(object sender, TramiteInm m_tramiteInm);
        public delegate void CargaEtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar);
        public delegate void CargaEtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar);

        #endregion Eventos

        /// <summary>
        /// Asks the server how many records match this person with type code "01" and reports true
        /// when the count is above zero. If the call throws, the exception goes to
        /// SimException.LanzarError; should that return, the method answers false.
        /// </summary>
        bool VerificaExistenciaPersonaHumanitaria(Guid uIdPersona)
        {
            bool ok = false;
            int existe = 0;
            PersonaHumanitariaMRE mre = new PersonaHumanitariaMRE();
            try
            {
                mre.sTipo = "01";
                mre.uIdPersona = uIdPersona;

                existe = Globales.ServicioRemoto.LeerExistenciaPersonaMRE(mre);

                ok = (existe > 0);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return ok;
        }

        /// <summary>
        /// Metodo que retorna el id del ultimo documento generado
        /// </summary>
        /// <param name="uIdPersona"></param>
        /// <returns></returns>
        string UltimoDocumentoGenerado(Guid uIdPersona)
        {
            // Sends a Carne holding only the person id and returns sIdDocumento from the Carne the
            // server sends back. If the call fails and SimException.LanzarError returns, the
            // result is an empty string.
            string sIdDocumento = "";
            Carne Carne = new Carne();
            try
            {
                Carne.uIdPersona = uIdPersona;

                Carne = Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(Carne);

                sIdDocumento = Carne.sIdDocumento;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return sIdDocumento;
        }

        /// <summary>
        /// Permite realizar el Archivamiento directo de un trámite
        /// </summary>
        private void cmdArchivar_Click(object sender, EventArgs e)
        {
            // A null m_tramiteInm drops to the final else, which shows the "incomplete values"
            // warning and does nothing else.
            if (m_tramiteInm != null)
            {
                //Se está habilitando el botón solo para Residencias de Carné de Extranjería y PTP
                if (m_tramiteInm.IdTipoTramite == 92 ||//Residencia  Diplomático - Oficial
                    m_tramiteInm.IdTipoTramite == 113 ||//Residencia  por razones humanitarias
                    m_tramiteInm.IdTipoTramite == 122 ||//Residencia por reunificación familiar refugiados
                    m_tramiteInm.IdTipoTramite == 95 ||//Residencia  menores de edad (dependientes)
                    m_tramiteInm.IdTipoTramite == 58 ||//Ampliación de Plazo(Carné de Extranjería)
                    m_tramiteInm.IdTipoTramite == 62 ||//Ampliación de Plazo(Carné de Extranjería)
                    m_tramiteInm.IdTipoTramite == 118 ||//Autorización de Residencia por vínculo sentimental con peruano
                    m_tramiteInm.IdTipoTramite == 111 ||//TRABAJO - Categoría 2-B - RESID HUMAN EMP 2-B
                    m_tramiteInm.IdTipoTramite == 64 || //TRABAJO - Categoría 2-B - RESID INDIV EMP 2-B
                     m_tramiteInm.IdTipoTramite == 117 || //Residencia  Cuidadores Personas con Discapacidad
                     m_tramiteInm.IdTipoTramite == 126 || //Residencia  PTP para Familiarescuyo titular no cumpla la condición de económicamente activo
                    m_tramiteInm.IdTipoTramite == 93)  //Residencia  PTP
                {
                    // Whether the printing stage (ID_ETAPA_IMPRESION) is finished decides which of
                    // the two archiving branches below runs. It stays false when
                    // m_listaEtapaTramite is null.
                    bool existeEtapaImpresionFinalizada = false;
                    if (m_listaEtapaTramite != null)
                    {
                        // For types 92, 93 and 95 the finished printing stage must also be Activo.
                        // For the other allowed types any finished printing entry counts, active
                        // or not.
                        if (m_tramiteInm.IdTipoTramite == 92 ||
                            m_tramiteInm.IdTipoTramite == 93 ||
                            m_tramiteInm.IdTipoTramite == 95)
                        {
                            existeEtapaImpresionFinalizada =
                                m_listaEtapaTramite.Exists(
                                    x =>
                                    x.IdEtapa ==
                                    Convert.ToInt32(
                                        Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                                    && x.Estado == "F"
                                    && x.Activo);
                        }
                        else
                        {
                            existeEtapaImpresionFinalizada =
                                m_listaEtapaTramite.Exists(
                                    x =>
                                    x.IdEtapa ==
                                    Convert.ToInt32(
                                        Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                                    && x.Estado == "F");
                        }

                    }
                    // State "P" without a finished printing stage must pass the per-type stage
                    // check below. State "P" with a finished printing stage goes straight to
                    // confirmation in the next else-if. Any other state is rejected as being in
                    // the wrong stage.
                    if (m_tramiteInm.EstadoActual == "P" && !existeEtapaImpresionFinalizada)
                    {
                        //Verificación si el trámite está en una de las etapas válidas para el Archivado
                        bool _archivado = false;
                        // An allowed type with no case of its own, such as 62, 111 or 118, falls
                        // to default and cannot be archived on this path.
                        switch (m_tramiteInm.IdTipoTramite)
                        {
                            case 58:
                                // VerificarHabilitacionArchivado receives the stage id to check
                                // and the name of a cut-off date parameter. Type 58 uses the
                                // evaluation stage with the CCM cut-off.
                                _archivado = VerificarHabilitacionArchivado(
                                    Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]),
                                    "CORTE_FECHA_ARCHIV_CCM");
                                break;

                            case 113://Residencia  por razones humanitarias en migraciones
                                // Types 113 and 126 both check the JZ conformity stage but read
                                // different cut-off parameters: CCM for 113 and PTP for 126.
                                _archivado = VerificarHabilitacionArchivado(
                                    Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]),
                                    "CORTE_FECHA_ARCHIV_CCM");
                                break;

                            case 126:
                                _archivado = VerificarHabilitacionArchivado(
                                    Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]),
                                    "CORTE_FECHA_ARCHIV_PTP");
                                break;

                            case 95:

                                // Type 95 is never archivable through this branch. It can only be
                                // archived once its printing stage is finished and active, which
                                // leads to the else-if below.
                                _archivado = false;

                                break;

                            case 92://Residencia  Diplomático - Oficial

                                // The else-if chain is ordered, so the first match wins and later
                                // rules are not evaluated. Example: an active finished delivery
                                // stage gives false even when printing or DINM conformity would
                                // say true. An active delivery stage still in progress ("I") gives
                                // true. If no rule matches, _archivado stays false.
                                if (m_listaEtapaTramite.Exists(x => x.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]) &&
                                                                        x.Estado == "F" && x.Activo))
                                {
                                    _archivado = false;
                                }
                                else if (m_listaEtapaTramite.Exists(x => x.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]) &&
                                                                        x.Estado == "I" && x.Activo))
                                {
                                    _archivado = true;
                                }
                                else if (m_listaEtapaTramite.Exists(x =>
                                                                     (x.IdEtapa ==
                                                                      Convert.ToInt32(
                                                                          Globales.ParametroMaestro[
                                                                              "ID_ETAPA_IMPRESION"])
                                                                      && (x.Estado == "I" || x.Estado == "F")
                                                                      && x.Activo)))
                                {
                                    // An active printing stage in progress or finished allows
                                    // archiving, provided no delivery stage matched first.
                                    _archivado = true;
                                }
                                else if (m_listaEtapaTramite.Exists(x => (x.IdEtapa ==
                                                                    Convert.ToInt32(
                                                                        Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"])
                                                                    && x.Estado == "F"
                                                                    && x.Activo)))
                                {
                                    // A finished DINM conformity stage allows archiving, while one
                                    // still in progress blocks it. With no DINM entry at all, the
                                    // result stays false.
                                    _archivado = true;
                                }
                                else if (m_listaEtapaTramite.Exists(x => (x.IdEtapa ==
                                                                    Convert.ToInt32(
                                                                        Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"])
                                                                    && x.Estado == "I"
                                                                    && x.Activo)))
                                {
                                    _archivado = false;
                                }

                                break;

                            case 93://Residencia  PTP

                                // Same ordered rules as type 92. A finished delivery stage blocks.
                                // An in-progress delivery stage, a printing stage or a finished
                                // DINM conformity stage allows. An in-progress DINM conformity
                                // stage blocks.
                                if (m_listaEtapaTramite.Exists(x => x.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]) &&
                                                                        x.Estado == "F" && x.Activo))
                                {
                                    _archivado = false;
                                }
                                else if (m_listaEtapaTramite.Exists(x => x.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]) &&
                                                                        x.Estado == "I" && x.Activo))
                                {
                                    _archivado = true;
                                }
                                else if (m_listaEtapaTramite.Exists(x =>
                                                                     (x.IdEtapa ==
                                                                      Convert.ToInt32(
                                                                          Globales.ParametroMaestro[
                                                                              "ID_ETAPA_IMPRESION"])
                                                                      && (x.Estado == "I" || x.Estado == "F")
                                                                      && x.Activo)))
                                {
                                    _archivado = true;
                                }
                                else if (m_listaEtapaTramite.Exists(x => (x.IdEtapa ==
                                                                    Convert.ToInt32(
                                                                        Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"])
                                                                    && x.Estado == "F"
                                                                    && x.Activo)))
                                {
                                    _archivado = true;
                                }
                                else if (m_listaEtapaTramite.Exists(x => (x.IdEtapa ==
                                                                    Convert.ToInt32(
                                                                        Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"])
                                                                    && x.Estado == "I"
                                                                    && x.Activo)))
                                {
                                    _archivado = false;
                                }
                                break;
                            default:
                                _archivado = false;
                                break;
                        }

                        // A failed stage check ends here with a warning, before the user is ever
                        // asked to confirm.
                        if (!_archivado)
                        {
                            MessageBox.Show("El trámite no puede Archivarse. No cumple con los requisitos.",
                                "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }


                        // Answering No leaves the tramite untouched and shows no further message.
                        if (MessageBox.Show("¿ Desea culminar el Trámite ?", "Mensaje",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The archive stage is created already finished ("F"), dated with the
                            // server's clock and assigned to the configured dependency. It carries
                            // over the guarantor, the representative and the previous stage id
                            // from etapaActual, so that field must be set when the button is
                            // pressed.
                            EtapaTramiteInm etapaTramite = new EtapaTramiteInm(
                                m_tramiteInm.NumeroTramite,
                                Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"]),
                                Globales.DependenciaConfigurada,
                                Globales.ServicioRemoto.FechaActual(),
                                "F", //etapa finalizada
                                etapaActual.IdGarante,
                                etapaActual.IdRepresentante,
                                null,
                                etapaActual.IdEtapa,
                                "",
                                true
                                );

                            // The tramite and the new stage are sent with code "A". A result above
                            // zero counts as success; anything else, including zero, counts as
                            // failure.
                            int resultado = Globales.ServicioRemoto.TramiteInmCulminadoArchivado(m_tramiteInm, etapaTramite, "A");

                            if (resultado > 0)
                            {
                                // On success the state is refreshed, controls are disabled,
                                // listeners are notified and the archive button is turned off, so
                                // a second click cannot repeat the archive.
                                ActualilizarEstadoTramite();

                                ActivarControlesporEstado(false);

                                OnTramiteCargado(m_tramiteInm);

                                cmdArchivar.Enabled = false;

                                MessageBox.Show("Se archivó el expediente satisfactoriamente.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("No se pudo realizar el Archivamiento.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else if (m_tramiteInm.EstadoActual == "P" && existeEtapaImpresionFinalizada != false)
                    {
                        if (MessageBox.Show("¿ Desea culminar el Trámite ?", "Mensaje",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            EtapaTramiteInm etapaTramite = new EtapaTramiteInm(
                                m_tramiteInm.NumeroTramite,
                                Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"]),
                                Globales.DependenciaConfigurada,
                                Globales.ServicioRemoto.FechaActual(),
                                "F", //etapa finalizada
                                etapaActual.IdGarante,
                                etapaActual.IdRepresentante,
                                null,
                                etapaActual.IdEtapa,
                                "",
                                true
                                );

                            int resultado = Globales.ServicioRemoto.TramiteInmCulminadoArchivado(m_tramiteInm, etapaTramite, "A");

                            if (resultado > 0)
                            {
                                ActualilizarEstadoTramite();

                                ActivarControlesporEstado(false);

                                OnTramiteCargado(m_tramiteInm);

                                cmdArchivar.Enabled = false;

                                MessageBox.Show("Se archivó el expediente satisfactoriamente.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            }
                            else
                            {
                                MessageBox.Show("No se pudo realizar el Archivamiento.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        // Covers every state other than "P", for example a tramite already
                        // culminated.
                        MessageBox.Show("El trámite no se encuentra en la etapa correcta.",
                            "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // Types outside the listed ids never reach any of the checks above.
                    MessageBox.Show("El tipo de trámite no corresponde para el estado Archivado.",
                        "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                MessageBox.Show("No se pudo realizar el Archivamiento. Existen Valores incompletos.",
                    "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Reads the VER_ARCHIVA_EXPE_RESID parameter and combines it with whether the stay has
        /// expired. "S" shows only expired stays, "N" only unexpired ones, "A" shows all, and any
        /// other value shows none. Example: parameter "N" with a null expiry date gets "NV" from
        /// VencimientoEstadia, so the result is true.
        /// </summary>
        private bool ConsultaVisualizacionArchivado(DateTime? dVencimiento)
        {
            bool bvisualizacion = false;
            try
            {
                string sParametro = Globales.ServicioRemoto.ParametroLeerUnParam("VER_ARCHIVA_EXPE_RESID");

                string sVencMigratorio = VencimientoEstadia(dVencimiento);

                switch (sParametro)
                {
                    case "S":
                        if (sVencMigratorio == "V")
                        {
                            bvisualizacion = true;
                        }
                        break;

                    case "N":
                        if (sVencMigratorio == "NV")
                        {
                            bvisualizacion = true;
                        }
                        break;

                    case "A":
                        bvisualizacion = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                // If reading the parameter or the server date throws, the exception goes to
                // SimException.LanzarError; should that return, visibility stays false.
                SimException.LanzarError(ex);
            }
            return bvisualizacion;
        }

        /// <summary>
        /// Returns "V" when the server's current date is strictly after the expiry date and "NV"
        /// otherwise. Only dates are compared; times of day are ignored. A null expiry counts as
        /// not expired. Example: an expiry on the same day as the server date gives "NV", and the
        /// day after gives "V".
        /// </summary>
        private string VencimientoEstadia(DateTime? dVencimiento)
        {
            string cVencimiento = "";
            if (dVencimiento == null)
            {
                cVencimiento = "NV";
            }
            else
            {
                // The current date comes from the server, so the workstation's clock plays no part
                // in the result.
                DateTime dFechaactual = Globales.ServicioRemoto.FechaActual();
                if (dFechaactual.Date > dVencimiento.Value.Date)
                {
                    cVencimiento = "V";// Vencimiento
                }
                else
                {
                    cVencimiento = "NV";
                }
            }

            return cVencimiento;
        }

        /// <summary>
        /// Runs "Sustracción" on the loaded tramite. It checks prerequisites, confirms with the
        /// user, calls the matching culmination method on the server, then refreshes the UI. Each
        /// rejection shows a message and returns; several of them also call Limpiar first.
        /// </summary>
        private void cmdSustraccion_Click(object sender, EventArgs e)
        {
            // Type 92 gets two extra prerequisites before anything else, and the null test keeps
            // them from running without a tramite. A false from either validator stops the action
            // with the matching message.
            if (m_tramiteInm != null && m_tramiteInm.IdTipoTramite == 92)
            {
                if (!ValidarCarnetPTP())
                {

                    MessageBox.Show("Ya Cuenta con Carné PTP.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Limpiar();

                    return;
                }

                if (!ValidarResolucionAprob())
                {

                    MessageBox.Show("Ya cuenta con una resolucion de aprobacion.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Limpiar();

                    return;
                }
            }

            // After this guard m_tramiteInm is known to be non-null, so the block below always
            // runs.
            if (m_tramiteInm == null)
            {

                MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                Limpiar();

                return;

            }

            if (m_tramiteInm != null)
            {

                // Only the type set in TipoTramite for this control may use Sustracción. Any other
                // type is rejected and Limpiar is called.
                if (m_tramiteInm.IdTipoTramite != Convert.ToInt32(TipoTramite))
                {
                    MessageBox.Show("No se puede aplicar Sustracción el trámite ingresado.",
                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Limpiar();
                    return;
                }

                TramiteInm _tramitePrueba = new TramiteInm();

                // The tramite is read again from the server instead of relying on m_tramiteInm, so
                // a state change made since loading is seen here.
                _tramitePrueba = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);

                // These state letters all count as culminated. In that case the UI is refreshed
                // from the server and nothing is changed.
                if (_tramitePrueba.EstadoActual == "A" ||
                   _tramitePrueba.EstadoActual == "R" ||
                   _tramitePrueba.EstadoActual == "D" ||
                   _tramitePrueba.EstadoActual == "E" ||
                   _tramitePrueba.EstadoActual == "B" ||
                   _tramitePrueba.EstadoActual == "N" ||
                   _tramitePrueba.EstadoActual == "S")
                {
                    MessageBox.Show("No se puede Aplicar 'Sustracción' el trámite Nro. " + _tramitePrueba.NumeroTramite + " porque ya fue culminado",
                       "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    ActualilizarEstadoTramite();

                    ActivarControlesporEstado(false);

                    OnTramiteCargado(m_tramiteInm);

                    return;
                }


                if (m_tramiteInm.IdTipoTramite == 58)//CCM!!
                {
                    // Several dependency codes share one cut-off parameter: "26" and "27" map to
                    // "112", "MCC" to "15", "ILO" to "62", "MCH" to "40" and "MCT" to "20". The
                    // five group codes map to themselves, and any other trimmed code is used
                    // unchanged. Example: "26" reads FECH_FIN_EVALUA_CCM_112.
                    string _Dependencia = m_tramiteInm.IdDependencia.Trim();
                    switch (_Dependencia)
                    {
                        case "112":
                            _Dependencia = "112";
                            break;

                        case "26":
                            _Dependencia = "112";
                            break;

                        case "27":
                            _Dependencia = "112";
                            break;

                        case "15":
                            _Dependencia = "15";
                            break;

                        case "MCC":
                            _Dependencia = "15";
                            break;
                        case "62":
                            _Dependencia = "62";
                            break;

                        case "ILO":
                            _Dependencia = "62";
                            break;

                        case "40":
                            _Dependencia = "40";
                            break;

                        case "MCH":
                            _Dependencia = "40";
                            break;
                        case "20":
                            _Dependencia = "20";
                            break;

                        case "MCT":
                            _Dependencia = "20";
                            break;

                    }

                    string _vigenciaFechaInicEvaluaCCM = "";

                    _vigenciaFechaInicEvaluaCCM = Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + _Dependencia);

                    // Convert.ToDateTime turns a null string into DateTime.MinValue, which every
                    // date would pass. The null test on the string in the condition below is what
                    // stops a missing parameter from blocking every tramite.
                    DateTime FechaVigFhEvaCCM = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + _Dependencia));

                    // A tramite registered on or after the cut-off date must be handled in the
                    // evaluation stage of the tramite module instead, so the handler returns
                    // without changes.
                    if (m_tramiteInm.FechaHora.Date >= FechaVigFhEvaCCM.Date && _vigenciaFechaInicEvaluaCCM != null)
                    {
                        MessageBox.Show("No se puede aplicar 'Sustraccion' el trámite Nro. " + _tramitePrueba.NumeroTramite + " en esta Etapa, hágalo en la 'Etapa Evaluación' con el 'Módulo de Trámite', con su N° Cédula de Notificación.",
                       "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return;
                    }


                }

                if (m_tramiteInm.IdTipoTramite == 113)//razones humanitarias
                {
                    EtapaTramiteInm _etapaTramite = new EtapaTramiteInm();

                    // The last entry of m_listaEtapaTramite is taken as the current stage, so the
                    // list must hold at least one entry here. Sustracción proceeds only when that
                    // stage is JZ conformity and still in progress ("I").
                    _etapaTramite = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];

                    if (_etapaTramite.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) ||
                        _etapaTramite.Estado != "I")
                    {
                        MessageBox.Show("No se puede aplicar 'Sustraccion' el trámite Nro. " + _tramitePrueba.NumeroTramite + " en esta Etapa, hágalo en la 'Etapa de Conformidad JZ'.",
                      "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                if (m_tramiteInm.IdTipoTramite == 126)//PTP familiares
                {
                    EtapaTramiteInm _etapaTramite = new EtapaTramiteInm();

                    // Type 126 follows the same last-stage rule as type 113.
                    _etapaTramite = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];

                    if (_etapaTramite.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) ||
                        _etapaTramite.Estado != "I")
                    {
                        MessageBox.Show("No se puede aplicar 'Sustraccion' el trámite Nro. " + _tramitePrueba.NumeroTramite + " en esta Etapa, hágalo en la 'Etapa de Conformidad JZ'.",
                      "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // The default button is No, so pressing Enter declines and nothing changes.
                if (MessageBox.Show("¿Desea aplicar Sustraccion el Trámite ?", "Mensaje:",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {                    
                    return;
                }

                try
                {
                    // Types 55 to 58 are culminated directly with code "S". Types 92, 113 and 126
                    // first need a dialog confirmed with OK. A type with no case here, or a
                    // cancelled dialog, changes nothing on the server, yet the refresh after the
                    // switch still runs.
                    switch (m_tramiteInm.IdTipoTramite)
                    {
                        case 56://Prórroga de permanencia
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(m_tramiteInm.NumeroTramite, "S");
                            break;

                        case 57://Prórroga de residencia
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(m_tramiteInm.NumeroTramite, "S");
                            break;

                        case 55://Solicitud de visa
                            Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(m_tramiteInm.NumeroTramite, "S");
                            break;
                        case 58:
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(m_tramiteInm.NumeroTramite, "S");
                            break;

                        case 92:
                            if (m_tramiteInm.IdTipoTramite == 92)
                            {
                                CambioCalMig cambioCalMig =
                                    Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, false);

                                // The resolution form is opened for a Sustracción resolution. Only
                                // OK leads to culminating the tramite and updating the work-permit
                                // state, both with code "S".
                                var resolucion = new FrmResolucionDir(m_tramiteInm, cambioCalMig, "N", "0", "S", "Sustraccion", "");

                                if (resolucion.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    Globales.ServicioRemoto.TramiteInmCulminarPTPV(m_tramiteInm.NumeroTramite, "S");
                                    ActualizaEstadoPermisoTrabajo(m_tramiteInm.NumeroTramite, "S");
                                }
                            }
                            break;

                        case 113:

                            // The reason form is opened with 5 and the type id. After OK, the
                            // pre-evaluation save runs first; if it returns "OK", the method
                            // returns at once, skipping the culmination call and the refresh
                            // below.
                            var _frmMotivoSus = new FrmMotivoEvaluacionTramite(m_tramiteInm.NumeroTramite, 5, 113);

                            if (_frmMotivoSus.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                if (cmdGuarPreEvaluacionCPP("S") == "OK")
                                    return;

                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(m_tramiteInm.NumeroTramite, "S");
                            }

                            break;

                        case 126:

                            // Type 126 follows the same sequence as 113, with a resized reason
                            // form. It culminates through the PTP method with code "D" instead of
                            // "S".
                            var _frmMotivoFam = new FrmMotivoEvaluacionTramite(
                                m_tramiteInm.NumeroTramite, 5, 126)
                            {
                                Size = new Size(434, 210)
                            };
                            if (_frmMotivoFam.ShowDialog() == DialogResult.OK)
                            {
                                if (cmdGuarPreEvaluacionCPP("S") == "OK")
                                    return;

                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(
                                    m_tramiteInm.NumeroTramite, "D");
                            }

                            break;

                    }

                    // Runs for every path that did not return early, including a cancelled dialog
                    // or a type with no case. The state is reloaded and listeners are notified
                    // after each attempt.
                    ActualilizarEstadoTramite();

                    ActivarControlesporEstado(false);

                    OnTramiteCargado(m_tramiteInm);


                }
                catch (Exception ex)
                {
                    // Exceptions from the server calls, the dialogs or the refresh go to
                    // SimException.LanzarError.
                    SimException.LanzarError(ex);
                }


            }
        }

        /// <summary>
        /// The archive button's enabled state follows this radio button, on or off.
        /// </summary>
        private void rdbHabilitarArchivado_CheckedChanged(object sender, EventArgs e)
        {
            cmdArchivar.Enabled = rdbHabilitarArchivado.Checked;
        }

        /// <summary>
        /// Checks the person's last migratory movement and returns false, with a warning, when it
        /// was a departure ("S") in a case that forbids it. Along the way it stores the tramite and
        /// the person read from the server in the shared fields tramiteInmActual and Beneficiario,
        /// which other code can read afterwards.
        /// </summary>
        bool ValidarMovEntradaySalida()
        {
            tramiteInmActual = m_tramiteInm;

            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            // Only one movement is requested and it is the only one examined. With no movements at
            // all, the method returns true.
            List<MovMigra> ListMovimientos =
                 Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);

            if (ListMovimientos.Count != 0)
            {
                if (ListMovimientos.Count != 0)
                {
                    // When m_tipoTramiteExp is 118, a departure blocks only while the tramite's
                    // current stage id is 4 or 17. Every other type is blocked by any departure.
                    // Example: type 118 at stage 17 with movement "S" returns false, while the
                    // same person at stage 5 returns true.
                    if (m_tipoTramiteExp == 118)//Residencia por vínculo sentimental
                    {
                        if (ListMovimientos[0].Tipo == "S")
                        {
                            if (tramiteInmActual.IdEtapaActual == 4 ||
                                tramiteInmActual.IdEtapaActual == 17)//confor_ccm/ supervision
                            {
                                MessageBox.Show("El último movimiento migratorio de la persona fue de salida, regularizar antes de continuar",
                                                               "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                        // An entry movement ("E") never blocks, whatever the type or stage.
                        if (ListMovimientos[0].Tipo == "E")
                        {
                            DateTime fechacontrol = ListMovimientos[0].FechaControl;
                        }

                    }
                    else
                    {
                        if (ListMovimientos[0].Tipo == "E")
                        {
                            DateTime fechacontrol = ListMovimientos[0].FechaControl;
                        }
                        if (ListMovimientos[0].Tipo == "S")
                        {
                            MessageBox.Show("El último movimiento migratorio de la persona fue de salida, regularizar antes de continuar",
                                                           "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }
}
