/*
 * Stores nine values in private fields, each exposed through a get/set property with no validation
 * or computation. A caller always reads back exactly what it last wrote, and no property affects
 * another.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// [Serializable] lets formatter-based serialization copy the private fields by name. Renaming
    /// or retyping a field therefore changes the serialized form even when the property names stay
    /// the same.
    /// </summary>
    [Serializable()]
    public class DerivaTramiteInm
    {

        private int m_nIdDerivado;
        private int m_nIdverifExp;
        private string m_sNumeroTramite;
        private string m_sCodigoArea;
        /// <summary>
        /// Reads DateTime.MinValue until set, since the class declares no constructor that assigns
        /// it.
        /// </summary>
        private DateTime m_dFechaDerivacion;
        private bool m_bUltimo;
        private int m_nIdSesion;
        private int m_nDiasDerivacion;
        private int m_nOpcion;

        public int NIdDerivado
        {
            get { return m_nIdDerivado; }
            set { m_nIdDerivado = value; }
        }

        public int NIdverifExp
        {
            get { return m_nIdverifExp; }
            set { m_nIdverifExp = value; }
        }

        public string SNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        public string SCodigoArea
        {
            get { return m_sCodigoArea; }
            set { m_sCodigoArea = value; }
        }

        public DateTime DFechaDerivacion
        {
            get { return m_dFechaDerivacion; }
            set { m_dFechaDerivacion = value; }
        }

        public bool BUltimo
        {
            get { return m_bUltimo; }
            set { m_bUltimo = value; }
        }

        public int NIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }

        public int NDiasDerivacion
        {
            get { return m_nDiasDerivacion; }
            set { m_nDiasDerivacion = value; }
        }


        public int NOpcion
        {
            get { return m_nOpcion; }
            set { m_nOpcion = value; }
        }
    }
}
