/*
 * Implements the checks and the save for a notification certificate on an unfavourable immigration
 * procedure, plus helpers that load the procedure's stages and final state and lock the form once
 * it is finished. GuardarDesfavorable compares the procedure's dependency, its number prefix and
 * its date against the configured dependency and the user's permissions, and records the outcome
 * in the JZLima field. It then hands off to Grabar or RegistrarDocumentoOficial depending on the
 * procedure type. Every method sends exceptions to SimException.LanzarError instead of rethrowing
 * them.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when the location checks pass and the save succeeds. JZLima ends up as
        /// 1 for a cross-dependency save backed by a permission, 2 for a save from another
        /// dependency, or 0 for neither. The method only assigns JZLima and never resets it, so a
        /// value left from an earlier call carries into these checks.
        /// </summary>
        private bool GuardarDesfavorable()
        {
            Dependencia vDependencia;
            // Set once the configured dependency is "25" and the procedure's dependency is in the
            // group checked below. It skips the generic mismatch rule that follows.
            bool vValidadoEnLima = false;

            try
            {
                // The configured dependency is the workstation's own dependency, and it is
                // compared against the procedure's IdDependencia throughout. Every comparison
                // trims both sides first.
                vDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

                if (m_tramiteInm.IdDependencia.Trim() == "90" || m_tramiteInm.IdDependencia.Trim() == "25" || m_tramiteInm.IdDependencia.Trim() == "101" || m_tramiteInm.IdDependencia.Trim() == "102")
                {
                    if (vDependencia.IdDependencia.Trim() == "25")
                    {
                        vValidadoEnLima = true;
                        // A procedure from dependency "25" itself needs no extra permission. Each
                        // other dependency in the group needs its own permission: "90" needs
                        // ..._MIR, "101" needs ..._LO and "102" needs ..._LS.
                        if (m_tramiteInm.IdDependencia.Trim() != "25")
                        {
                            if ((m_tramiteInm.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true)) || (m_tramiteInm.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true)) || (m_tramiteInm.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true)))
                            {
                                // Example: the procedure is "101", the configured dependency is
                                // "25" and the user holds OTRAS_DEP_TRAM_INM_LIM_LO, so JZLima
                                // becomes 1.
                                JZLima = 1;
                            }
                            else
                            {
                                MessageBox.Show("Confirme si tiene el permiso para resolver los trámites de la sede MIRAFLORES", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return false;
                            }
                        }
                    }
                }

                // Example: the procedure is "30" and the configured dependency is "40", with no
                // validation above, so JZLima becomes 2. The JZLima == 2 block then rejects the
                // save unless the configured dependency is "27".
                if (!vValidadoEnLima && m_tramiteInm.IdDependencia.Trim() != vDependencia.IdDependencia.Trim())
                {
                    JZLima = 2;
                }

                if (JZLima == 0)
                {
                    // Substring(0, 2) throws when NumeroTramite is shorter than two characters.
                    // The catch block then reports the error and the method returns false.
                    if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                    {
                        if (vDependencia.IdDependencia.Trim() != "25" && vDependencia.IdDependencia.Trim() != "90")
                        {
                            MessageBox.Show("Solamente se puede Grabar el N° de Cedula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR")
                            {
                                MessageBox.Show("Los trámites creados en la sede MIRAFLORES, LIMA-NORTE, LIMA-SUR se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            return false;
                        }
                    }
                    // This promotes a same-dependency procedure to JZLima 2 when its date is on or
                    // after FcJZ. The JZLima == 2 check then passes, because the two dependencies
                    // are equal.
                    if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "MR" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "LO" && m_tramiteInm.NumeroTramite.Substring(0, 2) != "LS" && m_tramiteInm.FechaHora >= FcJZ)
                    {
                        JZLima = 2;
                    }
                }

                if (JZLima == 1)
                {
                    if (m_tramiteInm.NumeroTramite.Substring(0, 2) == "LM" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "MR" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LO" || m_tramiteInm.NumeroTramite.Substring(0, 2) == "LS")
                    {
                        // This only rejects when JZLima is 1 but the configured dependency is not
                        // "25".
                        if (vDependencia.IdDependencia.Trim() != "25")
                        {
                            MessageBox.Show("Solamente se puede Guardar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima Norte o Lima Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                    }
                }

                if (JZLima == 2)
                {
                    if (m_tramiteInm.IdDependencia.Trim() != vDependencia.IdDependencia.Trim() && vDependencia.IdDependencia.Trim() != "27")
                    {
                        MessageBox.Show("Solamente se puede Guardar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }

                // The report-number control is disabled before the document check and the save
                // run.
                ctlNroInforme.Enabled = false;

                // Procedure types 55 and 60 skip the reference-document validation. Every other
                // type must pass ValidarDocumentoRef before anything is saved.
                if (m_tramiteInm.IdTipoTramite != 55 && m_tramiteInm.IdTipoTramite != 60 && !ValidarDocumentoRef())
                    return false;

                // Type 60 is saved through RegistrarDocumentoOficial and every other type through
                // Grabar. Both success paths hide the year-of-age controls and move focus to the
                // print button so the certificate can be printed next.
                if (m_tramiteInm.IdTipoTramite != 60)
                {
                    if (Grabar() == true)
                    {
                        this.ckBAñoAntig.Visible = false;
                        this.lblAñoAntig.Visible = false;
                        this.txtAñoAntig.Visible = false;
                        this.cmdImprimir.Enabled = true;
                        this.cmdImprimir.Focus();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (m_tramiteInm.IdTipoTramite == 60)
                    {
                        if (RegistrarDocumentoOficial())
                        {
                            this.ckBAñoAntig.Visible = false;
                            this.lblAñoAntig.Visible = false;
                            this.txtAñoAntig.Visible = false;
                            // Only the type 60 path also locks the remaining controls through
                            // HabilitarControles(false).
                            HabilitarControles(false);
                            this.cmdImprimir.Enabled = true;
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
            //Cargando las etapas
            try
            {
                // The current stage is taken to be the last element of the list the service
                // returns. An empty list makes the index -1 and throws, which goes to LanzarError
                // and leaves m_etapaActual unchanged.
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
                //Cargando la etapa actual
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
                TramiteInm vTramiteINM = new TramiteInm();
                // The procedure is read again from the service, so the label reflects the stored
                // state rather than m_tramiteInm.
                vTramiteINM = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);

                // "A" clears the unfavourable checkbox, while "D", "E", "N" and "B" all tick it.
                // Any other code blanks the label and leaves the checkbox as it was.
                if (vTramiteINM.EstadoActual == "A")
                {
                    lblResultado.Text = "EL TRÁMITE ESTÁ 'APROBADO'";
                    chekDesfav.Checked = false;
                }
                else if (vTramiteINM.EstadoActual == "D")
                {
                    lblResultado.Text = "EL TRÁMITE ESTÁ 'DENEGADO'";
                    chekDesfav.Checked = true;
                }
                else if (vTramiteINM.EstadoActual == "E")
                {
                    lblResultado.Text = "EL TRÁMITE ESTÁ 'DESISTIDO'";
                    chekDesfav.Checked = true;
                }
                else if (vTramiteINM.EstadoActual == "N")
                {
                    lblResultado.Text = "EL TRÁMITE ESTÁ COMO 'NO PRESENTADA'";
                    chekDesfav.Checked = true;
                }
                else if (vTramiteINM.EstadoActual == "B")
                {
                    lblResultado.Text = "EL TRÁMITE ESTÁ COMO 'ABANDONO'";
                    chekDesfav.Checked = true;
                }
                else
                { lblResultado.Text = ""; } 

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

        }



        /// <summary>
        /// This puts the form into its finished state: every resolving, editing and saving control
        /// is disabled, and printing is the only action left enabled.
        /// </summary>
        private void ColocarComoFinEnabled()
        {
            cmdNoPresentada.Enabled = false;
            cmdAbandonar.Enabled = false;
            cmdDenegar.Enabled = false;
            cmdDesestimar.Enabled = false;
            ctlrequisitosAdjunto.Enabled = false;
            cmdGuardar.Enabled = false;
            chekDesfav.Enabled = false;
            ctlElimInf.Enabled = false;
            cmdImprimir.Enabled = true;
        }

        /// <summary>
        /// Closes the form without saving anything.
        /// </summary>
        private void cmdSalir_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
