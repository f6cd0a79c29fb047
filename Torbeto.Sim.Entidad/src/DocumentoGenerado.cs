using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase Entidad - documento generado de un trámite (el PDF que guarda la agencia digital)
    /// </summary>
    [Serializable]
    public class DocumentoGenerado
    {
        private string _Tipo;
        private string _NumeroTramite;
        private byte[] _Documento;

        public DocumentoGenerado()
        {
            _Tipo = "";
            _NumeroTramite = "";
        }

        #region Propiedades

        public string sTipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public string sNumeroTramite
        {
            get { return _NumeroTramite; }
            set { _NumeroTramite = value; }
        }

        /// <summary>Null while no document is stored for the procedure.</summary>
        public byte[] xDocumento
        {
            get { return _Documento; }
            set { _Documento = value; }
        }
        #endregion Propiedades
    }
}
