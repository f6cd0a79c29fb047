using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace componente_ralsalio_wave_lib.Properties
{
    // Clase de recurso fuertemente tipado, para buscar cadenas traducidas, etc.
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("componente_ralsalio_wave_lib.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap cancel
        {
            get
            {
                object obj = ResourceManager.GetObject("cancel", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap derecha
        {
            get
            {
                object obj = ResourceManager.GetObject("derecha", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap izquierda
        {
            get
            {
                object obj = ResourceManager.GetObject("izquierda", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap manos
        {
            get
            {
                object obj = ResourceManager.GetObject("manos", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ok
        {
            get
            {
                object obj = ResourceManager.GetObject("ok", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap pause
        {
            get
            {
                object obj = ResourceManager.GetObject("pause", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap pulgares
        {
            get
            {
                object obj = ResourceManager.GetObject("pulgares", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap update
        {
            get
            {
                object obj = ResourceManager.GetObject("update", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap derecha_1
        {
            get
            {
                object obj = ResourceManager.GetObject("derecha_1", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap pulgares_1
        {
            get
            {
                object obj = ResourceManager.GetObject("pulgares_1", resourceCulture);
                return (Bitmap)obj;
            }
        }
    }
}
