/*
 * PersonaIdentifica snapshots the operator and station identity by copying values from a Usuario
 * and an Estacion. Because it is a struct, each assignment copies it.
 */
using System;


namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public struct PersonaIdentifica
    {
        public string IdModulo;
        public string IdDependencia;
        public string IdSubDependencia;
        public int IdOperador;
        public int IdEstacion;
        public string NombreOperador;
        public string NombreEstacion;
        public string NombreDependencia;
        public int IdSesion;
        public string DNI;

        /// <summary>
        /// The two-argument constructor assigns every field, but default(PersonaIdentifica) leaves
        /// the strings null and the ints at 0.
        /// </summary>
        public PersonaIdentifica(Usuario Usuario, Estacion Estacion)
        {
            // The module is not a constructor argument, so this always starts empty.
            IdModulo = "";
            IdDependencia = Estacion.IdDependencia;
            IdSubDependencia = Estacion.IdSubDependencia;
            IdOperador = Usuario.IdOperador;
            IdEstacion = Estacion.IdEstacion;
            NombreOperador = Usuario.Nombre;
            NombreEstacion = Estacion.Nombre;
            NombreDependencia = Estacion.NombreDependencia;
            // This is fixed at 1 whatever the inputs are.
            IdSesion = 1;
            DNI = Usuario.DNI;
        }
    }
}
