/*
 * Checks whether the resolution number typed in ctlNroOficio is already registered for the same
 * year, and if it is, blocks the entry and tells the user which case file holds it.
 * ValidarNroOficio5 first asks the remote service about seven document types, each identified by a
 * key in Globales.ParametroMaestro. The form value JZLima chooses which dependency code those
 * queries use. All seven answers are collected before any is inspected, and they are then examined
 * in a fixed order. The first positive answer triggers a second remote lookup for the case file,
 * an error box and a return of false; otherwise the method returns true.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDirDesAba : Form
    {
        //Funcion que permite validar el numero de oficio ingresado para que no exista en otra resolucion y otro expediente
        private bool ValidarNroOficio5()
        {
            // A blank or whitespace-only number skips every remote check and falls through to
            // return true, so an empty field never counts as duplicated.
            if (ctlNroOficio.Text.Trim() != "")
            {
                // Read before branching on JZLima, at the cost of one remote call per non-blank
                // validation; only the 200 branch uses its IdDependencia.
                Dependencia objDependen = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                bool duplicadoResDir = false;
                bool duplicadoResIn = false;
                bool duplicadoResGer = false;
                bool duplicadoResPTP = false;
                // Every flag starts false, so a JZLima value other than 0, 100 or 200 leaves them
                // all false and the method returns true without checking for duplicates.
                bool duplicadoSubGer = false, duplicadoTemPriv = false, duplicadoTemPrivGen = false;
                // Stores the dependency code the chosen branch queried with, so that the case-file
                // lookups further down search the same dependency. It stays empty only when no
                // branch runs, and then no lookup happens.
                string idDependencia = "";

                // For 0 or 100, every check is scoped to the literal code "25". Each check passes
                // the trimmed number and the year of the date parsed from mkdFechaEnvio, except
                // the general PTP temporary check, which uses the year of the server date from
                // FechaActual. Convert.ToDateTime throws a FormatException if the text is not a
                // valid date, and that exception leaves this method.
                if (JZLima == 0 || JZLima == 100)
                {
                    duplicadoResDir = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    duplicadoResIn = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    duplicadoResGer = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    duplicadoResPTP = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");

                    //Controles que validan el ingreso de la Resolucion de Autorizacion Temporeal PTP
                    duplicadoTemPriv = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");

                    //Controles que validan el ingreso de la Resolucion de Autorizacion Temporeal PTP General
                    duplicadoTemPrivGen = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

                    duplicadoSubGer = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");
                    // Set after the queries so that the lookups below reuse "25".
                    idDependencia = "25";
                }
                // For 200, the direct, internal direct, management, management PTP and
                // sub-management checks use the trimmed IdDependencia of the configured
                // dependency. Both temporary-authorization checks still use "25", and the general
                // one again uses the server year.
                if (JZLima == 200)
                {
                    duplicadoResDir = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), objDependen.IdDependencia.Trim());
                    duplicadoResIn = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), objDependen.IdDependencia.Trim());
                    duplicadoResGer = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), objDependen.IdDependencia.Trim());
                    duplicadoResPTP = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), objDependen.IdDependencia.Trim());

                    //Controles que validan el ingreso de la Resolucion de Autorizacion Temporeal PTP
                    duplicadoTemPriv = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), "25");

                    //Controles que validan el ingreso de la Resolucion de Autorizacion Temporeal PTP General
                    duplicadoTemPrivGen = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

                    duplicadoSubGer = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), objDependen.IdDependencia.Trim());
                    // For example, a configured IdDependencia of " 12 " becomes "12" here, which
                    // matches the value the queries above used.
                    idDependencia = objDependen.IdDependencia.Trim();
                }

                // The seven blocks below run in this order, so when several types already hold the
                // number, only the first match is reported, starting with the direct resolution.
                string ResDirDuplicado;
                if (duplicadoResDir == true)
                {
                    // A second remote call returns the case file that already holds this number.
                    // It uses the same document type, number, mkdFechaEnvio year and
                    // idDependencia, and the returned string is placed in the message as it is.
                    ResDirDuplicado = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), idDependencia);
                    // The message box is modal, so execution waits here until the user dismisses
                    // it.
                    MessageBox.Show("Nro. de Resoluci\u00f3n se encuentra Duplicado en el expediente " + ResDirDuplicado + "." + "\nIngresar Nro de Resoluci\u00f3n Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Focus goes back to the number field so the user can correct it at once, and
                    // false tells the caller to stop.
                    ctlNroOficio.Focus();
                    return false;
                }
                string ResInDuplicado;
                // The same pattern follows for internal direct resolutions: look up the case file,
                // warn, refocus and reject.
                if (duplicadoResIn == true)
                {
                    ResInDuplicado = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), idDependencia);
                    MessageBox.Show("Nro. de Resoluci\u00f3n se encuentra Duplicado en el expediente " + ResInDuplicado + "." + "\nIngresar Nro de Resoluci\u00f3n Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlNroOficio.Focus();
                    return false;
                }
                string ResGerDuplicado;
                // The same pattern follows for management resolutions.
                if (duplicadoResGer == true)
                {
                    ResGerDuplicado = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), idDependencia);
                    MessageBox.Show("Nro. de Resoluci\u00f3n se encuentra Duplicado en el expediente " + ResGerDuplicado + "." + "\nIngresar Nro de Resoluci\u00f3n Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlNroOficio.Focus();
                    return false;
                }
                string ResPTPDuplicado;
                // The same pattern follows for management PTP resolutions.
                if (duplicadoResPTP == true)
                {
                    ResPTPDuplicado = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), idDependencia);
                    MessageBox.Show("Nro. de Resoluci\u00f3n se encuentra Duplicado en el expediente " + ResPTPDuplicado + "." + "\nIngresar Nro de Resoluci\u00f3n Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlNroOficio.Focus();
                    return false;
                }
                string ResTemPrivDuplicado;
                // The same pattern follows for PTP temporary-authorization resolutions. The lookup
                // below uses idDependencia, which is whatever code the selected branch stored.
                if (duplicadoTemPriv == true)
                {
                    ResTemPrivDuplicado = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), idDependencia);
                    MessageBox.Show("Nro. de Resoluci\u00f3n se encuentra Duplicado en el expediente " + ResTemPrivDuplicado + "." + "\nIngresar Nro de Resoluci\u00f3n Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlNroOficio.Focus();
                    return false;
                }
                string ResTemPrivGenDuplicado;
                // The same pattern follows for general PTP temporary-authorization resolutions.
                // The lookup below takes its year from mkdFechaEnvio.
                if (duplicadoTemPrivGen == true)
                {
                    ResTemPrivGenDuplicado = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), idDependencia);
                    MessageBox.Show("Nro. de Resoluci\u00f3n se encuentra Duplicado en el expediente " + ResTemPrivGenDuplicado + "." + "\nIngresar Nro de Resoluci\u00f3n Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlNroOficio.Focus();
                    return false;
                }
                string ResSubGerDuplicado;
                // The sub-management check comes last, so it is reported only when none of the
                // other six types matched.
                if (duplicadoSubGer == true)
                {
                    ResSubGerDuplicado = Globales.ServicioRemoto.DocumentoOficialExpedienteExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Convert.ToDateTime(mkdFechaEnvio.Text).Year.ToString(), idDependencia);
                    MessageBox.Show("Nro. de Resoluci\u00f3n se encuentra Duplicado en el expediente " + ResSubGerDuplicado + "." + "\nIngresar Nro de Resoluci\u00f3n Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlNroOficio.Focus();
                    return false;
                }
            }

            // Reached when the number is blank, when JZLima selected neither branch, or when all
            // seven checks came back false.
            return true;
        }
    }
}
