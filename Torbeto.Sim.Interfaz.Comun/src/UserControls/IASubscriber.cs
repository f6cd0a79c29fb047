using System;

namespace Torbeto.Sim.Interfaz.Comun.UserControls
{
    /// <summary>Text read from a document by the reader.</summary>
    public delegate void RecibeOCR(object sender, string Cadena);

    /// <summary>
    /// The document authenticator that textoOCR boxes share when UseAutenticador is on: it hands
    /// each document's machine-readable lines to the box that subscribed (EjecutaPostLectura) and
    /// asks it to clear the previous reading (EjecutaLimpiarDataLecturaAutenticador). No
    /// authenticator is attached to this machine, so nothing is ever read.
    /// </summary>
    public class IASubscriber
    {
        public event RecibeOCR EjecutaPostLectura;
        public event EventHandler EjecutaLimpiarDataLecturaAutenticador;
        private textoOCR m_control;

        public void iniciar(textoOCR control)
        {
            m_control = control;
        }

        public void CerrarAutenticador()
        {
            m_control = null;
        }
    }
}
