/*
 * Serializable Turno record holding an int id, HoraInicio and HoraFin as ints, an Activo flag, a
 * description and an IdDependencia string, all as plain get/set properties.
 */
using System;
 

namespace Torbeto.Sim.Entidad
{
    [Serializable]
 
    public class Turno
    {
         
        private int m_Idturno;
        /// <summary>
        /// HoraInicio and HoraFin are stored as given, with no range or order check. Neither setter
        /// rejects a negative value or an end earlier than the start.
        /// </summary>
        private int m_HoraInicio;
        private int m_HoraFin;
        /// <summary>
        /// Activo is a plain bool, so a new Turno reads false until it is set to true.
        /// </summary>
        private bool m_Activo;
        private string m_descripcion;
        private string m_idDependencia;
 
    
        #region "Constructor"
        public Turno()
        { }
 

        #endregion
        
        #region "Propiedades"
        public int Idturno
        {
            get { return m_Idturno; }
            set { m_Idturno = value; }
        }
        public int HoraInicio
        {
            get { return m_HoraInicio; }
            set { m_HoraInicio = value; }
        }
        public int HoraFin
        {
            get { return m_HoraFin; }
            set { m_HoraFin = value; }
        }
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
        public string Descripcion
        {
            get { return m_descripcion; }
            set { m_descripcion = value; }
        }
        public string IdDependencia
        {
            get { return m_idDependencia; }
            set { m_idDependencia = value; }
        }
        #endregion
    }
}
