/*
 * Drives a Windows Forms screen for duplicate foreigner-card requests (TipoTramiteIMN.DUP_CE). It
 * loads a request through the UserTramite control and shows the beneficiary's card, dependency,
 * dates, organization and request motive. It also checks eligibility against the migratory quality
 * and the residence expiry. On load the form either opens the control's search or rebuilds the
 * control for a given request number, then binds the DUP_CE motives and sets the
 * observed/corrected radio buttons. The validators and loaders share fields rather than
 * parameters, so Beneficiario, tramiteInmActual, v_carnetExtranjeria and m_etapaActual must be
 * filled before the methods that read them run.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using Torbeto.Sim.Comun;





namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmDuplicadoCE : System.Windows.Forms.Form
    {
        private Torbeto.Sim.Entidad.Persona Beneficiario;
        private TramiteInm m_tramiteInm;
        private TramiteInm m_tramite2;
        private TramiteInm m_tramite3;
        private TramiteInm m_tramite6;
        private TramiteInm m_tramite7;
        private Tramite m_tramite;
        private Tramite m_tramite5;
        private Persona m_persona;
        private Agregado m_Agregado;
        private EtapaTramiteInm m_etapaActual;
        private EtapaTramiteInm m_TempGarante;
        private EtapaTramiteInm m_TempRepresentante;
        private CarnetExtranjeria m_carnetExt;
        private CarnetExtranjeria m_carnetExt2;
        private CarnetExtranjeria m_carnetExt3;
        private InscripcionRce m_inscripcion;
        private Torbeto.Sim.Entidad.CarnetExtranjeria v_carnetExtranjeria = null;
        private InscripcionRce inscripcionRCE = new InscripcionRce();
        private MotivoTramite m_motivotramite;
        private InscripcionRce rce = new InscripcionRce();
        private string m_tipoCalidad;
        /// <summary>
        /// The request type this form handles; DUP_CE is also passed explicitly to the service and
        /// to UserTramite in Load and in the motive filter.
        /// </summary>
        private int m_tipoTramite = (int)TipoTramiteIMN.DUP_CE;
        /// <summary>
        /// Field initializers run before either constructor body, so building the form already
        /// calls the remote service for the server's current date.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        bool m_multa = new bool();
        bool eval = new bool();
        string tipoCalidad = "R";

        List<EtapaTramiteInm> m_listaEtapaTramite;
        List<Pagos> m_listaPagos;
        private List<MotivoTramite> colMotivoTramite;
        private List<MotivoTramite> colMotivoTramite2;
        /// <summary>
        /// Starts as every motive in the master cache; FiltrarOrdenarMaestros replaces it with the
        /// service's DUP_CE list on load.
        /// </summary>
        private List<MotivoTramite> colMotivoTramite3 = new List<MotivoTramite>(Globales.MotivoTramiteMaestro.Values);
        List<TramiteInm> m_listaTramite;
        List<EventoTramite> m_listaEvento;
        List<PagoTasaAnual> col_pago;
        List<DocumentoAdjunto> colDocAdjuntos;
        TramiteInm tramiteInmActual = null;
        TramiteInm v_tramite = null;
        List<ImagenExtranjero> colImgInm;
        TramiteInm m_tramiteDuplicado;
        List<ImpresionRce> lista_Fe;
        CambioCalMig m_CambCalMigPer = null;
        List<TramiteInm> v_TramPrevio;
        string m_motivoTramitePrev;
        bool m_bloqueoBiometria = false;
        bool m_bloqueoImpresion = false;
        bool tomaimag = false;
        bool etapaRetrocedida;
        List<PeriodoCuarentena> lstPeriodoCuarentena;
        /// <summary>
        /// Compared in ValidarPersonaFVR against the request's registration date; left at its
        /// default it is DateTime.MinValue and so fails that comparison.
        /// </summary>
        DateTime dFechaVcto;
        /// <summary>
        /// Set true by Tramites_Observados_Subsanados_Datos_Biometricos when neither the observed
        /// nor the corrected radio ends up checked.
        /// </summary>
        bool bFlag = false;
        /// <summary>
        /// Null selects search mode in FrmDuplicadoCE_Load; a value makes Load open that request
        /// directly.
        /// </summary>
        string numTramite = "";

        private System.ComponentModel.IContainer components;
        private TabControl TabDuplicadoCE;
        private Button cmdDocumentosAdjuntos;
        private Button CmdDocumentoAdjuntoAgencia;
        private Button cmdHojaRuta;
        private BindingSource EtapasBindingSource;
        private BindingSource PagosBindingSource;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private UserTramite UT;
        private UserBeneficiario UB;
        private Button cmdVerEntidad;
        private Button cmdEntidadAsociar;
        private Label ctlEntidad;
        private Texto ctlCodEntidad;
        private UserEtapas UE;
        private UserPagos UP;
        private GroupBox grupoGenerales;
        private Button cmdMotivoTramite;
        private Texto ctlObservacionTramite;
        private Texto ctlMotivoTramite;
        private Texto ctlIdMotivoTramite;
        private Label label10;
        private Label label12;
        private GroupBox grupoCE;
        private Label ctlIdDependenciaCE;
        private Label ctlDependenciaCE;
        private Label ctlTipoCarnet;
        private Label ctlNumCarnet;
        private Label label6;
        private Label label5;
        private Label ctlCodDependenciaCE;
        private Label label86;
        private Label label80;
        private Label label79;
        private Label label83;
        private MaskedTextBox ctlFechaInscripcion;
        private MaskedTextBox ctlFechaVctoResidencia;
        private MaskedTextBox ctlFechaCad;
        private MaskedTextBox ctlFechaExpe;
        private Label lblInformacion2;
        private Label lblInformacion;
        private Button cmdMandPreImp;
        private Button cmdMandBiomt;
        private Texto ctltram2;
        private Combox ctlIdMotivoTramite2;
        private CheckBox chkTomarDatos;
        private Label label28;
        private Button cmdActDatExt;
        private Button cmdQuitarEntidad;
        private GroupBox grupoRepresentante;
        private Button cmdTomaImag;
        private Button cmdPasarImag;
        private BindingSource motivoTramiteBindingSource;
        private Combox ctlIdMotivoTramite3;
        private Button btnEntregaCE;
        private Button btnNumPreImpresoCE;
        private Texto txtNumPreImpresoCE;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton rbtSubsanado;
        private RadioButton rbtObservado;

        /// <summary>
        /// Search-mode constructor: with numTramite null, Load opens the UserTramite search instead
        /// of a fixed request.
        /// </summary>
        public FrmDuplicadoCE()
        {
            numTramite = null;
            InitializeComponent();
        }

        /// <summary>
        /// Opens a known request: Load replaces the existing UserTramite with one built for this
        /// number.
        /// </summary>
        public FrmDuplicadoCE(string numeroTramite)
        {
            numTramite = numeroTramite;
            InitializeComponent();
        }

        private bool ValidarPagos()
        {
            try
            {
                return true;

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// Clears only the payment list; all other loaded state stays.
        /// </summary>
        private void InicializaPagos()
        {
            m_listaPagos = null;
        }

        /// <summary>
        /// Fills the second motive combo with active motives only, highest id first. A copy of the
        /// master cache is filtered on Activo == true and sorted by IdMotivoTramite descending, so
        /// active ids 3, 7 and 5 appear as 7, 5, 3.
        /// </summary>
        private void LlenarMaestros()
        {
            colMotivoTramite2 = new List<MotivoTramite>(Globales.MotivoTramiteMaestro.Values);

            Sim.Comun.MemberMatch<MotivoTramite> fm = new Sim.Comun.MemberMatch<MotivoTramite>();

            fm.FindClasses.Add(new Sim.Comun.FindClass("Activo", true, Sim.Comun.TipoComparacion.Igual));

            // FindAll returns a new list, so the master cache itself is left unfiltered.
            colMotivoTramite2 = colMotivoTramite2.FindAll(fm.Match);

            Sim.Comun.MemberComparer<MotivoTramite> mc = new Sim.Comun.MemberComparer<Torbeto.Sim.Entidad.MotivoTramite>();

            mc.SortClasses.Add(new Sim.Comun.SortClass("IdMotivoTramite", Sim.Comun.SortDirection.Descending));

            colMotivoTramite2.Sort(mc);

            // Once bound, the combo's SelectedValue is the motive's IdMotivoTramite and its
            // visible text is the Descripcion.
            ctlIdMotivoTramite2.DataSource = (List<MotivoTramite>)colMotivoTramite2;
            ctlIdMotivoTramite2.ValueMember = "IdMotivoTramite";
            ctlIdMotivoTramite2.DisplayMember = "Descripcion";
        }

        /// <summary>
        /// Drops the loaded request, person, card, inscription and secondary request references;
        /// tramiteInmActual, Beneficiario and v_carnetExtranjeria are not reset here.
        /// </summary>
        private void LimpiarVariables()
        {

            m_tramiteInm = null;
            m_listaTramite = null;
            m_persona = null;
            m_Agregado = null;
            m_etapaActual = null;
            m_listaEtapaTramite = null;
            m_carnetExt = null;
            m_inscripcion = null;
            m_tramite2 = null;
            m_tramite3 = null;
            m_tramite6 = null;
            m_tramite7 = null;
        }

        private void ActivarControles(bool estado)
        {
        }

         /// <summary>
         /// Maps a one-letter request state to its display label, e.g. "R" gives "ANULADO" and "S"
         /// gives "SUSTRACCION DE LA MATERIA"; any unmapped code, including null, gives a single
         /// space rather than an empty string.
         /// </summary>
         private string EstadoTramite(string e)
        {
            switch (e)
            {
                case "P":
                    return "PENDIENTE";
                case "R":
                    return "ANULADO";
                case "D":
                    return "DENEGADO";
                case "A":
                    return "APROBADO";
                case "E":
                    return "DESISTIDO";
                case "B":
                    return "ABANDONO";
                case "S":
                    return "SUSTRACCION DE LA MATERIA";
                case "N":
                    return "NO PRESENTADA";
                default:
                    return " ";
            }
        }

        /// <summary>
        /// Reads the person's foreigner card from the service and fills the card group; when the
        /// service returns no card, the labels keep their previous text and only the card fields
        /// become null.
        /// </summary>
        private void CargarDatosCarExt(Guid IdPersona)
        {
            m_carnetExt = Globales.ServicioRemoto.CarnetExtranjeriaLeer(IdPersona);
            // Keeps the validators in step, since ValidarPersonaFCE and ValidarPersonaFVR test
            // v_carnetExtranjeria, not m_carnetExt.
            v_carnetExtranjeria = m_carnetExt;

            if (m_carnetExt != null)
            {
                ctlNumCarnet.Text = m_carnetExt.NumeroCarnet;
                ctlTipoCarnet.Text = m_carnetExt.Tipo;
                // Only "R" shows as RESIDENTE; any other stored type, including "I", shows as
                // INMIGRANTE, overwriting the raw code written just above. ValidarPersonaFVR later
                // compares against these display strings, not the stored code.
                if (m_carnetExt.Tipo == "R")
                {
                    ctlTipoCarnet.Text = "RESIDENTE";
                }
                else
                {
                    ctlTipoCarnet.Text = "INMIGRANTE";
                }
                // The dependency comes from the request that issued the card, not the current one:
                // the card's NumeroTramite is read back from the service and its IdDependencia
                // looked up in the dependency cache, once for the acronym and once for the name.
                ctlIdDependenciaCE.Text = (Globales.DependenciaMaestro[Globales.ServicioRemoto.TramiteLeer(m_carnetExt.NumeroTramite).IdDependencia]).Sigla;
                ctlDependenciaCE.Text = (Globales.DependenciaMaestro[Globales.ServicioRemoto.TramiteLeer(m_carnetExt.NumeroTramite).IdDependencia]).Nombre;
                ctlFechaInscripcion.Text = m_carnetExt.FechaInscripcion.Date.ToShortDateString();
                // A card without a residence expiry leaves the box blank; ValidarPersonaFVR tests
                // this box against the literal "  /  /" for calidades 314 and 315.
                ctlFechaVctoResidencia.Text = m_carnetExt.FechaVencRes == null ? "" : Convert.ToDateTime(m_carnetExt.FechaVencRes).ToShortDateString();
                ctlFechaExpe.Text = m_carnetExt.FechaEmision.Date.ToShortDateString();
                ctlFechaCad.Text = m_carnetExt.FechaCaducidad.Date.ToShortDateString();

                Extranjero v_extranjero;

                // Read only to fall back on the foreigner's organization when the request itself
                // has none.
                v_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(IdPersona);

                // This needs tramiteInmActual to be set before the card is loaded. The request's
                // own organization takes priority over the foreigner's.
                if (tramiteInmActual.IdOrganizacion != null)
                {
                    ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                    ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(tramiteInmActual.IdOrganizacion)).Nombre;
                }
                else if (v_extranjero != null)
                {
                    if (v_extranjero.IdOrganizacion != null)
                    {
                        ctlCodEntidad.Text = v_extranjero.IdOrganizacion.ToString();
                        ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(v_extranjero.IdOrganizacion)).Nombre;

                        // Besides displaying it, the fallback writes the link to the service by
                        // associating the foreigner's organization with the current request.
                        Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(Convert.ToInt32(v_extranjero.IdOrganizacion), tramiteInmActual.NumeroTramite);
                    }
                }

                // Looks up the motive by the request's IdMotivoTramite and shows its description
                // in the third combo; a null result leaves the combo text unchanged.
                m_motivotramite = Globales.ServicioRemoto.MotivoTramiteLeer(tramiteInmActual.IdMotivoTramite);
                if (m_motivotramite != null)
                {
                    ctlIdMotivoTramite3.Text = m_motivotramite.Descripcion;
                }
            }
        }

        /// <summary>
        /// Refreshes the beneficiary's card from the service, then runs the quality check; only if
        /// that passes does ValidarPersonaFVR run, which can change the card type. Its boolean
        /// result is not used here, so the call matters only for its messages and updates.
        /// </summary>
        private void ValidarPersona()
        {
            if (Beneficiario != null)
            {
                v_carnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeer(Beneficiario.IdPersona);

                if (ValidarPersonaCM() != true)
                {
                    return;
                }

                ValidarPersonaFVR();
            }
        }

        private bool ValidarExistePersona()
        {
            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks only the card field loaded earlier; it does not read the service again.
        /// </summary>
        private bool ValidarPersonaCE()
        {
            if (v_carnetExtranjeria == null)
            {
                MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente ingresado.\nBeneficiario debe contar con C.E. para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects beneficiaries whose migratory quality, looked up in the CalidadMigratoriaMaestro
        /// cache by IdCalidad, has Tipo "T" or "N"; any other Tipo passes. With no beneficiary it
        /// warns and returns false.
        /// </summary>
        private bool ValidarPersonaCM()
        {
            if (Beneficiario != null)
            {
                if (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "T" || Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo == "N")
                {
                    MessageBox.Show("Extranjero con Tipo de Calidad Migratoria Temporal no puede realizar este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                return true;
            }

            if (Beneficiario == null)
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }

        /// <summary>
        /// Passes only when both a beneficiary and a loaded card exist; a missing beneficiary
        /// returns false without a message, while a missing card shows one.
        /// </summary>
        private bool ValidarPersonaFCE()
        {
           
            if (Beneficiario != null)
            {
                if (v_carnetExtranjeria != null)
                {
                    return true;
                }

                if (v_carnetExtranjeria == null)
                {

                    MessageBox.Show("No se Registra Carnet Extranjería para el Número de Expediente Ingresado. Beneficiario debe contar con Carnet de Extranjeria para realizar este trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            return false;
        }

        /// <summary>
        /// Checks residence validity and may first correct the card type on the service. A
        /// correction shows "Tramite Actualizado" and returns false, so the caller stops; a second
        /// call then finds type and calidad matching and goes on to the remaining checks.
        /// </summary>
        private bool ValidarPersonaFVR()
        {
            if (Beneficiario != null)
            {
                if (v_carnetExtranjeria != null)
                {
                    // Example: a beneficiary with IdCalidad 209 whose card shows RESIDENTE gets
                    // type "I" on the service and INMIGRANTE on screen; one with IdCalidad 69 and
                    // an INMIGRANTE card skips both updates.
                    if (Beneficiario.IdCalidad == 209 || Beneficiario.IdCalidad == 69)
                    {
                        if (ctlTipoCarnet.Text == "RESIDENTE")
                        {
                            Globales.ServicioRemoto.CarnetExtranjeriaActualizarTipo(ctlNumCarnet.Text, "I");
                            ctlTipoCarnet.Text = "INMIGRANTE";
                            MessageBox.Show("Tramite Actualizado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return false;
                        }
                    }
                    // The reverse correction: any other calidad with an INMIGRANTE card is
                    // switched to "R" on the service and RESIDENTE on screen.
                    if (Beneficiario.IdCalidad != 209 && Beneficiario.IdCalidad != 69 && ctlTipoCarnet.Text == "INMIGRANTE")
                    {
                        Globales.ServicioRemoto.CarnetExtranjeriaActualizarTipo(ctlNumCarnet.Text, "R");
                        ctlTipoCarnet.Text = "RESIDENTE";
                        MessageBox.Show("Tramite Actualizado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return false;
                    }
                }

                // Because && binds tighter than ||, an INMIGRANTE card passes outright, while a
                // RESIDENTE card passes only with one of the listed calidades, or with 314 or 315
                // when the expiry box is blank. Any other case falls through to the date
                // comparison.
                if (ctlTipoCarnet.Text == "INMIGRANTE" || ctlTipoCarnet.Text == "RESIDENTE" && (Beneficiario.IdCalidad == 216 || Beneficiario.IdCalidad == 217 || Beneficiario.IdCalidad == 218 || Beneficiario.IdCalidad == 219 || Beneficiario.IdCalidad == 220 || Beneficiario.IdCalidad == 221 || Beneficiario.IdCalidad == 222 || Beneficiario.IdCalidad == 223 || Beneficiario.IdCalidad == 224 || Beneficiario.IdCalidad == 225
                    || Beneficiario.IdCalidad == 312 || Beneficiario.IdCalidad == 313 || Beneficiario.IdCalidad == 88 || Beneficiario.IdCalidad == 83 || ((Beneficiario.IdCalidad == 314 && ctlFechaVctoResidencia.Text == "  /  /") || (Beneficiario.IdCalidad == 315 && ctlFechaVctoResidencia.Text == "  /  /"))))
                {
                    return true;
                }


                // Only dates are compared, so a residence expiring on the request's registration
                // day still passes; an earlier expiry shows the expired warning and the method
                // returns false.
                if (dFechaVcto.Date >= tramiteInmActual.FechaHoraReg.Date)
                {
                    return true;
                }
                else if (dFechaVcto.Date <= tramiteInmActual.FechaHoraReg.Date)
                {
                    MessageBox.Show("Se encuentra Vencida la Fecha de Residencia ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
            }
            else
            {
                MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return false;
        }

        /// <summary>
        /// Runs card, residence and quality checks in that order with short-circuiting: a missing
        /// card stops before the residence check can update the card type, and a residence
        /// correction stops before the quality check runs.
        /// </summary>
        private bool validaDatosExpediente()
        {

            if (ValidarPersonaFCE() == false || ValidarPersonaFVR() == false || (ValidarPersonaCM() == false))
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// For DUP_CE requests, true when any card listed for the request's person is delivered,
        /// not annulled and printed; an empty list or any other request type gives false. Example:
        /// two cards, one annulled and one delivered and printed, gives true.
        /// </summary>
        private bool ValidarRetornaTramiteCarnet()
        {
            if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.DUP_CE) // Duplicado ---
            {
                TramiteInm v_tramite = new TramiteInm();
                var ListaCE = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteInmActual.IdPersona);
                if (ListaCE.Count > 0)
                {
                    foreach (var v in ListaCE)
                    {
                        if (v.Entregado == true && v.Anulado == false && v.Impreso == true)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            else
            {
                return false; // Validacion solo para Duplicado Def.
            }
        }

        private void ModoLecturaGrupoModificacionDatos(bool estado)
        {
        }


        private void CargarDatosdeEntidad()
        {
        }

        /// <summary>
        /// Loads the request's stages, binds them to the stage grid and takes the last element
        /// returned by the service as the current stage. An empty list makes the index -1 throw;
        /// the exception goes to SimException.LanzarError and m_etapaActual keeps its previous
        /// value.
        /// </summary>
        private void CargarEtapas(string numero)
        {
            try {
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(numero);
                EtapasBindingSource.DataSource = m_listaEtapaTramite;
                m_etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
            }
            catch (Exception ex) {
                SimException.LanzarError(ex);
            }
            
        }

        private void CargarEtapas()
        {
        }

        /// <summary>
        /// Like LimpiarVariables, but also clears m_tipoCalidad and leaves the card, inscription
        /// and secondary request fields untouched.
        /// </summary>
        private void InicializarVariables()
        {
            m_tipoCalidad = null;
            m_tramiteInm = null;
            m_persona = null;
            m_Agregado = null;
            m_listaEtapaTramite = null;
            m_etapaActual = null;
        }

        /// <summary>
        /// Requires m_tramiteInm to be loaded. The request must be assigned to the logged-in
        /// operator; a missing person fails without any message.
        /// </summary>
        private bool ValidarTramite()
        {
            if (m_tramiteInm.IdUsrActual != Globales.UsuarioActual.IdOperador)
            {
                MessageBox.Show("El Tramite actual se encuentra asigando a otro Operador", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (m_persona == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// UserTramite shows deny and withdrawal actions and UserPagos shows save,
        /// associated-payment search and exemption, while beneficiary association, the general
        /// group and the entity controls start disabled.
        /// </summary>
        private void FrmDuplicadoCE_Load(object sender, EventArgs e)
        {
            UT.MostrarDenegar = true;
            UT.MostrarDesestimiento = true;
            UP.MostrarGrabar = true;
            UP.MostrarBuscarPagosAsociados = true;
            UP.MostrarExonerar = true;

            UB.HabilitaAsocBen(false);

            grupoGenerales.Enabled = false;
            cmdEntidadAsociar.Enabled = false;
            ctlCodEntidad.Enabled = false;
            cmdVerEntidad.Enabled = false;
            cmdQuitarEntidad.Enabled = false;

            // With no request number, the UserTramite search is opened as if its search button had
            // been clicked.
            if (numTramite == null) { UT.cmdBuscarTramite_Click(sender, new EventArgs()); }
            else
            {
                // A newly built UserTramite has no event subscriptions, so after swapping out the
                // existing control every handler the form relies on is attached here before the
                // control is placed in the tab.
                tabPage1.Controls.Remove(UT);
                UT = new UserTramite(numTramite, TipoTramiteIMN.DUP_CE);
                UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(UT_EtapasAprobar);
                UT.EtapasRegistrar += UT_EtapasRegistrar;
                UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(UT_LimpiarControles);
                UT.TramiteCargado += new UserTramite.TramiteInmDelegate(UT_TramiteCargado);
                UT.TramiteObservado += new UserTramite.TramiteInmObservado(UT_Observados);
                UT.Location = new System.Drawing.Point(4, 1);
                tabPage1.Controls.Add(UT);
            }
            FiltrarOrdenarMaestros();

            // The observed/corrected state needs a loaded request; with none, the radio group
            // keeps its designer state.
            if (UT.TramiteInm != null) { Tramites_Observados_Subsanados_Datos_Biometricos(); }
        }

        /// <summary>
        /// Shows the observed/corrected radio group only when the request's dependency is not
        /// "100", driven by the status string from ConsultarEnvioNotificacion3. Null or empty
        /// enables only Observado; "0" checks and locks Observado and enables Subsanado; "1" checks
        /// Subsanado and locks both. Any other code leaves the radios as they were.
        /// </summary>
        public void Tramites_Observados_Subsanados_Datos_Biometricos()
        {
            if (UT.TramiteInm.IdDependencia != "100")
            {
                string Observacion = "";
                Observacion = Globales.ServicioRemoto.ConsultarEnvioNotificacion3((int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE, UT.TramiteInm.NumeroTramite);
                groupBox1.Visible = true;
                if (String.IsNullOrEmpty(Observacion))
                {
                    rbtObservado.Checked = false;
                    rbtObservado.Enabled = true;
                    rbtObservado.BackColor = Color.YellowGreen;

                    rbtSubsanado.Checked = false;
                    rbtSubsanado.Enabled = false;
                    rbtSubsanado.BackColor = SystemColors.ButtonFace;
                }



                if (Observacion == "0")
                {
                    rbtObservado.Checked = true;
                    rbtObservado.Enabled = false;
                    rbtObservado.BackColor = Color.Yellow;

                    rbtSubsanado.Checked = false;
                    rbtSubsanado.Enabled = true;
                    rbtSubsanado.BackColor = SystemColors.ButtonFace;
                }
                else if (Observacion == "1")
                {
                    rbtSubsanado.Checked = true;
                    rbtSubsanado.Enabled = false;
                    rbtSubsanado.BackColor = Color.YellowGreen;

                    rbtObservado.Checked = false;
                    rbtObservado.Enabled = false;
                    rbtObservado.BackColor = SystemColors.ButtonFace;

                }
                // bFlag records that neither radio ended checked, as happens for a null or empty
                // status.
                if (!rbtObservado.Checked && !rbtSubsanado.Checked)
                {
                    bFlag = true;
                }

                // Needs m_etapaActual already set, for example by CargarEtapas; the group is then
                // enabled or disabled by that stage.
                BloquarDatosObservados(m_etapaActual.IdEtapa);

            }
            else
                groupBox1.Visible = false;



        }
        /// <summary>
        /// Enables the radio group only when the stage id is 12, 14 or 15; every other stage
        /// disables it.
        /// </summary>
        public void BloquarDatosObservados(int nIdEtapa)
        {
            if (nIdEtapa == 12 || nIdEtapa == 14 || nIdEtapa == 15)
            {
                groupBox1.Enabled = true;
            }
            else
            {
                groupBox1.Enabled = false;
            }

        }

        /// <summary>
        /// Applies the same stage rule, but first refreshes m_etapaActual from the UserEtapas
        /// control and applies only to pending ("P") requests; any other state disables the group.
        /// </summary>
        public void BloquarDatosObservados_3_Obs()
        {
            if (tramiteInmActual.EstadoActual == "P")
            {
                m_etapaActual = UE.EtapaActual(tramiteInmActual);

                if (m_etapaActual.IdEtapa == 12 || m_etapaActual.IdEtapa == 14 || m_etapaActual.IdEtapa == 15)
                {
                    groupBox1.Enabled = true;
                }
                else
                {
                    groupBox1.Enabled = false;
                }
            }
            else
            {
                groupBox1.Enabled = false;
            }
        }


        /// <summary>
        /// Replaces the motive list with the service's DUP_CE motives and binds it to the motive
        /// binding source; when a request is already current, its motive description is written
        /// into the third combo, as in CargarDatosCarExt.
        /// </summary>
        private void FiltrarOrdenarMaestros()
        {
            colMotivoTramite3 = Globales.ServicioRemoto.MotivoTramiteBuscarPorTipo((int)TipoTramiteIMN.DUP_CE);
            motivoTramiteBindingSource.DataSource = colMotivoTramite3;
            
            if (tramiteInmActual != null)
            {
                m_motivotramite = Globales.ServicioRemoto.MotivoTramiteLeer(tramiteInmActual.IdMotivoTramite);
                if (m_motivotramite != null)
                {
                    ctlIdMotivoTramite3.Text = m_motivotramite.Descripcion;
                }
            }

        }

    }
}
