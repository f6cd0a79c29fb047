using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace Torbeto.Sim.Seguridad {
    /// <summary>
    /// Reads the listing of one folder of the update server over HTTP: its subfolders (the
    /// versions, e.g. "SIM-INM 5.12") and its files. The server must list the folder's contents.
    /// </summary>
    internal class ClassHttpUpdate {

        private readonly string m_Basedirectory;
        private readonly string[] m_Directories;
        private readonly string[] m_Files;

        public string simNVersion { get; set; }

        public ClassHttpUpdate(string url) {
            m_Basedirectory = url.EndsWith("/") ? url : url + "/";
            Uri Base = new Uri(m_Basedirectory);
            List<string> Carpetas = new List<string>();
            List<string> Archivos = new List<string>();
            string Listado;
            using (WebClient Cliente = new WebClient()) {
                Listado = Cliente.DownloadString(Base);
            }
            foreach (Match Enlace in Regex.Matches(Listado, "href\\s*=\\s*[\"']([^\"'#?]+)[\"']", RegexOptions.IgnoreCase)) {
                Uri Destino;
                if (!Uri.TryCreate(Base, WebUtility.HtmlDecode(Enlace.Groups[1].Value), out Destino))
                    continue;
                // Only the entries of this folder: not the parent folder, sorting links or other sites.
                string Ruta = Destino.AbsoluteUri;
                if (!Ruta.StartsWith(Base.AbsoluteUri, StringComparison.OrdinalIgnoreCase) || Ruta.Length == Base.AbsoluteUri.Length)
                    continue;
                string Nombre = Uri.UnescapeDataString(Ruta.Substring(Base.AbsoluteUri.Length));
                if (Nombre.EndsWith("/")) {
                    Nombre = Nombre.TrimEnd('/');
                    if (Nombre.IndexOf('/') < 0 && !Carpetas.Contains(Nombre))
                        Carpetas.Add(Nombre);
                }
                else if (Nombre.IndexOf('/') < 0 && !Archivos.Contains(Nombre)) {
                    Archivos.Add(Nombre);
                }
            }
            m_Directories = Carpetas.ToArray();
            m_Files = Archivos.ToArray();
        }

        public string Basedirectory {
            get { return m_Basedirectory; }
        }

        public string[] Directories {
            get { return m_Directories; }
        }

        public string[] Files {
            get { return m_Files; }
        }
    }
}
