/*
 * Holds one type entry with a numeric id, a description, an equivalent text, a second id in
 * IdTipoTipo and a nullable Activo flag. Properties store and return their fields unchanged.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class Tipo
    {
        private int m_IdTipo;

        private string m_Descripcion;

        private string m_Equivalente;

        private int m_IdTipoTipo;

        /// <summary>
        /// The initializer runs before either constructor body, so every new Tipo reports Activo as
        /// false rather than null. Only an explicit assignment of null makes it null.
        /// </summary>
        private System.Nullable<bool> m_Activo = false;

        public Tipo()
        {
        }

        /// <summary>
        /// The four-argument constructor leaves Activo at the false set by its initializer.
        /// </summary>
        public Tipo(int m_IdTipo, string m_Descripcion, string m_Equivalente, int m_IdTipoTipo)
        {
            this.m_IdTipo = m_IdTipo;
            this.m_Descripcion = m_Descripcion;
            this.m_Equivalente = m_Equivalente;
            this.m_IdTipoTipo = m_IdTipoTipo;
        }

        public int IdTipo
        {
            get
            {
                return this.m_IdTipo;
            }
            set
            {
                this.m_IdTipo = value;
            }
        }

        public string Descripcion
        {
            get
            {
                return this.m_Descripcion;
            }
            set
            {
                this.m_Descripcion = value;
            }
        }

        public string Equivalente
        {
            get
            {
                return this.m_Equivalente;
            }
            set
            {
                this.m_Equivalente = value;
            }
        }

        public System.Nullable<bool> Activo
        {
            get
            {
                return this.m_Activo;
            }
            set
            {
                this.m_Activo = value;
            }
        }

        public int IdTipoTipo
        {
            get
            {
                return this.m_IdTipoTipo;
            }
            set
            {
                this.m_IdTipoTipo = value;
            }
        }
    }

}
