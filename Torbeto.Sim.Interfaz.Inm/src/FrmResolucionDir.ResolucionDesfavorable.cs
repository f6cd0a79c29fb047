/*
 * Builds an unfavourable change-of-status resolution for one procedure as a Crystal Reports
 * document, then either previews it or keeps it as PDF bytes in m_Resolucion. There are three
 * variants: abandonment, improper and withdrawal. GeneraResolucionDesfavorable loads the
 * procedure, the person, the status change, the report document and the year header through
 * Comun.Globales.ServicioRemoto. It then builds the signer block and a barcode row and fills one
 * report's parameters, using funcioFechaReporte for the date strings. Along the way it stores the
 * resolution record in the shared m_documento field, which the later steps read.
 * CreateBitmapAtRuntime paints a striped image into pictureBox1, and tiptramite maps a procedure
 * type number to a code prefix using m_tramiteInm's date.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Collections.Generic;
using System.IO.Ports;
using System.Drawing;

using System.Drawing.Printing;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using iTextSharp.text.pdf;
using System.Drawing.Imaging;
using DV1Generator;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDir : Form
    {
        /// <summary>
        /// The flags are tested in the order abandonment, improper, withdrawal, and only the first
        /// true one is rendered, because the first two blocks return when done. With all three
        /// false, every lookup and check still runs but no report is built. MuestraInforme true
        /// opens a preview; false exports a PDF into m_Resolucion. MuestraFirma decides whether the
        /// manager's signature image is fetched and whether FirmaValida is "1".
        /// </summary>
        public void GeneraResolucionDesfavorable(string NumeroTramite, bool bRGAbandono, bool bRGImprocedente, bool bRGDesestimiento, bool MuestraInforme, bool MuestraFirma)
        {
            // Passed to every variant as FirmaValida; it becomes "1" whenever MuestraFirma is
            // true, even when no signature image is found.
            string ConFirmaRes = "0";

            //SE CONSULTA EL TRAMITE EN EL CUAL SE EVALUO
            TramiteInm tramiteInmOnline = new TramiteInm();
            // The procedure record drives the later lookups: its IdPersona, NumeroTramite and
            // FechaHora are all read below.
            tramiteInmOnline = Comun.Globales.ServicioRemoto.TramiteInmLeer(NumeroTramite, false);

            //SE USA PARA OBTENER ID DE LA NACIONALIDAD
            Torbeto.Sim.Entidad.Persona personaConsultaTitular = new Torbeto.Sim.Entidad.Persona();
            // The person supplies the name parts and IdPaisNacionalidad, which is the key into
            // PaisMaestro for the Nacionalidad parameter.
            personaConsultaTitular = Comun.Globales.ServicioRemoto.PersonaLeer(tramiteInmOnline.IdPersona);

            //SE CAPTURA LA CALIDAD SOLICITADA
            Torbeto.Sim.Entidad.CambioCalMig cambioCalMig = new CambioCalMig();
            // IdCalAnterior and IdCalSolicitada from this record are the keys into
            // CalidadMigratoriaMaestro for the previous and requested status descriptions and
            // siglas.
            cambioCalMig = Comun.Globales.ServicioRemoto.CambioCalMigLeer(NumeroTramite, false);

            // The report document is found by procedure number and by the document type held under
            // the ParametroMaestro key ID_DOC_INFORME_SM_SGIN. Its FechaEmision, NumeroDoc and
            // SUsuarioOficio feed the FechaInforme, AnioInforme, NumeroInforme and UsuarioOficio
            // parameters.
            DocumentoOficial DocumentoINF = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipoCCM(tramiteInmOnline.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"].Trim());

            EncabezadoAno encabezadoAno = new EncabezadoAno();
            // The header is looked up by the year of ServicioRemoto.FechaActual as text, so a date
            // in 2021 looks up "2021".
            encabezadoAno = Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(Comun.Globales.ServicioRemoto.FechaActual().Year.ToString());
            // Without a header for that year the method shows the error and stops before anything
            // else is read or built.
            if (encabezadoAno == null)
            {
                MessageBox.Show("El Encabezado de la Resolución no Esta Definido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Kept in the form field rather than a local. Its NumeroDoc, FechaEmision and
            // RequisitoAdjunto fill the report, and it is checked for null further down before any
            // report is created.
            m_documento = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmOnline.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_RESOLGERENC"].Trim());


            //DIR GENERAL
            string E_DirGSMJef="";
            string NoDrJfGSM = "";string FMinm ="";
            string spersona = "";
            string gersm = "";
            string gersan = "";
            // Login of the signing manager, read from configuration. The value "0" and a null or
            // blank value both stop the method with a prompt to set the registry entry.
            NoDrJfGSM = Comun.Configuracion.InmJefeGerSMJZ;
            if (NoDrJfGSM == "0")
            {
                MessageBox.Show("Ingresar en el 'regedit' : 'InmJefeGerSMJZ', comunicarse con TICE ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (NoDrJfGSM != null && NoDrJfGSM.Trim() != "")

            {
                // The user's Nombre is split at its first comma, and the two halves are swapped to
                // build the display name.
                Usuario usuarioEntrada = Comun.Globales.ServicioRemoto.SeguridadLeerUsuarioPorLogin(NoDrJfGSM);
                spersona = usuarioEntrada.Nombre;
                gersm = "";
                gersan = "";
                bool comaEncontrada = false;
                // Characters before the first comma go to gersm, characters after it go to gersan,
                // and every comma is dropped. Example: "PEREZ LOPEZ, JUAN" gives gersm "PEREZ
                // LOPEZ" and gersan " JUAN", so the name line is "  JUAN PEREZ LOPEZ" with the
                // space after the comma kept. A name with no comma leaves gersan empty.
                for (int i = 0; i < spersona.Length; i++)
                {
                    if (comaEncontrada == false)
                    {
                        if (Convert.ToString(spersona[i]) == ",")
                        {
                            comaEncontrada = true;
                        }
                        else
                        {
                            gersm += Convert.ToString(spersona[i]);
                        }
                    }
                    // This test also runs in the iteration that sets comaEncontrada, so the !=
                    // check is what keeps the comma itself out of gersan.
                    if (comaEncontrada == true && Convert.ToString(spersona[i]) != ",")
                    {
                        gersan += Convert.ToString(spersona[i]);
                    }
                }
                // Signer block for the E_DirGSMJef parameter: the swapped name on the first line,
                // then the title lines separated by newline characters.
                FMinm = gersan + " " + gersm + "\nGerente de Servicios Migratorios\n MIGRACIONES";
                E_DirGSMJef = FMinm;
            }
            else
            {
                MessageBox.Show("Ingresar en el 'regedit' : 'InmJefeGerSMJZ', comunicarse con TICE ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // FIRMA 
            byte[] FirmaGerente = null;

            // Only this path asks for signatures; otherwise FirmaGerente stays null and the report
            // row carries no signature image.
            if (MuestraFirma)
            {
                ConFirmaRes = "1";
                // Signatures are fetched by trimmed procedure number; only X_FirmaGerencia is
                // used, and FirmaGerente stays null when it is absent.
                DocumentoBandeja DocumentoBan = Comun.Globales.ServicioRemoto.ConsultaFirmas(tramiteInmOnline.NumeroTramite.Trim());
                if (DocumentoBan.X_FirmaGerencia != null)
                {
                    FirmaGerente = DocumentoBan.X_FirmaGerencia;
                }
            }
            else
            {
                ConFirmaRes = "0";
            }


            // The report data source is a one-element list. Its single row carries the barcode
            // image and the signature bytes, and the same list is bound to whichever variant is
            // built.
            CodigoBarraRpt CodigoBarra_eDir = new CodigoBarraRpt();
            List<CodigoBarraRpt> listaCodigoBarra_eDir = new List<CodigoBarraRpt>();
            CodigoBarraRpt barraCod = new CodigoBarraRpt();
            Barcode39 bc39 = new Barcode39();
            // A Code 39 barcode of the procedure number, drawn black on white, turned into a
            // System.Drawing.Image and then into a byte array through ImageConverter so it can be
            // a report field.
            bc39.Code = tramiteInmOnline.NumeroTramite;
            System.Drawing.Image imgBarCod = bc39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
            ImageConverter imageConverter = new ImageConverter();
            barraCod.CodigoBarra = (byte[])imageConverter.ConvertTo(imgBarCod, typeof(byte[]));
            barraCod.FirmaGerente = FirmaGerente;
            listaCodigoBarra_eDir.Add(barraCod);

            try
            {
                // The resolution record and its supporting text are both required, since
                // RequisitoAdjunto becomes TextoJustificacion. When either is missing the method
                // shows the message and returns without building a report.
                if (m_documento == null || m_documento.RequisitoAdjunto == null)
                {
                    MessageBox.Show("Debe registrar el sustento de la Resolución.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    return;
                }
            }
            catch (Exception)
            {
            }

            // Used only by the PDF export path of each variant block.
            byte[] listaFotos;
            Stream memory;
            #region 1. Abandono

            // Abandonment variant. The three blocks set the same parameter names from the same
            // values; only the report class they create differs.
            if (bRGAbandono)
            {
                _rptResol_Abandono_Prov = new rptResol_CCM_Abandono_Prov();
                _rptResol_Abandono_Prov.SetDataSource(listaCodigoBarra_eDir);

                // Both header parameters are wrapped in literal double quotes. AnhoEncabezado is
                // upper-cased and trimmed, while EncabezadoYear keeps the stored text as it is.
                _rptResol_Abandono_Prov.SetParameterValue("AnhoEncabezado", "\"" + encabezadoAno.Nombre.ToUpper().Trim() + "\"");
                _rptResol_Abandono_Prov.SetParameterValue("EncabezadoYear", "\"" + encabezadoAno.Nombre + "\"");
                _rptResol_Abandono_Prov.SetParameterValue("NumResGer", m_documento.NumeroDoc);
                // Each name part goes through FirstCharUpper, and the parts are joined with single
                // spaces.
                _rptResol_Abandono_Prov.SetParameterValue("NombreCompleto", FirstCharUpper(personaConsultaTitular.Nombre) + " " + FirstCharUpper(personaConsultaTitular.ApellidoPaterno) + " " +
                   FirstCharUpper(personaConsultaTitular.ApellidoMaterno));
                _rptResol_Abandono_Prov.SetParameterValue("Nombre", FirstCharUpper(personaConsultaTitular.Nombre));
                _rptResol_Abandono_Prov.SetParameterValue("Apellidos", FirstCharUpper(personaConsultaTitular.ApellidoPaterno) + " " + FirstCharUpper(personaConsultaTitular.ApellidoMaterno));
                // Description and sigla for both statuses come from the same master entries, keyed
                // by the status change's previous and requested IDs.
                _rptResol_Abandono_Prov.SetParameterValue("CalAnt", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalAnterior].Descripcion.ToString());
                _rptResol_Abandono_Prov.SetParameterValue("CalNuev", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalSolicitada].Descripcion.ToString());
                _rptResol_Abandono_Prov.SetParameterValue("SiglaCalAnt", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalAnterior].Sigla.ToString());
                _rptResol_Abandono_Prov.SetParameterValue("SiglaCalNuev", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalSolicitada].Sigla.ToString());
                _rptResol_Abandono_Prov.SetParameterValue("Nacionalidad", Comun.Globales.PaisMaestro[personaConsultaTitular.IdPaisNacionalidad].Nacionalidad.Trim());
                // Passed as the record's FechaEmision value itself, unlike the procedure and
                // report dates, which go through funcioFechaReporte first.
                _rptResol_Abandono_Prov.SetParameterValue("FechaResolucion", m_documento.FechaEmision);
                _rptResol_Abandono_Prov.SetParameterValue("E_DirGSMJef", E_DirGSMJef);
                // Both come from the procedure's FechaHora: tipo "1" gives a stamp such as
                // "05MAR2021", and "2" gives "2021".
                _rptResol_Abandono_Prov.SetParameterValue("FechaTramite", funcioFechaReporte(tramiteInmOnline.FechaHora, "1"));
                _rptResol_Abandono_Prov.SetParameterValue("AnioResolucion", funcioFechaReporte(tramiteInmOnline.FechaHora, "2"));
                _rptResol_Abandono_Prov.SetParameterValue("NumeroTramite", tramiteInmOnline.NumeroTramite);

                // Dependency name and sigla come from the master entry for
                // Globales.DependenciaConfigurada, not from the procedure.
                _rptResol_Abandono_Prov.SetParameterValue("NombDependencia", Comun.Globales.DependenciaMaestro[Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada].Nombre);
                _rptResol_Abandono_Prov.SetParameterValue("SiglasDependencia", Comun.Globales.DependenciaMaestro[Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada].Sigla);
                _rptResol_Abandono_Prov.SetParameterValue("TextoJustificacion", m_documento.RequisitoAdjunto);
                _rptResol_Abandono_Prov.SetParameterValue("UsuarioOficio", DocumentoINF.SUsuarioOficio);

                // Same two formats as above, but applied to the report document's emission date.
                _rptResol_Abandono_Prov.SetParameterValue("FechaInforme", funcioFechaReporte(DocumentoINF.FechaEmision, "1"));
                _rptResol_Abandono_Prov.SetParameterValue("AnioInforme", funcioFechaReporte(DocumentoINF.FechaEmision, "2"));
                _rptResol_Abandono_Prov.SetParameterValue("NumeroInforme", DocumentoINF.NumeroDoc);

                _rptResol_Abandono_Prov.SetParameterValue("FirmaValida", ConFirmaRes);
                if (MuestraInforme)
                {
                    // Opens a preview with device selection hidden and the print and export
                    // buttons shown; nothing is stored in m_Resolucion on this path.
                    Comun.Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false, BotonImprimir = true, BotonExportar = true }, _rptResol_Abandono_Prov, this);
                }
                else
                {
                    listaFotos = null;
                    // Exports to a PDF stream and copies it into an array sized to the stream
                    // length, then hands the bytes to m_Resolucion.
                    memory = _rptResol_Abandono_Prov.ExportToStream(ExportFormatType.PortableDocFormat);
                    listaFotos = new byte[memory.Length];
                    memory.Read(listaFotos, 0, Convert.ToInt32(memory.Length));
                    //Le asigno los datos a la propiedad de la clase para luiego ser grabada.                                                          
                    m_Resolucion = listaFotos;
                }
                // Returning here keeps the later flags from producing a second report in the same
                // call.
                return;
            }
            #endregion

            #region 2. Improcedente
            // Improper variant, reached only when bRGAbandono is false; it takes the same
            // parameters from the same sources as the abandonment block.
            if (bRGImprocedente)
            {
                _rptResol_Improcedente_Prov = new rptResol_CCM_Improcedente_Prov();
                _rptResol_Improcedente_Prov.SetDataSource(listaCodigoBarra_eDir);

                _rptResol_Improcedente_Prov.SetParameterValue("AnhoEncabezado", "\"" + encabezadoAno.Nombre.ToUpper().Trim() + "\"");
                _rptResol_Improcedente_Prov.SetParameterValue("EncabezadoYear", "\"" + encabezadoAno.Nombre + "\"");
                _rptResol_Improcedente_Prov.SetParameterValue("NumResGer", m_documento.NumeroDoc);
                _rptResol_Improcedente_Prov.SetParameterValue("NombreCompleto", FirstCharUpper(personaConsultaTitular.Nombre) + " " + FirstCharUpper(personaConsultaTitular.ApellidoPaterno) + " " +
                FirstCharUpper(personaConsultaTitular.ApellidoMaterno));
                _rptResol_Improcedente_Prov.SetParameterValue("Nombre", FirstCharUpper(personaConsultaTitular.Nombre));
                _rptResol_Improcedente_Prov.SetParameterValue("Apellidos", FirstCharUpper(personaConsultaTitular.ApellidoPaterno) + " " + FirstCharUpper(personaConsultaTitular.ApellidoMaterno));
                _rptResol_Improcedente_Prov.SetParameterValue("CalAnt", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalAnterior].Descripcion.ToString());
                _rptResol_Improcedente_Prov.SetParameterValue("CalNuev", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalSolicitada].Descripcion.ToString());
                _rptResol_Improcedente_Prov.SetParameterValue("SiglaCalAnt", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalAnterior].Sigla.ToString());
                _rptResol_Improcedente_Prov.SetParameterValue("SiglaCalNuev", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalSolicitada].Sigla.ToString());
                _rptResol_Improcedente_Prov.SetParameterValue("Nacionalidad", Comun.Globales.PaisMaestro[personaConsultaTitular.IdPaisNacionalidad].Nacionalidad.Trim());
                _rptResol_Improcedente_Prov.SetParameterValue("FechaResolucion", m_documento.FechaEmision);
                _rptResol_Improcedente_Prov.SetParameterValue("E_DirGSMJef", E_DirGSMJef);
                _rptResol_Improcedente_Prov.SetParameterValue("FechaTramite", funcioFechaReporte(tramiteInmOnline.FechaHora, "1"));
                _rptResol_Improcedente_Prov.SetParameterValue("AnioResolucion", funcioFechaReporte(tramiteInmOnline.FechaHora, "2"));
                _rptResol_Improcedente_Prov.SetParameterValue("NumeroTramite", tramiteInmOnline.NumeroTramite);

                _rptResol_Improcedente_Prov.SetParameterValue("NombDependencia", Comun.Globales.DependenciaMaestro[Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada].Nombre);
                _rptResol_Improcedente_Prov.SetParameterValue("SiglasDependencia", Comun.Globales.DependenciaMaestro[Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada].Sigla);
                _rptResol_Improcedente_Prov.SetParameterValue("TextoJustificacion", m_documento.RequisitoAdjunto);
                _rptResol_Improcedente_Prov.SetParameterValue("UsuarioOficio", DocumentoINF.SUsuarioOficio);

                _rptResol_Improcedente_Prov.SetParameterValue("FechaInforme", funcioFechaReporte(DocumentoINF.FechaEmision, "1"));
                _rptResol_Improcedente_Prov.SetParameterValue("AnioInforme", funcioFechaReporte(DocumentoINF.FechaEmision, "2"));
                _rptResol_Improcedente_Prov.SetParameterValue("NumeroInforme", DocumentoINF.NumeroDoc);

                _rptResol_Improcedente_Prov.SetParameterValue("FirmaValida", ConFirmaRes);
                if (MuestraInforme)
                {
                    Comun.Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false, BotonImprimir = true, BotonExportar = true }, _rptResol_Improcedente_Prov, this);
                }
                else
                {
                    listaFotos = null;
                    memory = _rptResol_Improcedente_Prov.ExportToStream(ExportFormatType.PortableDocFormat);
                    listaFotos = new byte[memory.Length];
                    memory.Read(listaFotos, 0, Convert.ToInt32(memory.Length));
                    //Le asigno los datos a la propiedad de la clase para luiego ser grabada.                                                          
                    m_Resolucion = listaFotos;
                }
                return;
            }
            #endregion

            #region 3. Desistimiento

            // Withdrawal variant, reached only when both earlier flags are false. As the last
            // block it needs no return and simply reaches the end of the method.
            if (bRGDesestimiento)
            {
                _rptResol_Desistimiento_Prov = new rptResol_CCM_Desistimiento_Prov();
                _rptResol_Desistimiento_Prov.SetDataSource(listaCodigoBarra_eDir);

                _rptResol_Desistimiento_Prov.SetParameterValue("AnhoEncabezado", "\"" + encabezadoAno.Nombre.ToUpper().Trim() + "\"");
                _rptResol_Desistimiento_Prov.SetParameterValue("EncabezadoYear", "\"" + encabezadoAno.Nombre + "\"");
                _rptResol_Desistimiento_Prov.SetParameterValue("NumResGer", m_documento.NumeroDoc);
                _rptResol_Desistimiento_Prov.SetParameterValue("NombreCompleto", FirstCharUpper(personaConsultaTitular.Nombre) + " " + FirstCharUpper(personaConsultaTitular.ApellidoPaterno) + " " +
                FirstCharUpper(personaConsultaTitular.ApellidoMaterno));
                _rptResol_Desistimiento_Prov.SetParameterValue("Nombre", FirstCharUpper(personaConsultaTitular.Nombre));
                _rptResol_Desistimiento_Prov.SetParameterValue("Apellidos", FirstCharUpper(personaConsultaTitular.ApellidoPaterno) + " " + FirstCharUpper(personaConsultaTitular.ApellidoMaterno));
                _rptResol_Desistimiento_Prov.SetParameterValue("CalAnt", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalAnterior].Descripcion.ToString());
                _rptResol_Desistimiento_Prov.SetParameterValue("CalNuev", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalSolicitada].Descripcion.ToString());
                _rptResol_Desistimiento_Prov.SetParameterValue("SiglaCalAnt", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalAnterior].Sigla.ToString());
                _rptResol_Desistimiento_Prov.SetParameterValue("SiglaCalNuev", Comun.Globales.CalidadMigratoriaMaestro[cambioCalMig.IdCalSolicitada].Sigla.ToString());
                _rptResol_Desistimiento_Prov.SetParameterValue("Nacionalidad", Comun.Globales.PaisMaestro[personaConsultaTitular.IdPaisNacionalidad].Nacionalidad.Trim());
                _rptResol_Desistimiento_Prov.SetParameterValue("FechaResolucion", m_documento.FechaEmision);
                _rptResol_Desistimiento_Prov.SetParameterValue("E_DirGSMJef", E_DirGSMJef);
                _rptResol_Desistimiento_Prov.SetParameterValue("FechaTramite", funcioFechaReporte(tramiteInmOnline.FechaHora, "1"));                
                _rptResol_Desistimiento_Prov.SetParameterValue("AnioResolucion", funcioFechaReporte(tramiteInmOnline.FechaHora, "2"));
                _rptResol_Desistimiento_Prov.SetParameterValue("NumeroTramite", tramiteInmOnline.NumeroTramite);
                
                _rptResol_Desistimiento_Prov.SetParameterValue("NombDependencia", Comun.Globales.DependenciaMaestro[Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada].Nombre );
                _rptResol_Desistimiento_Prov.SetParameterValue("SiglasDependencia", Comun.Globales.DependenciaMaestro[Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada].Sigla);
                _rptResol_Desistimiento_Prov.SetParameterValue("TextoJustificacion", m_documento.RequisitoAdjunto);
                _rptResol_Desistimiento_Prov.SetParameterValue("UsuarioOficio", DocumentoINF.SUsuarioOficio);

                _rptResol_Desistimiento_Prov.SetParameterValue("FechaInforme", funcioFechaReporte(DocumentoINF.FechaEmision, "1"));
                _rptResol_Desistimiento_Prov.SetParameterValue("AnioInforme", funcioFechaReporte(DocumentoINF.FechaEmision, "2"));
                _rptResol_Desistimiento_Prov.SetParameterValue("NumeroInforme", DocumentoINF.NumeroDoc);
                
                _rptResol_Desistimiento_Prov.SetParameterValue("FirmaValida", ConFirmaRes);
                if (MuestraInforme)
                {
                    Comun.Impresion.Preliminar(new ParametrosDevice { MostrarDevice = false, BotonImprimir = true, BotonExportar = true }, _rptResol_Desistimiento_Prov, this);
                }
                else
                {
                    listaFotos = null;
                    memory = _rptResol_Desistimiento_Prov.ExportToStream(ExportFormatType.PortableDocFormat);
                    listaFotos = new byte[memory.Length];
                    memory.Read(listaFotos, 0, Convert.ToInt32(memory.Length));
                    //Le asigno los datos a la propiedad de la clase para luiego ser grabada.                                                          
                    m_Resolucion = listaFotos;
                }
            }
            #endregion

          
        }
        /// <summary>
        /// Formats a date for report parameters according to tipo. "1" gives a two-digit day, a
        /// three-letter Spanish month abbreviation and the four-digit year with no separators, so 5
        /// March 2021 gives "05MAR2021". "2" gives the year alone, "2021". Any other tipo returns
        /// an empty string.
        /// </summary>
        public string funcioFechaReporte(DateTime fecha, string tipo)
        {
            string fh = "";
            int dia = fecha.Day;
            int mes = fecha.Month;
            string mesAscii = "";
            string year;
            int auxyear = fecha.Year;
            year = auxyear.ToString();
            if (tipo == "1")
            {   //EXTRAE EL FORMATO MES 
                // The Month value selects the Spanish abbreviation, so month 8 gives "AGO" and
                // month 12 gives "DIC".
                switch (mes)
                {
                    case 1:
                        mesAscii = "ENE";
                        break;
                    case 2:
                        mesAscii = "FEB";
                        break;
                    case 3:
                        mesAscii = "MAR";
                        break;
                    case 4:
                        mesAscii = "ABR";
                        break;
                    case 5:
                        mesAscii = "MAY";
                        break;
                    case 6:
                        mesAscii = "JUN";
                        break;
                    case 7:
                        mesAscii = "JUL";
                        break;
                    case 8:
                        mesAscii = "AGO";
                        break;
                    case 9:
                        mesAscii = "SEP";
                        break;
                    case 10:
                        mesAscii = "OCT";
                        break;
                    case 11:
                        mesAscii = "NOV";
                        break;
                    case 12:
                        mesAscii = "DIC";
                        break;
                    default:
                        mesAscii = "";
                        break;
                }
                // The "00" format pads single-digit days, so day 5 becomes "05" and day 23 stays
                // "23".
                fh = dia.ToString("00") + mesAscii + year;
            }
            if (tipo == "2")
            {   //EXTRAE EL FORMATO AÑO
                fh = year.ToString();
            }
            return fh;

        }

        /// <summary>
        /// Sets pictureBox1 to 210x110, adds it to the form's controls and assigns it a new 200x100
        /// bitmap painted with horizontal stripes.
        /// </summary>
        public void CreateBitmapAtRuntime()
        {
            pictureBox1.Size = new Size(210, 110);
            this.Controls.Add(pictureBox1);
            Bitmap image = new Bitmap(200, 100);
            Int32 loopX, loopY = 0;

            Graphics objGraphics = Graphics.FromImage(image);
            // loopX takes the values 0, 20, 40, 60 and 80, giving five passes. Each pass paints a
            // red band 10 pixels high at loopY (0, 20, …, 80) and a white band at loopX + 11 (11,
            // 31, …, 91). The last white band is cut off at the bitmap's bottom edge. Rows 10, 30,
            // 50, 70 and 90 keep the new bitmap's initial transparent pixels.
            for (loopX = 0; loopX <= 100 - 1; loopX += 20)
            {
                objGraphics.FillRectangle(Brushes.Red, 0, loopY, 200, 10);
                // A white band's last row, such as row 20, is painted red again by the next pass's
                // red band.
                objGraphics.FillRectangle(Brushes.White, 0, loopX + 11, 200, 10);
                loopY += 20;
            }
            pictureBox1.Image = image;
        }

        /// <summary>
        /// Maps a procedure type number to a code prefix: 55 gives SOL, 59 CCV, 31 COV, 58 CCM and
        /// 93 PTP-001, while 92 depends on the date. Any other number yields an empty string. The
        /// checks are separate ifs, but the numbers are distinct, so at most one of them applies.
        /// </summary>
        private string tiptramite(int tiptr)
        {
            string tip_codigo = "";
            if (tiptr == 55) { tip_codigo = "SOL"; }
            if (tiptr == 59) { tip_codigo = "CCV"; }
            if (tiptr == 31) { tip_codigo = "COV"; }
            if (tiptr == 58) { tip_codigo = "CCM"; }
            if (tiptr == 92)
            {
                // For type 92 the prefix depends on the date part of m_tramiteInm.FechaHora, so
                // that field must be loaded before the call. Dates up to 31/07/2017 give PTPV-002,
                // 01/08/2017 to 23/01/2018 give PTP, and 24/01/2018 to 30/06/2019 give PTP-3. Any
                // later date leaves the empty string. The date literals are written
                // day/month/year.
                if (m_tramiteInm.FechaHora.Date <= Convert.ToDateTime("31/07/2017").Date)
                {
                    tip_codigo = "PTPV-002";
                }
                else {
                        if (m_tramiteInm.FechaHora.Date >= Convert.ToDateTime("01/08/2017").Date && m_tramiteInm.FechaHora.Date <= Convert.ToDateTime("23/01/2018").Date)
                        {
                            tip_codigo = "PTP";
                        }
                        else{
                             if (m_tramiteInm.FechaHora.Date >=  Convert.ToDateTime("24/01/2018").Date &&  m_tramiteInm.FechaHora.Date <=  Convert.ToDateTime("30/06/2019").Date)
                             {
                                 tip_codigo = "PTP-3";                                
                             }                            
                        } 
                    }
            }
            if (tiptr == 93) { tip_codigo = "PTP-001"; }

            return tip_codigo;
        }


        private void ctlNroOficio_TextChanged(object sender, EventArgs e)
        {
           
        }
    }
}
