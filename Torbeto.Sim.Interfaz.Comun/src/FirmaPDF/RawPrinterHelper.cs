/*
 * Prints a file by handing its bytes to the spooler through the winspool calls. The calls must
 * come in nested order: open the printer, start a document, start a page, write, then end the
 * page, end the document and close. Each end call runs only when its matching start succeeded. The
 * result is true only if every byte was written. An unreadable file throws from File.ReadAllBytes
 * before the printer is opened.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Sends a file's bytes to a printer as they are (RAW), through the Windows spooler.
    /// </summary>
    public static class RawPrinterHelper
    {
        /// <summary>
        /// This class matches the level-1 document info the spooler expects. Because it is a class,
        /// it is passed as a pointer. Leaving pOutputFile null sends the job to the printer, not to
        /// a file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class DOCINFO
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        /// <summary>
        /// CharSet.Unicode binds these imports to the wide-character entry points, so printer and
        /// document names are passed as UTF-16.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFO di);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        public static bool SendFileToPrinter(string printerName, string fileName)
        {
            byte[] datos = File.ReadAllBytes(fileName);
            IntPtr hPrinter;
            if (!OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                return false;
            bool ok = false;
            DOCINFO di = new DOCINFO();
            di.pDocName = Path.GetFileName(fileName);
            di.pDataType = "RAW";
            if (StartDocPrinter(hPrinter, 1, di))
            {
                if (StartPagePrinter(hPrinter))
                {
                    int escritos;
                    // A short write also counts as failure. The page and the document are still
                    // ended, so the job is not left open in the spooler.
                    ok = WritePrinter(hPrinter, datos, datos.Length, out escritos) && escritos == datos.Length;
                    EndPagePrinter(hPrinter);
                }
                EndDocPrinter(hPrinter);
            }
            ClosePrinter(hPrinter);
            return ok;
        }
    }
}
