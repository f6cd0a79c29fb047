/*
 * Serializable entry with an area code, a description, an AreaSuperior string and an active flag.
 * No links between entries are built or checked here.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Organigrama
    {
        public Organigrama() { }

        string m_CodigoArea;
        public string CodigoArea
        {
            get { return m_CodigoArea; }
            set { m_CodigoArea = value; }
        }
        string m_Descripcion;
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
        string m_AreaSuperior;
        public string AreaSuperior
        {
            get { return m_AreaSuperior; }
            set { m_AreaSuperior = value; }
        }
        /// <summary>
        /// Initialised to true, so a new entry counts as active unless the caller clears it; this
        /// differs from the other Activo flags in these entities, which start false.
        /// </summary>
        bool m_Activo = true;
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
}
