/*
 * Carries one movement row as a flat bag of forty-one values: document and nationality codes,
 * dates, itinerary and vessel ids, control-document data, names and birth date, several
 * observation texts and two companion fields. It has only an empty constructor. Every property is
 * a direct get/set over one private field with no checks and no dependency on another field, so
 * values can be filled in any order. Property names follow their fields and mix styles: upper-case
 * column-like names such as MOVM_NUMDOC, lower-case prefixed names such as sPaterno, and Ofimig as
 * it stands.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializable means runtime serialization stores these private fields by name, so renaming
    /// any of them changes the stored layout.
    /// </summary>
    [System.Serializable]
    public class MovMigraTorbeto
    {
        #region Miembros Privados
        /// <summary>
        /// A plain bool exposed as sel; it reads false until set.
        /// </summary>
        private bool m_sel;
        private String m_tipoMov;
        private String m_idParteDiario;
        private String m_Ofimig;
        private String m_MOVM_NUMDOC;
        private String m_NACION_ID;
        private String m_PRODES_ID;
        /// <summary>
        /// An int that reads 0 until set. Its property sits after CALMIG_DESC rather than in field
        /// order, which has no effect on behaviour.
        /// </summary>
        private int m_MOVM_DIAPER;
        /// <summary>
        /// Non-nullable, so an unset MOVM_FECMOV reads DateTime.MinValue. FechaDigita is the only
        /// nullable date in the class and reads null instead.
        /// </summary>
        private DateTime m_MOVM_FECMOV;
        private String m_LinAerea_Desc;
        private String m_OPE_NOMBRE;
        private int m_idCalidad;
        private String m_CALMIG_DESC;
        private String m_idItinerario;
        private String m_numeronave;
        private DateTime? m_FechaDigita;
        private String m_Idmovmigratorio;
        /// <summary>
        /// A Guid value type, so an unset IdPersona equals Guid.Empty, not null. Comparing against
        /// Guid.Empty is the only way to detect that it was never assigned.
        /// </summary>
        private System.Guid m_IdPersona;
        private String m_tipodoc;
        private String m_MedioTransporte;
        private String m_TipDocControl;
        private String m_NroDocControl;
        private String m_codAnterior;

        /// <summary>
        /// The int ids in this group read 0 until set, while IdDependencia is a string id and reads
        /// null.
        /// </summary>
        private string m_IdDependencia;
        private int m_IdTransportista;
        private int m_IdOperadorDigita;
        private int m_IdMotivoViaje;
        private string m_DireccionDestino;
        private string m_Observaciones;
        private string m_ObservacionesSalidaAutorizada;
        /// <summary>
        /// Backs Iid, a value separate from Idmovmigratorio and IdPersona; nothing in this class
        /// relates them.
        /// </summary>
        private int m_iid;

        private string m_sPaterno;
        private string m_sMaterno;
        private string m_sNombre;
        /// <summary>
        /// Non-nullable like MOVM_FECMOV, so an unknown birth date can only be left as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime m_dFechaNacimiento;

        private string m_sOtrasObservacionesMotivosGeneral_EP;
        private string m_sMotivoImpedimentoEntradaPeruano;
        private string m_sObsImpedMotEntPer;
        private string m_sNroDocSalidaTramPerViaje;

        /// <summary>
        /// Identifiers containing ñ are valid C# names. Callers and the serialized form use them
        /// exactly as spelled.
        /// </summary>
        private string m_sAcompañante;
        private string m_sAcompañado;

        #endregion

        #region Constructores

        public MovMigraTorbeto() { }
        #endregion

        #region Propiedades Publicas
        /// <summary>
        /// The property name sel is lower case while its field is m_sel. Reflection or binding code
        /// that looks it up by name is case-sensitive by default and must use this exact spelling.
        /// </summary>
        public bool sel
        {
            set { m_sel = value; }
            get { return m_sel; }
        }
        public String TipoMov
        {
            set { m_tipoMov = value; }
            get { return m_tipoMov; }
        }
        public String IdParteDiario
        {
            set { m_idParteDiario = value; }
            get { return m_idParteDiario; }

        }
        public String Ofimig
        {
            set { m_Ofimig = value; }
            get { return m_Ofimig; }
        }
        public String MOVM_NUMDOC
        {
            set { m_MOVM_NUMDOC = value; }
            get { return m_MOVM_NUMDOC; }
        }
        public String NACION_ID
        {
            set { m_NACION_ID = value; }
            get { return m_NACION_ID; }
        }
        public String PRODES_ID
        {
            set { m_PRODES_ID = value; }
            get { return m_PRODES_ID; }
        }
        public DateTime MOVM_FECMOV
        {
            set { m_MOVM_FECMOV = value; }
            get { return m_MOVM_FECMOV; }
        }
        public String LinAerea_Desc
        {
            set { m_LinAerea_Desc = value; }
            get { return m_LinAerea_Desc; }
        }
        public String OPE_NOMBRE
        {
            set { m_OPE_NOMBRE = value; }
            get { return m_OPE_NOMBRE; }
        }
        public int IdCalidad
        {
            set { m_idCalidad = value; }
            get { return m_idCalidad; }
        }
        public String CALMIG_DESC
        {
            set { m_CALMIG_DESC = value; }
            get { return m_CALMIG_DESC; }
        }

        public int MOVM_DIAPER
        {
            set { m_MOVM_DIAPER = value; }
            get { return m_MOVM_DIAPER; }
        }

        public String IdItinerario
        {
            set { m_idItinerario = value; }
            get { return m_idItinerario; }
        }
        public String Numeronave
        {
            set { m_numeronave = value; }
            get { return m_numeronave; }
        }
        /// <summary>
        /// Nullable, so HasValue is false until a date is assigned, unlike MOVM_FECMOV.
        /// </summary>
        public DateTime? FechaDigita
        {
            set { m_FechaDigita = value; }
            get { return m_FechaDigita; }
        }
        public String Idmovmigratorio
        {
            set { m_Idmovmigratorio = value; }
            get { return m_Idmovmigratorio; }
        }
        public System.Guid IdPersona
        {
            set { m_IdPersona = value; }
            get { return m_IdPersona; }
        }
        public String Tipodoc
        {
            set { m_tipodoc = value; }
            get { return m_tipodoc; }
        }
        public String MedioTransporte
        {
            set { m_MedioTransporte = value; }
            get { return m_MedioTransporte; }
        }
        public String TipDocControl
        {
            set { m_TipDocControl = value; }
            get { return m_TipDocControl; }
        }
        public String NroDocControl
        {
            set { m_NroDocControl = value; }
            get { return m_NroDocControl; }
        }
        public String CodAnterior
        {
            set { m_codAnterior = value; }
            get { return m_codAnterior; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public int IdTransportista
        {
            get { return m_IdTransportista; }
            set { m_IdTransportista = value; }
        }

        public int IdOperadorDigita
        {
            get { return m_IdOperadorDigita; }
            set { m_IdOperadorDigita = value; }
        }

        public int IdMotivoViaje
        {
            get { return m_IdMotivoViaje; }
            set { m_IdMotivoViaje = value; }
        }

        public string DireccionDestino
        {
            get { return m_DireccionDestino; }
            set { m_DireccionDestino = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public int Iid
        {
            get { return m_iid; }
            set { m_iid = value; }
        }

        public string ObservacionesSalidaAutorizada
        {
            get { return m_ObservacionesSalidaAutorizada; }
            set { m_ObservacionesSalidaAutorizada = value; }
        }
        
        public string sPaterno
        {
            get { return m_sPaterno; }
            set { m_sPaterno = value; }
        }

        public string sMaterno
        {
            get { return m_sMaterno; }
            set { m_sMaterno = value; }
        }

        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        public DateTime dFechaNacimiento
        {
            get { return m_dFechaNacimiento; }
            set { m_dFechaNacimiento = value; }
        }

        /// <summary>
        /// The four properties from here hold free text and apply no length or content limit.
        /// </summary>
        public string sOtrasObservacionesMotivosGeneral_EP
        {
            get { return m_sOtrasObservacionesMotivosGeneral_EP; }
            set { m_sOtrasObservacionesMotivosGeneral_EP = value; }
        }
        
        public string sMotivoImpedimentoEntradaPeruano
        {
            get { return m_sMotivoImpedimentoEntradaPeruano; }
            set { m_sMotivoImpedimentoEntradaPeruano = value; }
        }

        public string sObsImpedMotEntPer
        {
            get { return m_sObsImpedMotEntPer; }
            set { m_sObsImpedMotEntPer = value; }
        }

        public string sNroDocSalidaTramPerViaje
        {
            get { return m_sNroDocSalidaTramPerViaje; }
            set { m_sNroDocSalidaTramPerViaje = value; }
        }

        /// <summary>
        /// sAcompañante and sAcompañado are independent strings; setting one does not touch the
        /// other.
        /// </summary>
        public string sAcompañante
        {
            get { return m_sAcompañante; }
            set { m_sAcompañante = value; }
        }

        public string sAcompañado
        {
            get { return m_sAcompañado; }
            set { m_sAcompañado = value; }
        }
        #endregion
    }
}
