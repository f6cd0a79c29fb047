using System;
using System.Collections.Generic;
using System.Windows.Forms; 
using Microsoft.Win32;
using System.Diagnostics;
using System.Data.SqlClient;
using System.IO;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Sine.Entity;
using Torbeto.Sim.Entidad.Sine.Service;
using Torbeto.Sim.Interfaz.Comun;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using iTextSharp.text.pdf;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using System.Web;
using Microsoft.VisualBasic;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCPTP
    {
        private void GeneraEnvioBuzonElectronicoModDatosRCE(Torbeto.Sim.Entidad.TramiteInm tramiteInm)
        {
            if (tramiteInm.IdTipoTramite != 111 && tramiteInm.IdTipoTramite != 122 && tramiteInm.IdTipoTramite != 95)
            {
                return;
            }
            if (bImpresoNotificacion) return;
            var rdlt = new rptCedulaNotifACDSI();
            Torbeto.Sim.Entidad.Persona persona = Globales.ServicioRemoto.PersonaLeer(tramiteInm.IdPersona);
            Torbeto.Sim.Entidad.Sine.Entity.TipoTramiteNot idTipoTramiteNot =
                TipoTramiteNot.ModificacionConDocRCE;
            DocumentoOficial docRelacion = new DocumentoOficial();
            try
            {
                docRelacion.FechaEmision = DateTime.Now;
                docRelacion.IdDependencia = Globales.DependenciaConfigurada;
                docRelacion.FechaEnvio = DateTime.Now;
                docRelacion.NumeroTramite = tramiteInm.NumeroTramite;
                docRelacion.IdTipoTramite = tramiteInm.IdTipoTramite;
                docRelacion.Ano = DateTime.Now.Year.ToString();
                docRelacion.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                docRelacion.IdDocRef = null;
                docRelacion.NroDocRef = null;
                docRelacion.FechaDocRef = null;
                docRelacion.Sumilla = "";
                docRelacion.Observaciones = "";
                docRelacion.Destinatario = persona.ApellidoPaterno + " " + persona.ApellidoMaterno + " " + persona.Nombre;
                docRelacion.RequisitoAdjunto = "";
                docRelacion.InicialesDirector = "";
                docRelacion.Activo = true;
                string idDoc = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                Globales.ServicioRemoto.DocumentoOficialRegistrar5(docRelacion, idDoc);
            }
            catch (Exception)
            {
                throw;
            }
            // MANDAR AL BUZON DEL CITIZEN
            Dictionary<string, object> dic = Globales.ServicioRemoto
                .CrearParrafoMensajeBuzon(tramiteInm.NumeroTramite.Trim(), "A", "CDN", "Prueba");

            string sparr = dic["sParrafo"].ToString();
            sparr = sparr
                .Replace(@"<p style=""text-align: justify;"">", "<p>")
                .Replace(@"<p style=""text-align: center;"">", "<p>");
            string[] words = sparr.Split(new string[] { "<p>" },
                                   StringSplitOptions.None);
            if (tramiteInm.IdTipoTramite == 111)
            {
                idTipoTramiteNot = TipoTramiteNot.ModificacionConDocRCE;
            }else if (tramiteInm.IdTipoTramite == 117)
            {
                idTipoTramiteNot = TipoTramiteNot.RenovacionCE;
            }else if (tramiteInm.IdTipoTramite == 64)
            {
                idTipoTramiteNot = TipoTramiteNot.DuplicadoCE;
            }
            else if (tramiteInm.IdTipoTramite == 95)
            {
                idTipoTramiteNot = TipoTramiteNot.DuplicadoPTP;
            }
            else if (tramiteInm.IdTipoTramite == 122)
            {
                idTipoTramiteNot = TipoTramiteNot.DuplicadoCPP;
            }

            var idNotificacion = Globales.ServicioRemoto
                                            .GetIdNotificacion(tramiteInm.NumeroTramite,
                                                                Convert.ToInt32(dic["nNumeroDoc"]),
                                                                idTipoTramiteNot);
            if (idNotificacion != 0)
            {
                var r=   MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                byte[] nuevo = null;
                if (r == DialogResult.Yes)
                {

                    nuevo = Globales.ServicioRemoto.GetNotificacionFirmado(idNotificacion, idTipoTramiteNot);

                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = "Archivos PDF | *.pdf";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        System.IO.File.WriteAllBytes(sfd.FileName, nuevo);
                        // launch associated application via .NET
                        System.Diagnostics.Process.Start(sfd.FileName);
                    }
                }
                return;
            }
            var en = Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());


            // Procede a crear la Notificacion

            // INICIO 2019 CODIGO DE BARRAS
            List<CodigoBarraRpt> codigoBarras = new List<CodigoBarraRpt>();
            CodigoBarraRpt codigoBarra = new CodigoBarraRpt();
            Barcode39 barcode = new Barcode39();

            barcode.Code = tramiteInm.NumeroTramite;
            System.Drawing.Image img = barcode.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White).ImagenDrawing();
            System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
            codigoBarra.CodigoBarra = (byte[])converter.ConvertTo(img, typeof(byte[]));
            codigoBarras.Add(codigoBarra);
     
            rdlt.SetDataSource(codigoBarras);


            rdlt.SetParameterValue("sAnnoDecenio", "\"" + en.Decenio + "\"");
            rdlt.SetParameterValue("sAnnoNombre", "\"" + en.Nombre + "\"");
            // FIN 2019 CODIGO DE BARRAS
            rdlt.SetParameterValue("NumeroTramite", tramiteInm.NumeroTramite);
            DocumentoOficial docr = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());

            rdlt.SetParameterValue("nroInforme", docr.NumeroDoc);
            string sSum = "";
            Dependencia dependencia_ = Globales.ServicioRemoto.DependenciaLeer(tramiteInm.IdDependencia);
            string depSigla_ = "";
            string tTSigla = Globales.ServicioRemoto.TipoTramiteLeer(tramiteInm.IdTipoTramite).Sigla;
            int tIdTipTram = tramiteInm.IdTipoTramite;

            sSum = Globales.ServicioRemoto.FechaActual().Year.ToString() +
                "-" + ((Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ?
                "MIGRACIONES-SM-PRR" :
                "MIGRACIONES-JZ" + dependencia_.Sigla + "-" + tTSigla);
            depSigla_ = sSum;
            rdlt.SetParameterValue("Sumilla", depSigla_);
            rdlt.SetParameterValue("nombre", persona.Nombre);
            rdlt.SetParameterValue("apellidos", persona.ApellidoPaterno + ' ' + persona.ApellidoMaterno);

            string dia = "";
            switch (Convert.ToDateTime(docr.FechaEnvio).Day)
            {
                case 1:
                    dia = "01";
                    break;
                case 2:
                    dia += "02";
                    break;
                case 3:
                    dia = "03";
                    break;
                case 4:
                    dia = "04";
                    break;
                case 5:
                    dia = "05";
                    break;
                case 6:
                    dia = "06";
                    break;
                case 7:
                    dia = "07";
                    break;
                case 8:
                    dia = "08";
                    break;
                case 9:
                    dia = "09";
                    break;
                default:
                    dia = Convert.ToDateTime(docr.FechaEnvio).Day.ToString();
                    break;
            }

            int tipo = 2;
            if (Globales.ServicioRemoto.DependenciaLeer(tramiteInm.IdDependencia).IdUbigeo.Substring(0, 2) == "14")
                tipo = 1;

            string ciudad = "";
            if (tipo == 0 || tipo == 1)
                ciudad = "Lima, " + dia + " de ";
            if (tipo == 2)
            {
                Dependencia dependencia = Globales.ServicioRemoto
                   .DependenciaLeer(tramiteInm.IdDependencia);

                if (dependencia.IdDependencia.Trim() == "43")
                    ciudad = "Puerto Maldonado, " + dia + " de ";
                else
                {
                    int Dep_Longitud = dependencia.Nombre.Length;
                    ciudad = dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, Dep_Longitud - 1).ToLower() + ", " + dia + " de ";
                }
            }
            switch (Convert.ToDateTime(docr.FechaEnvio).Month)
            {
                case 1: ciudad += "Enero"; break;
                case 2: ciudad += "Febrero"; break;
                case 3: ciudad += "Marzo"; break;
                case 4: ciudad += "Abril"; break;
                case 5: ciudad += "Mayo"; break;
                case 6: ciudad += "Junio"; break;
                case 7: ciudad += "Julio"; break;
                case 8: ciudad += "Agosto"; break;
                case 9: ciudad += "Septiembre"; break;
                default:
                    if (Convert.ToDateTime(docr.FechaEnvio).Month == 10) ciudad += "Octubre";
                    else if (Convert.ToDateTime(docr.FechaEnvio).Month == 11) ciudad += "Noviembre";
                    else ciudad += "Diciembre";
                    break;
            }
            rdlt.SetParameterValue("fecha", ciudad);


            byte[] bytes = null;
            Stream miStream = rdlt.ExportToStream(ExportFormatType.PortableDocFormat);
            bytes = new byte[miStream.Length];
            miStream.Read(bytes, 0, Convert.ToInt32(miStream.Length - 1));

            this.Cursor = Cursors.WaitCursor;
            var resultConsultarUsuarioSine = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ConsultarUsuarioSine(tramiteInm.NumeroTramite, idTipoTramiteNot);

            if (resultConsultarUsuarioSine != null && resultConsultarUsuarioSine.resultado.codigo.Equals("00"))
            {
                var texto = "";
                if (tramiteInm.IdTipoTramite == 111)
                {
                    texto = "ACTUALIZACIÓN DE DATOS N° TRAMITE {0}";
                }
                else if (tramiteInm.IdTipoTramite == 117)
                {
                    texto = "RENOVACIÓN DE CARNÉ PTP N° TRAMITE {0}";
                }else if (tramiteInm.IdTipoTramite == 95)
                {
                    texto = "DUPLICADO DE CARNÉ PTP N° TRAMITE {0}";

                }
                else if (tramiteInm.IdTipoTramite == 122)
                {
                    texto = "DUPLICADO DE CARNÉ TEMPORAL DE PERMANENCIA N° TRAMITE {0}";
                }
                     //crea la notificacion
                var notificacion = new Torbeto.Sim.Entidad.Sine.Service.CrearNotificacionIn();
                Torbeto.Sim.Entidad.Sine.Entity.Notificacion _notificacion = new Torbeto.Sim.Entidad.Sine.Entity.Notificacion();


                _notificacion.numeroExpediente = tramiteInm.NumeroTramite;
                _notificacion.strAsunto = string.Format(texto, tramiteInm.NumeroTramite);

                _notificacion.texto = dic["sParrafo"].ToString();
                _notificacion.idUsuDestino = resultConsultarUsuarioSine.expedienteT01.nIdUsuario;
                _notificacion.nIdUsuario = resultConsultarUsuarioSine.expedienteT01.nIdUsuario;
                _notificacion.idUsuOrigen = resultConsultarUsuarioSine.expedienteT01.nIdUsrActual;
                _notificacion.idUsuCreacion = resultConsultarUsuarioSine.expedienteT01.nIdUsrActual;
                _notificacion.numIdProcesoArea = resultConsultarUsuarioSine.expedienteT01.nIdProcesoSine;
                _notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                _notificacion.idEstadoNotificacion = 1;
                _notificacion.strSistema = "MIG-SIM";
                _notificacion.direccionDestino = "MANUAL";
                _notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", resultConsultarUsuarioSine.expedienteT01.sNombre,
                    resultConsultarUsuarioSine.expedienteT01.sPaterno,
                    resultConsultarUsuarioSine.expedienteT01.sMaterno);

                string[] words2 = sparr.Split(new string[] { "<p>" },
                                   StringSplitOptions.None);
                words2[words2.Length - 1] = words2[words2.Length - 1].Replace("<br/>", "\r\n");
                _notificacion.strContenidoReporte = System.Web.HttpUtility.HtmlDecode(sparr.Replace(words2[1], "").Replace(words2[2], "").Replace("</p>", "")
                .Replace("<strong>", "")
                .Replace("</strong>", "")
                .Replace("<p>", "\n").Replace("</br>", "<\n>")
                .Replace("<br>", "")
                .Replace("<br/>", "")
                .Trim());
                _notificacion.strTituloReporte = System.Web.HttpUtility.HtmlDecode(words2[1].Replace("<strong>", "").Replace("</strong>", "")
                    .Replace("</p>", ""));
                _notificacion.strFechaReporte = System.Web.HttpUtility.HtmlDecode(words2[2].Replace("<p>", "").Replace("</p>", ""));
                // Valores de secuencia de la notificacion
                _notificacion.numNotificacion = Convert.ToInt32(dic["nNumeroDoc"]);
                _notificacion.anio = Convert.ToInt32(dic["nAnio"]);

                notificacion.notificacion = _notificacion;
                notificacion.opcionGuardar = 2;// guarda y envia la notificacion

                var resul = Globales.ServicioRemoto.CrearNotificacionSine(notificacion, idTipoTramiteNot);
                if (resul != null && resul.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Extranjero objExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);

                    bool enviarCorreo = EnviarCorreo.EnviarCorreoNotificacion(objExtranjero.Email);
                    if (!enviarCorreo)
                    {
                        MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                }
                else
                {
                    MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
