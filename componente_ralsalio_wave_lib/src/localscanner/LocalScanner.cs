/*
 * Runs an external scanner program, waits for it to end, then reads the JSON file it writes into
 * the temp folder and parses that file into a ScanResponse. The output file name and the program
 * path come from settings. The command line gives the program the file name, the operation and the
 * hand. The program runs with the temp folder as its working directory, so a bare outfile name
 * resolves to the same place RunScanner checks. IsValid checks only the configured program path,
 * and RunScanner does not call it.
 */
using System;
using System.Text;
using componente_ralsalio_wave_lib.localsimple;
using System.Diagnostics;
using System.IO;
using log4net;
using Newtonsoft.Json;
using componente_ralsalio_wave_lib.wsbiometria;

namespace componente_ralsalio_wave_lib.localscanner
{
    class LocalScanner
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LocalScanner));
        private string tempOutputFile = Properties.Settings.Default.TempOutputFile;
        private string scannerProgramPath = Properties.Settings.Default.ScannerProgramPath;
        /// <summary>
        /// With Error set, any JSON property that has no matching ScanResponse member makes parsing
        /// throw. RunScanner then reports that as a ScanException.
        /// </summary>
        private JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
        {
            MissingMemberHandling = MissingMemberHandling.Error,
            
        };

        internal ScanResponse RunScanner(bool forEnrollment, SlapType slapType)
        {
            #region LOG
            log.Debug("Ejecutando con parámetros tempOutputFile " + tempOutputFile +
                ", scannerProgramPath " + scannerProgramPath);
            #endregion

            string tempPath = System.IO.Path.GetTempPath();
            string outFilePath = tempPath + "\\" + tempOutputFile;

            // Deletes any file left by an earlier run, so an old result is never read if the
            // program exits with 0 without writing a new file.
            if (System.IO.File.Exists(outFilePath))
            {
                System.IO.File.Delete(outFilePath);
            }

            Process runningProcess = new Process();
            // For example, enrollment with the right four-finger slap sends operation=enrolamiento
            // hand=derecha. Every slap type other than RS_SLAP_RIGHT_FOUR is sent as izquierda.
            runningProcess.StartInfo.Arguments = "outfile=" + tempOutputFile +
                " operation=" + (forEnrollment ? "enrolamiento" : "verificacion") +
                " hand=" + (slapType == SlapType.RS_SLAP_RIGHT_FOUR ? "derecha" : "izquierda");
            runningProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            runningProcess.StartInfo.WorkingDirectory = tempPath;
            runningProcess.StartInfo.FileName = scannerProgramPath;
            try
            {
                runningProcess.Start();
                // Blocks with no timeout until the program ends.
                runningProcess.WaitForExit();
            }
            catch (Exception ex)
            {
                #region LOG
                log.Error("Excepción durante la ejecución del programa para capturar huellas con el scanner Ralsalio Wave", ex);
                #endregion
                throw new ScanException("Captura no realizada");
            }

            // Any nonzero exit code counts as a failed capture, even if an output file exists.
            if (runningProcess.ExitCode != 0)
            {
                #region LOG
                log.Error("El programa ha retornado un código de respuesta incorrecto (" + runningProcess.ExitCode + ")");
                #endregion
                throw new ScanException("Captura no realizada");
            }

            if (!System.IO.File.Exists(outFilePath))
            {
                #region LOG
                log.Error("El archivo de respuesta no existe");
                #endregion
                throw new ScanException("Captura no realizada");
            }

            // This read is outside the try, so an I/O error here is not turned into a
            // ScanException.
            byte[] result = System.IO.File.ReadAllBytes(outFilePath);
            try
            {
                #region LOG
                log.Debug("Retornando resultados");
                #endregion
                return ParseScanResult(result);
            }
            catch (Exception ex)
            {
                #region LOG
                log.Error("No se pudo obtener la respuesta del archivo indicado", ex);
                #endregion
                throw new ScanException("Captura no realizada");
            }
        }

        private ScanResponse ParseScanResult(byte[] result)
        {
            return JsonConvert.DeserializeObject<ScanResponse>(
                Encoding.UTF8.GetString(result), jsonSerializerSettings);
        }

        internal bool IsValid()
        {
            // A null or empty setting fails before the file system is touched.
            if (scannerProgramPath == null || scannerProgramPath.Length == 0)
            {
                #region LOG
                log.Error("No se encontró la ruta del programa ralsalio-wave-scanner");
                #endregion
                return false;
            }
            bool exists = File.Exists(scannerProgramPath);
            if(!exists) {
                #region LOG
                log.Error("No existe la rutal del programa ralsalio-wave-scanner. Se intento acceder a " + scannerProgramPath);
                #endregion
            }
            return exists;
        }
    }
}
