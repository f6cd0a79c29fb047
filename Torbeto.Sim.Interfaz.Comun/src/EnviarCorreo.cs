/*
 * Sends a fixed HTML notice that points to a login page to one address, with a blind copy to the
 * sender account, and reports whether the send succeeded. It builds the body, then the message,
 * then an SMTP client whose host comes from application settings, and returns true only when the
 * send completes without throwing.
 */
using System;
using System.Net.Mail;
using System.Net;
using System.Data.Odbc;

namespace Torbeto.Sim.Interfaz.Comun
{
    public class EnviarCorreo
    {
        public static Boolean EnviarCorreoNotificacion(string sEmail)
        {
            string cuerpo = "";

            cuerpo = "<html><head><meta http-equiv='Content-Type' content='text/html; charset=windows-1252'>" +
                     "<title>Notificación</title></head>" +
                     "<body>" +
                     "<table width='343' border='0' > " +
                     " <tr> " +
                     "<td>  " +
                     "   <table width='680' border='0'>" +
                     "    <tr>" +
                     "    </tr>" +
                     "    <tr>" +
                     "      <td><FONT FACE='Arial' size='2'>Sr(a). administrado(a): <br><br><br>Usted cuenta con una notificación en el sistema de Notificaciones Electronicas - SINE.<br><a href='https://notificaciones.example/sine-ui/login'>https://notificaciones.example/sine-ui/login</a><br><br><br></FONT></td>" +
                     "    </tr>" +
                     "  </table>" +
                     "  </td> " +
                     "</tr> " +
                     "</table>" +
                     "</body></html>";


            Boolean bEnvio = false;
            System.Net.Mail.MailMessage correo = new System.Net.Mail.MailMessage();
            correo.From = new System.Net.Mail.MailAddress("serviciosenlinea@correo.example");
            // A null, empty or malformed address makes this call throw before the try block, so
            // the exception reaches the caller instead of a false result.
            correo.To.Add(sEmail);
            correo.Bcc.Add("serviciosenlinea@correo.example");
            correo.Subject = "SERVICIOS EN LÍNEA – SEGUIMIENTO DE TRÁMITE";
            correo.Body = cuerpo;
            // Needed so the client renders the markup in the body rather than showing it as text.
            correo.IsBodyHtml = true;
            correo.Priority = System.Net.Mail.MailPriority.Normal;

            System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
            smtp.Credentials = new System.Net.NetworkCredential("serviciosenlinea@correo.example", "<SMTP_PASSWORD>");
            // The host is read from settings on every call, so changing the setting takes effect
            // on the next send.
            smtp.Host = Properties.Settings.Default.ServidorCorreo;
            smtp.Port = Convert.ToInt32("587");
            smtp.EnableSsl = true;
            try
            {
                smtp.Send(correo);
                // Reached only when Send returns normally.
                bEnvio = true;
            }
            catch (Exception ex)
            {
                // Every exception type gives the same false result, and its details are not passed
                // on.
                bEnvio = false;
            }

            correo.Dispose();

            return bEnvio;
        }
    }
}
