/*
 * Builds a PDF resolution for one immigration tramite from its number. It reads the tramite, its
 * resolution and report documents, the person, the migratory quality change, the stages and the
 * signers from Globales.ServicioRemoto. Several document lookups try a list of document types and
 * keep the first one found. These values fill a Crystal Reports document (rptEntidadCCMprov) with
 * a single data row and many named text parameters, and the document is then exported to PDF
 * bytes. The fill and export happen only when m_cambioCalidad is set, m_TipoRes is "N" and
 * RegularResidencia is false. Every other path, a missing year header or a caught exception
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Comun.Reportes;
using Torbeto.Sim.Comun;
using iTextSharp.text.pdf;
using System.Web.Services;
using System.Web;
using System.Xml.Serialization;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : UserControl
    {
        /// <summary>
        /// Returns the exported PDF as a byte array, or null in the cases described above. It also
        /// writes fields of UserTramite: g_DocumentoResolucion, m_DocumentoResolucion, datosEdad,
        /// m_listaEtapaTramite, rptEntidad and rptEntidadCCMprov, and in one branch it reloads
        /// m_tramiteInm. A call therefore changes the control's state as well as producing the PDF.
        /// </summary>
        public Byte[] ImprimirResolucion(string p_numeroTramite)
        {
            // Both calls run first. Everything from here on reads m_tramiteInm, m_cambioCalidad,
            // m_TipoRes and m_extranjero, which this method does not assign except for one reload
            // of m_tramiteInm below.
            CargarTramitePrevio(p_numeroTramite);
            VerResolucion();
            Byte[] bytes = null;
            // Dependencia (capital D) is the dependency named by Globales.DependenciaConfigurada.
            // Later the CiudadDep check compares its IdDependencia, while the other dependency
            // checks use the tramite's own dependency.
            Dependencia Dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
            TramiteInm o_tramite = new TramiteInm();
            // The new TramiteInm is replaced right away by the service result. This read and the
            // condition below run before the try block, so any exception raised here is not
            // handled by this method's catch.
            o_tramite = Globales.ServicioRemoto.TramiteInmLeer(p_numeroTramite, false);
            // Convert.ToDateTime follows the current culture, so whether the first or the second
            // number is read as the day depends on the machine's regional settings.
            DateTime FechaVigenResol = Convert.ToDateTime("09/07/2021");
            // The special path needs all four conditions: tramite type 58, a FechaHora date on or
            // after the cutoff, EstadoActual "A", and a trimmed dependency other than "25". Every
            // branch below reads the same document type, ID_DOC_RESOLTEMPO_PTP. They differ only
            // in which tramite number is used and in whether m_tramiteInm is reloaded.
            if (o_tramite.IdTipoTramite == 58 && o_tramite.FechaHora.Date >= FechaVigenResol && o_tramite.EstadoActual == "A" && o_tramite.IdDependencia.Trim() != "25")
            {
                List<DocumentoRecurso> Lista3 = new List<DocumentoRecurso>();
                // Both ids come from Globales.ParametroMaestro text and are parsed outside the try
                // block. Text that is not a number throws from here, not into the catch.
                int Tiporecurso = Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_RECONS"]);
                int IdActoAdmin = int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]);
                int IdCategoriaRecurso = 2;

                Lista3 = Globales.ServicioRemoto.DocumentoRecursoListarPorRecurso_H_R(o_tramite.NumeroTramite, Tiporecurso, IdActoAdmin, IdCategoriaRecurso);
                // The flag below decides the path only when exactly one DocumentoRecurso matches.
                // Zero or several matches fall to the else branch, keyed on m_tramiteInm's number.
                if (Lista3.Count == 1)
                {
                    // An IdDocumentoRecurso_H_R of 1 is the only value that looks up by
                    // p_numeroTramite and reloads m_tramiteInm. Any other value uses the number
                    // already held in m_tramiteInm.
                    if (Lista3[0].IdDocumentoRecurso_H_R == 1)
                    {
                        g_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(p_numeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                        // After this reload, the rest of the method works on the tramite just read
                        // from the service for p_numeroTramite.
                        m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(p_numeroTramite, false);
                    }
                    else
                    {
                        g_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                    }
                }
                else
                {
                    g_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                }
            }

            else
            {
                // Same lookup as the nested else branches, keyed on m_tramiteInm.NumeroTramite.
                g_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            }


            // The text returned by tiptramite becomes the last segment of NumDocRef and Sumilla
            // below.
            String Tiptramite = tiptramite(m_tramiteInm.IdTipoTramite);
            DocOficialRGImprAban SumillaRgimprobar = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_tramiteInm.NumeroTramite, 2);
            String calAnt = "";
            String calNueva = "";

            // Both report objects are replaced on every call, so parameters from a previous call
            // do not carry over. Only rptEntidadCCMprov is exported.
            rptEntidadCCMprov = new rtpRDCCMprov();
            rptEntidad = new rtpRD();

            try
            {
                // Lista is the report's data source and receives exactly one row, o_oficioRree.
                // lista5 gets one FichaPersonaRpt per person of the tramite.
                List<Rpt_Oficio_RREE> Lista = new List<Rpt_Oficio_RREE>();
                Rpt_Oficio_RREE o_oficioRree = new Rpt_Oficio_RREE();
                List<Persona> Lista2 = new List<Persona>();
                List<FichaPersonaRpt> lista5 = new List<FichaPersonaRpt>();
                o_oficioRree.aFavor = "";
                // The three Spanish word forms default to empty and stay empty when PersonaLeer
                // returns null.
                String sexoFemenino = "";
                String sexoMasculino = "";
                String sexoF_M = "";

                // Each later document type is tried only while the previous lookup returned null,
                // so the first type that has a document wins. The types are tried in the order
                // RESOLDIREC, RESOLDIREC_IN, RESOLGERENC, RESOLGERENC_PTP, RESOLTEMPO_PTP,
                // RESOLTEMPO_PTP_GEN. When every lookup returns null, m_DocumentoResolucion stays
                // null, the later read of its fields reaches the catch, and the method returns
                // null.
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                if (m_DocumentoResolucion == null)
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                }
                if (m_DocumentoResolucion == null)
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                }
                if (m_DocumentoResolucion == null)
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
                }
                if (m_DocumentoResolucion == null)
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
                }
                if (m_DocumentoResolucion == null)
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
                }
                if (m_DocumentoResolucion == null)
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
                }

               // Same first-non-null pattern for the report document, over ID_DOC_INFORMEDINM,
               // ID_DOC_INFORME_DIN and ID_DOC_INFORME_SM_SGIN, with each parameter value trimmed
               // before the lookup. docRef further down runs the same chain again.
               DocumentoOficial documento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"].Trim());
                if (documento == null)
                {
                    documento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"].Trim());
                }

                if (documento == null)
                {
                    documento = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim());
                }



                EncabezadoAno encabezado = new EncabezadoAno();
                // The header is chosen by the year of the server date from FechaActual, not by the
                // local clock or the tramite date.
                encabezado = Globales.ServicioRemoto.EncabezadoAnoLeer((Globales.ServicioRemoto.FechaActual().Year).ToString());
                // Without the header no resolution is printed: the message is shown and no PDF
                // is returned.
                if (encabezado == null)
                {
                    MessageBox.Show("El Encabezado de la Resolución no Esta Definido", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                int edad = 0;
                Persona p_persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
                if (p_persona != null)
                {
                    // A Sexo of "F" picks the feminine forms. Any other value, including null,
                    // picks the masculine ones.
                    sexoFemenino = p_persona.Sexo == "F" ? "ciudadana" : "ciudadano";
                    sexoMasculino = p_persona.Sexo == "F" ? "la" : "el";
                    sexoF_M = p_persona.Sexo == "F" ? "de la" : "del";

                    // Age is measured up to the tramite's FechaHora, not up to today. edad stays 0
                    // when no person is found, and that value later selects the word "menor".
                    edad = Funciones.CalcularEdad(p_persona.FechaNacimiento.Date, m_tramiteInm.FechaHora);
                    // datosEdad keeps the age on the control. It keeps its previous value when no
                    // person is found.
                    datosEdad = edad;
                }

                // The report is filled and exported only inside this condition and the
                // RegularResidencia check below. When either check fails, bytes stays null and the
                // method returns null without any message.
                if (m_cambioCalidad != null && m_TipoRes == "N")
                {
                    Agregado agre = new Agregado();
                    Pais paisRepre = new Pais();
                    String dedel = "";
                    if (m_tramiteInm.IdRepresentante != null)
                    {
                        Guid? definido = Guid.Empty;
                        // The explicit (Guid) cast unwraps the nullable IdRepresentante, whose
                        // value the enclosing check guarantees is present, and the Guid.Empty
                        // start value is overwritten. The Agregado read here supplies the
                        // representative's sex, name and nationality for Ciudadan@_R.
                        definido = (Guid)m_tramiteInm.IdRepresentante;
                        agre = Globales.ServicioRemoto.AgregadoLeer(definido);
                        paisRepre = Globales.ServicioRemoto.PaisLeer(agre.IdNacionalidad);
                        // dedel ends the "a favor" phrase of Ciudadan@_R. It is "d" when the
                        // person's Sexo is "M", "de " for any other value, and empty when there is
                        // no representative.
                        if (p_persona.Sexo == "M")
                        {
                            dedel = "d";
                        }
                        else
                        {
                            dedel = "de ";
                        }
                    }
                    else if (m_tramiteInm.IdRepresentante == null)
                    {
                        dedel = "";
                    }


                    PermTempPermaResol PerTempResol = new PermTempPermaResol();
                    PerTempResol = Globales.ServicioRemoto.LeerPermTempPerma(m_tramiteInm.NumeroTramite);
                    if (m_cambioCalidad.RegularResidencia == false)
                    {

                        // ClaseVisa is TEMPORAL when the requested quality's Tipo is "T" and
                        // RESIDENTE for any other Tipo. It also seeds calAnt below.
                        o_oficioRree.ClaseVisa = Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Tipo == "T" ? "TEMPORAL" : "RESIDENTE";
                        o_oficioRree.NumTramite = m_tramiteInm.NumeroTramite.Trim();
                        // Printed in the short date format of the current culture.
                        o_oficioRree.FechaEmision = m_tramiteInm.FechaHoraReg.ToShortDateString().Trim();

                        // Only these two enum types set the tramite texts. For other types,
                        // TipoTram and TipoTramSumilla keep their defaults unless the MERCOSUR
                        // two-year case below overwrites TipoTram.
                        if (m_tramiteInm.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.CAM_CALMIG))
                        {
                            o_oficioRree.TipoTramSumilla = "Cambio de Calidad Migratoria";
                            o_oficioRree.TipoTram = "Cambio de Calidad Migratoria";
                        }
                        else if (m_tramiteInm.IdTipoTramite == Convert.ToInt32(TipoTramiteIMN.CAMCLAVISA))
                        {
                            o_oficioRree.TipoTramSumilla = "Cambio de Clase de Visa";
                            o_oficioRree.TipoTram = "Cambio de Clase de Visa";
                        }
                        DocumentoOficial docRef = null;

                        // Repeats the report-document chain above and keeps the first document
                        // found.
                        docRef = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"].Trim());
                        if (docRef == null)
                        {
                            docRef = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"].Trim());
                        }
                        if (docRef == null)
                        {
                            docRef = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim());

                        }

                        if (docRef != null)
                        {
                            String dependenciaOD = "";
                            // All three known report types produce the same suffix, a dash, the
                            // dependency sigla, a dash and the type text. A document whose
                            // IdDocumento matches none of them leaves dependenciaOD empty.
                            // Example: NumeroDoc N, emission year Y, sigla S and type text T give
                            // NumDocRef "N-Y-S-T".
                            String sigl_resol = DependenciaSufijo(m_tramiteInm.IdDependencia.Trim());
                            if (docRef.IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORMEDINM"].Trim())
                            {
                                dependenciaOD = "-" + sigl_resol + "-" + Tiptramite;
                            }
                            else if (docRef.IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORME_DIN"].Trim())
                            {
                                dependenciaOD = "-" + sigl_resol + "-" + Tiptramite;
                            }
                            else if (docRef.IdDocumento == Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim())
                            {
                                dependenciaOD = "-" + sigl_resol + "-" + Tiptramite;
                            }
                            o_oficioRree.NumDocRef = docRef.NumeroDoc + "-" + Convert.ToDateTime(docRef.FechaEmision).Year.ToString() + dependenciaOD;
                            // FechaDocRef reads as the day, " de ", the month name, " del " and
                            // the year, all taken from FechaEnvio. Sumilla starts with a dash and
                            // uses the server's current year, not the document year.
                            o_oficioRree.FechaDocRef = RetornaDia(docRef.FechaEnvio) + " de " + RetornaMesText(Convert.ToDateTime(docRef.FechaEnvio)) + " del " + Convert.ToDateTime(docRef.FechaEnvio).Year.ToString();
                            o_oficioRree.Sumilla = "-" + (Globales.ServicioRemoto.FechaActual().Year).ToString() + "-" + sigl_resol + "-" + Tiptramite;
                        }
                        else
                        {
                            // Without a report document only FechaDocRef is cleared. NumDocRef and
                            // Sumilla keep their defaults, and the new docRef is not read again.
                            docRef = new DocumentoOficial();
                            docRef.NroDocRef = "";
                            o_oficioRree.FechaDocRef = "";
                        }
                        o_oficioRree.TipoPermanencia = m_cambioCalidad.TipoPermanencia;


                        // One FichaPersonaRpt is built per person of the tramite. Its nationality
                        // comes from Globales.PaisMaestro and goes through FirstCharUpper.
                        Lista2 = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmig(m_tramiteInm.NumeroTramite);
                        foreach (Persona item in Lista2)
                        {
                            FichaPersonaRpt reporte = new FichaPersonaRpt();
                            reporte.ApePat = item.ApellidoPaterno;
                            reporte.ApeMat = item.ApellidoMaterno;
                            reporte.Nombre = item.Nombre;
                            reporte.Nacionalidad = FirstCharUpper(Globales.PaisMaestro[item.IdPaisNacionalidad].Nacionalidad.Trim());
                            reporte.Pasaporte = item.UltimoPasaporte;
                            lista5.Add(reporte);
                        }

                        // calAnt starts from the requested class (ClaseVisa). calNueva starts from
                        // the previous quality's Tipo: "R" gives RESIDENTE and anything else gives
                        // TEMPORAL, both passed through FirstCharUpper. calAnt later follows the
                        // requested description, and calNueva follows the previous one.
                        calAnt = FirstCharUpper(o_oficioRree.ClaseVisa.Trim()).Trim();
                        calNueva = FirstCharUpper(Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].Tipo == "R" ? "RESIDENTE" : "TEMPORAL");

                        // The checks below blank a suffix when its quality takes no Temporal or
                        // Residente tail. A previous group of TU, FP, FE, RP or RX, or a previous
                        // Tipo "I", clears calNueva. A requested group of FP, FE, RP or RX, or a
                        // requested Tipo "I", clears calAnt. The checks only clear values, so
                        // their order does not change the result.
                        if (Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdGrupoCal.Trim() == "TU")
                        {
                            calNueva = "";
                        }
                        if (Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdGrupoCal.Trim() == "FP" || Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdGrupoCal.Trim() == "FE")
                        {
                            calAnt = "";
                        }
                        if (Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdGrupoCal.Trim() == "FP" || Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdGrupoCal.Trim() == "FE")
                        {
                            calNueva = "";
                        }
                        if (Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdGrupoCal.Trim() == "RP" || Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdGrupoCal.Trim() == "RX")
                        {
                            calAnt = "";
                        }
                        if (Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdGrupoCal.Trim() == "RP" || Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdGrupoCal.Trim() == "RX")
                        {
                            calNueva = "";
                        }
                        if (Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Tipo.Trim() == "I")
                        {
                            calAnt = "";
                        }
                        if (Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].Tipo.Trim() == "I")
                        {
                            calNueva = "";
                        }

                        // For MERCOSUR with Permanencia 2, TipoTram is replaced by the two-year
                        // text, overriding the type text set above.
                        if (m_cambioCalidad.Permanencia == 2 && m_cambioCalidad.AcuerdoMercoSur == true)
                        {
                            o_oficioRree.TipoTram = "Residencia Temporaria, por el plazo de DOS (02) años,";
                        }
                        // The first person of the list supplies Nombres (paternal surname,
                        // maternal surname and name) and Nacionalidad. An empty list makes
                        // lista5[0] throw, and the catch returns null.
                        o_oficioRree.Nombres = lista5[0].ApePat + " " + lista5[0].ApeMat + " " + lista5[0].Nombre;
                        o_oficioRree.Nacionalidad = lista5[0].Nacionalidad;

                        // A Code 39 barcode of the tramite number is drawn black on white, and
                        // ImageConverter turns the image into a byte array. The report reads that
                        // array from the CodigoBarra column.
                        Barcode39 codigoBarras = new Barcode39();
                        codigoBarras.Code = m_tramiteInm.NumeroTramite;
                        System.Drawing.Image img = codigoBarras.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                        ImageConverter imgConvert = new ImageConverter();
                        o_oficioRree.CodigoBarra = (byte[])imgConvert.ConvertTo(img, typeof(byte[]));

                        Lista.Add(o_oficioRree);

                        // tramite1 is read only for its IdTipoTramite, which picks the first
                        // considerando paragraph below.
                        Tramite tramite1 = new Tramite();
                        tramite1 = Globales.ServicioRemoto.TramiteLeer(m_tramiteInm.NumeroTramite);

                        // The data source is bound first, and every remaining text then goes in
                        // through named parameters.
                        rptEntidadCCMprov.SetDataSource(Lista);
      
                        rptEntidadCCMprov.SetParameterValue("NumeroTramite", m_tramiteInm.NumeroTramite);
                        // AnhoEncabezado receives the header name upper-cased, trimmed and wrapped
                        // in double quotes.
                        rptEntidadCCMprov.SetParameterValue("AnhoEncabezado", "\"" + encabezado.Nombre.ToUpper().Trim() + "\"");
                        rptEntidadCCMprov.SetParameterValue("SiglaCalAnt", Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].Sigla);
                        rptEntidadCCMprov.SetParameterValue("SiglaCalNuev", Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Sigla);
                        // CalAnt is the previous quality's description, followed by calNueva when
                        // that suffix survived the checks above. The checks above blank calNueva
                        // for the FP and FE groups, so for those groups the next check always
                        // writes "Familiar de Residente", and that is the last write.
                        if (calNueva.Trim() == "")
                        {
                            rptEntidadCCMprov.SetParameterValue("CalAnt", FirstCharUpper(Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].Descripcion.Trim()).Trim());
                        }
                        // && binds tighter than ||, so this reads as (calNueva empty and group FP)
                        // or group FE.
                        if (calNueva.Trim() == "" && Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdGrupoCal.Trim() == "FP" || Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].IdGrupoCal.Trim() == "FE")
                        {
                            rptEntidadCCMprov.SetParameterValue("CalAnt", "Familiar de Residente");
                        }
                        if (calNueva.Trim() != "")
                        {
                            rptEntidadCCMprov.SetParameterValue("CalAnt", FirstCharUpper(Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalAnterior].Descripcion.Trim()).Trim() + " " + calNueva);
                        }


                        // CalNuev mirrors CalAnt for the requested quality, with calAnt as its
                        // suffix. Requested groups FP and FE end as "Familiar de Residente" for
                        // the same reason.
                        if (calAnt.Trim() == "")
                        {
                            rptEntidadCCMprov.SetParameterValue("CalNuev",FirstCharUpper(Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Descripcion.Trim()).Trim());
                        }
                        if (calAnt.Trim() == "" && Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdGrupoCal.Trim() == "FP" || Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].IdGrupoCal.Trim() == "FE")
                        {
                            rptEntidadCCMprov.SetParameterValue("CalNuev", "Familiar de Residente");
                        }
                        if (calAnt.Trim() != "")
                        {
                            rptEntidadCCMprov.SetParameterValue("CalNuev", FirstCharUpper(Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Descripcion.Trim()).Trim() + " " + calAnt);
                        }


                        // These four parameters go to rptEntidad, which this method does not
                        // export. Each one receives its own name as its text.
                        rptEntidad.SetParameterValue("DirGen", "DirGen");
                        rptEntidad.SetParameterValue("DircInm", "DircInm");
                        rptEntidad.SetParameterValue("SubDirec", "SubDirec");
                        rptEntidad.SetParameterValue("Ope", "Ope");

                        // El/la, Ciudadan@ and D@l carry the Spanish forms chosen from the
                        // person's sex. Ciudadan@ switches to "menor" below 18 years, which
                        // includes the case where no person was found and edad stayed 0.
                        rptEntidadCCMprov.SetParameterValue("El/la",sexoMasculino);
                        if (edad >= 18)
                        {
                            rptEntidadCCMprov.SetParameterValue("Ciudadan@", sexoFemenino);
                        }
                        else
                        {
                            rptEntidadCCMprov.SetParameterValue("Ciudadan@", "menor");
                        }

                        rptEntidadCCMprov.SetParameterValue("D@l", sexoF_M);
                        // textoConvenioAcuerdo defaults to "." and is replaced below only by the
                        // Argentina or MERCOSUR branches.
                        rptEntidadCCMprov.SetParameterValue("textoConvenioAcuerdo", ".");

                        // Types 58 and 59 each get their own first considerando paragraph, with
                        // Temporal or Residente chosen from the requested quality's Tipo. Any
                        // other type leaves this parameter unset unless a MERCOSUR branch below
                        // writes it.
                        if (tramite1.IdTipoTramite == 58)
                        {
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoUno", "Que, revisada la documentación obrante en el expediente administrativo se ha verificado que la persona solicitante ha cumplido con adjuntar los requisitos de forma y fondo establecidos en el numeral 08 del Texto Único de Procedimientos Administrativos del Ministerio del Interior a efectos de obtener el Cambio de Calidad Migratoria a " + (Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Tipo == "T" ? "Temporal" : "Residente") + " bajo determinadas calidades migratorias;");
                        }
                        if (tramite1.IdTipoTramite == 59)
                        {
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoUno", "Que, revisada la documentación obrante en el expediente administrativo se ha verificado que la persona solicitante ha cumplido con adjuntar los requisitos de forma y fondo establecidos en el numeral 09 del Texto Único de  Procedimientos Administrativos del Ministerio del Interior a efectos de obtener el Cambio de Clase de Visa a " + (Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Tipo == "T" ? "Temporal" : "Residente") + ";");
                            rptEntidadCCMprov.SetParameterValue("textoConvenioAcuerdo", ".");
                        }

                        // These are the defaults for paragraph four and TCPQUINTO. The agreement
                        // branches below overwrite them.
                        rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoCuatro", "y, en el Reglamento de Organización y Funciones de la Superintendencia Nacional de Migraciones - MIGRACIONES, aprobado mediante Decreto Supremo N° 005-2013-IN;");
                        rptEntidadCCMprov.SetParameterValue("TCPQUINTO", "");
                        // cond1NumeroPerma is built by the checks that follow, in order, and a
                        // later match overwrites an earlier one. TipoPermanencia "D" with
                        // Permanencia 1 gives "por el plazo de (1) días,". Any other
                        // TipoPermanencia with Permanencia 1 gives the one-year text. Permanencia
                        // 2 with TipoPermanencia not "D" and none of the flags leaves the text
                        // empty.
                        String cond1NumeroPerma = "";

                        if (m_cambioCalidad.TipoPermanencia == "D")
                        {
                            if (m_cambioCalidad.Permanencia == 1 || m_cambioCalidad.Permanencia == 2)
                            {
                                cond1NumeroPerma = "por el plazo de (" + m_cambioCalidad.Permanencia + ") días,";
                            }
                        }
                        else if (m_cambioCalidad.Permanencia == 1)
                        {
                            cond1NumeroPerma = "por el plazo de UN (01) año,";
                        }

                        // For the Argentina agreement, Permanencia 2 and Permanencia 0 both give
                        // the two-year text and the Argentina legal paragraphs.
                        if (m_cambioCalidad.Permanencia == 2 && m_cambioCalidad.ConvenioArgentina == true)
                        {
                            cond1NumeroPerma = "por el plazo de DOS (02) años,";
                            rptEntidadCCMprov.SetParameterValue("textoConvenioAcuerdo", ", en el marco del Acuerdo entre las Naciones de Perú y Argentina en virtud de la Resolución Legislativa Nº 29217 sobre residencia para Nacionales de Las Partes, así como el Dictamen Nº 532-2008-IN-1603 del 14 de Mayo de 2008; y");
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoCuatro", "en el marco del Acuerdo entre las Naciones de Perú y Argentina en virtud de la Resolución Legislativa N° 29217 sobre residencia para Nacionales de Las Partes, así como el Dictamen N° 532-2008-IN-1603 del 14 de Mayo de 2008; y, en el Reglamento de Organización y Funciones de la Superintendencia Nacional de Migraciones - MIGRACIONES, aprobado mediante Decreto Supremo N° 005-2013-IN;");
                            rptEntidadCCMprov.SetParameterValue("TCPQUINTO", "");
                        }

                        if (m_cambioCalidad.Permanencia == 0 && m_cambioCalidad.ConvenioArgentina == true)
                        {
                            cond1NumeroPerma = "por el plazo de DOS (02) años,";
                            rptEntidadCCMprov.SetParameterValue("textoConvenioAcuerdo", ", en el marco del Acuerdo entre las Naciones de Perú y Argentina en virtud de la Resolución Legislativa Nº 29217 sobre residencia para Nacionales de Las Partes, así como el Dictamen Nº 532-2008-IN-1603 del 14 de Mayo de 2008; y");
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoCuatro", "en el marco del Acuerdo entre las Naciones de Perú y Argentina en virtud de la Resolución Legislativa N° 29217 sobre residencia para Nacionales de Las Partes, así como el Dictamen N° 532-2008-IN-1603 del 14 de Mayo de 2008; y, en el Reglamento de Organización y Funciones de la Superintendencia Nacional de Migraciones - MIGRACIONES, aprobado mediante Decreto Supremo N° 005-2013-IN;");
                            rptEntidadCCMprov.SetParameterValue("TCPQUINTO", "");
                        }
                        // MERCOSUR with Permanencia 2 clears the period text here, and
                        // PermanenciaConcluAC carries the two-year wording instead, set further
                        // down. Each parameter is written empty and then with its final text; only
                        // the last value counts.
                        if (m_cambioCalidad.Permanencia == 2 && m_cambioCalidad.AcuerdoMercoSur == true)
                        {
                            cond1NumeroPerma = "";
                            rptEntidadCCMprov.SetParameterValue("textoConvenioAcuerdo", "");
                            rptEntidadCCMprov.SetParameterValue("textoConvenioAcuerdo", ", en el marco del Acuerdo sobre Residencia para los Nacionales de los Estados Partes del MERCOSUR, ratificado por nuestro país mediante Decreto Supremo Nº 047-2011RE; y");
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoUno", "");
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoUno", "Que, revisada la documentación obrante en el expediente administrativo se ha verificado que la persona solicitante ha cumplido con adjuntar los requisitos de forma y fondo establecidos en el Acuerdo sobre residencia para los países que conforman el MERCOSUR, ratificado por nuestro país mediante Decreto Supremo Nº 047-2011-RE, entrando en vigencia el 28 de junio del 2011;");
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoCuatro", "");
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoCuatro", "el Decreto Legislativo Nº 1130 que crea la Superintendencia Nacional de Migraciones - MIGRACIONES; el Decreto Supremo N° 047-2011-RE mediante el cual ratifican la adhesión del Perú al ''Acuerdo sobre Residencia para Nacionales de los Estados Parte del MERCOSUR, Bolivia y Chile'' el Reglamento de Organización y Funciones del Ministerio del Interior, aprobado mediante Decreto Supremo N° 005-2013-IN;");
                            rptEntidadCCMprov.SetParameterValue("TCPQUINTO", "");

                        }
                        // MERCOSUR with Permanencia 0 keeps the two-year text in PermanenciaNum
                        // and leaves PermanenciaConcluAC empty.
                        if (m_cambioCalidad.Permanencia == 0 && m_cambioCalidad.AcuerdoMercoSur == true)
                        {
                            cond1NumeroPerma = "por el plazo de DOS (02) años,";
                            rptEntidadCCMprov.SetParameterValue("textoConvenioAcuerdo", "");
                            rptEntidadCCMprov.SetParameterValue("textoConvenioAcuerdo", ", en el marco del Acuerdo sobre Residencia para los Nacionales de los Estados Partes del MERCOSUR, ratificado por nuestro país mediante Decreto Supremo Nº 047-2011RE; y");
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoUno", "");
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoUno", "Que, revisada la documentación obrante en el expediente administrativo se ha verificado que la persona solicitante ha cumplido con adjuntar los requisitos de forma y fondo establecidos en el Acuerdo sobre residencia para los países que conforman el MERCOSUR, ratificado por nuestro país mediante Decreto Supremo Nº 047-2011-RE, entrando en vigencia el 28 de junio del 2011;");
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoCuatro", "");
                            rptEntidadCCMprov.SetParameterValue("TextoConsiderandoParrafoCuatro", "el Decreto Legislativo Nº 1130 que crea la Superintendencia Nacional de Migraciones - MIGRACIONES; el Decreto Supremo N° 047-2011-RE mediante el cual ratifican la adhesión del Perú al ''Acuerdo sobre Residencia para Nacionales de los Estados Parte del MERCOSUR, Bolivia y Chile'' el Reglamento de Organización y Funciones del Ministerio del Interior, aprobado mediante Decreto Supremo N° 005-2013-IN;");
                            rptEntidadCCMprov.SetParameterValue("TCPQUINTO", "");

                        }

                        // With Permanencia 2 and FamResPeru, the two-year text also replaces the
                        // empty text left by the MERCOSUR Permanencia 2 case when both flags are
                        // set.
                        if (m_cambioCalidad.Permanencia == 2 && m_cambioCalidad.FamResPeru == true)
                        {
                            cond1NumeroPerma = "por el plazo de DOS (02) años,";
                        }
                        // Any Permanencia of 3 or more is stated in days, so 90 gives "por el
                        // plazo de 90 días,". The next check rewrites it in years for sigla SUS
                        // with TipoPermanencia "A", so 5 gives "por el plazo de 5 años,".
                        if (m_cambioCalidad.Permanencia >= 3)
                        {
                            cond1NumeroPerma = "por el plazo de " + m_cambioCalidad.Permanencia + " días,";
                        }
                        if (Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Sigla == "SUS" && m_cambioCalidad.TipoPermanencia == "A")
                        {
                            cond1NumeroPerma = "por el plazo de " + m_cambioCalidad.Permanencia + " años,";
                        }
                        // With Permanencia 0, an indefinite period is written when the requested
                        // Tipo is "I", when its description is RENTISTA or PERMANENTE, or when
                        // ConvAcueVencIndef is set with sigla AIM or AIA. These checks run after
                        // the agreement checks, so they replace the two-year text.
                        if (m_cambioCalidad.Permanencia == 0 && Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Tipo.Trim() == "I")
                        {
                            cond1NumeroPerma = "por período indefinido,";
                        }
                        if (m_cambioCalidad.Permanencia == 0 && Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Descripcion.Trim() == "RENTISTA")
                        {
                            cond1NumeroPerma = "por período indefinido,";
                        }
                        if (m_cambioCalidad.Permanencia == 0 && Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Descripcion.Trim() == "PERMANENTE")
                        {
                            cond1NumeroPerma = "por período indefinido,";
                        }
                        if (m_cambioCalidad.Permanencia == 0 && m_cambioCalidad.ConvAcueVencIndef == true)
                        {
                            if (Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Sigla.Trim() == "AIM" || Globales.CalidadMigratoriaMaestro[m_cambioCalidad.IdCalSolicitada].Sigla.Trim() == "AIA")
                            {
                                cond1NumeroPerma = "por período indefinido,";
                            }
                        }
                        // PermanenciaConcluAC starts empty. Only the MERCOSUR two-year case fills
                        // it, further down.
                        rptEntidadCCMprov.SetParameterValue("PermanenciaConcluAC", "");
                        rptEntidadCCMprov.SetParameterValue("PermanenciaNum", cond1NumeroPerma);
                        // When a representative exists, Ciudadan@_R names them in the masculine or
                        // feminine form according to agre.Sexo. A Sexo other than "M" or "F"
                        // leaves the parameter unset.
                        if (m_tramiteInm.IdRepresentante != null)
                        {
                            if (agre.Sexo == "M")
                            {
                                rptEntidadCCMprov.SetParameterValue("Ciudadan@_R", "el ciudadano " + agre.NombreRazon + " de nacionalidad " + paisRepre.Nacionalidad + " a favor " + dedel);
                            }
                            if (agre.Sexo == "F")
                            {
                                rptEntidadCCMprov.SetParameterValue("Ciudadan@_R", "la ciudadana " + agre.NombreRazon + " de nacionalidad " + paisRepre.Nacionalidad + " a favor " + dedel);
                            }
                        }
                        else { rptEntidadCCMprov.SetParameterValue("Ciudadan@_R", ""); }

                        // FechaResolucion uses the same day, month name and year layout as
                        // FechaDocRef.
                        if (m_DocumentoResolucion.FechaEnvio != null)
                        {
                            rptEntidadCCMprov.SetParameterValue("FechaResolucion", RetornaDia(m_DocumentoResolucion.FechaEnvio) + " de " + RetornaMesText(Convert.ToDateTime(m_DocumentoResolucion.FechaEnvio)) + " del " + Convert.ToDateTime(m_DocumentoResolucion.FechaEnvio).Year.ToString());
                        }
                        else
                        {
                            rptEntidadCCMprov.SetParameterValue("FechaResolucion", "");
                        }

                        Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
                        // The "43" check reads the configured dependency (Dependencia), while the
                        // else branch formats the tramite's dependency. That branch keeps the
                        // first character, lower-cases the rest and adds a comma, so "ABC" gives
                        // "Abc,". An empty Nombre makes Substring throw, which reaches the catch.
                        if (Dependencia.IdDependencia.Trim() == "43")
                        {
                            rptEntidadCCMprov.SetParameterValue("CiudadDep", "Puerto Maldonado,");
                        }
                        else
                        {
                            int longitud = dependencia.Nombre.Length;
                            rptEntidadCCMprov.SetParameterValue("CiudadDep", dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, longitud - 1).ToLower() + ",");
                        }

                        if (m_cambioCalidad.Permanencia == 2 && m_cambioCalidad.AcuerdoMercoSur == true)
                        {
                            // Rewrites PermanenciaNum with the final cond1NumeroPerma and fills
                            // PermanenciaConcluAC. Each later write of a parameter replaces the
                            // earlier one.
                            rptEntidadCCMprov.SetParameterValue("PermanenciaNum", cond1NumeroPerma);
                            rptEntidadCCMprov.SetParameterValue("PermanenciaConcluAC", "por el plazo de DOS (02) años");
                           
                        }

                        // Nombre, Apellidos, Nacionalidad, SubDir, NumResGer and TCPSEXTO are set
                        // only when a person was found.
                        if (p_persona != null)
                        {
                            string apePaterno = "";
                            string apeMaterno = "";

                            // Surnames are upper-cased. A null maternal surname becomes empty,
                            // which leaves a trailing space in Apellidos.
                            apePaterno = p_persona.ApellidoPaterno.ToUpper();
                            if (p_persona.ApellidoMaterno != null)
                            {
                                apeMaterno = p_persona.ApellidoMaterno.ToUpper();
                            }
                            rptEntidadCCMprov.SetParameterValue("Nombre", FirstCharUpper(p_persona.Nombre));
                            rptEntidadCCMprov.SetParameterValue("Apellidos", apePaterno + " " + apeMaterno);

                            // Nationality "USA" is printed as stored (trimmed) instead of going
                            // through FirstCharUpper.
                            if (p_persona.IdPaisNacionalidad != "USA")
                            {
                                rptEntidadCCMprov.SetParameterValue("Nacionalidad", FirstCharUpper(Globales.PaisMaestro[p_persona.IdPaisNacionalidad].Nacionalidad.Trim()).Trim());
                            }
                            else
                            {
                                rptEntidadCCMprov.SetParameterValue("Nacionalidad", Globales.PaisMaestro[p_persona.IdPaisNacionalidad].Nacionalidad.Trim());
                            }

                            // Unlike CiudadDep above, SubDir checks the tramite's own dependency
                            // for "43".
                            if (dependencia.IdDependencia.Trim() == "43")
                            {
                                rptEntidadCCMprov.SetParameterValue("SubDir", "Jefatura Zonal de PUERTO MALDONADO");
                            }
                            else
                            {
                                rptEntidadCCMprov.SetParameterValue("SubDir", "Jefatura Zonal de " + dependencia.Nombre);
                            }

                            string nroResol = "";

                            // NumResGer is the resolution's NumeroDoc, or empty when its length is
                            // 0.
                            if (m_DocumentoResolucion.NumeroDoc.Length == 0)
                            {
                                nroResol = "";
                            }
                            else
                            {
                                nroResol = m_DocumentoResolucion.NumeroDoc;
                            }
                            rptEntidadCCMprov.SetParameterValue("NumResGer", nroResol);

                            // Runs before m_extranjero is read and before TCPSEXTO joins
                            // centrEstud, centrTrabajo and the other datos fields.
                            CCM_CCV_DatosResolucion();

                            // datosDoc labels the identity document. PAS, DNI, PNA and CIP get
                            // fixed labels, any other non-blank code is used as its own label, and
                            // a null or blank code gives no line. Each line ends in CRLF so the
                            // next field starts on a new line.
                            string datosDoc = "";
                            if (m_extranjero.IdDocIdentidad == "PAS")
                            {
                                datosDoc = "PASAPORTE : " + m_extranjero.NumDocIdentidad + "\r\n";
                            }
                            else if (m_extranjero.IdDocIdentidad == "DNI")
                            {
                                datosDoc = "DNI : " + m_extranjero.NumDocIdentidad + "\r\n";
                            }
                            else if (m_extranjero.IdDocIdentidad == "PNA")
                            {
                                datosDoc = "PARTIDA DE NACIMIENTO : " + m_extranjero.NumDocIdentidad + "\r\n";
                            }
                            else if (m_extranjero.IdDocIdentidad == "CIP")
                            {
                                datosDoc = "CIP : " + m_extranjero.NumDocIdentidad + "\r\n";
                            }
                            else if (m_extranjero.IdDocIdentidad != null && m_extranjero.IdDocIdentidad.Trim() != "")
                            {
                                datosDoc = m_extranjero.IdDocIdentidad + " : " + m_extranjero.NumDocIdentidad + "\r\n";
                            }
                            else
                            {
                                datosDoc = "";
                            }

                            // TCPSEXTO is one multi-line block. It holds the name, the sex ("M"
                            // gives Masculino, anything else Femenino), the document line and the
                            // nationality. Then comes civil status (S, C, V and D are mapped,
                            // anything else is "No especifica") and the birth date in short date
                            // format. Last come the datos fields that are non-blank after
                            // trimming, in the order written.
                            rptEntidadCCMprov.SetParameterValue("TCPSEXTO", "NOMBRES Y APELLIDOS : " + FirstCharUpper(p_persona.Nombre) + " " + apePaterno + " " + apeMaterno +"\r\nSEXO : "+ (p_persona.Sexo == "M" ? "Masculino" : "Femenino") +"\r\n" + datosDoc + "NACIONALIDAD : " + FirstCharUpper(Globales.PaisMaestro[p_persona.IdPaisNacionalidad].Nacionalidad.Trim()).Trim() +
                                "\r\nESTADO CIVIL : " + (p_persona.IdEstadoCivil == "S" ? "Soltero" : p_persona.IdEstadoCivil == "C" ? "Casado" : p_persona.IdEstadoCivil == "V" ? "Viudo" : p_persona.IdEstadoCivil == "D" ? "Divorciado" : "No especifica") + 
                                "\r\nFECHA DE NACIMIENTO : " + Convert.ToString(p_persona.FechaNacimiento.Date.ToShortDateString()) +"\r\n" + (centrEstud.Trim() != "" ? centrEstud : "") + (centrTrabajo.Trim() != "" ? centrTrabajo : "") + (centrReligion.Trim() != "" ? centrReligion : "") + (datosProfesional.Trim() != "" ? datosProfesional : "") + (datosRentista.Trim() != "" ? datosRentista : "") +
                                (datosInversionista.Trim() != "" ? datosInversionista : "") + (datosTrabDesig.Trim() != "" ? datosTrabDesig : "") + (datosTrabInmig.Trim() != "" ? datosTrabInmig : "")  + (datosIpaPROFInmig.Trim() != "" ? datosIpaPROFInmig : "") + (datosFRInmig.Trim() != "" ? datosFRInmig : "") + (datosRCAInmig.Trim() != "" ? datosRCAInmig : "") + (datosRNAInmig.Trim() != "" ? datosRNAInmig : "") + (datosIIAInmig.Trim() != "" ? datosIIAInmig : "") + (datosFR1Inmig.Trim() != "" ? datosFR1Inmig : "") + (datosFR2Inmig.Trim() != "" ? datosFR2Inmig : "") + (datosInterCorre.Trim() != "" ? datosInterCorre : ""));
                        }

                        // condSubDirI and condSubDirF record that a stage 22 already filled
                        // E_SubDirI or E_SubDirF, so later stages with other ids do not blank them
                        // again.
                        bool condSubDirI = false;
                        bool condSubDirF = false;
                        // The stage list is stored on the control and walked below. An empty list
                        // leaves every signer parameter unset.
                        m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
                        string wdependencia = "";
                        Dependencia dependencia2 = Globales.ServicioRemoto.DependenciaLeer(m_tramiteInm.IdDependencia);
                        // wdependencia uses the same case conversion as CiudadDep without the
                        // trailing comma, and maps "43" to a fixed name. It is appended to the
                        // Jefe Zonal signature lines.
                        if (dependencia2.IdDependencia.Trim() == "43")
                        {
                            wdependencia = "Puerto Maldonado";
                        }
                        else
                        {
                            int longitud = dependencia2.Nombre.Length;
                            wdependencia = dependencia2.Nombre.Substring(0, 1) + dependencia2.Nombre.Substring(1, longitud - 1).ToLower();
                        }
                        // Stages are visited in list order, and each matching stage overwrites the
                        // signer parameters set by an earlier one. The last matching stage
                        // therefore decides the printed name.
                        for (int i = 0; i < m_listaEtapaTramite.Count; i++)
                        {
                            // For type 58 the reviewer comes from stage 46, and for type 59 from
                            // stage 13 or 46. In both cases the user who finished the stage is
                            // printed.
                            if (m_tramiteInm.IdTipoTramite == 58 && m_listaEtapaTramite[i].IdEtapa == 46)
                            {
                                Usuario e_revisor = Globales.ServicioRemoto.SeguridadLeerUsuario(Convert.ToInt32(m_listaEtapaTramite[i].IdUsrFinaliza));
                                if (e_revisor != null)
                                {
                                    string apellidoRev = e_revisor.Nombre;
                                    string apellidoRev1 = "";
                                    string apellidoRev2 = "";
                                    string final1Rev1 = "";
                                    bool cond1Rev = false;

                                    // The stored name is split at the first comma. The characters
                                    // before it form one part, every non-comma character after it
                                    // forms the other, and the result is the second part, a space,
                                    // then the first. "LAST,FIRST" gives "FIRST LAST", while a
                                    // name with no comma gives a leading space followed by the
                                    // whole name. A space after the comma is kept.
                                    for (int v = 0; v < apellidoRev.Length; v++)
                                    {
                                        if (cond1Rev == false)
                                        {
                                            if (Convert.ToString(apellidoRev[v]) == ",")
                                            {
                                                cond1Rev = true;
                                            }
                                            else
                                            {
                                                apellidoRev1 = apellidoRev1 + Convert.ToString(apellidoRev[v]);
                                            }
                                        }
                                        if (cond1Rev == true && Convert.ToString(apellidoRev[v]) != ",")
                                        {
                                            apellidoRev2 = apellidoRev2 + Convert.ToString(apellidoRev[v]);
                                        }
                                    }

                                    final1Rev1 = apellidoRev2 + " " + apellidoRev1;
                                    rptEntidadCCMprov.SetParameterValue("E_RevisorF", final1Rev1);
                                }
                                else
                                {
                                    rptEntidadCCMprov.SetParameterValue("E_RevisorF", "");
                                }
                            }
                            // Same reviewer handling as type 58, for the stages of type 59, with
                            // the same name reordering.
                            if (m_tramiteInm.IdTipoTramite == 59)
                            {
                                if (m_listaEtapaTramite[i].IdEtapa == 13 || m_listaEtapaTramite[i].IdEtapa == 46)
                                {
                                    Usuario e_revisor = Globales.ServicioRemoto.SeguridadLeerUsuario(Convert.ToInt32(m_listaEtapaTramite[i].IdUsrFinaliza));
                                    if (e_revisor != null)
                                    {
                                        string apellidoRev = e_revisor.Nombre;
                                        string apellidoRev1 = "";
                                        string apellidoRev2 = "";
                                        string final1Rev1 = "";
                                        bool cond1Rev = false;

                                        for (int v = 0; v < apellidoRev.Length; v++)
                                        {
                                            if (cond1Rev == false)
                                            {
                                                if (Convert.ToString(apellidoRev[v]) == ",")
                                                {
                                                    cond1Rev = true;
                                                }
                                                else
                                                {
                                                    apellidoRev1 = apellidoRev1 + Convert.ToString(apellidoRev[v]);
                                                }
                                            }
                                            if (cond1Rev == true && Convert.ToString(apellidoRev[v]) != ",")
                                            {
                                                apellidoRev2 = apellidoRev2 + Convert.ToString(apellidoRev[v]);
                                            }
                                        }

                                        final1Rev1 = apellidoRev2 + " " + apellidoRev1;
                                        rptEntidadCCMprov.SetParameterValue("E_RevisorF", final1Rev1);
                                    }
                                    else
                                    {
                                        rptEntidadCCMprov.SetParameterValue("E_RevisorF", "");
                                    }
                                }
                            }

                            // Stage 22 supplies two signers: the user who started it becomes
                            // E_SubDirI, and the user who finished it becomes E_SubDirF, followed
                            // by the Jefe Zonal line with wdependencia. Both use the comma
                            // reordering described above.
                            if (m_listaEtapaTramite[i].IdEtapa == 22)
                            {

                                Usuario e_subDirI = Globales.ServicioRemoto.SeguridadLeerUsuario(Convert.ToInt32(m_listaEtapaTramite[i].IdUsrInicia));
                                if (e_subDirI != null)
                                {
                                    string apellido1 = e_subDirI.Nombre;
                                    string apellidoM = "";
                                    string apellidoN = "";
                                    string apellidoNN = "";
                                    bool cond1 = false;

                                    for (int pp = 0; pp < apellido1.Length; pp++)
                                    {
                                        if (cond1 == false)
                                        {
                                            if (Convert.ToString(apellido1[pp]) == ",")
                                            {
                                                cond1 = true;
                                            }
                                            else
                                            {
                                                apellidoM = apellidoM + Convert.ToString(apellido1[pp]);
                                            }
                                        }
                                        if (cond1 == true && Convert.ToString(apellido1[pp]) != ",")
                                        {
                                            apellidoN = apellidoN + Convert.ToString(apellido1[pp]);
                                        }
                                    }

                                    apellidoNN = apellidoN + " " + apellidoM;
                                    rptEntidadCCMprov.SetParameterValue("E_SubDirI", apellidoNN);
                                    condSubDirI = true;
                                }
                                else
                                {
                                    rptEntidadCCMprov.SetParameterValue("E_SubDirI", "");
                                }

                                Usuario e_subDirF = Globales.ServicioRemoto.SeguridadLeerUsuario(Convert.ToInt32(m_listaEtapaTramite[i].IdUsrFinaliza));
                                if (e_subDirF != null)
                                {
                                    string apellidoF1 = e_subDirF.Nombre;
                                    string apellidoF2 = "";
                                    string apellidoF3 = "";
                                    string final = "";
                                    bool cond2 = false;

                                    for (int qq = 0; qq < apellidoF1.Length; qq++)
                                    {
                                        if (cond2 == false)
                                        {
                                            if (Convert.ToString(apellidoF1[qq]) == ",")
                                            {
                                                cond2 = true;
                                            }
                                            else
                                            {
                                                apellidoF2 = apellidoF2 + Convert.ToString(apellidoF1[qq]);
                                            }
                                        }
                                        if (cond2 == true && Convert.ToString(apellidoF1[qq]) != ",")
                                        {
                                            apellidoF3 = apellidoF3 + Convert.ToString(apellidoF1[qq]);
                                        }
                                    }

                                    final = apellidoF3 + " " + apellidoF2 + "\nJefe Zonal de " + wdependencia;
                                    rptEntidadCCMprov.SetParameterValue("E_SubDirF", final);
                                    condSubDirF = true;

                                }
                                else
                                {
                                    rptEntidadCCMprov.SetParameterValue("E_SubDirF", "");
                                }
                            }
                            else
                            {
                                // For a stage other than 22, a signer is blanked only if no stage
                                // 22 has filled it yet.
                                if (condSubDirI == false) { rptEntidadCCMprov.SetParameterValue("E_SubDirI", ""); }
                                if (condSubDirF == false) { rptEntidadCCMprov.SetParameterValue("E_SubDirF", ""); }

                            }

                            // This block sits inside the stage loop, so it runs once per stage.
                            // The configuration value is read, parsed and looked up again each
                            // time, and its alerts can appear once per stage. With no stages it
                            // does not run, and E_DirGSMJef stays unset.
                            String loginJzCV = "";
                            String finalJzCV = "";
                            Usuario e_DirG;

                            loginJzCV = Configuracion.InmJefeGerSMJZ;

                            // The value "0" shows the alert but is non-blank, so it still goes
                            // through the parsing and lookup below.
                            if (loginJzCV == "0")
                            {
                                System.Windows.Forms.MessageBox.Show("Ingresar en el 'regedit' : 'InmJefeGerSMJZ', comunicarse con TICE " , "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            // A null or blank value skips the signer and shows the alert in the
                            // else branch, leaving E_DirGSMJef unchanged.
                            if (loginJzCV != null && loginJzCV.Trim() != "")
                            {
                                int cont = 0;
                                String finalLoginJzCV = "";
                                String firmaEncargado = "";
                                bool condLogin1 = false;

                                // The login is cut out around '*' separators. Characters before
                                // the first '*' are kept, characters between the first and second
                                // are skipped, and every character after the second is kept and
                                // marks the signature "(e)". "abc" gives "abc", "abc*x" gives
                                // "abc", "**def" gives "def" with "(e)", and "abc*x*def" gives
                                // "abcdef" with "(e)".
                                for (int aa = 0; aa < loginJzCV.Length; aa++)
                                {
                                    if (Convert.ToString(loginJzCV[aa]) == "*")
                                    {
                                        cont = cont + 1;
                                    }
                                    else
                                    {
                                        if (cont == 2)
                                        {
                                            condLogin1 = true;
                                            firmaEncargado = "(e)";
                                        }
                                        if (condLogin1 == true)
                                        {
                                            finalLoginJzCV = finalLoginJzCV + Convert.ToString(loginJzCV[aa]);
                                        }
                                        if (cont == 0) { finalLoginJzCV = finalLoginJzCV + Convert.ToString(loginJzCV[aa]); }
                                    }
                                }

                                e_DirG = Globales.ServicioRemoto.SeguridadLeerUsuarioPorLogin(finalLoginJzCV);
                                // The alert doesn't stop execution. Nombre is read from e_DirG
                                // right after it when the user exists, otherwise the name is empty.
                                if (e_DirG == null) { System.Windows.Forms.MessageBox.Show("Ingresar en el 'regedit' : 'InmJefeGerSMJZ', comunicarse con TICE ", "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); }

                                string apellidoJzCV1 = e_DirG != null ? e_DirG.Nombre : "";
                                string apellidoJzCV2 = "";
                                string apellidoJzCV3 = "";
                                bool condJzCV = false;

                                // Same comma reordering as the stage signers. An empty name leaves
                                // only the separating space.
                                for (int rr = 0; rr < apellidoJzCV1.Length; rr++)
                                {
                                    if (condJzCV == false)
                                    {
                                        if (Convert.ToString(apellidoJzCV1[rr]) == ",")
                                        {
                                            condJzCV = true;
                                        }
                                        else
                                        {
                                            apellidoJzCV2 = apellidoJzCV2 + Convert.ToString(apellidoJzCV1[rr]);
                                        }
                                    }
                                    if (condJzCV == true && Convert.ToString(apellidoJzCV1[rr]) != ",")
                                    {
                                        apellidoJzCV3 = apellidoJzCV3 + Convert.ToString(apellidoJzCV1[rr]);
                                    }


                                }
                                // The signature has three lines: the reordered name; "Jefe Zonal",
                                // the optional "(e)", " de " and wdependencia; then "
                                // MIGRACIONES".
                                finalJzCV = apellidoJzCV3 + " " + apellidoJzCV2 + "\nJefe Zonal" + firmaEncargado + " de " + wdependencia + "\n MIGRACIONES";
                                rptEntidadCCMprov.SetParameterValue("E_DirGSMJef", finalJzCV);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Ingresar en el 'regedit' : 'InmJefeGerSMJZ', comunicarse con TICE " , "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                        // The report is exported to PDF only here, after every parameter has been
                        // set, and the stream's content is copied into bytes.
                        Stream stream = rptEntidadCCMprov.ExportToStream(ExportFormatType.PortableDocFormat);
                        bytes = new byte[stream.Length];
                        stream.Read(bytes, 0, Convert.ToInt32(stream.Length));
                    }
                }
                // bytes is non-null only when the export above ran.
                return bytes;
            }
            catch (Exception ex)
            {
                // Any exception from the service calls, the report or the string handling inside
                // the try is passed to SimException.LanzarError, and the method then returns null.
                SimException.LanzarError(ex);
                return null;
            }

        }
    }
}
