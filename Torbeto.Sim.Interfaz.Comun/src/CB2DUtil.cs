/*
 * Wraps a CB2IF instance, created as CB2IFClass in the constructor, and forwards calls to it.
 * GeneraCB2D keeps the message returned by reference in ErrDescription.
 */
using System;
using CB2D;

namespace Torbeto.Sim.Interfaz.Comun
{
    class CB2DUtil
    {
        CB2D.CB2IF m_CB2D;

        private string m_ErrDescription;

        public string ErrDescription
        {
            get { return m_ErrDescription; }
            set { m_ErrDescription = value; }
        }

        public CB2DUtil()
        {
            m_CB2D = new CB2IFClass();
        }

        public int GeneraCB2D(string m_SourceFileName, string m_DestinatioFileName)
        {
            string message = "";

            int retorno = m_CB2D.GeneraCB2D(m_SourceFileName, m_DestinatioFileName, ref message);

            // ErrDescription is overwritten on every call, so it only reflects the latest
            // GeneraCB2D result.
            m_ErrDescription = message;

            return retorno;
        }

        public string EVALUA_XN(string xDato, Int32 longitud)
        {
            string _xDato;
            Int32 _longitud;

            _xDato = xDato;
            _longitud = longitud;
            // The length is narrowed to Int16, so it must fit that range (at most 32767) to reach
            // EVALUA_XN unchanged.
            return m_CB2D.EVALUA_XN(_xDato, (Int16)(_longitud));
        }

    }
}
