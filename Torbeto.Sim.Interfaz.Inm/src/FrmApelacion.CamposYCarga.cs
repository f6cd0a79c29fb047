// Fields and members the appeal screen's handlers share.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmApelacion
    {
        /// <summary>
        /// Office that resolves the appeal; set by mtd_actualizar_dependencia and reset to an empty
        /// Dependencia by limpiar_datos_recurso.
        /// </summary>
        private Dependencia dependencia_resolver;
        /// <summary>
        /// The denial notice under appeal, loaded by mtd_doc_impugnar; its FechaEnvio is the date
        /// shown as notified.
        /// </summary>
        private DocumentoOficial documento_impugnar;
        /// <summary>
        /// Holds the official document registered by mtd_guardar_doc_resolucion.
        /// </summary>
        private DocumentoOficial documento_resolucion;
        /// <summary>
        /// Chosen by cargar_etapa_actual; REGISTRAR_ETAPA_VALIDACION re-reads it after registering
        /// a stage to check the result.
        /// </summary>
        private EtapaTramiteInm etapa_actual;
        /// <summary>
        /// As a field initializer, this runs when the form is constructed, before
        /// InitializeComponent.
        /// </summary>
        private int id_tipo_apelacion = Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_APELA"]);
        /// <summary>
        /// The five image buffers keep generated document bytes between steps of one appeal;
        /// limpiar_datos_recurso sets them all to null.
        /// </summary>
        private byte[] Imagen_Cedula_Fuera_Plazo;
        private byte[] Imagen_Cedula_Resolucion;
        private byte[] Imagen_Cedula_Subsanar;
        private byte[] Imagen_Informe;
        private byte[] Imagen_Resolucion;
        private CambioCalMig m_CCM2;
        private RecursoAdm recurso_reconsideracion;
        /// <summary>
        /// Stays null when the type is not in TipoTramiteMaestro.
        /// </summary>
        private string stipoTramiteDesc;
        /// <summary>
        /// Type 57 is the one for which car_datos_persona shows no requested migratory status.
        /// </summary>
        private int tipoTramite;
        /// <summary>
        /// After limpiar_datos_persona, this and var_tramite hold empty objects, not null.
        /// </summary>
        private Persona var_persona;
        private Tramite var_tramite;

        /// <summary>
        /// Opens the appeal screen for one procedure type (57, 58, 113, 126 from the menu). The
        /// type's sigla names the permissions the screen checks (APELA_&lt;sigla&gt;_...).
        /// </summary>
        public FrmApelacion(int tipoTramite)
        {
            InitializeComponent();
            this.tipoTramite = tipoTramite;
            // ContainsKey guards the lookup, so an unknown type leaves the sigla null instead of
            // throwing.
            if (Globales.TipoTramiteMaestro.ContainsKey(tipoTramite))
                stipoTramiteDesc = Globales.TipoTramiteMaestro[tipoTramite].Sigla;
        }
        private int estado_Temporal;
        private string Resultado_Opcion_Apelacion = "";
        private List<DocumentoRecursoRep> inm_ListaDocumento;
        /// <summary>
        /// Starts empty and is replaced by car_datos_persona with the one read from the service.
        /// </summary>
        private TramiteInm var_tramite_inm = new TramiteInm();

        /// <summary>
        /// Loads the procedure typed in txtNroTramite, its holder and its appeal.
        /// </summary>
        private void txtNroTramite_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Once a procedure is loaded, the box becomes read-only. This early return keeps
            // leaving the box from reloading the procedure and wiping the screen.
            if (txtNroTramite.ReadOnly)
                return;
            // Both clears run before the lookup, so an empty or unknown number leaves a blank
            // screen, not the previous procedure's data.
            limpiar_datos_recurso();
            limpiar_datos_persona();
            // An empty box skips the service call. Both cases end with a null tramite and an error
            // label, and e.Cancel is never set.
            Tramite tramite = txtNroTramite.Text == "" ? null : Globales.ServicioRemoto.TramiteLeer(txtNroTramite.Text);
            if (tramite == null)
            {
                lblError.Text = txtNroTramite.Text == "" ? "Debe Ingresar el Número de Trámite." : "El Trámite no Existe.";
                return;
            }
            var_tramite = tramite;
            var_persona = Globales.ServicioRemoto.PersonaLeer(var_tramite.IdPersona);
            // The stage is loaded first, then the appeal.
            cargar_etapa_actual();
            mtd_cargar_recurso_Apelacion();
            // The yellow, read-only box marks that a procedure is loaded and is what the check at
            // the top of this method tests.
            txtNroTramite.BackColor = System.Drawing.Color.LightYellow;
            txtNroTramite.ReadOnly = true;
        }

        // Stage, section-lock and load/clear methods the screen calls.

        /// <summary>
        /// Takes as current stage the first open ("I") stage of the procedure, else its last one.
        /// </summary>
        public void cargar_etapa_actual()
        {
            // Example: stages with states [F, I, I] give the second one, the first open stage; [F,
            // F] gives the last one. A null or empty list leaves etapa_actual unchanged.
            List<EtapaTramiteInm> lista_etapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(var_tramite.NumeroTramite);
            if (lista_etapa != null && lista_etapa.Count > 0)
            {
                etapa_actual = lista_etapa[lista_etapa.Count - 1];
                foreach (EtapaTramiteInm ele in lista_etapa)
                {
                    if (ele.Estado == "I") { etapa_actual = ele; break; }
                }
            }
        }

        /// <summary>
        /// Closes the appeal stage; false when the service fails.
        /// </summary>
        private bool FinalizarEtapa_Tramite_Apelacion(EtapaTramiteInm etapa)
        {
            try
            {
                // A service exception is reported through LanzarError and turned into false, so
                // the caller must check the result before going on.
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapa);
                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// Registers the new stage and checks that it is now the procedure's open stage.
        /// </summary>
        private bool REGISTRAR_ETAPA_VALIDACION(EtapaTramiteInm etapa_nueva)
        {
            try
            {
                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa_nueva);
                // Re-reads the stages so that etapa_actual reflects what the service stored.
                cargar_etapa_actual();
                // True only when the first open stage is now the one just registered, with the
                // same IdEtapa and state "I". If an older stage is still open, it is picked first
                // and this returns false.
                return etapa_actual != null && etapa_actual.IdEtapa == etapa_nueva.IdEtapa && etapa_actual.Estado == "I";
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        // The bloquear methods set the Enabled state of a section (false = blocked).
        public void mtd_bloquearInforme(bool estado)
        {
            // Covers the report buttons and its text box, so false stops both editing and
            // generating the report.
            btnGenerar_Informe.Enabled = estado;
            btnProyectar_Informe.Enabled = estado;
            btnVisualizar_Informe.Enabled = estado;
            txtQue_informe_01.Enabled = estado;
        }

        public void mtd_bloquearResolucion(bool estado)
        {
            // Covers the result options and every resolution action, so false stops both choosing
            // and issuing a resolution.
            rdb_Fundado.Enabled = estado;
            rdb_infundado.Enabled = estado;
            rdb_improcedente.Enabled = estado;
            rdb_nulidad.Enabled = estado;
            rdb_sustraccion.Enabled = estado;
            rdb_desistido.Enabled = estado;
            btn_Proyectar.Enabled = estado;
            btnProyectar_Resolucion.Enabled = estado;
            btnAprobar_Resolucion.Enabled = estado;
            btn_visualizar_resolucion.Enabled = estado;
            btnCedulaResolucion.Enabled = estado;
            btn_NotificarResolucion.Enabled = estado;
        }

        public void mtd_bloquearDocumentos(bool estado)
        {
            // Disabling the grid together with its buttons keeps documents from being viewed or
            // removed.
            dgvDocumentos.Enabled = estado;
            btnVisualizar.Enabled = estado;
            btnEliminar.Enabled = estado;
        }

        public void bloquear_datos_recurso(bool estado)
        {
            // Covers the filer data, the reception data and Grabar. mtd_cargar_datos_recurso calls
            // it with false, and habilitar_recurso calls it with true.
            txtNombreIm.Enabled = estado;
            txtPaternoIm.Enabled = estado;
            txtMaternoIm.Enabled = estado;
            txtsexo_impugnador.Enabled = estado;
            cmb_Nacionalidad_impugnar.Enabled = estado;
            cmbTipoDocumento.Enabled = estado;
            txtNroReferencia.Enabled = estado;
            dtpFechaRecepcion.Enabled = estado;
            chkPreExtemporaneo.Enabled = estado;
            btnNotificacion.Enabled = estado;
            btnGrabar.Enabled = estado;
        }

        public void habilitar_recurso()
        {
            bloquear_datos_recurso(true);
        }

        /// <summary>
        /// Offices 90, 101, 102 and 25 resolve through office 25; any other office resolves itself.
        /// </summary>
        public void mtd_actualizar_dependencia()
        {
            // DependenciaConfigurada is trimmed only for these comparisons; the else branch passes
            // it unchanged.
            if (Globales.DependenciaConfigurada.Trim() == "90" || Globales.DependenciaConfigurada.Trim() == "101" || Globales.DependenciaConfigurada.Trim() == "102" || Globales.DependenciaConfigurada.Trim() == "25")
            {
                dependencia_resolver = Globales.ServicioRemoto.DependenciaLeer("25");
            }
            else
            {
                dependencia_resolver = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            }
        }

        public void car_datos_persona(Persona beneficario)
        {
            // Reads the immigration procedure of var_tramite, so a procedure must be loaded first.
            var_tramite_inm = Globales.ServicioRemoto.TramiteInmLeer(var_tramite.NumeroTramite, false);
            // Hidden by default. For any type other than 57 it is shown with the requested
            // status's description, or with empty text when no status change is recorded.
            ctlCalMigNueva.Visible = false;
            if (tipoTramite != 57)
            {
                CambioCalMig cambioCalmig = Globales.ServicioRemoto.CambioCalMigLeer(var_tramite.NumeroTramite, false);
                ctlCalMigNueva.Text = cambioCalmig != null ? Globales.ServicioRemoto.CalidadMigratoriaLeer(cambioCalmig.IdCalSolicitada).Descripcion : "";
                ctlCalMigNueva.Visible = true;
            }
            txtasunto.Text = "";
        }

        /// <summary>
        /// Loads the denial notice the appeal contests and shows its date.
        /// </summary>
        public void mtd_doc_impugnar()
        {
            documento_impugnar = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaDenegado(var_tramite.NumeroTramite);
            // Without a notice or without a send date, the label is left as it was.
            if (documento_impugnar != null && documento_impugnar.FechaEnvio.HasValue)
            {
                // The date is shown as text through mtd_datetime_texto.
                lblFechaNotificación.Text = mtd_datetime_texto(documento_impugnar.FechaEnvio.Value);
            }
        }

        /// <summary>
        /// Shows the stored appeal: who filed it (holder or representative), the filing document
        /// and its reception date.
        /// </summary>
        public void mtd_cargar_datos_recurso(RecursoAdm recurso)
        {
            // Titular decides which half of the record names the filer: the holder fields or the
            // representative fields.
            if (recurso.Titular)
            {
                txtNombreIm.Text = recurso.NombreTitular;
                txtPaternoIm.Text = recurso.PaternoTitular;
                txtMaternoIm.Text = recurso.MaternoTitular;
                txtsexo_impugnador.Text = recurso.SexoTitular;
                cmb_Nacionalidad_impugnar.SelectedValue = recurso.IdPaisTitular ?? "";
            }
            else
            {
                txtNombreIm.Text = recurso.NombreApoderado;
                txtPaternoIm.Text = recurso.PaternoApoderado;
                txtMaternoIm.Text = recurso.MaternoApoderado;
                txtsexo_impugnador.Text = recurso.SexoApoderado;
                cmb_Nacionalidad_impugnar.SelectedValue = recurso.IdPaisApoderado ?? "";
            }
            cmbTipoDocumento.SelectedValue = recurso.IdDocRecurso ?? "";
            txtNroReferencia.Text = recurso.NumDocRecurso;
            // With no stored date, the picker keeps its current value, which is today after
            // limpiar_datos_recurso.
            if (recurso.FecRecepRecurso.HasValue)
                dtpFechaRecepcion.Value = recurso.FecRecepRecurso.Value;
            // PreExtemporaneo is nullable, and null counts as unchecked.
            chkPreExtemporaneo.Checked = recurso.PreExtemporaneo == true;
            // A stored appeal is shown locked: the whole filer section, including Grabar, is
            // disabled.
            bloquear_datos_recurso(false);
        }

        /// <summary>
        /// Fills the filer fields from the holder and locks them; "S/N" prefills the reference.
        /// </summary>
        public void mtd_cargar_impugna()
        {
            // A new appeal is filed by the holder. The holder's data fills the filer fields and
            // those fields are locked, while the other fields keep their current state.
            txtNombreIm.Text = var_persona.Nombre;
            txtPaternoIm.Text = var_persona.ApellidoPaterno;
            txtMaternoIm.Text = var_persona.ApellidoMaterno;
            txtsexo_impugnador.Text = var_persona.Sexo;
            cmb_Nacionalidad_impugnar.SelectedValue = var_persona.IdPaisNacionalidad ?? "";
            txtNombreIm.Enabled = false;
            txtPaternoIm.Enabled = false;
            txtMaternoIm.Enabled = false;
            txtsexo_impugnador.Enabled = false;
            cmb_Nacionalidad_impugnar.Enabled = false;
            // Prefills the reference with "S/N" so that saving does not start from an empty
            // reference.
            txtNroReferencia.Text = "S/N";
            btnGrabar.Enabled = true;
            // Re-enables Grabar and disables the out-of-term notice.
            si_admitir();
        }

        /// <summary>
        /// The appeal is taken as admitted: no out-of-term notice, saving enabled.
        /// </summary>
        public void si_admitir()
        {
            btnNotificacion.Enabled = false;
            btnGrabar.Enabled = true;
        }

        /// <summary>
        /// Registers the directoral resolution as an official document, then settles the appeal
        /// (signature, stage, request) through mtd_registrar_cambios_tramites and reloads it.
        /// </summary>
        public void mtd_guardar_doc_resolucion(DocumentoRecurso resolucion)
        {
            // Refreshes etapa_actual first, so the steps that follow see the stage as stored now.
            cargar_etapa_actual();
            documento_resolucion = Globales.ServicioRemoto.DocumentoOficialRegistrar5(crear_resolucion_subgerencia(), Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            // An empty string means success; any other text is the message shown to the user.
            string msg = mtd_registrar_cambios_tramites();
            if (msg == "")
            {
                lblCargando.Text = "Resolución firmada y registrada.";
                // Reloading shows the appeal as it stands after the resolution.
                mtd_cargar_recurso_Apelacion();
            }
            else
            {
                lblCargando.Text = "";
                MessageBox.Show(msg, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public void limpiar_datos_persona()
        {
            ctlCalMigNueva.Text = "";
            // Empty objects rather than null, so code that reads them after a clear gets blank
            // values instead of a null reference.
            var_tramite = new Tramite();
            var_tramite_inm = new TramiteInm();
            var_persona = new Persona();
        }

        /// <summary>
        /// Resets every field tied to the current appeal, including the stored document images.
        /// </summary>
        public void limpiar_datos_recurso()
        {
            lblError.Text = "";
            txtNombreIm.Text = "";
            txtPaternoIm.Text = "";
            txtMaternoIm.Text = "";
            txtsexo_impugnador.Text = "";
            txtNroReferencia.Text = "";
            // The opinion box is hidden and emptied together, so a new appeal never shows the
            // previous one's opinion.
            txtOpinion.Visible = false;
            txtOpinion.Text = "";
            btnNotificacion.Enabled = false;
            dtpFechaRecepcion.Value = DateTime.Today;

            txtNroInforme.Text = "";
            txtFechaEmisionInforme.Text = "";
            txtOperador.Text = "";
            txtDestinatario.Text = "";
            txtNumeroTramite_Informe.Text = "";
            txtNroResolucion.Text = "";
            txtNumTramite.Text = "";
            mtbFechaResolucion.Text = "";

            // Empty instances rather than null, the same as limpiar_datos_persona.
            etapa_actual = new EtapaTramiteInm();
            recurso_reconsideracion = new RecursoAdm();
            documento_impugnar = new DocumentoOficial();
            documento_resolucion = new DocumentoOficial();
            dependencia_resolver = new Dependencia();

            Imagen_Informe = null;
            Imagen_Resolucion = null;
            Imagen_Cedula_Fuera_Plazo = null;
            Imagen_Cedula_Subsanar = null;
            Imagen_Cedula_Resolucion = null;
            // Both working values go back to their start state, 0 and "", the same values the
            // fields are declared with.
            estado_Temporal = 0;
            Resultado_Opcion_Apelacion = "";

            lblFechaNotificación.Text = "";
            chbtitular_desestimado.Checked = false;
            btnNotificacion.Text = "Vista Previa";
            btn_visualizar_resolucion.Text = "Vista Previa - Resolución";
            btnCedulaResolucion.Text = "Vista Previa - Cédula";

            // Only a grid that has columns is touched. The data source is detached before the
            // columns are removed, so no stale rows or headers remain.
            if (dgvDocumentos.Columns.Count > 0)
            {
                dgvDocumentos.DataSource = null;
                dgvDocumentos.Columns.Clear();
                dgvDocumentos.Refresh();
            }
            if (dgvCedulaNotificacion.Columns.Count > 0)
            {
                dgvCedulaNotificacion.Columns.Clear();
            }
            txtNroCedula.Text = "";
            txtDependencia.Text = "";
            txtNroTramiteAgregar.Text = "";
            txtDestinatarios.Text = "";
            txtTipoDocumento.Text = "";
            // Null until the document list is loaded again.
            inm_ListaDocumento = null;
            txtasunto.Text = "";
            lblCambioTexto.Text = "";
        }
    }
}
