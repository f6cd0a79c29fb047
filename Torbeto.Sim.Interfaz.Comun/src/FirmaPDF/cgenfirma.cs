/*
 * Signs PDF documents with a PKCS#12 certificate, adding a visible, detached PKCS#7 signature with
 * SHA-256 on the first page. firmar_pdf reads an input stream into bytes, passes them to firma_p12
 * and writes the result to a file. firma_p12 loads the certificate store from a cert folder under
 * the given path, picks the private key and chain, and hands them to proceso_firma. proceso_firma
 * reserves space in the PDF, hashes the signed byte ranges and fills in the encoded signature.
 * firma_p12 sets the shared static logo path that proceso_firma reads, so it must run first, and
 * it reports failures through xERROR and a null result instead of exceptions.
 */
using System;
using System.IO;
using System.Collections;

using iTextSharp.text;
using iTextSharp.text.xml;
using iTextSharp.text.pdf;
namespace Torbeto.Sim.Interfaz.Comun.FirmaPDF
{
	public class cgenfirma
	{     
        /// <summary>
        /// Starts as the configured PIN but is overwritten with whatever PIN firma_p12 receives.
        /// </summary>
        private string CERT_PASSW = Properties.Settings.Default.FirmaCertificadoPin;  
        #region VariablesPDF
        private string xsistema = "Sistema Automatizado";	
        public string xDescripcion;
        #endregion
        public string XQuien = "";
        public string xERROR = "";
        /// <summary>
        /// Fetched once from the remote service when the instance is built; proceso_firma uses it
        /// both as the signing time and as the seed for the field name suffix.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        /// <summary>
        /// Static, so all instances share it; firma_p12 sets it and proceso_firma loads the
        /// signature image from it.
        /// </summary>
        private static string logo = "";
       

        //Constructor clase
		public cgenfirma()
		{
          
		}

        /// <summary>
        /// Calls firma_p12 with an empty path, so the certificate is read from
        /// \cert\certificado.pfx and the logo from \cert\logo2.jpg, using the PIN from settings.
        /// </summary>
        public void firmar_pdf(System.IO.Stream pdf_enmemoria, string destino)
        {          
            MemoryStream test = new MemoryStream();
            CopyStream(pdf_enmemoria, test);
            byte[] yyy;
            yyy = test.GetBuffer();
            int k = Convert.ToInt32(test.Length);
            // ToArray returns exactly the written bytes, whatever the stream's position is after
            // the copy.
            yyy = test.ToArray();
            byte[] ddd;
            ddd = firma_p12("", Properties.Settings.Default.FirmaCertificadoPin, yyy, "");

            //AQUI SE GUARDA EL PDF
            //-------------------
            FileStream archivo = new FileStream(destino, FileMode.Create, FileAccess.Write);
            archivo.Write(ddd, 0, ddd.Length);
            archivo.Close();
        }
        /// <summary>
        /// Copies from the input's current position to its end in 32 KB chunks and stops when Read
        /// returns 0; neither stream is rewound.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[32768];
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }

        // Metodo que permite firmar un pdf
        public byte[] firma_p12(string ruta,string PIN,byte[] yyy,string codvalmd5)
        {
            logo = ruta + "\\cert\\logo2.jpg";            
            this.CERT_PASSW = PIN;
            this.xERROR = "";
            byte[] signedTest = null;
            FileStream pfxfilestream=null;
            // xx is true only while the certificate file is open, so the catch blocks close it
            // only in that window.
            bool xx=false;
            try
            {
                pfxfilestream = new FileStream(ruta + "\\cert\\certificado.pfx", FileMode.Open, FileAccess.Read);
                xx=true;
                Org.BouncyCastle.Pkcs.Pkcs12Store pfx = new Org.BouncyCastle.Pkcs.Pkcs12StoreBuilder().Build();
                pfx.Load(pfxfilestream, this.CERT_PASSW.ToCharArray());
                pfxfilestream.Close();
                xx=false;
                string alias = null;
                // Takes the first alias that holds a private key; its name becomes XQuien and goes
                // into the xDescripcion text.
                foreach (string tAlias in pfx.Aliases)
                {
                    if (pfx.IsKeyEntry(tAlias) && pfx.GetKey(tAlias).Key.IsPrivate)
                    {
                        alias = tAlias;
                        this.xDescripcion = "Firmo: " + alias;
                        break;
                    }
                }
                XQuien = alias;
                Org.BouncyCastle.Crypto.ICipherParameters pk = pfx.GetKey(alias).Key;
                Org.BouncyCastle.Pkcs.X509CertificateEntry[] ce = pfx.GetCertificateChain(alias);
                Org.BouncyCastle.X509.X509Certificate[] chain = new Org.BouncyCastle.X509.X509Certificate[ce.Length];
                for (int k = 0; k < ce.Length; ++k)
                {
                    chain[k] = ce[k].Certificate;
                }
                signedTest = proceso_firma(ruta, pk, chain, yyy, codvalmd5);
            }
            catch (System.IO.FileNotFoundException)
            {
                this.xERROR = "No se encontró el archivo que contiene el Certificado Digital del Sistema";
            }
            catch (System.IO.IOException)
            {
                if (xx) { pfxfilestream.Close(); }
                this.xERROR = "El PIN que colocó no corresponde al certificado digital del Sistema";
            }
            catch (System.Exception e)
            {
                if (xx) { pfxfilestream.Close(); }
                this.xERROR = e.ToString();
            }
            // Null when any step failed; xERROR then holds the reason.
            return signedTest;
        }
        
        // Metodo para firmar el documento pdf
        private byte[] proceso_firma(string ruta, Org.BouncyCastle.Crypto.ICipherParameters _pk, Org.BouncyCastle.X509.X509Certificate[] _chain, byte[] xxx, string codvalmd5)
        {
            Org.BouncyCastle.Crypto.ICipherParameters pk = _pk;
            Org.BouncyCastle.X509.X509Certificate[] chain = _chain;
            PdfReader reader = new PdfReader(xxx);
            MemoryStream test = new MemoryStream();

            byte[] signedTest = null;
            // '\0' keeps the PDF version of the source document.
            PdfStamper stp = PdfStamper.CreateSignature(reader, test, '\0');
            iTextSharp.text.Rectangle rect = reader.GetPageSize(1);
            PdfSignatureAppearance sap = stp.SignatureAppearance;
            sap.SetCrypto(null, chain, null, PdfSignatureAppearance.SelfSigned);
            sap.Reason = "Yo Firme el documento.";
            sap.Layer2Font = new iTextSharp.text.Font(Font.NORMAL, 5);
            sap.Layer4Text = xsistema;

            Image img = Image.GetInstance(logo);
            sap.Image = img;
            Random rand = new Random(m_fechaActual.Millisecond);
            // Places a 160 x 50 point box near the top right of page 1: on an 842-point-high page
            // it spans y 767 to 817. The random suffix keeps the field name apart from existing
            // fields, but the seed comes from the instance's fixed date, so calls on one instance
            // get the same suffix.
            sap.SetVisibleSignature(new iTextSharp.text.Rectangle(395, rect.Height - 75, 555, rect.Height - 25), 1, "Firma Digital" + rand.Next());

            PdfSignature dic = new PdfSignature(PdfName.AdobePpklite, new PdfName("adbe.pkcs7.detached"));
            dic.Reason = sap.Reason;
            dic.Location = sap.Location;
            dic.Contact = sap.Contact;
            dic.Date = new iTextSharp.text.pdf.PdfDate(sap.SignDate);
            sap.CryptoDictionary = dic;
            // Reserves 15000 bytes for the signature. As hex this takes 30000 characters plus the
            // two angle brackets, hence the 30002 put in exc.
            int contentEstimated = 15000;
            int Estimatebytes = 15000;
            System.util.NullValueDictionary<PdfName, int> exc = new System.util.NullValueDictionary<PdfName, int>();
            exc[PdfName.Contents] = (Estimatebytes * 2) + 2;
            // PreClose writes the document with the Contents gap. After that, RangeStream yields
            // every byte except that gap, and those bytes are what gets hashed.
            sap.PreClose(exc);

            PdfPkcs7 sgn = new PdfPkcs7(pk, chain, null, "SHA256", false);
            Org.BouncyCastle.Crypto.IDigest messageDigest = Org.BouncyCastle.Security.DigestUtilities.GetDigest("SHA256");
            Stream s = sap.RangeStream;
            byte[] buff = new byte[8192];
            int sz = 0;
            while ((sz = s.Read(buff, 0, buff.Length)) > 0)
            {
                messageDigest.BlockUpdate(buff, 0, sz);
            }
            byte[] hash = new byte[messageDigest.GetDigestSize()];
            messageDigest.DoFinal(hash, 0);


            DateTime cal = m_fechaActual;
            byte[] ocsp = null;
            iTextSharp.text.pdf.ITsaClient tsaClient=null;
            // No timestamp authority and no OCSP response are used; the signing time comes from
            // m_fechaActual.
            byte[] sh = PdfPkcs7.GetAuthenticatedAttributeBytes(hash, cal, ocsp);
            sgn.Update(sh, 0, sh.Length);
            byte[] encodedSig = sgn.GetEncodedPkcs7(hash, cal, tsaClient, ocsp);
            // The encoded PKCS#7 must fit the reserved space, or signing stops with this
            // exception.
            if (contentEstimated + 2 < encodedSig.Length)
                throw new System.Exception("No hay espacio ampliar el arreglo");

            // Zero-padding to exactly 15000 bytes makes the hex string fill the reserved gap.
            // Close needs that before it writes the final file into test.
            byte[] paddedSig = new byte[contentEstimated];
            System.Array.Copy(encodedSig, 0, paddedSig, 0, encodedSig.Length);
            PdfDictionary DICTIONARY = new PdfDictionary();
            DICTIONARY.Put(PdfName.Contents, new PdfString(paddedSig).SetHexWriting(true));
            sap.Close(DICTIONARY);
            signedTest = test.ToArray();
            return signedTest;
        }
    }
}
