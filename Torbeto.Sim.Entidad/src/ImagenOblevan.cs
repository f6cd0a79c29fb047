/*
 * Serializable holder for an option number, a procedure number, a person Guid, photo and signature
 * bytes, three flags and a birth date. It has only the implicit parameterless constructor, so
 * every value is filled through its setters.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ImagenOblevan
    {
        /// <summary>
        /// Defaults to 0 until opcion is set; nothing here limits its range.
        /// </summary>
        int m_opcion = 0;
        string m_sNumeroTramite = null;
        /// <summary>
        /// The byte arrays are held by reference, so the getters hand back the stored array and
        /// writes into it change this object's data.
        /// </summary>
        Byte[] m_xImagenFoto = null;
        private Guid m_UidPersona;
        Byte[] m_xFirma = null;
        bool m_UsaImagenOblevan = false;
        /// <summary>
        /// Stored on its own; nothing here derives MenorEdad from fecNacimiento or keeps the two in
        /// step.
        /// </summary>
        bool m_MenorEdad = false;
        bool m_estaenContingencia = false;
        /// <summary>
        /// Stays DateTime.MinValue until fecNacimiento is assigned.
        /// </summary>
        DateTime m_fecNacimiento;

        public int opcion
        {
            get { return m_opcion; }
            set { m_opcion = value; }
        }
        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }
        public Guid UidPersona
        {
            get { return m_UidPersona; }
            set { m_UidPersona = value; }
        }
        public Byte [] xImagenFoto
        {
            get { return m_xImagenFoto; }
            set { m_xImagenFoto = value; }
        }
        public Byte[] xFirma
        {
            get { return m_xFirma; }
            set { m_xFirma = value; }
        }
        public bool UsaImagenOblevan
        {
            get { return m_UsaImagenOblevan; }
            set { m_UsaImagenOblevan = value; }
        }
        public bool estaenContingencia
        {
            get { return m_estaenContingencia; }
            set { m_estaenContingencia = value; }
        }
        public bool MenorEdad
        {
            get { return m_MenorEdad; }
            set { m_MenorEdad = value; }
        }
        public DateTime fecNacimiento
        {
            get { return m_fecNacimiento; }
            set { m_fecNacimiento = value; }
        }
    }
}
