/*
 * Serializable object pairing a text identifier with a description and an Activo flag, set either
 * one property at a time or all at once through the three-argument constructor.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Religion
    {
        private string m_IdReligion;
        private string m_Descripcion;
        private bool m_Activo;

        public Religion()
        { }

        /// <summary>
        /// The parameters share the field names, so the this. prefix is what makes each line assign
        /// the field. Without it each value would be assigned to itself and the fields would keep
        /// their defaults.
        /// </summary>
        public Religion(string m_IdReligion, string m_Descripcion, bool m_Activo)
        {
            this.m_IdReligion = m_IdReligion;
            this.m_Descripcion = m_Descripcion;
            this.m_Activo = m_Activo;
        }
 
        public string IdReligion
        {
            get { return m_IdReligion; }
            set { m_IdReligion = value; }
        }
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
}
