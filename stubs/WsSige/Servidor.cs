// Stand-in for the document-tracking web service (S.I.G.E., SOAP at .../axis2/services/wssige/) that
// 013/014 call through Torbeto.Sim.Interfaz.Comun.wssige.wssige: RegistraDocumentoExterno,
// derivarDocumento and actualizarRemitente, answered on loopback and kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace WsSige
{
    /// <summary>One registered document: its tracking number, sender, subject and the office it is at.</summary>
    public class Documento
    {
        public string NroSige;
        public string NroDocumento;
        public string Remitente;
        public string Sumilla;
        public int OficinaActual;
    }

    /// <summary>One step of a document's route (registration or a forward between offices).</summary>
    public class Ruta
    {
        public int IdRuta;
        public Documento Documento;
        public int OficinaOrigen;
        public int OficinaDestino;
        public int UsuarioOrigen;
        public string Observaciones;
    }

    public class Servidor
    {
        public const string Ns = "http://localhost:8080/axis2/services/wssige/";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        public readonly List<Documento> Documentos = new List<Documento>();
        public readonly List<Ruta> Rutas = new List<Ruta>();
        private readonly HttpListener m_listener = new HttpListener();
        private readonly object m_lock = new object();

        /// <summary>Starts answering at the prefix, e.g. http://127.0.0.1:8080/axis2/services/wssige/</summary>
        public Servidor(string prefijo)
        {
            m_listener.Prefixes.Add(prefijo);
            m_listener.Start();
            Thread hilo = new Thread(Atender);
            hilo.IsBackground = true;
            hilo.Start();
        }

        public void Detener()
        {
            m_listener.Close();
        }

        private void Atender()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_listener.GetContext(); }
                catch (Exception) { return; }
                string respuesta;
                int estado = 200;
                try
                {
                    string cuerpo = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    XElement operacion = XDocument.Parse(cuerpo).Descendants(Soap + "Body").Elements().First();
                    string retorno;
                    lock (m_lock)
                        retorno = Ejecutar(operacion);
                    respuesta = Sobre(new XElement(XName.Get(operacion.Name.LocalName + "Response", Ns), new XElement(XName.Get("return", Ns), retorno)));
                }
                catch (Exception ex)
                {
                    estado = 500;
                    respuesta = Sobre(new XElement(Soap + "Fault", new XElement("faultcode", "soapenv:Server"), new XElement("faultstring", ex.Message)));
                }
                byte[] datos = Encoding.UTF8.GetBytes(respuesta);
                ctx.Response.StatusCode = estado;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.OutputStream.Write(datos, 0, datos.Length);
                ctx.Response.Close();
            }
        }

        private static string Sobre(XElement contenido)
        {
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", Soap.NamespaceName),
                new XElement(Soap + "Body", contenido))).ToString(SaveOptions.DisableFormatting);
        }

        private static string Valor(XElement e, string nombre)
        {
            XElement x = e.Elements().FirstOrDefault(c => c.Name.LocalName == nombre);
            return x == null ? null : x.Value;
        }

        private static int Entero(XElement e, string nombre)
        {
            string v = Valor(e, nombre);
            return string.IsNullOrEmpty(v) ? 0 : int.Parse(v);
        }

        /// <summary>Does the operation and gives the text the service returns.</summary>
        public string Ejecutar(XElement op)
        {
            switch (op.Name.LocalName)
            {
                case "RegistraDocumentoExterno":
                    {
                        // Answer "1,<tracking number>,<route id>".
                        Documento d = new Documento();
                        d.NroSige = (Documentos.Count + 1).ToString();
                        d.NroDocumento = Valor(op, "p_nrodocumento");
                        d.Remitente = Valor(op, "p_remitente");
                        d.Sumilla = Valor(op, "p_sumilla");
                        d.OficinaActual = Entero(op, "p_oficinadestino");
                        Documentos.Add(d);
                        Ruta r = NuevaRuta(d, Entero(op, "p_idoficina"), d.OficinaActual, Entero(op, "p_idusuario"), Valor(op, "p_obsdoc"));
                        return "1," + d.NroSige + "," + r.IdRuta;
                    }
                case "derivarDocumento":
                    {
                        // Forwards the document of the route given; answers the new route id, or
                        // "0" when the route is unknown.
                        string idRuta = Valor(op, "idRuta");
                        Ruta anterior = Rutas.FirstOrDefault(x => x.IdRuta.ToString() == idRuta);
                        if (anterior == null)
                            return "0";
                        Documento d = anterior.Documento;
                        d.OficinaActual = Entero(op, "id_ofiicnadestino");
                        Ruta r = NuevaRuta(d, Entero(op, "id_oficinaorigen"), d.OficinaActual, Entero(op, "id_usuarioorigen"), Valor(op, "observaciones"));
                        return r.IdRuta.ToString();
                    }
                case "actualizarRemitente":
                    {
                        // Answers the number of documents changed.
                        string nro = Valor(op, "nroexpediente");
                        int n = 0;
                        foreach (Documento d in Documentos.Where(x => x.NroDocumento == nro))
                        {
                            d.Remitente = Valor(op, "remitente");
                            n++;
                        }
                        return n.ToString();
                    }
                default:
                    throw new InvalidOperationException("Operación no soportada: " + op.Name.LocalName);
            }
        }

        private Ruta NuevaRuta(Documento d, int origen, int destino, int usuario, string obs)
        {
            Ruta r = new Ruta { IdRuta = Rutas.Count + 1, Documento = d, OficinaOrigen = origen, OficinaDestino = destino, UsuarioOrigen = usuario, Observaciones = obs };
            Rutas.Add(r);
            return r;
        }
    }

    public static class Program
    {
        /// <summary>WsSige.exe [prefix], default http://127.0.0.1:8080/axis2/services/wssige/</summary>
        public static int Main(string[] args)
        {
            string prefijo = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/axis2/services/wssige/";
            new Servidor(prefijo);
            Console.WriteLine("S.I.G.E. stand-in at " + prefijo);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
