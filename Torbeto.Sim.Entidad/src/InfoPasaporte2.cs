/*
 * Carries a second group of passport values: tramite and passport numbers, a previous state, name
 * and physical-description strings, a tramite type id, a registration time and a description.
 * Fields and properties map one to one with no logic, and the empty constructor sets nothing.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class InfoPasaporte2
    {
        #region miembros privados
        private string m_sNumeroTramite;
        private string m_sPasNumero;
        private string m_sEstadoAnterior;
        private string m_sPaterno;
        private string m_sMaterno;
        private string m_sNombre;
        private string m_sSexo;
        private string m_ColorOjos;
        private string m_ColoCabello;
        /// <summary>
        /// An int, so it reads 0 until set; DFechaHoraReg likewise reads DateTime.MinValue.
        /// </summary>
        private int m_IdTipoTramite;
        /// <summary>
        /// These two fields have no access modifier, which in C# makes them private, and no m_
        /// prefix. Their properties DFechaHoraReg and SDescripcion still read and write them like
        /// the others.
        /// </summary>
        DateTime dFechaHoraReg;
        String sDescripcion;
        #endregion

        public InfoPasaporte2()
        { }

        #region propiedades
        /// <summary>
        /// Declared with String rather than string. Both name System.String, so the type matches
        /// the field.
        /// </summary>
        public String SNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }
        public string SPasNumero
        {
            get { return m_sPasNumero; }
            set { m_sPasNumero = value; }
        }
        public string SEstadoAnterior
        {
            get { return m_sEstadoAnterior; }
            set { m_sEstadoAnterior = value; }
        }
        public string SPaterno
        {
            get { return m_sPaterno; }
            set { m_sPaterno = value; }
        }
        public string SMaterno
        {
            get { return m_sMaterno; }
            set { m_sMaterno = value; }
        }
        public string SNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }
        public string SSexo
        {
            get { return m_sSexo; }
            set { m_sSexo = value; }
        }
        public string ColorOjos
        {
            get { return m_ColorOjos; }
            set { m_ColorOjos = value; }
        }
        public string ColoCabello
        {
            get { return m_ColoCabello; }
            set { m_ColoCabello = value; }
        }
        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }
        public DateTime DFechaHoraReg
        {
            get { return dFechaHoraReg; }
            set { dFechaHoraReg = value; }
        }
        public String SDescripcion
        {
            get { return sDescripcion; }
            set { sDescripcion = value; }
        }
        #endregion
    }

}
