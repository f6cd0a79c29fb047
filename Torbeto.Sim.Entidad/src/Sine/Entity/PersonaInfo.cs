/*
 * Holds one person's identity data as eight strings, including order number and birth date, kept
 * exactly as given with no parsing or validation.
 */
using System;

namespace Torbeto.Sim.Entidad.Sine.Entity
{
    [Serializable]
    public class PersonaInfo
    {
        /// <summary>
        /// No constructor sets these, so every property is null until assigned.
        /// </summary>
        string _nNumOrden;
        string _sPaterno;
        string _sMaterno;
        string _sNombres;
        string _sTipoDoc;
        string _sNumeroDoc;
        string _sDescripNacionalidad;
        /// <summary>
        /// Birth date is text, not DateTime; comparing dates needs parsing first.
        /// </summary>
        string _dFechaNacimiento;
        public string nNumOrden { get => _nNumOrden; set => _nNumOrden = value; }
        public string sPaterno { get => _sPaterno; set => _sPaterno = value; }
        public string sMaterno { get => _sMaterno; set => _sMaterno = value; }
        public string sNombres { get => _sNombres; set => _sNombres = value; }
        public string sTipoDoc { get => _sTipoDoc; set => _sTipoDoc = value; }
        public string sNumeroDoc { get => _sNumeroDoc; set => _sNumeroDoc = value; }
        public string sDescripNacionalidad { get => _sDescripNacionalidad; set => _sDescripNacionalidad = value; }
        public string dFechaNacimiento { get => _dFechaNacimiento; set => _dFechaNacimiento = value; }
    }

}
