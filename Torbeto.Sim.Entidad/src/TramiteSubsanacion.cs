/*
 * Holds one procedure record: procedure identity, dates, and the applicant's names, sex, birth
 * country, contact details and document, each as a plain property over a private field. No
 * constructor is declared, so the compiler supplies a public parameterless one. It leaves strings
 * null and dates at DateTime.MinValue, and XmlSerializer can use it along with the read/write
 * properties.
 */
using System;
using System.Xml.Serialization;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TramiteSubsanacion
    {
        private string vSDescripcionTramite;
        private string vSSigla;
        private string vSDependencia;
        private string vSNumeroTramite;
        /// <summary>
        /// Both dates are non-nullable, so an unset registration or correction date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime vDFechaHoraReg;
        private DateTime vDFechaSubsanacion;
        /// <summary>
        /// The paternal surname, maternal surname and given name are stored separately, and this
        /// class builds no combined name from them.
        /// </summary>
        private string vSPaterno;
        private string vSMaterno;
        private string vSNombre;
        private string vSSexo;
        private string vSPaisNacimiento;
        private string vSEmail;
        private string vSTelefono;
        /// <summary>
        /// Document type and number are two separate strings, sIdDocumento and sNumero, with no
        /// check that both are set together.
        /// </summary>
        private string vSIdDocumento;
        private string vSNumero;

        public string sDescripcionTramite
        {
            get { return vSDescripcionTramite; }
            set { vSDescripcionTramite = value; }
        }
        public string sSigla
        {
            get { return vSSigla; }
            set { vSSigla = value; }
        }
        public string sDependencia
        {
            get { return vSDependencia; }
            set { vSDependencia = value; }
        }
        public string sNumeroTramite
        {
            get { return vSNumeroTramite; }
            set { vSNumeroTramite = value; }
        }


        public DateTime dFechaHoraReg
        {
            get { return vDFechaHoraReg; }
            set { vDFechaHoraReg = value; }
        }

        public DateTime dFechaSubsanacion
        {
            get { return vDFechaSubsanacion; }
            set { vDFechaSubsanacion = value; }
        }
        public string sPaterno
        {
            get { return vSPaterno; }
            set { vSPaterno = value; }
        }
        public string sMaterno
        {
            get { return vSMaterno; }
            set { vSMaterno = value; }
        }
        public string sNombre
        {
            get { return vSNombre; }
            set { vSNombre = value; }
        }
        /// <summary>
        /// Sex is a free string; no set of allowed values is enforced here.
        /// </summary>
        public string sSexo
        {
            get { return vSSexo; }
            set { vSSexo = value; }
        }
        public string sPaisNacimiento
        {
            get { return vSPaisNacimiento; }
            set { vSPaisNacimiento = value; }
        }
        public string sEmail
        {
            get { return vSEmail; }
            set { vSEmail = value; }
        }
        public string sTelefono
        {
            get { return vSTelefono; }
            set { vSTelefono = value; }
        }
        public string sIdDocumento
        {
            get { return vSIdDocumento; }
            set { vSIdDocumento = value; }
        }
        public string sNumero
        {
            get { return vSNumero; }
            set { vSNumero = value; }
        }
    }
}
