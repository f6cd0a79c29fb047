/*
 * Gathers static helpers used across the desktop client: Win32 keyboard and menu calls, printer
 * listing, file and path handling, Crystal Reports formatting, permission and shift checks, text
 * and image conversion, and Excel sheet import. The methods share no instance state, but several
 * read the process-wide `Globales` members (`ProcEfectivos`, `ParametroMaestro`, `ServicioRemoto`)
 * and may show modal message boxes, so they expect to run on the UI thread. A few build on one
 * another: `FileExtension` uses `FileName`, and `Encode` runs `EncodeString` first. The Excel
 * importers read one sheet, either through the ACE OLE DB provider or through EPPlus, and hand the
 * result back as a `DataView`.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Runtime.InteropServices;
using Torbeto.Sim.Entidad;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Torbeto.Sim.Interfaz.Comun
{
    public class Funciones  
    {

        #region Metodos de Windows
        /// <summary>
        /// Declared private, so other code sends keystrokes only through `Pulsar_Tecla`.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, int dwExtraInfo);

        /// <summary>
        /// This import and the three below are public, so forms can take entries out of a window's
        /// system menu and then redraw its menu bar.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        public static extern IntPtr GetSystemMenu(IntPtr hwnd, int revert);

        [DllImport("user32.dll", EntryPoint = "GetMenuItemCount")]
        public static extern int GetMenuItemCount(IntPtr hmenu);

        [DllImport("user32.dll", EntryPoint = "RemoveMenu")]
        public static extern int RemoveMenu(IntPtr hmenu, int npos, int wflags);

        [DllImport("user32.dll", EntryPoint = "DrawMenuBar")]
        public static extern int DrawMenuBar(IntPtr hwnd);

        /// <summary>
        /// Simulates one full keystroke by sending a key-down event and then a key-up event for the
        /// same virtual key.
        /// </summary>
        public static void Pulsar_Tecla(Keys Tecla)
        {
            // Casting `Keys` to byte keeps only the low 8 bits, so modifier flags such as Shift or
            // Control are dropped and only the base key is sent.
            keybd_event((byte)Tecla, 0, 0, 0);
            // A flag value of 2 is the key-up event; without it the key would stay logically
            // pressed.
            keybd_event((byte)Tecla, 0, 2, 0);
        }
        #endregion

        #region Metodos para Impresoras
        /// <summary>
        /// Copies the installed printer names, in the order the system reports them, into a new
        /// list that the caller can change freely.
        /// </summary>
        public static List<string> ListAllPrinter()
        {
            List<string> Lista = new List<string>();
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                string cadena = PrinterSettings.InstalledPrinters[i];
                Lista.Add(cadena);
            }
            return Lista;
        }
        /// <summary>
        /// Sets the name on a fresh `PrintDocument` and then asks its settings whether that name
        /// resolves to a usable printer.
        /// </summary>
        public static bool IsValidPrinter(string printerName)
        {            
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = printerName;
            if (pd.PrinterSettings.IsValid) return true;
            return false;
        }
        #endregion

        #region "Metodos para archivos"
        /// <summary>
        /// Writes every string in the list to a new file, replacing any file that already exists at
        /// that path.
        /// </summary>
        public static bool CrearArchivo(string fileName, List<string> listCadena)
        {
            try
            {
                // The old file is deleted first because `FileMode.CreateNew` below throws if the
                // path exists.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);

                }
                FileStream wrt = new FileStream(fileName, FileMode.CreateNew);
                BinaryWriter br = new BinaryWriter(wrt);

                foreach (string Linea in listCadena)
                {
                    string xtring = Linea;
                    // `BinaryWriter.Write(string)` adds a length prefix before each string's
                    // bytes, so the output is not plain text lines; it is meant to be read back
                    // with `BinaryReader.ReadString`.
                    br.Write(xtring);
                }

                br.Close();
                wrt.Close();
                // At this point the method returns true as long as the file exists; any exception
                // along the way, such as a bad path or a null list, gives false instead.
                if (File.Exists(fileName) == true)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A missing file still counts as success, and the method returns false only when the
        /// delete throws.
        /// </summary>
        public static bool EliminarArchivo(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);

                }
            }
            catch
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Wraps `File.Exists` so that any exception while checking becomes false instead of
        /// reaching the caller.
        /// </summary>
        public static bool ExisteArchivo(string fileName)
        {
            try
            {
                return File.Exists(fileName);

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the whole file into memory; exceptions for a missing file or a denied read reach
        /// the caller because there is no catch here.
        /// </summary>
        public static byte[] ConvierteCadenaToByte(string FileName)
        {
            FileStream fs = File.Open(FileName, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            br.BaseStream.Position = 0;
            // `Convert.ToInt32` throws an overflow exception for files larger than `int.MaxValue`
            // bytes.
            byte[] bin = br.ReadBytes(Convert.ToInt32(br.BaseStream.Length));
            br.Close();
            return bin;
        }

        /// <summary>
        /// A missing source counts as success: nothing is moved and the method returns true. Any
        /// exception from the move, such as a destination that already exists, gives false.
        /// </summary>
        public static bool  MoverArchivo(string fileNameOrigen,string fileNameDestino)
        {
            try
            {
                if (File.Exists(fileNameOrigen))
                    File.Move(fileNameOrigen, fileNameDestino);
                
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cuts at the last backslash, so `C:\dir\a.txt` gives `a.txt`; forward slashes are not
        /// treated as separators.
        /// </summary>
        public static string FileName(string fullPath)
        {
            if (fullPath != null)
            {
                int pos = fullPath.LastIndexOf("\\");
                // A backslash at index 0, or no backslash at all, leaves the input unchanged, and
                // a null input comes back as null.
                if (pos > 0)
                {
                    return fullPath.Substring(pos + 1);
                }
            }
            return fullPath;
        }

        /// <summary>
        /// Mirror of `FileName`: it keeps the text before the last backslash, so `C:\dir\a.txt`
        /// gives `C:\dir`, without a trailing separator.
        /// </summary>
        public static string FilePath(string fullPath)
        {
            if (fullPath != null)
            {
                int pos = fullPath.LastIndexOf("\\");
                if (pos > 0)
                {
                    return fullPath.Substring(0,pos);
                }
            }
            return fullPath;
        }
            
        /// <summary>
        /// Returns the text after the last dot of the file-name part, without the dot: `a.tar.gz`
        /// gives `gz`, and a name with no dot gives an empty string.
        /// </summary>
        public static string FileExtension(string fullPath)
        {
            if (fullPath != null && fullPath.Length > 0)
            {
                string name = FileName(fullPath);
                int pos = name.LastIndexOf(".");
                // Requiring pos > 0 means a name that starts with its only dot, such as `.config`,
                // has no extension here.
                if (pos > 0)
                {
                    return name.Substring(pos + 1);
                }
            }
            return string.Empty;
        
        }
         
        /// <summary>
        /// Copies the `FileInfo` metadata into the domain's `Archivo` entity; `Extension` keeps its
        /// leading dot, unlike `FileExtension`.
        /// </summary>
        public static Archivo ObtenerInfoArchivo(string fullPath)
        {
            FileInfo fileInfo = new FileInfo(fullPath);
            // Reading `fileInfo.Length` throws `FileNotFoundException` when the path does not
            // exist, so this method needs an existing file.
            return new Archivo() {
                Nombre = fileInfo.Name, 
                Extension = fileInfo.Extension, 
                FechaCreacion = fileInfo.CreationTime, 
                FechaUltimaEscritura = fileInfo.LastWriteTime, 
                FechaUltimoAcceso = fileInfo.LastAccessTime,
                Bytes = fileInfo.Length,
                NombreDirectorio = fileInfo.DirectoryName,
                FullName = fileInfo.FullName };
        }



        #endregion

        #region "Metodos de Reportes"
        /// <summary>
        /// Walks every object in every section of the report and applies the font to field and text
        /// objects; boxes, lines, pictures and other kinds keep their own fonts.
        /// </summary>
        public static void CRSetFont(ReportDocument crReport, Font crFont)
        {
            Sections crSections = crReport.ReportDefinition.Sections;

            foreach (Section crSection in crSections)
            {
                ReportObjects crReportObjects = crSection.ReportObjects;
                foreach (ReportObject crReportObject in crReportObjects)
                {
                    switch (crReportObject.Kind)
                    {
                        case ReportObjectKind.FieldObject:
                            // The direct cast is safe because the `Kind` check above has already
                            // matched the object type.
                            FieldObject crFieldObject = (FieldObject)crReportObject;
                            crFieldObject.ApplyFont(crFont);
                            break;
                        case ReportObjectKind.TextObject:
                            TextObject crTextObject = (TextObject)crReportObject;
                            crTextObject.ApplyFont(crFont);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Same change as the public overload, but only for the one object looked up by its name in
        /// the report definition.
        /// </summary>
        private static void CRSetFont(ReportDocument crReport, string reportObjectName, Font crFont)
        {
            ReportObject crReportObject = crReport.ReportDefinition.ReportObjects[reportObjectName];
            switch (crReportObject.Kind)
            {
                case ReportObjectKind.FieldObject:
                    FieldObject crFieldObject = crReportObject as FieldObject;
                    if (crFieldObject != null)
                        crFieldObject.ApplyFont(crFont);
                    break;
                case ReportObjectKind.TextObject:
                    TextObject crTextObject = crReportObject as TextObject;
                    if (crTextObject != null)
                        crTextObject.ApplyFont(crFont);
                    break;
            }
        }

        /// <summary>
        /// Recolors the whole report: field and text objects get a new font color, while boxes and
        /// lines get a new border color, since those have no text.
        /// </summary>
        public static void CRSetColor(ReportDocument crReport, Color crColor)
        {
            Sections crSections = crReport.ReportDefinition.Sections;

            foreach (Section crSection in crSections)
            {
                ReportObjects crReportObjects = crSection.ReportObjects;
                foreach (ReportObject crReportObject in crReportObjects)
                {
                    switch (crReportObject.Kind)
                    {
                        case ReportObjectKind.FieldObject:
                            FieldObject crFieldObject = (FieldObject)crReportObject;
                            crFieldObject.Color = crColor;
                            break;
                        case ReportObjectKind.TextObject:
                            TextObject crTextObject = (TextObject)crReportObject;
                            crTextObject.Color = crColor;
                            break;
                        case ReportObjectKind.BoxObject:
                            BoxObject crBoxObject = (BoxObject)crReportObject;
                            crBoxObject.Border.BorderColor = crColor;
                            break;
                        case ReportObjectKind.LineObject:
                            LineObject crLineObject = (LineObject)crReportObject;
                            crLineObject.Border.BorderColor = crColor;
                            break;
                    }
                }
            }
        }
        #endregion

        #region "Metodos Globales"

        /// <summary>
        /// Counts whole years between two dates by subtracting the years and then removing one year
        /// if the end date falls before the start date's month and day.
        /// </summary>
        public static int CalcularEdad(DateTime fechaInicio, DateTime fechaFin)
        {
            //Restamos los años de las fechas
            int edad = (fechaFin.Year - fechaInicio.Year);

            //Si la fecha de inicio es superior al mes actual restamos 1 año.(Aún no es cumpleños)
            if (fechaFin.Month < fechaInicio.Month)
            {
                // Example: start month 8, end month 3. The anniversary has not come yet in the end
                // year, so one year is taken off.
                edad = edad - 1;
            }
            //Si estamos en el mismo mes pero el día inicial es superior aún no es cumpleños, restamos 1 año.
            else if (fechaFin.Month == fechaInicio.Month && fechaFin.Day < fechaInicio.Day)
            {
                edad = edad - 1;
            }
            return edad;
        }

        /// <summary>
        /// Checks the user's right to a procedure either against the local `Globales.ProcEfectivos`
        /// cache (the default) or against the remote service when `consultarDb` is true.
        /// </summary>
        public static Boolean VerificaPermisoUsuario(int idUsuario, string idProcedimiento, Boolean showMsg = true, Boolean consultarDb = false)
        {
            Boolean muestraDatos = false;

            if (!consultarDb)
            {
                // On the cached path only the procedure key is looked up; `idUsuario` is used only
                // in the remote call.
                bool contieneProc = Globales.ProcEfectivos.ContainsKey(idProcedimiento);
                if (!contieneProc)
                {
                    if (showMsg)
                        MessageBox.Show("Usuario no Autorizado a Ejecutar este Procedimiento.", "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return muestraDatos;
                }
                
            }
            else
                if (! Globales.ServicioRemoto.UsuarioVerificarPermiso(idUsuario, idProcedimiento))
                    {
                        if (showMsg)
                            MessageBox.Show("Usuario no Autorizado a Ejecutar este Procedimiento.", "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return muestraDatos;
                    }
           
            muestraDatos = true;
            return muestraDatos;
        }

        /// <summary>
        /// Same decision as `VerificaPermisoUsuario` but never shows a message; `showMsg` is
        /// accepted and ignored, and both flags must be passed.
        /// </summary>
        public static Boolean VerificaPermisoUsuario_2(int idUsuario, string idProcedimiento, Boolean showMsg, Boolean consultarDb)
        {
            Boolean muestraDatos = false;

            if (!consultarDb)
            {
                bool contieneProc = Globales.ProcEfectivos.ContainsKey(idProcedimiento);
                if (!contieneProc)
                {
                    return muestraDatos;
                }

            }
            else
                if (!Globales.ServicioRemoto.UsuarioVerificarPermiso(idUsuario, idProcedimiento))
                {
                    return muestraDatos;
                }

            muestraDatos = true;
            return muestraDatos;
        }

        /// <summary>
        /// Takes the current time from the local clock when the master parameter
        /// `VALIDACION_HORARIO` is `LOCAL`, and from the remote service for any other value.
        /// </summary>
        public static void VerificaPermanenciaHorario()
        {
            DateTime fechaHora;                
        
                // The indexer lookup throws if the parameter dictionary has no
                // `VALIDACION_HORARIO` entry.
                if (Globales.ParametroMaestro["VALIDACION_HORARIO"] == "LOCAL")
                    fechaHora = DateTime.Now;
                else
                    fechaHora = Globales.ServicioRemoto.FechaActual();

                int hora, minuto;
                hora = fechaHora.Hour;
                minuto = fechaHora.Minute;

        }

        /// <summary>
        /// Starts the external update program at a fixed path when it exists; if it is missing, the
        /// user only sees a message.
        /// </summary>
        public static void EjecutarActualizacionVersion()
        {         
              //Busca el Editor Avanzado
              String EditorAvanzado = "c:\\windows\\simupdate.exe";
              
              //Verificamos si existe el Editor Avanzado
              if (File.Exists(EditorAvanzado))
              {
                  //Forzamos a que la aplicación procese todos los eventos pendientes
                  Application.DoEvents();
                  //Cargamos los parámetros para crear un nuevo proceso
                  ProcessStartInfo Info = new ProcessStartInfo(EditorAvanzado);
                  // Shell execution launches the program as its own process, independent of this
                  // application's console or streams.
                  Info.UseShellExecute = true;
                  //Obtenemos el nombre del directorio que contiene la aplicación
                  Info.WorkingDirectory = Path.GetDirectoryName(EditorAvanzado);
                  // The process is started and not waited for, so the calling code goes on running
                  // while the update program runs.
                  Process.Start(Info);

              }
              else
                MessageBox.Show("No se encuentra instalado el modulo de Actualización Automática");
              
        }

        /// <summary>
        /// Compares the server's clock, not the local one, with the operator's shift window; both
        /// ends of the window are inclusive.
        /// </summary>
        public static Boolean VerificaPermanenciaTurno(TurnoOperador turnoOpe)
        {
            DateTime ahora = Globales.ServicioRemoto.FechaActual();
            if ((ahora >= turnoOpe.FechaTurnoIni) && (ahora <= turnoOpe.FechaTurnoFin))
                return true;                
            else
                if (ahora > turnoOpe.FechaTurnoFin)
                {
                    // After the shift has ended, access is still allowed only for shifts marked
                    // `Extemporaneo`; otherwise the denial message is shown.
                    if (turnoOpe.Extemporaneo)
                        return true;
                    else
                    {
                    MessageBox.Show("El Usuario se Encuentra Fuera de Turno. Acceso Denegado",
                                        "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Error);                
                        return false;
                    }
                }
                else
                {
                    // This branch is reached when the current time is before the start of the
                    // shift, and access is always denied there.
                    MessageBox.Show("El Usuario se Encuentra Fuera de Turno. Acceso Denegado",
                                    "Seguridad", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
        }

        /// <summary>
        /// Brings an already running instance of the application into view: it first shows its main
        /// window and then makes it the foreground window.
        /// </summary>
        public static void HandleRunningInstance(Process instance)
        {
            Window.ShowWindowAsync(instance.MainWindowHandle, 10);
            Window.SetForegroundWindow(instance.MainWindowHandle);
        }

        /// <summary>
        /// Asks for a folder and saves the image there as `&lt;nombre&gt;.JPG` in JPEG format; it
        /// returns true only when the file was written.
        /// </summary>
        public static bool ImagenGuardarEnDisco(Image img, string nombre)
        {
            Boolean res = false;
            try
            {

                FolderBrowserDialog folder = new FolderBrowserDialog();
                folder.SelectedPath = @"C:\";
                folder.ShowNewFolderButton = false;
                folder.Description = "Seleccione la carpeta destino.";

                // Cancelling the dialog skips both branches and the method returns false.
                DialogResult resp = folder.ShowDialog();

                if (resp == DialogResult.OK)
                {
                    if (folder.SelectedPath == "")
                    {
                        MessageBox.Show("Debe elegir una carpeta repositorio de la imágen válida.",
                            "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        res = false;
                    }
                    else
                    {
                        // The path is built by plain string joining, so a `nombre` that holds path
                        // separators or characters not valid in a path makes the save throw.
                        img.Save(folder.SelectedPath + @"\" + nombre + ".JPG", System.Drawing.Imaging.ImageFormat.Jpeg);
                        res = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to `SimException.LanzarError`; the method still ends by
                // returning false.
                SimException.LanzarError(ex);
                res = false;
            }
            return res;
        }


        /// <summary>
        /// Launches the path given as a process; any start failure, such as a missing file, is
        /// shown to the user in a message box and not thrown.
        /// </summary>
        public static void OpenFileDefaultProgram(string archivo)
        {
            Process abrir = new Process();
            try
            {
                abrir.StartInfo.FileName = archivo;
                abrir.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }


        /// <summary>
        /// Uses invariant-culture parsing with `NumberStyles.Any`, so `1,234.5`, `(5)` and `1e3`
        /// all count as numeric; a null value becomes an empty string and gives false.
        /// </summary>
        public static Boolean IsNumeric(object Expression)
        {
            bool isNum;
            double retNum;

            isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            return isNum;
        }

        /// <summary>
        /// Unlike `IsNumeric`, this parses with the current culture, so whether a day-month string
        /// passes depends on the machine's regional settings.
        /// </summary>
        public static Boolean IsDateTime(Object Expression)
        {

            bool isVal;
            DateTime date;

            isVal = DateTime.TryParse(Convert.ToString(Expression), out date);

            return isVal;
        }

        /// <summary>
        /// Recursively clears the chosen control kinds under `parent`, including controls nested in
        /// panels and group boxes.
        /// </summary>
        public static void  LimpiarControles(Control parent, Boolean textBox, Boolean label, Boolean mask)
        {
            foreach (Control c in parent.Controls)
            {
                TextBox tb = c as TextBox;
                Label lb = c as Label;
				MaskedTexto mk = c as MaskedTexto;

                if (textBox)
                    if (tb != null)
                        tb.Clear();
                if (label)
                    if ((lb != null)&&(lb.Font.Bold))
                        lb.Text = "";
				if (mask)
					if (mk != null)
						mk.Clear();


                // The recursion runs even when the flags cleared nothing at this level, so every
                // descendant is visited.
                if (c.Controls.Count > 0)
                    LimpiarControles(c,textBox,label,mask);
            }
        }
        /// <summary>
        /// Sets `ReadOnly` recursively: the `textBox` flag is applied to every TextBox and the
        /// `mask` flag to every `MaskedTexto`, so passing false unlocks them.
        /// </summary>
        public static void LecturaControles(Control parent, Boolean textBox, Boolean mask)
        {
            foreach (Control c in parent.Controls)
            {
                TextBox tb = c as TextBox;
                MaskedTexto mk = c as MaskedTexto;

                if (tb != null)
                    tb.ReadOnly = textBox;
                if (mk != null)
                    mk.ReadOnly = mask;

                if (c.Controls.Count > 0)
                    LecturaControles(c, textBox, mask);
            }
        }
        

        /// <summary>
        /// Shortcut for `LimpiarControles` that clears only TextBoxes, at every nesting level.
        /// </summary>
        public static void limpiarTextBoxes(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                TextBox tb = c as TextBox;

                if (tb != null)
                    tb.Clear();

                if (c.Controls.Count > 0)
                    limpiarTextBoxes(c);
            }
        }

        /// <summary>
        /// Title-cases each word: it capitalizes the first letter and lowercases the rest. Example:
        /// `casa de la  playa` gives `Casa de La Playa `.
        /// </summary>
        public static string CadenaAtitulo(string frase)
        {
            string cadena = "";
            string[] palabraporpalabra = frase.Split(' ');
            foreach (var item in palabraporpalabra)
            {
                // Empty items come from runs of spaces; skipping them collapses double spaces, and
                // every kept word is followed by one space, including the last.
                if (item != "")
                {
                    // Only the exact lowercase forms `del` and `de` stay as they are; `DE` or `De`
                    // is still title-cased.
                    if (item != "del" && item != "de")
                    {
                        cadena = cadena + item.Substring(0, 1).ToUpper() + item.Substring(1).ToLower() + " ";
                    }
                    else cadena = cadena +  item + " ";
                }
            }
            return cadena;
        }

        /// <summary>
        /// Trims the ends and turns each run of whitespace (spaces, tabs, newlines) into one space:
        /// `  a \t b  ` gives `a b`.
        /// </summary>
        public static string eliminarEspaciosDejarUno(string str)
        {
            try
            {
                string str1 = Regex.Replace(str.Trim(), @"\s+", " ");
                return str1;
            }
            catch (Exception)
            {
                // A null input makes `Trim` throw; the catch returns the input, so null comes back
                // as null.
                return str;
            }
        }

        /// <summary>
        /// Uppercases first, so lowercase accented vowels also match the uppercase replacements
        /// below. Example: ` Peña's ` gives `PENAS`.
        /// </summary>
        public static string cambiarLetraEquivalente(string cadena)
        {
            cadena = cadena.ToUpper().Trim();
            cadena = cadena.Replace("Á", "A");
            cadena = cadena.Replace("É", "E");
            cadena = cadena.Replace("Í", "I");
            cadena = cadena.Replace("Ó", "O");
            cadena = cadena.Replace("Ú", "U");
            cadena = cadena.Replace("Ä", "A");
            cadena = cadena.Replace("Ë", "E");
            cadena = cadena.Replace("Ï", "I");
            cadena = cadena.Replace("Ö", "O");
            cadena = cadena.Replace("Ü", "U");
            cadena = cadena.Replace("Â", "A");
            cadena = cadena.Replace("Ê", "E");
            cadena = cadena.Replace("Î", "I");
            cadena = cadena.Replace("Ô", "O");
            cadena = cadena.Replace("Û", "U");
            cadena = cadena.Replace("Ã", "A");
            cadena = cadena.Replace("Ñ", "N");
            // Apostrophes are removed entirely instead of replaced.
            cadena = cadena.Replace("'", "");
            return cadena;
        }

        /// <summary>
        /// Builds an image from raw bytes and checks the image data while loading.
        /// </summary>
        public static System.Drawing.Image ByteArrayToImage(byte[] arr)
        {
            // The stream is left open because a GDI+ image created from a stream needs that stream
            // for as long as the image is used.
            System.IO.MemoryStream stream = new System.IO.MemoryStream(arr);
            System.Drawing.Image img = System.Drawing.Image.FromStream(stream, false, true);

            return img;
        }

        /// <summary>
        /// Disposes the form and then calls `Close` on it.
        /// </summary>
        public static void CerrarFormulario(Form xFormulario)
        {
            xFormulario.Dispose();
            xFormulario.Close();
        }

        /// <summary>
        /// Replaces the `NXX` marker through `EncodeString`, turns the text into bytes with the
        /// system default code page and reads those bytes back as UTF-8; a null input gives an
        /// empty string.
        /// </summary>
        public static string Encode(string lectura)
        {
            lectura = EncodeString(lectura);
            string tempAscii = "";
            if (!(lectura == null))
            {
                Byte[] encodedBytes = System.Text.Encoding.Default.GetBytes(lectura);
                tempAscii = System.Text.Encoding.UTF8.GetString(encodedBytes);
            }
            return tempAscii;
        }

        /// <summary>
        /// Replaces each `NXX` marker with a fixed replacement sequence; null or empty input is
        /// returned unchanged.
        /// </summary>
        public static string EncodeString(string sCadena)
        {
            if (!string.IsNullOrEmpty(sCadena))
            {
                if (sCadena.Contains("NXX"))
                    sCadena = sCadena.Replace("NXX", "Ã‘");
            }
            return sCadena;
        }

        /// <summary>
        /// Serializes an image to bytes with `ImageConverter`; the result can be loaded again with
        /// `ByteArrayToImage`.
        /// </summary>
        public static byte[] imageToByteArray(System.Drawing.Image img)
        {
            System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }

        /// <summary>
        /// Loads a report definition from bytes: they are written to a temporary `.rpt` file,
        /// Crystal Reports loads it, and the file is then deleted.
        /// </summary>
        public static ReportDocument VisualizarReporte(byte[] vArchivo)
        {
            ReportDocument vReporte = new ReportDocument();
            string sNombreArchivo;

            try
            {
                // Ruta temporal y el archivo
                string ruta = System.IO.Path.GetTempPath();
                // Every call uses the same temporary file name, so each call overwrites the file
                // left by the one before.
                string nombre = @"FichaInscripcion.rpt";
                sNombreArchivo = System.IO.Path.Combine(ruta, nombre);

                // With null bytes nothing is loaded, and the caller gets back an empty
                // `ReportDocument`.
                if (vArchivo != null)
                {
                    System.IO.File.WriteAllBytes(sNombreArchivo, vArchivo);
                    // Visualizar el reporte
                    vReporte.Load(sNombreArchivo);
                    // Borramos de disco el archivo temporal
                    System.IO.File.Delete(sNombreArchivo);
                }
            }
            catch (Exception ex)
            {
                // After an error is reported, the same document is still returned and may not have
                // a report loaded.
                SimException.LanzarError(ex);
            }

            return vReporte;
        }


        /// <summary>
        /// Computes the age from dates written as yyyyMMdd integers: dividing their difference by
        /// 10000 keeps the year part.
        /// </summary>
        public static int GetEdad(DateTime fechaNacimiento)
        {
            string _fechaSistema = DateTime.Now.ToString("yyyyMMdd");
            string _fechaNacimiento = fechaNacimiento.ToString("yyyyMMdd");

            // When this year's month and day are earlier than the birth month and day, their
            // four-digit difference is negative; it borrows from the year digits and the quotient
            // comes out one lower.
            int edad = (int.Parse(_fechaSistema) - int.Parse(_fechaNacimiento)) / 10000;
            return edad;
        }

        /// <summary>
        /// Ages below 18 count as underage; 18 and above return false.
        /// </summary>
        public static bool EsMenorEdad(int edad)
        {
            if (edad < 18)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// When the `BLOQUEA_VAL_VCTO_RES` parameter is not `1`, the parameter's own value is
        /// returned as-is, and the initial `0` is replaced by it.
        /// </summary>
        public static string ValidacionResidencia(string sNumeroTramite, int nIdEtapa)
        {
            string respuesta = "0";
            respuesta = Globales.ServicioRemoto.ParametroLeerUnParam("BLOQUEA_VAL_VCTO_RES");
            if (respuesta == "1")
            {
                MessageBox.Show("La persona se encuentra con RESIDENCIA VENCIDA", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Before prompting, it asks the service whether the procedure has an exemption; an
                // answer with `nIdEtapa` greater than 0 returns `S` right away.
                ExoneraEstadiaTramiteNac exoneraEstadia = new ExoneraEstadiaTramiteNac();
                exoneraEstadia.sTipo = "02"; // "Residencia Vencida".
                exoneraEstadia.sNumeroTramite = sNumeroTramite;
                exoneraEstadia = Globales.ServicioRemoto.VerificaExoneracionTramiteNac(exoneraEstadia);

                if (exoneraEstadia != null)
                {
                    if (exoneraEstadia.nIdEtapa > 0)
                    {
                        respuesta = "S";
                        return respuesta;
                    }
                }

                // Without an exemption, a modal informational form takes the procedure number and
                // stage, and its `sRespuesta` becomes the result.
                FrmInformativo formCabina = new FrmInformativo();
                formCabina.sNumeroTramite = sNumeroTramite;
                formCabina.nIdEtapa = nIdEtapa;
                formCabina.ShowDialog();
                respuesta = formCabina.sRespuesta;
            }
            return respuesta;
        }

        /// <summary>
        /// Reads a whole sheet through the ACE OLE DB 12.0 provider and returns a view of the first
        /// table; that provider must be installed on the machine.
        /// </summary>
        public static DataView ImportarDatosExcel(string sRutaArchivo, string sNombreHoja)
        {            
            string cadenaConexion = string.Format("Provider = Microsoft.ACE.OLEDB.12.0; Data Source = {0}; Extended Properties = 'Excel 12.0;'", sRutaArchivo);

            // Square brackets are removed so that the name can be safely wrapped in `[name$]` in
            // the query below.
            if (sNombreHoja != null)
                sNombreHoja = sNombreHoja.Replace("[", "").Replace("]", "");

            OleDbConnection conexion = new OleDbConnection(cadenaConexion);
            conexion.Open();
            // With no HDR setting, the provider's default treats the first row of the sheet as
            // column names.
            OleDbCommand comando = new OleDbCommand("select * from [" + sNombreHoja + "$]", conexion);

            OleDbDataAdapter adapter1 = new OleDbDataAdapter()
            {
                SelectCommand = comando
            };
            DataSet dataSet = new DataSet();

            adapter1.Fill(dataSet);

            conexion.Close();

            return dataSet.Tables[0].DefaultView;
        }

        /// <summary>
        /// Accepts the path when its extension is `.xls`, `.xlsx`, `.xlsm` or `.xlsb` in any letter
        /// case; any other extension shows a warning and returns false.
        /// </summary>
        public static bool ExisteHojaEnExcelBarco_Pasajero_RCM(string sRutaArchivo, string sNombreHoja)
        {
            
            string extension = Path.GetExtension(sRutaArchivo);
            if (!extension.Equals(".xls", StringComparison.OrdinalIgnoreCase) &&
                !extension.Equals(".xlsx", StringComparison.OrdinalIgnoreCase) &&
                !extension.Equals(".xlsm", StringComparison.OrdinalIgnoreCase) &&
                !extension.Equals(".xlsb", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("No es un archivo Excel", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a ship or passenger sheet with EPPlus, with no OLE DB provider needed, and builds
        /// every cell as display text (`Cell.Text`) in a new `DataTable`.
        /// </summary>
        public static DataView ImportarDatosExcel_CargaMasiva_Barcos_EPPLUS(string sRutaArchivo, string sNombreHoja, string TipoHoja)
        {
            
            FileInfo existingFile = new FileInfo(sRutaArchivo);
            using (ExcelPackage package = new ExcelPackage(existingFile))
            {                
                // The sheet is found by name, and a missing sheet raises an exception with the
                // name in its message.
                ExcelWorksheet worksheet = package.Workbook.Worksheets[sNombreHoja];
                
                if (worksheet == null)
                {
                    throw new Exception("La hoja especificada no existe: " + sNombreHoja);
                }

                DataTable dataTable = new DataTable();

                // Suponiendo que la primera fila contiene los encabezados
                int headerRow = 1;
                int startRow = 1;

                // Aquí definimos el índice de inicio de la fila y el rango de columnas
                int rowIndexStart = startRow;
                // `Dimension` gives the last used row and column; the column bound is then
                // replaced according to the sheet type.
                int endRowIndex = worksheet.Dimension.End.Row;
                int endColumnIndex = worksheet.Dimension.End.Column;


                if (TipoHoja == "BARCO")
                {
                    headerRow = 1;
                    endColumnIndex = 8; // Rango desde la columna 1 (A) hasta la columna 8 (H)
                }
                else if (TipoHoja == "PASAJEROS")
                {
                    // For passengers, row 8 holds the headers and columns 1 to 21 (A to U) are
                    // read; for `BARCO`, columns 1 to 8 (A to H) are read.
                    headerRow = 8;
                    endColumnIndex = 21;                    
                }


                // Cargar encabezados
                for (int col = rowIndexStart; col <= endColumnIndex; col++)
                {

                    if (TipoHoja == "BARCO")
                    {
                        // Ship sheets get synthetic names `Columna1` to `Columna8` because no
                        // header row is read.
                        dataTable.Columns.Add("Columna" + col);
                    }
                    else if (TipoHoja == "PASAJEROS")
                    {
                        // Passenger columns take the header text; an empty header gets the default
                        // `ColumnN` name from `DataTable`, and a repeated header makes
                        // `Columns.Add` throw.
                        dataTable.Columns.Add(worksheet.Cells[headerRow, col].Text);
                    }
                }

                
                // Cargar datos
                if (TipoHoja == "BARCO")
                {
                    // Ship data starts at row 1, so every used row, the first one included,
                    // becomes a data row.
                    for (int row = headerRow; row <= endRowIndex; row++)
                    {                        
                        DataRow dataRow = dataTable.NewRow();
                        for (int col = rowIndexStart; col <= endColumnIndex; col++)
                        {
                            // Subtracting 1 maps the 1-based sheet column to the 0-based `DataRow`
                            // index.
                            dataRow[col - 1] = worksheet.Cells[row, col].Text;
                        }
                        dataTable.Rows.Add(dataRow);
                    }
                }
                else if (TipoHoja == "PASAJEROS")
                {                    
                    // Passenger data starts on the row after the header, row 9.
                    headerRow = headerRow + 1;
                    for (int row = headerRow; row <= endRowIndex; row++)
                    {                        
                        DataRow dataRow = dataTable.NewRow();
                        for (int col = rowIndexStart; col <= endColumnIndex; col++)
                        {
                            dataRow[col - 1] = worksheet.Cells[row, col].Text;
                        }
                        dataTable.Rows.Add(dataRow);
                    }
                }

                // When `TipoHoja` is neither `BARCO` nor `PASAJEROS`, no columns or rows are added
                // and the view is empty.
                return dataTable.DefaultView;

                
            }
        }

        /// <summary>
        /// OLE DB counterpart of the EPPlus reader: it limits the query to a cell range chosen by
        /// sheet type and returns the first table.
        /// </summary>
        public static DataView ImportarDatosExcel_CargaMasiva_Barcos(string sRutaArchivo, string sNombreHoja, string TipoHoja)
        {

            string cadenaConexion = string.Format("Provider = Microsoft.ACE.OLEDB.12.0; Data Source = {0}; Extended Properties = 'Excel 12.0;'", sRutaArchivo);

            if (sNombreHoja != null)
                sNombreHoja = sNombreHoja.Replace("[", "").Replace("]", "");

            OleDbConnection conexion = new OleDbConnection(cadenaConexion);
            conexion.Open();

            string rangoHoja = "";

            OleDbCommand comando = new OleDbCommand();
            
            if (TipoHoja == "BARCO")
            {
                // `A:H` covers every row of columns A to H, so the provider's default header
                // handling takes the first row as column names.
                rangoHoja = "A:H";
                comando = new OleDbCommand("select * from [" + sNombreHoja + "$" + rangoHoja + "]  ", conexion);
            }

            if (TipoHoja == "PASAJEROS")
            {
                // `A8:U` starts the range at row 8, so under the provider's default header
                // handling row 8 supplies the passenger column names and the data starts at row 9.
                rangoHoja = "A8:U";
                comando = new OleDbCommand("select * from [" + sNombreHoja + "$" + rangoHoja + "]  ", conexion);
            }


            OleDbDataAdapter adapter1 = new OleDbDataAdapter()
            {
                SelectCommand = comando
            };
            DataSet dataSet = new DataSet();
            

            adapter1.Fill(dataSet);
                        
            conexion.Close();

            // Only the first filled table is returned, as a view that the caller can filter or
            // sort.
            return dataSet.Tables[0].DefaultView;            
        }

        #endregion

        
    }
}
