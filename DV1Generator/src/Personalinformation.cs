/*
 * Holds the string values that Generator reads to build the zone lines, each a property over a
 * private field with no checks or conversions.
 */
namespace DV1Generator
{
    public class Personalinformation
    {
        /// <summary>
        /// Its length selects the LineFirs case; 4 to 24 characters give a full block. Each
        /// character must be a key of MRZInformationValueInt.
        /// </summary>
        private string sNumeroDoc;

        public string SNumeroDoc
        {
            get { return sNumeroDoc; }
            set { sNumeroDoc = value; }
        }

        /// <summary>
        /// Spaces in the given names become '&lt;' in line three.
        /// </summary>
        private string sNombres;

        public string SNombres
        {
            get { return sNombres; }
            set { sNombres = value; }
        }

        private string sApellidoPaterno;

        public string SApellidoPaterno
        {
            get { return sApellidoPaterno; }
            set { sApellidoPaterno = value; }
        }
        private string sApellidoMaterno;

        public string SApellidoMaterno
        {
            get { return sApellidoMaterno; }
            set { sApellidoMaterno = value; }
        }
        private string sSexo;

        public string SSexo
        {
            get { return sSexo; }
            set { sSexo = value; }
        }

        private string sEstadoCivil;

        public string SEstadoCivil
        {
            get { return sEstadoCivil; }
            set { sEstadoCivil = value; }
        }
        /// <summary>
        /// Its characters feed CheckDocFecha and the composite check, so each must be a digit or
        /// another mapped character.
        /// </summary>
        private string sFechaNacimiento;

        public string SFechaNacimiento
        {
            get { return sFechaNacimiento; }
            set { sFechaNacimiento = value; }
        }
        private string sFechaEmision;

        public string SFechaEmision
        {
            get { return sFechaEmision; }
            set { sFechaEmision = value; }
        }

        private string sFechaVencimiento;

        public string SFechaVencimiento
        {
            get { return sFechaVencimiento; }
            set { sFechaVencimiento = value; }
        }

        /// <summary>
        /// Appears in both lines one and two, so the composite check covers it twice.
        /// </summary>
        private string sNacionalidad;

        public string SNacionalidad
        {
            get { return sNacionalidad; }
            set { sNacionalidad = value; }
        }

    }
}
