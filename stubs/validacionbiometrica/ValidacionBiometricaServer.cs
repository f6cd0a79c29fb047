// Stand-in for the biometric validation web service (validacionbiometricaSoap, SOAP 1.1 over HTTP) that
// the capture component calls: an HttpListener on loopback that answers the operations the client makes
// from the images it is sent. Quality is graded 1 (best) to 5 (worst) from the grey-level contrast of the
// image; two images match when the correlation of their 32x32 reductions reaches the threshold. An image
// that cannot be read, or that is nearly uniform (no fingerprint on it), is refused with a SOAP fault.
// No WSQ codec is to be had here: the "WSQ" it returns is the grey image PNG-encoded.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace validacionbiometrica
{
    public class ValidacionBiometricaServer : IDisposable
    {
        public const string DefaultAddress = "http://127.0.0.1:8095/validacionbiometrica.asmx";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        // Namespaces of the answer types: NfiqResponse and MatchResponse, and ConvertImgResponse.
        private static readonly XNamespace TypesNs = "http://biometricvalidation.service.example/";
        private static readonly XNamespace ConvertNs = "http://servicio-biometrico.example/";
        private const int DefaultThreshold = 80;

        private readonly HttpListener listener = new HttpListener();

        public ValidacionBiometricaServer(string address)
        {
            Uri uri = new Uri(address);
            listener.Prefixes.Add(uri.Scheme + "://" + uri.Host + ":" + uri.Port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : DefaultAddress;
            using (new ValidacionBiometricaServer(address))
            {
                Console.WriteLine("validacionbiometrica escuchando en " + address);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            XElement content;
            int status = 200;
            try
            {
                XElement operation = XDocument.Load(context.Request.InputStream).Root
                    .Element(Soap + "Body").Elements().First();
                content = Reply(operation);
            }
            catch (Exception e)
            {
                status = 500;
                content = new XElement(Soap + "Fault",
                    new XElement("faultcode", "s:Client"),
                    new XElement("faultstring", e.Message));
            }
            byte[] body = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap),
                new XElement(Soap + "Body", content)).ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>Answer element of one operation: its name plus "Response", holding its name plus "Result".</summary>
        private static XElement Reply(XElement operation)
        {
            XNamespace ns = operation.Name.Namespace;
            string name = operation.Name.LocalName;
            object result;
            switch (name)
            {
                case "TestServicio":
                    result = "OK";
                    break;
                case "getNfiqValuesRaw":
                    int[] grades = operation.Descendants().Where(e => e.Name.LocalName == "ImagenRaw").Select(e => Grade(RawImage(e))).ToArray();
                    if (grades.Length == 0) throw new ArgumentException("Solicitud sin imágenes");
                    // Result carries the grade of the first image, NfiqFid the grade of each.
                    result = new object[] { new XElement(TypesNs + "Result", grades[0]), new XElement(TypesNs + "ResponseString", "OK"),
                        new XElement(TypesNs + "NfiqFid", grades.Select(g => new XElement(TypesNs + "int", g))) };
                    break;
                case "getWsqFromJpg":
                    byte[,] gray = EncodedImage(Convert.FromBase64String(Value(operation, "imageBase64")));
                    Grade(gray);
                    result = new object[] { new XElement(ConvertNs + "result", 0), new XElement(ConvertNs + "responseString", "OK"),
                        new XElement(ConvertNs + "xImage", Convert.ToBase64String(Png(gray))) };
                    break;
                case "matchRaw":
                    result = Match(operation, RawImage(Child(operation, "RawQuery")), RawImage(Child(operation, "RawReferencia")));
                    break;
                case "matchJpg":
                    result = Match(operation, EncodedImage(Convert.FromBase64String(Value(Child(operation, "JpgQuery"), "PImage"))),
                        EncodedImage(Convert.FromBase64String(Value(Child(operation, "JpgReferencia"), "PImage"))));
                    break;
                default:
                    throw new NotSupportedException("Operación " + name + " no disponible");
            }
            return new XElement(ns + (name + "Response"), new XElement(ns + (name + "Result"), result));
        }

        private static object Match(XElement operation, byte[,] query, byte[,] reference)
        {
            int threshold = int.Parse(Value(operation, "Threshold") ?? "0");
            if (threshold <= 0) threshold = DefaultThreshold;
            int nfiqQuery = Grade(query), nfiqReference = Grade(reference);
            int score = (int)Math.Round(Math.Max(0, Correlation(Reduce(query), Reduce(reference))) * 100);
            return new object[]
            {
                new XElement(TypesNs + "Id", 0), new XElement(TypesNs + "Result", 0), new XElement(TypesNs + "ResponseString", "OK"),
                new XElement(TypesNs + "Threshold", threshold), new XElement(TypesNs + "IsMatch", score >= threshold ? "true" : "false"),
                new XElement(TypesNs + "NScore", score), new XElement(TypesNs + "NFiqQuery", nfiqQuery),
                new XElement(TypesNs + "NFiqReferencia", nfiqReference)
            };
        }

        private static XElement Child(XElement parent, string localName)
        {
            XElement child = parent.Descendants().FirstOrDefault(e => e.Name.LocalName == localName);
            if (child == null) throw new ArgumentException("Falta " + localName);
            return child;
        }

        private static string Value(XElement parent, string localName)
        {
            XElement child = parent.Descendants().FirstOrDefault(e => e.Name.LocalName == localName);
            return child == null ? null : child.Value;
        }

        /// <summary>An ImagenRaw: NW x NH bytes, one grey level each.</summary>
        private static byte[,] RawImage(XElement imagen)
        {
            int width = int.Parse(Value(imagen, "NW")), height = int.Parse(Value(imagen, "NH"));
            byte[] pixels = Convert.FromBase64String(Value(imagen, "PImage") ?? "");
            if (width <= 0 || height <= 0 || pixels.Length < width * height) throw new ArgumentException("Imagen no válida");
            byte[,] gray = new byte[height, width];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    gray[y, x] = pixels[y * width + x];
            return gray;
        }

        /// <summary>An image in any format System.Drawing reads, as grey levels.</summary>
        private static byte[,] EncodedImage(byte[] encoded)
        {
            Bitmap bitmap;
            try { bitmap = new Bitmap(new MemoryStream(encoded)); }
            catch (Exception) { throw new ArgumentException("Imagen no válida"); }
            using (bitmap)
            {
                byte[,] gray = new byte[bitmap.Height, bitmap.Width];
                for (int y = 0; y < bitmap.Height; y++)
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        gray[y, x] = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                    }
                return gray;
            }
        }

        private static byte[] Png(byte[,] gray)
        {
            using (Bitmap bitmap = new Bitmap(gray.GetLength(1), gray.GetLength(0)))
            using (MemoryStream stream = new MemoryStream())
            {
                for (int y = 0; y < gray.GetLength(0); y++)
                    for (int x = 0; x < gray.GetLength(1); x++)
                        bitmap.SetPixel(x, y, Color.FromArgb(gray[y, x], gray[y, x], gray[y, x]));
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>Contrast (standard deviation of the grey levels) graded 1 (best) to 5 (worst); a nearly uniform image is refused.</summary>
        private static int Grade(byte[,] gray)
        {
            double mean = gray.Cast<byte>().Average(b => (double)b);
            double deviation = Math.Sqrt(gray.Cast<byte>().Average(b => (b - mean) * (b - mean)));
            if (deviation < 8) throw new ArgumentException("Imagen rechazada: no contiene una huella");
            return deviation >= 60 ? 1 : deviation >= 45 ? 2 : deviation >= 30 ? 3 : deviation >= 15 ? 4 : 5;
        }

        /// <summary>Mean grey level of each cell of a 32x32 grid laid over the image.</summary>
        private static double[] Reduce(byte[,] gray)
        {
            int height = gray.GetLength(0), width = gray.GetLength(1);
            double[] cells = new double[32 * 32];
            int[] counts = new int[32 * 32];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    int cell = (y * 32 / height) * 32 + x * 32 / width;
                    cells[cell] += gray[y, x];
                    counts[cell]++;
                }
            for (int i = 0; i < cells.Length; i++) cells[i] = counts[i] > 0 ? cells[i] / counts[i] : 0;
            return cells;
        }

        private static double Correlation(double[] a, double[] b)
        {
            double meanA = a.Average(), meanB = b.Average(), ab = 0, aa = 0, bb = 0;
            for (int i = 0; i < a.Length; i++)
            {
                ab += (a[i] - meanA) * (b[i] - meanB);
                aa += (a[i] - meanA) * (a[i] - meanA);
                bb += (b[i] - meanB) * (b[i] - meanB);
            }
            return aa == 0 || bb == 0 ? 0 : ab / Math.Sqrt(aa * bb);
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
