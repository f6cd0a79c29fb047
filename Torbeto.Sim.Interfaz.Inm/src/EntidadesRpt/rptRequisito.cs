/*
 * Holds one record's values in private fields, each exposed through a get/set property with no
 * validation or other logic between them.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    public class rptRequisito
    {
        private string m_Requisito;
        private string m_TipoRequisito;
        private string m_Presentado;
        /// <summary>
        /// As a DateTime value type, this reads as DateTime.MinValue rather than null until
        /// FechaRecepcion is assigned.
        /// </summary>
        private DateTime m_FechaRecepcion;
        private string m_Operador;
        /// <summary>
        /// Both integer fields default to 0 when never set, so a zero cannot tell an unset value
        /// from a real zero.
        /// </summary>
        private int m_contador;
        private int m_numFolio;
        /// <summary>
        /// Uses a different prefix from the other fields but is backed the same way, through the
        /// Obligatorio property.
        /// </summary>
        private string _Obligatorio;

        /// <summary>
        /// The constructor assigns nothing, so every string property starts as null.
        /// </summary>
        public rptRequisito()
        {
        }

        public DateTime FechaRecepcion
        {
            get { return m_FechaRecepcion; }
            set { m_FechaRecepcion = value; }
        }

        public string Operador
        {
            get { return m_Operador; }
            set { m_Operador = value; }
        }

        public string Presentado
        {
            get { return m_Presentado; }
            set { m_Presentado = value; }
        }

        public string TipoRequisito
        {
            get { return m_TipoRequisito; }
            set { m_TipoRequisito = value; }
        }

        public string Requisito
        {
            get { return m_Requisito; }
            set { m_Requisito = value; }
        }

        public int Contador 
        {
            get { return m_contador; }
            set { m_contador = value; }
            
        }

        public int NumFolio
        {
            get { return m_numFolio; }
            set { m_numFolio = value; }
        }


        public string Obligatorio
        {
            get { return _Obligatorio; }
            set { _Obligatorio = value; }
        }
    }
}
