using System;




namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase que almacena los datos la información de una Habilitacion
    /// </summary>
    [Serializable]
    public class Habilitacion
    {
        /// <summary>
        /// The default construction leaves IdHabilitacion at 0 and both dates at DateTime.MinValue
        /// until they are set.
        /// </summary>
        public Habilitacion() {}

        /// <summary>
        /// Id Habilitacion 
        /// </summary>
        private int m_IdHabilitacion;
        /// <summary>
        /// Id Habilitacion 
        /// </summary>
        public int IdHabilitacion
        {
            set { m_IdHabilitacion = value; }
            get { return m_IdHabilitacion; }
        }

        /// <summary>
        /// Documento de identidad de la Habilitacion 
        /// </summary>
        private string m_IdDocumento;
        /// <summary>
        /// Documento de identidad de la Habilitacion 
        /// </summary>
        public string IdDocumento
        {
            set { m_IdDocumento = value; }
            get { return m_IdDocumento; }
        }

        /// <summary>
        /// Número del documento de identidad  de la Habilitacion 
        /// </summary>
        private string m_NumeroDoc;
        /// <summary>
        /// Número del documento de identidad  de la Habilitacion 
        /// </summary>
        public string NumeroDoc
        {
            set { m_NumeroDoc = value; }
            get { return m_NumeroDoc; }
        }

        /// <summary>
        /// Tipo de Accion de la Habilitacion 
        /// </summary>
        private string m_TipoAccion;
        /// <summary>
        /// Tipo de Accion de la Habilitacion 
        /// </summary>
        public string TipoAccion
        {
            set { m_TipoAccion = value; }
            get { return m_TipoAccion; }
        }

        /// <summary>
        /// Numero Referencia de Habilitacion 
        /// </summary>
        private string m_Referencia;
        /// <summary>
        /// Numero Referencia de Habilitacion 
        /// </summary>
        public string Referencia
        {
            set { m_Referencia = value; }
            get { return m_Referencia; }
        }

        /// <summary>
        /// Fecha de Habilitacion 
        /// </summary>
        private DateTime m_Fecha;
        /// <summary>
        /// Fecha de Habilitacion 
        /// </summary>
        public DateTime Fecha
        {
            set { m_Fecha = value; }
            get { return m_Fecha; }
        }

        /// <summary>
        /// Fecha de Auditoria de Habilitacion 
        /// </summary>
        private DateTime m_FechaAud;
        /// <summary>
        /// Fecha de Auditoria de Habilitacion 
        /// </summary>
        public DateTime FechaAud
        {
            set { m_FechaAud = value; }
            get { return m_FechaAud; }
        }

        /// <summary>
        /// Pais de Nacimiento de Habilitacion 
        /// </summary>
        private string m_IdPaisNac;
        /// <summary>
        /// Pais de Nacimiento de Habilitacion 
        /// </summary>
        public string IdPaisNac
        {
            set { m_IdPaisNac = value; }
            get { return m_IdPaisNac; }
        }
    }
}
