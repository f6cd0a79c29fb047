/*
 * Carries one record that pairs a Tipo code with a PasNumero and its EstadoPas, a person's
 * identity and birth data, a NumeroTramite, and session, login and machine fields. The
 * parameterless constructor leaves every field at its default so the properties can fill it. The
 * twelve-argument constructor sets only the person and procedure fields and leaves IdAudAsoDes,
 * FechaHora, IdSesion, LoginUsr, NombreUsr and NombrePc to be set afterwards. DescripcionTipo is
 * the one computed member and turns the Tipo code into display text.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serialization stores the fields, not the properties, so DescripcionTipo has no field behind
    /// it, is never stored, and is recomputed from m_Tipo after deserialization.
    /// </summary>
    [Serializable()]
    public class AuditoriaAsoDes
    {
			private int m_IdAudAsoDes;
			private String m_Tipo;
			/// <summary>
			/// Non-nullable, so when it is left unset, as the twelve-argument constructor leaves
			/// it, it reads as DateTime.MinValue rather than null.
			/// </summary>
			private DateTime m_FechaHora;
			private String m_PasNumero;
            private String m_EstadoPas;
			private Guid m_IdPersona;
			private String m_IdDependencia;
			private String m_Paterno;
			private String m_Materno;
			private String m_Nombre;
			private String m_IdPaisNacimiento;
			/// <summary>
			/// Nullable, unlike FechaHora, so an unknown birth date stays null.
			/// </summary>
			private Nullable<DateTime> m_FechaNacimiento;
			private String m_Sexo;
			private String m_NumeroTramite;
			private int m_IdSesion;
			private String m_LoginUsr;
			private String m_NombreUsr;
			private String m_NombrePc;
			
			/// <summary>
			/// Leaves the ints at 0, IdPersona at Guid.Empty, FechaHora at DateTime.MinValue, and
			/// the strings and FechaNacimiento at null.
			/// </summary>
			public AuditoriaAsoDes()
			{
			}
			
			/// <summary>
			/// Constructor especial solo para registrar los cambios en submodulos.
			/// Ejemplo: Cuando en una cancelacion de residente se selecciona una persona para heredarla
			/// o cuando se realiza cambios de datos generales desde el submodulo datos personales
			/// </summary>
			public AuditoriaAsoDes(
							String m_Tipo,
							String m_PasNumero,
					 		String m_EstadoPas,
					 		Guid m_IdPersona,
					 		String m_IdDependencia,
					 		String m_Paterno,
					 		String m_Materno,
					 		String m_Nombre,
					 		String m_IdPaisNacimiento,
					 		String m_Sexo,
					 		DateTime? m_FechaNacimiento,
					 		String m_NumeroTramite )
			{
				// Each parameter has the same name as its field, so the this. prefix is what sends
				// the value to the field; without it the parameter would be assigned to itself and
				// the field would keep its default.
				this.m_Tipo = m_Tipo;
				this.m_PasNumero = m_PasNumero;
				this.m_EstadoPas = m_EstadoPas;
				this.m_IdPersona = m_IdPersona;
				this.m_IdDependencia = m_IdDependencia;
				this.m_Paterno = m_Paterno;
				this.m_Materno = m_Materno;
				this.m_Nombre = m_Nombre;
				this.m_IdPaisNacimiento = m_IdPaisNacimiento;
				this.m_Sexo = m_Sexo;
				// The parameter list puts Sexo before FechaNacimiento, the reverse of the field
				// order, so positional callers must follow the parameters, not the fields.
				this.m_FechaNacimiento = m_FechaNacimiento;
				this.m_NumeroTramite = m_NumeroTramite;
			}

       
					public int IdAudAsoDes{
						get {return this.m_IdAudAsoDes;} 
						set {this.m_IdAudAsoDes = value;}
				   	 }
        
					public String Tipo{
						get {return this.m_Tipo;} 
						set {this.m_Tipo = value;}
				   	 }
        
					public DateTime FechaHora{
						get {return this.m_FechaHora;} 
						set {this.m_FechaHora = value;}
				   	 }
        
					public String PasNumero{
						get {return this.m_PasNumero;} 
						set {this.m_PasNumero = value;}
				   	 }

            public String EstadoPas
            {
                get { return this.m_EstadoPas; }
                set { this.m_EstadoPas = value; }
            }
        
					public Guid IdPersona{
						get {return this.m_IdPersona;} 
						set {this.m_IdPersona = value;}
				   	 }
        
					public String IdDependencia{
						get {return this.m_IdDependencia;} 
						set {this.m_IdDependencia = value;}
				   	 }
        
					public String Paterno{
						get {return this.m_Paterno;} 
						set {this.m_Paterno = value;}
				   	 }
        
					public String Materno{
						get {return this.m_Materno;} 
						set {this.m_Materno = value;}
				   	 }
        
					public String Nombre{
						get {return this.m_Nombre;} 
						set {this.m_Nombre = value;}
				   	 }
        
					public String IdPaisNacimiento{
						get {return this.m_IdPaisNacimiento;} 
						set {this.m_IdPaisNacimiento = value;}
				   	 }
        
					public DateTime? FechaNacimiento{
						get {return this.m_FechaNacimiento;} 
						set {this.m_FechaNacimiento = value;}
				   	 }
        
					public String Sexo{
						get {return this.m_Sexo;} 
						set {this.m_Sexo = value;}
				   	 }
        
					public String NumeroTramite{
						get {return this.m_NumeroTramite;} 
						set {this.m_NumeroTramite = value;}
				   	 }
        
					public int IdSesion{
						get {return this.m_IdSesion;} 
						set {this.m_IdSesion = value;}
				   	 }
        
					public String LoginUsr{
						get {return this.m_LoginUsr;} 
						set {this.m_LoginUsr = value;}
				   	 }
        
					public String NombreUsr{
						get {return this.m_NombreUsr;} 
						set {this.m_NombreUsr = value;}
				   	 }
        
					public String NombrePc{
						get {return this.m_NombrePc;} 
						set {this.m_NombrePc = value;}
				   	 }

        /// <summary>
        /// Read-only and computed on each read. m_Tipo is matched with ==, an ordinal,
        /// case-sensitive comparison: "A" gives "Asociación", "D" gives "Desasociación", and
        /// anything else, including lower-case "a" or null, gives "&lt;No Especifica&gt;".
        /// </summary>
        public String DescripcionTipo
        {
            get
            {
                return this.m_Tipo == "A" ? "Asociación" :
                       this.m_Tipo == "D" ? "Desasociación" :
                       "<No Especifica>";
            }
        }
        
    }
}
