using System;
using System.Windows.Forms;
namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Permite que un formulario se instancie como Multidocumento.
    /// Primero se asocia un Form Padre o marco de trabajo a una variable del tipo Form (Frame IDE).
    /// Seguido se llama al método MdiChildInstance que devolverá un elemento tipo Form.
    /// </summary>
    public static class MultiDoc
    {
        /// <summary>
        /// Retorna la instancia activa del Form que se ajuste a lo definido en formType, en caso de no existir devuelve una nueva instancia
        /// </summary>
        public static Form MdiChildInstance(Type formType, Form parentForm)
        {
            foreach (Form childForm in parentForm.MdiChildren)
            {
                // Exact type comparison, so a form of a subclass of formType is not reused. The
                // first match wins.
                if (childForm.GetType().Equals(formType))
                {
                    childForm.BringToFront();
                    return childForm;
                }

            }

            // formType needs a public parameterless constructor, and the cast throws if it is not
            // a Form. The new form is returned unshown, so the caller must show it.
            Form childInstance = (Form)Activator.CreateInstance(formType);
            childInstance.MdiParent = parentForm;
            childInstance.StartPosition = FormStartPosition.CenterScreen;
            return childInstance;
        }

        public static Form MdiNoChildInstance(Type formType, Form parentForm)
        {
            // Searches owned forms, not MDI children, so the reused form floats above the parent
            // rather than inside it.
            foreach (Form childForm in parentForm.OwnedForms)
            {
                if (childForm.GetType().Equals(formType))
                {
                    childForm.BringToFront();
                    return childForm;
                }

            }

            Form childInstance = (Form)Activator.CreateInstance(formType);
            childInstance.Owner  = parentForm;
            childInstance.StartPosition = FormStartPosition.CenterScreen;
            return childInstance;
        }

    }
}
