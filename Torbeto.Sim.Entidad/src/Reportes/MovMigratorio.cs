using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class MovMigratorio
    {
        /// <summary>
        /// The report row is filled through setters. Unset dates stay at DateTime.MinValue and
        /// unset strings stay null.
        /// </summary>
        public MovMigratorio() { }

        /// <summary>
        /// This DateTime is non-nullable, so a missing operator start time reads DateTime.MinValue.
        /// </summary>
        private DateTime m_FecIniOperador;
        public System.DateTime FecIniOperador
        {
            set { m_FecIniOperador = value; }
            get { return m_FecIniOperador; }
        }


       /// <summary>
       /// Turno 
       /// </summary>
        private string m_turno;
        /// <summary>
        /// Turno segun Mayor 
        /// </summary>
        public System.String Turno
        {
            set { m_turno = value; }
            get { return m_turno; }
        }

      
       /// <summary>
       /// Tipo de Documento de Control
       /// </summary>
        private string m_IdDocControl;
        /// <summary>
        /// Tipo de Documento de Control
        /// </summary>
        public string IdDocControl
        {
            set { m_IdDocControl = value; }
            get { return m_IdDocControl; }
        }


        /// <summary>
        /// Numero de Documento de Control
        /// </summary>
        private string m_NumDocControl;
        /// <summary>
        /// Numero de Documento de Control
        /// </summary>
        public string NumDocControl
        {
            get { return m_NumDocControl; }
            set { m_NumDocControl = value; }
        }


        /// <summary>
        /// Aerolinea del Vuelo
        /// </summary>
        private string m_idlineaAerea;
        /// <summary>
        /// Aerolinea del Vuelo
        /// </summary>
        public string IdlineaAerea
        {
            get { return m_idlineaAerea; }
            set { m_idlineaAerea = value; }
        }


        /// <summary>
        /// Numero del Vuelo
        /// </summary>
        private string m_numeroVuelo;
        /// <summary>
        /// Numero del Vuelo
        /// </summary>
        public string NumeroVuelo
        {
            get { return m_numeroVuelo; }
            set { m_numeroVuelo = value; }
        }


        /// <summary>
        /// Provincia de Desembarque
        /// </summary>
        private string m_prodes;
        /// <summary>
        /// Provincia de Desembarque
        /// </summary>
        public string Prodes
        {
            set { m_prodes = value; }
            get { return m_prodes; }
        }


        /// <summary>
        /// Paterno del Titular
        /// </summary>
        private string m_paterno;
        /// <summary>
        /// Paterno del Titular
        /// </summary>
        public string Paterno
        {
            set { m_paterno = value; }
            get { return m_paterno; }
        }


        /// <summary>
        /// Materno del Titular
        /// </summary>
        private string m_materno;
        /// <summary>
        /// Materno del Titular
        /// </summary>
        public string Materno
        {
            set { m_materno = value; }
            get { return m_materno; }
        }


        /// <summary>
        /// Nombre del Titular
        /// </summary>
        private string m_nombre;
        /// <summary>
        /// Nombre del Titular
        /// </summary>
        public string Nombre
        {
            set { m_nombre = value; }
            get { return m_nombre; }
        }


        /// <summary>
        /// Tipo Documento del Titular
        /// </summary>
        private string m_IdDocumento;
        /// <summary>
        /// Tipo Documento del Titular
        /// </summary>
        public string IdDocumento
        {
            set { m_IdDocumento = value; }
            get { return m_IdDocumento; }
        }


        /// <summary>
        /// Numero Documento del Titular
        /// </summary>
        private string m_NumeroDoc;
        /// <summary>
        /// Numero Documento del Titular
        /// </summary>
        public string NumeroDoc
        {
            set { m_NumeroDoc = value; }
            get { return m_NumeroDoc; }
        }


        /// <summary>
        /// Fecha del control
        /// </summary>
        private DateTime m_dFechaControl;
        /// <summary>
        /// Fecha del control
        /// </summary>
        public System.DateTime DFechaControl
        {
            set { m_dFechaControl = value; }
            get { return m_dFechaControl; }
        }


        /// <summary>
        /// Identidad del controlador
        /// </summary>
        private string m_rq;
        /// <summary>
        /// Identidad del controlador
        /// </summary>
        public string Rq
        {
            get { return m_rq; }
            set { m_rq = value; }
        }


    }
}
