/*
 * Carries one appointment registration as a flat set of private fields, each read and written by
 * exactly one property that does nothing but return or store it. No member checks, converts or
 * links values, so relations such as the cancellation flag and its date, or an id and its
 * description, are kept only by the code that fills the object.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serialization captures the private fields rather than the properties, so renaming or
    /// retyping a field changes the shape that the runtime's formatters write and read back, and
    /// data serialized earlier stops matching.
    /// </summary>
    [Serializable]
    public class CitaRegistroRegExt
    {
        private int _nIdCita;
        private string _sIdDependencia;
        private string _sIdDocBeneficiario;
        private string _sNumDocBeneficiario;
        private string _sPriApeBeneficiario;
        private string _sSegApeBeneficiario;
        private string _sNomBeneficiario;
        /// <summary>
        /// Non-nullable, so a record whose beneficiary birth date was never assigned holds
        /// DateTime.MinValue, which is indistinguishable from a value deliberately set to it.
        /// </summary>
        private DateTime _dFecNacBeneficiario;
        private string _sPaisNacBeneficiario;
        private string _sPaisNacApoderado;
        private string _sIdDocApoderado;
        private string _sNumDocApoderado;
        private string _sNomApoderado;
        private string _sPriApeApoderado;
        private string _sSegApeApoderado;
        /// <summary>
        /// Nullable, unlike the beneficiary birth date above, so an unassigned value stays null and
        /// can be tested with HasValue.
        /// </summary>
        private DateTime? _sFecNacApoderado;
        private string _sCorreo;
        private string _sTelefono;
        /// <summary>
        /// Not tied to bAnulado: setting either one leaves the other unchanged, so both must be set
        /// together; an unassigned date reads as DateTime.MinValue.
        /// </summary>
        private DateTime _dFechaAnulacion;
        private Boolean _bAnulado;
        private string _sMensaje;
        /// <summary>
        /// Integer ids default to 0 until set, so an id of 0 here cannot be told apart from one
        /// never filled in.
        /// </summary>
        private int _nIdProgramacionCitaDetalle;
        private Guid _uIdPersona;
        private string _sNumeroTramite;
        private string _sCodCitaWeb;
        private int _nIdGrupoCita;
        /// <summary>
        /// Defaults to false, so records built without setting it read as not flagged.
        /// </summary>
        private Boolean _bDiscapacitado;
        private string _sTipoGrupo;
        private string _sDependencia;
        private string _sDesHorario;
        /// <summary>
        /// Non-nullable like the other plain DateTime fields, so it reads DateTime.MinValue until
        /// set.
        /// </summary>
        private DateTime _dFechaCita;
        
     
        /// <summary>
        /// Int32 and int, and String and string, are the same types, so the mixed spellings across
        /// these properties make no difference to callers or to serialization.
        /// </summary>
        public Int32 nIdCita
        {
            get { return this._nIdCita; }
            set { this._nIdCita = value; }
        }
        public String sIdDependencia
        {
            get { return this._sIdDependencia; }
            set { this._sIdDependencia = value; }
        }
        public String sIdDocBeneficiario
        {
            get { return this._sIdDocBeneficiario; }
            set { this._sIdDocBeneficiario = value; }
        }
        public String sNumDocBeneficiario
        {
            get { return this._sNumDocBeneficiario; }
            set { this._sNumDocBeneficiario = value; }
        }
        public String sPriApeBeneficiario
        {
            get { return this._sPriApeBeneficiario; }
            set { this._sPriApeBeneficiario = value; }
        }
        public String sSegApeBeneficiario
        {
            get { return this._sSegApeBeneficiario; }
            set { this._sSegApeBeneficiario = value; }
        }
        public String sNomBeneficiario
        {
            get { return this._sNomBeneficiario; }
            set { this._sNomBeneficiario = value; }
        }
        public DateTime dFecNacBeneficiario
        {
            get { return this._dFecNacBeneficiario; }
            set { this._dFecNacBeneficiario = value; }
        }
        public String sPaisNacBeneficiario
        {
            get { return this._sPaisNacBeneficiario; }
            set { this._sPaisNacBeneficiario = value; }
        }
        public String sPaisNacApoderado
        {
            get { return this._sPaisNacApoderado; }
            set { this._sPaisNacApoderado = value; }
        }
        public String sIdDocApoderado
        {
            get { return this._sIdDocApoderado; }
            set { this._sIdDocApoderado = value; }
        }
        public String sNumDocApoderado
        {
            get { return this._sNumDocApoderado; }
            set { this._sNumDocApoderado = value; }
        }
        public String sNomApoderado
        {
            get { return this._sNomApoderado; }
            set { this._sNomApoderado = value; }
        }
        public String sPriApeApoderado
        {
            get { return this._sPriApeApoderado; }
            set { this._sPriApeApoderado = value; }
        }
        public String sSegApeApoderado
        {
            get { return this._sSegApeApoderado; }
            set { this._sSegApeApoderado = value; }
        }
        /// <summary>
        /// Exposes the nullable field directly, so callers assign null to clear the value and must
        /// check HasValue before reading Value.
        /// </summary>
        public DateTime? sFecNacApoderado
        {
            get { return this._sFecNacApoderado; }
            set { this._sFecNacApoderado = value; }
        }
        public String sCorreo
        {
            get { return this._sCorreo; }
            set { this._sCorreo = value; }
        }
        public String sTelefono
        {
            get { return this._sTelefono; }
            set { this._sTelefono = value; }
        }
        public DateTime dFechaAnulacion
        {
            get { return this._dFechaAnulacion; }
            set { this._dFechaAnulacion = value; }
        }
        public Boolean bAnulado
        {
            get { return this._bAnulado; }
            set { this._bAnulado = value; }
        }
        public String sMensaje
        {
            get { return this._sMensaje; }
            set { this._sMensaje = value; }
        }
        public Int32 nIdProgramacionCitaDetalle
        {
            get { return this._nIdProgramacionCitaDetalle; }
            set { this._nIdProgramacionCitaDetalle = value; }
        }
        public Guid uIdPersona
        {
            get { return this._uIdPersona; }
            set { this._uIdPersona = value; }
        }
        public String sNumeroTramite
        {
            get { return this._sNumeroTramite; }
            set { this._sNumeroTramite = value; }
        }
        public String sCodCitaWeb
       {
           get { return this._sCodCitaWeb; }
           set { this._sCodCitaWeb = value; }
       }
        /// <summary>
        /// The setter stores any int, including 0 or negatives, without checking it against
        /// anything.
        /// </summary>
        public int nIdGrupoCita
       {
           get { return _nIdGrupoCita; }
           set { _nIdGrupoCita = value; }
       }
        public Boolean bDiscapacitado
        {
           get { return _bDiscapacitado; }
           set { _bDiscapacitado = value; }
       }       
        public String sTipoGrupo
        {
            get { return this._sTipoGrupo; }
            set { this._sTipoGrupo = value; }
        }
        public String sDependencia
        {
            get { return this._sDependencia; }
            set { this._sDependencia = value; }
        }
        public String sDesHorario
        {
            get { return this._sDesHorario; }
            set { this._sDesHorario = value; }
        }
        public DateTime dFechaCita
        {
            get { return this._dFechaCita; }
            set { this._dFechaCita = value; }
        }
    }
}
