/*
 * Describes a procedure type: its id, description, acronym, a one-letter category code, duration,
 * flags and a list of payment template entries. Setting Tipo is the only place with logic, because
 * the setter also fills the read-only TipoDescripcion from the code. The two therefore stay
 * consistent only while Tipo is changed through its property.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public partial class TipoTramite
    {
        private int m_IdTipoTramite;
        private string m_Descripcion;
        private string m_Sigla;
        private string m_Tipo;        
        private int m_Duracion;
        /// <summary>
        /// These explicit false values match the bool default, so both constructors start with all
        /// three flags off.
        /// </summary>
        private bool m_MesaPartes = false;
        private bool m_Colectivo = false;
        private bool m_Activo = false;
        private string m_TipoDescripcion;
        /// <summary>
        /// Created up front so callers can add entries to a new object straight away; the setter
        /// can still replace it, including with null.
        /// </summary>
        private List<PagoTramitePlantilla> m_PlantillaPagoTramite = new List<PagoTramitePlantilla>();

        public TipoTramite() { }

        /// <summary>
        /// Neither this constructor nor the one below sets Tipo, so TipoDescripcion stays null here
        /// rather than "&lt;Desconocido&gt;".
        /// </summary>
        public TipoTramite(int m_IdTipoTramite, string m_Descripcion)
        {
            this.m_IdTipoTramite = m_IdTipoTramite;
            this.m_Descripcion = m_Descripcion;
        }

        public TipoTramite(int m_IdTipoTramite, string m_Descripcion,string m_Sigla)
        {
            this.m_IdTipoTramite = m_IdTipoTramite;
            this.m_Descripcion = m_Descripcion;
            this.m_Sigla = m_Sigla;
        }

        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public string Sigla
        {
            get { return m_Sigla; }
            set { m_Sigla = value; }
        }

        public string Tipo
        {
            get { return m_Tipo; }
            // The field is assigned before the switch because the switch reads m_Tipo, not value.
            set { m_Tipo = value;

            // Matching is exact and case-sensitive: "P" gives "Pasaportes", while "p", "PP" or
            // null all fall to the default and give "<Desconocido>".
            switch (m_Tipo)
            {
                case "N": m_TipoDescripcion = "Ninguno"; break;
                case "P": m_TipoDescripcion = "Pasaportes"; break;
                case "M": m_TipoDescripcion = "Control Migratorio"; break;
                case "T": m_TipoDescripcion = "Naturalización"; break;
                case "I": m_TipoDescripcion = "Inmigración"; break;
                case "U": m_TipoDescripcion = "Unica"; break;
                default: m_TipoDescripcion = "<Desconocido>"; break;
            }
            }
        }

        public int Duracion
        {
            get { return m_Duracion; }
            set { m_Duracion = value; }
        }

        public bool MesaPartes
        {
            get { return m_MesaPartes; }
            set { m_MesaPartes = value; }
        }

        public bool Colectivo
        {
            get { return m_Colectivo; }
            set { m_Colectivo = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public List<PagoTramitePlantilla> PlantillaPagoTramite
        {
            get { return m_PlantillaPagoTramite; }
            set { m_PlantillaPagoTramite = value; }
        }

        /// <summary>
        /// There is no setter, so this value changes only when Tipo is set.
        /// </summary>
        public string TipoDescripcion
        {
            get { return m_TipoDescripcion; }
        }
    }
}
