/*
 * Holds one row of an authorized-exits report. It has the person's name parts, birth date, sex,
 * two office-reference strings, a document id and a description. Each property simply stores or
 * returns its private field, with no validation or derived values.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class RptSalidasAutorizadas
    {
        #region Constructor
        public RptSalidasAutorizadas()
        { }
        #endregion

        #region Miembros Privados

        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        /// <summary>
        /// Non-nullable, so an unassigned birth date reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime m_FechaNacimiento;
        private string m_Sexo;
        /// <summary>
        /// OficioTorbeto and OficioOtro are independent strings; either, both or neither may be
        /// filled.
        /// </summary>
        private string m_OficioTorbeto;
        /// <summary>
        /// IdDocumento is a string, so matching is textual and not numeric.
        /// </summary>
        private string m_IdDocumento;
        private string m_Descripcion;
        private string m_OficioOtro;
        #endregion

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

        public DateTime FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        public string Sexo
        { 
            get { return m_Sexo;}
            set { m_Sexo = value; }
        }

        public string OficioTorbeto
        { 
            get { return m_OficioTorbeto;}
            set { m_OficioTorbeto = value; }
        }

        public string IdDocumento
        { 
            get { return m_IdDocumento;}
            set { m_IdDocumento = value; }
        }

        public string Descripcion
        { 
            get { return m_Descripcion;}
            set { m_Descripcion = value; }
        }

        public string OficioOtro
        {
            get { return m_OficioOtro; }
            set { m_OficioOtro = value; }
        }
    }
}
