/*
 * Handles clicks on the CUE request grid and picks one of four actions by the clicked column's
 * name. The report action finds the selected row's person, fetches the coincidence table and the
 * stage history from Globales.ServicioRemoto, writes both through Excel interop into a new
 * workbook, saves it to disk and opens it. The evaluation action checks the row's stage, state and
 * assigned operator against fresh server data. It may then register a new analysis stage and
 * assign the request to the current operator, open FrmSolicitudCUEBuscarPersonas, and refresh the
 * lists and counts. The other two actions open the identity declaration form or the person's
 * record in the Explorar state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;



namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE_Evaluacion : Form
    {
        /// <summary>
        /// Each branch tests the column's Name, not its index, so reordering grid columns is
        /// harmless as long as the names stay. A click on any other column does nothing. The
        /// branches are separate ifs, but a column has one name, so at most one of them runs per
        /// click.
        /// </summary>
        private void DgSolicitudCUE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Evento para hacer la Consulta:
            if (DgSolicitudCUE.Columns[e.ColumnIndex].Name == "btnReporte")
            {
                // Cleared before the server call. If SolicitudCUEMatch throws, the field is left
                // null instead of holding the coincidences of a previously reported request.
                SolicitudCUEContenedor = null;

                Int32 Pos_DG;
                // This branch reads the current row rather than e.RowIndex and has no RowIndex
                // check, unlike the other three branches. Clicking a cell's content makes that
                // cell current, so both normally name the same row.
                Pos_DG = DgSolicitudCUE.CurrentRow.Index;

                Guid p_uIdPersona;
                // The cell text must parse as a Guid. A null Value throws on ToString, and text
                // that is not a Guid makes the constructor throw FormatException. Both happen
                // before the try block further down, so they reach the caller directly.
                p_uIdPersona = new Guid(DgSolicitudCUE.Rows[Pos_DG].Cells["uIdPersona"].Value.ToString());
                // An empty Guid means the grid row carries no person. The person is then looked up
                // by request number with query type "28", and the first result's uIdPersona is
                // used. If the query returns no rows, the Guid stays empty and nothing matches in
                // the search loop below.
                if (p_uIdPersona == System.Guid.Empty)
                {
                    String p_soliCUE = DgSolicitudCUE.Rows[Pos_DG].Cells["sNumSolicitudCUEB"].Value.ToString();

                    List<SolicitudCUE> oListaSoliCUE = new List<SolicitudCUE>();
                    SolicitudCUE oSolicitudCUE1 = new SolicitudCUE();
                    oSolicitudCUE1.sTipo = "28";
                    oSolicitudCUE1.sNumSolicitudCUE = p_soliCUE;
                    oListaSoliCUE = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE1);
                    if (oListaSoliCUE.Count > 0)
                    {
                        p_uIdPersona = oListaSoliCUE[0].uIdPersona;
                    }
                }

                // Stays empty when no coincidence row belongs to the person. In that case the file
                // name ends in an underscore before ".xlsx", and the request table's verification
                // cell is blank.
                String p_NroSerieDpro = "";
                // Convert.ToInt32 on the raw cell value. A numeric string or a boxed number
                // converts; text that is not a number throws before any file is written.
                Int32 p_nIdSolicitudCUE = Convert.ToInt32(DgSolicitudCUE.Rows[Pos_DG].Cells["nIdSolicitudCUEB"].Value);

                Guid p_uIdPersona2;
                // Resolved exactly like p_uIdPersona. This copy is the one sent to
                // SolicitudCUEMatch, while p_uIdPersona is the one compared against the rows it
                // returns.
                p_uIdPersona2 = new Guid(DgSolicitudCUE.Rows[Pos_DG].Cells["uIdPersona"].Value.ToString());
                if (p_uIdPersona2 == System.Guid.Empty)
                {
                    String p_soliCUE = DgSolicitudCUE.Rows[Pos_DG].Cells["sNumSolicitudCUEB"].Value.ToString();

                    List<SolicitudCUE> oListaSoliCUE = new List<SolicitudCUE>();
                    SolicitudCUE oSolicitudCUE1 = new SolicitudCUE();
                    oSolicitudCUE1.sTipo = "28";
                    oSolicitudCUE1.sNumSolicitudCUE = p_soliCUE;
                    oListaSoliCUE = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE1);
                    if (oListaSoliCUE.Count > 0)
                    {
                        p_uIdPersona2 = oListaSoliCUE[0].uIdPersona;
                    }

                }

                // The returned table is read purely by position. Column 16 holds a person Guid,
                // column 4 holds the value written under "DIGITO DE VERIFICACIÓN", and columns 0
                // to 15 fill sheet columns D to S of the coincidence section.
                SolicitudCUEContenedor = Globales.ServicioRemoto.SolicitudCUEMatch(p_nIdSolicitudCUE, p_uIdPersona2);

                // Finds the first row whose column-16 Guid equals the selected person and keeps
                // that row's column 4. The break means later rows for the same person are ignored.
                // Every row checked before a match must have a parseable Guid in column 16, or the
                // constructor throws outside the try block.
                for (int i = 0, total = SolicitudCUEContenedor.Rows.Count; i < total; i++)
                {
                    Guid p_uIdPersona3 = new Guid(SolicitudCUEContenedor.Rows[i][16].ToString());
                    if (p_uIdPersona == p_uIdPersona3)
                    {
                        
                        p_NroSerieDpro = SolicitudCUEContenedor.Rows[i][4].ToString();

                        break;
                    }

                }

                DataTable dtListEtapasIndivi = new DataTable();
                // Stage history of the request. Its columns 0 to 6 are read by position in the
                // stage loop below, and columns 4 and 6 must convert to DateTime there.
                dtListEtapasIndivi = Globales.ServicioRemoto.SolicitudCUEIndiv_Match_Etapas(1, p_nIdSolicitudCUE, null, null);

                String nom_archivo = "";
                String ruta_d = "D:";
                String ruta_e = "E:";

                // The file goes to the root of the first drive that exists, checking D: first,
                // then E:, and falling back to the user's Documents folder. The name has the shape CUE + yyyyMMddHHmmss +
                // "_" + CUE code + "_" + serial + ".xlsx". Because it carries the time down to the
                // second, two exports of the same request normally get different names.
                if (Directory.Exists(ruta_d)) 
                {
                    // The timestamp in the name comes from the server's FechaActual, not from the
                    // local clock. The sCodigoCue cell value and the trimmed serial follow the
                    // timestamp, separated by underscores.
                    nom_archivo = @"D:\CUE" + Globales.ServicioRemoto.FechaActual().ToString("yyyyMMddHHmmss_" + Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sCodigoCue"].Value) + "_" + p_NroSerieDpro.Trim()) + ".xlsx";
                }
                else if (Directory.Exists(ruta_e))
                {
                    nom_archivo = @"E:\CUE" + Globales.ServicioRemoto.FechaActual().ToString("yyyyMMddHHmmss_" + Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sCodigoCue"].Value) + "_" + p_NroSerieDpro.Trim()) + ".xlsx";
                }
                else
                {
                    // Fallback path: the user's Documents folder, obtained from
                    // Environment.GetFolderPath, joined to the same file name the D: and E:
                    // branches build.
                    nom_archivo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "CUE" + Globales.ServicioRemoto.FechaActual().ToString("yyyyMMddHHmmss_" + Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sCodigoCue"].Value) + "_" + p_NroSerieDpro.Trim()) + ".xlsx");
                }

                // Everything from starting Excel to opening the saved file sits in one try. A
                // failure is treated as "document already open" only when the target file already
                // exists. Otherwise it propagates to the grid event's caller.
                try
                {
                    // Starts a new Excel instance through COM. Excel and its interop assembly must
                    // be available on the machine at this point.
                    Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    if (excel == null)
                    {
                            MessageBox.Show("Excel is not properly installed!!");
                            return;
                    }

                    //Libros de trabajo
                    object misValue = System.Reflection.Missing.Value;
                    // Passing Missing.Value asks Excel for a default new workbook. Its first
                    // worksheet, fetched through get_Item(1), receives all the output.
                    Microsoft.Office.Interop.Excel.Workbook libro_trabajo = excel.Workbooks.Add(misValue);
                    //Hojas de trabajo
                    Microsoft.Office.Interop.Excel.Worksheet hoja_trabajo =
                                (Microsoft.Office.Interop.Excel.Worksheet)libro_trabajo.Worksheets.get_Item(1);

                    hoja_trabajo.Name = "Solicitud CUE";

                    //Creando cabecera
                    hoja_trabajo.Cells[3, 6] = "AUTORIDAD FEDERAL DE FRONTERAS";
                    hoja_trabajo.Cells[4, 6] = "OFICINA DE ARCHIVO DE EXTRANJEROS";
                    hoja_trabajo.Cells[3, 11] = "FECHA:";
                    // FechaActual is called separately for the date and the time cells, so each
                    // cell comes from its own server call.
                    hoja_trabajo.Cells[3, 12] = Globales.ServicioRemoto.FechaActual().ToShortDateString();
                    hoja_trabajo.Cells[4, 11] = "HORA:";
                    hoja_trabajo.Cells[4, 12] = Globales.ServicioRemoto.FechaActual().ToShortTimeString();
                    hoja_trabajo.Cells[5, 11] = "USUARIO:";
                    // Prints the signed-in operator's name as returned by UsuarioObtenerNombre for
                    // Globales.UsuarioActual.IdOperador.
                    hoja_trabajo.Cells[5, 12] = Globales.ServicioRemoto.UsuarioObtenerNombre(Globales.UsuarioActual.IdOperador);

                    //Creando cabecera
                    hoja_trabajo.Cells[9, 7] = "REPORTE DE SOLICITUD CUE, ETAPAS Y COINCIDENCIAS";
                    hoja_trabajo.get_Range("G9", "G9").Font.Bold = true;

                    //Creando cabecera 2
                    hoja_trabajo.get_Range("A12", "P12").Font.Bold = true;
                    // Layout of the top block: page header in rows 3 to 5, title in G9, request
                    // label in A11, request headers in row 12 and request data in row 13, across
                    // columns A to P (16 columns).
                    hoja_trabajo.get_Range("A12", "P12").Font.Size = 8;
                    // ColorTranslator.ToOle turns the RGB(68,114,196) fill into the OLE color
                    // value Excel expects. The same blue fill with white bold 8-point text is
                    // reused for every header row in the sheet.
                    hoja_trabajo.get_Range("A12", "P12").Interior.Color = ColorTranslator.ToOle(Color.FromArgb(68, 114, 196));
                    hoja_trabajo.get_Range("A12", "P12").Font.Color = ColorTranslator.ToOle(Color.White);
                    hoja_trabajo.Cells[11, 1] = "DATOS DE LA SOLICITUD CUE"; hoja_trabajo.get_Range("A11", "A11").Font.Bold = true;

                    hoja_trabajo.Cells[12, 1] = "N° SOLICITUD";
                    hoja_trabajo.Cells[12, 2] = "FECHA DE SOLICITUD";
                    hoja_trabajo.Cells[12, 3] = "NOMBRE DE TRÁMITE";
                    hoja_trabajo.Cells[12, 4] = "N° TRÁMITE";
                    hoja_trabajo.Cells[12, 5] = "ÚLTIMA ETAPA";
                    hoja_trabajo.Cells[12, 6] = "ESTADO";
                    hoja_trabajo.Cells[12, 7] = "USUARIO EVALUACIÓN";
                    hoja_trabajo.Cells[12, 8] = "N° CUE";
                    hoja_trabajo.Cells[12, 9] = "DÍGITO VERIFICACIÓN";
                    hoja_trabajo.Cells[12, 10] = "PRIORIDAD";
                    hoja_trabajo.Cells[12, 11] = "TIPO DE DOCUMENTO";
                    hoja_trabajo.Cells[12, 12] = "N° DOCUMENTO";
                    hoja_trabajo.Cells[12, 13] = "NOMBRES";
                    hoja_trabajo.Cells[12, 14] = "PRIMER APELLIDO";
                    hoja_trabajo.Cells[12, 15] = "SEGUNDO APELLIDO";
                    hoja_trabajo.Cells[12, 16] = "NACIONALIDAD";

                    // Data row 13 uses 10-point text, larger than the 8-point header row above it.
                    hoja_trabajo.get_Range("A13", "P13").Font.Size = 10;

                    // A leading apostrophe makes Excel store the value as text. Numeric-looking
                    // identifiers then keep their leading zeros and are not shown in scientific
                    // notation. Excel does not display the apostrophe itself.
                    hoja_trabajo.Cells[13, 1] = "'" + Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sNumSolicitudCUEB"].Value);
                    // Convert.ToDateTime turns a null cell value into DateTime.MinValue. A DBNull
                    // value or text that is not a date throws instead, and the catch block decides
                    // what happens next.
                    hoja_trabajo.Cells[13, 2] = Convert.ToDateTime(DgSolicitudCUE.Rows[Pos_DG].Cells["dFechaSolicitudB"].Value).ToShortDateString();
                    hoja_trabajo.Cells[13, 3] = Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sDesTramite"].Value);
                    hoja_trabajo.Cells[13, 4] = Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sNumeroTramiteB"].Value);
                    hoja_trabajo.Cells[13, 5] = Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sEtapa"].Value);
                    hoja_trabajo.Cells[13, 6] = Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sEstado"].Value);
                    hoja_trabajo.Cells[13, 7] = Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sNombreUsuarioB"].Value);
                    hoja_trabajo.Cells[13, 8] = "'" + Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sCodigoCue"].Value);
                    // The verification value found by the search loop above, or empty when no
                    // coincidence row matched the person.
                    hoja_trabajo.Cells[13, 9] = p_NroSerieDpro;
                    hoja_trabajo.Cells[13, 10] = Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sPrioridad"].Value);
                    hoja_trabajo.Cells[13, 11] = Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sIdDocumento"].Value);
                    hoja_trabajo.Cells[13, 12] = "'" + Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sNumDocumento"].Value);
                    hoja_trabajo.Cells[13, 13] = Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sNombre"].Value);
                    hoja_trabajo.Cells[13, 14] = Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sPrimerApellido"].Value);
                    hoja_trabajo.Cells[13, 15] = Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sSegundoApellido"].Value);
                    hoja_trabajo.Cells[13, 16] = Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sIdPaisNacionalidad"].Value);


                    //Le Doy Formato Bordes a la tabla de Filtros.
                    Microsoft.Office.Interop.Excel.Range oRntFiltros = hoja_trabajo.get_Range("A12", "P13");
                    // Thin continuous borders around both the header row 12 and the data row 13 of
                    // the request table.
                    oRntFiltros.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                    oRntFiltros.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;


                    // Cabecera la Lista de Etapas
                    hoja_trabajo.Cells[15, 1] = "DATOS DE LAS ETAPAS REGISTRADAS DE LA SOLICITUD CUE"; hoja_trabajo.get_Range("A15", "H15").Font.Bold = true;

                    hoja_trabajo.get_Range("A16", "H16").Font.Bold = true;
                    hoja_trabajo.get_Range("A16", "H16").Font.Size = 8;
                    hoja_trabajo.get_Range("A16", "H16").Interior.Color = ColorTranslator.ToOle(Color.FromArgb(68, 114, 196));
                    hoja_trabajo.get_Range("A16", "H16").Font.Color = ColorTranslator.ToOle(Color.White);

                    hoja_trabajo.Cells[16, 1] = "N°";
                    hoja_trabajo.Cells[16, 2] = "N° SOLICITUD";
                    hoja_trabajo.Cells[16, 3] = "ETAPA";
                    hoja_trabajo.Cells[16, 4] = "ESTADO";
                    hoja_trabajo.Cells[16, 5] = "USUARIO INICIA";
                    hoja_trabajo.Cells[16, 6] = "FECHA INICIAL";
                    hoja_trabajo.Cells[16, 7] = "USUARIO FINALIZA";
                    hoja_trabajo.Cells[16, 8] = "FECHA FINALIZADA";

                    // End dates whose short-date text equals this string are shown blank. The
                    // comparison is between strings, so it relies on the current culture's short
                    // date format producing exactly "01/01/1900".
                    string fecha_Const = "01/01/1900";
                    Int32 ctrada = 0;
                    int p_Total = dtListEtapasIndivi.Rows.Count;
                    // Stage row i goes to sheet row 17 + i, and ctrada supplies the visible
                    // sequence number 1, 2, 3 and so on. Example: three stages fill rows 17, 18
                    // and 19, numbered 1 to 3.
                    for (int i = 0; i < p_Total; i++)
                    {
                        ctrada++;
                        hoja_trabajo.Cells[16 + (i + 1), 1] = ctrada.ToString();
                        hoja_trabajo.Cells[16 + (i + 1), 2] = "'" + dtListEtapasIndivi.Rows[i][0].ToString();
                        hoja_trabajo.Cells[16 + (i + 1), 3] = dtListEtapasIndivi.Rows[i][1].ToString();
                        hoja_trabajo.Cells[16 + (i + 1), 4] = dtListEtapasIndivi.Rows[i][2].ToString();
                        hoja_trabajo.Cells[16 + (i + 1), 5] = dtListEtapasIndivi.Rows[i][3].ToString();
                        // Written as a DateTime rather than text, so Excel stores a real date.
                        // Column 4 must parse as a date, or Convert throws and the catch block
                        // handles it.
                        hoja_trabajo.Cells[16 + (i + 1), 6] = Convert.ToDateTime(dtListEtapasIndivi.Rows[i][4].ToString());
                        hoja_trabajo.Cells[16 + (i + 1), 7] = dtListEtapasIndivi.Rows[i][5].ToString();
                        // Example: under a dd/MM/yyyy culture, an end date of 1900-01-01 gives
                        // "01/01/1900", so column H stays empty. Any other date is written as a
                        // DateTime in the branch below.
                        string fecha_Etapa = Convert.ToDateTime(dtListEtapasIndivi.Rows[i][6].ToString()).ToShortDateString();
                        if (fecha_Etapa.Trim() != fecha_Const.Trim())
                        {
                            hoja_trabajo.Cells[16 + (i + 1), 8] = Convert.ToDateTime(dtListEtapasIndivi.Rows[i][6].ToString());
                        }
                        else
                        {
                            hoja_trabajo.Cells[16 + (i + 1), 8] = "";
                        }
                    }

                    //Le Doy Formato Bordes a la tabla de Filtros.
                    Microsoft.Office.Interop.Excel.Range oRntEtapaIndiv = hoja_trabajo.get_Range("A16", "H16");
                    // Borders here cover only the header row 16. The stage data rows get their
                    // borders in the range set just below.
                    oRntEtapaIndiv.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                    oRntEtapaIndiv.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;

                    // Data rows span 17 to 16 + p_Total. With no stages the address becomes
                    // A17:H16, which Excel reads as rows 16 to 17. The header row and the empty
                    // row under it are then formatted.
                    hoja_trabajo.get_Range("A17", "H" + (16 + p_Total).ToString()).Font.Size = 10;
                    hoja_trabajo.get_Range("A17", "H" + (16 + p_Total).ToString()).Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                    hoja_trabajo.get_Range("A17", "H" + (16 + p_Total).ToString()).Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;

                    // Analisis de Coincidencias
                    Int32 Tamany_Etapa = 16 + p_Total + 2;
                    // Tamany_Etapa leaves one blank row after the last stage row. Example: with
                    // three stages, the last stage is in row 19, row 20 is blank, the title goes
                    // in 21, headers in 22 and coincidences start at 23.
                    hoja_trabajo.Cells[Tamany_Etapa, 1] = "DATOS DE LAS COINCIDENCIAS DE LA SOLICITUD CUE - ANÁLISIS Y/O EVALUACIÓN"; hoja_trabajo.get_Range("A" + Tamany_Etapa.ToString(), "A" + Tamany_Etapa.ToString()).Font.Bold = true;

                    // The coincidence header spans A to S, 19 columns, three more than the request
                    // table above.
                    hoja_trabajo.get_Range("A" + (Tamany_Etapa + 1), "S" + (Tamany_Etapa + 1)).Font.Bold = true;
                    hoja_trabajo.get_Range("A" + (Tamany_Etapa + 1), "S" + (Tamany_Etapa + 1)).Font.Size = 8;
                    hoja_trabajo.get_Range("A" + (Tamany_Etapa + 1), "S" + (Tamany_Etapa + 1)).Interior.Color = ColorTranslator.ToOle(Color.FromArgb(68, 114, 196));
                    hoja_trabajo.get_Range("A" + (Tamany_Etapa + 1), "S" + (Tamany_Etapa + 1)).Font.Color = ColorTranslator.ToOle(Color.White);

                    hoja_trabajo.Cells[Tamany_Etapa + 1, 1] = "N°";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 2] = "N° SOLICITUD";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 3] = "FECHA DE SOLICITUD";

                    hoja_trabajo.Cells[Tamany_Etapa + 1, 4] = "EVALUACIÓN";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 5] = "VALIDACIONES HUELLA";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 6] = "UNIÓN DE PERSONAS";

                    hoja_trabajo.Cells[Tamany_Etapa + 1, 7] = "N° CUE";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 8] = "DIGITO DE VERIFICACIÓN";

                    hoja_trabajo.Cells[Tamany_Etapa + 1, 9] = "TIPO DE DOCUMENTO";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 10] = "N° DE DOCUMENTO";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 11] = "NOMBRES";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 12] = "PRIMER APELLIDO";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 13] = "SEGUNDO APELLIDO";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 14] = "FECHA NACIMIENTO";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 15] = "GENERO";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 16] = "PAÍS NACIMIENTO";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 17] = "NACIONALIDAD";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 18] = "CALIDAD MIGRATORIA ";
                    hoja_trabajo.Cells[Tamany_Etapa + 1, 19] = "ORIGEN DE BÚSQUEDA";

                    Int32 ctr = 0;
                    int tot = SolicitudCUEContenedor.Rows.Count;
                    // Coincidence row i goes to sheet row Tamany_Etapa + 2 + i. Columns A to C
                    // repeat the sequence number and the selected request's number and date, and
                    // columns D to S copy table columns 0 to 15 in order.
                    for (int i = 0; i < tot; i++)
                    {
                        ctr++;
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 1] = ctr.ToString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 2] = "'" + Convert.ToString(DgSolicitudCUE.Rows[Pos_DG].Cells["sNumSolicitudCUEB"].Value);
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 3] = Convert.ToDateTime(DgSolicitudCUE.Rows[Pos_DG].Cells["dFechaSolicitudB"].Value).ToShortDateString();

                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 4] = SolicitudCUEContenedor.Rows[i][0].ToString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 5] = SolicitudCUEContenedor.Rows[i][1].ToString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 6] = SolicitudCUEContenedor.Rows[i][2].ToString();

                        // The CUE number and the document number (column J) get the apostrophe
                        // prefix so Excel keeps them as text.
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 7] = "'" + SolicitudCUEContenedor.Rows[i][3].ToString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 8] = SolicitudCUEContenedor.Rows[i][4].ToString();

                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 9] = SolicitudCUEContenedor.Rows[i][5].ToString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 10] = "'" + SolicitudCUEContenedor.Rows[i][6].ToString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 11] = SolicitudCUEContenedor.Rows[i][7].ToString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 12] = SolicitudCUEContenedor.Rows[i][8].ToString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 13] = SolicitudCUEContenedor.Rows[i][9].ToString();
                        // The birth date goes through its string form before conversion. A null,
                        // DBNull or unparseable value throws here, and the catch block then takes
                        // over.
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 14] = Convert.ToDateTime(SolicitudCUEContenedor.Rows[i][10].ToString()).ToShortDateString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 15] = SolicitudCUEContenedor.Rows[i][11].ToString();

                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 16] = SolicitudCUEContenedor.Rows[i][12].ToString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 17] = SolicitudCUEContenedor.Rows[i][13].ToString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 18] = SolicitudCUEContenedor.Rows[i][14].ToString();
                        hoja_trabajo.Cells[Tamany_Etapa + 1 + (i + 1), 19] = SolicitudCUEContenedor.Rows[i][15].ToString();
                    }

                    //Le Doy Formato Bordes a la tabla de Filtros.
                    Microsoft.Office.Interop.Excel.Range oRntCoincSoliCUE = hoja_trabajo.get_Range("A" + (Tamany_Etapa + 1), "S" + (Tamany_Etapa + 1));
                    // Header row of the coincidence table gets the same thin continuous border as
                    // the other header rows.
                    oRntCoincSoliCUE.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                    oRntCoincSoliCUE.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;

                    // Data rows run from Tamany_Etapa + 2 to Tamany_Etapa + 1 + tot. With no
                    // coincidences the range is reversed, so Excel applies the formatting to the
                    // header row and the blank row after it.
                    hoja_trabajo.get_Range("A" + (Tamany_Etapa + 2),
                                           "S" + (Tamany_Etapa + 1 + tot)).Font.Size = 10;
                    hoja_trabajo.get_Range("A" + (Tamany_Etapa + 2),
                                           "S" + (Tamany_Etapa + 1 + tot)).Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                    hoja_trabajo.get_Range("A" + (Tamany_Etapa + 2),
                                           "S" + (Tamany_Etapa + 1 + tot)).Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;

                    // Inserto la Imagen de la Cabecera Arriba de la Hoja
                    Microsoft.Office.Interop.Excel.Range oRange;
                    // A1 is the anchor cell where the banner image is pasted, at the top-left of
                    // the sheet.
                    oRange = (Microsoft.Office.Interop.Excel.Range)hoja_trabajo.Cells[1, 1];

                    // The embedded banner resource is resized to 338 by 110 pixels.
                    System.Drawing.Image cabecera = Properties.Resources.cabecera_migra;
                    cabecera = new Bitmap(cabecera, new Size(338, 110));
                    // The image goes through the system clipboard, which replaces whatever the
                    // user had copied. Clipboard.SetImage needs an STA thread, which the WinForms
                    // UI thread running this handler is.
                    System.Windows.Forms.Clipboard.SetImage(cabecera);

                    // Pastes the clipboard image into the sheet at the anchor cell A1, so the
                    // banner sits above the report content.
                    hoja_trabajo.Paste(oRange, false);

                    // xlWorkbookDefault saves in the workbook format that matches the .xlsx name.
                    // The two false arguments turn off read-only recommendation and backup
                    // creation.
                    libro_trabajo.SaveAs(nom_archivo, Excel.XlFileFormat.xlWorkbookDefault, Type.Missing,
                        Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    // The order matters: close the workbook, quit Excel, then release the sheet,
                    // the workbook and the application. Releasing the COM references lets the
                    // Excel process end instead of lingering after Quit.
                    libro_trabajo.Close(true, misValue, misValue);
                    excel.Quit();

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(hoja_trabajo);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(libro_trabajo);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);

                    // Opens the saved file with whatever program the system associates with .xlsx.
                    // This is a separate process from the Excel instance used to build the file.
                    System.Diagnostics.Process.Start(nom_archivo);
                }
                catch (Exception)
                {
                    // Any exception counts as "document open" when the target file already exists,
                    // for example when another program has it locked. Otherwise throw; rethrows
                    // and keeps the original stack trace.
                    if (File.Exists(nom_archivo))
                    {
                        MessageBox.Show("El documento se encuentra abierto.", 
                                        "Información", 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Information);
                    }
                    else { throw; }
                }
            }
            
            // Evento para hacer la Evaluación:
            if (DgSolicitudCUE.Columns[e.ColumnIndex].Name == "ImagAnalisisSolCUE")
            {
                // Header clicks arrive with RowIndex -1, so this guard limits the branch to data
                // rows. Unlike the report branch, this branch reads its values from e.RowIndex.
                if (Convert.ToInt32(DgSolicitudCUE.CurrentCell.ColumnIndex) != -1 && e.RowIndex != -1)
                {
                    // Datos a Pasar Pantalla Principal

                    Int32 SoliCUE_pr = Convert.ToInt32(DgSolicitudCUE.Rows[e.RowIndex].Cells["nIdSolicitudCUEB"].Value.ToString());
                    String NroSoliCUE_ENCONTRADO_pr = DgSolicitudCUE.Rows[e.RowIndex].Cells["sNumSolicitudCUEB"].Value.ToString();
                    String UserAsignVigente = DgSolicitudCUE.Rows[e.RowIndex].Cells["sNombreUsuarioB"].Value.ToString();

                    // nIdOperadorB is the operator the grid shows as assigned, and P_USERMatch is
                    // the signed-in operator. The later branches compare these two.
                    Int32 P_USERCtesCUE = Convert.ToInt32(DgSolicitudCUE.Rows[e.RowIndex].Cells["nIdOperadorB"].Value);
                    Int32 P_USERMatch = Globales.UsuarioActual.IdOperador;

                    String NumeroTram = DgSolicitudCUE.Rows[e.RowIndex].Cells["sNumeroTramiteB"].Value.ToString();
                    String EtapaCUE = DgSolicitudCUE.Rows[e.RowIndex].Cells["sEtapa"].Value.ToString();
                    String EstadoCUE = DgSolicitudCUE.Rows[e.RowIndex].Cells["sEstado"].Value.ToString();
                    String P_Prioridad = DgSolicitudCUE.Rows[e.RowIndex].Cells["sPrioridad"].Value.ToString();

                    // Branches are tried in order. First, ANÁLISIS with state F or state S, for
                    // any operator. Then, only when the assigned operator is the current user,
                    // ANÁLISIS with state O shows a message and any other combination opens the
                    // evaluation without reassigning. Every other case is asked to reassign first.
                    if (EtapaCUE == "ANÁLISIS" && EstadoCUE == "F" )
                    {
                        // Declining returns before any server write. It also skips the count
                        // refresh at the end of the branch.
                        if (MessageBox.Show("¿Está seguro de asignarse la Solicitud CUE: '" + NroSoliCUE_ENCONTRADO_pr + "', para hacer la Evaluación ?",
                                "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }

                        List<SolicitudCUE> oListaSolCUE_Estado = new List<SolicitudCUE>();
                        SolicitudCUE oSolicitudCUE_Estado = new SolicitudCUE();
                        oSolicitudCUE_Estado.sTipo = "25";
                        oSolicitudCUE_Estado.nIdSolicitudCUE = SoliCUE_pr;
                        // Type "25" rereads the request's current stage, state and operator from
                        // the server, because the grid row may be out of date. Index 0 is read
                        // directly, so an empty result throws.
                        oListaSolCUE_Estado = Globales.ServicioRemoto.Obt_SolicitudCUE_Lista_Tramite(oSolicitudCUE_Estado);

                        if (oListaSolCUE_Estado[0].nIdEtapaCUE != 2 && oListaSolCUE_Estado[0].sEstadoActualSoliCUE != "F")
                        {
                            MessageBox.Show("No podrá asignarse la Solicitud CUE: " + NroSoliCUE_ENCONTRADO_pr +
                                ", porque ya ha sido registrado por otro 'Usuario'. Botón 'Buscar'.", "Alerta",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // Consulto que ya cuente con la información al 100% sobre Coincidencias.
                        List<SolicitudCUE> oListaSolCUE = new List<SolicitudCUE>();
                        SolicitudCUE oSolicitudCUE = new SolicitudCUE();
                        oSolicitudCUE.sTipo = "19";
                        oSolicitudCUE.sNumeroTramite = NumeroTram;
                        oSolicitudCUE.nIdSolicitudCUE = SoliCUE_pr;
                        // The type "19" result is used twice. nProcesoHuellas must equal 1 to
                        // continue, and the same row's nIdEtapaCUE and nIdOperadorCUE are recorded
                        // as the previous stage and the previous operator.
                        oListaSolCUE = Globales.ServicioRemoto.Obt_SolicitudCUE_Lista_Tramite(oSolicitudCUE);
                        if (oListaSolCUE[0].nProcesoHuellas != 1 ||
                            oListaSolCUE[0].nProcesoHuellas != 1)
                        {
                            MessageBox.Show("No podrá asignarse la Solicitud CUE: " + NroSoliCUE_ENCONTRADO_pr +
                                ", hasta que el Sistema termine el proceso interno de coincidencias de Huellas con los datos registrados.", "Alerta", 
                                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        SolicitudCUE oSolicitudCUE2 = new SolicitudCUE();
                        SolicitudCUE oSolicitudCUElite = new SolicitudCUE();
                        oSolicitudCUElite.sTipo = "22";
                        oSolicitudCUElite.sNumeroTramite = NumeroTram;
                        oSolicitudCUElite.nIdSolicitudCUE = SoliCUE_pr;
                        oSolicitudCUE2 = Globales.ServicioRemoto.ObtenerSolicitudCUE(oSolicitudCUElite);
                        // Requests with more than 8000 coincidences are refused and stay
                        // unassigned; exactly 8000 passes. The count comes from the type "22"
                        // query.
                        if (oSolicitudCUE2.Coincidencias_Total_Count > 8000)
                        {
                            MessageBox.Show("En la Solicitud CUE: " + NroSoliCUE_ENCONTRADO_pr +
                                ", se ha registrado más de 8000 coincidencias registradas, con un total de: " + oSolicitudCUE2.Coincidencias_Total_Count +
                                ". Consultar con el área de OTIC.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<SolicitudCUE> oListaSoliCUE_Eta = new List<SolicitudCUE>();
                        SolicitudCUE oSoliCUE_Eta = new SolicitudCUE();
                        oSoliCUE_Eta.sTipo = "18";
                        oSoliCUE_Eta.sNumeroTramite = NumeroTram;
                        oSoliCUE_Eta.nIdSolicitudCUE = SoliCUE_pr;
                        // Type "18" stage list read before the new stage is registered.
                        oListaSoliCUE_Eta = Globales.ServicioRemoto.ObtenerEtapaSolicitudCUE_Lista(oSoliCUE_Eta);

                        SolicitudCUE osoliEtapaCUE = new SolicitudCUE();
                        // Describes a new stage row: stage 3 with state I, started now by the
                        // current operator, with no end date and no finishing user. It is linked
                        // to the stage taken from the type "19" result as its previous stage.
                        osoliEtapaCUE.sTipo = "05";
                        osoliEtapaCUE.nIdEtapaCUE = 3; // ETAPA - ANÁLISIS 
                        osoliEtapaCUE.dFechaHoraInicio = Globales.ServicioRemoto.FechaActual();
                        osoliEtapaCUE.dFechaHoraFin = null;
                        osoliEtapaCUE.nIdUsrInicia = P_USERMatch;
                        osoliEtapaCUE.nIdUsrFinaliza = 0;
                        osoliEtapaCUE.nIdEtapaCUEAnterior = oListaSolCUE[0].nIdEtapaCUE;
                        osoliEtapaCUE.nIdSesion = 0;
                        osoliEtapaCUE.dFechaHoraAud = Globales.ServicioRemoto.FechaActual();
                        osoliEtapaCUE.sIdDependencia = nombredepend.IdDependencia;
                        osoliEtapaCUE.bActivo = true;
                        osoliEtapaCUE.sNumeroTramite = NumeroTram;
                        osoliEtapaCUE.sEstado = "I";
                        osoliEtapaCUE.nIdSolObsCUE = 0;
                        osoliEtapaCUE.nIdSolicitudCUE = SoliCUE_pr;
                        // Writes the stage row on the server and returns its id. That id is then
                        // overwritten on objSolicitud further down.
                        Int32 nIdEtapaSoliCUE = Globales.ServicioRemoto.Registrar_Etapa_SolicitudCUE(osoliEtapaCUE);

                        SolicitudCUE objSolicitud = null;
                        objSolicitud = new SolicitudCUE();
                        // Type "04" update: assigns the request to the current operator and moves
                        // it to stage 3 with state I, marked as a new stage in the current
                        // session.
                        objSolicitud.sTipo = "04";
                        objSolicitud.nIdSolicitudCUE = SoliCUE_pr;
                        objSolicitud.nIdOperadorCUE = P_USERMatch;
                        objSolicitud.nIdEtapaCUE = 3;
                        objSolicitud.sEstadoActualSoliCUE = "I";
                        objSolicitud.nNuevaEtapa = 1;
                        objSolicitud.nIdSesion = Globales.ServicioRemoto.ObtenerSesionActual().IdSesion;
                        objSolicitud.nIdEtapaSoliCUE = nIdEtapaSoliCUE;

                        List<SolicitudCUE> oListaSolCUE_Eta2 = new List<SolicitudCUE>();
                        SolicitudCUE oSoliCUE_Eta2 = new SolicitudCUE();
                        oSoliCUE_Eta2.sTipo = "18";
                        oSoliCUE_Eta2.sNumeroTramite = NumeroTram;
                        oSoliCUE_Eta2.nIdSolicitudCUE = SoliCUE_pr;
                        // The stage list is read again after the registration. Its first entry's
                        // nIdEtapaSoliCUE replaces the id returned by Registrar_Etapa_SolicitudCUE
                        // before the update is sent. nIdOperador carries the operator that held
                        // the request before.
                        oListaSolCUE_Eta2 = Globales.ServicioRemoto.ObtenerEtapaSolicitudCUE_Lista(oSoliCUE_Eta2);
                        objSolicitud.nIdOperador = oListaSolCUE[0].nIdOperadorCUE;
                        objSolicitud.nIdEtapaSoliCUE = oListaSolCUE_Eta2[0].nIdEtapaSoliCUE;

                        // The assignment is saved before the dialog opens, so cancelling the
                        // dialog does not undo it.
                        Globales.ServicioRemoto.ActualizaSolicitudCUE(objSolicitud);

                        // Opens the person search in mode "EV" with the row's priority, modal and
                        // owned by this form's parent control.
                        FrmSolicitudCUEBuscarPersonas osolicitudP_INM_SoliCue = new FrmSolicitudCUEBuscarPersonas(SoliCUE_pr, "EV", P_Prioridad);
                        DialogResult result = osolicitudP_INM_SoliCue.ShowDialog(this.Parent);
                        if (result == DialogResult.OK)
                        {
                            // t_Motivos_M is a form field. It is replaced only when the dialog
                            // returns OK and otherwise keeps its earlier content.
                            t_Motivos_M = osolicitudP_INM_SoliCue.lstMotivoImpMovMig;
                        }

                        // Each flag that is set triggers a reload of this request, so with both
                        // set Buscar_IdSolicitudCUE_Indv runs twice. In this branch the reload
                        // does not depend on the dialog result.
                        if (G_TapPage_Ev_DpS == true)
                        {
                            Buscar_IdSolicitudCUE_Indv(SoliCUE_pr);
                        }
                        if (G_TapPage_Ev_DP == true)
                        {
                            Buscar_IdSolicitudCUE_Indv(SoliCUE_pr);
                        }
                    }

                    else if (EtapaCUE == "ANÁLISIS" && EstadoCUE == "S")
                    {
                        if (MessageBox.Show("¿Está seguro de asignarse la Solicitud CUE: '" + NroSoliCUE_ENCONTRADO_pr + "', para hacer la Evaluación ?",
                                "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }

                        List<SolicitudCUE> oListaSolCUE_Estado = new List<SolicitudCUE>();
                        SolicitudCUE oSolicitudCUE_Estado = new SolicitudCUE();
                        oSolicitudCUE_Estado.sTipo = "25";
                        oSolicitudCUE_Estado.nIdSolicitudCUE = SoliCUE_pr;
                        // Same type "25" reread as in the F branch, again reading index 0 without
                        // checking for an empty list.
                        oListaSolCUE_Estado = Globales.ServicioRemoto.Obt_SolicitudCUE_Lista_Tramite(oSolicitudCUE_Estado);

                        if (oListaSolCUE_Estado[0].nIdEtapaCUE != 2 && oListaSolCUE_Estado[0].sEstadoActualSoliCUE != "S")
                        {
                            MessageBox.Show("No podrá asignarse la Solicitud CUE: " + NroSoliCUE_ENCONTRADO_pr +
                                ", porque ya ha sido registrado por otro 'Usuario'. Botón 'Buscar'.", "Alerta",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // Esta Variable es para el caso en que no tengo los dos 100% iguales la parte de analisis
                        Int32 contador_Vble_Def_1;
                        // Set to 1 and not changed before the condition after the dialog. That
                        // condition therefore holds whatever the dialog returned, and the reload
                        // runs just as in the F branch.
                        contador_Vble_Def_1 = 1;

                        List<SolicitudCUE> oListaSolCUE = new List<SolicitudCUE>();
                        SolicitudCUE oSolicitudCUE = new SolicitudCUE();
                        oSolicitudCUE.sTipo = "19";
                        oSolicitudCUE.sNumeroTramite = NumeroTram;
                        oSolicitudCUE.nIdSolicitudCUE = SoliCUE_pr;
                        // Here the type "19" result only supplies the previous stage and the
                        // previous operator. This branch has no nProcesoHuellas check.
                        oListaSolCUE = Globales.ServicioRemoto.Obt_SolicitudCUE_Lista_Tramite(oSolicitudCUE);
                        SolicitudCUE oSolicitudCUE2 = new SolicitudCUE();
                        SolicitudCUE oSolicitudCUElite = new SolicitudCUE();
                        oSolicitudCUElite.sTipo = "22";
                        oSolicitudCUElite.sNumeroTramite = NumeroTram;
                        oSolicitudCUElite.nIdSolicitudCUE = SoliCUE_pr;
                        oSolicitudCUE2 = Globales.ServicioRemoto.ObtenerSolicitudCUE(oSolicitudCUElite);
                        if (oSolicitudCUE2.Coincidencias_Total_Count > 8000)
                        {
                            MessageBox.Show("En la Solicitud CUE: " + NroSoliCUE_ENCONTRADO_pr +
                                ", se ha registrado más de 8000 coincidencias registradas, con un total de: " + oSolicitudCUE2.Coincidencias_Total_Count +
                                ". Consultar con el área de OTIC.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<SolicitudCUE> oListaSoliCUE_Eta = new List<SolicitudCUE>();
                        SolicitudCUE oSoliCUE_Eta = new SolicitudCUE();
                        oSoliCUE_Eta.sTipo = "18";
                        oSoliCUE_Eta.sNumeroTramite = NumeroTram;
                        oSoliCUE_Eta.nIdSolicitudCUE = SoliCUE_pr;
                        oListaSoliCUE_Eta = Globales.ServicioRemoto.ObtenerEtapaSolicitudCUE_Lista(oSoliCUE_Eta);

                        SolicitudCUE osoliEtapaCUE = new SolicitudCUE();
                        osoliEtapaCUE.sTipo = "05";
                        osoliEtapaCUE.nIdEtapaCUE = 3; // ETAPA - ANÁLISIS 
                        osoliEtapaCUE.dFechaHoraInicio = Globales.ServicioRemoto.FechaActual();
                        osoliEtapaCUE.dFechaHoraFin = null;
                        osoliEtapaCUE.nIdUsrInicia = P_USERMatch;
                        osoliEtapaCUE.nIdUsrFinaliza = 0;
                        osoliEtapaCUE.nIdEtapaCUEAnterior = oListaSolCUE[0].nIdEtapaCUE;
                        osoliEtapaCUE.nIdSesion = 0;
                        osoliEtapaCUE.dFechaHoraAud = Globales.ServicioRemoto.FechaActual();
                        osoliEtapaCUE.sIdDependencia = nombredepend.IdDependencia;
                        osoliEtapaCUE.bActivo = true;
                        osoliEtapaCUE.sNumeroTramite = NumeroTram;
                        osoliEtapaCUE.sEstado = "I";
                        osoliEtapaCUE.nIdSolObsCUE = 0;
                        osoliEtapaCUE.nIdSolicitudCUE = SoliCUE_pr;
                        Int32 nIdEtapaSoliCUE = Globales.ServicioRemoto.Registrar_Etapa_SolicitudCUE(osoliEtapaCUE);

                        SolicitudCUE objSolicitud = null;
                        objSolicitud = new SolicitudCUE();
                        objSolicitud.sTipo = "04";
                        objSolicitud.nIdSolicitudCUE = SoliCUE_pr;
                        objSolicitud.nIdOperadorCUE = P_USERMatch;
                        objSolicitud.nIdEtapaCUE = 3;
                        objSolicitud.sEstadoActualSoliCUE = "I";
                        objSolicitud.nNuevaEtapa = 1;
                        objSolicitud.nIdSesion = Globales.ServicioRemoto.ObtenerSesionActual().IdSesion;
                        objSolicitud.nIdEtapaSoliCUE = nIdEtapaSoliCUE;

                        List<SolicitudCUE> oListaSolCUE_Eta2 = new List<SolicitudCUE>();
                        SolicitudCUE oSoliCUE_Eta2 = new SolicitudCUE();
                        oSoliCUE_Eta2.sTipo = "18";
                        oSoliCUE_Eta2.sNumeroTramite = NumeroTram;
                        oSoliCUE_Eta2.nIdSolicitudCUE = SoliCUE_pr;
                        oListaSolCUE_Eta2 = Globales.ServicioRemoto.ObtenerEtapaSolicitudCUE_Lista(oSoliCUE_Eta2);
                        objSolicitud.nIdOperador = oListaSolCUE[0].nIdOperadorCUE;
                        objSolicitud.nIdEtapaSoliCUE = oListaSolCUE_Eta2[0].nIdEtapaSoliCUE;

                        Globales.ServicioRemoto.ActualizaSolicitudCUE(objSolicitud);

                        FrmSolicitudCUEBuscarPersonas osolicitudP_INM_SoliCue = new FrmSolicitudCUEBuscarPersonas(SoliCUE_pr, "EV", P_Prioridad);
                        DialogResult result = osolicitudP_INM_SoliCue.ShowDialog(this.Parent);
                        if (result == DialogResult.OK)
                        {
                            t_Motivos_M = osolicitudP_INM_SoliCue.lstMotivoImpMovMig;
                        }

                        // t_Motivos_M[0] is only read when the dialog returned OK, the only case in
                        // which t_Motivos_M was refreshed.
                        if ((result == DialogResult.OK && t_Motivos_M[0].nIdRegistroEtapaF == 1) || contador_Vble_Def_1 == 1)
                        {
                            if (G_TapPage_Ev_DpS == true)
                            {
                                Buscar_IdSolicitudCUE_Indv(SoliCUE_pr);
                            }
                            if (G_TapPage_Ev_DP == true)
                            {
                                Buscar_IdSolicitudCUE_Indv(SoliCUE_pr);
                            }
                        }
                    }

                    else if (P_USERCtesCUE == P_USERMatch && EtapaCUE == "ANÁLISIS" && EstadoCUE == "O")
                    {
                        MessageBox.Show("La Solicitud CUE: " + NroSoliCUE_ENCONTRADO_pr +
                                        ", está en la Etapa 'ANÁLISIS OBSERVADO', sólo se puede ingresar desde el formulario de Análisis",
                        "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else if (P_USERCtesCUE == P_USERMatch && EtapaCUE == "ANÁLISIS" && EstadoCUE == "S")
                    {
                        MessageBox.Show("La Solicitud CUE: " + NroSoliCUE_ENCONTRADO_pr +
                                        ", está en la Etapa 'ANÁLISIS SUBSANADO', sólo se puede ingresar desde el formulario de Análisis",
                        "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else if (P_USERCtesCUE == P_USERMatch)
                    {
                        List<SolicitudCUE> oListaSolCUE_Estado = new List<SolicitudCUE>();
                        SolicitudCUE oSolicitudCUE_Estado = new SolicitudCUE();
                        oSolicitudCUE_Estado.sTipo = "25";
                        oSolicitudCUE_Estado.nIdSolicitudCUE = SoliCUE_pr;
                        // Rechecks on the server that the request is still assigned to the current
                        // user, because the grid value may be out of date. Index 0 is read without
                        // a count check.
                        oListaSolCUE_Estado = Globales.ServicioRemoto.Obt_SolicitudCUE_Lista_Tramite(oSolicitudCUE_Estado);

                        if (oListaSolCUE_Estado[0].nIdOperadorCUE != P_USERMatch)
                        {
                            MessageBox.Show("La Solicitud CUE: " + NroSoliCUE_ENCONTRADO_pr + 
                                    ", NO podrá analizarla porque ha sido asignado a otro 'Evaluador'. Botón 'Buscar'.",
                            "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        SolicitudCUE oSolicitudCUE2 = new SolicitudCUE();
                        SolicitudCUE oSolicitudCUElite = new SolicitudCUE();
                        oSolicitudCUElite.sTipo = "22";
                        oSolicitudCUElite.sNumeroTramite = NumeroTram;
                        oSolicitudCUElite.nIdSolicitudCUE = SoliCUE_pr;
                        oSolicitudCUE2 = Globales.ServicioRemoto.ObtenerSolicitudCUE(oSolicitudCUElite);
                        if (oSolicitudCUE2.Coincidencias_Total_Count > 8000)
                        {
                            MessageBox.Show("En la Solicitud CUE: " + NroSoliCUE_ENCONTRADO_pr +
                                ", se ha registrado más de 8000 coincidencias registradas, con un total de: " + oSolicitudCUE2.Coincidencias_Total_Count +
                                ". Consultar con el área de OTIC.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // Opens the evaluation directly, without registering a stage or updating
                        // the request, because the request is already assigned to this operator.
                        FrmSolicitudCUEBuscarPersonas osolicitudP_INM_SoliCue = new FrmSolicitudCUEBuscarPersonas(SoliCUE_pr, "EV", P_Prioridad);
                        DialogResult result = osolicitudP_INM_SoliCue.ShowDialog(this.Parent);
                        if (result == DialogResult.OK)
                        {
                            t_Motivos_M = osolicitudP_INM_SoliCue.lstMotivoImpMovMig;
                        }

                        // The list is reloaded only when the search form closed with OK and reports
                        // nIdRegistroEtapaF as 1.
                        if (result == DialogResult.OK && t_Motivos_M[0].nIdRegistroEtapaF == 1)
                        {
                            if (G_TapPage_Ev_DpS == true)
                            {
                                Buscar_IdSolicitudCUE_Indv(SoliCUE_pr);
                            }
                            if (G_TapPage_Ev_DP == true)
                            {
                                Buscar_IdSolicitudCUE_Indv(SoliCUE_pr);
                            }
                        }
                    }
                    else
                    {
                        // Rows assigned to another operator that are not in the F or S analysis
                        // states only get this message.
                        MessageBox.Show("Para ver la Solicitud CUE: " + NroSoliCUE_ENCONTRADO_pr + ", primero debe reasignar al Usuario Evaluador",
                        "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Refreshes the analysis counts after any branch that did not return early.
                    // Declined confirmations and the guard messages that use return skip this
                    // refresh.
                    CargaCantidadesAnalisis_SolicitudCUE();
                }
            }

            // Evento para hacer ver la declaración jurada:
            if (DgSolicitudCUE.Columns[e.ColumnIndex].Name == "ImageDecJurIde")
            {
                // Same header-row guard as the evaluation branch, but this branch reads its values
                // from CurrentRow.
                if (Convert.ToInt32(DgSolicitudCUE.CurrentCell.ColumnIndex) != -1 && e.RowIndex != -1)
                {
                    List<SolicitudCUE> oListaSolCUE = new List<SolicitudCUE>();
                    Int32 Pos_DG;
                    Pos_DG = DgSolicitudCUE.CurrentRow.Index;
                    String p_NumeroTramite = DgSolicitudCUE.Rows[Pos_DG].Cells["sNumeroTramiteB"].Value.ToString();

                    Guid p_uIdPersona;
                    // Parsed but not passed on; the form receives the person Guid from the query
                    // result instead. A cell value that is not a Guid still throws here.
                    p_uIdPersona = new Guid(DgSolicitudCUE.Rows[Pos_DG].Cells["uIdPersona"].Value.ToString());

                    SolicitudCUE oSolicitudCUE = new SolicitudCUE();
                    oSolicitudCUE.sTipo = "17";
                    oSolicitudCUE.sNumeroTramite = p_NumeroTramite;
                    // Type "17" searches by procedure number. An empty list shows a message;
                    // otherwise the first result's person opens modally in FrmDecJurIdenCUE, owned
                    // by this form.
                    oListaSolCUE = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE);
                    if (oListaSolCUE.Count == 0)
                    {
                        MessageBox.Show("La persona No tiene 'Declaración Jurada de Identidades' asociada al Trámite: " + p_NumeroTramite,
                        "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (oListaSolCUE.Count >0)
                    {
                        FrmDecJurIdenCUE frmdecjur = new FrmDecJurIdenCUE(p_NumeroTramite, oListaSolCUE[0].uIdPersona);
                        frmdecjur.WindowState = FormWindowState.Normal;
                        frmdecjur.ShowDialog(this);
                    }
                }
            }

            // Evento para hacer ver a la Persona:
            if (DgSolicitudCUE.Columns[e.ColumnIndex].Name == "DatosPersonaExt")
            {
                if (Convert.ToInt32(DgSolicitudCUE.CurrentCell.ColumnIndex) != -1 && e.RowIndex != -1)
                {
                    Int32 Pos_DG;
                    Pos_DG = DgSolicitudCUE.CurrentRow.Index;

                    Guid p_uIdPersona;
                    p_uIdPersona = new Guid(DgSolicitudCUE.Rows[Pos_DG].Cells["uIdPersona"].Value.ToString());
                    // Same empty-Guid fallback as in the report branch. An empty query result
                    // leaves the Guid empty, and it is passed to PersonaLeer as is.
                    if (p_uIdPersona == System.Guid.Empty)
                    {
                        String p_soliCUE = DgSolicitudCUE.Rows[Pos_DG].Cells["sNumSolicitudCUEB"].Value.ToString();

                        List<SolicitudCUE> oListaSoliCUE = new List<SolicitudCUE>();
                        SolicitudCUE oSolicitudCUE1 = new SolicitudCUE();
                        oSolicitudCUE1.sTipo = "28";
                        oSolicitudCUE1.sNumSolicitudCUE = p_soliCUE;
                        oListaSoliCUE = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE1);

                        if (oListaSoliCUE.Count > 0)
                        {
                            p_uIdPersona = oListaSoliCUE[0].uIdPersona;
                        }
                    }

                    // A null person ends the action without a message. Otherwise FrmExtranjero
                    // opens modally in the Explorar state, with no owner passed to ShowDialog.
                    Persona P = Globales.ServicioRemoto.PersonaLeer(p_uIdPersona);
                    if (P == null) { return; }
                    Torbeto.Sim.Interfaz.Comun.FrmExtranjero formulario = new Torbeto.Sim.Interfaz.Comun.FrmExtranjero(P, EstadosForm.Explorar);
                    formulario.ShowDialog();
                }
            }

        }
    }
}
