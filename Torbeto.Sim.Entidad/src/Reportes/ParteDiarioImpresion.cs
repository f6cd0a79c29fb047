/*
 * Holds one row of data for a daily report as serializable, unchecked properties: strings, two
 * DateTime values and four int counters. Nothing in the class computes or cross-checks the values.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class ParteDiarioImpresion
    {
        /// <summary>
        /// Property names here differ in case from their fields, as with m_tipomov and tipomov or
        /// m_dependencia and Dependencia. Code that reads members by name must use the property
        /// spelling.
        /// </summary>
        private string m_tipomov;
        public string tipomov
        {
            get { return m_tipomov; }
            set { m_tipomov = value; }
        }

        private string m_dependencia;
        public string Dependencia
        {
            get { return m_dependencia; }
            set { m_dependencia = value; }
        }

        /// <summary>
        /// Both DateTime fields have no initializer, so they read as DateTime.MinValue until set.
        /// </summary>
        private DateTime m_fechaparte;
        public DateTime Fechaparte
        {
            get { return m_fechaparte; }
            set { m_fechaparte = value; }
        }

        private string m_tipotransporte;
        public string Tipotransporte
        {
            get { return m_tipotransporte; }
            set { m_tipotransporte = value; }
        }

        private string m_transporte;
        public string Transporte
        {
            get { return m_transporte; }
            set { m_transporte = value; }
        }

        private string m_numerovuelo;
        public string Numerovuelo
        {
            get { return m_numerovuelo; }
            set { m_numerovuelo = value; }
        }

        /// <summary>
        /// Horasalida is a full DateTime, so the date part is kept along with the time exactly as
        /// given.
        /// </summary>
        private DateTime m_horasalida;
        public DateTime Horasalida
        {
            get { return m_horasalida; }
            set { m_horasalida = value; }
        }

        private string m_referencia;
        public string Referencia
        {
            get { return m_referencia; }
            set { m_referencia = value; }
        }

        /// <summary>
        /// Numpasajeros is a string, not a number, so any text is accepted and no arithmetic is
        /// done on it here, in contrast to the int counters below.
        /// </summary>
        private string m_numpasajeros;
        public string Numpasajeros
        {
            get { return m_numpasajeros; }
            set { m_numpasajeros = value; }
        }

        private string m_grupocalidmigra;
        public string Grupocalidmigra
        {
            get { return m_grupocalidmigra; }
            set { m_grupocalidmigra = value; }
        }

        private string m_tipoCalidad;
        public string TipoCalidad
        {
            get { return m_tipoCalidad; }
            set { m_tipoCalidad = value; }
        }

        /// <summary>
        /// The four counters start at 0 and accept any int, including negatives. The class keeps no
        /// total of them, and nothing ties them to Numpasajeros.
        /// </summary>
        private int m_cantidadR;
        public int CantidadR
        {
            get { return m_cantidadR; }
            set { m_cantidadR = value; }
        }
        private int m_cantidadT;
        public int CantidadT
        {
            get { return m_cantidadT; }
            set { m_cantidadT = value; }
        }
        private int m_cantidadI;
        public int CantidadI
        {
            get { return m_cantidadI; }
            set { m_cantidadI = value; }
        }
        private int m_cantidadO;
        public int CantidadO
        {
            get { return m_cantidadO; }
            set { m_cantidadO = value; }
        }

        private string m_operador;
        public string Operador
        {
            get { return m_operador; }
            set { m_operador = value; }
        }
        /// <summary>
        /// PaisProdes and Ciudadprodes are independent strings; setting one neither checks nor
        /// changes the other.
        /// </summary>
        private string m_paisProdes;
        public string PaisProdes
        {
            get { return m_paisProdes; }
            set { m_paisProdes = value; }
        }

        private string m_ciudadprodes;
        public string Ciudadprodes
        {
            get { return m_ciudadprodes; }
            set { m_ciudadprodes = value; }
        }

        private string m_parte;
        public string Parte
        {
            get { return m_parte; }
            set { m_parte = value; }
        }
        
    }
}
