/*
 * Loads and validates the resolution data for an immigration procedure (trámite) on this form.
 * CargarResolucion and CargarDocumentoReferencia each query the remote service for one document
 * type after another and keep the first match, in m_documentoOld and m_informe. The Load handler
 * uses those fields, the operator's permissions and the nIdEtapa value to decide which controls
 * are enabled. It may also trigger printing straight away. ValidarNroOficio rejects a resolution
 * number already used for the current year under any of seven resolution types. The Validating
 * handlers clear a bad date back to the empty mask and return focus to it, without cancelling the
 * event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

using Torbeto.Sim.Interfaz.Comun.Reportes;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.Sql;
using DV1Generator;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDirDesAba : Form
    {
        // ------------------------------------------------------------------
        //  Manejo del Documento.
        // ------------------------------------------------------------------

        // De acuerdo a Tipo de tramite...con su tipo de Documento Relacionado..
        private void CargarResolucion(string tramite)
        {
            // Tries seven resolution document types in a fixed order and stops at the first one
            // the procedure has, so earlier types win. For example, if the procedure has both an
            // ID_DOC_RESOLGERENC and an ID_DOC_RESOLTEMPO_PTP document, the ID_DOC_RESOLGERENC one
            // ends up in m_documentoOld. If none exists, the field stays null, which
            // ctlNroOficio_Validating treats as a new resolution.
            m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);

            if (m_documentoOld == null)
            { m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]); }

            if (m_documentoOld == null)
            { m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]); }

            // Carga Resolucion Gerencia de PTP / Carga Resoluion Temporal de PTP
            if (m_documentoOld == null)
            { m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]); }

            if (m_documentoOld == null)
            { m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]); }

            if (m_documentoOld == null)
            { m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]); }

            // Resolución Gerencia de Sub Desarrollo
            if (m_documentoOld == null)
            { m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]); }
        }

        // Documento Asignado...
        private void CargarDocumentoReferencia(string tramite)
        {
            // Same first-match search over three report types; the report found becomes the
            // resolution's reference document.
            m_informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);

            if (m_informe == null)
            { m_informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);  }

            // Informe de Sub-Gerencia GSIN...
            if (m_informe == null)
            { m_informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]); }

            if (m_informe != null)
            {
                // A null reference date shows the empty mask; otherwise the date is formatted with
                // the current culture's short date pattern.
                mkdFechaDocRef.Text = m_informe.FechaDocRef == null ? "__/__/____" : Convert.ToDateTime(m_informe.FechaDocRef).ToShortDateString();
                // Setting this text raises ctlIdDocumentoRef_TextChanged, so BuscarDocumento runs
                // with the loaded id.
                ctlIdDocumentoRef.Text = m_informe.IdDocRef;

                // For visa requests the description box is not filled from the document master;
                // every other type looks the id up in Globales.DocumentoMaestro.
                if (m_tramiteInm.IdTipoTramite != (int)TipoTramiteIMN.SOL_VISA)
                {
                    ctlDocumentoRef.Text = Globales.DocumentoMaestro[m_informe.IdDocRef].Descripcion.Trim();
                }

                ctlNroDocRef.Text = m_informe.NroDocRef;

                // Once a reference report was found, its data is locked against editing.
                groupBox1.Enabled = false;
                ctlNroOficio.Focus();
            }
            else
            {
                ctlNroOficio.Focus();
            }
        }

        /// <summary>
        /// Returns true when the typed number is free for the current server year across all seven
        /// resolution types. It shows the duplicate alert and returns false otherwise. Each of the
        /// seven lookups is a separate remote call, run in both branches.
        /// </summary>
        private bool ValidarNroOficio()
        {
            // Read on every call, although only the JZLima == 200 branch uses the dependency id.
            Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            bool existe = false;
            bool existe1 = false;
            bool existe2 = false;
            bool existeResolIN = false;
            bool existeResolucionGPTP = false;
            bool existeResolucionTemporalPTP = false;
            bool existeResolucionTemporalPTPG = false;

            // JZLima picks the dependency code sent with each lookup. For 0 or 100 it is the fixed
            // "25"; for 200 it is the configured dependency. Any other value runs no lookup, so
            // all flags stay false and the method returns true. The year comes from the server
            // date, not the local clock.
            if (JZLima == 0 || JZLima == (100)) // Caso Nro de Documento
            {
                // Validación por Documento Resolucion Migraciones, Verificar la existencia...
                existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

                existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                existe2 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                existeResolIN = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                existeResolucionTemporalPTP = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                existeResolucionTemporalPTPG = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                existeResolucionGPTP = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
            }
            else if (JZLima == 200)
            {
                // Validación por Documento Resolucion Migraciones, Verificar la existencia...
                existe = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependencia.IdDependencia.Trim());

                // Same seven checks as above, scoped to the dependency read from
                // Globales.DependenciaConfigurada.
                existe1 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependencia.IdDependencia.Trim());
                existe2 = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependencia.IdDependencia.Trim());
                existeResolIN = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependencia.IdDependencia.Trim());
                existeResolucionTemporalPTP = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependencia.IdDependencia.Trim());
                existeResolucionTemporalPTPG = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependencia.IdDependencia.Trim());
                existeResolucionGPTP = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependencia.IdDependencia.Trim());
            }

            // With no hit at all the number is accepted; every later path has at least one flag
            // set.
            if (!existe && !existe1 && !existe2 && !existeResolIN && !existeResolucionGPTP && !existeResolucionTemporalPTP && !existeResolucionTemporalPTPG) { return true; }

            // A hit under any of the seven resolution types blocks the number; only with none
            // found does the method return true here.
            if (!existe2 && !existe && !existe1 && !existeResolIN && !existeResolucionGPTP && !existeResolucionTemporalPTP && !existeResolucionTemporalPTPG)
            {
                return true;
            }
            else
            {
                // The innermost check only shows the duplicate warning when existe, existe1,
                // existe2 and existeResolIN are true and existeResolucionTemporalPTP is not.
                if (existe)
                {
                    if (existe1)
                    {
                        if (existe2)
                        {
                            if (existeResolIN && !existeResolucionTemporalPTP)
                            {
                                MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return false;
                            }
                        }
                    }
                }
            }

            // When any check found the number, it is rejected from here on, but only after the
            // nested case above has been skipped.
            if (existe)
            {
                // Each flag gives the same message and result, so whichever flag is checked first
                // decides nothing beyond returning false.
                MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            if (existe1)
            {
                MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            if (existe2)
            {
                MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            if (existeResolIN)
            {
                MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            if (existeResolucionTemporalPTP)
            {
                MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            if (existeResolucionTemporalPTPG)
            {
                MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            if (existeResolucionGPTP)
            {
                MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns each space-separated word into a capital first letter and a lowercase rest, adding
        /// one space after each word. Example: "JUAN  pEREZ" splits into "JUAN", "", "pEREZ" and
        /// becomes "Juan Perez " with a trailing space. Null returns "".
        /// </summary>
        private string FirstCharUpper(string palabra)
        {
            if (palabra == null)
            {
                return "";
            }

            string palabrafinal = palabra;
            string resultado = "";
            foreach (string items in palabrafinal.Split(' '))
            {
                // Consecutive spaces produce empty tokens; they are skipped, so repeated spaces
                // collapse to one.
                if (items != "")
                {
                    resultado = resultado + items.Substring(0, 1).ToUpper() + items.Substring(1).ToLower() + " ";
                }
            }
            return resultado;
        }

        /// <summary>
        /// Maps the month to its lowercase Spanish name, e.g. a date in March gives "marzo".
        /// DateTime.Month is always 1 to 12, so one of the cases always returns.
        /// </summary>
        private string RetornaMesText(DateTime fecha)
        {
            int m = fecha.Month;
            switch (m)
            {
                case 1:
                    return "enero";
                case 2:
                    return "febrero";
                case 3:
                    return "marzo";
                case 4:
                    return "abril";
                case 5:
                    return "mayo";
                case 6:
                    return "junio";
                case 7:
                    return "julio";
                case 8:
                    return "agosto";
                case 9:
                    return "septiembre";
                case 10:
                    return "octubre";
                case 11:
                    return "noviembre";
                case 12:
                    return "diciembre";
            }
            return "diciembre";
        }

        /// <summary>
        /// Returns the day of the month as two digits for 1 to 9 and as-is otherwise. Example: the
        /// 5th gives "05" and the 23rd gives "23".
        /// </summary>
        private string RetornaDia(DateTime? fecha)
        {
            string res = "";
            // Convert.ToDateTime on a null value yields DateTime.MinValue, whose day is 1, so a
            // null date gives "01".
            int dia = Convert.ToDateTime(fecha).Day;
            switch (dia)
            {
                case 1:
                    res = "01";
                    break;
                case 2:
                    res += "02";
                    break;
                case 3:
                    res = "03";
                    break;
                case 4:
                    res = "04";
                    break;
                case 5:
                    res = "05";
                    break;
                case 6:
                    res = "06";
                    break;
                case 7:
                    res = "07";
                    break;
                case 8:
                    res = "08";
                    break;
                case 9:
                    res = "09";
                    break;
                default:
                    res = Convert.ToDateTime(fecha).Day.ToString();
                    break;
            }
            return res;
        }

        private void FrmResolucionDir_Load(object sender, EventArgs e)
        {
            try
            {
                // The label depends on whether the procedure already has a temporary PTP
                // resolution: without one it reads "Fecha R.JZ. :", with one "Fecha R. :".
                t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                LblResolucion.Text = (t_DocumentoResolucion == null) ? "Fecha R.JZ. :" : "Fecha R. :";

                // For procedures of dependency "25" the label without a temporary PTP resolution
                // is "Fecha R.G. :" instead.
                if (m_tramiteInm.IdDependencia.Trim() == "25"){ LblResolucion.Text = (t_DocumentoResolucion == null) ? "Fecha R.G. :" : "Fecha R. :"; }

                x_ListaPermiso = Globales.ServicioRemoto.BuscarOperadorPorCodigo(Globales.UsuarioActual.IdOperador);
                LlenarMaestros();

                // Only one branch can match, because each tests a different procedure type. When
                // that type's permission holds, the resolution number and date become editable and
                // RegRG is set to true. Types or operators that match no branch leave these
                // controls as they were.
                if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_RESOLUCION_CCM", false, true))
                {
                    ctlNroOficio.Enabled = true;
                    mkdFechaEnvio.Enabled = true;
                    RegRG = true;
                }
                else if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.SOL_VISA && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_RESOLUCION_SOL", false, true))
                {
                    ctlNroOficio.Enabled = true;
                    mkdFechaEnvio.Enabled = true;
                    RegRG = true;
                }
                else if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.CAMCLAVISA && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_RESOLUCION_CCV", false, true))
                {
                    ctlNroOficio.Enabled = true;
                    mkdFechaEnvio.Enabled = true;
                    RegRG = true;
                }
                else if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_RESOLUCION_PTPV", false, true))
                {
                    ctlNroOficio.Enabled = true;
                    mkdFechaEnvio.Enabled = true;
                    RegRG = true;
                }
                else if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_EHP && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_RESOLUCION_PTPEHP", false, true))
                {
                    ctlNroOficio.Enabled = true;
                    mkdFechaEnvio.Enabled = true;
                    RegRG = true;
                }                        

                // If m_documentoOld already holds a resolution, its reference id is shown;
                // CargarDocumentoReferencia below overwrites this text when it finds a report.
                if (m_documentoOld != null)
                {
                    ctlIdDocumentoRef.Text = m_documentoOld.IdDocRef;
                }

                Oper.Text = Globales.UsuarioActual.Siglas;

                CargarDocumentoReferencia(m_tramiteInm.NumeroTramite);

                if (m_tramiteInm == null) { ctlNroTramite.Enabled = true; }

                Validar2();

                label3.Focus();

                // In stage "E" deletion is turned off and printing on. Deletion comes back only
                // for a quality-change procedure under three conditions: the requested quality id
                // is "317", the dependency flag read for "DEP_OMITE_GERENCIA_" is "1", and the
                // previous quality id is "286" or "287".
                if (nIdEtapa == "E")
                {
                    ctlElimInf.Enabled = false;
                    cmdImprimir.Enabled = true;

                    if (m_cambioCalidad != null)
                    {

                        Dependencia tDependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                        string tValidaEnrolamiento = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(tDependencia.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");
                        string tCalAnterior = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdCalidad.ToString();
                        string tCalSolicitada = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdCalidad.ToString();

                        if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                        {
                            if (tCalSolicitada == "317" && tValidaEnrolamiento == "1")
                            {
                                if (tCalAnterior == "286" || tCalAnterior == "287") { ctlElimInf.Enabled = true; }
                            }
                        }
                    }
                }

                // Stage "D" allows both deleting and printing.
                if (nIdEtapa == "D")
                {
                    ctlElimInf.Enabled = true;
                    cmdImprimir.Enabled = true;
                }

                // Stage "V" makes the form read-only and turns the print button into a "VER"
                // button.
                if (nIdEtapa == "V")
                {
                    grbDatosGenerales.Enabled = false;
                    groupBox1.Enabled = false;
                    grupoIniciales.Enabled = false;
                    ctlObservaciones.Enabled = false;
                    cmdGrabar.Enabled = false;
                    cmdImprimir.Text = "  VER";
                    cmdImprimir.TextAlign = ContentAlignment.MiddleCenter;

                    cmdImprimir.Enabled = true;
                }

                // For group visas, the organization name is shown in the group box.
                if (m_visa != null && m_visa.Grupal)
                {
                    grBGrupoArt.Visible = true;
                    txtGrupoArt.Text = "";
                    m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramiteInm.IdOrganizacion));

                    if (m_organizacion == null)
                    {
                        // Returning here skips everything after it in Load: the prórroga settings,
                        // reading FcJZ, automatic printing and habilitarSustento.
                        MessageBox.Show("Primero ingrese el nombre del Grupo u otros; con el botón 'Entidad'", "Verifique..", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    txtGrupoArt.Text = m_organizacion.Nombre;
                }

                #region Prorroga Permanencia
                if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES)
                {
                    // This condition holds whether or not m_prorrogaResid is null, so for every
                    // PRO_RES procedure these controls are disabled and printing is hidden.
                    if (m_prorrogaResid != null || m_prorrogaResid == null)
                    {
                        groupBox1.Enabled = false;
                        grupoIniciales.Enabled = false;
                        grBGrupoArt.Visible = false;
                        cmdImprimir.Visible = false;
                    }
                }
                #endregion

                // Any loaded residence extension also hides printing, whatever the procedure type.
                if (m_prorrogaResid != null) { cmdImprimir.Visible = false; }

                Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_tramiteInm.NumeroTramite, 2);
                // FcJZ is parsed from the FECH_CAMB_JZ1 parameter; text that Convert.ToDateTime
                // cannot parse throws and ends Load in the catch below.
                FcJZ = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_CAMB_JZ1"));

                // When nIdVisualizar is "5", printing runs as soon as the form loads, as if the
                // button had been clicked.
                if (nIdVisualizar == "5")
                {
                    EventArgs eventArgs = new EventArgs();
                    cmdImprimir_Click(cmdImprimir, eventArgs);
                }

                // Habilitar Sustento...
                habilitarSustento();
            }
            catch (Exception ex)
            {
                // Any failure during load, including remote calls and master lookups, is handed to
                // SimException.LanzarError.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Checks the emission date and resets it to the empty mask on failure. e.Cancel is never
        /// set, so only the Focus call pulls the user back.
        /// </summary>
        private void mkdFechaEmision_Validating(object sender, CancelEventArgs e)
        {
            DateTime datevalue;
            DateTime fechaser = Globales.ServicioRemoto.FechaActual();
            DateTime fechaactual = fechaser.Date;

            if (DateTime.TryParse(mkdFechaEmision.Text, out datevalue))
            {
                // This first check compares against the local machine's date; the next one uses
                // the server's date. The date must therefore be no later than either to pass.
                DateTime testDate = DateTime.Parse(mkdFechaEmision.Text);
                // El año no puede ser menor a 1900
                if (testDate.Year < 1900 || DateTime.Parse(mkdFechaEmision.Text).Date > DateTime.Today)
                {
                    MessageBox.Show("Fecha de emisióm inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mkdFechaEmision.Text = "__/__/____";
                    mkdFechaEmision.Focus();
                    return;
                }
                else
                {
                    if (datevalue > fechaactual)
                    {
                        MessageBox.Show("La fecha de emisión no puede ser mayor a la actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mkdFechaEmision.Text = "__/__/____";
                        mkdFechaEmision.Focus();
                        return;
                    }
                }
            }
            else
            {
                // Unparseable text, including the unfilled mask, is reported and reset.
                MessageBox.Show("La fecha ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                mkdFechaEmision.Text = "__/__/____";
                mkdFechaEmision.Focus();
            }
        }

        /// <summary>
        /// Checks the resolution date against the emission date and the server's current date.
        /// </summary>
        private void mkdFechaEnvio_Validating(object sender, CancelEventArgs e)
        {
            DateTime datevalue;
            DateTime fechaser = Globales.ServicioRemoto.FechaActual();
            DateTime fechaactual = fechaser.Date;

            // Text that does not parse as a date gets no message and is left as typed.
            if (DateTime.TryParse(mkdFechaEnvio.Text, out datevalue))
            {
                DateTime testDate = DateTime.Parse(mkdFechaEnvio.Text);
                DateTime fechaEmision;

                // The comparison with the emission date only runs when that field holds a valid
                // date; the empty mask skips it.
                if (DateTime.TryParse(mkdFechaEmision.Text, out fechaEmision) && testDate.Date < fechaEmision.Date)
                {
                    MessageBox.Show("La Fecha de Resolución no puede ser menor que la fecha de Emisión", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();
                    return;
                }
                else
                {
                    // Reached when the emission date is empty or not later than this date.
                    // Example: an emission date of 10/03 and a resolution date of 09/03 is
                    // rejected above and never gets here.
                    if (DateTime.Parse(mkdFechaEnvio.Text).Date > fechaactual)
                    {
                        MessageBox.Show("La Fecha de Resolución No puede ser Mayor a la Fecha Actual.", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mkdFechaEnvio.Text = "__/__/____";
                        mkdFechaEnvio.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Checks the reference document's date against the local machine's date.
        /// </summary>
        private void mkdFechaDocRef_Validating(object sender, CancelEventArgs e)
        {
            DateTime datevalue;
            DateTime fechaser = Globales.ServicioRemoto.FechaActual();
            DateTime fechaactual = fechaser.Date;

            if (DateTime.TryParse(mkdFechaDocRef.Text, out datevalue))
            {
                if (DateTime.Parse(mkdFechaDocRef.Text).Date > DateTime.Today)
                {
                    MessageBox.Show("La Fecha del documento de referencia no puede ser mayor a la fecha actual.", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mkdFechaDocRef.Text = "__/__/____";
                    mkdFechaDocRef.Focus();
                    return;
                }

            }
            else
            {
                // The exact text "  /  /" is let through without a message; any other unparseable
                // text is reported and reset to the mask.
                if (mkdFechaDocRef.Text != "  /  /")
                {

                    MessageBox.Show("La fecha ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mkdFechaDocRef.Text = "__/__/____";
                    mkdFechaDocRef.Focus();
                }
            }
        }

        /// <summary>
        /// F12 in the reference id box opens the document search.
        /// </summary>
        private void ctlIdDocumentoRef_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.F12))
            {
                cmdBuscarDoc_Click(cmdBuscarDoc, new EventArgs());
            }
        }

        /// <summary>
        /// Runs an exact-match lookup on every text change, including changes made from code during
        /// load.
        /// </summary>
        private void ctlIdDocumentoRef_TextChanged(object sender, EventArgs e)
        {
            BuscarDocumento(ctlIdDocumentoRef.Text, TipoComparacion.Igual);
        }

        /// <summary>
        /// When leaving the box, an id with no exact match is cleared; clearing raises TextChanged
        /// again with an empty id.
        /// </summary>
        private void ctlIdDocumentoRef_Validating(object sender, CancelEventArgs e)
        {
            if (!BuscarDocumento(ctlIdDocumentoRef.Text, TipoComparacion.Igual))
            {
                ctlIdDocumentoRef.Text = "";
            }
        }

        /// <summary>
        /// The duplicate check runs only for a non-empty number on a new resolution; when editing
        /// an existing one (m_documentoOld set) the number is not rechecked. On a duplicate, focus
        /// returns here but validation is not cancelled.
        /// </summary>
        private void ctlNroOficio_Validating(object sender, CancelEventArgs e)
        {
            if (ctlNroOficio.Text != "")
            {
                if (m_documentoOld == null)//si lo nuevo no es editar
                {
                    if (!ValidarNroOficio())
                    {
                        this.ctlNroOficio.Focus();
                    }
                }
            }
        }

        private void ctlNroTramite_Validating(object sender, CancelEventArgs e)
        {
            if (ctlNroTramite.Text != "")
            {
                // Replaces the form's procedure with the one typed; the label shows custom text
                // for the two PTP types and the service's type description for all others.
                m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text, false);

                if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN) {
                    this.lblDesTramite.Text = "PTP - VENEZOLANOS";
                }
                else if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_EHP) {
                    this.lblDesTramite.Text = "PTP - EXTRANJERO CON HIJO PERUANO";
                }
                else {
                    this.lblDesTramite.Text = m_tramiteInm.DescTipoTramite;
                }
            }
        }

        private void ctlAsunto_Validating(object sender, CancelEventArgs e)
        {
        }

    }
}
