/*
 * Holds a person's identity record as a serializable record: DNI number, names, birth and address
 * ubigeo ids, parents' names and document types, physical data, photo and signature images, and
 * DNI dates. It declares no constructor, so the implicit parameterless one leaves every field at
 * its default except existe, which starts at 3. All values are filled through property setters
 * that store them unchanged. The only computed member is DescripcionSexo, which turns the stored
 * Sexo code into display text.
 */
using System;


namespace Torbeto.Sim.Entidad
{
	[Serializable()]
	public class PersonaOblevanPas
	{
		/// <summary>
		/// Guid.Empty until IdPersona is assigned, since no constructor sets it.
		/// </summary>
		private Guid m_IdPersona;
        private string m_Dni;
        /// <summary>
        /// Only the first declaration on this line has the private keyword. The others have none,
        /// which in a class also means private, so their access is the same.
        /// </summary>
        private string m_ApellidoPaterno; string m_ApellidoMaterno; string m_Nombre; string m_DireccionDomicilio;
        private string m_IdUbigeoNacimiento; string m_IdUbigeoDomicilio;
        private DateTime m_FechaNacimiento;
        private string m_NombrePadre; string m_NombreMadre;
        private decimal m_Estatura;
        /// <summary>
        /// Sexo holds a code that DescripcionSexo maps to text; IdEstadoCivil is independent of it.
        /// </summary>
        private string m_Sexo; string m_IdEstadoCivil;

        /// <summary>
        /// Foto and Firma return and store these array references directly. A caller that edits a
        /// returned array changes the data held here, and a caller that keeps the array it assigned
        /// sees later edits too.
        /// </summary>
        private byte[] m_foto;
        private byte[] m_firma;

        /// <summary>
        /// Caducidad is a string, not a date, so no parsing or range check happens on it here.
        /// </summary>
        private string m_Caducidad;

        /// <summary>
        /// Both dates are non-nullable and read DateTime.MinValue until set. The second name on
        /// this line also gets default private access.
        /// </summary>
        private DateTime m_FechaInscripcion; DateTime m_FechaExpedicion; 
        private bool m_UsarImagenOblevan;
        private string m_TipoFichaRegistral;
        private string m_TipoDocumentoPadre;
        private string m_TipoDocumentoMadre;
        private string m_ApellidoMaternoMadre;
        private string m_ApellidoMaternoPadre;
        private string m_ApellidoPaternoMadre;
        private string m_ApellidoPaternoPadre;
        /// <summary>
        /// Starts at 3 and keeps that value for any instance where existe is never assigned;
        /// nothing else in this class reads or changes it.
        /// </summary>
        private int m_existe = 3;

        #region Implementacion de propiedades
        /// <summary>
        /// The four parent surname properties and the two parent document type properties store
        /// strings with no link to NombrePadre or NombreMadre, so each must be set separately.
        /// </summary>
        public string ApellidoPaternoPadre
        {
            get
            {
                return m_ApellidoPaternoPadre;
            }
            set
            {
                m_ApellidoPaternoPadre = value;
            }
        }

        public string ApellidoPaternoMadre
        {
            get
            {
                return m_ApellidoPaternoMadre;
            }
            set
            {
                m_ApellidoPaternoMadre = value;
            }
        }

        public string ApellidoMaternoPadre
        {
            get
            {
                return m_ApellidoMaternoPadre;
            }
            set
            {
                m_ApellidoMaternoPadre = value;
            }
        }

        public string ApellidoMaternoMadre
        {
            get
            {
                return m_ApellidoMaternoMadre;
            }
            set
            {
                m_ApellidoMaternoMadre = value;
            }
        }


        public string TipoDocumentoPadre
        {
            get
            {
                return m_TipoDocumentoPadre;
            }
            set
            {
                m_TipoDocumentoPadre = value;
            }
        }

        public string TipoDocumentoMadre
        {
            get
            {
                return m_TipoDocumentoMadre;
            }
            set
            {
                m_TipoDocumentoMadre = value;
            }
        }
        
        public string TipoFichaRegistral
        {
            get
            {
                return m_TipoFichaRegistral;
            }
            set
            {
                m_TipoFichaRegistral = value;
            }
        }

        /// <summary>
        /// Defaults to false. This class only stores it and does not consult it when returning Foto
        /// or Firma.
        /// </summary>
        public bool UsarImagenOblevan
        {
            get
            {
                return m_UsarImagenOblevan;
            }
            set
            {
                m_UsarImagenOblevan = value;
            }
        }

        public int existe
        {
            get
            {
                return m_existe;
            }
            set
            {
                m_existe = value;
            }
        }

		public Guid IdPersona
		{
			get
			{
				return m_IdPersona;
			}
			set
			{
				m_IdPersona = value;
			}
		}

        /// <summary>
        /// Stored as a string, so leading zeros in a DNI number are kept; no length or digit check
        /// is made.
        /// </summary>
        public string Dni
        {
            get
            {
                return m_Dni;
            }
            set
            {
                m_Dni = value;
            }
        }

        public string ApellidoPaterno
        {
            get
            {
                return m_ApellidoPaterno;
            }
            set
            {
                m_ApellidoPaterno = value;
            }
        }


        public string ApellidoMaterno
        {
            get
            {
                return m_ApellidoMaterno;
            }
            set
            {
                m_ApellidoMaterno = value;
            }
        }


        public string Nombre
        {
            get
            {
                return m_Nombre;
            }
            set
            {
                m_Nombre = value;
            }
        }
        public string DireccionDomicilio
        {
            get
            {
                return m_DireccionDomicilio;
            }
            set
            {
                m_DireccionDomicilio = value;
            }
        }
        public string IdUbigeoNacimiento
        {
            get
            {
                return m_IdUbigeoNacimiento;
            }
            set
            {
                m_IdUbigeoNacimiento = value;
            }
        }

        public string IdUbigeoDomicilio
        {
            get
            {
                return m_IdUbigeoDomicilio;
            }
            set
            {
                m_IdUbigeoDomicilio = value;
            }
        }

        /// <summary>
        /// Plain DateTime, so an unset birth date reads DateTime.MinValue.
        /// </summary>
        public DateTime FechaNacimiento
        {
            get
            {
                return m_FechaNacimiento;
            }
            set
            {
                m_FechaNacimiento = value;
            }
        }

        public string NombrePadre
        {
            get
            {
                return m_NombrePadre;
            }
            set
            {
                m_NombrePadre = value;
            }
        }

        public string NombreMadre
        {
            get
            {
                return m_NombreMadre;
            }
            set
            {
                m_NombreMadre = value;
            }
        }


        /// <summary>
        /// Decimal with no unit or range check; an unset value reads 0.
        /// </summary>
        public decimal Estatura
        {
            get
            {
                return m_Estatura;
            }
            set
            {
                m_Estatura = value;
            }
        }

        public string Sexo
        {
            get
            {
                return m_Sexo;
            }
            set
            {
                m_Sexo = value;
            }
        }

        public string IdEstadoCivil
        {
            get
            {
                return m_IdEstadoCivil;
            }
            set
            {
                m_IdEstadoCivil = value;
            }
        }

        #region Campos no mapeados de la DB
        //no mapeados
        public string DescripcionSexo
        {
            // Read-only with no setter, so the text always follows the current Sexo value.
            get
            {
                // The comparison is case-sensitive. "M" gives "Masculino", "F" gives "Femenino",
                // and anything else is echoed with " - ???" appended. So "m" gives "m - ???", and
                // a null Sexo gives " - ???" because concatenating null adds nothing.
                return (m_Sexo == "M" ? "Masculino" : (m_Sexo == "F" ? "Femenino" : m_Sexo + " - ???"));
            }
        }
        #endregion

        public Byte[] Foto
        {
            get
            {
                return m_foto;
            }
            set
            {
                m_foto = value;
            }
        }


        public Byte[] Firma
        {
            get
            {
                return m_firma;
            }
            set
            {
                m_firma = value;
            }
        }
        public string Caducidad
        {
            get
            {
                return m_Caducidad;
            }
            set
            {
                m_Caducidad = value;
            }
        }
        //Fecha de inscripcion del DNI
        public DateTime FechaInscripcion
        {
            get
            {
                return m_FechaInscripcion;
            }
            set
            {
                m_FechaInscripcion = value;
            }
        }

        //Fecha de expedicion del DNI
        public DateTime FechaExpedicion
        {
             get
            {
                return m_FechaExpedicion;
            }
            set
            {
                m_FechaExpedicion = value;
            }
        }
        #endregion
	}
}
