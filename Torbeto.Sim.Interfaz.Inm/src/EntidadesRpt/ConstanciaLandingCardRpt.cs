using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Clase en formato requerido para el reporte de Landincard
    /// </summary>
    class ConstanciaLandingCardRpt
    {
        /// <summary>
        /// The parameterless constructor sets nothing, so until a property is assigned every string
        /// field and foto stay null, and fechaInicio and fechaFin hold DateTime.MinValue rather
        /// than a real date. Whatever fills the object must set both dates explicitly, or the
        /// landing card shows that minimum value. The class has no check that fechaFin falls after
        /// fechaInicio.
        /// </summary>
        public ConstanciaLandingCardRpt() { }

        /// <summary>
        /// Numero de tramite
        /// </summary>
        public string numerotramite { get; set; }
        /// <summary>
        /// Apellidos del tripulante
        /// </summary>
        public string apellidos { get; set; }
        /// <summary>
        /// Nombres del tripulante
        /// </summary>
        public string nombres { get; set; }
        /// <summary>
        /// Nacionalidad del tripulante
        /// </summary>
        public string nacionalidad { get; set; }
        /// <summary>
        /// Tipo de Documento
        /// </summary>
        public string tipoDoc { get; set; }
        /// <summary>
        /// Numero de Documento
        /// </summary>
        public string numeroDoc { get; set; }
        /// <summary>
        /// Nombre de la agencia naviera
        /// </summary>
        public string nombreAgencia { get; set; }
        /// <summary>
        /// Numero de Libreta de embarque
        /// </summary>
        public string numeroLibretaEmbarque { get; set; }
        /// <summary>
        /// Nombre de la Nave
        /// </summary>
        public string nombreNave { get; set; }
        /// <summary>
        /// Fecha inicio 
        /// </summary>
        public DateTime fechaInicio { get; set; }
        /// <summary>
        /// Fecha Fin
        /// </summary>
        public DateTime fechaFin { get; set; }
        /// <summary>
        /// Foto del Tripulante
        /// </summary>
        public byte[] foto { get; set; }
    }
}
