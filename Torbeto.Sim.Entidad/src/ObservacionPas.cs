/*
 * Holds one observation entry: a string id, a description and an active flag, filled by the
 * three-argument constructor or through the properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ObservacionPas
    {
        private string m_idObservacionPas;
        private string m_descripcion;
        private bool m_activo;


        public ObservacionPas()
        {
        }

        /// <summary>
        /// Parameter names match the fields, so this. is what makes each line write the field
        /// instead of reassigning the parameter.
        /// </summary>
        public ObservacionPas(string m_idObservacionPas, string m_descripcion, bool m_activo)
        {
            this.m_idObservacionPas = m_idObservacionPas;
            this.m_descripcion = m_descripcion;
            this.m_activo = m_activo;
        }

        public string IdObservacionPas
        {
            get { return m_idObservacionPas; }
            set { m_idObservacionPas = value; }
        }

        public string Descripcion
        {
            get { return m_descripcion; }
            set { m_descripcion = value; }
        }

        public bool Activo
        {
            get { return m_activo; }
            set { m_activo = value; }
        }
    }
}
