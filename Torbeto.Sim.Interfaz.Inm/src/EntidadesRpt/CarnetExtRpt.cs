/*
 * Holds the values for one card report as private fields behind public get/set properties. Each
 * property reads and writes only its own backing field, so nothing is checked, formatted or worked
 * out here, and the code that fills an instance decides every value. Until they are set, string
 * and byte[] members are null and DateTime members are DateTime.MinValue. Some facts are kept
 * twice in different types, such as dates as DateTime and as string. The class never copies one
 * form into the other, so the caller must set each form it needs.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Declared internal, so only code in this assembly can create or read it.
    /// </summary>
    internal class CarnetExtRpt
    {

        private string m_IdCalidad;
        private string m_Apellidos;
        private string m_Nombres;
        private string m_ApellidosL;
        private string m_NombresL;
        private string m_Nacionalidad;
        /// <summary>
        /// A DateTime, so it is never null and an unset birth date reads as DateTime.MinValue. The
        /// string m_FechaNacxx below is a separate field and is not derived from this one.
        /// </summary>
        private DateTime m_FNacimiento;
        /// <summary>
        /// Kept as a string, unlike the DateTime date fields around it, so this class does no
        /// parsing or date checks on it.
        /// </summary>
        private string m_FVencimiento;
        private string m_NroCE;
        /// <summary>
        /// Separate from m_NroCE; nothing here links the two numbers, so each must be set on its
        /// own.
        /// </summary>
        private string m_NroCEOld;
        private string m_EstCivil;
        private string m_Sexo;
        private string m_CalidadMig;
        private string m_TextoProrroga;
        private string m_LExpedicion;
        private string m_ColOjos;
        private string m_ColCabEstat;
        private string m_NroPasaporte;
        /// <summary>
        /// These three DateTime fields share names with the string fields m_FInscripcion,
        /// m_FExpedicion and m_FCaducidad but have their own storage. Setting dFExpedicion, for
        /// example, leaves FExpedicion null until it is assigned too.
        /// </summary>
        private DateTime d_FInscripcion;
        private DateTime d_FExpedicion;
        private DateTime d_FCaducidad;

        /// <summary>
        /// String forms of the dates; whatever text is assigned is returned unchanged.
        /// </summary>
        private string m_FInscripcion;
        private string m_FExpedicion;
        private string m_FCaducidad;
        private string m_AniosTAE;
        private string m_AniosPro;
        private string m_Hasta;

        private string m_Back;
        private string m_Forw;
        private string m_Next;

        private string m_FechaNacxx;

        private string m_ER;

        /// <summary>
        /// Image data is held as raw byte arrays. The property stores and returns the same array
        /// reference, so changing the array's contents after assigning it also changes what this
        /// instance returns.
        /// </summary>
        private byte[] m_ImagenFoto;
        private byte[] m_ImagenHuella;
        private byte[] m_ImagenFirma;
        private byte[] m_ImagenFirmaAut;
        private byte[] m_ImagenCodigoQR;

        /// <summary>
        /// Three independent text lines with no length limit or joining logic in this class.
        /// </summary>
        private string m_Linea1;
        private string m_Linea2;
        private string m_Linea3;
        /// <summary>
        /// Depart_Prov and Distrito are not combined into m_Departamento_Provincia_Distrito here;
        /// the combined value is a field of its own and stays null unless it is set directly.
        /// </summary>
        private string m_Depart_Prov;
        private string m_Distrito;
        private string m_Direccion;
        private string m_Departamento_Provincia_Distrito;


        /// <summary>
        /// Three parallel groups of four strings follow (Tip, Nom, Doc, NumDoc) for Madre, Padre
        /// and Apoderado. The properties are declared in a different order (Madre, Apoderado,
        /// Padre), which does not matter to callers that use the names.
        /// </summary>
        private string m_TipMadre;
        private string m_NomMadUsuMenEdad;
        private string m_DocMadUsuMenEdad;
        private string m_NumDocMadUsMeEd;

        private string m_TipPadre;
        private string m_NomPadUsuMenEdad;
        private string m_DocPadUsuMenEdad;
        private string m_NumDocPadUsMeEd;

        private string m_TipApoderado;
        private string m_NomApoderadoUsuMenEdad;
        private string m_DocApoderadoUsuMenEdad;
        private string m_NumDocApoderadoUsMeEd;

        private string m_ConvenioIRCE;

        private string m_NombreDedo;
        /// <summary>
        /// Three unrelated strings; setting one does not affect the others.
        /// </summary>
        private string m_TipoTramite;
        private string m_TipoTramite1;
        private string m_TipoTramiteDuplicado;

        private string m_SinRegistro;

        /// <summary>
        /// The bar code is stored as bytes while m_NroTramite is text. Neither one is produced from
        /// the other here.
        /// </summary>
        private byte[] m_CodigoBarra;
        private string m_NroTramite;

        private string m_codInterpolVirtual;

        private string m_TextoDuplicado;
        private string m_TextoInvalidaAnterior;


        /// <summary>
        /// Does nothing, so a new instance starts with every member at its default and each value
        /// must be assigned through its property.
        /// </summary>
        public CarnetExtRpt()
        {
        }

        public string IdCalidad
        {
            get { return this.m_IdCalidad; }
            set { this.m_IdCalidad = value; }
        }

        public string Apellidos
        {
            get { return this.m_Apellidos; }
            set { this.m_Apellidos = value; }
        }
        public string Nombres
        {
            get { return this.m_Nombres; }
            set { this.m_Nombres = value; }
        }

        public string ApellidosL
        {
            get { return this.m_ApellidosL; }
            set { this.m_ApellidosL = value; }
        }
        public string NombresL
        {
            get { return this.m_NombresL; }
            set { this.m_NombresL = value; }
        }
        public string Nacionalidad
        {
            get { return this.m_Nacionalidad; }
            set { this.m_Nacionalidad = value; }
        }
        /// <summary>
        /// As a value type this cannot show that it is unset: a caller sees DateTime.MinValue both
        /// for "never set" and for that actual value.
        /// </summary>
        public DateTime FNacimiento
        {
            get { return this.m_FNacimiento; }
            set { this.m_FNacimiento = value; }
        }
        public string FVencimiento
        {
            get { return this.m_FVencimiento; }
            set { this.m_FVencimiento = value; }
        }
        public string NroCE
        {
            get { return this.m_NroCE; }
            set { this.m_NroCE = value; }
        }

        /// <summary>
        /// Works the same as the other properties; leaving out "this." changes nothing.
        /// </summary>
        public string NroCEOld {
            get { return m_NroCEOld; }
            set { m_NroCEOld = value; } 
        }
        
        
        public string EstCivil
        {
            get { return this.m_EstCivil; }
            set { this.m_EstCivil = value; }
        }
        public string Sexo
        {
            get { return this.m_Sexo; }
            set { this.m_Sexo = value; }
        }
        public string CalidadMig
        {
            get { return this.m_CalidadMig; }
            set { this.m_CalidadMig = value; }
        }
        public string TextoProrroga
        {
            get { return this.m_TextoProrroga; }
            set { this.m_TextoProrroga = value; }
        }

        public string ColOjos
        {
            get { return this.m_ColOjos; }
            set { this.m_ColOjos = value; }
        }
        public string ColCabEstat
        {
            get { return this.m_ColCabEstat; }
            set { this.m_ColCabEstat = value; }
        }
        public string NroPasaporte
        {
            get { return this.m_NroPasaporte; }
            set { this.m_NroPasaporte = value; }
        }
        /// <summary>
        /// The lower-case "d" prefix marks the DateTime forms. The string forms of the same dates
        /// start at FInscripcion below.
        /// </summary>
        public DateTime dFInscripcion
        {
            get { return this.d_FInscripcion; }
            set { this.d_FInscripcion = value; }
        }
        public DateTime dFExpedicion
        {
            get { return this.d_FExpedicion; }
            set { this.d_FExpedicion = value; }
        }
        public DateTime dFCaducidad
        {
            get { return this.d_FCaducidad; }
            set { this.d_FCaducidad = value; }
        }


        /// <summary>
        /// Returns whatever text was assigned, or null if nothing was; it is not built from
        /// dFInscripcion.
        /// </summary>
        public string FInscripcion
        {
            get { return this.m_FInscripcion; }
            set { this.m_FInscripcion = value; }
        }
        public string FExpedicion
        {
            get { return this.m_FExpedicion; }
            set { this.m_FExpedicion = value; }
        }
        public string FCaducidad
        {
            get { return this.m_FCaducidad; }
            set { this.m_FCaducidad = value; }
        }
        public string AniosTAE
        {
            get { return this.m_AniosTAE; }
            set { this.m_AniosTAE = value; }
        }
        public string AniosPro
        {
            get { return this.m_AniosPro; }
            set { this.m_AniosPro = value; }
        }
        /// <summary>
        /// The getter returns the stored array itself, not a copy.
        /// </summary>
        public byte[] ImagenFoto
        {
            get { return this.m_ImagenFoto; }
            set { this.m_ImagenFoto = value; }
        }
        public byte[] ImagenHuella
        {
            get { return this.m_ImagenHuella; }
            set { this.m_ImagenHuella = value; }
        }
        public byte[] ImagenFirma
        {
            get { return this.m_ImagenFirma; }
            set { this.m_ImagenFirma = value; }
        }
        public byte[] ImagenFirmaAut
        {
            get { return this.m_ImagenFirmaAut; }
            set { this.m_ImagenFirmaAut = value; }
        }
        public byte[] ImagenCodigoQR
        {
            get { return this.m_ImagenCodigoQR; }
            set { this.m_ImagenCodigoQR = value; }
        }
        
        
        public string Linea1
        {
            get { return this.m_Linea1; }
            set { this.m_Linea1 = value; }
        }
        public string Linea2
        {
            get { return this.m_Linea2; }
            set { this.m_Linea2 = value; }
        }
        public string Linea3
        {
            get { return this.m_Linea3; }
            set { this.m_Linea3 = value; }
        }

        public string Back
        {
            get { return this.m_Back; }
            set { this.m_Back = value; }
        }
        public string Forw
        {
            get { return this.m_Forw; }
            set { this.m_Forw = value; }
        }
        public string Next
        {
            get { return this.m_Next; }
            set { this.m_Next = value; }
        }


        /// <summary>
        /// Text form of a birth date, kept apart from the DateTime FNacimiento.
        /// </summary>
        public string FechaNacxx
        {
            get { return this.m_FechaNacxx; }
            set { this.m_FechaNacxx = value; }
        }

        public string ER
        {
            get { return this.m_ER; }
            set { this.m_ER = value; }
        }
        public string LExpedicion
        {
            get { return this.m_LExpedicion; }
            set { this.m_LExpedicion = value; }
        }
        public string Depart_Prov
        {
            get { return this.m_Depart_Prov; }
            set { this.m_Depart_Prov = value; }
        }
        public string Distrito
        {
            get { return this.m_Distrito; }
            set { this.m_Distrito = value; }
        }

        /// <summary>
        /// Independent of Depart_Prov and Distrito; reading it does not combine them.
        /// </summary>
        public string Departamento_Provincia_Distrito
        {
            get { return this.m_Departamento_Provincia_Distrito; }
            set { this.m_Departamento_Provincia_Distrito = value; }
                    }

        public string Direccion
        {
            get { return this.m_Direccion; }
            set { this.m_Direccion = value; }
        }

        /// <summary>
        /// First of the Madre group; the Apoderado and Padre groups below have the same four-field
        /// shape.
        /// </summary>
        public string TipMadre
        {
            get { return this.m_TipMadre; }
            set { this.m_TipMadre = value; }
        }

        public string NomMadUsuMenEdad
        {
            get { return this.m_NomMadUsuMenEdad; }
            set { this.m_NomMadUsuMenEdad = value; }
        }

        public string DocMadUsuMenEdad
        {
            get { return this.m_DocMadUsuMenEdad; }
            set { this.m_DocMadUsuMenEdad = value; }
        }

        public string NumDocMadUsMeEd
        {
            get { return this.m_NumDocMadUsMeEd; }
            set { this.m_NumDocMadUsMeEd = value; }
        }

        public string TipApoderado
        {
            get { return this.m_TipApoderado; }
            set { this.m_TipApoderado = value; }
        }
        public string NomApoderadoUsuMenEdad
        {
            get { return this.m_NomApoderadoUsuMenEdad; }
            set { this.m_NomApoderadoUsuMenEdad = value; }
        }
        public string DocApoderadoUsuMenEdad
        {
            get { return this.m_DocApoderadoUsuMenEdad; }
            set { this.m_DocApoderadoUsuMenEdad = value; }
        }
        public string NumDocApoderadoUsMeEd
        {
            get { return this.m_NumDocApoderadoUsMeEd; }
            set { this.m_NumDocApoderadoUsMeEd = value; }
        }

        public string TipPadre
        {
            get { return this.m_TipPadre; }
            set { this.m_TipPadre = value; }
        }

        public string NomPadUsuMenEdad
        {
            get { return this.m_NomPadUsuMenEdad; }
            set { this.m_NomPadUsuMenEdad = value; }
        }

        public string DocPadUsuMenEdad
        {
            get { return this.m_DocPadUsuMenEdad; }
            set { this.m_DocPadUsuMenEdad = value; }
        }

        public string NumDocPadUsMeEd
        {
            get { return this.m_NumDocPadUsMeEd; }
            set { this.m_NumDocPadUsMeEd = value; }
        }

        public string ConvenioIRCE
        {
            get { return this.m_ConvenioIRCE; }
            set { this.m_ConvenioIRCE = value; }
        }

        public string NombreDedo
        {
            get { return this.m_NombreDedo; }
            set { this.m_NombreDedo = value; }
        }

        public string TipoTramite
        {
            get { return this.m_TipoTramite; }
            set { this.m_TipoTramite = value; }
        }

        public string TipoTramite1
        {
            get { return this.m_TipoTramite1; }
            set { this.m_TipoTramite1 = value; }
        }

        /// <summary>
        /// A third tramite-type string, kept apart from TipoTramite and TipoTramite1.
        /// </summary>
        public string TipoTramiteDuplicado
        {

            get { return this.m_TipoTramiteDuplicado; }
            set { this.m_TipoTramiteDuplicado = value; }
        }

        public string SinRegistro
        {
            get { return this.m_SinRegistro; }
            set { this.m_SinRegistro = value; }
        }

        /// <summary>
        /// Same by-reference behaviour as the image properties: the caller's array is kept, not
        /// copied.
        /// </summary>
        public byte[] CodigoBarra
        {
            get { return this.m_CodigoBarra; }
            set { this.m_CodigoBarra = value; }
        }

        public string NroTramite
        {
            get { return this.m_NroTramite; }
            set { this.m_NroTramite = value; }
        }

        /// <summary>
        /// The only property here whose name starts with a lower-case letter.
        /// </summary>
        public string codInterpolVirtual
        {
            get { return this.m_codInterpolVirtual; }
            set { this.m_codInterpolVirtual = value; }
        }

        public string TextoDuplicado
        {
            get { return m_TextoDuplicado; }
            set { m_TextoDuplicado = value; }
        }

        public string TextoInvalidaAnterior
        {
            get { return m_TextoInvalidaAnterior; }
            set { m_TextoInvalidaAnterior = value; }
        }
        
    }
}
