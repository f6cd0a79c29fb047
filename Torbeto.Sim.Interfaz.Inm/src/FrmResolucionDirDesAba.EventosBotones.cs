/*
 * Event handlers for the resolution form's exit, document-search and save buttons. Exit decides
 * the dialog result from whether the old document ends up with a number. Search fills the
 * reference-document controls from a picker. Save checks that the logged-in dependency may act on
 * the trámite, then runs Validar and GrabarResolucion. After a successful save it re-reads the
 * temporary resolution document to choose the date label and success message, and unlocks printing
 * and deletion.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDirDesAba : Form
    {
        #region RUTINAS INCREMENTALES

        /// <summary>
        /// Closing reports OK only when m_documentoOld exists and its number is non-blank after the
        /// copy step below. Without m_documentoOld the result is always Cancel.
        /// </summary>
        private void cmdSalir_Click(System.Object sender, System.EventArgs e)
        {
            if (m_documentoOld != null)
            {
                // A number typed in ctlNroOficio but not yet on the document is copied into both
                // document objects. For example, NumeroDoc "" and ctlNroOficio "123" make both
                // numbers "123", so the check below yields OK.
                if (m_documento.NumeroDoc == null || m_documento.NumeroDoc.Trim() == "")
                {
                    m_documento.NumeroDoc = ctlNroOficio.Text;
                    m_documentoOld.NumeroDoc = ctlNroOficio.Text;
                }

                if ((m_documentoOld.NumeroDoc != null) && m_documentoOld.NumeroDoc.Trim() != "")
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }

                // The return stops execution from reaching the Cancel assignment below, which
                // would overwrite the result just chosen.
                Dispose();
                return;
            }

            DialogResult = DialogResult.Cancel;
            Dispose();
        }

        /// <summary>
        /// Opens a small list over colDocumento with code and name columns. On OK the chosen
        /// IdDocumento goes into both Tag and Text of ctlIdDocumentoRef, and the description goes
        /// into ctlDocumentoRef.
        /// </summary>
        private void cmdBuscarDoc_Click(object sender, EventArgs e)
        {
            FrmListaSmall<Documento> f = new FrmListaSmall<Documento>(colDocumento, "Documento Oficial");
            f.BrowseColumns.Add(new BrowseColumnClass("IdDocumento", "Código", 50, 0));
            f.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Nombre", 200, 1));
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.ctlIdDocumentoRef.Tag = f.Result.IdDocumento;
                this.ctlIdDocumentoRef.Text = f.Result.IdDocumento;
                this.ctlDocumentoRef.Text = f.Result.Descripcion;
            }
            // The picker is disposed whether or not a document was chosen.
            f.Dispose();
        }

        private void cmdGrabar_Click(System.Object sender, System.EventArgs e)
        {
            #region ADD 2013-06-20

            // The operator's permission list and the temporary resolution document for this
            // trámite are loaded before any check. The document is read again after saving.
            x_ListaPermiso = Globales.ServicioRemoto.BuscarOperadorPorCodigo(Globales.UsuarioActual.IdOperador);
            /// <summary>
            /// VERIFICANDO SI EXISTE UN OFICIO DADO DE BAJO POR ADELANTADO
            /// DEBE SERIA A NIVEL LIMA PARA ABAJO..
            /// </summary>
            t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);

            /// verificando si la dependencia es lima
            Dependencia l_DependenciaLogeo = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

            #region REVISION
            // JZLima becomes 100 only when the trámite belongs to a dependency other than "25"
            // while the session's dependency is "25". That happens if the trámite predates FcJZ,
            // or if a user of "25" holds the permission that matches the trámite's dependency
            // "90", "101" or "102".
            if ((m_tramiteInm).IdDependencia.Trim() != "25" && l_DependenciaLogeo.IdDependencia.Trim() == "25")
            {
                if (m_tramiteInm.FechaHora < FcJZ)
                {
                    JZLima = 100;
                }

                if (Globales.UsuarioActual.IdDependencia.Trim() == "25")
                {
                    //------------------------------------------------------------------------
                    if (m_tramiteInm.IdDependencia.Trim() == "90" &&
                        Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
                    {
                        JZLima = 100;
                    }
                    //-------------------------------------
                    if (m_tramiteInm.IdDependencia.Trim() == "101" &&
                        Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
                    {
                        JZLima = 100;
                    }
                    //-------------------------------------
                    if (m_tramiteInm.IdDependencia.Trim() == "102" &&
                        Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
                    {
                        JZLima = 100;
                    }
                    //------------------------------------------------------------------------
                }
            }

            //------- Dep 25 puede hacer la gestión de trámites que no son de otras dependencias y antes de la fecha de puesta en produccion
            if (JZLima == 0)
            {
                // While JZLima is still 0, the first two characters of the trámite number must
                // equal the logged dependency's trimmed PrefijoTramite. For example, "AB0001"
                // passes with prefix "AB" and is refused with "CD".
                if (m_tramiteInm.NumeroTramite.Substring(0, 2) != l_DependenciaLogeo.PrefijoTramite.Trim())
                {
                    MessageBox.Show("Solamente se puede Grabar el Número de Resolución en la Dependencia donde se realizó el trámite.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // A trámite of another dependency registered before FcJZ is refused here. Such a
                // trámite is only accepted through the JZLima = 100 path above.
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora < FcJZ)
                {
                    MessageBox.Show("No se puede Grabar.\nEl trámite fue registrado antes de la fecha de cambio\npara los nuevos trámites en las Jefaturas Zonales.\nVer el trámite en la sede Central de Lima.", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // A trámite of another dependency registered at or after FcJZ passes, and JZLima
                // records this with 200.
                if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora >= FcJZ)
                {
                    JZLima = 200;
                }
            }
            #endregion

            #endregion

            /// Muestra mensaje y deja salir del proceso
            if (!Validar()) return;

            /// GRABA INFORMACIÓN
            if (GrabarResolucion())
            {
                // This point is reached only when both Validar and GrabarResolucion returned true.
                // Resolucion holds the word inserted into the success message.
                String Resolucion = "";

                #region ADD 2013-06-20

                // The read is repeated so that the labels reflect whether the save left a
                // temporary resolution document in place.
                t_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);

                if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                {
                    /// Se llama al metodo de acuerdo a nueva verificacion
                    string l_Depen = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(l_DependenciaLogeo.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");

                    // Both calidad codes are resolved through CalidadMigratoriaMaestro to numeric
                    // ids, which are then compared as strings.
                    int l_idcalidadAnterior = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdCalidad;
                    int l_idcalidad = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdCalidad;
                    String l_idcalidadAnt = l_idcalidadAnterior.ToString();
                    String l_idcalidadNew = l_idcalidad.ToString();
                    //SI LA CALIDAD ANTERIOR ES 286 O 287 Y LA CALIDAD QUE SE SOLCITA ES 317
                    //SE TRATA COMO UN TRAMITE DIFERENTE PARA SEGUIR EL FLUJO VIA SUBGERENCIA
                    if (l_idcalidadAnt == "286" || l_idcalidadAnt == "287")
                    {
                        // The subgerencia message is used only for previous calidad 286 or 287
                        // moving to 317, and only when the dependency check returned "1". Every
                        // other combination takes the gerencia wording.
                        if (l_idcalidadNew == "317" && l_Depen == "1")
                        {
                            lblMensaje.Text = "Se guardó datos de Resolución de Subgerencia con exito";
                        }
                        else
                        {
                            // With no temporary document the message says "Gerencia", and the
                            // label distinguishes dependency "25" (R.G.) from the others (R.JZ.).
                            // With a temporary document both cases show "Fecha R. :".
                            Resolucion = t_DocumentoResolucion == null ? "Gerencia" : "";
                            if (m_tramiteInm.IdDependencia.Trim() == "25")
                            {
                                LblResolucion.Text = t_DocumentoResolucion == null ? "Fecha R.G. :" : "Fecha R. :";
                            }
                            else
                            {
                                LblResolucion.Text = t_DocumentoResolucion == null ? "Fecha R.JZ. :" : "Fecha R. :";
                            }
                            lblMensaje.Text = "Se guardó datos de Resolución " + Resolucion + " con exito";
                        }
                    }
                    else
                    {
                        Resolucion = t_DocumentoResolucion == null ? "Gerencia" : "";
                        if (m_tramiteInm.IdDependencia.Trim() == "25")
                        {
                            LblResolucion.Text = t_DocumentoResolucion == null ? "Fecha R.G. :" : "Fecha R. :";
                        }
                        else
                        {
                            LblResolucion.Text = t_DocumentoResolucion == null ? "Fecha R.JZ. :" : "Fecha R. :";
                        }
                        lblMensaje.Text = "Se guardó datos de Resolución " + Resolucion + " con exito";
                    }
                }
                else
                {
                    Resolucion = t_DocumentoResolucion == null ? "Gerencia" : "";
                    // Other trámite types use a single rule: the label is "Fecha R.G. :" unless
                    // the temporary document exists.
                    LblResolucion.Text = Resolucion == "" ? "Fecha R. :" : "Fecha R.G. :";
                    lblMensaje.Text = "Se guardó datos de Resolución " + Resolucion + " con exito";
                }

                // These values are looked up with keys built from the trámite's trimmed
                // IdDependencia appended to fixed prefixes.
                string l_NuevoId = Globales.ServicioRemoto.ParametroLeerUnParam("DEP_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim());
                DateTime l_FechaGrabAntesCierre = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim()));
                Torbeto.Sim.Entidad.DocOficialRGImprAban l_p = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_tramiteInm.NumeroTramite, 2);
                #endregion
                // After saving, the initial fields are locked, printing is enabled and focus moves
                // to the exit button.
                grupoIniciales.Enabled = false;

                this.cmdImprimir.Enabled = true;
                this.cmdSalir.Focus();
                // Deleting is enabled only when an office number has been entered.
                if (this.ctlNroOficio.Text.Trim() != "")
                {
                    this.ctlElimInf.Enabled = true;
                }

                if (lblMensaje.Text == "")
                {
                    lblMensaje.Text = "Se guardó datos de Resolución con exito";
                }
                
            }
        }
        #endregion
    }
}
