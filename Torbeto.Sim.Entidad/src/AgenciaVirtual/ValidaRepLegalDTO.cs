/*
 * Holds eight string values about a legal representative in a serializable class. Each public
 * property reads and writes its own backing field with no checks or conversion. No constructor is
 * declared, so every value starts as null.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    /// <summary>Entidad Validacion de Representante Legal en la Agencia Virtual.</summary>
    [Serializable()]
    public class ValidaRepLegalDTO
    {
        private string _sIdDocumento;
        private string _sNumeroDocumento;
        private string _sIdPaisNacionalidad;
        private string _sNombre;
        private string _sPaterno;
        private string _sMaterno;
        private string _sSexo;
        /// <summary>
        /// Kept as a string rather than a DateTime, so nothing here parses or validates it, and its
        /// format is whatever the caller stores.
        /// </summary>
        private string _sFechaNacimiento;

        public string sIdDocumento
        { get => _sIdDocumento; set => _sIdDocumento = value; }
        public string sNumeroDocumento
        { get => _sNumeroDocumento; set => _sNumeroDocumento = value; }
        public string sIdPaisNacionalidad
        { get => _sIdPaisNacionalidad; set => _sIdPaisNacionalidad = value; }
        public string sNombre
        { get => _sNombre; set => _sNombre = value; }
        public string sPaterno
        { get => _sPaterno; set => _sPaterno = value; }
        public string sMaterno
        { get => _sMaterno; set => _sMaterno = value; }
        public string sSexo
        { get => _sSexo; set => _sSexo = value; }
        public string sFechaNacimiento
        { get => _sFechaNacimiento; set => _sFechaNacimiento = value; }
    }
}
