using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Notice that groups flagged persons into one pipe-separated text, in the order the comment on
    /// the field gives.
    /// </summary>
    [Serializable()]
    public class NotificaPersNoAutReferida
    {
        //Primaria
        private int m_nIdNotificaPR;
        //No Nulo
        private int m_ID;
        //No Nulo, conjuntos de datos de las personas referidas, separados por el 
        //caracter | (ejemplo: "nro_documento|tipo_mov|etapa|sigla_dependencia|ubicación_física|nombres|apellidos|tipo_documento|nacionalidad")
        private string m_sDatosPersRef;
        //No Nulo, llave foránea de tabla Dependencia: se refiere a la dependencia donde registra la persona.
        private int m_nIdDependencia;
        //No Nulo, fecha y hora de evento
        private System.DateTime m_dFechaHoraAud;
        //No Nulo, Llave foránea de tabla Operador: se refiere el ID del Usuario.
        private int m_nIdSesion;
        //No Nulo, Eliminación lógica.
        private bool m_bAnulado;

        /// <summary>
        /// A new notice is active, since bAnulado starts false, and has id 0 until it is stored.
        /// </summary>
        public NotificaPersNoAutReferida() { }

        public int nIdNotificaPR
        {
            get
            {
                return this.m_nIdNotificaPR;
            }
            set
            {
                this.m_nIdNotificaPR = value;
            }
        }

        public int ID
        {
            get
            {
                return this.m_ID;
            }
            set
            {
                this.m_ID = value;
            }
        }

        /// <summary>
        /// Parsed by splitting on |. A | inside any value would shift every later field, so values
        /// must not contain it.
        /// </summary>
        public string sDatosPersRef
        {
            get
            {
                return this.m_sDatosPersRef;
            }
            set
            {
                this.m_sDatosPersRef = value;
            }
        }

        public int nIdDependencia
        {
            get
            {
                return this.m_nIdDependencia;
            }
            set
            {
                this.m_nIdDependencia = value;
            }
        }

        public DateTime dFechaHoraAud
        {
            get
            {
                return this.m_dFechaHoraAud;
            }
            set
            {
                this.m_dFechaHoraAud = value;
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

        public bool bAnulado
        {
            get { return m_bAnulado; }
            set { m_bAnulado = value; }
        }
    }
}
