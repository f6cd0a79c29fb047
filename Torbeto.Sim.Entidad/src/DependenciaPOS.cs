/*
 * Serializable data object linking an IdDependenciaPOS to an IdDependencia, with a name, an active
 * flag, a session id and an audit timestamp; each property only reads or writes its field.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DependenciaPOS
    {
        #region Constructores
        public DependenciaPOS()
        {
        }
        #endregion
        #region Atributos
        private string m_IdDependenciaPOS;
        private string m_IdDependencia;
        private string m_Nombre;
        private int m_IdSesion;
        /// <summary>
        /// Having no modifier, this field is private like the rest; as a DateTime it holds
        /// DateTime.MinValue until set and is never null.
        /// </summary>
        DateTime dFechaHoraAud;
        /// <summary>
        /// Starts false, so a new instance is inactive until ActivoPOS is set.
        /// </summary>
        private bool m_ActivoPOS = false;
        #endregion

        #region Propiedades
        public string IdDependenciaPOS
        {
            get { return m_IdDependenciaPOS; }
            set { m_IdDependenciaPOS = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        public bool ActivoPOS
        {
            get { return m_ActivoPOS; }
            set { m_ActivoPOS = value; }
        }
        public int IdSesion
        {
            get { return m_IdSesion; }
            set { m_IdSesion = value; }
        }
        public DateTime DFechaHoraAud
        {
            get { return dFechaHoraAud; }
            set { dFechaHoraAud = value; }
        }
        #endregion
    }
}
