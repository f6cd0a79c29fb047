/*
 * Supports a form for registering an official resolution on a migration procedure. On load, it
 * looks up earlier resolution and reference documents, unlocks the number and date fields when the
 * user holds the permission for the procedure type, and shapes the controls by stage. It also
 * validates the resolution number and the emission and resolution dates, and it formats day and
 * month text. The load handler is the entry point: it sets labels and permissions, calls
 * CargarDocumentoReferencia to fill the reference block, and then applies the stage rules. The
 * remote service and the shared parameter table feed every lookup, and the results go into
 * instance fields that later handlers read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Drawing.Imaging;
using Torbeto.Sim.Interfaz.Inm;
using CrystalDecisions.ReportSource;
using System.Windows.Forms.VisualStyles;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDir : Form
    {

        /// <summary>
        /// Finds the existing resolution for the procedure by trying several document types in a
        /// fixed order and keeping the first match. Each lookup runs only while m_documentoOld is
        /// still null, so reordering the blocks changes which document wins when a procedure has
        /// more than one. If nothing matches, m_documentoOld stays null.
        /// </summary>
        private void CargarResolucion(string tramite)
        {
            m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
            }
            if (m_documentoOld == null)
            {

                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);

            }
            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);

            }
            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);

            }
            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);

            }
            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);

            }
            // Only types 113 and 126 fall back to the notification-certificate document. This
            // lookup uses the number typed in ctlNroTramite, not the tramite argument.
            if (m_tramiteInm.IdTipoTramite == 113 && m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
            }
            if (m_tramiteInm.IdTipoTramite == 126 && m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
            }

        }
        /// <summary>
        /// Loads the report that the resolution refers to, trying three report types in order. It
        /// copies the report's reference data into the reference fields and then locks that group
        /// so the user cannot edit the copied values.
        /// </summary>
        private void CargarDocumentoReferencia(string tramite)
        {
            m_informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);

            if (m_informe == null)
            {
                m_informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
            }


            if (m_informe == null)
            {
                m_informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
            }



            // When no report is found, the reference fields keep whatever they held and stay
            // editable; in both paths focus moves to the number field.
            if (m_informe != null)
            {
                // A missing reference date is shown as the empty mask text, so the masked box
                // reads as blank instead of showing a default date.
                mkdFechaDocRef.Text = (m_informe.FechaDocRef == null) ? "__/__/____" : Convert.ToDateTime(m_informe.FechaDocRef).ToShortDateString();
                ctlIdDocumentoRef.Text = m_informe.IdDocRef;

                // For procedure type 55, the reference description is not looked up in
                // DocumentoMaestro, so that text box keeps its previous text.
                if (m_tramiteInm.IdTipoTramite != 55)
                {
                    ctlDocumentoRef.Text = Globales.DocumentoMaestro[m_informe.IdDocRef].Descripcion.Trim();
                }
                ctlNroDocRef.Text = m_informe.NroDocRef;

                // groupBox1 is disabled only when report data was copied in, which keeps the
                // imported reference from being edited by hand.
                groupBox1.Enabled = false;
                ctlNroOficio.Focus();
            }
            else
                ctlNroOficio.Focus();
        }


        /// <summary>
        /// Returns true when the typed resolution number is free for the current server year across
        /// seven resolution document types. Otherwise it shows a duplicate warning and returns
        /// false. The year comes from the server clock, not the local one, so numbering follows the
        /// server's year boundary.
        /// </summary>
        private bool ValidarNroOficio()
        {
            Dependencia dependenciaActual = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            bool docResolDirE = false;
            bool docResolDirDIN = false;
            bool docResolGer = false;
            bool docResolGerPTPC = false;
            bool docResolTempoPTPC = false;
            bool docResolTempoPTPCGENERAL = false;
            bool docResolSubGerenc = false;

            // For JZLima 0 or 100, the check is made against dependency "25". For 200, it uses the
            // dependency configured on this workstation. For any other value no check runs, every
            // flag stays false, and the method returns true.
            if (JZLima == 0 || JZLima == 100)
            {
                docResolDirE = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                docResolDirDIN = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                docResolGer = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                docResolGerPTPC = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                docResolTempoPTPC = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");
                docResolTempoPTPCGENERAL = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

                docResolSubGerenc = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), "25");

            }
            else
                if (JZLima == 200)
                {
                    docResolDirE = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                    docResolDirDIN = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                    docResolGer = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                    docResolGerPTPC = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                    docResolTempoPTPC = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                    docResolTempoPTPCGENERAL = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                    docResolSubGerenc = Globales.ServicioRemoto.DocumentoOficialExisteAnio(Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"], ctlNroOficio.Text.Trim(), Globales.ServicioRemoto.FechaActual().Year.ToString(), dependenciaActual.IdDependencia.Trim());
                }
            // Taken together, the branches below mean that if any one of the seven flags is true,
            // the same duplicate message is shown and false is returned. For example, if only
            // docResolTempoPTPC is true, the !docResolGer branch catches it first.
            if (!docResolDirE && !docResolDirDIN && !docResolGer && !docResolGerPTPC && !docResolSubGerenc && !docResolTempoPTPC && !docResolTempoPTPCGENERAL)
            {
                return true;
            }
            else
                if (!docResolGer)
                {
                    MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                else
                    if (docResolDirE == true && docResolDirDIN == true && docResolGer == true && docResolGerPTPC == true && !docResolTempoPTPC == true)
                    {
                        MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    else
                        if (docResolDirE == true)
                        {
                            MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        else
                            if (docResolDirDIN == true)
                            {
                                MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            else
                                if (docResolGer == true)
                                {

                                    MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                                else
                                    if (docResolGerPTPC == true)
                                    {

                                        MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return false;
                                    }
                                    else
                                        if (docResolTempoPTPC == true)
                                        {
                                           MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            return false;
                                        }
                                        else
                                            if (docResolTempoPTPCGENERAL == true)
                                            {
                                                MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                return false;
                                            }
                                            else
                                                if (docResolSubGerenc == true)
                                                {

                                                    MessageBox.Show("Nro. de Resolución Duplicado. Ingresar Nro. de Resolución Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    return false;
                                                }

            return true;
        }

        /// <summary>
        /// Capitalizes the first letter of each space-separated word and lowercases the rest. Empty
        /// tokens from repeated spaces are skipped, and each word keeps a trailing space. For
        /// example, "juan  PEREZ" becomes "Juan Perez " with a space at the end. A null input gives
        /// an empty string.
        /// </summary>
        private string FirstCharUpper(string palabra)
        {
            if (palabra == null)
                return "";
            string palabras=palabra;
            string palabraFormada="";
            string[] arreglo;
            arreglo = palabras.Split(' ');
            foreach(string pal in arreglo)
            {
            
                if (pal != "")
                {
                    // Substring(1) on a one-letter word returns an empty string, so "a" becomes "A
                    // " without error.
                    palabraFormada += (pal.Substring(0, 1).ToUpper() + pal.Substring(1).ToLower() + " ");

                }
            }
            return palabraFormada;

        }

        /// <summary>
        /// Returns the Spanish lowercase month name for the date. December is handled by the
        /// default branch, which is reached only for month 12 because DateTime.Month is always 1 to
        /// 12.
        /// </summary>
        private string RetornaMesText(DateTime fecha)
        {
            int Mes=fecha.Month;
            switch(Mes)
            {
                case 1:
                    {
                        return "enero";
                        
                    }
                case 2:
                    {
                        return "febrero";
                       
                    }
                case 3:
                    {
                        return  "marzo";
                       
                    }
                case 4:
                    {
                        return "abril";
                        
                    }
                case 5:
                    {
                        return "mayo";
                        
                    }
                case 6:
                    {
                        return "junio";
                        
                    }
                case 7:
                    {
                        return "julio";
                        
                    }
                case 8:
                    {
                        return "agosto";
                        
                    }
                case 9:
                    {
                        return "septiembre";
                        
                    }
                case 10:
                    {
                        return "octubre";
                       
                    }
                case 11:
                    {
                        return "noviembre";
                        
                    }
                default:
                    {
                        return "diciembre";
                    }
            
            }
        }

        /// <summary>
        /// Returns the day of the month as a two-digit string. Days 1 to 9 get a leading zero from
        /// the switch, and days 10 to 31 come from Day.ToString(), so day 15 gives "15".
        /// </summary>
        private string RetornaDia(DateTime? fecha)
        {

            string dia = "";
            // Convert.ToDateTime turns a null nullable date into DateTime.MinValue, so a null
            // input returns "01" instead of throwing.
            DateTime fechaDia = Convert.ToDateTime(fecha);
            switch (fechaDia.Day) 
            {
                case 1:
                    {
                        dia = "01";
                        break; 
                    }
                case 2:
                    {
                        // Appending to the empty string gives the same "02" as a plain assignment
                        // would.
                        dia+="02";
                        break;
                    }
                case 3:
                    {
                        dia = "03";
                        break;
                    }
                case 4:
                    {
                        dia = "04";
                        break;
                    }
                case 5:
                    {
                        dia = "05";
                        break;
                    }
                case 6:
                    {
                        dia = "06";
                        break;
                    }
                case 7:
                    {
                        dia = "07";
                        break;
                    }
                case 8:
                    {
                        dia = "08";
                        break;
                    }
                case 9:
                    {
                        dia = "09";
                        break;
                    }
                default:
                    {
                        dia = Convert.ToDateTime(fecha).Day.ToString();
                        break;
                    }
            
            }

            return dia;

        }

        /// <summary>
        /// Load handler that prepares the whole form. Its steps run in this order: resolution
        /// label, permissions, reference document, stage rules, group data, checkboxes and
        /// auto-print. An early return in the group-visa branch skips every step after it. Any
        /// exception is passed to SimException.LanzarError instead of escaping the event.
        /// </summary>
        private void FrmResolucionDir_Load(object sender, EventArgs e)
        {
            try
            {
                // Checks whether a temporary resolution exists; the result only chooses the date
                // label text.
                t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                // Dependency "25" uses the R.G. label and other dependencies use the R.JZ. label,
                // unless a temporary resolution exists, in which case both use the generic "Fecha
                // R. :".
                if (m_tramiteInm.IdDependencia.Trim() == "25")
                { 
                    LblResolucion.Text = (t_DocumentoResolucion == null) ? "Fecha R.G. :" : "Fecha R. :";
                }
                else 
                {
                    LblResolucion.Text = (t_DocumentoResolucion == null) ? "Fecha R.JZ. :" : "Fecha R. :";
                }  
                        
                // Stores the operator's permission list in x_ListaPermiso for use by other
                // handlers of this form.
                x_ListaPermiso = Globales.ServicioRemoto.BuscarOperadorPorCodigo(Globales.UsuarioActual.IdOperador);

                LlenarMaestros();
                // Each procedure type maps to its own permission. A match unlocks the number and
                // resolution date fields and sets RegRG. Types 113 and 126 share one permission
                // and also relabel the fields for a notification certificate. If no type and
                // permission pair matches, those fields keep their designer state.
                if (m_tramiteInm.IdTipoTramite == 58  &&
                    Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_RESOLUCION_CCM", false, true) == true)
                {
                    ctlNroOficio.Enabled = true;
                    mkdFechaEnvio.Enabled = true;
                    RegRG = true;
                }
                else
                    if (m_tramiteInm.IdTipoTramite == 55 &&
                        Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_RESOLUCION_SOL", false, true) == true)
                    {
                        ctlNroOficio.Enabled = true;
                        mkdFechaEnvio.Enabled = true;
                        RegRG = true;
                    }
                    else
                        if (m_tramiteInm.IdTipoTramite == 59 &&
                            Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_RESOLUCION_CCV", false, true) == true)
                        {
                            ctlNroOficio.Enabled = true;
                            mkdFechaEnvio.Enabled = true;
                            RegRG = true;
                        }
                        else
                            if (m_tramiteInm.IdTipoTramite == 92 &&
                                Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_RESOLUCION_PTPV", false, true) == true)
                            {
                                ctlNroOficio.Enabled = true;
                                mkdFechaEnvio.Enabled = true;
                                RegRG = true;
                            }
                            else
                                if (m_tramiteInm.IdTipoTramite == 93 &&
                                    Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_RESOLUCION_PTPEHP", false, true) == true)
                                {
                                    ctlNroOficio.Enabled = true;
                                    mkdFechaEnvio.Enabled = true;
                                    RegRG = true;
                                }
                                else
                                    if (m_tramiteInm.IdTipoTramite == 113 &&
                                        Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_CEDULA_NOTIF_CPP", false, true) == true)
                                    {
                                        ctlNroOficio.Enabled = true;
                                        mkdFechaEnvio.Enabled = true;
                                        RegRG = true;
                                        label3.Text = "Nº Cédula :";
                                        LblResolucion.Text = "Fecha CDN :";                                      
                                    }
                                    else if (m_tramiteInm.IdTipoTramite == 126 &&
                                        Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRAR_CEDULA_NOTIF_CPP", false, true) == true)
                                    {
                                        ctlNroOficio.Enabled = true;
                                        mkdFechaEnvio.Enabled = true;
                                        RegRG = true;
                                        label3.Text = "Nº Cédula :";
                                        LblResolucion.Text = "Fecha CDN :";
                                       
                                            // Only type 126 also unlocks the justification text
                                            // box, on top of the certificate relabeling.
                                            TxtSustento.Enabled = true;
                                        
                                    }
                if (m_documentoOld != null)
                {
                    ctlIdDocumentoRef.Text = m_documentoOld.IdDocRef;


                }

                Oper.Text = Globales.UsuarioActual.Siglas;

                // Runs after the permission block, so the reference lookup can disable groupBox1
                // and move focus after the field enabling has been applied.
                CargarDocumentoReferencia(m_tramiteInm.NumeroTramite);


            

                if (m_tramiteInm == null)
                {
                    ctlNroTramite.Enabled = true;
                }

                // Validar2 runs before the stage checks, so the stage blocks below can override
                // any enabling it does.
                Validar2();

                
                label3.Focus();
                // Stage "E" allows printing and the checkbox group and blocks removing the report.
                // There is one exception: the remove option is enabled for a type 58 change of
                // status when the requested and initial status ids match the listed values and the
                // dependency's parameter returns "1".
                if (nIdEtapa == "E")
                {
                    ctlElimInf.Enabled = false;
                    cmdImprimir.Enabled = true;
                    groupBoxChecRG.Enabled = true;
                    if (m_cambioCalidad != null)
                    {
                        Dependencia dependenciaActual = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                        // The parameter prefix is passed with the dependency id, and the returned
                        // string is compared with "1" below.
                        string sDepOmiteGerencia = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(dependenciaActual.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");

                        string sIdCalInicial = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdCalidad.ToString();
                        string sIdCalSolicitada = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdCalidad.ToString(); 
                        if (m_tramiteInm.IdTipoTramite == 58 && sIdCalSolicitada == "317" && sDepOmiteGerencia == "1")
                        {
                            if (sIdCalInicial == "286" || sIdCalInicial == "287")
                            {
                                ctlElimInf.Enabled = true;
                            }

                        }
                    }
                }
                // Stage "D" enables removing the report and the checkbox group.
                if (nIdEtapa == "D")
                {
                    ctlElimInf.Enabled = true;
                    groupBoxChecRG.Enabled = true;
                }
                // Stage "V" is view only: the data groups and the save button are disabled, and
                // the print button is relabeled to show the document instead.
                if (nIdEtapa == "V")
                {
                    grbDatosGenerales.Enabled = false;
                    groupBox1.Enabled = false;
                    grupoIniciales.Enabled = false;
                    ctlObservaciones.Enabled = false;
                    cmdGrabar.Enabled = false;
                    cmdImprimir.Text = "  VER";
                    cmdImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    cmdImprimir.Enabled = true;
                }
                if(m_visa != null)
                {
                    // For a group visa, the organization name fills the group box. If the
                    // procedure has no organization on record, the user is told to register it
                    // first, and the return ends the load. Checkbox setup, FcJZ and the
                    // justification state are then left unset.
                    if(m_visa.Grupal == true)
                    {
                        grBGrupoArt.Visible = true;
                        txtGrupoArt.Text = "";
                        m_organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_tramiteInm.IdOrganizacion));
                        if (m_organizacion == null)
                        {
                            MessageBox.Show("Primero ingrese el nombre del Grupo u otros; con el botón 'Entidad'", "Verifique..", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        else
                        {
                            txtGrupoArt.Text = m_organizacion.Nombre;
                        }
                    }
                }
                // For procedure type 57, the reference group, the initials group, the group panel
                // and the print button are all switched off.
                if (m_tramiteInm.IdTipoTramite == 57)
                {
                    if (m_prorrogaResid != null || m_prorrogaResid == null)
                    {
                        groupBox1.Enabled = false;
                        grupoIniciales.Enabled = false;
                        grBGrupoArt.Visible = false;
                        cmdImprimir.Visible = false;
                    }
                    
                }
                // The three resolution-outcome checkboxes are shown only for change-of-status or
                // visa procedures; otherwise they keep their designer visibility.
                if (m_cambioCalidad != null || m_visa != null)
                {
                    chkRImp.Visible = true;
                    chkRAnul.Visible = true;
                    chkRDesest.Visible = true;
                }
                if (m_prorrogaResid != null)
                {
                    cmdImprimir.Visible = false;
                }
                DocOficialRGImprAban Declaracion = null;
                // Restores the saved outcome flags (not admissible, abandonment, withdrawal) for
                // this procedure's general resolution, if a record exists.
                Declaracion = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_tramiteInm.NumeroTramite, (int)eTiposImpAban.RESOLUCION_GENERAL);
                if (Declaracion != null)
                {
                    chkRImp.Checked  = Declaracion.bRGImprocedente;
                    chkRAnul.Checked = Declaracion.bRGAbandono;
                    chkRDesest.Checked = Declaracion.bRGDesestimiento;
                }

                // FcJZ is read from a parameter and converted to a date; a value that does not
                // parse throws and goes to the catch below.
                FcJZ = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_CAMB_JZ1"));
                // When nIdVisualizar is "5", the print handler is invoked directly so the document
                // opens as soon as the form loads.
                if (nIdVisualizar == "5")
                {
                    EventArgs CE = new EventArgs();
                    cmdImprimir_Click(cmdImprimir, CE);
                }

                // Runs last, so the justification state is decided after every earlier enabling
                // step.
                habilitarSustento();

            }
            catch (Exception exc)
            {
                SimException.LanzarError(exc);
            }

        }

        /// <summary>
        /// Checks the emission date when the field loses focus. A bad value gets a message, the
        /// field is cleared to its empty mask text, and focus returns to it. e.Cancel is never set,
        /// so the control relies on clearing the field and refocusing.
        /// </summary>
        private void mkdFechaEmision_Validating(object sender, CancelEventArgs e)
        {
            DateTime soloFecha;
            DateTime horaActual = Globales.ServicioRemoto.FechaActual();
            DateTime fechaActual = horaActual.Date;

            if (DateTime.TryParse(mkdFechaEmision.Text, out soloFecha))
            {
                DateTime valido = DateTime.Parse(mkdFechaEmision.Text);
                // The first check rejects years before 1900 and dates after the local machine's
                // date. The check below compares against the server date, so a local clock set
                // ahead is still caught.
                if (valido.Year < 1900 || DateTime.Parse(mkdFechaEmision.Text).Date > DateTime.Today)
                {
                    MessageBox.Show("Fecha de emisióm inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mkdFechaEmision.Text = "__/__/____";
                    mkdFechaEmision.Focus();
                    return;
                }
                // soloFecha already holds the parsed value, so this compares the same date against
                // the server's date without its time part.
                if (soloFecha > fechaActual)
                {
                    MessageBox.Show("La fecha de emisión no puede ser mayor a la actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mkdFechaEmision.Text = "__/__/____";
                    mkdFechaEmision.Focus();
                    return;
                }
            }
            else
            {
                MessageBox.Show("La fecha ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mkdFechaEmision.Text = "__/__/____";
                mkdFechaEmision.Focus();
            }
        }

        /// <summary>
        /// Checks the resolution date when the field loses focus. It must not be before the
        /// emission date and not after the server date. The text "  /  /" is the mask with no
        /// digits, and it passes without a message.
        /// </summary>
        private void mkdFechaEnvio_Validating(object sender, CancelEventArgs e)
        {
            DateTime soloFecha;
            DateTime horaActual = Globales.ServicioRemoto.FechaActual();
            DateTime fechaActual = horaActual.Date;

            if (DateTime.TryParse(mkdFechaEnvio.Text, out soloFecha))
            {
                DateTime fechaEnvio = DateTime.Parse(mkdFechaEnvio.Text);
                DateTime fechaEmision;
                // The order check runs only when the emission date also parses. With an empty
                // emission date, any past or current resolution date is accepted.
                if (DateTime.TryParse(mkdFechaEmision.Text, out fechaEmision) && fechaEnvio.Date < fechaEmision.Date)
                {
                    MessageBox.Show("La Fecha de Resolución no puede ser menor que la fecha de Emisión", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();
                    return;
                }
                // Compares date parts only, so a resolution dated today passes even though the
                // server time is later in the day.
                if (DateTime.Parse(mkdFechaEnvio.Text).Date > fechaActual)
                {
                    MessageBox.Show("La Fecha de Resolución No puede ser Mayor a la Fecha Actual.", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();
                    return;
                }
            }
            else 
                if(mkdFechaEnvio.Text!="  /  /")
                {
                    MessageBox.Show("La fecha ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();
                }
        }
    }
}
