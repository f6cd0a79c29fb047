/*
 * Holds one operator shift assignment as plain fields: scheduled start and end, actual start and
 * end that may be absent, status flags, ids, and related Usuario, Turno, Estacion and Record
 * objects. Each property stores or returns its own field only, so ids and the related objects, or
 * flags and their dates, never update each other. Only the parameterless constructor exists, so
 * every value comes from property assignments.
 */
using System;
using System.Data.OleDb;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class TurnoOperador
    {
        #region Variables - Miembros de clase

        /// <summary>
        /// Non-nullable, so an unassigned scheduled start or end reads DateTime.MinValue, while
        /// FechaInicio and FechaFin below are nullable and read null until set.
        /// </summary>
        DateTime m_FechaTurnoIni;
        DateTime m_FechaTurnoFin;
        int m_IdOperador;
        Boolean m_Activo;
        int m_IdTurnoOperador;
        /// <summary>
        /// Iniciado and FechaInicio, like Finalizado and FechaFin, are set independently, so a
        /// record can hold a true flag with a null date or the reverse.
        /// </summary>
        Boolean m_Iniciado;
        Boolean m_Extemporaneo;
        int m_IdTurno;
        DateTime? m_FechaInicio;
        string m_IdDependencia;
        DateTime? m_FechaFin;
        Boolean m_Finalizado;
        /// <summary>
        /// Nullable, while Estacion is a separate object reference; setting Estacion does not fill
        /// this id, nor does setting the id load the object.
        /// </summary>
        int? m_IdEstacion;
        /// <summary>
        /// Because the class is serializable, serializing an instance with these references set
        /// also requires their types to be serializable, or the runtime's formatters throw.
        /// </summary>
        private Usuario m_Usuario;
        private Turno m_Turno;
        private Estacion m_Estacion;
        private Record m_record;
        #endregion	Variables - Miembros de clase

        #region Constructor

        public TurnoOperador()
        {
        }

        #endregion	Constructor

        #region Propiedades

        public DateTime FechaTurnoIni
        {
            get
            {
                return m_FechaTurnoIni;
            }
            set
            {
                m_FechaTurnoIni = value;
            }
        }

        public DateTime FechaTurnoFin
        {
            get
            {
                return m_FechaTurnoFin;
            }
            set
            {
                m_FechaTurnoFin = value;
            }
        }

        public int IdOperador
        {
            get
            {
                return m_IdOperador;
            }
            set
            {
                m_IdOperador = value;
            }
        }

        public Boolean Activo
        {
            get
            {
                return m_Activo;
            }
            set
            {
                m_Activo = value;
            }
        }

        public int IdTurnoOperador
        {
            get
            {
                return m_IdTurnoOperador;
            }
            set
            {
                m_IdTurnoOperador = value;
            }
        }

        public Boolean Iniciado
        {
            get
            {
                return m_Iniciado;
            }
            set
            {
                m_Iniciado = value;
            }
        }

        public Boolean Extemporaneo
        {
            get
            {
                return m_Extemporaneo;
            }
            set
            {
                m_Extemporaneo = value;
            }
        }

        public int IdTurno
        {
            get
            {
                return m_IdTurno;
            }
            set
            {
                m_IdTurno = value;
            }
        }

        public DateTime? FechaInicio
        {
            get
            {
                return m_FechaInicio;
            }
            set
            {
                m_FechaInicio = value;
            }
        }

        public string IdDependencia
        {
            get
            {
                return m_IdDependencia;
            }
            set
            {
                m_IdDependencia = value;
            }
        }

        public DateTime? FechaFin
        {
            get
            {
                return m_FechaFin;
            }
            set
            {
                m_FechaFin = value;
            }
        }

        public Boolean Finalizado
        {
            get
            {
                return m_Finalizado;
            }
            set
            {
                m_Finalizado = value;
            }
        }

        public int? IdEstacion
        {
            get
            {
                return m_IdEstacion;
            }
            set
            {
                m_IdEstacion = value;
            }
        }
        public Usuario Usuario
        {
            get
            {
                return this.m_Usuario;
            }
            set
            {
                this.m_Usuario = value;
            }
        }
        /// <summary>
        /// Assigning Turno leaves IdTurno unchanged; keep both in step when either is set.
        /// </summary>
        public Turno Turno
        {
            get { return this.m_Turno; }
            set { this.m_Turno = value;}
        }
        public Estacion Estacion
        {
            get { return this.m_Estacion ; }
            set { this.m_Estacion = value; }
        }

        /// <summary>
        /// Returns m_record as stored with no copy made, so callers share the same instance.
        /// </summary>
        public Record Record
        {
            get { return this.m_record; }
            set { this.m_record = value; }
        }

        #endregion Propiedades
    }
}
