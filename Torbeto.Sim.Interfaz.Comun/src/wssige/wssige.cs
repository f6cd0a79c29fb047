/*
 * SOAP 1.1 client for the wssige service, together with the request and response classes it
 * exchanges. Each operation sends its request object as the whole SOAP body (document/literal,
 * bare). The request class's element name and namespace must therefore match what the service
 * expects. The first element of the reply is returned, cast to the response class.
 */
namespace Torbeto.Sim.Interfaz.Comun.wssige {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP client of the document-tracking service (S.I.G.E.): registers an external document for
    /// a procedure, forwards it between offices and updates its sender. The address comes from
    /// the setting wssige_Url.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "wssigeSOAP11Binding", Namespace = "http://localhost:8080/axis2/services/wssige/")]
    public partial class wssige : SoapHttpClientProtocol {

        /// <summary>
        /// A single namespace for every request and response element; if it differs from the
        /// service's, elements are not matched when serializing or reading replies.
        /// </summary>
        private const string Ns = "http://localhost:8080/axis2/services/wssige/";

        public wssige() {
            // Read only once, in the constructor: a later change to the setting does not affect an
            // existing client, though Url can be assigned directly on one instance.
            this.Url = Properties.Settings.Default.wssige_Url;
        }

        [SoapDocumentMethodAttribute("urn:RegistraDocumentoExterno", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("RegistraDocumentoExternoResponse", Namespace = Ns)]
        public RegistraDocumentoExternoResponse RegistraDocumentoExterno([XmlElementAttribute("RegistraDocumentoExterno", Namespace = Ns)] RegistraDocumentoExterno RegistraDocumentoExterno1) {
            // Invoke serializes the argument and posts it with the SOAPAction named in the
            // attribute above. A SOAP fault from the service surfaces as an exception, not as a
            // null result.
            object[] results = this.Invoke("RegistraDocumentoExterno", new object[] { RegistraDocumentoExterno1 });
            // results[0] is the reply element, deserialized into the type named by the return
            // attribute.
            return ((RegistraDocumentoExternoResponse)(results[0]));
        }

        [SoapDocumentMethodAttribute("urn:derivarDocumento", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("derivarDocumentoResponse", Namespace = Ns)]
        public derivarDocumentoResponse derivarDocumento([XmlElementAttribute("derivarDocumento", Namespace = Ns)] derivarDocumento derivarDocumento1) {
            object[] results = this.Invoke("derivarDocumento", new object[] { derivarDocumento1 });
            return ((derivarDocumentoResponse)(results[0]));
        }

        [SoapDocumentMethodAttribute("urn:actualizarRemitente", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("actualizarRemitenteResponse", Namespace = Ns)]
        public actualizarRemitenteResponse actualizarRemitente([XmlElementAttribute("actualizarRemitente", Namespace = Ns)] actualizarRemitente actualizarRemitente1) {
            object[] results = this.Invoke("actualizarRemitente", new object[] { actualizarRemitente1 });
            return ((actualizarRemitenteResponse)(results[0]));
        }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://localhost:8080/axis2/services/wssige/")]
    public partial class RegistraDocumentoExternoResponse {
        [XmlElementAttribute(IsNullable = true)]
        public string @return { get; set; }
    }

    /// <summary>Forwards a document: from office and user, to office, with its route and folios.</summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://localhost:8080/axis2/services/wssige/")]
    public partial class derivarDocumento {
        /// <summary>
        /// Each array item is written as its own idRuta element, with no wrapping element; null
        /// items are sent as nil.
        /// </summary>
        [XmlElementAttribute("idRuta", IsNullable = true)]
        public string[] idRuta { get; set; }
        /// <summary>
        /// Each folio id becomes a separate id_foliosruta element.
        /// </summary>
        [XmlElementAttribute("id_foliosruta")]
        public int[] id_foliosruta { get; set; }
        public int id_oficinaorigen { get; set; }
        /// <summary>
        /// The Specified companions follow the XmlSerializer convention. An int beside one is
        /// written only when its flag is true. A caller that leaves the flags false sends no origin
        /// office, destination office or user.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool id_oficinaorigenSpecified { get; set; }
        public int id_ofiicnadestino { get; set; }
        [XmlIgnoreAttribute()]
        public bool id_ofiicnadestinoSpecified { get; set; }
        public int id_usuarioorigen { get; set; }
        [XmlIgnoreAttribute()]
        public bool id_usuarioorigenSpecified { get; set; }
        /// <summary>
        /// Nullable elements are sent as nil when null, not left out.
        /// </summary>
        [XmlElementAttribute(IsNullable = true)]
        public string id_accion { get; set; }
        [XmlElementAttribute(IsNullable = true)]
        public string observaciones { get; set; }
        public int TF { get; set; }
        [XmlIgnoreAttribute()]
        public bool TFSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://localhost:8080/axis2/services/wssige/")]
    public partial class derivarDocumentoResponse {
        /// <summary>The id of the new route the document was forwarded on (0 when the route is unknown).</summary>
        public int @return { get; set; }
    }

    /// <summary>Sets the sender of the document registered for a procedure number.</summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://localhost:8080/axis2/services/wssige/")]
    public partial class actualizarRemitente {
        /// <summary>
        /// Both strings are nullable: null is sent as a nil element rather than omitted.
        /// </summary>
        [XmlElementAttribute(IsNullable = true)]
        public string nroexpediente { get; set; }
        [XmlElementAttribute(IsNullable = true)]
        public string remitente { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://localhost:8080/axis2/services/wssige/")]
    public partial class actualizarRemitenteResponse {
        [XmlElementAttribute(IsNullable = true)]
        public string @return { get; set; }
    }
}
