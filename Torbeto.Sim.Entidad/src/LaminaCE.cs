/*
 * Holds one record of a printed sheet tied to a procedure number, with quality data, counters, a
 * serial number, a failed-print flag, and registration and audit times. It also keeps
 * observations, plus a cancellation flag with its own observation and time. Properties pass values
 * straight to and from private fields. The second constructor fills the values a caller supplies
 * for a new record. It leaves the key, session, audit times and opcion at their defaults to be set
 * afterwards.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class LaminaCE
    {
        //Primaria
        private int m_nIdImpresionLCE;
        //No Nulo
        private string m_sNumeroTramite;
        //No Nulo
        private string m_sNumeroCE;
        //No Nulo
        private string m_sSiglaCalidad;
        //No Nulo
        private int m_nIdCalidad;

        /// <summary>
        /// m_sNumContIndivCE and m_sNumSerieLamina are int fields, so both read 0 until set and
        /// hold numbers only.
        /// </summary>
        private int m_sNumContIndivCE;
        //No Nulo
        private int m_sNumSerieLamina;
        //No Nulo
        private bool m_bCEImpFallida;
        //No Nulo
        private System.DateTime m_dFechaHoraReg;
        //No Nulo
        private string m_sObservaciones;
        /// <summary>
        /// m_sObservacionesAnul and m_dFechaHoraAudAnul carry no non-null marker, and the time is
        /// nullable, so a record that was never cancelled can keep null in both.
        /// </summary>
        private string m_sObservacionesAnul;
        private System.Nullable<System.DateTime> m_dFechaHoraAudAnul;
        //No Nulo
        private int m_nIdSesion;
        //No Nulo
        private System.DateTime m_dFechaHoraAudReg;
        //No Nulo
        private bool m_bAnulado;

        /// <summary>
        /// m_opcion has no marker and no constructor sets it, so it reads 0 until a caller assigns
        /// it.
        /// </summary>
        private int m_opcion;

        public LaminaCE() 
        {
        }

        /// <summary>
        /// Takes eleven values for a new record. nIdImpresionLCE, dFechaHoraAudAnul, nIdSesion,
        /// dFechaHoraAudReg and opcion are not set here. The two non-nullable times therefore read
        /// DateTime.MinValue and the ints read 0 until assigned. Most parameters share their
        /// field's name, so the this. prefix is what sends each value to the field rather than back
        /// to the parameter.
        /// </summary>
        public LaminaCE(string m_sNumeroTramite, string m_sNumeroCE, string m_sSiglaCalidad, int m_nIdCalidad, int m_sNumContIndivCE, int m_sNumSerieLamina, bool m_bCEImpFallida, System.DateTime m_dFechaHoraReg, string m_sObservaciones, string sObservacionesAnul, bool m_Anulado)
        {
            this.m_sNumeroTramite = m_sNumeroTramite; 
            this.m_sNumeroCE = m_sNumeroCE; 
            this.m_sSiglaCalidad = m_sSiglaCalidad; 
            this.m_nIdCalidad = m_nIdCalidad; 
            this.m_sNumContIndivCE = m_sNumContIndivCE; 
            this.m_sNumSerieLamina = m_sNumSerieLamina; 
            this.m_bCEImpFallida = m_bCEImpFallida; 
            this.m_dFechaHoraReg = m_dFechaHoraReg; 
            this.m_sObservaciones = m_sObservaciones; 
            // This one value goes through the sObservacionesAnul property instead of straight to
            // the field. Since that setter only stores the value, the result is the same.
            this.sObservacionesAnul = sObservacionesAnul; 
            // The parameter is m_Anulado while the field is m_bAnulado, and both carry the
            // cancellation flag.
            this.m_bAnulado = m_Anulado; 
        }
        
        public int nIdImpresionLCE
        {
            get
            {
                return this.m_nIdImpresionLCE;
            }
            set
            {
                this.m_nIdImpresionLCE = value;
            }
        }

        public string sNumeroTramite
        {
            get
            {
                return this.m_sNumeroTramite;
            }
            set
            {
                this.m_sNumeroTramite = value;
            }
        }

        public string sNumeroCE
        {
            get
            {
                return this.m_sNumeroCE;
            }
            set
            {
                this.m_sNumeroCE = value;
            }
        }

        public string sSiglaCalidad
        {
            get
            {
                return this.m_sSiglaCalidad;
            }
            set
            {
                this.m_sSiglaCalidad = value;
            }
        }

        public int nIdCalidad
        {
            get
            {
                return this.m_nIdCalidad;
            }
            set
            {
                this.m_nIdCalidad = value;
            }
        }

        public int sNumContIndivCE
        {
            get
            {
                return this.m_sNumContIndivCE;
            }
            set
            {
                this.m_sNumContIndivCE = value;
            }
        }

        public int sNumSerieLamina
        {
            get
            {
                return this.m_sNumSerieLamina;
            }
            set
            {
                this.m_sNumSerieLamina = value;
            }
        }

        public bool bCEImpFallida
        {
            get
            {
                return this.m_bCEImpFallida;
            }
            set
            {
                this.m_bCEImpFallida = value;
            }
        }

        public System.DateTime dFechaHoraReg
        {
            get
            {
                return this.m_dFechaHoraReg;
            }
            set
            {
                this.m_dFechaHoraReg = value;
            }
        }

        public string sObservaciones
        {
            get
            {
                return this.m_sObservaciones;
            }
            set
            {
                this.m_sObservaciones = value;
            }
        }

        public string sObservacionesAnul
        {
            get
            {
                return this.m_sObservacionesAnul;
            }
            set
            {
                this.m_sObservacionesAnul = value;
            }
        }

        public System.Nullable<System.DateTime> dFechaHoraAudAnul
        {
            get
            {
                return this.m_dFechaHoraAudAnul;
            }
            set
            {
                this.m_dFechaHoraAudAnul = value;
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

        public System.DateTime dFechaHoraAudReg
        {
            get
            {
                return this.m_dFechaHoraAudReg;
            }
            set
            {
                this.m_dFechaHoraAudReg = value;
            }
        }

        public bool bAnulado
        {
            get
            {
                return this.m_bAnulado;
            }
            set
            {
                this.m_bAnulado = value;
            }
        }

        public int opcion
        {
            get
            {
                return this.m_opcion;
            }
            set
            {
                this.m_opcion = value;
            }
        }
    }
}
