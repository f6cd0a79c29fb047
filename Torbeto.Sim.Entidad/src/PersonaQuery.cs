/*
 * Groups a person's descriptive data in one serializable object: names, sex, birth date, country
 * and ubigeo ids, an earlier code, marital status, profession, hair and eye colour, parents'
 * names, address, height, phone and a person Guid. There is no logic, only get/set pairs. Each
 * property name is its field's name with the prefix letter capitalised; for example, m_sPaterno is
 * exposed as SPaterno.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class PersonaQuery
	{
	  private String m_sPaterno;
	  private String m_sMaterno;
	  private String m_sNombre;
	  private String m_sSexo;
	  /// <summary>
	  /// This birth date is not nullable, unlike the one in PersonaVerificar. When it is not set it
	  /// reads DateTime.MinValue, so code treating the date as optional has to test for that value.
	  /// </summary>
	  private DateTime m_dFechaNacimiento;
	  private String m_sObservaciones;
	  private String m_sDescripcion;
	  private String m_sIdPaisNacimiento;
	  private String m_sIdPaisResidencia;
	  private String m_sIdPaisNacionalidad;
	  private String m_sCodAnterior;
	  /// <summary>
	  /// Marital status and profession are free strings here. PersonaVerificar stores them as ids:
	  /// IdEstadoCivil and IdProfesion.
	  /// </summary>
	  private String m_EstadoCivil;
	  private String m_Profesion;	
      /// <summary>
      /// Hair and eye colour are strings here, while PersonaVerificar holds them as Int32 ids.
      /// Moving data between the two classes needs a conversion.
      /// </summary>
      private String m_ColorCabello;
      private String m_ColorOjos;
	  private String m_sNombrePadre;
	  private String m_sNombreMadre;
	  private String m_sDomicilio;
	  /// <summary>
	  /// Height is a Decimal and reads 0 when not set, so 0 cannot mean a real measured value.
	  /// </summary>
	  private Decimal m_nEstatura;
	  private String m_sTelefono;
	  private String m_sIdUbigeoNacimiento;
      private String m_sIdUbigeoDomicilio;
      /// <summary>
      /// The person id defaults to Guid.Empty.
      /// </summary>
      private Guid m_uIdPersona;
	

		public PersonaQuery()
		{
		}
	public String SPaterno 
	{
	    get { return m_sPaterno; }
	    set { m_sPaterno = value; }
	}

	public String SMaterno 
	{
	    get { return m_sMaterno; }
	    set { m_sMaterno = value; }
	}

	public String SNombre 
	{
	    get { return m_sNombre; }
	    set { m_sNombre = value; }
	}

	public String SSexo 
	{
	    get { return m_sSexo; }
	    set { m_sSexo = value; }
	}

	public DateTime DFechaNacimiento 
	{
	    get { return m_dFechaNacimiento; }
	    set { m_dFechaNacimiento = value; }
	}
	
	public String SObservaciones 
	{
	    get { return m_sObservaciones; }
	    set { m_sObservaciones = value; }
	}
	
	public String SDescripcion 
	{
	    get { return m_sDescripcion; }
	    set { m_sDescripcion = value; }
	}
	
	public String SIdPaisNacimiento 
	{
	    get { return m_sIdPaisNacimiento; }
	    set { m_sIdPaisNacimiento = value; }
	}
	
	public String SIdPaisResidencia 
	{
	    get { return m_sIdPaisResidencia; }
	    set { m_sIdPaisResidencia = value; }
	}
	
	public String SIdPaisNacionalidad 
	{
	    get { return m_sIdPaisNacionalidad; }
	    set { m_sIdPaisNacionalidad = value; }
	}
	
	public String SCodAnterior 
	{
	    get { return m_sCodAnterior; }
	    set { m_sCodAnterior = value; }
	}
	
	public String EstadoCivil
	{
	    get { return m_EstadoCivil; }
	    set { m_EstadoCivil = value; }
	}

	public String Profesion
	{
	    get { return m_Profesion; }
	    set { m_Profesion = value; }
	}

    public String ColorCabello
    {
        get { return m_ColorCabello; }
	    set { m_ColorCabello = value; }
    }

    public String ColorOjos
    {
        get { return m_ColorOjos; }
	    set { m_ColorOjos = value; }
    }

    public String SNombrePadre 
	{
	    get { return m_sNombrePadre; }
	    set { m_sNombrePadre = value; }
	}
	
	public String SNombreMadre 
	{
	    get { return m_sNombreMadre; }
	    set { m_sNombreMadre = value; }
	}
	
	public String SDomicilio 
	{
	    get { return m_sDomicilio; }
	    set { m_sDomicilio = value; }
	}
	
	public Decimal NEstatura 
	{
	    get { return m_nEstatura; }
	    set { m_nEstatura = value; }
	}
	
	public String STelefono 
	{
	    get { return m_sTelefono; }
	    set { m_sTelefono = value; }
	}
	
	public String SIdUbigeoNacimiento 
	{
	    get { return m_sIdUbigeoNacimiento; }
	    set { m_sIdUbigeoNacimiento = value; }
	}
	
	public String SIdUbigeoDomicilio 
	{
	    get { return m_sIdUbigeoDomicilio; }
	    set { m_sIdUbigeoDomicilio = value; }
	}
	
	public Guid UIdPersona 
	{
	    get { return m_uIdPersona; }
	    set { m_uIdPersona = value; }
	}
    }
}
