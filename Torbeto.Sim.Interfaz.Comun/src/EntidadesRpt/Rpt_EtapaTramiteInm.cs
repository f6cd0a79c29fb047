/*
 * A flat report row. Each stage of a procedure becomes its own instance, so the person's and the
 * procedure's fields repeat across rows and only the stage fields, from NombreEtapa on, differ.
 * Images travel as raw bytes for the report to draw.
 */
using System;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// One row of the procedure sheet report (RptTramite_Etapas): the person's data, the
    /// procedure's data and one of its stages.
    /// </summary>
    public class Rpt_EtapaTramiteInm
    {
        public string Paterno { get; set; }
        public string Materno { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// The DateTime fields here are not nullable, so a date that is never set holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime FechaNac { get; set; }
        public string Sexo { get; set; }
        public string Domicilio { get; set; }
        public string Distrito { get; set; }
        public string Nacionalidad { get; set; }
        public string PaisNacimiento { get; set; }
        public string CiudadNatal { get; set; }
        public string Fisonomia { get; set; }
        public string Observacion { get; set; }
        public string EstadoCivil { get; set; }
        public string Religion { get; set; }
        public string Profesion { get; set; }
        public DateTime FechaIngreso { get; set; }
        public string Pasaporte { get; set; }
        public string UltimPaisResidencia { get; set; }
        /// <summary>
        /// The photo and signature bytes are passed through as given; this class does not check or
        /// convert their format.
        /// </summary>
        public byte[] Foto { get; set; }
        public byte[] Firma { get; set; }
        public string CalidadMigratoria { get; set; }
        public string Tramite { get; set; }
        public string Expediente { get; set; }
        public DateTime FechaIniTramite { get; set; }
        public DateTime FechafinTramite { get; set; }
        public string EstadoTramite { get; set; }
        public string NombreEtapa { get; set; }
        public string Text { get; set; }
        public string Estado { get; set; }
        public DateTime FechaHoraInicio { get; set; }
        public DateTime FechaHoraFin { get; set; }
        public string NombreUsrInicia { get; set; }
    }
}
