// Stand-in for the Windows Script Host object model (COM, IWshRuntimeLibrary): shortcuts. There are
// no .lnk files here, so a shortcut is kept as a plain text file at its path: the target on the
// first line, the working folder on the second.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        /// <summary>Opens the shortcut at PathLink, or a new empty one when it does not exist.</summary>
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string m_Ruta;

        internal WshShortcut(string Ruta)
        {
            m_Ruta = Ruta;
            TargetPath = "";
            WorkingDirectory = "";
            if (File.Exists(Ruta))
            {
                string[] Lineas = File.ReadAllLines(Ruta);
                if (Lineas.Length > 0) TargetPath = Lineas[0];
                if (Lineas.Length > 1) WorkingDirectory = Lineas[1];
            }
        }

        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }

        public void Save()
        {
            File.WriteAllLines(m_Ruta, new[] { TargetPath, WorkingDirectory });
        }
    }
}
