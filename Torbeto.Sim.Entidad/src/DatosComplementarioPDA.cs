/*
 * Holds supplementary details about a foreign national as plain properties with no logic of their
 * own. Identifiers and codes are held as strings, flags as bools, a salary as a decimal, and there
 * is one date and three PDF byte arrays. Each explicit property reads and writes its own private
 * field, and the auto-properties at the end store values the same way. The [Serializable]
 * attribute lets runtime serialization include every field, so the whole object can be copied
 * between layers as one unit.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Datos complementario del Extranjero. Incluye nuevos campos.
    /// </summary>
    [Serializable()]
    public class DatosComplementarioPDA
    {
        /// <summary>
        /// Sets nothing, so every field starts at its type default: 0 for the ints and decimal,
        /// null for the strings and arrays, false for the bools, and DateTime.MinValue for the
        /// date.
        /// </summary>
        public DatosComplementarioPDA()
        {

        }

        /// <summary>
        /// Defaults to 0, so a value that was never assigned reads the same as an explicit 0.
        /// </summary>
        int _nIdCitaVerifica;

        public int nIdCitaVerifica
        {
            get { return _nIdCitaVerifica; }
            set { _nIdCitaVerifica = value; }
        }


        /// <summary>
        /// The combo values below are plain strings with no checks, so null and empty both stay
        /// possible.
        /// </summary>
        string _sComboNivelEducativo;

        public string sComboNivelEducativo
        {
            get { return _sComboNivelEducativo; }
            set { _sComboNivelEducativo = value; }
        }

        string _sComboGradoObtenido;

        public string sComboGradoObtenido
        {
            get { return _sComboGradoObtenido; }
            set { _sComboGradoObtenido = value; }
        }

        string _sCombActiviDesarro;

        public string sCombActiviDesarro
        {
            get { return _sCombActiviDesarro; }
            set { _sCombActiviDesarro = value; }
        }

        string _sCentroTrabajo;

        public string sCentroTrabajo
        {
            get { return _sCentroTrabajo; }
            set { _sCentroTrabajo = value; }
        }

        string _scboPaisDoc;

        public string scboPaisDoc
        {
            get { return _scboPaisDoc; }
            set { _scboPaisDoc = value; }
        }

        string _sNivelEducCompleto;

        public string sNivelEducCompleto
        {
            get { return _sNivelEducCompleto; }
            set { _sNivelEducCompleto = value; }
        }

        string _sIdLugarOrigen;

        public string sIdLugarOrigen
        {
            get { return _sIdLugarOrigen; }
            set { _sIdLugarOrigen = value; }
        }

        string _sIdProfesion;

        public string sIdProfesion
        {
            get { return _sIdProfesion; }
            set { _sIdProfesion = value; }
        }

        string _sEstadoCivil;

        public string sEstadoCivil
        {
            get { return _sEstadoCivil; }
            set { _sEstadoCivil = value; }
        }

        string _sReligion;

        public string sReligion
        {
            get { return _sReligion; }
            set { _sReligion = value; }
        }

        /// <summary>
        /// This is a string despite its prefix, so leading zeros, spaces and symbols are kept
        /// exactly as given.
        /// </summary>
        string _nTelefono;

        public string nTelefono
        {
            get { return _nTelefono; }
            set { _nTelefono = value; }
        }

        string _sOtraProfesion;

        public string sOtraProfesion
        {
            get { return _sOtraProfesion; }
            set { _sOtraProfesion = value; }
        }

        string _sOtraReligion;

        public string sOtraReligion
        {
            get { return _sOtraReligion; }
            set { _sOtraReligion = value; }
        }

        string _sOtroLugarOrigen;

        public string sOtroLugarOrigen
        {
            get { return _sOtroLugarOrigen; }
            set { _sOtroLugarOrigen = value; }
        }

        /// <summary>
        /// A bool cannot be null, so an answer that was never given reads as false.
        /// </summary>
        bool _bRealizaEstudiosPeru;

        public bool bRealizaEstudiosPeru
        {
            get { return _bRealizaEstudiosPeru; }
            set { _bRealizaEstudiosPeru = value; }
        }

        string _sEstudios;

        public string sEstudios
        {
            get { return _sEstudios; }
            set { _sEstudios = value; }
        }

        string _sOtrosEstudios;

        public string sOtrosEstudios
        {
            get { return _sOtrosEstudios; }
            set { _sOtrosEstudios = value; }
        }

        string _sCargoTrabajo;
        public string sCargoTrabajo
        {
            get { return _sCargoTrabajo; }
            set { _sCargoTrabajo = value; }
        }

        /// <summary>
        /// Defaults to 0m when not set, so a missing salary reads the same as a zero salary.
        /// </summary>
        decimal _nSalarioTrabajo;
        public decimal nSalarioTrabajo
        {
            get { return _nSalarioTrabajo; }
            set { _nSalarioTrabajo = value; }
        }

        string _sActividadEconomica;
        public string sActividadEconomica
        {
            get { return _sActividadEconomica; }
            set { _sActividadEconomica = value; }
        }

        /// <summary>
        /// Like the other bools, this reads as false until it is assigned.
        /// </summary>
        bool _bAceptaOtraResidenciaParaTrabajo;
        public bool bAceptaOtraResidenciaParaTrabajo
        {
            get { return _bAceptaOtraResidenciaParaTrabajo; }
            set { _bAceptaOtraResidenciaParaTrabajo = value; }
        }

        string _sIdUbigeoVenezuela;
        public string sIdUbigeoVenezuela
        {
            get { return _sIdUbigeoVenezuela; }
            set { _sIdUbigeoVenezuela = value; }
        }

        string _sIdProfesionOcupacion;
        public string sIdProfesionOcupacion
        {
            get { return _sIdProfesionOcupacion; }
            set { _sIdProfesionOcupacion = value; }
        }

        string _sIdActividad;
        public string sIdActividad
        {
            get { return _sIdActividad; }
            set { _sIdActividad = value; }
        }

        string _sOtroEstadoCivil;
        public string sOtroEstadoCivil
        {
            get { return _sOtroEstadoCivil; }
            set { _sOtroEstadoCivil = value; }
        }

        string _sDireccionEnVenezuela;
        public string sDireccionEnVenezuela
        {
            get { return _sDireccionEnVenezuela; }
            set { _sDireccionEnVenezuela = value; }
        }


        string _sNombreEntidadEducacion;
        public string sNombreEntidadEducacion
        {
            get { return _sNombreEntidadEducacion; }
            set { _sNombreEntidadEducacion = value; }
        }

        /// <summary>
        /// Defaults to 0 when not set, like nIdCitaVerifica.
        /// </summary>
        int _nIdTipoEntidad;
        public int nIdTipoEntidad
        {
            get { return _nIdTipoEntidad; }
            set { _nIdTipoEntidad = value; }
        }

        #region [Propiedad Foto Peru]
        /// <summary>
        /// The explicit false matches the default a bool field would have anyway.
        /// </summary>
        bool _bTieneTrabajoPeru = false;
        public bool bTieneTrabajoPeru
        {
            get { return _bTieneTrabajoPeru; }
            set { _bTieneTrabajoPeru = value; }
        }

        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue, not null.
        /// </summary>
        DateTime _dFechaSustento;
        public DateTime dFechaSustento
        {
            get { return _dFechaSustento; }
            set { _dFechaSustento = value; }
        }


        /// <summary>
        /// The setter stores the caller's array reference, so later edits to that array show
        /// through this property.
        /// </summary>
        byte[] _txtArchivoConsPdf;
        public byte[] txtArchivoConsPdf
        {
            get { return _txtArchivoConsPdf; }
            set { _txtArchivoConsPdf = value; }
        }


        /// <summary>
        /// Stored by reference, the same way as txtArchivoConsPdf.
        /// </summary>
        byte[] _txtArchivoConsPeruPdf;
        public byte[] txtArchivoConsPeruPdf
        {
            get { return _txtArchivoConsPeruPdf; }
            set { _txtArchivoConsPeruPdf = value; }
        }


        /// <summary>
        /// Stored by reference, the same way as the other two PDF arrays.
        /// </summary>
        byte[] _txtArchivoConsTrabajoPdf;
        public byte[] txtArchivoConsTrabajoPdf
        {
            get { return _txtArchivoConsTrabajoPdf; }
            set { _txtArchivoConsTrabajoPdf = value; }
        }
        #endregion
        /// <summary>
        /// These auto-properties default to false for the bools and null for the strings until they
        /// are assigned.
        /// </summary>
        public bool bConduceVehiculo { get; set; }

        public bool bLicenciaPeru { get; set; }

        public bool bLicenciaPaisOrigen { get; set; }

        public string sLicenciaPeruVAM { get; set; }

        public string sLicenciaPeruVA { get; set; }

        public string sLicenciaPaisOrigenVAM { get; set; }

        public string sLicenciaPaisOrigenVA { get; set; }
    }
}
