// Fields (and members) the screen's handlers share.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmCedulaNotificacion
    {
        private string ANTES_EV_NP = "0";
        private bool bAntecedentePenal;
        private bool bBloqueaBotonesCERAP;
        private Persona beneficiario2;
        private CambioCalMig CCM = new CambioCalMig();
        private string CodDoc = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
        private string CodDocIN = Globales.ParametroMaestro["ID_DOC_INFORME_DIN"];
        private string CodDocING = Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"];
        private List<DocumentoOficial> col_Informe = new List<DocumentoOficial>();
        private List<Documento> colDocumento;
        private int DenegExtr;
        private DocumentoOficial m_Documento = new DocumentoOficial();
        public DocumentoOficial DocOficial
        {
            get { return m_Documento; }
            set { m_Documento = value; }
        }
        private DateTime dtFinaliza2;
        private DateTime FcJZ;
        private DateTime FechaActu = Globales.ServicioRemoto.FechaActual();
        private DateTime FechaCambReglaPRR = Convert.ToDateTime("08/07/2021");
        private DateTime fechaVencProPerm;
        private int nTipoSolVisa = (int)TipoTramiteIMN.SOL_VISA;
        private bool haveEntrada;
        private int JZLima;
        private List<MovMigra> listamov = new List<MovMigra>();
        private List<Prorroga> listaPro = new List<Prorroga>();
        private CambioCalMig m_cambiocalmig;
        private CambioCalMig m_CambioClaseVisa;
        private CambioCalMig m_CCM;
        private CambioCalMig m_CCM2 = new CambioCalMig();
        private List<ExtranjeroNoTramites> m_ENT1;
        private EtapaTramiteInm m_etapaActual = new EtapaTramiteInm();
        private Expediente m_expediente;
        private Extranjero m_extranjero;
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual().Date;
        private List<CarnetExtranjeria> m_Lcarnetextranjeria;
        private List<Persona> m_listaBeneficiarios;
        private SortableSearchableList<Persona> m_listaBeneficiarios02;
        private List<EtapaTramiteInm> m_listaEtapaTramite;
        private List<TramiteInm> m_listatramitePrevio;
        private List<TramiteInm> m_listatramitePrevio2;
        private List<TramiteInm> m_listatramitePrevio3;
        private MovMigra m_movimiento;
        private List<MovMigra> m_movmigraLista;
        private Organizacion m_organizacion;
        private Permiso m_permiso;
        private TramiteInm m_permisoViaje;
        private Persona m_Persona;
        private Prorroga m_prorroga;
        private Visa m_solicitudvisa;
        private TramiteInm m_tramiteInm;
        private int nIdCalActu;
        private int nIdCalNuev;
        private int nIdVisualizar;
        private ExoPagTramVulner objExoDerPagoTramiteRecuperado;
        private bool paso;
        private int nTipoCambioCalMig = (int)TipoTramiteIMN.CAM_CALMIG;
        private string TipoCalidadAnt;
        private string TipoCalidadNuev;
        private bool tramipasad;
        private bool tramipasadAprob;
        private TramiteInm tramiteInmActual;
        private int nTipoCambioClaseVisa = (int)TipoTramiteIMN.CAMCLAVISA;
        private CarnetExtranjeria v_carnetExtranjeria;

        // Constructors as its callers create it (FrmRevisorTramite, FrmRevisorTramiteVisa, UserTramite).
        public FrmCedulaNotificacion()
        {
            InitializeComponent();
        }

        public FrmCedulaNotificacion(string NumTra, string ANTESEVNP)
        {
            InitializeComponent();
            sNumTram = NumTra;
            ANTES_EV_NP = ANTESEVNP;
        }

        public FrmCedulaNotificacion(string NumTra, int IdCalActu, int IdCalNuev, bool esmercosur, int _nIdEstadoCertiAntePenal, bool _bAntecedentePenal, int _nIdRequisitoInvalido)
        {
            InitializeComponent();
            sNumTram = NumTra;
            nIdCalActu = IdCalActu;
            nIdCalNuev = IdCalNuev;
            bAntecedentePenal = _bAntecedentePenal;
        }

        /// <summary>
        /// Fills the document list and, when opened for a procedure, loads it (CargarTramite), as
        /// FrmCedulaNotificacionVisa's Load does; modes "1" and "2" take both qualities from the saved
        /// quality change through that screen's CalidadesDelCambio, and the entry movement found
        /// (EntradaDelTramite) marks haveEntrada.
        /// </summary>
        private void FrmCedulaNotificacion_Load(object sender, EventArgs e)
        {
            try
            {
                LlenarMaestros();
                if (sNumTram == null)
                    return;
                if (!FrmCedulaNotificacionVisa.CalidadesDelCambio(sNumTram, ANTES_EV_NP, ref nIdCalActu, ref nIdCalNuev))
                {
                    Close();
                    return;
                }
                CargarTramite(sNumTram);
                m_movimiento = FrmCedulaNotificacionVisa.EntradaDelTramite(listamov, m_tramiteInm);
                haveEntrada = m_movimiento != null;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Counts whole calendar days between start and end, ignoring time of day: 1 March to 31
        /// March gives 30. If the end is before the start, the field is left empty.
        /// </summary>
        private void CalculaDias()
        {
            int TotalDias;
            TotalDias = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, ctlFecIni.Value.Date, ctlFecFin.Value.Date));
            if (ctlFecFin.Value < ctlFecIni.Value)
            {
                ctlDias.Text = "";
            }
            else if (TotalDias >= 0)
            {
                ctlDias.Text = TotalDias.ToString();
            }
        }
        /// <summary>
        /// Returns the visa expiry date as a short date string. The unit code ("D", "M" or "A")
        /// chooses days, months or years. The approval date comes from CCM and the duration from
        /// m_CCM2. For example, approval on 31 January plus 1 month gives 28 or 29 February,
        /// because AddMonths clamps to the end of the month. An unknown code or any error returns
        /// an empty string.
        /// </summary>
        private string ObtenerFechaVencVisa(string valor)
        {
            string FechaVenc;
            try
            {
                switch (valor)
                {
                    case "D":
                        FechaVenc = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddDays(Convert.ToDouble(m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;
                    case "M":
                        FechaVenc = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddMonths(Convert.ToInt32(m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;
                    case "A":
                        FechaVenc = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddYears(Convert.ToInt32(m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;

                    default:
                        FechaVenc = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                FechaVenc = "";
            }
            return FechaVenc;
        }

        // Dependency the file is released to when office 27 closes it.
        private static class DependenciasInm
        {
            public const string OFI_PRIN_MIGRACIONES = "25";
        }
    }
}
