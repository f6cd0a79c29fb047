/*
 * Records one IrceObservacion as a serializable set of properties: an id, a sNumeroTramite, two
 * status strings, six independent bool flags, an active flag, two timestamps and a session id. The
 * empty constructor sets nothing, so strings are null, ints 0, dates DateTime.MinValue and flags
 * false. A fresh object therefore cannot be told apart from one whose flags were all set to false.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class IrceObservacion
    {
        int m_nIdIrceObservacion;
        string m_sNumeroTramite;
        string m_sEstado;
        string m_sEstadoNotiSine;
        bool m_bFoto;
        bool m_bHuella;
        bool m_bDatosFamiliar;
        bool m_bTiempoResidenci;
        bool m_bMovMigra;
        bool m_bFirma;
        bool m_bActivo;
        /// <summary>
        /// dFechaRegistro and dFechaHoraAud are separate values that are never filled
        /// automatically, so each one must be set by the caller.
        /// </summary>
        DateTime m_dFechaRegistro;
        DateTime m_dFechaHoraAud;
        int m_nIdSesion;

        public IrceObservacion()
        {
        }

        public int nIdIrceObservacion
        {
            get { return m_nIdIrceObservacion; }
            set { m_nIdIrceObservacion = value; }
        }

        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        public string sEstado
        {
            get { return m_sEstado; }
            set { m_sEstado = value; }
        }

        public string sEstadoNotiSine
        {
            get { return m_sEstadoNotiSine; }
            set { m_sEstadoNotiSine = value; }
        }

        public bool bFoto
        {
            get { return m_bFoto; }
            set { m_bFoto = value; }
        }

        public bool bHuella
        {
            get { return m_bHuella; }
            set { m_bHuella = value; }
        }

        public bool bDatosFamiliar
        {
            get { return m_bDatosFamiliar; }
            set { m_bDatosFamiliar = value; }
        }

        public bool bTiempoResidenci
        {
            get { return m_bTiempoResidenci; }
            set { m_bTiempoResidenci = value; }
        }

        public bool bMovMigra
        {
            get { return m_bMovMigra; }
            set { m_bMovMigra = value; }
        }

        public bool bFirma
        {
            get { return m_bFirma; }
            set { m_bFirma = value; }
        }

        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        public DateTime dFechaRegistro
        {
            get { return m_dFechaRegistro; }
            set { m_dFechaRegistro = value; }
        }

        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
    }
}
