using System;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Fields the receipt handlers read, declared as FrmExpedienteAdmisionInmR2 (the screen this one
    /// varies) declares them, plus the two only this variant names, from their uses.
    /// </summary>
    public partial class FrmExpedienteAdmisionWellazoR2
    {
        public List<ListRecibos> ListMaestraRecibos = new List<ListRecibos>();
        public List<ListRecibos> ListMaestRecTramitCCM = new List<ListRecibos>();
        PagoTramitePlantilla m_pagosTramiteMp;
        DateTime fechaActu = Globales.ServicioRemoto.FechaActual();
        DateTime FechaCambNT = Convert.ToDateTime("09/07/2021");
        Persona m_persona;
        String sCodCitaWeb = String.Empty;
        PagoTramitePlantilla m_pagosTramite = new PagoTramitePlantilla();
        List<PagoTramitePlantilla> m_pagosTramiteList = new List<PagoTramitePlantilla>();
        TributoTipoPagoTramite tributoTipoPagoTramite;
        private string idTipoPagoRegEx;
        private bool bEsBeneficiarioAECID;
        /// <summary>Duplicity message for TIR receipts; empty when none is set.</summary>
        private string sMsgDuplicidad = string.Empty;
        /// <summary>Procedure id of the fee template the tax check matched; 0 when none.</summary>
        private int iIdTramitePlantillas;
    }
}

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionWellazoR2
    {
        /// <summary>
        /// The admission form whose TIR procedure control the duplicity check reads; the handler
        /// compares it with this form's own ctlCodTipoTramiteTIR elsewhere, so it is this form.
        /// </summary>
        FrmExpedienteAdmisionWellazoR2 m_NuevoExpedienteBN { get { return this; } }
    }
}
