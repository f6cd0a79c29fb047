/*
 * Carries one representative's data as flat settable properties, each backed by its own private
 * field and wrapped in its own region. Every value is a string except bActualiza (bool) and
 * nIdTipoRelacion (int). Dates, ids and document numbers therefore travel as text, and nothing
 * here parses or checks them. A new instance holds null strings, false and 0. The Serializable
 * attribute lets serializers that honour it copy every private field.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    [Serializable]
    public class RepresentanteDTO
    {
        #region Propiedades
        /// <summary>
        /// Held as a string, not a Guid, so any text is accepted.
        /// </summary>
        private string m_uIdAgregado;
        public string uIdAgregado { get => m_uIdAgregado; set => m_uIdAgregado = value; }
        #endregion
        #region Propiedades
        private string m_sTipo;
        public string sTipo { get => m_sTipo; set => m_sTipo = value; }
        #endregion
        #region Propiedades
        private string m_sNumeroDoc;
        public string sNumeroDoc { get => m_sNumeroDoc; set => m_sNumeroDoc = value; }
        #endregion
        #region Propiedades
        private string m_sPaterno;
        public string sPaterno { get => m_sPaterno; set => m_sPaterno = value; }
        #endregion
        #region Propiedades
        private string m_sMaterno;
        public string sMaterno { get => m_sMaterno; set => m_sMaterno = value; }
        #endregion
        #region Propiedades
        private string m_sNombre;
        public string sNombre { get => m_sNombre; set => m_sNombre = value; }
        #endregion
        #region Propiedades
        private string m_sSexo;
        public string sSexo { get => m_sSexo; set => m_sSexo = value; }
        #endregion
        #region Propiedades
        /// <summary>
        /// The birth date is kept as a string, so its format is whatever the caller supplies;
        /// nothing here converts or checks it.
        /// </summary>
        private string m_sFechaNacimiento;
        public string sFechaNacimiento { get => m_sFechaNacimiento; set => m_sFechaNacimiento = value; }
        #endregion
        #region Propiedades
        private string m_sIdNacionalidad;
        public string sIdNacionalidad { get => m_sIdNacionalidad; set => m_sIdNacionalidad = value; }
        #endregion
        #region Propiedades
        private string m_sDireccion;
        public string sDireccion { get => m_sDireccion; set => m_sDireccion = value; }
        #endregion
        #region Propiedades
        private string m_sTelefono;
        public string sTelefono { get => m_sTelefono; set => m_sTelefono = value; }
        #endregion
        #region Propiedades
        private string m_sEmail;
        public string sEmail { get => m_sEmail; set => m_sEmail = value; }
        #endregion
        #region Propiedades
        private string m_sIdUbigeo;
        public string sIdUbigeo { get => m_sIdUbigeo; set => m_sIdUbigeo = value; }
        #endregion

        #region Propiedades
        private string m_sIdDocumento;
        public string sIdDocumento { get => m_sIdDocumento; set => m_sIdDocumento = value; }
        #endregion
        #region Propiedades
        /// <summary>
        /// Defaults to false, and no member of this class reads or sets it, so its meaning comes
        /// only from the code that fills it.
        /// </summary>
        private bool m_bActualiza;
        public bool bActualiza { get => m_bActualiza; set => m_bActualiza = value; }
        #endregion

        #region Propiedades
        /// <summary>
        /// An int, so an instance that never had it set reports 0 rather than null.
        /// </summary>
        private int m_nIdTipoRelacion;
        public int nIdTipoRelacion { get => m_nIdTipoRelacion; set => m_nIdTipoRelacion = value; }
        #endregion
    }
}
