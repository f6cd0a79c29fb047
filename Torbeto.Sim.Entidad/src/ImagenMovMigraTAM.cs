/*
 * Bundles a person's identity data (Guid id, surnames, name, nationality, birth date, document
 * type and number) with a control date and a type code, plus an image as raw bytes. Nothing is
 * validated; unset dates read DateTime.MinValue and unset strings read null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializable() with empty parentheses is the same attribute as [Serializable].
    /// </summary>
    [Serializable()]   
    public class ImagenMovMigraTAM
    {
        /// <summary>
        /// Guid.Empty until assigned.
        /// </summary>
        private Guid m_uIdPersona;
        private string m_sPaterno;
        private string m_sMaterno;
        private string m_sNombre;
        private string m_sIdPaisNacionalidad;
        private DateTime m_dFechaNacimiento;
        /// <summary>
        /// Non-nullable, so a missing control date cannot be null; it shows up as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime m_dFechaControl;
        private string m_sTipo;
        private string m_sIdDocumento;
        private string m_sNumeroDoc;
        /// <summary>
        /// The property hands out and stores this same array reference, not a copy, so changes made
        /// to the array by a caller also change what this object holds.
        /// </summary>
        private Byte[] m_ImagenTAM;

        public ImagenMovMigraTAM()
        {

        }

        public Guid uIdPersona
        {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }

        public string sPaterno
        {
            get { return m_sPaterno; }
            set { m_sPaterno = value; }
        }

        public string sMaterno
        {
            get { return m_sMaterno; }
            set { m_sMaterno = value; }
        }

        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        public string sIdPaisNacionalidad
        {
            get { return m_sIdPaisNacionalidad; }
            set { m_sIdPaisNacionalidad = value; }
        }

        public DateTime dFechaNacimiento
        {
            get { return m_dFechaNacimiento; }
            set { m_dFechaNacimiento = value; }
        }

        public DateTime dFechaControl
        {
            get { return m_dFechaControl; }
            set { m_dFechaControl = value; }
        }

        public string sTipo
        {
            get { return m_sTipo; }
            set { m_sTipo = value; }
        }

        public string sIdDocumento
        {
            get { return m_sIdDocumento; }
            set { m_sIdDocumento = value; }
        }

        public string sNumeroDoc
        {
            get { return m_sNumeroDoc; }
            set { m_sNumeroDoc = value; }
        }

        public Byte[] ImagenTAM
        {
            get { return m_ImagenTAM; }
            set { m_ImagenTAM = value; }
        }
    }
}
