/*
 * Decides whether the configured workstation dependency may record an unfavorable result for the
 * loaded procedure, and if so saves it. It also loads the procedure's stages, shows its final
 * state, locks the outcome controls and closes the form. GuardarDesfavorable sets the shared form
 * field JZLima: 1 when a Lima-branch permission allows the save, 2 when the procedure belongs to
 * another dependency. It then applies prefix checks on NumeroTramite before calling Grabar or
 * RegistrarDocumentoOficial. JZLima is only ever set here, never reset to 0, so a value from an
 * earlier call carries into later ones.
 */
using System;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.IO.Compression;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using NPOI.HPSF;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using System.Web;
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacion : Form
    {
        /// <summary>
        /// Returns true only when the final save succeeds. It returns false after showing a
        /// blocking message, when a helper fails, or when an exception is passed to
        /// SimException.LanzarError.
        /// </summary>
        private bool GuardarDesfavorable()
        {
            try
            {
                // Reads the dependency configured for this workstation, which every later check
                // compares with the procedure's own dependency.
                Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

                // This branch applies when the station is dependency "25" and the procedure
                // belongs to 25, 90, 101 or 102. For example, a procedure in "101" saved from "25"
                // needs OTRAS_DEP_TRAM_INM_LIM_LO to set JZLima to 1. A procedure in "25" itself
                // changes nothing.
                if ((m_tramiteInm.IdDependencia.Trim() == "90" || m_tramiteInm.IdDependencia.Trim() == "25" || m_tramiteInm.IdDependencia.Trim() == "101" || m_tramiteInm.IdDependencia.Trim() == "102")
                    && dependencia.IdDependencia.Trim() == "25")
                {
                    if (m_tramiteInm.IdDependencia.Trim() != "25")
                    {

                        // Because && binds tighter than ||, each dependency is paired only with
                        // its own permission code.
                        if (m_tramiteInm.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true)
                           || m_tramiteInm.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true)
                           || m_tramiteInm.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
                        {
                            JZLima = 1;
                        }
                        else
                        {
                            MessageBox.Show("Confirme si tiene el permiso para resolver los trámites de la sede MIRAFLORES", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                else if (m_tramiteInm.IdDependencia.Trim() != dependencia.IdDependencia.Trim())
                {
                    // Any other mismatch between the procedure's dependency and the station marks
                    // the procedure as foreign.
                    JZLima = 2;
                }


                // With JZLima still 0, procedures whose number starts with LM, MR, LO or LS may
                // only be saved from stations 25 or 90. Substring(0, 2) throws on a number shorter
                // than two characters; the catch reports it and returns false.
                if (JZLima == 0)
                {
                    if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" ||
                        m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                    {
                        if (dependencia.IdDependencia.Trim() != "25" && dependencia.IdDependencia.Trim() != "90")
                        {
                            MessageBox.Show("Solamente se puede Grabar el N° de Cedula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // MR procedures get a second message after the general one.
                            if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR")
                            {
                                MessageBox.Show("Los trámites creados en la sede MIRAFLORES, LIMA-NORTE, LIMA-SUR se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            return false;
                        }
                    }
                }

                if (JZLima == 0)
                {
                    // A procedure outside "25" whose prefix is not MR, LO or LS is treated as
                    // foreign when registered on or after FcJZ. LM is not in this exclusion list,
                    // so an LM procedure can also become foreign here.
                    if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "MR" &&
                        m_tramiteInm.NumeroTramite.Substring(0, 2) != "LO" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "LS" && m_tramiteInm.FechaHora >= this.FcJZ)
                    {
                        JZLima = 2;
                    }
                }

                // Under a granted Lima permission, these prefixes still require the station to be
                // exactly "25".
                if (JZLima == 1)
                {
                    if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" ||
                        m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                    {
                        if (dependencia.IdDependencia.Trim() != "25")
                        {
                            MessageBox.Show("Solamente se puede Guardar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima Norte o Lima Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                // Foreign procedures are blocked unless the station matches or is "27". For
                // example, a procedure in "30" saved from station "27" passes this check.
                if (JZLima == 2 && m_tramiteInm.IdDependencia.Trim() != dependencia.IdDependencia.Trim() && dependencia.IdDependencia.Trim() != "27")
                {
                    MessageBox.Show("Solamente se puede Guardar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The report number control is disabled before validation and stays disabled even
                // if a later step returns false.
                ctlNroInforme.Enabled = false;
                // Reference documents are validated for every type except the "not presented" and
                // "abandonment" procedure types.
                if (m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_NO_PRESENTADA_DE_ISOLCION)
                {
                    if (m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_DE_ABANDONO_DE_ISOLICITUD)
                    {
                        if (!ValidarDocumentoRef())
                            return false;
                    }
                }

                // "Not presented" procedures are stored with RegistrarDocumentoOficial. Every
                // other type goes through Grabar.
                if (m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_NO_PRESENTADA_DE_ISOLCION)
                {
                    if (Grabar())
                    {
                        // After a successful save the year fields are hidden and printing becomes
                        // the next action.
                        ckBAñoAntig.Visible = false;
                        lblAñoAntig.Visible = false;
                        txtAñoAntig.Visible = false;
                        cmdImprimir.Enabled = true;
                        cmdImprimir.Focus();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_NO_PRESENTADA_DE_ISOLCION)
                    {
                        if (RegistrarDocumentoOficial())
                        {
                            ckBAñoAntig.Visible = false;
                            lblAñoAntig.Visible = false;
                            txtAñoAntig.Visible = false;
                            // Only the "not presented" path also disables the rest of the form's
                            // controls.
                            HabilitarControles(false);
                            cmdImprimir.Enabled = true;
                            cmdImprimir.Focus();
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }

        }

        private void CargarEtapas()
        {
            try
            {
                // The stage list comes from the server; its last element becomes the current
                // stage. An empty list throws on the index and is reported. The list field is then
                // already replaced while m_etapaActual keeps its previous value.
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
                m_etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void CargarResultadoFinalTramite()
        {
            try
            {
                TramiteInm tramite = new TramiteInm();
                // The procedure is re-read from the server, replacing the empty instance created
                // above, so the label reflects the stored state rather than the form's copy.
                tramite = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);
                // "A" (approved) clears the unfavorable checkbox. D, S, E, N and B all set it. Any
                // other code blanks the label and leaves the checkbox as it was.
                if (tramite.EstadoActual == "A")
                {
                    lblResultado.Text = "EL TRÁMITE ESTÁ 'APROBADO'";
                    chekDesfav.Checked = false;
                }
                else if (tramite.EstadoActual == "D")
                {
                    lblResultado.Text = "EL TRÁMITE ESTÁ 'DENEGADO'";
                    chekDesfav.Checked = true;
                }
                else if (tramite.EstadoActual == "S")
                {
                    lblResultado.Text = "EL TRÁMITE ESTÁ COMO 'SUSTRACCION DE LA MATERIA'";
                    chekDesfav.Checked = true;
                }
                else if (tramite.EstadoActual == "E")
                {
                    lblResultado.Text = "EL TRÁMITE ESTÁ 'DESISTIDO'";
                    chekDesfav.Checked = true;
                }
                else if (tramite.EstadoActual == "N")
                {
                    lblResultado.Text = "EL TRÁMITE ESTÁ COMO 'NO PRESENTADA'";
                    chekDesfav.Checked = true;
                }
                else if (tramite.EstadoActual == "B")
                {
                    lblResultado.Text = "EL TRÁMITE ESTÁ COMO 'ABANDONO'";
                    chekDesfav.Checked = true;
                }
                else
                {
                    lblResultado.Text = "";
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Disables every outcome button, saving, attachments, report removal and the unfavorable
        /// checkbox, leaving printing as the only enabled action.
        /// </summary>
        private void ColocarComoFinEnabled()
        {
            cmdNoPresentada.Enabled = false;
            cmdAbandonar.Enabled = false;
            cmdDenegar.Enabled = false;
            cmdSustraccion.Enabled = false;
            cmdDesestimar.Enabled = false;
            ctlrequisitosAdjunto.Enabled = false;
            cmdGuardar.Enabled = false;
            chekDesfav.Enabled = false;
            ctlElimInf.Enabled = false;
            cmdImprimir.Enabled = true;
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            // Closing the form ends the session without saving anything further.
            this.Close();
        }

    }
}
