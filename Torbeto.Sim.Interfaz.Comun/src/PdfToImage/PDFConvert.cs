/*
 * Converts a PDF to images by calling Ghostscript in-process. Each Convert call creates an
 * instance and runs the whole job through gsapi_init_with_args, with arguments that Argumentos
 * builds from the properties. It then exits and deletes the instance. PDFConvert and PDFConvert32
 * differ only in the DLL they bind, which must match the process bitness. Both use Argumentos, so
 * their switches stay identical.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PdfToImage
{
    /// <summary>
    /// Turns a PDF into an image file through Ghostscript's DLL (gsdll64.dll; PDFConvert32 uses
    /// gsdll32.dll). The properties become Ghostscript switches; Convert runs one conversion and
    /// returns true when Ghostscript reports success.
    /// </summary>
    public class PDFConvert
    {
        [DllImport("gsdll64.dll", EntryPoint = "gsapi_new_instance")]
        private static extern int gsapi_new_instance(out IntPtr instance, IntPtr callerHandle);
        [DllImport("gsdll64.dll", EntryPoint = "gsapi_init_with_args")]
        private static extern int gsapi_init_with_args(IntPtr instance, int argc, string[] argv);
        [DllImport("gsdll64.dll", EntryPoint = "gsapi_exit")]
        private static extern int gsapi_exit(IntPtr instance);
        [DllImport("gsdll64.dll", EntryPoint = "gsapi_delete_instance")]
        private static extern void gsapi_delete_instance(IntPtr instance);

        /// <summary>
        /// When true, the output name gets a -%d page counter, so each page is written to its own
        /// file.
        /// </summary>
        public bool OutputToMultipleFile { get; set; }
        /// <summary>
        /// A value of 0 or less adds no -dFirstPage switch, so conversion starts at page 1.
        /// </summary>
        public int FirstPageToConvert { get; set; }
        public int LastPageToConvert { get; set; }
        public bool FitPage { get; set; }
        /// <summary>
        /// A value of 0 or less adds no -dJPEGQ switch, leaving Ghostscript's own JPEG quality.
        /// </summary>
        public int JPEGQuality { get; set; }
        /// <summary>
        /// Passed as the Ghostscript device name (for example jpeg or png16m), which decides the
        /// image format.
        /// </summary>
        public string OutputFormat { get; set; }

        public bool Convert(string inputFile, string outputFile)
        {
            IntPtr instance;
            // A nonzero code means no instance exists, so the method returns before the finally
            // block and nothing is deleted.
            if (gsapi_new_instance(out instance, IntPtr.Zero) != 0)
                return false;
            try
            {
                string[] args = Argumentos(inputFile, outputFile, OutputToMultipleFile, FirstPageToConvert, LastPageToConvert, FitPage, JPEGQuality, OutputFormat);
                // Because -dBATCH and -dNOPAUSE are in the arguments, this single call processes
                // the whole input and writes every page before returning; 0 means success.
                int result = gsapi_init_with_args(instance, args.Length, args);
                // Ghostscript requires gsapi_exit after init and before deleting the instance; its
                // own return code does not affect the result.
                gsapi_exit(instance);
                return result == 0;
            }
            finally
            {
                // Runs even when init fails or throws, so an instance, once created, is always
                // freed.
                gsapi_delete_instance(instance);
            }
        }

        /// <summary>
        /// The Ghostscript command line for one conversion; pages below 1 mean "from the first" and
        /// "to the last". With OutputToMultipleFile each page goes to its own file (name-%d).
        /// </summary>
        internal static string[] Argumentos(string inputFile, string outputFile, bool multiple, int firstPage, int lastPage, bool fitPage, int jpegQuality, string outputFormat)
        {
            List<string> args = new List<string>();
            // Ghostscript reads the first entry as the program name, so the switches start at the
            // second entry.
            args.Add("pdf2img");
            args.Add("-dNOPAUSE");
            args.Add("-dBATCH");
            args.Add("-dSAFER");
            args.Add("-sDEVICE=" + outputFormat);
            // Example: FirstPage 0 and LastPage 3 give only -dLastPage=3, so pages 1 to 3 are
            // converted.
            if (firstPage > 0)
                args.Add("-dFirstPage=" + firstPage);
            if (lastPage > 0)
                args.Add("-dLastPage=" + lastPage);
            if (fitPage)
                args.Add("-dPDFFitPage");
            if (jpegQuality > 0)
                args.Add("-dJPEGQ=" + jpegQuality);
            if (multiple)
            {
                // Example: "C:\out\hoja.jpg" becomes "C:\out\hoja-%d.jpg", and Ghostscript writes
                // hoja-1.jpg, hoja-2.jpg and so on. A name without a dot, or with its only dot at
                // index 0, gets -%d appended at the end.
                int punto = outputFile.LastIndexOf('.');
                outputFile = punto > 0 ? outputFile.Substring(0, punto) + "-%d" + outputFile.Substring(punto) : outputFile + "-%d";
            }
            args.Add("-sOutputFile=" + outputFile);
            // The input file goes last, after every switch.
            args.Add(inputFile);
            return args.ToArray();
        }
    }

    /// <summary>
    /// PDFConvert for a 32-bit process, through gsdll32.dll.
    /// </summary>
    public class PDFConvert32
    {
        [DllImport("gsdll32.dll", EntryPoint = "gsapi_new_instance")]
        private static extern int gsapi_new_instance(out IntPtr instance, IntPtr callerHandle);
        [DllImport("gsdll32.dll", EntryPoint = "gsapi_init_with_args")]
        private static extern int gsapi_init_with_args(IntPtr instance, int argc, string[] argv);
        [DllImport("gsdll32.dll", EntryPoint = "gsapi_exit")]
        private static extern int gsapi_exit(IntPtr instance);
        [DllImport("gsdll32.dll", EntryPoint = "gsapi_delete_instance")]
        private static extern void gsapi_delete_instance(IntPtr instance);

        public bool OutputToMultipleFile { get; set; }
        public int FirstPageToConvert { get; set; }
        public int LastPageToConvert { get; set; }
        public bool FitPage { get; set; }
        public int JPEGQuality { get; set; }
        public string OutputFormat { get; set; }

        public bool Convert(string inputFile, string outputFile)
        {
            IntPtr instance;
            if (gsapi_new_instance(out instance, IntPtr.Zero) != 0)
                return false;
            try
            {
                // Shares the 64-bit class's argument builder, so both classes send the same
                // command line.
                string[] args = PDFConvert.Argumentos(inputFile, outputFile, OutputToMultipleFile, FirstPageToConvert, LastPageToConvert, FitPage, JPEGQuality, OutputFormat);
                int result = gsapi_init_with_args(instance, args.Length, args);
                gsapi_exit(instance);
                return result == 0;
            }
            finally
            {
                gsapi_delete_instance(instance);
            }
        }
    }
}
