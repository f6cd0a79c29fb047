using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Code tables, fields and the print handler FrmExpedienteAdmisionInmR2 shares among its handlers.
    /// </summary>
    public partial class FrmExpedienteAdmisionInmR2
    {
        /// <summary>Duplicity message for TIR receipts; empty when none is set.</summary>
        private string sMsgDuplicidad = string.Empty;
        /// <summary>Procedure id of the fee template the tax check matched; 0 when none.</summary>
        private int iIdTramitePlantillas;

        /// <summary>
        /// The admission form whose TIR procedure control the receipt check reads: this form (it
        /// compares it with its own ctlCodTipoTramiteTIR elsewhere).
        /// </summary>
        FrmExpedienteAdmisionInmR2 m_NuevoExpedienteBN { get { return this; } }

        /// <summary>
        /// Procedure type ids, in Tag, of the TIR credential and of the four grace procedures
        /// (nationality, recognition, quality, registration) the receipt check tells apart by their
        /// fee templates. No procedure type of the installation is one of them, so each holds 0,
        /// the id of none (TipoTramiteIMN.Ninguno), and those branches stay off.
        /// </summary>
        private Texto ctlCodTipoTramiteTIR = new Texto { Tag = 0 };
        private Texto ctlCodTipoTramiteNacionalidad = new Texto { Tag = 0 };
        private Texto ctlCodTipoTramiteReconocimiento = new Texto { Tag = 0 };
        private Texto ctlCodTipoTramiteCalidad = new Texto { Tag = 0 };
        private Texto ctlCodTipoTramiteInscripcion = new Texto { Tag = 0 };

        /// <summary>
        /// Prints the admission format of the procedure shown in lblNumTram: the report of its type
        /// (113/126 regularization, 64/95/122 duplicate card), else the document the digital agency
        /// generated for it. After a save it is called with a button tagged "directo", which prints
        /// without the "no document" warning.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (lblNumTram.Text.Trim() == "")
            {
                MessageBox.Show("Trámite no identificado, debe buscar trámite o generar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Tramite obj_tramiteInm = Globales.ServicioRemoto.TramiteLeer(lblNumTram.Text.Trim());
            switch (obj_tramiteInm.IdTipoTramite)
            {
                case 113:
                case 126:
                    GeneraFormatoExpedienteREG_MIGRA_EX(obj_tramiteInm, btn);
                    break;
                case 64:
                case 95:
                case 122:
                    GeneraFormatoExpedienteDuplicadoCE_PTP_CPP(obj_tramiteInm, btn);
                    break;
                default:
                    MostrarDocumentoAgencia(obj_tramiteInm, (string)btn.Tag != "directo");
                    break;
            }
        }

        /// <summary>
        /// Procedure type ids (IdTipoTramite, keys of Globales.TipoTramiteMaestro) the screen
        /// compares ctlTipoTramite.Tag with, named by their siglas. The server must hold procedure
        /// types with these ids.
        /// </summary>
        enum eTipoTramiteInm
        {
            R = 401, PT1, RPA1, RPA2D, RPA2IV, RPA3P, CA1D, TH1ME, TH1MP, TAR,
            RSPRE1, RSPRE2, RSPRE3, RSPRE4, CS1, PC1, PH, PR1
        }

        /// <summary>Procedure type ids of the exceptional regularization types (see eTipoTramiteInm).</summary>
        enum Tipo_Tram_Inm
        {
            RRE_CCM_INDEFINIDO_P_NAC = 431, RRE_CCM_INDEFINIDO_P_ANIO, RRE_RC_TEMPO_P_YM, RRE_RC_TEMPORAL_BIO_P, RRE_TEMP_VISA_9A
        }

        /// <summary>Procedure type id of the temporary-to-permanent pass (see eTipoTramiteInm).</summary>
        enum Tipo_Expediente
        {
            PASE_TEMPORAL_POR_PERMANENTE = 441
        }

        /// <summary>
        /// Representative relation of an appointment (nIdTipoRelacion) and the relative code the
        /// file stores for it: the same mapping CargarDatosRegularizacion makes by number (1 gives
        /// 2, 2 gives 3, any other 11).
        /// </summary>
        enum TipoRelacionRegExt
        {
            Apoderado = 1,
            Tutor = 2
        }

        enum Familiar_Parentesco
        {
            APODERADO = 2,
            TUTOR = 3,
            AGRADADO = 11
        }
    }

    public static partial class Constantes
    {
        // Procedure type codes whose number is in their name (TipoTramiteIMN: SOL_VISA 55,
        // PRO_RES 57, CAM_CALMIG 58, CAMCLAVISA 59, PER_TEM_PER_VEN 92, PER_TEM_PER_EHP 93).
        public const int INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_55 = 55;
        public const int INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_57 = 57;
        public const int INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_58 = 58;
        public const int INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_59 = 59;
        public const int INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_92 = 92;
        public const int INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_93 = 93;
    }
}
