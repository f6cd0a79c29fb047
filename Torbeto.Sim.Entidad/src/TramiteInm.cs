/*
 * Extends Tramite with the working state of one procedure. This covers origin and current
 * dependency and area, the typing and current user ids, optional representative and guarantor with
 * their documents, the outgoing document, end date, current state, a completion flag, and the
 * current stage plus the last stage, event and event type. It also carries two image lists, a raw
 * byte array, a ProrrogaHumanitaria object, beneficiary fields, two Regxt dates, descriptive texts
 * and three alert strings. The two constructors leave the object in different states: the
 * parameterless one sets only sCalidad to "", while the long one fills the tracking fields and
 * creates an empty ProrrogaHumanitaria but leaves sCalidad null. Every member is a plain get/set
 * property with no checks.
 */
using System;
using System.Collections.Generic;


namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Binary serialization of this class also needs its base type Tramite and the field types
    /// ImagenExtranjero, ImagenTripulante and ProrrogaHumanitaria to be serializable, because every
    /// field is written out with the object.
    /// </summary>
    [Serializable]
    public class TramiteInm : Tramite
    {
        #region << Variables de Clase >>
        /// <summary>
        /// Nullable so the organization can be absent. A null here is a different state from an id
        /// of 0.
        /// </summary>
        private Nullable<int>    m_IdOrganizacion;        
        private string           m_IdDepOrigen;
        private string           m_IdDepActual;
        private string           m_IdAreaActual;
        /// <summary>
        /// Plain ints, so a user id that was never set reads as 0.
        /// </summary>
        private int              m_IdUsrDigita;
        private int              m_IdUsrActual;
        /// <summary>
        /// Nullable GUIDs that stay null when there is no representative or guarantor. The matching
        /// document type and number strings are separate fields and are not checked against these
        /// ids.
        /// </summary>
        private Nullable<Guid>   m_IdRepresentante;
        private Nullable<Guid>   m_IdGarante;
        private string           m_IdDocSalida;
        private string           m_NroDocSalida;
        private Nullable<DateTime> m_FechaDocSalida;
        private Nullable<DateTime> m_FechaFin;
        private string           m_EstadoActual;
        private string           m_IdDocGarante;
        private string           m_NroDocGarante;
        private string           m_IdDocRepresentante;
        private string           m_NroDocRepresentante;
        private string            m_IdMovMigratorio;
        private bool             m_Completo;
        /// <summary>
        /// A plain int that defaults to 0. Unlike IdUltimaEtapa, it cannot be absent.
        /// </summary>
        private int              m_IdEtapaActual;
        /// <summary>
        /// These three are nullable so "none yet" differs from id 0. Only IdUltimaEtapa is a
        /// constructor parameter; the event ids stay null until set.
        /// </summary>
        private Nullable<int>    m_IdUltimaEtapa;
        private Nullable<int>    m_IdUltimoEvento;
        private Nullable<int> m_IdUltTipoEvento;
        /// <summary>
        /// Neither constructor creates this list, so it is null until assigned. Check for null
        /// before Add or foreach. The same holds for m_ImagenesTri.
        /// </summary>
        private List<ImagenExtranjero> m_Imagenes;
        private string m_operadorExo;
        private string m_numeroExo;
        private Nullable<System.DateTime> m_FechaExo;
        /// <summary>
        /// Raw file bytes held in memory. The whole array is copied into every serialized form of
        /// the object, so large files make each copy larger.
        /// </summary>
        private byte[] m_archivoData; 
        private List<ImagenTripulante> m_ImagenesTri;
        private string m_nacionalidad;
        private string m_idDocumentoIdentidad;
        private string m_numeroDocumentoIdentidad;
        private string m_descDocumentoIdentidad;
        private string m_descCalidadMigratoria;
        private string m_calidadAnterior;
        private string m_nombresCompletos;
        private string m_calidad;
        /// <summary>
        /// Created only by the long constructor. After the parameterless one, oProrroga is null
        /// until it is assigned.
        /// </summary>
        private ProrrogaHumanitaria m_Prorroga;
        private string m_sCodCitaWeb;
        private string m_sPriApeBeneficiario;
        private string m_sSegApeBeneficiario;
        private string m_sNomBeneficiario;
        private string m_sIdDocIdentidad;
        private string m_sNumDocIdentidad;
        private string m_sPaisNacBeneficiario;
        private Nullable<DateTime> m_dFechaTramiteRegxt;
        private Nullable<DateTime> m_dFechaSolicitudRegxt;
        // Tramite Detallado
        private string m_sDescEtapa;
        private int m_nIdUsrInicia;
        private int m_nIdUsrFinaliza;
        private string m_sAlertaNac;
        private string m_sAlertaInter;
        private string m_sAlertaDnv;
        
        

        #endregion

        #region << Constructores de Clase >>

        /// <summary>
        /// Only sCalidad is set, to "". The other strings, both image lists, oProrroga and all the
        /// nullable values stay null, and the ints stay 0.
        /// </summary>
        public TramiteInm()
        {
            // The assignment goes through the property, which writes m_calidad.
            sCalidad = "";
        }

        /// <summary>
        /// Takes 22 values. IdEtapaActual comes right after IdGarante here, not in field order, so
        /// callers must follow this parameter order. IdUltimoEvento, IdUltTipoEvento, both image
        /// lists, the exoneration fields, the beneficiary and alert fields, and sCalidad are not
        /// parameters and keep their defaults; sCalidad is null here, not "".
        /// </summary>
        public TramiteInm(string m_NumeroTramite, Nullable<int>    m_IdOrganizacion, string m_IdDepOrigen, string m_IdDepActual, string m_IdAreaActual, int m_IdUsrDigita, int m_IdUsrActual, Nullable<Guid> m_IdRepresentante, Nullable<Guid> m_IdGarante, int m_IdEtapaActual, string m_IdDocSalida, string m_NroDocSalida, Nullable<DateTime> m_FechaDocSalida, Nullable<DateTime> m_FechaFin, string m_EstadoActual, string m_IdDocGarante, string m_NroDocGarante, string m_IdDocRepresentante, string m_NroDocRepresentante, string m_IdMovMigratorio, bool m_Completo, Nullable<int>    m_IdUltimaEtapa)
        {
            // NumeroTramite is inherited from Tramite and no field in this class holds it, so the
            // value is stored through the base member.
            this.NumeroTramite      = m_NumeroTramite;
            this.m_IdOrganizacion   = m_IdOrganizacion;
            this.m_IdDepOrigen      = m_IdDepOrigen;
            this.m_IdDepActual      = m_IdDepActual;
            this.m_IdAreaActual     = m_IdAreaActual;
            this.m_IdUsrDigita      = m_IdUsrDigita;
            this.m_IdUsrActual      = m_IdUsrActual;
            this.m_IdRepresentante  = m_IdRepresentante;
            this.m_IdGarante        = m_IdGarante;
            this.m_IdEtapaActual    = m_IdEtapaActual;
            this.m_IdDocSalida      = m_IdDocSalida;
            this.m_NroDocSalida     = m_NroDocSalida;
            this.m_FechaDocSalida   = m_FechaDocSalida;
            this.m_FechaFin         = m_FechaFin;
            this.m_EstadoActual     = m_EstadoActual;
            this.m_IdDocGarante     = m_IdDocGarante;
            this.m_NroDocGarante    = m_NroDocGarante;
            this.m_IdDocRepresentante = m_IdDocRepresentante;
            this.m_NroDocRepresentante  = m_NroDocRepresentante;
            this.m_IdMovMigratorio  = m_IdMovMigratorio;
			this.m_Completo         = m_Completo;
            this.m_IdUltimaEtapa    = m_IdUltimaEtapa;
            // Creates an empty ProrrogaHumanitaria, so oProrroga is never null right after this
            // constructor, unlike after the parameterless one.
            this.m_Prorroga = new ProrrogaHumanitaria();
        }

        #endregion

        #region << Propiedades de Clase >>
        public Nullable<int> IdOrganizacion { get { return m_IdOrganizacion; } set { m_IdOrganizacion = value; } }
        public string IdDepOrigen { get { return m_IdDepOrigen; } set { m_IdDepOrigen = value; } }
        public string IdDepActual { get { return m_IdDepActual; } set { m_IdDepActual = value; } }
        public string IdAreaActual { get { return m_IdAreaActual; } set { m_IdAreaActual = value; } }
        public int IdUsrDigita { get { return m_IdUsrDigita; } set { m_IdUsrDigita = value; } }
        public int IdUsrActual { get { return m_IdUsrActual; } set { m_IdUsrActual = value; } }
        public Nullable<Guid> IdRepresentante { get { return m_IdRepresentante; } set { m_IdRepresentante = value; } }
        public Nullable<Guid> IdGarante { get { return m_IdGarante; } set { m_IdGarante = value; } }
        public string IdDocSalida { get { return m_IdDocSalida; } set { m_IdDocSalida = value; } }
        public string NroDocSalida { get { return m_NroDocSalida; } set { m_NroDocSalida = value; } }
        public Nullable<DateTime> FechaDocSalida { get { return m_FechaDocSalida; } set { m_FechaDocSalida = value; } }
        public Nullable<DateTime> FechaFin { get { return m_FechaFin; } set { m_FechaFin = value; } }
        public string EstadoActual { get { return m_EstadoActual; } set { m_EstadoActual = value; } }
        public string IdDocGarante { get { return m_IdDocGarante; } set { m_IdDocGarante = value; } }
        public string NroDocGarante { get { return m_NroDocGarante; } set { m_NroDocGarante = value; } }
        public string IdDocRepresentante { get { return m_IdDocRepresentante; } set { m_IdDocRepresentante = value; } }
        public string NroDocRepresentante { get { return m_NroDocRepresentante; } set { m_NroDocRepresentante = value; } }
        public string IdMovMigratorio { get { return m_IdMovMigratorio; } set { m_IdMovMigratorio = value; } }
        public bool Completo { get { return m_Completo; } set { m_Completo = value; } }
        public int IdEtapaActual { get { return m_IdEtapaActual; } set { m_IdEtapaActual = value; } }
        public Nullable<int> IdUltimaEtapa { get { return m_IdUltimaEtapa; } set { m_IdUltimaEtapa = value; } }
        public Nullable<int> IdUltimoEvento { get { return m_IdUltimoEvento; } set { m_IdUltimoEvento = value; } }
        public Nullable<int> IdUltTipoEvento { get { return m_IdUltTipoEvento; } set { m_IdUltTipoEvento = value; } }
        public List<ImagenExtranjero> Imagenes { get { return m_Imagenes; } set { m_Imagenes = value; } }
        public List<ImagenTripulante> ImagenesTri { get { return m_ImagenesTri; } set { m_ImagenesTri = value; } }
        public byte[] archivoData { get { return m_archivoData; } set { m_archivoData = value; } }
        public string OperadorExo { get { return m_operadorExo; } set { m_operadorExo = value; } }
        public string NumeroExo { get { return m_numeroExo; } set { m_numeroExo = value; } }
        public Nullable<System.DateTime> FechaExo { get { return m_FechaExo; } set { m_FechaExo = value; } }
        /// <summary>
        /// From here several properties have names unlike their fields: NombreNacionalidad stores
        /// m_nacionalidad, NumeroDocumento stores m_numeroDocumentoIdentidad, and
        /// DescripcionDocumento stores m_descDocumentoIdentidad.
        /// </summary>
        public string NombreNacionalidad { get { return m_nacionalidad; } set { m_nacionalidad = value; } }
        public string IdDocumentoIdentidad { get { return m_idDocumentoIdentidad; } set { m_idDocumentoIdentidad = value; } }
        public string NumeroDocumento { get { return m_numeroDocumentoIdentidad; } set { m_numeroDocumentoIdentidad = value; } }
        public string DescripcionDocumento { get { return m_descDocumentoIdentidad; } set { m_descDocumentoIdentidad = value; } }
        public string DescripcionCalidadMigratoria { get { return m_descCalidadMigratoria; } set { m_descCalidadMigratoria = value; } }
        public string CalidadAnterior { get { return m_calidadAnterior; } set { m_calidadAnterior = value; } }
        public string NombresCompletos { get { return m_nombresCompletos; } set { m_nombresCompletos = value; } }
        /// <summary>
        /// Reads "" after the parameterless constructor and null after the long one until it is
        /// assigned.
        /// </summary>
        public string sCalidad { get { return m_calidad; } set { m_calidad = value; } }
        public ProrrogaHumanitaria oProrroga { get { return m_Prorroga; } set { m_Prorroga = value; } }
        public string sCodCitaWeb { get { return m_sCodCitaWeb; } set { m_sCodCitaWeb = value; } }
        public string sPriApeBeneficiario { get { return m_sPriApeBeneficiario; } set { m_sPriApeBeneficiario = value; } }
        public string sSegApeBeneficiario { get { return m_sSegApeBeneficiario; } set { m_sSegApeBeneficiario = value; } }
        public string sNomBeneficiario { get { return m_sNomBeneficiario; } set { m_sNomBeneficiario = value; } }
        public string sIdDocIdentidad { get { return m_sIdDocIdentidad; } set { m_sIdDocIdentidad = value; } }
        public string sNumDocIdentidad { get { return m_sNumDocIdentidad; } set { m_sNumDocIdentidad = value; } }
        public string sPaisNacBeneficiario { get { return m_sPaisNacBeneficiario; } set { m_sPaisNacBeneficiario = value; } }
        /// <summary>
        /// Both Regxt dates are nullable and null until set, and neither constructor touches them.
        /// </summary>
        public Nullable<DateTime> dFechaTramiteRegxt { get { return m_dFechaTramiteRegxt; } set { m_dFechaTramiteRegxt = value; } }
        public Nullable<DateTime> dFechaSolicitudRegxt { get { return m_dFechaSolicitudRegxt; } set { m_dFechaSolicitudRegxt = value; } }

        /// <summary>
        /// Nothing links sDescEtapa to IdEtapaActual, so changing one does not update the other.
        /// The two user ids also default to 0.
        /// </summary>
        public string sDescEtapa { get { return m_sDescEtapa; } set { m_sDescEtapa = value; } }
        public int nIdUsrInicia { get { return m_nIdUsrInicia; } set { m_nIdUsrInicia = value; } }
        public int nIdUsrFinaliza { get { return m_nIdUsrFinaliza; } set { m_nIdUsrFinaliza = value; } }

        /// <summary>
        /// Three independent alert strings that are null until set, and no constructor fills them.
        /// </summary>
        public string sAlertaNac { get { return m_sAlertaNac; } set { m_sAlertaNac = value; } }
        public string sAlertaInter { get { return m_sAlertaInter; } set { m_sAlertaInter = value; } }
        public string sAlertaDnv { get { return m_sAlertaDnv; } set { m_sAlertaDnv = value; } }


        #endregion
    }
}
