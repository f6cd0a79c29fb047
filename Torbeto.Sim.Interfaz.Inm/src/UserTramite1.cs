/*
 * Partial declaration of a Windows Forms user control for handling a procedure record. It holds
 * the child controls (status and data group boxes, date and text fields, and action buttons such
 * as close, deny, dismiss, archive, and register or approve a stage) alongside the working state:
 * the current procedure, its list of stages and current stage, the people involved, resolution
 * documents, a `wssige` service client and several delegate-typed fields. Its `Dispose` override
 * frees the `components` container before handing off to the base control.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Comun.wssige;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Torbeto.Sim.Interfaz.Inm;
using Gma.QrCodeNet.Encoding;
using Newtonsoft.Json;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : UserControl
    {
        /// <summary>
        /// Container that `Dispose` releases; it stays null unless something assigns it.
        /// </summary>
        private IContainer components;
        private GroupBox grpEstado;
        /// <summary>
        /// Public, unlike most controls here, so code outside the control can read or set the file
        /// status field directly.
        /// </summary>
        public Texto ctlEstadoExpe;
        private GroupBox grupoDatosExp;
        private MaskedTexto ctlFechaFinTramite;
        private MaskedTexto ctlFechaInicioTramite;
        private Button cmdBuscarTramite;
        private Texto ctlDepActual;
        public Texto ctlCodDepActual;
        private Label label20;
        private Label label2;
        private Texto ctlDepOrigen;
        public Texto ctlCodDepOrigen;
        private Label label3;
        private Label label6;
        private Button cmdCerrar;
        private Button cmdDesestimar;
        private Button cmdDenegar;
        private Button cmdLimpiar;
        private PictureBox PicEstado;
        private Texto ctlTramite;
        private Texto ctlObservacion;
        private Label label47;
        private Label ctlAcesoRapido;
        private Button cmdRegistrarEtapa;
        private Button cmdAprobarEtapa;
        private GroupBox grupoEtapa;
        public Texto EtapaEstado;
        private Button cmdAbandono;
        private Button cmdNoPresentada;
        public Button cmdArchivar;
        private Button cmdSustraccion;
        /// <summary>
        /// Checkbox whose name suggests it enables archiving; `cmdArchivar` is the other control in
        /// this group exposed as public.
        /// </summary>
        private CheckBox rdbHabilitarArchivado;
        private TramiteInm m_tramiteInm;
        private TipoTramiteIMN m_tipoTramite;
        private Agregado m_Representante;
        private Agregado m_Garante;
        private PagoTasaAnual PagoTasaAnual;
        private DateTime fecha;
        /// <summary>
        /// Stages loaded for the current procedure; `etapaActual` and `m_etapaActual` each hold a
        /// single stage of the same type.
        /// </summary>
        private List<EtapaTramiteInm> m_listaEtapaTramite;
        private EtapaTramiteInm etapaActual;
        private Persona beneficiario2;
        private List<TramiteInm> m_personatramiteDenegados;
        private int DenegTram;
        private int DenegPers;
        private int DenegExtr;
        private TramiteInm v_TramPrevio;
        private string m_motivoTramite;
        private Persona Beneficiario;
        private CambioCalMig m_CambCalMigPer;
        private CambioCalMig m_cambioCalidad;
        private bool RegFamPer;
        private TramiteInm tramiteInmActual;
        private rtpRDCCMprov rptEntidadCCMprov;
        private DocumentoOficial g_DocumentoResolucion;
        private int JZLima;
        private DocumentoOficial m_DocumentoResolucion;
        private int datosEdad;
        private string m_TipoRes;
        private DocumentoOficial m_documentoOld;
        private Extranjero m_extranjero;
        private CambioCalMig m_cambcalmig;
        private Organizacion m_organizacion;
        private rtpRD rptEntidad;
        private EtapaTramiteInm m_etapaActual;
        private List<PersonaNoAutorizada> m_personaNoAuto;
        private List<ExtranjeroNoTramites> m_ENT1;
        private string numB2;
        /// <summary>
        /// Client of the `wssige` type imported from `Torbeto.Sim.Interfaz.Comun.wssige`; it is
        /// disposed neither here nor through `components`.
        /// </summary>
        private wssige servicio;
        private string id_ruta_mov1;
        private TramiteSige m_tramiteSige;
        private DateTime Fc_Enr_Bio;
        private TramiteInmDelegate m_tramiteInmDelegate;
        private TramiteInmObservado m_tramiteInmObservado;
        private LimpiarControlesDelegate m_limpiarControles;
        private CargaEtapasAprobar m_cargaEtapasAprobar;
        private CargaEtapasRegistrar m_cargaEtapasRegistrar;

        /// <summary>
        /// `disposing` is true for an explicit `Dispose()` call and false from the finalizer, so
        /// managed components are released only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers controls whose `components` container was never created;
            // without it an explicit dispose would throw.
            if (disposing && components != null)
                components.Dispose();
            // Always runs, whatever `disposing` is, so the base `UserControl` can release its
            // child controls and window handle.
            base.Dispose(disposing);
        }
    }
}
