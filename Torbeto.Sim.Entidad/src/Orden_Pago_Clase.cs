/*
 * Defines two serializable data holders for a stored file. OrdenPagoDocumento carries the file
 * bytes along with ids, day counts, a date and several status flags, while RptOrdenPagoDocumento
 * carries a smaller set of file fields plus a name and a document id. Each property only reads or
 * writes its own private field, so no value is checked, computed or copied. No member converts one
 * type into the other.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class OrdenPagoDocumento
    {
        private int _nIdPagoDocumento;

        public int nIdPagoDocumento
        {
            get { return _nIdPagoDocumento; }
            set { _nIdPagoDocumento = value; }
        }
        /// <summary>
        /// Plain int with no link enforced here; an unset value reads as 0.
        /// </summary>
        private int _nIdPago;

        public int nIdPago
        {
            get { return _nIdPago; }
            set { _nIdPago = value; }
        }
        private string _sNombreDocumento;

        public string sNombreDocumento
        {
            get { return _sNombreDocumento; }
            set { _sNombreDocumento = value; }
        }
        private string _sExtension;

        public string sExtension
        {
            get { return _sExtension; }
            set { _sExtension = value; }
        }

        /// <summary>
        /// Stores the caller's array reference unchanged, so later edits to that array show through
        /// this property.
        /// </summary>
        private byte[] _vArchivo;

        public byte[] vArchivo
        {
            get { return _vArchivo; }
            set { _vArchivo = value; }
        }
        private string _sTipo;

        public string sTipo
        {
            get { return _sTipo; }
            set { _sTipo = value; }
        }

        /// <summary>
        /// The three day counts are stored independently: setting DiasAsignados or
        /// DiasTranscurridos does not update DiasExceso, so a caller that needs them consistent
        /// must set all three.
        /// </summary>
        private int m_DiasAsignados;

        public int DiasAsignados
        {
            get { return m_DiasAsignados; }
            set { m_DiasAsignados = value; }
        }

        private int m_DiasTranscurridos;

        public int DiasTranscurridos
        {
            get { return m_DiasTranscurridos; }
            set { m_DiasTranscurridos = value; }
        }

        private int m_DiasExceso;

        public int DiasExceso
        {
            get { return m_DiasExceso; }
            set { m_DiasExceso = value; }
        }

        /// <summary>
        /// Non-nullable, so an object that never had Fecha assigned reads DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime m_Fecha;

        public DateTime Fecha
        {
            get { return m_Fecha; }
            set { m_Fecha = value; }
        }

        /// <summary>
        /// These flags default to false and are independent; nothing here stops Exoneracion,
        /// Estado, Cerrado and Regularizacion from being set in any combination.
        /// </summary>
        private bool m_Exoneracion;

        public bool Exoneracion
        {
            get { return m_Exoneracion; }
            set { m_Exoneracion = value; }
        }

        private bool m_Estado;

        public bool Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }
        private bool m_Cerrado;

        public bool Cerrado
        {
            get { return m_Cerrado; }
            set { m_Cerrado = value; }
        }

        private bool m_Regularizacion;

        public bool Regularizacion
        {
            get { return m_Regularizacion; }
            set { m_Regularizacion = value; }
        }

        private string m_IdDependenciaRegular;

        public string IdDependenciaRegular
        {
            get { return m_IdDependenciaRegular; }
            set { m_IdDependenciaRegular = value; }
        }
    }

    [Serializable]
    public class RptOrdenPagoDocumento
    {
        private string _sNombre;

        public string sNombre
        {
            get { return _sNombre; }
            set { _sNombre = value; }
        }

        private string _sIdDocumento;

        public string sIdDocumento
        {
            get { return _sIdDocumento; }
            set { _sIdDocumento = value; }
        }

        /// <summary>
        /// Shares its name and type with OrdenPagoDocumento.nIdPagoDocumento, but the two classes
        /// have no common base, so values must be copied member by member.
        /// </summary>
        private int _nIdPagoDocumento;

        public int nIdPagoDocumento
        {
            get { return _nIdPagoDocumento; }
            set { _nIdPagoDocumento = value; }
        }

        private string _sExtension;

        public string sExtension
        {
            get { return _sExtension; }
            set { _sExtension = value; }
        }

        private string _sNombreDocumento;

        public string sNombreDocumento
        {
            get { return _sNombreDocumento; }
            set { _sNombreDocumento = value; }
        }
 
        private byte[] _vArchivo;

        public byte[] vArchivo
        {
            get { return _vArchivo; }
            set { _vArchivo = value; }
        }

    }
}
