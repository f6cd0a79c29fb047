/*
 * Sets up the resolution form in one of several ways, depending on which constructor the caller
 * picks. Every constructor runs InitializeComponent first. It then stores the tramite, the visa or
 * CambioCalMig object and the resolution type, and copies the tramite number, the description and
 * the configured dependency's sigla and name into the header controls. Constructors without a
 * DocumentoOficial start a new document: the emission date comes from the remote service and the
 * recipient is looked up from person records. Constructors with a DocumentoOficial reload an
 * existing one from its fields, and the optional IdVisualizar and idEtapa arguments overwrite the
 * defaults in nIdVisualizar and nIdEtapa.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm {
    public partial class FrmResolucionDir : Form {
        #region Campos
        private UsuarioTemporalPPT x_ListaPermiso = new UsuarioTemporalPPT();
        private string DocOficial = "";
        private System.Windows.Forms.PictureBox pictureBox1 = new System.Windows.Forms.PictureBox();
        /// <summary>
        /// These are the defaults used when the caller picks a constructor without IdVisualizar and
        /// idEtapa; the constructors that take those arguments overwrite both. No constructor
        /// assigns nIdRegRG.
        /// </summary>
        private string nIdEtapa = "T";
        private string nIdVisualizar = "0";
        private string nIdRegRG = "NN";
        /// <summary>
        /// Field initializers run before each constructor body, so building the form makes one
        /// remote FechaActual call here. The constructors that fill mkdFechaEmision call the
        /// service again rather than reading this value.
        /// </summary>
        private DateTime FechaActu = Globales.ServicioRemoto.FechaActual();
        private string GrupoArt = "";
        /// <summary>
        /// Built once when the form is created, as a fixed date that does not depend on the
        /// current culture.
        /// </summary>
        private DateTime FechaCambNL = new DateTime(2017, 3, 28);

        /// <summary>
        /// These start as empty strings, and no constructor changes them.
        /// </summary>
        private string centrEstud = "";
        private string garantesDatos = "";
        private string centrTrabajo = "";
        private string centrReligion = "";


        #region DATOS EXTRANJEROS
        /// <summary>
        /// These also start empty, and no constructor assigns them.
        /// </summary>
        private string datosProfesional = "";
        private string datosRentista = "";
        private string datosTrabDesig = "";
        private string datosInversionista = "";
        private string datosTrabInmig = "";
        private string datosIpaPROFInmig = "";
        private string datosFRInmig = "";
        private string datosRCAInmig = "";
        private string datosRNAInmig = "";
        private string datosIIAInmig = "";
        private string datosFR1Inmig = "";
        private string datosFR2Inmig = "";
        private string datosInterCorre = "";
        private string datosArtista = "";
        #endregion
        #endregion

        /// <summary>
        /// These are created eagerly, so each form instance owns its own objects and code can read
        /// them without a null check until something replaces them. The last constructor replaces
        /// etapa_actual with a fresh instance again.
        /// </summary>
        private RecursoAdm recurso_reconsideracion = new RecursoAdm();
        private EtapaTramiteInm etapa_actual = new EtapaTramiteInm();
        private ExpedienteRevisor ent_ExpedienteRevisor = new ExpedienteRevisor();
        private List<ExpedienteRevisorDetalle> m_listaDetalleReq = new List<ExpedienteRevisorDetalle>();
        /// <summary>
        /// Builds only the designer controls. None of the tramite, visa, document or person fields
        /// are assigned here, and the header and recipient controls keep their designer state.
        /// </summary>
        public FrmResolucionDir() {
            InitializeComponent();
        }
        /// <summary>
        /// Starts a new resolution for a visa. The recipient is resolved from the tramite's person
        /// records, and the subject is prefilled with the tramite description.
        /// </summary>
        public FrmResolucionDir(TramiteInm c_tramiteInm, Visa c_visa, string c_TipoRes) {
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_visa = c_visa;
            this.m_TipoRes = c_TipoRes;

            // Uses the server's date rather than the local clock, so the emission date follows the
            // remote service.
            mkdFechaEmision.Text = Globales.ServicioRemoto.FechaActual().ToShortDateString();
            // c_tramiteInm must not be null, because its members are read directly from here on.
            ctlNroTramite.Text = this.m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            // Sigla and Nombre both come from the same entry, the one selected by
            // Globales.DependenciaConfigurada.
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            this.ctlAsunto.Text = this.m_tramiteInm.DescTipoTramite;
            #region DATOS DEL PERSONA            
            // The tramite's beneficiaries are tried first. Only when that query returns an empty
            // list is the second lookup by tramite number made. Count is read directly, so both
            // service calls are expected to return a list rather than null.
            m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorBeneficiarioTramite(this.m_tramiteInm.NumeroTramite);

            if (m_listaBeneficiarios.Count == 0)
            {
                m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmig(this.m_tramiteInm.NumeroTramite);
            
            }
            
            // With at least one person, the first entry becomes m_persona. The recipient is built
            // as Nombre, ApellidoPaterno and ApellidoMaterno joined by single spaces (A, B, C
            // gives "A B C") and is locked. With none, m_persona is not assigned and the recipient
            // box stays editable for manual input.
            if (m_listaBeneficiarios.Count != 0) {
                m_persona = m_listaBeneficiarios[0];
                this.ctlDestinatario.Text = m_persona.Nombre + " " + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                this.ctlDestinatario.ReadOnly = true;
            }
            #endregion
        }
        /// <summary>
        /// Uses the same new-document setup as the three-argument visa constructor, and also stores
        /// the viewing and stage identifiers and shows TITULO in lblmsjTitulo.
        /// </summary>
        public FrmResolucionDir(TramiteInm c_tramiteInm, Visa c_visa, string c_TipoRes, string IdVisualizar, string idEtapa, string TITULO, bool etiquetas) {
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_visa = c_visa;
            this.m_TipoRes = c_TipoRes;

            mkdFechaEmision.Text = Globales.ServicioRemoto.FechaActual().ToShortDateString();
            ctlNroTramite.Text = this.m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            this.ctlAsunto.Text = this.m_tramiteInm.DescTipoTramite;
            #region DATOS DEL PERSONA            
            m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorBeneficiarioTramite(this.m_tramiteInm.NumeroTramite);
            if (m_listaBeneficiarios.Count == 0)
            {
                m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmig(this.m_tramiteInm.NumeroTramite);
            }
            if (m_listaBeneficiarios.Count != 0) {
                m_persona = m_listaBeneficiarios[0];
                this.ctlDestinatario.Text = m_persona.Nombre + " " + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                this.ctlDestinatario.ReadOnly = true;
            }
            #endregion
            nIdVisualizar = IdVisualizar;
            nIdEtapa = idEtapa;
            lblmsjTitulo.Text = TITULO;
            // etiquetas drives groupBoxChecRG and cmdSustento together, so the two are always
            // shown or hidden as a pair.
            groupBoxChecRG.Visible = etiquetas;
            cmdSustento.Visible = etiquetas;
        }
        /// <summary>
        /// Works like the three-argument visa constructor, but the caller's IdVisualizar and
        /// idEtapa replace the field defaults. The title, groupBoxChecRG and cmdSustento keep their
        /// designer state.
        /// </summary>
        public FrmResolucionDir(TramiteInm c_tramiteInm, Visa c_visa, string c_TipoRes, string IdVisualizar, string idEtapa) {
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_visa = c_visa;
            this.m_TipoRes = c_TipoRes;

            mkdFechaEmision.Text = Globales.ServicioRemoto.FechaActual().ToShortDateString();
            ctlNroTramite.Text = this.m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            this.ctlAsunto.Text = this.m_tramiteInm.DescTipoTramite;
            #region DATOS DEL PERSONA            
            m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorBeneficiarioTramite(this.m_tramiteInm.NumeroTramite);

            if (m_listaBeneficiarios.Count == 0)
            {
                m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmig(this.m_tramiteInm.NumeroTramite);
            }
            if (m_listaBeneficiarios.Count != 0) {
                m_persona = m_listaBeneficiarios[0];
                this.ctlDestinatario.Text = m_persona.Nombre + " " + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
                this.ctlDestinatario.ReadOnly = true;
            }
            #endregion
            nIdVisualizar = IdVisualizar;
            nIdEtapa = idEtapa;
        }
        /// <summary>
        /// Reopens an existing DocumentoOficial for a visa. No person lookup or server date is
        /// used: every field comes from c_docOficial, whose members are read directly. The
        /// recipient text is copied as stored and left editable.
        /// </summary>
        public FrmResolucionDir(TramiteInm c_tramiteInm, Visa c_visa, DocumentoOficial c_docOficial, string c_TipoRes) {
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_documentoOld = c_docOficial;
            this.m_visa = c_visa;
            this.m_TipoRes = c_TipoRes;

            ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

            this.ctlNroOficio.Text = m_documentoOld.NumeroDoc;
            this.mkdFechaEmision.Text = System.Convert.ToDateTime(m_documentoOld.FechaEmision).ToShortDateString();
            // A null FechaEnvio shows the empty mask "__/__/____" instead of a date, and
            // FechaDocRef below is handled the same way. Non-null dates are formatted with
            // ToShortDateString, so the text follows the current culture.
            this.mkdFechaEnvio.Text = (m_documentoOld.FechaEnvio == null) ? "__/__/____" : System.Convert.ToDateTime(m_documentoOld.FechaEnvio).ToShortDateString();
            this.ctlDestinatario.Text = m_documentoOld.Destinatario;
            this.ctlAsunto.Text = m_documentoOld.Sumilla;
            this.ctlObservaciones.Text = m_documentoOld.Observaciones;
            this.mkdFechaDocRef.Text = (m_documentoOld.FechaDocRef == null) ? "__/__/____" : System.Convert.ToDateTime(m_documentoOld.FechaDocRef).ToShortDateString();
            this.ctlNroDocRef.Text = m_documentoOld.NroDocRef;
        }
        /// <summary>
        /// This existing-document visa variant also stores IdVisualizar and idEtapa, and leaves the
        /// title and the etiquetas controls untouched.
        /// </summary>
        public FrmResolucionDir(TramiteInm c_tramiteInm, Visa c_visa, DocumentoOficial c_docOficial, string c_TipoRes, string IdVisualizar, string idEtapa) {
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_documentoOld = c_docOficial;
            this.m_visa = c_visa;
            this.m_TipoRes = c_TipoRes;

            ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

            this.ctlNroOficio.Text = m_documentoOld.NumeroDoc;
            this.mkdFechaEmision.Text = System.Convert.ToDateTime(m_documentoOld.FechaEmision).ToShortDateString();
            this.mkdFechaEnvio.Text = (m_documentoOld.FechaEnvio == null) ? "__/__/____" : System.Convert.ToDateTime(m_documentoOld.FechaEnvio).ToShortDateString();
            this.ctlDestinatario.Text = m_documentoOld.Destinatario;
            this.ctlAsunto.Text = m_documentoOld.Sumilla;
            this.ctlObservaciones.Text = m_documentoOld.Observaciones;
            this.mkdFechaDocRef.Text = (m_documentoOld.FechaDocRef == null) ? "__/__/____" : System.Convert.ToDateTime(m_documentoOld.FechaDocRef).ToShortDateString();
            this.ctlNroDocRef.Text = m_documentoOld.NroDocRef;
            nIdVisualizar = IdVisualizar;
            nIdEtapa = idEtapa;
        }
        /// <summary>
        /// This is the fullest visa variant: an existing document, both identifiers, the title text
        /// and the etiquetas switch for groupBoxChecRG and cmdSustento.
        /// </summary>
        public FrmResolucionDir(TramiteInm c_tramiteInm, Visa c_visa, DocumentoOficial c_docOficial, string c_TipoRes, string IdVisualizar, string idEtapa, string TITULO, bool etiquetas) {
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_documentoOld = c_docOficial;
            this.m_visa = c_visa;
            this.m_TipoRes = c_TipoRes;

            ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

            this.ctlNroOficio.Text = m_documentoOld.NumeroDoc;
            this.mkdFechaEmision.Text = System.Convert.ToDateTime(m_documentoOld.FechaEmision).ToShortDateString();
            this.mkdFechaEnvio.Text = (m_documentoOld.FechaEnvio == null) ? "__/__/____" : System.Convert.ToDateTime(m_documentoOld.FechaEnvio).ToShortDateString();
            this.ctlDestinatario.Text = m_documentoOld.Destinatario;
            this.ctlAsunto.Text = m_documentoOld.Sumilla;
            this.ctlObservaciones.Text = m_documentoOld.Observaciones;
            this.mkdFechaDocRef.Text = (m_documentoOld.FechaDocRef == null) ? "__/__/____" : System.Convert.ToDateTime(m_documentoOld.FechaDocRef).ToShortDateString();
            this.ctlNroDocRef.Text = m_documentoOld.NroDocRef;
            nIdVisualizar = IdVisualizar;
            nIdEtapa = idEtapa;
            lblmsjTitulo.Text = TITULO;
            groupBoxChecRG.Visible = etiquetas;
            cmdSustento.Visible = etiquetas;
        }
        /// <summary>
        /// Starts a new resolution for a CambioCalMig. The recipient comes from one PersonaLeer
        /// call on the tramite's IdPersona, with no beneficiary list and no fallback lookup.
        /// ctlAsunto is not prefilled from the tramite description.
        /// </summary>
        public FrmResolucionDir(TramiteInm c_tramiteInm, CambioCalMig c_CambioCalidad, string c_TipoRes) {
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_cambioCalidad = c_CambioCalidad;
            this.m_TipoRes = c_TipoRes;

            mkdFechaEmision.Text = Globales.ServicioRemoto.FechaActual().ToShortDateString();
            ctlNroTramite.Text = this.m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

            #region DATOS DEL PERSONA
            m_persona = Globales.ServicioRemoto.PersonaLeer(this.m_tramiteInm.IdPersona);
            // m_persona is dereferenced immediately, so PersonaLeer must return a person for this
            // constructor to finish.
            this.ctlDestinatario.Text = m_persona.Nombre + " " + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
            this.ctlDestinatario.ReadOnly = true;
            #endregion

            // When m_TipoRes is "I", the subject is forced to "IMPROCEDENTE" and disabled so the
            // user cannot edit it. Any other value leaves ctlAsunto in its designer state.
            if (m_TipoRes == "I") {
                ctlAsunto.Text = "IMPROCEDENTE";
                ctlAsunto.Enabled = false;

            }
        }
        /// <summary>
        /// Works like the three-argument CambioCalMig constructor, and also stores IdVisualizar and
        /// idEtapa.
        /// </summary>
        public FrmResolucionDir(TramiteInm c_tramiteInm, CambioCalMig c_CambioCalidad, string c_TipoRes, string IdVisualizar, string idEtapa) {
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_cambioCalidad = c_CambioCalidad;
            this.m_TipoRes = c_TipoRes;

            mkdFechaEmision.Text = Globales.ServicioRemoto.FechaActual().ToShortDateString();
            ctlNroTramite.Text = this.m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

            #region DATOS DEL PERSONA
            m_persona = Globales.ServicioRemoto.PersonaLeer(this.m_tramiteInm.IdPersona);
            this.ctlDestinatario.Text = m_persona.Nombre + " " + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
            this.ctlDestinatario.ReadOnly = true;
            #endregion

            if (m_TipoRes == "I")
            {
                ctlAsunto.Text = "IMPROCEDENTE";
                ctlAsunto.Enabled = false;
            }
            nIdVisualizar = IdVisualizar;
            nIdEtapa = idEtapa;
        }
        /// <summary>
        /// Reopens an existing document on the CambioCalMig path. CargarResolucion runs with the
        /// tramite number before the document fields are copied, so any value it writes into the
        /// same controls is replaced by the assignments that follow.
        /// </summary>
        public FrmResolucionDir(TramiteInm c_tramiteInm, CambioCalMig c_CambioCalidad, DocumentoOficial c_docOficial, string c_TipoRes) {
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_documentoOld = c_docOficial;
            this.m_cambioCalidad = c_CambioCalidad;
            this.m_TipoRes = c_TipoRes;

            ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

            CargarResolucion(m_tramiteInm.NumeroTramite);

            this.ctlNroOficio.Text = m_documentoOld.NumeroDoc;
            // Printing is turned on when the stored document number is non-blank after trimming,
            // or when m_documentoOld is non-null. Either test alone is enough to enable
            // cmdImprimir, and nothing here disables it again.
            if (ctlNroOficio.Text.Trim() != "")
            {
                cmdImprimir.Enabled = true;
            }
            if (m_documentoOld != null)
            {
                cmdImprimir.Enabled = true;
            }



            this.mkdFechaEmision.Text = System.Convert.ToDateTime(m_documentoOld.FechaEmision).ToShortDateString();
            this.mkdFechaEnvio.Text = (m_documentoOld.FechaEnvio == null) ? "__/__/____" : System.Convert.ToDateTime(m_documentoOld.FechaEnvio).ToShortDateString();
            this.ctlDestinatario.Text = m_documentoOld.Destinatario;
            this.ctlAsunto.Text = m_documentoOld.Sumilla;
            this.ctlObservaciones.Text = m_documentoOld.Observaciones;
            this.mkdFechaDocRef.Text = (m_documentoOld.FechaDocRef == null) ? "__/__/____" : System.Convert.ToDateTime(m_documentoOld.FechaDocRef).ToShortDateString();
            this.ctlNroDocRef.Text = m_documentoOld.NroDocRef;
            this.ctlAsunto.Text = m_documentoOld.Sumilla;
        }
        /// <summary>
        /// Works like the four-argument existing-document CambioCalMig constructor plus the two
        /// identifiers, except for how the tramite label is chosen.
        /// </summary>
        public FrmResolucionDir(TramiteInm c_tramiteInm, CambioCalMig c_CambioCalidad, DocumentoOficial c_docOficial, string c_TipoRes, string IdVisualizar, string idEtapa) {
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_documentoOld = c_docOficial;
            this.m_cambioCalidad = c_CambioCalidad;
            this.m_TipoRes = c_TipoRes;

            ctlNroTramite.Text = m_tramiteInm.NumeroTramite;

            // Tramite types 92 and 93 get fixed label texts, and every other type shows
            // DescTipoTramite. The test compares the numeric IdTipoTramite only, so another type
            // needs its own branch here to get a custom label.
            if (m_tramiteInm.IdTipoTramite == 92)
            {
                this.lblDesTramite.Text = "PTP - VENEZOLANOS";
            }

            else if (m_tramiteInm.IdTipoTramite == 93)
            {
                this.lblDesTramite.Text = "PTP - EXTRANJERO CON HIJO PERUANO";
            }

            else
            {
                this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            }

          
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

            CargarResolucion(m_tramiteInm.NumeroTramite);

            this.ctlNroOficio.Text = m_documentoOld.NumeroDoc;
            if (ctlNroOficio.Text.Trim() != "")
            {
                cmdImprimir.Enabled = true;
            }
            if (m_documentoOld != null)
            {
                cmdImprimir.Enabled = true;
            }
            this.mkdFechaEmision.Text = System.Convert.ToDateTime(m_documentoOld.FechaEmision).ToShortDateString();
            this.mkdFechaEnvio.Text = (m_documentoOld.FechaEnvio == null) ? "__/__/____" : System.Convert.ToDateTime(m_documentoOld.FechaEnvio).ToShortDateString();
            this.ctlDestinatario.Text = m_documentoOld.Destinatario;
            this.ctlAsunto.Text = m_documentoOld.Sumilla;
            this.ctlObservaciones.Text = m_documentoOld.Observaciones;
            this.mkdFechaDocRef.Text = (m_documentoOld.FechaDocRef == null) ? "__/__/____" : System.Convert.ToDateTime(m_documentoOld.FechaDocRef).ToShortDateString();
            this.ctlNroDocRef.Text = m_documentoOld.NroDocRef;
            this.ctlAsunto.Text = m_documentoOld.Sumilla;
            nIdVisualizar = IdVisualizar;
            nIdEtapa = idEtapa;
        }

        /// <summary>
        /// Starts a new resolution for a CambioCalMig in which dato picks the form's mode and is
        /// also shown as the title. The person lookup and the "I" subject rule are the same as in
        /// the three-argument CambioCalMig constructor.
        /// </summary>
        public FrmResolucionDir(TramiteInm c_tramiteInm, CambioCalMig c_CambioCalidad, string c_TipoRes, string IdVisualizar, string idEtapa ,string dato,string dato1) {
            InitializeComponent();
            this.m_tramiteInm = c_tramiteInm;
            this.m_cambioCalidad = c_CambioCalidad;
            this.m_TipoRes = c_TipoRes;

            mkdFechaEmision.Text = Globales.ServicioRemoto.FechaActual().ToShortDateString();
            ctlNroTramite.Text = this.m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = this.m_tramiteInm.DescTipoTramite;
            this.ctlIdDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.ctlNomDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;

            #region DATOS DEL PERSONA
            m_persona = Globales.ServicioRemoto.PersonaLeer(this.m_tramiteInm.IdPersona);
            this.ctlDestinatario.Text = m_persona.Nombre + " " + m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno;
            this.ctlDestinatario.ReadOnly = true;
            #endregion

            if (m_TipoRes == "I")
            {
                ctlAsunto.Text = "IMPROCEDENTE";
                ctlAsunto.Enabled = false;
            }

            lblmsjTitulo.Text = dato;
            // dato is matched by two separate if/else chains, but the four texts are distinct, so
            // at most one branch runs. "Desistir" and "Denegar" are handled in the first chain,
            // and "Sustraccion" and "ABANDONO" in the second. The == comparison is exact and
            // case-sensitive, so any other text leaves the checkboxes, groupBoxChecRG and
            // cmdGrabar in their designer state.
            if (dato == "Desistir")
            {
                // "Desistir" hides groupBoxChecRG, calls OBSERVACION_DESISTIMIENTO and checks only
                // chkRDesest, while cmdGrabar stays as designed.
                this.groupBoxChecRG.Visible = false;
                OBSERVACION_DESISTIMIENTO();
                this.chkRAnul.Checked = false;
                this.chkRImp.Checked = false;
                this.chkRDesest.Checked = true;

            }
            else
            {
                // "Denegar" shows groupBoxChecRG, calls OBSERVACION_DENEGAR, checks only chkRImp
                // and disables both saving and printing.
                if (dato == "Denegar")
                {
                    this.groupBoxChecRG.Visible = true;
                    OBSERVACION_DENEGAR();
                    this.chkRAnul.Checked = false;
                    this.chkRImp.Checked = true;
                    this.chkRDesest.Checked = false;
                    this.cmdGrabar.Enabled = false;
                    this.cmdImprimir.Enabled = false;
                }
            }

            // "Sustraccion" has exactly the same effects as the "Denegar" branch, including the
            // call to OBSERVACION_DENEGAR.
            if (dato == "Sustraccion")
            {
                this.groupBoxChecRG.Visible = true;
                OBSERVACION_DENEGAR();
                this.chkRAnul.Checked = false;
                this.chkRImp.Checked = true;
                this.chkRDesest.Checked = false;
                this.cmdGrabar.Enabled = false;
                this.cmdImprimir.Enabled = false;
            }
            else
            {
                // "ABANDONO" checks only chkRAnul, hides groupBoxChecRG and calls
                // OBSERVACION_ABANDONO, while cmdGrabar keeps its designer state.
                if (dato == "ABANDONO")
                {
                    this.chkRAnul.Checked = true;
                    this.chkRImp.Checked = false;
                    this.chkRDesest.Checked = false;
                    this.groupBoxChecRG.Visible = false;
                    OBSERVACION_ABANDONO();
                }

            }


            // Whatever mode was chosen, the three checkboxes are hidden after their Checked values
            // are set. The mode is kept but the user cannot click them, and cmdImprimir ends up
            // disabled in every case.
            this.chkRAnul.Visible = false;
            this.chkRImp.Visible = false;
            this.chkRDesest.Visible = false;
            this.cmdImprimir.Enabled = false;

            // Unlike the emission date, the send date comes from the local machine clock through
            // DateTime.Now, so the two can differ when the client's clock differs from the
            // server's.
            mkdFechaEnvio.Text = System.DateTime.Now.ToShortDateString();
            nIdVisualizar = IdVisualizar;
            nIdEtapa = idEtapa;
            // etapa_actual is replaced by a new, empty EtapaTramiteInm, discarding the instance
            // created by the field initializer.
            etapa_actual = new EtapaTramiteInm();
        }

    }
}
