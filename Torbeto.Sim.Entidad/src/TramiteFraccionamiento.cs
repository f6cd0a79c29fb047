/*
 * Serializable row with a bSeleccionado flag that starts false. It also holds a request id, the
 * tramite number and date, a person's document and names, an evaluation status, a dependency
 * abbreviation and a resolution number, plus two binary documents. Every accessor passes its value
 * through unchanged.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TramiteFraccionamiento
    {
        private bool m_bSeleccionado;
        private int m_nIdSolicitud;
        private string m_sNumeroTramite;
        /// <summary>
        /// The tramite date is kept as a string, so no parsing or format check happens here.
        /// </summary>
        private string m_sFechaTramite;
        private string m_sTipoDoc;
        private string m_sNumeroDoc;
        private string m_sPaterno;
        private string m_sMaterno;
        private string m_sNombre;
        private string m_sEstadoEva;
        private string m_sAbreDependencia;
        private string m_sNumeroResolucion;
        /// <summary>
        /// The byte arrays are held by reference. The getter returns the same array that was
        /// stored, so a caller who changes its contents changes this object too, and serializing
        /// the object includes the full contents of both arrays.
        /// </summary>
        private byte[] m_xCronograma;
        private byte[] m_xResolucion;
        
        public bool bSeleccionado { get { return m_bSeleccionado; } set { m_bSeleccionado = value; } }
        public int nIdSolicitud { get { return m_nIdSolicitud; } set { m_nIdSolicitud = value; } }
        public string sNumeroTramite { get { return m_sNumeroTramite; } set { m_sNumeroTramite = value; } }
        public string sFechaTramite { get { return m_sFechaTramite; } set { m_sFechaTramite = value; } }
        public string sTipoDoc { get { return m_sTipoDoc; } set { m_sTipoDoc = value; } }
        public string sNumeroDoc { get { return m_sNumeroDoc; } set { m_sNumeroDoc = value; } }
        public string sPaterno { get { return m_sPaterno; } set { m_sPaterno = value; } }
        public string sMaterno { get { return m_sMaterno; } set { m_sMaterno = value; } }
        public string sNombre { get { return m_sNombre; } set { m_sNombre = value; } }
        public string sEstadoEva { get { return m_sEstadoEva; } set { m_sEstadoEva = value; } }
        public string sAbreDependencia { get { return m_sAbreDependencia; } set { m_sAbreDependencia = value; } }
        public string sNumeroResolucion { get { return m_sNumeroResolucion; } set { m_sNumeroResolucion = value; } }
        public byte[] xCronograma { get { return m_xCronograma; } set { m_xCronograma = value; } }
        public byte[] xResolucion { get { return m_xResolucion; } set { m_xResolucion = value; } }
    }
    

}
