/*
 * Serializable record that ties a person Guid to an sIdMovMigratorio string, together with a type,
 * an active flag, a session id and an audit time. All accessors pass values through unchanged, and
 * the constructor sets starting values for every field.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PersonaSuspensionExceso
    {
        private string m_sTipo;
        private int m_nIdPersonaExceso;
        private Guid m_uIdPersona;
        private string m_sIdMovMigratorio;
        private bool m_bActivo;
        private int m_nIdSesion;
        private DateTime m_dFechaHoraAud;
        public string sTipo {
            get { return this.m_sTipo; }
            set { this.m_sTipo = value; }
        }
        public int nIdPersonaExceso
        {
            get { return this.m_nIdPersonaExceso;  }
            set { this.m_nIdPersonaExceso = value; }
        }
        public Guid uIdPersona
        {
            get { return this.m_uIdPersona; }
            set { this.m_uIdPersona = value; }
        }
        public string sIdMovMigratorio
        {
            get { return this.m_sIdMovMigratorio; }
            set { this.m_sIdMovMigratorio = value; }
        }
        public bool bActivo
        {
            get { return this.m_bActivo; }
            set { this.m_bActivo = value; }
        }
        public int nIdSesion
        {
            get { return this.m_nIdSesion; }
            set { this.m_nIdSesion = value; }
        }
        public DateTime dFechaHoraAud
        {
            get { return this.m_dFechaHoraAud; }
            set { this.m_dFechaHoraAud = value; }
        }

        public PersonaSuspensionExceso()
        {
            this.m_sTipo = "";
            this.m_nIdPersonaExceso = 0;
            // new Guid() equals Guid.Empty, the same value the field would hold anyway. A new
            // record therefore refers to no person until uIdPersona is set.
            this.m_uIdPersona = new Guid();
            this.m_sIdMovMigratorio = "";
            this.m_bActivo = false;
            this.m_nIdSesion = 0;
            // The audit time is the local time at construction, and it changes only if
            // dFechaHoraAud is assigned.
            this.m_dFechaHoraAud = DateTime.Now;
        }
    }
}
