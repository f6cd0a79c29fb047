/*
 * Validates a date range chosen on the form and exports two server queries for that range into a
 * new Excel workbook through COM interop. The first sheet lists requests with their coincidences
 * from SolicitudCUEMatchFind, and the second lists request stages from
 * SolicitudCUEIndiv_Match_Etapas, with a per-request stage counter worked out while writing. Both
 * sheets share a layout: header text in rows 3 to 9, a logo pasted at A1 through the clipboard,
 * column headings in row 12 and data from row 13. The workbook is saved as .xlsx, Excel is closed
 * and the file is opened with its associated program.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE_Evaluacion : Form
    {
        private void btnExportar_Click(object sender, EventArgs e)
        {
            // DateTime.Compare returns a positive value only when the start date falls after the
            // end date; times of day are dropped first.
            int Valor = DateTime.Compare(dtpFechaInicio.Value.Date, dtpFechaFin.Value.Date);
            if (Valor > 0)
            {
                MessageBox.Show("La fecha de final no puede ser menor a la fecha inicial", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Both future-date checks use the date returned by the remote service, not the local
            // clock.
            if (dtpFechaInicio.Value.Date > Globales.ServicioRemoto.FechaActual().Date)
            {
                MessageBox.Show("La fecha inicial 'Desde' no puede ser mayor a la fecha actual", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (dtpFechaFin.Value.Date > Globales.ServicioRemoto.FechaActual().Date)
            {
                MessageBox.Show("La fecha final 'Hasta' no puede ser mayor a la fecha actual", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The inclusive span is the day difference plus one, so 1 to 31 March gives 30 + 1 =
            // 31 and is accepted, while 1 March to 1 April gives 31 + 1 = 32 and is refused.
            double dblDiferenciaFechas = (dtpFechaFin.Value.Date - dtpFechaInicio.Value.Date).TotalDays;
            // A negative difference also fails, although the first check has already refused that
            // case.
            bool blnDiferenciaFechasLimite = (dblDiferenciaFechas + 1) > 31 || dblDiferenciaFechas <= -1 ? false : true;

            if (!blnDiferenciaFechasLimite)
            {
                MessageBox.Show("El plazo máximo de consulta es de 31 días.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The query bounds are parsed from the pickers' Text with the current culture, while
            // the checks above used Value.
            DateTime FechaInicio = Convert.ToDateTime(dtpFechaInicio.Text).Date;
            // The upper bound moves to midnight of the day after the chosen end date, so picking
            // 10 to 15 June passes 10 June and 16 June.
            DateTime FechaFin = Convert.ToDateTime(dtpFechaFin.Text).Date.AddDays(+1);

            // Cleared before the export and refilled by the match query inside the try block.
            SolicitudCUEContenedor = null;
            string fullPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // SpecialFolder.Personal is the user's documents folder, used only when neither drive
            // root exists.
            var MiDoc = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            string ArchivoExcel = "";
            string fileD = "D:";
            string fileE = "E:";
            // Output goes to the root of D:, then E:, then the user's documents folder. The name carries the server time to
            // the second, so two exports within the same second get the same name.
            if (Directory.Exists(fileD))
            {
                ArchivoExcel = "D:\\CUE" + Globales.ServicioRemoto.FechaActual().ToString("yyyyMMddHHmmss") + ".xlsx";
            }
            else if (Directory.Exists(fileE))
            {
                ArchivoExcel = "E:\\CUE" + Globales.ServicioRemoto.FechaActual().ToString("yyyyMMddHHmmss") + ".xlsx";
            }
            else
            {
                ArchivoExcel = Path.Combine(MiDoc, "CUE" + Globales.ServicioRemoto.FechaActual().ToString("yyyyMMddHHmmss") + ".xlsx");
            }

            // The export runs on the UI thread, so disabling the button keeps it from being
            // started again while Excel is being filled.
            btnExportar.Enabled = false;
            btnExportar.Text = "¡ Exportando.... !";
            btnExportar.TextAlign = ContentAlignment.MiddleCenter;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Starts a separate Excel instance through COM; every later sheet call goes
                // through it.
                Excel.Application oXL = new Excel.Application();
                if (oXL == null)
                {
                    MessageBox.Show("Excel is not properly installed!!");
                    return;
                }

                // Missing.Value stands in for optional COM arguments that are not supplied.
                object misValue = System.Reflection.Missing.Value;

                // The new workbook's first sheet becomes the coincidences sheet.
                Excel.Workbook oWB = oXL.Workbooks.Add(misValue);
                Excel.Worksheet oSheet = (Excel.Worksheet)oWB.Worksheets.get_Item(1);
                oSheet.Name = "Solicitud CUE - Coincidencias";

                //SE AGREGAN HOJAS NUEVAS
                Excel.Worksheet oSheetOriginal = (Excel.Worksheet)oWB.Worksheets.Add(Type.Missing, oSheet, Type.Missing, Type.Missing);
                // Add was given oSheet as the After argument, so the stages sheet sits second and
                // the coincidences sheet stays first.
                oSheetOriginal.Name = "Etapas - Solicitud CUE";
                //-------------CABECERA-------//
                oSheet.Cells[3, 6] = "ENTIDAD EJEMPLO";
                oSheet.Cells[4, 6] = "DIRECCIÓN DE REGISTRO Y CONTROL MIGRATORIO";
                oSheet.Cells[3, 11] = "FECHA:";
                // Date and time come from separate calls to the server clock.
                oSheet.Cells[3, 12] = Globales.ServicioRemoto.FechaActual().ToShortDateString();
                oSheet.Cells[4, 11] = "HORA:";
                oSheet.Cells[4, 12] = Globales.ServicioRemoto.FechaActual().ToShortTimeString();
                oSheet.Cells[5, 11] = "USUARIO:";
                // The printed user is the display name the remote service returns for the current
                // operator id.
                oSheet.Cells[5, 12] = Globales.ServicioRemoto.UsuarioObtenerNombre(Globales.UsuarioActual.IdOperador);

                oSheet.Cells[3, 16] = "BÚSQUEDA:";
                oSheet.Cells[4, 16] = "DESDE:";
                oSheet.Cells[4, 17] = dtpFechaInicio.Text;
                oSheet.Cells[5, 16] = "HASTA:";
                oSheet.Cells[5, 17] = dtpFechaFin.Text;
                oSheet.Cells[9, 7] = "REPORTE DE SOLICITUDES Y COINCIDENCIAS";
                //-------------//-------------//
                oSheet.get_Range("G9", "G9").Font.Bold = true;

                // Row 12 across A to Z holds the 26 headings written below, one per column.
                oSheet.get_Range("A12", "Z12").Font.Bold = true;
                oSheet.get_Range("A12", "Z12").Font.Size = 8;
                oSheet.get_Range("A12", "Z12").Interior.Color = ColorTranslator.ToOle(Color.FromArgb(68, 114, 196));
                oSheet.get_Range("A12", "Z12").Font.Color = ColorTranslator.ToOle(Color.White);

                oSheet.Cells[12, 1] = "N°";
                oSheet.Cells[12, 2] = "N° SOLICITUD";
                oSheet.Cells[12, 3] = "FECHA DE SOLICITUD";
                oSheet.Cells[12, 4] = "NOMBRE DE TRAMITE";
                oSheet.Cells[12, 5] = "N° TRAMITE";
                oSheet.Cells[12, 6] = "ULTIMA ETAPA";
                oSheet.Cells[12, 7] = "ESTADO";
                oSheet.Cells[12, 8] = "USUARIO ANALISIS";
                oSheet.Cells[12, 9] = "USUARIO EVALUACION";
                oSheet.Cells[12, 10] = "ACCION DE EVALUACION";
                oSheet.Cells[12, 11] = "VALIDACION DE HUELLAS";
                oSheet.Cells[12, 12] = "N° CUE";
                oSheet.Cells[12, 13] = "DÍGITO VERIFICACIÓN";
                oSheet.Cells[12, 14] = "TIPO DE DOCUMENTO";
                oSheet.Cells[12, 15] = "N° DOCUMENTO";
                oSheet.Cells[12, 16] = "NOMBRES";
                oSheet.Cells[12, 17] = "PRIMER APELLIDO";
                oSheet.Cells[12, 18] = "SEGUNDO APELLIDO";
                oSheet.Cells[12, 19] = "GENERO";
                oSheet.Cells[12, 20] = "FECHA NACIMIENTO";
                oSheet.Cells[12, 21] = "PAIS NACIMIENTO";
                oSheet.Cells[12, 22] = "PAIS NACIONALIDAD";
                oSheet.Cells[12, 23] = "CALIDAD MIGRATORIA";
                oSheet.Cells[12, 24] = "UNIFICACION";
                oSheet.Cells[12, 25] = "ORIGEN DE COINCIDENCIA";
                oSheet.Cells[12, 26] = "HUELLAS REVISADAS";

                // The border covers row 13 as well, so an empty result still shows one bordered
                // blank row under the headings.
                Excel.Range CabeceraBorde = oSheet.get_Range("A12", "Z13");
                CabeceraBorde.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                CabeceraBorde.Borders.Weight = Excel.XlBorderWeight.xlThin;

                // Each row of the returned table fills one sheet row, with table column k written
                // to sheet column k + 1.
                SolicitudCUEContenedor = Globales.ServicioRemoto.SolicitudCUEMatchFind(FechaInicio, FechaFin);

                int cantidadreg = 0;
                int nfilas = SolicitudCUEContenedor.Rows.Count;
                for (int i = 0; i < nfilas; i++)
                {
                    cantidadreg++;
                    // Table row i lands on sheet row 13 + i, and column A is a running number from
                    // 1.
                    oSheet.Cells[12 + (i + 1), 1] = cantidadreg.ToString();
                    // The leading apostrophe makes Excel store the value as text, which keeps
                    // leading zeros and stops long numbers being turned into numeric or scientific
                    // form; the same is done for columns L, M and O.
                    oSheet.Cells[12 + (i + 1), 2] = "'" + SolicitudCUEContenedor.Rows[i][0];
                    // The date is parsed again from its string form with the current culture; a
                    // null value gives an empty string, and Convert.ToDateTime then throws, which
                    // ends the export through the catch below.
                    oSheet.Cells[12 + (i + 1), 3] = Convert.ToDateTime(SolicitudCUEContenedor.Rows[i][1].ToString()).ToShortDateString();
                    oSheet.Cells[12 + (i + 1), 4] = SolicitudCUEContenedor.Rows[i][2].ToString();
                    oSheet.Cells[12 + (i + 1), 5] = SolicitudCUEContenedor.Rows[i][3].ToString();
                    oSheet.Cells[12 + (i + 1), 6] = SolicitudCUEContenedor.Rows[i][4].ToString();
                    oSheet.Cells[12 + (i + 1), 7] = SolicitudCUEContenedor.Rows[i][5].ToString();
                    oSheet.Cells[12 + (i + 1), 8] = SolicitudCUEContenedor.Rows[i][6].ToString();
                    oSheet.Cells[12 + (i + 1), 9] = SolicitudCUEContenedor.Rows[i][7].ToString();
                    oSheet.Cells[12 + (i + 1), 10] = SolicitudCUEContenedor.Rows[i][8].ToString();
                    oSheet.Cells[12 + (i + 1), 11] = SolicitudCUEContenedor.Rows[i][9].ToString();
                    oSheet.Cells[12 + (i + 1), 12] = "'" + SolicitudCUEContenedor.Rows[i][10];
                    oSheet.Cells[12 + (i + 1), 13] = "'" + SolicitudCUEContenedor.Rows[i][11];
                    oSheet.Cells[12 + (i + 1), 14] = SolicitudCUEContenedor.Rows[i][12].ToString();
                    oSheet.Cells[12 + (i + 1), 15] = "'" + SolicitudCUEContenedor.Rows[i][13];
                    oSheet.Cells[12 + (i + 1), 16] = SolicitudCUEContenedor.Rows[i][14].ToString();
                    oSheet.Cells[12 + (i + 1), 17] = SolicitudCUEContenedor.Rows[i][15].ToString();
                    oSheet.Cells[12 + (i + 1), 18] = SolicitudCUEContenedor.Rows[i][16].ToString();
                    oSheet.Cells[12 + (i + 1), 19] = SolicitudCUEContenedor.Rows[i][17].ToString();
                    oSheet.Cells[12 + (i + 1), 20] = Convert.ToDateTime(SolicitudCUEContenedor.Rows[i][18].ToString()).ToShortDateString();
                    oSheet.Cells[12 + (i + 1), 21] = SolicitudCUEContenedor.Rows[i][19].ToString();
                    oSheet.Cells[12 + (i + 1), 22] = SolicitudCUEContenedor.Rows[i][20].ToString();
                    oSheet.Cells[12 + (i + 1), 23] = SolicitudCUEContenedor.Rows[i][21].ToString();
                    oSheet.Cells[12 + (i + 1), 24] = SolicitudCUEContenedor.Rows[i][22].ToString();
                    oSheet.Cells[12 + (i + 1), 25] = SolicitudCUEContenedor.Rows[i][23].ToString();
                    oSheet.Cells[12 + (i + 1), 26] = SolicitudCUEContenedor.Rows[i][24].ToString();
                }

                // With 5 rows the range is A13:Z17; with no rows it is A13:Z12, which Excel takes
                // as A12:Z13, so the heading row also gets size 10.
                Excel.Range oRng = oSheet.get_Range("A13", "Z" + (12 + nfilas).ToString());
                oRng.Font.Size = 10;
                oRng.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                oRng.Borders.Weight = Excel.XlBorderWeight.xlThin;

                Excel.Range RangoImagen = (Excel.Range)oSheet.Cells[1, 1];
                Image imgL = Properties.Resources.cabecera_migra;
                // The logo resource is rescaled to 338 by 110 pixels before pasting; rows above
                // the heading row are left free for it.
                imgL = new Bitmap(imgL, new Size(338, 110));
                // Putting the image on the clipboard replaces whatever the user had copied there.
                Clipboard.SetImage(imgL);
                oSheet.Paste(RangoImagen, false);

                //HOJA 2
                DataTable tbl = null;
                // Same date bounds as the first query, recomputed from the pickers' Text.
                tbl = Globales.ServicioRemoto.SolicitudCUEIndiv_Match_Etapas(2, null, Convert.ToDateTime(dtpFechaInicio.Text).Date, Convert.ToDateTime(dtpFechaFin.Text).Date.AddDays(+1));

                oSheetOriginal.Cells[3, 6] = "ENTIDAD EJEMPLO";
                oSheetOriginal.Cells[4, 6] = "DIRECCIÓN DE REGISTRO Y CONTROL MIGRATORIO";
                oSheetOriginal.Cells[3, 11] = "FECHA:";
                oSheetOriginal.Cells[3, 12] = Globales.ServicioRemoto.FechaActual().ToShortDateString();
                oSheetOriginal.Cells[4, 11] = "HORA:";
                oSheetOriginal.Cells[4, 12] = Globales.ServicioRemoto.FechaActual().ToShortTimeString();
                oSheetOriginal.Cells[5, 11] = "USUARIO:";
                oSheetOriginal.Cells[5, 12] = Globales.ServicioRemoto.UsuarioObtenerNombre(Globales.UsuarioActual.IdOperador);

                oSheetOriginal.Cells[3, 16] = "BÚSQUEDA:";
                oSheetOriginal.Cells[4, 16] = "DESDE:";
                oSheetOriginal.Cells[4, 17] = dtpFechaInicio.Text;
                oSheetOriginal.Cells[5, 16] = "HASTA:";
                oSheetOriginal.Cells[5, 17] = dtpFechaFin.Text;
                oSheetOriginal.Cells[9, 7] = "REPORTE DE ETAPAS DE SOLICITUDES CUE";
                //-------------//-------------//
                oSheetOriginal.get_Range("G9", "G9").Font.Bold = true;

                // The stages sheet has 14 headings, columns A to N.
                oSheetOriginal.get_Range("A12", "N12").Font.Bold = true;
                oSheetOriginal.get_Range("A12", "N12").Font.Size = 8;
                oSheetOriginal.get_Range("A12", "N12").Interior.Color = ColorTranslator.ToOle(Color.Green);
                oSheetOriginal.get_Range("A12", "N12").Font.Color = ColorTranslator.ToOle(Color.White);

                oSheetOriginal.Cells[12, 1] = "N°";
                oSheetOriginal.Cells[12, 2] = "N° TRÁMITE";
                oSheetOriginal.Cells[12, 3] = "NOMBRE DE TRÁMITE";
                oSheetOriginal.Cells[12, 4] = "N° CUE";
                oSheetOriginal.Cells[12, 5] = "DÍGITO VERIFICACIÓN";
                oSheetOriginal.Cells[12, 6] = "N° SOLICITUD";
                oSheetOriginal.Cells[12, 7] = "FECHA DE SOLICITUD";
                oSheetOriginal.Cells[12, 8] = "N° ETAPAS";
                oSheetOriginal.Cells[12, 9] = "ETAPA";
                oSheetOriginal.Cells[12, 10] = "ESTADO";
                oSheetOriginal.Cells[12, 11] = "USUARIO INICIA";
                oSheetOriginal.Cells[12, 12] = "FECHA INICIAL";
                oSheetOriginal.Cells[12, 13] = "USUARIO FINALIZA";
                oSheetOriginal.Cells[12, 14] = "FECHA FINALIZADA";

                Excel.Range CabeceraBorde2 = oSheetOriginal.get_Range("A12", "N13");
                CabeceraBorde2.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                CabeceraBorde2.Borders.Weight = Excel.XlBorderWeight.xlThin;

                // A finish date equal to 1 January 1900 is shown as blank; the string match only
                // works when the culture's short date pattern renders that day exactly as
                // 01/01/1900.
                string FechaDefault = "01/01/1900";
                int cantidadreg2 = 0;
                int nfilas2 = tbl.Rows.Count;
                int nAsignador = 0;
                int nSolicitud = 0;
                // nSolicitud holds the request id from table column 0 of the previous row, and
                // nAsignador numbers the stages within it; ids 7, 7, 9, 7 give 1, 2, 1, 1, so the
                // count is right only when rows of one request are consecutive.
                for (int i = 0; i < nfilas2; i++)
                {
                    if (nSolicitud != 0)
                    {
                        // A row whose id is 0 always resets the counter, so several rows with id 0
                        // each get 1.
                        if (nSolicitud == Convert.ToInt32(tbl.Rows[i][0]))
                        {
                            nAsignador += 1;
                        }
                        else
                        {
                            nSolicitud = Convert.ToInt32(tbl.Rows[i][0]);
                            nAsignador = 1;
                        }
                    }
                    else
                    {
                        if (nSolicitud == 0)
                        {
                            nSolicitud = Convert.ToInt32(tbl.Rows[i][0]);
                            nAsignador = 1;
                        }
                    }
                    cantidadreg2++;
                    oSheetOriginal.Cells[13 + i, 1] = cantidadreg2.ToString();
                    oSheetOriginal.Cells[13 + i, 2] = "'" + tbl.Rows[i][2].ToString();
                    oSheetOriginal.Cells[13 + i, 3] = tbl.Rows[i][3].ToString();
                    oSheetOriginal.Cells[13 + i, 4] = "'" + tbl.Rows[i][4];
                    oSheetOriginal.Cells[13 + i, 5] = "'" + tbl.Rows[i][5];
                    oSheetOriginal.Cells[13 + i, 6] = "'" + tbl.Rows[i][6];
                    oSheetOriginal.Cells[13 + i, 7] = Convert.ToDateTime(tbl.Rows[i][7].ToString()).ToShortDateString();
                    oSheetOriginal.Cells[13 + i, 8] = nAsignador.ToString();
                    oSheetOriginal.Cells[13 + i, 9] = tbl.Rows[i][8].ToString();
                    oSheetOriginal.Cells[13 + i, 10] = tbl.Rows[i][9].ToString();
                    oSheetOriginal.Cells[13 + i, 11] = tbl.Rows[i][10].ToString();
                    // Written as a DateTime rather than a string, so Excel keeps the time of day
                    // in the cell.
                    oSheetOriginal.Cells[13 + i, 12] = Convert.ToDateTime(tbl.Rows[i][11].ToString());
                    oSheetOriginal.Cells[13 + i, 13] = tbl.Rows[i][12].ToString();

                    string FechaFinal = Convert.ToDateTime(tbl.Rows[i][13].ToString()).ToShortDateString();
                    if (FechaFinal.Trim() != FechaDefault.Trim())
                    {
                        // Non-default finish dates are also written as DateTime values with their
                        // time.
                        oSheetOriginal.Cells[13 + i, 14] = Convert.ToDateTime(tbl.Rows[i][13].ToString());
                    }
                    else
                    {
                        oSheetOriginal.Cells[13 + i, 14] = "";
                    }
                }

                // Borders the heading row again; with data present A12:N13 was already bordered
                // above.
                Excel.Range CabeceraBorde3 = oSheetOriginal.get_Range("A12", "N12");
                CabeceraBorde3.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                CabeceraBorde3.Borders.Weight = Excel.XlBorderWeight.xlThin;

                // Same range rule as the first sheet: with no rows A13:N12 is taken as A12:N13.
                Excel.Range oRng2 = oSheetOriginal.get_Range("A13", "N" + (12 + nfilas2).ToString());
                oRng2.Font.Size = 10;
                oRng2.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                oRng2.Borders.Weight = Excel.XlBorderWeight.xlThin;

                Excel.Range RangoImagen2 = (Excel.Range)oSheetOriginal.Cells[1, 1];
                Image imgL2 = Properties.Resources.cabecera_migra;
                imgL2 = new Bitmap(imgL2, new Size(338, 110));
                Clipboard.SetImage(imgL2);
                oSheetOriginal.Paste(RangoImagen2, false);

                // The first sheet is activated before saving so the file opens on the coincidences
                // sheet.
                oSheet = (Excel.Worksheet)oWB.Sheets[1];
                oSheet.Activate();
                // xlOpenXMLWorkbook is the .xlsx format, matching the extension chosen for
                // ArchivoExcel.
                oWB.SaveAs(ArchivoExcel, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                oWB.Close(true, misValue, misValue);
                // Quitting Excel and then releasing the COM references lets the Excel process end
                // instead of staying in memory.
                oXL.Quit();
                Marshal.ReleaseComObject(oSheetOriginal);
                Marshal.ReleaseComObject(oSheet);
                Marshal.ReleaseComObject(oWB);
                Marshal.ReleaseComObject(oXL);

                // Passing a file path to Process.Start opens it with the program associated with
                // .xlsx.
                Process.Start(ArchivoExcel);
                // Blocks the UI thread for two seconds before the button is restored.
                Thread.Sleep(2000);

                btnExportar.Enabled = true;
                btnExportar.Text = "Exportar por Fechas";
                btnExportar.TextAlign = ContentAlignment.MiddleRight;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                // Any exception from Excel, the queries or the conversions lands here, and the
                // button and cursor are restored first.
                btnExportar.Enabled = true;
                btnExportar.Text = "Exportar por Fechas";
                btnExportar.TextAlign = ContentAlignment.MiddleRight;
                Cursor.Current = Cursors.Default;
                // If the target file already exists the error is reported as the document being
                // open; in any other case the exception is rethrown to the caller.
                if (File.Exists(ArchivoExcel))
                {
                    MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    throw;
                }
            }
        }
    }
}
