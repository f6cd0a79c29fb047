/*
 * Holds one payment record as a mutable bag of values. Each public property reads and writes its
 * own private field directly, with no validation, conversion or shared state, so sets can happen
 * in any order and the last write wins. Because the class is marked Serializable, serializers that
 * honor that attribute copy the private fields, so renaming or retyping a field changes the
 * serialized shape even when the property names stay the same.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable()]
    public class PagosRecaudacion
    {
        /// <summary>
        /// String fields stay null until their setter is called, so readers must expect null for
        /// any text never assigned.
        /// </summary>
        private string m_sTasa;
        private string m_sDescripcion;
        private string m_sNumeroTramite;
        /// <summary>
        /// Non-nullable DateTime fields hold DateTime.MinValue until set, so an unset date cannot
        /// be told apart from an explicit DateTime.MinValue.
        /// </summary>
        private DateTime m_dFechaRegistro;
        private string m_sDependencia;
        private string m_sNombres;
        private string m_sTipoDoc;
        private string m_sNumeroDoc;
        private string m_sNroRecibo;
        private string m_sCodVerificacion;
        private DateTime m_dFechaHora;
        private string m_sMoneda;
        /// <summary>
        /// The amount is a decimal, so values like 10.10 are stored exactly rather than as a binary
        /// approximation. It starts at 0 when never assigned.
        /// </summary>
        private Decimal m_nImporte;
        private string m_sTipoRecaudacion;
        private string m_sRecaudacionDescrip;
        private string m_sTipoRegistro;
        private string m_sNumSerie;
        /// <summary>
        /// This int starts at 0, and nothing marks whether 0 was assigned or is just the default.
        /// </summary>
        private int m_nIdOperador;
        private string m_sNombreCajero;
        private DateTime m_dFechaRegistroManual;

        /// <summary>
        /// These three modification fields are nullable, so null shows that no modification data
        /// was assigned. The int and DateTime fields above instead fall back to 0 and
        /// DateTime.MinValue.
        /// </summary>
        private int? m_nIdOperadorMod;
        private string m_sNombreCajeroMod;
        private DateTime? m_dFechaHoraMod;
        private DateTime m_dFechaHoraRegistro;
        private DateTime m_dFechaHoraAud;
        /// <summary>
        /// Starts false, so a new instance reads as inactive until bActivo is set.
        /// </summary>
        private bool m_bActivo;
        private string m_sIdTipoPago;

        /// <summary>
        /// Leaves every field at its default (null, 0, false or DateTime.MinValue); callers fill
        /// the record only through the property setters.
        /// </summary>
        public PagosRecaudacion()
        {

        }
        #region Propiedades
        public string sTasa
        {
            get { return m_sTasa; }
            set { m_sTasa = value; }
        }

        public string sDescripcion
        {
            get { return m_sDescripcion; }
            set { m_sDescripcion = value; }
        }

        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        public string sDependencia
        {
            get { return m_sDependencia; }
            set { m_sDependencia = value; }
        }

        public string sNombres
        {
            get { return m_sNombres; }
            set { m_sNombres = value; }
        }

        public string sTipoDoc
        {
            get { return m_sTipoDoc; }
            set { m_sTipoDoc = value; }
        }

        public string sNumeroDoc
        {
            get { return m_sNumeroDoc; }
            set { m_sNumeroDoc = value; }
        }

        public string sNroRecibo
        {
            get { return m_sNroRecibo; }
            set { m_sNroRecibo = value; }
        }

        public string sCodVerificacion
        {
            get { return m_sCodVerificacion; }
            set { m_sCodVerificacion = value; }
        }

        public DateTime dFechaHora
        {
            get { return m_dFechaHora; }
            set { m_dFechaHora = value; }
        }

        public DateTime dFechaRegistro
        {
            get { return m_dFechaRegistro; }
            set { m_dFechaRegistro = value; }
        }

        public string sMoneda
        {
            get { return m_sMoneda; }
            set { m_sMoneda = value; }
        }

        /// <summary>
        /// The setter stores any value unchanged, including zero or negative amounts, because no
        /// range is enforced here.
        /// </summary>
        public Decimal nImporte
        {
            get { return m_nImporte; }
            set { m_nImporte = value; }
        }

        public string sTipoRecaudacion
        {
            get { return m_sTipoRecaudacion; }
            set { m_sTipoRecaudacion = value; }
        }

        public string sRecaudacionDescrip
        {
            get { return m_sRecaudacionDescrip; }
            set { m_sRecaudacionDescrip = value; }
        }
        public string sTipoRegistro
        {
            get { return m_sTipoRegistro; }
            set { m_sTipoRegistro = value; }
        }

        public string sNumSerie
        {
            get { return m_sNumSerie; }
            set { m_sNumSerie = value; }
        }

        public int nIdOperador
        {
            get { return m_nIdOperador; }
            set { m_nIdOperador = value; }
        }

        public string sNombreCajero
        {
            get { return m_sNombreCajero; }
            set { m_sNombreCajero = value; }
        }

        public DateTime dFechaRegistroManual
        {
            get { return m_dFechaRegistroManual; }
            set { m_dFechaRegistroManual = value; }
        }

        /// <summary>
        /// Returns null until assigned; check HasValue before reading Value, which throws on null.
        /// </summary>
        public int? nIdOperadorMod
        {
            get { return m_nIdOperadorMod; }
            set { m_nIdOperadorMod = value; }
        }

        public string sNombreCajeroMod
        {
            get { return m_sNombreCajeroMod; }
            set { m_sNombreCajeroMod = value; }
        }

        /// <summary>
        /// Same nullable rule as nIdOperadorMod: null means no modification time was set.
        /// </summary>
        public DateTime? dFechaHoraMod
        {
            get { return m_dFechaHoraMod; }
            set { m_dFechaHoraMod = value; }
        }

        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }
        public string sIdTipoPago
        {
            get { return m_sIdTipoPago; }
            set { m_sIdTipoPago = value; }
        }
        #endregion
    }
}
