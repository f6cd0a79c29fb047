/*
 * Carries one record's identifiers and names as plain serializable data. An instance is built
 * either empty, leaving both ints at 0 and all four strings null until the properties are set, or
 * through the six-argument constructor. Every property passes values straight through, so nothing
 * here rejects empty, null or negative input.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Puesto
    {
        #region Atributos
        private int m_IdPuesto;
        private int m_IdOperador;
        private string m_Nombre;
        private string m_NombreArea;
        private string m_CodPuesto;
        /// <summary>
        /// This identifier is a string, unlike the two int identifiers above, so callers pass it as
        /// text.
        /// </summary>
        private string m_IdDependencia;
        #endregion

        #region Constructores
        public Puesto()
        {
        }

        /// <summary>
        /// The argument order puts m_CodPuesto before m_NombreArea, which differs from the field
        /// order, so two swapped strings still compile but land in the wrong properties.
        /// </summary>
        public Puesto(int m_IdPuesto, int m_IdOperador, string m_Nombre, string m_CodPuesto, string m_NombreArea, string m_IdDependencia)
        {
            // The "this." qualifier is required because each parameter shares its field's name;
            // without it the value would be assigned to the parameter itself and the field would
            // keep its default.
            this.m_IdPuesto = m_IdPuesto;
            this.m_Nombre = m_Nombre;
            this.m_NombreArea = m_NombreArea;
            this.m_CodPuesto = m_CodPuesto;
            this.m_IdDependencia = m_IdDependencia;
            this.m_IdOperador = m_IdOperador;
        }
        #endregion

        #region Propiedades
        public int IdPuesto
        {
            get
            {
                return m_IdPuesto;
            }

            set
            {
                m_IdPuesto = value;
            }
        }

        public int IdOperador
        {
            get
            {
                return m_IdOperador;
            }

            set
            {
                m_IdOperador = value;
            }
        }

        public string Nombre
        {
            get
            {
                return m_Nombre;
            }

            set
            {
                m_Nombre = value;
            }
        }

        public string NombreArea
        {
            get
            {
                return m_NombreArea;
            }

            set
            {
                m_NombreArea = value;
            }
        }

        public string CodPuesto
        {
            get
            {
                return m_CodPuesto;
            }

            set
            {
                m_CodPuesto = value;
            }
        }

        public string IdDependencia
        {
            get
            {
                return m_IdDependencia;
            }

            set
            {
                m_IdDependencia = value;
            }
        }
        #endregion
    }
}
