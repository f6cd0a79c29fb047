/*
 * Defines two serializable data objects. ProcArcRree records a process id, a timestamp, an import
 * id, a session id, and user and workstation text. ImpArcRree records an import id with a file
 * name, timestamp, record and byte counts, source and destination paths, and a login. Both carry
 * an Int32 IdImportacion, but nothing here links or checks the two, so callers set both sides.
 * Apart from the computed KiloBytes, every property reads or writes its own field.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region ProcArcRree
    [Serializable]
    public class ProcArcRree
    {
        private Int32 m_IdProceso;
        /// <summary>
        /// Non-nullable, so an unset timestamp reads DateTime.MinValue.
        /// </summary>
        private DateTime m_FechaHora;
        private Int32 m_IdImportacion;
        private Int32 m_IdSesion;
        private String m_LogUsuario;
        private String m_NomUsuario;
        private String m_NomEstacion;

        public ProcArcRree()
        {
        }

        public Int32 IdProceso
        {
            get { return m_IdProceso; }
            set { m_IdProceso = value; }
        }

        public DateTime FechaHora
        {
            get { return m_FechaHora; }
            set { m_FechaHora = value; }
        }

        public Int32 IdImportacion
        {
            get { return m_IdImportacion; }
            set { m_IdImportacion = value; }
        }

        public Int32 IdSesion
        {
            get { return m_IdSesion; }
            set { m_IdSesion = value; }
        }

        public String LogUsuario
        {
            get { return m_LogUsuario; }
            set { m_LogUsuario = value; }
        }

        public String NomUsuario
        {
            get { return m_NomUsuario; }
            set { m_NomUsuario = value; }
        }

        public String NomEstacion
        {
            get { return m_NomEstacion; }
            set { m_NomEstacion = value; }
        }
    }
    #endregion
    #region ImpArcRree
    [Serializable]
    public class ImpArcRree
    {
        private Int32 m_IdImportacion;
        private String m_NomArcRree;
        private DateTime m_FechaHora;
        private Int32 m_Registros;
        /// <summary>
        /// Int32, so sizes above Int32.MaxValue bytes (about 2 GiB) cannot be held.
        /// </summary>
        private Int32 m_Bytes;
        private String m_RutaOrigen;
        private String m_RutaDestino;
        private String m_NombreDestino;
        private String m_LoginUsuario;

        public ImpArcRree()
        {
        }

        public Int32 IdImportacion
        {
            get { return m_IdImportacion; }
            set { m_IdImportacion = value; }
        }

        public String NomArcRree
        {
            get { return m_NomArcRree; }
            set { m_NomArcRree = value; }
        }

        public DateTime FechaHora
        {
            get { return m_FechaHora; }
            set { m_FechaHora = value; }
        }

        public Int32 Registros
        {
            get { return m_Registros; }
            set { m_Registros = value; }
        }

        public Int32 Bytes
        {
            get { return m_Bytes; }
            set { m_Bytes = value; }
        }

        /// <summary>
        /// Computed on each read by integer division, truncating toward zero: 1023 bytes gives 0,
        /// 1536 gives 1, and 2048 gives 2. It has no field of its own, so Serializable formatters
        /// do not write it and it always follows Bytes.
        /// </summary>
        public Int32 KiloBytes
        {
            get { return m_Bytes / 1024; }
        }

        public String RutaOrigen
        {
            get { return m_RutaOrigen; }
            set { m_RutaOrigen = value; }
        }

        public String RutaDestino
        {
            get { return m_RutaDestino; }
            set { m_RutaDestino = value; }
        }

        public String NombreDestino
        {
            get { return m_NombreDestino; }
            set { m_NombreDestino = value; }
        }

        public String LoginUsuario
        {
            get { return m_LoginUsuario; }
            set { m_LoginUsuario = value; }
        }
    }
    #endregion
}
