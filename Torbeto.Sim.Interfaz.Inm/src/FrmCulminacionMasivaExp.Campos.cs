// Fields the screen's handlers share.
using System;
using System.Collections.Generic;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmCulminacionMasivaExp
    {
        /// <summary>
        /// None of these fields has an initializer, so codigoFirma and Contador start at 0 and
        /// every reference field starts at null until a handler assigns it.
        /// </summary>
        private long codigoFirma;
        private int Contador;
        private EtapaTramiteInm etapaActual;
        private byte[] Imagen_Informe;
        private List<Tramite> ListTramiteParaAproVinculada;
        private System.Data.DataTable PersonaBeneficiaria;
        private TramiteInm tramiteInmActual;
        private TramiteInm tramiteInmObservado;
    }
}
