/*
 * A form that shows a PDF in a viewer control loaded at run time from a DLL matching the process
 * bitness, and lets the user sign it digitally or print it. Both constructors write the incoming
 * PDF to a temp file under the user's Documents folder and point the viewer at that file. The
 * Stream constructor keeps the bytes in pdfmem and leaves signing enabled, while the byte[]
 * constructor disables signing and only allows printing. A successful signature replaces pdfmem
 * with the signed bytes and sets procesoexitoso before closing, and closing deletes the temp
 * files.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using PdfToImage;
using System.Runtime.InteropServices;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Torbeto.Sim.Entidad;
using System.Drawing.Printing;

namespace Torbeto.Sim.Interfaz.Comun.FirmaPDF
{
    public partial class PreviewFirmaPDF : Form
    {
        /// <summary>
        /// Assembly, viewer type and viewer instance are set only when the bitness-specific
        /// PDFView.dll exists; every reflection helper below dereferences them without a null
        /// check.
        /// </summary>
        private Assembly assembly;
        private Type type;
        private Control instanciapdf;
        /// <summary>
        /// Public so the owner can read the result after the form closes: the unsigned PDF after
        /// the Stream constructor, the signed PDF after a successful signature. The byte[]
        /// constructor never sets it.
        /// </summary>
        public byte[] pdfmem;
        private string ruta;
        /// <summary>
        /// Set to true only at the end of a successful signature, so the owner can tell a signed
        /// close from a cancelled one.
        /// </summary>
        public bool procesoexitoso;
        private string truta;

        /// <summary>
        /// Validation code embedded in the signature; either reused from a stored record or built
        /// from an MD5 hash plus a check character.
        /// </summary>
        public string xcodgen = "";
        PDFConvert converter = new PDFConvert();
        PDFConvert32 converter32 = new PDFConvert32();
        /// <summary>
        /// Field initializers run before the constructor body, so this remote call happens on every
        /// construction and fixes one timestamp for the form's life; both the signature code and
        /// the TIFF file-name suffix use it.
        /// </summary>
        DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        Dependencia m_DepOrigen = new Dependencia();
        private string numexpediente = "";

        /// <summary>
        /// Document name without the ".pdf" suffix, because the constructors append the suffix only
        /// to their local copy of endoc.
        /// </summary>
        private string zendoc = "";
        /// <summary>
        /// Full paths of the unsigned and signed temp files under Documents\temp; FormClosed
        /// deletes both.
        /// </summary>
        private string temporal = "";
        private string temporalfirmado = "";
        /// <summary>
        /// Either "x64" or "x32"; it selects the viewer DLL folder, the converter and the print
        /// path.
        /// </summary>
        private string sbit = "";

        //entrada
        public PreviewFirmaPDF(Stream enpdf,string endoc, string numexp)
        {
            // Must run first so the buttons and pan_pdf exist before visualizar_componente and
            // boton_impresora touch them.
            InitializeComponent();

            procesoexitoso = false;
            zendoc = endoc;
            numexpediente = numexp;
            // Folder of the executable; it holds the x32/x64 subfolders with the viewer DLL and is
            // passed on to the signer.
            ruta = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // Temp files go under the user's Documents folder rather than the install folder.
            truta = Environment.GetFolderPath(Environment.SpecialFolder.Personal); 
            endoc = endoc + ".pdf"; //agregar de envio
            temporal = truta + "\\temp\\" + endoc;
            temporalfirmado = truta + "\\temp\\fd" + endoc; //solo local

            //PARA OBTENER SI LA ARQUITECTURA ES DE 32 0 64 BITS
            //-----------------------------------------------------
            sbit = "";
            // IntPtr is 8 bytes only in a 64-bit process, so this tests the running process rather
            // than the OS.
            if (Marshal.SizeOf(typeof(IntPtr)) == 8) { sbit = "x64"; }
            else { sbit = "x32"; }
            //-----------------------------------------------------
            if (System.IO.File.Exists(ruta + "\\"+sbit+"\\PDFView.dll")) {
                // The viewer is loaded by path and created through Activator, so its properties
                // can only be reached by reflection (see visualizar_componente and cargar_pdf).
                assembly = Assembly.LoadFrom(ruta + "\\" + sbit + "\\PDFView.dll");
                type = assembly.GetType("PDFView.PDFViewer");
                instanciapdf = (Control)Activator.CreateInstance(type);
                try
                {
                    // The temp folder may have been removed, and File.Create below fails if the
                    // directory is missing.
                    if (!System.IO.Directory.Exists(truta + "\\temp"))
                    {
                        System.IO.Directory.CreateDirectory(truta + "\\temp");
                    }

                    // A file left from an earlier run with the same document name is removed
                    // before it is rewritten.
                    eliminar_archivo(temporal);
                    // The viewer opens PDFs by file name, so the stream is copied to disk first.
                    // Reading starts at the stream's current position.
                    using (var fileStream = File.Create(temporal, (int)enpdf.Length))
                    {
                        Byte[] bytes = new Byte[enpdf.Length];
                        enpdf.Read(bytes, 0, bytes.Length);
                        fileStream.Write(bytes, 0, bytes.Length);
                        fileStream.Close();
                    }

                    { //lectura de los bytes de pdf generado
                        MemoryStream ms = new MemoryStream();
                        // Requires the caller to pass a MemoryStream; any other stream type throws
                        // InvalidCastException, which the catch below shows as a message. ToArray
                        // returns the whole buffer regardless of position, so the earlier Read
                        // does not shorten pdfmem.
                        ms = (MemoryStream)enpdf;
                        pdfmem = ms.ToArray();
                        //-------------------//
                        visualizar_componente(false);
                        cargar_pdf(temporal);
                        // Only the literal document name "xxx" gets printing re-enabled in signing
                        // mode.
                        if (zendoc == "xxx")
                        {
                            btn_imprimir.Enabled = true;
                            btn_imprimir2.Enabled = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure in writing the temp file, casting the stream or configuring the
                    // viewer ends up here; the form still opens, but without a loaded PDF.
                    MessageBox.Show("No se encontro los requisitos para poder trabajar con archivos PDF: "+e.ToString(), "AVISO");
                }
            }
            else {
                MessageBox.Show("No se puede cargar la biblioteca: " + ruta + "\\" + sbit + "\\PDFView.dll Por lo cual no se podra realizar una Firma Digital", "AVISO");
            }
        }

        //entrada
        public PreviewFirmaPDF(byte[] pdfbd, string endoc, string nuexp)
        {
            InitializeComponent();

            ruta = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            truta = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            endoc = endoc + ".pdf"; //agregar de envio
            temporal = truta + "\\temp\\" + endoc;
            temporalfirmado = truta + "\\temp\\fd" + endoc; //solo local

            //PARA OBTENER SI LA ARQUITECTURA ES DE 32 0 64 BITS
            //-----------------------------------------------------
            sbit = "";
            if (Marshal.SizeOf(typeof(IntPtr)) == 8) { sbit = "x64"; }
            else { sbit = "x32"; }
            //-----------------------------------------------------
            if (System.IO.File.Exists(ruta + "\\" + sbit + "\\PDFView.dll"))
            {
                assembly = Assembly.LoadFrom(ruta + "\\" + sbit + "\\PDFView.dll");
                type = assembly.GetType("PDFView.PDFViewer");
                instanciapdf = (Control)Activator.CreateInstance(type);
                try
                {
                    if (!System.IO.Directory.Exists(truta + "\\temp"))
                    {
                        System.IO.Directory.CreateDirectory(truta + "\\temp");
                    }

                    eliminar_archivo(temporal);
                    // Unlike the Stream constructor, pdfmem is not filled here; signing stays
                    // unreachable because visualizar_componente(true) disables btn_firmar.
                    using (var fileStream = File.Create(temporal, pdfbd.Length))
                    {
                        fileStream.Write(pdfbd, 0, pdfbd.Length);
                        fileStream.Close();
                    }

                        visualizar_componente(true);
                        // In a 64-bit process the viewer's own print tool is also disabled, so
                        // printing goes through this form's buttons (raw send or TIFF rendering).
                        if (sbit == ("x64")) {
                            boton_impresora();
                        }

                        cargar_pdf(temporal);
                }
                catch (Exception e)
                {
                    MessageBox.Show("No se encontro los requisitos para poder trabajar con archivos PDF: " + e.ToString(), "AVISO");
                }
            }
            else
            {
                MessageBox.Show("No se puede cargar la biblioteca: " + ruta + "\\" + sbit + "\\PDFView.dll Por lo cual no se podra realizar una Firma Digital", "AVISO");
            }
        }
        /// <summary>
        /// Copies in 32 KB chunks until Read returns 0, so it works with streams whose length is
        /// unknown; output is left open and not flushed.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[32768];
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }
        
        /// <summary>
        /// Sets the viewer's properties by reflection because its type is known only at run time.
        /// Dock Fill overrides the fixed location and size set just before it. The control joins
        /// pan_pdf only at the end, after its mode is chosen.
        /// </summary>
        private void visualizar_componente(bool impresion) {
            PropertyInfo pibookmarks = type.GetProperty("AllowBookmarks");
            PropertyInfo pilocation = type.GetProperty("Location");
            PropertyInfo pisize = type.GetProperty("Size");
            PropertyInfo piusexpdf = type.GetProperty("UseXPDF");
            PropertyInfo pidock = type.GetProperty("Dock");

            // Each GetProperty result is used without a null check, so a viewer build missing any
            // of these five properties throws here.
            pibookmarks.SetValue(instanciapdf, true, null);
            piusexpdf.SetValue(instanciapdf, true, null);
            pilocation.SetValue(instanciapdf, new Point(0, 183), null);
            pisize.SetValue(instanciapdf, new Size(817, 395), null);
            pidock.SetValue(instanciapdf, DockStyle.Fill, null);

            if (impresion) {
                btn_firmar.Enabled = false;
            }
            else
            {
                btn_imprimir.Enabled = false;
                btn_imprimir2.Enabled = false;
                boton_impresora();
            }
            pan_pdf.Controls.Add(instanciapdf);

        }
        /// <summary>
        /// Finds the viewer's tool strips by a "Tool" name prefix and disables the item named
        /// tsPrint. Every child control must have a name of at least four characters for Substring
        /// to succeed.
        /// </summary>
        private void boton_impresora() {
            foreach (Control c in instanciapdf.Controls)
            {
                if (c.Name.Substring(0, 4) == "Tool")
                {
                    ToolStrip x = (ToolStrip)c;
                    foreach (ToolStripItem y in x.Items)
                    {

                        if (y.Name == "tsPrint")
                        {
                            y.Enabled = false;

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Setting FileName on the viewer loads that file; it is the only way the form loads a
        /// document.
        /// </summary>
        private void cargar_pdf(string archivo) {
            PropertyInfo pifilename = type.GetProperty("FileName");
            pifilename.SetValue(instanciapdf, archivo, null);
        }
        /// <summary>
        /// Handler for the hidden "Abrir Archivo" button. A cancelled dialog keeps the previous
        /// FileName, which is then loaded again.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            openfile.ShowDialog();
            if (openfile.FileName.Length > 0) {
                cargar_pdf(openfile.FileName);
            }
            
        }
        private void btn_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btn_imprimir_Click(object sender, EventArgs e)
        {
            // In 64-bit the PDF file's bytes are sent to the chosen printer unchanged; the printer
            // itself must understand PDF. In 32-bit the viewer's own print command is used
            // instead.
            if (sbit == "x64")
            {
                PrintDialog print = new PrintDialog();
                print.UseEXDialog = true;
                print.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
                if (DialogResult.OK == print.ShowDialog(this))
                {
                    RawPrinterHelper.SendFileToPrinter(print.PrinterSettings.PrinterName, temporal);

                }

            }
            else {
                // Enables the tsPrint item that boton_impresora may have disabled, then clicks it
                // programmatically. The cast assumes the item is a ToolStripButton.
                foreach (Control c in instanciapdf.Controls)
                {
                    if (c.Name.Substring(0, 4) == "Tool")
                    {
                        ToolStrip x = (ToolStrip)c;
                        foreach (ToolStripItem y in x.Items)
                        {

                            if (y.Name == "tsPrint")
                            {
                                y.Enabled = true;
                                ToolStripButton y1 = (ToolStripButton)y;
                                y1.PerformClick();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Check character on a weighted sum mod 11: going from the last character leftward,
        /// weights cycle 2,3,4,5,6,7 and non-digit characters count as 0. Example "12": 2×2 + 1×3 =
        /// 7, D = 11 − 7 = 4, result "4". D of 11 gives "0" and D of 10 gives "K".
        /// </summary>
        public string Dverificador(string r)
        {
            int t = 0;
            for (int i = r.Length - 1; i >= 0; i--)
                t += int.Parse((Char.IsDigit(r[i])) ? r[i].ToString() : "0") * (((r.Length - (i + 1)) % 6) + 2);
            int D = 11 - t % 11;
            string dverificador = (D == 11) ? "0" : (D == 10) ? "K" : D.ToString();
            return dverificador;
        }
        /// <summary>
        /// Runs only when pdfmem is non-empty; the whole flow below is gated by the user's Yes to
        /// the confirmation.
        /// </summary>
        private void btn_firmar_Click(object sender, EventArgs e)
        {
            if (pdfmem.Length > 0)
            {
                MessageBoxButtons btn = MessageBoxButtons.YesNo;
                DialogResult dialog = System.Windows.Forms.MessageBox.Show(this, "¿Desea firmar digitalmente el Certificado Migratorio?", "AVISO", btn);
                if (dialog == DialogResult.Yes)
                {
                    string xclave = "1";
                    //VALIDAMOS DE QUE LA FIRMA NO HAYA SIDO PRE-FIRMADA
                    //----------------------------------------//
                    if (xclave.Length > 0)
                    {
                        GenFirmaOfic bdgen = new GenFirmaOfic();
                        GenFirmaCert bdgen1 = new GenFirmaCert();
                        // Both start as null so that only the lookup matching the record type
                        // below can leave a non-null record.
                        bdgen = null;
                        bdgen1 = null;

                        bool banva = false;
                        int codexis = 0;
                        int codexis1 = 0;

                        // Characters 6 to 8 of the record number choose the lookup: "OMM" reads
                        // the office-letter signature, "CMM" the certificate signature, anything
                        // else skips both. The number must have at least 9 characters or Substring
                        // throws.
                        string xorgoesp = numexpediente.Substring(6, 3);
                        if (xorgoesp == "OMM")
                        {
                            bdgen = Globales.ServicioRemoto.OficioLeerFirmaDigitalNumExp(numexpediente);
                            if (bdgen != null)
                            { codexis1 = 1; }
                        }
                        else if (xorgoesp == "CMM")
                        {
                            bdgen1 = Globales.ServicioRemoto.CertificadoLeerFirmaDigitalNumExp(numexpediente);
                            if (bdgen1 != null)
                            { codexis = 1; }
                        }

                        // banva becomes true only when a stored record has a non-empty Codval; a
                        // record with an empty code still leads to a freshly generated one.
                        if (bdgen != null)
                        {
                            if (bdgen.Codval != null && bdgen.Codval != "")
                            {
                                banva = true;
                            }
                        }

                        if (bdgen1 != null)
                        {
                            if (bdgen1.Codval != null && bdgen1.Codval != "")
                            {
                                banva = true;
                            }
                        }
                        //-------------------------------------------//
                        if (banva == false)
                        {
                            DateTime fecha1 = m_fechaActual;
                            xcodgen = ConvertStringToMD5(zendoc + " " + String.Format("{0:yyyy-MM-dd HH:mm:ss}", fecha1));
                            xcodgen = xcodgen.Substring(xcodgen.Length - 15);
                            xcodgen = xcodgen + Dverificador(xcodgen);
                        }
                        else
                        {
                            // Reusing a stored code keeps a re-signed document's validation code
                            // unchanged. The code is taken from whichever record was found.
                            if (codexis == 1)
                            { xcodgen = bdgen1.Codval; }
                            if (codexis1 == 1)
                            { xcodgen = bdgen.Codval; }
                        }
                        cgenfirma firma = new cgenfirma();
                        Byte[] pdf = pdfmem;
                        // Two error strings must be empty in turn: the system-side signer's after
                        // construction, then the user-side signer's after firmar_win. Either
                        // failure shows a message and leaves pdfmem and procesoexitoso untouched.
                        if (firma.xERROR.Length == 0)
                        {
                            cgenfirmawin firmawin = new cgenfirmawin();
                            byte[] firmapdf = firmawin.firmar_win(ruta, pdf, xcodgen);
                            if (firmawin.XERROR.Length == 0)
                            {
                                // The signed copy on disk is deleted again when the form closes,
                                // so the owner gets the result only through pdfmem.
                                System.IO.FileStream rfirmado = new System.IO.FileStream(temporalfirmado, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                rfirmado.Write(firmapdf, 0, firmapdf.Length);
                                rfirmado.Close();
                                pdfmem = firmapdf;
                                procesoexitoso = true;

                                // Closing triggers FormClosed, which removes the temp files and
                                // disposes the viewer.
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("Ocurrio un error al tratar de Firmar con el Usuario: " + firmawin.XERROR, "AVISO");
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Ocurrio un error al tratar de Firmar con el Sistema: " + firma.xERROR, "AVISO");
                            return;
                        }
                    }
                }
            }
        }
        //--------------------//
        private string CodigoArchivoDependenciaActual()
        {
            string xzDependenciaActual = Globales.DependenciaConfigurada;
            // Overwrites the m_DepOrigen field as a side effect.
            m_DepOrigen = Globales.ServicioRemoto.DependenciaLeer(xzDependenciaActual);
            string cadgen = "";

            if (m_DepOrigen.Sigla == "TUM")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_TUMBES").Valor;
            }
            else if (m_DepOrigen.Sigla == "PIU")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_PIURA").Valor;
            }
            else if (m_DepOrigen.Sigla == "CHY")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_CHICLAYO").Valor;
            }
            else if (m_DepOrigen.Sigla == "TRU")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_TRUJILLO").Valor;
            }
            else if (m_DepOrigen.Sigla == "LIM")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_LIMA").Valor;
            }
            else if (m_DepOrigen.Sigla == "IQU")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_IQUITOS").Valor;
            }
            else if (m_DepOrigen.Sigla == "PUC")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_PUCALLPA").Valor;
            }
            else if (m_DepOrigen.Sigla == "PMA")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_PTO_MALDON").Valor;
            }
            else if (m_DepOrigen.Sigla == "CHM")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_CHIMBOTE").Valor;
            }
            else if (m_DepOrigen.Sigla == "CUS")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_CUSCO").Valor;
            }
            else if (m_DepOrigen.Sigla == "ARQ")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_AREQUIPA").Valor;
            }
            else if (m_DepOrigen.Sigla == "ILO")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_ILO").Valor;
            }
            else if (m_DepOrigen.Sigla == "TAC")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_TACNA").Valor;
            }
            else if (m_DepOrigen.Sigla == "PUN")
            {
                cadgen = Globales.ServicioRemoto.ParametroLeer("MCA_COD_FD_PUNO").Valor;
            }
            return cadgen;
            //----------------------//
        }
        /// <summary>
        /// "x1" prints each byte with at least one hex digit, so bytes below 16 yield a single
        /// character and the result is 16 to 32 lowercase characters rather than a fixed 32.
        /// Non-ASCII characters become '?' before hashing.
        /// </summary>
        public string ConvertStringToMD5(string ClearText)
        {
            byte[] asciiBytes = System.Text.Encoding.ASCII.GetBytes(ClearText);
            System.Security.Cryptography.MD5 cryptographyService = System.Security.Cryptography.MD5.Create();
            byte[] md5hashBytes = cryptographyService.ComputeHash(asciiBytes);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < md5hashBytes.Length; i++)
            {
                sb.Append(md5hashBytes[i].ToString("x1"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// File.Delete on a missing file does nothing; IOException (for example a file still open)
        /// is swallowed, but other exceptions such as access denied propagate.
        /// </summary>
        private void eliminar_archivo(string archivo) {
            try
            {
                System.IO.File.Delete(archivo);
            }
            catch (System.IO.IOException e) { }
            
        }
        /// <summary>
        /// Deletes only the top-level files of the folder. The first IOException stops the loop and
        /// leaves the remaining files.
        /// </summary>
        private void eliminar_archivos(string directorio)
        {
            try
            {
                // Process the list of files found in the directory.
                string[] fileEntries = System.IO.Directory.GetFiles(directorio);
                foreach (string fileName in fileEntries)
                {
                    System.IO.File.Delete(fileName);
                }
            }
            catch (System.IO.IOException e) { }

        }
        /// <summary>
        /// Writes one line of text at an absolute page position (x, y in PDF points from the lower
        /// left) on the writer's direct content. A font is created with CP1252 encoding and
        /// embedded on each call, and BeginText and EndText must stay paired.
        /// </summary>
        private void colocar_texto(PdfWriter pdfescribe,string texto,string tipoletra,float tamletra,float posicionx,float posiciony) {
            PdfContentByte cb = pdfescribe.DirectContent;
            cb.BeginText();
            BaseFont bf = BaseFont.CreateFont(tipoletra, BaseFont.CP1252, BaseFont.EMBEDDED);
            cb.SetFontAndSize(bf, tamletra);
            cb.SetTextMatrix(posicionx, posiciony);
            cb.ShowText(texto);
            cb.EndText();

        }

        /// <summary>
        /// Disposes the viewer before deleting, since it may still hold the loaded file open;
        /// deleting the whole temp folder also removes the TIFF files made for printing.
        /// </summary>
        private void PreviewFirmaPDF_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.instanciapdf != null)
                this.instanciapdf.Dispose();
            eliminar_archivo(temporal);
            eliminar_archivo(temporalfirmado);
            eliminar_archivos(truta + "\\temp\\");
        }

        /// <summary>
        /// Handler for "Imprimir FD": renders the PDF to a multi-page TIFF and prints it as images.
        /// The native converter DLL for the current bitness must sit in the x32 or x64 subfolder
        /// next to the executable.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (sbit == "x32")
            {
                if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\"+sbit+"\\gsdll32.dll")) {
                    MessageBox.Show("No se encontro biblioteca para completar operación de impresión: "+ System.Windows.Forms.Application.StartupPath + "\\" + sbit + "\\gsdll32.dll", "AVISO");
                    return;
                }
                ConvertSingleImage32(temporal,sbit);
            }
            else
            {
                
                if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\" + sbit + "\\gsdll64.dll"))
                {
                    MessageBox.Show("No se encontro biblioteca para completar operación de impresión: " + System.Windows.Forms.Application.StartupPath + "\\" + sbit + "\\gsdll64.dll", "AVISO");
                    return;
                }
                ConvertSingleImage(temporal,sbit);
            }
        }
        //-----------------------//
        private void ConvertSingleImage(string filename,string sbit)
        {

            bool result = false;
            // A single output file receives all pages, and each page is written as an
            // LZW-compressed TIFF frame.
            converter.OutputToMultipleFile = false;
            converter.FirstPageToConvert = -1;
            converter.LastPageToConvert = -1;
            converter.FitPage = true;
            converter.JPEGQuality = 100;
            converter.OutputFormat = "tifflzw";
            FileInfo fi = new FileInfo(filename);
            // Output name is the PDF name plus ".tiff", e.g. "doc.pdf.tiff". On a collision each
            // "tiff" is replaced by "<ticks>.tiff", giving "doc.pdf.<ticks>.tiff"; since the ticks
            // never change, a further collision appends another ticks segment until the name is
            // free.
            string page = string.Format(@"{0}\{1}{2}", fi.Directory, fi.Name, ".tiff");
            while (File.Exists(page))
            {
                page = page.Replace("tiff", string.Format("{1}{0}", ".tiff", m_fechaActual.Ticks));
            }
            result = converter.Convert(fi.FullName, page);
            if (result) imprimir_imagen(page);
            if (!result)
            {
                MessageBox.Show("Hubo un error en el proceso de impresion", "ERROR");
            }
        }
        //-----------------------//
        private void ConvertSingleImage32(string filename, string sbit)
        {

            // Same flow as ConvertSingleImage, using the 32-bit converter instance.
            bool result = false;
            converter32.OutputToMultipleFile = false;
            converter32.FirstPageToConvert = -1;
            converter32.LastPageToConvert = -1;
            converter32.FitPage = true;
            converter32.JPEGQuality = 100;
            converter32.OutputFormat = "tifflzw";
            FileInfo fi = new FileInfo(filename);
            string page = string.Format(@"{0}\{1}{2}", fi.Directory, fi.Name, ".tiff");
            while (File.Exists(page))
            {
                page = page.Replace("tiff", string.Format("{1}{0}", ".tiff", m_fechaActual.Ticks));
            }
            result = converter32.Convert(fi.FullName, page);
            if (result) imprimir_imagen(page);
            if (!result)
            {
                MessageBox.Show("Hubo un error en el proceso de impresion", "ERROR");
            }
        }
        /// <summary>
        /// Prints each frame of a multi-frame image as one A4 page on the printer picked in the
        /// dialog. The frame count comes from the image's first frame dimension.
        /// </summary>
        private void imprimir_imagen(string imagen)
        {

            PrintDialog pr = new PrintDialog();
            pr.UseEXDialog = true;
            DialogResult result = pr.ShowDialog();
            if (result == DialogResult.OK)
            {

                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = pr.PrinterSettings.PrinterName;
                int currentpage = 0;
                int numofpages = 0;
                PaperSize paperSize = new PaperSize();
                paperSize.RawKind = (int)PaperKind.A4;
                System.Drawing.Image i = System.Drawing.Image.FromFile(imagen);
                Guid objGuid = i.FrameDimensionsList[0];
                FrameDimension objDimension = new FrameDimension(objGuid);
                numofpages = i.GetFrameCount(objDimension);
                pd.DefaultPageSettings.PaperSize = paperSize;
                // The handler runs once per page; currentpage is captured by the closure, so each
                // call advances it and printing stops once it reaches the frame count.
                pd.PrintPage += new PrintPageEventHandler(delegate(Object sender2, PrintPageEventArgs args)
                {
                    i.SelectActiveFrame(objDimension, currentpage);

                    // Width is divided by 2.16 and height by 1.86. Example: a 1700×2200 frame is
                    // drawn at 787×1182 from the page's top-left corner.
                    double factorescala = 2.16;
                    args.Graphics.DrawImage(i, 0, 0, (int)(i.Width / factorescala), (int)(i.Height / (factorescala - 0.30)));

                    currentpage++;
                    args.HasMorePages = (currentpage < numofpages);
                });
                pd.Print();
            }
        }

        /// <summary>
        /// Clears a signed file left from an earlier session, so a stale signed copy is never
        /// present while this form is open.
        /// </summary>
        private void PreviewFirmaPDF_Load(object sender, EventArgs e)
        {
            eliminar_archivo(temporalfirmado);
        }
    }
}
