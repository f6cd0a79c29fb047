/*
 * Provides static helpers for the passport workflow. WebServices reads office and user ids from
 * remote parameters and sends the application to the document-tracking web service, either
 * registering it or forwarding it between offices, then stores the returned number or index
 * through TramiteActualizaNroSige. ProcesarCaracteresEspeciales, MRVLine1, MRVLine2 and
 * MRVCheckDigit turn names, dates and the passport number into 44-character machine-readable
 * lines, and OCRBInterpretar maps the XX escapes back to accented letters. ImprimirFormularioF001
 * fills one report row from the application and lookup tables, then prints or previews it with
 * Crystal Reports, and EvaluarExpedienteAProcesar gates processing with ordered checks that show a
 * message.
 */
namespace Torbeto.Sim.Interfaz.Comun
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun.EntidadesRpt;
    using TramiteF001 = Torbeto.Sim.Interfaz.Comun.EntidadesRpt.TramiteF001;
    using Torbeto.Sim.Interfaz.Comun.wssige;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Stateless helper class: every member is static and reads or writes shared state only through
    /// Globales, so callers need no instance and no call order between these methods.
    /// </summary>
    public class LibSimPas
    {
        /// <summary>
        /// Shows a warning only when the flag equals 2; any other value, including 0 or 1, returns
        /// without showing anything.
        /// </summary>
        public static void Onpe(int m_deuda)
        {
            if (m_deuda == 2)
            {
                MessageBox.Show("Tiene Deuda Pendiente con la ONPE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Registers the application in the document-tracking service (stage 1) or forwards it
        /// between offices (stages 2-7). It then stores the returned tracking number or index
        /// through TramiteActualizaNroSige. Every exception, whether from the service, parameter
        /// parsing or the response, is shown to the user through SimException.LanzarError.
        /// </summary>
        public static void WebServices(string m_aplicativo, int m_etapa, int m_tipotramite, string m_nroExpediente, Persona m_persona, string m_ultimaetapa, string m_sloginsige)
        {
            try
            {
                string m_mensaje;

                wssige.wssige m_wssige = new wssige.wssige();
                // Each of these seven parameters is fetched with its own remote call and converted
                // with Convert.ToInt32; a missing or non-numeric value throws here, before any
                // service call, and the catch at the end reports it.
                int m_IdOrganizacion = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_ORGANIZACION"));
                int m_IdTomaDatos = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_TOMADATOS"));
                int m_IdBiometria = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_BIOMETRIA"));
                int m_IdImpresion = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_IMPRESION"));
                int m_IdControlCalidad = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_CONTROLCALIDAD"));
                int m_IdEntrega = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_ENTREGA"));
                int m_IdUsuarioSIGE = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_USUARIOSIGE"));

                DateTime m_FechaHoy = Globales.ServicioRemoto.FechaActual();
                String m_FechaHoyC = Convert.ToString(m_FechaHoy);
                String m_anio = Convert.ToString(m_FechaHoy.Year);

                // Definiciones de variables para Nuevas Ramas
                Int32 q;
                int[] m_FolioRuta;
                int m_Folios = 1;
                string[] m_CoRuta;

                // First pass chooses the summary text per stage; an unknown stage warns and
                // returns here, so neither the service nor TramiteActualizaNroSige is called for
                // it.
                switch (m_etapa)
                {
                    case 1:
                        m_mensaje = "Expedicion de Pasaportes";
                        break;

                    case 2:
                        //  Biometria
                        m_mensaje = "xxxxxx";
                        break;

                    case 3:
                        //  Impresion
                        m_mensaje = "Impresion";
                        break;

                    case 4:
                        //  Control de Calidad
                        m_mensaje = "xxxxxx";
                        break;

                    case 5:
                        //  Entrega
                        m_mensaje = "Entrega";
                        break;

                    case 6:
                        //  Deshacer Entrega
                        m_mensaje = "Deshacer Entrega";
                        break;

                    case 7:
                        //  Anular Tramite      
                        m_mensaje = "Anular Tramite";
                        break;

                    default:
                        MessageBox.Show("No se Registro el Tramite en el S.I.G.E, Verifique", "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                }

                // Each forwarding request sends a single folio and a single route; the route id is
                // the caller's last-stage value, taken as a string without parsing.
                m_Folios = 1;

                m_FolioRuta = new int[m_Folios];
                m_FolioRuta[0] = 1;

                q = 1;
                m_CoRuta = new String[q];
                m_CoRuta[0] = m_ultimaetapa;

                switch (m_etapa)
                {
                    // Stage 1 creates the document in the service instead of forwarding an
                    // existing one; the source office is data entry and the destination is
                    // biometrics.
                    case 1:
                        //  Toma de Datos

                        RegistraDocumentoExterno m_RecDocExterno = new RegistraDocumentoExterno();

                        m_RecDocExterno.p_idoficina = m_IdTomaDatos;
                        m_RecDocExterno.p_oficinadestino = m_IdBiometria;     // ID Biometria
                        m_RecDocExterno.p_anio = m_anio;
                        m_RecDocExterno.p_fechadoc = m_FechaHoy.ToShortDateString();
                        m_RecDocExterno.p_folios = 1;
                        // Each xxxSpecified flag is set to true because the generated proxy
                        // serializes a value-type field only when its companion flag is true;
                        // leaving one false would omit that field from the request.
                        m_RecDocExterno.p_foliosSpecified = true;
                        m_RecDocExterno.p_idclasificacion = 1;
                        m_RecDocExterno.p_idclasificacionSpecified = true;
                        m_RecDocExterno.p_idindicacion = "1";
                        m_RecDocExterno.p_idoficinaSpecified = true;
                        m_RecDocExterno.p_idorganizacion = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("ID_ORGANIZACION"));
                        m_RecDocExterno.p_idorganizacionSpecified = true;
                        m_RecDocExterno.p_idprioridad = 1;
                        m_RecDocExterno.p_idprioridadSpecified = true;
                        m_RecDocExterno.p_idprocedimiento = 1;
                        m_RecDocExterno.p_idprocedimientoSpecified = true;
                        m_RecDocExterno.p_idtipodocumento = 30;     // ID TIPO DOCUMENTO 30 ASOCIADO AL TIPO DE DOCUMENTO EXPEDICION PASAPORTES
                        m_RecDocExterno.p_idtipodocumentoSpecified = true;
                        // An empty login string falls back to the configured service user id; any
                        // other value must be numeric, otherwise Convert.ToInt32 throws and the
                        // request is never sent.
                        m_RecDocExterno.p_idusuario = (m_sloginsige == "" ? m_IdUsuarioSIGE : Convert.ToInt32(m_sloginsige));
                        m_RecDocExterno.p_idusuarioSpecified = true;
                        m_RecDocExterno.p_mesapartes = "-----";
                        m_RecDocExterno.p_nrodocumento = Convert.ToString(m_nroExpediente);
                        m_RecDocExterno.p_nroexpediente = "";
                        m_RecDocExterno.p_obsdoc = Convert.ToString(m_persona.Observaciones);
                        m_RecDocExterno.p_oficinadestinoSpecified = true;
                        m_RecDocExterno.p_sumilla = m_mensaje;
                        m_RecDocExterno.p_tipotramite = 1;
                        m_RecDocExterno.p_tipotramiteSpecified = true;
                        m_RecDocExterno.p_obsdoc = "Toma de Datos";
                        m_RecDocExterno.p_remitente = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre;

                        // The reply is a comma-separated string; only the second and third fields
                        // are kept, as the tracking number and its index.
                        RegistraDocumentoExternoResponse m_respuesta = m_wssige.RegistraDocumentoExterno(m_RecDocExterno);
                        string m_detallerespuesta = m_respuesta.@return;
                        char[] caracteres = { ',' };
                        string[] m_datarespuesta = m_detallerespuesta.Split(caracteres);
                        int m_contador = 0;
                        string m_nrosige = "";
                        string m_nrosigeindex = "";

                        // Example: a reply "R,000123,45" gives m_nrosige "000123" and
                        // m_nrosigeindex "45". A reply with fewer than three fields leaves the
                        // index as "", so int.Parse below throws and the catch reports it after
                        // the document was already created in the service.
                        foreach (string m_datos in m_datarespuesta)
                        {
                            m_contador++;
                            if (m_contador == 2)
                            {
                                m_nrosige = m_datos;
                            }
                            if (m_contador == 3)
                            {
                                m_nrosigeindex = m_datos;
                            }
                        }
                        // Stores both values against the application number so later stages can
                        // refer to the registered document.
                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_nroExpediente, m_nrosige, int.Parse(m_nrosigeindex));

                        break;

                    case 2:

                        //  Biometria
                        derivarDocumento derri2 = new derivarDocumento();
                        // Forwarding requests share one shape: action "1", the one-element folio
                        // and route arrays, source and destination office ids, the acting user and
                        // a TF code; they differ only in offices, observation text and TF.
                        derri2.id_accion = "1";
                        derri2.id_foliosruta = m_FolioRuta;
                        derri2.id_oficinaorigen = m_IdImpresion;
                        derri2.id_oficinaorigenSpecified = true;
                        derri2.id_ofiicnadestino = m_IdEntrega;
                        derri2.id_ofiicnadestinoSpecified = true;
                        derri2.id_usuarioorigen = (m_sloginsige == "" ? m_IdUsuarioSIGE : Convert.ToInt32(m_sloginsige));
                        derri2.id_usuarioorigenSpecified = true;
                        derri2.idRuta = m_CoRuta;
                        derri2.observaciones = "Impresion";
                        derri2.TF = 0;
                        derri2.TFSpecified = true;

                        derivarDocumentoResponse resmm = m_wssige.derivarDocumento(derri2);

                        // The forwarding reply is stored as the index, with "-1" passed as the
                        // tracking number for every forwarding stage.
                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_nroExpediente, "-1", resmm.@return);
                        break;

                    case 3:
                        //  Impresion
                        derivarDocumento derri = new derivarDocumento();
                        derri.id_accion = "1";
                        derri.id_foliosruta = m_FolioRuta;
                        derri.id_oficinaorigen = m_IdImpresion;
                        derri.id_oficinaorigenSpecified = true;
                        derri.id_ofiicnadestino = m_IdEntrega;
                        derri.id_ofiicnadestinoSpecified = true;
                        derri.id_usuarioorigen = (m_sloginsige == "" ? m_IdUsuarioSIGE : Convert.ToInt32(m_sloginsige));
                        derri.id_usuarioorigenSpecified = true;
                        derri.idRuta = m_CoRuta;
                        derri.observaciones = "Impresion";
                        derri.TF = 0;
                        derri.TFSpecified = true;

                        derivarDocumentoResponse dereespo = m_wssige.derivarDocumento(derri);

                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_nroExpediente, "-1", dereespo.@return);
                        break;

                    case 4:
                        //  Control de Calidad
                        derivarDocumento deri = new derivarDocumento();
                        deri.id_accion = "1";
                        deri.id_foliosruta = m_FolioRuta;
                        deri.id_oficinaorigen = m_IdBiometria;
                        deri.id_oficinaorigenSpecified = true;
                        deri.id_ofiicnadestino = m_IdImpresion;
                        deri.id_ofiicnadestinoSpecified = true;
                        deri.id_usuarioorigen = (m_sloginsige == "" ? m_IdUsuarioSIGE : Convert.ToInt32(m_sloginsige));
                        deri.id_usuarioorigenSpecified = true;
                        deri.idRuta = m_CoRuta;
                        deri.observaciones = "Entrega";
                        // TF is 1 here and in stage 5, 0 in stages 2 and 3, 2 in stage 6 and 3 in
                        // stage 7.
                        deri.TF = 1;
                        deri.TFSpecified = true;

                        derivarDocumentoResponse dereespd = m_wssige.derivarDocumento(deri);

                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_nroExpediente, "-1", dereespd.@return);
                        break;

                    case 5:
                        //  Entrega
                        derivarDocumento der = new derivarDocumento();
                        der.id_accion = "1";
                        der.id_foliosruta = m_FolioRuta;
                        der.id_oficinaorigen = m_IdBiometria;
                        der.id_oficinaorigenSpecified = true;
                        der.id_ofiicnadestino = m_IdImpresion;
                        der.id_ofiicnadestinoSpecified = true;
                        der.id_usuarioorigen = (m_sloginsige == "" ? m_IdUsuarioSIGE : Convert.ToInt32(m_sloginsige));
                        der.id_usuarioorigenSpecified = true;
                        der.idRuta = m_CoRuta;
                        der.observaciones = "Entrega";
                        der.TF = 1;
                        der.TFSpecified = true;

                        derivarDocumentoResponse derespu = m_wssige.derivarDocumento(der);

                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_nroExpediente, "-1", derespu.@return);
                        break;

                    case 6:
                        //  Deshacer Entrega
                        derivarDocumento derd = new derivarDocumento();
                        derd.id_accion = "1";
                        derd.id_foliosruta = m_FolioRuta;
                        derd.id_oficinaorigen = m_IdBiometria;
                        derd.id_oficinaorigenSpecified = true;
                        derd.id_ofiicnadestino = m_IdImpresion;
                        derd.id_ofiicnadestinoSpecified = true;
                        derd.id_usuarioorigen = (m_sloginsige == "" ? m_IdUsuarioSIGE : Convert.ToInt32(m_sloginsige));
                        derd.id_usuarioorigenSpecified = true;
                        derd.idRuta = m_CoRuta;
                        derd.observaciones = "Deshacer Entrega";
                        derd.TF = 2;
                        derd.TFSpecified = true;

                        derivarDocumentoResponse ders = m_wssige.derivarDocumento(derd);

                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_nroExpediente, "-1", ders.@return);
                        break;

                    case 7:
                        //  Anular Tramite
                        derivarDocumento derda = new derivarDocumento();
                        derda.id_accion = "1";
                        derda.id_foliosruta = m_FolioRuta;
                        // Cancellation routes from the data-entry office to biometrics, unlike the
                        // other forwarding stages, which use the biometrics, printing and delivery
                        // offices.
                        derda.id_oficinaorigen = m_IdTomaDatos;                                     //  Toma de Datos para Reenviar para Anulacion
                        derda.id_oficinaorigenSpecified = true;
                        derda.id_ofiicnadestino = m_IdBiometria;                                    // Biometria
                        derda.id_ofiicnadestinoSpecified = true;
                        derda.id_usuarioorigen = (m_sloginsige == "" ? m_IdUsuarioSIGE : Convert.ToInt32(m_sloginsige));
                        derda.id_usuarioorigenSpecified = true;
                        derda.idRuta = m_CoRuta;
                        derda.observaciones = "Anulación Tramite";
                        derda.TF = 3;
                        derda.TFSpecified = true;

                        derivarDocumentoResponse dersa = m_wssige.derivarDocumento(derda);

                        Globales.ServicioRemoto.TramiteActualizaNroSige(m_nroExpediente, "-1", dersa.@return);
                        break;

                    default:
                        MessageBox.Show("Etapa no Reconocida, Aplicativo de Pasaportes solo reconoce 5 Etapas, Verifique", "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                }
            }
            catch (Exception e)
            {
                // Any exception from the parameter reads, the service calls or the reply parsing
                // ends up here and is handed to SimException.LanzarError rather than rethrown to
                // the caller.
                SimException.LanzarError(e);
            }
        }

        /// <summary>
        /// Replaces accented vowels (acute, grave, circumflex, tilde, ring and some diaeresis
        /// forms) with unaccented uppercase vowels, lowercase ones included; all other characters,
        /// including Ñ, Ä, Ö and Ü, stay as they are. Example: "José" becomes "JosE". A null
        /// argument throws on the first Replace.
        /// </summary>
        public static string ProcesarCaracteresEspeciales(string Vpalabra)
        {
            Vpalabra = Vpalabra.Replace("Á", "A");
            Vpalabra = Vpalabra.Replace("É", "E");
            Vpalabra = Vpalabra.Replace("Í", "I");
            Vpalabra = Vpalabra.Replace("Ó", "O");
            Vpalabra = Vpalabra.Replace("Ú", "U");

            // Lowercase accented vowels map to uppercase letters too, so the result mixes case
            // when the input had lowercase letters.
            Vpalabra = Vpalabra.Replace("á", "A");
            Vpalabra = Vpalabra.Replace("é", "E");
            Vpalabra = Vpalabra.Replace("í", "I");
            Vpalabra = Vpalabra.Replace("ó", "O");
            Vpalabra = Vpalabra.Replace("ú", "U");

            Vpalabra = Vpalabra.Replace("À", "A");
            Vpalabra = Vpalabra.Replace("È", "E");
            Vpalabra = Vpalabra.Replace("Ì", "I");
            Vpalabra = Vpalabra.Replace("Ò", "O");
            Vpalabra = Vpalabra.Replace("Ù", "U");

            Vpalabra = Vpalabra.Replace("à", "A");
            Vpalabra = Vpalabra.Replace("è", "E");
            Vpalabra = Vpalabra.Replace("ì", "I");
            Vpalabra = Vpalabra.Replace("ò", "O");
            Vpalabra = Vpalabra.Replace("ù", "U");

            Vpalabra = Vpalabra.Replace("Â", "A");
            Vpalabra = Vpalabra.Replace("Ê", "E");
            Vpalabra = Vpalabra.Replace("Î", "I");
            Vpalabra = Vpalabra.Replace("Ô", "O");
            Vpalabra = Vpalabra.Replace("Û", "U");

            Vpalabra = Vpalabra.Replace("â", "A");
            Vpalabra = Vpalabra.Replace("ê", "E");
            Vpalabra = Vpalabra.Replace("î", "I");
            Vpalabra = Vpalabra.Replace("ô", "O");
            Vpalabra = Vpalabra.Replace("û", "U");

            Vpalabra = Vpalabra.Replace("Ã", "A");
            Vpalabra = Vpalabra.Replace("Õ", "O");

            Vpalabra = Vpalabra.Replace("ã", "A");
            Vpalabra = Vpalabra.Replace("õ", "O");

            Vpalabra = Vpalabra.Replace("Â", "A");
            Vpalabra = Vpalabra.Replace("Ê", "E");
            Vpalabra = Vpalabra.Replace("Î", "I");
            Vpalabra = Vpalabra.Replace("Ô", "O");
            Vpalabra = Vpalabra.Replace("Û", "U");

            Vpalabra = Vpalabra.Replace("â", "A");
            Vpalabra = Vpalabra.Replace("ê", "E");
            Vpalabra = Vpalabra.Replace("î", "I");
            Vpalabra = Vpalabra.Replace("ô", "O");
            Vpalabra = Vpalabra.Replace("û", "U");

            // Ring-accented A and U, lowercase forms included, also fold to A and U.
            Vpalabra = Vpalabra.Replace("Å", "A");
            Vpalabra = Vpalabra.Replace("å", "A");
            Vpalabra = Vpalabra.Replace("Ů", "U");
            Vpalabra = Vpalabra.Replace("ů", "U");

            Vpalabra = Vpalabra.Replace("Ë", "E");
            Vpalabra = Vpalabra.Replace("Ï", "I");


            Vpalabra = Vpalabra.Replace("ë", "E");
            Vpalabra = Vpalabra.Replace("ï", "I");

            // Each Replace returns a new string, so the caller's string is never changed; only the
            // returned value holds the result.
            return Vpalabra;
        }

        /// <summary>
        /// Builds the first 44-character machine-readable line: "P&lt;PER", then surnames,
        /// "&lt;&lt;", then given names, with spaces turned into '&lt;' and the result cut or
        /// padded to exactly 44 characters. Neither argument may be null, since Replace is called
        /// on each at once.
        /// </summary>
        public static string MRVLine1(string XApell, string xnomb)
        {
            // Ñ becomes N and each hyphen becomes the "XX" marker, which turns into one '<' near
            // the end; the marker is used because a literal '<' at this point would mix with the
            // separators added later.
            XApell = XApell.Replace("Ñ", "N");
            XApell = XApell.Replace("-", "XX");
            // Accented vowels fold to uppercase base letters as in ProcesarCaracteresEspeciales;
            // diaeresis vowels are left for the later XX handling.
            XApell = XApell.Replace("Á", "A");
            XApell = XApell.Replace("É", "E");
            XApell = XApell.Replace("Í", "I");
            XApell = XApell.Replace("Ó", "O");
            XApell = XApell.Replace("Ú", "U");

            XApell = XApell.Replace("á", "A");
            XApell = XApell.Replace("é", "E");
            XApell = XApell.Replace("í", "I");
            XApell = XApell.Replace("ó", "O");
            XApell = XApell.Replace("ú", "U");

            XApell = XApell.Replace("À", "A");
            XApell = XApell.Replace("È", "E");
            XApell = XApell.Replace("Ì", "I");
            XApell = XApell.Replace("Ò", "O");
            XApell = XApell.Replace("Ù", "U");

            XApell = XApell.Replace("à", "A");
            XApell = XApell.Replace("è", "E");
            XApell = XApell.Replace("ì", "I");
            XApell = XApell.Replace("ò", "O");
            XApell = XApell.Replace("ù", "U");

            XApell = XApell.Replace("Â", "A");
            XApell = XApell.Replace("Ê", "E");
            XApell = XApell.Replace("Î", "I");
            XApell = XApell.Replace("Ô", "O");
            XApell = XApell.Replace("Û", "U");

            XApell = XApell.Replace("â", "A");
            XApell = XApell.Replace("ê", "E");
            XApell = XApell.Replace("î", "I");
            XApell = XApell.Replace("ô", "O");
            XApell = XApell.Replace("û", "U");

            XApell = XApell.Replace("Ã", "A");
            XApell = XApell.Replace("Õ", "O");

            XApell = XApell.Replace("ã", "A");
            XApell = XApell.Replace("õ", "O");

            XApell = XApell.Replace("Â", "A");
            XApell = XApell.Replace("Ê", "E");
            XApell = XApell.Replace("Î", "I");
            XApell = XApell.Replace("Ô", "O");
            XApell = XApell.Replace("Û", "U");

            XApell = XApell.Replace("â", "A");
            XApell = XApell.Replace("ê", "E");
            XApell = XApell.Replace("î", "I");
            XApell = XApell.Replace("ô", "O");
            XApell = XApell.Replace("û", "U");

            XApell = XApell.Replace("Å", "A");
            XApell = XApell.Replace("å", "A");
            XApell = XApell.Replace("Ů", "U");
            XApell = XApell.Replace("ů", "U");

            String XSRLine, xward;

            // Trims the surnames, then the loop removes one space from each double space until
            // none remain, so any run of spaces shrinks to one. Example: "ROJAS   DIAZ" becomes
            // "ROJAS DIAZ".
            xward = XApell.Trim();
            String myward = xward;
            int Indx = myward.IndexOf("  ");

            while (Indx >= 0)
            { myward = myward.Substring(0, Indx) + myward.Substring(Indx + 1); Indx = myward.IndexOf("  "); };

            // The given names go through the same Ñ, hyphen and accent folding as the surnames.
            xnomb = xnomb.Replace("Ñ", "N");
            xnomb = xnomb.Replace("-", "XX");

            xnomb = xnomb.Replace("Á", "A");
            xnomb = xnomb.Replace("É", "E");
            xnomb = xnomb.Replace("Í", "I");
            xnomb = xnomb.Replace("Ó", "O");
            xnomb = xnomb.Replace("Ú", "U");

            xnomb = xnomb.Replace("á", "A");
            xnomb = xnomb.Replace("é", "E");
            xnomb = xnomb.Replace("í", "I");
            xnomb = xnomb.Replace("ó", "O");
            xnomb = xnomb.Replace("ú", "U");

            xnomb = xnomb.Replace("À", "A");
            xnomb = xnomb.Replace("È", "E");
            xnomb = xnomb.Replace("Ì", "I");
            xnomb = xnomb.Replace("Ò", "O");
            xnomb = xnomb.Replace("Ù", "U");

            xnomb = xnomb.Replace("à", "A");
            xnomb = xnomb.Replace("è", "E");
            xnomb = xnomb.Replace("ì", "I");
            xnomb = xnomb.Replace("ò", "O");
            xnomb = xnomb.Replace("ù", "U");

            xnomb = xnomb.Replace("Â", "A");
            xnomb = xnomb.Replace("Ê", "E");
            xnomb = xnomb.Replace("Î", "I");
            xnomb = xnomb.Replace("Ô", "O");
            xnomb = xnomb.Replace("Û", "U");

            xnomb = xnomb.Replace("â", "A");
            xnomb = xnomb.Replace("ê", "E");
            xnomb = xnomb.Replace("î", "I");
            xnomb = xnomb.Replace("ô", "O");
            xnomb = xnomb.Replace("û", "U");

            xnomb = xnomb.Replace("Ã", "A");
            xnomb = xnomb.Replace("Õ", "O");

            xnomb = xnomb.Replace("ã", "A");
            xnomb = xnomb.Replace("õ", "O");

            xnomb = xnomb.Replace("Â", "A");
            xnomb = xnomb.Replace("Ê", "E");
            xnomb = xnomb.Replace("Î", "I");
            xnomb = xnomb.Replace("Ô", "O");
            xnomb = xnomb.Replace("Û", "U");

            xnomb = xnomb.Replace("â", "A");
            xnomb = xnomb.Replace("ê", "E");
            xnomb = xnomb.Replace("î", "I");
            xnomb = xnomb.Replace("ô", "O");
            xnomb = xnomb.Replace("û", "U");

            xnomb = xnomb.Replace("Å", "A");
            xnomb = xnomb.Replace("å", "A");
            xnomb = xnomb.Replace("Ů", "U");
            xnomb = xnomb.Replace("ů", "U");

            // Same trim and space collapsing for the given names, so one space inside a name gives
            // one '<' in the line.
            xward = xnomb.Trim();
            String mynomb = xward;
            Indx = mynomb.IndexOf("  ");

            while (Indx >= 0)
            { mynomb = mynomb.Substring(0, Indx) + mynomb.Substring(Indx + 1); Indx = mynomb.IndexOf("  "); };

            // Apostrophes and periods are dropped without leaving a filler, so "O'NEIL" becomes
            // "ONEIL".
            myward = myward.Replace("'", "");
            mynomb = mynomb.Replace("'", "");

            myward = myward.Replace(".", "");
            mynomb = mynomb.Replace(".", "");

            // Example: surnames "ROJAS-DIAZ" and names "ANA MARIA" give
            // "P<PERROJASXXDIAZ<<ANA<MARIA" after uppercasing and space replacement, then
            // "P<PERROJAS<DIAZ<<ANA<MARIA" (26 characters) once XX is replaced, then padding to 44
            // with 18 '<'.
            XSRLine = "P<PER" + myward + "<<" + mynomb;
            XSRLine = XSRLine.ToUpper().Replace(' ', '<');
            // Diaeresis vowels become the XX marker plus the letter, and the XX replace below
            // leaves '<' followed by the letter. The lowercase forms were already turned into
            // uppercase by ToUpper, so the uppercase replacements handle them.
            XSRLine = XSRLine.Replace("Ä", "XXA");
            XSRLine = XSRLine.Replace("Ë", "XXE");
            XSRLine = XSRLine.Replace("Ï", "XXI");
            XSRLine = XSRLine.Replace("Ö", "XXO");
            XSRLine = XSRLine.Replace("Ü", "XXU");

            XSRLine = XSRLine.Replace("ä", "XXA");
            XSRLine = XSRLine.Replace("ë", "XXE");
            XSRLine = XSRLine.Replace("ï", "XXI");
            XSRLine = XSRLine.Replace("ö", "XXO");
            XSRLine = XSRLine.Replace("ü", "XXU");

            XSRLine = XSRLine.Replace("XX", "<");//se cruzaba con el < por eso se modifico " por XX

            // Names longer than the line are cut at 44 characters, and shorter ones are padded, so
            // the result is always exactly 44 characters long.
            if (XSRLine.Length > 44)
            { XSRLine = XSRLine.Substring(0, 44); }
            XSRLine = XSRLine.PadRight(44, '<');

            return XSRLine;
        }

        /// <summary>
        /// Builds the second 44-character machine-readable line from the passport number, birth
        /// date, sex letter and expiry date, filling in check digits at fixed positions. A null
        /// passport number, or any exception, returns an empty string instead of a line.
        /// </summary>
        public static string MRVLine2(string XPass, DateTime XFecnac, string xSexo, DateTime XFecExpir)
        {
            try
            {
                string XSRLine = null;

                if (XPass == null)
                {
                    return "";
                }
                // Layout after these appends: positions 0-8 passport number, 9 check digit, 10-12
                // "PER", 13-18 birth date, 19 check digit, 20 sex, 21-26 expiry date, 27 check
                // digit, 28-41 filler, 42 and 43 check digits. Each '3' is only a placeholder
                // replaced below. The fixed positions assume the number has at most 9 characters;
                // a longer one shifts every later field.
                XSRLine = XPass.PadRight(9, '<');
                XSRLine = XSRLine + "3PER" + XFecnac.ToString("yyMMdd") + "3";
                XSRLine = XSRLine + xSexo + XFecExpir.ToString("yyMMdd") + "3";

                // Uppercasing and replacing spaces keeps every character within digits, capital
                // letters and '<'; padding fills positions 28-43 with '<'.
                XSRLine = XSRLine.ToUpper().Replace(' ', '<');
                XSRLine = XSRLine.PadRight(44, '<');

                // build XSRLine check digits
                XSRLine = XSRLine.Substring(0, 9) + MRVCheckDigit(XSRLine.Substring(0, 9)) + XSRLine.Substring(10);
                // date of birth check
                XSRLine = XSRLine.Substring(0, 19) + MRVCheckDigit(XSRLine.Substring(13, 6)) + XSRLine.Substring(20);
                // date of expiration check
                XSRLine = XSRLine.Substring(0, 27) + MRVCheckDigit(XSRLine.Substring(21, 6)) + XSRLine.Substring(28);
                // personal nbr check
                XSRLine = XSRLine.Substring(0, 42) + MRVCheckDigit(XSRLine.Substring(28, 14)) + XSRLine.Substring(43);
                // full check
                XSRLine = XSRLine.Substring(0, 43) + MRVCheckDigit(XSRLine.Substring(0, 10) + XSRLine.Substring(13, 7) + XSRLine.Substring(21, 22));


                return XSRLine;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Computes one check digit: each character is worth its position in
        /// "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ" (digits 0-9, A=10 to Z=35), weights cycle 7, 3,
        /// 1, and the result is the weighted sum modulo 10 as a digit character. Example: "520727"
        /// gives 35+6+0+49+6+7=103, so "3".
        /// </summary>
        public static string MRVCheckDigit(string MyString)
        {
            decimal i, xval = 0;
            int res;
            int MyWeight = 7;
            string HexString;

            for (i = 0; i < MyString.Length; i++)
            {
                // IndexOf returns -1 for characters missing from the table, such as '<' or
                // lowercase letters, so res becomes 0 and they count as 0; '0' gives res 1 and
                // also adds nothing.
                res = ("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ").IndexOf(MyString.Substring((int)i, 1)) + 1;

                if (res > 1)
                    xval = xval + (MyWeight * (res - 1));

                // The weight moves 7, 3, 1 on every character, counted ones included, so position
                // decides the weight regardless of the character's value.
                if (MyWeight == 7)
                    MyWeight = 3;
                else if (MyWeight == 3)
                    MyWeight = 1;
                else
                    MyWeight = 7;
            }
            char xMatricula = '0';
            // xval % 10 is 0-9, and adding the code of '0' gives the matching digit character; an
            // empty input gives "0".
            HexString = (((char)((xval % 10) + xMatricula))).ToString();
            return HexString;

        }

        /// <summary>
        /// Builds a single report row from the application, resolves its text through the lookup
        /// tables and remote calls, then prints or previews the F001 form. Exceptions raised while
        /// filling the row reach the caller, while those from the report stage are passed to
        /// SimException.LanzarError.
        /// </summary>
        public static void ImprimirFormularioF001(TramitePas tramitePas, int m_IdRevisor, System.Drawing.Color m_FormularioF001Color, int m_TipoSalida, bool m_mostrarCodigoBarra, Form owner, bool m_menorreniec)
        {
            List<TramiteF001> lstTramitePas = new List<TramiteF001>();
            TramiteF001 oTramiPas = new TramiteF001();

            // The number comes from the attached passport when present; if that is missing or
            // null, the application's own passport number is used.
            if (tramitePas.Pasaporte != null)
            {
                oTramiPas.PasNumero = tramitePas.Pasaporte.PasNumero;
            }

            if (oTramiPas.PasNumero == null)
            {
                oTramiPas.PasNumero = tramitePas.PasNumero;
            }

            oTramiPas.IdDocumento = tramitePas.IdDocumento;
            oTramiPas.NumeroTramite = tramitePas.NumeroTramite;
            oTramiPas.NumeroDoc = tramitePas.NumeroDoc;

            if (tramitePas.Pasaporte != null)
            {
                //datos del F001 Pasaporte Nuevo
                oTramiPas.dFecExpedicionPas = tramitePas.Pasaporte.FechaEmision;
                oTramiPas.dFecVencimientoPas = tramitePas.Pasaporte.FechaExpiracion;
            }


            // All personal, address, birth and appearance fields are filled only when Peruano is
            // set; otherwise they stay at their defaults and the anulled-passport lookup below is
            // skipped.
            if (tramitePas.Peruano != null)
            {

                oTramiPas.IdPersona = tramitePas.Peruano.IdPersona;
                // Marital status, profession, eye and hair colour are stored as descriptions taken
                // from the lookup tables by their ids, not as raw ids.
                oTramiPas.IdEstadoCivil = Globales.EstadoCivilMaestro[tramitePas.Peruano.IdEstadoCivil].Descripcion;
                oTramiPas.IdProfesion = tramitePas.Peruano.IdProfesion;
                oTramiPas.Paterno = tramitePas.Peruano.ApellidoPaterno;
                oTramiPas.Materno = tramitePas.Peruano.ApellidoMaterno;
                oTramiPas.Nombre = tramitePas.Peruano.Nombre;
                oTramiPas.Sexo = tramitePas.Peruano.Sexo == "M" ? "MASCULINO" : "FEMENINO";
                oTramiPas.Telefono = tramitePas.Peruano.Telefono;

                oTramiPas.DescripcionProfesion = Globales.ProfesionMaestro[tramitePas.Peruano.IdProfesion].Descripcion;
                oTramiPas.FechaNacimiento = tramitePas.Peruano.FechaNacimiento;
                oTramiPas.Estatura = tramitePas.Peruano.Estatura;
                oTramiPas.NombrePadre = tramitePas.Peruano.NombrePadre;
                oTramiPas.NombreMadre = tramitePas.Peruano.NombreMadre;
                oTramiPas.Domicilio = tramitePas.Peruano.Domicilio;

                // Domicile codes are hierarchical: the first two digits plus "0000" give the
                // department, the first four plus "00" the province, and the full code the
                // district. Example: "150101" reads entries "150000", "150100" and "150101".
                if (tramitePas.Peruano.IdUbigeoDomicilio != null && tramitePas.Peruano.sidubigeodomicilioreniec != null)
                {
                    oTramiPas.IdUbigeo = tramitePas.Peruano.IdUbigeoDomicilio;

                    if (tramitePas.Peruano.ConsOblevan == false)
                    {
                        oTramiPas.DepartamentoDomicilio = Globales.UbigeoMaestro[tramitePas.Peruano.IdUbigeoDomicilio.Substring(0, 2) + "0000"].Nombre;
                        oTramiPas.ProvinciaDomicilio = Globales.UbigeoMaestro[tramitePas.Peruano.IdUbigeoDomicilio.Substring(0, 4) + "00"].Nombre;
                        oTramiPas.DistritoDomicilio = Globales.UbigeoMaestro[tramitePas.Peruano.IdUbigeoDomicilio].Nombre;
                    }
                    // When the flag is set, domicile and birth place come from a remote lookup by
                    // the alternate codes instead of the local table, and the trimmed names are
                    // copied as returned.
                    if (tramitePas.Peruano.ConsOblevan == true && tramitePas.Peruano.sidubigeodomicilioreniec != null)
                    {
                        UbigeoOblevan oUbireniec = new UbigeoOblevan();
                        oUbireniec = Globales.ServicioRemoto.UbigeoLeerOblevan(tramitePas.Peruano.sidubigeodomicilioreniec);
                        oTramiPas.DepartamentoDomicilio = oUbireniec.sDepartamento.Trim();
                        oTramiPas.ProvinciaDomicilio = oUbireniec.sProvincia.Trim();
                        oTramiPas.DistritoDomicilio = oUbireniec.sDistrito.Trim();

                        UbigeoOblevan oUbiOblevanN = new UbigeoOblevan();
                        oUbiOblevanN = Globales.ServicioRemoto.UbigeoLeerOblevan(tramitePas.Peruano.sidubigeonacimientoreniec);
                        // OBLEVAN birth codes whose first two digits are above 25 are read as
                        // abroad, so the province field carries the country name.
                        if (Convert.ToInt16(tramitePas.Peruano.sidubigeonacimientoreniec.Substring(0, 2)) > 25)
                        {
                            oTramiPas.PaisNacimiento = oUbiOblevanN.sProvincia.Trim();
                        }
                        else
                        {
                            oTramiPas.PaisNacimiento = oUbiOblevanN.sDepartamento.Trim();
                        }

                        oTramiPas.sidubigeonacimiento = oUbiOblevanN.IdUbigeo;
                    }

                }

                // A foreign birth country shows the country and clears the birth location code.
                // When the data did not come from OBLEVAN, the domicile is still resolved from the
                // local table.
                if (tramitePas.Peruano.IdPaisNacimiento != "PER" && !tramitePas.Peruano.ConsOblevan)
                {
                    oTramiPas.PaisNacimiento = Globales.PaisMaestro[tramitePas.Peruano.IdPaisNacimiento].Nombre;
                    oTramiPas.sidubigeonacimiento = "";

                    if (tramitePas.Peruano.ConsOblevan == false)
                    {
                        oTramiPas.DepartamentoDomicilio = Globales.UbigeoMaestro[tramitePas.Peruano.IdUbigeoDomicilio.Substring(0, 2) + "0000"].Nombre;
                        oTramiPas.ProvinciaDomicilio = Globales.UbigeoMaestro[tramitePas.Peruano.IdUbigeoDomicilio.Substring(0, 4) + "00"].Nombre;
                        oTramiPas.DistritoDomicilio = Globales.UbigeoMaestro[tramitePas.Peruano.IdUbigeoDomicilio].Nombre;
                    }
                }
                else if (tramitePas.Peruano.IdUbigeoNacimiento != null && !tramitePas.Peruano.ConsOblevan)
                {
                    oTramiPas.PaisNacimiento = Globales.UbigeoMaestro[tramitePas.Peruano.IdUbigeoNacimiento.Substring(0, 2) + "0000"].Nombre;
                    oTramiPas.sidubigeonacimiento = tramitePas.Peruano.IdUbigeoNacimiento.Substring(0, 2);
                    oTramiPas.DepartamentoDomicilio = Globales.UbigeoMaestro[tramitePas.Peruano.IdUbigeoDomicilio.Substring(0, 2) + "0000"].Nombre;
                    oTramiPas.ProvinciaDomicilio = Globales.UbigeoMaestro[tramitePas.Peruano.IdUbigeoDomicilio.Substring(0, 4) + "00"].Nombre;
                    oTramiPas.DistritoDomicilio = Globales.UbigeoMaestro[tramitePas.Peruano.IdUbigeoDomicilio].Nombre;
                }


                oTramiPas.DescripcionColorOjos = Globales.FisonomiaMaestro[tramitePas.Peruano.IdColorOjos].Descripcion;
                oTramiPas.DescripcionColorCabello = Globales.FisonomiaMaestro[tramitePas.Peruano.IdColorCabello].Descripcion;

                //para obtener la fecha y hora en que se imprime el formulario F001.
                oTramiPas.dFechaHora = Globales.ServicioRemoto.TramitePasBuscarPorNumeroFecha(tramitePas.NumeroTramite);
            }
            oTramiPas.IdTipoTramite = tramitePas.Tramite.IdTipoTramite;

            // A type id of 0 on the application means none was set there, so the description falls
            // back to the type stored on Tramite.
            if (tramitePas.IdTipoTramite == 0)
            {
                oTramiPas.DescripcionTipoTramite = Globales.TipoTramiteMaestro[tramitePas.Tramite.IdTipoTramite].Descripcion;
            }
            else
            {
                oTramiPas.DescripcionTipoTramite = Globales.TipoTramiteMaestro[tramitePas.IdTipoTramite].Descripcion;
            }
            // The request date shown is the local machine time at printing, unlike dFechaHora
            // above.
            oTramiPas.FechaSolicitud = DateTime.Now;

            //Mostrar el motivo de anulacion
            if (tramitePas.Tramite.IdTipoTramite == Int32.Parse(Globales.ParametroMaestro["ID_TIPOTRAMITE_ANU"]))
            {
                oTramiPas.MotivoAnulacion = Globales.MotivoTramiteMaestro[tramitePas.Tramite.IdMotivoTramite].Descripcion;
            }

            //Datos del revisor
            if (m_IdRevisor != 0)
            {
                oTramiPas.NombreRevisor = Globales.ServicioRemoto.UsuarioObtenerNombre(m_IdRevisor);
            }
            else
            {
                MessageBox.Show("La Revisión del trámite Origen asociada al Trámite: " + tramitePas.NumeroTramite + "\r\nno está definido en la Base de Datos \r\nNo podrá mostrarse el Revisor", "Inconsistencia de Datos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //Datos de Toma de Datos
            oTramiPas.NombreTomaDatos = Globales.UsuarioActual.Nombre;
            // The dependency id is padded to three characters and its first three are the lookup
            // key. Example: "7" becomes "7  "; a longer id is stored in full but looked up by its
            // first three characters.
            if (tramitePas.IdDependencia == null)
            {
                oTramiPas.IdDependencia = tramitePas.Tramite.IdDependencia.PadRight(3);
            }
            else
            {
                oTramiPas.IdDependencia = tramitePas.IdDependencia.PadRight(3);
            }
            oTramiPas.NombreDependencia = Globales.DependenciaMaestro[oTramiPas.IdDependencia.Substring(0, 3)].Nombre;

            #region Pasaportes Anulados
            oTramiPas.PasaportesAnulados = "";
            // Cancelled passports are queried only when a person is present; a null or empty
            // result leaves the text empty.
            List<Pasaporte> listaPasaportesAnulados = tramitePas.Peruano != null ? Globales.ServicioRemoto.PasaporteBuscarPorEstadoYPersona("A", tramitePas.Peruano.IdPersona) : null;
            if (listaPasaportesAnulados != null && listaPasaportesAnulados.Count > 0)
            {
                oTramiPas.PasaportesAnulados = "Pasaportes Anulados: ";
                foreach (Pasaporte pasaporte in listaPasaportesAnulados)
                {
                    // Example: numbers A1 and B2 build "Pasaportes Anulados: A1, B2, ." and the
                    // replace below turns it into "Pasaportes Anulados: A1, B2.".
                    oTramiPas.PasaportesAnulados = oTramiPas.PasaportesAnulados + pasaporte.PasNumero + ", ";
                }
                oTramiPas.PasaportesAnulados += ".";
                oTramiPas.PasaportesAnulados = oTramiPas.PasaportesAnulados.Replace(", .", ".");
            }
            #endregion

            //observaciones del pasaporte
            if (tramitePas.Pasaporte != null)
            {
                // Passport observations come first; the application's observations are appended
                // after " / " only when they are not null.
                oTramiPas.Observaciones = tramitePas.Pasaporte.Observaciones + (tramitePas.Observaciones == null ? "" : " / " + tramitePas.Observaciones);
            }

            //info del doc. de anulacion para este caso solo es valido para el doc. de anulacion del TREN
            DocAnulacion objDocAnul = Globales.ServicioRemoto.DocAnulacionLeerPorTramite(tramitePas.NumeroTramite);
            if (objDocAnul != null)
            {
                oTramiPas.DocumentoAnulacion = objDocAnul.IdDocumento + " - " + objDocAnul.NumeroDoc + " del " + objDocAnul.FechaDocumento.ToShortDateString();
            }

            //datos del F001 Pasaporte Nuevo
            if (tramitePas.Pasaporte != null)
            {
                oTramiPas.dFecExpedicionPas = tramitePas.Pasaporte.FechaEmision;
                oTramiPas.dFecVencimientoPas = tramitePas.Pasaporte.FechaExpiracion;
            }


            lstTramitePas.Add(oTramiPas);

            try
            {
                if (lstTramitePas.Count == 0)
                {
                    MessageBox.Show("No fué posible cargar los datos del Expediente, comuníquese con Help Desk.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                ReportDocument m_Report;

                if (tramitePas.Tramite.IdTipoTramite == Int32.Parse(Globales.ParametroMaestro["ID_TIPOTRAMITE_ANU"]))
                {
                    m_Report = new RptFormularioF001_A();
                }
                else
                {
                    m_Report = new RptFormularioF001();
                }

                if (m_Report == null)
                {
                    MessageBox.Show("No fué posible recuperar la plantilla del Reporte, comuníquese con Help Desk.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // The report reads its single row from this list; any parameter values set
                // afterwards apply to that row.
                m_Report.SetDataSource(lstTramitePas);

                // se le va a dar 2 parametros que son los nros. de los recibos de pago.
                m_Report.SetParameterValue("NroRec01", "");
                m_Report.SetParameterValue("NroRec02", "");
                m_Report.SetParameterValue("CodVerif01", "");
                m_Report.SetParameterValue("CodVerif02", "");
                if (tramitePas.STextoHtml)
                {
                    // Payments are read only when the STextoHtml flag is true; exactly one or two
                    // payments fill the parameters, and any other count keeps the empty values.
                    List<Pagos> Pagos_tramite = Globales.ServicioRemoto.PagosBuscarPorTramite(tramitePas.NumeroTramite);
                    if (Pagos_tramite.Count > 0)
                    {
                        switch (Pagos_tramite.Count)
                        {
                            case 1:
                                m_Report.SetParameterValue("NroRec01", "Recibo1: " + Pagos_tramite[0].NroRecibo);
                                m_Report.SetParameterValue("NroRec02", "");
                                // With one payment a null verification code still prints the
                                // "Codigo1: " label, since concatenating null adds nothing.
                                m_Report.SetParameterValue("CodVerif01", "Codigo1: " + Pagos_tramite[0].CodVerificacion);
                                m_Report.SetParameterValue("CodVerif02", "");
                                break;
                            case 2:
                                m_Report.SetParameterValue("NroRec01", "Recibo1: " + Pagos_tramite[0].NroRecibo.Trim());
                                m_Report.SetParameterValue("NroRec02", "Recibo2: " + Pagos_tramite[1].NroRecibo.Trim());

                                // With two payments each code is checked for null before Trim,
                                // which would otherwise throw and send control to the catch.
                                if (Pagos_tramite[0].CodVerificacion == null)
                                {
                                    m_Report.SetParameterValue("CodVerif01", "");
                                }
                                else
                                {
                                    m_Report.SetParameterValue("CodVerif01", "Codigo1: " + Pagos_tramite[0].CodVerificacion.Trim());
                                }

                                if (Pagos_tramite[1].CodVerificacion == null)
                                {
                                    m_Report.SetParameterValue("CodVerif02", "");
                                }
                                else
                                {
                                    m_Report.SetParameterValue("CodVerif02", "Codigo2: " + Pagos_tramite[1].CodVerificacion.Trim());
                                }
                                break;
                        }
                    }
                }
                m_Report.SetParameterValue("MostrarCodigoBarra", m_mostrarCodigoBarra);
                m_Report.SetParameterValue("imprimiraviso", true);

                // The Oblevan parameter is false whenever there is no person, matching the row
                // fields left empty in that case.
                m_Report.SetParameterValue("Oblevan", tramitePas.Peruano != null && tramitePas.Peruano.ConsOblevan);

                // Color.Empty means no colour was given, and the template keeps its own colours.
                if (!m_FormularioF001Color.IsEmpty)
                {
                    Funciones.CRSetColor(m_Report, m_FormularioF001Color);
                }

                //para auditoria impresion de consulta.
                AuditoriaImpCon auditImpCon = new AuditoriaImpCon("REGISTROTRAMITE", new AudParamImpCon("sNumeroTramite", oTramiPas.NumeroTramite));
                Globales.ServicioRemoto.AuditoriaImpConInsertar(auditImpCon);

                // 1 sends the report to the printer and 2 records a consultation audit with the
                // owner's title and opens a preview; any other value produces no output, and the
                // report is disposed either way.
                switch (m_TipoSalida)
                {
                    case 1: //Impresora
                        Impresion.Imprimir(m_Report, "", 1, 0, 0);
                        break;
                    case 2: //Preliminar
                        AuditoriaConsultaData.registrarAuditoriaConsulta(oTramiPas.IdPersona, oTramiPas.NumeroTramite, owner.Text.Trim() + "  -  Formulario F001", "TR", "");
                        Impresion.Preliminar(new ParametrosDevice(), m_Report, owner);
                        break;
                }
                m_Report.Dispose();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first one that fails: it shows why,
        /// adding the caller's observation to most messages, and returns false. It returns true
        /// only when all of them pass, so callers can treat false as "already handled and
        /// explained".
        /// </summary>
        public static bool EvaluarExpedienteAProcesar(TramitePas tramitePas, string observacion, bool evaluarSiFueImpreso, int evaluarEtapaHasta)
        {
            #region Si esta Cancelado
            if (tramitePas.Cancelado)
            {
                // A cancelled application is always rejected; the message appears only when a
                // cancellation motive is recorded.
                if (tramitePas.IdMotivoCancelacion != null)
                {
                    MessageBox.Show("El Trámite " + tramitePas.NumeroTramite + " ha sido Cancelado\r\n Motivo: "
                     + Globales.MotivoTramiteMaestro[Convert.ToInt32(tramitePas.IdMotivoCancelacion)].Descripcion.Trim(), "Atención:",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                return false;
            }
            #endregion

            #region Si ha pasado la etapa hasta
            // -1 turns off the stage check; otherwise an application whose current stage id is
            // below the given stage is rejected. Example: with the threshold at 4, an application
            // at stage 3 fails and one at stage 4 passes.
            if ((evaluarEtapaHasta != -1) && tramitePas.IdEtapaActual < evaluarEtapaHasta)
            {
                MessageBox.Show("El trámite " + tramitePas.NumeroTramite + " aun no pasa la Etapa " + Globales.EtapaMaestro[evaluarEtapaHasta].Descripcion + "\r\n" + observacion, "Información",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            #endregion

            #region Si ya Culminó
            if (tramitePas.Culminado)
            {
                MessageBox.Show("El Trámite " + tramitePas.NumeroTramite + " se encuentra culminado.\r\n" + observacion, "Observación",
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            #endregion

            #region Si esta retenido
            // The held flag alone does not reject: the application is blocked only when the remote
            // hold record is found, and a missing record lets the checks continue.
            if (tramitePas.Retenido)
            {
                TramiteRetenido tramiteRetenido = Globales.ServicioRemoto.TramiteRetenidoPorNumeroTramite(tramitePas.NumeroTramite);

                if (tramiteRetenido != null)
                {
                    MessageBox.Show("El número de Expediente " + tramitePas.NumeroTramite + " ha sido Retenido \n\r"
                           + " Fecha  : " + tramiteRetenido.FechaRetencion.Date.ToShortDateString() + " \n\r"
                           + " Motivo : " + tramiteRetenido.DescMotivo + "."
                           + "\r\n" + observacion, "Atención:",
                           MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            #endregion

            #region Si fue impreso
            // Only the first entry of the stage list is checked; when it exists and is not null
            // the application counts as printed, and its dependency, date, time and, if a session
            // is present, station and user are shown.
            if ((evaluarSiFueImpreso) && (tramitePas.EtapaTramite != null && tramitePas.EtapaTramite.Count > 0))
            {
                EtapaTramite etapaProcesada = tramitePas.EtapaTramite[0];
                if (etapaProcesada != null)
                {
                    String mensaje = "El Expediente " + tramitePas.NumeroTramite + " ya fué impreso.\r\nDependencia " + Globales.DependenciaMaestro[etapaProcesada.IdDependenciaEtapa.PadRight(3)].Nombre + ", el " + etapaProcesada.FechaRegistro.ToShortDateString() + " a Horas " + etapaProcesada.FechaRegistro.ToShortTimeString() + "\r\n";
                    if (etapaProcesada.Sesion != null)
                    {
                        mensaje += "\r\nEste se realizo en:" +
                                 "\r\n\tEstación: " + etapaProcesada.Sesion.Estacion.Nombre +
                                 "\r\n\tUsuario: " + Globales.ServicioRemoto.UsuarioObtenerNombre(etapaProcesada.Sesion.IdOperador);
                    }
                    MessageBox.Show(mensaje + "\r\n" + observacion, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            #endregion

            // Reached only when no check failed, including when evaluarSiFueImpreso is false or
            // the stage list is null or empty.
            return true;
        }

        //interpretar la cadena de ocr, segun utilizan internacional caracteres como la Ñ, escapan y los caracteres los representan de este modo, ejemplo: XXN en lugar de Ñ, por eso el cambio
        public static string OCRBInterpretar(string cadenaOCR)
        {
            // Each IndexOf test only skips a Replace that would find nothing; XXN is handled
            // first, and each escape is replaced independently of the others.
            if (cadenaOCR.IndexOf("XXN") >= 0)
            {
                cadenaOCR = cadenaOCR.Replace("XXN", "Ñ");
            }
            if (cadenaOCR.IndexOf("XXA") >= 0)
            {
                cadenaOCR = cadenaOCR.Replace("XXA", "Ä");
            }
            if (cadenaOCR.IndexOf("XXE") >= 0)
            {
                cadenaOCR = cadenaOCR.Replace("XXE", "Ë");
            }
            if (cadenaOCR.IndexOf("XXI") >= 0)
            {
                cadenaOCR = cadenaOCR.Replace("XXI", "Ï");
            }
            if (cadenaOCR.IndexOf("XXO") >= 0)
            {
                cadenaOCR = cadenaOCR.Replace("XXO", "Ö");
            }
            if (cadenaOCR.IndexOf("XXU") >= 0)
            {
                cadenaOCR = cadenaOCR.Replace("XXU", "Ü");
            }

            return cadenaOCR;
        }
    }
}
