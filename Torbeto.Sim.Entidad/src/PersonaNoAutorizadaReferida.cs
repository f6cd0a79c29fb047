using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Alert for a person who is flagged (referred) or not authorized, seen at a dependency.
    /// </summary>
    [Serializable()]
    public class PersonaNoAutorizadaReferida
    {
        //Primaria, auto-incremental
        private int m_nIdAlertaPR;
        //No Nulo, llave foránea de Tipo: se refiere al tipo de movimiento migratorio.
        private int m_ID;
        //No Nulo, llave foránea de tabla Dependencia: se refiere a la dependencia donde registra la persona.
        private int m_nIdDependencia;
        //No Nulo: se refiere al tipo de persona (Referida=1; No autorizada=0).
        private bool m_bPersRef;
        //Llave foránea de tabla tipo: se refiere al tipo de motivo para el caso de las personas referidas.
        private Nullable<int> m_nIdMotivo;
        //Opcional: se refiere al texto que describa el motivo en caso no exista el motivo en referencia al tipo.
        private string m_sObservNoPersRef;
        //Opcional, imagen de la persona.
        private byte[] m_xImage;
        //No Nulo: Fecha y hora del evento.
        private DateTime m_dFechaHoraAud;
        //No Nulo, Llave foránea de tabla Operador: se refiere el ID del Usuario.
        private int m_nIdSesion;
        //No Nulo: Eliminación lógica.
        private bool m_bAnulado;

        /// <summary>
        /// All fields start at defaults: bPersRef false means not authorized, and bAnulado false
        /// means active.
        /// </summary>
        public PersonaNoAutorizadaReferida()
        { }

        public int nIdAlertaPR
        {
            get
            {
                return this.m_nIdAlertaPR;
            }
            set
            {
                this.m_nIdAlertaPR = value;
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

        public bool bPersRef
        {
            get
            {
                return this.m_bPersRef;
            }
            set
            {
                this.m_bPersRef = value;
            }
        }

        /// <summary>
        /// Null when no catalog reason applies. In that case the free text in sObservNoPersRef
        /// describes the reason.
        /// </summary>
        public Nullable<int> nIdMotivo
        {
            get
            {
                return this.m_nIdMotivo;
            }
            set
            {
                this.m_nIdMotivo = value;
            }
        }

        public string sObservNoPersRef
        {
            get
            {
                return this.m_sObservNoPersRef;
            }
            set
            {
                this.m_sObservNoPersRef = value;
            }
        }

        /// <summary>
        /// Optional photo bytes, shared by reference with the caller.
        /// </summary>
        public byte[] xImage
        {
            get
            {
                return this.m_xImage;
            }
            set
            {
                this.m_xImage = value;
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
