/*
 * Checks an update server for a newer module version, then downloads, unpacks and installs it and
 * repoints the desktop shortcut. SecureUpdate decides whether to update: it checks the remote
 * update parameters, reads the server listing into a ClassHttpUpdate and compares the listed
 * version with the file version of the desktop shortcut's target, then hands the listing to
 * FrmUpdateV. UpdateVersion installs in two steps. downloadFilesUpdate fills the staging folder
 * m_diDestiny. updateAccesoDirecto then extracts, copies into Program Files\MIGRACIONES and
 * updates the shortcuts. The second step reads the static sfileGF set by the first, so the two
 * must run in that order. Both steps run under the current identity for members of the
 * Administrators role, otherwise inside an Impersonator built from credentials that the remote
 * service returns.
 */
using System;

using System.Windows.Forms;

using System.DirectoryServices.AccountManagement;

using System.Security.Principal;

using Torbeto.Sim.Interfaz.Comun;

using Torbeto.Sim.Comun;

using IWshRuntimeLibrary;

using System.Linq;
using Tools;



namespace Torbeto.Sim.Seguridad {

    class SecureUpdate {

        /// <summary>
        /// Replaced on every navegarUrl call, so only the latest browser instance stays referenced.
        /// </summary>
        private static WebBrowser webBrowser1;

        /// <summary>
        /// Holds the listing from the last online check; errorClean resets it to null.
        /// </summary>
        private static ClassHttpUpdate classhttpVer;

        /// <summary>
        /// Set once, when the type is initialized, from Configuracion.Servidor; it is the base URL
        /// whenever forConsul is true. The trailing slash matters because the module id is appended
        /// directly.
        /// </summary>
        private static string nomServ = "http://" + Configuracion.Servidor + "/management/serverInstall/";


        /// <summary>
        /// With forConsul true the remote parameter check is skipped and nomServ is used; otherwise
        /// the SERVIDOR_UPDATEVERSION master parameter is. The dialog appears only when
        /// updateVersionSimStatic returns a listing, meaning the server lists a version and it
        /// differs from the installed one.
        /// </summary>
        internal static void updateVersionOffline(bool forConsul) {

            // Processes pending window messages before the blocking remote calls and navigation
            // below.
            Application.DoEvents();

            if (verificarParamUpdate(forConsul)) {

                FuncionesII.setRegistryKey(true);

                navegarUrl(!forConsul ? Globales.ParametroMaestro["SERVIDOR_UPDATEVERSION"].ToString().Trim() : nomServ);

                ClassHttpUpdate classhttp = SecureUpdate.updateVersionSimStatic(!forConsul ? Globales.ParametroMaestro["SERVIDOR_UPDATEVERSION"].ToString().Trim() : nomServ);

                if (classhttp != null) {
                
                    FrmUpdateV fupdatev = new FrmUpdateV(classhttp, forConsul);

                    fupdatev.ShowDialog();

                    fupdatev.Dispose();
                
                }

            }


        }

        /// <summary>
        /// If the update parameters are off or cannot be read, classhttpVer is left unassigned and
        /// keeps whatever it held before; otherwise it gets a listing, or null when no update
        /// applies.
        /// </summary>
        internal static void verificarVersionOnline() {

            Application.DoEvents();

            if (verificarParamUpdate(false)) { 
            
                classhttpVer = SecureUpdate.updateVersionSimStatic(Globales.ParametroMaestro["SERVIDOR_UPDATEVERSION"].ToString().Trim());

            }
        
        }

        internal static void actualizarVersionOnline(bool forConsul) { 
        
        }

        internal static void errorClean() {

            classhttpVer = null;

        }

        internal static void generarEmail() { 
        
            
        }

        /// <summary>
        /// Returns true if forConsul is set, if the dependency-level parameter equals "1", or if
        /// the station-level parameter equals "1"; for example, dependency "0" with station "1"
        /// still gives true. Any exception from the remote service gives false.
        /// </summary>
        private static bool verificarParamUpdate(bool forConsul) {

            try {

                if (forConsul) {
                
                    return true;
                
                }

                if (Globales.ServicioRemoto.ParametroUpdateVersionLeer(Globales.EstacionActual.IdDependencia, Globales.IdModulo) != "1") {

                    if (Globales.ServicioRemoto.ParametroUpdateVersionEstacionLeer(Globales.EstacionActual.IdDependencia, Globales.EstacionActual.IdEstacion, Globales.IdModulo) != "1") {
                    
                        return false;
                    
                    }
                }

                return true;

            } catch {

                return false;

            }


        }

        /// <summary>
        /// Same two-level rule as verificarParamUpdate, applied to the "SYS" parameter; the
        /// station-level read passes no dependency id.
        /// </summary>
        private static bool verificarParamametroSys(bool forConsul) {

            try {

                if (forConsul) {

                    return true;

                }

                if (Globales.ServicioRemoto.ParametroSysLeer(Globales.EstacionActual.IdDependencia, Globales.IdModulo, "SYS") != "1") {

                    if (Globales.ServicioRemoto.ParametroSysEstacionLeer(Globales.EstacionActual.IdEstacion, Globales.IdModulo, "SYS") != "1") {

                        return false;

                    }
                }

                return true;

            }
            catch {

                return false;

            }


        }

        /// <summary>
        /// The URL is the server base followed directly by the module id, with no separator added.
        /// </summary>
        internal static void navegarUrl(string servidorUpdate) { 
        
            webBrowser1 = new WebBrowser();

            webBrowser1.Navigate(servidorUpdate + Globales.IdModulo);
        
        }

        /// <summary>
        /// Returns null in any of these cases: the listing has no directories, the listing cannot
        /// be built (its message is shown), the desktop path is unknown, or the installed version
        /// matches the listed one. The first listed directory name is taken as the new version.
        /// </summary>
        private static ClassHttpUpdate updateVersionSimStatic(string servidorUpdate) {

            ClassHttpUpdate classhttp = null;

            try {

                classhttp = new ClassHttpUpdate(servidorUpdate + Globales.IdModulo);

                if (classhttp.Directories == null || classhttp.Directories.Length == 0) {

                    return null;

                }

            }
            catch (Exception e) {

                MessageBox.Show(e.Message, "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return null;

            }

            string pathDesk = UpdateVersion.idiomaRutaSO();

            if (pathDesk == "")
                return null;

            // Set before the comparison so that FrmUpdateV later receives the version name along
            // with the listing.
            classhttp.simNVersion = classhttp.Directories[0].Trim();

            string fileVers = classhttp.simNVersion;

            // The installed copy is found through the all-users desktop shortcut named after the
            // module id; an empty target skips the comparison and the update is offered.
            string fileLocal = generarRutaADirecto(pathDesk, Globales.IdModulo + ".lnk");

            if (fileLocal != "") {

                try {

                    System.Diagnostics.FileVersionInfo md5 = System.Diagnostics.FileVersionInfo.GetVersionInfo(fileLocal);

                    if (md5.FileVersion.Trim().Substring(2, md5.FileVersion.Trim().Length - 4) == fileVers.Substring(fileVers.IndexOf(" "), fileVers.Length - fileVers.IndexOf(" ")).Trim()) {


                        return null;

                    }

                } catch {

                }
            
            }

            return classhttp;

        }

        /// <summary>
        /// Opens the shortcut object for path\namelnk through the Windows Script Host and returns
        /// the file it points to.
        /// </summary>
        private static string generarRutaADirecto(string path, string namelnk) {

            WshShellClass wshell = new WshShellClass();

            string ruta = System.IO.Path.Combine(path, namelnk);

            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)wshell.CreateShortcut(ruta);

            return shortcut.TargetPath;
        }

        /// <summary>
        /// Builds a text report with the network user, the administrator flag, the local
        /// administrators' account names and their distinguished names. The report is kept when the
        /// member list does not contain the module-dependent group name (the search is
        /// case-sensitive and runs over the text with its header), when there are more than two
        /// members, or when the user counts as administrator. Otherwise the result is "".
        /// </summary>
        private static string cuerpoMensaje() {

            EstacionInformacion enfor = obtenerMiembrosAdmin();

            string cuerpo = "Usuario Red: " + WindowsIdentity.GetCurrent().Name + "\r\n" +
                            "Usuario Administrador: " + enfor.bUsuarioAdministrador + "\r\n\r\n";

            string grupo = "Grupo Administradores:\r\n" + "---------------------------------\r\n";

            string grupoAdmin = "\r\nGrupo Administradores Total:\r\n" + "-----------------------------------------\r\n";

            foreach (string mien in enfor.bCuentaUsuario) {

                grupo += mien.Trim() + "\r\n";
            
            }

            foreach (string mien in enfor.bCuentaTotal) {

                // Members with an empty distinguished name are written as a row of dots so the
                // line is not blank.
                grupoAdmin += (mien == "" ? "...........": mien) + "\r\n";

            }

            if (grupo.IndexOf(Globales.IdModulo == "SIM-MCM" ? "OPERADORES AIJCH" : "Soporte") == -1 || enfor.bCuentaUsuario.Length > 2 || enfor.bUsuarioAdministrador) {

                cuerpo = cuerpo + grupo + grupoAdmin;

            }
            else {

                cuerpo = "";
            
            }

            return cuerpo;

        }

        /// <summary>
        /// Looks up the local administrators group by its localized name. A direct member is
        /// flagged as administrator. Any other user is looked up in the domain by SAM account name
        /// and flagged if any authorization group, upper-cased, equals the module-dependent group
        /// name. The group's members are gathered into "$"-prefixed strings; the leading "$" is cut
        /// off and the rest is split into arrays. A group with no members makes Substring throw.
        /// </summary>
        private static EstacionInformacion obtenerMiembrosAdmin() {

            EstacionInformacion enfor = new EstacionInformacion();

            string flagS = "", flag = "";

            using (PrincipalContext ctx = new PrincipalContext(ContextType.Machine)) {

                UserPrincipal uContext = UserPrincipal.Current;

                GroupPrincipal group = GroupPrincipal.FindByIdentity(ctx, UpdateVersion.idiomaAdminSO());

                if (uContext.IsMemberOf(group)) {

                    enfor.bUsuarioAdministrador = true;

                }
                else {

                    UserPrincipal usuarioDominio = UserPrincipal.FindByIdentity(new PrincipalContext(ContextType.Domain), uContext.SamAccountName);

                    var groupsCurren = usuarioDominio.GetAuthorizationGroups();

                    var mem = groupsCurren.Any(g => g.Name.ToUpper() == (
                            Globales.IdModulo == "SIM-MCM" ? "OPERADORES AIJCH" : "SOPORTE"

                        ));

                    enfor.bUsuarioAdministrador = mem;
                
                }

                foreach (Principal p in group.Members) {

                    flagS = flagS + "$" + p.SamAccountName;
                    flag = flag + "$" + p.DistinguishedName;

                }

                enfor.bCuentaUsuario = flagS.Substring(1, flagS.Length - 1).Split('$');
                enfor.bCuentaTotal = flag.Substring(1, flag.Length - 1).Split('$');
                
            
            }

            return enfor;

        }

    }

    /// <summary>
    /// Runs the install for one staging folder and one version name; both are fixed by the
    /// constructor.
    /// </summary>
    class UpdateVersion {

        #region Declaracion Propiedades

        private bool m_resul;

        private string m_simNVersion;

        /// <summary>
        /// Staging folder for downloads; copiarEliminarArchivos empties and deletes it after
        /// copying.
        /// </summary>
        private System.IO.DirectoryInfo m_diDestiny;

        private string m_pathDesktop;

        public UpdateVersion() {}

        public UpdateVersion(System.IO.DirectoryInfo diDestiny, string simNVersion) {

            m_diDestiny = diDestiny;
            m_simNVersion = simNVersion;
            // Resolved once here; it is empty, and a warning is shown, when the system language is
            // neither English nor Spanish.
            m_pathDesktop = idiomaRutaSO();
            
        }


        #endregion

        #region Propiedades

        public bool _resul {

            get {

                return m_resul;
            
            }

        }

        public string simNVersion {

            get { return m_simNVersion; }

        }

        public string pathDesktop {

            get { return m_pathDesktop; }
        
        }

        #endregion

        #region Funciones_Idioma

        /// <summary>
        /// Uses the parent of the installed UI culture, so "en-US" maps to the all-users Desktop
        /// folder and "es-ES" to Escritorio. Any other language returns "" after a warning, and
        /// callers treat "" as a reason to stop.
        /// </summary>
        internal static string idiomaRutaSO() {

            string pathDesk;

            switch (System.Globalization.CultureInfo.InstalledUICulture.Parent.Name) {

                case "en": pathDesk = Environment.ExpandEnvironmentVariables(@"%AllUsersProfile%\Desktop");
                break;

                case "es": pathDesk = Environment.ExpandEnvironmentVariables(@"%AllUsersProfile%\Escritorio");
                break;

                default: pathDesk = "";
                MessageBox.Show(@"Idioma no registrado ", @"Idioma SO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                break;

            }

            return pathDesk;
        }

        /// <summary>
        /// Localized name of the built-in administrators group for the same two languages; for any
        /// other language it is "".
        /// </summary>
        public static string idiomaAdminSO() {

            string idioma;

            switch (System.Globalization.CultureInfo.InstalledUICulture.Parent.Name) {
                
                case "en": idioma = "Administrators";
                break;
                 
                case "es": idioma = "Administradores";
                break;

                default: idioma = "";
                break;

            }

            return idioma;
        }

        #endregion


        #region Funcion_Actualizacion

        /// <summary>
        /// Members of the Administrators role download under their own identity; everyone else
        /// downloads while impersonating the account from generarTramaIUT. m_resul becomes true
        /// only if downloadFiles did not throw.
        /// </summary>
        internal void downloadFilesUpdate(ClassHttpUpdate classhttp, bool forConsul) { // DESCARGAR ARCHIVOS

            if (Globales.IdModulo == "SIM-ADM" && IsGroupAdministrator()) {

                downloadFiles(m_diDestiny, classhttp);

            }
            else if (IsGroupAdministrator()) {

                downloadFiles(m_diDestiny, classhttp);

            }
            else {

                using (new Impersonator(generarTramaIUT(forConsul))) {

                    downloadFiles(m_diDestiny, classhttp);

                }

            }

            m_resul = true;
        
        }

        /// <summary>
        /// The order inside each branch matters: extraction needs the archive name left in sfileGF
        /// by the download, the copy moves the extracted tree, and the shortcut update then points
        /// at the new version folder.
        /// </summary>
        internal void updateAccesoDirecto(bool forConsul) {

            if (Globales.IdModulo == "SIM-ADM" && IsGroupAdministrator()) {

                descomprimirRar();

                copiarEliminarArchivos();

                actualizarAccesoDirecto();

            }
            else if (IsGroupAdministrator()) {

                descomprimirRar();

                copiarEliminarArchivos();

                actualizarAccesoDirecto();

            }
            else {

                using (new Impersonator(generarTramaIUT(forConsul))) {

                    descomprimirRar();

                    copiarEliminarArchivos();

                    actualizarAccesoDirecto();

                }

            }
        
        }

        /// <summary>
        /// Elimina la version antiga de todos los modulos que contienen al de aperura.
        /// de tal forma que se elimine la version en procesos no abiertos.
        /// </summary>
        private void eliminarVersionOld(string rutaDescomp, string versionModulo) {

            try {

                string[] ditemsC = System.IO.Directory.GetFiles(rutaDescomp);
                string[] ditemsCD = System.IO.Directory.GetDirectories(rutaDescomp);

                string levelhigh;

                foreach (string dirI in ditemsCD) {

                    // Takes the folder name after the last backslash and upper-cases it. A folder
                    // is removed, after first being emptied recursively, when its first seven
                    // characters equal those of versionModulo but its full name differs. Every
                    // file directly inside rutaDescomp is deleted too, at the top level and in
                    // each removed folder. A versionModulo shorter than seven characters throws
                    // and is swallowed, so nothing further is removed.
                    levelhigh = dirI.Trim().Substring(dirI.LastIndexOf("\\") + 1, dirI.Length - dirI.LastIndexOf("\\") - 1);
                    levelhigh = levelhigh.ToUpper();

                    if (levelhigh.Length >= 7)
                        if (levelhigh.Substring(0, 7) == versionModulo.Substring(0, 7) && levelhigh.Trim() != versionModulo) {

                            eliminarVersionOld(dirI, versionModulo);
                            System.IO.Directory.Delete(dirI);

                        }

                }


                foreach (string fil in ditemsC) {

                    System.IO.File.Delete(fil);

                }
            
            }
            catch (Exception) {


            }

        }

        /// <summary>
        /// Deletes every value under HKLM Software\SIM\Common\Data except the one named after
        /// Globales.Puerto. This needs write access to the machine hive, and any failure is
        /// ignored.
        /// </summary>
        private void suprimirRegistroVersion() {

            try {

                Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\SIM\Common\Data", true);

                if (registryKey != null)
                    foreach (string valueName in registryKey.GetValueNames())

                        if (valueName != Globales.Puerto.ToString().Trim())
                            registryKey.DeleteValue(valueName);

            }
            catch (Exception) {


            }


        }

        /// <summary>
        /// The executable name comes from characters 4 to 6 of the module id, so "SIM-ADM" gives
        /// "ADM.exe". The first call uses the path directly under MIGRACIONES; the second uses the
        /// path inside the new version folder.
        /// </summary>
        private void actualizarAccesoDirecto() {

            Link.Update(pathDesktop,
                 Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MIGRACIONES\" +
                  Globales.IdModulo.Substring(4, 3) + ".exe",
                   Globales.IdModulo,
                    false);

            Link.Update(pathDesktop,
                 Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MIGRACIONES\"
                 + simNVersion + @"\" +
                  Globales.IdModulo.Substring(4, 3) + ".exe",
                   Globales.IdModulo,
                    true);
        }

        /// <summary>
        /// Tests the role of the current process's Windows identity, not of any impersonated
        /// account.
        /// </summary>
        private bool IsGroupAdministrator() {

            System.Security.Principal.WindowsPrincipal WP = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());

            return (WP.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator));

        }

        #endregion


        #region FuncionesBasicasActualizacionVersion

        /// <summary>
        /// Recursive. It creates the destination folder, descends into each listed subdirectory
        /// with a new listing built from Basedirectory plus the name, then downloads each listed
        /// file. Every exception propagates to the caller.
        /// </summary>
        private void downloadFiles(System.IO.DirectoryInfo diDestination, ClassHttpUpdate classhttp) {
            try {

                string[] dir = null;
                string[] files = null;
                
                files = classhttp.Files;
                dir = classhttp.Directories;

                //Creamos el directorio de destino si no existe
                if (!diDestination.Exists) {
                    diDestination.Create();
                }

                //Copiamos los subdirectorios
                foreach (string dr in dir) {
                    downloadFiles(new System.IO.DirectoryInfo(diDestination.FullName + @"\" + dr), new ClassHttpUpdate(classhttp.Basedirectory + dr));
                }
                
                
                System.Net.WebClient _wb = new System.Net.WebClient();

                //Ahora copiamos los archivos a su carpeta correspondiente
                foreach (string fi in files) {
                    _wb.DownloadFile(classhttp.Basedirectory + fi, diDestination.FullName + @"\" + fi);
                    // sfileGF is static, so after the whole recursion it names the last file
                    // downloaded; descomprimirRar treats that file as the archive.
                    sfileGF = fi;
                }

                
            }
            catch (System.Net.HttpListenerException ex) {

                throw ex;
            }
            catch (Exception ex) {

                throw ex;

            }
        }

        /// <summary>
        /// Asks the remote service for the update account (type 2 for SIM-MCM, 1 otherwise). On
        /// failure it clears classhttpVer and retries once, and a second failure propagates. It
        /// returns the account name (or "m" if null), a fixed second value, and the password: the
        /// password is decrypted with the 15 characters of the salt starting at index 5, so the
        /// salt needs at least 20 characters, and it is "" when the salt is empty.
        /// </summary>
        private string[] generarTramaIUT(bool xForc) {

            Entidad.UsuarioUpdate ents;

            
            try {

                ents = Globales.ServicioRemoto.UsuarioUpdateObtener(Globales.IdModulo == "SIM-MCM" ? 2 : 1);

            } 
            catch {

                SecureUpdate.errorClean();

                ents = Globales.ServicioRemoto.UsuarioUpdateObtener(Globales.IdModulo == "SIM-MCM" ? 2 : 1);
            
            }


            return new string[] { ents.sNombre == null ? "m" : ents.sNombre, "Torbeto", ents.sSalt != "" ? EncDec.Decrypt(ents.sPass, ents.sSalt.Substring(5, 15)) : "" };


        }

        private void descomprimirRar() {

            // The archive is expected inside m_diDestiny\simNVersion, which is where the first
            // listed directory is downloaded; the short path form avoids spaces in the command
            // line.
            string toExtractFile = ConvertPath.ToShortPathName(System.IO.Path.Combine(m_diDestiny.FullName, m_simNVersion) + "\\" + sfileGF);

            string destPath = toExtractFile.Substring(0, toExtractFile.LastIndexOf(@"\") + 1); //get destination path

            // "X" extracts with full paths; the archive is named relative to the working
            // directory, and the output goes to the folder that holds it.
            string argmts = " X " + " \"" + sfileGF + "\" " + destPath;

            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\WinRAR\WinRAR.exe");

            psi.Arguments = argmts;
            psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            psi.WorkingDirectory = destPath;

            System.Diagnostics.Process proc = new System.Diagnostics.Process();

            proc.StartInfo = psi;

            proc.Start();

            // Waits for WinRAR to finish so the archive is deleted only after extraction.
            proc.WaitForExit();

            System.IO.File.Delete(toExtractFile); //elimina el zip decompress
        }

        private void copiarEliminarArchivos() {

            // Order: clear the registry values, delete older version folders, copy the staging
            // tree into MIGRACIONES with overwrite, then empty and remove the staging folder.
            suprimirRegistroVersion();

            System.IO.DirectoryInfo dfSourceDesc = new System.IO.DirectoryInfo(m_diDestiny.FullName);

            System.IO.DirectoryInfo dfDescDesc = new System.IO.DirectoryInfo(
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MIGRACIONES");

            // Globales.VersionModuloUpdate is the version name kept; sibling folders that share
            // its first seven characters are removed.
            eliminarVersionOld(dfDescDesc.FullName, Globales.VersionModuloUpdate);

            CopyFiles(dfSourceDesc, dfDescDesc, true);

            eliminarFiles(m_diDestiny.FullName);

            System.IO.Directory.Delete(m_diDestiny.FullName);

        }

        /// <summary>
        /// Recursive copy that handles subfolders before files, passing the overwrite flag to every
        /// level; any failure is rethrown.
        /// </summary>
        private void CopyFiles(System.IO.DirectoryInfo diSource, System.IO.DirectoryInfo diDestination, bool blOverwrite) {
            try {

                System.IO.DirectoryInfo[] diSourceSubDir = null;
                System.IO.FileInfo[] fiArrFiles = null;

                //Obtenemos todos los archivos de las variables
                fiArrFiles = diSource.GetFiles();
                //Obtenemos todos los subdirectorios que tiene el directorio
                diSourceSubDir = diSource.GetDirectories();
                //Creamos el directorio de destino si no existe
                if (!diDestination.Exists) {
                    diDestination.Create();
                }
                //Copiamos los subdirectorios del directorio
                foreach (System.IO.DirectoryInfo subdir in diSourceSubDir) {
                    CopyFiles(subdir, new System.IO.DirectoryInfo(diDestination.FullName + @"\" + subdir.Name), blOverwrite);
                }

                

                //Ahora copiamos los archivos a su carpeta correspondiente
                foreach (System.IO.FileInfo fi in fiArrFiles) {
                    fi.CopyTo(diDestination.FullName + @"\" + fi.Name, blOverwrite);
                }
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Deletes depth-first so each Directory.Delete sees an empty folder; unlike
        /// eliminarVersionOld, errors are rethrown.
        /// </summary>
        private void eliminarFiles(string rutaDescomp) {

            try {

                string[] ditemsC = System.IO.Directory.GetFiles(rutaDescomp);
                string[] ditemsCD = System.IO.Directory.GetDirectories(rutaDescomp);

                foreach (string dirI in ditemsCD) {

                    eliminarFiles(dirI);
                    System.IO.Directory.Delete(dirI);

                }

                foreach (string fil in ditemsC) {
                    System.IO.File.Delete(fil);
                }
            
            }
            catch (Exception) {
                
                throw;
            
            }

        }

        #endregion

        /// <summary>
        /// Shared across all UpdateVersion instances and written only by downloadFiles.
        /// </summary>
        private static string sfileGF;

    }

    /// <summary>
    /// Result holder filled by obtenerMiembrosAdmin and read by cuerpoMensaje.
    /// </summary>
    internal class EstacionInformacion {

        #region Propiedades

        private bool m_bUsuarioAdministrador;

        private string[] m_bCuentaUsuario;

        private string[] m_bCuentaTotal;

        #endregion

        public EstacionInformacion() {}

        #region Gets_Sets

        public bool bUsuarioAdministrador {

            get { return m_bUsuarioAdministrador; }

            set { m_bUsuarioAdministrador = value; }

        }

        public string[] bCuentaUsuario {

            get { return m_bCuentaUsuario; }
            
            set { m_bCuentaUsuario = value; }
        
        }

        public string[] bCuentaTotal {

            get { return m_bCuentaTotal; }

            set { m_bCuentaTotal = value; }
        
        }

        #endregion

    }

}
