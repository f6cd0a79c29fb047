/*
 * Carries a person's record in an older layout. It holds names, birth date, sex, country ids, a
 * passport number, migration fields, address and operator data. It links to that older form's
 * extra details through the Extranjero reference and to a new identity through uidPersonaNew.
 * Every member is a plain get/set pair with no validation. The whole object graph, including the
 * nested PersonaExtranjeoAnt, is serialized together.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class PersonaAnt 
	{
		private String m_CodPersona;
		private String m_sPaterno;
		private String m_sMaterno;
		private String m_sNombre;
		/// <summary>
		/// Dates in this class are nullable, so a missing value stays null instead of
		/// DateTime.MinValue.
		/// </summary>
		private Nullable<DateTime> m_dFecNacimiento;
		private String m_sSexo;
		private String m_sIdProfesion;
		private String m_sIdPaisNacionalidad;
		private String m_sIdPaisNacimiento;
		private String m_sIdPaisResidencia;
		private String m_sIdEstCivil;
		private String m_sNumPas;
		private String m_sIdCalMig;
		private String m_sIdTipres;
		private String m_sFisonomia;
		private String m_sIngreSal;
		private String m_sDistrito;
		private String m_sDomicilio;
		private Nullable<DateTime> m_dFecIngreso;
		private String m_sIdOperador;
		private Nullable<DateTime> m_dFecMovimiento;
		/// <summary>
		/// nMigrado is a plain Int32 and reads 0 until set. An object that was never assigned
		/// cannot be told apart from one explicitly set to 0.
		/// </summary>
		private Int32 m_nMigrado;
		/// <summary>
		/// A nullable Boolean has three states: null when not set, then true or false.
		/// </summary>
		private Nullable<Boolean> m_bMigFisonomia;
        /// <summary>
        /// uidPersonaNew is Guid.Empty until assigned. Code reading it should treat Guid.Empty as
        /// "no new id linked".
        /// </summary>
        private Guid m_uidPersonaNew;
		/// <summary>
		/// The nested record is null after construction. Because PersonaExtranjeoAnt is also marked
		/// [Serializable], serialization can follow this reference. Removing that attribute would
		/// make serializing a PersonaAnt with a non-null Extranjero fail.
		/// </summary>
		private PersonaExtranjeoAnt m_Extranjero;
	
		public PersonaAnt()
		{
		}
	public String CodPersona 
	{
	    get { return m_CodPersona; }
	    set { m_CodPersona = value; }
	}

	public String sPaterno 
	{
	    get { return m_sPaterno; }
	    set { m_sPaterno = value; }
	}

	public String sMaterno 
	{
	    get { return m_sMaterno; }
	    set { m_sMaterno = value; }
	}

	public String sNombre 
	{
	    get { return m_sNombre; }
	    set { m_sNombre = value; }
	}

	public Nullable<DateTime> dFecNacimiento 
	{
	    get { return m_dFecNacimiento; }
	    set { m_dFecNacimiento = value; }
	}

	public String sSexo 
	{
	    get { return m_sSexo; }
	    set { m_sSexo = value; }
	}

	public String sIdProfesion 
	{
	    get { return m_sIdProfesion; }
	    set { m_sIdProfesion = value; }
	}

	public String sIdPaisNacionalidad 
	{
	    get { return m_sIdPaisNacionalidad; }
	    set { m_sIdPaisNacionalidad = value; }
	}

	public String sIdPaisNacimiento 
	{
	    get { return m_sIdPaisNacimiento; }
	    set { m_sIdPaisNacimiento = value; }
	}

	public String sIdPaisResidencia 
	{
	    get { return m_sIdPaisResidencia; }
	    set { m_sIdPaisResidencia = value; }
	}

	public String sIdEstCivil 
	{
	    get { return m_sIdEstCivil; }
	    set { m_sIdEstCivil = value; }
	}

	public String sNumPas 
	{
	    get { return m_sNumPas; }
	    set { m_sNumPas = value; }
	}

	public String sIdCalMig 
	{
	    get { return m_sIdCalMig; }
	    set { m_sIdCalMig = value; }
	}

	public String sIdTipres 
	{
	    get { return m_sIdTipres; }
	    set { m_sIdTipres = value; }
	}

	public String sFisonomia 
	{
	    get { return m_sFisonomia; }
	    set { m_sFisonomia = value; }
	}

	public String sIngreSal 
	{
	    get { return m_sIngreSal; }
	    set { m_sIngreSal = value; }
	}

	public String sDistrito 
	{
	    get { return m_sDistrito; }
	    set { m_sDistrito = value; }
	}

	public String sDomicilio 
	{
	    get { return m_sDomicilio; }
	    set { m_sDomicilio = value; }
	}

	public Nullable<DateTime> dFecIngreso 
	{
	    get { return m_dFecIngreso; }
	    set { m_dFecIngreso = value; }
	}

	public String sIdOperador 
	{
	    get { return m_sIdOperador; }
	    set { m_sIdOperador = value; }
	}

	public Nullable<DateTime> dFecMovimiento 
	{
	    get { return m_dFecMovimiento; }
	    set { m_dFecMovimiento = value; }
	}

	public Int32 nMigrado 
	{
	    get { return m_nMigrado; }
	    set { m_nMigrado = value; }
	}

	public Nullable<Boolean> bMigFisonomia 
	{
	    get { return m_bMigFisonomia; }
	    set { m_bMigFisonomia = value; }
	}
	
	public Guid uidPersonaNew
	{
	    get { return m_uidPersonaNew; }
	    set { m_uidPersonaNew = value; }
	}
		
	/// <summary>
	/// The setter keeps the same object reference, so changes made through another variable that
	/// points to that object also show up here.
	/// </summary>
	public PersonaExtranjeoAnt Extranjero 
	{
	    get { return m_Extranjero; }
	    set { m_Extranjero = value; }
	}	

    }
}
