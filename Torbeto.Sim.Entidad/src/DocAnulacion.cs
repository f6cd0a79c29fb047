/*
 * Serializable holder for a document record: ids, a document number, the document and registration
 * dates, remarks, and a System.Data DataRowState. The caller assigns the DataRowState to mark
 * whether the row is Added, Modified, Deleted or Unchanged. Values go in through the constructor
 * or the setters and come back out unchanged.
 */
using System;
using System.Data;
namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DocAnulacion
    {
        private String m_IdDocAnulacion = null;
        private String m_IdDocumento = null;
        private String m_NumeroDoc = null;
        private DateTime m_FechaDocumento;
        /// <summary>
        /// Kept apart from FechaDocumento and set only through its setter, so it reads
        /// DateTime.MinValue until assigned.
        /// </summary>
        private DateTime m_FechaRegistro;
        private String m_Observaciones = null;
        /// <summary>
        /// Neither constructor sets this, so it holds the enum's zero value. That value matches
        /// none of DataRowState's named members, since Detached is 1, until a caller assigns one.
        /// </summary>
        private DataRowState m_Estado;

        public DocAnulacion()
        {

        }

        /// <summary>
        /// Sets every field except FechaRegistro and Estado. Those keep their defaults:
        /// DateTime.MinValue and zero.
        /// </summary>
        public DocAnulacion(String m_IdDocAnulacion, String m_IdDocumento, String m_NumeroDoc, DateTime m_FechaDocumento,String m_Observaciones)
        {
            this.m_IdDocAnulacion = m_IdDocAnulacion;
            this.m_IdDocumento = m_IdDocumento;
            this.m_NumeroDoc = m_NumeroDoc;
            this.m_FechaDocumento = m_FechaDocumento;
            this.m_Observaciones = m_Observaciones;
        }

        public String IdDocAnulacion
        {
            set { m_IdDocAnulacion = value; }
            get { return m_IdDocAnulacion; }
        }

        public String IdDocumento
        {
            set { m_IdDocumento = value; }
            get { return m_IdDocumento; }
        }

        public String NumeroDoc
        {
            set { m_NumeroDoc = value; }
            get { return m_NumeroDoc; }
        }

        public DateTime FechaDocumento
        {
            set { m_FechaDocumento = value; }
            get { return m_FechaDocumento; }
        }

        public DateTime FechaRegistro
        {
            set { m_FechaRegistro = value; }
            get { return m_FechaRegistro; }
        }

        public String Observaciones
        {
            set { m_Observaciones = value; }
            get { return m_Observaciones; }
        }

        public DataRowState Estado
        {
            set { m_Estado = value; }
            get { return m_Estado; }
        }
    }
}
