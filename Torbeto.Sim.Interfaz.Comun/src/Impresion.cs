/*
 * Shows Crystal Reports documents in a modal form, prints or exports them, builds a
 * two-dimensional barcode image for a passport procedure, and releases report resources. Callers
 * pass a ParametrosDevice whose MostrarDevice flag decides whether the preview methods open the
 * FrmDevice dialog or a maximized FrmPreview form. Export picks the Crystal format from the file
 * extension and creates the target folder first. Barcode generation formats the procedure's fields
 * into two text lines and writes them to a temporary file. It places a copied template image
 * beside that file and hands both paths to CB2DUtil. crCleanup closes and disposes a report and
 * then forces a garbage collection.
 */
using System;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace Torbeto.Sim.Interfaz.Comun 
{
    public class Impresion
    {
        /// <summary>
        /// Configures FrmPreview with the parameters and report, then opens it modally; the call
        /// blocks until the form closes.
        /// </summary>
        public static void Preliminar_Previa(ParametrosDevice par, ReportDocument report, Form owner)
        {
            FrmPreview dvc = new FrmPreview();             
            dvc.Configurar(par, report);
            dvc.ShowDialog();
            dvc.Hide();
            
        }
        /// <summary>
        /// Follows the same FrmDevice flow as the device branch of Preliminar. Button permissions,
        /// the audit flag and the procedure event are applied after Configurar and before the
        /// dialog opens, so they are in place for the whole session. The form is disposed once
        /// ShowDialog returns.
        /// </summary>
        public static void Preliminar_Permisos(ParametrosDevice par, ReportDocument report,Form owner,bool[] PermisoBotones,  bool bAuditoria,EventoTramite oEventoTramite)
        {
            FrmDevice dvc = new FrmDevice();
            dvc.Configurar(par, report, owner);
            dvc.ConfigurarPermisos(PermisoBotones, bAuditoria,oEventoTramite);
            dvc.ShowDialog(owner);
            dvc.Dispose();

        }

        /// <summary>
        /// MostrarDevice is true by default in ParametrosDevice and selects the FrmDevice dialog;
        /// false opens FrmPreview maximized instead. Both forms are modal over owner and are
        /// disposed once closed.
        /// </summary>
        public static void Preliminar(ParametrosDevice par, ReportDocument report, Form owner)
        {
            if (par.MostrarDevice)
            {
                FrmDevice dvc = new FrmDevice();
                dvc.Configurar(par, report, owner);
                dvc.ShowDialog(owner);
                dvc.Dispose();
            }
            else
            {
                FrmPreview prw = new FrmPreview();
                prw.Configurar(par, report);
                prw.WindowState = FormWindowState.Maximized;
                prw.ShowDialog(owner);
                prw.Dispose();
            }
        }

        /// <summary>
        /// Returns whether the user asked for an Excel export in the device dialog. bBotonExcel is
        /// handed to the form through AsignaVariables before it is shown. The preview branch has no
        /// such option and always yields false.
        /// </summary>
        public static bool Preliminar_Boton_Excel(ParametrosDevice par, ReportDocument report, Form owner, bool bBotonExcel)
        {
            bool bExportarExcel=false;
            if (par.MostrarDevice)
            {
                FrmDevice dvc = new FrmDevice();
                dvc.Configurar(par, report, owner);
                dvc.AsignaVariables(bBotonExcel);
                dvc.ShowDialog(owner);
                // Read before Dispose, while the form object still holds the user's choice.
                bExportarExcel = dvc.bExportarExcel;
                dvc.Dispose();
            }
            else
            {
                FrmPreview prw = new FrmPreview();
                prw.Configurar(par, report);
                bExportarExcel = false;
                prw.WindowState = FormWindowState.Maximized;
                prw.ShowDialog(owner);
                prw.Dispose();
            }
          
            return bExportarExcel;
        }

        /// <summary>
        /// Sends pages startPage to endPage to the named printer, nCopies times, with collation
        /// off. The printer name is set first because PrintToPrinter uses the document's current
        /// PrintOptions.
        /// </summary>
        public static void Imprimir(ReportDocument report, string impresora, int nCopies, int startPage, int endPage)
        {
            report.PrintOptions.PrinterName = impresora;
            report.PrintToPrinter(nCopies, false, startPage, endPage);
        }

        /// <summary>
        /// Exports to filename in the format given by its extension and tells the user on success.
        /// When Export throws, it passes the exception to SimException.LanzarError and returns
        /// false.
        /// </summary>
        public static bool ExportReport(ReportDocument crReportDocument, string filename)
        {
            string extension = Funciones.FileExtension(filename);
            string dir = Funciones.FilePath(filename);

            // Creating the folder first lets the export target a path whose folder does not exist
            // yet.
            if (!System.IO.Directory.Exists(dir))
                System.IO.Directory.CreateDirectory(dir);

            DiskFileDestinationOptions oDiskDestination = new DiskFileDestinationOptions();
            ExportOptions oExportOptions = crReportDocument.ExportOptions;
            HTMLFormatOptions oHTMLOptions;

            // The match ignores case, so "PDF" and "pdf" behave alike. An extension not listed
            // here leaves the document's ExportOptions as they were before this call.
            switch (extension.ToLower())
            {
                case "rtf":
                    oDiskDestination.DiskFileName = filename;
                    oExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    oExportOptions.ExportFormatType = ExportFormatType.RichText;
                    oExportOptions.DestinationOptions = oDiskDestination;
                    break;

                case "pdf":
                    oDiskDestination.DiskFileName = filename;
                    oExportOptions.DestinationOptions = oDiskDestination;
                    oExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    oExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                    break;
                case "doc":
                    oDiskDestination.DiskFileName = filename;
                    oExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    oExportOptions.ExportFormatType = ExportFormatType.WordForWindows;
                    oExportOptions.DestinationOptions = oDiskDestination;
                    break;
                case "xls":
                    oDiskDestination.DiskFileName = filename;
                    oExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    oExportOptions.ExportFormatType = ExportFormatType.Excel;
                    oExportOptions.DestinationOptions = oDiskDestination;
                    break;
                    
                case "rpt":
                    oDiskDestination.DiskFileName = filename;
                    oExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    oExportOptions.ExportFormatType = ExportFormatType.CrystalReport;
                    oExportOptions.DestinationOptions = oDiskDestination;
                    break;
                // HTML export writes into a base folder named after filename, using HTML40.html as
                // the file name, with separate pages and a page navigator, covering pages 1
                // through 3.
                case  "htm":
                    oHTMLOptions = new HTMLFormatOptions();
                    oExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    oExportOptions.ExportFormatType = ExportFormatType.HTML40;
                    oHTMLOptions.HTMLBaseFolderName = filename;
                    oHTMLOptions.HTMLFileName = "HTML40.html";
                    oHTMLOptions.HTMLEnableSeparatedPages = true;
                    oHTMLOptions.HTMLHasPageNavigator = true;
                    oHTMLOptions.FirstPageNumber = 1;
                    oHTMLOptions.LastPageNumber = 3;
                    oExportOptions.FormatOptions = oHTMLOptions;
                    break; 
            }

            try
            {
                crReportDocument.Export();
                MessageBox.Show("El reporte se exportó correctamente en " + filename + ".", "Exportación", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns null in these cases: the procedure, its passport or its Peruano data is missing;
        /// CrearArchivo fails to write the text file; or CB2DUtil reports failure. Otherwise it
        /// returns a Bitmap loaded from the generated image.
        /// </summary>
        public static System.Drawing.Image GenerarCB2D(TramitePas tramitePas)
        {
            Image oImg = null;
            CB2DUtil cb2d = new CB2DUtil();

            if (tramitePas == null) return oImg;
            if (tramitePas.Pasaporte == null) return oImg;
            if (tramitePas.Peruano == null) return oImg;

            // Each field goes through EVALUA_XN with its own length argument. The results are
            // joined in a fixed order below, so changing a length or the order changes the encoded
            // content.
            string P = cb2d.EVALUA_XN(tramitePas.Pasaporte.PasNumero, 7);
            string V = cb2d.EVALUA_XN(tramitePas.ApellidoPaterno, 22);
            string W = cb2d.EVALUA_XN(tramitePas.ApellidoMaterno, 22);
            string D = cb2d.EVALUA_XN(tramitePas.Nombre, 22);
            string S = cb2d.EVALUA_XN(tramitePas.Sexo, 1);
            string B = cb2d.EVALUA_XN(tramitePas.FechaNacimiento.Value.ToString("dd/MM/yyyy"), 12);
            string J = cb2d.EVALUA_XN(tramitePas.IdEstadoCivil, 1);
            // Profession, hair colour and dependency text come from Globales lookup tables indexed
            // by the procedure's ids, not from the procedure itself.
            string R = cb2d.EVALUA_XN(Globales.ProfesionMaestro[tramitePas.IdProfesion].Descripcion, 20);
            string I = cb2d.EVALUA_XN(tramitePas.IdUbigeoDomicilio, 6);
            string AE, AF;
            string ce = "", di = "";
            ce = cb2d.EVALUA_XN(tramitePas.Peruano.NombrePadre, 15);
            di = cb2d.EVALUA_XN(tramitePas.Peruano.NombreMadre, 15);
            if (tramitePas.Peruano.ConsOblevan == true &&  Convert.ToInt16(tramitePas.Peruano.sidubigeonacimientoreniec.Substring(0, 2)) > 25)
           {
               AE = "";
               AF = "";
           }
          else
           {
               AE = "";
               AF = "";
           }

            string T = cb2d.EVALUA_XN(tramitePas.Telefono, 10);
            string L = cb2d.EVALUA_XN(Globales.FisonomiaMaestro[(int)tramitePas.IdColorCabello].Descripcion, 18);
            string N = cb2d.EVALUA_XN(tramitePas.NumeroDoc, 16);
            string H = cb2d.EVALUA_XN(tramitePas.NumeroTramite, 8);

            // The dependency id is right-padded to three characters before the lookup, e.g. "12"
            // becomes "12 ".
            string Z = cb2d.EVALUA_XN(Globales.DependenciaMaestro[tramitePas.IdDependencia.PadRight(3)].Sigla, 3);
            string X1;
            // For revalidation procedures the revalidation date is encoded, and a blank 11-wide
            // field is used when it is missing. All other procedures encode the issue date.
            if (tramitePas.IdTipoTramite.ToString() == Globales.ParametroMaestro["ID_TIPOTRAMITE_REV"])
                X1 = cb2d.EVALUA_XN(tramitePas.Pasaporte.FechaRevalidacion == null ? "" : Convert.ToDateTime(tramitePas.Pasaporte.FechaRevalidacion).ToString("dd/MM/yyyy"), 11);
            else
                X1 = cb2d.EVALUA_XN(Convert.ToDateTime(tramitePas.Pasaporte.FechaEmision).ToString("dd/MM/yyyy"), 11);

            string Y = cb2d.EVALUA_XN(Convert.ToDateTime(tramitePas.Pasaporte.FechaExpiracion).ToString("dd/MM/yyyy"), 11);
            string AG = cb2d.EVALUA_XN("", 18);

            // Builds the first line from personal data. N, the document number, is placed right
            // after D rather than where it is declared, so this concatenation alone defines the
            // field order.
            string txt1 = P + V + W + D + N + S + B + J + R + I
            + ce + di + AE + AF + T + L + H;

            // Builds the second line from the dependency sigla, the revalidation or issue date,
            // the expiry date and a blank field.
            string txt2 = Z + X1 + Y + AG;

            List<string> lst = new List<string>();

            // Both work files sit in the user's temp folder under fixed names, so each call reuses
            // the same two paths.
            string sArchivoTxt = Path.GetTempPath() + "cb2d.txt";
            string sArchivoImg = Path.GetTempPath() +  "cb2d.jpg";

            // File.Copy without overwrite throws if the target already exists, so any earlier
            // image is removed first.
            if (File.Exists(sArchivoImg))
            {
                Funciones.EliminarArchivo(sArchivoImg);
            }

            // The template copied here is the file GeneraCB2D receives as its image path.
            File.Copy(@"c:\cb2d.jpg", sArchivoImg);

            lst.Add(txt1);
            lst.Add(txt2);

            if (Funciones.CrearArchivo(sArchivoTxt, lst))
            {

                // A return of 0 means failure. On that path the error text from CB2DUtil is shown
                // and null is returned, and the text file is not deleted.
                int iRetorno = cb2d.GeneraCB2D(sArchivoTxt, sArchivoImg);

                if (iRetorno == 0)
                {
                    MessageBox.Show(cb2d.ErrDescription);
                    return oImg;
                }

                Funciones.EliminarArchivo(sArchivoTxt);

                if (!File.Exists(sArchivoImg))
                {
                    MessageBox.Show("No se ha Localizado la Imagen cb2d.jpg", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return null;
                }

                // Image.FromStream needs its stream open for the image's lifetime. Copying into a
                // new Bitmap lets the stream close, so the temp file can be deleted and replaced
                // on the next call.
                FileStream fstream = new FileStream(sArchivoImg, FileMode.Open);
                oImg = new Bitmap(Image.FromStream(fstream));
                fstream.Close();
            }
            return oImg;
        }

        /// <summary>
        /// Closes and disposes the report and ignores any exception from either call. It then
        /// forces a full collection and waits for finalizers, so the released report resources are
        /// reclaimed at once.
        /// </summary>
        public static void crCleanup(ReportDocument crReportDocument)
        {
            try
            {
                crReportDocument.Close();
                crReportDocument.Dispose();
            }
            catch (Exception)
            {
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();

        }
     }

    /// <summary>
    /// Holds the display options for report previews. Every flag starts true, so a default instance
    /// opens the FrmDevice dialog.
    /// </summary>
    public class ParametrosDevice
    {
        private bool m_MostrarDevice = true;
        private bool m_BotonExportar = true;
        private bool m_BotonImprimir = true;
        private bool m_BotonBuscar = true;
        private bool m_BotonNavegarxPaginas = true;

        public ParametrosDevice()
        {
        }
        /// <summary>
        /// Sets only the dialog choice; the button flags keep their true defaults.
        /// </summary>
        public ParametrosDevice(bool m_MostrarDevice)
        {
            this.m_MostrarDevice = m_MostrarDevice;
        }


        public bool MostrarDevice
        {
            set
            {
                m_MostrarDevice = value;
            }
            get
            {
                return m_MostrarDevice;
            }
        }

        public bool BotonExportar
        {
            set
            {
                m_BotonExportar = value;
            }
            get
            {
                return m_BotonExportar;
            }
        }

        public bool BotonImprimir
        {
            set
            {
                m_BotonImprimir = value;
            }
            get
            {
                return m_BotonImprimir;
            }
        }


        public bool BotonBuscar
        {
            set
            {
                m_BotonBuscar = value;
            }
            get
            {
                return m_BotonBuscar;
            }
        }

        public bool BotonNavegarxPaginas
        {
            set
            {
                m_BotonNavegarxPaginas = value;
            }
            get
            {
                return m_BotonNavegarxPaginas;
            }
        }

    }
}
