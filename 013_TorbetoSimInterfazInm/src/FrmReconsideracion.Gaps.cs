using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Comun = Torbeto.Sim.Interfaz.Comun;
using Entidad = Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    // Fields and methods the reconsideration screen's own code uses and no piece held. The
    // CPP/PTP reconsideration screen (FrmReconsideracionCppPtp) was copied from this one and
    // holds them; they are repeated here as written there.
    public partial class FrmReconsideracion
    {
        private int id_etapa_reconsideracion = Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]);
        private int id_etapa_apelacion = Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]);
        private int id_tipo_reconsideracion = Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_RECONS"]);
        private EtapaTramiteInm etapa_actual = new EtapaTramiteInm();
        private RecursoAdm recurso_reconsideracion = new RecursoAdm();
        private DocumentoOficial documento_impugnar = new DocumentoOficial();
        private Dependencia dependencia_resolver = new Dependencia();
        private DocumentoOficial documento_resolucion = new DocumentoOficial();
        private Tramite var_tramite;
        private Persona var_persona;
        private TramiteInm var_tramite_inm = new TramiteInm();
        private List<DocumentoRecursoRep> inm_ListaDocumento;
        private byte[] Imagen_Informe;
        private byte[] Imagen_Resolucion;
        private byte[] Imagen_Cedula_Fuera_Plazo;
        private byte[] Imagen_Cedula_Subsanar;
        private byte[] Imagen_Cedula_Resolucion;
        private int tipoTramite;

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.Gaps.cs).
        /// <summary>
        /// Closes the residence extension with the given state.
        /// </summary>
        public bool AprobarCulminarPRR(string NumeroTramite, string Estado)
        {
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(NumeroTramite, Estado);
            return true;
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.Gaps.cs).
        private void bloquear_datos_recurso(bool bloquear)
        {
            groupBox2.Enabled = !bloquear;
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.2.cs).
        public void car_datos_persona(Persona beneficario)
        {
            txtNombre.Text = beneficario.Nombre;
            txtPaterno.Text = beneficario.ApellidoPaterno;
            txtMaterno.Text = beneficario.ApellidoMaterno;
            txtFechaNacimiento.Text = beneficario.FechaNacimiento.ToShortDateString();
            lblcalidadActual.Text = Globales.ServicioRemoto.CalidadMigratoriaLeer(beneficario.IdCalidad).Descripcion;

            label9.Visible = false;
            ctlCalMigNueva.Visible = false;

            // For procedure type 57 the requested-status controls stay hidden and empty. For every
            // other type they show the requested status of the status-change record, or blank when
            // there is none.
            if (tipoTramite != 57)
            {
                CambioCalMig cambioCalmig = new CambioCalMig();
                cambioCalmig = Globales.ServicioRemoto.CambioCalMigLeer(txtNroTramite.Text, false);
                lblCalidadSolicitada.Text = cambioCalmig != null ? Globales.ServicioRemoto.CalidadMigratoriaLeer(cambioCalmig.IdCalSolicitada).Descripcion : "";
                ctlCalMigNueva.Text = cambioCalmig != null ? Globales.ServicioRemoto.CalidadMigratoriaLeer(cambioCalmig.IdCalSolicitada).Descripcion : "";
                lblTipoCalidad.Text = cambioCalmig != null ? Globales.ServicioRemoto.CalidadMigratoriaLeer(cambioCalmig.IdCalSolicitada).Tipo : "";

                label9.Visible = true;
                ctlCalMigNueva.Visible = true;
            }

            lblPais_Persona.Text = Globales.ServicioRemoto.PaisLeer(beneficario.IdPaisNacionalidad).Nombre;
            lblTipoTramite.Text = Globales.ServicioRemoto.TipoTramiteLeer(var_tramite.IdTipoTramite).Descripcion;
            lblFechaInicio.Text = var_tramite.FechaHora.ToShortDateString();
            lblEstadoActual.Text = nombre_estado(var_tramite_inm.EstadoActual);
            txtasunto.Text = "";
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.2.cs).
        public void cargar_etapa_actual()
        {
            List<EtapaTramiteInm> lista_etapa = new List<EtapaTramiteInm>();
            lista_etapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(txtNroTramite.Text);
            if (lista_etapa.Count > 0)
            {
                // The first stage whose Estado is "I" wins. If none has that Estado, the last
                // stage in the list is used. An empty list leaves the previous etapa_actual in
                // place.
                foreach (EtapaTramiteInm ele in lista_etapa)
                {
                    if (ele.Estado == "I") { etapa_actual = ele; break; }
                    else
                    {
                        etapa_actual = lista_etapa[lista_etapa.Count - 1];
                    }
                }
            }
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.Gaps.cs).
        /// <summary>
        /// A recourse filed out of time can only be registered as not admitted.
        /// </summary>
        private void control_fuera_plazo()
        {
            chbNoAdmitido.Checked = true;
            chbAdmitido.Checked = false;
            chbAdmitido.Enabled = false;
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.2.cs).
        public bool evaluar_dependencia(string iddependencia)
        {
            string numerodependencia ="";
            // Alias codes are folded into the dependency that handles them. For example, 26 and 27
            // both count as 112, and MCC counts as 15. Codes not listed compare as they are.
            switch (iddependencia)
            {
                case "112": numerodependencia = "112"; break;
                case "26": numerodependencia = "112"; break;
                case "27": numerodependencia = "112"; break;
                case "101": numerodependencia = "25"; break;
                case "90": numerodependencia = "25"; break;
                case "102": numerodependencia = "25"; break;
                case "15": numerodependencia = "15"; break;
                case "MCC": numerodependencia = "15"; break;
                case "62": numerodependencia = "62"; break;
                case "ILO": numerodependencia = "62"; break;
                case "40": numerodependencia = "40"; break;
                case "MCH": numerodependencia = "40";break;
                default: numerodependencia = iddependencia; break;
            }
            // Dependency 6 also accepts the group that 101, 90 and 102 fold into. Every other
            // configured dependency matches only its own group.
            if  (Globales.DependenciaConfigurada.Trim() == "6")
            {
                if (numerodependencia == "6" || numerodependencia == "25")
                    return true;
                else
                    return false;
            }
            else
            {
                if (numerodependencia == Globales.DependenciaConfigurada.Trim() )
                    return true;
                else
                    return false;
            }
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.2.cs).
        public bool fuera_plazo_reconsideracion()
        {

            // With no send date on the contested notice, or with the reception picker disabled,
            // the appeal is never reported as late, and lblError is left as it was.
            if (documento_impugnar.FechaEnvio != null)
            {
                if (dtpFechaRecepcion.Enabled)
                {
                    int plazo_legal = 0;
                    plazo_legal = int.Parse(Globales.ParametroMaestro["PLZ_DIAS_RECONS"]);
                    DateTime var_fecha_cedula_denegado = new DateTime();
                    Tramite tra = new Tramite();
                    tra = Globales.ServicioRemoto.TramiteLeer(txtNroTramite.Text);
                    // The deadline is the last business day counted from the refusal notice's send
                    // date, using the PLZ_DIAS_RECONS day count, the configured dependency and the
                    // procedure type. Only that returned date is compared here; no day counting
                    // happens on this side.
                    var_fecha_cedula_denegado = Globales.ServicioRemoto.FechaHabilReconsideracion(documento_impugnar.FechaEnvio.Value, plazo_legal, Globales.DependenciaConfigurada.ToString(),Convert.ToInt32(tra.IdTipoTramite));
                    sFecha = documento_impugnar.FechaEnvio.Value.ToString();
                    // The appeal is late only when the reception date is strictly after the
                    // deadline date. Times of day are dropped on both sides, so an appeal received
                    // on the deadline day itself is still on time.
                    if (DateTime.Compare(dtpFechaRecepcion.Value.Date, var_fecha_cedula_denegado.Date) > 0)
                    {
                        lblError.Text = "Recurso Fuera de Plazo.";
                        return true;
                    }
                    else
                    {
                        lblError.Text = "";
                        return false;
                    }
                }
                else
                { return false; }
            }
            else
            { return false; }

        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.2.cs).
        public void limpiar_datos_persona()
        {
            txtNombre.Text = "";
            txtPaterno.Text = "";
            txtMaterno.Text = "";
            txtFechaNacimiento.Text = "";
            lblcalidadActual.Text = "";
            lblCalidadSolicitada.Text = "";
            lblTipoTramite.Text = "";
            lblFechaInicio.Text = "";
            lblEstadoActual.Text = "";
            lblPais_Persona.Text = "";
            lblTipoCalidad.Text= "";
            ctlCalMigNueva.Text= "";

            var_tramite = new Tramite();
            var_tramite_inm = new TramiteInm();
            var_persona = new Persona();

        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.2.cs).
        /// <summary>
        /// Resets every field tied to the current appeal, including the stored notice PDFs. Without
        /// this, the preview button would reuse another procedure's file.
        /// </summary>
        public void limpiar_datos_recurso()
        {
            //datos impugnador

            lblError.Text = "";
            txtNombreIm.Text = "";
            txtPaternoIm.Text = "";
            txtMaternoIm.Text = "";
            txtsexo_impugnador.Text = "";

            txtNombreIm.ReadOnly = false;
            txtPaternoIm.ReadOnly = false;
            txtMaternoIm.ReadOnly = false;
            txtsexo_impugnador.ReadOnly = false;

            txtNroDoc.Text = "";
            txtNroReferencia.Text = "";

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

            etapa_actual = new EtapaTramiteInm();
            recurso_reconsideracion = new RecursoAdm();
            documento_impugnar = new DocumentoOficial();

            idRecurso_reconsideracion = 0;

            Imagen_Informe = null;
            Imagen_Resolucion = null;
            Imagen_Cedula_Fuera_Plazo = null;
            Imagen_Cedula_Subsanar = null;

            dependencia_resolver = new Dependencia();

            lblFechaNotificación.Text = "";
            lblNroNotificacion.Text = "";

            nombre_desestimado.Text = "";
            paterno_desestimado.Text = "";
            materno_desestimado.Text = "";
            cmbpais_desestimado.Text = "";
            cmbdocidentif_deses.Text = "";
            nroidentif_desestimado.Text = "";
            txt_sexodesestimador.Text = "";
            cmbdocpresenta_desemtimado.Text = "";
            nrodocumento_desestimado.Text = "";
            dtprecepciondesestimado.Text = "";
            chbtitular_desestimado.Checked = false;

            btnNotificacion.Text = "Vista Previa";
            btn_visualizar_resolucion.Text = "Vista Previa - Resolución";
            btnCedulaResolucion.Text = "Vista Previa - Cédula";

            if (this.dgvDocumentos.Columns.Count > 0)
            {
                this.dgvDocumentos.DataSource = null;
                this.dgvDocumentos.Columns.Clear();
                this.dgvDocumentos.Refresh();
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
            documento_resolucion = new DocumentoOficial();
            documento_informe = new DocumentoOficial();

            inm_ListaDocumento = null;
            txtasunto.Text = "";
            lblCambioTexto.Text = "";
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.Gaps.cs).
        private void mtd_bloquearDocumentos(bool bloquear)
        {
            dgvDocumentos.Enabled = !bloquear;
            btnEliminar.Enabled = !bloquear;
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.Gaps.cs).
        // The "bloquear" methods lock (true) or unlock (false) one section of the screen.
        private void mtd_bloquearInforme(bool bloquear)
        {
            Documentos.Enabled = !bloquear;
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.Gaps.cs).
        private void mtd_bloquearResolucion(bool bloquear)
        {
            grp_Resolucion.Enabled = !bloquear;
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.Gaps.cs).
        /// <summary>
        /// Shows a registered recourse in the filing section, as recurso_adm reads it back.
        /// </summary>
        public void mtd_cargar_datos_recurso(RecursoAdm recurso)
        {
            idRecurso_reconsideracion = recurso.IdRecursoAdm;
            chbTitular.Checked = recurso.Titular;
            if (recurso.Titular)
            {
                txtNombreIm.Text = recurso.NombreTitular;
                txtPaternoIm.Text = recurso.PaternoTitular;
                txtMaternoIm.Text = recurso.MaternoTitular;
                cmbTipoDocIde.Text = recurso.IdDocTitular;
                txtNroDoc.Text = recurso.NumDocTitular;
                cmb_Nacionalidad_impugnar.SelectedValue = recurso.IdPaisTitular ?? "";
                txtsexo_impugnador.Text = recurso.SexoTitular;
            }
            else
            {
                txtNombreIm.Text = recurso.NombreApoderado;
                txtPaternoIm.Text = recurso.PaternoApoderado;
                txtMaternoIm.Text = recurso.MaternoApoderado;
                cmbTipoDocIde.Text = recurso.IdDocApoderado;
                txtNroDoc.Text = recurso.NumDocApoderado;
                cmb_Nacionalidad_impugnar.SelectedValue = recurso.IdPaisApoderado ?? "";
                txtsexo_impugnador.Text = recurso.SexoApoderado;
            }
            if (recurso.IdDocRecurso != null)
                cmbTipoDocumento.SelectedValue = recurso.IdDocRecurso;
            txtNroReferencia.Text = recurso.NumDocRecurso;
            if (recurso.FecRecepRecurso.HasValue)
                dtpFechaRecepcion.Value = recurso.FecRecepRecurso.Value;
            chbAdmitido.Checked = recurso.Admitido;
            chbNoAdmitido.Checked = !recurso.Admitido;
            bloquear_datos_recurso(true);
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.2.cs).
        public void mtd_doc_impugnar()
        {
            documento_impugnar = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaDenegadoCppPtp(var_tramite.NumeroTramite); //DOC A IMPUGNAR
            // At dependency 112, the notice number gets a fixed suffix only for notices from 26,
            // 27 or 112. For notices from any other dependency the label keeps its previous text.
            // Elsewhere the suffix is the issuing dependency's PrefijoTramite.
            if (int.Parse(Globales.DependenciaConfigurada) == 112)
            {
                if (documento_impugnar.IdDependencia == "26" || documento_impugnar.IdDependencia == "27" || documento_impugnar.IdDependencia == "112")
                {
                    lblNroNotificacion.Text = documento_impugnar.NumeroDoc + "-" + documento_impugnar.IdDocumento + "-" + "JZ17CALLAO";
                }
            }
            else
            {
                lblNroNotificacion.Text = documento_impugnar.NumeroDoc + "-" + documento_impugnar.IdDocumento + "-" + Globales.ServicioRemoto.DependenciaLeer(documento_impugnar.IdDependencia).PrefijoTramite;
            }
            // FechaEnvio must have a value here. Reading .Value on an empty date throws.
            lblFechaNotificación.Text = mtd_datetime_texto(documento_impugnar.FechaEnvio.Value);

            // Cargamos el control de Estados
            lblEstadoActual.Text = nombre_estado(Globales.ServicioRemoto.TramiteInmLeer(var_tramite.NumeroTramite, false).EstadoActual);
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.Gaps.cs).
        /// <summary>
        /// Signs off the resolution: registers its notice and notifies it through the mailbox.
        /// </summary>
        private void mtd_guardar_doc_resolucion(DocumentoRecurso resolucion)
        {
            if (mtd_notificar_resolucion(resolucion))
                lblCargando.Text = "Resolución notificada.";
            else
                lblCargando.Text = "No se pudo notificar la resolución.";
        }

        // As in FrmReconsideracionCppPtp (FrmReconsideracionCppPtp.Gaps.cs).
        private void si_admitir()
        {
            chbAdmitido.Enabled = true;
            chbAdmitido.Checked = true;
            chbNoAdmitido.Checked = false;
        }
    }
}
