/*
 * Fills and previews the duplicate-card case format, and loads a new-system PTP appointment into
 * the admission form. GeneraFormatoExpedienteDuplicadoCE_PTP_CPP picks a Crystal report and fills
 * it through GeneraCodigoBarra, GeneraUsuarioSINE, RegistraVerificaEvaluacionTramite and
 * DocumentoCiudadano, then hands it to ReportePreliminar. CargaDatosNuevoPTP loads the person,
 * sets nIdTipoRelacionRegExt, and then calls CargaRepresentanteNuevoPTP and
 * RegistraFamiliaNuevoPTP in that order. EsTramiteNuevoPTP runs after the save. The methods share
 * state through form fields such as m_persona, m_agregado and nIdTipoRelacionRegExt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using iTextSharp.text.pdf;
using DV1Generator;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;

using System.Data.SqlClient;
using System.Security.Cryptography;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : System.Windows.Forms.Form
    {





        /// <summary>
        /// Returns a one-row data source for the report: the case number drawn as a Code 39
        /// barcode, black on white, converted to a byte array through ImageConverter so the report
        /// can bind it as an image.
        /// </summary>
        private List<CodigoBarraRpt> GeneraCodigoBarra(string sNumeroTramite)
        {
            List<CodigoBarraRpt> lstReporteCodigoBarra = new List<CodigoBarraRpt>();
            CodigoBarraRpt obj1 = new CodigoBarraRpt();

            Barcode39 code1 = new Barcode39();
            code1.Code = sNumeroTramite;            
            System.Drawing.Image imgBarCode1 = code1.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
            ImageConverter converter = new ImageConverter();
            obj1.CodigoBarra = (byte[])converter.ConvertTo(imgBarCode1, typeof(byte[]));
            lstReporteCodigoBarra.Add(obj1);


            return lstReporteCodigoBarra;
        }

        /// <summary>
        /// Returns three strings in fixed order: web user, password and message. An existing login
        /// for the person and case is reused with its stored password and a recovery message.
        /// Otherwise new credentials come from crearUsuarioWeb, a registration is made through
        /// RegistrarSINE, and the message stays empty.
        /// </summary>
        private string[] GeneraUsuarioSINE(string sNumeroTramite, Guid IdPersona)
        {
            string[] sData = new string[3];
            string strUsuario = "", strClave = "", strMensaje = "";
            UsuarioSL Login = Globales.ServicioRemoto.ConsultaUsuarioPersona(IdPersona, sNumeroTramite);

            // The login is judged by its user name: a null sUsuario means no web account exists
            // yet.
            if (Login.sUsuario != null)
            {
                strUsuario = Login.sUsuario;
                strClave = Login.sClave;
                strMensaje = "Para recuperar su contraseña debe ingresar al siguiente enlace: https://sel.portal.example/SEL/Clave";
            }
            else
            {
                crearUsuarioWeb(out strUsuario, out strClave);
                Globales.ServicioRemoto.RegistrarSINE(m_persona.IdPersona);
            }
            sData[0] = strUsuario;
            sData[1] = strClave;
            sData[2] = strMensaje;

            return sData;
        }

        /// <summary>
        /// Returns the document type and number, trying sources in this order: the last registered
        /// document, then the first entry of the newest migratory movement, then the last passport
        /// reported as PAS. As a last resort both values are dashes and a warning asks the user to
        /// register a document; the report still prints with the dashes.
        /// </summary>
        private string[] DocumentoCiudadano(Guid IdPersona)
        {
            string[] sData = new string[2];
            string strTipoDoc = "", strNroDoc = "";

            DocPersona p = Globales.ServicioRemoto.LeerUltimoDocumentoPersona(IdPersona);
            if (p != null)
            {
                strTipoDoc = p.IdDocumento;
                strNroDoc = p.Numero;
            }
            else
            {
                List<MovMigra> lstMovmigra = new List<MovMigra>();
                MovMigra movmigra = new MovMigra();
                // Only the single most recent movement is requested. Its document is used when the
                // list is non-empty and its first entry is not null.
                lstMovmigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(IdPersona, 1);
                // The person is read before the branches because the passport fallback is needed
                // both when no movement exists and when the first movement entry is null.
                Persona persona = Globales.ServicioRemoto.PersonaLeer(IdPersona);
                if (lstMovmigra != null && lstMovmigra.Count > 0)
                {
                    movmigra = lstMovmigra[0];

                    if (movmigra != null)
                    {
                        strTipoDoc = movmigra.IdDocumento;
                        strNroDoc = movmigra.NumeroDoc;
                    }
                    else if (persona != null && persona.UltimoPasaporte != "")
                    {
                        // This is the same passport fallback as the no-movement branch below, so
                        // the two paths must stay consistent.
                        strTipoDoc = "PAS";
                        strNroDoc = persona.UltimoPasaporte;
                    }
                    else
                    {
                        // coger la informacion de la solicitud de tramite
                        strTipoDoc = "-----";
                        strNroDoc = "-----";
                        MessageBox.Show("La persona no tiene un documento registrado, por favor registrar el documento.", "Aviso",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (persona != null && persona.UltimoPasaporte != "")
                {
                    strTipoDoc = "PAS";
                    strNroDoc = persona.UltimoPasaporte;
                }
                else
                {
                    // coger la informacion de la solicitud de tramite
                    strTipoDoc = "-----";
                    strNroDoc = "-----";
                    MessageBox.Show("La persona no tiene un documento registrado, por favor registrar el documento.", "Aviso",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            sData[0] = strTipoDoc;
            sData[1] = strNroDoc;

            return sData;
        }

        /// <summary>
        /// Runs only when IdTipoTramite is 64, 95 or 122; any other type returns without doing
        /// anything. Parameters are set first and the preview comes last.
        /// </summary>
        private void GeneraFormatoExpedienteDuplicadoCE_PTP_CPP(Tramite obj_tramiteInm, System.Windows.Forms.Button btn)
        {
            if (obj_tramiteInm.IdTipoTramite == 64 || obj_tramiteInm.IdTipoTramite == 95 || obj_tramiteInm.IdTipoTramite == 122)
            {
                String strNumeroTramite = obj_tramiteInm.NumeroTramite;
                Guid IdPersona = obj_tramiteInm.IdPersona;
                ReportDocument report = null;
                // A checked disability box or an age below 18 selects the format that has a
                // legal-representative block. For example, age 17 picks
                // rptDUPCARNEMenorMayorDiscapacidad, while age 30 with the box unchecked picks
                // rptDUPCARNEMayorEdad. txtEdad must hold an integer, because Convert.ToInt32
                // throws on other text.
                if (chkDiscapacitado.Checked || Convert.ToInt32(txtEdad.Text) < 18)
                {
                    //DISCAPACITADO o MENOR de 18
                    report = new rptDUPCARNEMenorMayorDiscapacidad();
                    // The case is read again into both m_tramiteInm and tramiteInm. Its
                    // IdRepresentante drives the lookup stored in the representante field.
                    m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(strNumeroTramite, false);
                    tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(strNumeroTramite, false);
                    representante = Globales.ServicioRemoto.AgregadoLeer(tramiteInm.IdRepresentante);

                    // All nine repleg parameters are given a value in both branches, with empty
                    // strings when there is no representative. A new representative parameter must
                    // therefore be set in both places.
                    if (representante != null)
                    {
                        report.SetParameterValue("replegApeNom", representante.NombreRazon);
                        report.SetParameterValue("replegTipoDoc", representante.IdDocumento);
                        report.SetParameterValue("replegNroDocumento", representante.NumeroDoc);
                        // Null email, phone and address values are sent as empty strings, never as
                        // null.
                        if (representante.Email == null)
                            report.SetParameterValue("replegCorreo", "");
                        else
                            report.SetParameterValue("replegCorreo", representante.Email);

                        if (representante.Telefono == null)
                            report.SetParameterValue("replegCelular", "");
                        else
                            report.SetParameterValue("replegCelular", representante.Telefono);

                        if (representante.Direccion == null)
                            report.SetParameterValue("replegDomicilio", "");
                        else
                            report.SetParameterValue("replegDomicilio", representante.Direccion);

                        // Location parts are looked up only for a non-null ubigeo other than
                        // "000000". The first consolidated entry's name is split, and its pieces
                        // 0, 1 and 2 go to department, province and district.
                        if (representante.IdUbigeo != null && representante.IdUbigeo != "000000")
                        {
                            m_ubigeoListRepre = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(representante.IdUbigeo);
                            report.SetParameterValue("replegDistrito", m_ubigeoListRepre[0].Nombre.Split('/', '1')[2].Trim());
                            report.SetParameterValue("replegProvincia", m_ubigeoListRepre[0].Nombre.Split('/', '1')[1].Trim());
                            report.SetParameterValue("replegDepartamento", m_ubigeoListRepre[0].Nombre.Split('/', '1')[0].Trim());
                        }
                        else
                        {
                            report.SetParameterValue("replegDistrito", "");
                            report.SetParameterValue("replegProvincia", "");
                            report.SetParameterValue("replegDepartamento", "");
                        }
                    }
                    else
                    {
                        report.SetParameterValue("replegApeNom", "");
                        report.SetParameterValue("replegTipoDoc", "");
                        report.SetParameterValue("replegNroDocumento", "");
                        report.SetParameterValue("replegDistrito", "");
                        report.SetParameterValue("replegDepartamento", "");
                        report.SetParameterValue("replegCorreo", "");
                        report.SetParameterValue("replegCelular", "");
                        report.SetParameterValue("replegDomicilio", "");
                        report.SetParameterValue("replegProvincia", "");
                    }
                }
                else
                {
                    //MAYOR de 18 Report
                    report = new rptDUPCARNEMayorEdad();
                }


                // The barcode list is the report's only data source; every other value goes in as
                // a parameter.
                report.SetDataSource(GeneraCodigoBarra(strNumeroTramite));
                report.SetParameterValue("NumeroTramite", strNumeroTramite);

                string[] sDatosUsuario = new string[3];
                // The array slots are 0 for user, 1 for password and 2 for message. This call may
                // create and register a web account as a side effect of printing.
                sDatosUsuario = GeneraUsuarioSINE(strNumeroTramite, IdPersona);
                report.SetParameterValue("UsuarioWeb", sDatosUsuario[0]);
                report.SetParameterValue("PasswordWeb", sDatosUsuario[1]);
                report.SetParameterValue("MensajeUsuario", sDatosUsuario[2]);

                string[] sDatosQR = new string[2]; 
                string strAutoGenQR = ""; DateTime? dtFecPublicacion = null;
                // The security code and date come back as strings. An empty date string becomes a
                // null parameter; for example, a case with no revisor record yields ["", ""], so
                // FechaPublicacion is null. A non-empty date is parsed back with
                // Convert.ToDateTime in the same current culture that formatted it.
                sDatosQR = RegistraVerificaEvaluacionTramite(strNumeroTramite);
                strAutoGenQR = sDatosQR[0];
                dtFecPublicacion = string.IsNullOrEmpty(sDatosQR[1]) ? (DateTime?)null : Convert.ToDateTime(sDatosQR[1]);
                report.SetParameterValue("FechaPublicacion", dtFecPublicacion);
                report.SetParameterValue("codigoSeguridad", strAutoGenQR);

                string[] sDocCiudadano = new string[2];
                // May show a warning box before the report opens, in which case the dashes print
                // as the document.
                sDocCiudadano = DocumentoCiudadano(IdPersona);
                report.SetParameterValue("TipoDoc", sDocCiudadano[0]);
                report.SetParameterValue("NroDocumento", sDocCiudadano[1]);


                Persona oPersona = new Persona();
                // This person record supplies the name, birth date (formatted dd/MM/yyyy), sex and
                // the master-table lookups below.
                oPersona = Globales.ServicioRemoto.PersonaLeer(IdPersona);
                // The current status joins the code and description combo texts with the Tipo from
                // CalidadMigratoriaMaestro for the person's IdCalidad, separated by dashes.
                report.SetParameterValue("CalMigActual", cmdCalMigId.Text.Trim() + "  -  " + cmdCalMigDes.Text.Trim() + " - " + Globales.CalidadMigratoriaMaestro[oPersona.IdCalidad].Tipo);

                report.SetParameterValue("sPrimerApellido", oPersona.ApellidoPaterno);
                report.SetParameterValue("sSegundoApellido", oPersona.ApellidoMaterno);
                report.SetParameterValue("sNombres", oPersona.Nombre);
                report.SetParameterValue("sNombresApellidos", oPersona.Nombre + " " + oPersona.ApellidoPaterno + " " + oPersona.ApellidoMaterno);
                report.SetParameterValue("sFechaNaci", oPersona.FechaNacimiento.ToString("dd/MM/yyyy"));
                report.SetParameterValue("sSexo", oPersona.DescripcionSexo);

                // Profession, civil status and birth country each skip the master lookup for one
                // code ("045", "N", "NNN" respectively) and print empty instead. Nationality has
                // no such guard and is always looked up.
                report.SetParameterValue("sOcupacion", (oPersona.IdProfesion != "045") ? Globales.ProfesionMaestro[oPersona.IdProfesion].Descripcion : "");
                report.SetParameterValue("sEstadoCivil", (oPersona.IdEstadoCivil == "N") ? "" : Globales.EstadoCivilMaestro[oPersona.IdEstadoCivil].Descripcion);
                report.SetParameterValue("sPaisNaci", (oPersona.IdPaisNacimiento != "NNN") ? Globales.PaisMaestro[oPersona.IdPaisNacimiento].Nombre : "");
                report.SetParameterValue("sNacionalidad", Globales.PaisMaestro[oPersona.IdPaisNacionalidad].Nacionalidad);
                Extranjero extNuevaSol = new Extranjero();
                // The foreigner record supplies the address and contact fields. Without it, all
                // seven of these parameters are empty.
                extNuevaSol = Globales.ServicioRemoto.ExtranjeroLeer(IdPersona);

                if (extNuevaSol != null)
                {
                    // The address and its location parts print only when the domicile ubigeo is
                    // non-null, non-blank and not "000000". sUbigeoNaci is empty in every branch.
                    if (extNuevaSol.IdUbigeoDomicilio != null && extNuevaSol.IdUbigeoDomicilio.Trim() != "" && extNuevaSol.IdUbigeoDomicilio != "000000")
                    {
                        report.SetParameterValue("sDireccionPeru", extNuevaSol.Domicilio);
                        report.SetParameterValue("sUbigeoNaci", "");
                        m_ubigeoList = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(extNuevaSol.IdUbigeoDomicilio);
                        report.SetParameterValue("sDistrito", m_ubigeoList[0].Nombre.Split('/', '1')[2].Trim());
                        report.SetParameterValue("sProvincia", m_ubigeoList[0].Nombre.Split('/', '1')[1].Trim());
                        report.SetParameterValue("sDepartamento", m_ubigeoList[0].Nombre.Split('/', '1')[0].Trim());
                    }
                    else
                    {
                        report.SetParameterValue("sDireccionPeru", "");
                        report.SetParameterValue("sUbigeoNaci", "");
                        report.SetParameterValue("sDistrito", "");
                        report.SetParameterValue("sProvincia", "");
                        report.SetParameterValue("sDepartamento", "");
                        // The sCorreo and sCelular values set here are overwritten just below, so
                        // the email and phone that print depend only on the null checks that
                        // follow.
                        report.SetParameterValue("sCorreo", "");
                        report.SetParameterValue("sCelular", "");
                    }

                    if (extNuevaSol.Email != null)
                        report.SetParameterValue("sCorreo", extNuevaSol.Email);
                    else
                        report.SetParameterValue("sCorreo", "");

                    if (extNuevaSol.Telefono != null)
                        report.SetParameterValue("sCelular", extNuevaSol.Telefono);
                    else
                        report.SetParameterValue("sCelular", "");

                }
                else
                {
                    report.SetParameterValue("sDireccionPeru", "");
                    report.SetParameterValue("sUbigeoNaci", "");
                    report.SetParameterValue("sDistrito", "");
                    report.SetParameterValue("sProvincia", "");
                    report.SetParameterValue("sDepartamento", "");
                    report.SetParameterValue("sCorreo", "");
                    report.SetParameterValue("sCelular", "");
                }

                // The preview opens only after every parameter and the data source have been set.
                this.ReportePreliminar(btn, report);
            }
        }

        /// <summary>
        /// Previews the report through Impresion.Preliminar with the device choice shown. Both
        /// branches make the same call, so the button's Tag does not change the result.
        /// </summary>
        private void ReportePreliminar(System.Windows.Forms.Button btn, ReportDocument oReporte)
        {
            ParametrosDevice PD = new ParametrosDevice();
            PD.MostrarDevice = true;
            if ((string)btn.Tag == "directo")
            {
                Impresion.Preliminar(PD, oReporte, this);
            }
            else
            {
                Impresion.Preliminar(PD, oReporte, this);
            }
        }

        /// <summary>
        /// Returns the security code and publication date as strings. An existing code is returned
        /// with its date. When the code is null, the evaluation is registered and the record is
        /// read again to pick up the generated values. With no revisor record both strings are
        /// empty, because a null DateTime? formats as "".
        /// </summary>
        private string[] RegistraVerificaEvaluacionTramite(string sNumeroTra)
        {
            string[] sDatosQR = new string[2];
            ExpedienteRevisor objExpedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(sNumeroTra);
            string strAutoGenQR = ""; DateTime? dtFecPublicacion = null;
            if (objExpedienteRevisor != null)
            {
                if (objExpedienteRevisor.SCodigoAutoGen != null)
                {
                    strAutoGenQR = objExpedienteRevisor.SCodigoAutoGen;
                    dtFecPublicacion = objExpedienteRevisor.dFecPublicacion;

                    sDatosQR[0] = strAutoGenQR;
                    sDatosQR[1] = dtFecPublicacion.ToString();

                    return sDatosQR;
                }
                else
                {
                    // The order is register first, then re-read: the code and date exist only
                    // after RegistrarEvaluacionTramite has run.
                    RegistrarEvaluacionTramite(sNumeroTra);
                    objExpedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(sNumeroTra);
                    strAutoGenQR = objExpedienteRevisor.SCodigoAutoGen;
                    dtFecPublicacion = objExpedienteRevisor.dFecPublicacion;
                }
            }
            sDatosQR[0] = strAutoGenQR;
            sDatosQR[1] = dtFecPublicacion.ToString();

            return sDatosQR;
        }

        /// <summary>
        /// Returns true when the person's IdCalidad text equals one entry of the comma-separated
        /// parameter CAL_MIG_SIN_CARNE. Entries are compared exactly, with no trimming. For
        /// example, the list "10,20" with IdCalidad 20 gives true, and with 2 gives false.
        /// </summary>
        private bool TieneCalidadMigratoriaPermitida(Guid uIdPersona)
        {
            bool bCalidadMigratoriaPermitida = false;
            string sCalMigPermitidas = Globales.ServicioRemoto.ParametroLeerUnParam("CAL_MIG_SIN_CARNE");
            string[] arrListCalMig = sCalMigPermitidas.Split(Convert.ToChar(","));
            string sIdCalidadPersona = Globales.ServicioRemoto.PersonaLeer(uIdPersona).IdCalidad.ToString();
            for (int i = 0; i < arrListCalMig.Length; i++)
            {
                if (sIdCalidadPersona == arrListCalMig[i])
                {
                    return true;
                }
            }
            return bCalidadMigratoriaPermitida;
        }

        /// <summary>
        /// Switches the receipt section between a free case and a paid one. With true, the receipt
        /// fields get fixed values (amount 0.00, currency S/.) and every receipt control, including
        /// both payment options, is disabled. With false, the fields are cleared and re-enabled.
        /// </summary>
        private void TramitePTPResTratuito(bool enable)
        {
            if (enable == true)
            {
                ctlMontoRecibo.Text = "0.00";
                ctlVeriRecibo.Text = "FFFFFFFF";
                ctlNumRecibo.Text = "0000000";
                ctlMoneda.Text = "S/.";
                ctlMontoRecibo.Enabled = !enable;
                ctlVeriRecibo.Enabled = !enable;
                ctlNumRecibo.Enabled = !enable;
                ctlMoneda.Enabled = !enable;
                ctlFechaRecibo.Enabled = !enable;
                rbtnPOS.Enabled = !enable;
                rbtnBancoNacion.Enabled = !enable;
            }
            else
            {
                ctlMontoRecibo.Text = "";
                ctlVeriRecibo.Text = "";
                ctlNumRecibo.Text = "";
                ctlMoneda.Text = "";
                ctlMontoRecibo.Enabled = !enable;
                ctlVeriRecibo.Enabled = !enable;
                ctlNumRecibo.Enabled = !enable;
                ctlMoneda.Enabled = !enable;
                ctlFechaRecibo.Enabled = !enable;
                // On the paid path, POS is offered only when consultaDedendenciaPOS returns true
                // for the configured dependency. rbtnBancoNacion is re-enabled regardless.
                rbtnPOS.Enabled = !enable && Globales.ServicioRemoto.consultaDedendenciaPOS(Globales.DependenciaConfigurada);
                rbtnBancoNacion.Enabled = !enable;
            }
        }

        /// <summary>
        /// cargar datos del PTP de Nuevo Sistema
        /// </summary>
        /// <param name="sCodigo"></param>
        private void CargaDatosNuevoPTP(string sCodigo)
        {
            // Runs only for a new-system PTP appointment whose person id in reg_uiPersona is set.
            // Otherwise the form is left as it is.
            if (bIdentificaNuevoPTP)
            {
                try
                {


                    if (reg_uiPersona != Guid.Empty)
                    {

                        ctlTipoTramite.Text = Globales.TipoTramiteMaestro[(int)Tipo_Expediente.PASE_TEMPORAL_POR_PERMANENTE].Sigla;
                        // m_persona and a fresh one-element v_listaPersona2 are set before
                        // CargarDatosPersona is called.
                        m_persona = Globales.ServicioRemoto.PersonaLeer(reg_uiPersona);
                        v_listaPersona2 = null;
                        v_listaPersona2 = new List<Persona>();
                        v_listaPersona2.Add(m_persona);
                        CargarDatosPersona();
                        // The sigla is written again after CargarDatosPersona, so the field ends
                        // up holding the PTP sigla whatever that call did to it.
                        ctlTipoTramite.Text = Globales.TipoTramiteMaestro[(int)Tipo_Expediente.PASE_TEMPORAL_POR_PERMANENTE].Sigla;

                        InformacionComplementaria objInformacionComplementaria = new InformacionComplementaria();
                        // The complementary data is found by nIdentificaNuevoPTP and stamped with
                        // nIdCitaPTP on this local object. Its sDiscapacidad value reaches the
                        // disability box only when a representative exists.
                        objInformacionComplementaria = Globales.ServicioRemoto.InformacionComplementariaPTPBuscaPorIdCodigoDatosFormulario(this.nIdentificaNuevoPTP);
                        objInformacionComplementaria.nIdCita = nIdCitaPTP;

                        //Optenemos el Representante para guardarlo
                        RegExtCitaRepresentante objRespresentante = Globales.ServicioRemoto.RegExtCitaRepresentanteLeer(nIdCitaPTP);

                        //Validamos si Tiene un representante
                        if (objRespresentante != null && objRespresentante.uIdAgregado != Guid.Empty)
                        {
                            // The relation is mapped as follows: Apoderado becomes APODERADO,
                            // Tutor becomes TUTOR, and any other relation becomes AGRADADO.
                            chkDiscapacitado.Checked = objInformacionComplementaria.sDiscapacidad;

                            //Si existe un Representante Capturar datos sobre el representante
                            if (objRespresentante.nIdTipoRelacion == (int)TipoRelacionRegExt.Apoderado)
                                nIdTipoRelacionRegExt = (int)Familiar_Parentesco.APODERADO;
                            else
                                if (objRespresentante.nIdTipoRelacion == (int)TipoRelacionRegExt.Tutor)
                                    nIdTipoRelacionRegExt = (int)Familiar_Parentesco.TUTOR;
                                else
                                    nIdTipoRelacionRegExt = (int)Familiar_Parentesco.AGRADADO;

                            // nIdTipoRelacionRegExt must be set before this call and the next one.
                            // It becomes a new representative's sVinculo, and it is the relation
                            // used to look up and register the family member.
                            CargaRepresentanteNuevoPTP(objRespresentante);

                            //Registrando el Representante como Familiar
                            RegistraFamiliaNuevoPTP(objRespresentante);

                        }

                        //Cargar Requisitos
                        lstRequisitosRegExt = Globales.ServicioRemoto.ListaRequisitosCitaRegExt(this.sCodCitaWeb);

                    }
                }
                catch (Exception ex)
                {
                    // Any failure goes to SimException.LanzarError. Steps already done, such as a
                    // registered representative or family member, are not undone.
                    SimException.LanzarError(ex);
                }
            }
        }
        /// <summary>
        /// After the case is saved, links the appointment's complementary data to its case number.
        /// This happens only for the PTP case type, with the new-PTP flag set and a positive
        /// nIdentificaNuevoPTP.
        /// </summary>
        private void EsTramiteNuevoPTP(int nIdTipo, string sNumeroTramite)
        {
            if (bIdentificaNuevoPTP && nIdTipo == (int)Tipo_Expediente.PASE_TEMPORAL_POR_PERMANENTE && nIdentificaNuevoPTP > 0)
            {
                Globales.ServicioRemoto.InformacionComplementariaPTPActualizaTramite(this.nIdentificaNuevoPTP, sNumeroTramite);
            }
        }

        /// <summary>
        /// Cargar Representante para Nuevo PTP
        /// </summary>
        /// <param name="oRepresentante"></param>
        private void CargaRepresentanteNuevoPTP(RegExtCitaRepresentante oRepresentante)
        {
            //Cargando Datos del Representante
            if (oRepresentante != null && oRepresentante.uIdAgregado != Guid.Empty)
            {
                Agregado oAgregado = null;
                // An existing agregado with the appointment's uIdAgregado is reused and only
                // marked Modified here; this method does not send it to the service.
                Agregado oAgregadoExistente = Globales.ServicioRemoto.AgregadoLeer(oRepresentante.uIdAgregado);
                if (oAgregadoExistente != null && oAgregadoExistente.IdAgregado != Guid.Empty)
                {
                    oAgregadoExistente.Estado = DataRowState.Modified;
                    oAgregado = oAgregadoExistente;
                }
                else
                {
                    //Toca Crear Represnetante
                    oAgregado = new Agregado();
                    // A new agregado takes the appointment's uIdAgregado as its id. Its
                    // NombreRazon is the paternal surname, maternal surname and given name joined
                    // by single spaces.
                    oAgregado.IdAgregado = oRepresentante.uIdAgregado;
                    oAgregado.Tipo = oRepresentante.sTipo;
                    oAgregado.IdDocumento = oRepresentante.sIdDocumento;
                    oAgregado.NumeroDoc = oRepresentante.sNumeroDoc;
                    oAgregado.NombreRazon = oRepresentante.sPaterno + " " + oRepresentante.sMaterno + " " + oRepresentante.sNombre;
                    oAgregado.Sexo = oRepresentante.sSexo;
                    oAgregado.FechaNacimiento = oRepresentante.dFechaNacimiento;
                    oAgregado.IdNacionalidad = oRepresentante.sIdNacionalidad.Trim();
                    oAgregado.IdUbigeo = oRepresentante.sDistrito;
                    oAgregado.Direccion = oRepresentante.sDireccion;
                    oAgregado.Telefono = oRepresentante.sTelefono;
                    oAgregado.Email = oRepresentante.sEmail;
                    oAgregado.Activo = true;
                    oAgregado.Estado = DataRowState.Modified;
                    oAgregado.sVinculo = nIdTipoRelacionRegExt.ToString();
                    // Only a newly built agregado is registered here, with Estado Modified and
                    // with sVinculo taken from nIdTipoRelacionRegExt.
                    Globales.ServicioRemoto.AgregadoRegistrarRegExt(oAgregado);

                }

                //Cargando en la Ventana
                ctlNombreRazSocialGarRep.Text = oAgregado.NombreRazon;
                ctlTipoDocumentoRep.Text = oAgregado.IdDocumento;
                ctlNumeroDocumentoRep.Text = oAgregado.NumeroDoc;
                ctlLugarNacimientoRep.Text = oAgregado.IdNacionalidad;
                // The nationality label comes from PaisMaestro, keyed by the trimmed
                // IdNacionalidad.
                lblNacionalidad.Text = Globales.PaisMaestro[oAgregado.IdNacionalidad.Trim()].Nombre;
                // grupoGarRep.Tag, m_agregado and objRegExtCitaRepresentante keep the
                // representative available to the rest of the form.
                grupoGarRep.Tag = oAgregado.IdAgregado;

                m_agregado = oAgregado;
                this.objRegExtCitaRepresentante = oRepresentante;
            }
        }
        /// <summary>
        /// Registers the representative as a family member of reg_uiPersona under
        /// nIdTipoRelacionRegExt, but only when the person has no family member with that relation
        /// yet. Any existing one with the same relation blocks the registration, even if it is a
        /// different person.
        /// </summary>
        private void RegistraFamiliaNuevoPTP(RegExtCitaRepresentante oRepresentante)
        {
            List<Familiar> lstFamiliar = new List<Familiar>();
            lstFamiliar = Globales.ServicioRemoto.FamiliarListarPorPersonaParentesco(this.reg_uiPersona, nIdTipoRelacionRegExt);
            //Validamos si esta registrado el Familiar
            if (lstFamiliar == null || lstFamiliar.Count == 0)
            {
                Familiar oFamiliar = new Familiar();
                List<DocFamiliar> lstDocumentoApode = new List<DocFamiliar>();
                oFamiliar.Activo = true;
                oFamiliar.Paterno = oRepresentante.sPaterno;
                oFamiliar.Materno = oRepresentante.sMaterno;
                oFamiliar.Nombre = oRepresentante.sNombre;
                oFamiliar.FechaNacimiento = oRepresentante.dFechaNacimiento;
                oFamiliar.Sexo = oRepresentante.sSexo;
                oFamiliar.IdPaisNacimiento = oRepresentante.sIdNacionalidad.Trim();
                oFamiliar.IdPaisResidencia = null;
                oFamiliar.IdPaisNacionalidad = oRepresentante.sIdNacionalidad.Trim();
                oFamiliar.CiudadNac = null;
                // The family member is registered with an empty document list. The
                // representative's document is then added separately, marked principal, only when
                // a positive id comes back.
                int nIdFamiliar = Globales.ServicioRemoto.FamiliarRegistrar(oFamiliar, this.reg_uiPersona, nIdTipoRelacionRegExt, lstDocumentoApode);
                if (nIdFamiliar > 0)
                {
                    DocFamiliar oDocFamiliar = new DocFamiliar();
                    oDocFamiliar.IdDocumento = oRepresentante.sIdDocumento;
                    oDocFamiliar.IdFamiliar = nIdFamiliar;
                    oDocFamiliar.NumeroDoc = oRepresentante.sNumeroDoc;
                    oDocFamiliar.Principal = true;
                    Globales.ServicioRemoto.DocumentoFamiliarRegistrar(oDocFamiliar);
                }
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only when disposing is true, then lets the base
            // form dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
