/*
 * Holds one CitasInternaInmg entry that links nIdCitasInmigNew to an optional nIdCitasInmigAnt and
 * to optional new and previous nIdValidaRecibo values. It also carries change and
 * single-registration flags, remarks, an audit timestamp, a session id and status flags. The
 * properties only pass values to and from their fields, and [Serializable] lets the whole object
 * be copied through binary serialization.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /* 
	' Nombre																: CitasInternaInmg
	' Fecha de creación                      : Agosto 03, 2015 01:53:49 PM
	' Descripción                            : Clase Entidad de la tabla CitasInternaInmg
    */
    /// <summary>
    /// Representa la entidad CitasInternaInmg.
    /// </summary>
    [Serializable()]
    public class CitasInternaInmg
    {
        private int m_nIdCitaInterna;
        private int m_nIdCitasInmigNew;
        /// <summary>
        /// The previous appointment id and both receipt ids are Nullable&lt;int&gt;, so a missing
        /// link reads as null. nIdCitasInmigNew and nIdCitaInterna are plain ints and read 0 when
        /// never set.
        /// </summary>
        private Nullable<int> m_nIdCitasInmigAnt;
        private Nullable<int> m_nIdValidaReciboNew;
        private Nullable<int> m_nIdValidaReciboAnt;
        private bool m_bCambiodeCita;
        private bool m_bRegCitaUnica;
        private string m_sObservaciones;
        private DateTime m_dFechaHoraAud;
        private int m_nIdSesion;
        private bool m_bAnulado;
        private bool m_bActivo;

        public int nIdCitaInterna
        {
            get { return m_nIdCitaInterna; }
            set { m_nIdCitaInterna = value; }
        }

        public int nIdCitasInmigNew
        {
            get { return m_nIdCitasInmigNew; }
            set { m_nIdCitasInmigNew = value; }
        }

        public Nullable<int> nIdCitasInmigAnt
        {
            get { return m_nIdCitasInmigAnt; }
            set { m_nIdCitasInmigAnt = value; }
        }

        public Nullable<int> nIdValidaReciboNew
        {
            get { return m_nIdValidaReciboNew; }
            set { m_nIdValidaReciboNew = value; }
        }

        public Nullable<int> nIdValidaReciboAnt
        {
            get { return m_nIdValidaReciboAnt; }
            set { m_nIdValidaReciboAnt = value; }
        }

        /// <summary>
        /// bCambiodeCita and bRegCitaUnica are independent flags, and nothing here derives them
        /// from whether nIdCitasInmigAnt has a value.
        /// </summary>
        public bool bCambiodeCita
        {
            get { return m_bCambiodeCita; }
            set { m_bCambiodeCita = value; }
        }

        public bool bRegCitaUnica
        {
            get { return m_bRegCitaUnica; }
            set { m_bRegCitaUnica = value; }
        }

        public string sObservaciones
        {
            get { return m_sObservaciones; }
            set { m_sObservaciones = value; }
        }
        
        /// <summary>
        /// dFechaHoraAud is non-nullable and the class never fills it, so it stays
        /// DateTime.MinValue until a caller sets it.
        /// </summary>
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

        public bool bAnulado
        {
            get { return m_bAnulado; }
            set { m_bAnulado = value; }
        }

        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        #region				:: Constructor CitasInternaInmg ::

        /// <summary>
        /// Sets nothing, so every field keeps its language default until assigned.
        /// </summary>
        public CitasInternaInmg()
		{
        }

        #endregion
    } // end class CitasInternaInmg
}
