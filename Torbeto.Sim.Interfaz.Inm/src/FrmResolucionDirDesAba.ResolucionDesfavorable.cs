/*
 * Builds a resolution document for a trámite with Crystal Reports, then either shows it in a
 * preview window or exports it to PDF bytes kept in m_Resolucion. GeneraResolucionDesfavorable
 * reads the trámite, person, calidad change, report and resolution records from
 * Globales.ServicioRemoto. It takes the signing manager's name from configuration, draws a Code 39
 * barcode of the trámite number, and fills one of three report classes with the same parameter
 * set. funcioFechaReporte formats the dates those reports print. tiptramite maps numeric trámite
 * type codes to short labels, and CreateBitmapAtRuntime paints a red-and-white striped bitmap into
 * pictureBox1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using iTextSharp.text.pdf;

using CrystalDecisions.Shared;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;



namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDirDesAba : Form
    {
        /// <summary>
        /// The flags are checked in the order abandono, improcedente, desistimiento, and only the
        /// first true one is rendered. If all three are false, the records are still read and the
        /// checks still run, but no report is built and m_Resolucion is left unchanged.
        /// MuestraInforme true opens the preview and false exports a PDF. MuestraFirma decides
        /// whether the stored manager signature is embedded.
        /// </summary>
        public void GeneraResolucionDesfavorable(String NumeroTramite, Boolean bRGAbandono, Boolean bRGImprocedente, Boolean bRGDesestimiento, Boolean MuestraInforme, Boolean MuestraFirma)
        {
            // Passed to every report as FirmaValida. It becomes "1" whenever MuestraFirma is true,
            // even if no signature image is stored.
            string swfirma = "0";
            TramiteInm tramiteInm = new TramiteInm();
            tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(NumeroTramite, false); 
            Persona crm = new Persona();
            // The person is read by tramiteInm.IdPersona, so the trámite lookup must come first.
            crm = Globales.ServicioRemoto.PersonaLeer(tramiteInm.IdPersona);

            CambioCalMig ccm = new CambioCalMig();
            // Supplies IdCalAnterior and IdCalSolicitada, which index CalidadMigratoriaMaestro in
            // every report branch.
            ccm = Globales.ServicioRemoto.CambioCalMigLeer(NumeroTramite, false);
            

            // Its author, date and number fill UsuarioOficio, FechaInforme, AnioInforme and
            // NumeroInforme. The document type id comes from the trimmed ID_DOC_INFORME_SM_SGIN
            // master parameter.
            DocumentoOficial informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipoCCM(tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim());

            EncabezadoAno eAno = new EncabezadoAno();
            // The header is looked up by the year of FechaActual from the remote service rather
            // than the local clock.
            eAno = Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());


            // No report can be filled without a header for that year, so the method stops here
            // before any other check.
            if (eAno == null)
            {
                MessageBox.Show("El Encabezado de la Resolución no Esta Definido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Held in the form field m_documento. It supplies NumResGer, FechaResolucion and the
            // justification text, and it is checked further down, after the barcode is built.
            m_documento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"].Trim());
            string sFirmaGerente = "";
            string sGerente = "";
            // Login of the signing manager, taken from configuration. The literal "0" and an empty
            // or blank value both show the same alert and abort, so either one counts as not
            // configured.
            sFirmaGerente = Configuracion.InmJefeGerSMJZ;
            if (sFirmaGerente == "0") { MessageBox.Show("Ingresar en el 'regedit' : 'InmJefeGerSMJZ', comunicarse con TICE ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            if (!string.IsNullOrEmpty(sFirmaGerente) && sFirmaGerente.Trim() != "")
            {
                // The account is found by that login, and its Nombre is split around a comma
                // below.
                Usuario usuario = Globales.ServicioRemoto.SeguridadLeerUsuarioPorLogin(sFirmaGerente);

                string nombre = usuario.Nombre;
                string apellidos = "";
                string nombreUsuario = "";
                // sw turns true at the first comma. Characters before it build apellidos, and
                // every non-comma character after it builds nombreUsuario, so later commas are
                // dropped and any space after the comma is kept. Example: "A B,C" gives apellidos
                // "A B" and nombreUsuario "C", printed as "C A B". A name with no comma leaves
                // nombreUsuario empty, so the result starts with a space.
                bool sw = false;
                for (int i = 0; i < nombre.Length; i++)
                {

                    if (sw == false)
                    {
                        if (Convert.ToString(nombre[i]) == ",")
                        {
                            sw = true;

                        }
                        else
                        { apellidos += Convert.ToString(nombre[i]); }


                    }
                    if (sw == true && Convert.ToString(nombre[i]) != ",")
                    { nombreUsuario += Convert.ToString(nombre[i]); }

                }
                // Given names come first, then surnames, followed by two fixed title lines. The
                // result is passed to each report as E_DirGSMJef.
                sGerente = nombreUsuario + " " + apellidos + "\nGerente de Servicios Migratorios\n MIGRACIONES";

            }
            else { MessageBox.Show("Ingresar en el 'regedit' : 'InmJefeGerSMJZ', comunicarse con TICE ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            // Stays null when MuestraFirma is false or when the signature query returns no
            // X_FirmaGerencia image.
            byte[] firmaGerente = null;
            if (MuestraFirma)
            {
                swfirma = "1";
                // The signature comes from the lookup keyed by the trimmed trámite number.
                DocumentoBandeja ConsFirmas = Globales.ServicioRemoto.ConsultaFirmas(tramiteInm.NumeroTramite.Trim());
                if (ConsFirmas.X_FirmaGerencia != null)
                {
                    firmaGerente = ConsFirmas.X_FirmaGerencia;
                }
            }
            else
                swfirma = "0";
            EntidadesRpt.CodigoBarraRpt entidad = new EntidadesRpt.CodigoBarraRpt();
            // This one-item list is the report data source, so each report gets a single row
            // holding the barcode and signature bytes.
            List<EntidadesRpt.CodigoBarraRpt> entidades = new List<EntidadesRpt.CodigoBarraRpt>();
            EntidadesRpt.CodigoBarraRpt entidadCarnet = new EntidadesRpt.CodigoBarraRpt();

            // The trámite number is rendered as a black-on-white Code 39 barcode. It is turned
            // into a drawing image and then into a byte array with ImageConverter for the
            // CodigoBarra field.
            Barcode39 code39 = new Barcode39();
            code39.Code = tramiteInm.NumeroTramite;
            Image imgCodigoBarra = code39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
            ImageConverter converter = new ImageConverter();
            entidadCarnet.CodigoBarra = (byte[])converter.ConvertTo(imgCodigoBarra, typeof(byte[]));
            entidadCarnet.FirmaGerente = firmaGerente;
            entidades.Add(entidadCarnet);
            // Without a resolution document or its RequisitoAdjunto text, the report would have no
            // number, date or justification, so the method stops with a message.
            if(m_documento==null || m_documento.RequisitoAdjunto==null)
            {

                MessageBox.Show("Debe registrar el sustento de la Resolución.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Abandono branch. All three branches set the same 24 parameters from the same
            // sources; only the report class differs.
            if (bRGAbandono)
            {
                _rptResol_Abandono_Prov = new rptResol_CCM_Abandono_Prov();
                _rptResol_Abandono_Prov.SetDataSource(entidades);


                // AnhoEncabezado is the header name, upper-cased and trimmed, inside literal
                // double quotes. EncabezadoYear quotes the name unchanged.
                _rptResol_Abandono_Prov.SetParameterValue("AnhoEncabezado", "\"" + eAno.Nombre.ToUpper().Trim() + "\"");
                _rptResol_Abandono_Prov.SetParameterValue("EncabezadoYear", "\"" + eAno.Nombre + "\"");
                _rptResol_Abandono_Prov.SetParameterValue("NumResGer", m_documento.NumeroDoc);
                _rptResol_Abandono_Prov.SetParameterValue("NombreCompleto", FirstCharUpper(crm.Nombre) + " " + FirstCharUpper(crm.ApellidoPaterno) + " " + FirstCharUpper(crm.ApellidoMaterno));
                _rptResol_Abandono_Prov.SetParameterValue("Nombre", FirstCharUpper(crm.Nombre));
                _rptResol_Abandono_Prov.SetParameterValue("Apellidos", FirstCharUpper(crm.ApellidoPaterno) + " " + FirstCharUpper(crm.ApellidoMaterno));
                // Previous and requested calidad descriptions and siglas come from the master
                // table in Globales, indexed by the ids in ccm.
                _rptResol_Abandono_Prov.SetParameterValue("CalAnt", Globales.CalidadMigratoriaMaestro[ccm.IdCalAnterior].Descripcion.ToString());
                _rptResol_Abandono_Prov.SetParameterValue("CalNuev", Globales.CalidadMigratoriaMaestro[ccm.IdCalSolicitada].Descripcion.ToString());
                _rptResol_Abandono_Prov.SetParameterValue("SiglaCalAnt", Globales.CalidadMigratoriaMaestro[ccm.IdCalAnterior].Sigla.ToString());
                _rptResol_Abandono_Prov.SetParameterValue("SiglaCalNuev", Globales.CalidadMigratoriaMaestro[ccm.IdCalSolicitada].Sigla.ToString());
                // Nationality is looked up in PaisMaestro by the person's IdPaisNacionalidad.
                _rptResol_Abandono_Prov.SetParameterValue("Nacionalidad", Globales.PaisMaestro[crm.IdPaisNacionalidad].Nacionalidad.Trim());
                _rptResol_Abandono_Prov.SetParameterValue("FechaResolucion", m_documento.FechaEmision);
                _rptResol_Abandono_Prov.SetParameterValue("E_DirGSMJef", sGerente);
                // Both values come from the trámite date. Format "1" gives day, month abbreviation
                // and year; format "2" gives only the year. So AnioResolucion is the trámite's
                // year, not the resolution's.
                _rptResol_Abandono_Prov.SetParameterValue("FechaTramite", funcioFechaReporte(tramiteInm.FechaHora, "1"));
                _rptResol_Abandono_Prov.SetParameterValue("AnioResolucion", funcioFechaReporte(tramiteInm.FechaHora, "2"));
                _rptResol_Abandono_Prov.SetParameterValue("NumeroTramite", tramiteInm.NumeroTramite);
                // Dependency name and sigla come from the entry keyed by
                // Globales.DependenciaConfigurada.
                _rptResol_Abandono_Prov.SetParameterValue("NombDependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                _rptResol_Abandono_Prov.SetParameterValue("SiglasDependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla);
                _rptResol_Abandono_Prov.SetParameterValue("TextoJustificacion", m_documento.RequisitoAdjunto);
                // Author, date, year and number of the report document fetched at the start of the
                // method.
                _rptResol_Abandono_Prov.SetParameterValue("UsuarioOficio", informe.SUsuarioOficio);
                _rptResol_Abandono_Prov.SetParameterValue("FechaInforme", funcioFechaReporte(informe.FechaEmision, "1"));
                _rptResol_Abandono_Prov.SetParameterValue("AnioInforme", funcioFechaReporte(informe.FechaEmision, "2"));
                _rptResol_Abandono_Prov.SetParameterValue("NumeroInforme", informe.NumeroDoc);
                _rptResol_Abandono_Prov.SetParameterValue("FirmaValida", swfirma);
                // Without preview, the report is exported to PDF and the stream is read into a
                // byte array kept in m_Resolucion for the caller.
                if (!MuestraInforme)
                {
                    byte[] documento = null;
                    Stream oStream = _rptResol_Abandono_Prov.ExportToStream(ExportFormatType.PortableDocFormat);
                    documento = new byte[oStream.Length];
                    // The stream length is converted to int for Read, so the whole PDF is
                    // requested in one call.
                    oStream.Read(documento, 0, Convert.ToInt32(oStream.Length));
                    m_Resolucion = documento;
                }
                else
                {
                    // The preview opens with print and export buttons, MostrarDevice off, and this
                    // form as owner.
                    ParametrosDevice parametros = new ParametrosDevice();
                    parametros.MostrarDevice = false;
                    parametros.BotonImprimir = true;
                    parametros.BotonExportar = true;
                    Impresion.Preliminar(parametros, _rptResol_Abandono_Prov, this);
                }
                // Returning here stops a later true flag from producing a second report.
                return;
            }

            // Improcedente branch, reached only when bRGAbandono is false. It uses the same
            // parameters and output paths as above, with rptResol_CCM_Improcedente_Prov.
            if (bRGImprocedente)
            {
                _rptResol_Improcedente_Prov = new rptResol_CCM_Improcedente_Prov();
                _rptResol_Improcedente_Prov.SetDataSource(entidades);


                _rptResol_Improcedente_Prov.SetParameterValue("AnhoEncabezado", "\"" + eAno.Nombre.ToUpper().Trim() + "\"");
                _rptResol_Improcedente_Prov.SetParameterValue("EncabezadoYear", "\"" + eAno.Nombre + "\"");
                _rptResol_Improcedente_Prov.SetParameterValue("NumResGer", m_documento.NumeroDoc);
                _rptResol_Improcedente_Prov.SetParameterValue("NombreCompleto", FirstCharUpper(crm.Nombre) + " " + FirstCharUpper(crm.ApellidoPaterno) + " " + FirstCharUpper(crm.ApellidoMaterno));
                _rptResol_Improcedente_Prov.SetParameterValue("Nombre", FirstCharUpper(crm.Nombre));
                _rptResol_Improcedente_Prov.SetParameterValue("Apellidos", FirstCharUpper(crm.ApellidoPaterno) + " " + FirstCharUpper(crm.ApellidoMaterno));
                _rptResol_Improcedente_Prov.SetParameterValue("CalAnt", Globales.CalidadMigratoriaMaestro[ccm.IdCalAnterior].Descripcion.ToString());
                _rptResol_Improcedente_Prov.SetParameterValue("CalNuev", Globales.CalidadMigratoriaMaestro[ccm.IdCalSolicitada].Descripcion.ToString());
                _rptResol_Improcedente_Prov.SetParameterValue("SiglaCalAnt", Globales.CalidadMigratoriaMaestro[ccm.IdCalAnterior].Sigla.ToString());
                _rptResol_Improcedente_Prov.SetParameterValue("SiglaCalNuev", Globales.CalidadMigratoriaMaestro[ccm.IdCalSolicitada].Sigla.ToString());
                _rptResol_Improcedente_Prov.SetParameterValue("Nacionalidad", Globales.PaisMaestro[crm.IdPaisNacionalidad].Nacionalidad.Trim());
                _rptResol_Improcedente_Prov.SetParameterValue("FechaResolucion", m_documento.FechaEmision);
                _rptResol_Improcedente_Prov.SetParameterValue("E_DirGSMJef", sGerente);
                _rptResol_Improcedente_Prov.SetParameterValue("FechaTramite", funcioFechaReporte(tramiteInm.FechaHora, "1"));
                _rptResol_Improcedente_Prov.SetParameterValue("AnioResolucion", funcioFechaReporte(tramiteInm.FechaHora, "2"));
                _rptResol_Improcedente_Prov.SetParameterValue("NumeroTramite", tramiteInm.NumeroTramite);
                _rptResol_Improcedente_Prov.SetParameterValue("NombDependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                _rptResol_Improcedente_Prov.SetParameterValue("SiglasDependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla);
                _rptResol_Improcedente_Prov.SetParameterValue("TextoJustificacion", m_documento.RequisitoAdjunto);
                _rptResol_Improcedente_Prov.SetParameterValue("UsuarioOficio", informe.SUsuarioOficio);
                _rptResol_Improcedente_Prov.SetParameterValue("FechaInforme", funcioFechaReporte(informe.FechaEmision, "1"));
                _rptResol_Improcedente_Prov.SetParameterValue("AnioInforme", funcioFechaReporte(informe.FechaEmision, "2"));
                _rptResol_Improcedente_Prov.SetParameterValue("NumeroInforme", informe.NumeroDoc);
                _rptResol_Improcedente_Prov.SetParameterValue("FirmaValida", swfirma);
                if (!MuestraInforme)
                {
                    byte[] documento = null;
                    Stream oStream = _rptResol_Improcedente_Prov.ExportToStream(ExportFormatType.PortableDocFormat);
                    documento = new byte[oStream.Length];
                    oStream.Read(documento, 0, Convert.ToInt32(oStream.Length));
                    m_Resolucion = documento;
                }
                else
                {
                    ParametrosDevice parametros = new ParametrosDevice();
                    parametros.MostrarDevice = false;
                    parametros.BotonImprimir = true;
                    parametros.BotonExportar = true;
                    Impresion.Preliminar(parametros, _rptResol_Improcedente_Prov, this);
                }
                return;
            }

            // Desistimiento branch, used only when both earlier flags are false. The object
            // initializer below sets the same preview options as the other branches.
            if (bRGDesestimiento)
            {
                _rptResol_Desistimiento_Prov = new rptResol_CCM_Desistimiento_Prov();
                _rptResol_Desistimiento_Prov.SetDataSource(entidades);


                _rptResol_Desistimiento_Prov.SetParameterValue("AnhoEncabezado", "\"" + eAno.Nombre.ToUpper().Trim() + "\"");
                _rptResol_Desistimiento_Prov.SetParameterValue("EncabezadoYear", "\"" + eAno.Nombre + "\"");
                _rptResol_Desistimiento_Prov.SetParameterValue("NumResGer", m_documento.NumeroDoc);
                _rptResol_Desistimiento_Prov.SetParameterValue("NombreCompleto", FirstCharUpper(crm.Nombre) + " " + FirstCharUpper(crm.ApellidoPaterno) + " " + FirstCharUpper(crm.ApellidoMaterno));
                _rptResol_Desistimiento_Prov.SetParameterValue("Nombre", FirstCharUpper(crm.Nombre));
                _rptResol_Desistimiento_Prov.SetParameterValue("Apellidos", FirstCharUpper(crm.ApellidoPaterno) + " " + FirstCharUpper(crm.ApellidoMaterno));
                _rptResol_Desistimiento_Prov.SetParameterValue("CalAnt", Globales.CalidadMigratoriaMaestro[ccm.IdCalAnterior].Descripcion.ToString());
                _rptResol_Desistimiento_Prov.SetParameterValue("CalNuev", Globales.CalidadMigratoriaMaestro[ccm.IdCalSolicitada].Descripcion.ToString());
                _rptResol_Desistimiento_Prov.SetParameterValue("SiglaCalAnt", Globales.CalidadMigratoriaMaestro[ccm.IdCalAnterior].Sigla.ToString());
                _rptResol_Desistimiento_Prov.SetParameterValue("SiglaCalNuev", Globales.CalidadMigratoriaMaestro[ccm.IdCalSolicitada].Sigla.ToString());
                _rptResol_Desistimiento_Prov.SetParameterValue("Nacionalidad", Globales.PaisMaestro[crm.IdPaisNacionalidad].Nacionalidad.Trim());
                _rptResol_Desistimiento_Prov.SetParameterValue("FechaResolucion", m_documento.FechaEmision);
                _rptResol_Desistimiento_Prov.SetParameterValue("E_DirGSMJef", sGerente);
                _rptResol_Desistimiento_Prov.SetParameterValue("FechaTramite", funcioFechaReporte(tramiteInm.FechaHora, "1"));
                _rptResol_Desistimiento_Prov.SetParameterValue("AnioResolucion", funcioFechaReporte(tramiteInm.FechaHora, "2"));
                _rptResol_Desistimiento_Prov.SetParameterValue("NumeroTramite", tramiteInm.NumeroTramite);
                _rptResol_Desistimiento_Prov.SetParameterValue("NombDependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre);
                _rptResol_Desistimiento_Prov.SetParameterValue("SiglasDependencia", Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla);
                _rptResol_Desistimiento_Prov.SetParameterValue("TextoJustificacion", m_documento.RequisitoAdjunto);
                _rptResol_Desistimiento_Prov.SetParameterValue("UsuarioOficio", informe.SUsuarioOficio);
                _rptResol_Desistimiento_Prov.SetParameterValue("FechaInforme", funcioFechaReporte(informe.FechaEmision, "1"));
                _rptResol_Desistimiento_Prov.SetParameterValue("AnioInforme", funcioFechaReporte(informe.FechaEmision, "2"));
                _rptResol_Desistimiento_Prov.SetParameterValue("NumeroInforme", informe.NumeroDoc);
                _rptResol_Desistimiento_Prov.SetParameterValue("FirmaValida", swfirma);
                if (!MuestraInforme)
                {
                    byte[] documento = null;
                    Stream oStream = _rptResol_Desistimiento_Prov.ExportToStream(ExportFormatType.PortableDocFormat);
                    documento = new byte[oStream.Length];
                    oStream.Read(documento, 0, Convert.ToInt32(oStream.Length));
                    m_Resolucion = documento;
                }
                else
                {
                    ParametrosDevice parametros = new ParametrosDevice()
                    {
                        MostrarDevice = false,
                        BotonImprimir = true,
                        BotonExportar = true
                    };
                    Impresion.Preliminar(parametros, _rptResol_Desistimiento_Prov, this);
                }
            }
        }

        /// <summary>
        /// Formats a date for the reports. Tipo "1" gives a two-digit day, a Spanish three-letter
        /// month and the year with no separators; for example, day 5 of month 3 gives "05MAR"
        /// followed by the year. Tipo "2" gives only the year, and any other tipo returns an empty
        /// string.
        /// </summary>
        public string funcioFechaReporte(DateTime fecha, string tipo)
        {
            string funcion = "";
            int nDia = fecha.Day;
            int nMes = fecha.Month;
            string sMes = "";
            string nAnio;
            nAnio = Convert.ToString(fecha.Year);
            if (tipo == "1")
            {
                // DateTime.Month is always 1 to 12, so the default case is never reached.
                switch (nMes)
                {
                    case 1: sMes = "ENE";
                        break;
                    case 2: sMes = "FEB";
                        break;
                    case 3: sMes = "MAR";
                        break;
                    case 4: sMes = "ABR";
                        break;
                    case 5: sMes = "MAY";
                        break;
                    case 6: sMes = "JUN";
                        break;
                    case 7: sMes = "JUL";
                        break;
                    case 8: sMes = "AGO";
                        break;
                    case 9: sMes = "SEP";
                        break;
                    case 10: sMes = "OCT";
                        break;
                    case 11: sMes = "NOV";
                        break;
                    case 12: sMes = "DIC";
                        break;
                    default: sMes = ""; break;
                }
                // ToString("00") pads days below 10 with a leading zero.
                funcion = nDia.ToString("00") + sMes + nAnio;
            }
            if (tipo == "2") { funcion = nAnio.ToString(); }


            return funcion;

        }
        /// <summary>
        /// Resizes pictureBox1 to 210 by 110, adds it to the form's controls, and shows a new 200
        /// by 100 bitmap with horizontal stripes.
        /// </summary>
        public void CreateBitmapAtRuntime()
        {
            
            pictureBox1.Size = new System.Drawing.Size(210, 110);
            Controls.Add(pictureBox1);

            var myBitmap = new Bitmap(200, 100);
            var g = Graphics.FromImage(myBitmap);
            int i = 0;
            // Five passes run, with j at 11, 31, 51, 71, 91 and i at 0, 20, 40, 60, 80. Each pass
            // paints a 10-pixel red band from row i and a white band from row j. Row i+10 is never
            // painted, and the next red band covers the white band's last row. The final white
            // band is clipped at the bitmap's bottom edge.
            for (var j = 11; j <= 100; j += 20)
            {
                g.FillRectangle(Brushes.Red, 0, i, 200, 10);
                g.FillRectangle(Brushes.White, 0, j, 200, 10);
                i += 20;

            }
            pictureBox1.Image = myBitmap;

        }
        /// <summary>
        /// Maps a numeric trámite type code to its short label. The ifs are independent but test
        /// distinct values, so at most one applies, and an unlisted code returns an empty string.
        /// </summary>
        private string tiptramite(int tiptr)
        {
            string tipotramite = "";
            if (tiptr == 55)
            {
                tipotramite = "SOL";
            }
            if (tiptr == 59)
            {
                tipotramite = "CCV";

            }
            if (tiptr == 31)
            {
                tipotramite = "COV";
            }
            if (tiptr == 58)
            {
                tipotramite = "CCM";
            }
            // For code 92, the label depends on which of three date ranges the form field
            // m_tramiteInm's FechaHora falls in, compared by date only. A date after the last
            // range leaves the label empty. Convert.ToDateTime parses the boundary strings with
            // the current culture.
            if (tiptr == 92)
            {
                if (m_tramiteInm.FechaHora.Date <= Convert.ToDateTime("31/07/2017").Date) { tipotramite = "PTPV-002"; }
                else if ((m_tramiteInm.FechaHora.Date >= Convert.ToDateTime("01/08/2017").Date) && (m_tramiteInm.FechaHora.Date <= Convert.ToDateTime("23/01/2018").Date)) { tipotramite = "PTP"; }
                else if (m_tramiteInm.FechaHora.Date >= Convert.ToDateTime("24/01/2018").Date && m_tramiteInm.FechaHora.Date <= Convert.ToDateTime("30/06/2019").Date) { tipotramite = "PTP-3"; }
            }
            if (tiptr == 93)
            {
                tipotramite = "PTP-001";
            }

            return tipotramite;
        }

        private void ctlNroOficio_TextChanged(object sender, EventArgs e)
        {


        }

    }
}
