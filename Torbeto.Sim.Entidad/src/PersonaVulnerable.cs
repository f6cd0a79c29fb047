/*
 * Carries a person's identity, contact and physical details together with the same kind of data
 * for a legal representative, plus two flags and a type number, all as auto-properties with no
 * checks. Only the birth date receives a value in the constructor, and everything else keeps its
 * type default until assigned.
 */
using System;

namespace Torbeto.Sim.Entidad
{
   [Serializable()]
    public class PersonaVulnerable
    {
       public PersonaVulnerable ()
	{
		    // DateTime.Now is local time and includes the time of day, so a birth date that is
		    // never assigned reads as the moment the object was created rather than
		    // DateTime.MinValue.
		    dFechaNacimiento=DateTime.Now;
	}

       public int nTipo { get; set; }
       public Guid uIdPersona { get; set; }
       public int nIdPersonaSolicitudVulnerable { get; set; }
       public string sIdTipoDocumento { get; set; }
       public string sNroDocumento { get; set; }
       public string sApellidoPaterno { get; set; }
       public string sApellidoMaterno { get; set; }
       public string sNombres { get; set; }       
       public DateTime dFechaNacimiento { get; set; }
       public string sIdPaisNacionalidad { get; set; }
       public string sDomicilio { get; set; }
       public string sIdUbigeoDomicilio { get; set; }
       public string sTelefono { get; set; }
       public string sEmail { get; set; }
       public string sIdPaisNacimiento { get; set; }       
       public string sCiudadNatal { get; set; }
       public string sSexo { get; set; }
       /// <summary>
       /// A decimal, so the height keeps exact decimal digits; no unit or range is enforced.
       /// </summary>
       public decimal nEstatura { get; set; }
       public int nIdColorOjos { get; set; }
       public string sIdProfesionOcupacion { get; set; }
       public string sIdReligion { get; set; }
       public string sIdEstadoCivil { get; set; }
       public string sIdTipoDocRepresentanteLegal { get; set; }
       public string sNroDocRepresentanteLegal { get; set; }
       public string sApePaternoRepresentanteLegal { get; set; }
       public string sApeMaternoRepresentanteLegal { get; set; }
       public string sNombresRepresentanteLegal { get; set; }
       public string sCorreoRepresentanteLegal { get; set; }
       public string sTelefonoRepresentanteLegal { get; set; }
       public string sIdTipoRelacionRepresentanteLegal { get; set; }
       public string sIdPaisNacionalidadRepresentanteLegal { get; set; }
       public bool bExtremaVulnerabilidad { get; set; }
       public string sIdPaisResidencia { get; set; }
       public string sDiscapacitado { get; set; }

       public bool bAprox { get; set; }
        
    }
}
