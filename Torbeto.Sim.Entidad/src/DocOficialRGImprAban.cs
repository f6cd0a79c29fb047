using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase: DocOficialRGImprAban. Print record of a general resolution (improcedence, abandonment
    /// or withdrawal) linked to an official document.
    /// </summary>
    [Serializable]
    public class DocOficialRGImprAban
    {
        public string sIdDocOficial { get; set; }
        public string sNumeroTramite { get; set; }
        public bool bRGImprocedente { get; set; }
        public bool bRGAbandono { get; set; }
        public bool bRGDesestimiento { get; set; }
        public string sTipoResDenegado { get; set; }
        public byte[] xImagenDocumento { get; set; }
        public bool bActivo { get; set; }
    }
}
