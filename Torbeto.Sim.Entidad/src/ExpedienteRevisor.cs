/*
 * Flat, serializable data holder whose dozens of properties each read and write their own private
 * field, with no checks, conversions or derived values. It mixes ids, status and description
 * strings, day counts, a Guid and many dates. Some dates are plain DateTime and some are nullable,
 * so whether a value can be absent depends on its declared type. The constructor assigns only
 * ActivoSe, and every other member stays at its CLR default until a caller fills it.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ExpedienteRevisor
    {
        private int m_nIdverifExp;
        private string m_sNumeroTramite;
        private DateTime m_dFechaRegistro;
        private int m_nIdSesion;
        private bool m_bCompletado;
        /// <summary>
        /// Nullable, so "no operator" is stored as null rather than as zero. Check HasValue before
        /// reading Value, which throws InvalidOperationException when the value is null.
        /// </summary>
        private Nullable<int> m_nIdOperadorDesig;
        private int m_nIdTipoTramite;
        private string m_TipoTramite;
        private string m_CalidadMigratoria;
        private string m_idDependencia;
        private int m_nIdCalidad;
        private string m_sObservacion;
        private string m_sCodigoArea;
        private bool m_bDerivado;
        private int m_nDiasDerivado;
        private bool m_bActivo;
        private int m_opcion;
        private string m_sEstado;
        private Nullable<int> m_nIdProgram;
        /// <summary>
        /// The nullable dates stay null until set, so an unset date can be told apart from a real
        /// one. The plain DateTime fields further down cannot make that distinction and default to
        /// DateTime.MinValue instead.
        /// </summary>
        private Nullable<DateTime> m_dFechaProgram;
        private Nullable<DateTime> m_dFecPublicacion;
        private Nullable<DateTime> m_dFechaRev;
        private Nullable<DateTime> m_dFechaSubsa;
        private Nullable<DateTime> m_dFechaAprobacion;
        private Nullable<DateTime> m_dFechaCance;
        private Nullable<DateTime> m_dFechaSubsaLim;
        private Nullable<DateTime> m_dFechaDese;
        private Nullable<DateTime> m_dFechaDerivacion;
        private Guid m_uIdPersona;
        private string m_sObservacionOtro;
        private string m_sCodigoAutoGen;
        private string m_sObservadoVent;
        /// <summary>
        /// Nullable, unlike m_nDiasDerivado just above, so a missing day count shows up as null
        /// instead of 0.
        /// </summary>
        private Nullable<int> m_nDiasSubsanacion;
        private string m_sNombre;
        private int m_nIdEtapa;
        private string m_sDescripcion;
        private string m_sEstadoActual;
        private DateTime m_dFechaHora;
        private string m_sSiglaCMAnt;
        private string m_sSiglaCMSol;
        private string m_sCalMigAnterior;
        private string m_sCalMigSolicitada;
        private string m_sNombreOrg;
        private string m_sEtapaDescripcion;
        private string m_sNombreOperador;
        private DateTime m_dFechaHoraEtapa;
        private DateTime m_dFechaHoraEvalProg;
        /// <summary>
        /// These four flags are three-state, and null is distinct from false. A
        /// Nullable&lt;bool&gt; cannot be used directly in an if condition, so read them with ==
        /// true, GetValueOrDefault() or HasValue.
        /// </summary>
        private Nullable<bool> m_bCalMigArg;
        private Nullable<bool> m_bCalMigMerc;
        private Nullable<bool> m_bCalRegul;
        private Nullable<bool> m_bEvaAcuerdoMercoSur;
        private string m_sEstadoEvaTram;
        private string m_usuarioDesignado;
        private bool m_ActivoSe;
        private string m_sNumeroExpediente;
        private int m_nNumeroFojas;
        private string m_sCorreo;

        /// <summary>
        /// The accessors add no logic. Each getter returns its field as stored, and each setter
        /// stores the incoming value unchanged, including null for the string and nullable members.
        /// </summary>
        public string sSiglaCMSol { get { return m_sSiglaCMSol; } set { m_sSiglaCMSol = value; } }
        public string sSiglaCMAnt { get { return m_sSiglaCMAnt; } set { m_sSiglaCMAnt = value; } }
        public string sCalMigAnterior { get { return m_sCalMigAnterior; } set { m_sCalMigAnterior = value; } }
        public string sCalMigSolicitada { get { return m_sCalMigSolicitada; } set { m_sCalMigSolicitada = value; } }
        public string sNombreOrg { get { return m_sNombreOrg; } set { m_sNombreOrg = value; } }
        public string sEtapaDescripcion { get { return m_sEtapaDescripcion; } set { m_sEtapaDescripcion = value; } }
        public string sNombreOperador { get { return m_sNombreOperador; } set { m_sNombreOperador = value; } }

        public int nIdverifExp { get { return m_nIdverifExp; } set { m_nIdverifExp = value; } }
        public string sNumeroTramite { get { return m_sNumeroTramite; } set { m_sNumeroTramite = value; } }
        public DateTime dFechaRegistro { get { return m_dFechaRegistro; } set { m_dFechaRegistro = value; } }
        public int nIdSesion { get { return m_nIdSesion; } set { m_nIdSesion = value; } }
        public bool bCompletado { get { return m_bCompletado; } set { m_bCompletado = value; } }
        public int nIdTipoTramite { get { return m_nIdTipoTramite; } set { m_nIdTipoTramite = value; } }
        public string TipoTramite { get { return m_TipoTramite; } set { m_TipoTramite = value; } }
        public Nullable<int> nIdOperadorDesig { get { return m_nIdOperadorDesig; } set { m_nIdOperadorDesig = value; } }
        public string idDependencia { get { return m_idDependencia; } set { m_idDependencia = value; } }
        public int nIdCalidad { get { return m_nIdCalidad; } set { m_nIdCalidad = value; } }
        public string sObservacion { get { return m_sObservacion; } set { m_sObservacion = value; } }
        public string sCodigoArea { get { return m_sCodigoArea; } set { m_sCodigoArea = value; } }
        public string CalidadMigratoria { get { return m_CalidadMigratoria; } set { m_CalidadMigratoria = value; } }
        public bool bDerivado { get { return m_bDerivado; } set { m_bDerivado = value; } }
        /// <summary>
        /// Several property names differ in case from their fields, for example NDiasDerivado,
        /// NIdProgram, DFechaRev and SCodigoAutoGen. Anything that binds by property name, such as
        /// XML or JSON serializers or data-binding expressions, sees the names exactly as written,
        /// so renaming a property changes that binding.
        /// </summary>
        public int NDiasDerivado { get { return m_nDiasDerivado; } set { m_nDiasDerivado = value; } }
        public bool bActivo { get { return m_bActivo; } set { m_bActivo = value; } }
        public int opcion { get { return m_opcion; } set { m_opcion = value; } }
        public string sEstado { get { return m_sEstado; } set { m_sEstado = value; } }
        public Nullable<DateTime> dFecPublicacion { get { return m_dFecPublicacion; } set { m_dFecPublicacion = value; } }
        public Nullable<int> NIdProgram { get { return m_nIdProgram; } set { m_nIdProgram = value; } }
        public Nullable<DateTime> DFechaProgram { get { return m_dFechaProgram; } set { m_dFechaProgram = value; } }
        public Nullable<DateTime> DFechaRev { get { return m_dFechaRev; } set { m_dFechaRev = value; } }
        public Nullable<DateTime> DFechaSubsa { get { return m_dFechaSubsa; } set { m_dFechaSubsa = value; } }
        public Nullable<DateTime> DFechaAprobacion { get { return m_dFechaAprobacion; } set { m_dFechaAprobacion = value; } }
        public Nullable<DateTime> DFechaCance { get { return m_dFechaCance; } set { m_dFechaCance = value; } }
        public Nullable<DateTime> DFechaSubsaLim { get { return m_dFechaSubsaLim; } set { m_dFechaSubsaLim = value; } }
        public Nullable<DateTime> DFechaDese { get { return m_dFechaDese; } set { m_dFechaDese = value; } }
        public Nullable<DateTime> DFechaDerivacion { get { return m_dFechaDerivacion; } set { m_dFechaDerivacion = value; } }
        public string SCodigoAutoGen { get { return m_sCodigoAutoGen; } set { m_sCodigoAutoGen = value; } }
        public string SObservadoVent { get { return m_sObservadoVent; } set { m_sObservadoVent = value; } }
        public Nullable<int> NDiasSubsanacion { get { return m_nDiasSubsanacion; } set { m_nDiasSubsanacion = value; } }
        public int nNumeroFojas { get { return m_nNumeroFojas; } set { m_nNumeroFojas = value; } }
        public string sObservacionOtro { get { return m_sObservacionOtro; } set { m_sObservacionOtro = value; } }
        public string sCorreo { get { return m_sCorreo; } set { m_sCorreo = value; } }
        public Guid uIdPersona { get { return m_uIdPersona; } set { m_uIdPersona = value; } }
        public string sNombre { get { return m_sNombre; } set { m_sNombre = value; } }
        public int nIdEtapa { get { return m_nIdEtapa; } set { m_nIdEtapa = value; } }
        public string sDescripcion { get { return m_sDescripcion; } set { m_sDescripcion = value; } }
        public string sEstadoActual { get { return m_sEstadoActual; } set { m_sEstadoActual = value; } }
        public DateTime dFechaHora { get { return m_dFechaHora; } set { m_dFechaHora = value; } }
        public DateTime dFechaHoraEtapa { get { return m_dFechaHoraEtapa; } set { m_dFechaHoraEtapa = value; } }
        public DateTime dFechaHoraEvalProg { get { return m_dFechaHoraEvalProg; } set { m_dFechaHoraEvalProg = value; } }
        public Nullable<bool> bCalMigArg { get { return m_bCalMigArg; } set { m_bCalMigArg = value; } }
        public Nullable<bool> bCalMigMerc { get { return m_bCalMigMerc; } set { m_bCalMigMerc = value; } }
        public Nullable<bool> bCalRegul { get { return m_bCalRegul; } set { m_bCalRegul = value; } }
        public Nullable<bool> bEvaAcuerdoMercoSur { get { return m_bEvaAcuerdoMercoSur; } set { m_bEvaAcuerdoMercoSur = value; } }
        public string sEstadoEvaTram { get { return m_sEstadoEvaTram; } set { m_sEstadoEvaTram = value; } }
        public string usuarioDesignado { get { return m_usuarioDesignado; } set { m_usuarioDesignado = value; } }
        public bool ActivoSe { get { return m_ActivoSe; } set { m_ActivoSe = value; } }
        public string sNumeroExpediente { get { return m_sNumeroExpediente; } set { m_sNumeroExpediente = value; } }

        /// <summary>
        /// Setting ActivoSe to false gives it the value a bool field already holds. A new instance
        /// therefore has every member at its type default: null strings and nullables, 0 for ints,
        /// false for flags, DateTime.MinValue for plain dates and Guid.Empty for uIdPersona. Unlike
        /// in AuditoriaContingencia, strings here start null, not empty.
        /// </summary>
        public ExpedienteRevisor()
        {
            ActivoSe = false;
        }
    }
}
