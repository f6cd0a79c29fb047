/*
 * Extends EventoTramite with paired origin and destination values for one routing step:
 * dependency, area and user ids, their descriptions, user names and log strings, plus a send date
 * and an optional receipt date. The full constructor fills the inherited IdEventoTramite, the ids
 * and the two dates; the description, name and log strings start null and are filled only through
 * their setters. No property validates or derives anything, so keeping an id consistent with its
 * description or name is left to the caller.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    ///<summary>
    ///Tabla que registra la ruta cumplida del trámite (Terminales de trámites).
    ///Tabla padre: EventoTramite (Ventana:Bandeja).
    ///</summary>
    [Serializable]
    public class RutaTramite:EventoTramite
    {
        private string m_IdDepOrigen;
        private string m_IdDepDestino;
        private string m_IdAreaOrigen;
        private string m_IdAreaDestino;
        /// <summary>
        /// Nullable field, but the full constructor takes a plain int for it, so an instance built
        /// that way always has an origin user while the parameterless constructor leaves it null.
        /// </summary>
        private Nullable<int> m_IdUsrOrigen;
        /// <summary>
        /// Nullable in both the field and the constructor, so a step can be created with
        /// IdUsrDestino null even through the full constructor.
        /// </summary>
        private Nullable<int> m_IdUsrDestino;
        /// <summary>
        /// Non-nullable: with the parameterless constructor it reads DateTime.MinValue until set,
        /// whereas FechaRecepcion reads null.
        /// </summary>
        private DateTime m_FechaEnvio;
        /// <summary>
        /// Stays null until a receipt date is passed to the constructor or assigned, so readers
        /// check HasValue before using it.
        /// </summary>
        private Nullable<DateTime> m_FechaRecepcion;
        /// <summary>
        /// No constructor touches this field or the seven after it, so a RutaTramite built from ids
        /// alone has null text for every origin and destination label.
        /// </summary>
        private string m_DescDepOrigen;
        private string m_DescDepDestino;
        private string m_DescAreaOrigen;
        private string m_DescAreaDestino;
        private string m_NomUsrOrigen;
        private string m_NomUsrDestino;
        private string m_LogUsrOrigen;
        private string m_LogUsrDestino;

        /// <summary>
        /// Constructor
        /// </summary>
        public RutaTramite()
        {
        }

        /// <summary>
        /// Constructor de clase
        /// </summary>
        /// <param name="m_IdEventoTramite"></param>
        /// <param name="m_IdDepOrigen"></param>
        /// <param name="m_IdDepDestino"></param>
        /// <param name="m_IdAreaOrigen"></param>
        /// <param name="m_IdAreaDestino"></param>
        /// <param name="m_IdUsrOrigen"></param>
        /// <param name="m_IdUsrDestino"></param>
        /// <param name="m_FechaEnvio"></param>
        /// <param name="m_FechaRecepcion"></param>
        public RutaTramite(int m_IdEventoTramite, string m_IdDepOrigen, string m_IdDepDestino, string m_IdAreaOrigen, string m_IdAreaDestino, int m_IdUsrOrigen, Nullable<int> m_IdUsrDestino, DateTime m_FechaEnvio, Nullable<DateTime> m_FechaRecepcion)
        {
            // Goes through the IdEventoTramite property inherited from EventoTramite, as this
            // class declares no field for it, so whatever that setter does applies here too.
            this.IdEventoTramite = m_IdEventoTramite;
            this.m_IdDepOrigen = m_IdDepOrigen;
            this.m_IdDepDestino = m_IdDepDestino;
            this.m_IdAreaOrigen = m_IdAreaOrigen;
            this.m_IdAreaDestino = m_IdAreaDestino;
            // The int parameter converts implicitly to int?, so this always stores a value; null
            // is only reachable through the IdUsrOrigen setter or by using the parameterless
            // constructor.
            this.m_IdUsrOrigen = m_IdUsrOrigen;
            this.m_IdUsrDestino = m_IdUsrDestino;
            this.m_FechaEnvio = m_FechaEnvio;
            // May receive null, which leaves FechaRecepcion without a value exactly as the
            // parameterless constructor does.
            this.m_FechaRecepcion = m_FechaRecepcion;
        }

        /// <summary>
        /// Dependencia Origen
        /// </summary>
        public string IdDepOrigen
        {
            get
            {
                return this.m_IdDepOrigen;
            }
            set
            {
                // Stores the id only; DescDepOrigen is not looked up or cleared, so changing the
                // id leaves any earlier description in place.
                this.m_IdDepOrigen = value;
            }
        }

        /// <summary>
        /// Dependencia Destino
        /// </summary>
        public string IdDepDestino
        {
            get
            {
                return this.m_IdDepDestino;
            }
            set
            {
                this.m_IdDepDestino = value;
            }
        }

        /// <summary>
        /// Area Origen
        /// </summary>
        public string IdAreaOrigen
        {
            get
            {
                return this.m_IdAreaOrigen;
            }
            set
            {
                this.m_IdAreaOrigen = value;
            }
        }

        /// <summary>
        /// Area Destino
        /// </summary>
        public string IdAreaDestino
        {
            get
            {
                return this.m_IdAreaDestino;
            }
            set
            {
                this.m_IdAreaDestino = value;
            }
        }

        /// <summary>
        /// Usuario Origen
        /// </summary>
        public Nullable<int> IdUsrOrigen
        {
            get
            {
                return this.m_IdUsrOrigen;
            }
            set
            {
                // Accepts null, unlike the full constructor's origin-user parameter.
                this.m_IdUsrOrigen = value;
            }
        }

        /// <summary>
        /// Usuario Destino
        /// </summary>
        public Nullable<int> IdUsrDestino
        {
            get
            {
                return this.m_IdUsrDestino;
            }
            set
            {
                this.m_IdUsrDestino = value;
            }
        }


        /// <summary>
        /// Fecha de Envío
        /// </summary>
        public DateTime FechaEnvio
        {
            get
            {
                return this.m_FechaEnvio;
            }
            set
            {
                this.m_FechaEnvio = value;
            }
        }


        /// <summary>
        /// Fecha de Recepción
        /// </summary>
        public Nullable<DateTime> FechaRecepcion
        {
            get
            {
                return this.m_FechaRecepcion;
            }
            set
            {
                // Accepts null, so a receipt date set earlier can be cleared again.
                this.m_FechaRecepcion = value;
            }
        }

        /// <summary>
        /// Descrición de la Depenciencia Origen
        /// </summary>
        public string DescDepOrigen
        {
            get
            {
                return this.m_DescDepOrigen;
            }
            set
            {
                this.m_DescDepOrigen = value;
            }
        }

        /// <summary>
        /// Descripción de la Dependencia Destino
        /// </summary>
        public string DescDepDestino
        {
            get
            {
                return this.m_DescDepDestino;
            }
            set
            {
                this.m_DescDepDestino = value;
            }
        }

        /// <summary>
        /// Descripción del Area Origen
        /// </summary>
        public string DescAreaOrigen
        {
            get
            {
                return this.m_DescAreaOrigen;
            }
            set
            {
                this.m_DescAreaOrigen = value;
            }
        }

        /// <summary>
        /// Descripción del Area Destino
        /// </summary>
        public string DescAreaDestino
        {
            get
            {
                return this.m_DescAreaDestino;
            }
            set
            {
                this.m_DescAreaDestino = value;
            }
        }


        /// <summary>
        /// Descripción del Usuario Origen
        /// </summary>
        public string NomUsrOrigen
        {
            get
            {
                return this.m_NomUsrOrigen;
            }
            set
            {
                this.m_NomUsrOrigen = value;
            }
        }


        /// <summary>
        /// Descripción del Usuario Destino
        /// </summary>
        public string NomUsrDestino
        {
            get
            {
                return this.m_NomUsrDestino;
            }
            set
            {
                this.m_NomUsrDestino = value;
            }
        }

        /// <summary>
        /// Log Usuario Origen
        /// </summary>
        public string LogUsrOrigen
        {
            get
            {
                return this.m_LogUsrOrigen;
            }
            set
            {
                this.m_LogUsrOrigen = value;
            }
        }

        /// <summary>
        /// Log Usuario Destino
        /// </summary>
        public string LogUsrDestino
        {
            get
            {
                return this.m_LogUsrDestino;
            }
            set
            {
                this.m_LogUsrDestino = value;
            }
        }
    }
}
