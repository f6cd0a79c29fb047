using System.Drawing;
using System.Globalization;
using System.Resources;

namespace componente_ixdelor_lib.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx: the hand images of the capture forms.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("componente_ixdelor_lib.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap derecha
        {
            get { return (Bitmap)ResourceManager.GetObject("derecha", resourceCulture); }
        }

        internal static Bitmap derecha_1
        {
            get { return (Bitmap)ResourceManager.GetObject("derecha_1", resourceCulture); }
        }

        internal static Bitmap izquierda
        {
            get { return (Bitmap)ResourceManager.GetObject("izquierda", resourceCulture); }
        }

        internal static Bitmap manos
        {
            get { return (Bitmap)ResourceManager.GetObject("manos", resourceCulture); }
        }

        internal static Bitmap pulgares
        {
            get { return (Bitmap)ResourceManager.GetObject("pulgares", resourceCulture); }
        }

        internal static Bitmap pulgares_1
        {
            get { return (Bitmap)ResourceManager.GetObject("pulgares_1", resourceCulture); }
        }
    }
}
