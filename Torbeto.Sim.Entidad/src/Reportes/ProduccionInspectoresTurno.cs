/*
 * Holds one report row keyed by IdTurno, with an Inspector, a Supervisor, a FechaInicio, an
 * optional FechaFin, a Maquina and a Cantidad. Each value is passed through its property
 * unchanged.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class ProduccionInspectoresTurno
    {
        #region campos
            int     m_idTurno;
            String  m_inspector;
            String  m_supervisor;
            /// <summary>
            /// FechaInicio is a non-nullable DateTime and reads as MinValue when unset, while
            /// FechaFin is DateTime? and stays null for a row without an end. The class stores both
            /// as given and does not compare them.
            /// </summary>
            DateTime m_fechaInicio;
            DateTime? m_fechaFin;
            String  m_maquina; 
            /// <summary>
            /// An int that starts at 0 until it is set.
            /// </summary>
            int m_cantidad;
            #endregion

        #region constructor
        public ProduccionInspectoresTurno()
        { 
        }
        #endregion

        #region propiedades
        public int IdTurno
            {
                get { return this.m_idTurno; }
                set { this.m_idTurno = value; }
            }
        public String  Inspector
        {
            get { return this.m_inspector; }
            set { this.m_inspector = value; }
        }

        public String Supervisor
        {
            get { return this.m_supervisor; }
            set { this.m_supervisor = value; }
        }

        public DateTime FechaInicio
        {
            get { return this.m_fechaInicio; }
            set { this.m_fechaInicio = value; }
        }

        public DateTime? FechaFin
        {
            get { return this.m_fechaFin; }
            set { this.m_fechaFin = value; }
        }

        public String Maquina
        {
            get { return this.m_maquina; }
            set { this.m_maquina = value; }
        }

        public int Cantidad
        {
            get { return this.m_cantidad; }
            set { this.m_cantidad = value; }
        }
        #endregion
    }
}
