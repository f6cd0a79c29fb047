/*
 * Client-side .NET Remoting sink provider that puts a sink type, chosen by target URL, in front of
 * the rest of the chain. CreateSink builds the next sink first, then creates the registered type
 * with that sink as its only constructor argument. AddSinkProvider must register a URL before any
 * proxy to it is created; otherwise the dictionary lookup fails.
 */
using System;

using System.Collections;

using System.Runtime.Remoting.Channels;


using System.Collections.Generic;

namespace Torbeto.Sim.Seguridad {
    public class SimClientSinkProvider : IClientChannelSinkProvider {
        #region IClientChannelSinkProvider Miembros

        IClientChannelSinkProvider m_nextProvider;

        static IDictionary<string, Type> Sink;


        public IClientChannelSink CreateSink(
            IChannelSender channel,
            string url,
            object remoteChannelData) {

            //
            // crear el sink y definir el nextsink
            //
            IClientChannelSink nextSink = m_nextProvider.CreateSink(channel, url, remoteChannelData);

            //Crear una instancia de la clase sink
            return (IClientChannelSink)Activator.CreateInstance(Sink[url], nextSink);
        }

        public IClientChannelSinkProvider Next {
            get {
                return m_nextProvider;
            }
            set {
                m_nextProvider = value;
            }
        }

        /// <summary>
        /// The map is static and shared by all providers; registering the same URL twice makes
        /// Dictionary.Add throw.
        /// </summary>
        public static void AddSinkProvider(Type Tipo, string url) {

            if (Sink == null)
                Sink = new Dictionary<string, Type>();

            Sink.Add(url, Tipo);

        }
        #endregion
    }//Fin de SimClientSinkProvider
}//Fin de Seguridad
