/*
 * Holds a single manual payment record with the payer, the concept, the amount and currency, bank
 * and card details, the cashiers who registered, modified or validated it, and the annulment data.
 * Each field has a matching property, and all but sDescripConcepto return their field unchanged.
 * The empty constructor sets nothing, so strings start null, numbers 0, bools false, DateTimes at
 * DateTime.MinValue and nullable values at null. Nothing ties fields together, so code that sets
 * an operator id, amount or annulment also has to set the matching descriptions and dates itself.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// [Serializable] makes binary serialization store each private m_ field by name, so renaming
    /// or retyping a field changes how earlier serialized data maps back.
    /// </summary>
    [Serializable]
    public class PagosManual
    {
        /// <summary>
        /// m_nIdMantePagosManual is a plain int with no generation logic here, and stays 0 until
        /// assigned.
        /// </summary>
        private int m_nIdMantePagosManual;
        private String m_sNumSerie;
        /// <summary>
        /// The dependency id is kept as a String, while its description sits separately in
        /// m_sDescripDependencia.
        /// </summary>
        private String m_sIdDependencia;
        private String m_sObservacion;
        private Guid m_uIdPersona;
        private String m_sNombre;
        /// <summary>
        /// The last entry date and the allowed days of stay are stored side by side, and the class
        /// computes no end date or remaining days from them.
        /// </summary>
        private DateTime m_dFechaIngresoUltimo;
        private int m_nDiasPermitidosPerma;
        private String m_sTipoDoc;
        private String m_sNumeroDoc;
        /// <summary>
        /// The concept, registering operator and modifying operator ids are non-nullable ints, so
        /// an unset one reads 0, unlike m_nIdOperadorValid, which can be null.
        /// </summary>
        private int m_nIdConcepto;
        private int m_nIdOperador;
        private int m_nIdOperadorMod;
        private String m_sTipoRecaudacion;
        private String m_sRecaudacionDescrip;
        private String m_sMoneda;
        private String m_sDescripMoneda;
        /// <summary>
        /// Bank receipt number, verification code and bank date are independent fields that no code
        /// here cross-checks.
        /// </summary>
        private String m_sNumeroReciboBN;
        private String m_sCodVerificacion;
        private DateTime m_dFechaBN;
        private DateTime m_dFechaPagoEfec;
        /// <summary>
        /// The card type number and its description are kept apart, and nothing looks one up from
        /// the other.
        /// </summary>
        private int m_nTipoTarjetaPos;
        private String m_sDescripTipoTarjetaPos;
        private String m_sCodVoucherPOS;
        /// <summary>
        /// decimal keeps the charged amount free of binary rounding, and no code here relates it to
        /// m_sMoneda.
        /// </summary>
        private decimal m_nImporteCobrado;
        /// <summary>
        /// Registration and audit dates are non-nullable and start at DateTime.MinValue, while the
        /// modification date is DateTime? and stays null until the record is changed.
        /// </summary>
        private DateTime m_dFechaHoraRegistro;
        private DateTime? m_dFechaHoraMod;
        private DateTime m_dFechaHoraAud;
        /// <summary>
        /// The concept description is stored as set, and only the property getter changes its case.
        /// </summary>
        private String m_sDescripConcepto;
        private String m_sDescripDependencia;
        private String m_sNombreCajero;
        private String m_sNombreCajeroMod;
        /// <summary>
        /// m_bActualizado and m_bActivo are independent flags, both false on a new instance.
        /// </summary>
        private Boolean m_bActualizado;
        private Boolean m_bActivo;
        private int m_nIdSesion;
        private String m_sNacionalidad;
        private String m_sCodTributario;
        private String m_sEstado;
        /// <summary>
        /// These hold the annulment id, type, date, comment and description, and all stay at
        /// defaults until an annulment is filled in.
        /// </summary>
        private int m_nIdAnularPagosUct;
        private int m_nIdTipoAnularPagosUct;
        private DateTime m_dFechaAnularPagosUct;
        private string m_sComentarioAnulPagUct;
        private String m_sDescripcionAnulPagUct;
        /// <summary>
        /// m_nIdSesion_Ant is a separate int from m_nIdSesion, and nothing copies one into the
        /// other.
        /// </summary>
        private int m_nIdSesion_Ant;
        private String m_sNumRecibo;
        private String m_sDigitoVerif;
        /// <summary>
        /// This bank date is nullable, unlike m_dFechaBN, so the two can hold different values and
        /// a missing one shows as null only here.
        /// </summary>
        private DateTime? m_dFechaBanco;
        private String m_sTramite;
        private String m_sReciboAnulado;
        private String m_sCodLote;
        private String m_sCodAp;
        /// <summary>
        /// The user id and login are stored as given, and nothing looks one up from the other.
        /// </summary>
        private int m_nIdUsuarioCorreoUCT;
        private String m_sLogin;
        private String m_sCorreoMigraciones;
        private bool m_bAutorizaAsoc;
        /// <summary>
        /// The nullable validating operator id pairs with m_sNombreCajeroValid, and both start
        /// null.
        /// </summary>
        private int? m_nIdOperadorValid;
        private string m_sNombreCajeroValid;

        /// <summary>
        /// The empty body leaves every field at its runtime default.
        /// </summary>
        public PagosManual()
        {
        }

        public String sRecaudacionDescrip
        {
            get
            {
                return m_sRecaudacionDescrip;
            }

            set
            {
                m_sRecaudacionDescrip = value;
            }
        }

        public String sNacionalidad
        {
            get
            {
                return m_sNacionalidad;
            }
            set
            {
                m_sNacionalidad = value;
            }
        }

        /// <summary>
        /// Callers can assign null here to clear the validating operator.
        /// </summary>
        public int? nIdOperadorValid
        {
            get
            {
                return m_nIdOperadorValid;
            }

            set
            {
                m_nIdOperadorValid = value;
            }
        }

        public int nIdMantePagosManual
        {
            get
            {
                return m_nIdMantePagosManual;
            }
            set
            {
                m_nIdMantePagosManual = value;
            }
        }

        public String sNumSerie
        {
            get
            {
                return m_sNumSerie;
            }
            set
            {
                m_sNumSerie = value;
            }
        }

        public String sIdDependencia
        {
            get
            {
                return m_sIdDependencia;
            }
            set
            {
                m_sIdDependencia = value;
            }
        }

        public String sObservacion
        {
            get
            {
                return m_sObservacion;
            }
            set
            {
                m_sObservacion = value;
            }
        }

        /// <summary>
        /// An unset uIdPersona holds the default Guid.
        /// </summary>
        public Guid uIdPersona
        {
            get
            {
                return m_uIdPersona;
            }
            set
            {
                m_uIdPersona = value;
            }
        }

        public String sNombre
        {
            get
            {
                return m_sNombre;
            }
            set
            {
                m_sNombre = value;
            }
        }

        public DateTime dFechaIngresoUltimo
        {
            get
            {
                return m_dFechaIngresoUltimo;
            }
            set
            {
                m_dFechaIngresoUltimo = value;
            }
        }

        public int nDiasPermitidosPerma
        {
            get
            {
                return m_nDiasPermitidosPerma;
            }
            set
            {
                m_nDiasPermitidosPerma = value;
            }
        }

        public String sTipoDoc
        {
            get
            {
                return m_sTipoDoc;
            }
            set
            {
                m_sTipoDoc = value;
            }
        }

        public String sNumeroDoc
        {
            get
            {
                return m_sNumeroDoc;
            }
            set
            {
                m_sNumeroDoc = value;
            }
        }

        public int nIdConcepto
        {
            get
            {
                return m_nIdConcepto;
            }
            set
            {
                m_nIdConcepto = value;
            }
        }

        public int nIdOperador
        {
            get
            {
                return m_nIdOperador;
            }
            set
            {
                m_nIdOperador = value;
            }
        }

        public int nIdOperadorMod
        {
            get
            {
                return m_nIdOperadorMod;
            }
            set
            {
                m_nIdOperadorMod = value;
            }
        }

        public String sTipoRecaudacion
        {
            get
            {
                return m_sTipoRecaudacion;
            }
            set
            {
                m_sTipoRecaudacion = value;
            }
        }

        public String sMoneda
        {
            get
            {
                return m_sMoneda;
            }
            set
            {
                m_sMoneda = value;
            }
        }

        public String sDescripMoneda
        {
            get
            {
                return m_sDescripMoneda;
            }
            set
            {
                m_sDescripMoneda = value;
            }
        }

        public String sNumeroReciboBN
        {
            get
            {
                return m_sNumeroReciboBN;
            }
            set
            {
                m_sNumeroReciboBN = value;
            }
        }

        public String sCodVerificacion
        {
            get
            {
                return m_sCodVerificacion;
            }
            set
            {
                m_sCodVerificacion = value;
            }
        }

        /// <summary>
        /// dFechaBN can't be null, so a bank date that was never set reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime dFechaBN
        {
            get
            {
                return m_dFechaBN;
            }
            set
            {
                m_dFechaBN = value;
            }
        }

        public System.DateTime dFechaPagoEfec
        {
            get
            {
                return m_dFechaPagoEfec;
            }
            set
            {
                m_dFechaPagoEfec = value;
            }
        }

        public int nTipoTarjetaPos
        {
            get
            {
                return m_nTipoTarjetaPos;
            }
            set
            {
                m_nTipoTarjetaPos = value;
            }
        }

        public String sDescripTipoTarjetaPos
        {
            get
            {
                return m_sDescripTipoTarjetaPos;
            }
            set
            {
                m_sDescripTipoTarjetaPos = value;
            }
        }

        public String sCodVoucherPOS
        {
            get
            {
                return m_sCodVoucherPOS;
            }
            set
            {
                m_sCodVoucherPOS = value;
            }
        }

        /// <summary>
        /// The amount is stored with no sign or range check, so zero or negative values are kept as
        /// given.
        /// </summary>
        public decimal nImporteCobrado
        {
            get
            {
                return m_nImporteCobrado;
            }
            set
            {
                m_nImporteCobrado = value;
            }
        }

        public DateTime dFechaHoraRegistro
        {
            get
            {
                return m_dFechaHoraRegistro;
            }
            set
            {
                m_dFechaHoraRegistro = value;
            }
        }

        /// <summary>
        /// Reading this on a record that was never modified returns null, so callers must check
        /// HasValue before using Value.
        /// </summary>
        public DateTime? dFechaHoraMod
        {
            get
            {
                return m_dFechaHoraMod;
            }
            set
            {
                m_dFechaHoraMod = value;
            }
        }

        public DateTime dFechaHoraAud
        {
            get
            {
                return m_dFechaHoraAud;
            }
            set
            {
                m_dFechaHoraAud = value;
            }
        }

        public String sDescripDependencia
        {
            get
            {
                return m_sDescripDependencia;
            }
            set
            {
                m_sDescripDependencia = value;
            }
        }

        /// <summary>
        /// The getter returns an upper-cased copy using the current culture, while the field keeps
        /// the original text; for example, setting "pago tasa" stores "pago tasa" and reading
        /// returns "PAGO TASA". Null passes through as null. Since ToUpper follows the current
        /// culture, letters like i can map differently between cultures.
        /// </summary>
        public String sDescripConcepto
        {
            get
            {
                return m_sDescripConcepto == null ? null : m_sDescripConcepto.ToUpper();
            }
            set
            {
                m_sDescripConcepto = value;
            }
        }

        public String sNombreCajero
        {
            get
            {
                return m_sNombreCajero;
            }
            set
            {
                m_sNombreCajero = value;
            }
        }

        public String sNombreCajeroMod
        {
            get
            {
                return m_sNombreCajeroMod;
            }
            set
            {
                m_sNombreCajeroMod = value;
            }
        }

        public int nIdSesion
        {
            get
            {
                return m_nIdSesion;
            }
            set
            {
                m_nIdSesion = value;
            }
        }

        /// <summary>
        /// bActualizado is only stored, and no setter here raises it when other fields change.
        /// </summary>
        public Boolean bActualizado
        {
            get
            {
                return m_bActualizado;
            }
            set
            {
                m_bActualizado = value;
            }
        }

        public Boolean bActivo
        {
            get
            {
                return m_bActivo;
            }
            set
            {
                m_bActivo = value;
            }
        }

        public String sCodTributario
        {
            get
            {
                return m_sCodTributario;
            }
            set
            {
                m_sCodTributario = value;
            }
        }

        /// <summary>
        /// The state is free text, with no fixed set of values checked here.
        /// </summary>
        public String sEstado
        {
            get
            {
                return m_sEstado;
            }

            set
            {
                m_sEstado = value;
            }
        }

        /// <summary>
        /// The annulment id and type are plain ints that read 0 when no annulment has been
        /// assigned.
        /// </summary>
        public int nIdAnularPagosUct
        {
            get
            {
                return m_nIdAnularPagosUct;
            }

            set
            {
                m_nIdAnularPagosUct = value;
            }
        }

        public int nIdTipoAnularPagosUct
        {
            get
            {
                return m_nIdTipoAnularPagosUct;
            }

            set
            {
                m_nIdTipoAnularPagosUct = value;
            }
        }

        public String sDescripcionAnulPagUct
        {
            get
            {
                return m_sDescripcionAnulPagUct;
            }

            set
            {
                m_sDescripcionAnulPagUct = value;
            }
        }



        public string sComentarioAnulPagUct
        {
            get
            {
                return m_sComentarioAnulPagUct;
            }

            set
            {
                m_sComentarioAnulPagUct = value;
            }
        }

        /// <summary>
        /// A record with no annulment still returns DateTime.MinValue here, not null.
        /// </summary>
        public DateTime dFechaAnularPagosUct
        {
            get
            {
                return m_dFechaAnularPagosUct;
            }

            set
            {
                m_dFechaAnularPagosUct = value;
            }
        }

        /// <summary>
        /// nIdSesion_Ant stays 0 unless a caller assigns it.
        /// </summary>
        public int nIdSesion_Ant
        {
            get
            {
                return m_nIdSesion_Ant;
            }

            set
            {
                m_nIdSesion_Ant = value;
            }
        }

        public String sNumRecibo
        {
            get
            {
                return m_sNumRecibo;
            }

            set
            {
                m_sNumRecibo = value;
            }
        }

        public String sDigitoVerif
        {
            get
            {
                return m_sDigitoVerif;
            }

            set
            {
                m_sDigitoVerif = value;
            }
        }

        /// <summary>
        /// dFechaBanco returns null when no bank date was assigned.
        /// </summary>
        public DateTime? dFechaBanco
        {
            get
            {
                return m_dFechaBanco;
            }

            set
            {
                m_dFechaBanco = value;
            }
        }

        public String sTramite
        {
            get
            {
                return m_sTramite;
            }

            set
            {
                m_sTramite = value;
            }
        }

        /// <summary>
        /// The annulled receipt is stored as a string, separate from sNumRecibo, and nothing
        /// compares the two.
        /// </summary>
        public String sReciboAnulado
        {
            get
            {
                return m_sReciboAnulado;
            }

            set
            {
                m_sReciboAnulado = value;
            }
        }

        /// <summary>
        /// nIdUsuarioCorreoUCT is an int and reads 0 until set.
        /// </summary>
        public int nIdUsuarioCorreoUCT
        {
            get
            {
                return m_nIdUsuarioCorreoUCT;
            }

            set
            {
                m_nIdUsuarioCorreoUCT = value;
            }
        }

        public String sLogin
        {
            get
            {
                return m_sLogin;
            }

            set
            {
                m_sLogin = value;
            }
        }

        public String sCorreoMigraciones
        {
            get
            {
                return m_sCorreoMigraciones;
            }

            set
            {
                m_sCorreoMigraciones = value;
            }
        }

        /// <summary>
        /// The lot and ap codes are free strings with no format check.
        /// </summary>
        public String sCodLote
        {
            get
            {
                return m_sCodLote;
            }

            set
            {
                m_sCodLote = value;
            }
        }

        public String sCodAp
        {
            get
            {
                return m_sCodAp;
            }

            set
            {
                m_sCodAp = value;
            }
        }

        /// <summary>
        /// bAutorizaAsoc is false on a new instance until a caller sets it.
        /// </summary>
        public bool bAutorizaAsoc
        {
            get
            {
                return m_bAutorizaAsoc;
            }

            set
            {
                m_bAutorizaAsoc = value;
            }
        }

        /// <summary>
        /// The validating cashier's name is stored apart from nIdOperadorValid, so setting one does
        /// not fill the other.
        /// </summary>
        public string sNombreCajeroValid
        {
            get
            {
                return m_sNombreCajeroValid;
            }

            set
            {
                m_sNombreCajeroValid = value;
            }
        }

       
    }
    
}
