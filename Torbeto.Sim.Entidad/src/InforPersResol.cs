/*
 * Holds nIdInforPersResol and sNumeroTramite with many optional values: ids paired with name
 * texts, document and contact strings, the dFechaPresent date, and session and audit fields, all
 * in one serializable object. Ids and the date that can be absent use Nullable types, so null
 * marks no value and HasValue tells it apart from 0 or Guid.Empty, while nIdSesion, dFechaHoraAud
 * and bActivo read 0, DateTime.MinValue and false when unset. Every property plainly reads or
 * writes its field, and no member checks or links paired values.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Entidad para la obtención de la mesa de partes
    /// </summary>
    [Serializable]
    public class InforPersResol
    {
        #region Variables Privadas

        /// <summary>
        /// Plain Int32, so a new instance reads 0 here and nothing distinguishes that from a real
        /// id of 0.
        /// </summary>
        private Int32                       m_nIdInforPersResol;
        private String                      m_sNumeroTramite;
        private String                      m_sCargoBenef;
        private String                      m_sColegiatura;
        /// <summary>
        /// Unlike the Nullable ids below, this one is a String; its paired text in _sRentaPerProv
        /// is set on its own and nothing keeps the two in step.
        /// </summary>
        private String                      m_sIdRentaPerProv;
        private String                      m_sRentaPerProv;
        private String                      m_sVincFamcGaran;
        private String                      m_sTiempPerman;
        /// <summary>
        /// Null means no value and HasValue separates that from a real id such as 0; the paired
        /// _sEmpreExtr text is set independently, and the same holds for the two _nIdCongAso
        /// fields.
        /// </summary>
        private Nullable<Int32>             m_nIdEmpreExtr;       
        private String                      m_sEmpreExtr;
        private Nullable<Int32>             m_nIdCongAsoExt;     
        private String                      m_sCongAsoExt;
        private Nullable<Int32>             m_nIdCongAsoNac;     
        private String                      m_sCongAsoNac;
        /// <summary>
        /// A Nullable&lt;Guid&gt;, so null differs from Guid.Empty, and reading .Value while it is
        /// null throws InvalidOperationException; _nIdNombApellApod works the same way.
        /// </summary>
        private Nullable<Guid>              m_nIdRepLegEmp;          
        private String                      m_sRepLegEmp;   
        private String                      m_sDNIRep;
        private String                      m_sPlazContrTrab;
        /// <summary>
        /// Kept as text, so no numeric range or format is checked; "50" and "50%" are both stored
        /// exactly as given.
        /// </summary>
        private String                      m_sPorcenAccio;
        private String                      m_sTipActiLugServ;
        /// <summary>
        /// A String, not a DateTime, so no date parsing or validation happens and the text comes
        /// back exactly as set, unlike _dFechaPresent below.
        /// </summary>
        private String                      m_sFechPlazVigCont;
        private Nullable<Guid>              m_nIdNombApellApod;  //Pariente Legal
        private String                      m_sNombApellApod;  //Pariente Legal
        private String                      m_sEmailApod;
        private String                      m_sDNIApod;
        private String                      m_sLugPresent;
        /// <summary>
        /// Null until assigned; GetValueOrDefault() then returns DateTime.MinValue, while .Value
        /// throws.
        /// </summary>
        private Nullable<DateTime>          m_dFechaPresent;
        private String                      m_sNombSindic;
        private String                      m_sRucEmpCont;
        private String                      m_sDirecEmpCont;
        private String                      m_sMedVidLic;
        /// <summary>
        /// These three are non-nullable, so a new instance reads 0, DateTime.MinValue and false
        /// instead of null, and an unset audit date cannot be told apart from MinValue.
        /// </summary>
        private Int32                       m_nIdSesion;
        private DateTime                    m_dFechaHoraAud;
        private Boolean                     m_bActivo;
        #endregion
        #region Constructores

        /// <summary>
        /// Assigns nothing, so every field starts at its C# default. With [Serializable] the
        /// runtime serializes the private fields rather than these properties, so renaming a field
        /// changes the serialized form even when the property keeps its name.
        /// </summary>
        public InforPersResol()
        {
        }

        #endregion

        #region Propiedades

        public Int32 nIdInforPersResol
        {
            get { return m_nIdInforPersResol; }
            set { m_nIdInforPersResol = value; }
        }
        
        public String sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        public String sCargoBenef
        {
            get { return m_sCargoBenef; }
            set { m_sCargoBenef = value; }
        }

        public String sColegiatura
        {
            get { return m_sColegiatura; }
            set { m_sColegiatura = value; }
        }

        public String sIdRentaPerProv
        {
            get { return m_sIdRentaPerProv; }
            set { m_sIdRentaPerProv = value; }
        }

        public String sRentaPerProv
        {
            get { return m_sRentaPerProv; }
            set { m_sRentaPerProv = value; }
        }

        public String sVincFamcGaran
        {
            get { return m_sVincFamcGaran; }
            set { m_sVincFamcGaran = value; }
        }

        public String sTiempPerman
        {
            get { return m_sTiempPerman; }
            set { m_sTiempPerman = value; }
        }


        public Nullable<Int32> nIdEmpreExtr
        {
            get { return m_nIdEmpreExtr; }
            set { m_nIdEmpreExtr = value; }
        }

        public String sEmpreExtr
        {
            get { return m_sEmpreExtr; }
            set { m_sEmpreExtr = value; }
        }


        public Nullable<Int32> nIdCongAsoExt
        {
            get { return m_nIdCongAsoExt; }
            set { m_nIdCongAsoExt = value; }
        }

        public String sCongAsoExt
        {
            get { return m_sCongAsoExt; }
            set { m_sCongAsoExt = value; }
        }

        public Nullable<Int32> nIdCongAsoNac
        {
            get { return m_nIdCongAsoNac ; }
            set { m_nIdCongAsoNac = value; }
        }

        public String sCongAsoNac    
        {
            get { return m_sCongAsoNac; }
            set { m_sCongAsoNac = value; }
        }

        
        public Nullable<Guid> nIdRepLegEmp
        {
            get { return m_nIdRepLegEmp; }
            set { m_nIdRepLegEmp = value; }
        }

        public String sRepLegEmp
        {
            get { return m_sRepLegEmp; }
            set { m_sRepLegEmp = value; }
        }   

        public String sDNIRep
        {
            get { return m_sDNIRep; }
            set { m_sDNIRep = value; }
        }

        public String sPlazContrTrab
        {
            get { return m_sPlazContrTrab; }
            set { m_sPlazContrTrab = value; }
        }

        public String sPorcenAccio
        {
            get { return m_sPorcenAccio; }
            set { m_sPorcenAccio = value; }
        }

        public String sTipActiLugServ
        {
            get { return m_sTipActiLugServ; }
            set { m_sTipActiLugServ = value; }
        }

        public String sFechPlazVigCont
        {
            get { return m_sFechPlazVigCont; }
            set { m_sFechPlazVigCont = value; }
        }

        public Nullable<Guid> nIdNombApellApod
        {
            get { return m_nIdNombApellApod; }
            set { m_nIdNombApellApod = value; }
        }

        public String sNombApellApod
        {
            get { return m_sNombApellApod; }
            set { m_sNombApellApod = value; }
        }

        public String sEmailApod
        {
            get { return m_sEmailApod; }
            set { m_sEmailApod = value; }
        }

        public String sDNIApod
        {
            get { return m_sDNIApod; }
            set { m_sDNIApod = value; }
        }

        public String sLugPresent
        {
            get { return m_sLugPresent; }
            set { m_sLugPresent = value; }
        }

        public Nullable<DateTime> dFechaPresent
        {
            get { return m_dFechaPresent; }
            set { m_dFechaPresent = value; }
        }

        public String sNombSindic
        {
            get { return m_sNombSindic; }
            set { m_sNombSindic = value; }
        }

        public String sRucEmpCont
        {
            get { return m_sRucEmpCont; }
            set { m_sRucEmpCont = value; }
        }

        public String sDirecEmpCont
        {
            get { return m_sDirecEmpCont; }
            set { m_sDirecEmpCont = value; }
        }

        public Int32 nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }

        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        public Boolean bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        public String sMedVidLic
        {
            get { return m_sMedVidLic; }
            set { m_sMedVidLic = value; }
        }
        #endregion
    }
}
