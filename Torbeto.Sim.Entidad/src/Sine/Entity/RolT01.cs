/*
 * Holds three values in private fields exposed through expression-bodied get/set accessors that
 * store and return them unchanged.
 */
namespace Torbeto.Sim.Entidad.Sine.Entity
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Serializable means renaming or retyping a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class RolT01
    {
        /// <summary>
        /// Unset, idRol reads 0 and both strings read null.
        /// </summary>
        private int m_idRol;
        private string m_desRol;
        private string m_codModulo;

        public int idRol
        {
            get => 
                this.m_idRol;
            set => 
                this.m_idRol = value;
        }

        public string desRol
        {
            get => 
                this.m_desRol;
            set => 
                this.m_desRol = value;
        }

        public string codModulo
        {
            get => 
                this.m_codModulo;
            set => 
                this.m_codModulo = value;
        }
    }
}
