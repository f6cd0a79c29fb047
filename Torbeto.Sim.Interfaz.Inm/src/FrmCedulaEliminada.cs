using System.Collections.Generic;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Lists the deactivated notification certificates (CDN) and resolutions (RSI) of a case, shown
    /// when more than one of each is still marked "OK".
    /// </summary>
    public class FrmCedulaEliminada : FrmConsultaLista
    {
        public FrmCedulaEliminada(List<DocumentoOficial> cedulas, List<DocumentoOficial> resoluciones)
        {
            this.Text = "Cédulas y Resoluciones Eliminadas";
            List<DocumentoOficial> documentos = new List<DocumentoOficial>(cedulas);
            documentos.AddRange(resoluciones);
            Mostrar(documentos, "NumeroTramite", "Nº Trámite", "IdDocumento", "Tipo", "NumeroDoc", "Nº Documento",
                "FechaEmision", "Fecha Emisión", "Sumilla", "Sumilla", "Observaciones", "Observaciones");
        }
    }
}
