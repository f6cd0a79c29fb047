using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Citas de Entrega de Documentos: the rows CitaEntregaDocumentosListar gives for the dates and filter.</summary>
    public class FrmConsultaCitaEntregDocument : FrmListaPorFechas
    {
        public FrmConsultaCitaEntregDocument()
        {
            this.Text = "Citas de Entrega de Documentos";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.CitaEntregaDocumentosListar(desde, hasta, filtro);
        }
    }
}
