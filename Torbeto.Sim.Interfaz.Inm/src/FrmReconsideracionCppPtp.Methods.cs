/*
 * Handles the reconsideration step of a form for two kinds of migration procedure: load a
 * procedure by its number, check the input, and then record a reconsideration resource. The
 * resource is either admitted, returned for correction, or rejected as out of term.
 * Tramite_Validating_2 gates the procedure and fills the shared fields var_tramite,
 * var_tramite_inm and var_persona, and other methods read them later, so a procedure must be
 * loaded before saving. btnGrabar_Click_1 checks permission and input, then picks a branch that
 * builds RecursoAdm and DocumentoOficial objects and sends them to Globales.ServicioRemoto.
 * lblError is the single place where every check reports its message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmReconsideracionCppPtp
    {
        // ------------------------------------------------------------------------------------
        // VALIDACIONES
        // ------------------------------------------------------------------------------------
        
        /// <summary>
        /// Evalua que los campos esten completados para poder Guardar
        /// </summary>
        public bool evaluar_campos()
        {
            // Checks run in a fixed order and stop at the first failure, which writes its message
            // to lblError and returns false. The procedure number is checked first, then the
            // filer's fields, then the document type, reference and reception date.
            if (txtNroTramite.Text == "")
            {
                lblError.Text = "Ingrese numero de trámite";
                return false;
            }
            else
            {
                // The filer's identity is required only when the filer is not the holder. The
                // maternal surname is never required.
                if (chbTitular.Checked == false)
                {
                    if (cmbTipoDocIde.Text == "")
                    {
                        lblError.Text = "Seleccion el tipo de documento del apoderado";
                        return false;
                    }
                    else
                    {
                        if (txtNombreIm.Text == "")
                        {
                            lblError.Text = "Ingrese el nombre del apoderado.";
                            return false;
                        }
                        else
                        {
                            if (txtPaternoIm.Text == "")
                            {
                                lblError.Text = "Ingrese el Apellido Apoderado.";
                                return false;
                            }
                            else
                            {
                                if (txtNroDoc.Text == "")
                                {
                                    lblError.Text = "Ingrese el Nro de Documento.";
                                    return false;
                                }
                                else
                                {
                                    if (txtsexo_impugnador.Text == "")
                                    {
                                        lblError.Text = "Ingrese el sexo del apoderado.";
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                // The document type and the reference number both report the same message, so the
                // label alone does not show which field is empty.
                if (cmbTipoDocumento.Text == "")
                {
                    lblError.Text = "Ingrese los datos del Documento.";
                    return false;
                }
                else
                {
                    if (txtNroReferencia.Text == "")
                    {
                        lblError.Text = "Ingrese los datos del Documento.";
                        return false;
                    }
                    else
                    {
                        // The reception date cannot be later than the server's date. Only the date
                        // part is compared, so a reception on the same day as the server date
                        // passes, and a reception dated one day later is rejected.
                        if (DateTime.Compare(dtpFechaRecepcion.Value.Date, Globales.ServicioRemoto.FechaActual().Date) > 0)
                        {
                            lblError.Text = "Revise la fecha del Recepcion.";
                            return false;
                        }
                        else
                        {
                            // The reception date also cannot be earlier than the send date of
                            // documento_impugnar. That document must already be loaded with a
                            // FechaEnvio value. An equal date gives Compare 0 and passes to return
                            // true.
                            if (DateTime.Compare(dtpFechaRecepcion.Value.Date, documento_impugnar.FechaEnvio.Value.Date) < 0)
                            {
                                lblError.Text = "Revise la fecha del Recepcion.";
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Maps a numeric procedure type id to a three-letter code. For example, 113 gives "CPP"
        /// and 126 gives "PTP". Any id not in the six checks returns an empty string. The checks
        /// are separate ifs, but the ids are distinct, so at most one of them matches.
        /// </summary>
        private string tiptramite(int tiptr)
        {
            string Tip;
            Tip = "";
            if (tiptr == 55)
            {
                Tip = "SOL";
            }
            if (tiptr == 59)
            {
                Tip = "CCV";
            }
            if (tiptr == 31)
            {
                Tip = "COV";
            }
            if (tiptr == 58)
            {
                Tip = "CCM";
            }
            if (tiptr == 113)
            {
                Tip = "CPP";
            }
            if (tiptr == 126)
            {
                Tip = "PTP";
            }

            return Tip;
        }

        /// <summary>
        /// Save handler. The user must hold the named permission and pass evaluar_campos. Then
        /// exactly one of three branches may record something: out of term, in term but not
        /// admitted, or admitted. If no branch applies, or the user answers No, nothing is saved
        /// and the handler returns silently.
        /// </summary>
        private void btnGrabar_Click_1(object sender, EventArgs e)
        {
            bool _permiso_usuario;
            Operador _operador = Globales.UsuarioActual;
            _permiso_usuario = Funciones.VerificaPermisoUsuario(_operador.IdOperador, "RECONS_PTP_CPP_REGISTRAR", false, true);
            if (_permiso_usuario)
            {
                if (evaluar_campos() == true)
                {
                    // dependencia_resolver is refreshed before any document is built, so every
                    // branch works with the resolving dependency that matches the current
                    // configuration.
                    mtd_actualizar_dependencia();
                    lblError.Text = "";  //limpiando la etiqueta de error anterior 
                    // The out-of-term test comes first. When it holds, the admitted and
                    // not-admitted checkboxes are never looked at.
                    if (fuera_plazo_reconsideracion())
                    {
                        // The same confirmation is asked twice, and both answers must be Yes
                        // before the rejection notice is sent. After sending, the resource data is
                        // reloaded into the form.
                        if (MessageBox.Show("Ud. Notificará al administrado que el recurso fue presentado fuera de plazo.\r\n\r\n¿Desea enviar la notificación.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (MessageBox.Show("Ud. Notificará al administrado que el recurso fue presentado fuera de plazo.\r\n\r\n¿Desea enviar la notificación.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                doc_fuera_plazo();
                                mtd_cargar_recurso_reconsideracion();
                                return;
                            }
                        }
                    }
                    else if (fuera_plazo_reconsideracion() == false && chbNoAdmitido.Checked)
                    {
                        // This branch runs only when the resource is in term and marked not
                        // admitted. It also needs two Yes answers before the notice asking for
                        // correction is issued.
                        if (MessageBox.Show("Ud. Notificará al administrado que debe subsanar el recurso.\r\n\r\n¿Desea enviar la notificación.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (MessageBox.Show("Ud. Notificará al administrado que debe subsanar el recurso.\r\n\r\n¿Desea enviar la notificación.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                doc_incompleto();
                                mtd_cargar_recurso_reconsideracion();
                                return;
                            }
                        }
                    }
                    else if (chbAdmitido.Checked == true)
                    {
                        // Admitting registers the resource and moves the procedure to state "P".
                        // After that, the first "OSD" document of the procedure, if there is one,
                        // is annulled together with its denial exit order. Only the item at index
                        // 0 is touched, even when the list holds several.
                        if (MessageBox.Show("Ud. admitirá el recurso, y el trámite cambiará a Pendiente.\r\n\r\n¿Desea confirmar estos cambios.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            admitir_recurso();
                            mtd_cargar_recurso_reconsideracion();
                            List<DocumentoOficial> _lista_doc_resolucion;
                            _lista_doc_resolucion = Globales.ServicioRemoto.DocumentoOficialLeerListaPorTramiteTipoDoc(var_tramite.NumeroTramite, "OSD");
                            if (_lista_doc_resolucion.Count > 0)
                            {
                                Globales.ServicioRemoto.DocumentoOficialAnular(_lista_doc_resolucion[0].NumeroDoc, _lista_doc_resolucion[0].IdDocOficial, var_tramite.NumeroTramite);
                                Globales.ServicioRemoto.OrdenSalidaDenegatoriaAnular(_lista_doc_resolucion[0].IdDocOficial);
                            }
                            return;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Builds a RecursoAdm from the form's current values without saving it. The filer fields
        /// go into either the holder or the proxy properties, depending on chbTitular.
        /// </summary>
        public RecursoAdm recurso_adm()
        {
            RecursoAdm recurso = new RecursoAdm();
            lblError.Text = "";  //limpiando la etiqueta de error anterior
            recurso.NumeroTramite = var_tramite.NumeroTramite.ToString();
            if (chbTitular.Checked == false)
            {
                recurso.NombreApoderado = txtNombreIm.Text;
                recurso.PaternoApoderado = txtPaternoIm.Text;
                recurso.MaternoApoderado = txtMaternoIm.Text;
                recurso.IdDocApoderado = cmbTipoDocIde.Text;
                recurso.NumDocApoderado = txtNroDoc.Text;
                // The nationality combo must have a selection here, because SelectedValue is
                // converted to a string directly. The same holds for cmbTipoDocumento further
                // down.
                recurso.IdPaisApoderado = cmb_Nacionalidad_impugnar.SelectedValue.ToString();
                recurso.SexoApoderado = txtsexo_impugnador.Text;
            }
            else
            {
                recurso.NombreTitular = txtNombreIm.Text;
                recurso.PaternoTitular = txtPaternoIm.Text;
                recurso.MaternoTitular = txtMaternoIm.Text;
                recurso.IdDocTitular = cmbTipoDocIde.Text;
                recurso.NumDocTitular = txtNroDoc.Text;
                recurso.IdPaisTitular = cmb_Nacionalidad_impugnar.SelectedValue.ToString();
                // For the holder, the sex is taken from the loaded var_persona and not from the
                // text box, so an edit made in the form is not saved for the holder.
                recurso.SexoTitular = var_persona.Sexo;
            }
            recurso.IdDocRecurso = cmbTipoDocumento.SelectedValue.ToString();
            recurso.NumDocRecurso = txtNroReferencia.Text;
            // The time of day is dropped from the reception date, while the registration date
            // keeps the full server timestamp.
            recurso.FecRecepRecurso = new DateTime(dtpFechaRecepcion.Value.Date.Year, dtpFechaRecepcion.Value.Date.Month, dtpFechaRecepcion.Value.Date.Day);
            recurso.FecRegisRecurso = Globales.ServicioRemoto.FechaActual();
            recurso.IdDependencia = Globales.DependenciaConfigurada.Trim();
            recurso.Titular = chbTitular.Checked;
            recurso.Observaciones = "";
            recurso.Admitido = chbAdmitido.Checked;
            // DocCompleto depends on the notification button's caption. It is set only when the
            // caption contains the lowercase substring "doc", and the match is case-sensitive.
            if (btnNotificacion.Text.Contains("doc"))
            {
                recurso.DocCompleto = true;
            }
            else
            {
                recurso.DocCompleto = false;
            }
            // Every resource built here is created with Estado 1 and the reconsideration resource
            // type, whichever branch saves it.
            recurso.Estado = 1;
            recurso.IdTipoRecurso = id_tipo_reconsideracion;
            return recurso;
        }
        
        /// <summary>
        /// Admission path. The resource is saved first, then a new procedure stage is opened for
        /// reconsideration that points back to the procedure's current stage. The procedure state
        /// is then set to "P" and the stage display is reloaded. Nothing is undone if a later call
        /// fails.
        /// </summary>
        public void admitir_recurso()
        {
            RecursoAdm _recurso_adm;
            _recurso_adm = recurso_adm();
            Globales.ServicioRemoto.RecursoAdmRegistrar2(_recurso_adm);
            EtapaTramiteInm _etapa_actual;
            _etapa_actual = new EtapaTramiteInm(var_tramite.NumeroTramite, id_etapa_reconsideracion, Globales.DependenciaConfigurada, null, "I", null, null, null, var_tramite_inm.IdEtapaActual, "", true);
            Globales.ServicioRemoto.EtapaTramiteInmRegistrar(_etapa_actual);
            Globales.ServicioRemoto.TramiteInmActualizarEstadoActual(var_tramite.NumeroTramite, "P", var_tramite.IdTipoTramite);
            cargar_etapa_actual();
        }

        /// <summary>
        /// Correction path. The notice is registered first and the resource second. Only if
        /// mtd_notificar_subsanar succeeds for that notice are the reconsideration stage and the
        /// link between document and resource recorded.
        /// </summary>
        public void doc_incompleto()
        {
            DocumentoOficial var_doc_ent_ext;
            var_doc_ent_ext = crear_notificacion_doc_incompletos();
            string var_n_sc_doc_ent_ext = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
            DocumentoOficial _doc_ent_ext = Globales.ServicioRemoto.DocumentoOficialRegistrar5(var_doc_ent_ext, var_n_sc_doc_ent_ext);

            RecursoAdm _recurso_adm;
            _recurso_adm = recurso_adm();
            int var_n_id_recurso = Globales.ServicioRemoto.RecursoAdmRegistrar2(_recurso_adm);

            if (mtd_notificar_subsanar(_doc_ent_ext.IdDocOficial))
            {
                EtapaTramiteInm _etapa_actual;
                _etapa_actual = new EtapaTramiteInm(var_tramite.NumeroTramite, id_etapa_reconsideracion, Globales.DependenciaConfigurada, null, "I", null, null, null, var_tramite_inm.IdEtapaActual, "", true);
                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(_etapa_actual);

                DocumentoRecurso _doc_rec;
                // The link takes its numeric value from the master parameter CDN_SUBS_RECONS
                // through int.Parse, so that parameter must hold an integer.
                _doc_rec = generarDocumentoRecurso(var_n_id_recurso, _doc_ent_ext, int.Parse(Globales.ParametroMaestro["CDN_SUBS_RECONS"]));

                Globales.ServicioRemoto.RegistrarDocumentoRecurso(_doc_rec);
                //cargar la etapa actual
                cargar_etapa_actual();
            }
            else
            {
                // When notifying fails, the resource and the notice that were just registered are
                // annulled. This leaves no half-recorded resource behind.
                Globales.ServicioRemoto.RecursoAdmAnular(var_n_id_recurso);
                Globales.ServicioRemoto.DocumentoOficialAnular(_doc_ent_ext.NumeroDoc, _doc_ent_ext.IdDocOficial, var_tramite.NumeroTramite);
            }
        }

        /// <summary>
        /// Out-of-term path. The resource is registered before the notice, the reverse of
        /// doc_incompleto. Stage and link records are written only after mtd_notificar_out_date
        /// succeeds, and both records are annulled if it fails.
        /// </summary>
        public void doc_fuera_plazo()
        {
            RecursoAdm _recurso_adm;
            _recurso_adm = recurso_adm();
            int var_n_id_recurso = Globales.ServicioRemoto.RecursoAdmRegistrar2(_recurso_adm);

            DocumentoOficial var_doc_ent_ext;
            var_doc_ent_ext = crear_notificacion_fuera_plazo();
            string var_n_sc_doc_ent_ext = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
            DocumentoOficial _doc_ent_ext = Globales.ServicioRemoto.DocumentoOficialRegistrar5(var_doc_ent_ext, var_n_sc_doc_ent_ext);

            if (mtd_notificar_out_date(_doc_ent_ext.IdDocOficial))
            {
                Extranjero _extranjero;
                _extranjero = Globales.ServicioRemoto.ExtranjeroLeer(var_tramite.IdPersona);
                // The email goes to the address stored for the foreign national. If sending fails,
                // the user only sees a warning, and the stage and link are still recorded.
                bool _enviado_email = EnviarCorreo.EnviarCorreoNotificacion(_extranjero.Email);
                if (_enviado_email == false)
                {
                    MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                EtapaTramiteInm _etapa_actual;
                _etapa_actual = new EtapaTramiteInm(var_tramite.NumeroTramite, id_etapa_reconsideracion, Globales.DependenciaConfigurada, null, "I", null, null, null, var_tramite_inm.IdEtapaActual, "", true);
                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(_etapa_actual);

                DocumentoRecurso _doc_rec;
                // The link uses the integer from master parameter CDN_PLAZ_RECONS, which is
                // separate from the parameter used in the correction path.
                _doc_rec = generarDocumentoRecurso(var_n_id_recurso, _doc_ent_ext, int.Parse(Globales.ParametroMaestro["CDN_PLAZ_RECONS"]));

                Globales.ServicioRemoto.RegistrarDocumentoRecurso(_doc_rec);
                //cargar la etapa actual
                cargar_etapa_actual();
                // This finalizes whatever etapa_actual holds once cargar_etapa_actual has run.
                // Moving this line above the reload would change which stage is passed if that
                // method updates the field.
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapa_actual);
            }
            else
            {
                Globales.ServicioRemoto.RecursoAdmAnular(var_n_id_recurso);
                Globales.ServicioRemoto.DocumentoOficialAnular(_doc_ent_ext.NumeroDoc, _doc_ent_ext.IdDocOficial, var_tramite.NumeroTramite);
            }
        }

        /// <summary>
        /// Reads the procedure's "CDN" documents using the number typed in the text box and returns
        /// the last one in the list. For example, with three documents it returns index 2. With
        /// none, it returns a new empty DocumentoOficial rather than null.
        /// </summary>
        public DocumentoOficial ult_notificacion()
        {
            List<DocumentoOficial> var_lista;
            var_lista = Globales.ServicioRemoto.DocumentoOficialLeerListaPorTramiteTipoDoc(txtNroTramite.Text, "CDN");
            DocumentoOficial var_doc_ent_ext = new DocumentoOficial();
            if (var_lista.Count > 0)
            {
                var_doc_ent_ext = var_lista[var_lista.Count - 1];
            }
            return var_doc_ent_ext;
        }

        /// <summary>
        /// Builds, without saving, the out-of-term notice for the holder. The attached requirement
        /// is fixed at "CDN_CPP", and the emission date, send date and year come from the local
        /// clock.
        /// </summary>
        public DocumentoOficial crear_notificacion_fuera_plazo()
        {
            DocumentoOficial _doc_Oficial;
            _doc_Oficial = new DocumentoOficial
            {
                FechaEmision = DateTime.Now,
                IdDependencia = Globales.DependenciaConfigurada,
                FechaEnvio = DateTime.Now,
                NumeroTramite = var_tramite.NumeroTramite,
                IdTipoTramite = var_tramite.IdTipoTramite,
                Ano = DateTime.Now.Year.ToString(),
                IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"],
                IdDocRef = null,
                NroDocRef = null,
                FechaDocRef = null,
                Sumilla = "",
                Observaciones = "",
                Destinatario = "Titular",
                RequisitoAdjunto = "CDN_CPP",
                InicialesDirector = "",
                Activo = true
            };

            return _doc_Oficial;
        }

        /// <summary>
        /// Builds, without saving, a notice addressed to "Administrado" with no attached
        /// requirement. The year comes from the server date here, whereas the emission and send
        /// dates use the local clock.
        /// </summary>
        public DocumentoOficial crear_notificacion_resolucion()
        {
            DocumentoOficial _doc_Oficial;
            _doc_Oficial = new DocumentoOficial
            {
                FechaEmision = DateTime.Now,
                IdDependencia = Globales.DependenciaConfigurada,
                FechaEnvio = DateTime.Now,
                NumeroTramite = var_tramite.NumeroTramite,
                IdTipoTramite = var_tramite.IdTipoTramite,
                Ano = Globales.ServicioRemoto.FechaActual().Year.ToString(),
                IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"],
                IdDocRef = null,
                NroDocRef = null,
                FechaDocRef = null,
                Sumilla = "",
                Observaciones = "",
                Destinatario = "Administrado",
                RequisitoAdjunto = "",
                InicialesDirector = "",
                Activo = true
            };

            return _doc_Oficial;
        }
                
        /// <summary>
        /// Builds, without saving, the correction notice for the holder. The text in txtOpinion is
        /// carried in RequisitoAdjunto, so the notice lists whatever the evaluator typed there.
        /// </summary>
        public DocumentoOficial crear_notificacion_doc_incompletos()
        {
            DocumentoOficial _doc_Oficial;
            _doc_Oficial = new DocumentoOficial
            {
                FechaEmision = DateTime.Now,
                IdDependencia = Globales.DependenciaConfigurada,
                FechaEnvio = DateTime.Now,
                NumeroTramite = var_tramite.NumeroTramite,
                IdTipoTramite = var_tramite.IdTipoTramite,
                Ano = DateTime.Now.Year.ToString(),
                IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"],
                IdDocRef = null,
                NroDocRef = null,
                FechaDocRef = null,
                Sumilla = "",
                Observaciones = "",
                Destinatario = "Titular",
                RequisitoAdjunto = txtOpinion.Text,
                InicialesDirector = "",
                Activo = true
            };

            return _doc_Oficial;
        }
       
        /// <summary>
        /// Builds, without saving, a reconsideration report. It differs from the correction notice
        /// only in its document type, which is read from master parameter ID_IRI.
        /// </summary>
        public DocumentoOficial crear_informe_reconsideracion()
        {
            DocumentoOficial _doc_Oficial;
            _doc_Oficial = new DocumentoOficial
            {
                FechaEmision = DateTime.Now,
                IdDependencia = Globales.DependenciaConfigurada,
                FechaEnvio = DateTime.Now,
                NumeroTramite = var_tramite.NumeroTramite,
                IdTipoTramite = var_tramite.IdTipoTramite,
                Ano = DateTime.Now.Year.ToString(),
                IdDocumento = Globales.ParametroMaestro["ID_IRI"],
                IdDocRef = null,
                NroDocRef = null,
                FechaDocRef = null,
                Sumilla = "",
                Observaciones = "",
                Destinatario = "Titular",
                RequisitoAdjunto = txtOpinion.Text,
                InicialesDirector = "",
                Activo = true
            };

            return _doc_Oficial;
        }

        /// <summary>
        /// Pre-fills the filer section with the holder's name and identity data, marks the holder
        /// checkbox and locks those fields. The reference is preset to "S/N". It then sets up the
        /// form for either the out-of-term case or admission, using the same term test that the
        /// save button uses.
        /// </summary>
        public void mtd_cargar_impugna()
        {
            chbTitular.Checked = true;
            txtNombreIm.Text = txtNombre.Text;
            txtMaternoIm.Text = txtMaterno.Text;
            txtPaternoIm.Text = txtPaterno.Text;
            // The document type combo is set through Text rather than SelectedValue, so the value
            // must match the combo's displayed text.
            cmbTipoDocIde.Text = var_persona.IdDocIdentidad;
            txtNroDoc.Text = var_persona.NumDocIdentidad;
            txtsexo_impugnador.Text = var_persona.Sexo;
            cmb_Nacionalidad_impugnar.SelectedValue = var_persona.IdPaisNacionalidad;
            txtNombreIm.Enabled = false;
            txtMaternoIm.Enabled = false;
            txtPaternoIm.Enabled = false;
            cmbTipoDocIde.Enabled = false;
            txtNroDoc.Enabled = false;
            txtsexo_impugnador.Enabled = false;
            cmb_Nacionalidad_impugnar.Enabled = false;
            txtNroReferencia.Text = "S/N";
            btnGrabar.Enabled = true;
            if (fuera_plazo_reconsideracion())
            {
                control_fuera_plazo();
            }
            else
            {
                si_admitir();
            }
        }

        /// <summary>
        /// Delegates to Tramite_Validating_2 and never sets e.Cancel, so focus can leave the box
        /// even when the procedure is rejected.
        /// </summary>
        private void txtNroTramite_Validating_2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Tramite_Validating_2();
        }

        /// <summary>
        /// Validates the typed procedure number through a chain of gates. Each failing gate clears
        /// the resource and person sections, writes a message to lblError and stops. Only the full
        /// success path fills the shared fields and enables the form.
        /// </summary>
        public void Tramite_Validating_2()
        {
            Tramite _tramite;
            _tramite = new Tramite();
            TramiteInm _tramite_inm;
            _tramite_inm = new TramiteInm();
            string _nro_tramite = txtNroTramite.Text;
            if (_nro_tramite != "")
            {
                Tramite _tramite_aux = new Tramite();
                _tramite_aux = Globales.ServicioRemoto.TramiteLeer(txtNroTramite.Text);
                if (_tramite_aux != null)
                {
                    _tramite = _tramite_aux;
                    lblError.Text = "";  //limpiando la etiqueta de error anterior
                }
                else
                {
                    limpiar_datos_recurso();
                    limpiar_datos_persona();
                    lblError.Text = "El Trámite no Existe.";
                    return;
                }
            }
            else
            {
                limpiar_datos_recurso();
                limpiar_datos_persona();
                lblError.Text = "Debe Ingresar el Número de Trámite.";
                return;
            }
            // Only procedures of type PER_TEM_PTP or REG_MIGRA_EX get past this point.
            if (_tramite.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PTP && _tramite.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
            {
                string strTipoTramite;
                strTipoTramite = "Este no es un trámite de PERMISO TEMPORAL DE PERMANENCIA o REGULARIZACION DE EXTRANJEROS";
                limpiar_datos_recurso();
                limpiar_datos_persona();
                lblError.Text = strTipoTramite;
                return;
            }
            // The procedure must belong to this dependency according to evaluar_dependencia. The
            // dependency id is trimmed before the check.
            if (evaluar_dependencia(_tramite.IdDependencia.Trim()) == true)
            {
                List<TramiteInm> _lista_tramites;
                _lista_tramites = Globales.ServicioRemoto.TramiteInmListarPorNroTramite(txtNroTramite.Text, "", false);
                // Exactly one TramiteInm row must exist. Both zero rows and duplicate rows end
                // with the same message.
                if (_lista_tramites.Count == 0)
                {
                    limpiar_datos_recurso();
                    limpiar_datos_persona();
                    lblError.Text = "Consulte con TICE.";
                    return;
                }
                else if (_lista_tramites.Count > 1)
                {
                    limpiar_datos_persona();
                    limpiar_datos_recurso();
                    lblError.Text = "Consulte con TICE.";
                    return;
                }
                else
                {
                    limpiar_datos_recurso();
                    limpiar_datos_persona();
                    lblError.Text = "";
                    _tramite_inm = _lista_tramites[0];
                    // The shared fields are set here, and var_persona and the current stage are
                    // loaded. Everything after this point reads them.
                    var_tramite = _tramite;
                    var_tramite_inm = _tramite_inm;
                    var_persona = Globales.ServicioRemoto.PersonaLeer(var_tramite.IdPersona);
                    tipoTramite = _tramite.IdTipoTramite;
                    cargar_etapa_actual();
                    List<RecursoAdm> _lista_recurso;
                    _lista_recurso = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(var_tramite.NumeroTramite, id_tipo_reconsideracion);
                    // An existing reconsideration resource is shown read-only instead of starting
                    // a new one, and the number box is locked.
                    if (_lista_recurso.Count > 0)
                    {
                        lblError.Text = "El trámite tiene un recurso de reconsideración.";
                        mtd_cargar_recurso_reconsideracion();
                        txtNroTramite.BackColor = Color.LightYellow;
                        txtNroTramite.ReadOnly = true;
                        return;
                    }
                    else if(etapa_actual.IdEtapa == id_etapa_apelacion)
                    {
                        lblError.Text = "Ya existe un recurso de Apelación.";
                        txtNroTramite.BackColor = Color.LightYellow;
                        txtNroTramite.ReadOnly = true;
                        return;
                    }
                    List<DocumentoOficial> _lista_doc_resolucion;
                    _lista_doc_resolucion = Globales.ServicioRemoto.DocumentoOficialLeerListaPorTramiteCppPtpTipoDoc(var_tramite.NumeroTramite, "CDN");
                    if (_lista_doc_resolucion != null)
                    {
                        if (_lista_doc_resolucion.Count >= 1)
                        {
                            // A procedure qualifies only when it has at least one "CDN" document
                            // and its current state is "D", "S" or "B". Any other state is
                            // rejected with the message shown below.
                            if (_tramite_inm.EstadoActual == "D" || _tramite_inm.EstadoActual == "S" || _tramite_inm.EstadoActual == "B")
                            {
                                cargarDatosCedulaDenegado();
                                // Order matters here. habilitar_recurso first enables the filer
                                // fields, and mtd_cargar_impugna then fills and disables them
                                // again, so that after loading the filer section is locked to the
                                // holder.
                                habilitar_recurso();
                                mtd_actualizar_dependencia();
                                car_datos_persona(var_persona);
                                mtd_doc_impugnar();
                                mtd_cargar_impugna();

                                // After loading, the report and resolution sections are locked,
                                // and the documents section is enabled by passing true to its
                                // method.
                                mtd_bloquearInforme(false);
                                mtd_bloquearResolucion(false);
                                mtd_bloquearDocumentos(true);
                                txtNroTramite.BackColor = Color.LightYellow;
                                txtNroTramite.ReadOnly = true;
                            }
                            else
                            {
                                limpiar_datos_recurso();
                                limpiar_datos_persona();
                                lblError.Text = "El trámite no esta Denegado ó Abandonado.";
                            }
                        }
                        else
                        {
                            limpiar_datos_persona();
                            limpiar_datos_recurso();
                            lblError.Text = "El trámite no cuenta con evaluación finalizada.";
                            if (_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES)
                            {
                                lblError.Text = "El trámite no se genero por agencia.";
                            }
                        }
                    }
                    else
                    {
                        limpiar_datos_persona();
                        limpiar_datos_recurso();
                        lblError.Text = "El trámite no cuenta con evaluación finalizada.";
                        if (_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES)
                        {
                            lblError.Text = "El trámite no se genero por agencia.";
                        }
                    }
                }
            }
            else
            {
                limpiar_datos_persona();
                limpiar_datos_recurso();
                lblError.Text = "El trámite no pertenece a esta dependencia.";
            }
        }

        /// <summary>
        /// Enables the resource input controls and both save buttons. The sex box is not part of
        /// this set.
        /// </summary>
        public void habilitar_recurso()
        {
            txtNombreIm.Enabled = true;
            txtPaternoIm.Enabled = true;
            txtMaternoIm.Enabled = true;
            cmbTipoDocIde.Enabled = true;
            cmb_Nacionalidad_impugnar.Enabled = true;
            txtNroDoc.Enabled = true;
            cmbTipoDocumento.Enabled = true;
            txtNroReferencia.Enabled = true;
            dtpFechaRecepcion.Enabled = true;
            chbTitular.Enabled = true;
            chbAdmitido.Enabled = true;
            chbNoAdmitido.Enabled = true;
            btnNotificacion.Enabled = true;
            btnGrabar.Enabled = true;
        }

        /// <summary>
        /// Sets dependencia_resolver. The configured dependencies "90", "101", "102" and "25" all
        /// resolve to dependency "25", and any other dependency resolves to itself.
        /// </summary>
        public void mtd_actualizar_dependencia()
        {
            if (Globales.DependenciaConfigurada.Trim() == "90" || Globales.DependenciaConfigurada.Trim() == "101" || Globales.DependenciaConfigurada.Trim() == "102" || Globales.DependenciaConfigurada.Trim() == "25")
            {
                // For example, a configured value " 101 " becomes "101" after trimming, which
                // matches, so dependency "25" is read.
                dependencia_resolver = Globales.ServicioRemoto.DependenciaLeer("25");
            }
            else
            {
                // The untrimmed configured value is passed here, unlike the trimmed values used in
                // the comparison above.
                dependencia_resolver = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            }
        }
    }
}
