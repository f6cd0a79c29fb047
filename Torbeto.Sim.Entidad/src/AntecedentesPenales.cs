using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// A criminal-record certificate looked up by its payment receipt (MostrarAntecedentePenal): the
    /// client fills the case, payment date, receipt sequence and hour; the server answers with the
    /// certificate's state and whether the person has records (null when unknown).
    /// </summary>
    [Serializable()]
    public class AntecedentesPenales
    {
        public string sNumeroTramite { get; set; }
        public DateTime dFechaPago { get; set; }
        public string sSecuenciaRecibo { get; set; }
        public string sHora { get; set; }
        public int nIdEstadoCertificadoTramite { get; set; }
        public bool? bPoseeAntecedentes { get; set; }
    }
}
