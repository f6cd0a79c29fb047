// Fields the screen's handlers share.
using System;
using System.Collections.Generic;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmExpedicionCE
    {
        /// <summary>
        /// Beneficiario: its IdCalidad picks the null-expiry rules in GrabarInscripcion, and its
        /// IdPersona receives every stay update.
        /// </summary>
        private Persona Beneficiario;
        private bool bFlag;
        private CambioCalMig ccm2;
        private int diasExcedidos;
        private bool etapaRetrocedida;
        /// <summary>
        /// GrabarInscripcion writes nothing while extranjero is null.
        /// </summary>
        private Extranjero extranjero;
        private bool GraboInt;
        private bool GraboMin;
        private CambioCalMig m_CambCalMigPer;
        private int m_diasMulta;
        private EtapaTramiteInm m_etapaActual;
        private List<TramiteInm> m_listatramitePrevio;
        private List<TramiteInm> m_listatramitePrevio2;
        private List<TramiteInm> m_listatramitePrevio3;
        /// <summary>
        /// Only L, C, V or empty select an inscription rule; any other value makes
        /// GrabarInscripcion return false.
        /// </summary>
        private string m_motivoTramite;
        private bool m_multa;
        private Visa m_VisaPer;
        private string numTramite;
        private bool RegFamPer;
        private Agregado rep;
        private TramiteInm tramiteInmActual;
        /// <summary>
        /// Its FechaHora is compared with the cutoff date, and it is passed to FechaAproRD for
        /// every C and V start.
        /// </summary>
        private TramiteInm v_TramPrevio;
    }
}
