/*
 * Carries three text values that name a control post, a terminal and an official, through
 * pass-through properties that check nothing.
 */
namespace Torbeto.Sim.Entidad
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Runtime serialization writes the private fields, so renaming one of them changes the
    /// serialized form.
    /// </summary>
    [Serializable]
    public class odatosControl
    {
        private string puesto;
        private string terminalNombre;
        private string funcionarioNombre;

        public string puestoControl
        {
            get => this.puesto;
            set => this.puesto = value;
        }

        public string terminal
        {
            get =>  this.terminalNombre;
            set => this.terminalNombre = value;
        }

        public string funcionario
        {
            get => this.funcionarioNombre;
            set => this.funcionarioNombre = value;
        }
    }
}
