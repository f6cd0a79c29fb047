/*
 * Holds a PDF file's bytes with a procedure number, an audit timestamp, an id, a row-state marker
 * and a list of nested instances of the same type. Each property reads or writes its field
 * directly, with no checks.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ArchivoPDF
    {
        private int m_nIdArchivo;
        private DateTime m_FechaHoraAud;
        private string m_NumeroTramite;
        private byte[] m_imagArchivoPDF;
        /// <summary>
        /// A new instance holds 0 here, which matches none of the named DataRowState values.
        /// </summary>
        private DataRowState m_Estado;             
        /// <summary>
        /// Stays null until assigned, since neither constructor creates the list.
        /// </summary>
        private List<ArchivoPDF> m_Imagenes;

        public ArchivoPDF() { }

        /// <summary>
        /// Keeps the caller's array reference without copying, so later changes to that array show
        /// through imagArchivoPDF.
        /// </summary>
        public ArchivoPDF(byte[] m_imagArchivoPDF)
        {
            this.m_imagArchivoPDF = m_imagArchivoPDF;
        }

        public List<ArchivoPDF> Imagenes
        {
            get { return m_Imagenes; }
            set { m_Imagenes = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public byte[] imagArchivoPDF
        {
            get { return m_imagArchivoPDF; }
            set { m_imagArchivoPDF = value; }
        }

        public DateTime FechaHoraAud
        {
            get { return m_FechaHoraAud; }
            set { m_FechaHoraAud = value; }
        }

        public int nIdArchivo
        {
            get { return m_nIdArchivo; }
            set { m_nIdArchivo = value; }
        }

        public DataRowState Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }
    }
}
