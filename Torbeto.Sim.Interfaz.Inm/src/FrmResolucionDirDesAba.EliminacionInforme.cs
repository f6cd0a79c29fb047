/*
 * Annuls a tramite's resolution number from this form and checks whether a typed resolution number
 * is already taken. The delete handler first filters by the user's flags, the configured
 * dependency and the tramite's origin. Along the way it sets the shared JZLima field to 100 or
 * 200. ValidarNroOficio4 reads that same field to pick which dependency its duplicate lookups run
 * against. After annulling, the handler resets controls and fields and reloads through
 * CargarResolucion; a small helper maps numeric codes to fixed label strings.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDirDesAba : Form
    {
        /// <summary>
        /// Annuls the resolution number shown in ctlNroOficio for the current tramite. Every
        /// rejection shows a message box and returns before any remote write, so nothing is
        /// annulled unless all checks pass and the user answers Yes.
        /// </summary>
        private void ctlElimInf_Click(object sender, EventArgs e)
        {
            if (RegRG != true)
            {
                MessageBox.Show("No esta autorizado para eliminar una R.G. o R.J.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Dependencia m_Dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            // The ID_DOC_RESOLTEMPO_PTP document for this tramite goes into g_DocumentoResolucion;
            // it is null when the tramite has none, and the next check relies on that.
            g_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);

            // In dependency "25", a user with no x_ListaPermiso cannot remove a number once the
            // tramite has a temporary resolution.
            if (x_ListaPermiso == null && m_Dependencia.IdDependencia.Trim() == "25" && g_DocumentoResolucion != null)
            {
                MessageBox.Show("No esta autorizado para eliminar una R.T.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // JZLima is a field and is not reset in this method, so a value left by an earlier
            // call carries into the checks below. When the operator is in dependency 25 and the
            // tramite belongs elsewhere, JZLima becomes 100 if the tramite predates FcJZ, or if
            // the user holds the permission tied to dependency 90, 101 or 102.
            if (m_tramiteInm.IdDependencia.Trim() != "25" && m_Dependencia.IdDependencia.Trim() == "25")
            {
                if (m_tramiteInm.FechaHora < FcJZ)
                { JZLima = 100; }
                if (m_tramiteInm.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true) == true)
                { JZLima = 100; }
                if (m_tramiteInm.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true) == true)
                { JZLima = 100; }
                if (m_tramiteInm.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true) == true)
                { JZLima = 100; }
            }

            // JZLima 0 means no override applied, so deletion is limited to the dependency whose
            // prefix matches the tramite number. Substring(0, 2) throws if NumeroTramite has fewer
            // than two characters.
            if (JZLima == 0)
            {
                if (m_tramiteInm.NumeroTramite.Substring(0, 2) != m_Dependencia.PrefijoTramite.Trim())
                {
                    MessageBox.Show("Solamente se puede Eliminar el Número de Resolución en la Dependencia donde se realizó el trámite.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Example: a tramite of dependency 90 dated before FcJZ is refused here. The same
                // tramite dated on or after FcJZ passes and sets JZLima to 200, which makes
                // ValidarNroOficio4 search the configured dependency instead of "25".
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora < FcJZ)
                {
                    MessageBox.Show("No se puede Eliminar." + "\n" + "El trámite fue registrado antes de la fecha de cambio" + "\n" + "para los nuevos trámites en las Jefaturas Zonales." + "\n" + "Ver el trámite en la sede Central de Lima.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora >= FcJZ)
                { JZLima = 200; }
            }

            // The text box must still hold the number; an empty box stops here before any document
            // lookup.
            if (ctlNroOficio.Text == "")
            {
                MessageBox.Show("No existe Número de Resolución de Gerencia a Eliminar.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_DocumentoResolucion = new DocumentoOficial();
            DocumentoOficial m_DocumentoResolucion1 = new DocumentoOficial();

            // Tries seven resolution types in a fixed order and keeps the first document found.
            // When a tramite has several, this order decides whose id is passed to the annulment.
            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (m_DocumentoResolucion == null)
            { m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]); }
            if (m_DocumentoResolucion == null)
            { m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]); }
            if (m_DocumentoResolucion == null)
            { m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]); }
            if (m_DocumentoResolucion == null)
            { m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]); }
            if (m_DocumentoResolucion == null)
            { m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]); }
            if (m_DocumentoResolucion == null)
            { m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]); }

            if (m_DocumentoResolucion == null)
            {
                MessageBox.Show("PRIMERO SE DEBE DE REGISTRAR EL NÚMERO DE RESOLUCIÓN DE GERENCIA ", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The temporary resolution is read again only to word the prompt: without one, the
            // question adds "de Gerencia".
            m_DocumentoResolucion1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            string textoGerencia = m_DocumentoResolucion1 == null ? "de Gerencia" : "";

            // Button2 makes No the default button, so pressing Enter cancels.
            if (MessageBox.Show("Está seguro de eliminar el número de Resolución " + textoGerencia + "?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            string g_IdDocOficial = "";
            // The id is passed only when the found document's number equals the text box value,
            // both trimmed. Otherwise an empty id goes to DocumentoOficialAnular and to the
            // DocOficialRGImprAban lookup below.
            if (m_DocumentoResolucion.NumeroDoc.Trim() == ctlNroOficio.Text.Trim())
            {
                g_IdDocOficial = m_DocumentoResolucion.IdDocOficial;
            }

            Globales.ServicioRemoto.DocumentoOficialAnular(ctlNroOficio.Text.Trim(), g_IdDocOficial, m_tramiteInm.NumeroTramite);
            DocOficialRGImprAban m_DocOficialRGImprAban = null;
            // Reads the DocOficialRGImprAban record keyed by the document id, with second argument
            // 1, and annuls it only when one exists.
            m_DocOficialRGImprAban = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(g_IdDocOficial, 1);
            if (m_DocOficialRGImprAban != null)
            {
                Globales.ServicioRemoto.DocOficialRGImprAbanAnular(g_IdDocOficial);
            }

            // Puts the form back into a no-resolution state before the reload: both dates become
            // FechaActu, and nIdVisualizar and nIdRegRG are set to "0" and "NN".
            ctlElimInf.Enabled = false;
            cmdImprimir.Enabled = false;
            ctlNroOficio.Text = "";
            mkdFechaEmision.Text = FechaActu.ToShortDateString();
            mkdFechaEnvio.Text = FechaActu.ToShortDateString();
            nIdVisualizar = "0";
            nIdRegRG = "NN";

            // Reloads using ctlNroTramite.Text rather than m_tramiteInm.NumeroTramite.
            CargarResolucion(ctlNroTramite.Text);

            DocOficialRGImprAban m_DocOficialRGImprAban1 = null;
            // Runs after CargarResolucion, so this lookup, keyed by tramite number with argument
            // 2, decides cmdImprimir last. If no record is found, printing is enabled again and
            // the observations are cleared.
            m_DocOficialRGImprAban1 = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_tramiteInm.NumeroTramite, 2);
            if (m_DocOficialRGImprAban1 == null)
            {
                cmdImprimir.Enabled = true;
                ctlObservaciones.Text = "";
            }
        }

        /// <summary>
        /// Maps a numeric code to a fixed label string through an if/else chain. Any code not
        /// listed, such as 0, returns an empty string.
        /// </summary>
        private string DependenciaSufijo(int sufijo)
        {
            string g_nSufijo = "";
            if (sufijo == 51) { g_nSufijo = "MIGRACIONES-JZAQP"; } else if (sufijo == 15) { g_nSufijo = "MIGRACIONES-JZCHY"; } else if (sufijo == 47) { g_nSufijo = "MIGRACIONES-JZCHM"; } else if (sufijo == 48) { g_nSufijo = "MIGRACIONES-JZCUS"; }
            else if (sufijo == 62) { g_nSufijo = "MIGRACIONES-JZILO"; } else if (sufijo == 35) { g_nSufijo = "MIGRACIONES-JZIQT"; } else if (sufijo == 6) { g_nSufijo = "MIGRACIONES-JZPIU"; }
            else if (sufijo == 43) { g_nSufijo = "MIGRACIONES-JZPMA"; } else if (sufijo == 40) { g_nSufijo = "MIGRACIONES-JZPUC"; } else if (sufijo == 69) { g_nSufijo = "MIGRACIONES-JZPUN"; } else if (sufijo == 65) { g_nSufijo = "MIGRACIONES-JZTAC"; } else if (sufijo == 20) { g_nSufijo = "MIGRACIONES-JZTRU"; } else if (sufijo == 1) { g_nSufijo = "MIGRACIONES-JZTUM"; } else if (sufijo == 83) { g_nSufijo = "MIGRACIONES-JZTAR"; }
            return g_nSufijo;
        }

        private void btnRGImprocedente_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true when ctlNroOficio is empty or the number may be used. Returns false, after
        /// an error message, when it is a duplicate. Every lookup is limited to the year of the
        /// server's current date from FechaActual, not a date on the form.
        /// </summary>
        private bool ValidarNroOficio4()
        {
            if (ctlNroOficio.Text.Trim() != "")
            {
                bool DU1 = false;
                bool DU2 = false;
                bool DU3 = false;
                bool DU4 = false;
                bool DU5 = false;
                bool DU6 = false;

                // The configured dependency is needed only in the JZLima 200 branch, where its id
                // replaces "25".
                Dependencia m_Dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

                // With JZLima 0 or 100, every type is checked in dependency "25". With 200, the
                // DU1 to DU5 types use the configured dependency, while the temporary types stay
                // on "25". Any other JZLima value runs no lookup, leaving every flag false, so the
                // method returns true.
                if (JZLima == 0 || JZLima == 100)
                {
                    DU1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

                    DU2 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

                    DU3 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

                    DU4 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

                    DU6 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

                    Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

                    DU5 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                }

                if (JZLima == 200)
                {
                    DU1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), m_Dependencia.IdDependencia.Trim());

                    DU2 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), m_Dependencia.IdDependencia.Trim());

                    DU3 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), m_Dependencia.IdDependencia.Trim());

                    DU4 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), m_Dependencia.IdDependencia.Trim());

                    DU5 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), m_Dependencia.IdDependencia.Trim());

                    DU6 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

                    Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"],
                        ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                }

                // Because any false DU3 returns true at the next check, the number is refused only
                // when it already exists as ID_DOC_RESOLGERENC. For example, DU1 true with DU3
                // false returns true. The else-if chain below only picks which branch shows the
                // same message.
                if (DU1 == false && DU2 == false && DU3 == false && DU4 == false && DU5 == false && DU6 == false)
                { return true; }

                if (DU3 == false)
                { return true; }

                if (DU1 == true && DU2 == true && DU3 == true && DU4 == true && DU6 == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (DU1 == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (DU2 == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (DU3 == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (DU4 == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (DU6 == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (DU5 == true)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // Reached only with an empty or blank text box, where there is nothing to compare.
            return true;
        }
    }
}
