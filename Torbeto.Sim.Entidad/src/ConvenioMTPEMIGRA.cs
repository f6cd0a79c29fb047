/*
 * Holds a person's name parts, birth date, sex, address and a start and end date as serializable
 * read/write properties with no logic. The three DateTime fields are value types, so an object
 * that was never filled reports DateTime.MinValue rather than null for each date, and callers must
 * treat that value as unset.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class ConvenioMTPEMIGRA
    {
        string m_sPaterno;
        string m_sMaterno;
        string m_sNombre;
        DateTime m_dFechaNacimiento;
        string m_sSexo;
        string m_sDomicilio;
        /// <summary>
        /// No order is checked between dFechaInicio and dFechaFin, so an end earlier than the start
        /// is stored as given.
        /// </summary>
        DateTime m_dFechaInicio;
        DateTime m_dFechaFin;
        
        public ConvenioMTPEMIGRA()
        {
        }


        public string sPaterno
        {
            get { return m_sPaterno; }
            set { m_sPaterno = value; }
        }

        public string sMaterno
        {
            get { return m_sMaterno; }
            set { m_sMaterno = value; }
        }

        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        public DateTime dFechaNacimiento
        {
            get { return m_dFechaNacimiento; }
            set { m_dFechaNacimiento = value; }
        }

        public string sSexo
        {
            get { return m_sSexo; }
            set { m_sSexo = value; }
        }

        public string sDomicilio
        {
            get { return m_sDomicilio; }
            set { m_sDomicilio = value; }
        }

        public DateTime dFechaInicio
        {
            get { return m_dFechaInicio; }
            set { m_dFechaInicio = value; }
        }

        public DateTime dFechaFin
        {
            get { return m_dFechaFin; }
            set { m_dFechaFin = value; }
        }
    }
}
