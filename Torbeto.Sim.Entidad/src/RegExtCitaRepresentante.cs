/*
 * Carries the data of one representative linked to a cita: document, birth date, names, address,
 * contact, relation type, an active flag and an audit timestamp. Each property passes straight
 * through to its own private field without checks, so values are stored exactly as set. Because
 * the type is Serializable, its private fields define its serialized form.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class RegExtCitaRepresentante
    {
        /// <summary>
        /// Both int identifiers start at 0 and are not nullable, so an unassigned id looks the same
        /// as an assigned 0.
        /// </summary>
        private int mIntIdCitaRepresentante;
        private int mIntIdCita;
        /// <summary>
        /// No Guid is generated here; the field keeps the Guid default until a caller assigns one.
        /// </summary>
        private Guid m_uIdAgregado;
        private string m_sIdDocumento;
        private string m_sNumeroDoc;
        /// <summary>
        /// Holds DateTime.MinValue until set. Nothing checks that the date is plausible or in the
        /// past.
        /// </summary>
        private DateTime m_dFechaNacimiento;
        private string m_sIdNacionalidad;
        private string m_sSexo;
        private string m_sPaterno;
        private string m_sMaterno;
        private string m_sNombre;
        private string m_sDepartamento;
        private string m_sProvincia;
        private string m_sDistrito;
        private string m_sDireccion;
        private string m_sEmail;
        private string m_sTelefono;
        private int m_nIdTipoRelacion;
        private string m_sTipo;
        private bool m_bActivo;
        private DateTime m_dFechaHoraAud;
        #region Propiedades
        /// <summary>
        /// The backing field uses an mInt prefix instead of m_. Renaming it alters the serialized
        /// field name even though the property stays the same.
        /// </summary>
        public int nIdCitaRepresentante
        {
            get { return mIntIdCitaRepresentante; }
            set { mIntIdCitaRepresentante = value; }
        }

        public int nIdCita
        {
            get { return mIntIdCita; }
            set { mIntIdCita = value; }
        }

        /// <summary>
        /// Pure pass-through: reading before any set returns the default Guid rather than a fresh
        /// identifier.
        /// </summary>
        public Guid uIdAgregado
        {
            get { return m_uIdAgregado; }
            set { m_uIdAgregado = value; }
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
        
        public DateTime dFechaNacimiento
        {
            get { return m_dFechaNacimiento; }
            set { m_dFechaNacimiento = value; }
        }

        public string sIdNacionalidad
        {
            get { return m_sIdNacionalidad; }
            set { m_sIdNacionalidad = value; }
        }

        public string sSexo
        {
            get { return m_sSexo; }
            set { m_sSexo = value; }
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

        public string sDepartamento
        {
            get { return m_sDepartamento; }
            set { m_sDepartamento = value; }
        }

        public string sProvincia
        {
            get { return m_sProvincia; }
            set { m_sProvincia = value; }
        }

        public string sDistrito
        {
            get { return m_sDistrito; }
            set { m_sDistrito = value; }
        }

        public string sDireccion
        {
            get { return m_sDireccion; }
            set { m_sDireccion = value; }
        }

        public string sEmail
        {
            get { return m_sEmail; }
            set { m_sEmail = value; }
        }

        public string sTelefono
        {
            get { return m_sTelefono; }
            set { m_sTelefono = value; }
        }

        /// <summary>
        /// Stored as a plain int with no range check, so any integer, including 0 when unset, is
        /// accepted.
        /// </summary>
        public int nIdTipoRelacion
        {
            get { return m_nIdTipoRelacion; }
            set { m_nIdTipoRelacion = value; }
        }

        public string sTipo
        {
            get { return m_sTipo; }
            set { m_sTipo = value; }
        }

        /// <summary>
        /// False until set, so a freshly built representative reads as inactive.
        /// </summary>
        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        /// <summary>
        /// Holds DateTime.MinValue unless the caller assigns an audit time; the class never stamps
        /// it itself.
        /// </summary>
        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        #endregion
    }
}
