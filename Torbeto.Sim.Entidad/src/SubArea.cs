/*
 * Serializable record with two codes, a name and a description, all text and null until set. The
 * properties store and return them unchanged, and nothing here checks that CodigoArea matches any
 * existing record.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class SubArea
    {
        private string m_CodigoArea;
        private string m_CodigoSubArea;
        private string m_Nombre;
        private string m_Descripcion;

        public SubArea() 
        { }

        public string CodigoArea
        {
            get { return m_CodigoArea; }
            set { m_CodigoArea = value; }
        }
        public string CodigoSubArea
        {
            get { return m_CodigoSubArea; }
            set { m_CodigoSubArea = value; }
        }
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
    }
}
