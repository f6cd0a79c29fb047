/*
 * Carries two parallel sets of a family member's data, one whose names end in N and one without
 * the suffix, each with two ids, a description, surnames, given name, birth date, sex, countries
 * of birth, residence and nationality, and city of birth, together with a procedure number and a
 * document image. Properties simply read and write their m_-prefixed fields. Nothing ties the two
 * sets together: setting one never changes the other, so callers fill and compare them themselves.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Runtime serialization writes the m_ fields by name, including the whole image byte array, so
    /// renaming a field or changing its type alters the stored form.
    /// </summary>
    [Serializable]
    public class FamiliarModRCE
    {
        private string m_sNumeroTramite;
        private int m_nIdFamiliarN;
        private int m_nIdParentescoN;
        private string m_sDescripcionPaN;
        private string m_sPaternoN;
        private string m_sMaternoN;
        private string m_sNombreN;
        private DateTime m_dFechaNacimientoN;
        private string m_sSexoN;
        private string m_sIdPaisNacimientoN;
        private string m_sIdPaisResidenciaN;
        private string m_sIdPaisNacionalidadN;
        private string m_sCiudadNacN;
        private int m_nIdFamiliar;
        private int m_nIdParentesco;
        private string m_sDescripcionPa;
        private string m_sPaterno;
        private string m_sMaterno;
        private string m_sNombre;
        private DateTime m_dFechaNacimiento;
        private string m_sSexo;
        private string m_sIdPaisNacimiento;
        private string m_sIdPaisResidencia;
        private string m_sIdPaisNacionalidad;
        private string m_sCiudadNac;

        /// <summary>
        /// Stored by reference: the setter keeps the caller's array and the getter returns it, so
        /// changes made to that array after assignment show through this object, and serialized
        /// copies carry the full image bytes.
        /// </summary>
        private byte[] m_xImagenDocumento;

        /// <summary>
        /// Empty, unlike the survey and declaration constructors: strings and the image stay null,
        /// ids 0 and both birth dates DateTime.MinValue until set, so readers must guard against
        /// null text.
        /// </summary>
        public FamiliarModRCE()
        {
        }
        public string sNumeroTramite
        {
            set { m_sNumeroTramite = value; }
            get { return m_sNumeroTramite; }
        }

        /// <summary>
        /// First property of the N set; its partner without the suffix is nIdFamiliar further down,
        /// and each of the twelve N properties has such a partner.
        /// </summary>
        public int nIdFamiliarN
        {
            set { m_nIdFamiliarN = value; }
            get { return m_nIdFamiliarN; }
        }

        public int nIdParentescoN
        {
            set { m_nIdParentescoN = value; }
            get { return m_nIdParentescoN; }
        }

        public string sDescripcionPaN
        {
            set { m_sDescripcionPaN = value; }
            get { return m_sDescripcionPaN; }
        }

        public string sPaternoN
        {
            set { m_sPaternoN = value; }
            get { return m_sPaternoN; }
        }

        public string sMaternoN
        {
            set { m_sMaternoN = value; }
            get { return m_sMaternoN; }
        }

        public string sNombreN
        {
            set { m_sNombreN = value; }
            get { return m_sNombreN; }
        }

        /// <summary>
        /// DateTime is a value type, so this never reads null; an unset value is DateTime.MinValue,
        /// not a missing marker.
        /// </summary>
        public DateTime dFechaNacimientoN
        {
            set { m_dFechaNacimientoN = value; }
            get { return m_dFechaNacimientoN; }
        }

        public string sSexoN
        {
            set { m_sSexoN = value; }
            get { return m_sSexoN; }
        }

        public string sIdPaisNacimientoN
        {
            set { m_sIdPaisNacimientoN = value; }
            get { return m_sIdPaisNacimientoN; }
        }

        public string sIdPaisResidenciaN
        {
            set { m_sIdPaisResidenciaN = value; }
            get { return m_sIdPaisResidenciaN; }
        }

        public string sIdPaisNacionalidadN
        {
            set { m_sIdPaisNacionalidadN = value; }
            get { return m_sIdPaisNacionalidadN; }
        }

        public string sCiudadNacN
        {
            set { m_sCiudadNacN = value; }
            get { return m_sCiudadNacN; }
        }

        /// <summary>
        /// Start of the set without the N suffix, mirroring the properties above one for one.
        /// </summary>
        public int nIdFamiliar
        {
            set { m_nIdFamiliar = value; }
            get { return m_nIdFamiliar; }
        }

        public int nIdParentesco
        {
            set { m_nIdParentesco = value; }
            get { return m_nIdParentesco; }
        }

        public string sDescripcionPa
        {
            set { m_sDescripcionPa = value; }
            get { return m_sDescripcionPa; }
        }

        public string sPaterno
        {
            set { m_sPaterno = value; }
            get { return m_sPaterno; }
        }

        public string sMaterno
        {
            set { m_sMaterno = value; }
            get { return m_sMaterno; }
        }

        public string sNombre
        {
            set { m_sNombre = value; }
            get { return m_sNombre; }
        }

        public DateTime dFechaNacimiento
        {
            set { m_dFechaNacimiento = value; }
            get { return m_dFechaNacimiento; }
        }

        public string sSexo
        {
            set { m_sSexo = value; }
            get { return m_sSexo; }
        }

        public string sIdPaisNacimiento
        {
            set { m_sIdPaisNacimiento = value; }
            get { return m_sIdPaisNacimiento; }
        }

        public string sIdPaisResidencia
        {
            set { m_sIdPaisResidencia = value; }
            get { return m_sIdPaisResidencia; }
        }

        public string sIdPaisNacionalidad
        {
            set { m_sIdPaisNacionalidad = value; }
            get { return m_sIdPaisNacionalidad; }
        }

        public string sCiudadNac
        {
            set { m_sCiudadNac = value; }
            get { return m_sCiudadNac; }
        }

        public byte[] xImagenDocumento
        {
            set { m_xImagenDocumento = value; }
            get { return m_xImagenDocumento; }
        }
    }
}
