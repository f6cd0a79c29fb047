/*
 * Builds the form that issues or shows an official letter for an immigration procedure and its
 * visa, and then decides at load time whether the form can be edited. Each constructor fills the
 * procedure, dependency, consulate, visa duration and approval date from its arguments and the
 * Globales masters, then loads the beneficiaries. The overloads without a document query the
 * remote service for an existing letter, trying three document types in order. The document
 * overloads start from the letter they are given, and the consulate-change overloads skip the
 * query entirely. FrmOficio_Load then reads the filled control texts to set read-only states, and
 * applies the stage value that some overloads store.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmOficio : Form
    {
        #region Variables

        /// <summary>
        /// Starts as "T". FrmOficio_Load compares it only with "V", which puts the form into
        /// view-only mode. The stage overloads overwrite it as their last step.
        /// </summary>
        private string nIdEtapa = "T";
        /// <summary>
        /// The field initializer runs before any constructor body. So every overload, including the
        /// parameterless one, makes a remote date call whenever the form is created.
        /// </summary>
        private DateTime FechaActu = Globales.ServicioRemoto.FechaActual();

        #endregion

        #region Construccion

        /// <summary>
        /// Builds only the designer controls and assigns none of m_tramiteInm, m_visa or
        /// m_documentoOld. FrmOficio_Load then works from whatever texts the designer gave the
        /// controls.
        /// </summary>
        public FrmOficio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a new letter for the procedure: the header and visa data come from the arguments,
        /// and the letter number and recipient come from an earlier letter if the service finds
        /// one.
        /// </summary>
        public FrmOficio(TramiteInm c_tramiteInm, Visa c_visa)
        {
            InitializeComponent();
            m_tramiteInm = c_tramiteInm;
            m_visa = c_visa;
            // Convert.ToString on the server's DateTime gives date and time in the current
            // culture, unlike the short-date form used for the approval date below.
            mkdFechaEmision.Text = Convert.ToString(Globales.ServicioRemoto.FechaActual());
            mkdFechaEnvio.Text = "__/__/____";
            ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = m_tramiteInm.DescTipoTramite;
            // Sigla and Nombre both come from the master entry for the configured dependency. The
            // consulate name two lines down uses the same master, keyed by the visa's IdConsulado.
            this.lblCodDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.lblDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            ctlTipoVisa.Text = m_visa.Grupal ? "Grupal" : "Individual";
            ctlCodConsulado.Text = m_visa.IdConsulado;
            ctlConsulado.Text = Globales.DependenciaMaestro[m_visa.IdConsulado].Nombre;
            ctlDuracion.Text = Convert.ToString(m_visa.Tiempo);

            if (this.ctlTipoVisa.Text != "") {  cmdVistaPrevia.Enabled = true; }

            // Maps the duration unit code to a label. For example, Tiempo 6 with TipoTiempo "M"
            // shows "6" and "Meses". Any other code leaves ctltiempo with the text it already had.
            switch (m_visa.TipoTiempo)
            {
                case "D":
                    ctltiempo.Text = "Días";
                    break;
                case "M":
                    ctltiempo.Text = "Meses";
                    break;
                case "A":
                    ctltiempo.Text = "Años";
                    break;
            }
            // A null approval date gets the placeholder mask text. Otherwise the date is shown as
            // a short date in the current culture.
            mkdFechaAprobacion.Text = m_visa.FechaAprobacion == null ? "__/__/____" : Convert.ToDateTime(m_visa.FechaAprobacion).ToShortDateString();
            this.CargarListaBeneficiarios(m_tramiteInm.NumeroTramite);

            // Three document types are tried in order, and each is queried only when the one
            // before it returned null. For example, if the first type finds nothing but the DIN
            // type finds a letter, that letter's number and recipient are shown, checkNumNueva is
            // enabled and the third type is never queried.
            m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
            if (m_documentoOld != null)
            {
                checkNumNueva.Enabled = true;
                ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                ctlDestinatario.Text = m_documentoOld.Destinatario;
            }
            else
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
                if (m_documentoOld != null)
                {
                    checkNumNueva.Enabled = true;
                    ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                    ctlDestinatario.Text = m_documentoOld.Destinatario;
                }
                else
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
                    if (m_documentoOld != null)
                    {
                        checkNumNueva.Enabled = true;
                        ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                        ctlDestinatario.Text = m_documentoOld.Destinatario;
                    }
                    else
                    {
                        // With no letter of any type, number and recipient are cleared. The empty
                        // number later makes FrmOficio_Load open the form in editable mode.
                        this.checkNumNueva.Enabled = false;
                        ctlNroOficio.Text = "";
                        ctlDestinatario.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Does the same work as the two-argument constructor, then records the stage, so that a
        /// "V" stage can lock the form at load.
        /// </summary>
        public FrmOficio(TramiteInm c_tramiteInm, Visa c_visa, string m_nIdEtapa)
        {
            InitializeComponent();
            m_tramiteInm = c_tramiteInm;
            m_visa = c_visa;
            mkdFechaEmision.Text = Convert.ToString(Globales.ServicioRemoto.FechaActual());
            mkdFechaEnvio.Text = "__/__/____";
            ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = m_tramiteInm.DescTipoTramite;
            this.lblCodDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.lblDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            ctlTipoVisa.Text = m_visa.Grupal ? "Grupal" : "Individual";
            ctlCodConsulado.Text = m_visa.IdConsulado;
            ctlConsulado.Text = Globales.DependenciaMaestro[m_visa.IdConsulado].Nombre;
            ctlDuracion.Text = Convert.ToString(m_visa.Tiempo);

            if (this.ctlTipoVisa.Text != "") { cmdVistaPrevia.Enabled = true; }

            switch (m_visa.TipoTiempo)
            {
                case "D":
                    ctltiempo.Text = "Días";
                    break;
                case "M":
                    ctltiempo.Text = "Meses";
                    break;
                case "A":
                    ctltiempo.Text = "Años";
                    break;
            }
            mkdFechaAprobacion.Text = m_visa.FechaAprobacion == null ? "__/__/____" : Convert.ToDateTime(m_visa.FechaAprobacion).ToShortDateString();
            this.CargarListaBeneficiarios(m_tramiteInm.NumeroTramite);

            m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
            if (m_documentoOld != null)
            {
                checkNumNueva.Enabled = true;
                ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                ctlDestinatario.Text = m_documentoOld.Destinatario;
            }
            else
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
                if (m_documentoOld != null)
                {
                    checkNumNueva.Enabled = true;
                    ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                    ctlDestinatario.Text = m_documentoOld.Destinatario;
                }
                else
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
                    if (m_documentoOld != null)
                    {
                        checkNumNueva.Enabled = true;
                        ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                        ctlDestinatario.Text = m_documentoOld.Destinatario;
                    }
                    else
                    {
                        this.checkNumNueva.Enabled = false;
                        ctlNroOficio.Text = "";
                        ctlDestinatario.Text = "";
                    }
                }
            }
            // Assigned after everything else; no constructor step reads it, only FrmOficio_Load
            // does.
            nIdEtapa = m_nIdEtapa;

        }

        /// <summary>
        /// Opens an existing letter. Dates are shown as short dates, and a null send date shows the
        /// placeholder mask. The number and recipient end up as those of c_docOficial, whatever the
        /// lookup below finds.
        /// </summary>
        public FrmOficio(TramiteInm c_tramiteInm, Visa c_visa, DocumentoOficial c_docOficial)
        {
            InitializeComponent();
            m_tramiteInm = c_tramiteInm;
            m_visa = c_visa;
            m_documentoOld = c_docOficial;
            ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = m_tramiteInm.DescTipoTramite;
            this.lblCodDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.lblDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            ctlTipoVisa.Text = m_visa.Grupal ? "Grupal" : "Individual";
            ctlCodConsulado.Text = m_visa.IdConsulado;
            ctlConsulado.Text = Globales.DependenciaMaestro[m_visa.IdConsulado].Nombre;
            mkdFechaAprobacion.Text = m_visa.FechaAprobacion == null ? "__/__/____" : Convert.ToDateTime(m_visa.FechaAprobacion).ToShortDateString();
            ctlDuracion.Text = Convert.ToString(m_visa.Tiempo);

            if (this.ctlTipoVisa.Text != "") { cmdVistaPrevia.Enabled = true; }

            switch (m_visa.TipoTiempo)
            {
                case "D":
                    ctltiempo.Text = "Días";
                    break;
                case "M":
                    ctltiempo.Text = "Meses";
                    break;
                case "A":
                    ctltiempo.Text = "Años";
                    break;
            }

            this.CargarListaBeneficiarios(m_tramiteInm.NumeroTramite);
            ctlNroOficio.Text = m_documentoOld.NumeroDoc;
            // FechaEmision is converted without a null check, unlike FechaEnvio on the next line.
            mkdFechaEmision.Text = Convert.ToDateTime(m_documentoOld.FechaEmision).ToShortDateString();
            mkdFechaEnvio.Text = m_documentoOld.FechaEnvio == null ? "__/__/____" : Convert.ToDateTime(m_documentoOld.FechaEnvio).ToShortDateString();
            ctlDestinatario.Text = m_documentoOld.Destinatario;
            // The load handler replaces this subject with its fixed text. It does so only after
            // its editability check has read this value, so an empty Sumilla still opens the form
            // as editable.
            ctlAsunto.Text = m_documentoOld.Sumilla;

            // All document overloads except the consulate-change one enable the preview here,
            // regardless of the visa-type check above.
            this.cmdVistaPrevia.Enabled = true;

            // This lookup only decides whether the new-number option is enabled. The document
            // passed in by the caller, with its number and recipient, is restored after it.
            m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
            if (m_documentoOld != null)
            {
                checkNumNueva.Enabled = true;
                ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                ctlDestinatario.Text = m_documentoOld.Destinatario;
            }
            else
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
                if (m_documentoOld != null)
                {
                    checkNumNueva.Enabled = true;
                    ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                    ctlDestinatario.Text = m_documentoOld.Destinatario;
                }
                else
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
                    if (m_documentoOld != null)
                    {
                        checkNumNueva.Enabled = true;
                        ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                        ctlDestinatario.Text = m_documentoOld.Destinatario;
                    }
                    else
                    {
                        this.checkNumNueva.Enabled = false;
                        ctlNroOficio.Text = "";
                        ctlDestinatario.Text = "";
                    }
                }
            }
            m_documentoOld = c_docOficial;
            ctlNroOficio.Text = m_documentoOld.NumeroDoc;
            ctlDestinatario.Text = m_documentoOld.Destinatario;
        }

        /// <summary>
        /// Behaves like the three-argument document constructor, then stores the stage as its final
        /// step.
        /// </summary>
        public FrmOficio(TramiteInm c_tramiteInm, Visa c_visa, DocumentoOficial c_docOficial, string m_nIdEtapa)
        {
            InitializeComponent();
            m_tramiteInm = c_tramiteInm;
            m_visa = c_visa;
            m_documentoOld = c_docOficial;
            ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = m_tramiteInm.DescTipoTramite;
            this.lblCodDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.lblDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            ctlTipoVisa.Text = m_visa.Grupal ? "Grupal" : "Individual";
            ctlCodConsulado.Text = m_visa.IdConsulado;
            ctlConsulado.Text = Globales.DependenciaMaestro[m_visa.IdConsulado].Nombre;
            mkdFechaAprobacion.Text = m_visa.FechaAprobacion == null ? "__/__/____" : Convert.ToDateTime(m_visa.FechaAprobacion).ToShortDateString();
            ctlDuracion.Text = Convert.ToString(m_visa.Tiempo);

            if (this.ctlTipoVisa.Text != "") { cmdVistaPrevia.Enabled = true; }

            switch (m_visa.TipoTiempo)
            {
                case "D":
                    ctltiempo.Text = "Días";
                    break;
                case "M":
                    ctltiempo.Text = "Meses";
                    break;
                case "A":
                    ctltiempo.Text = "Años";
                    break;
            }

            this.CargarListaBeneficiarios(m_tramiteInm.NumeroTramite);
            ctlNroOficio.Text = m_documentoOld.NumeroDoc;
            mkdFechaEmision.Text = Convert.ToDateTime(m_documentoOld.FechaEmision).ToShortDateString();
            mkdFechaEnvio.Text = m_documentoOld.FechaEnvio == null ? "__/__/____" : Convert.ToDateTime(m_documentoOld.FechaEnvio).ToShortDateString();
            ctlDestinatario.Text = m_documentoOld.Destinatario;
            ctlAsunto.Text = m_documentoOld.Sumilla;

            this.cmdVistaPrevia.Enabled = true;

            // The lookup is handled here in the same way as in the three-argument document
            // constructor. The passed document, its number and recipient are restored after it.
            m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
            if (m_documentoOld != null)
            {
                checkNumNueva.Enabled = true;
                ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                ctlDestinatario.Text = m_documentoOld.Destinatario;
            }
            else
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
                if (m_documentoOld != null)
                {
                    checkNumNueva.Enabled = true;
                    ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                    ctlDestinatario.Text = m_documentoOld.Destinatario;
                }
                else
                {
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
                    if (m_documentoOld != null)
                    {
                        checkNumNueva.Enabled = true;
                        ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                        ctlDestinatario.Text = m_documentoOld.Destinatario;
                    }
                    else
                    {
                        this.checkNumNueva.Enabled = false;
                        ctlNroOficio.Text = "";
                        ctlDestinatario.Text = "";
                    }
                }
            }
            m_documentoOld = c_docOficial;
            ctlNroOficio.Text = m_documentoOld.NumeroDoc;
            ctlDestinatario.Text = m_documentoOld.Destinatario;
            // Set after the document is restored, so a "V" stage locks the form at load even when
            // the lookup enabled checkNumNueva.
            nIdEtapa = m_nIdEtapa;
        }

        /// <summary>
        /// Consulate change without a letter. This path makes no document lookup, leaves the send
        /// date, number and recipient at their designer text, and does not touch checkNumNueva or
        /// the preview button.
        /// </summary>
        public FrmOficio(TramiteInm c_tramiteInm, CambioConsulado c_cambioConsulado, Visa c_visa)
        {
            InitializeComponent();
            m_tramiteInm = c_tramiteInm;
            m_visa = c_visa;
            m_cambioConsulado = c_cambioConsulado;
            // As in the two-argument constructor, the issue date is the server's current date and
            // time as a full string.
            mkdFechaEmision.Text = Convert.ToString(Globales.ServicioRemoto.FechaActual());
            ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = m_tramiteInm.DescTipoTramite;
            this.lblCodDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.lblDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            ctlTipoVisa.Text = m_visa.Grupal ? "Grupal" : "Individual";
            ctlCodConsulado.Text = m_visa.IdConsulado;
            ctlConsulado.Text = Globales.DependenciaMaestro[m_visa.IdConsulado].Nombre;
            mkdFechaAprobacion.Text = m_visa.FechaAprobacion == null ? "__/__/____" : Convert.ToDateTime(m_visa.FechaAprobacion).ToShortDateString();
            ctlDuracion.Text = Convert.ToString(m_visa.Tiempo);

            switch (m_visa.TipoTiempo)
            {
                case "D":
                    ctltiempo.Text = "Días";
                    break;
                case "M":
                    ctltiempo.Text = "Meses";
                    break;
                case "A":
                    ctltiempo.Text = "Años";
                    break;
            }
            // The preview button is enabled later by FrmOficio_Load only if the number field
            // already has text.
            this.CargarListaBeneficiarios(m_tramiteInm.NumeroTramite);
        }

        /// <summary>
        /// Consulate change for an existing letter. The document fields come straight from
        /// c_docOficial, with no lookup and no change to checkNumNueva.
        /// </summary>
        public FrmOficio(TramiteInm c_tramiteInm, CambioConsulado c_cambioConsulado, Visa c_visa, DocumentoOficial c_docOficial)
        {
            InitializeComponent();
            m_tramiteInm = c_tramiteInm;
            m_visa = c_visa;
            m_cambioConsulado = c_cambioConsulado;
            m_documentoOld = c_docOficial;
            ctlNroTramite.Text = m_tramiteInm.NumeroTramite;
            this.lblDesTramite.Text = m_tramiteInm.DescTipoTramite;
            this.lblCodDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
            this.lblDependencia.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
            ctlTipoVisa.Text = m_visa.Grupal ? "Grupal" : "Individual";
            ctlCodConsulado.Text = m_visa.IdConsulado;
            ctlConsulado.Text = Globales.DependenciaMaestro[m_visa.IdConsulado].Nombre;
            mkdFechaAprobacion.Text = m_visa.FechaAprobacion == null ? "__/__/____" : Convert.ToDateTime(m_visa.FechaAprobacion).ToShortDateString();
            ctlDuracion.Text = Convert.ToString(m_visa.Tiempo);

            switch (m_visa.TipoTiempo)
            {
                case "D":
                    ctltiempo.Text = "Días";
                    break;
                case "M":
                    ctltiempo.Text = "Meses";
                    break;
                case "A":
                    ctltiempo.Text = "Años";
                    break;
            }
            this.CargarListaBeneficiarios(m_tramiteInm.NumeroTramite);
            ctlNroOficio.Text = m_documentoOld.NumeroDoc;
            mkdFechaEmision.Text = Convert.ToDateTime(m_documentoOld.FechaEmision).ToShortDateString();
            // Unlike the other document overloads, a null send date is filled with the server's
            // current date and time rather than the placeholder. So this field alone does not make
            // the load handler treat the form as editable.
            mkdFechaEnvio.Text = m_documentoOld.FechaEnvio == null ? Convert.ToString(Globales.ServicioRemoto.FechaActual()) : Convert.ToDateTime(m_documentoOld.FechaEnvio).ToShortDateString();
            ctlDestinatario.Text = m_documentoOld.Destinatario;
            ctlAsunto.Text = m_documentoOld.Sumilla;
        }

        /// <summary>
        /// Returns m_documento, not m_documentoOld; the constructors and load handler in this file
        /// only ever set m_documentoOld.
        /// </summary>
        public DocumentoOficial ResultadoDoc { get { return m_documento; } }
        #endregion

        #region Helper

        /// <summary>
        /// Runs after whichever constructor was used and derives the editing mode from the texts
        /// the constructor left in the controls. It then applies the stage lock, sets the subject
        /// and reads two remote values.
        /// </summary>
        private void FrmOficio_Load(Object sender, EventArgs e)
        {
            // Any blank number, recipient or subject, or a send date whose mask has no digits
            // entered, selects editable mode. For example, the two-argument constructor with no
            // letter found leaves the number "" and lands here.
            if (ctlNroOficio.Text == "" || ctlDestinatario.Text == "" || ctlAsunto.Text == "" || mkdFechaEnvio.Text=="  /  /    ")
            {
                ctlNroOficio.ReadOnly = false;
                mkdFechaEmision.ReadOnly = false;
                mkdFechaEnvio.ReadOnly = false;
                ctlDestinatario.ReadOnly = false;
                ctlAsunto.ReadOnly = false;
                // In editable mode the state control is hidden and the delete control is disabled.
                ctlEstado2.Visible = false;
                ctlElimInf.Enabled = false;
            }
            else
            {
                // All four values are present, so the letter's data is locked and the state and
                // delete controls are offered; the subject box's read-only state is not changed in
                // this branch.
                ctlEstado2.Visible = true;
                ctlNroOficio.ReadOnly = true;
                mkdFechaEmision.ReadOnly = true;
                mkdFechaEnvio.ReadOnly = true;
                ctlDestinatario.ReadOnly = true;
                ctlElimInf.Enabled = true;
            }

            // Enables the preview for any path that produced a number, including the
            // consulate-change ones that never enable it themselves.
            if (ctlNroOficio.Text != "")
            {
                cmdVistaPrevia.Enabled = true;
            }
            // Checked after the mode block, so view stage overrides it, disabling the delete
            // control even when the locked branch enabled it. The preview button becomes a centred
            // view button and stays enabled.
            if (nIdEtapa == "V")
            {
                this.grbDatosGenerales.Enabled= false;
                this.grbDatosVisa.Enabled = false;
                this.ctlElimInf.Enabled = false;
                this.ctlEstado2.Enabled = false;
                this.cmdGrabar.Enabled = false;
                cmdVistaPrevia.Text = "  VER";
                cmdVistaPrevia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                cmdVistaPrevia.Enabled = true;
            }

            // The subject is overwritten on every load, whichever constructor ran, after the mode
            // check above has used the earlier value.
            ctlAsunto.Text = "Comunica Autorizacion de VISA a favor del ciudadano extranjero que se indica";
            // Both values are fetched from the remote service on each load; the date parameter is
            // parsed with Convert.ToDateTime.
            FcJZ = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_CAMB_JZ1"));
            nombredependG = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
        }

        /// <summary>
        /// Enter returns false, so the key continues to normal processing. Escape closes the form
        /// and returns true to consume the key. Other keys return false without calling the base
        /// implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            switch (keyData) {
                case System.Windows.Forms.Keys.Return:
                    return false;
                case System.Windows.Forms.Keys.Escape:
                    Close();
                    return true;
            }
            return false;
        }

        #endregion
    }
}
