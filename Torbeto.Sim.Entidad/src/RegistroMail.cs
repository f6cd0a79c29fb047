/*
 * Holds two serializable data classes. RegistroMail links a person's name and email to an
 * information type, a session id, an active flag, and a dependency given by both id and name.
 * RegistroMailTipoInformacion holds only an information type id and its text. Each property only
 * reads or writes its private field, with no checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class RegistroMail
    {
        /// <summary>
        /// With [Serializable], these private fields, not the properties, make up the serialized
        /// form, so renaming a field changes that form.
        /// </summary>
        private int _nIdRegistroMail;
        private string _sNomPersona;
        private string _sEmail;
        private string _sTipoInformacion;
        private int _nIdTipoInformacion;
        private bool _bActivo;
        private int _nIdSesion;
        private string _sDependencia;
        private string _sIdDependencia;

        #region Constructores

        // constructor sin parametros
        public RegistroMail()
        {
        }

        #endregion

        #region Atributos Principales

        public int nIdRegistroMail
        {
            get { return _nIdRegistroMail; }
            set { _nIdRegistroMail = value; }
        }

        public string sNomPersona
        {
            get { return _sNomPersona; }
            set { _sNomPersona = value; }
        }

        public string sEmail
        {
            get { return _sEmail; }
            set { _sEmail = value; }
        }

        /// <summary>
        /// sTipoInformacion and nIdTipoInformacion repeat the pair held by
        /// RegistroMailTipoInformacion; nothing here keeps the two consistent.
        /// </summary>
        public string sTipoInformacion
        {
            get { return _sTipoInformacion; }
            set { _sTipoInformacion = value; }
        }

        public int nIdTipoInformacion
        {
            get { return _nIdTipoInformacion; }
            set { _nIdTipoInformacion = value; }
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

        public string sDependencia
        {
            get { return _sDependencia; }
            set { _sDependencia = value; }
        }

        /// <summary>
        /// sIdDependencia is a string id, unlike the int ids elsewhere in this class.
        /// </summary>
        public string sIdDependencia
        {
            get { return _sIdDependencia; }
            set { _sIdDependencia = value; }
        }

        #endregion
    }

    [Serializable]
    public class RegistroMailTipoInformacion
    {
        private int _nIdTipoInformacion;
        private string _sTipoInformacion;

        #region Constructores

        // constructor sin parametros
        public RegistroMailTipoInformacion()
        { 
        }

        #endregion

        #region Atributos Principales

        public int nIdTipoInformacion
        {
            get { return _nIdTipoInformacion; }
            set { _nIdTipoInformacion = value; }
        }

        public string sTipoInformacion
        {
            get { return _sTipoInformacion; }
            set { _sTipoInformacion = value; }
        }

        #endregion
    }
}
