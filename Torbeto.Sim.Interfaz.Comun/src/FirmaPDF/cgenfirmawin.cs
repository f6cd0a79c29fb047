using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Security;

namespace Torbeto.Sim.Interfaz.Comun.FirmaPDF
{
    /// <summary>
    /// Signs a PDF, already signed by the system (cgenfirma), with the user's own certificate
    /// from the Windows certificate store (the first of the user's certificates with a private
    /// key). The signature carries the document's verification code. On failure the result is
    /// null and XERROR says why.
    /// </summary>
    public class cgenfirmawin
    {
        public string XERROR = "";

        public byte[] firmar_win(string ruta, byte[] pdf, string codigoVerificacion)
        {
            XERROR = "";
            try
            {
                X509Certificate2 certificado = null;
                X509Store almacen = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                almacen.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 c in almacen.Certificates)
                {
                    if (c.HasPrivateKey)
                    {
                        certificado = c;
                        break;
                    }
                }
                almacen.Close();
                if (certificado == null)
                {
                    XERROR = "No se encontró un certificado digital del usuario";
                    return null;
                }
                Org.BouncyCastle.Crypto.ICipherParameters clave = DotNetUtilities.GetKeyPair(certificado.PrivateKey).Private;
                Org.BouncyCastle.X509.X509Certificate[] cadena = { DotNetUtilities.FromX509Certificate(certificado) };

                PdfReader reader = new PdfReader(pdf);
                MemoryStream salida = new MemoryStream();
                // '\0' keeps the version and true appends, so the system's signature stays valid.
                PdfStamper stp = PdfStamper.CreateSignature(reader, salida, '\0', null, true);
                PdfSignatureAppearance sap = stp.SignatureAppearance;
                sap.SetCrypto(clave, cadena, null, PdfSignatureAppearance.WincerSigned);
                sap.Reason = "Código de verificación: " + codigoVerificacion;
                iTextSharp.text.Rectangle rect = reader.GetPageSize(1);
                sap.SetVisibleSignature(new iTextSharp.text.Rectangle(395, rect.Height - 130, 555, rect.Height - 80), 1, null);
                stp.Close();
                return salida.ToArray();
            }
            catch (Exception e)
            {
                XERROR = e.Message;
                return null;
            }
        }
    }
}
