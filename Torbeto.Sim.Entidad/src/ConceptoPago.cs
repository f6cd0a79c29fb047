/*
 * Describes one ConceptoPago record as a serializable data holder in two groups. The first group
 * has int ids such as nIdMotivo, nIdMoneda and IdTipoPeriodo, dates, an amount and flags; the
 * second, marked EXTENSION, has concept, classifier and provider strings and ids. Every property
 * is a direct get/set over its private field, with no validation and no value derived from
 * another. The constructor is empty, so unassigned strings are null, numbers zero, bools false and
 * dates DateTime.MinValue.
 */
using System;



namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class ConceptoPago
    {
        /// <summary>
        /// This parameterless constructor has an empty body and initializes nothing. It is
        /// available to serializers that require a parameterless constructor.
        /// </summary>
        public ConceptoPago() { }

        /// <summary>
        /// The field name differs from its property: _idPago backs idConceptoPago, so search by the
        /// property name when tracing uses.
        /// </summary>
        private int _idPago;
        public int idConceptoPago
        {
            get { return _idPago; }
            set { _idPago = value; }
        }

        private int _nIdMotivo;
        public int nIdMotivo
        {
            get { return _nIdMotivo; }
            set { _nIdMotivo = value; }
        }

        /// <summary>
        /// sIdPais and IdDocumento are strings, while the other ids in this group are ints, so
        /// compare them as text.
        /// </summary>
        private string _sIdPais;
        public string sIdPais
        {
            get { return _sIdPais; }
            set { _sIdPais = value; }
        }

        private string _idDocumento;
        public string IdDocumento
        {
            get { return _idDocumento; }
            set { _idDocumento = value; }
        }

        private int _nIdMoneda;
        public int nIdMoneda
        {
            get { return _nIdMoneda; }
            set { _nIdMoneda = value; }
        }

        private int _IdVigencia;
        public int IdVigencia
        {
            get { return _IdVigencia; }
            set { _IdVigencia = value; }
        }

        private int _idTipoPeriodo;
        public int IdTipoPeriodo
        {
            get { return _idTipoPeriodo; }
            set { _idTipoPeriodo = value; }
        }

        private int _idDocumentoArchivo;
        public int IdDocumentoArchivo
        {
            get { return _idDocumentoArchivo; }
            set { _idDocumentoArchivo = value; }
        }

        private string _Descripcion;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { _Descripcion = value; }
        }

        private string _CodTributario;
        public string CodTributario
        {
            get { return _CodTributario; }
            set { _CodTributario = value; }
        }

        private string _NumDocumento;
        public string NumDocumento
        {
            get { return _NumDocumento; }
            set { _NumDocumento = value; }
        }

        /// <summary>
        /// FechaInicio and FechaFin are independent and non-nullable. The class stores each one as
        /// given, with no ordering between them, and an unset one reads DateTime.MinValue.
        /// </summary>
        private DateTime _FechaInicio;
        public DateTime FechaInicio
        {
            get { return _FechaInicio; }
            set { _FechaInicio = value; }
        }

        private DateTime _FechaFin;
        public DateTime FechaFin
        {
            get { return _FechaFin; }
            set { _FechaFin = value; }
        }

        private string _Observacion;
        public string Observacion
        {
            get { return _Observacion; }
            set { _Observacion = value; }
        }

        /// <summary>
        /// PermanenciaRegular, PagoUnico and NumDias are stored separately and no property changes
        /// another. For example, setting PagoUnico to true leaves NumDias as it was.
        /// </summary>
        private bool _PermanenciaRegular;
        public bool PermanenciaRegular
        {
            get { return _PermanenciaRegular; }
            set { _PermanenciaRegular = value; }
        }

        private bool _PagoUnico;
        public bool PagoUnico
        {
            get { return _PagoUnico; }
            set { _PagoUnico = value; }
        }

        private int _NumDias;
        public int NumDias
        {
            get { return _NumDias; }
            set { _NumDias = value; }
        }

        /// <summary>
        /// A decimal keeps the amount exact in base ten; for example, 0.1m + 0.2m equals 0.3m,
        /// unlike double. The currency is held only in the separate nIdMoneda id.
        /// </summary>
        private decimal _Importe;
        public decimal Importe
        {
            get { return _Importe; }
            set { _Importe = value; }
        }

        /// <summary>
        /// _bActivo is a bool, while the EXTENSION group's m_nbActivo is an int. The two are not
        /// linked, so one can read true while the other is 0.
        /// </summary>
        private bool _bActivo;
        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }

        private int _nIdSesion;
        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }

        private DateTime _dFechaHoraAud;
        public DateTime dFechaHoraAud
        {
            get { return _dFechaHoraAud; }
            set { _dFechaHoraAud = value; }
        }

        // EXTENSION
        private int m_nIdSimRecUctTipoConceptoTupa;
        private string m_sDescripcionConcepto;
        private string m_sCodigoConceptoTupa;
        private string m_sClasificador;
        private string m_sDescripcionConceptoTupa;
        /// <summary>
        /// The int ids in this group default to 0 when unassigned, so 0 cannot be told apart from
        /// an unset id.
        /// </summary>
        private int m_nIdSimRecUctProveedor;
        private string m_sRuc;
        private string m_sRazonSocial;
        private string m_sNombreComercial;
        private string m_sNumeroTelefonico;
        private string m_sDireccion;
        private string m_sCorreoElectronico;
        private string m_sEstado;
        private int m_nIdSimRecUctTipoConcepto;
        private string m_sConcepto;
        /// <summary>
        /// This is an int rather than a bool, so any int value is accepted. Only the caller gives
        /// meaning to values other than 0 and 1.
        /// </summary>
        private int m_nbActivo;

        public int nIdSimRecUctTipoConceptoTupa
        {
            get { return m_nIdSimRecUctTipoConceptoTupa; }
            set { m_nIdSimRecUctTipoConceptoTupa = value; }
        }
        public string sDescripcionConcepto
        {
            get { return m_sDescripcionConcepto; }
            set { m_sDescripcionConcepto = value; }
        }
        public string sCodigoConceptoTupa
        {
            get { return m_sCodigoConceptoTupa; }
            set { m_sCodigoConceptoTupa = value; }
        }
        public string sClasificador
        {
            get { return m_sClasificador; }
            set { m_sClasificador = value; }
        }
        public string sDescripcionConceptoTupa
        {
            get { return m_sDescripcionConceptoTupa; }
            set { m_sDescripcionConceptoTupa = value; }
        }
        public int nIdSimRecUctProveedor
        {
            get { return m_nIdSimRecUctProveedor; }
            set { m_nIdSimRecUctProveedor = value; }
        }
        public string sRuc
        {
            get { return m_sRuc; }
            set { m_sRuc = value; }
        }
        public string sRazonSocial
        {
            get { return m_sRazonSocial; }
            set { m_sRazonSocial = value; }
        }
        public string sNombreComercial
        {
            get { return m_sNombreComercial; }
            set { m_sNombreComercial = value; }
        }
        public string sNumeroTelefonico
        {
            get { return m_sNumeroTelefonico; }
            set { m_sNumeroTelefonico = value; }
        }
        public string sDireccion
        {
            get { return m_sDireccion; }
            set { m_sDireccion = value; }
        }
        public string sCorreoElectronico
        {
            get { return m_sCorreoElectronico; }
            set { m_sCorreoElectronico = value; }
        }
        public string sEstado
        {
            get { return m_sEstado; }
            set { m_sEstado = value; }
        }
        public int nIdSimRecUctTipoConcepto
        {
            get { return m_nIdSimRecUctTipoConcepto; }
            set { m_nIdSimRecUctTipoConcepto = value; }
        }
        public string sConcepto
        {
            get { return m_sConcepto; }
            set { m_sConcepto = value; }
        }
        public int nbActivo
        {
            get { return m_nbActivo; }
            set { m_nbActivo = value; }
        }
        // END EXTENSION
    }
}
