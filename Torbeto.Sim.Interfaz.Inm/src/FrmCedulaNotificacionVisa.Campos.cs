// Fields the screen's handlers share.
using System;
using System.Collections.Generic;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmCedulaNotificacionVisa
    {
        private bool _es_mercosur;
        private bool bAntecedentePenal;
        private bool bBloqueaBotonesCERAP;
        private Persona beneficiario2;
        private List<Documento> colDocumento;
        private int DenegExtr;
        private DateTime dtFinaliza2;
        /// <summary>
        /// Cutoff date for the zonal path. In cmdImprimir_Click a case whose office is not "25" and
        /// whose number does not start with MR, LO or LS, registered on or after this date, is
        /// moved from JZLima 0 to 2.
        /// </summary>
        private DateTime FcJZ;
        private DateTime fechaVencProPerm;
        private bool haveEntrada;
        /// <summary>
        /// Print route chosen by cmdImprimir_Click: 0 when the case office matches this station, 1
        /// when a Lima-group permission allowed a cross-office print, 2 for the zonal path. The
        /// handler only ever sets it to 1 or 2 and never resets it, so a value from an earlier
        /// click on the same form carries over.
        /// </summary>
        private int JZLima;
        private CambioCalMig m_cambiocalmig;
        private CambioCalMig m_CambioClaseVisa;
        /// <summary>
        /// Re-read from the server on every print click. Its RegularResidencia flag decides whether
        /// cases outside types 55, 57 and PER_TRAB get a state notice or the regularization
        /// informe.
        /// </summary>
        private CambioCalMig m_CCM;
        private List<ExtranjeroNoTramites> m_ENT1;
        private Expediente m_expediente;
        private Extranjero m_extranjero;
        private List<CarnetExtranjeria> m_Lcarnetextranjeria;
        private List<Persona> m_listaBeneficiarios;
        private SortableSearchableList<Persona> m_listaBeneficiarios02;
        private List<EtapaTramiteInm> m_listaEtapaTramite;
        private List<TramiteInm> m_listatramitePrevio;
        private List<TramiteInm> m_listatramitePrevio2;
        private List<TramiteInm> m_listatramitePrevio3;
        private MovMigra m_movimiento;
        /// <summary>
        /// Reloaded on each print with only the person's latest movement. The regularization
        /// informe reads its first entry, so it must hold at least one.
        /// </summary>
        private List<MovMigra> m_movmigraLista;
        private Organizacion m_organizacion;
        private Permiso m_permiso;
        private TramiteInm m_permisoViaje;
        private Persona m_Persona;
        private Prorroga m_prorroga;
        private Visa m_solicitudvisa;
        private TramiteInm m_tramiteInm;
        private Visa m_visa;
        /// <summary>
        /// Key into CalidadMigratoriaMaestro. A Tipo of "T" makes every notice read "PERMANENCIA
        /// DEL" instead of "RESIDENCIA DEL".
        /// </summary>
        private int nIdCalActu;
        private int nIdCalNuev;
        private int nIdEstadoCertiAntePenal;
        private int nIdRequisitoInvalido;
        private int nIdVisualizar;
        private ExoPagTramVulner objExoDerPagoTramiteRecuperado;
        private bool paso;
        private System.Data.DataTable PersonaBeneficiaria;
        private string sFilePath;
        private string sNumTram;
        private string TipoCalidadAnt;
        private string TipoCalidadNuev;
        private bool tramipasad;
        private bool tramipasadAprob;
        private TramiteInm tramiteInmActual;
        private CarnetExtranjeria v_carnetExtranjeria;
        private byte[] xArchivo;

        // States of the criminal-record certificate request (nIdEstadoCertiAntePenal), with the
        // numbers the approval check gives beside each case.
        private enum EstadoCertificadoAntecedentePenal
        {
            NO_PROCEDE = -1,
            NO_DERIVADO = 0,
            CON_ANTECEDENTES = 1,
            GESTION_REGULARIZAN = 2,
            SE_NOTIFICO = 3,
            EN_REVISON = 4
        }
    }
}
