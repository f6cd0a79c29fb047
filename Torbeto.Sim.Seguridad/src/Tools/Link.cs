using System.IO;
using IWshRuntimeLibrary;

namespace Tools {
    /// <summary>
    /// Desktop shortcuts of the installed modules.
    /// </summary>
    internal static class Link {
        /// <summary>
        /// With Crear, writes the shortcut Nombre.lnk in Carpeta pointing at Destino; without it,
        /// removes that shortcut.
        /// </summary>
        internal static void Update(string Carpeta, string Destino, string Nombre, bool Crear) {
            string Ruta = Path.Combine(Carpeta, Nombre + ".lnk");
            if (!Crear) {
                if (System.IO.File.Exists(Ruta))
                    System.IO.File.Delete(Ruta);
                return;
            }
            IWshShortcut Acceso = (IWshShortcut)new WshShellClass().CreateShortcut(Ruta);
            Acceso.TargetPath = Destino;
            Acceso.WorkingDirectory = Path.GetDirectoryName(Destino);
            Acceso.Save();
        }
    }
}
