namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmIRCE : System.Windows.Forms.Form
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button cmdDocAdjuntos;
        private System.Windows.Forms.Button cmdHojaRuta;
        private System.Windows.Forms.BindingSource EtapasBindingSource;
        private System.Windows.Forms.BindingSource PagosBindingSource;
        private System.Windows.Forms.TabControl tabIRCE;
        private System.Windows.Forms.TabPage PageTramite;
        private System.Windows.Forms.GroupBox grupoInicial;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaInicial;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button cmdDatosCE;
        private System.Windows.Forms.GroupBox grupoRepresentante;
        private System.Windows.Forms.GroupBox grupoMotivo;
        private System.Windows.Forms.Label ctlMotivoNroTramite;
        private System.Windows.Forms.Label ctlMotivoEstado;
        private System.Windows.Forms.Label ctlMotivoFechaAprobacion;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label ctlMotivoProceso;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.GroupBox grupoDocumentos;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage PagePagos;
        private System.Windows.Forms.Label ctlMotivoFechaInicio;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label ctlMotivoFechaFin;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage PageEtapa;
        private UserTramite UT;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Torbeto.Sim.Interfaz.Comun.UserControls.Grid gridPagos;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoPagoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnioReciboDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MesReciboDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiaReciboDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodVerificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonedaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ExoneracionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValidadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroReciboFechaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroReciboDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn importeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTipoPagoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMonedaDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button cmdFichaPago;
        private System.Windows.Forms.Button cmdExonerarPago;
        private System.Windows.Forms.Button cmdGrabarPagos;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.BindingSource bindingSource2;
        private UserBeneficiario UB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas UE;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos UP;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlMinInter;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlInterpol;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaInterpol;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaOficMinInter;
        private System.Windows.Forms.Button ctlGrabarMinInter;
        private System.Windows.Forms.Button ctlGrabarInterpol;
        private System.Windows.Forms.Button cmdVerEntidad;
        private System.Windows.Forms.Button cmdEntidadAsociar;
        private System.Windows.Forms.Label ctlEntidad;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlCodEntidad;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button ctlActualizarDatos;
        private System.Windows.Forms.GroupBox grpConAutAcu;
        private System.Windows.Forms.CheckBox chkAutTrabajar;
        private System.Windows.Forms.CheckBox chkConvenioArg;
        private System.Windows.Forms.Button ctlModFecIni;
        private System.Windows.Forms.Label lblNumVisa;
        private System.Windows.Forms.Button cmdQuitarEntidad;
        private System.Windows.Forms.Button btnConvenio;
        private System.Windows.Forms.CheckBox chkAcuerdoMSur;
        private System.Windows.Forms.CheckBox chkRegResid;
        private System.Windows.Forms.Button btnVerResolucion;
        private System.Windows.Forms.Label label5;
        private Torbeto.Sim.Interfaz.Comun.Texto txtNumPreImpreso;
        private System.Windows.Forms.Button btnActualizarNumPreImpreso;
        private System.Windows.Forms.Button CmdFichaInscripcion;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtSubsanado;
        private System.Windows.Forms.RadioButton rbtObservado;

        private Torbeto.Sim.Entidad.TramiteInm m_tramiteInm;
        private Torbeto.Sim.Entidad.TramiteInm v_TramPrevio;
        private Torbeto.Sim.Entidad.Extranjero extranjero;
        private Torbeto.Sim.Entidad.Agregado rep;
        private Torbeto.Sim.Entidad.EtapaTramiteInm m_etapaActual;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.Pagos> m_listaPagos;
        private Torbeto.Sim.Entidad.Pagos m_pago;
        private Torbeto.Sim.Entidad.CambioCalMig ccm2;
        private string m_motivoTramite;
        private bool m_multa;
        private int m_diasMulta;
        private Torbeto.Sim.Entidad.TramiteInm tramiteInmActual;
        private Torbeto.Sim.Entidad.Persona Beneficiario;
        private int diasExcedidos;
        private bool GraboInt;
        private bool GraboMin;
        private bool bFlag;
        private string numTramite;
        private Torbeto.Sim.Entidad.Visa m_VisaPer;
        private Torbeto.Sim.Entidad.CambioCalMig m_CambCalMigPer;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.TramiteInm> m_listatramitePrevio;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.TramiteInm> m_listatramitePrevio2;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.TramiteInm> m_listatramitePrevio3;
        private bool RegFamPer;
        private bool etapaRetrocedida;

        /// <summary>
        /// Libere todos los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
