/*
 * Starts a desktop client module and keeps its user session under watch. Init checks the install
 * folder and looks for another running copy. It then registers a TCP remoting client channel, gets
 * a proxy to IServicio, loads master data cached in the registry, and shows the login form. login
 * hashes the password with a salt from the server and opens a session. It unpacks the BZip2 login
 * and master data the server returns, caches the masters back in the registry, and starts two
 * timers: one locks the screen after inactivity, the other runs a one-time update check. Init must
 * run before login, because login calls the proxy that Init stores in Globales.ServicioRemoto.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;
using System.Reflection;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using ICSharpCode.SharpZipLib.BZip2;
using System.Security.Cryptography;
using Torbeto.Sim.Interfaz.Comun;
using System.Security;
using Timer = System.Windows.Forms.Timer;

namespace Torbeto.Sim.Seguridad
{
    /// <summary>
    /// Every member is static, so the startup path, login and the timer callbacks share state
    /// through the fields below.
    /// </summary>
    public static class Secure
    {
        #region Variables
        static string sServidor = Configuracion.Servidor;
        /// <summary>
        /// Holds the session token as Base64. It stays null until login succeeds.
        /// </summary>
        internal static string Token;
        /// <summary>
        /// Win32 call. A nonzero result means the key is down now or was pressed since the last
        /// poll.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);
        [DllImport("user32.dll")]
        internal static extern bool GetCursorPos(out Point lpPoint);

        /// <summary>
        /// Identifies the master data now loaded, taken from Maestros.Current. Guid.Empty means no
        /// cache was loaded. login sends it with SeguridadIniciarSesion.
        /// </summary>
        internal static Guid Actualizacion;

        /// <summary>
        /// Time of the last keyboard or mouse activity that LanzaLogin saw. LanzaLogin measures the
        /// three-minute lock threshold from this value.
        /// </summary>
        static DateTime ActividadActual;

        /// <summary>
        /// Set when login succeeds. LanzaVerificacionUpdate runs once 0.15 minutes (9 seconds) have
        /// passed since then.
        /// </summary>
        static DateTime ActividadActualUpdate;

        /// <summary>
        /// Last cursor position seen. login resets it to (0,0), so the first tick with the cursor
        /// anywhere else counts as activity.
        /// </summary>
        static Point Posicion;

        /// <summary>
        /// Windows Forms timers, so their Tick handlers run on the UI thread and can show modal
        /// forms directly.
        /// </summary>
        static Timer Inactividad, InactividadUpdate;
        #endregion

        /// <summary>
        /// Returns true only when the login form closes with OK. It returns false for a wrong
        /// install path, another running copy, an existing "SimCliente" channel, a failed biometric
        /// login, a missing registry key, or any exception, which is shown in a message box.
        /// </summary>
        public static bool Init(string IdModulo)
        {
            // Sends UI-thread exceptions to ThreadException, which Excepcion handles. Windows
            // Forms only accepts this call before any window exists, so it must stay first.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            try
            {
                AssemblyName asm = Assembly.GetEntryAssembly().GetName();
                #region Solo en Prod
                //Secure.Init() valida la ruta donde están instalados los componentes.
                if (!validacionInstall())
                {
                    MessageBox.Show(IdModulo + " no se encuentra en la ruta correcta.", "Ruta aplicativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                #endregion
                // RunningInstance brings the other copy's window forward before returning true, so
                // this copy just returns false.
                if (!RunningInstance())
                {
                    // Channel names must be unique within an AppDomain, and RegisterChannel throws
                    // on a duplicate. A second Init in the same process therefore returns false
                    // here.
                    if (ChannelServices.GetChannel("SimCliente") == null)
                    {
                        Application.ApplicationExit += new EventHandler(EventHandler);
                        Application.ThreadException += new ThreadExceptionEventHandler(Excepcion);

                        Torbeto.Sim.Interfaz.Comun.Configuracion.Iniciar();

                        string IdSesionLNautomatico;
                        bool lnAutomatico;
                        // With biometric login enabled, a failed biometric check ends the
                        // application before any channel is registered.
                        if (Torbeto.Sim.Interfaz.Comun.Configuracion.huellero)
                        {
                            lnAutomatico = BioLogin.LoginBiometrico(IdModulo, out IdSesionLNautomatico);
                            if (!lnAutomatico)
                            {
                                Application.Exit();
                                return false;
                            }
                            else
                            {
                                Torbeto.Sim.Interfaz.Comun.Globales.lnautomatico = true;
                            }
                        }
                        else
                        {
                            Torbeto.Sim.Interfaz.Comun.Globales.lnautomatico = false;
                        }

                        // The fixed port appears in the service URI and also names the registry
                        // value that holds the cached master data.
                        int Puerto = 7702;


                        Torbeto.Sim.Interfaz.Comun.Globales.IdModulo = IdModulo.Trim();
                        Torbeto.Sim.Interfaz.Comun.Globales.Puerto = Puerto;
                        Torbeto.Sim.Interfaz.Comun.Globales.VersionModulo = asm.Version.ToString();
                        Torbeto.Sim.Interfaz.Comun.Globales.VersionModuloUpdate = Torbeto.Sim.Interfaz.Comun.Globales.IdModulo + " " + asm.Version.Minor.ToString() + "." + asm.Version.Build.ToString();
                        Torbeto.Sim.Interfaz.Comun.Globales.Servidor = Torbeto.Sim.Interfaz.Comun.Configuracion.Servidor;


                        Hashtable props = new Hashtable(5);
                        props.Add("name", "SimCliente");
                        string URI = "tcp://" + Torbeto.Sim.Interfaz.Comun.Configuracion.Servidor + ":" + Puerto.ToString() + "/SIM";


                        // The custom provider is chained after the binary formatter, so
                        // SimClientSink handles the serialized message stream before it reaches
                        // the TCP transport.
                        BinaryClientFormatterSinkProvider csp = new BinaryClientFormatterSinkProvider();
                        SimClientSinkProvider SpCliente = new SimClientSinkProvider();

                        SimClientSinkProvider.AddSinkProvider(typeof(SimClientSink), URI);
                        csp.Next = SpCliente;

                        IChannel oCliente = new TcpClientChannel(props, csp);

                        ChannelServices.RegisterChannel(oCliente, false);
                        // Activator.GetObject only builds a proxy and does not contact the server.
                        // Connection errors first appear at the SeguridadPreAutenticarUsuario call
                        // in login.
                        Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto = (IServicio)Activator.GetObject(typeof(IServicio), URI);

                        // Opens HKLM for writing. If the Common key is absent, the station has no
                        // base setup and Init stops.
                        Microsoft.Win32.RegistryKey RegCliente = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\SIM\Common", true);
                        if (RegCliente == null)
                        {
                            MessageBox.Show("Estacion sin Configuracion Inicial para Todos los Usuarios");
                            return false;
                        }
                        // The Data subkey is created on first use. Otherwise it replaces the
                        // Common handle, so later reads and writes go to Data.
                        Microsoft.Win32.RegistryKey RegData = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\SIM\Common\Data", true);
                        if (RegData == null)
                        {
                            RegCliente = RegCliente.CreateSubKey("Data");
                        }
                        else
                        {
                            RegCliente.Close();
                            RegCliente = RegData;
                        }

                        byte[] value = (byte[])RegCliente.GetValue(Torbeto.Sim.Interfaz.Comun.Globales.Puerto.ToString(), null);
                        // Actualizacion is reset first so that an absent cache reports no loaded
                        // version. If the cached blob fails to load, it is deleted so the next
                        // start does not fail on it again.
                        try
                        {
                            Actualizacion = Guid.Empty;
                            if (value != null)
                            {
                                CargarMaestros(value);
                            }
                        }
                        catch (Exception)
                        {
                            RegCliente.DeleteValue(Torbeto.Sim.Interfaz.Comun.Globales.Puerto.ToString());
                        }
                        RegCliente.Close();
                        FrmLogin fLogin = new FrmLogin();
                        fLogin.Text = fLogin.Text + " a " + IdModulo;

                        if (fLogin.ShowDialog() == DialogResult.OK)
                            return true;
                        else
                            return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error Comunicarse con la TICE");
                return false;
            }
        }

        /// <summary>
        /// Inicializa la Comunicación con el Servicio Remoto
        /// </summary>
        /// <param name="HTTPConexion">Direccion del Servicio Remoto, Ej. 'tcp://servidor.example/Servicio'</param>
        public static void InitHTTP(object ObjetoRemoto, string HTTPConexion, string IdModulo)
        {
            // Builds the same formatter and custom sink chain as Init, and adds security
            // properties to the TCP channel. Nothing here checks whether a "SimCliente" channel
            // already exists, so callers must ensure it does not.
            Hashtable props = new Hashtable(5);

            props.Add("name", "SimCliente");
            props.Add("secure", true);
            props.Add("username", "<USUARIO>");
            props.Add("password", "<CLAVE>");


            BinaryClientFormatterSinkProvider csp = new BinaryClientFormatterSinkProvider();
            SimClientSinkProvider SpCliente = new SimClientSinkProvider();

            SimClientSinkProvider.AddSinkProvider(typeof(SimClientSink), HTTPConexion);
            csp.Next = SpCliente;

            IChannel oCliente = new TcpClientChannel(props, csp);

            ChannelServices.RegisterChannel(oCliente, false);
            Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto = (IServicio)Activator.GetObject(typeof(IServicio), HTTPConexion);
        }

        #region Métodos de Soporte
        /// <summary>
        /// Finds another process with the same name and the same executable path. DoEvents pumps
        /// pending messages before the scan. An exception while reading MainModule propagates to
        /// Init's catch.
        /// </summary>
        private static bool RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Application.DoEvents();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    if (process.MainModule.FileName == current.MainModule.FileName)
                    {
                        Window.ShowWindowAsync(process.MainWindowHandle, 10);
                        Window.SetForegroundWindow(process.MainWindowHandle);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the station identity sent at login. Any failed capture returns null, except the
        /// domain, which falls back to null. An empty machine name calls Application.Exit but still
        /// returns the object.
        /// </summary>
        private static Estacion CargarDatosEstacion()
        {
            Estacion Estacion = new Estacion();
            try
            {
                Estacion.SerieTarjeta = GetInfo.GetMACAddress();
            }
            catch (Exception E)
            {
                MessageBox.Show("No es Posible Capturar MacAddress. ERROR: " + E.Message);
                return null;
            }
            try
            {
                Estacion.SerieHdd = GetInfo.GetVolumeSerial(null);
            }
            catch (Exception E)
            {
                MessageBox.Show("No es Posible Capturar SerieHdd. ERROR: " + E.Message);
                return null;
            }
            try
            {
                Estacion.Nombre = Environment.MachineName;
                if ((Estacion.Nombre == null) || (Estacion.Nombre == ""))
                {
                    MessageBox.Show("No es Posible Determinar el Nombre de la Estación. Consulte con el Administrador", "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("No es Posible Capturar Nombre del Equipo. ERROR: " + E.Message);
                return null;
            }
            try
            {
                Estacion.Dominio = Environment.UserDomainName;
            }
            catch
            {
                Estacion.Dominio = null;
            }
            try
            {
                Estacion.ID = GetInfo.GetID();
            }
            catch (Exception E)
            {
                MessageBox.Show("No es Posible Identificar el Equipo. ERROR: " + E.Message);
                return null;
            }
            return Estacion;
        }

        /// <summary>
        /// Deserializes a Maestros object, records its Current id as Actualizacion, and hands it to
        /// Globales.IniciarMaster. Exceptions reach the caller: Init deletes the cached value, and
        /// login shows the error.
        /// </summary>
        private static void CargarMaestros(byte[] Datos)
        {
            using (MemoryStream ms = new MemoryStream(Datos))
            {
                BinaryFormatter Formateador = new BinaryFormatter();
                Maestros Maestros = (Maestros)Formateador.Deserialize(ms);
                Actualizacion = Maestros.Current;
                Globales.IniciarMaster(Maestros);
            }

        }
        #endregion

        #region Login

        /// <summary>
        /// Returns true once the server accepts the login and the session state is set up. A false
        /// result from SeguridadIniciarSesion returns false with no message. Any exception inside
        /// the main try shows a message and returns false.
        /// </summary>
        internal static bool login(string Login, string Clave)
        {
            Estacion Estacion = CargarDatosEstacion();

            byte[] Salt;
            try
            {
                Salt = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.SeguridadPreAutenticarUsuario(Login);
            }
            catch (Exception e)
            {
                MessageBox.Show("No es Posible Accesar al Servidor. ERROR: " + e.Message);
                return false;
            }

            // The Base64 salt is appended to the password text before hashing. Example: salt bytes
            // {1,2,3} and password "abc" hash the UTF-8 text "abcAQID" into 20 SHA-1 bytes. A null
            // salt throws here, outside the try.
            string s = Convert.ToBase64String(Salt);

            HashAlgorithm sha1 = new SHA1Managed();
            byte[] StrBytes = System.Text.Encoding.UTF8.GetBytes((Clave + s));
            byte[] HashBytes = sha1.ComputeHash(StrBytes);


            // This is not a hash but the Base64 of the UTF-16 password bytes. Example: "ab" gives
            // bytes 61 00 62 00, which become "YQBiAA==". It is stored in Globales.HashBytes2 only
            // after the login payload decodes.
            byte[] HashBytes2 = System.Text.Encoding.Unicode.GetBytes(Clave);
            string StrHashBytes2 = Convert.ToBase64String(HashBytes2);

            Sesion Sesion;

            string UsuarioRed;
            try
            {
                UsuarioRed = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                if (UsuarioRed == "")
                {
                    UsuarioRed = Environment.UserName;
                }
                Sesion SesionPreAutenticacion = new Sesion
                {
                    IdModulo = Globales.IdModulo,
                    VersionModulo = Globales.VersionModulo,
                    AppServer = Configuracion.Servidor,
                    Puerto = Globales.Puerto,
                    UsuarioRed = UsuarioRed
                };

                byte[] LoginNoEncriptado;
                byte[] Maestros;
                Login LoginRet;
                BinaryFormatter Formatter = new BinaryFormatter();
                // The out Sesion is non-null when the server closed an earlier session, which is
                // reported further down. Maestros is non-null only when the server sends master
                // data.
                if (Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.SeguridadIniciarSesion(Globales.lnautomatico, Login, HashBytes, Estacion, Actualizacion, SesionPreAutenticacion, out Sesion, out Maestros, out LoginNoEncriptado))
                {
                    using (MemoryStream ms = new MemoryStream(LoginNoEncriptado))
                    {
                        using (MemoryStream outStream = new MemoryStream())
                        {
                            try
                            {
                                // Passing true lets Decompress close both streams. ToArray still
                                // works on a closed MemoryStream, so the result is read with
                                // ToArray and not through the stream.
                                BZip2.Decompress(ms, outStream, true);
                                LoginRet = (Login)Formatter.Deserialize(new MemoryStream(outStream.ToArray()));
                                Torbeto.Sim.Interfaz.Comun.Globales.HashBytes2 = StrHashBytes2;
                            }
                            finally
                            {
                                if (outStream != null) { outStream.Dispose(); }
                            }
                        }
                    }
                    if (Maestros != null)
                    {
                        using (MemoryStream ms = new MemoryStream(Maestros))
                        {
                            using (MemoryStream outStream = new MemoryStream())
                            {
                                try
                                {
                                    // The blob is written to the registry before CargarMaestros
                                    // runs. If loading fails, the value stays cached until Init
                                    // deletes it on the next start. A missing Data key makes
                                    // SetValue throw into the outer catch.
                                    Microsoft.Win32.RegistryKey RegCliente = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\SIM\Common\Data", true);
                                    BZip2.Decompress(ms, outStream, true);
                                    Maestros = outStream.ToArray();
                                    RegCliente.SetValue(Torbeto.Sim.Interfaz.Comun.Globales.Puerto.ToString(), Maestros, Microsoft.Win32.RegistryValueKind.Binary);
                                    CargarMaestros(Maestros);
                                    RegCliente.Close();
                                }
                                finally
                                {
                                    if (outStream != null) { outStream.Dispose(); }
                                }
                            }
                        }
                    }
                    if (LoginRet != null)
                    {
                        // A biometric login on a station whose Estacion.huellero flag is false
                        // ends the application.
                        if (Estacion.huellero == false && Globales.lnautomatico == true)
                        {
                            MessageBox.Show("Estacion no configurada para logueo biometrico", "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Application.Exit();
                            return false;
                        }
                        Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual = LoginRet.User;
                        // When a password change is required, closing FrmPassword without OK
                        // returns false before the timers start or the user state is set.
                        if (LoginRet.User.DebeCambiarPwd)
                        {
                            MessageBox.Show("Debe Cambiar su Contraseña", "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            FrmPassword FPass = new FrmPassword(LoginRet.Session.IdSesion);
                            if (FPass.ShowDialog() != DialogResult.OK)
                            {
                                FPass.Dispose();
                                return false;
                            }
                        }
                        if (Sesion != null)
                        {
                            // The "hh" format is a 12-hour clock without AM/PM, so 14:05 appears
                            // as 02:05.
                            MessageBox.Show("El servidor cerro la Sesión abierta en la Estacion " + Sesion.Estacion.Nombre + " iniciada el " + Sesion.FechaInicio.ToString("dd/MM/yyyy hh:mm"), "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    }
                    // Input is polled every 2 seconds. The update check polls every 5 seconds and
                    // starts its timer from the ActividadActualUpdate stamp set below.
                    Inactividad = new Timer();
                    Inactividad.Interval = 2000;
                    Inactividad.Tick += new EventHandler(LanzaLogin);

                    InactividadUpdate = new Timer();
                    InactividadUpdate.Interval = 5000;
                    InactividadUpdate.Tick += new EventHandler(LanzaVerificacionUpdate);
                    Posicion = new Point(0, 0);
                    ActividadActualUpdate = System.DateTime.Now;
                    Inactividad.Enabled = true;
                    InactividadUpdate.Enabled = true;
                    Torbeto.Sim.Interfaz.Comun.Globales.AccesoUsuario = new AccesoUsuario();
                    Torbeto.Sim.Interfaz.Comun.Globales.IniciarUser(LoginRet);
                    // Token is set last, after IniciarUser, so it stays null if any earlier step
                    // throws.
                    Token = Convert.ToBase64String(LoginRet.Session.Token);
                    return true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("No es Posible Continuar. ERROR: " + exc.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;

        }
        #endregion

        #region Eventos

        /// <summary>
        /// Stops the inactivity timer while the lock form is open so ticks cannot open a second
        /// lock form, then restarts it after the form closes.
        /// </summary>
        internal static void lanzarFrmBloquear()
        {
            Inactividad.Enabled = false;
            Application.DoEvents();
            FrmBloquear ResultadoBloqueo = new FrmBloquear();
            ResultadoBloqueo.ShowDialog();
            ResultadoBloqueo.Dispose();
            Inactividad.Enabled = true;
        }
        /// <summary>
        /// Polls virtual-key codes 2 through 254 and stops at the first one reporting activity.
        /// Code 1 is never polled, so only cursor movement or other keys reset the idle time.
        /// </summary>
        private static void LanzaLogin(object sender, EventArgs e)
        {
            for (int Key = 2; Key < 255; Key++)
            {

                if (GetAsyncKeyState(Key) != 0)
                {
                    ActividadActual = DateTime.Now;
                    break;
                }
            }
            Point PosicionActual;
            GetCursorPos(out PosicionActual);
            if ((PosicionActual.X != Posicion.X) || (PosicionActual.Y != Posicion.Y))
            {
                Posicion = PosicionActual;
                ActividadActual = DateTime.Now;
            }

            // With 2-second ticks, the lock form appears between 3:00 and about 3:02 after the
            // last activity.
            if ((DateTime.Now - ActividadActual).TotalMinutes >= 3)
            {
                lanzarFrmBloquear();
            }

        }

        /// <summary>
        /// The 9-second threshold is met on the second 5-second tick, about 10 seconds after login.
        /// The timer then disables itself and is not re-enabled here, so the check runs once per
        /// login.
        /// </summary>
        private static void LanzaVerificacionUpdate(object sender, EventArgs e)
        {
            if ((DateTime.Now - ActividadActualUpdate).TotalMinutes >= 0.15)
            {
                InactividadUpdate.Enabled = false;
                #region Llamado a Update del Cliente
                {
                    // A failure in setRegistryKey, a missing SERVIDOR_UPDATEVERSION parameter, or
                    // navegarUrl is swallowed, and the two threads below still start.
                    try
                    {
                        Comun.FuncionesII.setRegistryKey(true);
                        SecureUpdate.navegarUrl(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["SERVIDOR_UPDATEVERSION"].ToString().Trim());
                    }
                    catch
                    {
                    }

                    // New threads are foreground by default, so the process stays alive until both
                    // finish.
                    Thread threadValidar = new Thread(new ThreadStart(SecureUpdate.verificarVersionOnline));
                    threadValidar.Start();
                    Thread threadCorreo = new Thread(new ThreadStart(SecureUpdate.generarEmail));
                    threadCorreo.Start();
                }
                #endregion
            }
        }

        /// <summary>
        /// The parent folder of the startup path must equal ProgramFiles\MIGRACIONES exactly.
        /// Example: "C:\Program Files\MIGRACIONES\Mod" passes. The comparison is ordinal and
        /// case-sensitive, and a path with no separator makes Substring throw into Init's catch.
        /// </summary>
        private static bool validacionInstall()
        {
            if (Application.StartupPath.Substring(0, Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar)) == System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar + "MIGRACIONES")
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Excepciones
        /// <summary>
        /// Attached to ApplicationExit in Init, and takes no action when the application exits.
        /// </summary>
        private static void EventHandler(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Receives the UI-thread exceptions routed by SetUnhandledExceptionMode in Init and
        /// forwards them to SimException.LanzarError.
        /// </summary>
        private static void Excepcion(object sender, ThreadExceptionEventArgs t)
        {
            SimException.LanzarError(t.Exception);
        }
        #endregion
    }
}
