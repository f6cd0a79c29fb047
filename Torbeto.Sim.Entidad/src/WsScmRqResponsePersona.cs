/*
 * Carries a person's data as plain strings: identifiers, document, names, sex, birth date,
 * countries, profession, civil status and an email address. Each private field sits just above the
 * property that reads and writes it, with no conversion or checks. The constructor sets nothing,
 * so every value is null until assigned.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class WsScmRqResponsePersona
    {
        //Id de persona
        private string _sIdPersona;
        /// <summary>
        /// The person id is a string here, unlike the Guid IdPersona in PasaporteManual, so
        /// comparing the two requires converting one side.
        /// </summary>
        public string sIdPersona
        {
            get { return _sIdPersona; }
            set { _sIdPersona = value; }
        }
        //Id de Documento
        private string _sIdDocumento;
        public string sIdDocumento
        {
            get { return _sIdDocumento; }
            set { _sIdDocumento = value; }
        }
        //Numero de Documento
        private string _sNumeroDocumento;
        public string sNumeroDocumento
        {
            get { return _sNumeroDocumento; }
            set { _sNumeroDocumento = value; }
        }
        //Paterno
        private string _sPaterno;
        public string sPaterno
        {
            get { return _sPaterno; }
            set { _sPaterno = value; }
        }
        //Materno
        private string _sMaterno;
        public string sMaterno
        {
            get { return _sMaterno; }
            set { _sMaterno = value; }
        }
        //Nombres
        private string _sNombres;
        public string sNombres
        {
            get { return _sNombres; }
            set { _sNombres = value; }
        }
        //Sexo
        private string _sSexo;
        public string sSexo
        {
            get { return _sSexo; }
            set { _sSexo = value; }
        }
        //Fecha de Nacimiento
        private string _dFechaNacimiento;
        /// <summary>
        /// The birth date is kept as text, not a DateTime, so this class never parses or validates
        /// it and any format or null passes through. A caller needing a date must parse it and
        /// handle failure.
        /// </summary>
        public string dFechaNacimiento
        {
            get { return _dFechaNacimiento; }
            set { _dFechaNacimiento = value; }
        }
        //Id de Pais de Nacimiento
        private string _sIdPaisNacimiento;
        /// <summary>
        /// The country ids for birth, residence and nationality are separate strings, so they can
        /// differ, and none is derived from another.
        /// </summary>
        public string sIdPaisNacimiento
        {
            get { return _sIdPaisNacimiento; }
            set { _sIdPaisNacimiento = value; }
        }
        //Id de Pais de Residencia
        private string _sIdPaisResidencia;
        public string sIdPaisResidencia
        {
            get { return _sIdPaisResidencia; }
            set { _sIdPaisResidencia = value; }
        }
        //Id de Pais de Nacionalidad
        private string _sIdPaisNacionalidad;
        public string sIdPaisNacionalidad
        {
            get { return _sIdPaisNacionalidad; }
            set { _sIdPaisNacionalidad = value; }
        }
        //Id de Profesion
        private string _sIdProfesion;
        public string sIdProfesion
        {
            get { return _sIdProfesion; }
            set { _sIdProfesion = value; }
        }
        //Id de Estado Civil
        private string _sIdEstadoCivil;
        public string sIdEstadoCivil
        {
            get { return _sIdEstadoCivil; }
            set { _sIdEstadoCivil = value; }
        }
        //Correo Electronico en el pais de residencia
        private string _sCorreoElectronicosidencia;
        /// <summary>
        /// The email address is stored without validation, and any string, including null, is
        /// accepted.
        /// </summary>
        public string sCorreoElectronicosidencia
        {
            get { return _sCorreoElectronicosidencia; }
            set { _sCorreoElectronicosidencia = value; }
        }

        public WsScmRqResponsePersona()
        {
        }
    }
}
