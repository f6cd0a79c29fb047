// Fields (and members) the screen's handlers share.
using System;
using System.Collections.Generic;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmCambioCalidadMigratoria
    {
        private bool bFlag;
        private bool bTieneCertificadoFisicoINPE;
        private bool bTieneDatosCompletosINPE;
        private DocumentoOficial col_Informe;
        private bool etapaRetrocedida;
        private Extranjero extranjero;
        private CambioCalMig m_CambCalMigPer;
        /// <summary>
        /// When null, the payments tab loads plain payments and leaves the document groups visible.
        /// Clearing the form sets it back to null.
        /// </summary>
        private CambioCalMig m_CCM;
        /// <summary>
        /// If this is still null after a case loads, the notification number and date boxes are
        /// emptied.
        /// </summary>
        private DocumentoOficial m_DocumentoResolucion;
        /// <summary>
        /// Set from userEtapas1 when a case loads. Each stage block checks it for null before
        /// reading IdEtapa or Estado.
        /// </summary>
        private EtapaTramiteInm m_etapaActual;
        private string m_motivoTramite;
        private Notificacion m_notificacion;
        private Organizacion m_organizacion;
        private Persona m_persona;
        private string m_tipoCalidad;
        private Visa m_VisaPer;
        private int nIdCertificadoCita;
        private int nIdCitaVerificaINPE;
        private bool RegFamPer;
        /// <summary>
        /// Set first when a case loads. While it is null, the other tabs send the user back to the
        /// first tab with a warning.
        /// </summary>
        private TramiteInm tramiteInmActual;
        private TramiteInm v_tramite;
        private TramiteInm v_TramPrevio;

        /// <summary>The procedure type the screen works on (58; FrmCambioClaseVisa sets 59).</summary>
        protected TipoTramiteIMN TipoTramite
        {
            // Both the stored id and userTramite1 receive the value, so the two stay in step.
            set { m_tipoTramite = (int)value; userTramite1.TipoTramite = value; }
        }
    }
}

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Stage ids of the migratory-quality change the screen opens its evaluation box for.
    /// </summary>
    internal enum EtapasTramite
    {
        DINM_CAL_RVSR_REVISION_EXPEDIENTE = 4,
        DINM_CAL_CDLEO_APROB_DESAPROB = 15,
        DINM_CAL_RVSR_REVISION_sSUBSANADO = 46
    }
}
