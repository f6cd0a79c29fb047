using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Records a requirement that was not presented while a deficiency in a procedure is being
    /// corrected. NIdSubSanar links it to the deficiency, NIdRequesito to the requirement and
    /// NISesion to the working session.
    /// </summary>
    [Serializable]
    public class DetalleRequesitoSubSanarNoPresentado
    {
        public DetalleRequesitoSubSanarNoPresentado()
		{
		}

        /// <summary>
        /// Id que identifica a una detalle de requisito de subsanacion
        /// </summary>
        private int m_nIdDetRequesitoSub;
        public int NIdDetRequesitoSub
        {
            get { return m_nIdDetRequesitoSub; }
            set { m_nIdDetRequesitoSub = value; }
        }

        /// <summary>
        /// Id que identifica a una deficiencia observada al trámite
        /// </summary>
        private int m_nIdSubSanar;
        public int NIdSubSanar
        {
            get { return m_nIdSubSanar; }
            set { m_nIdSubSanar = value; }
        }

        /// <summary>
        /// Id que identifica a un requesito
        /// </summary>
        private int m_nIdRequesito;
        public int NIdRequesito
        {
            get { return m_nIdRequesito; }
            set { m_nIdRequesito = value; }
        }

        /// <summary>
        /// Id que identifica a una sesion de trabajo
        /// </summary>
        private int m_nISesion;
        public int NISesion
        {
            get { return m_nISesion; }
            set { m_nISesion = value; }
        }

        /// <summary>
        /// Observaciones
        /// </summary>
        private string m_sObservacion;
        public string Observacion
        {
            get { return m_sObservacion; }
            set { m_sObservacion = value; }
        }
    }
}
