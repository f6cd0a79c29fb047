/*
 * Holds one generated document: ids, file names, a dependency code, an active flag, a registration
 * timestamp, a session id, the document bytes and a reference to an Expediente object. Each value
 * sits behind a plain get/set property whose name differs from its backing field; for example,
 * nIdDocumentoGeneradoMca wraps _IdDocumentoMca.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase Entidad
    /// </summary>
    [Serializable]
    public class DocumentoGeneradoMCA
    {
        private string _Tipo;
        private Int32 _IdDocumentoMca;
        private Int32 _IdTipoTramite;
        private string _TipoFuente;
        private string _NumeroExpediente;
        private string _NombreArchivo;
        private string _NombreArchivoSalida;
        private string _IdDependencia;
        private bool _Activo;
        private DateTime _FechaRegistro;
        private Int32 _IdSesion;
        private byte[] _Documento;
        private Expediente _Expediente;

        /// <summary>
        /// Gives every string field an empty string rather than null, so a fresh instance's string
        /// properties can be used without a null check; the ints become 0 and _Activo false.
        /// _Documento is not assigned and stays null, and _Expediente is set to null explicitly.
        /// </summary>
        public DocumentoGeneradoMCA()
        {
            _Tipo = "";
            _IdDocumentoMca = 0;
            _IdTipoTramite = 0;
            _TipoFuente = "";
            _NumeroExpediente = "";
            _NombreArchivo = "";
            _NombreArchivoSalida = "";
            _IdDependencia = "";
            _Activo = false;
            // Set from the local clock at construction, so a new instance carries its creation
            // time until dFechaRegistro is overwritten.
            _FechaRegistro = DateTime.Now;
            _IdSesion = 0;
            _Expediente = null;
        }

        #region Propiedades

        public string sTipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public Int32 nIdDocumentoGeneradoMca
        {
            get { return _IdDocumentoMca; }
            set { _IdDocumentoMca = value; }
        }

        public Int32 nIdTipoTramite
        {
            get { return _IdTipoTramite; }
            set { _IdTipoTramite = value; }
        }

        public string sTipoFuente
        {
            get { return _TipoFuente; }
            set { _TipoFuente = value; }
        }

        public string sNumeroExpediente
        {
            get { return _NumeroExpediente; }
            set { _NumeroExpediente = value; }
        }

        public string sNombreArchivo
        {
            get { return _NombreArchivo; }
            set { _NombreArchivo = value; }
        }

        public string sNombreArchivoSalida
        {
            get { return _NombreArchivoSalida; }
            set { _NombreArchivoSalida = value; }
        }

        public string sIdDependencia
        {
            get { return _IdDependencia; }
            set { _IdDependencia = value; }
        }

        public bool bActivo
        {
            get { return _Activo; }
            set { _Activo = value; }
        }

        public DateTime dFechaRegistro
        {
            get { return _FechaRegistro; }
            set { _FechaRegistro = value; }
        }
        public Int32 nIdSesion
        {
            get { return _IdSesion; }
            set { _IdSesion = value; }
        }

        /// <summary>
        /// Returns the same array reference that was stored, with no copy, so changes the caller
        /// makes to that array show through this property.
        /// </summary>
        public byte[] xDocumento
        {
            get { return _Documento; }
            set { _Documento = value; }
        }

        public Expediente oExpediente
        {
            get { return _Expediente; }
            set { _Expediente = value; }
        }
        #endregion Propiedades
    }
}
