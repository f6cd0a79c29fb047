/*
 * Holds the data for cancelling a migratory movement as a serializable bag of fields; each
 * property reads and writes its backing field directly with no checks, so callers must fill every
 * value themselves.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class CancelacionMov
    {
        private string m_IdMovMigratorio;
        /// <summary>
        /// An integer, so an unset reason reads as 0, the same as a real code 0.
        /// </summary>
        private int m_IdMotivoTramite;         
        /// <summary>
        /// Not nullable, so this stays DateTime.MinValue until a caller sets it.
        /// </summary>
        private DateTime m_FechaCancela;
        private string m_Observacion;
        private string m_UsuarioSolicita;
        private string m_DocSolicita;

        public CancelacionMov() { }

        public string IdMovMigratorio
        {
            get { return m_IdMovMigratorio; }
            set { m_IdMovMigratorio = value; }
        }

        public int IdMotivoTramite
        {
            get { return m_IdMotivoTramite; }
            set { m_IdMotivoTramite = value; }
        }        

        public DateTime FechaCancela
        {
            get { return m_FechaCancela; }
            set { m_FechaCancela = value; }
        }

        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }

        public string UsuarioSolicita
        {
            get { return m_UsuarioSolicita; }
            set { m_UsuarioSolicita = value; }
        }

        public string DocSolicita
        {
            get { return m_DocSolicita; }
            set { m_DocSolicita = value; }
        }
    }
}
