/*
 * Carries the data of one document record as a plain serializable holder: each property reads and
 * writes its own backing field, with no validation, conversion or cross-field logic. Both
 * constructors set nTipo to 0 and sNombreArchivo to an empty string, so those two start defined
 * while the other strings start null and the dates start at DateTime.MinValue. The second
 * constructor also fills five identifying fields; everything else is set through properties after
 * construction.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// [Serializable] lets runtime serialization copy every field, private ones included, so adding
    /// or removing a field changes the serialized shape of the object.
    /// </summary>
    [Serializable]
    public class DocInvalidacion
    {
        #region Atributos
        private int m_IdDocInvalidacion;
        private string m_IdDocInvalida;
        private string m_NumDocInvalida;
        private DateTime m_FechaEmision;
        private DateTime m_FechaRecepcion;
        private string m_Observaciones;
        private string m_IdInstitucion;
        private string m_NomInstitucion;
        private bool m_Activo;
        private string m_IdDocumento;
        private string m_snombreusu;
        public string m_DescripcionTipoDoc;
        private string m_NumeroTelefono;

        private string m_IdAlertaInv;
        private string m_Alerta;

        private int m_TipoAlerta;
        #endregion Atributos
        /// <summary>
        /// Holds the array reference as given: the getter hands out that same array, so changes a
        /// caller makes to its bytes show up in this object.
        /// </summary>
        private byte[] m_xArchivoDoc;
        private string m_sNombreArchivo;
        private int m_nTipo;

        #region Constructores
        public DocInvalidacion()
        {
            // m_nTipo is 0 by default anyway, so the assignment that changes the starting state is
            // the next one: sNombreArchivo reads as an empty string, not null, until something
            // assigns it.
            m_nTipo=0;
            m_sNombreArchivo="";
        }

        /// <summary>
        /// Fills only the id, the two document fields, the institution id and the active flag;
        /// FechaEmision and FechaRecepcion stay at DateTime.MinValue, and xArchivoDoc stays null,
        /// until set through their properties.
        /// </summary>
        public DocInvalidacion(int idDocInvalidacion, string idDocInvalida, string numDocInvalida, 
            string idInstitucion, bool activo)
        {
            this.m_IdDocInvalidacion = idDocInvalidacion;
            this.m_IdDocInvalida = idDocInvalida;
            this.m_NumDocInvalida = numDocInvalida;
            this.m_IdInstitucion = idInstitucion;
            this.m_Activo = activo;
            // Repeats the defaults of the parameterless constructor, since this overload does not
            // chain to it.
            m_nTipo=0;
            m_sNombreArchivo="";
        }
        #endregion Constructores

        #region Propiedades

        public string snombreusu
        {
            get { return m_snombreusu; }
            set { m_snombreusu = value; }
        }
        public int IdDocInvalidacion
        {
            get { return m_IdDocInvalidacion; }
            set { m_IdDocInvalidacion = value; }
        }
        public string IdDocInvalida
        {
            get { return m_IdDocInvalida; }
            set { m_IdDocInvalida = value; }
        }

        public string Alerta
        {
            get { return m_Alerta; }
            set { m_Alerta = value; }
        }

        public string IdAlertaInv
        {
            get { return m_IdAlertaInv; }
            set { m_IdAlertaInv = value; }
        }

        public string NumDocInvalida
        {
            get { return m_NumDocInvalida; }
            set { m_NumDocInvalida = value; }
        }

        public DateTime FechaEmision
        {
            get { return m_FechaEmision; }
            set { m_FechaEmision = value; }
        }

        public DateTime FechaRecepcion
        {
            get { return m_FechaRecepcion; }
            set { m_FechaRecepcion = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public string IdInstitucion
        {
            get { return m_IdInstitucion; }
            set { m_IdInstitucion = value; }
        }

        public string NomInstitucion
        {
            get { return m_NomInstitucion; }
            set { m_NomInstitucion = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        public string DescripcionTipoDoc
        {
            get { return m_DescripcionTipoDoc; }
            set { m_DescripcionTipoDoc = value; }
        }
        public string NumeroTelefono
        {
            get { return m_NumeroTelefono; }
            set { m_NumeroTelefono = value; }
        }
        public int TipoAlerta
        {
            get { return m_TipoAlerta; }
            set { m_TipoAlerta = value; }
        }
        public byte[] xArchivoDoc
        {
            get { return m_xArchivoDoc; }
            set { m_xArchivoDoc = value; }
        }

        public string sNombreArchivo
        {
            get { return m_sNombreArchivo; }
            set { m_sNombreArchivo = value; }
        }
        public int nTipo
        {
            get { return m_nTipo; }
            set { m_nTipo = value; }
        }

        #endregion Propiedades
    }
}
