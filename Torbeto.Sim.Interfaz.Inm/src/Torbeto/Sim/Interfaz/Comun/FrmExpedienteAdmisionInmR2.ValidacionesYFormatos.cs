/*
 * Builds and delivers the paperwork for an immigrant admission dossier. It looks up or creates a
 * person's web mailbox account and e-mails the credentials, asks the remote service about
 * humanitarian, beneficiary and card status, and registers a reviewer record for a procedure. It
 * also shows stored PDFs from a temporary file and fills Crystal Reports forms carrying a Code 39
 * barcode of the procedure number. Every query goes through Globales.ServicioRemoto. The methods
 * share the form's fields: m_persona must already be loaded before the credential and form methods
 * run, while m_extranjero, m_persona, m_tramiteInm, tramiteInm and representante are overwritten
 * along the way. v_listaPersona2[0] and ent_ExpedienteRevisor must be filled beforehand, because
 * the forms read them without checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using Torbeto.Sim.Entidad;
using Torbeto.Sim;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Negocio;
using System.Net.Mail;
using Newtonsoft.Json;
using Torbeto.Sim.Entidad.AgenciaVirtual;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {

        #region "Funciones de validacion y carga de datos generales"

        /// <summary>
        /// Gets credentials by asking ConsultaUsuarioPersona with m_persona.IdPersona and the
        /// trimmed procedure number. If none come back, it creates an account and registers it,
        /// then mails the credentials to the foreigner's stored e-mail. The account is created and
        /// registered even when no foreigner record exists, in which case no mail is sent.
        /// </summary>
        private void CreacionUsuarioSine()
        {
            var sUsuario = "";
            var sContrasenia = "";
            var usuarioSinEntiendad = Globales.ServicioRemoto.ConsultaUsuarioPersona(m_persona.IdPersona, lblNumTram.Text.Trim());
            // A non-null sUsuario marks an existing account: its stored user and key are reused as
            // they are, and RegistrarSINE is not called again.
            if (usuarioSinEntiendad.sUsuario != null)
            {
                sUsuario = usuarioSinEntiendad.sUsuario;
                sContrasenia = usuarioSinEntiendad.sClave;
            }
            else
            {

                // crearUsuarioWeb fills both out values first, and only then is the person
                // registered with RegistrarSINE, which receives just the person id.
                crearUsuarioWeb(out sUsuario, out sContrasenia);
                Globales.ServicioRemoto.RegistrarSINE(m_persona.IdPersona);
            }
            // This overwrites the shared m_extranjero field; the form generator below reloads the
            // same field for its own use.
            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
            if (m_extranjero != null)
            {
                var sAsunto = "Credenciales de Buzón Electrónico - Agencia";
                // HTML body with two placeholder tokens; the Replace calls below must use exactly
                // the same spelling, _UsuarioWEB and _PassowordWEB, or the raw token ends up in
                // the mail.
                var cuerpoCorreo = @"
                                        <div style='margin:10px 420px 30px 10px;border: 2px solid;padding: 10px 50px 10px 50px;'>
                                        <div><center><b>CREDENCIALES DE ACCESO AL BUZÓN ELECTRÓNICO</b></center></div>
                                        <br>
                                        <div><b>
                                            Señor administrado, recuerde que todas las notificaciones tanto por observación a su trámite como
                                            el resultado del mismo, será notificado a través del Buzón Electrónico de AGENCIA-SINE.</b>
                                        </div>
                                        <br>
                                        <div>
                                        <b>En ese sentido, se brinda sus credenciales de ingreso:</b>
                                        </div>
                                         <br>
                                        <div>
                                            <b>Usuario&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;: _UsuarioWEB</b>
                                        </div>
                                        <br>
                                        <div>
                                            <b>Contraseña :&nbsp;_PassowordWEB</b>
                                        </div>
                                        <br>
                                        <div>
                                            Enlace de Acceso: https://e-notificacion.agencia.example/sine-ui/
                                        </div>
                                        <br>
                                        <div>
                                            Para recuperar su contraseña debe ingresar al siguiente enlace: https://sel.agencia.example/SEL/Clave
                                        </div>
                                        <br>
                                        <div>
                                           <b><u> Nota:</u></b>
                                        </div>
                                        <div>
                                            Recuerda que el uso del Buzón Electrónico de AGENCIA-SINE es personal y bajo responsabilidad.
                                        </div>
                                        </div>";

                // Replace substitutes every occurrence of the token, so the template could show
                // the user or key more than once without extra code.
                cuerpoCorreo = cuerpoCorreo.Replace("_UsuarioWEB", sUsuario);
                cuerpoCorreo = cuerpoCorreo.Replace("_PassowordWEB", sContrasenia);

                // Sent with no image or attachment arguments, with the procedure number passed
                // along. Only an empty-string reply counts as success and shows the confirmation;
                // any other reply is ignored without a message.
                var Respuesta = Globales.ServicioRemoto.EnvioCorreoImagenAdjunto(m_extranjero.Email, cuerpoCorreo, null, "", null, "", sAsunto, lblNumTram.Text.Trim(), 0);
                if (Respuesta.Equals(""))
                {
                    MessageBox.Show("Se notificó las credenciales del Buzón Electrónico al correo a: " + m_extranjero.Email + ".",
                                    "Mensaje: ",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
    

        }

        /// <summary>
        /// Asks LeerExistenciaPersonaMRE with query type "01" for the person id and treats any
        /// count above zero as existing; for example, a result of 2 gives true and 0 gives false.
        /// If the call throws, the error goes to SimException.LanzarError and, should control come
        /// back, false is returned.
        /// </summary>
        private Boolean VerificaExistenciaPersonaHumanitaria(Guid uIdPersona)
        {
            bool bExiste = false;
            int nResultado = 0;
            var oPersHumaMRE = new PersonaHumanitariaMRE();
            try
            {
                oPersHumaMRE.sTipo = "01";
                oPersHumaMRE.uIdPersona = uIdPersona;
                nResultado = Globales.ServicioRemoto.LeerExistenciaPersonaMRE(oPersHumaMRE);
                bExiste = nResultado > 0;
            }
            catch (Exception exe)
            {
                SimException.LanzarError(exe);
            }
            return bExiste;
        }

        /// <summary>
        /// Loads the procedure by its id, reloads the person into the shared m_persona field as a
        /// side effect, and sends a new ExpedienteRevisor in state "R" with option 1. Callers that
        /// held a different person in m_persona will see it replaced after this call.
        /// </summary>
        private void RegistrarRequisitoTramiteVarios(string _IdTramite)
        {
            TramiteInm oTramite = Globales.ServicioRemoto.TramiteInmLeer(_IdTramite, false);
            m_persona = Globales.ServicioRemoto.PersonaLeer(oTramite.IdPersona);
            ExpedienteRevisor objRevisor = new ExpedienteRevisor();
            //Datos requisito
            objRevisor.sNumeroTramite = oTramite.NumeroTramite;
            objRevisor.idDependencia = Globales.DependenciaConfigurada;
            objRevisor.nIdCalidad = m_persona.IdCalidad;
            objRevisor.SObservadoVent = "";
            objRevisor.bDerivado = false;
            objRevisor.sCodigoArea = "";
            objRevisor.opcion = 1;
            objRevisor.dFecPublicacion = Globales.ServicioRemoto.FechaActual();
            objRevisor.sEstado = "R";
            objRevisor.SCodigoAutoGen = Globales.ServicioRemoto.GeneradorAlfanumerico();
            objRevisor.nNumeroFojas = 0;
            objRevisor.sCorreo = "";

            int Result = 0;
            //Objeto Requisitos Añadidos Primera Persona
            Globales.ServicioRemoto.ExpedienteAgregarRevisor(objRevisor, out Result);
        }

        /// <summary>
        /// Shows a PDF by writing the bytes to a fixed file name in the user's temp folder and
        /// opening it with the shell's default handler. A null array only shows a warning. Each
        /// call overwrites the same file, so only one such document exists on disk at a time.
        /// </summary>
        private void MostrarPDF(byte[] vArchivo)
        {
            Boolean bOpen = false;
            string sNombretempFile = "";
            try
            {
                //CARGAMOS EL DOCUMENTO      

                if (vArchivo != null)
                {
                    // The fixed name means a second document replaces the first instead of piling
                    // up temporary files.
                    sNombretempFile = "Formato.pdf";
                    string temporal = Path.GetTempPath();
                    sNombretempFile = Path.Combine(temporal, sNombretempFile);
                    // bOpen is true only while the bytes are being written, so the catch block can
                    // tell a failed write over an existing file from any other failure. For
                    // example, if the previous Formato.pdf is still open in a viewer, the write
                    // fails, the file exists and bOpen is true, so the user gets an informational
                    // message instead of an error.
                    bOpen = true;
                    File.WriteAllBytes(sNombretempFile, vArchivo);
                    bOpen = false;
                    // Starting a process on a file path opens it with the application associated
                    // with .pdf; bSeCargoDocumento is set only after that call returns.
                    System.Diagnostics.Process.Start(sNombretempFile);
                    bSeCargoDocumento = true;
                }
                else
                {
                    MessageBox.Show("No se encontró documento asociado.",
                                  "Mensaje",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(sNombretempFile) && bOpen)
                {
                    MessageBox.Show("El documento se encuentra abierto.",
                              "Información",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
                }
                else
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        /// <summary>
        /// Returns true only for IdTipoTramite 110, 111 or 117. For example, 113 or 126 gives
        /// false.
        /// </summary>
        private Boolean EsTramiteNuevoTupa(int IdTipoTramite)
        {
            bool bEsTupaNuevo = false;
            if (IdTipoTramite == 110 || IdTipoTramite == 111 || IdTipoTramite == 117)
            {
                bEsTupaNuevo = true;
            }
            return bEsTupaNuevo;
        }

        #region Beneficiario AECID

        /// <summary>
        /// Does nothing unless the form's bEsBeneficiarioAECID flag is set. Otherwise it sends an
        /// operation of type "04" that ties the stored sCodCitaWeb to the given procedure number
        /// and marks the record active.
        /// </summary>
        private void ActualizaTramiteBeneficiarioAECID(String sTramite)
        {
            if (!bEsBeneficiarioAECID)
            {
                return;
            }

            var oBeneficiario = new BeneficiarioAECID();
            try
            {
                oBeneficiario.sTipo = "04";
                oBeneficiario.sCodCitaWeb = sCodCitaWeb;
                oBeneficiario.bActivo = true;
                oBeneficiario.sNumeroTramite = sTramite;
                Globales.ServicioRemoto.ActualizaTramiteBeneficiarioAECID(oBeneficiario);
            }
            catch (Exception exe)
            {
                SimException.LanzarError(exe);
            }
        }

        /// <summary>
        /// Looks up the beneficiary by procedure number with query type "05". It returns true only
        /// when a record comes back and its bActivo is set, so a missing record, an inactive one or
        /// a thrown error all give false.
        /// </summary>
        private Boolean EsBeneficiarioAECID(String sNumero)
        {
            bool bEsBeneficiario = false;
            var oBeneficiario = new BeneficiarioAECID();
            try
            {
                oBeneficiario.sNumeroTramite = sNumero;
                oBeneficiario.sTipo = "05";

                // The request object is replaced by the service's answer, so a null reply is what
                // the following check guards against.
                oBeneficiario = Globales.ServicioRemoto.ObtenerBeneficiarioAECID(oBeneficiario);
                if (oBeneficiario != null)
                {
                    if (oBeneficiario.bActivo)
                    {
                        bEsBeneficiario = true;
                    }
                }
            }
            catch (Exception exe)
            {
                bEsBeneficiario = false;
                SimException.LanzarError(exe);
            }

            return bEsBeneficiario;
        }

        /// <summary>
        /// Same pattern as EsBeneficiarioAECID, but keyed by the appointment code with query type
        /// "06". True requires a returned record that is active.
        /// </summary>
        private Boolean ExisteSaldoBeneficiarioAECID(String sCodigo)
        {
            bool bExiste = false;

            var oBeneficiario = new BeneficiarioAECID();
            try
            {
                oBeneficiario.sCodCitaWeb = sCodigo;
                oBeneficiario.sTipo = "06";

                oBeneficiario = Globales.ServicioRemoto.ObtenerBeneficiarioAECID(oBeneficiario);
                if (oBeneficiario != null)
                {
                    if (oBeneficiario.bActivo)
                    {
                        bExiste = true;
                    }
                }
            }
            catch (Exception exe)
            {
                bExiste = false;
                SimException.LanzarError(exe);
            }

            return bExiste;
        }

        /// <summary>
        /// Queries CarneCPPObtenerDatos with movement type "01" for the person. Any non-null answer
        /// counts as true, and none of the returned fields are inspected.
        /// </summary>
        private Boolean TieneCarneCPPVigente(Guid uIdPersona)
        {
            bool bTiene = false;
            try
            {
                var oCarne = new CarneCPP();
                oCarne.sTipoMovimiento = "01";
                oCarne.uIdPersona = uIdPersona;

                oCarne = Globales.ServicioRemoto.CarneCPPObtenerDatos(oCarne);
                bTiene = oCarne != null;
            }
            catch (Exception exe)
            {
                SimException.LanzarError(exe);
            }

            return bTiene;
        }

        #endregion



        #region "Carta Reencuentro Familiar"

        /// <summary>
        /// Fetches the generated document of type "01" for the procedure number and shows it
        /// through MostrarPDF. It returns true whenever document bytes were found, even if
        /// MostrarPDF then only reported the file as already open, since MostrarPDF handles its own
        /// errors. The warning for a missing document appears only when bMuestraMensaje is true, so
        /// callers can probe without a message.
        /// </summary>
        private Boolean MostrarDocumentoAgencia(Tramite obj_tramiteInm, Boolean bMuestraMensaje)
        {
            var oDocumentoGeneradoAgencia = new DocumentoGenerado();
            bool bExiste = false;
            try
            {
                oDocumentoGeneradoAgencia.sTipo = "01";
                oDocumentoGeneradoAgencia.sNumeroTramite = obj_tramiteInm.NumeroTramite;
                oDocumentoGeneradoAgencia = Globales.ServicioRemoto.ObtenerDocumentoGeneradoAgenciaDigital(oDocumentoGeneradoAgencia);

                // Both a missing record and a record without bytes are treated as "no document".
                if (oDocumentoGeneradoAgencia == null || oDocumentoGeneradoAgencia.xDocumento == null)
                {
                    if (bMuestraMensaje)
                    {
                        MessageBox.Show("No se ha generado algún documento para el trámite.", "Mensaje",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MostrarPDF(oDocumentoGeneradoAgencia.xDocumento);
                    bExiste = true;
                }
            }
            catch (Exception exe)
            {
                SimException.LanzarError(exe);
            }
            finally
            {
                // Clearing the local in finally has no effect on the returned flag.
                oDocumentoGeneradoAgencia = null;
            }

            return bExiste;
        }

        #endregion


        #endregion

        #region "Emision de Formatos"

        /// <summary>
        /// Fills and previews the dossier form, but only for procedure types 113 and 126; any other
        /// type does nothing. The minor-or-disabled branch and the adult branch repeat the same
        /// steps, so a change to one must be copied to the other. The first branch also fills the
        /// representative parameters; the adult branch adds a full-name parameter and sets no
        /// representative fields. Creating the web account here is a side effect of printing.
        /// </summary>
        private void GeneraFormatoExpedienteREG_MIGRA_EX(Tramite obj_tramiteInm, Button btn)
        {
            ReportDocument oRpt = new ReportDocument();

            // The switches below have cases only for these two types, so inside this block oRpt is
            // always replaced by one of the specific report classes.
            if (obj_tramiteInm.IdTipoTramite == 113 || obj_tramiteInm.IdTipoTramite == 126)
            {
                // <<Indicamos que es ese tipo de calidad>>
                #region"Indicamos que es ese tipo de calidad"

                CitaRegistroRegExt objCitaRegExt = Globales.ServicioRemoto.CitaRegistroRegExtNroTramite(lblNumTram.Text.Trim());
                String vCodCitaWeb = "";
                if (objCitaRegExt.sCodCitaWeb != null)
                {
                    vCodCitaWeb = objCitaRegExt.sCodCitaWeb;
                }

                #endregion

                /* (CASO DIRECTO, CUANDO LE FALTA CPP) si la persona es menor de edad o tiene alguna discapacidad, 
                 * mostramos el formato simplificado del formato de expedientes menores, si no es el caso, mostramos 
                 * el formato normal mayor de edad. */
                #region"Indicamos que casos usan formato simplificado"

                if (chkDiscapacitado.Checked || Convert.ToInt32(txtEdad.Text) < 18)
                {
                    //<<Mostramos el formato: Menor de edad/CON Discapacidad>>
                    #region "Mostramos el formato: Menor de edad/CON Discapacidad"
                    switch (obj_tramiteInm.IdTipoTramite)
                    {
                        // <<Indicamos el formato de cada Tipo de Cita>>
                        #region "Indicamos el formato de cada Tipo de Cita"
                        case 113:
                            // Minor-or-disabled forms: the class depends only on the procedure
                            // type. For example, type 126 with age 15 gives
                            // rptPTPRESMenorMayorDiscapacidad, while age 18 without the disability
                            // box checked goes to the adult branch.
                            oRpt = new Interfaz.Inm.Reportes.rptCPPMenorMayorDiscapacidad();
                            break;
                        case 126:
                            oRpt = new Interfaz.Inm.Reportes.rptPTPRESMenorMayorDiscapacidad();
                            break;
                            #endregion
                    }

                    // <<Obtenemos los datos del EntityDataSource para Impresion de Codigo de Barras>>
                    #region "Obtenemos los datos del EntityDataSource para Impresion de Codigo de Barras"
                    List<CodigoBarraRpt> MyListEntitys = new List<CodigoBarraRpt>();
                    // The report's data source is a one-element list whose only field is the
                    // barcode image bytes. The barcode is Code 39 of the procedure label text,
                    // drawn black on white and converted to a byte array with ImageConverter.
                    CodigoBarraRpt Entity = new CodigoBarraRpt();
                    iTextSharp.text.pdf.Barcode39 bc39;
                    bc39 = new iTextSharp.text.pdf.Barcode39();
                    bc39.Code = lblNumTram.Text;  //Your Code to Generate
                    System.Drawing.Image ImagenBarcode;
                    ImagenBarcode = bc39.CreateDrawingImage(System.Drawing.Color.Black,
                    System.Drawing.Color.White).ImagenDrawing();
                    System.Drawing.ImageConverter _ImageConverter = new System.Drawing.ImageConverter();
                    Entity.CodigoBarra = (byte[])_ImageConverter.ConvertTo(ImagenBarcode, typeof(byte[]));
                    MyListEntitys.Add(Entity);
                    // The data source is attached first, and all parameter values are assigned
                    // after it.
                    oRpt.SetDataSource(MyListEntitys);

                    #endregion

                    oRpt.SetParameterValue("NumeroTramite", lblNumTram.Text);

                    // sMensajeUsourio stays empty for a newly created account, so the
                    // password-recovery text prints only when an existing account was found.
                    String sUsuarioWeb = "";
                    String sPasswordWeb = "";
                    String sMensajeUsourio = "";
                    //<<Obtenemos Usuario WEB>>
                    var usuarioSinEntiendad = Globales.ServicioRemoto.ConsultaUsuarioPersona(m_persona.IdPersona, lblNumTram.Text.Trim());
                    if (usuarioSinEntiendad.sUsuario != null)
                    {
                        sUsuarioWeb = usuarioSinEntiendad.sUsuario;
                        sPasswordWeb = usuarioSinEntiendad.sClave;
                        sMensajeUsourio = "Para recuperar su contraseña debe ingresar al siguiente enlace: https://sel.agencia.example/SEL/Clave";
                    }
                    else
                    {
                        // The same lookup-or-create logic as CreacionUsuarioSine: a missing
                        // account is created and registered while the form is being generated.
                        crearUsuarioWeb(out sUsuarioWeb, out sPasswordWeb);
                        Globales.ServicioRemoto.RegistrarSINE(m_persona.IdPersona);
                    }

                    oRpt.SetParameterValue("MensajeUsuario", sMensajeUsourio);
                    oRpt.SetParameterValue("UsuarioWeb", sUsuarioWeb);
                    oRpt.SetParameterValue("PasswordWeb", sPasswordWeb);

                    // ent_ExpedienteRevisor must already hold the publication date and security
                    // code; this method does not load it.
                    oRpt.SetParameterValue("FechaPublicacion", ent_ExpedienteRevisor.dFecPublicacion);
                    oRpt.SetParameterValue("codigoSeguridad", ent_ExpedienteRevisor.SCodigoAutoGen);

                    #region"Obtenemos el tipo de documento"

                    // Document precedence: the person's last registered document, then the
                    // document of the most recent migration movement, then UltimoPasaporte with
                    // type "PAS", and finally "-----" for both values. For example, with no
                    // registered document but one movement on file, the movement's IdDocumento and
                    // NumeroDoc are printed.
                    String sIdDocumento = "";
                    String sNumeroDocumento = "";
                    List<MovMigra> lstMovMigras = new List<MovMigra>();
                    // The top-1 movement is fetched and read in full before the registered
                    // document is checked, so both lookups always run.
                    lstMovMigras = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(v_listaPersona2[0].IdPersona, 1);
                    MovMigra mMovMigra;
                    if (lstMovMigras != null && lstMovMigras.Count > 0)
                    {
                        String IdMovMigratorio = lstMovMigras[0].IdMovMigratorio;
                        mMovMigra = Globales.ServicioRemoto.MovMigraLeer(IdMovMigratorio);
                    }
                    else
                    {
                        mMovMigra = null;
                    }

                    DocPersona nDocPersona = Globales.ServicioRemoto.LeerUltimoDocumentoPersona(v_listaPersona2[0].IdPersona);
                    if (nDocPersona != null)
                    {
                        sIdDocumento = nDocPersona.IdDocumento;
                        sNumeroDocumento = nDocPersona.Numero;
                    }
                    else if (mMovMigra != null)
                    {
                        sIdDocumento = mMovMigra.IdDocumento;
                        sNumeroDocumento = mMovMigra.NumeroDoc;
                    }
                    else if (v_listaPersona2[0].UltimoPasaporte != null && v_listaPersona2[0].UltimoPasaporte != "")
                    {
                        sIdDocumento = "PAS";
                        sNumeroDocumento = v_listaPersona2[0].UltimoPasaporte;
                    }
                    else
                    {
                        sIdDocumento = "-----";
                        sNumeroDocumento = "-----";
                    }
                    // A type or number that is only whitespace is printed as an empty string
                    // instead.
                    oRpt.SetParameterValue("TipoDoc", sIdDocumento.Trim() == "" ? "" : sIdDocumento);
                    oRpt.SetParameterValue("NroDocumento", sNumeroDocumento.Trim() == "" ? "" : sNumeroDocumento);
                    // The warning does not stop generation: the form is still previewed with the
                    // "-----" values.
                    if (sIdDocumento == "-----" || sNumeroDocumento == "-----")
                    {
                        MessageBox.Show("La persona no tiene un documento registrado, por favor registrar el documento.",
                            "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    #endregion

                    // Joins the two combo texts and the quality type from CalidadMigratoriaMaestro
                    // for the person's IdCalidad, giving id + "  -  " + description + " - " +
                    // type.
                    oRpt.SetParameterValue("CalMigActual", cmdCalMigId.Text.Trim() + "  -  " + cmdCalMigDes.Text.Trim() + " - " +
                        Globales.CalidadMigratoriaMaestro[v_listaPersona2[0].IdCalidad].Tipo);
                    oRpt.SetParameterValue("sPrimerApellido", v_listaPersona2[0].ApellidoPaterno);
                    oRpt.SetParameterValue("sSegundoApellido", v_listaPersona2[0].ApellidoMaterno);
                    oRpt.SetParameterValue("sNombres", v_listaPersona2[0].Nombre);
                    oRpt.SetParameterValue("sFechaNaci", v_listaPersona2[0].FechaNacimiento.ToString("dd/MM/yyyy"));
                    oRpt.SetParameterValue("sSexo", v_listaPersona2[0].DescripcionSexo);
                    // Profession code "045", civil-status code "N" and birth-country code "NNN"
                    // print as empty strings. Any other code is looked up directly in the master
                    // dictionaries. Nationality has no such exception.
                    oRpt.SetParameterValue("sOcupacion", v_listaPersona2[0].IdProfesion != //Profesion
                        "045" ? Globales.ProfesionMaestro[v_listaPersona2[0].IdProfesion].Descripcion : "");
                    oRpt.SetParameterValue("sEstadoCivil", v_listaPersona2[0].IdEstadoCivil ==  //Estado Civil
                        "N" ? "" : Globales.EstadoCivilMaestro[v_listaPersona2[0].IdEstadoCivil].Descripcion);
                    oRpt.SetParameterValue("sPaisNaci", v_listaPersona2[0].IdPaisNacimiento != //Pais Nacimiento
                        "NNN" ? Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacimiento].Nombre : "");
                    oRpt.SetParameterValue("sNacionalidad", Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacionalidad].Nacionalidad); // Nacionalidad
                    // The foreigner record is reloaded by m_persona.IdPersona, while the personal
                    // fields above come from v_listaPersona2[0].
                    m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                    if (m_extranjero != null)
                    {
                        // The address and location are used only when the location code is
                        // non-null, not blank and not "000000"; otherwise every address parameter
                        // is blank.
                        if (m_extranjero.IdUbigeoDomicilio != null && m_extranjero.IdUbigeoDomicilio.Trim() != "" && m_extranjero.IdUbigeoDomicilio != "000000")
                        {
                            oRpt.SetParameterValue("sDireccionPeru", m_extranjero.Domicilio);
                            oRpt.SetParameterValue("sUbigeoNaci", "");
                            //Devuelve Departamento/Provincia/Distrito
                            m_ubigeoList = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
                            // Per the note above, the consolidated name lists department, province
                            // and district in that order, so index 2 is the district, 1 the
                            // province and 0 the department, each trimmed. For example, "A / B /
                            // C" gives department "A", province "B" and district "C".
                            oRpt.SetParameterValue("sDistrito", m_ubigeoList[0].Nombre.Split('/', '1')[2].Trim());
                            oRpt.SetParameterValue("sProvincia", m_ubigeoList[0].Nombre.Split('/', '1')[1].Trim());
                            oRpt.SetParameterValue("sDepartamento", m_ubigeoList[0].Nombre.Split('/', '1')[0].Trim());
                        }
                        else
                        {
                            oRpt.SetParameterValue("sDireccionPeru", "");
                            oRpt.SetParameterValue("sUbigeoNaci", "");
                            oRpt.SetParameterValue("sDistrito", "");
                            oRpt.SetParameterValue("sProvincia", "");
                            oRpt.SetParameterValue("sDepartamento", "");
                            // These blanks are overwritten right after the if/else, because
                            // sCorreo and sCelular are always set again from m_extranjero.
                            oRpt.SetParameterValue("sCorreo", "");
                            oRpt.SetParameterValue("sCelular", "");
                        }
                        // A null e-mail or phone is printed as an empty string.
                        oRpt.SetParameterValue("sCorreo", m_extranjero.Email != null ? m_extranjero.Email : "");
                        oRpt.SetParameterValue("sCelular", m_extranjero.Telefono != null ? m_extranjero.Telefono : "");
                    }
                    else
                    {
                        oRpt.SetParameterValue("sDireccionPeru", "");
                        oRpt.SetParameterValue("sUbigeoNaci", "");
                        oRpt.SetParameterValue("sDistrito", "");
                        oRpt.SetParameterValue("sProvincia", "");
                        oRpt.SetParameterValue("sDepartamento", "");
                        oRpt.SetParameterValue("sCorreo", "");
                        oRpt.SetParameterValue("sCelular", "");
                    }


                    #region "Datos del Representante"
                    // The procedure is read by the label's number, then read again by that
                    // result's NumeroTramite into tramiteInm; the representative comes from
                    // tramiteInm.IdRepresentante. All three are shared form fields that this call
                    // replaces.
                    m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);
                    tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);
                    representante = Globales.ServicioRemoto.AgregadoLeer(tramiteInm.IdRepresentante);
                    if (representante != null)
                    {
                        oRpt.SetParameterValue("replegApeNom", representante.NombreRazon);
                        oRpt.SetParameterValue("replegTipoDoc", representante.IdDocumento);
                        oRpt.SetParameterValue("replegNroDocumento", representante.NumeroDoc);
                        // The name and document fields are passed as they are, while e-mail, phone
                        // and address fall back to empty strings when null.
                        oRpt.SetParameterValue("replegCorreo", representante.Email == null ? "" : representante.Email);
                        oRpt.SetParameterValue("replegCelular", representante.Telefono == null ? "" : representante.Telefono);
                        oRpt.SetParameterValue("replegDomicilio", representante.Direccion == null ? "" : representante.Direccion);

                        // The representative's location lookup is skipped when the code is null or
                        // "000000"; the same three-part split as the foreigner's address is used.
                        if (representante.IdUbigeo != null && representante.IdUbigeo != "000000")
                        {
                            //Devuelve Departamento/Provincia/Distrito
                            m_ubigeoListRepre = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(representante.IdUbigeo);
                            oRpt.SetParameterValue("replegDistrito", m_ubigeoListRepre[0].Nombre.Split('/', '1')[2].Trim());
                            oRpt.SetParameterValue("replegProvincia", m_ubigeoListRepre[0].Nombre.Split('/', '1')[1].Trim());
                            oRpt.SetParameterValue("replegDepartamento", m_ubigeoListRepre[0].Nombre.Split('/', '1')[0].Trim());
                        }
                        else
                        {
                            oRpt.SetParameterValue("replegDistrito", "");
                            oRpt.SetParameterValue("replegProvincia", "");
                            oRpt.SetParameterValue("replegDepartamento", "");
                        }
                    }
                    else
                    {
                        // With no representative, every representative parameter is still given an
                        // empty value, so all of them are set before the preview.
                        oRpt.SetParameterValue("replegApeNom", "");
                        oRpt.SetParameterValue("replegTipoDoc", "");
                        oRpt.SetParameterValue("replegNroDocumento", "");
                        oRpt.SetParameterValue("replegDistrito", "");
                        oRpt.SetParameterValue("replegDepartamento", "");
                        oRpt.SetParameterValue("replegCorreo", "");
                        oRpt.SetParameterValue("replegCelular", "");
                        oRpt.SetParameterValue("replegDomicilio", "");
                        oRpt.SetParameterValue("replegProvincia", "");
                    }
                    #endregion

                    // The preview shows the device selector, with this form as owner; both values
                    // of the button's Tag lead to the same Impresion.Preliminar call.
                    var device = new ParametrosDevice();
                    device.MostrarDevice = true;

                    if ((string)btn.Tag == "directo")
                        Impresion.Preliminar(device, oRpt, this);
                    else
                        Impresion.Preliminar(device, oRpt, this);
                    #endregion
                }
                else
                {
                    //<<Mostramos el formato normal mayor de edad>>
                    #region "Mostramos el formato: Mayor de edad"
                    switch (obj_tramiteInm.IdTipoTramite)
                    {
                        // <<Indicamos el formato de cada Tipo de Cita>>
                        #region "Indicamos el formato de cada Tipo de Cita"
                        case 113:
                            // Adult forms: rptCPPMayorEdad for type 113 and rptPTPRESMayorEdad for
                            // type 126.
                            oRpt = new Interfaz.Inm.Reportes.rptCPPMayorEdad();
                            break;
                        case 126:
                            oRpt = new Interfaz.Inm.Reportes.rptPTPRESMayorEdad();
                            break;
                            #endregion
                    }

                    // <<Obtenemos los datos del EntityDataSource para Impresion de Codigo de Barras>>
                    #region"Obtenemos los datos del EntityDataSource para Impresion de Codigo de Barras"
                    List<CodigoBarraRpt> MyListEntitys = new List<CodigoBarraRpt>();
                    // Same one-element barcode data source as the minor-or-disabled branch, built
                    // from the procedure label text.
                    CodigoBarraRpt Entity = new CodigoBarraRpt();
                    iTextSharp.text.pdf.Barcode39 bc39;
                    bc39 = new iTextSharp.text.pdf.Barcode39();
                    bc39.Code = lblNumTram.Text;  //Your Code to Generate
                    System.Drawing.Image ImagenBarcode;
                    ImagenBarcode = bc39.CreateDrawingImage(System.Drawing.Color.Black,
                    System.Drawing.Color.White).ImagenDrawing();
                    System.Drawing.ImageConverter _ImageConverter = new System.Drawing.ImageConverter();
                    Entity.CodigoBarra = (byte[])_ImageConverter.ConvertTo(ImagenBarcode, typeof(byte[]));
                    MyListEntitys.Add(Entity);
                    oRpt.SetDataSource(MyListEntitys);
                    #endregion

                    oRpt.SetParameterValue("NumeroTramite", lblNumTram.Text);

                    String sUsuarioWeb = "";
                    String sPasswordWeb = "";
                    String sMensajeUsourio = "";

                    #region "Obtenemos los datos de la persona, y obtenemos al representante mas reciente y creamos o actualizamos en caso de ser necesario"



                    //<<Obtenemos Usuario WEB>>
                    var usuarioSinEntiendad = Globales.ServicioRemoto.ConsultaUsuarioPersona(m_persona.IdPersona, lblNumTram.Text.Trim());
                    // Same account lookup as above: an existing account supplies the recovery
                    // text, while a new one is created and registered with an empty message.
                    if (usuarioSinEntiendad.sUsuario != null)
                    {
                        sUsuarioWeb = usuarioSinEntiendad.sUsuario;
                        sPasswordWeb = usuarioSinEntiendad.sClave;
                        sMensajeUsourio = "Para recuperar su contraseña debe ingresar al siguiente enlace: https://sel.agencia.example/SEL/Clave";
                    }
                    else
                    {
                        crearUsuarioWeb(out sUsuarioWeb, out sPasswordWeb);
                        Globales.ServicioRemoto.RegistrarSINE(m_persona.IdPersona);
                    }

                    oRpt.SetParameterValue("MensajeUsuario", sMensajeUsourio);
                    oRpt.SetParameterValue("UsuarioWeb", sUsuarioWeb);
                    oRpt.SetParameterValue("PasswordWeb", sPasswordWeb);

                    // Relies on ent_ExpedienteRevisor having been filled beforehand, as in the
                    // other branch.
                    oRpt.SetParameterValue("FechaPublicacion", ent_ExpedienteRevisor.dFecPublicacion);
                    oRpt.SetParameterValue("codigoSeguridad", ent_ExpedienteRevisor.SCodigoAutoGen);

                    #region"Obtenemos el tipo de documento"

                    String sIdDocumento = "";
                    String sNumeroDocumento = "";
                    List<MovMigra> lstMovMigras = new List<MovMigra>();
                    // Same document precedence as the other branch: registered document, latest
                    // movement, last passport, then "-----".
                    lstMovMigras = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(v_listaPersona2[0].IdPersona, 1);
                    MovMigra mMovMigra;
                    if (lstMovMigras != null && lstMovMigras.Count > 0)
                    {
                        String IdMovMigratorio = lstMovMigras[0].IdMovMigratorio;
                        mMovMigra = Globales.ServicioRemoto.MovMigraLeer(IdMovMigratorio);
                    }
                    else
                    {
                        mMovMigra = null;
                    }

                    DocPersona nDocPersona = Globales.ServicioRemoto.LeerUltimoDocumentoPersona(v_listaPersona2[0].IdPersona);
                    if (nDocPersona != null)
                    {
                        sIdDocumento = nDocPersona.IdDocumento;
                        sNumeroDocumento = nDocPersona.Numero;
                    }
                    else if (mMovMigra != null)
                    {
                        sIdDocumento = mMovMigra.IdDocumento;
                        sNumeroDocumento = mMovMigra.NumeroDoc;
                    }
                    else if (v_listaPersona2[0].UltimoPasaporte != null && v_listaPersona2[0].UltimoPasaporte != "")
                    {
                        sIdDocumento = "PAS";
                        sNumeroDocumento = v_listaPersona2[0].UltimoPasaporte;
                    }
                    else
                    {
                        sIdDocumento = "-----";
                        sNumeroDocumento = "-----";
                    }
                    oRpt.SetParameterValue("TipoDoc", sIdDocumento.Trim() == "" ? "" : sIdDocumento);
                    oRpt.SetParameterValue("NroDocumento", sNumeroDocumento.Trim() == "" ? "" : sNumeroDocumento);
                    // The missing-document warning does not stop generation; the adult form is
                    // still previewed with placeholders.
                    if (sIdDocumento == "-----" || sNumeroDocumento == "-----")
                    {
                        MessageBox.Show("La persona no tiene un documento registrado, por favor registrar el documento.", 
                            "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    #endregion

                    oRpt.SetParameterValue("CalMigActual", cmdCalMigId.Text.Trim() + "  -  " + cmdCalMigDes.Text.Trim() + " - " + 
                        Globales.CalidadMigratoriaMaestro[v_listaPersona2[0].IdCalidad].Tipo);
                    oRpt.SetParameterValue("sPrimerApellido", v_listaPersona2[0].ApellidoPaterno);
                    oRpt.SetParameterValue("sSegundoApellido", v_listaPersona2[0].ApellidoMaterno);
                    oRpt.SetParameterValue("sNombres", v_listaPersona2[0].Nombre);
                    // Only the adult form gets the combined name, joined with single spaces as
                    // name, paternal surname, maternal surname; for example, "A", "B" and "C" give
                    // "A B C".
                    oRpt.SetParameterValue("sNombresApellidos", v_listaPersona2[0].Nombre + " " + v_listaPersona2[0].ApellidoPaterno + 
                        " " + v_listaPersona2[0].ApellidoMaterno);
                    oRpt.SetParameterValue("sFechaNaci", v_listaPersona2[0].FechaNacimiento.ToString("dd/MM/yyyy"));
                    oRpt.SetParameterValue("sSexo", v_listaPersona2[0].DescripcionSexo);
                    oRpt.SetParameterValue("sOcupacion", v_listaPersona2[0].IdProfesion != // Profesion
                        "045" ? Globales.ProfesionMaestro[v_listaPersona2[0].IdProfesion].Descripcion : "");
                    oRpt.SetParameterValue("sEstadoCivil", v_listaPersona2[0].IdEstadoCivil == //Estado Civil
                        "N" ? "" : Globales.EstadoCivilMaestro[v_listaPersona2[0].IdEstadoCivil].Descripcion);
                    oRpt.SetParameterValue("sPaisNaci", v_listaPersona2[0].IdPaisNacimiento != //Pais Nacimiento
                        "NNN" ? Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacimiento].Nombre : "");
                    oRpt.SetParameterValue("sNacionalidad", Globales.PaisMaestro[v_listaPersona2[0].IdPaisNacionalidad].Nacionalidad); // Nacionalidad
                    // Reloads the shared m_extranjero for the current m_persona before filling the
                    // address and contact parameters.
                    m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                    if (m_extranjero != null)
                    {
                        if (m_extranjero.IdUbigeoDomicilio != null && m_extranjero.IdUbigeoDomicilio.Trim() != "" && m_extranjero.IdUbigeoDomicilio != "000000")
                        {
                            oRpt.SetParameterValue("sDireccionPeru", m_extranjero.Domicilio);
                            oRpt.SetParameterValue("sUbigeoNaci", "");
                            //Devuelve Departamento/Provincia/Distrito
                            m_ubigeoList = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
                            // Index 2, 1 and 0 of the split consolidated location name give
                            // district, province and department, as in the other branch.
                            oRpt.SetParameterValue("sDistrito", m_ubigeoList[0].Nombre.Split('/', '1')[2].Trim());
                            oRpt.SetParameterValue("sProvincia", m_ubigeoList[0].Nombre.Split('/', '1')[1].Trim());
                            oRpt.SetParameterValue("sDepartamento", m_ubigeoList[0].Nombre.Split('/', '1')[0].Trim());
                        }
                        else
                        {
                            oRpt.SetParameterValue("sDireccionPeru", "");
                            oRpt.SetParameterValue("sUbigeoNaci", "");
                            oRpt.SetParameterValue("sDistrito", "");
                            oRpt.SetParameterValue("sProvincia", "");
                            oRpt.SetParameterValue("sDepartamento", "");
                            oRpt.SetParameterValue("sCorreo", "");
                            oRpt.SetParameterValue("sCelular", "");
                        }
                        // Always overwrites the blanks set in the else branch above whenever a
                        // foreigner record exists.
                        oRpt.SetParameterValue("sCorreo", m_extranjero.Email != null ? m_extranjero.Email : "");
                        oRpt.SetParameterValue("sCelular", m_extranjero.Telefono != null ? m_extranjero.Telefono : "");
                    }
                    else
                    {
                        oRpt.SetParameterValue("sDireccionPeru", "");
                        oRpt.SetParameterValue("sUbigeoNaci", "");
                        oRpt.SetParameterValue("sDistrito", "");
                        oRpt.SetParameterValue("sProvincia", "");
                        oRpt.SetParameterValue("sDepartamento", "");
                        oRpt.SetParameterValue("sCorreo", "");
                        oRpt.SetParameterValue("sCelular", "");
                    }

                    #endregion

                    // The adult branch goes to the same preview with the device selector shown,
                    // and sets no representative parameters.
                    var device = new ParametrosDevice();
                    device.MostrarDevice = true;
                    if ((string)btn.Tag == "directo")
                        Impresion.Preliminar(device, oRpt, this);
                    else
                        Impresion.Preliminar(device, oRpt, this);
                    #endregion
                }

                #endregion
            }

        }
        #endregion
    }
}
