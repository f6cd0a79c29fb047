/*
 * Validates the procedure number typed on the reconsideration form and, when every check passes,
 * loads the procedure, its record, the person and the current stage so that a reconsideration
 * appeal can be entered. Tramite_Validating_2 runs a chain of checks in this order: number
 * entered, procedure exists, type 57 or 58, dependency matches, exactly one TramiteInm record, no
 * existing reconsideration, stage not appeal, exactly one "CDN" document, and state D, S or B.
 * Each failed check writes its reason to lblError and returns, and most of them also clear the
 * person and appeal data. On success the form-level fields var_tramite, var_tramite_inm,
 * var_persona and tipoTramite are filled before habilitar_recurso and mtd_actualizar_dependencia
 * run, and the number box is locked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Seguridad;

using System.Drawing.Imaging;
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracion : Form
    {
        public void Tramite_Validating_2()
        {
            Tramite tramite_llenar = new Tramite();
            TramiteInm tramiteinm = new TramiteInm();
            string str_tramite = txtNroTramite.Text;
            if (str_tramite != "")
            {
                Tramite var_tramite_local = new Tramite();
                // A null result means the number was not found; it is then reported, and the form
                // is cleared.
                var_tramite_local = Globales.ServicioRemoto.TramiteLeer(this.txtNroTramite.Text);
                if (var_tramite_local != null)
                {
                    tramite_llenar = var_tramite_local;
                    lblError.Text = "";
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
            // Only procedure types 57 and 58 go on; any other type falls to the final else with a
            // type message.
            if ((tramite_llenar.IdTipoTramite == 58) || (tramite_llenar.IdTipoTramite == 57))
            {
                if (evaluar_dependencia(tramite_llenar.IdDependencia.Trim()) == true)
                {
                    // Exactly one record is required: zero records and more than one record both
                    // end with the same "Consulte con TICE." message.
                    List<TramiteInm> tramiteinms = Globales.ServicioRemoto.TramiteInmListarPorNroTramite(txtNroTramite.Text, "", false);
                    if (tramiteinms.Count == 0)
                    {
                        limpiar_datos_recurso();
                        limpiar_datos_persona();
                        lblError.Text = "Consulte con TICE.";
                        return;
                    }
                    else
                    {
                        if (tramiteinms.Count == 1)
                        {
                            limpiar_datos_recurso();
                            limpiar_datos_persona();
                            lblError.Text = "";
                            tramiteinm = tramiteinms[0];
                            // These form-level fields keep the loaded data for the helper methods
                            // called below, so they must be set before those calls.
                            var_tramite = tramite_llenar;
                            var_tramite_inm = tramiteinm;
                            var_persona = Globales.ServicioRemoto.PersonaLeer(var_tramite.IdPersona);
                            tipoTramite = tramite_llenar.IdTipoTramite;
                             // Called before this.etapa_actual is read in the apelación check
                             // below.
                             cargar_etapa_actual();
                            // Any reconsideration already registered for this number is loaded for
                            // display and the box is locked, but the entry controls are not
                            // enabled.
                            List<RecursoAdm> lis_recurso_rec = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(var_tramite.NumeroTramite, this.id_tipo_reconsideracion);
                            if (lis_recurso_rec.Count > 0)
                            {
                                lblError.Text = "El trámite tiene un recurso de reconsideración.";
                                mtd_cargar_recurso_reconsideracion();
                                txtNroTramite.BackColor = Color.LightYellow;
                                txtNroTramite.ReadOnly = true;
                            }
                            else
                            {
                                // A procedure already at the appeal stage is locked without
                                // enabling a new reconsideration.
                                if (this.etapa_actual.IdEtapa == id_etapa_apelacion)
                                {
                                    lblError.Text = "Ya existe un recurso de Apelación.";
                                    txtNroTramite.BackColor = Color.LightYellow;
                                    txtNroTramite.ReadOnly = true;
                                }
                                else
                                {
                                    List<DocumentoOficial> listaDoc = Globales.ServicioRemoto.DocumentoOficialLeerListaPorTramiteTipoDoc(var_tramite.NumeroTramite, "CDN");
                                    // A null list and a count other than one, for example two CDN
                                    // documents, both go to the "no evaluación finalizada" branch.
                                    if (listaDoc != null && listaDoc.Count == 1)
                                    {
                                        // Only states D, S and B are accepted, matching the
                                        // Denegado, Sustracción and Abandonado named in the
                                        // rejection message.
                                        if (tramiteinm.EstadoActual == "D" || tramiteinm.EstadoActual == "S" || tramiteinm.EstadoActual == "B")
                                        {
                                            // Denial data is loaded first, then the controls are
                                            // enabled and the resolving dependency and the
                                            // person's details are set before the document and
                                            // impugnant helpers run.
                                            cargarDatosCedulaDenegado();
                                            habilitar_recurso();
                                            mtd_actualizar_dependencia();
                                            car_datos_persona(var_persona);
                                            mtd_doc_impugnar();
                                            mtd_cargar_impugna();
                                            // Informe and resolución are called with false and
                                            // documentos with true.
                                            mtd_bloquearInforme(false);
                                            mtd_bloquearResolucion(false);
                                            mtd_bloquearDocumentos(true);
                                            // Locking the number keeps the loaded data tied to the
                                            // procedure that passed validation.
                                            txtNroTramite.BackColor = Color.LightYellow;
                                            txtNroTramite.ReadOnly = true;
                                        }
                                        else
                                        {
                                            limpiar_datos_recurso();
                                            limpiar_datos_persona();
                                            lblError.Text = "El trámite no esta Denegado, Abandonado ó Sustracción.";
                                            return;
                                        }

                                    }
                                    else
                                    {
                                        limpiar_datos_persona();
                                        limpiar_datos_recurso();
                                        lblError.Text = "El trámite no cuenta con evaluación finalizada.";
                                        // For type 57 this message replaces the generic one
                                        // written just above.
                                        if (tramite_llenar.IdTipoTramite == 57)
                                        {
                                            lblError.Text = "El trámite no se genero por agencia.";
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            limpiar_datos_persona();
                            limpiar_datos_recurso();
                            lblError.Text = "Consulte con TICE.";
                            return;
                        }
                    }
                }
                else
                {
                    limpiar_datos_persona();
                    limpiar_datos_recurso();
                    lblError.Text = "El trámite no pertenece a esta dependencia.";
                    return;
                }
            }
            else
            {
                string mensaje = "Este no es un trámite de Cambio de Calidad Migratoria";
                // This reads the field tipoTramite, not tramite_llenar, so it still holds the type
                // from an earlier successful validation, or its initial value if none has
                // succeeded yet.
                if (tipoTramite == 57)
                {mensaje="Este no es un trámite de Prórroga de Residencia";}
                limpiar_datos_recurso();
                limpiar_datos_persona();
                lblError.Text = mensaje;
                return;
            }
        }

        /// <summary>
        /// Enables the applicant name, nationality and document fields, the reference and reception
        /// date, the titular/admitted checkboxes, and the notification and save buttons.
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

        public void mtd_actualizar_dependencia()
        {
            // Dependencies 90, 101, 102 and 25 all resolve through dependency "25": for example,
            // configured "101" reads "25", while configured "30" reads "30". The else branch
            // passes the configured value without Trim.
            if (Globales.DependenciaConfigurada.Trim() == "90" || Globales.DependenciaConfigurada.Trim() == "101"
                     || Globales.DependenciaConfigurada.Trim() == "102" || Globales.DependenciaConfigurada.Trim() == "25")
            {
                dependencia_resolver = Globales.ServicioRemoto.DependenciaLeer("25");
            }
            else
            {
                dependencia_resolver = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            }
        }
    }
}
