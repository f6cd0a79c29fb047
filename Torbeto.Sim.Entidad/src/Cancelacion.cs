/*
 * Holds the data of a cancellation as plain fields behind get/set properties, adding type,
 * requester, document identity and dates to what it inherits from TramiteInm. No property checks
 * or changes its value.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class Cancelacion:TramiteInm
    {
        #region					:: VARIABLES PRIVADAS ::

        private string m_Tipo;
        private string m_Solicitante;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private DateTime m_FechaDoc;
        private DateTime m_dFechaRecepcion;
        
        #endregion

        #region					:: DECLARACION DE PROPIEDADES ::

        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        public string Solicitante
        {
            get { return m_Solicitante; }
            set { m_Solicitante = value; }
        }

        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }

        /// <summary>
        /// FechaDoc and dFechaRecepcion are non-nullable, so a date that was never set reads as
        /// DateTime.MinValue rather than null. Callers must test for that value to detect a missing
        /// date.
        /// </summary>
        public DateTime FechaDoc
        {
            get { return m_FechaDoc; }
            set { m_FechaDoc = value; }
        }
        public DateTime dFechaRecepcion
        {
            get { return m_dFechaRecepcion; }
            set { m_dFechaRecepcion = value; }
        }

                

        #endregion
    }
}
