/*
 * Holds the reconsideration screen's shared state and helpers. Stage and recourse-type ids are
 * read from the parameter master when the form is built. The procedure, its person, the recourse,
 * the contested notice, the resolution and their document images live in fields that the loading
 * helpers fill and that limpiar_datos_recurso and limpiar_datos_persona reset. Other helpers map a
 * dependency code and compare it with the configured one, check whether the recourse arrived after
 * the legal deadline, pick the current stage, and enable or disable whole sections of the screen.
 */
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
    // Fields, constructors and helpers the reconsideration screen's handlers share.
    public partial class FrmReconsideracion
    {
        /// <summary>
        /// These ids are read from ParametroMaestro during construction, so a non-numeric value
        /// throws before the form exists.
        /// </summary>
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
        /// <summary>
        /// Document images are null until set, and limpiar_datos_recurso puts all five back to
        /// null.
        /// </summary>
        private byte[] Imagen_Informe;
        private byte[] Imagen_Resolucion;
        private byte[] Imagen_Cedula_Fuera_Plazo;
        private byte[] Imagen_Cedula_Subsanar;
        private byte[] Imagen_Cedula_Resolucion;
        private int tipoTramite;
        /// <summary>
        /// Text of the contested notice's send date, set by fuera_plazo_reconsideracion.
        /// </summary>
        private string sFecha = "";

        // The constructors fill the lists of presented documents and countries.
        public FrmReconsideracion()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // Only the documents OTS and SOL are offered as the filing document.
            cmbTipoDocumento.DataSource = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(Globales.DocumentoMaestro.Values, d => d.IdDocumento == "OTS" || d.IdDocumento == "SOL"));
            cmbTipoDocumento.DisplayMember = "Descripcion";
            cmbTipoDocumento.ValueMember = "IdDocumento";
            // Each country combo gets its own copy of the list, so the two do not share a currency
            // manager and their selections move independently.
            cmb_Nacionalidad_impugnar.DataSource = new List<Pais>(Globales.PaisMaestro.Values);
            cmb_Nacionalidad_impugnar.DisplayMember = "Nombre";
            cmb_Nacionalidad_impugnar.ValueMember = "IdPais";
            cmbpais_desestimado.DataSource = new List<Pais>(Globales.PaisMaestro.Values);
            cmbpais_desestimado.DisplayMember = "Nombre";
            cmbpais_desestimado.ValueMember = "IdPais";
        }

        /// <summary>Opens the reconsideration screen for one procedure type (57 from the menu).</summary>
        public FrmReconsideracion(int ntipoTramite) : this()
        {
            tipoTramite = ntipoTramite;
        }

        /// <summary>
        /// Closes the residence extension with the given state.
        /// </summary>
        public bool AprobarCulminarPRR(string NumeroTramite, string Estado)
        {
            // Always returns true. A failure in the service call surfaces as an exception instead.
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(NumeroTramite, Estado);
            return true;
        }

        /// <summary>
        /// Takes the first stage in state "I", or the last stage when none is in that state. For
        /// example, with states F, I, F it takes the second stage, and with F, F it takes the last
        /// one. An empty list leaves etapa_actual unchanged.
        /// </summary>
        public void cargar_etapa_actual()
        {
            List<EtapaTramiteInm> lista_etapa = new List<EtapaTramiteInm>();
            lista_etapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(txtNroTramite.Text);
            if (lista_etapa.Count > 0)
            {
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

        /// <summary>
        /// A recourse filed out of time can only be registered as not admitted.
        /// </summary>
        private void control_fuera_plazo()
        {
            chbNoAdmitido.Checked = true;
            chbAdmitido.Checked = false;
            // Admitido is disabled so it cannot be checked again. Only si_admitir turns it back
            // on.
            chbAdmitido.Enabled = false;
        }

        /// <summary>
        /// Maps some dependency codes onto a shared code and reports whether the result matches the
        /// configured dependency. For example, "26" and "27" become "112", "MCC" becomes "15", and
        /// unlisted codes map to themselves. Only the configured value is trimmed.
        /// </summary>
        public bool evaluar_dependencia(string iddependencia)
        {
            string numerodependencia ="";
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
            // When the configured dependency is "6", both "6" and "25" match. So "90" with "6"
            // configured returns true, because "90" maps to "25".
            if  (Globales.DependenciaConfigurada.Trim() == "6")
            {
                if (numerodependencia == "6" || numerodependencia == "25")
                    return true;
                else
                    return false;
            }
            else
            {
                // Any other configuration needs an exact match after mapping. For example, "ILO"
                // with "62" configured returns true.
                if (numerodependencia == Globales.DependenciaConfigurada.Trim() )
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns true and writes the late message into lblError when the reception date falls
        /// after the deadline. The service computes that deadline from the notice's send date,
        /// PLZ_DIAS_RECONS days, the configured dependency and the procedure's type. Without a send
        /// date, or with the reception date disabled, the method returns false and leaves lblError
        /// alone.
        /// </summary>
        public bool fuera_plazo_reconsideracion()
        {

            if (documento_impugnar.FechaEnvio != null)
            {
                if (dtpFechaRecepcion.Enabled)
                {
                    int plazo_legal = 0;
                    plazo_legal = int.Parse(Globales.ParametroMaestro["PLZ_DIAS_RECONS"]);
                    DateTime var_fecha_cedula_denegado = new DateTime();
                    Tramite tra = new Tramite();
                    tra = Globales.ServicioRemoto.TramiteLeer(txtNroTramite.Text);
                    var_fecha_cedula_denegado = Globales.ServicioRemoto.FechaHabilReconsideracion(documento_impugnar.FechaEnvio.Value, plazo_legal, Globales.DependenciaConfigurada.ToString(),Convert.ToInt32(tra.IdTipoTramite));
                    sFecha = documento_impugnar.FechaEnvio.Value.ToString();
                    // Only dates are compared, so a recourse received on the deadline day is in
                    // time and one received a day later is late.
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

        /// <summary>
        /// Reverses control_fuera_plazo: Admitido is enabled and checked, and No admitido is
        /// cleared.
        /// </summary>
        private void si_admitir()
        {
            chbAdmitido.Enabled = true;
            chbAdmitido.Checked = true;
            chbNoAdmitido.Checked = false;
        }

        /// <summary>
        /// Signs off the resolution: registers its notice and notifies it through the mailbox.
        /// </summary>
        private void mtd_guardar_doc_resolucion(DocumentoRecurso resolucion)
        {
            // The label reports whether mtd_notificar_resolucion succeeded. Nothing else is done
            // with the result.
            if (mtd_notificar_resolucion(resolucion))
                lblCargando.Text = "Resolución notificada.";
            else
                lblCargando.Text = "No se pudo notificar la resolución.";
        }

        // The bloquear methods set the Enabled state of a section (false = blocked).
        public void mtd_bloquearInforme(bool estado)
        {
            btnGenerar_Informe.Enabled = estado;
            btnProyectar_Informe.Enabled = estado;
            btnVisualizar_Informe.Enabled = estado;
            txtQue_informe_01.Enabled = estado;
        }

        public void mtd_bloquearResolucion(bool estado)
        {
            rdb_Fundado.Enabled = estado;
            rdb_infundado.Enabled = estado;
            rdb_improcedente.Enabled = estado;
            btn_Proyectar.Enabled = estado;
            btnProyectar_Resolucion.Enabled = estado;
            btnAprobar_Resolucion.Enabled = estado;
            btn_visualizar_resolucion.Enabled = estado;
            btnCedulaResolucion.Enabled = estado;
            btn_NotificarResolucion.Enabled = estado;
        }

        public void mtd_bloquearDocumentos(bool estado)
        {
            dgvDocumentos.Enabled = estado;
            btnVisualizar.Enabled = estado;
            btnEliminar.Enabled = estado;
        }

        public void bloquear_datos_recurso(bool estado)
        {
            txtNombreIm.Enabled = estado;
            txtPaternoIm.Enabled = estado;
            txtMaternoIm.Enabled = estado;
            txtsexo_impugnador.Enabled = estado;
            cmb_Nacionalidad_impugnar.Enabled = estado;
            cmbTipoDocumento.Enabled = estado;
            txtNroReferencia.Enabled = estado;
            dtpFechaRecepcion.Enabled = estado;
            btnNotificacion.Enabled = estado;
            btnGrabar.Enabled = estado;
        }

        /// <summary>
        /// Shows the stored appeal: who filed it (holder or representative), the filing document
        /// and its reception date.
        /// </summary>
        public void mtd_cargar_datos_recurso(RecursoAdm recurso)
        {
            // Titular decides whether the holder's or the representative's details are shown. A
            // null country or document id selects an empty value instead.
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
            if (recurso.FecRecepRecurso.HasValue)
                dtpFechaRecepcion.Value = recurso.FecRecepRecurso.Value;
            // The fields are locked after loading, so a stored recourse is shown read-only,
            // including Grabar and the notice button.
            bloquear_datos_recurso(false);
        }

        /// <summary>
        /// Loads the denial notice the appeal contests and shows its date.
        /// </summary>
        public void mtd_doc_impugnar()
        {
            // The lookup uses var_tramite's number, so var_tramite must be loaded first. A result
            // without a send date leaves the date label as it was.
            documento_impugnar = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaDenegado(var_tramite.NumeroTramite);
            if (documento_impugnar != null && documento_impugnar.FechaEnvio.HasValue)
            {
                lblFechaNotificación.Text = mtd_datetime_texto(documento_impugnar.FechaEnvio.Value);
            }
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

            // These fields get fresh empty objects rather than null, so later reads of them find
            // blank instances.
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

            lblFechaNotificación.Text = "";
            chbtitular_desestimado.Checked = false;
            btnNotificacion.Text = "Vista Previa";
            btn_visualizar_resolucion.Text = "Vista Previa - Resolución";
            btnCedulaResolucion.Text = "Vista Previa - Cédula";

            // Columns are cleared only when present. This also removes columns generated by the
            // previous binding.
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
            inm_ListaDocumento = null;
            txtasunto.Text = "";
            lblCambioTexto.Text = "";
        }

        /// <summary>
        /// Shows the beneficiary's names and clears the subject text. The beneficiary is
        /// dereferenced, so it must not be null.
        /// </summary>
        public void car_datos_persona(Persona beneficario)
        {
            txtNombre.Text = beneficario.Nombre;
            txtPaterno.Text = beneficario.ApellidoPaterno;
            txtMaterno.Text = beneficario.ApellidoMaterno;
            txtasunto.Text = "";
        }

        public void limpiar_datos_persona()
        {
            txtNombre.Text = "";
            txtPaterno.Text = "";
            txtMaterno.Text = "";

            // The procedure, procedure-inm and person fields are replaced by empty objects rather
            // than null, as with the recourse fields.
            var_tramite = new Tramite();
            var_tramite_inm = new TramiteInm();
            var_persona = new Persona();

        }
    }
}
