/*
 * Rejects a resolution number typed on the form when the remote service already holds it, for the
 * send date's year, under any of seven official-document types. The method first runs all seven
 * existence queries under a dependency code chosen from JZLima. It then walks the results in a
 * fixed order. On the first hit it asks the service for the matching expedient, shows it in an
 * alert, moves focus back to the number box and returns false. A blank number, or a JZLima other
 * than 0, 100 or 200, returns true.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using TextBox = Torbeto.Sim.Interfaz.Comun.Texto;

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmResolucionDir : Form
	{
        /// <summary>
        /// Returns true when the number may be used and false after a duplicate alert. When the
        /// field has text, each call makes seven remote existence queries, plus one more lookup
        /// when a duplicate is found.
        /// </summary>
        private bool ValidarNroOficio5()
        {
            // Whitespace-only input counts as empty, so no remote check runs and the method
            // returns true.
            if (ctlNroOficio.Text.Trim() != "")
            {
                // Fetched before branching; only the 200 branch reads its trimmed IdDependencia as
                // the dependency code.
                Torbeto.Sim.Entidad.Dependencia Dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

                // One flag per document type. All start false, so a JZLima value matching neither
                // branch leaves every flag false and the number passes.
                bool esta = false;
                bool esta1 = false;
                bool esta2 = false;
                bool esta3 = false;
                bool esta4 = false;
                bool esta5 = false;
                bool esta6 = false;

                // Dependency code handed to the expedient lookups below, so the alert reports an
                // expedient from the dependency the chosen branch queried.
                string dep = "";

                // For 0 and 100 every type is checked under the fixed code "25". The year comes
                // from parsing mkdFechaEnvio, and Convert.ToDateTime throws FormatException if the
                // masked text is not a valid date.
                if (JZLima == 0 || JZLima == 100)
                {
                    esta = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    esta1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    esta2 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    esta3 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    esta5 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    // Unlike the other six, this type is checked against the year of the server's
                    // current date rather than the send date. A send date in an earlier year
                    // therefore still matches numbers issued in the server's current year.
                    esta6 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    esta4 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    dep = "25";

                }
                // For 200 the configured dependency's trimmed IdDependencia replaces "25" for five
                // types, while the two temporary-resolution types stay under "25".
                if (JZLima == 200)
                {
                    esta = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), Dependencia.IdDependencia.Trim());
                    esta1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), Dependencia.IdDependencia.Trim());
                    esta2 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), Dependencia.IdDependencia.Trim());
                    esta3 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), Dependencia.IdDependencia.Trim());
                    esta5 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    esta6 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    esta4 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), Dependencia.IdDependencia.Trim());
                    // Stored trimmed so the expedient lookups use the same code as the existence
                    // checks in this branch.
                    dep = Dependencia.IdDependencia.Trim();
                }

                // Results are reported in the order esta, esta1, esta2, esta3, esta5, esta6,
                // esta4, and only the first true flag produces an alert. For example, if both
                // esta2 and esta4 are true, only the RESOLGERENC expedient is shown.
                if (esta)
                {
                    // Looked up with the same type, number, year and dependency code as the
                    // existence check for this type, so it names the record that caused the
                    // duplicate.
                    string expediente = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep);
                    // The OK-only box blocks until dismissed. Focus then returns to the number
                    // field so the user can correct it before trying again.
                    MessageBox.Show("Nro. de Resolución se encuentra Duplicado en el expediente " + expediente + ".\nIngresar Nro de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }
                if (esta1)
                {
                    string expediente = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep);
                    MessageBox.Show("Nro. de Resolución se encuentra Duplicado en el expediente " + expediente + ".\nIngresar Nro de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }
                if (esta2)
                {
                    string expediente = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep);
                    MessageBox.Show("Nro. de Resolución se encuentra Duplicado en el expediente " + expediente + ".\nIngresar Nro de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }
                if (esta3)
                {
                    string expediente = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep);
                    MessageBox.Show("Nro. de Resolución se encuentra Duplicado en el expediente " + expediente + ".\nIngresar Nro de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }
                if (esta5)
                {
                    string expediente = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep);
                    MessageBox.Show("Nro. de Resolución se encuentra Duplicado en el expediente " + expediente + ".\nIngresar Nro de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }
                if (esta6)
                {
                    string expediente = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep);
                    MessageBox.Show("Nro. de Resolución se encuentra Duplicado en el expediente " + expediente + ".\nIngresar Nro de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }

                // Checked last, so a number duplicated under this type and any earlier one reports
                // the earlier type's expedient.
                if (esta4)
                {
                    string expediente = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep);
                    MessageBox.Show("Nro. de Resolución se encuentra Duplicado en el expediente " + expediente + ".\nIngresar Nro de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }
            }
            // Reached for a blank number or when no flag is set, including when JZLima matched
            // neither branch.
            return true;
        }
        
	}
}
