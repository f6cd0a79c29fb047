/*
 * Design-time designer that lets its control hold child controls as a parent, and removes
 * BackgroundImage from the properties the designer exposes for it.
 */
using System.Windows.Forms.Design;
using System;
namespace Torbeto.Sim.Interfaz.Comun.Wizard
{
    internal class InfoContainerDesigner : ParentControlDesigner
    {
        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            base.PreFilterProperties(properties);
            if (properties.Contains("BackgroundImage"))
            {
                properties.Remove("BackgroundImage");
            }
        }
    }
}
