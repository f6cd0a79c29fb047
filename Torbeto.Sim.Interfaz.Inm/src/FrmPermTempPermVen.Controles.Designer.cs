#pragma warning disable 108
#pragma warning disable 114
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermVen : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdHojaRuta = new System.Windows.Forms.Button();
            this.cmdDocumentosAdjuntos = new System.Windows.Forms.Button();
            this.EtapasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.PagosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.TabCCM = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grupoDocumento = new System.Windows.Forms.GroupBox();
            this.cmdFicha = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtRepLegId = new System.Windows.Forms.TextBox();
            this.txtVinculoFam = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label9 = new System.Windows.Forms.Label();
            this.btnGrabarRL = new System.Windows.Forms.Button();
            this.btnVRepLeg2 = new System.Windows.Forms.Button();
            this.btnQRepLeg2 = new System.Windows.Forms.Button();
            this.btnRepLegal2 = new System.Windows.Forms.Button();
            this.txtRepLegal = new System.Windows.Forms.TextBox();
            this.userBeneficiario1 = new UserBeneficiario();
            this.chkInterdicto = new System.Windows.Forms.CheckBox();
            this.ctlFechaInterpol = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.cmdResolucion = new System.Windows.Forms.Button();
            this.ctlFechaNumResDir = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlRD = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlInterpol = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label28 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cmdInforme = new System.Windows.Forms.Button();
            this.ctlFechaInforme = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlInforme = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label29 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.ctlNroNotif = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.btnImprForm = new System.Windows.Forms.Button();
            this.btnInfPerRes = new System.Windows.Forms.Button();
            this.btnObsRevision = new System.Windows.Forms.Button();
            this.ctlNotificar = new System.Windows.Forms.Button();
            this.btnCovMT = new System.Windows.Forms.Button();
            this.btnApelarCCM = new System.Windows.Forms.Button();
            this.ctlFechaNotif = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.lblApelacion = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grupoCCM = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.chkRegResid = new System.Windows.Forms.CheckBox();
            this.chkAMSur = new System.Windows.Forms.CheckBox();
            this.chkCArg = new System.Windows.Forms.CheckBox();
            this.cmdTipoCalidad = new System.Windows.Forms.ComboBox();
            this.cmdQuitarEntidad = new System.Windows.Forms.Button();
            this.lbleval = new System.Windows.Forms.Label();
            this.ctlFechaVenci = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label18 = new System.Windows.Forms.Label();
            this.ctlFechaApro = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlTiempoVisa = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.CmdGrabar = new System.Windows.Forms.Button();
            this.ctlFecha = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.grupoCal = new System.Windows.Forms.Label();
            this.ctlDesTipoCalActual = new System.Windows.Forms.Label();
            this.ctlDescTipoCal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlCodCalmigActual = new System.Windows.Forms.TextBox();
            this.ctlCodEntidad = new System.Windows.Forms.TextBox();
            this.ctlEntidad = new System.Windows.Forms.Label();
            this.cmdEntidad = new System.Windows.Forms.Button();
            this.cmdFichaEntidad = new System.Windows.Forms.Button();
            this.ctlCalMigNueva = new System.Windows.Forms.Label();
            this.ctlCodCalmigNueva = new System.Windows.Forms.TextBox();
            this.ctlDesCalmigActual = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.userTramite1 = new UserTramite();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.userEtapas1 = new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.userPagos1 = new Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos();
            this.cmdEdtExtranjero = new System.Windows.Forms.Button();
            this.cmbLugarEntrega = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PagosBindingSource)).BeginInit();
            this.panel2.SuspendLayout();
            this.TabCCM.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grupoDocumento.SuspendLayout();
            this.grupoCCM.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdHojaRuta
            // 
            this.cmdHojaRuta.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdHojaRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHojaRuta.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHojaRuta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdHojaRuta.Location = new System.Drawing.Point(659, 507);
            this.cmdHojaRuta.Name = "cmdHojaRuta";
            this.cmdHojaRuta.Size = new System.Drawing.Size(102, 27);
            this.cmdHojaRuta.TabIndex = 151;
            this.cmdHojaRuta.TabStop = false;
            this.cmdHojaRuta.Text = "&Hoja de Ruta...";
            this.cmdHojaRuta.UseVisualStyleBackColor = false;
            this.cmdHojaRuta.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // cmdDocumentosAdjuntos
            // 
            this.cmdDocumentosAdjuntos.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdDocumentosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDocumentosAdjuntos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDocumentosAdjuntos.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.wi0054_16;
            this.cmdDocumentosAdjuntos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdDocumentosAdjuntos.Location = new System.Drawing.Point(9, 507);
            this.cmdDocumentosAdjuntos.Name = "cmdDocumentosAdjuntos";
            this.cmdDocumentosAdjuntos.Size = new System.Drawing.Size(235, 27);
            this.cmdDocumentosAdjuntos.TabIndex = 153;
            this.cmdDocumentosAdjuntos.TabStop = false;
            this.cmdDocumentosAdjuntos.Text = "Ver Documentos Adjuntos al Expediente...";
            this.cmdDocumentosAdjuntos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdDocumentosAdjuntos.UseVisualStyleBackColor = false;
            this.cmdDocumentosAdjuntos.Click += new System.EventHandler(this.cmdDocumentosAdjuntos_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.TabCCM);
            this.panel2.Location = new System.Drawing.Point(0, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(774, 499);
            this.panel2.TabIndex = 154;
            // 
            // TabCCM
            // 
            this.TabCCM.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.TabCCM.Controls.Add(this.tabPage1);
            this.TabCCM.Controls.Add(this.tabPage2);
            this.TabCCM.Controls.Add(this.tabPage3);
            this.TabCCM.Location = new System.Drawing.Point(3, 7);
            this.TabCCM.Name = "TabCCM";
            this.TabCCM.SelectedIndex = 0;
            this.TabCCM.Size = new System.Drawing.Size(771, 489);
            this.TabCCM.TabIndex = 150;
            this.TabCCM.TabStop = false;
            this.TabCCM.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabCCM_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.grupoDocumento);
            this.tabPage1.Controls.Add(this.cmdInforme);
            this.tabPage1.Controls.Add(this.ctlFechaInforme);
            this.tabPage1.Controls.Add(this.ctlInforme);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.ctlNroNotif);
            this.tabPage1.Controls.Add(this.btnImprForm);
            this.tabPage1.Controls.Add(this.btnInfPerRes);
            this.tabPage1.Controls.Add(this.btnObsRevision);
            this.tabPage1.Controls.Add(this.ctlNotificar);
            this.tabPage1.Controls.Add(this.btnCovMT);
            this.tabPage1.Controls.Add(this.btnApelarCCM);
            this.tabPage1.Controls.Add(this.ctlFechaNotif);
            this.tabPage1.Controls.Add(this.userBeneficiario1);
            this.tabPage1.Controls.Add(this.lblApelacion);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.grupoCCM);
            this.tabPage1.Controls.Add(this.userTramite1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(763, 460);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Datos Generales";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // grupoDocumento
            // 
            this.grupoDocumento.BackColor = System.Drawing.SystemColors.Control;
            this.grupoDocumento.Controls.Add(this.cmdFicha);
            this.grupoDocumento.Controls.Add(this.label8);
            this.grupoDocumento.Controls.Add(this.txtRepLegId);
            this.grupoDocumento.Controls.Add(this.txtVinculoFam);
            this.grupoDocumento.Controls.Add(this.label9);
            this.grupoDocumento.Controls.Add(this.btnGrabarRL);
            this.grupoDocumento.Controls.Add(this.btnVRepLeg2);
            this.grupoDocumento.Controls.Add(this.btnQRepLeg2);
            this.grupoDocumento.Controls.Add(this.btnRepLegal2);
            this.grupoDocumento.Controls.Add(this.txtRepLegal);
            this.grupoDocumento.Controls.Add(this.chkInterdicto);
            this.grupoDocumento.Controls.Add(this.ctlFechaInterpol);
            this.grupoDocumento.Controls.Add(this.cmdResolucion);
            this.grupoDocumento.Controls.Add(this.ctlFechaNumResDir);
            this.grupoDocumento.Controls.Add(this.ctlRD);
            this.grupoDocumento.Controls.Add(this.ctlInterpol);
            this.grupoDocumento.Controls.Add(this.label28);
            this.grupoDocumento.Controls.Add(this.label24);
            this.grupoDocumento.Controls.Add(this.label23);
            this.grupoDocumento.Controls.Add(this.label22);
            this.grupoDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoDocumento.ForeColor = System.Drawing.SystemColors.MenuText;
            this.grupoDocumento.Location = new System.Drawing.Point(7, 228);
            this.grupoDocumento.Name = "grupoDocumento";
            this.grupoDocumento.Size = new System.Drawing.Size(354, 185);
            this.grupoDocumento.TabIndex = 95;
            this.grupoDocumento.TabStop = false;
            this.grupoDocumento.Text = "Documentos";
            // 
            // cmdFicha
            // 
            this.cmdFicha.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdFicha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFicha.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdFicha.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.interpol01;
            this.cmdFicha.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdFicha.Location = new System.Drawing.Point(271, 14);
            this.cmdFicha.Name = "cmdFicha";
            this.cmdFicha.Size = new System.Drawing.Size(78, 28);
            this.cmdFicha.TabIndex = 491;
            this.cmdFicha.Text = "Int.";
            this.cmdFicha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdFicha.UseVisualStyleBackColor = false;
            this.cmdFicha.Click += new System.EventHandler(this.cmdFicha_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label8.Location = new System.Drawing.Point(8, 99);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 126;
            this.label8.Text = "Rep. Leg.:";
            // 
            // txtRepLegId
            // 
            this.txtRepLegId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRepLegId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRepLegId.Location = new System.Drawing.Point(8, 96);
            this.txtRepLegId.MaxLength = 50;
            this.txtRepLegId.Name = "txtRepLegId";
            this.txtRepLegId.ReadOnly = true;
            this.txtRepLegId.Size = new System.Drawing.Size(53, 20);
            this.txtRepLegId.TabIndex = 490;
            this.txtRepLegId.Visible = false;
            // 
            // txtVinculoFam
            // 
            this.txtVinculoFam.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVinculoFam.BackColorFocus = System.Drawing.Color.Empty;
            this.txtVinculoFam.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVinculoFam.Comment = "";
            this.txtVinculoFam.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtVinculoFam.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtVinculoFam.Enabled = false;
            this.txtVinculoFam.ForeColor = System.Drawing.Color.Black;
            this.txtVinculoFam.Location = new System.Drawing.Point(67, 127);
            this.txtVinculoFam.Name = "txtVinculoFam";
            this.txtVinculoFam.Size = new System.Drawing.Size(189, 20);
            this.txtVinculoFam.TabIndex = 489;
            this.txtVinculoFam.TabStop = false;
            // 
            // userBeneficiario1
            // 
            this.userBeneficiario1.Location = new System.Drawing.Point(1, 63);
            this.userBeneficiario1.Name = "userBeneficiario1";
            this.userBeneficiario1.Persona = null;
            this.userBeneficiario1.PersonaMultiple = false;
            this.userBeneficiario1.Size = new System.Drawing.Size(366, 161);
            this.userBeneficiario1.TabIndex = 1004;
            this.userBeneficiario1.TipoTramite = ((Torbeto.Sim.Comun.TipoTramiteIMN)(92));
            this.userBeneficiario1.TramiteInm = null;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label9.Location = new System.Drawing.Point(9, 130);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 13);
            this.label9.TabIndex = 488;
            this.label9.Text = "Vínculo F.:";
            // 
            // btnGrabarRL
            // 
            this.btnGrabarRL.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnGrabarRL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGrabarRL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGrabarRL.Location = new System.Drawing.Point(268, 149);
            this.btnGrabarRL.Name = "btnGrabarRL";
            this.btnGrabarRL.Size = new System.Drawing.Size(79, 30);
            this.btnGrabarRL.TabIndex = 487;
            this.btnGrabarRL.Text = "Grabar R.L.";
            this.btnGrabarRL.UseVisualStyleBackColor = false;
            this.btnGrabarRL.Click += new System.EventHandler(this.btnGrabarRL_Click);
            // 
            // btnVRepLeg2
            // 
            this.btnVRepLeg2.ForeColor = System.Drawing.Color.Black;
            this.btnVRepLeg2.Location = new System.Drawing.Point(329, 96);
            this.btnVRepLeg2.Name = "btnVRepLeg2";
            this.btnVRepLeg2.Size = new System.Drawing.Size(18, 23);
            this.btnVRepLeg2.TabIndex = 486;
            this.btnVRepLeg2.Text = "Ver Ficha";
            this.btnVRepLeg2.UseVisualStyleBackColor = true;
            this.btnVRepLeg2.Click += new System.EventHandler(this.btnVRepLeg2_Click);
            // 
            // btnQRepLeg2
            // 
            this.btnQRepLeg2.ForeColor = System.Drawing.Color.Black;
            this.btnQRepLeg2.Location = new System.Drawing.Point(300, 96);
            this.btnQRepLeg2.Name = "btnQRepLeg2";
            this.btnQRepLeg2.Size = new System.Drawing.Size(18, 23);
            this.btnQRepLeg2.TabIndex = 485;
            this.btnQRepLeg2.Text = "Retirar";
            this.btnQRepLeg2.UseVisualStyleBackColor = true;
            this.btnQRepLeg2.Click += new System.EventHandler(this.btnQRepLeg2_Click);
            // 
            // btnRepLegal2
            // 
            this.btnRepLegal2.BackColor = System.Drawing.SystemColors.Control;
            this.btnRepLegal2.ForeColor = System.Drawing.Color.Black;
            this.btnRepLegal2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRepLegal2.Location = new System.Drawing.Point(271, 96);
            this.btnRepLegal2.Name = "btnRepLegal2";
            this.btnRepLegal2.Size = new System.Drawing.Size(18, 23);
            this.btnRepLegal2.TabIndex = 484;
            this.btnRepLegal2.TabStop = false;
            this.btnRepLegal2.Tag = "";
            this.btnRepLegal2.Text = "Cambiar";
            this.btnRepLegal2.UseVisualStyleBackColor = false;
            this.btnRepLegal2.Click += new System.EventHandler(this.btnRepLegal2_Click);
            // 
            // txtRepLegal
            // 
            this.txtRepLegal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRepLegal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRepLegal.Location = new System.Drawing.Point(66, 97);
            this.txtRepLegal.MaxLength = 200;
            this.txtRepLegal.Name = "txtRepLegal";
            this.txtRepLegal.ReadOnly = true;
            this.txtRepLegal.Size = new System.Drawing.Size(190, 20);
            this.txtRepLegal.TabIndex = 483;
            // 
            // chkInterdicto
            // 
            this.chkInterdicto.AutoSize = true;
            this.chkInterdicto.Enabled = false;
            this.chkInterdicto.Location = new System.Drawing.Point(71, 156);
            this.chkInterdicto.Name = "chkInterdicto";
            this.chkInterdicto.Size = new System.Drawing.Size(85, 17);
            this.chkInterdicto.TabIndex = 125;
            this.chkInterdicto.Text = "Es Interdicto";
            this.chkInterdicto.UseVisualStyleBackColor = true;
            // 
            // ctlFechaInterpol
            // 
            this.ctlFechaInterpol.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFechaInterpol.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaInterpol.Enabled = false;
            this.ctlFechaInterpol.ForeColor = System.Drawing.Color.Black;
            this.ctlFechaInterpol.Location = new System.Drawing.Point(179, 17);
            this.ctlFechaInterpol.Mask = "00/00/0000";
            this.ctlFechaInterpol.Name = "ctlFechaInterpol";
            this.ctlFechaInterpol.Size = new System.Drawing.Size(77, 20);
            this.ctlFechaInterpol.TabIndex = 96;
            this.ctlFechaInterpol.ValidatingType = typeof(System.DateTime);
            this.ctlFechaInterpol.Validating += new System.ComponentModel.CancelEventHandler(this.ctlFechaInterpol_Validating);
            // 
            // cmdResolucion
            // 
            this.cmdResolucion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdResolucion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdResolucion.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.docR;
            this.cmdResolucion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdResolucion.Location = new System.Drawing.Point(270, 42);
            this.cmdResolucion.Name = "cmdResolucion";
            this.cmdResolucion.Size = new System.Drawing.Size(78, 28);
            this.cmdResolucion.TabIndex = 99;
            this.cmdResolucion.Text = "Res.";
            this.cmdResolucion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdResolucion.UseVisualStyleBackColor = false;
            this.cmdResolucion.Click += new System.EventHandler(this.cmdResolucion_Click);
            // 
            // ctlFechaNumResDir
            // 
            this.ctlFechaNumResDir.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFechaNumResDir.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaNumResDir.Enabled = false;
            this.ctlFechaNumResDir.ForeColor = System.Drawing.Color.Black;
            this.ctlFechaNumResDir.Location = new System.Drawing.Point(179, 46);
            this.ctlFechaNumResDir.Mask = "00/00/0000";
            this.ctlFechaNumResDir.Name = "ctlFechaNumResDir";
            this.ctlFechaNumResDir.Size = new System.Drawing.Size(77, 20);
            this.ctlFechaNumResDir.TabIndex = 0;
            this.ctlFechaNumResDir.TabStop = false;
            this.ctlFechaNumResDir.ValidatingType = typeof(System.DateTime);
            // 
            // ctlRD
            // 
            this.ctlRD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlRD.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlRD.Comment = "";
            this.ctlRD.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlRD.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlRD.Enabled = false;
            this.ctlRD.ForeColor = System.Drawing.Color.Black;
            this.ctlRD.Location = new System.Drawing.Point(70, 47);
            this.ctlRD.Name = "ctlRD";
            this.ctlRD.Size = new System.Drawing.Size(74, 20);
            this.ctlRD.TabIndex = 0;
            this.ctlRD.TabStop = false;
            // 
            // ctlInterpol
            // 
            this.ctlInterpol.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlInterpol.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlInterpol.Comment = "";
            this.ctlInterpol.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlInterpol.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlInterpol.ForeColor = System.Drawing.Color.Black;
            this.ctlInterpol.Location = new System.Drawing.Point(70, 18);
            this.ctlInterpol.MaxLength = 10;
            this.ctlInterpol.Name = "ctlInterpol";
            this.ctlInterpol.Size = new System.Drawing.Size(74, 20);
            this.ctlInterpol.TabIndex = 95;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label28.Location = new System.Drawing.Point(150, 50);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(28, 13);
            this.label28.TabIndex = 63;
            this.label28.Text = "Fec.";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label24.Location = new System.Drawing.Point(13, 50);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 13);
            this.label24.TabIndex = 46;
            this.label24.Text = "Nº R.G.:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label23.Location = new System.Drawing.Point(150, 22);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(28, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Fec.";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(8, 22);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(57, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Nº Interpol";
            // 
            // cmdInforme
            // 
            this.cmdInforme.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdInforme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdInforme.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdInforme.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.DOC11M;
            this.cmdInforme.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdInforme.Location = new System.Drawing.Point(270, 301);
            this.cmdInforme.Name = "cmdInforme";
            this.cmdInforme.Size = new System.Drawing.Size(78, 30);
            this.cmdInforme.TabIndex = 1016;
            this.cmdInforme.Text = "Informe";
            this.cmdInforme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdInforme.UseVisualStyleBackColor = false;
            this.cmdInforme.Visible = false;
            // 
            // ctlFechaInforme
            // 
            this.ctlFechaInforme.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFechaInforme.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaInforme.Enabled = false;
            this.ctlFechaInforme.ForeColor = System.Drawing.Color.Black;
            this.ctlFechaInforme.Location = new System.Drawing.Point(187, 310);
            this.ctlFechaInforme.Mask = "00/00/0000";
            this.ctlFechaInforme.Name = "ctlFechaInforme";
            this.ctlFechaInforme.Size = new System.Drawing.Size(77, 20);
            this.ctlFechaInforme.TabIndex = 1012;
            this.ctlFechaInforme.TabStop = false;
            this.ctlFechaInforme.ValidatingType = typeof(System.DateTime);
            this.ctlFechaInforme.Visible = false;
            // 
            // ctlInforme
            // 
            this.ctlInforme.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlInforme.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlInforme.Comment = "";
            this.ctlInforme.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlInforme.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlInforme.Enabled = false;
            this.ctlInforme.ForeColor = System.Drawing.Color.Black;
            this.ctlInforme.Location = new System.Drawing.Point(78, 311);
            this.ctlInforme.Name = "ctlInforme";
            this.ctlInforme.Size = new System.Drawing.Size(74, 20);
            this.ctlInforme.TabIndex = 1013;
            this.ctlInforme.TabStop = false;
            this.ctlInforme.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label29.Location = new System.Drawing.Point(158, 314);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(28, 13);
            this.label29.TabIndex = 1015;
            this.label29.Text = "Fec.";
            this.label29.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label25.Location = new System.Drawing.Point(16, 315);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(57, 13);
            this.label25.TabIndex = 1014;
            this.label25.Text = "Nº Informe";
            this.label25.Visible = false;
            // 
            // ctlNroNotif
            // 
            this.ctlNroNotif.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNroNotif.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNroNotif.Comment = "";
            this.ctlNroNotif.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNroNotif.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNroNotif.Enabled = false;
            this.ctlNroNotif.ForeColor = System.Drawing.Color.Black;
            this.ctlNroNotif.Location = new System.Drawing.Point(51, 325);
            this.ctlNroNotif.Name = "ctlNroNotif";
            this.ctlNroNotif.Size = new System.Drawing.Size(74, 20);
            this.ctlNroNotif.TabIndex = 0;
            this.ctlNroNotif.TabStop = false;
            this.ctlNroNotif.Visible = false;
            // 
            // btnImprForm
            // 
            this.btnImprForm.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnImprForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprForm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImprForm.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.btnImprForm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprForm.Location = new System.Drawing.Point(8, 419);
            this.btnImprForm.Name = "btnImprForm";
            this.btnImprForm.Size = new System.Drawing.Size(129, 32);
            this.btnImprForm.TabIndex = 1011;
            this.btnImprForm.Text = "Imp. Formulario PTP";
            this.btnImprForm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImprForm.UseVisualStyleBackColor = false;
            this.btnImprForm.Click += new System.EventHandler(this.btnImprForm_Click);
            // 
            // btnInfPerRes
            // 
            this.btnInfPerRes.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnInfPerRes.Location = new System.Drawing.Point(141, 419);
            this.btnInfPerRes.Name = "btnInfPerRes";
            this.btnInfPerRes.Size = new System.Drawing.Size(64, 32);
            this.btnInfPerRes.TabIndex = 1010;
            this.btnInfPerRes.Text = "Inf. Resol.";
            this.btnInfPerRes.UseVisualStyleBackColor = false;
            this.btnInfPerRes.Visible = false;
            this.btnInfPerRes.Click += new System.EventHandler(this.btnInPeRe_Click);
            // 
            // btnObsRevision
            // 
            this.btnObsRevision.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnObsRevision.Location = new System.Drawing.Point(74, 424);
            this.btnObsRevision.Name = "btnObsRevision";
            this.btnObsRevision.Size = new System.Drawing.Size(63, 23);
            this.btnObsRevision.TabIndex = 1009;
            this.btnObsRevision.Text = "Obs. Rev.";
            this.btnObsRevision.UseVisualStyleBackColor = false;
            this.btnObsRevision.Visible = false;
            this.btnObsRevision.Click += new System.EventHandler(this.btnObsRevision_Click);
            // 
            // ctlNotificar
            // 
            this.ctlNotificar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ctlNotificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNotificar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlNotificar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.doc5;
            this.ctlNotificar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ctlNotificar.Location = new System.Drawing.Point(258, 322);
            this.ctlNotificar.Name = "ctlNotificar";
            this.ctlNotificar.Size = new System.Drawing.Size(78, 30);
            this.ctlNotificar.TabIndex = 100;
            this.ctlNotificar.Text = "Notif.";
            this.ctlNotificar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ctlNotificar.UseVisualStyleBackColor = false;
            this.ctlNotificar.Visible = false;
            this.ctlNotificar.Click += new System.EventHandler(this.ctlNotificar_Click);
            this.ctlNotificar.Validating += new System.ComponentModel.CancelEventHandler(this.ctlNotificar_Validating);
            // 
            // btnCovMT
            // 
            this.btnCovMT.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCovMT.Location = new System.Drawing.Point(8, 424);
            this.btnCovMT.Name = "btnCovMT";
            this.btnCovMT.Size = new System.Drawing.Size(63, 23);
            this.btnCovMT.TabIndex = 1008;
            this.btnCovMT.Text = "Min. Trab.";
            this.btnCovMT.UseVisualStyleBackColor = false;
            this.btnCovMT.Visible = false;
            this.btnCovMT.Click += new System.EventHandler(this.btnCovMT_Click);
            // 
            // btnApelarCCM
            // 
            this.btnApelarCCM.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnApelarCCM.Location = new System.Drawing.Point(295, 419);
            this.btnApelarCCM.Name = "btnApelarCCM";
            this.btnApelarCCM.Size = new System.Drawing.Size(64, 31);
            this.btnApelarCCM.TabIndex = 1006;
            this.btnApelarCCM.Text = "Obs. Apel.";
            this.btnApelarCCM.UseVisualStyleBackColor = false;
            this.btnApelarCCM.Visible = false;
            this.btnApelarCCM.Click += new System.EventHandler(this.btnApelarCCM_Click);
            // 
            // ctlFechaNotif
            // 
            this.ctlFechaNotif.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFechaNotif.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaNotif.Enabled = false;
            this.ctlFechaNotif.ForeColor = System.Drawing.Color.Black;
            this.ctlFechaNotif.Location = new System.Drawing.Point(175, 322);
            this.ctlFechaNotif.Mask = "00/00/0000";
            this.ctlFechaNotif.Name = "ctlFechaNotif";
            this.ctlFechaNotif.Size = new System.Drawing.Size(77, 20);
            this.ctlFechaNotif.TabIndex = 0;
            this.ctlFechaNotif.TabStop = false;
            this.ctlFechaNotif.ValidatingType = typeof(System.DateTime);
            this.ctlFechaNotif.Visible = false;
            // 
            // lblApelacion
            // 
            this.lblApelacion.AutoSize = true;
            this.lblApelacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApelacion.ForeColor = System.Drawing.Color.DarkRed;
            this.lblApelacion.Location = new System.Drawing.Point(141, 427);
            this.lblApelacion.Name = "lblApelacion";
            this.lblApelacion.Size = new System.Drawing.Size(11, 15);
            this.lblApelacion.TabIndex = 1005;
            this.lblApelacion.Text = ".";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label5.Location = new System.Drawing.Point(152, 385);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 1003;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label31.Location = new System.Drawing.Point(20, 331);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(62, 13);
            this.label31.TabIndex = 54;
            this.label31.Text = "Nº de Notif.";
            this.label31.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label30.Location = new System.Drawing.Point(131, 331);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(28, 13);
            this.label30.TabIndex = 65;
            this.label30.Text = "Fec.";
            this.label30.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(159, 392);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 1002;
            // 
            // grupoCCM
            // 
            this.grupoCCM.BackColor = System.Drawing.SystemColors.Control;
            this.grupoCCM.Controls.Add(this.label10);
            this.grupoCCM.Controls.Add(this.cmbLugarEntrega);
            this.grupoCCM.Controls.Add(this.label17);
            this.grupoCCM.Controls.Add(this.chkRegResid);
            this.grupoCCM.Controls.Add(this.chkAMSur);
            this.grupoCCM.Controls.Add(this.chkCArg);
            this.grupoCCM.Controls.Add(this.cmdTipoCalidad);
            this.grupoCCM.Controls.Add(this.cmdQuitarEntidad);
            this.grupoCCM.Controls.Add(this.lbleval);
            this.grupoCCM.Controls.Add(this.ctlFechaVenci);
            this.grupoCCM.Controls.Add(this.label18);
            this.grupoCCM.Controls.Add(this.ctlFechaApro);
            this.grupoCCM.Controls.Add(this.label4);
            this.grupoCCM.Controls.Add(this.ctlTiempoVisa);
            this.grupoCCM.Controls.Add(this.CmdGrabar);
            this.grupoCCM.Controls.Add(this.ctlFecha);
            this.grupoCCM.Controls.Add(this.grupoCal);
            this.grupoCCM.Controls.Add(this.ctlDesTipoCalActual);
            this.grupoCCM.Controls.Add(this.ctlDescTipoCal);
            this.grupoCCM.Controls.Add(this.label2);
            this.grupoCCM.Controls.Add(this.ctlCodCalmigActual);
            this.grupoCCM.Controls.Add(this.ctlCodEntidad);
            this.grupoCCM.Controls.Add(this.ctlEntidad);
            this.grupoCCM.Controls.Add(this.cmdEntidad);
            this.grupoCCM.Controls.Add(this.cmdFichaEntidad);
            this.grupoCCM.Controls.Add(this.ctlCalMigNueva);
            this.grupoCCM.Controls.Add(this.ctlCodCalmigNueva);
            this.grupoCCM.Controls.Add(this.ctlDesCalmigActual);
            this.grupoCCM.Controls.Add(this.label11);
            this.grupoCCM.Controls.Add(this.button4);
            this.grupoCCM.Controls.Add(this.label3);
            this.grupoCCM.Controls.Add(this.label7);
            this.grupoCCM.Enabled = false;
            this.grupoCCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoCCM.ForeColor = System.Drawing.SystemColors.MenuText;
            this.grupoCCM.Location = new System.Drawing.Point(367, 66);
            this.grupoCCM.Name = "grupoCCM";
            this.grupoCCM.Size = new System.Drawing.Size(391, 182);
            this.grupoCCM.TabIndex = 86;
            this.grupoCCM.TabStop = false;
            this.grupoCCM.Text = "PTP";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label17.Location = new System.Drawing.Point(12, 36);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(247, 13);
            this.label17.TabIndex = 44;
            this.label17.Text = "PTP - PERMISO TEMPORAL DE PERMANENCIA";
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // chkRegResid
            // 
            this.chkRegResid.AutoSize = true;
            this.chkRegResid.Enabled = false;
            this.chkRegResid.Location = new System.Drawing.Point(256, 135);
            this.chkRegResid.Name = "chkRegResid";
            this.chkRegResid.Size = new System.Drawing.Size(132, 17);
            this.chkRegResid.TabIndex = 126;
            this.chkRegResid.Text = "Regulariza Residencia";
            this.chkRegResid.UseVisualStyleBackColor = true;
            this.chkRegResid.Visible = false;
            this.chkRegResid.CheckedChanged += new System.EventHandler(this.chkRegResid_CheckedChanged);
            // 
            // chkAMSur
            // 
            this.chkAMSur.AutoSize = true;
            this.chkAMSur.Enabled = false;
            this.chkAMSur.Location = new System.Drawing.Point(124, 135);
            this.chkAMSur.Name = "chkAMSur";
            this.chkAMSur.Size = new System.Drawing.Size(131, 17);
            this.chkAMSur.TabIndex = 125;
            this.chkAMSur.Text = "Acuerdo MERCOSUR";
            this.chkAMSur.UseVisualStyleBackColor = true;
            this.chkAMSur.Visible = false;
            this.chkAMSur.CheckedChanged += new System.EventHandler(this.chkAMSur_CheckedChanged);
            // 
            // chkCArg
            // 
            this.chkCArg.AutoSize = true;
            this.chkCArg.Enabled = false;
            this.chkCArg.Location = new System.Drawing.Point(5, 134);
            this.chkCArg.Name = "chkCArg";
            this.chkCArg.Size = new System.Drawing.Size(119, 17);
            this.chkCArg.TabIndex = 124;
            this.chkCArg.Text = "Convenio Argentina";
            this.chkCArg.UseVisualStyleBackColor = true;
            this.chkCArg.Visible = false;
            this.chkCArg.CheckedChanged += new System.EventHandler(this.chkCArg_CheckedChanged);
            // 
            // cmdTipoCalidad
            // 
            this.cmdTipoCalidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdTipoCalidad.FormattingEnabled = true;
            this.cmdTipoCalidad.Items.AddRange(new object[] {
            "T",
            "R",
            "I",
            "N"});
            this.cmdTipoCalidad.Location = new System.Drawing.Point(109, 33);
            this.cmdTipoCalidad.Name = "cmdTipoCalidad";
            this.cmdTipoCalidad.Size = new System.Drawing.Size(45, 21);
            this.cmdTipoCalidad.TabIndex = 90;
            this.cmdTipoCalidad.Visible = false;
            this.cmdTipoCalidad.SelectedIndexChanged += new System.EventHandler(this.cmdTipoCalidad_SelectedIndexChanged);
            this.cmdTipoCalidad.TextChanged += new System.EventHandler(this.cmdTipoCalidad_TextChanged);
            // 
            // cmdQuitarEntidad
            // 
            this.cmdQuitarEntidad.BackColor = System.Drawing.SystemColors.Control;
            this.cmdQuitarEntidad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdQuitarEntidad.ForeColor = System.Drawing.SystemColors.InfoText;
            this.cmdQuitarEntidad.Location = new System.Drawing.Point(331, 85);
            this.cmdQuitarEntidad.Name = "cmdQuitarEntidad";
            this.cmdQuitarEntidad.Size = new System.Drawing.Size(45, 21);
            this.cmdQuitarEntidad.TabIndex = 123;
            this.cmdQuitarEntidad.Text = "Quitar";
            this.cmdQuitarEntidad.UseVisualStyleBackColor = false;
            this.cmdQuitarEntidad.Visible = false;
            this.cmdQuitarEntidad.Click += new System.EventHandler(this.cmdQuitarEntidad_Click);
            // 
            // lbleval
            // 
            this.lbleval.ForeColor = System.Drawing.Color.Red;
            this.lbleval.Location = new System.Drawing.Point(299, 159);
            this.lbleval.Name = "lbleval";
            this.lbleval.Size = new System.Drawing.Size(58, 15);
            this.lbleval.TabIndex = 114;
            // 
            // ctlFechaVenci
            // 
            this.ctlFechaVenci.BackColor = System.Drawing.SystemColors.Window;
            this.ctlFechaVenci.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaVenci.Enabled = false;
            this.ctlFechaVenci.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaVenci.Location = new System.Drawing.Point(209, 154);
            this.ctlFechaVenci.Mask = "00/00/0000";
            this.ctlFechaVenci.Name = "ctlFechaVenci";
            this.ctlFechaVenci.Size = new System.Drawing.Size(88, 22);
            this.ctlFechaVenci.TabIndex = 111;
            this.ctlFechaVenci.ValidatingType = typeof(System.DateTime);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(156, 159);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 13);
            this.label18.TabIndex = 113;
            this.label18.Text = "F. Venc. :";
            // 
            // ctlFechaApro
            // 
            this.ctlFechaApro.BackColor = System.Drawing.SystemColors.Window;
            this.ctlFechaApro.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaApro.Enabled = false;
            this.ctlFechaApro.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaApro.Location = new System.Drawing.Point(67, 155);
            this.ctlFechaApro.Mask = "00/00/0000";
            this.ctlFechaApro.Name = "ctlFechaApro";
            this.ctlFechaApro.Size = new System.Drawing.Size(87, 22);
            this.ctlFechaApro.TabIndex = 110;
            this.ctlFechaApro.ValidatingType = typeof(System.DateTime);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 112;
            this.label4.Text = "F. Aprob.  :";
            // 
            // ctlTiempoVisa
            // 
            this.ctlTiempoVisa.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlTiempoVisa.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTiempoVisa.Comment = "";
            this.ctlTiempoVisa.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlTiempoVisa.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlTiempoVisa.ForeColor = System.Drawing.Color.Black;
            this.ctlTiempoVisa.Location = new System.Drawing.Point(108, 109);
            this.ctlTiempoVisa.MaxLength = 3;
            this.ctlTiempoVisa.Name = "ctlTiempoVisa";
            this.ctlTiempoVisa.Size = new System.Drawing.Size(45, 20);
            this.ctlTiempoVisa.TabIndex = 93;
            this.ctlTiempoVisa.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Entero;
            this.ctlTiempoVisa.Validating += new System.ComponentModel.CancelEventHandler(this.ctlTiempoVisa_Validating);
            // 
            // CmdGrabar
            // 
            this.CmdGrabar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CmdGrabar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdGrabar.ForeColor = System.Drawing.SystemColors.InfoText;
            this.CmdGrabar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.CmdGrabar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdGrabar.Location = new System.Drawing.Point(290, 108);
            this.CmdGrabar.Name = "CmdGrabar";
            this.CmdGrabar.Size = new System.Drawing.Size(64, 25);
            this.CmdGrabar.TabIndex = 94;
            this.CmdGrabar.Text = "&Grabar";
            this.CmdGrabar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdGrabar.UseVisualStyleBackColor = false;
            this.CmdGrabar.Click += new System.EventHandler(this.CmdGrabar_Click);
            // 
            // ctlFecha
            // 
            this.ctlFecha.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecha.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecha.Enabled = false;
            this.ctlFecha.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecha.Location = new System.Drawing.Point(207, 109);
            this.ctlFecha.Mask = "00/00/0000";
            this.ctlFecha.Name = "ctlFecha";
            this.ctlFecha.ReadOnly = true;
            this.ctlFecha.Size = new System.Drawing.Size(77, 20);
            this.ctlFecha.TabIndex = 109;
            this.ctlFecha.ValidatingType = typeof(System.DateTime);
            this.ctlFecha.Visible = false;
            // 
            // grupoCal
            // 
            this.grupoCal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grupoCal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grupoCal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoCal.Location = new System.Drawing.Point(295, 116);
            this.grupoCal.Name = "grupoCal";
            this.grupoCal.Size = new System.Drawing.Size(55, 18);
            this.grupoCal.TabIndex = 90;
            this.grupoCal.Visible = false;
            this.grupoCal.TextChanged += new System.EventHandler(this.grupoCal_TextChanged);
            // 
            // ctlDesTipoCalActual
            // 
            this.ctlDesTipoCalActual.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDesTipoCalActual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDesTipoCalActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDesTipoCalActual.ForeColor = System.Drawing.Color.DimGray;
            this.ctlDesTipoCalActual.Location = new System.Drawing.Point(278, 10);
            this.ctlDesTipoCalActual.Name = "ctlDesTipoCalActual";
            this.ctlDesTipoCalActual.Size = new System.Drawing.Size(98, 17);
            this.ctlDesTipoCalActual.TabIndex = 89;
            // 
            // ctlDescTipoCal
            // 
            this.ctlDescTipoCal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDescTipoCal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDescTipoCal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDescTipoCal.ForeColor = System.Drawing.Color.DimGray;
            this.ctlDescTipoCal.Location = new System.Drawing.Point(159, 35);
            this.ctlDescTipoCal.Name = "ctlDescTipoCal";
            this.ctlDescTipoCal.Size = new System.Drawing.Size(217, 17);
            this.ctlDescTipoCal.TabIndex = 87;
            this.ctlDescTipoCal.Visible = false;
            this.ctlDescTipoCal.Click += new System.EventHandler(this.ctlDescTipoCal_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label2.Location = new System.Drawing.Point(21, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 86;
            this.label2.Text = "Tipo de Calidad";
            this.label2.Visible = false;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // ctlCodCalmigActual
            // 
            this.ctlCodCalmigActual.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlCodCalmigActual.Enabled = false;
            this.ctlCodCalmigActual.ForeColor = System.Drawing.Color.Black;
            this.ctlCodCalmigActual.Location = new System.Drawing.Point(108, 9);
            this.ctlCodCalmigActual.Name = "ctlCodCalmigActual";
            this.ctlCodCalmigActual.Size = new System.Drawing.Size(45, 20);
            this.ctlCodCalmigActual.TabIndex = 82;
            // 
            // ctlCodEntidad
            // 
            this.ctlCodEntidad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlCodEntidad.ForeColor = System.Drawing.Color.Black;
            this.ctlCodEntidad.Location = new System.Drawing.Point(108, 84);
            this.ctlCodEntidad.Name = "ctlCodEntidad";
            this.ctlCodEntidad.Size = new System.Drawing.Size(45, 20);
            this.ctlCodEntidad.TabIndex = 81;
            this.ctlCodEntidad.Visible = false;
            // 
            // ctlEntidad
            // 
            this.ctlEntidad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEntidad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEntidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlEntidad.ForeColor = System.Drawing.Color.DimGray;
            this.ctlEntidad.Location = new System.Drawing.Point(159, 84);
            this.ctlEntidad.Name = "ctlEntidad";
            this.ctlEntidad.Size = new System.Drawing.Size(131, 17);
            this.ctlEntidad.TabIndex = 72;
            this.ctlEntidad.Visible = false;
            // 
            // cmdEntidad
            // 
            this.cmdEntidad.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdEntidad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdEntidad.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdEntidad.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.homenet1;
            this.cmdEntidad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEntidad.Location = new System.Drawing.Point(24, 82);
            this.cmdEntidad.Name = "cmdEntidad";
            this.cmdEntidad.Size = new System.Drawing.Size(78, 25);
            this.cmdEntidad.TabIndex = 92;
            this.cmdEntidad.Text = "Entidad...";
            this.cmdEntidad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdEntidad.UseVisualStyleBackColor = false;
            this.cmdEntidad.Visible = false;
            this.cmdEntidad.Click += new System.EventHandler(this.cmdEntidad_Click);
            // 
            // cmdFichaEntidad
            // 
            this.cmdFichaEntidad.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdFichaEntidad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFichaEntidad.ForeColor = System.Drawing.SystemColors.InfoText;
            this.cmdFichaEntidad.Location = new System.Drawing.Point(293, 85);
            this.cmdFichaEntidad.Name = "cmdFichaEntidad";
            this.cmdFichaEntidad.Size = new System.Drawing.Size(38, 21);
            this.cmdFichaEntidad.TabIndex = 67;
            this.cmdFichaEntidad.Text = "Ver...";
            this.cmdFichaEntidad.UseVisualStyleBackColor = false;
            this.cmdFichaEntidad.Visible = false;
            this.cmdFichaEntidad.Click += new System.EventHandler(this.cmdFichaEntidad_Click);
            // 
            // ctlCalMigNueva
            // 
            this.ctlCalMigNueva.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlCalMigNueva.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlCalMigNueva.Enabled = false;
            this.ctlCalMigNueva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCalMigNueva.ForeColor = System.Drawing.Color.DimGray;
            this.ctlCalMigNueva.Location = new System.Drawing.Point(63, 59);
            this.ctlCalMigNueva.Name = "ctlCalMigNueva";
            this.ctlCalMigNueva.Size = new System.Drawing.Size(196, 18);
            this.ctlCalMigNueva.TabIndex = 66;
            // 
            // ctlCodCalmigNueva
            // 
            this.ctlCodCalmigNueva.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlCodCalmigNueva.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlCodCalmigNueva.Enabled = false;
            this.ctlCodCalmigNueva.ForeColor = System.Drawing.Color.Black;
            this.ctlCodCalmigNueva.Location = new System.Drawing.Point(12, 58);
            this.ctlCodCalmigNueva.MaxLength = 5;
            this.ctlCodCalmigNueva.Name = "ctlCodCalmigNueva";
            this.ctlCodCalmigNueva.Size = new System.Drawing.Size(45, 20);
            this.ctlCodCalmigNueva.TabIndex = 91;
            // 
            // ctlDesCalmigActual
            // 
            this.ctlDesCalmigActual.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDesCalmigActual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDesCalmigActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDesCalmigActual.ForeColor = System.Drawing.Color.DimGray;
            this.ctlDesCalmigActual.Location = new System.Drawing.Point(159, 10);
            this.ctlDesCalmigActual.Name = "ctlDesCalmigActual";
            this.ctlDesCalmigActual.Size = new System.Drawing.Size(113, 17);
            this.ctlDesCalmigActual.TabIndex = 64;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label11.Location = new System.Drawing.Point(12, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "Cal. Migra. Actual";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(379, 190);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(10, 10);
            this.button4.TabIndex = 29;
            this.button4.Text = "...";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label3.Location = new System.Drawing.Point(163, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Meses";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label7.Location = new System.Drawing.Point(14, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Tiempo Duración";
            // 
            // userTramite1
            // 
            this.userTramite1.BackColor = System.Drawing.SystemColors.Control;
            this.userTramite1.Garante = null;
            this.userTramite1.Location = new System.Drawing.Point(4, 5);
            this.userTramite1.MinimumSize = new System.Drawing.Size(743, 397);
            this.userTramite1.MostrarAbandono = true;
            this.userTramite1.MostrarDenegar = true;
            this.userTramite1.MostrarDesestimiento = true;
            this.userTramite1.MostrarNoPresentada = true;
            this.userTramite1.Name = "userTramite1";
            this.userTramite1.Representante = null;
            this.userTramite1.Size = new System.Drawing.Size(757, 453);
            this.userTramite1.TabIndex = 1;
            this.userTramite1.TipoTramite = ((Torbeto.Sim.Comun.TipoTramiteIMN)(92));
            this.userTramite1.TramiteInm = null;
            this.userTramite1.Load += new System.EventHandler(this.userTramite1_Load);
            this.userTramite1.EtapasAprobar += new UserTramite.CargaEtapasAprobar(this.userTramite1_EtapasAprobar);
            this.userTramite1.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(this.userTramite1_EtapasRegistrar);
            this.userTramite1.LimpiarControles += new UserTramite.LimpiarControlesDelegate(this.userTramite1_LimpiarControles);
            this.userTramite1.TramiteCargado += new UserTramite.TramiteInmDelegate(this.userTramite1_TramiteCargado);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.userEtapas1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(763, 460);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Etapas";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // userEtapas1
            // 
            this.userEtapas1.Agregado = null;
            this.userEtapas1.EtapaTramiteInm = null;
            this.userEtapas1.Garante = null;
            this.userEtapas1.GaranteTemp = null;
            this.userEtapas1.HabilitarGrabarEtapa = true;
            this.userEtapas1.HeightGrilla = 120;
            this.userEtapas1.IdCalidad = 0;
            this.userEtapas1.ListaEtapaTramite = null;
            this.userEtapas1.Location = new System.Drawing.Point(3, 3);
            this.userEtapas1.LocationAprobarRegistrar = new System.Drawing.Point(654, 272);
            this.userEtapas1.MinimumSize = new System.Drawing.Size(743, 397);
            this.userEtapas1.MostrarGarante = false;
            this.userEtapas1.MostrarMensaje = true;
            this.userEtapas1.Name = "userEtapas1";
            this.userEtapas1.RepresentanteTemp = null;
            this.userEtapas1.Size = new System.Drawing.Size(743, 397);
            this.userEtapas1.TabIndex = 0;
            this.userEtapas1.TipoCalida = 0;
            this.userEtapas1.TipoTramite = 0;
            this.userEtapas1.tipoTramiteINM = ((Torbeto.Sim.Comun.TipoTramiteIMN)(92));
            this.userEtapas1.TramiteInm = null;
            this.userEtapas1.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.userEtapas1_EtapasAprobar);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.userPagos1);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(763, 460);
            this.tabPage3.TabIndex = 5;
            this.tabPage3.Text = "Pagos";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Desktop;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label6.Location = new System.Drawing.Point(37, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(678, 25);
            this.label6.TabIndex = 45;
            this.label6.Text = "Pagos  -  Permiso Temporal de Permanencia para Venezolanos";
            // 
            // userPagos1
            // 
            this.userPagos1.DiasMulta = 0;
            this.userPagos1.HabilitarBuscarPagosAsociados = true;
            this.userPagos1.HabilitarExonerar = true;
            this.userPagos1.HabilitarGrabar = true;
            this.userPagos1.HabilitarOrdenCobranza = true;
            this.userPagos1.Location = new System.Drawing.Point(6, 2);
            this.userPagos1.MenuEditarMulta = true;
            this.userPagos1.MinimumSize = new System.Drawing.Size(740, 395);
            this.userPagos1.MostrarBuscarPagosAsociados = false;
            this.userPagos1.MostrarExonerar = false;
            this.userPagos1.MostrarGrabar = false;
            this.userPagos1.MostrarOrdenCobranza = false;
            this.userPagos1.Multa = false;
            this.userPagos1.Name = "userPagos1";
            this.userPagos1.NombreFormulario = null;
            this.userPagos1.Size = new System.Drawing.Size(740, 395);
            this.userPagos1.SoloLecturaGrilla = false;
            this.userPagos1.TabIndex = 0;
            this.userPagos1.TipoCalidad = null;
            this.userPagos1.TipoTramite = 0;
            this.userPagos1.tipoTramiteINM = ((Torbeto.Sim.Comun.TipoTramiteIMN)(92));
            this.userPagos1.TramiteInm = null;
            // 
            // cmdEdtExtranjero
            // 
            this.cmdEdtExtranjero.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdEdtExtranjero.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_editar0;
            this.cmdEdtExtranjero.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEdtExtranjero.Location = new System.Drawing.Point(265, 507);
            this.cmdEdtExtranjero.Name = "cmdEdtExtranjero";
            this.cmdEdtExtranjero.Size = new System.Drawing.Size(161, 27);
            this.cmdEdtExtranjero.TabIndex = 155;
            this.cmdEdtExtranjero.Text = "Editar Datos de Extranjero";
            this.cmdEdtExtranjero.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdEdtExtranjero.UseVisualStyleBackColor = false;
            this.cmdEdtExtranjero.Click += new System.EventHandler(this.btnEditrarExtranjero_Click);
            // 
            // cmbLugarEntrega
            // 
            this.cmbLugarEntrega.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLugarEntrega.FormattingEnabled = true;
            this.cmbLugarEntrega.Location = new System.Drawing.Point(268, 57);
            this.cmbLugarEntrega.Name = "cmbLugarEntrega";
            this.cmbLugarEntrega.Size = new System.Drawing.Size(108, 21);
            this.cmbLugarEntrega.TabIndex = 127;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label10.Location = new System.Drawing.Point(265, 36);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(117, 13);
            this.label10.TabIndex = 128;
            this.label10.Text = "LUGAR DE ENTREGA";
            // 
            // FrmPermTempPermVen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(779, 537);
            this.Controls.Add(this.cmdEdtExtranjero);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cmdDocumentosAdjuntos);
            this.Controls.Add(this.cmdHojaRuta);
            this.MaximizeBox = false;
            this.Name = "FrmPermTempPermVen";
            this.Text = "Permiso Temporal de Permanencia - Venezolanos";
            this.Load += new System.EventHandler(this.FrmCambioCalidadMigratoria_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PagosBindingSource)).EndInit();
            this.panel2.ResumeLayout(false);
            this.TabCCM.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.grupoDocumento.ResumeLayout(false);
            this.grupoDocumento.PerformLayout();
            this.grupoCCM.ResumeLayout(false);
            this.grupoCCM.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
