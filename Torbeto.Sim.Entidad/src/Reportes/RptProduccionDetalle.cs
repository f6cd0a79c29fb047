/*
 * Holds one detail row of a production report. It has a control document id and number, the
 * person's name parts, nationality, document type and number, a state, a control date and sex. All
 * values are strings except the control date, and every property is a plain pass-through with no
 * checks.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class RptProduccionDetalle
    {
        /// <summary>
        /// Leaves every string null and FechaControl at DateTime.MinValue until assigned.
        /// </summary>
        public RptProduccionDetalle()
        {
        }

        #region Miembros Privados

        /// <summary>
        /// Ids are kept as strings, so comparisons are textual: "01" and "1" are different values.
        /// </summary>
        private string m_IdDocControl;
        private string m_NumDocControl;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private string m_IdPaisNacionalidad;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private string m_EstadoRq;
        private DateTime m_FechaControl;
        private string m_Sexo;

        #endregion

        public string IdDocControl
        {
            get { return m_IdDocControl; }
            set { m_IdDocControl = value; }
        }

        public string NumDocControl
        {
            get { return m_NumDocControl; }
            set { m_NumDocControl = value; }
        }

        /// <summary>
        /// The name parts are stored separately; no combined full name is built here.
        /// </summary>
        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }

        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        
        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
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

        
        public string EstadoRq
        {
            get { return m_EstadoRq; }
            set { m_EstadoRq = value; }
        }

        /// <summary>
        /// Non-nullable, so a missing control date appears as DateTime.MinValue.
        /// </summary>
        public DateTime FechaControl
        {
            get { return m_FechaControl; }
            set { m_FechaControl = value; }
        }

        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }
    }
}
