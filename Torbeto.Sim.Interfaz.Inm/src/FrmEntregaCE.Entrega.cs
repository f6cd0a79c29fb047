/*
 * Runs the delivery stage of a card procedure, with helpers that switch the person and family
 * fields between editable and read-only. cmdEntrega_Click calls ValidacionEtapaCorrecta, which
 * sets etapaActual. It then finalizes any other open stage and chooses among fingerprint
 * verification, a recorded reason, or no check at all. Every path ends in DocumentosAnular, which
 * finalizes the stage on the server and voids the person's older cards. The fingerprint pair used
 * for verification is the one currently shown: btnSiguienteHuella_Click moves the shared
 * nContadorHuellas index and MostrarHuella draws the images at that index from
 * m_ListaImagenExtrajero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using System.IO;
using System.Drawing;
using acquisition_commons;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmEntregaCE : Form
    {
        /// <summary>
        /// Toggles every data field of the form together. Text boxes take the inverted value
        /// through ReadOnly, while combos, date pickers and the ubigeo button take it through
        /// Enabled. Either way, focus goes back to ctlNroTramite.
        /// </summary>
        private void HabilitarControles(bool estado)
        {
            ctlFechaInicioTramite.ReadOnly = !estado;
            ctlFechaFinTramite.ReadOnly = !estado;
            ctlCodDepOrigen.ReadOnly = !estado;
            ctlDepOrigen.ReadOnly = !estado;
            ctlCodDepActual.ReadOnly = !estado;
            ctlDepActual.ReadOnly = !estado;
            ctlPaterno.ReadOnly = !estado;
            ctlMaterno.ReadOnly = !estado;
            ctlNombres.ReadOnly = !estado;
            ctlCodSexo.Enabled = estado;
            ctlFechaNacimiento.ReadOnly = !estado;
            ctlNumPasaporte.ReadOnly = !estado;
            ctlTipDoc.Enabled = estado;
            ctlCodEstadoCivil.Enabled = estado;
            cmdUbigeo.Enabled = estado;
            ctlUbigeoDomicilio.Enabled = estado;
            ctlDireccion.ReadOnly = !estado;
            ctlTelefono.ReadOnly = !estado;
            ctlEmail.ReadOnly = !estado;
            ctlCodNacionalidad.Enabled = estado;
            ctlCodPaisNacimiento.Enabled = estado;
            ctlCodPaisResidencia.Enabled = estado;
            cboTipoResidencia.Enabled = estado;
            ctlCodCalidadMigratoria.ReadOnly = !estado;
            ctlFechaInicial.Enabled = estado;
            ctlFechaEstadia.Enabled = estado;
            ctlFamNombres.ReadOnly = !estado;
            ctlFamSexo.Enabled = estado;
            ctlFamFechaNacimiento.ReadOnly = !estado;
            ctlFamNumPasaporte.ReadOnly = !estado;
            ctlFamTipDoc.Enabled = estado;
            ctlNroTramite.Focus();
        }

        /// <summary>
        /// Opens the person's file in Explorar mode only when m_persona is loaded; with no person
        /// the click does nothing.
        /// </summary>
        private void cmdBenFicha_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_persona != null)
                {
                    FrmExtranjero frmExtranjero = new FrmExtranjero(m_persona, EstadosForm.Explorar);
                    frmExtranjero.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Every handler in this file sends its exceptions to SimException.LanzarError
                // instead of letting them escape the event.
                SimException.LanzarError(ex);
            }
        }

        private void cmdFamBenFicha_Click(object sender, EventArgs e)
        {
            try
            {
                // The representative is reloaded from the current procedure number on every click,
                // so m_Representante never belongs to a procedure shown earlier.
                ObtenerDetalleRepresentante(m_tramiteInm.NumeroTramite);

                if (m_Representante != null)
                {
                    FrmExtranjero frmExtranjero = new FrmExtranjero(m_Representante, EstadosForm.Explorar);
                    frmExtranjero.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Representante no registra detalles como extranjero registrado en el SIM", "Informa:",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Gathers the person's non-voided CE and PTP cards other than the one issued for this
        /// procedure and gives each a verdict in NumPreImpreso. It then finalizes the given stage,
        /// reloads the current stage, and voids the cards marked ANULAR only if that stage ended up
        /// finalized.
        /// </summary>
        private void DocumentosAnular(EtapaTramiteInm etapaTramiteInm)
        {
            List<CarnetExtranjeria> listaDocumentos = new List<CarnetExtranjeria>();

            List<CarnetExtranjeria> listaCarnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_tramiteInm.IdPersona);
            List<CarnetPTP> listaCarnetPTP = Globales.ServicioRemoto.CarnetPTPListarPorPersona(m_tramiteInm.IdPersona);

            // Card of the current procedure; its IdCarnet is excluded from both lists and its
            // FechaEmision is the date every other card is compared with.
            CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

            foreach (CarnetExtranjeria item in listaCarnetExtranjeria)
            {
                if (item.IdCarnet != carnet.IdCarnet && !item.Anulado)
                {
                    CarnetExtranjeria documento = new CarnetExtranjeria();
                    documento.IdCarnet = item.IdCarnet;
                    documento.Tipo= "CE";
                    documento.FechaEmision = item.FechaEmision;
                    documento.Impreso = item.Impreso;
                    documento.Entregado = item.Entregado;
                    documento.NumeroTramite = item.NumeroTramite;

                    listaDocumentos.Add(documento);
                }
            }

            foreach (CarnetPTP item in listaCarnetPTP)
            {
                // PTP ids are compared against the CE card's id, because both kinds end up in one
                // list.
                if (item.IdCarnetPTP != carnet.IdCarnet && !item.Anulado)
                {
                    // PTP cards are copied into the CarnetExtranjeria shape so one loop handles
                    // both kinds; Tipo "OTRO" later selects CarnetPTPAnular instead of the CE
                    // voiding calls.
                    CarnetExtranjeria documento = new CarnetExtranjeria();
                    documento.IdCarnet = item.IdCarnetPTP;
                    documento.Tipo = "OTRO";
                    documento.FechaEmision = item.FechaEmision;
                    documento.Impreso = item.Impreso;
                    documento.Entregado = item.Entregado;
                    documento.NumeroTramite = item.NumeroTramite;

                    listaDocumentos.Add(documento);
                }
            }


            // Newest cards are judged first, so a pending card stops the loop only after the newer
            // ones have been marked.
            listaDocumentos = listaDocumentos.OrderByDescending(x => x.FechaEmision).ToList();

            // Verdicts compare each card with the current card. Example: current card issued in
            // March, an older card issued in January. If the older card was delivered, it gets
            // ANULAR. If it was not delivered, it gets PENDIENTE-ENTREGA and the method stops. Any
            // card issued later than March gets NOANULAR. A card with the same issue date matches
            // no branch and is never voided.
            for (int i = 0; i < listaDocumentos.Count; i++)
            {
                TramiteInm TramiteAnterior = Globales.ServicioRemoto.TramiteInmLeer(listaDocumentos[i].NumeroTramite, false);

                // A card whose own procedure is in any state other than "P" is marked for voiding
                // whatever its dates.
                if (TramiteAnterior.EstadoActual != "P")
                {
                    listaDocumentos[i].NumPreImpreso = "ANULAR";
                }
                else if ((listaDocumentos[i].FechaEmision < carnet.FechaEmision) && listaDocumentos[i].Entregado)
                {
                    listaDocumentos[i].NumPreImpreso = "ANULAR";
                }
                else if (listaDocumentos[i].FechaEmision > carnet.FechaEmision && listaDocumentos[i].Entregado)
                {
                    listaDocumentos[i].NumPreImpreso = "NOANULAR";
                }
                else if (listaDocumentos[i].FechaEmision < carnet.FechaEmision && !listaDocumentos[i].Entregado)
                {
                    listaDocumentos[i].NumPreImpreso = "PENDIENTE-ENTREGA";
                    MessageBox.Show("UD. TIENE UN DOCUMENTO PENDIENTE DE ENTREGA EN OTRO TRÁMITE", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Returning here skips the stage finalization and all voiding, including cards
                    // already marked in earlier iterations.
                    return;
                }
                else if (listaDocumentos[i].FechaEmision > carnet.FechaEmision && !listaDocumentos[i].Entregado)
                {
                    listaDocumentos[i].NumPreImpreso = "NOANULAR";
                }
            }

            // The stage is finalized before anything is voided. CargarEtapaActual then refreshes
            // etapaActual, which the check below reads.
            Globales.ServicioRemoto.EntregaCEFinalizaRegistrarEntrega(etapaTramiteInm, m_tramiteInm);

            CargarEtapaActual();

            string motivoAnulacion = "NUEVO CAMBIO DE CALIDAD MIGRATORIA";

            // INS_RCE procedures record "IRCE" as the voiding reason; every other type uses the
            // text above.
            if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
            {
                motivoAnulacion = "IRCE";
            }

            // Voiding and marking the delivery happen only when the refreshed stage is the one
            // configured as ID_ETAPA_ENTREGA_CE in ParametroMaestro and its Estado is "F".
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) && etapaActual.Estado == "F")
            {
                if (listaDocumentos.Count > 0)
                {
                    foreach (CarnetExtranjeria item in listaDocumentos)
                    {
                        if (item.Tipo == "CE")
                        {
                            if (item.NumPreImpreso == "ANULAR")
                            {
                                Globales.ServicioRemoto.CarnetExtranjeriaAnular(item.IdCarnet, motivoAnulacion);
                                // Besides the card itself, the delivery of that card's own
                                // procedure is voided; PTP cards only get the card voided.
                                Globales.ServicioRemoto.EntregaCEAnularAnterior(item.NumeroTramite);
                            }
                        }
                        else
                        {
                            if (item.NumPreImpreso == "ANULAR")
                            {
                                Globales.ServicioRemoto.CarnetPTPAnular(item.IdCarnet, motivoAnulacion);
                            }
                        }   
                    }
                }

                CarnetExtranjeria carnetEntrega = new CarnetExtranjeria();
                // The current card is read again by procedure number and marked as delivered.
                carnetEntrega = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);
                Globales.ServicioRemoto.CarnetExtranjeriaActualizarEntregado(carnetEntrega.IdCarnet);

                MessageBox.Show("Etapa de entrega finalizada", "Aviso",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After a successful delivery the variables are reset and the form is cleared for
                // the next procedure.
                InicializarVariables();
                Limpiar();
            }
        }

        /// <summary>
        /// Requires stage 17 to be open, then the search and delivery validations, then a Yes in
        /// the confirmation. The person's age and the dependency's reader setting decide the path:
        /// fingerprint verification, a reason chosen by the operator, a fixed reason, or no check.
        /// </summary>
        private void cmdEntrega_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidacionEtapaCorrecta())
                {
                    return;
                }

                if (validarBusquedaTramite() && ValidarEntrega())
                {
                    DialogResult result = MessageBox.Show("Desea Finalizar la etapa ENTREGA DE CARNÉ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        int edad = Funciones.CalcularEdad(m_persona.FechaNacimiento, DateTime.Now);
                        EtapaTramiteInm etapa = Globales.ServicioRemoto.EtapaTramiteInmLeer(m_tramiteInm.IdUltimaEtapa.Value);

                        // An open last stage other than 17 is finalized first, so that only the
                        // delivery stage stays open.
                        if (etapa.IdEtapa != 17 && etapa.Estado.Equals("I"))
                            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapa);

                        // Validar que el lector este habilitado
                        if (edad >= MAYOR_EDAD)
                        {
                            // A result of 1 means the user's dependency has the reader enabled for
                            // TipoVerificacion.Entrega. Any other value takes the branch that
                            // finalizes with motive 68 and no capture.
                            int iResultado = Globales.ServicioRemoto.DependenciaHabilitaLectorBiometrico(Globales.UsuarioActual.IdDependencia, (int)TipoVerificacion.Entrega);
                            if (iResultado == 1)
                            {
                                // Flujo Normal
                                
                                // Insertar la etapa entrega
                                List<EtapaTramiteInm> listaEtapasTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);

                                EtapaTramiteInm etapaEntrega = new EtapaTramiteInm();

                                // Registers an open stage 17 only when none exists, so repeated
                                // clicks do not add duplicates. When one is already open,
                                // etapaEntrega is only filled in further down.
                                if (listaEtapasTramite.Where(m => m.IdEtapa == 17 && m.Estado.Equals("I")).Count() == 0)
                                {
                                    etapaEntrega.NumeroTramite = m_tramiteInm.NumeroTramite;
                                    etapaEntrega.IdEtapa = 17;
                                    etapaEntrega.IdDependencia = Globales.UsuarioActual.IdDependencia;
                                    etapaEntrega.Estado = "I";
                                    etapaEntrega.IdEtapaAnterior = m_tramiteInm.IdEtapaActual;
                                    Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapaEntrega);
                                }

                                int iCodigoEstandarDedo = 0;
                                //Verificar que tenga imágen de alguna huella y que esa imagén tenga la calidad mínima requerida
                                string sIdDedoDer = dedosDerecha[nContadorHuellas];
                                string sIdDedoIzq = dedosIzquierda[nContadorHuellas];
                                string sIdDedoStandar = "";
                                // Only images with Tipo "H" take part in verification.
                                List<ImagenExtranjero> listaImagenes = m_ListaImagenExtrajero.Where(m => m.Tipo.Equals("H")).ToList();

                                ImagenExtranjero imagenDerecha = listaImagenes.Where(m => m.IdDedo.Equals(sIdDedoDer)).FirstOrDefault();
                                ImagenExtranjero imagenIzquierda = listaImagenes.Where(m => m.IdDedo.Equals(sIdDedoIzq)).FirstOrDefault();

                                if (imagenDerecha == null && imagenIzquierda == null)
                                {
                                    throw new Exception("No existen huellas seleccionadas");
                                }

                                // The right finger is preferred. The left one is used only when
                                // the right has no image or its ImagenNfiq is outside 1 to 3.
                                // Example: right at 4 and left at 2 selects the left.
                                if (imagenDerecha != null && imagenDerecha.ImagenNfiq >= 1 && imagenDerecha.ImagenNfiq <= 3)
                                {
                                    iCodigoEstandarDedo = ObtenerCodigoEstandarDedo(sIdDedoDer);
                                    sIdDedoStandar = sIdDedoDer;
                                }

                                if (imagenIzquierda != null && iCodigoEstandarDedo == 0 && imagenIzquierda.ImagenNfiq >= 1 && imagenIzquierda.ImagenNfiq <= 3)
                                {
                                    iCodigoEstandarDedo = ObtenerCodigoEstandarDedo(sIdDedoIzq);
                                    sIdDedoStandar = sIdDedoIzq;
                                }

                                // If neither finger qualifies, the else branch asks for a reason
                                // through FrmMotivosNoHuella instead of capturing.
                                if (iCodigoEstandarDedo != 0 && sIdDedoStandar != "")
                                {
                                    MonodactilarScannerManager scanner = ObtenerMonodactilarScanner();
                                    if (scanner != null)
                                    {
                                        MonodactilarParams parametros = new MonodactilarParams();
                                        parametros.IdDedo = iCodigoEstandarDedo; // Número del dedo para calidad ALTA
                                        // Captures a live print for the standard finger code. If
                                        // resultado.Ok is false, the method ends with no stage
                                        // finalized and no message.
                                        MonodactilarResult resultado = scanner.Acquire(parametros);

                                        if (resultado.Ok)
                                        {
                                            var HuellaCapturada = resultado.Captura;


                                            // Extraer la huella guardada de cada dedo que se utiliza para la comparación
                                            byte[] bytesWsqHuellaGuardada = listaImagenes.Where(m => m.IdDedo.Equals(sIdDedoStandar)).Single().ImagenWsq;

                                            // Extraer la huella capturada de cada dedo que se utiliza para la comparación
                                            byte[] bytesWsqHuellaCapturada = HuellaCapturada.imagenWsq;

                                            int resMatch = 0;

                                            try
                                            {
                                                resMatch = Globales.ServicioRemoto.VerificarBiometriaWsq(bytesWsqHuellaGuardada, bytesWsqHuellaCapturada);
                                            }
                                            catch (Exception ex)
                                            {
                                                // The service error is rethrown with its message
                                                // only and reaches the outer catch.
                                                throw new Exception(ex.Message);
                                            }

                                            etapaEntrega.NumeroTramite = m_tramiteInm.NumeroTramite;
                                            etapaEntrega.IdEtapa = 17;
                                            etapaEntrega.IdDependencia = Globales.UsuarioActual.IdDependencia;
                                            etapaEntrega.IdEtapaAnterior = m_tramiteInm.IdEtapaActual;

                                            TramiteInm tram = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);

                                            // IdEtapaTramite comes from a fresh read of the
                                            // procedure, so DocumentosAnular finalizes the latest
                                            // stage record.
                                            etapaEntrega.IdEtapaTramite = tram.IdUltimaEtapa.Value;

                                            #region Validar si paso la verificación de huella

                                            // Validar si hizo match la verificación de la huella
                                            if (resMatch == ((int)TipoTransaccion.HuellaCorrecta))
                                            {
                                                DocumentosAnular(etapaEntrega);
                                            }
                                            else
                                            {
                                                string sMotivo = "";

                                                System.Windows.Forms.MessageBox.Show("Debe elegir el motivo por el que no se ha realizado la verificación biometrica", "Atención:",
                                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                                                FrmMotivoNoImagen frm = new FrmMotivoNoImagen();
                                                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                                {
                                                    sMotivo = frm.SMotivo;
                                                }
                                                // A cancelled dialog leaves sMotivo empty, which
                                                // aborts the delivery with nothing finalized.
                                                if (sMotivo.Length == 0)
                                                {
                                                    System.Windows.Forms.MessageBox.Show("Debe elegir uno de los motivos.", "Atención:",
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                    return;
                                                }

                                                etapaEntrega.Observaciones = sMotivo;
                                                DocumentosAnular(etapaEntrega);
                                            }

                                            #endregion

                                        }
                                    }
                                    else
                                    {
                                        MostrarMensajeErrorValidacion("No hay ningún equipo de captura de huellas configurado o conectado.");
                                    }
                                }
                                else
                                {
                                    string sMotivo = "";

                                    System.Windows.Forms.MessageBox.Show("Debe elegir el motivo por el que no se ha realizado la verificación biometrica", "Atención:",
                                      System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                                    FrmMotivosNoHuella frm = new FrmMotivosNoHuella();
                                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                    {
                                        sMotivo = frm.DescripcionMotivo;
                                    }
                                    // Same rule as above: without a chosen reason nothing is
                                    // registered.
                                    if (sMotivo.Length == 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Debe elegir uno de los motivos.", "Atención:",
                                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                        return;
                                    }

                                    etapaEntrega.NumeroTramite = m_tramiteInm.NumeroTramite;
                                    etapaEntrega.IdEtapa = 17;
                                    etapaEntrega.IdDependencia = Globales.UsuarioActual.IdDependencia;
                                    etapaEntrega.IdEtapaAnterior = m_tramiteInm.IdEtapaActual;

                                    TramiteInm tram = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);
                                    // Filled the same way as in the capture path, so
                                    // DocumentosAnular receives the latest stage with the chosen
                                    // reason.
                                    etapaEntrega.IdEtapaTramite = tram.IdUltimaEtapa.Value;
                                    etapaEntrega.Observaciones = sMotivo;

                                    DocumentosAnular(etapaEntrega);
                                }
                            }
                            else
                            {
                                // Si el dispositivo no esta habilitado, registrar etapa Entrega como finalizada
                                EtapaTramiteInm etapa1 = new EtapaTramiteInm();

                                etapa1.NumeroTramite = m_tramiteInm.NumeroTramite;
                                etapa1.IdEtapa = 17;
                                etapa1.IdDependencia = Globales.UsuarioActual.IdDependencia;
                                etapa1.IdUsrFinaliza = Globales.UsuarioActual.IdOperador;
                                etapa1.FechaHoraFin = Globales.ServicioRemoto.FechaActual();
                                etapa1.Estado = "F";
                                etapa1.IdEtapaAnterior = m_tramiteInm.IdEtapaActual;
                                // The observation is the description of motive 68 in the list for
                                // type 12 and CTipoMotivo.Mensaje; First throws if that motive is
                                // absent.
                                List<Motivo> listaMotivos = Globales.ServicioRemoto.MotivoListarporTipo(12, (byte)CTipoMotivo.Mensaje);
                                string sMotivo = listaMotivos.Where(m => m.IdMotivo == 68).First().Descripcion;
                                etapa1.Observaciones = sMotivo;

                                DocumentosAnular(etapa1);
                            }
                        }
                        else
                        {
                            // Finalizar la etapa entrega sin validación
                            EtapaTramiteInm etapa1 = new EtapaTramiteInm();

                            etapa1.NumeroTramite = m_tramiteInm.NumeroTramite;
                            etapa1.IdEtapa = 17;
                            etapa1.IdDependencia = Globales.UsuarioActual.IdDependencia;
                            etapa1.IdUsrFinaliza = Globales.UsuarioActual.IdOperador;
                            etapa1.FechaHoraFin = Globales.ServicioRemoto.FechaActual();
                            etapa1.Estado = "F";
                            etapa1.IdEtapaAnterior = m_tramiteInm.IdEtapaActual;

                            DocumentosAnular(etapa1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Reloads the stages and sets etapaActual to the first one in state "I", or to the last
        /// one if none is open. Returns true only when that stage is 17 and open. Example: [15 F,
        /// 16 I, 17 I] picks 16 and fails, while [15 F, 16 F, 17 I] passes. An empty list also
        /// fails with the same message.
        /// </summary>
        private bool ValidacionEtapaCorrecta()
        {
            m_listaEtapaTramite = new List<EtapaTramiteInm>();
            m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);

            if (m_listaEtapaTramite.Count > 0)
            {
                foreach (EtapaTramiteInm item in m_listaEtapaTramite)
                {
                    if (item.Estado == "I")
                    {
                        etapaActual = item;
                        break;
                    }
                    else
                        etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                }

                if ((etapaActual.IdEtapa == 17) && (etapaActual.Estado.Equals("I")))
                    return true;
                else
                {
                    MessageBox.Show("El trámite no se encuentra en la etapa correcta para su Entrega.", "Mensaje",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

            }

            MessageBox.Show("El trámite no se encuentra en la etapa correcta para su Entrega.", "Mensaje",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        private void btnSiguienteHuella_Click(object sender, EventArgs e)
        {
            try
            {
                // The index runs from 0 up to nTopeHuellas inclusive and then wraps to 0. Example:
                // with nTopeHuellas 4, a click at 4 goes back to 0.
                if (nContadorHuellas < nTopeHuellas)
                {
                    nContadorHuellas = nContadorHuellas + 1;
                }
                else
                {
                    nContadorHuellas = 0;
                }
                MostrarHuella(nContadorHuellas);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Draws the right and left finger images at the given index into their picture boxes and
        /// labels. A null m_ListaImagenExtrajero leaves both untouched.
        /// </summary>
        private void MostrarHuella(int index)
        {
            if (m_ListaImagenExtrajero != null)
            {
                // Unlike verification, this filter ignores Tipo, and SingleOrDefault throws if two
                // images share the finger id.
                ImagenExtranjero ImagenExtranjeroDerecha = m_ListaImagenExtrajero.Where(x => x.IdDedo == dedosDerecha[index]).SingleOrDefault();
                if (ImagenExtranjeroDerecha != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        ms.Write(ImagenExtranjeroDerecha.Imagen, 0, ImagenExtranjeroDerecha.Imagen.Length);
                        ms.Position = 0;
                        // The image is copied into a new Bitmap so the picture box does not depend
                        // on the stream, which is disposed when the using block ends.
                        using (Image img = Image.FromStream(ms))
                        {
                            ctlHuellaDerecha.Image = new Bitmap(img);
                        }
                        lblDerecho.Text = ObtenerDescripcionDedo(ImagenExtranjeroDerecha.IdDedo);
                        // Green marks an ImagenNfiq in the 1 to 3 range that cmdEntrega_Click
                        // requires, telling the operator which finger can be used for
                        // verification.
                        if (ImagenExtranjeroDerecha.ImagenNfiq >= 1 && ImagenExtranjeroDerecha.ImagenNfiq <= 3)
                        {
                            lblDerecho.BackColor = Color.Green;
                        }
                        else
                        {
                            lblDerecho.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        }
                    }
                }
                else
                {
                    // Without an image, the placeholder resource is shown and the label gets the
                    // description returned for an empty finger id.
                    ctlHuellaDerecha.Image = Torbeto.Sim.Interfaz.Inm.Properties.Resources.ImagenNodisponible;
                    lblDerecho.Text = ObtenerDescripcionDedo("");
                    lblDerecho.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                }

                ImagenExtranjero ImagenExtranjeroIzquierda = m_ListaImagenExtrajero.Where(x => x.IdDedo == dedosIzquierda[index]).SingleOrDefault();
                if (ImagenExtranjeroIzquierda != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        ms.Write(ImagenExtranjeroIzquierda.Imagen, 0, ImagenExtranjeroIzquierda.Imagen.Length);
                        ms.Position = 0;
                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
                        {
                            ctlHuellaIzquierda.Image = new Bitmap(img);
                        }
                        lblIzquierdo.Text = ObtenerDescripcionDedo(ImagenExtranjeroIzquierda.IdDedo);
                        // Same quality rule as the right finger: the left label turns green only
                        // for an ImagenNfiq from 1 to 3.
                        if (ImagenExtranjeroIzquierda.ImagenNfiq >= 1 && ImagenExtranjeroIzquierda.ImagenNfiq <= 3)
                        {
                            lblIzquierdo.BackColor = System.Drawing.Color.Green;
                        }
                        else
                        {
                            lblIzquierdo.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        }
                    }


                }
                else
                {
                    ctlHuellaIzquierda.Image = Torbeto.Sim.Interfaz.Inm.Properties.Resources.ImagenNodisponible;
                    lblIzquierdo.Text = ObtenerDescripcionDedo("");
                    lblIzquierdo.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                }
            }
        }

    }
}
