/*
 * Builds and previews the printable official letter for an immigration procedure when the preview
 * button is clicked. The handler first decides whether the current office may print, using the
 * procedure's office, the configured office, the logged-in user's office and permissions, and the
 * date field FcJZ. It then reads the year heading and fills one of three reports. A
 * single-beneficiary visa letter has a beneficiary subreport, a group visa letter has one row per
 * beneficiary, and a consulate-change letter is used when m_cambioConsulado is set. Each report
 * gets parameters for the office suffix, the city and the header, and is shown through
 * Impresion.Preliminar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmOficio : System.Windows.Forms.Form
	{
        #region Evento Click del Boton

		/// <summary>
		/// Reads form state set elsewhere: m_tramiteInm, m_visa, m_cambioConsulado,
		/// GridBeneficiario and the JZLima flag. CargarInformeRREE is expected to load
		/// m_documentoOld and m_listaBeneficiarios. The method only ever raises JZLima to 1 or 2;
		/// it never sets it back to 0. Any exit before the report is built shows a message box and
		/// returns without printing.
		/// </summary>
		private void cmdVistaPrevia_Click(object sender, System.EventArgs e)
		{
			// Every failure inside the body goes to the single catch at the end. That includes a
			// remote call, a short procedure number in Substring, or an empty beneficiary list
			// indexed at 0.
			try
			{
                // This is the office this workstation is configured for, read from the remote
                // service. It is not the office of the logged-in user, which is checked separately
                // below.
                Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                // Sets JZLima to 1 when three things hold: the procedure belongs to an office
                // other than "25", this station is configured as "25", and the procedure was
                // registered before FcJZ. Older procedures from other offices can then be printed
                // from "25" without the prefix check.
                if (m_tramiteInm.IdDependencia.Trim() != "25" && dependencia.IdDependencia.Trim() == "25" && m_tramiteInm.FechaHora < FcJZ)
                {
                    // A value of 1 skips the whole block guarded by JZLima == 0, including the
                    // prefix and date checks.
                    JZLima = 1;
                }
                // A user whose own office is "25" can also bypass the checks for procedures of
                // offices "90", "101" or "102". This needs the matching per-office permission for
                // their operator id.
                if (Globales.UsuarioActual.IdDependencia.Trim() == "25")
                {
                    // Each of the three checks pairs one office id with one permission code.
                    // Adding another office means adding another pair in the same form.
                    if (m_tramiteInm.IdDependencia.Trim() == "90" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
                    {
                        JZLima = 1;
                    }
                    if (m_tramiteInm.IdDependencia.Trim() == "101" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
                    {
                        JZLima = 1;
                    }
                    if (m_tramiteInm.IdDependencia.Trim() == "102" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
                    {
                        JZLima = 1;
                    }

                }
                // The checks in this block apply only when neither bypass above set JZLima.
                if (JZLima == 0)
                {
                    // The first two characters of the procedure number must equal the trimmed
                    // prefix of the configured office. For example, "AB000123" passes only where
                    // PrefijoTramite is "AB". A number shorter than two characters makes Substring
                    // throw, and the exception goes to the catch.
                    if (m_tramiteInm.NumeroTramite.Substring(0, 2) != dependencia.PrefijoTramite.Trim())
                    {
                        MessageBox.Show("Solamente se puede Imprimir el Oficio en la Dependencia donde se realizó el trámite.",
                            "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    // A procedure from an office other than "25" that was registered before FcJZ
                    // cannot be printed locally. The user is told to view it at the central
                    // office.
                    if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora < FcJZ)
                    {
                        MessageBox.Show("No se puede Imprimir.\nEl trámite fue registrado antes de la fecha de cambio" +
                            "\npara los nuevos trámites en las Jefaturas Zonales." +
                            "\nVer el trámite en la sede Central de Lima.",
                        "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    // Procedures from other offices registered on or after FcJZ mark JZLima as 2.
                    // This method does not read that value again.
                    if (m_tramiteInm.IdDependencia.Trim() != "25" && m_tramiteInm.FechaHora >= FcJZ)
                    {
                        JZLima = 2;
                    }
                }

                // The procedure-type text is computed once here. It is appended to the office
                // suffix only when the saved document has an IdTipoTramite.
                string strTipoTramite = tiptramite(m_tramiteInm.IdTipoTramite);


                // No report is built unless the beneficiary grid has rows and a selected row.
                // Otherwise the click ends silently. The grid row count, not the list size, also
                // picks between the single and group letters below.
                if (GridBeneficiario.Rows.Count > 0 && GridBeneficiario.CurrentRow != null)
                {
                    // Cargar datos Encabezado RREE
                    EncabezadoAno encabezadoAno = new EncabezadoAno();
                    // The header for the current server year supplies the Decenio and Nombre
                    // values that every report variant prints.
                    encabezadoAno = Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());

                    // Evalua Si Documento NO es para Cambio de Consulado
                    if (m_cambioConsulado == null)
                    {
                        // Both the single and group report objects are created for every visa
                        // letter. Only the one matching the grid row count is filled and shown.
                        rptEntidad = new rptOficioVisas();
                        rptOficoGrupal = new OficoVisaGrupal();
                        // The document and beneficiary fields are loaded from the procedure number
                        // first, so the null checks that follow test the state this call leaves.
                        CargarInformeRREE(m_tramiteInm.NumeroTramite);

                        // Without a saved letter there are no number, subject or addressee to
                        // print, so the user must save first.
                        if (m_documentoOld == null)
                        {
                            MessageBox.Show("Debe Grabar primero datos de Oficio para poder realizar Impresión.",
                                "Error:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // Only a null list is rejected here. An empty list passes this check.
                        if (m_listaBeneficiarios == null)
                        {
                            MessageBox.Show("El Informe No presenta Ningun Beneficiario.\r\n No se puede Imprimir Oficio. ",
                                "Error:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // These rows feed the beneficiary subreport of the single letter. The
                        // group letter does not use them.
                        List<FichaExtranjeroRpt> lasListas = new List<FichaExtranjeroRpt>();
                        FichaExtranjeroRpt listas;

                        // The letter header goes in this list. The single letter adds one row and
                        // the group letter adds one row per person.
                        List<Rpt_Oficio_RREE> lisDocumentoRREE = new List<Rpt_Oficio_RREE>();
                        Rpt_Oficio_RREE documentoRREE = new Rpt_Oficio_RREE();

                       
                        // Si el Informe presenta un Beneficiario.
                        if (GridBeneficiario.Rows.Count == 1)
                        {
                            // The single letter copies the saved document's year, number, subject,
                            // addressee, procedure number and issue date into its one header row.
                            documentoRREE.Ano = m_documentoOld.Ano;
                            documentoRREE.NumDoc = m_documentoOld.NumeroDoc;

                            documentoRREE.Sumilla = m_documentoOld.Sumilla;
                            documentoRREE.Destinatario = m_documentoOld.Destinatario;
                            documentoRREE.NumTramite = m_documentoOld.NumeroTramite;
                            documentoRREE.FechaEmision = m_documentoOld.FechaEmision.ToString();
                            
                            // Cargar datos Barras
                            Barcode39 code39 = new Barcode39();

                            // The Code 39 barcode encodes the procedure number. It is drawn black
                            // on white and converted to a byte array so the report can show it as
                            // an image field.
                            code39.Code = m_tramiteInm.NumeroTramite;
                            System.Drawing.Image code39Image = code39.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White).ImagenDrawing();
                            ImageConverter imgconvert_code39 = new ImageConverter();

                            // ImageConverter serialises the drawing image to bytes. The report
                            // receives that encoded image, not raw pixels.
                            documentoRREE.CodigoBarra = (byte[])imgconvert_code39.ConvertTo(code39Image, typeof(byte[]));

                            lisDocumentoRREE.Add(documentoRREE);

                            // Each beneficiary produces one subreport row, even though the grid
                            // showed a single row.
                            foreach (Persona persona in m_listaBeneficiarios)
                            {
                                listas = new FichaExtranjeroRpt();
                                listas.Paterno = persona.ApellidoPaterno;
                                listas.Materno = persona.ApellidoMaterno;
                                listas.Nombres = persona.Nombre;
                                // The migratory status comes from the requested visa status, so
                                // all beneficiaries show the same value. It reads as the code,
                                // then " - ", then the upper-cased description.
                                listas.CalidadMig = Globales.CalidadMigratoriaMaestro[m_visa.IdCalSolicitada].Sigla + " - " +
                                    Globales.CalidadMigratoriaMaestro[m_visa.IdCalSolicitada].Descripcion.ToUpper();

                                // Class "T" prints the visa length with its unit. For example,
                                // Tiempo 90 with TipoTiempo "D" gives "TEMPORAL - 90 Días". Any
                                // other TipoTiempo leaves Permanencia unset.
                                if (m_visa.Clase == "T")
                                {
                                    switch (m_visa.TipoTiempo)
                                    {
                                        case "D":
                                            listas.Permanencia = "TEMPORAL - " + m_visa.Tiempo.ToString() + " Días";
                                            break;
                                        case "M":
                                            listas.Permanencia = "TEMPORAL - " + m_visa.Tiempo.ToString() + " Meses";
                                            break;
                                        case "A":
                                            listas.Permanencia = "TEMPORAL - " + m_visa.Tiempo.ToString() + " Años";
                                            break;
                                    }
                                }
                                else
                                {
                                    // Visas of any class other than "T" print the upper-cased type
                                    // description of the requested status instead of a duration.
                                    listas.Permanencia = Globales.CalidadMigratoriaMaestro[m_visa.IdCalSolicitada].DescripcionTipo.ToUpper();
                                }


                                // Nationality is taken from the country table by the person's
                                // nationality id. The birth date uses the short date format of the
                                // current culture.
                                listas.Nacionalidad = Globales.PaisMaestro[persona.IdPaisNacionalidad].Nacionalidad;
                                listas.FNacimiento = persona.FechaNacimiento.ToShortDateString();

                                // Profesion
                                if (persona.IdProfesion == "045")
                                    listas.Profesion = "OTROS";
                                else
                                    listas.Profesion = Globales.ProfesionMaestro[persona.IdProfesion].Descripcion;

                                // Profession code "045" prints the fixed text "OTROS" instead of a
                                // table description. The passport number is fetched per person
                                // through NumeroPasaporte.
                                listas.NroPasaporte = NumeroPasaporte(persona.IdPersona); 
                                // A residence country id of "NNN" falls back to the nationality
                                // text of the person's nationality country. Otherwise the
                                // residence country's name is printed.
                                listas.Residencia = persona.IdPaisResidencia == "NNN" ? Globales.PaisMaestro[persona.IdPaisNacionalidad].Nacionalidad : Globales.PaisMaestro[persona.IdPaisResidencia].Nombre;

                                lasListas.Add(listas);
                            }

                            // The main report gets the header rows and the subreport gets the
                            // beneficiary rows. The subreport is found by its file name, so
                            // renaming it in the report breaks this call.
                            rptEntidad.SetDataSource(lisDocumentoRREE);

                            rptEntidad.OpenSubreport("rptOficioBeneficiario.rpt").SetDataSource(lasListas);

                            // The consulado parameter is a blank when there is no visa. Otherwise
                            // it is the consulate name with a trailing space.
                            rptEntidad.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
                            rptEntidad.SetParameterValue("usuario", Globales.UsuarioActual.Nombre);
                            rptEntidad.SetParameterValue("consulado", m_visa == null ? " " : Globales.DependenciaMaestro[m_visa.IdConsulado].Nombre + " ");
                            // The decade and year texts are wrapped in two single quotes on each
                            // side, giving ''text''. The report prints that wrapping verbatim.
                            rptEntidad.SetParameterValue("DecenioEncabezado", "''" + encabezadoAno.Decenio.ToString() + "''");
                            rptEntidad.SetParameterValue("AnhoEncabezado", "''" + encabezadoAno.Nombre.ToString() + "''");

                            // The office suffix is the server year, a dash, then
                            // "MIGRACIONES-DIROP" for configured office "25" or DependenciaSufijo
                            // of the office id. For example: "<year>-MIGRACIONES-DIROP".
                            string suffijo2 = "";

                            if (m_documentoOld.IdTipoTramite == null)
                            {
                                suffijo2 = 
                                    Globales.ServicioRemoto.FechaActual().Year.ToString() + "-" +
                                    (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" ? "MIGRACIONES-DIROP" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim()));
                            }

                            // When the saved document has a procedure type, "-" plus
                            // strTipoTramite is appended, as in "<year>-MIGRACIONES-DIROP-<type>".
                            // The two ifs cover null and non-null, so exactly one assignment runs.
                            if (m_documentoOld.IdTipoTramite != null)
                            {

                                suffijo2 = 
                                    Globales.ServicioRemoto.FechaActual().Year.ToString() + "-" +
                                    (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" ? "MIGRACIONES-DIROP" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim())) +
                                    "-" + strTipoTramite;
                            }

                            // The city and the wording of the issuing body depend on the
                            // configured office. Office "25" prints "LIMA", "43" prints "PUERTO
                            // MALDONADO", and any other office prints its own name.
                            if (dependencia.IdDependencia.Trim() == "25")
                            {
                                // The run of spaces after "OFICIO N°" is kept as it is in the
                                // printed number line, followed by "-" and the suffix.
                                rptEntidad.SetParameterValue("SufijoDep", "OFICIO N°                                -" + suffijo2);
                                rptEntidad.SetParameterValue("DependenciaProv", "esta Superintendencia Nacional");
                                rptEntidad.SetParameterValue("JefZon", "LIMA");
                            }
                            else
                            {
                                rptEntidad.SetParameterValue("SufijoDep", "OFICIO N°                                -" + suffijo2);
                                if (dependencia.IdDependencia.Trim() == "43")
                                {
                                    rptEntidad.SetParameterValue("DependenciaProv", "esta Superintendencia Nacional de Migraciones");
                                    rptEntidad.SetParameterValue("JefZon", "PUERTO MALDONADO");
                                }
                                else
                                {
                                    rptEntidad.SetParameterValue("DependenciaProv", "esta Superintendencia Nacional de Migraciones");
                                    rptEntidad.SetParameterValue("JefZon", dependencia.Nombre);
                                }
                            }
                            // The preview opens with MostrarDevice set, owned by this form.
                            Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, rptEntidad, this);
                        }


                        // Si el Informe presenta mas de un Beneficiario.
                        if (GridBeneficiario.Rows.Count > 1)
                        {
                            /* Tipo Grupal */
                            int grupal = 1;
                            // The group letter emits one full header row per beneficiary. Document
                            // fields, name, nationality, barcode and passport are repeated in each
                            // row.
                            foreach (Persona persona in m_listaBeneficiarios)
                            {
                                Rpt_Oficio_RREE rptOficio_RREE = new Rpt_Oficio_RREE();                            
                                                                                
                                // TipoTram holds a running sequence starting at "1", so the rows
                                // are numbered "1", "2", "3" in list order.
                                rptOficio_RREE.TipoTram = Convert.ToString(grupal++);

                                rptOficio_RREE.Ano = m_documentoOld.Ano;
                                rptOficio_RREE.NumDoc = m_documentoOld.NumeroDoc;

                                rptOficio_RREE.Sumilla = m_documentoOld.Sumilla;
                                rptOficio_RREE.Destinatario = m_documentoOld.Destinatario;
                                rptOficio_RREE.NumTramite = m_documentoOld.NumeroTramite;
                                rptOficio_RREE.FechaEmision = m_documentoOld.FechaEmision.ToString();
                                rptOficio_RREE.Nombre = persona.Nombre ;
                                rptOficio_RREE.Paterno = persona.ApellidoPaterno;
                                rptOficio_RREE.Materno = persona.ApellidoMaterno;
                                // Unlike the single letter, this path carries no migratory status,
                                // permanence or birth date per person. Only names, nationality and
                                // passport vary.
                                rptOficio_RREE.Nacionalidad = Globales.PaisMaestro[persona.IdPaisNacionalidad].Nacionalidad;

                                // Cargar datos Barras
                                Barcode39 code395 = new Barcode39();

                                // The barcode is regenerated for every row, but it always encodes
                                // the same procedure number.
                                code395.Code = m_tramiteInm.NumeroTramite;
                                System.Drawing.Image code39Image5 = code395.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White).ImagenDrawing();
                                ImageConverter imgconvert_code395 = new ImageConverter();
                                rptOficio_RREE.CodigoBarra = (byte[])imgconvert_code395.ConvertTo(code39Image5, typeof(byte[]));
                                rptOficio_RREE.Pasaporte = NumeroPasaporte(persona.IdPersona);
                                lisDocumentoRREE.Add(rptOficio_RREE);
                            }

                            // The group report takes the per-person rows directly, with no
                            // subreport.
                            rptOficoGrupal.SetDataSource(lisDocumentoRREE);

                            // Most parameters mirror the single letter. Here the consulate goes
                            // into "consulado2" and no "usuario" parameter is set.
                            rptOficoGrupal.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
                            rptOficoGrupal.SetParameterValue("consulado2", m_visa == null ? " " : Globales.DependenciaMaestro[m_visa.IdConsulado].Nombre + " ");
                            rptOficoGrupal.SetParameterValue("DecenioEncabezado", "''" + encabezadoAno.Decenio.ToString() + "''");
                            rptOficoGrupal.SetParameterValue("AnhoEncabezado", "''" + encabezadoAno.Nombre.ToString() + "''");
                            // Requested status id 297 prints "ARTISTICA"; every other id prints
                            // "ARTISTA". This line reads m_visa without the null test used on the
                            // line above.
                            rptOficoGrupal.SetParameterValue("CalidadArtist", m_visa.IdCalSolicitada == 297? "ARTISTICA": "ARTISTA");

                            // The suffix follows the same rules as the single letter.
                            string suffijo3 = "";
                            if (m_documentoOld.IdTipoTramite == null)
                            {
                                suffijo3 =
                                    Globales.ServicioRemoto.FechaActual().Year.ToString() + "-" +
                                    (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" ? "MIGRACIONES-DIROP" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim()));
                            }

                            if (m_documentoOld.IdTipoTramite != null)
                            {
                                suffijo3 =
                                    Globales.ServicioRemoto.FechaActual().Year.ToString() + "-" +
                                    (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" ? "MIGRACIONES-DIROP" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim()))
                                    + "-" + strTipoTramite;
                            }

                            if (dependencia.IdDependencia.Trim() == "25")
                            {
                                // The space run after "OFICIO N°" is shorter than in the single
                                // letter. The issuing-body text is "esta Superintendencia
                                // Nacional" for every office on this path.
                                rptOficoGrupal.SetParameterValue("SufijoDep", "OFICIO N°                           -" + suffijo3);
                                rptOficoGrupal.SetParameterValue("DependenciaProv", "esta Superintendencia Nacional");
                                rptOficoGrupal.SetParameterValue("JefZon", "LIMA");
                            }
                            else
                            {
                                rptOficoGrupal.SetParameterValue("SufijoDep", "OFICIO N°                           -" + suffijo3 );
                                if (dependencia.IdDependencia.Trim() == "43")
                                {
                                    rptOficoGrupal.SetParameterValue("DependenciaProv", "esta Superintendencia Nacional");
                                    rptOficoGrupal.SetParameterValue("JefZon", "PUERTO MALDONADO");
                                }
                                else
                                {
                                    rptOficoGrupal.SetParameterValue("DependenciaProv", "esta Superintendencia Nacional");
                                    rptOficoGrupal.SetParameterValue("JefZon", dependencia.Nombre);
                                }
                            }

                            // The duration defaults to 0 with no unit when there is no visa, which
                            // prints "0 ". For example, Tiempo 6 with TipoTiempo "M" prints "6
                            // MESES". An unknown unit prints just the number and a space.
                            int auxiTiempo = 0;
                            string auxiUnidad = "";
                            if (m_visa != null)
                            {
                                auxiTiempo = m_visa.Tiempo;
                                switch (m_visa.TipoTiempo)
                                {
                                    case "D":
                                        auxiUnidad = "DÍAS";
                                        break;
                                    case "M":
                                        auxiUnidad = "MESES";
                                        break;
                                    case "A":
                                        auxiUnidad = "AÑOS";
                                        break;
                                }
                            }
                            rptOficoGrupal.SetParameterValue("Tiempo", Convert.ToString(auxiTiempo).ToString() + " "  + auxiUnidad);
                           
                            // Only the group report is previewed here. The single-beneficiary
                            // block above does not run when the grid has more than one row.
                            Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, rptOficoGrupal, this);
                        }

                    }
                    else
                    {
                        // Consulate-change letters use their own report and always have a single
                        // header row, whatever the grid count.
                        rptEntidad2 = new rptOficioCambioConsulado();
                        // This call loads the same document and beneficiary fields as the visa
                        // path, so the same two checks follow.
                        CargarInformeRREE(m_tramiteInm.NumeroTramite);

                        if (m_documentoOld == null)
                        {
                            MessageBox.Show("Debe Grabar primero datos de Oficio para poder realizar Impresión.",
                                "Error:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        if (m_listaBeneficiarios == null)
                        {
                            MessageBox.Show("El Informe no presenta ningun Beneficiario.\r\n No se puede Imprimir Oficio. ",
                                "Error:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        List<Rpt_Oficio_RREE> lisDocumentoRREE = new List<Rpt_Oficio_RREE>();
                        Rpt_Oficio_RREE rptOficio_RREE = new Rpt_Oficio_RREE();

                        // Only the first beneficiary is printed. An empty list passes the null
                        // check above but throws here and goes to the catch.
                        rptOficio_RREE.Nombres = m_listaBeneficiarios[0].Nombre + " " + m_listaBeneficiarios[0].ApellidoPaterno + " " + m_listaBeneficiarios[0].ApellidoMaterno;
                        // The status comes from the beneficiary's own IdCalidad, not from the
                        // visa. It is printed as the code, " - ", then the upper-cased
                        // description.
                        rptOficio_RREE.CalMigDes = Globales.CalidadMigratoriaMaestro[m_listaBeneficiarios[0].IdCalidad].Sigla + " - " + Globales.CalidadMigratoriaMaestro[m_listaBeneficiarios[0].IdCalidad].Descripcion.ToUpper();
                        // Nationality here prints the country name, where the visa letters use the
                        // nationality text.
                        rptOficio_RREE.Nacionalidad = Globales.PaisMaestro[m_listaBeneficiarios[0].IdPaisNacionalidad].Nombre;
                        // The previous and requested consulates are looked up by id in the office
                        // table and printed by name.
                        rptOficio_RREE.ConsuladoAnterior = Globales.DependenciaMaestro[m_cambioConsulado.IdConsAnterior].Nombre;
                        rptOficio_RREE.ConsuladoActual = Globales.DependenciaMaestro[m_cambioConsulado.IdConsSolicitado].Nombre;

                        rptOficio_RREE.Ano = m_documentoOld.Ano;
                        rptOficio_RREE.NumDoc = m_documentoOld.NumeroDoc;

                        rptOficio_RREE.Sumilla = m_documentoOld.Sumilla;
                        rptOficio_RREE.Destinatario = m_documentoOld.Destinatario;
                        rptOficio_RREE.NumTramite = m_documentoOld.NumeroTramite;
                        rptOficio_RREE.FechaEmision = m_documentoOld.FechaEmision.ToString();

                        lisDocumentoRREE.Add(rptOficio_RREE);

                        rptEntidad2.SetDataSource(lisDocumentoRREE);


                        rptEntidad2.SetParameterValue("usuario", Globales.UsuarioActual.Nombre);
                        rptEntidad2.SetParameterValue("DecenioEncabezado", "''" + encabezadoAno.Decenio.ToString() + "''");
                        rptEntidad2.SetParameterValue("AnhoEncabezado", "''" + encabezadoAno.Nombre.ToString() + "''");

                        // The suffix is built like the visa letters. It is passed without the
                        // "OFICIO N°" prefix, which this report does not receive.
                        string suffijo2 = "";
                        if (m_documentoOld.IdTipoTramite == null)
                        {
                            suffijo2 = 
                                Globales.ServicioRemoto.FechaActual().Year.ToString() + "-" + 
                                (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" ? "MIGRACIONES-DIROP" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim()));
                        }
                        else
                        {
                            suffijo2 = 
                                Globales.ServicioRemoto.FechaActual().Year.ToString() + "-" +
                                (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" ? "MIGRACIONES-DIROP-" : DependenciaSufijo(Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim()))
                                    + "-" + strTipoTramite;
                        }

                        // The report receives only the computed suffix text as SufijoDep.
                        rptEntidad2.SetParameterValue("SufijoDep", suffijo2);

                        // This report takes a whole opening sentence as DependenciaProv. For
                        // offices other than "25" the sentence names the zonal office, with
                        // "PUERTO MALDONADO" fixed for "43".
                        if (dependencia.IdDependencia.Trim() == "25")
	                    {
                            rptEntidad2.SetParameterValue("DependenciaProv", "Es grato dirigirme a Ud. para hacer de su conocimiento que la Superintendencia Nacional de Migraciones ha aprobado la Visa a favor de :");
                            rptEntidad2.SetParameterValue("JefZon", "LIMA");
                        }
                        else if (dependencia.IdDependencia.Trim() == "43")
                        {
                            rptEntidad2.SetParameterValue("DependenciaProv", "Es grato dirigirme a Ud. para hacer de su conocimiento que el Jefe de la Jefatura Zonal de PUERTO MALDONADO de la Superintendencia Nacional de Migraciones del Ministerio del Interior ha aprobado la Visa a favor de :");
                            rptEntidad2.SetParameterValue("JefZon", "PUERTO MALDONADO");
                        }
                        else
                        {
                            // Any office other than "25" or "43" has its name inserted into the
                            // sentence and printed as the city.
                            rptEntidad2.SetParameterValue("DependenciaProv", "Es grato dirigirme a Ud. para hacer de su conocimiento que el Jefe de la Jefatura Zonal de " + dependencia.Nombre + " de la Superintendencia Nacional de Migraciones del Ministerio del Interior ha aprobado la Visa a favor de :");
                            rptEntidad2.SetParameterValue("JefZon", dependencia.Nombre);
                        }
                        Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, rptEntidad2, this);
                    }

				}
                
			}
			catch(Exception ex)
			{
                // Every exception from the checks, remote calls, lookups and report calls is
                // handed to SimException.LanzarError, so the handler itself never rethrows.
                SimException.LanzarError(ex);
			}

		}

		#endregion

	}
    
}
