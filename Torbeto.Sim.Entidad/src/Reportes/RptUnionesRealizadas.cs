/*
 * Holds one report row about two persons identified by LlavePrincipal and LlaveSecundaria,
 * together with an Operador, a Cantidad and a FechaMov. The person data comes as two parallel sets
 * of fields, one ending in P and one in S, with the same seven attributes in the same order and of
 * the same types. Every property reads and writes its own private field with no checks.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class RptUnionesRealizadas
    {
        #region campos
            String m_Operador;
            /// <summary>
            /// Both keys are non-nullable Guids and default to Guid.Empty, so an unset key cannot
            /// be told apart from one set to Guid.Empty.
            /// </summary>
            Guid   m_LlavePrincipal;
            Guid   m_LlaveSecundaria;
            String m_NombresP;
            String m_SexoP;
            /// <summary>
            /// FechaNacP and FechaNacS are non-nullable DateTime, so a missing birth date reads as
            /// DateTime.MinValue rather than null; that value needs handling before it is formatted
            /// or used in date arithmetic.
            /// </summary>
            DateTime m_FechaNacP;
            String m_PaisNacionalidadP;
            String m_PaisNacimientoP;
            String m_PaisResidenciaP;
            String m_EstadoCivilP;
            /// <summary>
            /// m_cantidad and m_fechaMov sit between the two person sets in the field list but
            /// belong to neither, and their properties come after both sets.
            /// </summary>
            int    m_cantidad;
            DateTime m_fechaMov;

            /// <summary>
            /// The S set repeats the P set field for field, so a field added to one set needs its
            /// twin and a matching property in the other to keep the two sides aligned.
            /// </summary>
            String m_NombresS;
            String m_SexoS;
            DateTime m_FechaNacS;
            String m_PaisNacionalidadS;
            String m_PaisNacimientoS;
            String m_PaisResidenciaS;
            String m_EstadoCivilS;

            #endregion

        #region constructor
        public RptUnionesRealizadas()
        { 
        }
        #endregion

        #region propiedades
        /// <summary>
        /// Property names match the fields without m_, and in two cases the first letter also
        /// changes case: Cantidad reads m_cantidad and FechaMov reads m_fechaMov.
        /// </summary>
        public String Operador
            {
                get { return this.m_Operador; }
                set { this.m_Operador = value; }
            }
        public Guid LlavePrincipal
        {
            get { return this.m_LlavePrincipal; }
            set { this.m_LlavePrincipal = value; }
        }

        public Guid LlaveSecundaria
        {
            get { return this.m_LlaveSecundaria; }
            set { this.m_LlaveSecundaria = value; }
        }

        public String NombresP
        {
            get { return this.m_NombresP; }
            set { this.m_NombresP = value; }
        }

        public String SexoP
        {
            get { return this.m_SexoP; }
            set { this.m_SexoP = value; }
        }

        public DateTime FechaNacP
        {
            get { return this.m_FechaNacP; }
            set { this.m_FechaNacP = value; }
        }

        public String PaisNacionalidadP
        {
            get { return this.m_PaisNacionalidadP; }
            set { this.m_PaisNacionalidadP = value; }
        }

        public String PaisNacimientoP
        {
            get { return this.m_PaisNacimientoP; }
            set { this.m_PaisNacimientoP = value; }
        }

        public String PaisResidenciaP
        {
            get { return this.m_PaisResidenciaP; }
            set { this.m_PaisResidenciaP = value; }
        }

        public String EstadoCivilP
        {
            get { return this.m_EstadoCivilP; }
            set { this.m_EstadoCivilP = value; }
        }

        public String NombresS
        {
            get { return this.m_NombresS; }
            set { this.m_NombresS = value; }
        }

        public String SexoS
        {
            get { return this.m_SexoS; }
            set { this.m_SexoS = value; }
        }

        public DateTime FechaNacS
        {
            get { return this.m_FechaNacS; }
            set { this.m_FechaNacS = value; }
        }

        public String PaisNacionalidadS
        {
            get { return this.m_PaisNacionalidadS; }
            set { this.m_PaisNacionalidadS = value; }
        }

        public String PaisNacimientoS
        {
            get { return this.m_PaisNacimientoS; }
            set { this.m_PaisNacimientoS = value; }
        }

        public String PaisResidenciaS
        {
            get { return this.m_PaisResidenciaS; }
            set { this.m_PaisResidenciaS = value; }
        }

        public String EstadoCivilS
        {
            get { return this.m_EstadoCivilS; }
            set { this.m_EstadoCivilS = value; }
        }

        public int Cantidad
        {
            get { return this.m_cantidad; }
            set { this.m_cantidad = value; }
        }

        public DateTime FechaMov
        {
            get { return this.m_fechaMov; }
            set { this.m_fechaMov = value; }
        }
        #endregion
    }
}
