/*
 * Links a person, identified by a Guid, to a family member and a relationship type, both
 * identified by int. A new instance holds Guid.Empty and two zeros until assigned.
 */
using System;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class FamiliarExt
    {
        #region propiedades
        private Guid m_IdPersona;
        private int m_IdFamiliar;
        private int m_IdParentesco;
        #endregion

        #region constructor
        public FamiliarExt()
        {

        }

        /// <summary>
        /// Parameters shadow the fields, so the this. prefix is what stores the values.
        /// </summary>
        public FamiliarExt(Guid m_IdPersona, int m_IdFamiliar, int m_IdParentesco)
        {
            this.m_IdPersona = m_IdPersona;
            this.m_IdFamiliar = m_IdFamiliar;
            this.m_IdParentesco = m_IdParentesco;
        }
        #endregion

        #region property
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }
        public int IdFamiliar
        {
            get { return m_IdFamiliar; }
            set { m_IdFamiliar = value; }
        }
        public int IdParentesco
        {
            get { return m_IdParentesco; }
            set { m_IdParentesco = value; }
        }
        #endregion


    }
}
