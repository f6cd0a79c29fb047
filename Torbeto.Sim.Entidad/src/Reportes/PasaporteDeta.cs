/*
 * Extends Pasaporte with one extra date, Fecha, which reads DateTime.MinValue until set.
 * Serializable here requires Pasaporte to be serializable too.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class PasaporteDeta : Pasaporte
    {
        #region Campos
        DateTime m_Fecha;
        #endregion

        #region Constructores
        public PasaporteDeta()
        {
        }
        #endregion

        #region Metodos Set Get
        public DateTime Fecha
        {
            get { return m_Fecha; }
            set { m_Fecha = value; }
        }
        #endregion

    }
}
