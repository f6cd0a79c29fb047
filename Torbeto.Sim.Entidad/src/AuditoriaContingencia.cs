/*
 * Carries one audit record as plain get/set properties over private fields, with no validation or
 * other behaviour. The constructor fills every field, so a new instance has empty strings, zero
 * ids, false for bActivo and the construction time in dFechaCambio. Because the class is marked
 * Serializable, formatters that honor that attribute write all eight private fields along with the
 * object.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AuditoriaContingencia
    {
        private string m_sTipo;
        private int m_nIdContingencia;
        private string m_sValor;
        private DateTime m_dFechaCambio;
        private string m_sTipoCambio;
        private string m_sIdDependencia;
        private bool m_bActivo;
        private int m_nIdSesion;

        public string sTipo
        {
            get
            {
                return this.m_sTipo;
            }
            set
            {
                this.m_sTipo = value;
            }
        }
        public int nIdContingencia
        {
            get
            {
                return this.m_nIdContingencia;
            }
            set
            {
                this.m_nIdContingencia = value;
            }
        }
        public string sValor
        {
            get
            {
                return this.m_sValor;
            }
            set
            {
                this.m_sValor = value;
            }
        }
        public DateTime dFechaCambio
        {
            get
            {
                return this.m_dFechaCambio;
            }
            set
            {
                this.m_dFechaCambio = value;
            }
        }
        public string sTipoCambio
        {
            get
            {
                return this.m_sTipoCambio;
            }
            set
            {
                this.m_sTipoCambio = value;
            }
        }
        public string sIdDependencia
        {
            get
            {
                return this.m_sIdDependencia;
            }
            set
            {
                this.m_sIdDependencia = value;
            }
        }
        public bool bActivo
        {
            get
            {
                return this.m_bActivo;
            }
            set
            {
                this.m_bActivo = value;
            }
        }
        public int nIdSesion
        {
            get
            {
                return this.m_nIdSesion;
            }
            set
            {
                this.m_nIdSesion = value;
            }
        }

        /// <summary>
        /// Strings start as empty rather than null, so callers can compare or concatenate them
        /// without null checks. The setters accept null without complaint, so a later explicit null
        /// assignment still gets through.
        /// </summary>
        public AuditoriaContingencia()
        {
            this.m_sTipo = "";
            this.m_nIdContingencia = 0;
            this.m_sValor = "";
            // DateTime.Now gives local time at the moment of construction. A record built early
            // and saved later keeps that earlier time unless dFechaCambio is assigned again.
            this.m_dFechaCambio = DateTime.Now;
            this.m_sTipoCambio = "";
            this.m_sIdDependencia = "";
            this.m_bActivo = false;
            this.m_nIdSesion = 0;
        }
    }
}
