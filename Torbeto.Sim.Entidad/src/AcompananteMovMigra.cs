/*
 * Holds, as a serializable data object with no logic, the values for one companion entry tied to a
 * movement record: document, surnames, names, birth date, sex, nationality, movement and itinerary
 * keys, audit values, and several suffixed groups that repeat the same person fields. Its only
 * behavior is the parameterless constructor. That constructor fills part of the first group with
 * empty strings, zeros, Guid.Empty, the current local time and an empty list, and every other
 * property keeps its CLR default until a caller sets it.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// The attribute lets field-based runtime serializers copy an instance, which for
    /// auto-properties means their compiler-generated backing fields. The element type of
    /// oListaAcompanante must also be serializable for that copy to succeed.
    /// </summary>
    [Serializable]
    public class AcompananteMovMigra
    {
        public string sTipo { get; set; }
        public int nIdAcompanante { get; set; }
        public string sIdMovMigratorio { get; set; }
        public DateTime? dFechaControl { get; set; }
        public string sIdItinerario { get; set; }
        public string sIdDependencia { get; set; }
        public string sNombreDependencia { get; set; }
        public string sTipoMov { get; set; }
        public string sIdPaisMov { get; set; }
        public string sIdViaTransporte { get; set; }
        public Guid uIdPersona { get; set; }
        public Guid uIdPersonaAcom { get; set; }
        public string sIdDocumento { get; set; }
        public string sNumeroDoc { get; set; }
        public string sPaterno { get; set; }
        public string sMaterno { get; set; }
        public string sNombres { get; set; }
        public DateTime dFechaNacimiento { get; set; }
        public string sSexo { get; set; }
        public int nIdCalidad{ get; set; }
        public string sNombreCalidad { get; set; }
        public string sIdPaisNacionalidad { get; set; }
        public bool bActivo { get; set; }
        public int nIdSesion { get; set; }
        public DateTime dFechaHoraAud { get; set; }
        public int nCodigo { get; set; }
        public List<AcompananteMovMigraDetalle> oListaAcompanante { get; set; }
        public string sNumeroNave { get; set; }
        public string sAerolinea { get; set; }
        public string sOperador { get; set; }
        public string sVinculo { get; set; }
        public DateTime dFechaDigita { get; set; }
        public string sIdModuloDigita { get; set; }
        public string sCancela_SiNo { get; set; }
        public bool bConSinAcompañante { get; set; }
        /// <summary>
        /// Holds an int, and the constructor does not set it, so it starts at 0.
        /// </summary>
        public int sEsMayorEdad { get; set; }
        public string sObservaciones { get; set; }

        /// <summary>
        /// Leaves these properties untouched: sNombreDependencia, nIdCalidad, sNombreCalidad,
        /// sIdModuloDigita, sCancela_SiNo, bConSinAcompañante, sEsMayorEdad, sObservaciones and
        /// every property declared after the constructor. Strings among them are therefore null and
        /// non-nullable DateTime values are DateTime.MinValue.
        /// </summary>
        public AcompananteMovMigra()
        {
            this.sTipo = "";
            this.nIdAcompanante = 0;
            this.sIdMovMigratorio = "";
            this.sIdItinerario = "";
            // DateTime.Now is read separately for each of the four date properties, so their
            // values can differ by a few ticks and are local time, not UTC. dFechaControl is
            // nullable, yet it starts with a value here, not null.
            this.dFechaControl = DateTime.Now;
            this.sIdDependencia = "";
            this.sTipoMov = "";
            this.sIdPaisMov = "";
            this.sIdViaTransporte = "";
            this.uIdPersona = Guid.Empty;
            this.uIdPersonaAcom = Guid.Empty;
            this.sIdDocumento = "";
            this.sNumeroDoc = "";
            this.sPaterno = "";
            this.sMaterno = "";
            this.sNombres = "";
            // The birth date defaults to the construction moment, so an unset birth date reads as
            // that time, and code cannot test it against DateTime.MinValue.
            this.dFechaNacimiento = DateTime.Now;
            this.sSexo = "";
            this.sIdPaisNacionalidad = "";
            this.bActivo = false;
            this.nIdSesion = 0;
            this.dFechaHoraAud = DateTime.Now;
            this.nCodigo = 0;
            // Starts as an empty, non-null list so callers can add entries right after
            // construction, though the setter still accepts null.
            this.oListaAcompanante = new List<AcompananteMovMigraDetalle>();
            this.sNumeroNave = "";
            this.sAerolinea = "";
            this.sOperador = "";
            this.sVinculo = "";
            this.dFechaDigita = DateTime.Now;
            
        }

        public string sNumeroOficio { get; set; }
        public string sAnioOficio { get; set; }
        public DateTime? dFecha_Oficio { get; set; }
        public string sSustentoTemp { get; set; }
        public string sObservMovMig { get; set; }

        public bool bPeruanoMenorEdad { get; set; }
        public int nIdAudRSPeruAcoMovMig { get; set; }
        #region Varibles creadas en base a la clase MovMigratorio
        public string sIdMovMigratorioMEd { get; set; }
        public string sIdDependenciaMEd { get; set; }
        public string sTipoMovMEd { get; set; }
        public string sIdPaisMovMEd { get; set; }
        public string sIdViaTransporteMEd { get; set; }
        public string sIdModuloDigitaMEd { get; set; }

        public int nIdTipoVinculoMEd { get; set; }
        public bool bAvisoMostrar { get; set; }
        public bool bPersonaNuevaMEd { get; set; }
        /// <summary>
        /// A nullable Guid, so null stays distinct from Guid.Empty. uIdPersona and uIdPersonaAcomp,
        /// by contrast, are non-nullable and read Guid.Empty when unset.
        /// </summary>
        public Guid? uIdPersonaMEd { get; set; }
        public string sIdDocMEd { get; set; }
        public string sNumDocMEd { get; set; }
        public string sPaternoMEd { get; set; }
        public string sMaternoMEd { get; set; }
        public string sNombresMEd { get; set; }
        /// <summary>
        /// Not set by the constructor, so it reads DateTime.MinValue until assigned, unlike
        /// dFechaNacimiento.
        /// </summary>
        public DateTime dFechaNacMEd { get; set; }
        public string sSexoMEd { get; set; }
        public string sIdPaisNacionMEd { get; set; }
        #endregion
        #region Variables creadas en base a la clase MovMigratorio adicionales para miembro adicional = ACOMPANANTE 
        public string sIdMovMigratorioAcomp { get; set; }
        public Guid uIdPersonaAcomp { get; set; }
        public string sIdDocAcomp { get; set; }
        public string sNumDocAcomp { get; set; }
        public string sPaternoAcomp { get; set; }
        public string sMaternoAcomp { get; set; }
        public string sNombresAcomp { get; set; }
        /// <summary>
        /// Also left at DateTime.MinValue by the constructor.
        /// </summary>
        public DateTime dFechaNacAcomp { get; set; }
        public string sSexoAcomp { get; set; }
        public string sIdPaisNacionAcomp { get; set; }
        #endregion
        #region Variables Creadas para integración con OBLEVAN
        public bool bAcompOblevan { get; set; }
        /* Datos eviados por Capturador de Huellas*/ 
        public string sIdDocAcompOblevan { get; set; }
        public string sNumDocAcompOblevan { get; set; }
        public string sPaternoAcompOblevan { get; set; }
        public string sMaternoAcompOblevan { get; set; }
        public string sNombresAcompOblevan { get; set; }
        public string sApeCasadaAcompOblevan { get; set; }
        /// <summary>
        /// The birth date is kept as a string, with no parsing or format check in this class,
        /// unlike the DateTime birth dates in the other groups.
        /// </summary>
        public string sFechaNacAcompOblevan { get; set; }
        public string sSexoAcompOblevan { get; set; }
        /* Datos Registrador en SIMI */
        public string sIdDocAcompOblevan_PdM { get; set; }
        public string sNumDocAcompOblevan_PdM { get; set; }
        public string sPaternoAcompOblevan_PdM { get; set; }
        public string sMaternoAcompOblevan_PdM { get; set; }
        public string sNombresAcompOblevan_PdM { get; set; }
        public string sApeCasadaAcompOblevan_PdM { get; set; }
        #endregion
        #region Variables Creadas para Sim Perú
        /* SimPeruano */
        public bool bSimPeruanoAcomp { get; set; } 
        public string sNombresSimPeruano { get; set; }
        #endregion

        public string sEstado { get; set; }
    }
}
