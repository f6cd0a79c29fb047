/*
 * Records a procedure's biometric verification status through the remote service from two
 * radio-button clicks, and checks the beneficiary's latest migratory movement. Marking "observed"
 * needs a stored foreign citizen with an email. On confirmation it sends state 0 and leaves only
 * the "remedied" button enabled. Marking "remedied" sends state 1 and disables both buttons. Both
 * confirmed paths clear the form's bFlag field. The movement check returns true unless no movement
 * is found or, outside procedure type 118, the last movement was an exit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Newtonsoft.Json;
using System.Collections.Generic;
using Gma.QrCodeNet.Encoding;
using System.Drawing.Imaging;
using System.Web;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmExpedicionCE
    {
        /// <summary>
        /// Asks for confirmation. On Yes it posts verification state 1, checks and colours the
        /// remedied button and disables both buttons, so the status can't be changed again from
        /// this form.
        /// </summary>
        private void rbtSubsanado_Click(object sender, EventArgs e)
        {
            string sPregunta = @"¿Está seguro de registrar el trámite con la anotación BIOMETRÍAS SUBSANADAS?";
            string sTitulo = "Mensaje Subsanado";
            MessageBoxButtons mbBoton = MessageBoxButtons.YesNo;
            MessageBoxIcon mbIcono = MessageBoxIcon.Exclamation;

            DialogResult drResultado = MessageBox.Show(sPregunta, sTitulo, mbBoton, mbIcono);
            if (drResultado == DialogResult.Yes)
            {
                // The remote call runs before the UI changes, so if it throws, the buttons keep
                // their earlier state.
                Comun.Globales.ServicioRemoto.RegistroEnvioNotificacion(idTipoTramite: tramiteInmActual.IdTipoTramite, idNumeroTramite: tramiteInmActual.NumeroTramite, iEstadoVerificacionBiometrico: 1, sEtapaObservacion: "BIOMETRÍAS SUBSANADAS", sIdSesion: Comun.Globales.UsuarioActual.IdSesion, idOperador: Comun.Globales.UsuarioActual.IdOperador);
                rbtObservado.Checked = false; rbtSubsanado.Checked = true;
                rbtSubsanado.BackColor = System.Drawing.Color.YellowGreen;
                rbtSubsanado.ForeColor = System.Drawing.Color.Black;
                rbtObservado.BackColor = System.Drawing.SystemColors.ButtonFace;
                rbtObservado.ForeColor = System.Drawing.Color.Black;
                rbtSubsanado.Enabled = false;
                rbtObservado.Enabled = false;
                bFlag = false;
            }
            else
            {
                // The click has already moved the radio selection, so declining puts the check
                // back on observed.
                rbtObservado.Checked = true; rbtSubsanado.Checked = false;
            }
        }

        /// <summary>
        /// Before asking, it confirms that the citizen record exists and has an email. Each failure
        /// shows an error, unchecks both buttons and leaves no status selected.
        /// </summary>
        private void rbtObservado_Click(object sender, EventArgs e)
        {
            Guid iIdPersona = this.tramiteInmActual.IdPersona;
            Extranjero extranjero = Comun.Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);
            if (extranjero == null)
            {
                MessageBox.Show("Debe registrar los datos del ciudadano Extranjero", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.rbtObservado.Checked = false;
                this.rbtSubsanado.Checked = false;
                return;
            }

            // An email of only whitespace counts as missing: for example, "  " trims to "".
            if (extranjero.Email == null || extranjero.Email.Trim() == "")
            {
                MessageBox.Show("Debe registrar el Email ó Correo Electrónico del ciudadano Extranjero", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.rbtObservado.Checked = false;
                this.rbtSubsanado.Checked = false;
                return;
            }

            string sPregunta = @"¿Está seguro de registrar el trámite con la anotación OBSERVADO POR DATOS?";
            string sTitulo = "Mensaje Observado";
            MessageBoxButtons mbBoton = MessageBoxButtons.YesNo;
            MessageBoxIcon mbIcono = MessageBoxIcon.Exclamation;

            DialogResult drResultado = MessageBox.Show(sPregunta, sTitulo, mbBoton, mbIcono);
            if (drResultado == DialogResult.Yes)
            {
                rbtObservado.Checked = true;
                rbtSubsanado.Checked = false;
                rbtObservado.BackColor = System.Drawing.Color.Yellow;
                rbtObservado.ForeColor = System.Drawing.Color.Black;
                rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
                rbtSubsanado.ForeColor = System.Drawing.Color.Black;
                // Observed is locked while remedied stays enabled, so marking the procedure
                // remedied is the only step left on these buttons.
                rbtObservado.Enabled = false;
                rbtSubsanado.Enabled = true;
                Comun.Globales.ServicioRemoto.RegistroEnvioNotificacion(idTipoTramite: tramiteInmActual.IdTipoTramite, idNumeroTramite: tramiteInmActual.NumeroTramite, iEstadoVerificacionBiometrico: 0, sEtapaObservacion: "OBSERVADO POR DATOS BIOMÉTRICOS", sIdSesion: Comun.Globales.UsuarioActual.IdSesion, idOperador: Comun.Globales.UsuarioActual.IdOperador);
                bFlag = false;
            }
            else
            {
                // Declining clears both buttons rather than restoring an earlier selection.
                this.rbtObservado.Checked = false;
                this.rbtSubsanado.Checked = false;
            }
        }

        /// <summary>
        /// Fetches only the single most recent movement for the beneficiary, since the requested
        /// count is 1. Returns false with a warning when there is none.
        /// </summary>
        private bool ValidarMovEntradaySalida()
        {
            int iNroRegistros = 1;
            // This local result is separate from the form's bFlag field. It starts false, so every
            // early return reports failure.
            Boolean bFlag = false;

            List<MovMigra> oListMovMigra = Comun.Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, iNroRegistros);
            if (oListMovMigra == null || oListMovMigra.Count == 0)
            {
                MessageBox.Show("No se encontraron movimientos migratorios.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return bFlag;
            }
            else
            {
                if (oListMovMigra.Count > 0)
                {
                    if (oListMovMigra.Count > 0)
                    {
                        // For procedure type 118, a last movement of either entry or exit passes.
                        // These branches only read the control date.
                        if (m_tipoTramite == 118)
                        {
                            if (oListMovMigra[0].Tipo == "S")
                            {
                                if (tramiteInmActual.IdEtapaActual == 4 || tramiteInmActual.IdEtapaActual == 17)
                                {
                                    // The value is not used.
                                    DateTime dtFechaControl = oListMovMigra[0].FechaControl;
                                }
                            }
                            if (oListMovMigra[0].Tipo == "E")
                            {
                                DateTime dtFechaControl = oListMovMigra[0].FechaControl;
                            }
                        }
                        else
                        {
                            // For other procedure types, an entry passes and an exit blocks. For
                            // example, a last Tipo of "S" shows the warning and returns false. Any
                            // other Tipo value passes.
                            if (oListMovMigra[0].Tipo == "E")
                            {
                                DateTime dtFechaControl = oListMovMigra[0].FechaControl;
                            }
                            if (oListMovMigra[0].Tipo == "S")
                            {
                                MessageBox.Show("El último movimiento migratorio de la persona fue de salida, regularizar antes de continuar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return bFlag;
                            }
                        }
                    }
                }

                // Reached for type 118 with any movement, and for other types whose last movement
                // isn't "S". The assignment yields true as the result.
                return bFlag = true;
            }
        }
    }
}
