/*
 * Holds one record's values as a serializable object that is built empty and filled through
 * properties, each of which stores and returns its own private field with no validation.
 * FechaInicio and FechaFin are non-nullable and read DateTime.MinValue until set. Nothing here
 * checks that FechaFin falls after FechaInicio.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Proyecto
    {
        private string m_CodProyecto;
        private string m_Nombre;
        private DateTime m_FechaInicio;
        private DateTime m_FechaFin;
        private string m_Observacion;
        /// <summary>
        /// Kept separate from m_Observacion; setting Observacion does not fill ObservacionLimp, so
        /// callers set each one.
        /// </summary>
        private string m_ObservacionLimp;

        private string m_Tipo; 
        private string m_CodArea;
        private string m_Login;

        public Proyecto() 
        { }

        public string CodProyecto
        {
            get { return m_CodProyecto; }
            set { m_CodProyecto = value; }
        }
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        public DateTime FechaInicio
        {
            get { return m_FechaInicio; }
            set { m_FechaInicio = value; }
        }
        public DateTime FechaFin
        {
            get { return m_FechaFin; }
            set { m_FechaFin = value; }
        }
        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
        public string ObservacionLimp
        {
            get { return m_ObservacionLimp; }
            set { m_ObservacionLimp = value; }
        }
        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }
        public string CodArea
        {
            get { return m_CodArea; }
            set { m_CodArea = value; }
        }

        public string Login
        {
            get { return m_Login; }
            set { m_Login = value; }
        }
    }
}
