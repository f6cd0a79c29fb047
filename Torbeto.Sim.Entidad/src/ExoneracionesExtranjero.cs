/*
 * Defines two serializable holders: one with sixteen private fields, and a flatter one with eight
 * fields that keeps its person, nationality and document values as plain strings. Neither type
 * computes, validates or converts anything, and neither refers to the other. Both constructors are
 * empty, so every field keeps its type default until a setter runs: 0, null, false, Guid.Empty or
 * DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class ExoneracionesExtranjero
    {
        private int _idExoneracionesExtranjero;
        private int _nIdMotivo;
        private string _sIdPais;
        /// <summary>
        /// Held as a string, while idDocumentoArchivo is an int, so these two identifiers cannot be
        /// compared or copied across without a conversion.
        /// </summary>
        private string _idDocumento;
        private string _idDocumentoIdentidad;
        private int _idDocumentoArchivo;
        /// <summary>
        /// Reads Guid.Empty until set, so a freshly built instance cannot be told apart from one
        /// that was explicitly given Guid.Empty.
        /// </summary>
        private Guid _idPersona;
        private string _NumDocumento;
        private string _NumDocIdentidad;
        private string _Exoneracion;
        /// <summary>
        /// FechaInicio and FechaFin are independent: nothing checks that the start comes before the
        /// end. Both read DateTime.MinValue when never set.
        /// </summary>
        private DateTime _FechaInicio;
        private DateTime _FechaFin;
        private string _Observacion;
        /// <summary>
        /// False by default, so a new instance reads as inactive until bActivo is set to true.
        /// </summary>
        private bool _bActivo;
        private int _nIdSesion;
        private DateTime _dFechaHoraAud;

        /// <summary>
        /// Leaves every field at its type default, so reading a string property before setting it
        /// returns null.
        /// </summary>
        public ExoneracionesExtranjero()
        {
        }

        public int idExoneracionesExtranjero
        {
            get { return _idExoneracionesExtranjero; }
            set { _idExoneracionesExtranjero = value; }
        }

        public int nIdMotivo
        {
            get { return _nIdMotivo; }
            set { _nIdMotivo = value; }
        }

        public string sIdPais
        {
            get { return _sIdPais; }
            set { _sIdPais = value; }
        }

        public string idDocumento
        {
            get { return _idDocumento; }
            set { _idDocumento = value; }
        }

        public string idDocumentoIdentidad
        {
            get { return _idDocumentoIdentidad; }
            set { _idDocumentoIdentidad = value; }
        }

        public int idDocumentoArchivo
        {
            get { return _idDocumentoArchivo; }
            set { _idDocumentoArchivo = value; }
        }

        public Guid idPersona
        {
            get { return _idPersona; }
            set { _idPersona = value; }
        }

        public string NumDocumento
        {
            get { return _NumDocumento; }
            set { _NumDocumento = value; }
        }

        public string NumDocIdentidad
        {
            get { return _NumDocIdentidad; }
            set { _NumDocIdentidad = value; }
        }

        public string Exoneracion
        {
            get { return _Exoneracion; }
            set { _Exoneracion = value; }
        }

        public DateTime FechaInicio
        {
            get { return _FechaInicio; }
            set { _FechaInicio = value; }
        }

        public DateTime FechaFin
        {
            get { return _FechaFin; }
            set { _FechaFin = value; }
        }

        public string Observacion
        {
            get { return _Observacion; }
            set { _Observacion = value; }
        }

        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }

        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }

        public DateTime dFechaHoraAud
        {
            get { return _dFechaHoraAud; }
            set { _dFechaHoraAud = value; }
        }
    }

    [Serializable()]
    public class ExoneracionesExtranjeroReporte
    {
        /// <summary>
        /// Named IdExoneracion here, while the first type uses idExoneracionesExtranjero. Any
        /// copying between the two types has to pair these names explicitly.
        /// </summary>
        private int _idExoneracion;        
        private string _Exoneracion;
        private string _Nacionalidad;
        private string _Persona;
        private string _Documento;
        private string _NumDocumento;
        private DateTime _FechaInicio;
        private DateTime _FechaFin;

        /// <summary>
        /// Also empty: the strings start null and both dates start at DateTime.MinValue.
        /// </summary>
        public ExoneracionesExtranjeroReporte()
        {
        }

        public int IdExoneracion
        {
            get { return _idExoneracion; }
            set { _idExoneracion = value; }
        }

        public string Exoneracion
        {
            get { return _Exoneracion; }
            set { _Exoneracion = value; }
        }

        public string Nacionalidad
        {
            get { return _Nacionalidad; }
            set { _Nacionalidad = value; }
        }

        public string Persona
        {
            get { return _Persona; }
            set { _Persona = value; }
        }

        public string Documento
        {
            get { return _Documento; }
            set { _Documento = value; }
        }

        public string NumDocumento
        {
            get { return _NumDocumento; }
            set { _NumDocumento = value; }
        }

        public DateTime FechaInicio
        {
            get { return _FechaInicio; }
            set { _FechaInicio = value; }
        }

        public DateTime FechaFin
        {
            get { return _FechaFin; }
            set { _FechaFin = value; }
        }
    }
}
