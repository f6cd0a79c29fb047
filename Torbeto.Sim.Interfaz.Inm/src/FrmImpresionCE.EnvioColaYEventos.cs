/*
 * Event handlers for the card printing form. The main one checks a loaded procedure and queues it
 * into the registration-form grid (grdFicha), the foreign card grid (grdColaCE), or both. Before
 * queueing, it creates a pre-print inscription record through the remote service when the
 * procedure has no FichaInscripcion yet. The other handlers reload a queued card on double-click,
 * show the person's migratory movements, reset the form, toggle the date-entry controls, and send
 * context-menu actions to whichever grid last received a mouse-down, as tracked in bEsFicha. The
 * handlers share m_tramite, m_tramiteDuplicado, m_persona and volverImprimir. m_tramite is swapped
 * for the result of RetornaTramiteCarnet for some checks and then restored from
 * m_tramiteDuplicado.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CrystalDecisions.Shared;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Wordprocessing;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;

using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCE : Form
    {
        /// <summary>
        /// Each check runs in order, and a failed check shows a message and returns before any grid
        /// changes. A procedure must be loaded, its last stage must not be the finished printing
        /// stage, the checked queues must suit the procedure type, the fee or exemption rule must
        /// hold, and the foreigner record must be complete. Any exception that escapes goes to
        /// SimException.LanzarError in the outer catch.
        /// </summary>
        private void cmdEnviarCola_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared on entry. Every later path that reaches the queueing code clears it
                // again.
                volverImprimir = false;
                if (m_tramite == null)
                {
                    MessageBox.Show("Primero debe elegir un trámite.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A procedure without a number gets the same message as no procedure, because
                // every remote lookup below is keyed on NumeroTramite.
                if (m_tramite.NumeroTramite == null)
                {
                    MessageBox.Show("Primero debe elegir un trámite.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The last element of the stage list is treated as the current stage. An empty
                // list makes L[L.Count - 1] throw ArgumentOutOfRangeException, which the outer
                // catch handles.
                List<EtapaTramiteInm> L = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);

                EtapaTramiteInm oEtapaTramiteInm = L[L.Count - 1];

                // The handler blocks only when both conditions hold: the stage id equals the
                // ID_ETAPA_IMPRESION parameter, and the state is "F". A printing stage in any
                // other state passes.
                if (oEtapaTramiteInm.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && oEtapaTramiteInm.Estado == "F")
                {
                    MessageBox.Show("La Etapa de Impresión del trámite ha sido finalizada.", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // INS_RCE and CAM_CALMIG require the form queue. DUP_CE and data-modification
                // procedures need at least one of the two queues. Any other type passes this step
                // with any checkbox combination.
                if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)//Inscripción de Residente o Residente Turista
                {
                    if (chkFicha_Cola.Checked == false)
                    {
                        MessageBox.Show("Debe marcar la Cola de Fichas de Inscripción.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite)) //Carnet de Extranjería
                {
                    if (chkFicha_Cola.Checked == false && chkCE_Cola.Checked == false)
                    {
                        MessageBox.Show("Debe marcar una de las Colas de Fichas Inscripcion o Carné de Extranjería.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                
                // All remaining work sits inside this block. When m_persona is null, the handler
                // ends here with no message and no grid change.
                if (m_persona != null)
                {
                    // The last card read here supplies FechaVencRes and FechaCaducidad later for
                    // DUP_CE, RENOV_CE and data-modification procedures.
                    m_CarnetExtrUlt = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_persona.IdPersona);

                    //SE ACTIVA EL CONTROL DE RESIDENTE SOLO PODRAN IMPRIMIR CARNET SI TIENEN RECIBO POR DERECHO DE TRAMITE

                    ExoPagTramVulner exoDer = new ExoPagTramVulner();
                    exoDer = Globales.ServicioRemoto.LeerExoDerPagTram(m_tramite.NumeroTramite);
                    Pagos pagoEmbarque;
                    // The receipt is required only when no exemption record exists, the type is
                    // INS_RCE, and the person's quality is none of the eight listed convention
                    // qualities. Its sigla must also not be "HUM". Because of && short-circuiting,
                    // CalidadMigratoriaLeer is called only after all eight comparisons pass.
                    if (exoDer == null)
                    {
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            if (m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_humanitarios_DS_23
                                && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_humanitarios_PTL
                                && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_tuberculosis_DS_23
                                && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_tuberculosis_PTL
                                && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_seguridad_DS_23
                                && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_seguridad_PTL
                                && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Supervenientes_Convenio_humanitarios_DS_23
                                && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Supervenientes_Convenio_humanitarios_PTL
                                && Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla != "HUM")
                            {
                                pagoEmbarque = new Pagos();
                                // Reads the payment registered for this procedure under the fixed
                                // code. A null result stops both the card and the form.
                                pagoEmbarque = Globales.ServicioRemoto.PagosLeer(m_tramite.NumeroTramite, "1872");

                                if (pagoEmbarque == null)
                                {
                                    MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite "+m_tramite.NumeroTramite+", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                        }
                    }

                    // The foreigner record must exist and carry UltimaInscripcion, because that
                    // value is converted to an Int32 id when the pre-print record is built.
                    Extranjero exo = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);

                    if (exo == null)
                    {
                        MessageBox.Show("El registro del extranjero no esta completo (SimExtranjero).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    if (exo.UltimaInscripcion == null)
                    {
                        MessageBox.Show("El registro del extranjero no tiene el dato de la inscripción.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The message shows the text typed in ctlNroTramite rather than
                    // m_tramite.NumeroTramite.
                    if (!ValidaEtapaImp())
                    {
                        MessageBox.Show("El trámite número " + ctlNroTramite.Text + "\r\n no se encuentra en la etapa de Impresión iniciada", "Observación:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (chkCE_Cola.Checked == true)
                    {
                        m_tramiteDuplicado = m_tramite;
                        //Control para modificacion de datos (cambio de calidad)
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        {
                            m_tramite = RetornaTramiteCarnet(m_tramite);

                            // The RENOV_CE test reads m_tramiteDuplicado, the saved procedure, not
                            // the swapped one, and ValidaReImpRenov runs only when that type
                            // matches. When neither validation returns true, VerificarImpresionCE
                            // is not called for these types.
                            if (m_tramiteDuplicado.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE && ValidaReImpRenov(m_tramite))//Reimpresión Fallida Residente Indocumentado
                            {
                                volverImprimir = false;
                                m_tramite = m_tramiteDuplicado;
                                if (!VerificarImpresionCE(ctlNroTramite.Text)) { return; }
                            }
                            else if (ValidaReImpDup(m_tramite))
                            {
                                volverImprimir = false;
                                m_tramite = m_tramiteDuplicado;
                                if (!VerificarImpresionCE(ctlNroTramite.Text)) { return; }
                            }

                            m_tramite = m_tramiteDuplicado;
                        }
                        else
                        {
                            if (!VerificarImpresionCE(ctlNroTramite.Text)) { return; }
                        }
                    }
                    m_tramiteDuplicado = m_tramite;

                    // The pre-print record is built only when no FichaInscripcion exists for the
                    // procedure. Otherwise the handler goes straight to queueing, so a repeated
                    // click does not send a second pre-print call.
                    FichaInscripcion oFicha = Globales.ServicioRemoto.FichaInscripcionLeerPorNumeroTramite(m_tramite.NumeroTramite);
                    if (oFicha == null)
                    {
                        //Inserta Impresion Ficha
                        InscripcionRce oInscripcionRce = new InscripcionRce();
                        InscripcionRce oInscrip = new InscripcionRce();
                        //Primera Ficha a Insertar a SimInscripcion
                        Int32 nIdInscripcionTemp = Convert.ToInt32(exo.UltimaInscripcion);

                        // Every path reads the inscription by this id. For DUP_CE or data
                        // modification, NroCarnetAnterior is also set to the number of the
                        // person's last valid card. If that card read returns null, the
                        // .NumeroCarnet access throws and the outer catch handles it.
                        if (m_tramite.IdTipoTramite == nTramIRCE)
                        {
                            if (exo.UltimaInscripcion != null) oInscrip = Globales.ServicioRemoto.InscripcionRceLeer(nIdInscripcionTemp, true);
                            else oInscrip = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
                        }
                        else
                        {
                            oInscripcionRce.IdInscripcion = Convert.ToInt32(exo.UltimaInscripcion);
                            oInscrip = Globales.ServicioRemoto.InscripcionRceLeer(nIdInscripcionTemp, true);

                            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                            {
                                string NroCarnetExtAnt = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimoVigente(m_tramite.IdPersona).NumeroCarnet;
                                if (oInscrip != null) oInscrip.NroCarnetAnterior = NroCarnetExtAnt;
                            }
                        }

                        // Without inscription data, nothing is sent and nothing is queued.
                        if (oInscrip == null)
                        {
                            MessageBox.Show("No existen los datos de la inscripción. No puede continuar.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        oInscripcionRce.Anulado = oInscrip.Anulado;
                        oInscripcionRce.FechaInicio = oInscrip.FechaInicio;
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                        {
                            oInscripcionRce.FechaVencRes = oInscrip.FechaVencRes;
                        }
                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_CONDOC_RCE || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        {
                            oInscripcionRce.FechaVencRes = m_CarnetExtrUlt.FechaVencRes;
                        }
                        oInscripcionRce.IdInscripcion = oInscrip.IdInscripcion;

                        if (EsTramiteModificacionDatos(m_tramite))
                        {
                            oInscripcionRce.FechaVencRes = m_CarnetExtrUlt.FechaVencRes;
                        }

                        // The card expiry depends on quality and type. RESID_ASILADO gets 5 years
                        // from m_fechaActual at age 18 or more and 3 years under 18, for INS_RCE
                        // and RENOV_CE. Other qualities get 4 years. DUP_CE and data modification
                        // copy the last card's date. For example, a 17-year-old in an INS_RCE
                        // procedure gets m_fechaActual plus 3 years, and at 18 gets plus 5.
                        switch (m_persona.IdCalidad)
                        {
                            case (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.RESID_ASILADO: //Hijo Transeunte
                                {
                                    Int32 nEdad = 0;
                                    // Age is measured between the birth date and m_fechaActual
                                    // with both time parts dropped. Age 18 counts as adult.
                                    nEdad = Funciones.CalcularEdad(m_persona.FechaNacimiento.Date, m_fechaActual.Date);
                                    if (nEdad >= 18)
                                    {
                                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)//Inscripción o Residente
                                        {
                                            oInscripcionRce.FechaCaducidad = m_fechaActual.AddYears(5);
                                        }
                                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                                        {
                                            oInscripcionRce.FechaCaducidad = m_CarnetExtrUlt.FechaCaducidad;
                                        }
                                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)//Reimpresión Primaria Residente Indocumentado
                                        {
                                            oInscripcionRce.FechaCaducidad = m_fechaActual.AddYears(5);
                                        }
                                    }
                                    else
                                    {
                                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)//Inscripción o Residente
                                        {
                                            oInscripcionRce.FechaCaducidad = m_fechaActual.AddYears(3);
                                        }
                                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                                        {
                                            oInscripcionRce.FechaCaducidad = m_CarnetExtrUlt.FechaCaducidad;
                                        }
                                        else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)//Reimpresión Primaria Residente Indocumentado
                                        {
                                            oInscripcionRce.FechaCaducidad = m_fechaActual.AddYears(3);
                                        }
                                    }
                                    break;
                                }
                            // Covers every quality except RESID_ASILADO. A procedure type not
                            // matched below leaves FechaCaducidad unassigned.
                            default:
                                if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)//Inscripción o Residente
                                {
                                    oInscripcionRce.FechaCaducidad = m_fechaActual.AddYears(4);
                                }
                                else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE)
                                {
                                    oInscripcionRce.FechaCaducidad = m_CarnetExtrUlt.FechaCaducidad;
                                }
                                else if (EsTramiteModificacionDatos(m_tramite))
                                {
                                    oInscripcionRce.FechaCaducidad = m_CarnetExtrUlt.FechaCaducidad;
                                }
                                else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)//Reimpresión Primaria Residente Indocumentado
                                {
                                    oInscripcionRce.FechaCaducidad = m_fechaActual.AddYears(4);
                                }
                                break;

                        }

                        // The remaining fields are copied one by one from m_tramite, except
                        // NroCarnetAnterior and TipoInicio, which come from the read inscription,
                        // and NroCarnetDuplicado, which comes from exo.CarnetActual. A new
                        // property on the procedure entity is not carried over unless it is added
                        // to this list.
                        oInscripcionRce.Automatico = m_tramite.Automatico;
                        oInscripcionRce.Cancelado = m_tramite.Cancelado;
                        oInscripcionRce.Completo = m_tramite.Completo;
                        oInscripcionRce.Culminado = m_tramite.Culminado;
                        oInscripcionRce.Torbeto = m_tramite.Torbeto;
                        oInscripcionRce.Errado = m_tramite.Errado;
                        oInscripcionRce.EstadoActual = m_tramite.EstadoActual;
                        oInscripcionRce.EtapaTramite = m_tramite.EtapaTramite;
                        oInscripcionRce.FechaDocSalida = m_tramite.FechaDocSalida;
                        oInscripcionRce.FechaFin = m_tramite.FechaFin;
                        oInscripcionRce.FechaHora = m_tramite.FechaHora;
                        oInscripcionRce.FechaHoraReg = m_tramite.FechaHoraReg;
                        oInscripcionRce.Gratuito = m_tramite.Gratuito;
                        oInscripcionRce.IdAreaActual = m_tramite.IdAreaActual;
                        oInscripcionRce.IdDepActual = m_tramite.IdDepActual;
                        oInscripcionRce.IdDependencia = m_tramite.IdDependencia;
                        oInscripcionRce.IdDepOrigen = m_tramite.IdDepOrigen;
                        oInscripcionRce.IdDocGarante = m_tramite.IdDocGarante;
                        oInscripcionRce.IdDocRepresentante = m_tramite.IdDocRepresentante;
                        oInscripcionRce.IdDocSalida = m_tramite.IdDocSalida;
                        oInscripcionRce.IdEtapaActual = m_tramite.IdEtapaActual;
                        oInscripcionRce.IdGarante = m_tramite.IdGarante;
                        oInscripcionRce.IdMotivoCancelacion = m_tramite.IdMotivoCancelacion;
                        oInscripcionRce.IdMotivoTramite = m_tramite.IdMotivoTramite;
                        oInscripcionRce.IdMovMigratorio = m_tramite.IdMovMigratorio;
                        oInscripcionRce.IdOrganizacion = m_tramite.IdOrganizacion;
                        oInscripcionRce.IdPersona = m_tramite.IdPersona;
                        oInscripcionRce.IdRepresentante = m_tramite.IdRepresentante;
                        oInscripcionRce.IdTipoTramite = m_tramite.IdTipoTramite;
                        oInscripcionRce.IdTramiteActual = m_tramite.IdTramiteActual;
                        oInscripcionRce.IdUltimaEtapa = m_tramite.IdUltimaEtapa;
                        oInscripcionRce.IdUltimoEvento = m_tramite.IdUltimoEvento;
                        oInscripcionRce.IdUltTipoEvento = m_tramite.IdUltTipoEvento;
                        oInscripcionRce.IdUsrActual = m_tramite.IdUsrActual;
                        oInscripcionRce.IdUsrDigita = m_tramite.IdUsrDigita;
                        oInscripcionRce.Imagenes = m_tramite.Imagenes;
                        oInscripcionRce.ImportadoProv = m_tramite.ImportadoProv;
                        oInscripcionRce.NroCarnetAnterior = oInscrip.NroCarnetAnterior;
                        oInscripcionRce.NroDocGarante = m_tramite.NroDocGarante;
                        oInscripcionRce.NroDocRepresentante = m_tramite.NroDocRepresentante;
                        oInscripcionRce.NroDocSalida = m_tramite.NroDocSalida;
                        oInscripcionRce.NumeroTramite = m_tramite.NumeroTramite;
                        oInscripcionRce.NumeroTramiteOrigen = m_tramite.NumeroTramiteOrigen;
                        oInscripcionRce.Observaciones = m_tramite.Observaciones;
                        oInscripcionRce.Pagos = m_tramite.Pagos;
                        oInscripcionRce.Retenido = m_tramite.Retenido;
                        oInscripcionRce.TipoInicio = oInscrip.TipoInicio;
                        oInscripcionRce.NroCarnetDuplicado = exo.CarnetActual;

                        // Failures in the pre-print call or the card read are passed to
                        // SimException.LanzarError by this inner catch, not by the outer one.
                        try
                        {
                            Globales.ServicioRemoto.TramiteInmPreImpresionCE(oInscripcionRce, Globales.DependenciaConfigurada);
                            CarnetExtranjeria oCarnetActual = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
                        }
                        catch (Exception ex)
                        {
                            SimException.LanzarError(ex);
                        }
                    }
                    m_tramite = m_tramiteDuplicado;
                    volverImprimir = false;
                    // The card grid holds at most 4 rows. Because this check returns, a full card
                    // queue also stops the form row from being added in the same click, even
                    // though the pre-print step above has already run.
                    if (chkCE_Cola.Checked == true)//Control que la cola de CE solo admita 4 registros
                    {
                        if (grdColaCE.Rows.Count == 4)
                        {
                            MessageBox.Show("La cola de impresión de CE ya tiene 4 registros.", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }

                    //Control para modificacion de datos (cambio de calidad)
                    if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                    {
                        if (chkFicha_Cola.Checked == true)
                        {
                            // InsertTramite takes 2 for the form queue and 1 for the card queue. A
                            // grid row is added only when it returns true.
                            if (InsertTramite(2, m_tramite.NumeroTramite))
                            {
                                grdFicha.Rows.Add();
                                grdFicha.Rows[grdFicha.Rows.Count - 1].Cells[0].Value = m_tramite.NumeroTramite;
                                grdFicha.Rows[grdFicha.Rows.Count - 1].Cells[1].Value = m_tramite.DescTipoTramite;
                            }

                        }

                        if (chkCE_Cola.Checked == true)
                        {
                            // The card grid's first cell holds the procedure number.
                            // grdColaCE_MouseDoubleClick reads that cell back to reload the card.
                            string nroCarnetDup = m_tramite.NumeroTramite;
                            if (InsertTramite(1, nroCarnetDup))
                            {
                                // Rereads the procedure and person to build the row: number, then
                                // "paternal maternal, name", then the person id.
                                Tramite oTramite = Globales.ServicioRemoto.TramiteLeer(nroCarnetDup);
                                Persona oPersona = Globales.ServicioRemoto.PersonaLeer(oTramite.IdPersona);

                                grdColaCE.Rows.Add();
                                grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[0].Value = nroCarnetDup;
                                grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[1].Value = oPersona.ApellidoPaterno + " " + oPersona.ApellidoMaterno + ", " + oPersona.Nombre;
                                grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[2].Value = oPersona.IdPersona.ToString();
                                lblCantCE.Text = grdColaCE.Rows.Count.ToString();
                            }
                        }
                    }
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG || m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)//Inscripción de Residente o Residente Turista
                    {
                        if (chkFicha_Cola.Checked == true)
                        {
                            if (InsertTramite(2, m_tramite.NumeroTramite))
                            {
                                grdFicha.Rows.Add();
                                grdFicha.Rows[grdFicha.Rows.Count - 1].Cells[0].Value = m_tramite.NumeroTramite;
                                grdFicha.Rows[grdFicha.Rows.Count - 1].Cells[1].Value = m_tramite.DescTipoTramite;

                            }
                        }
                    }
                    else if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)//Reimpresión Primaria Residente Indocumentado
                    {
                        if (chkFicha_Cola.Checked == true)
                        {
                            if (InsertTramite(2, m_tramite.NumeroTramite))
                            {
                                grdFicha.Rows.Add();
                                grdFicha.Rows[grdFicha.Rows.Count - 1].Cells[0].Value = m_tramite.NumeroTramite;
                                grdFicha.Rows[grdFicha.Rows.Count - 1].Cells[1].Value = m_tramite.DescTipoTramite;

                            }
                        }

                        if (chkCE_Cola.Checked == true)
                        {
                            string nroCarnetDup = m_tramite.NumeroTramite;
                            // Same row layout as the card queue branch above, so double-click
                            // reloading works the same way for RENOV_CE.
                            if (InsertTramite(1, nroCarnetDup))
                            {
                                Tramite oTramite = Globales.ServicioRemoto.TramiteLeer(nroCarnetDup);
                                Persona oPersona = Globales.ServicioRemoto.PersonaLeer(oTramite.IdPersona);

                                grdColaCE.Rows.Add();
                                grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[0].Value = nroCarnetDup;
                                grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[1].Value = oPersona.ApellidoPaterno + " " + oPersona.ApellidoMaterno + ", " + oPersona.Nombre;
                                grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[2].Value = oPersona.IdPersona.ToString();
                                lblCantCE.Text = grdColaCE.Rows.Count.ToString();
                            }
                        }
                    }

                    // The form counter is updated only here. The card counter is refreshed again
                    // in case no card row was added.
                    lblCantCE.Text = grdColaCE.Rows.Count.ToString();
                    lblCantFicha.Text = grdFicha.Rows.Count.ToString();
                    this.ctlNroTramite.Focus();
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Reloads the card of the selected row and does nothing on an empty grid. rdbAnverso_Click
        /// shows the front side. As in the enqueue handler, LeerNumeroCE runs while m_tramite is
        /// the card procedure for DUP_CE or data modification, and m_tramite is restored
        /// afterwards.
        /// </summary>
        private void grdColaCE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (grdColaCE.RowCount == 0) return;
            ctlNroTramite.Text = grdColaCE.CurrentRow.Cells[0].Value.ToString();
            CargarCE(grdColaCE.CurrentRow.Cells[0].Value.ToString(), null, true);
            rdbAnverso_Click(rdbAnverso, new EventArgs());
            m_tramiteDuplicado = m_tramite;
            if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                m_tramite = RetornaTramiteCarnet(m_tramite);
            lblNroCE.Text = LeerNumeroCE(m_persona.IdPersona);
            m_tramite = m_tramiteDuplicado;
        }

        /// <summary>
        /// Opens the foreigner form in explore mode on the migratory movements tab and loads the
        /// movements. It records a query audit entry before the modal dialog is shown. Without a
        /// loaded person, it does nothing.
        /// </summary>
        private void cmdMovMig_Click(object sender, EventArgs e)
        {
            if (m_persona == null) return;
            FrmExtranjero frmDatosExtranjero = new FrmExtranjero(m_persona, Negocio.Comun.EstadosForm.Explorar);
            TabPage MovMig = frmDatosExtranjero.PageMovMigra;
            frmDatosExtranjero.ExtranjeroTabControl.SelectedTab = MovMig;
            frmDatosExtranjero.CargarMovMigra(m_persona.IdPersona);

            AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", this.Text.Trim(),  "PE", "");

            frmDatosExtranjero.ShowDialog();
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
            return;
        }

        private void cmdExpediente_Click(object sender, EventArgs e)
        {
            return;
        }

        /// <summary>
        /// Resets every field the enqueue handler depends on and blanks the displayed card data.
        /// The reverse-side labels get their captions back instead of being blanked. The two queue
        /// grids are not cleared, so queued rows survive a reset. bEsFicha returns to true, so the
        /// context menu targets the form grid by default.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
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
            lblRev_Ojos.Text = "Fec. Inscripción :";
            lblRev_Cabello.Text = "Fec. Emisión:";
            lblRev_FExped.Text = "Caducidad C.E. :";
            lblRev_Pasaporte.Text = "Nº PAS:";
            lblRev_TAE.Text = "";
            lblRev_ProRes.Text = "";
            ctlNroTramite.Text = "";
            lblEstadoTram.Text = "";
            lblFechaTram.Text = "";
            picRostro.Image = null;
            picFirma.Image = null;
            picHuella.Image = null;
            lblOCRB1.Text = "";
            lblOCRB2.Text = "";
            lblOCRB3.Text = "";
            this.ctlNroTramite.Focus();
        }

        /// <summary>
        /// bEsFicha records which grid received the last mouse-down, and the context-menu handlers
        /// act on that grid.
        /// </summary>
        private void grdFicha_MouseDown(object sender, MouseEventArgs e)
        {
            bEsFicha = true;
        }

        private void grdColaCE_MouseDown(object sender, MouseEventArgs e)
        {
            bEsFicha = false;
        }

        /// <summary>
        /// The text is emptied both when the field is shown and when it is hidden, so a hidden
        /// field never keeps an old date.
        /// </summary>
        private void chkFechIng_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFechIng.Checked == true)
            {
                ctlFechaIng.Visible = true;
                ctlFechaIng.Text = "";
            }
            else
            {
                ctlFechaIng.Text = "";
                ctlFechaIng.Visible = false;
            }
        }

        /// <summary>
        /// Same rule as the entry date, applied to the day, month and year boxes together.
        /// </summary>
        private void chkFecNac_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFecNac.Checked == true)
            {
                ctlFechaNacD.Visible = true;
                ctlFechaNacD.Text = "";
                ctlFecNacM.Visible = true;
                ctlFecNacM.Text = "";
                ctlFecNacA.Visible = true;
                ctlFecNacA.Text = "";
            }
            else
            {
                ctlFechaNacD.Text = "";
                ctlFechaNacD.Visible = false;
                ctlFecNacM.Text = "";
                ctlFecNacM.Visible = false;
                ctlFecNacA.Text = "";
                ctlFecNacA.Visible = false;
            }
        }

        /// <summary>
        /// Delegates to the remove button of the grid last pressed, so the removal logic is shared
        /// with that button.
        /// </summary>
        private void quitarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bEsFicha == true)
            {
                this.cmdRemoveFicha_Click(this.cmdRemoveFicha, e);
            }
            else
            {
                this.cmdRemoveCE_Click(this.cmdRemoveCE, e);
            }
        }

        /// <summary>
        /// Rows.Clear removes every row of the chosen grid, whether selected or not.
        /// </summary>
        private void quitarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bEsFicha == true)
            {
                grdFicha.SelectAll();
                grdFicha.Rows.Clear();
            }
            else
            {
                grdColaCE.SelectAll();
                grdColaCE.Rows.Clear();
            }
        }

        /// <summary>
        /// Selects every row of the grid last pressed.
        /// </summary>
        private void marcarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bEsFicha == true)
            {
                grdFicha.SelectAll();
            }
            else
            {
                grdColaCE.SelectAll();
            }
        }

        /// <summary>
        /// Clears the selection in the grid last pressed and leaves its rows in place.
        /// </summary>
        private void desmarcarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bEsFicha == true)
            {
                grdFicha.ClearSelection();
            }
            else
            {
                grdColaCE.ClearSelection();
            }
        }
    }
}
