/*
 * Saves a pre-evaluation for the procedure held in m_tramiteInm, using Globales.ServicioRemoto for
 * every read and write. It acts only when all of these hold: the procedure's state is "P", its
 * type is one of three TipoTramiteIMN values, any type-specific save succeeds, and the latest
 * stage is one of two configured stage ids in state "I". It then builds a TramiteInmPre from the
 * requested code and the requirements control, registers it, and reloads the stored
 * pre-evaluations. From the first of them it redraws lblEstadoPre, chekDesfav and
 * ctlrequisitosAdjunto. The result is "OK" after registering and on several early exits, and empty
 * when the guards don't match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacion : Form
    {
        /// <summary>
        /// pEstadoActual is the pre-evaluation code to store. A, D, S, E and B get a confirmation
        /// message, and any other code is stored without one. A caller cannot tell a completed
        /// registration from an early exit by the return value alone, since both give "OK".
        /// </summary>
        private string cmdGuarPreEvaluacion(string pEstadoActual)
        {
            // The last element of the stage list is taken as the current stage. With no stages, an
            // empty EtapaTramiteInm is used, so the stage checks below read its default properties
            // instead of throwing on null.
            List<EtapaTramiteInm> lstServicios = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
            EtapaTramiteInm UltimaEtapa = new EtapaTramiteInm();
            if (lstServicios.Count > 0) UltimaEtapa = lstServicios[lstServicios.Count - 1];
            Tramite objTramite = new Tramite();

            objTramite = Globales.ServicioRemoto.TramiteLeer(m_tramiteInm.NumeroTramite);

            if (m_tramiteInm.EstadoActual == "P")
            {
                if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG || m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES || m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_PERM)
                {
                    // The lookup uses the sNumTram field rather than m_tramiteInm.NumeroTramite.
                    CambioCalMig objCambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(sNumTram, false);
                    // A missing CambioCalMig record stops only CAM_CALMIG; for the two extension
                    // types a null result is ignored. The form is closed before returning, and the
                    // message tells the user to save in the other interface first.
                    if (objCambioCalMig == null && m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                    {
                        MessageBox.Show("Presione el botón 'GUARDAR' en el Interfaz de Cambio de Calidad Migratoria", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                        return "OK";
                    }
                    // Each extension type must save its own data before any pre-evaluation. If
                    // GrabarProrroga or GrabarProrrogaPerma returns false, nothing is registered
                    // and "OK" is returned.
                    if(m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES)
                    {
                        if (!GrabarProrroga()) return "OK";
                    }
                    if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_PERM)
                    {
                        if (!GrabarProrrogaPerma()) return "OK";
                    }
                    
                    // Only the stages whose ids are stored in ParametroMaestro under
                    // ID_ETAPA_EVALUACION and ID_ETAPA_CONFOR_SUB_DINM qualify, and only while
                    // that stage's Estado is "I".
                    if (UltimaEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]) || UltimaEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                    {
                        if (UltimaEtapa.Estado == "I")
                        {
                            TramiteInmPre item = new TramiteInmPre();
                            item.NumeroTramite = m_tramiteInm.NumeroTramite;
                            // This defaults to the control's text; the "A" branch clears it before
                            // registration.
                            item.RequisitoAdjunto = ctlrequisitosAdjunto.Text;
                            item.EstadoPre = pEstadoActual;
                            string sDesk = "";
                            // This switch only shows messages and sets sDesk. Its breaks leave the
                            // switch, so the registration after it runs for any code, including
                            // when lblEstadoPre already shows the matching state.
                            switch (pEstadoActual)
                            {
                                case ("A"):
                                    if (lblEstadoPre.Text == "Pre-Aprobado")
                                    {
                                        MessageBox.Show("Usted ya Pre-Aprobó el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        break;
                                    }
                                    // For "A", the user sees "Usted Pre-Aprobará el trámite." and
                                    // the record is stored with an empty RequisitoAdjunto.
                                    sDesk = "Aprobará";
                                    item.RequisitoAdjunto = "";
                                    MessageBox.Show("Usted Pre-" + sDesk + " el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    break;
                                case ("D"):
                                    if (lblEstadoPre.Text == "Pre-Denegado")
                                    {
                                        MessageBox.Show("Usted ya Pre-Denegó el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        break;
                                    };
                                    sDesk = "Denegará";
                                    MessageBox.Show("Usted Pre-" + sDesk + " el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    break;
                                case ("S"):
                                    if (lblEstadoPre.Text == "Pre-Sustraccion")
                                    {
                                        MessageBox.Show("Usted ya Pre-Sustrajo el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        break;
                                    };
                                    sDesk = "Sustraerá";
                                    MessageBox.Show("Usted Pre-" + sDesk + " el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    break;
                                case ("E"):
                                    if (lblEstadoPre.Text == "Pre-Desistido")
                                    {
                                        MessageBox.Show("Usted ya Pre-Desistió el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        break;
                                    };
                                    sDesk = "Desistirá";
                                    MessageBox.Show("Usted Pre-" + sDesk + " el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    break;
                                case ("B"):
                                    if (lblEstadoPre.Text == "Pre-Abandonado")
                                    {
                                        MessageBox.Show("Usted ya Pre-Abandonó el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        break;
                                    };
                                    sDesk = "Abandonará";
                                    MessageBox.Show("Usted Pre-" + sDesk + " el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    break;
                                default:
                                    sDesk = "";
                                    break;
                            }

                            // The stored list is re-read after registering, so the form shows what
                            // the service returns instead of the values just placed in item.
                            Globales.ServicioRemoto.RegistrarPreEvaluacion(item);
                            List<TramiteInmPre> ltsTramitePre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(m_tramiteInm.NumeroTramite);
                            if (ltsTramitePre.Count > 0)
                            {
                                // Only ltsTramitePre[0] drives the form. Trim lets a padded code
                                // such as "A " match. For example, a first record with "D" sets
                                // "Pre-Denegado", unchecks chekDesfav and copies that record's
                                // RequisitoAdjunto into the control.
                                switch (ltsTramitePre[0].EstadoPre.Trim())
                                {
                                    case "A":
                                        // chekDesfav ends checked only for "A"; every other listed
                                        // code unchecks it.
                                        lblEstadoPre.Text = "Pre-Aprobado";
                                        chekDesfav.Checked = true;
                                        ctlrequisitosAdjunto.Text = ltsTramitePre[0].RequisitoAdjunto;
                                        break;
                                    case "D":
                                        lblEstadoPre.Text = "Pre-Denegado";
                                        chekDesfav.Checked = false;
                                        ctlrequisitosAdjunto.Text = ltsTramitePre[0].RequisitoAdjunto;
                                        break;
                                    case "S":
                                        lblEstadoPre.Text = "Pre-Sustraccion";
                                        chekDesfav.Checked = false;
                                        ctlrequisitosAdjunto.Text = ltsTramitePre[0].RequisitoAdjunto;
                                        break;
                                    case "B":
                                        lblEstadoPre.Text = "Pre-Abandonado";
                                        chekDesfav.Checked = false;
                                        ctlrequisitosAdjunto.Text = ltsTramitePre[0].RequisitoAdjunto;
                                        break;
                                    case "E":
                                        lblEstadoPre.Text = "Pre-Desistido";
                                        chekDesfav.Checked = false;
                                        ctlrequisitosAdjunto.Text = ltsTramitePre[0].RequisitoAdjunto;
                                        break;
                                    // "N" has a label here although the message switch above has
                                    // no branch for it.
                                    case "N":
                                        lblEstadoPre.Text = "Pre-No Presentado";
                                        chekDesfav.Checked = false;
                                        ctlrequisitosAdjunto.Text = ltsTramitePre[0].RequisitoAdjunto;
                                        break;
                                    // An unknown code clears the label but leaves chekDesfav as it
                                    // was.
                                    default:
                                        lblEstadoPre.Text = "";
                                        ctlrequisitosAdjunto.Text = ltsTramitePre[0].RequisitoAdjunto;
                                        break;
                                }
                            }
                            return "OK";
                        }
                    }
                }
            }
            // This is reached when the state isn't "P", the type isn't one of the three, the
            // latest stage isn't a qualifying id, or its Estado isn't "I".
            return "";
        }
    }
}
