/*
 * Holds the data for one card report as a flat set of private fields, each exposed through a
 * public property whose setter stores the value unchanged and whose getter returns it. No property
 * validates, converts or updates another, so callers may assign them in any order, and whatever
 * reads the object sees exactly what was last assigned. Fields that are never set keep their
 * defaults: null for every string and byte array, and DateTime.MinValue for the birth date field.
 */
using System;


namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Declared with no access modifier, so the class is internal and only code in the same
    /// assembly can create or read it.
    /// </summary>
    class CarnetPTPRpt
    {
        string m_IdCalidad;
        string m_Apellidos;
        string m_Nombres;
		string m_ApellidosL;
		string m_NombresL;        
        string m_Nacionalidad;
        /// <summary>
        /// Unlike the string fields such as FVencimiento or FExpedicion, this is a DateTime, so it
        /// can never be null. If it is left unset it reads back as DateTime.MinValue, and turning
        /// it into text is left to whatever consumes the object.
        /// </summary>
        DateTime m_FNacimiento;
        string m_FVencimiento;
        string m_NroCE;
        string m_NroCEOld;
        string m_EstCivil;
        string m_Sexo;
        string m_CalidadMig;
        string m_TextoProrroga;
		string m_LExpedicion;
        string m_ColOjos;
        string m_ColCabEstat;
        string m_NroPasaporte;
        string m_FInscripcion;
        string m_FExpedicion;
        string m_FCaducidad;
        string m_AniosTAE;
        string m_AniosPro;
		string m_Hasta;
		string m_Back;
		string m_Forw;
		string m_Next;	
        string m_FechaNacxx;
		string m_ER;
        /// <summary>
        /// The image fields hold array references. Assigning one keeps the caller's own array, not
        /// a copy, so later writes to that array show through the property.
        /// </summary>
        byte[] m_ImagenFoto;
        byte[] m_ImagenHuella;
        byte[] m_ImagenFirma;
        byte[] m_ImagenFirmaAut;
        string m_Linea1;
        string m_Linea2;
		string m_Depart_Prov;
        string m_Distrito;
        string m_Direccion;
        string m_TipMadre;
        string m_NomMadUsuMenEdad;
        string m_DocMadUsuMenEdad;
        string m_NumDocMadUsMeEd;
        string m_TipPadre;
        string m_NomPadUsuMenEdad;
        string m_DocPadUsuMenEdad;
        string m_NumDocPadUsMeEd;                
        string m_TipApoderado;
        string m_NomApoderadoUsuMenEdad;
        string m_DocApoderadoUsuMenEdad;
        string m_NumDocApoderadoUsMeEd;
        string m_ConvenioIRCE;
        string m_NombreDedo;
        string m_SinRegistro;        
        /// <summary>
        /// Like the image fields, this keeps a reference to the caller's array rather than a copy.
        /// </summary>
        byte[] m_CodigoBarra;
        string m_NroTramite;
        string m_codInterpolVirtual;
        string m_TextoDuplicado;
        string m_TextoInvalidaAnterior;

        #region Propiedades

        /// <summary>
        /// Every property below is a plain pass-through with no checks. Empty strings, null and
        /// very long values are all stored as given.
        /// </summary>
        public string IdCalidad
        {
            set { m_IdCalidad = value; }
            get { return m_IdCalidad; }
        }
        public string Apellidos
        {
            set { m_Apellidos = value; }
            get { return m_Apellidos; }
        }
        public string Nombres
        {
            set { m_Nombres = value; }
            get { return m_Nombres; }
        }
		
		/// <summary>
		/// These are separate from Apellidos and Nombres. Setting one pair never fills or changes
		/// the other, so a caller that needs both must assign both.
		/// </summary>
		public string ApellidosL
		{
			set { m_ApellidosL = value; }
			get { return m_ApellidosL; }
		}

		public string NombresL
		{
			set { m_NombresL = value; }
			get { return m_NombresL; }
		}
		
        public string Nacionalidad
        {
            set { m_Nacionalidad = value; }
            get { return m_Nacionalidad; }
        }
        /// <summary>
        /// Because DateTime is a value type, the setter and the getter each copy the value. Nothing
        /// the caller does to its own variable afterwards affects the stored date.
        /// </summary>
        public DateTime FNacimiento
        {
            set { m_FNacimiento = value; }
            get { return m_FNacimiento; }
        }
        public string FVencimiento
        {
            set { m_FVencimiento = value; }
            get { return m_FVencimiento; }
        }        
        public string NroCE
        {
            set { m_NroCE = value; }
            get { return m_NroCE; }
        }
        /// <summary>
        /// This is kept apart from NroCE. Assigning a new NroCE does not move the previous number
        /// here, so the caller has to set this field itself.
        /// </summary>
        public string NroCEOld
        {
            set { m_NroCEOld = value; }
            get { return m_NroCEOld; }
        }        
        public string EstCivil
        {
            set { m_EstCivil = value; }
            get { return m_EstCivil; }
        }
        public string Sexo
        {
            set { m_Sexo = value; }
            get { return m_Sexo; }
        }
        public string CalidadMig
        {
            set { m_CalidadMig = value; }
            get { return m_CalidadMig; }
        }
        public string TextoProrroga
        {
            set { m_TextoProrroga = value; }
            get { return m_TextoProrroga; }
        }
		public string ColOjos
		{
			set { m_ColOjos = value; }
			get { return m_ColOjos; }
		}

		public string ColCabEstat
		{
			set { m_ColCabEstat = value; }
			get { return m_ColCabEstat; }
		}
        public string NroPasaporte
        {
            set { m_NroPasaporte = value; }
            get { return m_NroPasaporte; }
        }
        public string FInscripcion
        {
            set { m_FInscripcion = value; }
            get { return m_FInscripcion; }
        }
        public string FExpedicion
        {
            set { m_FExpedicion = value; }
            get { return m_FExpedicion; }
        }
        public string FCaducidad
        {
            set { m_FCaducidad = value; }
            get { return m_FCaducidad; }
        }
        public string AniosTAE
        {
            set { m_AniosTAE = value; }
            get { return m_AniosTAE; }
        }
        public string AniosPro
        {
            set { m_AniosPro = value; }
            get { return m_AniosPro; }
        }
		
        /// <summary>
        /// Returns the stored array itself. A caller that wants to change the bytes without
        /// altering this record has to copy them first.
        /// </summary>
        public byte[] ImagenFoto
        {
            set { m_ImagenFoto = value; }
            get { return m_ImagenFoto; }
        }
        public byte[] ImagenHuella
        {
            set { m_ImagenHuella = value; }
            get { return m_ImagenHuella; }
        }
        public byte[] ImagenFirma
        {
            set { m_ImagenFirma = value; }
            get { return m_ImagenFirma; }
        }
        public byte[] ImagenFirmaAut
        {
            set { m_ImagenFirmaAut = value; }
            get { return m_ImagenFirmaAut; }
        }
        /// <summary>
        /// Linea1 and Linea2 are independent strings. No length or format is checked here, so any
        /// layout rule must be applied before assignment.
        /// </summary>
        public string Linea1
        {
            set { m_Linea1 = value; }
            get { return m_Linea1; }
        }
        public string Linea2
        {
            set { m_Linea2 = value; }
            get { return m_Linea2; }
        }
		public string Back
		{
			set { m_Back = value; }
			get { return m_Back; }
		}

		public string Forw
		{
			set { m_Forw = value; }
			get { return m_Forw; }
		}

		public string Next
		{
			set { m_Next = value; }
			get { return m_Next; }
		}

        /// <summary>
        /// This string is stored apart from the DateTime FNacimiento. Nothing in the class keeps
        /// the two consistent, and changing one leaves the other as it was.
        /// </summary>
        public string FechaNacxx
        {
            set { m_FechaNacxx = value; }
            get { return m_FechaNacxx; }
        }

		public string ER
		{
			set { m_ER = value; }
			get { return m_ER; }
		}
		
        public string LExpedicion
        {
            set { m_LExpedicion = value; }
            get { return m_LExpedicion; }
        }

        public string Depart_Prov
        {
            set { m_Depart_Prov = value; }
            get { return m_Depart_Prov; }
        }
        public string Distrito
        {
            set { m_Distrito = value; }
            get { return m_Distrito; }
        }
        public string Direccion
        {
            set { m_Direccion = value; }
            get { return m_Direccion; }
        }
        /// <summary>
        /// The Apoderado, Madre and Padre groups each have four parallel string properties (Tip,
        /// Nom, Doc and NumDoc). The class does not link the groups, so filling one leaves the
        /// others null unless they are set too.
        /// </summary>
        public string TipApoderado
        {
            set { m_TipApoderado = value; }
            get { return m_TipApoderado; }
        }
        public string NomApoderadoUsuMenEdad
        {
            set { m_NomApoderadoUsuMenEdad = value; }
            get { return m_NomApoderadoUsuMenEdad; }
        }
        public string DocApoderadoUsuMenEdad
        {
            set { m_DocApoderadoUsuMenEdad = value; }
            get { return m_DocApoderadoUsuMenEdad; }
        }
        public string NumDocApoderadoUsMeEd
        {
            set { m_NumDocApoderadoUsMeEd = value; }
            get { return m_NumDocApoderadoUsMeEd; }
        }
        /// <summary>
        /// Starts the Madre group. Its four properties are as independent of each other as those of
        /// the Apoderado group.
        /// </summary>
        public string TipMadre
        {
            set { m_TipMadre = value; }
            get { return m_TipMadre; }
        }
        public string NomMadUsuMenEdad
        {
            set { m_NomMadUsuMenEdad = value; }
            get { return m_NomMadUsuMenEdad; }
        }
        public string DocMadUsuMenEdad
        {
            set { m_DocMadUsuMenEdad = value; }
            get { return m_DocMadUsuMenEdad; }
        }
        public string NumDocMadUsMeEd
        {
            set { m_NumDocMadUsMeEd = value; }
            get { return m_NumDocMadUsMeEd; }
        }
        /// <summary>
        /// Starts the Padre group, which follows the same four-property layout and has the same
        /// lack of cross-checks.
        /// </summary>
        public string TipPadre
        {
            set { m_TipPadre = value; }
            get { return m_TipPadre; }
        }
        public string NomPadUsuMenEdad
        {
            set { m_NomPadUsuMenEdad = value; }
            get { return m_NomPadUsuMenEdad; }
        }
        public string DocPadUsuMenEdad
        {
            set { m_DocPadUsuMenEdad = value; }
            get { return m_DocPadUsuMenEdad; }
        }
        public string NumDocPadUsMeEd
        {
            set { m_NumDocPadUsMeEd = value; }
            get { return m_NumDocPadUsMeEd; }
        }
        public string ConvenioIRCE
        {
            set { m_ConvenioIRCE = value; }
            get { return m_ConvenioIRCE; }
        }
        public string NombreDedo
        {
            set { m_NombreDedo = value; }
            get { return m_NombreDedo; }
        }
        public string SinRegistro
        {
            set { m_SinRegistro = value; }
            get { return m_SinRegistro; }
        }        
        /// <summary>
        /// The setter stores the caller's array reference unchanged, and the getter returns that
        /// same instance.
        /// </summary>
        public byte[] CodigoBarra
        {
            set { m_CodigoBarra = value; }
            get { return m_CodigoBarra; }
        }
        public string NroTramite
        {
            set { m_NroTramite = value; }
            get { return m_NroTramite; }
        }
        /// <summary>
        /// This name starts with a lowercase letter, unlike its neighbours. Any code that looks up
        /// properties by name must match this exact spelling.
        /// </summary>
        public string codInterpolVirtual
        {
            set { m_codInterpolVirtual = value; }
            get { return m_codInterpolVirtual; }
        }
        /// <summary>
        /// Like every other text field, this is returned exactly as assigned. The class does not
        /// decide when the text applies.
        /// </summary>
        public string TextoDuplicado
        {
            set { m_TextoDuplicado = value; }
            get { return m_TextoDuplicado; }
        }
        /// <summary>
        /// The last property follows the same pass-through pattern. It stays null unless a caller
        /// assigns it.
        /// </summary>
        public string TextoInvalidaAnterior
        {
            set { m_TextoInvalidaAnterior = value; }
            get { return m_TextoInvalidaAnterior; }
        }

        #endregion

    }
}
