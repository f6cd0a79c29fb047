/*
 * Lays out the permit wizard's pages, grids, buttons and event handlers; both stage grids share
 * one binding source.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using AxAcroPDFLib;
using Newtonsoft.Json;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.Wizard;
using Torbeto.Sim.Entidad.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPermisoTrabajo : Form
    {
        /// <summary>
        /// Wizard step order comes from Pages.AddRange, not from the order of the Controls.Add
        /// calls.
        /// </summary>
        private void InitializeComponentPart2() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPermisoTrabajo));
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.ForeColor = System.Drawing.SystemColors.WindowText;
            label5.Location = new System.Drawing.Point(8, 94);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(103, 13);
            label5.TabIndex = 6;
            label5.Text = "Tiempo de Duración";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.ForeColor = System.Drawing.SystemColors.WindowText;
            label6.Location = new System.Drawing.Point(11, 27);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(83, 13);
            label6.TabIndex = 4;
            label6.Text = "Nº Documento :";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label10.ForeColor = System.Drawing.SystemColors.WindowText;
            label10.Location = new System.Drawing.Point(389, 104);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(95, 13);
            label10.TabIndex = 75;
            label10.Text = "Fecha de ingreso :";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label9.ForeColor = System.Drawing.SystemColors.WindowText;
            label9.Location = new System.Drawing.Point(389, 133);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(121, 13);
            label9.TabIndex = 70;
            label9.Text = "Venc. de Permanencia :";
            // 
            // EtapasBindingSource
            // 
            this.EtapasBindingSource.DataSource = typeof(Entidad.EtapaTramiteInm);
            // 
            // pagosBindingSource
            // 
            this.pagosBindingSource.DataSource = typeof(Entidad.Pagos);
            // 
            // ctlWizard
            // 
            this.ctlWizard.Controls.Add(this.ctlwizardPage4);
            this.ctlWizard.Controls.Add(this.ctlwizardPage5);
            this.ctlWizard.Controls.Add(this.ctlwizardPage6);
            this.ctlWizard.Controls.Add(this.ctlWizardPage3);
            this.ctlWizard.Controls.Add(this.ctlWizardPage2);
            this.ctlWizard.Controls.Add(this.ctlWizardPage1);
            this.ctlWizard.Controls.Add(this.dataGridView1);
            this.ctlWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlWizard.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlWizard.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctlWizard.Location = new System.Drawing.Point(0, 0);
            this.ctlWizard.Name = "ctlWizard";
            this.ctlWizard.Pages.AddRange(new Torbeto.Sim.Interfaz.Comun.Wizard.WizardPage[] {
            this.ctlWizardPage1,
            this.ctlWizardPage2,
            this.ctlWizardPage3,
            this.ctlwizardPage4,
            this.ctlwizardPage5,
            this.ctlwizardPage6});
            this.ctlWizard.Size = new System.Drawing.Size(706, 463);
            this.ctlWizard.TabIndex = 0;
            // 
            // ctlWizardPage3
            // 
            this.ctlWizardPage3.Controls.Add(this.btnAbandono);
            this.ctlWizardPage3.Controls.Add(this.btnNoPresentada);
            this.ctlWizardPage3.Controls.Add(this.CabeceraAsociacion);
            this.ctlWizardPage3.Controls.Add(this.cmdLimpiar);
            this.ctlWizardPage3.Controls.Add(this.cmdDenegarWP1);
            this.ctlWizardPage3.Controls.Add(this.cmdDesestimarWP1);
            this.ctlWizardPage3.Controls.Add(this.cmdAprobarWP1);
            this.ctlWizardPage3.Controls.Add(this.TabCancelacionPerm);
            this.ctlWizardPage3.Controls.Add(this.cmdDocAdjuntos);
            this.ctlWizardPage3.Controls.Add(this.cmdHojaRuta);
            this.ctlWizardPage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlWizardPage3.IsFinishPage = false;
            this.ctlWizardPage3.Location = new System.Drawing.Point(0, 0);
            this.ctlWizardPage3.Name = "ctlWizardPage3";
            this.ctlWizardPage3.Size = new System.Drawing.Size(706, 415);
            this.ctlWizardPage3.TabIndex = 1;
            this.ctlWizardPage3.Visible = false;
            this.ctlWizardPage3.ValidatingPage += new Torbeto.Sim.Interfaz.Comun.Wizard.PageEventHandler(this.ctlWizardPage3_ValidatingPage);
            this.ctlWizardPage3.ShowFromBack += new System.EventHandler(this.ctlWizardPage3_ShowFromBack);
            this.ctlWizardPage3.ShowFromNext += new System.EventHandler(this.ctlWizardPage3_ShowFromNext);
            // 
            // btnAbandono
            // 
            this.btnAbandono.BackColor = System.Drawing.SystemColors.Control;
            this.btnAbandono.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAbandono.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAbandono.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.NewDocumentHS;
            this.btnAbandono.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAbandono.Location = new System.Drawing.Point(622, 258);
            this.btnAbandono.Name = "btnAbandono";
            this.btnAbandono.Size = new System.Drawing.Size(77, 45);
            this.btnAbandono.TabIndex = 98;
            this.btnAbandono.Text = "&Abandono";
            this.btnAbandono.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAbandono.UseVisualStyleBackColor = false;
            this.btnAbandono.Click += new System.EventHandler(this.btnAbandono_Click);
            // 
            // btnNoPresentada
            // 
            this.btnNoPresentada.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoPresentada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnNoPresentada.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnNoPresentada.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OpenFolder;
            this.btnNoPresentada.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNoPresentada.Location = new System.Drawing.Point(622, 308);
            this.btnNoPresentada.Name = "btnNoPresentada";
            this.btnNoPresentada.Size = new System.Drawing.Size(77, 52);
            this.btnNoPresentada.TabIndex = 99;
            this.btnNoPresentada.Text = "No Presentada";
            this.btnNoPresentada.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNoPresentada.UseVisualStyleBackColor = false;
            this.btnNoPresentada.Click += new System.EventHandler(this.btnNoPresentada_Click);
            // 
            // CabeceraAsociacion
            // 
            this.CabeceraAsociacion.BackColor = System.Drawing.SystemColors.Control;
            this.CabeceraAsociacion.CausesValidation = false;
            this.CabeceraAsociacion.Description = "A continuación debera Asociar el trámite al Beneficiario correspondiente, una vez" +
    " asociada podra registrar el Premiso para Trabajar siempre y cuando no tenga ven" +
    "cida la fecha de Permanencia";
            this.CabeceraAsociacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.CabeceraAsociacion.Image = ((System.Drawing.Image)(resources.GetObject("CabeceraAsociacion.Image")));
            this.CabeceraAsociacion.Location = new System.Drawing.Point(0, 0);
            this.CabeceraAsociacion.Name = "CabeceraAsociacion";
            this.CabeceraAsociacion.Size = new System.Drawing.Size(706, 70);
            this.CabeceraAsociacion.TabIndex = 12;
            this.CabeceraAsociacion.TabStop = false;
            this.CabeceraAsociacion.Title = "Asociar Persona";
            // 
            // cmdLimpiar
            // 
            this.cmdLimpiar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdLimpiar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdLimpiar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdLimpiar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_editar;
            this.cmdLimpiar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdLimpiar.Location = new System.Drawing.Point(622, 367);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(77, 42);
            this.cmdLimpiar.TabIndex = 10;
            this.cmdLimpiar.Text = "F[4]  Limpiar";
            this.cmdLimpiar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdLimpiar.UseVisualStyleBackColor = false;
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // cmdDenegarWP1
            // 
            this.cmdDenegarWP1.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDenegarWP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDenegarWP1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDenegarWP1.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Cancel;
            this.cmdDenegarWP1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdDenegarWP1.Location = new System.Drawing.Point(622, 154);
            this.cmdDenegarWP1.Name = "cmdDenegarWP1";
            this.cmdDenegarWP1.Size = new System.Drawing.Size(77, 49);
            this.cmdDenegarWP1.TabIndex = 11;
            this.cmdDenegarWP1.Text = "&Denegar";
            this.cmdDenegarWP1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdDenegarWP1.UseVisualStyleBackColor = false;
            this.cmdDenegarWP1.Click += new System.EventHandler(this.cmdDenegar_Click);
            // 
            // cmdDesestimarWP1
            // 
            this.cmdDesestimarWP1.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDesestimarWP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDesestimarWP1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDesestimarWP1.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_quita;
            this.cmdDesestimarWP1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdDesestimarWP1.Location = new System.Drawing.Point(622, 208);
            this.cmdDesestimarWP1.Name = "cmdDesestimarWP1";
            this.cmdDesestimarWP1.Size = new System.Drawing.Size(77, 45);
            this.cmdDesestimarWP1.TabIndex = 9;
            this.cmdDesestimarWP1.Text = "D&esistimiento";
            this.cmdDesestimarWP1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdDesestimarWP1.UseVisualStyleBackColor = false;
            this.cmdDesestimarWP1.Click += new System.EventHandler(this.cmdDesestimar_Click);
            // 
            // cmdAprobarWP1
            // 
            this.cmdAprobarWP1.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAprobarWP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdAprobarWP1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdAprobarWP1.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OKShield;
            this.cmdAprobarWP1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdAprobarWP1.Location = new System.Drawing.Point(622, 91);
            this.cmdAprobarWP1.Name = "cmdAprobarWP1";
            this.cmdAprobarWP1.Size = new System.Drawing.Size(77, 60);
            this.cmdAprobarWP1.TabIndex = 8;
            this.cmdAprobarWP1.Text = "&Aprobar Etapa";
            this.cmdAprobarWP1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdAprobarWP1.UseVisualStyleBackColor = false;
            this.cmdAprobarWP1.Click += new System.EventHandler(this.cmdAprobarWP1_Click);
            // 
            // TabCancelacionPerm
            // 
            this.TabCancelacionPerm.Controls.Add(this.tabPageTramite);
            this.TabCancelacionPerm.Controls.Add(this.tabPageEtapa);
            this.TabCancelacionPerm.Location = new System.Drawing.Point(3, 70);
            this.TabCancelacionPerm.Name = "TabCancelacionPerm";
            this.TabCancelacionPerm.SelectedIndex = 0;
            this.TabCancelacionPerm.Size = new System.Drawing.Size(613, 310);
            this.TabCancelacionPerm.TabIndex = 7;
            // 
            // tabPageTramite
            // 
            this.tabPageTramite.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageTramite.Controls.Add(this.ctlFecIng);
            this.tabPageTramite.Controls.Add(label10);
            this.tabPageTramite.Controls.Add(this.grpObsBen);
            this.tabPageTramite.Controls.Add(this.ctlFecPerm);
            this.tabPageTramite.Controls.Add(label9);
            this.tabPageTramite.Controls.Add(this.grupoBeneficiario);
            this.tabPageTramite.Controls.Add(this.grdDatosExp);
            this.tabPageTramite.Controls.Add(this.groupBox1);
            this.tabPageTramite.Controls.Add(this.groupBox2);
            this.tabPageTramite.Controls.Add(this.picAprobado);
            this.tabPageTramite.Controls.Add(this.picDenegado);
            this.tabPageTramite.Controls.Add(this.picDesestimado);
            this.tabPageTramite.Controls.Add(this.picAband01);
            this.tabPageTramite.Controls.Add(this.picNoPresent01);
            this.tabPageTramite.Location = new System.Drawing.Point(4, 22);
            this.tabPageTramite.Name = "tabPageTramite";
            this.tabPageTramite.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTramite.Size = new System.Drawing.Size(605, 284);
            this.tabPageTramite.TabIndex = 0;
            this.tabPageTramite.Text = "Permiso para Trabajar";
            // 
            // ctlFecIng
            // 
            this.ctlFecIng.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlFecIng.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecIng.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlFecIng.Location = new System.Drawing.Point(507, 100);
            this.ctlFecIng.Mask = "00/00/0000";
            this.ctlFecIng.Name = "ctlFecIng";
            this.ctlFecIng.ReadOnly = true;
            this.ctlFecIng.Size = new System.Drawing.Size(87, 22);
            this.ctlFecIng.TabIndex = 76;
            this.ctlFecIng.ValidatingType = typeof(System.DateTime);
            // 
            // grpObsBen
            // 
            this.grpObsBen.BackColor = System.Drawing.SystemColors.Control;
            this.grpObsBen.Controls.Add(this.ctlObsBen);
            this.grpObsBen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpObsBen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grpObsBen.Location = new System.Drawing.Point(5, 218);
            this.grpObsBen.Name = "grpObsBen";
            this.grpObsBen.Size = new System.Drawing.Size(378, 60);
            this.grpObsBen.TabIndex = 74;
            this.grpObsBen.TabStop = false;
            this.grpObsBen.Text = "Observaciones :";
            // 
            // ctlObsBen
            // 
            this.ctlObsBen.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlObsBen.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlObsBen.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlObsBen.Comment = "";
            this.ctlObsBen.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlObsBen.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlObsBen.Location = new System.Drawing.Point(88, 16);
            this.ctlObsBen.MaxLength = 100;
            this.ctlObsBen.Multiline = true;
            this.ctlObsBen.Name = "ctlObsBen";
            this.ctlObsBen.ProcesarTeclaEnter = true;
            this.ctlObsBen.Size = new System.Drawing.Size(285, 38);
            this.ctlObsBen.TabIndex = 17;
            // 
            // ctlFecPerm
            // 
            this.ctlFecPerm.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ctlFecPerm.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecPerm.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlFecPerm.Location = new System.Drawing.Point(507, 129);
            this.ctlFecPerm.Mask = "00/00/0000";
            this.ctlFecPerm.Name = "ctlFecPerm";
            this.ctlFecPerm.ReadOnly = true;
            this.ctlFecPerm.Size = new System.Drawing.Size(87, 22);
            this.ctlFecPerm.TabIndex = 71;
            this.ctlFecPerm.ValidatingType = typeof(System.DateTime);
            // 
            // grupoBeneficiario
            // 
            this.grupoBeneficiario.BackColor = System.Drawing.SystemColors.Control;
            this.grupoBeneficiario.Controls.Add(this.ctlNumPasaporte);
            this.grupoBeneficiario.Controls.Add(this.ctlBenFechaNac);
            this.grupoBeneficiario.Controls.Add(this.cmdAsociar);
            this.grupoBeneficiario.Controls.Add(this.ctlBenCodCalMig);
            this.grupoBeneficiario.Controls.Add(this.ctlBenCalMig);
            this.grupoBeneficiario.Controls.Add(this.label21);
            this.grupoBeneficiario.Controls.Add(this.label15);
            this.grupoBeneficiario.Controls.Add(this.ctlEdad);
            this.grupoBeneficiario.Controls.Add(this.cmdBenFicha);
            this.grupoBeneficiario.Controls.Add(this.ctlSexo);
            this.grupoBeneficiario.Controls.Add(this.ctlBenCodigoNac);
            this.grupoBeneficiario.Controls.Add(this.ctlBenNacionalidad);
            this.grupoBeneficiario.Controls.Add(this.ctlBenApellidos);
            this.grupoBeneficiario.Controls.Add(this.ctlBenNombres);
            this.grupoBeneficiario.Controls.Add(this.label16);
            this.grupoBeneficiario.Controls.Add(this.label17);
            this.grupoBeneficiario.Controls.Add(this.label18);
            this.grupoBeneficiario.Controls.Add(this.label52);
            this.grupoBeneficiario.Controls.Add(this.label53);
            this.grupoBeneficiario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grupoBeneficiario.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grupoBeneficiario.Location = new System.Drawing.Point(5, 76);
            this.grupoBeneficiario.Name = "grupoBeneficiario";
            this.grupoBeneficiario.Size = new System.Drawing.Size(378, 136);
            this.grupoBeneficiario.TabIndex = 4;
            this.grupoBeneficiario.TabStop = false;
            this.grupoBeneficiario.Text = "Datos Generales de Beneficiario";
            // 
            // ctlNumPasaporte
            // 
            this.ctlNumPasaporte.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlNumPasaporte.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlNumPasaporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlNumPasaporte.Location = new System.Drawing.Point(278, 82);
            this.ctlNumPasaporte.Name = "ctlNumPasaporte";
            this.ctlNumPasaporte.Size = new System.Drawing.Size(94, 17);
            this.ctlNumPasaporte.TabIndex = 20;
            this.ctlNumPasaporte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenFechaNac
            // 
            this.ctlBenFechaNac.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenFechaNac.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenFechaNac.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenFechaNac.Location = new System.Drawing.Point(79, 104);
            this.ctlBenFechaNac.Name = "ctlBenFechaNac";
            this.ctlBenFechaNac.Size = new System.Drawing.Size(88, 17);
            this.ctlBenFechaNac.TabIndex = 15;
            this.ctlBenFechaNac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdAsociar
            // 
            this.cmdAsociar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAsociar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdAsociar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAsociar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.usuario;
            this.cmdAsociar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAsociar.Location = new System.Drawing.Point(298, 16);
            this.cmdAsociar.Name = "cmdAsociar";
            this.cmdAsociar.Size = new System.Drawing.Size(74, 23);
            this.cmdAsociar.TabIndex = 2;
            this.cmdAsociar.Text = "Asociar";
            this.cmdAsociar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdAsociar.UseVisualStyleBackColor = false;
            this.cmdAsociar.Click += new System.EventHandler(this.cmdAsociar_Click);
            // 
            // ctlBenCodCalMig
            // 
            this.ctlBenCodCalMig.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenCodCalMig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenCodCalMig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenCodCalMig.Location = new System.Drawing.Point(79, 82);
            this.ctlBenCodCalMig.Name = "ctlBenCodCalMig";
            this.ctlBenCodCalMig.Size = new System.Drawing.Size(44, 17);
            this.ctlBenCodCalMig.TabIndex = 12;
            this.ctlBenCodCalMig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenCalMig
            // 
            this.ctlBenCalMig.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenCalMig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenCalMig.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenCalMig.Location = new System.Drawing.Point(123, 82);
            this.ctlBenCalMig.Name = "ctlBenCalMig";
            this.ctlBenCalMig.Size = new System.Drawing.Size(101, 17);
            this.ctlBenCalMig.TabIndex = 13;
            this.ctlBenCalMig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label21.Location = new System.Drawing.Point(5, 85);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 13);
            this.label21.TabIndex = 11;
            this.label21.Text = "Cal. Mig.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label15.Location = new System.Drawing.Point(232, 85);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(46, 13);
            this.label15.TabIndex = 19;
            this.label15.Text = "Nº. Pas.";
            // 
            // ctlEdad
            // 
            this.ctlEdad.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlEdad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEdad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlEdad.Location = new System.Drawing.Point(168, 104);
            this.ctlEdad.Name = "ctlEdad";
            this.ctlEdad.Size = new System.Drawing.Size(70, 17);
            this.ctlEdad.TabIndex = 16;
            this.ctlEdad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdBenFicha
            // 
            this.cmdBenFicha.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBenFicha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdBenFicha.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdBenFicha.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4people;
            this.cmdBenFicha.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBenFicha.Location = new System.Drawing.Point(298, 42);
            this.cmdBenFicha.Name = "cmdBenFicha";
            this.cmdBenFicha.Size = new System.Drawing.Size(74, 23);
            this.cmdBenFicha.TabIndex = 3;
            this.cmdBenFicha.Text = "Detalles";
            this.cmdBenFicha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdBenFicha.UseVisualStyleBackColor = false;
            this.cmdBenFicha.Click += new System.EventHandler(this.cmdBenFicha_Click);
            // 
            // ctlSexo
            // 
            this.ctlSexo.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlSexo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlSexo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlSexo.Location = new System.Drawing.Point(278, 104);
            this.ctlSexo.Name = "ctlSexo";
            this.ctlSexo.Size = new System.Drawing.Size(94, 17);
            this.ctlSexo.TabIndex = 18;
            this.ctlSexo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenCodigoNac
            // 
            this.ctlBenCodigoNac.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenCodigoNac.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenCodigoNac.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenCodigoNac.Location = new System.Drawing.Point(79, 60);
            this.ctlBenCodigoNac.Name = "ctlBenCodigoNac";
            this.ctlBenCodigoNac.Size = new System.Drawing.Size(44, 17);
            this.ctlBenCodigoNac.TabIndex = 9;
            this.ctlBenCodigoNac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenNacionalidad
            // 
            this.ctlBenNacionalidad.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenNacionalidad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenNacionalidad.Location = new System.Drawing.Point(123, 60);
            this.ctlBenNacionalidad.Name = "ctlBenNacionalidad";
            this.ctlBenNacionalidad.Size = new System.Drawing.Size(162, 17);
            this.ctlBenNacionalidad.TabIndex = 10;
            this.ctlBenNacionalidad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenApellidos
            // 
            this.ctlBenApellidos.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenApellidos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenApellidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenApellidos.Location = new System.Drawing.Point(79, 17);
            this.ctlBenApellidos.Name = "ctlBenApellidos";
            this.ctlBenApellidos.Size = new System.Drawing.Size(206, 17);
            this.ctlBenApellidos.TabIndex = 7;
            this.ctlBenApellidos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenNombres
            // 
            this.ctlBenNombres.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenNombres.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenNombres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenNombres.Location = new System.Drawing.Point(79, 38);
            this.ctlBenNombres.Name = "ctlBenNombres";
            this.ctlBenNombres.Size = new System.Drawing.Size(207, 17);
            this.ctlBenNombres.TabIndex = 5;
            this.ctlBenNombres.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label16.Location = new System.Drawing.Point(6, 105);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 13);
            this.label16.TabIndex = 14;
            this.label16.Text = "Fec. Nac.";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label17.Location = new System.Drawing.Point(242, 106);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 13);
            this.label17.TabIndex = 17;
            this.label17.Text = "Sexo :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label18.Location = new System.Drawing.Point(5, 63);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(69, 13);
            this.label18.TabIndex = 8;
            this.label18.Text = "Nacionalidad";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label52.Location = new System.Drawing.Point(11, 40);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(49, 13);
            this.label52.TabIndex = 4;
            this.label52.Text = "Nombres";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label53.Location = new System.Drawing.Point(12, 21);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(49, 13);
            this.label53.TabIndex = 6;
            this.label53.Text = "Apellidos";
            // 
            // grdDatosExp
            // 
            this.grdDatosExp.BackColor = System.Drawing.SystemColors.Control;
            this.grdDatosExp.Controls.Add(this.label3);
            this.grdDatosExp.Controls.Add(this.ctlEstadoExpe);
            this.grdDatosExp.Controls.Add(this.cmdBuscarTramite);
            this.grdDatosExp.Controls.Add(this.ctlFechaFinTramite);
            this.grdDatosExp.Controls.Add(this.ctlFechaInicioTramite);
            this.grdDatosExp.Controls.Add(this.ctlDepActual);
            this.grdDatosExp.Controls.Add(this.ctlCodDepActual);
            this.grdDatosExp.Controls.Add(this.label20);
            this.grdDatosExp.Controls.Add(this.label23);
            this.grdDatosExp.Controls.Add(this.ctlDepOrigen);
            this.grdDatosExp.Controls.Add(this.ctlCodDepOrigen);
            this.grdDatosExp.Controls.Add(this.ctlTramite);
            this.grdDatosExp.Controls.Add(this.label44);
            this.grdDatosExp.Controls.Add(this.label24);
            this.grdDatosExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grdDatosExp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grdDatosExp.Location = new System.Drawing.Point(5, 1);
            this.grdDatosExp.Name = "grdDatosExp";
            this.grdDatosExp.Size = new System.Drawing.Size(592, 70);
            this.grdDatosExp.TabIndex = 2;
            this.grdDatosExp.TabStop = false;
            this.grdDatosExp.Text = "Datos Tramite";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(3, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 67;
            this.label3.Text = "Estado del Trámite:";
            // 
            // ctlEstadoExpe
            // 
            this.ctlEstadoExpe.AutoSize = true;
            this.ctlEstadoExpe.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEstadoExpe.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlEstadoExpe.ForeColor = System.Drawing.Color.Maroon;
            this.ctlEstadoExpe.Location = new System.Drawing.Point(104, 44);
            this.ctlEstadoExpe.Name = "ctlEstadoExpe";
            this.ctlEstadoExpe.Size = new System.Drawing.Size(2, 17);
            this.ctlEstadoExpe.TabIndex = 66;
            // 
            // cmdBuscarTramite
            // 
            this.cmdBuscarTramite.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBuscarTramite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdBuscarTramite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdBuscarTramite.Image = ((System.Drawing.Image)(resources.GetObject("cmdBuscarTramite.Image")));
            this.cmdBuscarTramite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBuscarTramite.Location = new System.Drawing.Point(6, 18);
            this.cmdBuscarTramite.Name = "cmdBuscarTramite";
            this.cmdBuscarTramite.Size = new System.Drawing.Size(83, 21);
            this.cmdBuscarTramite.TabIndex = 0;
            this.cmdBuscarTramite.TabStop = false;
            this.cmdBuscarTramite.Text = "Tramite...";
            this.cmdBuscarTramite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdBuscarTramite.UseVisualStyleBackColor = false;
            this.cmdBuscarTramite.Click += new System.EventHandler(this.cmdBuscarTramite_Click);
            // 
            // ctlFechaFinTramite
            // 
            this.ctlFechaFinTramite.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlFechaFinTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaFinTramite.Location = new System.Drawing.Point(244, 35);
            this.ctlFechaFinTramite.Mask = "00/00/0000";
            this.ctlFechaFinTramite.Name = "ctlFechaFinTramite";
            this.ctlFechaFinTramite.ReadOnly = true;
            this.ctlFechaFinTramite.Size = new System.Drawing.Size(74, 20);
            this.ctlFechaFinTramite.TabIndex = 5;
            this.ctlFechaFinTramite.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFechaInicioTramite
            // 
            this.ctlFechaInicioTramite.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlFechaInicioTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaInicioTramite.Location = new System.Drawing.Point(244, 12);
            this.ctlFechaInicioTramite.Mask = "00/00/0000";
            this.ctlFechaInicioTramite.Name = "ctlFechaInicioTramite";
            this.ctlFechaInicioTramite.ReadOnly = true;
            this.ctlFechaInicioTramite.Size = new System.Drawing.Size(74, 20);
            this.ctlFechaInicioTramite.TabIndex = 4;
            this.ctlFechaInicioTramite.ValidatingType = typeof(System.DateTime);
            // 
            // ctlDepActual
            // 
            this.ctlDepActual.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlDepActual.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlDepActual.Comment = "";
            this.ctlDepActual.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlDepActual.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlDepActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlDepActual.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctlDepActual.Location = new System.Drawing.Point(435, 33);
            this.ctlDepActual.Name = "ctlDepActual";
            this.ctlDepActual.ReadOnly = true;
            this.ctlDepActual.Size = new System.Drawing.Size(151, 20);
            this.ctlDepActual.TabIndex = 11;
            this.ctlDepActual.TabStop = false;
            // 
            // ctlCodDepActual
            // 
            this.ctlCodDepActual.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlCodDepActual.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodDepActual.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlCodDepActual.Comment = "";
            this.ctlCodDepActual.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCodDepActual.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCodDepActual.EsRequerido = true;
            this.ctlCodDepActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlCodDepActual.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctlCodDepActual.Location = new System.Drawing.Point(386, 33);
            this.ctlCodDepActual.MaxLength = 40;
            this.ctlCodDepActual.MensajeValidacion = "Ingrese los Nombres";
            this.ctlCodDepActual.Name = "ctlCodDepActual";
            this.ctlCodDepActual.ReadOnly = true;
            this.ctlCodDepActual.Size = new System.Drawing.Size(46, 20);
            this.ctlCodDepActual.TabIndex = 9;
            this.ctlCodDepActual.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Numerico;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label20.Location = new System.Drawing.Point(320, 34);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 13);
            this.label20.TabIndex = 7;
            this.label20.Text = "Dep. Actual";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label23.Location = new System.Drawing.Point(319, 15);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(64, 13);
            this.label23.TabIndex = 6;
            this.label23.Text = "Dep. Origen";
            // 
            // ctlDepOrigen
            // 
            this.ctlDepOrigen.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlDepOrigen.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlDepOrigen.Comment = "";
            this.ctlDepOrigen.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlDepOrigen.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlDepOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlDepOrigen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctlDepOrigen.Location = new System.Drawing.Point(435, 11);
            this.ctlDepOrigen.Name = "ctlDepOrigen";
            this.ctlDepOrigen.ReadOnly = true;
            this.ctlDepOrigen.Size = new System.Drawing.Size(151, 20);
            this.ctlDepOrigen.TabIndex = 10;
            this.ctlDepOrigen.TabStop = false;
            // 
            // ctlCodDepOrigen
            // 
            this.ctlCodDepOrigen.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlCodDepOrigen.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodDepOrigen.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlCodDepOrigen.Comment = "";
            this.ctlCodDepOrigen.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCodDepOrigen.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCodDepOrigen.EsRequerido = true;
            this.ctlCodDepOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlCodDepOrigen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctlCodDepOrigen.Location = new System.Drawing.Point(386, 11);
            this.ctlCodDepOrigen.MaxLength = 40;
            this.ctlCodDepOrigen.MensajeValidacion = "Ingrese los Nombres";
            this.ctlCodDepOrigen.Name = "ctlCodDepOrigen";
            this.ctlCodDepOrigen.ReadOnly = true;
            this.ctlCodDepOrigen.Size = new System.Drawing.Size(46, 20);
            this.ctlCodDepOrigen.TabIndex = 8;
            this.ctlCodDepOrigen.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Numerico;
            // 
            // ctlTramite
            // 
            this.ctlTramite.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlTramite.Comment = "";
            this.ctlTramite.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlTramite.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlTramite.Location = new System.Drawing.Point(95, 19);
            this.ctlTramite.Name = "ctlTramite";
            this.ctlTramite.ReadOnly = true;
            this.ctlTramite.Size = new System.Drawing.Size(93, 20);
            this.ctlTramite.TabIndex = 1;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label44.Location = new System.Drawing.Point(193, 38);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(48, 13);
            this.label44.TabIndex = 3;
            this.label44.Text = "Fec. Fin.";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label24.Location = new System.Drawing.Point(194, 16);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(45, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Fec. Ini.";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.ctlPrevioNroTramite);
            this.groupBox1.Controls.Add(this.ctlPrevioProceso);
            this.groupBox1.Controls.Add(this.ctlPrevioEstado);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox1.Location = new System.Drawing.Point(384, 180);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(217, 97);
            this.groupBox1.TabIndex = 80;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Trámite Previo";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label22.Location = new System.Drawing.Point(7, 68);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(83, 13);
            this.label22.TabIndex = 81;
            this.label22.Text = "Estado Trámite:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label11.Location = new System.Drawing.Point(7, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 13);
            this.label11.TabIndex = 80;
            this.label11.Text = "Num. Trámite:";
            // 
            // ctlPrevioNroTramite
            // 
            this.ctlPrevioNroTramite.AutoSize = true;
            this.ctlPrevioNroTramite.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlPrevioNroTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlPrevioNroTramite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctlPrevioNroTramite.Location = new System.Drawing.Point(106, 44);
            this.ctlPrevioNroTramite.Name = "ctlPrevioNroTramite";
            this.ctlPrevioNroTramite.Size = new System.Drawing.Size(2, 15);
            this.ctlPrevioNroTramite.TabIndex = 77;
            // 
            // ctlPrevioProceso
            // 
            this.ctlPrevioProceso.AutoSize = true;
            this.ctlPrevioProceso.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlPrevioProceso.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlPrevioProceso.ForeColor = System.Drawing.Color.Maroon;
            this.ctlPrevioProceso.Location = new System.Drawing.Point(2, 22);
            this.ctlPrevioProceso.Name = "ctlPrevioProceso";
            this.ctlPrevioProceso.Size = new System.Drawing.Size(2, 14);
            this.ctlPrevioProceso.TabIndex = 78;
            // 
            // ctlPrevioEstado
            // 
            this.ctlPrevioEstado.AutoSize = true;
            this.ctlPrevioEstado.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlPrevioEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlPrevioEstado.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctlPrevioEstado.Location = new System.Drawing.Point(106, 66);
            this.ctlPrevioEstado.Name = "ctlPrevioEstado";
            this.ctlPrevioEstado.Size = new System.Drawing.Size(2, 15);
            this.ctlPrevioEstado.TabIndex = 79;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox2.Location = new System.Drawing.Point(384, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(217, 96);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Movimiento Migratorio";
            // 
            // picAprobado
            // 
            this.picAprobado.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Aprobado001;
            this.picAprobado.Location = new System.Drawing.Point(384, 76);
            this.picAprobado.Name = "picAprobado";
            this.picAprobado.Size = new System.Drawing.Size(218, 201);
            this.picAprobado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAprobado.TabIndex = 9;
            this.picAprobado.TabStop = false;
            this.picAprobado.Visible = false;
            // 
            // picDenegado
            // 
            this.picDenegado.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Denegado01;
            this.picDenegado.Location = new System.Drawing.Point(384, 76);
            this.picDenegado.Name = "picDenegado";
            this.picDenegado.Size = new System.Drawing.Size(216, 201);
            this.picDenegado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDenegado.TabIndex = 72;
            this.picDenegado.TabStop = false;
            this.picDenegado.Visible = false;
            // 
            // picDesestimado
            // 
            this.picDesestimado.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Desestimado01;
            this.picDesestimado.Location = new System.Drawing.Point(384, 76);
            this.picDesestimado.Name = "picDesestimado";
            this.picDesestimado.Size = new System.Drawing.Size(215, 202);
            this.picDesestimado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDesestimado.TabIndex = 73;
            this.picDesestimado.TabStop = false;
            this.picDesestimado.Visible = false;
            // 
            // picAband01
            // 
            this.picAband01.Image = ((System.Drawing.Image)(resources.GetObject("picAband01.Image")));
            this.picAband01.Location = new System.Drawing.Point(384, 76);
            this.picAband01.Name = "picAband01";
            this.picAband01.Size = new System.Drawing.Size(215, 202);
            this.picAband01.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAband01.TabIndex = 82;
            this.picAband01.TabStop = false;
            this.picAband01.Visible = false;
            // 
            // picNoPresent01
            // 
            this.picNoPresent01.Image = ((System.Drawing.Image)(resources.GetObject("picNoPresent01.Image")));
            this.picNoPresent01.Location = new System.Drawing.Point(384, 76);
            this.picNoPresent01.Name = "picNoPresent01";
            this.picNoPresent01.Size = new System.Drawing.Size(215, 202);
            this.picNoPresent01.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picNoPresent01.TabIndex = 81;
            this.picNoPresent01.TabStop = false;
            this.picNoPresent01.Visible = false;
            // 
            // tabPageEtapa
            // 
            this.tabPageEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageEtapa.Controls.Add(this.grpEtapaWP1);
            this.tabPageEtapa.Controls.Add(this.grpRepEtapaBen);
            this.tabPageEtapa.Controls.Add(this.gridEtapasWP1);
            this.tabPageEtapa.Location = new System.Drawing.Point(4, 22);
            this.tabPageEtapa.Name = "tabPageEtapa";
            this.tabPageEtapa.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEtapa.Size = new System.Drawing.Size(605, 284);
            this.tabPageEtapa.TabIndex = 1;
            this.tabPageEtapa.Text = "Etapas";
            // 
            // grpEtapaWP1
            // 
            this.grpEtapaWP1.Controls.Add(this.ctlEstadoEtapaWP1);
            this.grpEtapaWP1.Controls.Add(this.lblNombreEtapaWP1);
            this.grpEtapaWP1.Controls.Add(this.lblEtapaWP1);
            this.grpEtapaWP1.Controls.Add(this.label2);
            this.grpEtapaWP1.Controls.Add(this.lblNumEtapaWP1);
            this.grpEtapaWP1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpEtapaWP1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grpEtapaWP1.Location = new System.Drawing.Point(6, 11);
            this.grpEtapaWP1.Name = "grpEtapaWP1";
            this.grpEtapaWP1.Size = new System.Drawing.Size(592, 38);
            this.grpEtapaWP1.TabIndex = 71;
            this.grpEtapaWP1.TabStop = false;
            this.grpEtapaWP1.Text = "Datos de la Etapa:";
            // 
            // ctlEstadoEtapaWP1
            // 
            this.ctlEstadoEtapaWP1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEstadoEtapaWP1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEstadoEtapaWP1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlEstadoEtapaWP1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctlEstadoEtapaWP1.Location = new System.Drawing.Point(454, 17);
            this.ctlEstadoEtapaWP1.Name = "ctlEstadoEtapaWP1";
            this.ctlEstadoEtapaWP1.Size = new System.Drawing.Size(132, 17);
            this.ctlEstadoEtapaWP1.TabIndex = 72;
            // 
            // lblNombreEtapaWP1
            // 
            this.lblNombreEtapaWP1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNombreEtapaWP1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNombreEtapaWP1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNombreEtapaWP1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblNombreEtapaWP1.Location = new System.Drawing.Point(188, 17);
            this.lblNombreEtapaWP1.Name = "lblNombreEtapaWP1";
            this.lblNombreEtapaWP1.Size = new System.Drawing.Size(260, 17);
            this.lblNombreEtapaWP1.TabIndex = 71;
            // 
            // lblEtapaWP1
            // 
            this.lblEtapaWP1.AutoSize = true;
            this.lblEtapaWP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEtapaWP1.Location = new System.Drawing.Point(7, 18);
            this.lblEtapaWP1.Name = "lblEtapaWP1";
            this.lblEtapaWP1.Size = new System.Drawing.Size(53, 13);
            this.lblEtapaWP1.TabIndex = 68;
            this.lblEtapaWP1.Text = "Nº Etapa:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(104, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 69;
            this.label2.Text = "Nombre Etapa :";
            // 
            // lblNumEtapaWP1
            // 
            this.lblNumEtapaWP1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNumEtapaWP1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNumEtapaWP1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNumEtapaWP1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblNumEtapaWP1.Location = new System.Drawing.Point(61, 17);
            this.lblNumEtapaWP1.Name = "lblNumEtapaWP1";
            this.lblNumEtapaWP1.Size = new System.Drawing.Size(37, 17);
            this.lblNumEtapaWP1.TabIndex = 70;
            // 
            // grpRepEtapaBen
            // 
            this.grpRepEtapaBen.Controls.Add(this.label27);
            this.grpRepEtapaBen.Controls.Add(this._ctlEtapaBenCodDocRep);
            this.grpRepEtapaBen.Controls.Add(this.cmdEtapaBenQuitarRep);
            this.grpRepEtapaBen.Controls.Add(this._ctlEtapaBenCodigoNacRep);
            this.grpRepEtapaBen.Controls.Add(this._ctlEtapaBenDocRep);
            this.grpRepEtapaBen.Controls.Add(this.cmdEtapaBenFichaRep);
            this.grpRepEtapaBen.Controls.Add(this.cmdEtapaBenAsociarRep);
            this.grpRepEtapaBen.Controls.Add(this.ctlEtapaBenNomRazRep);
            this.grpRepEtapaBen.Controls.Add(this.ctlEtapaBenNacRep);
            this.grpRepEtapaBen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpRepEtapaBen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grpRepEtapaBen.Location = new System.Drawing.Point(6, 58);
            this.grpRepEtapaBen.Name = "grpRepEtapaBen";
            this.grpRepEtapaBen.Size = new System.Drawing.Size(592, 73);
            this.grpRepEtapaBen.TabIndex = 47;
            this.grpRepEtapaBen.TabStop = false;
            this.grpRepEtapaBen.Text = "Representante";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label27.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label27.Location = new System.Drawing.Point(145, 22);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(36, 13);
            this.label27.TabIndex = 85;
            this.label27.Text = "Nac. :";
            // 
            // _ctlEtapaBenCodDocRep
            // 
            this._ctlEtapaBenCodDocRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this._ctlEtapaBenCodDocRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ctlEtapaBenCodDocRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this._ctlEtapaBenCodDocRep.Location = new System.Drawing.Point(10, 20);
            this._ctlEtapaBenCodDocRep.Name = "_ctlEtapaBenCodDocRep";
            this._ctlEtapaBenCodDocRep.Size = new System.Drawing.Size(37, 17);
            this._ctlEtapaBenCodDocRep.TabIndex = 15;
            this._ctlEtapaBenCodDocRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdEtapaBenQuitarRep
            // 
            this.cmdEtapaBenQuitarRep.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEtapaBenQuitarRep.Enabled = false;
            this.cmdEtapaBenQuitarRep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdEtapaBenQuitarRep.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdEtapaBenQuitarRep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEtapaBenQuitarRep.Location = new System.Drawing.Point(458, 17);
            this.cmdEtapaBenQuitarRep.Name = "cmdEtapaBenQuitarRep";
            this.cmdEtapaBenQuitarRep.Size = new System.Drawing.Size(60, 27);
            this.cmdEtapaBenQuitarRep.TabIndex = 14;
            this.cmdEtapaBenQuitarRep.Text = "Quitar";
            this.cmdEtapaBenQuitarRep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEtapaBenQuitarRep.UseVisualStyleBackColor = false;
            this.cmdEtapaBenQuitarRep.Click += new System.EventHandler(this.cmdEtapaBenQuitarRep_Click);
            // 
            // _ctlEtapaBenCodigoNacRep
            // 
            this._ctlEtapaBenCodigoNacRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this._ctlEtapaBenCodigoNacRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ctlEtapaBenCodigoNacRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this._ctlEtapaBenCodigoNacRep.Location = new System.Drawing.Point(181, 20);
            this._ctlEtapaBenCodigoNacRep.Name = "_ctlEtapaBenCodigoNacRep";
            this._ctlEtapaBenCodigoNacRep.Size = new System.Drawing.Size(36, 17);
            this._ctlEtapaBenCodigoNacRep.TabIndex = 13;
            this._ctlEtapaBenCodigoNacRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ctlEtapaBenDocRep
            // 
            this._ctlEtapaBenDocRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this._ctlEtapaBenDocRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ctlEtapaBenDocRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this._ctlEtapaBenDocRep.Location = new System.Drawing.Point(53, 20);
            this._ctlEtapaBenDocRep.Name = "_ctlEtapaBenDocRep";
            this._ctlEtapaBenDocRep.Size = new System.Drawing.Size(90, 17);
            this._ctlEtapaBenDocRep.TabIndex = 8;
            this._ctlEtapaBenDocRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdEtapaBenFichaRep
            // 
            this.cmdEtapaBenFichaRep.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEtapaBenFichaRep.Enabled = false;
            this.cmdEtapaBenFichaRep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdEtapaBenFichaRep.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdEtapaBenFichaRep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEtapaBenFichaRep.Location = new System.Drawing.Point(522, 17);
            this.cmdEtapaBenFichaRep.Name = "cmdEtapaBenFichaRep";
            this.cmdEtapaBenFichaRep.Size = new System.Drawing.Size(65, 27);
            this.cmdEtapaBenFichaRep.TabIndex = 7;
            this.cmdEtapaBenFichaRep.Text = "Ver Ficha";
            this.cmdEtapaBenFichaRep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEtapaBenFichaRep.UseVisualStyleBackColor = false;
            this.cmdEtapaBenFichaRep.Click += new System.EventHandler(this.cmdEtapaBenFichaRep_Click);
            // 
            // cmdEtapaBenAsociarRep
            // 
            this.cmdEtapaBenAsociarRep.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEtapaBenAsociarRep.Enabled = false;
            this.cmdEtapaBenAsociarRep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdEtapaBenAsociarRep.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdEtapaBenAsociarRep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEtapaBenAsociarRep.Location = new System.Drawing.Point(395, 17);
            this.cmdEtapaBenAsociarRep.Name = "cmdEtapaBenAsociarRep";
            this.cmdEtapaBenAsociarRep.Size = new System.Drawing.Size(60, 27);
            this.cmdEtapaBenAsociarRep.TabIndex = 6;
            this.cmdEtapaBenAsociarRep.Text = "Asociar ";
            this.cmdEtapaBenAsociarRep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEtapaBenAsociarRep.UseVisualStyleBackColor = false;
            this.cmdEtapaBenAsociarRep.Click += new System.EventHandler(this.cmdEtapaBenAsociarRep_Click);
            // 
            // ctlEtapaBenNomRazRep
            // 
            this.ctlEtapaBenNomRazRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEtapaBenNomRazRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEtapaBenNomRazRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlEtapaBenNomRazRep.Location = new System.Drawing.Point(10, 46);
            this.ctlEtapaBenNomRazRep.Name = "ctlEtapaBenNomRazRep";
            this.ctlEtapaBenNomRazRep.Size = new System.Drawing.Size(380, 17);
            this.ctlEtapaBenNomRazRep.TabIndex = 5;
            this.ctlEtapaBenNomRazRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlEtapaBenNacRep
            // 
            this.ctlEtapaBenNacRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEtapaBenNacRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEtapaBenNacRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlEtapaBenNacRep.Location = new System.Drawing.Point(220, 20);
            this.ctlEtapaBenNacRep.Name = "ctlEtapaBenNacRep";
            this.ctlEtapaBenNacRep.Size = new System.Drawing.Size(169, 17);
            this.ctlEtapaBenNacRep.TabIndex = 4;
            this.ctlEtapaBenNacRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridEtapasWP1
            // 
            this.gridEtapasWP1.AllowUserToAddRows = false;
            this.gridEtapasWP1.AllowUserToResizeRows = false;
            this.gridEtapasWP1.AutoGenerateColumns = false;
            this.gridEtapasWP1.BackgroundColor = System.Drawing.Color.Ivory;
            this.gridEtapasWP1.ColumnHeadersHeight = 25;
            this.gridEtapasWP1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idEtapaTramiteDataGridViewTextBoxColumn,
            this.numeroTramiteDataGridViewTextBoxColumn,
            this.nombreEtapaDataGridViewTextBoxColumn,
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn,
            this.estadoDataGridViewTextBoxColumn,
            this.nombreRepresentanteDataGridViewTextBoxColumn,
            this.nombreUsrIniciaDataGridViewTextBoxColumn,
            this.nombreUsrFinalizaDataGridViewTextBoxColumn,
            this.observacionesDataGridViewTextBoxColumn,
            this.activoDataGridViewCheckBoxColumn,
            this.fechaHoraInicioDataGridViewTextBoxColumn,
            this.fechaHoraFinDataGridViewTextBoxColumn,
            this.idEtapaDataGridViewTextBoxColumn,
            this.idDependenciaDataGridViewTextBoxColumn,
            this.idGaranteDataGridViewTextBoxColumn,
            this.idRepresentanteDataGridViewTextBoxColumn,
            this.idUsrIniciaDataGridViewTextBoxColumn,
            this.idUsrFinalizaDataGridViewTextBoxColumn,
            this.idEtapaAnteriorDataGridViewTextBoxColumn,
            this.loginUsrFinalizaDataGridViewTextBoxColumn,
            this.nombreDependenciaDataGridViewTextBoxColumn,
            this.nombreGaranteDataGridViewTextBoxColumn,
            this.loginUsrIniciaDataGridViewTextBoxColumn});
            this.gridEtapasWP1.DataSource = this.EtapasBindingSource;
            this.gridEtapasWP1.Location = new System.Drawing.Point(6, 137);
            this.gridEtapasWP1.Name = "gridEtapasWP1";
            this.gridEtapasWP1.ReadOnly = true;
            this.gridEtapasWP1.RowHeadersVisible = false;
            this.gridEtapasWP1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEtapasWP1.Size = new System.Drawing.Size(592, 140);
            this.gridEtapasWP1.TabIndex = 46;
            this.gridEtapasWP1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridEtapasWP1_RowEnter);
            // 
            // idEtapaTramiteDataGridViewTextBoxColumn
            // 
            this.idEtapaTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdEtapaTramite";
            this.idEtapaTramiteDataGridViewTextBoxColumn.HeaderText = "IdEtapaTramite";
            this.idEtapaTramiteDataGridViewTextBoxColumn.Name = "idEtapaTramiteDataGridViewTextBoxColumn";
            this.idEtapaTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEtapaTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // numeroTramiteDataGridViewTextBoxColumn
            // 
            this.numeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.HeaderText = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.Name = "numeroTramiteDataGridViewTextBoxColumn";
            this.numeroTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroTramiteDataGridViewTextBoxColumn.Width = 90;
            // 
            // nombreEtapaDataGridViewTextBoxColumn
            // 
            this.nombreEtapaDataGridViewTextBoxColumn.DataPropertyName = "NombreEtapa";
            this.nombreEtapaDataGridViewTextBoxColumn.HeaderText = "NombreEtapa";
            this.nombreEtapaDataGridViewTextBoxColumn.Name = "nombreEtapaDataGridViewTextBoxColumn";
            this.nombreEtapaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nombreEtapaAnteriorDataGridViewTextBoxColumn
            // 
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.DataPropertyName = "NombreEtapaAnterior";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.HeaderText = "NombreEtapaAnterior";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.Name = "nombreEtapaAnteriorDataGridViewTextBoxColumn";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.Width = 120;
            // 
            // estadoDataGridViewTextBoxColumn
            // 
            this.estadoDataGridViewTextBoxColumn.DataPropertyName = "Estado";
            this.estadoDataGridViewTextBoxColumn.HeaderText = "Estado";
            this.estadoDataGridViewTextBoxColumn.Name = "estadoDataGridViewTextBoxColumn";
            this.estadoDataGridViewTextBoxColumn.ReadOnly = true;
            this.estadoDataGridViewTextBoxColumn.Width = 50;
            // 
            // nombreRepresentanteDataGridViewTextBoxColumn
            // 
            this.nombreRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "NombreRepresentante";
            this.nombreRepresentanteDataGridViewTextBoxColumn.HeaderText = "NombreRepresentante";
            this.nombreRepresentanteDataGridViewTextBoxColumn.Name = "nombreRepresentanteDataGridViewTextBoxColumn";
            this.nombreRepresentanteDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreRepresentanteDataGridViewTextBoxColumn.Width = 120;
            // 
            // nombreUsrIniciaDataGridViewTextBoxColumn
            // 
            this.nombreUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "NombreUsrInicia";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.HeaderText = "NombreUsrInicia";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.Name = "nombreUsrIniciaDataGridViewTextBoxColumn";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nombreUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "NombreUsrFinaliza";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "NombreUsrFinaliza";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.Name = "nombreUsrFinalizaDataGridViewTextBoxColumn";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // observacionesDataGridViewTextBoxColumn
            // 
            this.observacionesDataGridViewTextBoxColumn.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.Name = "observacionesDataGridViewTextBoxColumn";
            this.observacionesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // activoDataGridViewCheckBoxColumn
            // 
            this.activoDataGridViewCheckBoxColumn.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn.Name = "activoDataGridViewCheckBoxColumn";
            this.activoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // fechaHoraInicioDataGridViewTextBoxColumn
            // 
            this.fechaHoraInicioDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraInicio";
            this.fechaHoraInicioDataGridViewTextBoxColumn.HeaderText = "FechaHoraInicio";
            this.fechaHoraInicioDataGridViewTextBoxColumn.Name = "fechaHoraInicioDataGridViewTextBoxColumn";
            this.fechaHoraInicioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fechaHoraFinDataGridViewTextBoxColumn
            // 
            this.fechaHoraFinDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraFin";
            this.fechaHoraFinDataGridViewTextBoxColumn.HeaderText = "FechaHoraFin";
            this.fechaHoraFinDataGridViewTextBoxColumn.Name = "fechaHoraFinDataGridViewTextBoxColumn";
            this.fechaHoraFinDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idEtapaDataGridViewTextBoxColumn
            // 
            this.idEtapaDataGridViewTextBoxColumn.DataPropertyName = "IdEtapa";
            this.idEtapaDataGridViewTextBoxColumn.HeaderText = "IdEtapa";
            this.idEtapaDataGridViewTextBoxColumn.Name = "idEtapaDataGridViewTextBoxColumn";
            this.idEtapaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEtapaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDependenciaDataGridViewTextBoxColumn
            // 
            this.idDependenciaDataGridViewTextBoxColumn.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.Name = "idDependenciaDataGridViewTextBoxColumn";
            this.idDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idGaranteDataGridViewTextBoxColumn
            // 
            this.idGaranteDataGridViewTextBoxColumn.DataPropertyName = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.HeaderText = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.Name = "idGaranteDataGridViewTextBoxColumn";
            this.idGaranteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idRepresentanteDataGridViewTextBoxColumn
            // 
            this.idRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.HeaderText = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.Name = "idRepresentanteDataGridViewTextBoxColumn";
            this.idRepresentanteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idRepresentanteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUsrIniciaDataGridViewTextBoxColumn
            // 
            this.idUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "IdUsrInicia";
            this.idUsrIniciaDataGridViewTextBoxColumn.HeaderText = "IdUsrInicia";
            this.idUsrIniciaDataGridViewTextBoxColumn.Name = "idUsrIniciaDataGridViewTextBoxColumn";
            this.idUsrIniciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUsrIniciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.idUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "IdUsrFinaliza";
            this.idUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "IdUsrFinaliza";
            this.idUsrFinalizaDataGridViewTextBoxColumn.Name = "idUsrFinalizaDataGridViewTextBoxColumn";
            this.idUsrFinalizaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUsrFinalizaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idEtapaAnteriorDataGridViewTextBoxColumn
            // 
            this.idEtapaAnteriorDataGridViewTextBoxColumn.DataPropertyName = "IdEtapaAnterior";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.HeaderText = "IdEtapaAnterior";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.Name = "idEtapaAnteriorDataGridViewTextBoxColumn";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEtapaAnteriorDataGridViewTextBoxColumn.Visible = false;
            // 
            // loginUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.loginUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "LoginUsrFinaliza";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "LoginUsrFinaliza";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.Name = "loginUsrFinalizaDataGridViewTextBoxColumn";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.ReadOnly = true;
            this.loginUsrFinalizaDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreDependenciaDataGridViewTextBoxColumn
            // 
            this.nombreDependenciaDataGridViewTextBoxColumn.DataPropertyName = "NombreDependencia";
            this.nombreDependenciaDataGridViewTextBoxColumn.HeaderText = "NombreDependencia";
            this.nombreDependenciaDataGridViewTextBoxColumn.Name = "nombreDependenciaDataGridViewTextBoxColumn";
            this.nombreDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreGaranteDataGridViewTextBoxColumn
            // 
            this.nombreGaranteDataGridViewTextBoxColumn.DataPropertyName = "NombreGarante";
            this.nombreGaranteDataGridViewTextBoxColumn.HeaderText = "NombreGarante";
            this.nombreGaranteDataGridViewTextBoxColumn.Name = "nombreGaranteDataGridViewTextBoxColumn";
            this.nombreGaranteDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // loginUsrIniciaDataGridViewTextBoxColumn
            // 
            this.loginUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "LoginUsrInicia";
            this.loginUsrIniciaDataGridViewTextBoxColumn.HeaderText = "LoginUsrInicia";
            this.loginUsrIniciaDataGridViewTextBoxColumn.Name = "loginUsrIniciaDataGridViewTextBoxColumn";
            this.loginUsrIniciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.loginUsrIniciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // cmdDocAdjuntos
            // 
            this.cmdDocAdjuntos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDocAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDocAdjuntos.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDocAdjuntos.Location = new System.Drawing.Point(6, 383);
            this.cmdDocAdjuntos.Name = "cmdDocAdjuntos";
            this.cmdDocAdjuntos.Size = new System.Drawing.Size(154, 28);
            this.cmdDocAdjuntos.TabIndex = 5;
            this.cmdDocAdjuntos.Text = "Ver Documentos Adjuntos ";
            this.cmdDocAdjuntos.UseVisualStyleBackColor = false;
            this.cmdDocAdjuntos.Click += new System.EventHandler(this.cmdDocAdjuntos_Click);
            // 
            // cmdHojaRuta
            // 
            this.cmdHojaRuta.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHojaRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdHojaRuta.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdHojaRuta.Location = new System.Drawing.Point(166, 383);
            this.cmdHojaRuta.Name = "cmdHojaRuta";
            this.cmdHojaRuta.Size = new System.Drawing.Size(83, 28);
            this.cmdHojaRuta.TabIndex = 5;
            this.cmdHojaRuta.Text = "&Hoja de Ruta";
            this.cmdHojaRuta.UseVisualStyleBackColor = false;
            this.cmdHojaRuta.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // ctlWizardPage2
            // 
            this.ctlWizardPage2.Controls.Add(this.cmdObtenerNumExp);
            this.ctlWizardPage2.Controls.Add(this.cmdFichaPagos);
            this.ctlWizardPage2.Controls.Add(this.gridPagos);
            this.ctlWizardPage2.Controls.Add(this.CabeceraPagos);
            this.ctlWizardPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlWizardPage2.IsFinishPage = false;
            this.ctlWizardPage2.Location = new System.Drawing.Point(0, 0);
            this.ctlWizardPage2.Name = "ctlWizardPage2";
            this.ctlWizardPage2.Size = new System.Drawing.Size(706, 415);
            this.ctlWizardPage2.TabIndex = 0;
            this.ctlWizardPage2.Visible = false;
            this.ctlWizardPage2.ValidatingPage += new Torbeto.Sim.Interfaz.Comun.Wizard.PageEventHandler(this.ctlWizardPage2_ValidatingPage);
            this.ctlWizardPage2.ShowFromBack += new System.EventHandler(this.ctlWizardPage2_ShowFromBack);
            this.ctlWizardPage2.ShowFromNext += new System.EventHandler(this.ctlWizardPage2_ShowFromNext);
            // 
            // cmdObtenerNumExp
            // 
            this.cmdObtenerNumExp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdObtenerNumExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdObtenerNumExp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdObtenerNumExp.Location = new System.Drawing.Point(484, 311);
            this.cmdObtenerNumExp.Name = "cmdObtenerNumExp";
            this.cmdObtenerNumExp.Size = new System.Drawing.Size(143, 27);
            this.cmdObtenerNumExp.TabIndex = 58;
            this.cmdObtenerNumExp.Text = "Obtener número de exp.";
            this.cmdObtenerNumExp.UseVisualStyleBackColor = false;
            this.cmdObtenerNumExp.Click += new System.EventHandler(this.cmdObtenerNumExp_Click);
            // 
            // cmdFichaPagos
            // 
            this.cmdFichaPagos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdFichaPagos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdFichaPagos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdFichaPagos.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdFichaPagos.Location = new System.Drawing.Point(72, 311);
            this.cmdFichaPagos.Name = "cmdFichaPagos";
            this.cmdFichaPagos.Size = new System.Drawing.Size(110, 27);
            this.cmdFichaPagos.TabIndex = 59;
            this.cmdFichaPagos.Text = "Ficha de Pagos";
            this.cmdFichaPagos.UseVisualStyleBackColor = false;
            this.cmdFichaPagos.Click += new System.EventHandler(this.cmdFichaPagos_Click);
            // 
            // gridPagos
            // 
            this.gridPagos.AllowUserToAddRows = false;
            this.gridPagos.AllowUserToDeleteRows = false;
            this.gridPagos.AllowUserToResizeRows = false;
            this.gridPagos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPagos.AutoGenerateColumns = false;
            this.gridPagos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridPagos.ColumnaSalto = "nroReciboDataGridViewTextBoxColumn";
            this.gridPagos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPagos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nroReciboDataGridViewTextBoxColumn,
            this.CodVerificacion,
            this.nroReciboFechaDataGridViewTextBoxColumn,
            this.NumeroTramite,
            this.importeDataGridViewTextBoxColumn,
            this.idTipoPagoDataGridViewTextBoxColumn,
            this.idMonedaDataGridViewTextBoxColumn,
            this.TipoPagoDataGridViewTextBoxColumn,
            this.AnioReciboDataGridViewTextBoxColumn,
            this.MesReciboDataGridViewTextBoxColumn,
            this.DiaReciboDataGridViewTextBoxColumn,
            this.MonedaDataGridViewTextBoxColumn,
            this.ExoneracionDataGridViewTextBoxColumn,
            this.ValidadoDataGridViewTextBoxColumn});
            this.gridPagos.DataSource = this.pagosBindingSource;
            this.gridPagos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridPagos.EstadoRowValidating = false;
            this.gridPagos.Location = new System.Drawing.Point(44, 87);
            this.gridPagos.MultiSelect = false;
            this.gridPagos.Name = "gridPagos";
            this.gridPagos.RowHeadersWidth = 40;
            this.gridPagos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridPagos.Size = new System.Drawing.Size(605, 149);
            this.gridPagos.TabIndex = 57;
            this.gridPagos.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPagos_CellValueChanged);
            this.gridPagos.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridPagos_RowValidating);
            this.gridPagos.ProcesarAlSalirControl += new System.EventHandler(this.gridPagos_ProcesarAlSalirControl);
            this.gridPagos.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridPagos_CellValidating);
            this.gridPagos.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridPagos_RowsAdded);
            this.gridPagos.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridPagos_CurrentCellDirtyStateChanged);
            // 
            // nroReciboDataGridViewTextBoxColumn
            // 
            this.nroReciboDataGridViewTextBoxColumn.DataPropertyName = "NroRecibo";
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Format = "999999";
            dataGridViewCellStyle15.NullValue = null;
            this.nroReciboDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.nroReciboDataGridViewTextBoxColumn.HeaderText = "Nro Recibo";
            this.nroReciboDataGridViewTextBoxColumn.MaxInputLength = 7;
            this.nroReciboDataGridViewTextBoxColumn.Name = "nroReciboDataGridViewTextBoxColumn";
            this.nroReciboDataGridViewTextBoxColumn.ToolTipText = "Digite el Número de Recibo";
            this.nroReciboDataGridViewTextBoxColumn.Width = 70;
            // 
            // CodVerificacion
            // 
            this.CodVerificacion.DataPropertyName = "CodVerificacion";
            this.CodVerificacion.HeaderText = "CodVerificacion";
            this.CodVerificacion.Name = "CodVerificacion";
            this.CodVerificacion.ReadOnly = true;
            this.CodVerificacion.Width = 90;
            // 
            // nroReciboFechaDataGridViewTextBoxColumn
            // 
            this.nroReciboFechaDataGridViewTextBoxColumn.DataPropertyName = "Fecha";
            dataGridViewCellStyle17.Format = "d";
            dataGridViewCellStyle17.NullValue = null;
            this.nroReciboFechaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.nroReciboFechaDataGridViewTextBoxColumn.HeaderText = "Fecha Recibo";
            this.nroReciboFechaDataGridViewTextBoxColumn.Name = "nroReciboFechaDataGridViewTextBoxColumn";
            this.nroReciboFechaDataGridViewTextBoxColumn.Visible = false;
            this.nroReciboFechaDataGridViewTextBoxColumn.Width = 80;
            // 
            // NumeroTramite
            // 
            this.NumeroTramite.DataPropertyName = "NumeroTramite";
            this.NumeroTramite.HeaderText = "NumeroTramite";
            this.NumeroTramite.Name = "NumeroTramite";
            this.NumeroTramite.Visible = false;
            // 
            // importeDataGridViewTextBoxColumn
            // 
            this.importeDataGridViewTextBoxColumn.DataPropertyName = "Importe";
            this.importeDataGridViewTextBoxColumn.HeaderText = "Importe";
            this.importeDataGridViewTextBoxColumn.Name = "importeDataGridViewTextBoxColumn";
            this.importeDataGridViewTextBoxColumn.ReadOnly = true;
            this.importeDataGridViewTextBoxColumn.Width = 60;
            // 
            // idTipoPagoDataGridViewTextBoxColumn
            // 
            this.idTipoPagoDataGridViewTextBoxColumn.DataPropertyName = "IdTipoPago";
            this.idTipoPagoDataGridViewTextBoxColumn.HeaderText = "idTipoPago";
            this.idTipoPagoDataGridViewTextBoxColumn.Name = "idTipoPagoDataGridViewTextBoxColumn";
            this.idTipoPagoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idTipoPagoDataGridViewTextBoxColumn.Visible = false;
            this.idTipoPagoDataGridViewTextBoxColumn.Width = 230;
            // 
            // idMonedaDataGridViewTextBoxColumn
            // 
            this.idMonedaDataGridViewTextBoxColumn.DataPropertyName = "IdMoneda";
            this.idMonedaDataGridViewTextBoxColumn.HeaderText = "idMoneda";
            this.idMonedaDataGridViewTextBoxColumn.Name = "idMonedaDataGridViewTextBoxColumn";
            this.idMonedaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idMonedaDataGridViewTextBoxColumn.Visible = false;
            this.idMonedaDataGridViewTextBoxColumn.Width = 40;
            // 
            // TipoPagoDataGridViewTextBoxColumn
            // 
            this.TipoPagoDataGridViewTextBoxColumn.HeaderText = "Tipo Pago";
            this.TipoPagoDataGridViewTextBoxColumn.Name = "TipoPagoDataGridViewTextBoxColumn";
            this.TipoPagoDataGridViewTextBoxColumn.ReadOnly = true;
            this.TipoPagoDataGridViewTextBoxColumn.Width = 150;
            // 
            // AnioReciboDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle18.Format = "9999";
            this.AnioReciboDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle18;
            this.AnioReciboDataGridViewTextBoxColumn.HeaderText = "Año";
            this.AnioReciboDataGridViewTextBoxColumn.MaxInputLength = 4;
            this.AnioReciboDataGridViewTextBoxColumn.Name = "AnioReciboDataGridViewTextBoxColumn";
            this.AnioReciboDataGridViewTextBoxColumn.Width = 50;
            // 
            // MesReciboDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle19.Format = "99";
            this.MesReciboDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle19;
            this.MesReciboDataGridViewTextBoxColumn.HeaderText = "Mes";
            this.MesReciboDataGridViewTextBoxColumn.MaxInputLength = 2;
            this.MesReciboDataGridViewTextBoxColumn.Name = "MesReciboDataGridViewTextBoxColumn";
            this.MesReciboDataGridViewTextBoxColumn.Width = 30;
            // 
            // DiaReciboDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle20.Format = "99";
            this.DiaReciboDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle20;
            this.DiaReciboDataGridViewTextBoxColumn.HeaderText = "Día";
            this.DiaReciboDataGridViewTextBoxColumn.MaxInputLength = 2;
            this.DiaReciboDataGridViewTextBoxColumn.Name = "DiaReciboDataGridViewTextBoxColumn";
            this.DiaReciboDataGridViewTextBoxColumn.Width = 28;
            // 
            // MonedaDataGridViewTextBoxColumn
            // 
            this.MonedaDataGridViewTextBoxColumn.HeaderText = "";
            this.MonedaDataGridViewTextBoxColumn.Name = "MonedaDataGridViewTextBoxColumn";
            this.MonedaDataGridViewTextBoxColumn.ReadOnly = true;
            this.MonedaDataGridViewTextBoxColumn.Width = 35;
            // 
            // ExoneracionDataGridViewTextBoxColumn
            // 
            this.ExoneracionDataGridViewTextBoxColumn.FalseValue = "0";
            this.ExoneracionDataGridViewTextBoxColumn.HeaderText = "Exo";
            this.ExoneracionDataGridViewTextBoxColumn.IndeterminateValue = "0";
            this.ExoneracionDataGridViewTextBoxColumn.Name = "ExoneracionDataGridViewTextBoxColumn";
            this.ExoneracionDataGridViewTextBoxColumn.TrueValue = "1";
            this.ExoneracionDataGridViewTextBoxColumn.Width = 40;
            // 
            // ValidadoDataGridViewTextBoxColumn
            // 
            this.ValidadoDataGridViewTextBoxColumn.HeaderText = "Validado";
            this.ValidadoDataGridViewTextBoxColumn.Name = "ValidadoDataGridViewTextBoxColumn";
            this.ValidadoDataGridViewTextBoxColumn.Visible = false;
            // 
            // CabeceraPagos
            // 
            this.CabeceraPagos.BackColor = System.Drawing.SystemColors.Control;
            this.CabeceraPagos.CausesValidation = false;
            this.CabeceraPagos.Description = "En esta pantalla debe llenar los recibos correspondientes a los pagos realizados" +
    " para el trámite elegido.";
            this.CabeceraPagos.Dock = System.Windows.Forms.DockStyle.Top;
            this.CabeceraPagos.Image = ((System.Drawing.Image)(resources.GetObject("CabeceraPagos.Image")));
            this.CabeceraPagos.Location = new System.Drawing.Point(0, 0);
            this.CabeceraPagos.Name = "CabeceraPagos";
            this.CabeceraPagos.Size = new System.Drawing.Size(706, 70);
            this.CabeceraPagos.TabIndex = 0;
            this.CabeceraPagos.TabStop = false;
            this.CabeceraPagos.Title = "Registro de Pagos";
            // 
            // ctlWizardPage1
            // 
            this.ctlWizardPage1.BackColor = System.Drawing.Color.White;
            this.ctlWizardPage1.Controls.Add(this.infoContainer1);
            this.ctlWizardPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlWizardPage1.IsFinishPage = false;
            this.ctlWizardPage1.Location = new System.Drawing.Point(0, 0);
            this.ctlWizardPage1.Name = "ctlWizardPage1";
            this.ctlWizardPage1.Size = new System.Drawing.Size(706, 415);
            this.ctlWizardPage1.TabIndex = 0;
            this.ctlWizardPage1.ShowFromBack += new System.EventHandler(this.ctlWizardPage1_ShowFromBack);
            // 
            // infoContainer1
            // 
            this.infoContainer1.BackColor = System.Drawing.Color.White;
            this.infoContainer1.Controls.Add(this.label1);
            this.infoContainer1.Controls.Add(this.cmdPersonaBuscar);
            this.infoContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoContainer1.Image = ((System.Drawing.Image)(resources.GetObject("infoContainer1.Image")));
            this.infoContainer1.Location = new System.Drawing.Point(0, 0);
            this.infoContainer1.Name = "infoContainer1";
            this.infoContainer1.PageTitle = "Bienvenido al Asistente para el Trámite Permiso de Trabajo";
            this.infoContainer1.Size = new System.Drawing.Size(706, 415);
            this.infoContainer1.TabIndex = 0;
            this.infoContainer1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(176, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(518, 73);
            this.label1.TabIndex = 0;
            this.label1.Text = "Para comenzar el trámite, haga click en Siguente . Si dicho tramite se encuentra " +
    "pendiente haga click en busqueda de tramite Existente.";
            // 
            // cmdPersonaBuscar
            // 
            this.cmdPersonaBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdPersonaBuscar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPersonaBuscar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdPersonaBuscar.Location = new System.Drawing.Point(347, 317);
            this.cmdPersonaBuscar.Name = "cmdPersonaBuscar";
            this.cmdPersonaBuscar.Size = new System.Drawing.Size(204, 30);
            this.cmdPersonaBuscar.TabIndex = 0;
            this.cmdPersonaBuscar.TabStop = false;
            this.cmdPersonaBuscar.Text = "Buscar Tramite Existente...";
            this.cmdPersonaBuscar.UseVisualStyleBackColor = false;
            this.cmdPersonaBuscar.Click += new System.EventHandler(this.cmdPersonaBuscar_Click_1);
            // 
            // ctlwizardPage6
            // 
            this.ctlwizardPage6.Controls.Add(this.ctlNuevoTramite);
            this.ctlwizardPage6.Controls.Add(this.header1);
            this.ctlwizardPage6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlwizardPage6.IsFinishPage = false;
            this.ctlwizardPage6.Location = new System.Drawing.Point(0, 0);
            this.ctlwizardPage6.Name = "ctlwizardPage6";
            this.ctlwizardPage6.Size = new System.Drawing.Size(706, 415);
            this.ctlwizardPage6.TabIndex = 2;
            this.ctlwizardPage6.Visible = false;
            this.ctlwizardPage6.CloseFromNext += new Torbeto.Sim.Interfaz.Comun.Wizard.PageEventHandler(this.ctlwizardPage4_CloseFromNext);
            this.ctlwizardPage6.ShowFromNext += new System.EventHandler(this.ctlwizardPage4_ShowFromNext);
            // 
            // ctlNuevoTramite
            // 
            this.ctlNuevoTramite.AutoSize = true;
            this.ctlNuevoTramite.Checked = true;
            this.ctlNuevoTramite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ctlNuevoTramite.Location = new System.Drawing.Point(504, 363);
            this.ctlNuevoTramite.Name = "ctlNuevoTramite";
            this.ctlNuevoTramite.Size = new System.Drawing.Size(190, 17);
            this.ctlNuevoTramite.TabIndex = 4;
            this.ctlNuevoTramite.Text = "Continuar agregando otro Trámite";
            this.ctlNuevoTramite.UseVisualStyleBackColor = true;
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            this.header1.Description = "Una vez concluido el trámite Permiso para Trabajar debe dar click en el boton Fi" +
    "nalizar";
            this.header1.Dock = System.Windows.Forms.DockStyle.Top;
            this.header1.Image = ((System.Drawing.Image)(resources.GetObject("header1.Image")));
            this.header1.Location = new System.Drawing.Point(0, 0);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(706, 70);
            this.header1.TabIndex = 1;
            this.header1.TabStop = false;
            this.header1.Title = "Premiso de Trabajo";
            // 
            // ctlwizardPage5
            // 
            this.ctlwizardPage5.Controls.Add(this.btnAbandono3);
            this.ctlwizardPage5.Controls.Add(this.btnNoPresentada3);
            this.ctlwizardPage5.Controls.Add(this.cmdImprimir);
            this.ctlwizardPage5.Controls.Add(this.cmdDocAdjuntosWP3);
            this.ctlwizardPage5.Controls.Add(this.cmdHojaRutaWP3);
            this.ctlwizardPage5.Controls.Add(this.cmdDenegarWP3);
            this.ctlwizardPage5.Controls.Add(this.cmdDesestimarWP3);
            this.ctlwizardPage5.Controls.Add(this.tabControl2);
            this.ctlwizardPage5.Controls.Add(this.CabeceraConforSubDir);
            this.ctlwizardPage5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlwizardPage5.IsFinishPage = false;
            this.ctlwizardPage5.Location = new System.Drawing.Point(0, 0);
            this.ctlwizardPage5.Name = "ctlwizardPage5";
            this.ctlwizardPage5.Size = new System.Drawing.Size(706, 415);
            this.ctlwizardPage5.TabIndex = 5;
            // 
            // btnAbandono3
            // 
            this.btnAbandono3.BackColor = System.Drawing.SystemColors.Control;
            this.btnAbandono3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAbandono3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAbandono3.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.NewDocumentHS;
            this.btnAbandono3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAbandono3.Location = new System.Drawing.Point(622, 198);
            this.btnAbandono3.Name = "btnAbandono3";
            this.btnAbandono3.Size = new System.Drawing.Size(77, 45);
            this.btnAbandono3.TabIndex = 126;
            this.btnAbandono3.Text = "&Abandono";
            this.btnAbandono3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAbandono3.UseVisualStyleBackColor = false;
            this.btnAbandono3.Click += new System.EventHandler(this.btnAbandono3_Click);
            // 
            // btnNoPresentada3
            // 
            this.btnNoPresentada3.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoPresentada3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnNoPresentada3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnNoPresentada3.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OpenFolder;
            this.btnNoPresentada3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNoPresentada3.Location = new System.Drawing.Point(622, 248);
            this.btnNoPresentada3.Name = "btnNoPresentada3";
            this.btnNoPresentada3.Size = new System.Drawing.Size(77, 52);
            this.btnNoPresentada3.TabIndex = 127;
            this.btnNoPresentada3.Text = "No Presentada";
            this.btnNoPresentada3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNoPresentada3.UseVisualStyleBackColor = false;
            this.btnNoPresentada3.Click += new System.EventHandler(this.btnNoPresentada3_Click);
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmdImprimir.Enabled = false;
            this.cmdImprimir.FlatAppearance.BorderSize = 2;
            this.cmdImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdImprimir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdImprimir.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.cmdImprimir.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdImprimir.Location = new System.Drawing.Point(622, 317);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(77, 84);
            this.cmdImprimir.TabIndex = 125;
            this.cmdImprimir.Text = "&Imprimir Permiso Trabajo";
            this.cmdImprimir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdImprimir.UseVisualStyleBackColor = false;
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // cmdDocAdjuntosWP3
            // 
            this.cmdDocAdjuntosWP3.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDocAdjuntosWP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDocAdjuntosWP3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDocAdjuntosWP3.Location = new System.Drawing.Point(6, 383);
            this.cmdDocAdjuntosWP3.Name = "cmdDocAdjuntosWP3";
            this.cmdDocAdjuntosWP3.Size = new System.Drawing.Size(154, 28);
            this.cmdDocAdjuntosWP3.TabIndex = 17;
            this.cmdDocAdjuntosWP3.Text = "Ver Documentos Adjuntos ";
            this.cmdDocAdjuntosWP3.UseVisualStyleBackColor = false;
            this.cmdDocAdjuntosWP3.Click += new System.EventHandler(this.cmdDocAdjuntos_Click);
            // 
            // cmdHojaRutaWP3
            // 
            this.cmdHojaRutaWP3.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHojaRutaWP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdHojaRutaWP3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdHojaRutaWP3.Location = new System.Drawing.Point(166, 383);
            this.cmdHojaRutaWP3.Name = "cmdHojaRutaWP3";
            this.cmdHojaRutaWP3.Size = new System.Drawing.Size(83, 28);
            this.cmdHojaRutaWP3.TabIndex = 16;
            this.cmdHojaRutaWP3.Text = "&Hoja de Ruta";
            this.cmdHojaRutaWP3.UseVisualStyleBackColor = false;
            this.cmdHojaRutaWP3.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // cmdDenegarWP3
            // 
            this.cmdDenegarWP3.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDenegarWP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDenegarWP3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDenegarWP3.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Cancel;
            this.cmdDenegarWP3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdDenegarWP3.Location = new System.Drawing.Point(622, 94);
            this.cmdDenegarWP3.Name = "cmdDenegarWP3";
            this.cmdDenegarWP3.Size = new System.Drawing.Size(77, 49);
            this.cmdDenegarWP3.TabIndex = 15;
            this.cmdDenegarWP3.Text = "&Denegar";
            this.cmdDenegarWP3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdDenegarWP3.UseVisualStyleBackColor = false;
            this.cmdDenegarWP3.Click += new System.EventHandler(this.cmdDenegarWP3_Click_1);
            // 
            // cmdDesestimarWP3
            // 
            this.cmdDesestimarWP3.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDesestimarWP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDesestimarWP3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDesestimarWP3.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_quita;
            this.cmdDesestimarWP3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdDesestimarWP3.Location = new System.Drawing.Point(622, 147);
            this.cmdDesestimarWP3.Name = "cmdDesestimarWP3";
            this.cmdDesestimarWP3.Size = new System.Drawing.Size(77, 45);
            this.cmdDesestimarWP3.TabIndex = 13;
            this.cmdDesestimarWP3.Text = "D&esistimiento";
            this.cmdDesestimarWP3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdDesestimarWP3.UseVisualStyleBackColor = false;
            this.cmdDesestimarWP3.Click += new System.EventHandler(this.cmdDesestimarWP3_Click_1);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Location = new System.Drawing.Point(3, 72);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(613, 310);
            this.tabControl2.TabIndex = 3;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.cmdAprobarTramite);
            this.tabPage3.Controls.Add(this.grpObsConSub);
            this.tabPage3.Controls.Add(this.grpDatosGenerales);
            this.tabPage3.Controls.Add(this.imgAprobado);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(605, 284);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Permiso para Trabajar";
            // 
            // cmdAprobarTramite
            // 
            this.cmdAprobarTramite.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAprobarTramite.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdAprobarTramite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdAprobarTramite.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_acepta;
            this.cmdAprobarTramite.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdAprobarTramite.Location = new System.Drawing.Point(396, 56);
            this.cmdAprobarTramite.Name = "cmdAprobarTramite";
            this.cmdAprobarTramite.Size = new System.Drawing.Size(177, 65);
            this.cmdAprobarTramite.TabIndex = 61;
            this.cmdAprobarTramite.Text = "&Aprobar Tramite";
            this.cmdAprobarTramite.UseVisualStyleBackColor = false;
            this.cmdAprobarTramite.Click += new System.EventHandler(this.cmdAprobarTramite_Click);
            // 
            // grpObsConSub
            // 
            this.grpObsConSub.Controls.Add(this.ctlObsConSub);
            this.grpObsConSub.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpObsConSub.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grpObsConSub.Location = new System.Drawing.Point(6, 184);
            this.grpObsConSub.Name = "grpObsConSub";
            this.grpObsConSub.Size = new System.Drawing.Size(475, 90);
            this.grpObsConSub.TabIndex = 60;
            this.grpObsConSub.TabStop = false;
            this.grpObsConSub.Text = "Observaciones :";
            // 
            // ctlObsConSub
            // 
            this.ctlObsConSub.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlObsConSub.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlObsConSub.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlObsConSub.Comment = "";
            this.ctlObsConSub.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlObsConSub.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlObsConSub.Location = new System.Drawing.Point(93, 20);
            this.ctlObsConSub.MaxLength = 100;
            this.ctlObsConSub.Multiline = true;
            this.ctlObsConSub.Name = "ctlObsConSub";
            this.ctlObsConSub.ProcesarTeclaEnter = true;
            this.ctlObsConSub.Size = new System.Drawing.Size(300, 55);
            this.ctlObsConSub.TabIndex = 15;
            // 
            // grpDatosGenerales
            // 
            this.grpDatosGenerales.Controls.Add(this.ctlNumPasaporteC);
            this.grpDatosGenerales.Controls.Add(this.ctlBenFechaNacC);
            this.grpDatosGenerales.Controls.Add(this.ctlBenCodCalMigC);
            this.grpDatosGenerales.Controls.Add(this.ctlBenCalMigC);
            this.grpDatosGenerales.Controls.Add(this.label30);
            this.grpDatosGenerales.Controls.Add(this.label32);
            this.grpDatosGenerales.Controls.Add(this.ctlEdadC);
            this.grpDatosGenerales.Controls.Add(this.ctlSexoC);
            this.grpDatosGenerales.Controls.Add(this.ctlBenCodigoNacC);
            this.grpDatosGenerales.Controls.Add(this.ctlBenNacionalidadC);
            this.grpDatosGenerales.Controls.Add(this.ctlBenApellidosC);
            this.grpDatosGenerales.Controls.Add(this.ctlBenNombresC);
            this.grpDatosGenerales.Controls.Add(this.label39);
            this.grpDatosGenerales.Controls.Add(this.label40);
            this.grpDatosGenerales.Controls.Add(this.label41);
            this.grpDatosGenerales.Controls.Add(this.label42);
            this.grpDatosGenerales.Controls.Add(this.label43);
            this.grpDatosGenerales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpDatosGenerales.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grpDatosGenerales.Location = new System.Drawing.Point(6, 15);
            this.grpDatosGenerales.Name = "grpDatosGenerales";
            this.grpDatosGenerales.Size = new System.Drawing.Size(343, 154);
            this.grpDatosGenerales.TabIndex = 5;
            this.grpDatosGenerales.TabStop = false;
            this.grpDatosGenerales.Text = "Datos Generales de Beneficiario";
            // 
            // ctlNumPasaporteC
            // 
            this.ctlNumPasaporteC.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlNumPasaporteC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlNumPasaporteC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlNumPasaporteC.Location = new System.Drawing.Point(87, 125);
            this.ctlNumPasaporteC.Name = "ctlNumPasaporteC";
            this.ctlNumPasaporteC.Size = new System.Drawing.Size(88, 18);
            this.ctlNumPasaporteC.TabIndex = 20;
            this.ctlNumPasaporteC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenFechaNacC
            // 
            this.ctlBenFechaNacC.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenFechaNacC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenFechaNacC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenFechaNacC.Location = new System.Drawing.Point(88, 104);
            this.ctlBenFechaNacC.Name = "ctlBenFechaNacC";
            this.ctlBenFechaNacC.Size = new System.Drawing.Size(88, 18);
            this.ctlBenFechaNacC.TabIndex = 15;
            this.ctlBenFechaNacC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenCodCalMigC
            // 
            this.ctlBenCodCalMigC.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenCodCalMigC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenCodCalMigC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenCodCalMigC.Location = new System.Drawing.Point(88, 82);
            this.ctlBenCodCalMigC.Name = "ctlBenCodCalMigC";
            this.ctlBenCodCalMigC.Size = new System.Drawing.Size(43, 18);
            this.ctlBenCodCalMigC.TabIndex = 12;
            this.ctlBenCodCalMigC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenCalMigC
            // 
            this.ctlBenCalMigC.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenCalMigC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenCalMigC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenCalMigC.Location = new System.Drawing.Point(138, 80);
            this.ctlBenCalMigC.Name = "ctlBenCalMigC";
            this.ctlBenCalMigC.Size = new System.Drawing.Size(180, 18);
            this.ctlBenCalMigC.TabIndex = 13;
            this.ctlBenCalMigC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label30.Location = new System.Drawing.Point(5, 85);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(48, 13);
            this.label30.TabIndex = 11;
            this.label30.Text = "Cal. Mig.";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label32.Location = new System.Drawing.Point(5, 126);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(46, 13);
            this.label32.TabIndex = 19;
            this.label32.Text = "Nº. Pas.";
            // 
            // ctlEdadC
            // 
            this.ctlEdadC.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlEdadC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEdadC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlEdadC.Location = new System.Drawing.Point(182, 104);
            this.ctlEdadC.Name = "ctlEdadC";
            this.ctlEdadC.Size = new System.Drawing.Size(73, 18);
            this.ctlEdadC.TabIndex = 16;
            this.ctlEdadC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlSexoC
            // 
            this.ctlSexoC.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlSexoC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlSexoC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlSexoC.Location = new System.Drawing.Point(224, 125);
            this.ctlSexoC.Name = "ctlSexoC";
            this.ctlSexoC.Size = new System.Drawing.Size(71, 18);
            this.ctlSexoC.TabIndex = 18;
            this.ctlSexoC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenCodigoNacC
            // 
            this.ctlBenCodigoNacC.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenCodigoNacC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenCodigoNacC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenCodigoNacC.Location = new System.Drawing.Point(88, 60);
            this.ctlBenCodigoNacC.Name = "ctlBenCodigoNacC";
            this.ctlBenCodigoNacC.Size = new System.Drawing.Size(44, 18);
            this.ctlBenCodigoNacC.TabIndex = 9;
            this.ctlBenCodigoNacC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenNacionalidadC
            // 
            this.ctlBenNacionalidadC.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenNacionalidadC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenNacionalidadC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenNacionalidadC.Location = new System.Drawing.Point(138, 59);
            this.ctlBenNacionalidadC.Name = "ctlBenNacionalidadC";
            this.ctlBenNacionalidadC.Size = new System.Drawing.Size(180, 18);
            this.ctlBenNacionalidadC.TabIndex = 10;
            this.ctlBenNacionalidadC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenApellidosC
            // 
            this.ctlBenApellidosC.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenApellidosC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenApellidosC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenApellidosC.Location = new System.Drawing.Point(88, 37);
            this.ctlBenApellidosC.Name = "ctlBenApellidosC";
            this.ctlBenApellidosC.Size = new System.Drawing.Size(230, 18);
            this.ctlBenApellidosC.TabIndex = 7;
            this.ctlBenApellidosC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlBenNombresC
            // 
            this.ctlBenNombresC.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlBenNombresC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenNombresC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlBenNombresC.Location = new System.Drawing.Point(87, 16);
            this.ctlBenNombresC.Name = "ctlBenNombresC";
            this.ctlBenNombresC.Size = new System.Drawing.Size(231, 18);
            this.ctlBenNombresC.TabIndex = 5;
            this.ctlBenNombresC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label39.Location = new System.Drawing.Point(6, 105);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(54, 13);
            this.label39.TabIndex = 14;
            this.label39.Text = "Fec. Nac.";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label40.Location = new System.Drawing.Point(181, 128);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(37, 13);
            this.label40.TabIndex = 17;
            this.label40.Text = "Sexo :";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label41.Location = new System.Drawing.Point(5, 63);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(69, 13);
            this.label41.TabIndex = 8;
            this.label41.Text = "Nacionalidad";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label42.Location = new System.Drawing.Point(5, 21);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(49, 13);
            this.label42.TabIndex = 4;
            this.label42.Text = "Nombres";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label43.Location = new System.Drawing.Point(6, 39);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(49, 13);
            this.label43.TabIndex = 6;
            this.label43.Text = "Apellidos";
            // 
            // imgAprobado
            // 
            this.imgAprobado.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Aprobado001;
            this.imgAprobado.Location = new System.Drawing.Point(372, 46);
            this.imgAprobado.Name = "imgAprobado";
            this.imgAprobado.Size = new System.Drawing.Size(227, 90);
            this.imgAprobado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgAprobado.TabIndex = 62;
            this.imgAprobado.TabStop = false;
            this.imgAprobado.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.grpEtapaWP3);
            this.tabPage4.Controls.Add(this.grpRepEtapaConSub);
            this.tabPage4.Controls.Add(this.gridEtapasWP3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(605, 284);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Etapas";
            // 
            // grpEtapaWP3
            // 
            this.grpEtapaWP3.Controls.Add(this.lblNumEtapaWP3);
            this.grpEtapaWP3.Controls.Add(this.lblNombreEtapaWP3);
            this.grpEtapaWP3.Controls.Add(this.label19);
            this.grpEtapaWP3.Controls.Add(this.label12);
            this.grpEtapaWP3.Controls.Add(this.ctlEstadoEtapaWP3);
            this.grpEtapaWP3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpEtapaWP3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grpEtapaWP3.Location = new System.Drawing.Point(6, 8);
            this.grpEtapaWP3.Name = "grpEtapaWP3";
            this.grpEtapaWP3.Size = new System.Drawing.Size(592, 46);
            this.grpEtapaWP3.TabIndex = 84;
            this.grpEtapaWP3.TabStop = false;
            this.grpEtapaWP3.Text = "Datos de la Etapa:";
            // 
            // lblNumEtapaWP3
            // 
            this.lblNumEtapaWP3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNumEtapaWP3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNumEtapaWP3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNumEtapaWP3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblNumEtapaWP3.Location = new System.Drawing.Point(65, 22);
            this.lblNumEtapaWP3.Name = "lblNumEtapaWP3";
            this.lblNumEtapaWP3.Size = new System.Drawing.Size(33, 16);
            this.lblNumEtapaWP3.TabIndex = 83;
            // 
            // lblNombreEtapaWP3
            // 
            this.lblNombreEtapaWP3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNombreEtapaWP3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNombreEtapaWP3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNombreEtapaWP3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblNombreEtapaWP3.Location = new System.Drawing.Point(187, 22);
            this.lblNombreEtapaWP3.Name = "lblNombreEtapaWP3";
            this.lblNombreEtapaWP3.Size = new System.Drawing.Size(259, 16);
            this.lblNombreEtapaWP3.TabIndex = 79;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label19.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label19.Location = new System.Drawing.Point(6, 22);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 13);
            this.label19.TabIndex = 81;
            this.label19.Text = "Nº Etapa:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label12.Location = new System.Drawing.Point(104, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 13);
            this.label12.TabIndex = 82;
            this.label12.Text = "Nombre Etapa:";
            // 
            // ctlEstadoEtapaWP3
            // 
            this.ctlEstadoEtapaWP3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEstadoEtapaWP3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEstadoEtapaWP3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlEstadoEtapaWP3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctlEstadoEtapaWP3.Location = new System.Drawing.Point(452, 22);
            this.ctlEstadoEtapaWP3.Name = "ctlEstadoEtapaWP3";
            this.ctlEstadoEtapaWP3.Size = new System.Drawing.Size(134, 16);
            this.ctlEstadoEtapaWP3.TabIndex = 81;
            // 
            // grpRepEtapaConSub
            // 
            this.grpRepEtapaConSub.Controls.Add(this.label25);
            this.grpRepEtapaConSub.Controls.Add(this._ctlEtapaConSubCodDocRep);
            this.grpRepEtapaConSub.Controls.Add(this.cmdEtapaConSubQuitarRep);
            this.grpRepEtapaConSub.Controls.Add(this._ctlEtapaConSubCodigoNacRep);
            this.grpRepEtapaConSub.Controls.Add(this._ctlEtapaConSubDocRep);
            this.grpRepEtapaConSub.Controls.Add(this.cmdEtapaConSubFichaRep);
            this.grpRepEtapaConSub.Controls.Add(this.cmdEtapaConSubAsociarRep);
            this.grpRepEtapaConSub.Controls.Add(this.ctlEtapaConSubNomRazRep);
            this.grpRepEtapaConSub.Controls.Add(this.ctlEtapaConSubNacRep);
            this.grpRepEtapaConSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpRepEtapaConSub.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grpRepEtapaConSub.Location = new System.Drawing.Point(6, 56);
            this.grpRepEtapaConSub.Name = "grpRepEtapaConSub";
            this.grpRepEtapaConSub.Size = new System.Drawing.Size(592, 75);
            this.grpRepEtapaConSub.TabIndex = 59;
            this.grpRepEtapaConSub.TabStop = false;
            this.grpRepEtapaConSub.Text = "Representante";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label25.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label25.Location = new System.Drawing.Point(145, 24);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(36, 13);
            this.label25.TabIndex = 84;
            this.label25.Text = "Nac. :";
            // 
            // _ctlEtapaConSubCodDocRep
            // 
            this._ctlEtapaConSubCodDocRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this._ctlEtapaConSubCodDocRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ctlEtapaConSubCodDocRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this._ctlEtapaConSubCodDocRep.Location = new System.Drawing.Point(10, 20);
            this._ctlEtapaConSubCodDocRep.Name = "_ctlEtapaConSubCodDocRep";
            this._ctlEtapaConSubCodDocRep.Size = new System.Drawing.Size(37, 20);
            this._ctlEtapaConSubCodDocRep.TabIndex = 19;
            this._ctlEtapaConSubCodDocRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdEtapaConSubQuitarRep
            // 
            this.cmdEtapaConSubQuitarRep.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEtapaConSubQuitarRep.Enabled = false;
            this.cmdEtapaConSubQuitarRep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdEtapaConSubQuitarRep.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdEtapaConSubQuitarRep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEtapaConSubQuitarRep.Location = new System.Drawing.Point(458, 15);
            this.cmdEtapaConSubQuitarRep.Name = "cmdEtapaConSubQuitarRep";
            this.cmdEtapaConSubQuitarRep.Size = new System.Drawing.Size(60, 27);
            this.cmdEtapaConSubQuitarRep.TabIndex = 18;
            this.cmdEtapaConSubQuitarRep.Text = "Quitar";
            this.cmdEtapaConSubQuitarRep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEtapaConSubQuitarRep.UseVisualStyleBackColor = false;
            this.cmdEtapaConSubQuitarRep.Click += new System.EventHandler(this.cmdEtapaConSubQuitarRep_Click);
            // 
            // _ctlEtapaConSubCodigoNacRep
            // 
            this._ctlEtapaConSubCodigoNacRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this._ctlEtapaConSubCodigoNacRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ctlEtapaConSubCodigoNacRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this._ctlEtapaConSubCodigoNacRep.Location = new System.Drawing.Point(181, 20);
            this._ctlEtapaConSubCodigoNacRep.Name = "_ctlEtapaConSubCodigoNacRep";
            this._ctlEtapaConSubCodigoNacRep.Size = new System.Drawing.Size(36, 20);
            this._ctlEtapaConSubCodigoNacRep.TabIndex = 17;
            this._ctlEtapaConSubCodigoNacRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ctlEtapaConSubDocRep
            // 
            this._ctlEtapaConSubDocRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this._ctlEtapaConSubDocRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ctlEtapaConSubDocRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this._ctlEtapaConSubDocRep.Location = new System.Drawing.Point(53, 20);
            this._ctlEtapaConSubDocRep.Name = "_ctlEtapaConSubDocRep";
            this._ctlEtapaConSubDocRep.Size = new System.Drawing.Size(90, 20);
            this._ctlEtapaConSubDocRep.TabIndex = 16;
            this._ctlEtapaConSubDocRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdEtapaConSubFichaRep
            // 
            this.cmdEtapaConSubFichaRep.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEtapaConSubFichaRep.Enabled = false;
            this.cmdEtapaConSubFichaRep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdEtapaConSubFichaRep.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdEtapaConSubFichaRep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEtapaConSubFichaRep.Location = new System.Drawing.Point(522, 15);
            this.cmdEtapaConSubFichaRep.Name = "cmdEtapaConSubFichaRep";
            this.cmdEtapaConSubFichaRep.Size = new System.Drawing.Size(65, 27);
            this.cmdEtapaConSubFichaRep.TabIndex = 7;
            this.cmdEtapaConSubFichaRep.Text = "Ver Ficha";
            this.cmdEtapaConSubFichaRep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEtapaConSubFichaRep.UseVisualStyleBackColor = false;
            this.cmdEtapaConSubFichaRep.Click += new System.EventHandler(this.cmdEtapaConSubFichaRep_Click);
            // 
            // cmdEtapaConSubAsociarRep
            // 
            this.cmdEtapaConSubAsociarRep.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEtapaConSubAsociarRep.Enabled = false;
            this.cmdEtapaConSubAsociarRep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdEtapaConSubAsociarRep.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdEtapaConSubAsociarRep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEtapaConSubAsociarRep.Location = new System.Drawing.Point(395, 15);
            this.cmdEtapaConSubAsociarRep.Name = "cmdEtapaConSubAsociarRep";
            this.cmdEtapaConSubAsociarRep.Size = new System.Drawing.Size(60, 27);
            this.cmdEtapaConSubAsociarRep.TabIndex = 6;
            this.cmdEtapaConSubAsociarRep.Text = "Asociar ";
            this.cmdEtapaConSubAsociarRep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEtapaConSubAsociarRep.UseVisualStyleBackColor = false;
            this.cmdEtapaConSubAsociarRep.Click += new System.EventHandler(this.cmdEtapaConSubAsociarRep_Click);
            // 
            // ctlEtapaConSubNomRazRep
            // 
            this.ctlEtapaConSubNomRazRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEtapaConSubNomRazRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEtapaConSubNomRazRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlEtapaConSubNomRazRep.Location = new System.Drawing.Point(10, 46);
            this.ctlEtapaConSubNomRazRep.Name = "ctlEtapaConSubNomRazRep";
            this.ctlEtapaConSubNomRazRep.Size = new System.Drawing.Size(380, 20);
            this.ctlEtapaConSubNomRazRep.TabIndex = 5;
            this.ctlEtapaConSubNomRazRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlEtapaConSubNacRep
            // 
            this.ctlEtapaConSubNacRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEtapaConSubNacRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEtapaConSubNacRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ctlEtapaConSubNacRep.Location = new System.Drawing.Point(220, 20);
            this.ctlEtapaConSubNacRep.Name = "ctlEtapaConSubNacRep";
            this.ctlEtapaConSubNacRep.Size = new System.Drawing.Size(170, 20);
            this.ctlEtapaConSubNacRep.TabIndex = 4;
            this.ctlEtapaConSubNacRep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridEtapasWP3
            // 
            this.gridEtapasWP3.AllowUserToAddRows = false;
            this.gridEtapasWP3.AllowUserToResizeRows = false;
            this.gridEtapasWP3.AutoGenerateColumns = false;
            this.gridEtapasWP3.BackgroundColor = System.Drawing.Color.Ivory;
            this.gridEtapasWP3.ColumnHeadersHeight = 25;
            this.gridEtapasWP3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idEtapaTramiteDataGridViewTextBoxColumn2,
            this.numeroTramiteDataGridViewTextBoxColumn2,
            this.nombreEtapaDataGridViewTextBoxColumn2,
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn2,
            this.estadoDataGridViewTextBoxColumn2,
            this.nombreRepresentanteDataGridViewTextBoxColumn2,
            this.nombreUsrIniciaDataGridViewTextBoxColumn2,
            this.nombreUsrFinalizaDataGridViewTextBoxColumn2,
            this.observacionesDataGridViewTextBoxColumn2,
            this.activoDataGridViewCheckBoxColumn2,
            this.fechaHoraInicioDataGridViewTextBoxColumn2,
            this.fechaHoraFinDataGridViewTextBoxColumn2,
            this.idEtapaDataGridViewTextBoxColumn2,
            this.idDependenciaDataGridViewTextBoxColumn2,
            this.idGaranteDataGridViewTextBoxColumn2,
            this.idRepresentanteDataGridViewTextBoxColumn2,
            this.idUsrIniciaDataGridViewTextBoxColumn2,
            this.idUsrFinalizaDataGridViewTextBoxColumn2,
            this.idEtapaAnteriorDataGridViewTextBoxColumn2,
            this.nombreDependenciaDataGridViewTextBoxColumn2,
            this.nombreGaranteDataGridViewTextBoxColumn2,
            this.loginUsrIniciaDataGridViewTextBoxColumn2,
            this.loginUsrFinalizaDataGridViewTextBoxColumn2});
            this.gridEtapasWP3.DataSource = this.EtapasBindingSource;
            this.gridEtapasWP3.Location = new System.Drawing.Point(6, 137);
            this.gridEtapasWP3.Name = "gridEtapasWP3";
            this.gridEtapasWP3.ReadOnly = true;
            this.gridEtapasWP3.RowHeadersVisible = false;
            this.gridEtapasWP3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEtapasWP3.Size = new System.Drawing.Size(592, 140);
            this.gridEtapasWP3.TabIndex = 49;
            this.gridEtapasWP3.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridEtapasWP3_RowEnter);
            // 
            // idEtapaTramiteDataGridViewTextBoxColumn2
            // 
            this.idEtapaTramiteDataGridViewTextBoxColumn2.DataPropertyName = "IdEtapaTramite";
            this.idEtapaTramiteDataGridViewTextBoxColumn2.HeaderText = "IdEtapaTramite";
            this.idEtapaTramiteDataGridViewTextBoxColumn2.Name = "idEtapaTramiteDataGridViewTextBoxColumn2";
            this.idEtapaTramiteDataGridViewTextBoxColumn2.ReadOnly = true;
            this.idEtapaTramiteDataGridViewTextBoxColumn2.Visible = false;
            // 
            // numeroTramiteDataGridViewTextBoxColumn2
            // 
            this.numeroTramiteDataGridViewTextBoxColumn2.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn2.HeaderText = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn2.Name = "numeroTramiteDataGridViewTextBoxColumn2";
            this.numeroTramiteDataGridViewTextBoxColumn2.ReadOnly = true;
            this.numeroTramiteDataGridViewTextBoxColumn2.Width = 90;
            // 
            // nombreEtapaDataGridViewTextBoxColumn2
            // 
            this.nombreEtapaDataGridViewTextBoxColumn2.DataPropertyName = "NombreEtapa";
            this.nombreEtapaDataGridViewTextBoxColumn2.HeaderText = "NombreEtapa";
            this.nombreEtapaDataGridViewTextBoxColumn2.Name = "nombreEtapaDataGridViewTextBoxColumn2";
            this.nombreEtapaDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // nombreEtapaAnteriorDataGridViewTextBoxColumn2
            // 
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn2.DataPropertyName = "NombreEtapaAnterior";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn2.HeaderText = "NombreEtapaAnterior";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn2.Name = "nombreEtapaAnteriorDataGridViewTextBoxColumn2";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn2.ReadOnly = true;
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn2.Width = 120;
            // 
            // estadoDataGridViewTextBoxColumn2
            // 
            this.estadoDataGridViewTextBoxColumn2.DataPropertyName = "Estado";
            this.estadoDataGridViewTextBoxColumn2.HeaderText = "Estado";
            this.estadoDataGridViewTextBoxColumn2.Name = "estadoDataGridViewTextBoxColumn2";
            this.estadoDataGridViewTextBoxColumn2.ReadOnly = true;
            this.estadoDataGridViewTextBoxColumn2.Width = 50;
            // 
            // nombreRepresentanteDataGridViewTextBoxColumn2
            // 
            this.nombreRepresentanteDataGridViewTextBoxColumn2.DataPropertyName = "NombreRepresentante";
            this.nombreRepresentanteDataGridViewTextBoxColumn2.HeaderText = "NombreRepresentante";
            this.nombreRepresentanteDataGridViewTextBoxColumn2.Name = "nombreRepresentanteDataGridViewTextBoxColumn2";
            this.nombreRepresentanteDataGridViewTextBoxColumn2.ReadOnly = true;
            this.nombreRepresentanteDataGridViewTextBoxColumn2.Width = 120;
            // 
            // nombreUsrIniciaDataGridViewTextBoxColumn2
            // 
            this.nombreUsrIniciaDataGridViewTextBoxColumn2.DataPropertyName = "NombreUsrInicia";
            this.nombreUsrIniciaDataGridViewTextBoxColumn2.HeaderText = "NombreUsrInicia";
            this.nombreUsrIniciaDataGridViewTextBoxColumn2.Name = "nombreUsrIniciaDataGridViewTextBoxColumn2";
            this.nombreUsrIniciaDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // nombreUsrFinalizaDataGridViewTextBoxColumn2
            // 
            this.nombreUsrFinalizaDataGridViewTextBoxColumn2.DataPropertyName = "NombreUsrFinaliza";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn2.HeaderText = "NombreUsrFinaliza";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn2.Name = "nombreUsrFinalizaDataGridViewTextBoxColumn2";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // observacionesDataGridViewTextBoxColumn2
            // 
            this.observacionesDataGridViewTextBoxColumn2.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn2.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn2.Name = "observacionesDataGridViewTextBoxColumn2";
            this.observacionesDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // activoDataGridViewCheckBoxColumn2
            // 
            this.activoDataGridViewCheckBoxColumn2.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn2.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn2.Name = "activoDataGridViewCheckBoxColumn2";
            this.activoDataGridViewCheckBoxColumn2.ReadOnly = true;
            // 
            // fechaHoraInicioDataGridViewTextBoxColumn2
            // 
            this.fechaHoraInicioDataGridViewTextBoxColumn2.DataPropertyName = "FechaHoraInicio";
            this.fechaHoraInicioDataGridViewTextBoxColumn2.HeaderText = "FechaHoraInicio";
            this.fechaHoraInicioDataGridViewTextBoxColumn2.Name = "fechaHoraInicioDataGridViewTextBoxColumn2";
            this.fechaHoraInicioDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // fechaHoraFinDataGridViewTextBoxColumn2
            // 
            this.fechaHoraFinDataGridViewTextBoxColumn2.DataPropertyName = "FechaHoraFin";
            this.fechaHoraFinDataGridViewTextBoxColumn2.HeaderText = "FechaHoraFin";
            this.fechaHoraFinDataGridViewTextBoxColumn2.Name = "fechaHoraFinDataGridViewTextBoxColumn2";
            this.fechaHoraFinDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // idEtapaDataGridViewTextBoxColumn2
            // 
            this.idEtapaDataGridViewTextBoxColumn2.DataPropertyName = "IdEtapa";
            this.idEtapaDataGridViewTextBoxColumn2.HeaderText = "IdEtapa";
            this.idEtapaDataGridViewTextBoxColumn2.Name = "idEtapaDataGridViewTextBoxColumn2";
            this.idEtapaDataGridViewTextBoxColumn2.ReadOnly = true;
            this.idEtapaDataGridViewTextBoxColumn2.Visible = false;
            // 
            // idDependenciaDataGridViewTextBoxColumn2
            // 
            this.idDependenciaDataGridViewTextBoxColumn2.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn2.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn2.Name = "idDependenciaDataGridViewTextBoxColumn2";
            this.idDependenciaDataGridViewTextBoxColumn2.ReadOnly = true;
            this.idDependenciaDataGridViewTextBoxColumn2.Visible = false;
            // 
            // idGaranteDataGridViewTextBoxColumn2
            // 
            this.idGaranteDataGridViewTextBoxColumn2.DataPropertyName = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn2.HeaderText = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn2.Name = "idGaranteDataGridViewTextBoxColumn2";
            this.idGaranteDataGridViewTextBoxColumn2.ReadOnly = true;
            this.idGaranteDataGridViewTextBoxColumn2.Visible = false;
            // 
            // idRepresentanteDataGridViewTextBoxColumn2
            // 
            this.idRepresentanteDataGridViewTextBoxColumn2.DataPropertyName = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn2.HeaderText = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn2.Name = "idRepresentanteDataGridViewTextBoxColumn2";
            this.idRepresentanteDataGridViewTextBoxColumn2.ReadOnly = true;
            this.idRepresentanteDataGridViewTextBoxColumn2.Visible = false;
            // 
            // idUsrIniciaDataGridViewTextBoxColumn2
            // 
            this.idUsrIniciaDataGridViewTextBoxColumn2.DataPropertyName = "IdUsrInicia";
            this.idUsrIniciaDataGridViewTextBoxColumn2.HeaderText = "IdUsrInicia";
            this.idUsrIniciaDataGridViewTextBoxColumn2.Name = "idUsrIniciaDataGridViewTextBoxColumn2";
            this.idUsrIniciaDataGridViewTextBoxColumn2.ReadOnly = true;
            this.idUsrIniciaDataGridViewTextBoxColumn2.Visible = false;
            // 
            // idUsrFinalizaDataGridViewTextBoxColumn2
            // 
            this.idUsrFinalizaDataGridViewTextBoxColumn2.DataPropertyName = "IdUsrFinaliza";
            this.idUsrFinalizaDataGridViewTextBoxColumn2.HeaderText = "IdUsrFinaliza";
            this.idUsrFinalizaDataGridViewTextBoxColumn2.Name = "idUsrFinalizaDataGridViewTextBoxColumn2";
            this.idUsrFinalizaDataGridViewTextBoxColumn2.ReadOnly = true;
            this.idUsrFinalizaDataGridViewTextBoxColumn2.Visible = false;
            // 
            // idEtapaAnteriorDataGridViewTextBoxColumn2
            // 
            this.idEtapaAnteriorDataGridViewTextBoxColumn2.DataPropertyName = "IdEtapaAnterior";
            this.idEtapaAnteriorDataGridViewTextBoxColumn2.HeaderText = "IdEtapaAnterior";
            this.idEtapaAnteriorDataGridViewTextBoxColumn2.Name = "idEtapaAnteriorDataGridViewTextBoxColumn2";
            this.idEtapaAnteriorDataGridViewTextBoxColumn2.ReadOnly = true;
            this.idEtapaAnteriorDataGridViewTextBoxColumn2.Visible = false;
            // 
            // nombreDependenciaDataGridViewTextBoxColumn2
            // 
            this.nombreDependenciaDataGridViewTextBoxColumn2.DataPropertyName = "NombreDependencia";
            this.nombreDependenciaDataGridViewTextBoxColumn2.HeaderText = "NombreDependencia";
            this.nombreDependenciaDataGridViewTextBoxColumn2.Name = "nombreDependenciaDataGridViewTextBoxColumn2";
            this.nombreDependenciaDataGridViewTextBoxColumn2.ReadOnly = true;
            this.nombreDependenciaDataGridViewTextBoxColumn2.Visible = false;
            // 
            // nombreGaranteDataGridViewTextBoxColumn2
            // 
            this.nombreGaranteDataGridViewTextBoxColumn2.DataPropertyName = "NombreGarante";
            this.nombreGaranteDataGridViewTextBoxColumn2.HeaderText = "NombreGarante";
            this.nombreGaranteDataGridViewTextBoxColumn2.Name = "nombreGaranteDataGridViewTextBoxColumn2";
            this.nombreGaranteDataGridViewTextBoxColumn2.ReadOnly = true;
            this.nombreGaranteDataGridViewTextBoxColumn2.Visible = false;
            // 
            // loginUsrIniciaDataGridViewTextBoxColumn2
            // 
            this.loginUsrIniciaDataGridViewTextBoxColumn2.DataPropertyName = "LoginUsrInicia";
            this.loginUsrIniciaDataGridViewTextBoxColumn2.HeaderText = "LoginUsrInicia";
            this.loginUsrIniciaDataGridViewTextBoxColumn2.Name = "loginUsrIniciaDataGridViewTextBoxColumn2";
            this.loginUsrIniciaDataGridViewTextBoxColumn2.ReadOnly = true;
            this.loginUsrIniciaDataGridViewTextBoxColumn2.Visible = false;
            // 
            // loginUsrFinalizaDataGridViewTextBoxColumn2
            // 
            this.loginUsrFinalizaDataGridViewTextBoxColumn2.DataPropertyName = "LoginUsrFinaliza";
            this.loginUsrFinalizaDataGridViewTextBoxColumn2.HeaderText = "LoginUsrFinaliza";
            this.loginUsrFinalizaDataGridViewTextBoxColumn2.Name = "loginUsrFinalizaDataGridViewTextBoxColumn2";
            this.loginUsrFinalizaDataGridViewTextBoxColumn2.ReadOnly = true;
            this.loginUsrFinalizaDataGridViewTextBoxColumn2.Visible = false;
            // 
            // CabeceraConforSubDir
            // 
            this.CabeceraConforSubDir.BackColor = System.Drawing.SystemColors.Control;
            this.CabeceraConforSubDir.CausesValidation = false;
            this.CabeceraConforSubDir.Description = "A continuacion debe Aprobar tramite para darlo por Finalizado";
            this.CabeceraConforSubDir.Dock = System.Windows.Forms.DockStyle.Top;
            this.CabeceraConforSubDir.Image = ((System.Drawing.Image)(resources.GetObject("CabeceraConforSubDir.Image")));
            this.CabeceraConforSubDir.Location = new System.Drawing.Point(0, 0);
            this.CabeceraConforSubDir.Name = "CabeceraConforSubDir";
            this.CabeceraConforSubDir.Size = new System.Drawing.Size(706, 70);
            this.CabeceraConforSubDir.TabIndex = 2;
            this.CabeceraConforSubDir.TabStop = false;
            this.CabeceraConforSubDir.Title = "Conformidad Sub Dirección de Inmigraciones";
            // 
            // ctlwizardPage4
            // 
            this.ctlwizardPage4.Controls.Add(this.btnAbandono2);
            this.ctlwizardPage4.Controls.Add(this.btnNoPresentada2);
            this.ctlwizardPage4.Controls.Add(this.CabeceraRegPror);
            this.ctlwizardPage4.Controls.Add(this.cmdDocAdjuntosWP2);
            this.ctlwizardPage4.Controls.Add(this.cmdHojaRutaWP2);
            this.ctlwizardPage4.Controls.Add(this.cmdDenegarWP2);
            this.ctlwizardPage4.Controls.Add(this.cmdDesestimarWP2);
            this.ctlwizardPage4.Controls.Add(this.cmdAprobarWP2);
            this.ctlwizardPage4.Controls.Add(this.tabControl1);
            this.ctlwizardPage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlwizardPage4.IsFinishPage = false;
            this.ctlwizardPage4.Location = new System.Drawing.Point(0, 0);
            this.ctlwizardPage4.Name = "ctlwizardPage4";
            this.ctlwizardPage4.Size = new System.Drawing.Size(706, 415);
            this.ctlwizardPage4.TabIndex = 3;
            this.ctlwizardPage4.ValidatingPage += new Torbeto.Sim.Interfaz.Comun.Wizard.PageEventHandler(this.ctlwizardPage4_ValidatingPage);
            this.ctlwizardPage4.ShowFromBack += new System.EventHandler(this.ctlwizardPage4_ShowFromBack);
            // 
            // btnAbandono2
            // 
            this.btnAbandono2.BackColor = System.Drawing.SystemColors.Control;
            this.btnAbandono2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAbandono2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAbandono2.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.NewDocumentHS;
            this.btnAbandono2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAbandono2.Location = new System.Drawing.Point(622, 261);
            this.btnAbandono2.Name = "btnAbandono2";
            this.btnAbandono2.Size = new System.Drawing.Size(77, 45);
            this.btnAbandono2.TabIndex = 100;
            this.btnAbandono2.Text = "&Abandono";
            this.btnAbandono2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAbandono2.UseVisualStyleBackColor = false;
            this.btnAbandono2.Click += new System.EventHandler(this.btnAbandono2_Click);
            // 
            // btnNoPresentada2
            // 
            this.btnNoPresentada2.BackColor = System.Drawing.SystemColors.Control;
            this.btnNoPresentada2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnNoPresentada2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnNoPresentada2.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OpenFolder;
            this.btnNoPresentada2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNoPresentada2.Location = new System.Drawing.Point(622, 311);
            this.btnNoPresentada2.Name = "btnNoPresentada2";
            this.btnNoPresentada2.Size = new System.Drawing.Size(77, 52);
            this.btnNoPresentada2.TabIndex = 101;
            this.btnNoPresentada2.Text = "No Presentada";
            this.btnNoPresentada2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNoPresentada2.UseVisualStyleBackColor = false;
            this.btnNoPresentada2.Click += new System.EventHandler(this.btnNoPresentada2_Click);
            // 
            // CabeceraRegPror
            // 
            this.CabeceraRegPror.BackColor = System.Drawing.SystemColors.Control;
            this.CabeceraRegPror.CausesValidation = false;
            this.CabeceraRegPror.Description = "A continuación debe ingresar los datos correspondientes al Permiso de Trabajo co" +
    "mo son el número de contrato, fecha de inicio y fin del contrato, la entidad a s" +
    "er asociada al permiso. ";
            this.CabeceraRegPror.Dock = System.Windows.Forms.DockStyle.Top;
            this.CabeceraRegPror.Image = ((System.Drawing.Image)(resources.GetObject("CabeceraRegPror.Image")));
            this.CabeceraRegPror.Location = new System.Drawing.Point(0, 0);
            this.CabeceraRegPror.Name = "CabeceraRegPror";
            this.CabeceraRegPror.Size = new System.Drawing.Size(706, 70);
            this.CabeceraRegPror.TabIndex = 8;
            this.CabeceraRegPror.TabStop = false;
            this.CabeceraRegPror.Title = "Registro del Permiso de Trabajo";
            // 
            // cmdDocAdjuntosWP2
            // 
            this.cmdDocAdjuntosWP2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDocAdjuntosWP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDocAdjuntosWP2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDocAdjuntosWP2.Location = new System.Drawing.Point(6, 383);
            this.cmdDocAdjuntosWP2.Name = "cmdDocAdjuntosWP2";
            this.cmdDocAdjuntosWP2.Size = new System.Drawing.Size(154, 28);
            this.cmdDocAdjuntosWP2.TabIndex = 7;
            this.cmdDocAdjuntosWP2.Text = "Ver Documentos Adjuntos ";
            this.cmdDocAdjuntosWP2.UseVisualStyleBackColor = false;
            this.cmdDocAdjuntosWP2.Click += new System.EventHandler(this.cmdDocAdjuntos_Click);
            // 
            // cmdHojaRutaWP2
            // 
            this.cmdHojaRutaWP2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHojaRutaWP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdHojaRutaWP2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdHojaRutaWP2.Location = new System.Drawing.Point(166, 383);
            this.cmdHojaRutaWP2.Name = "cmdHojaRutaWP2";
            this.cmdHojaRutaWP2.Size = new System.Drawing.Size(83, 28);
            this.cmdHojaRutaWP2.TabIndex = 6;
            this.cmdHojaRutaWP2.Text = "&Hoja de Ruta";
            this.cmdHojaRutaWP2.UseVisualStyleBackColor = false;
            this.cmdHojaRutaWP2.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // cmdDenegarWP2
            // 
            this.cmdDenegarWP2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDenegarWP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDenegarWP2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDenegarWP2.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Cancel;
            this.cmdDenegarWP2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdDenegarWP2.Location = new System.Drawing.Point(622, 157);
            this.cmdDenegarWP2.Name = "cmdDenegarWP2";
            this.cmdDenegarWP2.Size = new System.Drawing.Size(77, 49);
            this.cmdDenegarWP2.TabIndex = 2;
            this.cmdDenegarWP2.Text = "&Denegar";
            this.cmdDenegarWP2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdDenegarWP2.UseVisualStyleBackColor = false;
            this.cmdDenegarWP2.Click += new System.EventHandler(this.cmdDenegar_Click);
            // 
            // cmdDesestimarWP2
            // 
            this.cmdDesestimarWP2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDesestimarWP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDesestimarWP2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDesestimarWP2.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_quita;
            this.cmdDesestimarWP2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdDesestimarWP2.Location = new System.Drawing.Point(622, 210);
            this.cmdDesestimarWP2.Name = "cmdDesestimarWP2";
            this.cmdDesestimarWP2.Size = new System.Drawing.Size(77, 45);
            this.cmdDesestimarWP2.TabIndex = 3;
            this.cmdDesestimarWP2.Text = "D&esistimiento";
            this.cmdDesestimarWP2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdDesestimarWP2.UseVisualStyleBackColor = false;
            this.cmdDesestimarWP2.Click += new System.EventHandler(this.cmdDesestimar_Click);
            // 
            // cmdAprobarWP2
            // 
            this.cmdAprobarWP2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAprobarWP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdAprobarWP2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdAprobarWP2.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OKShield;
            this.cmdAprobarWP2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdAprobarWP2.Location = new System.Drawing.Point(622, 94);
            this.cmdAprobarWP2.Name = "cmdAprobarWP2";
            this.cmdAprobarWP2.Size = new System.Drawing.Size(77, 60);
            this.cmdAprobarWP2.TabIndex = 1;
            this.cmdAprobarWP2.Text = "&Aprobar Etapa";
            this.cmdAprobarWP2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdAprobarWP2.UseVisualStyleBackColor = false;
            this.cmdAprobarWP2.Click += new System.EventHandler(this.cmdAprobarWP2_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 70);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(613, 310);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.cmdRegistrarPermiso);
            this.tabPage1.Controls.Add(this.grpObsRegPer);
            this.tabPage1.Controls.Add(this.grupoPermiso);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(605, 284);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Permiso para Trabajar";
            // 
            // cmdRegistrarPermiso
            // 
            this.cmdRegistrarPermiso.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRegistrarPermiso.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdRegistrarPermiso.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdRegistrarPermiso.Location = new System.Drawing.Point(492, 20);
            this.cmdRegistrarPermiso.Name = "cmdRegistrarPermiso";
            this.cmdRegistrarPermiso.Size = new System.Drawing.Size(104, 62);
            this.cmdRegistrarPermiso.TabIndex = 6;
            this.cmdRegistrarPermiso.Text = "Registrar Permiso";
            this.cmdRegistrarPermiso.UseVisualStyleBackColor = false;
            this.cmdRegistrarPermiso.Click += new System.EventHandler(this.cmdRegistrarPermiso_Click);
            // 
            // grpObsRegPer
            // 
            this.grpObsRegPer.Controls.Add(this.ctlObsRegPer);
            this.grpObsRegPer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpObsRegPer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grpObsRegPer.Location = new System.Drawing.Point(6, 184);
            this.grpObsRegPer.Name = "grpObsRegPer";
            this.grpObsRegPer.Size = new System.Drawing.Size(475, 90);
            this.grpObsRegPer.TabIndex = 5;
            this.grpObsRegPer.TabStop = false;
            this.grpObsRegPer.Text = "Observaciones :";
            // 
            // ctlObsRegPer
            // 
            this.ctlObsRegPer.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlObsRegPer.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlObsRegPer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlObsRegPer.Comment = "";
            this.ctlObsRegPer.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlObsRegPer.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlObsRegPer.Location = new System.Drawing.Point(93, 20);
            this.ctlObsRegPer.MaxLength = 100;
            this.ctlObsRegPer.Multiline = true;
            this.ctlObsRegPer.Name = "ctlObsRegPer";
            this.ctlObsRegPer.ProcesarTeclaEnter = true;
            this.ctlObsRegPer.Size = new System.Drawing.Size(300, 55);
            this.ctlObsRegPer.TabIndex = 11;
            // 
            // grupoPermiso
            // 
            this.grupoPermiso.Controls.Add(this.ctlFecIni2);
            this.grupoPermiso.Controls.Add(this.ctlFecFin2);
            this.grupoPermiso.Controls.Add(this.ctlCodEntidad);
            this.grupoPermiso.Controls.Add(this.ctlEntidad);
            this.grupoPermiso.Controls.Add(this.cmdEntidad);
            this.grupoPermiso.Controls.Add(this.cmdVerEntidad);
            this.grupoPermiso.Controls.Add(this.ctlNumContrato);
            this.grupoPermiso.Controls.Add(this.label8);
            this.grupoPermiso.Controls.Add(this.ctlMeses);
            this.grupoPermiso.Controls.Add(this.ctlFecFin);
            this.grupoPermiso.Controls.Add(this.ctlFecIni);
            this.grupoPermiso.Controls.Add(this.label4);
            this.grupoPermiso.Controls.Add(this.label7);
            this.grupoPermiso.Controls.Add(this.ctlNumeroDocumento);
            this.grupoPermiso.Controls.Add(this.ctlDias);
            this.grupoPermiso.Controls.Add(label5);
            this.grupoPermiso.Controls.Add(label6);
        }
    }
}
