/*
 * Serializable report row with a number text, a dependency name, a kiosk id and name, and a count.
 * There is no logic.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes 
{
    [Serializable]
    public class RepEstDiariaQuiosco
    {
        public RepEstDiariaQuiosco()
        {

        }
        /// <summary>
        /// The field has an n prefix but holds a string, so Numero accepts any text, not only
        /// digits.
        /// </summary>
        string m_nNumero;
        public string Numero
        {
            get { return m_nNumero; }
            set { m_nNumero = value; }
        }
        string m_sNombreDependencia;
        public string NombreDependencia
        {
            get { return m_sNombreDependencia; }
            set { m_sNombreDependencia = value; }
        }
        int m_idQuiosco;
        public int IdQuiosco
        {
            get { return m_idQuiosco; }
            set { m_idQuiosco = value; }
        }
        string m_sNombreQuiosco;
        public string NombreQuiosco
        {
            get { return m_sNombreQuiosco; }
            set { m_sNombreQuiosco = value; }
        }
        /// <summary>
        /// Cantidad is an int that starts at 0; no totals are computed here.
        /// </summary>
        int m_Cantidad;
        public int Cantidad
        {
            get { return m_Cantidad; }
            set { m_Cantidad = value; }
        }
    }
}
