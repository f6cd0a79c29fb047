/*
 * Checks, when the save button is clicked, which dependency a new letter number belongs to, and
 * asks the remote service whether the number in ctlNroOficio already exists for three document
 * types in a given year. cmdGrabar_Click sets the shared field JZLima from four inputs (the
 * procedure's dependency, the configured and user dependencies, permissions and the FcJZ date),
 * then calls Validar and GrabarOficio. The ValidarNroOficio variants read JZLima to pick the
 * dependency they query: "25" for 0 or 1, and nombredependG.IdDependencia for 2. JZLima must
 * therefore be set before a variant runs; with any other value no lookup is made and the number
 * passes. The variants differ in the year they check, in whether a blank or unchanged number is
 * skipped, and in how checkNumNueva decides which document types count as duplicates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmOficio : System.Windows.Forms.Form
    {
        /// <summary>
        /// Guardar los Datos de Entrada
        /// </summary>
        private void cmdGrabar_Click(object sender, System.EventArgs e)
        {
            // The dependency is read from the workstation's configured dependency, not from the
            // procedure, so the same procedure can pass or fail depending on where it is saved.
            Dependencia dependenciaActual = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            // Example: a procedure registered at dependency "90" before FcJZ and saved on a
            // workstation configured as "25" sets JZLima to 1, so the number checks use dependency
            // "25" and the origin checks below are skipped.
            if (m_tramiteInm.IdDependencia.Trim() != "25" && dependenciaActual.IdDependencia.Trim() == "25" && m_tramiteInm.FechaHora < FcJZ) 
                JZLima = 1;
            // These overrides depend on the logged-in user's office, not the configured one.
            if (Globales.UsuarioActual.IdDependencia.Trim() == "25")
            {
                // Each of the three procedure dependencies needs its own permission; without it,
                // that case falls through to the origin checks below. This method only raises
                // JZLima to 1 or 2 and never sets it back to 0, so a value already held by the
                // form stays in force.
                if (m_tramiteInm.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true)) 
                { JZLima = 1; }
                if (m_tramiteInm.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
                { JZLima = 1; }
                if (m_tramiteInm.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
                { JZLima = 1; }
            }
            // The origin rules apply only when no earlier rule and no earlier value of JZLima has
            // granted access.
            if (JZLima == 0) 
            {
                // The first two characters of NumeroTramite, untrimmed, must equal the trimmed
                // PrefijoTramite of the configured dependency. A NumeroTramite shorter than two
                // characters makes Substring throw ArgumentOutOfRangeException.
                if (m_tramiteInm.NumeroTramite.Substring(0, 2) != dependenciaActual.PrefijoTramite.Trim())
                {
                    MessageBox.Show("Solamente se puede Grabar el Oficio en la Dependencia donde se realizó el trámite.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // A procedure from a dependency other than "25" dated before FcJZ is blocked here
                // unless it already qualified for JZLima 1 above.
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora < FcJZ)
                {
                    MessageBox.Show("No se puede Grabar.\nEl trámite fue registrado antes de la fecha de cambio\npara los nuevos trámites en las Jefaturas Zonales.\nVer el trámite en la sede Central de Lima.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // A procedure on or after FcJZ from a dependency other than "25" gets JZLima 2, so
                // the number checks query nombredependG's dependency; a procedure at "25" leaves
                // JZLima at 0, which the checks treat like 1.
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora >= FcJZ)
                    JZLima = 2;
            }

            // Validar runs only after the dependency rules pass. The preview button is enabled
            // only when GrabarOficio reports success, so a failed save leaves it unchanged.
            if (!Validar()) return;
            if (GrabarOficio())
            {
                cmdVistaPrevia.Enabled = true;
                cmdVistaPrevia.Focus();
            }
        }

        private void ctlEstado2_CheckedChanged(object sender, System.EventArgs e)
        {
            // The five letter fields are editable exactly when ctlEstado2 is checked and read-only
            // otherwise.
            if (!ctlEstado2.Checked)
            {
                ctlNroOficio.ReadOnly = true;
                mkdFechaEmision.ReadOnly = true;
                mkdFechaEnvio.ReadOnly = true;
                ctlDestinatario.ReadOnly = true;
                ctlAsunto.ReadOnly = true;
            }
            if (ctlEstado2.Checked)
            {
                ctlNroOficio.ReadOnly = false;
                mkdFechaEmision.ReadOnly = false;
                mkdFechaEnvio.ReadOnly = false;
                ctlDestinatario.ReadOnly = false;
                ctlAsunto.ReadOnly = false;
            }
        }

        private void GridBeneficiario_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
           
        }

        #region VALIDACIONES

        private void ctlNroOficio_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Returns false only when the number already exists for the third document type
        /// (ID_DOC_OFICIORREE_SM_SGIN) in the current server year. A match only in the other two
        /// types still returns true. It also queries a blank number, unlike ValidarNroOficio4.
        /// </summary>
        private bool ValidarNroOficio()
        {
            bool existe = false;
            bool existe1 = false;
            bool existeSM = false;
            if (JZLima == 0 || JZLima == 1) {
                // The year comes from the server's FechaActual, fetched again for each lookup, not
                // from the send date field. The three ParametroMaestro keys pick the document
                // types checked for the same number.
                existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                existeSM = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
            }
            // With JZLima outside 0, 1 and 2, all three flags stay false and the method returns
            // true without any lookup.
            if (JZLima == 2) {
                existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), nombredependG.IdDependencia.Trim());
                existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), nombredependG.IdDependencia.Trim());
                existeSM = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), nombredependG.IdDependencia.Trim());
            }
            // When existeSM is false the method returns true here or at the next check. Every
            // later branch is therefore reached only with existeSM true.
            if (!existe && !existe1 && !existeSM)
            {
                return true;
            }
            if (!existeSM)
            {
                return true;
            }
            else
            {
                // Because existeSM is true in this block, each path ends with the same duplicate
                // message and false. Example: existe false, existe1 false, existeSM true skips the
                // first three checks and fails at the last.
                if (existe)
                {
                    if (existe1)
                        if (existeSM)
                        { 
                            MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                }
                if (existe)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (existe1)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (existeSM)
                {
                    MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
            
        }

        /// <summary>
        /// Used when an existing letter is edited: a changed number is rejected if it already
        /// exists in the year of mkdFechaEnvio. checkNumNueva selects which document types count.
        /// The error message names the file number (expediente) that already holds the duplicate.
        /// </summary>
        private bool ValidarNroOficio2()
        {
            
            // The comparison is exact and untrimmed, so an unchanged number passes without any
            // lookup, while the same number with extra spaces is looked up again.
            if (ctlNroOficio.Text != m_documentoOld.NumeroDoc)
            {
          
                bool existe = false;
                bool existe1 = false;
                bool existeSM = false;
                string dep = "";
                if (JZLima == 0 || JZLima == 1) { 
                    // The year is parsed from the send date field. Convert.ToDateTime throws
                    // FormatException if the masked text is not a valid date.
                    existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(),Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(),Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    existeSM = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    // dep keeps the dependency that was queried, so the follow-up file-number
                    // lookup uses the same one; it stays empty if JZLima is outside 0 to 2.
                    dep = "25";
                }
                if (JZLima == 2) {
                    existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), nombredependG.IdDependencia.Trim());
                    existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), nombredependG.IdDependencia.Trim());
                    existeSM = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), nombredependG.IdDependencia.Trim());
                    dep = nombredependG.IdDependencia.Trim();
                }

                // With checkNumNueva checked, only a duplicate of the third document type blocks
                // the save. With it unchecked, only the DIN and base types do, checked in that
                // order.
                if (existeSM && checkNumNueva.Checked == true)
                {
                    string nExp = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep); //Valida si existe en el nº expediente
                    MessageBox.Show("Nro. de Oficio se encuentra Duplicado en el expediente " + nExp + ".\nIngresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }

                // Example: existe1 true, existeSM true and checkNumNueva unchecked fails here on
                // the DIN type, because the SM check above needed the box checked.
                if (existe1 && checkNumNueva.Checked == false)
                {
                    string nExp = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep); //Valida si existe en el nº expediente
                    MessageBox.Show("Nro. de Oficio se encuentra Duplicado en el expediente " + nExp+ ".\nIngresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }

                // The base type is checked last, so when the DIN and base types both match, the
                // message shows the DIN file number.
                if (existe && checkNumNueva.Checked == false)
                {
                    string nExp3 = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep);
                    MessageBox.Show("Nro. de Oficio se encuentra Duplicado en el expediente " + nExp3 + ".\nIngresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }
              }
            
            return true;
        }

        /// <summary>
        /// Like ValidarNroOficio2, but there is no comparison with the previous number and a blank
        /// number is still queried. A duplicate of the third document type blocks the save whether
        /// or not checkNumNueva is checked.
        /// </summary>
        private bool ValidarNroOficio3()
        {

            bool existe = false;
            bool existe1 = false;
            bool existeSM=false;
            string dep = "";

            if (JZLima == 0 || JZLima == 1)
            {
                existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                existeSM = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                dep = "25";
            }
            if (JZLima == 2)
            {
                existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), nombredependG.IdDependencia.Trim());
                existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), nombredependG.IdDependencia.Trim());
                existeSM = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), nombredependG.IdDependencia.Trim());
                dep = nombredependG.IdDependencia.Trim();
            }

            // The SM type is checked first and regardless of checkNumNueva, so it wins over the
            // DIN and base types when several match.
            if (existeSM)
            {
                string nExp = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep); //Valida si existe en el nº expediente
                MessageBox.Show("Nro. de Oficio se encuentra Duplicado en el expediente " + nExp + ".\nIngresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlNroOficio.Focus();
                return false;
            }

            // With checkNumNueva checked, DIN and base duplicates are allowed and only an SM
            // duplicate can fail the check.
            if (existe1 && checkNumNueva.Checked==false)
            {
                string nExp = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(),Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep); //Valida si existe en el nº expediente
                MessageBox.Show("Nro. de Oficio se encuentra Duplicado en el expediente " + nExp + ".\nIngresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlNroOficio.Focus();
                return false;
            }

            if (existe && checkNumNueva.Checked==false)
            {
                string nExp = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep);
                MessageBox.Show("Nro. de Oficio se encuentra Duplicado en el expediente " + nExp + ".\nIngresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlNroOficio.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same result rule as ValidarNroOficio (fails only on an SM duplicate in the current
        /// server year), but a blank or whitespace-only number passes without any remote lookup.
        /// </summary>
        private bool ValidarNroOficio4()
        {
            // The trimmed text is tested, so spaces alone count as blank and skip validation.
            if (ctlNroOficio.Text.Trim() != "")
            {

                bool existe = false;
                bool existe1 = false;
                bool existeSM = false;
                if (JZLima == 0 || JZLima == 1)
                {
                    existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                    existeSM = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                }
                if (JZLima == 2)
                {
                    existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), nombredependG.IdDependencia.Trim());
                    existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), nombredependG.IdDependencia.Trim());
                    existeSM = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), nombredependG.IdDependencia.Trim());
                }
                if (!existe && !existe1 && !existeSM)
                {
                    return true;
                }
                // As in ValidarNroOficio, a match only in the base or DIN type returns true; any
                // path past this point has existeSM true and fails with the generic duplicate
                // message.
                if (!existeSM)
                {
                    return true;
                }
                else
                {
                    if (existe)
                    {
                        if (existe1)
                            if (existeSM)
                            {
                                MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                    }
                    if (existe)
                    {
                        MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    if (existe1)
                    {
                        MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    if (existeSM)
                    {
                        MessageBox.Show("Nro de Oficio Duplicado. Ingresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same rules as ValidarNroOficio3 (year from mkdFechaEnvio, SM duplicates always blocking,
        /// DIN and base blocking only with checkNumNueva unchecked), but a blank number passes
        /// without lookup or date parsing.
        /// </summary>
        private bool ValidarNroOficio5()
        {

            // Because this test comes first, an empty number with an invalid send date returns
            // true instead of throwing in Convert.ToDateTime.
            if (ctlNroOficio.Text.Trim() != "")
            {
                bool existe = false;
                bool existe1 = false;
                bool existeSM = false;
                string dep = "";
                if (JZLima == 0 || JZLima == 1)
                {
                    existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    existeSM = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    dep = "25";
                }
                if (JZLima == 2)
                {
                    existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), nombredependG.IdDependencia.Trim());
                    existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), nombredependG.IdDependencia.Trim());
                    existeSM = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), nombredependG.IdDependencia.Trim());
                    dep = nombredependG.IdDependencia.Trim();
                }

                // The file-number lookup reuses dep, so it queries the same dependency as the
                // existence check.
                if (existeSM)
                {
                    string nExp = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep);
                    MessageBox.Show("Nro. de Oficio se encuentra Duplicado en el expediente " + nExp + ".\nIngresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }

                // Reached only when existeSM is false; checkNumNueva checked lets DIN and base
                // duplicates through.
                if (existe1 && checkNumNueva.Checked == false)
                {
                    string nExp = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep); //Valida si existe en el nº expediente
                    MessageBox.Show("Nro. de Oficio se encuentra Duplicado en el expediente " + nExp + ".\nIngresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }

                if (existe && checkNumNueva.Checked == false)
                {
                    string nExp = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_OFICIORREE"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), dep);
                    MessageBox.Show("Nro. de Oficio se encuentra Duplicado en el expediente " + nExp + ".\nIngresar Nro de Oficio Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ctlNroOficio.Focus();
                    return false;
                }

            }
            // Reached when the number is blank, when nothing matched, or when only DIN or base
            // duplicates exist with checkNumNueva checked.
            return true;
        }

        #endregion
    }
}
