namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbDependencia;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView dgvTramiteCulminacionMasiva;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdCancelar;
        private System.Windows.Forms.Label label2;
        private Torbeto.Sim.Interfaz.Comun.Texto txtBuscar;
        private System.Windows.Forms.Label lbCantidad;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSeccionados;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnBuscar;
        public Torbeto.Sim.Interfaz.Comun.Texto txtTipoTramite;
        private System.Windows.Forms.Label lblNombreTramite;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbEstado;
        private System.Windows.Forms.Label lblEstado;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbEstadoEtapa;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button cmdAprobarEtapa;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbCantidadSelec;
        private System.Windows.Forms.Label lblCantidadSelec;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbTipoTramite;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnNotificar;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbEstadoCUE;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbEtapaCUE;
        private System.Windows.Forms.DateTimePicker dtpFechaFin;
        private System.Windows.Forms.DateTimePicker dtpFechaInicio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private Torbeto.Sim.Interfaz.Comun.Texto txtNombreCUE;
        private Torbeto.Sim.Interfaz.Comun.Texto txtPrimerApellidoCUE;
        private Torbeto.Sim.Interfaz.Comun.Texto txtNumDocumentoCUE;
        private Torbeto.Sim.Interfaz.Comun.Combox ctlTipoDocumentoCUE;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbPrioridadCUE;
        private Torbeto.Sim.Interfaz.Comun.Texto txtSegundoApellidoCUE;
        private System.Windows.Forms.Button btnLimpiarCUE;
        private System.Windows.Forms.Button btnBuscarCUE_DP;
        private System.Windows.Forms.Button btnCerrarCUE;
        private System.Windows.Forms.ToolStripMenuItem DenegadosMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label lblNombOperCUE;
        private System.Windows.Forms.Label lblAnalisisFinCUE;
        private System.Windows.Forms.Label lblAnalisisIniCUE;
        private System.Windows.Forms.Label lblAsocBebefCUE;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSolicitudCUE;
        private System.Windows.Forms.DataGridViewImageColumn Column6;
        private System.Windows.Forms.DataGridViewImageColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumSolicitudCUE;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdEtapaActual;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdOperador;
        private System.Windows.Forms.DataGridViewLinkColumn sNombreUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaHoraReg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn TomaImagen;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescPersona;
        private System.Windows.Forms.DataGridViewTextBoxColumn Recepcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdTipoTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ActivoSe;
        private System.Windows.Forms.DataGridView DgSolicitudCUE;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolReasignarUsuMenuItem1;
        private System.Windows.Forms.Label lblAnalisisObsCUE;
        private System.Windows.Forms.Button btnBuscarCUE_DdS;
        private System.Windows.Forms.TabControl tabControl_Analisis;
        private System.Windows.Forms.TabPage tabDatosSolicitud;
        private System.Windows.Forms.TabPage tabDatosPersonales;
        private System.Windows.Forms.Button btnLimpiarCUE_DP;
        private System.Windows.Forms.CheckBox chkRolAdminSoliCUE;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbTipoTramiteCUE;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label32;
        private Torbeto.Sim.Interfaz.Comun.Combox ctlCodNacionalidad;
        private System.Windows.Forms.Label ctlNacionalidad;
        private System.Windows.Forms.CheckBox chkSolicitudCUE_Uniones;
        private System.Windows.Forms.Label lblAnalisisSubCUE;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbConfRectCUE;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlBusquedaRapida;
        private System.Windows.Forms.PictureBox cmdBusquedaRapida;
        public System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblAnalisisIni_Asig_CUE;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label lblAnalisisFin_Asig_CUE;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label lblAnalisisObs_Asig_CUE;
        private System.Windows.Forms.Label lblAnalisisSub_Asig_CUE;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewImageColumn ImageDecJurIde;
        private System.Windows.Forms.DataGridViewImageColumn ImagAnalisisSolCUE;
        private System.Windows.Forms.DataGridViewImageColumn DatosPersonaExt;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSolicitudCUEB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumSolicitudCUEB;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaSolicitudB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sEtapa;
        private System.Windows.Forms.DataGridViewTextBoxColumn sEstado;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdOperadorB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombreUsuarioB;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdOperEvaluadorB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombreUsuarioEvaluadorB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramiteB;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaHoraRegTram;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDesTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCodigoCue;
        private System.Windows.Forms.DataGridViewTextBoxColumn sProceso;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPrimerApellido;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSegundoApellido;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdPaisNacionalidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIdPersona;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPrioridad;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;

        private System.Collections.Generic.List<Torbeto.Sim.Entidad.Dependencia> colDependencia;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.TipoTramite> colTipoTramite;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.Tramite> m_ListaTramiteCulmMasiva;
        private Torbeto.Sim.Entidad.EtapaTramiteInm etapaActual;
        private string sDependenciaActual;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.MovMigra> listamov;
        private System.DateTime FechaActu;
        private Torbeto.Sim.Entidad.DocumentoOficial m_Documento;
        private Torbeto.Sim.Entidad.CambioCalMig m_CCM2;
        private Torbeto.Sim.Entidad.CambioCalMig CCM;
        private Torbeto.Sim.Entidad.EtapaTramiteInm m_etapaActual;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.Tramite> ListTramiteParaAproVinculada;
        private Torbeto.Sim.Entidad.Prorroga m_prorroga;
        private int Contador;
        private long codigoFirma;
        private System.Data.DataTable PersonaBeneficiaria;
        private System.DateTime FechaCambReglaPRR;
        private byte[] Imagen_Informe;
        private byte[] Imagen_Resolucion;
        private Torbeto.Sim.Entidad.DocumentoOficial documento_resolucion;
        private Torbeto.Sim.Entidad.DocumentoOficial documento_informe;
        private int xTipo;
        private string sSumilladaEstado;
        private Torbeto.Sim.Entidad.TramiteInm tramiteInmActual;
        private string motivoDenegatoria;
        private string sNumeroTramite;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.Documento> m_colDocumento;
        private System.Windows.Forms.BindingSource documentoBindingSource;
        private int DgSolicitudCUE_filaSeleccionada;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.SolicitudCUE> oSolicitudCUE_Seleccionado;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.SolicitudCUE> oListaSolCUE;
        private Torbeto.Sim.Entidad.SolicitudCUE CantidadSolicitudCUE;
        private int G_nPermisoReasigUsu_CUE;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.Pais> m_colPaises;
        private bool G_TapPage_An_DdS;
        private bool G_TapPage_An_DP;
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.PersonaCUE> t_Motivos_M;
        private Torbeto.Sim.Entidad.Dependencia nombredepend;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
