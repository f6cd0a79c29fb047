namespace componente_futronic.Properties
{
    /// <summary>
    /// Strongly typed access to the images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("componente_futronic.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap izquierda => (global::System.Drawing.Bitmap)ResourceManager.GetObject("izquierda");
        internal static global::System.Drawing.Bitmap derecha => (global::System.Drawing.Bitmap)ResourceManager.GetObject("derecha");
        internal static global::System.Drawing.Bitmap pulgares => (global::System.Drawing.Bitmap)ResourceManager.GetObject("pulgares");
        internal static global::System.Drawing.Bitmap manos => (global::System.Drawing.Bitmap)ResourceManager.GetObject("manos");
        internal static global::System.Drawing.Bitmap derecha_1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("derecha_1");
        internal static global::System.Drawing.Bitmap pulgares_1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("pulgares_1");
    }
}
