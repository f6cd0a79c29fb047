// The card data the screen prints, built by the single printing screen FrmImpresionCPTP.
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCPTPMasivo
    {
        /// <summary>
        /// Card data of procedure sNroTram, or null (after a message) when part of the data is missing.
        /// m_tramite, m_tramiteDuplicado and m_persona are left as FrmImpresionCPTP leaves its own.
        /// </summary>
        private CarnetPTPRpt GetCPTPInfo(string sNroTram)
        {
            return FrmImpresionCPTP.LeerCPTPInfo(sNroTram, ref m_tramite, ref m_tramiteDuplicado, ref m_persona,
                m_fechaActual, chkFecNac, ctlFechaNacD, ctlFecNacM, ctlFecNacA);
        }
    }
}
