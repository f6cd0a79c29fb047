/*
 * Holds one oficio record tied to an IdMovMigratorio and an IdDependencia. It also carries the
 * year, number, date, Tipo, a used flag, an nroTransaccionRQ and a NumeroOficioSalida. All members
 * are plain properties over private fields except Dependencia.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "OficioRequerimiento"
    [Serializable()]
    public class OficioRq
    {
        private string m_Anio;
        private string m_NumeroOficio;
        /// <summary>
        /// Fecha defaults to DateTime.MinValue when unset.
        /// </summary>
        private DateTime m_Fecha;
        private string m_IdMovMigratorio;
        private string m_IdDependencia;
        /// <summary>
        /// Starts false, and nothing in this class sets it.
        /// </summary>
        private bool m_OficioUsado;
        private string m_nroTransaccionRQ;
        private string m_Tipo;
        private string m_NumeroOficioSalida;

        public OficioRq()
        {
		}

        public string Anio
        {
            get { return m_Anio; }
            set { m_Anio = value; }
        }

        public string NumeroOficio
        {
            get { return m_NumeroOficio; }
            set { m_NumeroOficio = value; } 
        }

        public DateTime Fecha
        {
            get { return m_Fecha; }
            set { m_Fecha = value; }
        }

        public string IdMovMigratorio
        {
            get { return m_IdMovMigratorio; }
            set { m_IdMovMigratorio = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public bool OficioUsado
        {
            get { return m_OficioUsado; }
            set { m_OficioUsado = value; }
        }

        public string nroTransaccionRQ
        {
            get { return m_nroTransaccionRQ; }
            set { m_nroTransaccionRQ = value; }
        }

        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        /// <summary>
        /// A read-only alias that returns the same m_IdDependencia field as IdDependencia. It
        /// always matches that property and can only change through it.
        /// </summary>
        public string Dependencia
        {
            get { return m_IdDependencia; }
        }

        public string NumeroOficioSalida
        {
            get => m_NumeroOficioSalida; set => m_NumeroOficioSalida = value;
        }

        #endregion
    }
}
