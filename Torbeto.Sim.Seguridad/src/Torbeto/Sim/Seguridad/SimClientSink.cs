/*
 * Adds two transport headers, Token from Secure and HashBytes2 from Globales, to each outgoing
 * request and hands everything else to the next sink unchanged. Both the synchronous and the
 * asynchronous request paths add the headers before calling the next sink, and the asynchronous
 * response only passes back up the stack.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Seguridad {
    /// <summary>
    /// Client channel sink placed after the binary formatter: every request to the server carries
    /// the session token and the user's HashBytes2 in its transport headers, once the login has
    /// set them.
    /// </summary>
    public class SimClientSink : BaseChannelSinkWithProperties, IClientChannelSink {

        /// <summary>
        /// Sink that carries the request onward; every member forwards to it.
        /// </summary>
        private readonly IClientChannelSink m_nextSink;

        public SimClientSink(IClientChannelSink nextSink) {
            m_nextSink = nextSink;
        }

        /// <summary>
        /// A header is set only when its value is non-null, so a request made before both values
        /// exist goes out with fewer or no credential headers.
        /// </summary>
        private static void AgregarCredenciales(ITransportHeaders requestHeaders) {
            if (Secure.Token != null)
                requestHeaders["Token"] = Secure.Token;
            if (Globales.HashBytes2 != null)
                requestHeaders["HashBytes2"] = Globales.HashBytes2;
        }

        public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
            out ITransportHeaders responseHeaders, out Stream responseStream) {
            AgregarCredenciales(requestHeaders);
            m_nextSink.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out responseStream);
        }

        public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream) {
            AgregarCredenciales(headers);
            // Pushing this sink with no state makes the response come back through
            // AsyncProcessResponse.
            sinkStack.Push(this, null);
            m_nextSink.AsyncProcessRequest(sinkStack, msg, headers, stream);
        }

        public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream) {
            sinkStack.AsyncProcessResponse(headers, stream);
        }

        public Stream GetRequestStream(IMessage msg, ITransportHeaders headers) {
            return m_nextSink.GetRequestStream(msg, headers);
        }

        public IClientChannelSink NextChannelSink {
            get { return m_nextSink; }
        }
    }
}
