/*
 * Serializable record for one EtapaTramiteNac entry, holding identifiers, start and end
 * timestamps, state text and optional Guid and integer links, plus a second group of name and
 * login strings. Callers either use the parameterless constructor and set properties, or use the
 * eleven-argument constructor, which fills only part of the state. Every property is a plain
 * pass-through with no validation or cross-field rules.
 */
using System;
namespace Torbeto.Sim.Entidad
{   
    [Serializable]
    public class EtapaTramiteNac
    {
        /// <summary>
        /// Integer key that no constructor assigns, so it stays 0 until the property setter runs.
        /// </summary>
        private Int32 m_IdEtapaTramite;
        private String m_NumeroTramite;
        private Int32 m_IdEtapa;
        private String m_IdDependencia;
        /// <summary>
        /// Non-nullable, so an unset start reads as DateTime.MinValue rather than null, unlike
        /// m_FechaHoraFin below, where null means no value.
        /// </summary>
        private DateTime m_FechaHoraInicio;
        private DateTime? m_FechaHoraFin;
        private String m_Estado;
        /// <summary>
        /// Nullable Guid links where null means absent; the class never checks them against
        /// anything.
        /// </summary>
        private Guid?  m_IdGarante;
        private Guid?  m_IdRepresentante;
        /// <summary>
        /// Non-nullable int paired with the nullable m_IdUsrFinaliza; the constructor sets only the
        /// latter, leaving this one at 0.
        /// </summary>
        private Int32 m_IdUsrInicia;
        private Int32? m_IdUsrFinaliza;
        private Int32? m_IdEtapaAnterior;
        private String m_Observaciones;
        private Boolean m_Activo;

        /// <summary>
        /// Display strings kept alongside the ids; nothing here derives them from the id fields, so
        /// they start null and can disagree with the ids unless they are set explicitly.
        /// </summary>
        private String m_NombreEtapa;
        private String m_NombreDependencia;
        private String m_NombreRepresentante;
        private String m_NombreGarante;
        private String m_NombreUsrInicia;
        private String m_NombreUsrFinaliza;
        private String m_LoginUsrInicia;
        private String m_LoginUsrFinaliza;
        private String m_NombreEtapaAnterior;

        /// <summary>
        /// Leaves every field at its default: 0 for ints, null for strings and nullables, false for
        /// Activo and DateTime.MinValue for the start.
        /// </summary>
        public EtapaTramiteNac() { 
        }
        /// <summary>
        /// Assigns only the eleven passed values; IdEtapaTramite, FechaHoraInicio, IdUsrInicia and
        /// all the name and login strings keep their defaults. Parameter names match the fields, so
        /// the this. prefix is needed to reach them.
        /// </summary>
        public EtapaTramiteNac(String m_NumeroTramite, Int32 m_IdEtapa,
        String m_IdDependencia, DateTime? m_FechaHoraFin, String m_Estado, Guid?  m_IdGarante,
        Guid?  m_IdRepresentante, Int32? m_IdUsrFinaliza, Int32? m_IdEtapaAnterior, String m_Observaciones,
        Boolean m_Activo) 
        {
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_IdEtapa = m_IdEtapa;
            this.m_IdDependencia = m_IdDependencia;
            this.m_FechaHoraFin = m_FechaHoraFin;
            this.m_Estado = m_Estado;
            this.m_IdGarante = m_IdGarante;
            this.m_IdRepresentante = m_IdRepresentante;
            this.m_IdUsrFinaliza = m_IdUsrFinaliza;
            this.m_IdEtapaAnterior = m_IdEtapaAnterior;
            this.m_Observaciones = m_Observaciones;
            this.m_Activo = m_Activo;
        }

        public Int32 IdEtapaTramite{
            get {return m_IdEtapaTramite;}
            set {m_IdEtapaTramite = value;}
        }
        public String NumeroTramite{
            get {return m_NumeroTramite;}
            set {m_NumeroTramite = value;}
        }
        public Int32 IdEtapa{
            get {return m_IdEtapa;}
            set {m_IdEtapa = value;}
        }
        public String IdDependencia{
            get {return m_IdDependencia;}
            set {m_IdDependencia = value;}
        }
        public DateTime FechaHoraInicio{
            get {return m_FechaHoraInicio;}
            set {m_FechaHoraInicio = value;}
        }
        public DateTime? FechaHoraFin{
            get {return m_FechaHoraFin;}
            set {m_FechaHoraFin = value;}
        }
        public String Estado{
            get {return m_Estado;}
            set {m_Estado = value;}
        }
        public Guid?  IdGarante{
            get {return m_IdGarante;}
            set {m_IdGarante = value;}
        }
        public Guid?  IdRepresentante{
            get {return m_IdRepresentante;}
            set {m_IdRepresentante = value;}
        }
        public Int32 IdUsrInicia{
            get {return m_IdUsrInicia;}
            set {m_IdUsrInicia = value;}
        }
        public Int32? IdUsrFinaliza{
            get {return m_IdUsrFinaliza;}
            set {m_IdUsrFinaliza = value;}
        }
        public Int32? IdEtapaAnterior{
            get {return m_IdEtapaAnterior;}
            set {m_IdEtapaAnterior = value;}
        }
        public String Observaciones{
            get {return m_Observaciones;}
            set {m_Observaciones = value;}
        }
        public Boolean Activo{
            get {return m_Activo;}
            set {m_Activo = value;}
        }
        public String NombreEtapa{
            get {return m_NombreEtapa;}
            set {m_NombreEtapa = value;}
        }
        public String NombreDependencia{
            get {return m_NombreDependencia;}
            set {m_NombreDependencia = value;}
        }
        public String NombreRepresentante{
            get {return m_NombreRepresentante;}
            set {m_NombreRepresentante = value;}
        }
        public String NombreGarante{
            get {return m_NombreGarante;}
            set {m_NombreGarante = value;}
        }
        public String NombreUsrInicia{
            get {return m_NombreUsrInicia;}
            set {m_NombreUsrInicia = value;}
        }
        public String NombreUsrFinaliza{
            get {return m_NombreUsrFinaliza;}
            set {m_NombreUsrFinaliza = value;}
        }
        public String LoginUsrInicia{
            get {return m_LoginUsrInicia;}
            set {m_LoginUsrInicia = value;}
        }
        public String LoginUsrFinaliza{
            get {return m_LoginUsrFinaliza;}
            set {m_LoginUsrFinaliza = value;}
        }
        public String NombreEtapaAnterior{
            get {return m_NombreEtapaAnterior;}
            set {m_NombreEtapaAnterior = value;}
        }
      }
}
