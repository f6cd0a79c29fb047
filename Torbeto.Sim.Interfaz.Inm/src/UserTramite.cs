/*
 * Builds and positions the control's fields and buttons, and attaches their event handlers.
 */
using Torbeto.Sim.Interfaz.Inm.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Layout stays suspended until every child is configured and added, so it is recomputed
        /// once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserTramite));
            grpEstado = new System.Windows.Forms.GroupBox();
            ctlEstadoExpe = new Torbeto.Sim.Interfaz.Comun.Texto();
            grupoDatosExp = new System.Windows.Forms.GroupBox();
            ctlFechaFinTramite = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            ctlFechaInicioTramite = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            cmdBuscarTramite = new System.Windows.Forms.Button();
            ctlDepActual = new Torbeto.Sim.Interfaz.Comun.Texto();
            ctlCodDepActual = new Torbeto.Sim.Interfaz.Comun.Texto();
            label20 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            ctlDepOrigen = new Torbeto.Sim.Interfaz.Comun.Texto();
            ctlCodDepOrigen = new Torbeto.Sim.Interfaz.Comun.Texto();
            ctlTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
            label3 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            ctlAcesoRapido = new System.Windows.Forms.Label();
            grupoEtapa = new System.Windows.Forms.GroupBox();
            EtapaEstado = new Torbeto.Sim.Interfaz.Comun.Texto();
            cmdRegistrarEtapa = new System.Windows.Forms.Button();
            cmdAprobarEtapa = new System.Windows.Forms.Button();
            cmdNoPresentada = new System.Windows.Forms.Button();
            cmdAbandono = new System.Windows.Forms.Button();
            PicEstado = new System.Windows.Forms.PictureBox();
            cmdCerrar = new System.Windows.Forms.Button();
            cmdDesestimar = new System.Windows.Forms.Button();
            cmdDenegar = new System.Windows.Forms.Button();
            cmdLimpiar = new System.Windows.Forms.Button();
            cmdArchivar = new System.Windows.Forms.Button();
            cmdSustraccion = new System.Windows.Forms.Button();
            ctlObservacion = new Torbeto.Sim.Interfaz.Comun.Texto();
            rdbHabilitarArchivado = new System.Windows.Forms.CheckBox();
            grpEstado.SuspendLayout();
            grupoDatosExp.SuspendLayout();
            grupoEtapa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(PicEstado)).BeginInit();
            SuspendLayout();
            // 
            // grpEstado
            // 
            grpEstado.Controls.Add(ctlEstadoExpe);
            grpEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grpEstado.ForeColor = System.Drawing.SystemColors.WindowText;
            grpEstado.Location = new System.Drawing.Point(596, 0);
            grpEstado.Name = "grpEstado";
            grpEstado.Size = new System.Drawing.Size(150, 58);
            grpEstado.TabIndex = 4;
            grpEstado.TabStop = false;
            grpEstado.Text = "Estado Expediente";
            // 
            // ctlEstadoExpe
            // 
            ctlEstadoExpe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            ctlEstadoExpe.BackColor = System.Drawing.SystemColors.Window;
            ctlEstadoExpe.BackColorFocus = System.Drawing.Color.Empty;
            ctlEstadoExpe.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ctlEstadoExpe.Comment = "";
            ctlEstadoExpe.DisabledBackColor = System.Drawing.Color.Empty;
            ctlEstadoExpe.DisabledForeColor = System.Drawing.Color.Empty;
            ctlEstadoExpe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ctlEstadoExpe.ForeColor = System.Drawing.Color.Maroon;
            ctlEstadoExpe.Location = new System.Drawing.Point(8, 14);
            ctlEstadoExpe.MaxLength = 40;
            ctlEstadoExpe.Multiline = true;
            ctlEstadoExpe.Name = "ctlEstadoExpe";
            ctlEstadoExpe.ReadOnly = true;
            ctlEstadoExpe.Size = new System.Drawing.Size(134, 38);
            ctlEstadoExpe.TabIndex = 19;
            ctlEstadoExpe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            ctlEstadoExpe.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Ninguno;
            // 
            // grupoDatosExp
            // 
            grupoDatosExp.BackColor = System.Drawing.SystemColors.Control;
            grupoDatosExp.Controls.Add(ctlFechaFinTramite);
            grupoDatosExp.Controls.Add(ctlFechaInicioTramite);
            grupoDatosExp.Controls.Add(cmdBuscarTramite);
            grupoDatosExp.Controls.Add(ctlDepActual);
            grupoDatosExp.Controls.Add(ctlCodDepActual);
            grupoDatosExp.Controls.Add(label20);
            grupoDatosExp.Controls.Add(label2);
            grupoDatosExp.Controls.Add(ctlDepOrigen);
            grupoDatosExp.Controls.Add(ctlCodDepOrigen);
            grupoDatosExp.Controls.Add(ctlTramite);
            grupoDatosExp.Controls.Add(label3);
            grupoDatosExp.Controls.Add(label6);
            grupoDatosExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grupoDatosExp.ForeColor = System.Drawing.SystemColors.WindowText;
            grupoDatosExp.Location = new System.Drawing.Point(0, 0);
            grupoDatosExp.Name = "grupoDatosExp";
            grupoDatosExp.Size = new System.Drawing.Size(593, 57);
            grupoDatosExp.TabIndex = 3;
            grupoDatosExp.TabStop = false;
            grupoDatosExp.Text = "Datos del Tramite";
            // 
            // ctlFechaFinTramite
            // 
            ctlFechaFinTramite.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ctlFechaFinTramite.BackColorFocus = System.Drawing.Color.Empty;
            ctlFechaFinTramite.Enabled = false;
            ctlFechaFinTramite.ForeColor = System.Drawing.Color.DimGray;
            ctlFechaFinTramite.Location = new System.Drawing.Point(254, 33);
            ctlFechaFinTramite.Mask = "00/00/0000";
            ctlFechaFinTramite.Name = "ctlFechaFinTramite";
            ctlFechaFinTramite.Size = new System.Drawing.Size(77, 20);
            ctlFechaFinTramite.TabIndex = 5;
            ctlFechaFinTramite.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFechaInicioTramite
            // 
            ctlFechaInicioTramite.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ctlFechaInicioTramite.BackColorFocus = System.Drawing.Color.Empty;
            ctlFechaInicioTramite.Enabled = false;
            ctlFechaInicioTramite.ForeColor = System.Drawing.Color.DimGray;
            ctlFechaInicioTramite.Location = new System.Drawing.Point(254, 11);
            ctlFechaInicioTramite.Mask = "00/00/0000";
            ctlFechaInicioTramite.Name = "ctlFechaInicioTramite";
            ctlFechaInicioTramite.Size = new System.Drawing.Size(77, 20);
            ctlFechaInicioTramite.TabIndex = 3;
            ctlFechaInicioTramite.ValidatingType = typeof(System.DateTime);
            // 
            // cmdBuscarTramite
            // 
            cmdBuscarTramite.BackColor = System.Drawing.SystemColors.Control;
            cmdBuscarTramite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdBuscarTramite.ForeColor = System.Drawing.SystemColors.WindowText;
            cmdBuscarTramite.Image = (System.Drawing.Image)resources.GetObject("cmdBuscarTramite.Image");
            cmdBuscarTramite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdBuscarTramite.Location = new System.Drawing.Point(9, 19);
            cmdBuscarTramite.Name = "cmdBuscarTramite";
            cmdBuscarTramite.Size = new System.Drawing.Size(82, 23);
            cmdBuscarTramite.TabIndex = 0;
            cmdBuscarTramite.TabStop = false;
            cmdBuscarTramite.Text = "Tramite...";
            cmdBuscarTramite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdBuscarTramite.UseVisualStyleBackColor = false;
            cmdBuscarTramite.Click += new System.EventHandler(cmdBuscarTramite_Click);
            // 
            // ctlDepActual
            // 
            ctlDepActual.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ctlDepActual.BackColorFocus = System.Drawing.Color.Empty;
            ctlDepActual.Comment = "";
            ctlDepActual.DisabledBackColor = System.Drawing.Color.Empty;
            ctlDepActual.DisabledForeColor = System.Drawing.Color.Empty;
            ctlDepActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ctlDepActual.ForeColor = System.Drawing.Color.DimGray;
            ctlDepActual.Location = new System.Drawing.Point(459, 32);
            ctlDepActual.Name = "ctlDepActual";
            ctlDepActual.ReadOnly = true;
            ctlDepActual.Size = new System.Drawing.Size(128, 20);
            ctlDepActual.TabIndex = 11;
            ctlDepActual.TabStop = false;
            // 
            // ctlCodDepActual
            // 
            ctlCodDepActual.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ctlCodDepActual.BackColorFocus = System.Drawing.Color.Empty;
            ctlCodDepActual.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ctlCodDepActual.Comment = "";
            ctlCodDepActual.DisabledBackColor = System.Drawing.Color.Empty;
            ctlCodDepActual.DisabledForeColor = System.Drawing.Color.Empty;
            ctlCodDepActual.EsRequerido = true;
            ctlCodDepActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ctlCodDepActual.ForeColor = System.Drawing.Color.DimGray;
            ctlCodDepActual.Location = new System.Drawing.Point(407, 32);
            ctlCodDepActual.MaxLength = 40;
            ctlCodDepActual.MensajeValidacion = "Ingrese los Nombres";
            ctlCodDepActual.Name = "ctlCodDepActual";
            ctlCodDepActual.ReadOnly = true;
            ctlCodDepActual.Size = new System.Drawing.Size(46, 20);
            ctlCodDepActual.TabIndex = 10;
            ctlCodDepActual.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Ninguno;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label20.Location = new System.Drawing.Point(335, 36);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(63, 13);
            label20.TabIndex = 9;
            label20.Text = "Dep. Actual";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(335, 15);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(64, 13);
            label2.TabIndex = 6;
            label2.Text = "Dep. Origen";
            // 
            // ctlDepOrigen
            // 
            ctlDepOrigen.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ctlDepOrigen.BackColorFocus = System.Drawing.Color.Empty;
            ctlDepOrigen.Comment = "";
            ctlDepOrigen.DisabledBackColor = System.Drawing.Color.Empty;
            ctlDepOrigen.DisabledForeColor = System.Drawing.Color.Empty;
            ctlDepOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ctlDepOrigen.ForeColor = System.Drawing.Color.DimGray;
            ctlDepOrigen.Location = new System.Drawing.Point(459, 11);
            ctlDepOrigen.Name = "ctlDepOrigen";
            ctlDepOrigen.ReadOnly = true;
            ctlDepOrigen.Size = new System.Drawing.Size(128, 20);
            ctlDepOrigen.TabIndex = 8;
            ctlDepOrigen.TabStop = false;
            // 
            // ctlCodDepOrigen
            // 
            ctlCodDepOrigen.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ctlCodDepOrigen.BackColorFocus = System.Drawing.Color.Empty;
            ctlCodDepOrigen.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ctlCodDepOrigen.Comment = "";
            ctlCodDepOrigen.DisabledBackColor = System.Drawing.Color.Empty;
            ctlCodDepOrigen.DisabledForeColor = System.Drawing.Color.Empty;
            ctlCodDepOrigen.EsRequerido = true;
            ctlCodDepOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ctlCodDepOrigen.ForeColor = System.Drawing.Color.DimGray;
            ctlCodDepOrigen.Location = new System.Drawing.Point(407, 11);
            ctlCodDepOrigen.MaxLength = 40;
            ctlCodDepOrigen.MensajeValidacion = "Ingrese los Nombres";
            ctlCodDepOrigen.Name = "ctlCodDepOrigen";
            ctlCodDepOrigen.ReadOnly = true;
            ctlCodDepOrigen.Size = new System.Drawing.Size(46, 20);
            ctlCodDepOrigen.TabIndex = 7;
            ctlCodDepOrigen.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Ninguno;
            // 
            // ctlTramite
            // 
            ctlTramite.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ctlTramite.BackColorFocus = System.Drawing.Color.Empty;
            ctlTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ctlTramite.Comment = "";
            ctlTramite.DisabledBackColor = System.Drawing.Color.Empty;
            ctlTramite.DisabledForeColor = System.Drawing.Color.Empty;
            ctlTramite.Enabled = false;
            ctlTramite.ForeColor = System.Drawing.Color.DimGray;
            ctlTramite.Location = new System.Drawing.Point(96, 22);
            ctlTramite.MaxLength = 11;
            ctlTramite.Name = "ctlTramite";
            ctlTramite.ProcesarTeclaEnter = true;
            ctlTramite.Size = new System.Drawing.Size(100, 20);
            ctlTramite.TabIndex = 1;
            ctlTramite.TabToMaxLength = true;
            ctlTramite.Validating += new System.ComponentModel.CancelEventHandler(ctlTramite_Validating);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(201, 35);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(48, 13);
            label3.TabIndex = 4;
            label3.Text = "Fec. Fin.";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(203, 15);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(45, 13);
            label6.TabIndex = 2;
            label6.Text = "Fec. Ini.";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label47.ForeColor = System.Drawing.SystemColors.ControlText;
            label47.Location = new System.Drawing.Point(383, 271);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(67, 13);
            label47.TabIndex = 77;
            label47.Text = "Observación";
            // 
            // ctlAcesoRapido
            // 
            ctlAcesoRapido.AutoSize = true;
            ctlAcesoRapido.Cursor = System.Windows.Forms.Cursors.Hand;
            ctlAcesoRapido.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ctlAcesoRapido.ForeColor = System.Drawing.Color.Blue;
            ctlAcesoRapido.Location = new System.Drawing.Point(6, 431);
            ctlAcesoRapido.Name = "ctlAcesoRapido";
            ctlAcesoRapido.Size = new System.Drawing.Size(130, 13);
            ctlAcesoRapido.TabIndex = 78;
            ctlAcesoRapido.Text = "Teclas de Acceso Rapido";
            ctlAcesoRapido.Visible = false;
            ctlAcesoRapido.Click += new System.EventHandler(ctlAcesoRapido_Click);
            // 
            // grupoEtapa
            // 
            grupoEtapa.Controls.Add(rdbHabilitarArchivado);
            grupoEtapa.Controls.Add(EtapaEstado);
            grupoEtapa.Controls.Add(cmdRegistrarEtapa);
            grupoEtapa.Controls.Add(cmdAprobarEtapa);
            grupoEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            grupoEtapa.Location = new System.Drawing.Point(385, 301);
            grupoEtapa.Name = "grupoEtapa";
            grupoEtapa.Size = new System.Drawing.Size(352, 78);
            grupoEtapa.TabIndex = 1;
            grupoEtapa.TabStop = false;
            grupoEtapa.Text = "Etapa";
            // 
            // EtapaEstado
            // 
            EtapaEstado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            EtapaEstado.BackColor = System.Drawing.SystemColors.Window;
            EtapaEstado.BackColorFocus = System.Drawing.Color.Empty;
            EtapaEstado.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            EtapaEstado.Comment = "";
            EtapaEstado.DisabledBackColor = System.Drawing.Color.Empty;
            EtapaEstado.DisabledForeColor = System.Drawing.Color.Empty;
            EtapaEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            EtapaEstado.ForeColor = System.Drawing.Color.Maroon;
            EtapaEstado.Location = new System.Drawing.Point(6, 20);
            EtapaEstado.MaxLength = 40;
            EtapaEstado.Multiline = true;
            EtapaEstado.Name = "EtapaEstado";
            EtapaEstado.ReadOnly = true;
            EtapaEstado.Size = new System.Drawing.Size(267, 32);
            EtapaEstado.TabIndex = 186;
            EtapaEstado.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Mixto;
            EtapaEstado.TextChanged += new System.EventHandler(EtapaEstado_TextChanged);
            // 
            // cmdRegistrarEtapa
            // 
            cmdRegistrarEtapa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            cmdRegistrarEtapa.BackColor = System.Drawing.SystemColors.Control;
            cmdRegistrarEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdRegistrarEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            cmdRegistrarEtapa.Image = (System.Drawing.Image)Resources.saveHS;
            cmdRegistrarEtapa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdRegistrarEtapa.Location = new System.Drawing.Point(273, 10);
            cmdRegistrarEtapa.Name = "cmdRegistrarEtapa";
            cmdRegistrarEtapa.Size = new System.Drawing.Size(73, 30);
            cmdRegistrarEtapa.TabIndex = 187;
            cmdRegistrarEtapa.Text = "&Registrar";
            cmdRegistrarEtapa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdRegistrarEtapa.UseVisualStyleBackColor = false;
            cmdRegistrarEtapa.Click += new System.EventHandler(cmdRegistrarEtapa_Click);
            // 
            // cmdAprobarEtapa
            // 
            cmdAprobarEtapa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            cmdAprobarEtapa.BackColor = System.Drawing.SystemColors.Control;
            cmdAprobarEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdAprobarEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            cmdAprobarEtapa.Image = (System.Drawing.Image)Resources.OKShield;
            cmdAprobarEtapa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdAprobarEtapa.Location = new System.Drawing.Point(273, 41);
            cmdAprobarEtapa.Name = "cmdAprobarEtapa";
            cmdAprobarEtapa.Size = new System.Drawing.Size(73, 30);
            cmdAprobarEtapa.TabIndex = 188;
            cmdAprobarEtapa.Text = "&Aprobar";
            cmdAprobarEtapa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdAprobarEtapa.UseVisualStyleBackColor = false;
            cmdAprobarEtapa.Click += new System.EventHandler(cmdAprobarEtapa_Click);
            // 
            // cmdNoPresentada
            // 
            cmdNoPresentada.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdNoPresentada.BackColor = System.Drawing.SystemColors.Control;
            cmdNoPresentada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdNoPresentada.ForeColor = System.Drawing.SystemColors.WindowText;
            cmdNoPresentada.Image = (System.Drawing.Image)Resources.OpenFolder;
            cmdNoPresentada.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdNoPresentada.Location = new System.Drawing.Point(549, 415);
            cmdNoPresentada.Name = "cmdNoPresentada";
            cmdNoPresentada.Size = new System.Drawing.Size(103, 32);
            cmdNoPresentada.TabIndex = 83;
            cmdNoPresentada.Text = "No Presentada";
            cmdNoPresentada.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdNoPresentada.UseVisualStyleBackColor = false;
            cmdNoPresentada.Click += new System.EventHandler(cmdNoPresentada_Click);
            // 
            // cmdAbandono
            // 
            cmdAbandono.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdAbandono.BackColor = System.Drawing.SystemColors.Control;
            cmdAbandono.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdAbandono.ForeColor = System.Drawing.SystemColors.WindowText;
            cmdAbandono.Image = (System.Drawing.Image)Resources.NewDocumentHS;
            cmdAbandono.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdAbandono.Location = new System.Drawing.Point(459, 415);
            cmdAbandono.Name = "cmdAbandono";
            cmdAbandono.Size = new System.Drawing.Size(87, 32);
            cmdAbandono.TabIndex = 82;
            cmdAbandono.Text = "Abandono";
            cmdAbandono.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdAbandono.UseVisualStyleBackColor = false;
            cmdAbandono.Click += new System.EventHandler(cmdAbandono_Click);
            // 
            // PicEstado
            // 
            PicEstado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            PicEstado.Location = new System.Drawing.Point(388, 316);
            PicEstado.Name = "PicEstado";
            PicEstado.Size = new System.Drawing.Size(349, 54);
            PicEstado.TabIndex = 73;
            PicEstado.TabStop = false;
            // 
            // cmdCerrar
            // 
            cmdCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdCerrar.BackColor = System.Drawing.SystemColors.Control;
            cmdCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdCerrar.ForeColor = System.Drawing.SystemColors.WindowText;
            cmdCerrar.Image = (System.Drawing.Image)Resources.salir;
            cmdCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdCerrar.Location = new System.Drawing.Point(388, 415);
            cmdCerrar.Name = "cmdCerrar";
            cmdCerrar.Size = new System.Drawing.Size(68, 32);
            cmdCerrar.TabIndex = 70;
            cmdCerrar.Text = "Cerrar";
            cmdCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdCerrar.UseVisualStyleBackColor = false;
            cmdCerrar.Click += new System.EventHandler(cmdCerrar_Click);
            // 
            // cmdDesestimar
            // 
            cmdDesestimar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdDesestimar.BackColor = System.Drawing.SystemColors.Control;
            cmdDesestimar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdDesestimar.ForeColor = System.Drawing.SystemColors.WindowText;
            cmdDesestimar.Image = (System.Drawing.Image)Resources.e_quita;
            cmdDesestimar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdDesestimar.Location = new System.Drawing.Point(549, 381);
            cmdDesestimar.Name = "cmdDesestimar";
            cmdDesestimar.Size = new System.Drawing.Size(103, 32);
            cmdDesestimar.TabIndex = 71;
            cmdDesestimar.Text = "Desistimiento";
            cmdDesestimar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdDesestimar.UseVisualStyleBackColor = false;
            cmdDesestimar.Click += new System.EventHandler(cmdDesestimar_Click);
            // 
            // cmdDenegar
            // 
            cmdDenegar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdDenegar.BackColor = System.Drawing.SystemColors.Control;
            cmdDenegar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdDenegar.ForeColor = System.Drawing.SystemColors.WindowText;
            cmdDenegar.Image = (System.Drawing.Image)Resources.Cancel;
            cmdDenegar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdDenegar.Location = new System.Drawing.Point(459, 381);
            cmdDenegar.Name = "cmdDenegar";
            cmdDenegar.Size = new System.Drawing.Size(87, 32);
            cmdDenegar.TabIndex = 69;
            cmdDenegar.Text = "Denegar";
            cmdDenegar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdDenegar.UseVisualStyleBackColor = false;
            cmdDenegar.Click += new System.EventHandler(cmdDenegar_Click);
            // 
            // cmdLimpiar
            // 
            cmdLimpiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdLimpiar.BackColor = System.Drawing.SystemColors.Control;
            cmdLimpiar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdLimpiar.ForeColor = System.Drawing.SystemColors.WindowText;
            cmdLimpiar.Image = (System.Drawing.Image)Resources.e_editar;
            cmdLimpiar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdLimpiar.Location = new System.Drawing.Point(658, 381);
            cmdLimpiar.Name = "cmdLimpiar";
            cmdLimpiar.Size = new System.Drawing.Size(80, 32);
            cmdLimpiar.TabIndex = 68;
            cmdLimpiar.Text = "Limpiar";
            cmdLimpiar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdLimpiar.UseVisualStyleBackColor = false;
            cmdLimpiar.Click += new System.EventHandler(cmdLimpiar_Click);
            // 
            // cmdArchivar
            // 
            cmdArchivar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdArchivar.BackColor = System.Drawing.SystemColors.Control;
            cmdArchivar.Enabled = false;
            cmdArchivar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdArchivar.ForeColor = System.Drawing.SystemColors.WindowText;
            cmdArchivar.Image = (System.Drawing.Image)Resources.wi0054_16;
            cmdArchivar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdArchivar.Location = new System.Drawing.Point(388, 381);
            cmdArchivar.Name = "cmdArchivar";
            cmdArchivar.Size = new System.Drawing.Size(68, 32);
            cmdArchivar.TabIndex = 84;
            cmdArchivar.Text = "Archivar";
            cmdArchivar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdArchivar.UseVisualStyleBackColor = false;
            cmdArchivar.Click += new System.EventHandler(cmdArchivar_Click);
            // 
            // cmdSustraccion
            // 
            cmdSustraccion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdSustraccion.BackColor = System.Drawing.SystemColors.Control;
            cmdSustraccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdSustraccion.ForeColor = System.Drawing.SystemColors.WindowText;
            cmdSustraccion.Image = (System.Drawing.Image)Resources.e_quita;
            cmdSustraccion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmdSustraccion.Location = new System.Drawing.Point(658, 415);
            cmdSustraccion.Name = "cmdSustraccion";
            cmdSustraccion.Size = new System.Drawing.Size(80, 32);
            cmdSustraccion.TabIndex = 85;
            cmdSustraccion.Text = "Sustraccion";
            cmdSustraccion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdSustraccion.UseVisualStyleBackColor = false;
            cmdSustraccion.Click += new System.EventHandler(cmdSustraccion_Click);
            // 
            // ctlObservacion
            // 
            ctlObservacion.BackColor = System.Drawing.Color.WhiteSmoke;
            ctlObservacion.BackColorFocus = System.Drawing.Color.Empty;
            ctlObservacion.Comment = "";
            ctlObservacion.DisabledBackColor = System.Drawing.Color.Empty;
            ctlObservacion.DisabledForeColor = System.Drawing.Color.Empty;
            ctlObservacion.ForeColor = System.Drawing.Color.DimGray;
            ctlObservacion.Location = new System.Drawing.Point(455, 266);
            ctlObservacion.MaxLength = 350;
            ctlObservacion.Multiline = true;
            ctlObservacion.Name = "ctlObservacion";
            ctlObservacion.Size = new System.Drawing.Size(280, 35);
            ctlObservacion.TabIndex = 76;
            ctlObservacion.Validating += new System.ComponentModel.CancelEventHandler(ctlObservacion_Validating);
            // 
            // rdbHabilitarArchivado
            // 
            rdbHabilitarArchivado.AutoSize = true;
            rdbHabilitarArchivado.Location = new System.Drawing.Point(6, 57);
            rdbHabilitarArchivado.Name = "rdbHabilitarArchivado";
            rdbHabilitarArchivado.Size = new System.Drawing.Size(134, 17);
            rdbHabilitarArchivado.TabIndex = 86;
            rdbHabilitarArchivado.Text = "Habilitar Archivado";
            rdbHabilitarArchivado.UseVisualStyleBackColor = true;
            rdbHabilitarArchivado.CheckedChanged += new System.EventHandler(rdbHabilitarArchivado_CheckedChanged);
            // 
            // UserTramite
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cmdSustraccion);
            Controls.Add(cmdArchivar);
            Controls.Add(cmdNoPresentada);
            Controls.Add(cmdAbandono);
            Controls.Add(grupoEtapa);
            Controls.Add(ctlAcesoRapido);
            Controls.Add(label47);
            Controls.Add(ctlObservacion);
            Controls.Add(PicEstado);
            Controls.Add(cmdCerrar);
            Controls.Add(cmdDesestimar);
            Controls.Add(cmdDenegar);
            Controls.Add(cmdLimpiar);
            Controls.Add(grpEstado);
            Controls.Add(grupoDatosExp);
            MinimumSize = new System.Drawing.Size(743, 397);
            Name = "UserTramite";
            Size = new System.Drawing.Size(750, 448);
            Load += new System.EventHandler(UserTramite_Load);
            grpEstado.ResumeLayout(false);
            grpEstado.PerformLayout();
            grupoDatosExp.ResumeLayout(false);
            grupoDatosExp.PerformLayout();
            grupoEtapa.ResumeLayout(false);
            grupoEtapa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(PicEstado)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
