/*
 * Carries three values returned together: a Resultado object, a text value and an int. Each is
 * exposed by a property that gets or sets its field unchanged.
 */
namespace Torbeto.Sim.Entidad.Sine.Service
{
    using System;

    [Serializable]
    public class RefreshOut
    {
        private Resultado m_resultado;

        private string m_tokenAccess;

        /// <summary>
        /// Left at 0 until set, and the code gives this number no unit.
        /// </summary>
        private int m_tokenExpire;

        public Resultado resultado
        {
            get
            {
                return this.m_resultado;
            }
            set
            {
                this.m_resultado = value;
            }
        }

        public string tokenAccess
        {
            get
            {
                return this.m_tokenAccess;
            }
            set
            {
                this.m_tokenAccess = value;
            }
        }

        public int tokenExpire
        {
            get
            {
                return this.m_tokenExpire;
            }
            set
            {
                this.m_tokenExpire = value;
            }
        }
    }
}
