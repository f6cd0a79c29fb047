/*
 * Pairs an integer image-type code with its description in one serializable object.
 */
using System;
 


namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class BioTipoImagen
    {
        private int m_CodigoTipoImagen;
        private string m_DescripcionTipoImagen;

        
        /// <summary>
        /// The only constructor needs both values, so every instance starts with a code and a
        /// description. The parameter names match the fields, which is why the assignments use the
        /// this. qualifier.
        /// </summary>
        public BioTipoImagen(int m_CodigoTipoImagen, string m_DescripcionTipoImagen)
        {
            this.m_CodigoTipoImagen = m_CodigoTipoImagen;
            this.m_DescripcionTipoImagen = m_DescripcionTipoImagen;
        }
 
        public int CodigoTipoImagen
        {
            get { return m_CodigoTipoImagen; }
            set { m_CodigoTipoImagen = value; }
        }
 

        public string DescripcionTipoImagen
        {
            get { return m_DescripcionTipoImagen; }
            set { m_DescripcionTipoImagen = value; }
        }
 
    }
}
