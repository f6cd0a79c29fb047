/*
 * Holds an integer request id and a text observation in a serializable object whose properties
 * read and write the fields directly, with no validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class SolicitudCorreccion
    {        
        //Declaracion de variables.
        private int m_IdSolicitud;
        /// <summary>
        /// Stays null until set, while the id defaults to zero.
        /// </summary>
        private string m_Observacion;

        #region "Constructor"
        public SolicitudCorreccion()
        {
        }
        #endregion

        #region "Propiedades"
        
        public int IdSolicitud
        {
            get { return m_IdSolicitud; }
            set { m_IdSolicitud = value; }
        }   

        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
        #endregion
    }
}
