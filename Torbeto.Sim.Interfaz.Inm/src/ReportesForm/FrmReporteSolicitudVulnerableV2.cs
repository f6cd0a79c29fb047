/*
 * Runs a filter dialog for a report of vulnerable requests and can export the same results to an
 * Excel .xls sheet. On load it reads the server date, binds the combos and limits the dependencias
 * the F12 picker offers according to the operator's permissions. The chosen dependencia's id is
 * kept in ctlCodDependencia.Tag, and both the query and cargarLugarDeEntrega read it from there,
 * so it has to be filled before either runs. On Consultar the date range is checked and split into
 * chunks, and the remote service is called once per chunk. The rows are mapped to report entities
 * and shown in a Crystal Reports preview. When the preview call returns true, ExportaExcel binds
 * the raw rows to a hidden grid that GeneracionGrid rebuilds each time, and NPOI writes that grid
 * to the sheet.
 */
using System;
using DateInterval = Microsoft.VisualBasic.DateInterval;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using System.IO;
using System.Data.OleDb;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using HSSFWorkbook = NPOI.HSSF.UserModel.HSSFWorkbook;
using HSSFSheet = NPOI.HSSF.UserModel.HSSFSheet;
using HSSFRow = NPOI.HSSF.UserModel.HSSFRow;
using HSSFCellStyle = NPOI.HSSF.UserModel.HSSFCellStyle;
using HSSFFont = NPOI.HSSF.UserModel.HSSFFont;
using CellType = NPOI.SS.UserModel.CellType;
using System.Data;

namespace Torbeto.Sim.Interfaz.Inm.ReportesForm
{
    /// <summary>
    /// Filter screen for the vulnerable-request report. It checks a range of up to 30 inclusive
    /// days, queries the remote service chunk by chunk, shows a Crystal Reports preview and can
    /// export the same rows to an .xls sheet with NPOI.
    /// </summary>
    public class FrmReporteSolicitudVulnerableV2 : Form
    {
        #region "Diseñador"
        /// <summary>
        /// The null check in Dispose matters because InitializeComponent never assigns this
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbEstado;
        private System.Windows.Forms.Label lblEstado;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbOperador;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbTipoTramite;
        private System.Windows.Forms.Label lblTipoTramite;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker ctlFecFin;
        private System.Windows.Forms.DateTimePicker ctlFecIni;
        private System.Windows.Forms.Button cmdCancelar;
        private System.Windows.Forms.Button cmdAceptar;
        private System.Windows.Forms.Label label5;
        private Torbeto.Sim.Interfaz.Comun.Combox ctlTipoTramite;
        private System.Windows.Forms.Label label4;
        private Torbeto.Sim.Interfaz.Comun.Combox ctlEtapaTramite;
        private Torbeto.Sim.Interfaz.Comun.Combox ctlEstadoEtapa;
        private Torbeto.Sim.Interfaz.Comun.Combox ctlEstadoSolicitud;
        /// <summary>
        /// This is a label, not an input, and it shows the chosen dependencia's name. Its text is
        /// also sent to the report as DependenciaConsulta and written to the sheet header.
        /// </summary>
        private System.Windows.Forms.Label ctlDependencia;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox ctlDependenciaTodos;
        /// <summary>
        /// The box is read-only, so its sigla changes only through the F12 picker or through code.
        /// Tag holds the matching dependencia id, which the query and cargarLugarDeEntrega read.
        /// </summary>
        private Torbeto.Sim.Interfaz.Comun.Texto ctlCodDependencia;
        /// <summary>
        /// Stands for all stages when checked. It is visible only while the request state is "P",
        /// and checking it disables both stage combos.
        /// </summary>
        private System.Windows.Forms.CheckBox ctlTodos;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Lets the user choose accredited or not accredited. It stays hidden unless the request
        /// state is "F".
        /// </summary>
        private Torbeto.Sim.Interfaz.Comun.Combox cbxTipo;
        private System.Windows.Forms.Label lblTipo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets its layout and wires the event handlers, including Load,
        /// between SuspendLayout and ResumeLayout so the form lays itself out only once.
        /// </summary>
        private void InitializeComponent()
        {
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblEstado = new System.Windows.Forms.Label();
            this.lblTipoTramite = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ctlFecFin = new System.Windows.Forms.DateTimePicker();
            this.ctlFecIni = new System.Windows.Forms.DateTimePicker();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlDependencia = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ctlDependenciaTodos = new System.Windows.Forms.CheckBox();
            this.ctlTodos = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTipo = new System.Windows.Forms.Label();
            this.cbxTipo = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.cmbOperador = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.ctlEstadoEtapa = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.ctlCodDependencia = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlEstadoSolicitud = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.ctlEtapaTramite = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.ctlTipoTramite = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.SuspendLayout();
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(459, 127);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(3, 55);
            this.label9.TabIndex = 113;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(6, 190);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(760, 12);
            this.label7.TabIndex = 112;
            this.lblEstado.AutoSize = true;
            this.lblEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstado.ForeColor = System.Drawing.Color.Black;
            this.lblEstado.Location = new System.Drawing.Point(462, 129);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(111, 15);
            this.lblEstado.TabIndex = 103;
            this.lblEstado.Text = "Estado Solicitud";
            this.lblTipoTramite.AutoSize = true;
            this.lblTipoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoTramite.ForeColor = System.Drawing.Color.Black;
            this.lblTipoTramite.Location = new System.Drawing.Point(2, 93);
            this.lblTipoTramite.Name = "lblTipoTramite";
            this.lblTipoTramite.Size = new System.Drawing.Size(155, 17);
            this.lblTipoTramite.TabIndex = 100;
            this.lblTipoTramite.Text = "Tipo de Solicitud    :";
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(6, 242);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(760, 12);
            this.label3.TabIndex = 97;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(63, 212);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(134, 17);
            this.label8.TabIndex = 93;
            this.label8.Text = "Fecha Solicitud  :";
            this.ctlFecFin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlFecFin.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.ctlFecFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecFin.Location = new System.Drawing.Point(422, 211);
            this.ctlFecFin.Name = "ctlFecFin";
            this.ctlFecFin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctlFecFin.Size = new System.Drawing.Size(129, 20);
            this.ctlFecFin.TabIndex = 96;
            this.ctlFecIni.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecIni.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecIni.Location = new System.Drawing.Point(262, 211);
            this.ctlFecIni.Name = "ctlFecIni";
            this.ctlFecIni.Size = new System.Drawing.Size(99, 20);
            this.ctlFecIni.TabIndex = 94;
            this.cmdCancelar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancelar.ForeColor = System.Drawing.Color.Black;
            this.cmdCancelar.Location = new System.Drawing.Point(422, 265);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(90, 30);
            this.cmdCancelar.TabIndex = 99;
            this.cmdCancelar.Text = "&Salir";
            this.cmdCancelar.UseVisualStyleBackColor = false;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            this.cmdAceptar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAceptar.ForeColor = System.Drawing.Color.Black;
            this.cmdAceptar.Location = new System.Drawing.Point(192, 265);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(90, 30);
            this.cmdAceptar.TabIndex = 98;
            this.cmdAceptar.Text = "C&onsultar";
            this.cmdAceptar.UseVisualStyleBackColor = false;
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(6, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(760, 12);
            this.label5.TabIndex = 114;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(7, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.TabIndex = 105;
            this.label4.Text = "Etapa de Solicitud :";
            this.ctlDependencia.AutoSize = true;
            this.ctlDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDependencia.Location = new System.Drawing.Point(77, 39);
            this.ctlDependencia.Name = "ctlDependencia";
            this.ctlDependencia.Size = new System.Drawing.Size(31, 15);
            this.ctlDependencia.TabIndex = 124;
            this.ctlDependencia.Text = "F12";
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(12, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(114, 17);
            this.label11.TabIndex = 123;
            this.label11.Text = "Jefatura Zonal";
            this.ctlDependenciaTodos.AutoSize = true;
            this.ctlDependenciaTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDependenciaTodos.ForeColor = System.Drawing.Color.Black;
            this.ctlDependenciaTodos.Location = new System.Drawing.Point(136, 17);
            this.ctlDependenciaTodos.Name = "ctlDependenciaTodos";
            this.ctlDependenciaTodos.Size = new System.Drawing.Size(206, 19);
            this.ctlDependenciaTodos.TabIndex = 122;
            this.ctlDependenciaTodos.Text = "Todas las Jefaturas Zonales";
            this.ctlDependenciaTodos.UseVisualStyleBackColor = true;
            this.ctlDependenciaTodos.CheckedChanged += new System.EventHandler(this.ctlDependenciaTodos_CheckedChanged);
            this.ctlTodos.AutoSize = true;
            this.ctlTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTodos.ForeColor = System.Drawing.Color.Black;
            this.ctlTodos.Location = new System.Drawing.Point(468, 154);
            this.ctlTodos.Name = "ctlTodos";
            this.ctlTodos.Size = new System.Drawing.Size(136, 19);
            this.ctlTodos.TabIndex = 126;
            this.ctlTodos.Text = "Todos las Etapas";
            this.ctlTodos.UseVisualStyleBackColor = true;
            this.ctlTodos.CheckedChanged += new System.EventHandler(this.ctlTodos_CheckedChanged);
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(7, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 17);
            this.label10.TabIndex = 130;
            this.label10.Text = "Estado Etapa        :";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Location = new System.Drawing.Point(202, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 17);
            this.label2.TabIndex = 131;
            this.label2.Text = "F. Ini  :";
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.Location = new System.Drawing.Point(362, 212);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 17);
            this.label6.TabIndex = 132;
            this.label6.Text = "F. Fin :";
            this.lblTipo.AutoSize = true;
            this.lblTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipo.ForeColor = System.Drawing.Color.Black;
            this.lblTipo.Location = new System.Drawing.Point(536, 157);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(35, 15);
            this.lblTipo.TabIndex = 133;
            this.lblTipo.Text = "Tipo";
            this.lblTipo.Visible = false;
            this.cbxTipo.BackColorFocus = System.Drawing.Color.Empty;
            this.cbxTipo.DisplayMember2 = null;
            this.cbxTipo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTipo.FormattingEnabled = true;
            this.cbxTipo.Location = new System.Drawing.Point(579, 156);
            this.cbxTipo.Name = "cbxTipo";
            this.cbxTipo.Size = new System.Drawing.Size(187, 21);
            this.cbxTipo.TabIndex = 134;
            this.cbxTipo.Visible = false;
            this.ctlEstadoEtapa.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlEstadoEtapa.DisplayMember2 = null;
            this.ctlEstadoEtapa.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlEstadoEtapa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlEstadoEtapa.FormattingEnabled = true;
            this.ctlEstadoEtapa.Location = new System.Drawing.Point(153, 159);
            this.ctlEstadoEtapa.Name = "ctlEstadoEtapa";
            this.ctlEstadoEtapa.Size = new System.Drawing.Size(303, 21);
            this.ctlEstadoEtapa.TabIndex = 117;
            this.ctlCodDependencia.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodDependencia.Comment = "";
            this.ctlCodDependencia.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCodDependencia.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCodDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodDependencia.Location = new System.Drawing.Point(15, 36);
            this.ctlCodDependencia.Name = "ctlCodDependencia";
            this.ctlCodDependencia.ReadOnly = true;
            this.ctlCodDependencia.Size = new System.Drawing.Size(55, 21);
            this.ctlCodDependencia.TabIndex = 125;
            this.ctlCodDependencia.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Alfanumerico;
            this.ctlCodDependencia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlCodDependencia_KeyDown);
            this.ctlCodDependencia.Validating += new System.ComponentModel.CancelEventHandler(this.ctlCodDependencia_Validating);
            this.ctlEstadoSolicitud.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlEstadoSolicitud.DisplayMember2 = null;
            this.ctlEstadoSolicitud.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlEstadoSolicitud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlEstadoSolicitud.FormattingEnabled = true;
            this.ctlEstadoSolicitud.Location = new System.Drawing.Point(579, 128);
            this.ctlEstadoSolicitud.Name = "ctlEstadoSolicitud";
            this.ctlEstadoSolicitud.Size = new System.Drawing.Size(187, 21);
            this.ctlEstadoSolicitud.TabIndex = 119;
            this.ctlEstadoSolicitud.SelectionChangeCommitted += new System.EventHandler(this.ctlEstadoSolicitud_SelectionChangeCommitted);
            this.ctlEstadoSolicitud.SelectedIndexChanged += new System.EventHandler(this.ctlEstadoSolicitud_SelectedIndexChanged);
            this.ctlEtapaTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlEtapaTramite.DisplayMember2 = null;
            this.ctlEtapaTramite.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlEtapaTramite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlEtapaTramite.FormattingEnabled = true;
            this.ctlEtapaTramite.Location = new System.Drawing.Point(153, 126);
            this.ctlEtapaTramite.Name = "ctlEtapaTramite";
            this.ctlEtapaTramite.Size = new System.Drawing.Size(303, 21);
            this.ctlEtapaTramite.TabIndex = 116;
            this.ctlEtapaTramite.SelectionChangeCommitted += new System.EventHandler(this.ctlEtapaTramite_SelectionChangeCommitted);
            this.ctlTipoTramite.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctlTipoTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTipoTramite.DisplayMember = "Sigla";
            this.ctlTipoTramite.DisplayMember2 = "Descripcion";
            this.ctlTipoTramite.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlTipoTramite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlTipoTramite.FormattingEnabled = true;
            this.ctlTipoTramite.Location = new System.Drawing.Point(153, 93);
            this.ctlTipoTramite.Name = "ctlTipoTramite";
            this.ctlTipoTramite.Size = new System.Drawing.Size(613, 21);
            this.ctlTipoTramite.TabIndex = 115;
            this.ctlTipoTramite.ValueMember = "nIdTipoSolicitudVulnerable";
            this.ctlTipoTramite.SelectionChangeCommitted += new System.EventHandler(this.ctlTipoTramite_SelectionChangeCommitted);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(778, 301);
            this.Controls.Add(this.cbxTipo);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.ctlEstadoEtapa);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ctlTodos);
            this.Controls.Add(this.ctlCodDependencia);
            this.Controls.Add(this.ctlDependencia);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.ctlDependenciaTodos);
            this.Controls.Add(this.ctlEstadoSolicitud);
            this.Controls.Add(this.ctlEtapaTramite);
            this.Controls.Add(this.ctlTipoTramite);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.lblTipoTramite);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.ctlFecFin);
            this.Controls.Add(this.ctlFecIni);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdAceptar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReporteSolicitudVulnerableV2";
            this.Text = "Reporte de Solicitudes";
            this.Load += new System.EventHandler(this.FrmReporteEtapaTramite_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region "Variables/Objetos"
        List<TipoTramite> colTipoTramite = new List<TipoTramite>();
        List<Dependencia> colDependendencia = new List<Dependencia>();
        /// <summary>
        /// Holds the dependencias that remain after the permission filter in Load. The F12 picker
        /// offers exactly this list.
        /// </summary>
        List<Dependencia> colDependencia;
        /// <summary>
        /// Replaced each time CargarEtapaTipoTramite runs, and then bound to ctlEtapaTramite.
        /// </summary>
        List<Etapa> lstEtapa = new List<Etapa>();
        List<EstadoSolicitud> lstEstadoSolicitud = new List<EstadoSolicitud>();
        List<Usuario> colOpe = new List<Usuario>();
        #region "Excel"
        /// <summary>
        /// Replaced by a new grid each time GeneracionGrid runs, so the instance created here is
        /// never the one ExportaExcel reads.
        /// </summary>
        System.Windows.Forms.DataGridView oData = new System.Windows.Forms.DataGridView();
        #endregion
        /// <summary>
        /// Holds the request types returned by the service, bound as the data source of
        /// ctlTipoTramite.
        /// </summary>
        private List<SolicitudVulnerable> listaTipoSolicitud = new List<SolicitudVulnerable>();
        #endregion
        #region "Constructores"
        public FrmReporteSolicitudVulnerableV2()
        {
            InitializeComponent();
        }
        #endregion

        #region "Eventos"
        private TramiteInm m_tramite;
        /// <summary>
        /// The server's current date, read once when the form loads.
        /// </summary>
        private DateTime fecAct;
        private void FrmReporteEtapaTramite_Load(object sender, EventArgs e)
        {
            // The date comes from the remote service rather than the local clock, so the default
            // range follows the server's calendar.
            fecAct = Globales.ServicioRemoto.FechaActual();
            // Both pickers start on the same day, so the default query covers a single day.
            ctlFecIni.Value = fecAct.Date;
            ctlFecFin.Value = fecAct.Date;
            // This rebinding replaces the designer's DisplayMember "Sigla" with the description
            // field.
            cargarTipoSolicitudad();
            // Copies the dictionary values into a list so FindAll can filter it without touching
            // the shared DependenciaMaestro.
            colDependencia = new List<Dependencia>(Globales.DependenciaMaestro.Values);
            // Each FindClass names a Dependencia property, a value and a comparison. The set is
            // applied by objBus.Match in the FindAll call below.
            MemberMatch<Dependencia> objBus = new MemberMatch<Dependencia>();
            objBus.FindClasses.Add(new FindClass("IdTipoDependencia", 2, TipoComparacion.Igual));
            // Ids are compared as strings. "27 " and "90 " carry a trailing space, so trimming
            // them changes what matches.
            objBus.FindClasses.Add(new FindClass("IdDependencia", "27 ", TipoComparacion.Igual));
            // Each extra office is added only when the operator holds the matching permission
            // code. The same codes gate manual selection in VerificaPermisoUsuario.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
                objBus.FindClasses.Add(new FindClass("IdDependencia", "90 ", TipoComparacion.Igual));
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
                objBus.FindClasses.Add(new FindClass("IdDependencia", "101", TipoComparacion.Igual));
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
                objBus.FindClasses.Add(new FindClass("IdDependencia", "102", TipoComparacion.Igual));
            // FindAll returns a new list, so only colDependencia is narrowed and
            // DependenciaMaestro stays untouched.
            colDependencia = colDependencia.FindAll(new Predicate<Dependencia>(objBus.Match));
            // This must come before cargarLugarDeEntrega, which reads ctlCodDependencia.Tag.
            CargarUsuarioDependenciaActual();
            // The state combo is bound before the stages are loaded. Its SelectedIndexChanged
            // handler only touches the stage combos for index 1 or 2, so binding at index 0 leaves
            // them alone.
            CargarEstadoEtapa();
            CargarEstadoSolicitud();
            cargarLugarDeEntrega();
            // Stages are loaded once, for request type 1. Changing the type later does not reload
            // them.
            CargarEtapaTipoTramite(1);
            // Binds the accredited filter combo. It stays hidden until the request state "F" is
            // committed.
            CargarTipo();
        }
        #region "Imprime"
        /// <summary>
        /// Validates the dates, gathers rows for each date chunk, maps them to report entities and
        /// opens the preview. Any exception resets the cursor and is handed to SimException.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {
			// Stays null unless results are found, and is created only after the empty check.
			CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = null;
			List<SolicitudVulnerable> solicitudes = new List<SolicitudVulnerable>();
			List<Interfaz.Inm.EntidadesRpt.SolicitudVulnerableRpt> entidades = new List<Interfaz.Inm.EntidadesRpt.SolicitudVulnerableRpt>();
			
			TimeSpan intervalo;
			// The same limit sets both the range check and the chunk size in the loop below.
			int cantMaxDias = 30;
			try
			{
				// The wait cursor covers the service calls. Each return path, and the catch, puts
				// the arrow back.
				this.Cursor = Cursors.WaitCursor;

				// This check has to stay ahead of the loop below. With the start after the end,
				// the day difference is negative, neither branch matches, and the loop never ends.
				if (ctlFecIni.Value.Date > ctlFecFin.Value.Date)
				{
					this.Cursor = Cursors.Arrow;
					MessageBox.Show("La fecha inicial no puedes ser mayor a la fecha final.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// The span runs from the start date to the day after the end date, so both ends
				// count. The 1st to the 30th gives 30 days and passes; the 1st to the 31st gives
				// 31 and is rejected.
				intervalo = ctlFecFin.Value.AddDays(1).Date.Subtract(ctlFecIni.Value.Date);
				if ((intervalo.Days > cantMaxDias))
				{
					this.Cursor = Cursors.Arrow;
					MessageBox.Show("Se excedió el rango de dias permitidos para la consulta.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				DateTime fecInicio;
				DateTime fecFin;

				fecInicio = ctlFecIni.Value.Date;
				fecFin = ctlFecFin.Value.Date;
				bool llave = true;
				List<oFechaConsultaSolicitud> lista = new List<oFechaConsultaSolicitud>();
				while (llave)
				{
					oFechaConsultaSolicitud fechas = new oFechaConsultaSolicitud();
					// Both dates are midnight values, so the difference is a whole number of days.
					// The 1st to the 10th gives 9.
					int dif = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, fecInicio, fecFin));

					// Each chunk covers at most cantMaxDias + 1 calendar days, from fecInicio to
					// fecInicio + 30, and the next chunk starts the day after. Days 0 to 45 become
					// 0–30 and then 31–45.
					if (dif > cantMaxDias)
					{
						fechas.dFechaInicial = fecInicio;
						fechas.dFechaFinal = fecInicio.AddDays(cantMaxDias);
						lista.Add(fechas);
						fecInicio = fecInicio.AddDays(cantMaxDias + 1);
					}
					else if (dif >= 0)
					{
						// The last chunk ends on the chosen end date and stops the loop. dif is 0
						// when both dates fall on the same day, so a one-day range still yields
						// one chunk.
						fechas.dFechaInicial = fecInicio;
						fechas.dFechaFinal = fecFin;
						lista.Add(fechas);
						llave = false;
					}
				}

				// One filter object is reused for every chunk. Only the two dates differ between
				// calls, since the rest comes from controls that do not change during the loop.
				// When all dependencias is checked, sIdDependencia is never assigned here.
				SolicitudVulnerable oBusquedaReporteSolicitudVuln = new SolicitudVulnerable();
				List<SolicitudVulnerable> listaSol = new List<SolicitudVulnerable>();
				

				foreach (var item in lista)
				{
					// With all dependencias checked, the field is left unset and the service gets
					// no dependencia filter.
					if (!ctlDependenciaTodos.Checked)
					{
						oBusquedaReporteSolicitudVuln.sIdDependencia = Convert.ToString(ctlCodDependencia.Tag);					
					}
					oBusquedaReporteSolicitudVuln.dFechaIniSolicitud = item.dFechaInicial;
					oBusquedaReporteSolicitudVuln.dFechaFinSolicitud = item.dFechaFinal;
					// The selected value is the nIdTipoSolicitudVulnerable bound in
					// cargarTipoSolicitudad.
					oBusquedaReporteSolicitudVuln.nIdTipoSolicitudVulnerable = Convert.ToInt32(ctlTipoTramite.SelectedValue);
					// The request state letter is sent as is. Only the "F" branch below can
					// overwrite it.
					oBusquedaReporteSolicitudVuln.sIdEstadoSolicitud = ctlEstadoSolicitud.SelectedValue.ToString();
					if (ctlEstadoSolicitud.SelectedValue.ToString() == "V")
					{
						// For "V" the stage and its state are fixed, whatever the stage combos
						// show.
						oBusquedaReporteSolicitudVuln.nIdEtapa = 3;//Evaluacion
						oBusquedaReporteSolicitudVuln.sIdEstado = "F";
					}
					else if (ctlEstadoSolicitud.SelectedValue.ToString() == "P" && !ctlTodos.Checked)
					{
						oBusquedaReporteSolicitudVuln.nIdEtapa = Convert.ToInt32(ctlEtapaTramite.SelectedValue);
						oBusquedaReporteSolicitudVuln.sIdEstado = Convert.ToString(ctlEstadoEtapa.SelectedValue);
					}
					else if (ctlEstadoSolicitud.SelectedValue.ToString() == "F" && cbxTipo.SelectedIndex > 0)
					{
						oBusquedaReporteSolicitudVuln.sIdEstadoSolicitud = cbxTipo.SelectedValue.ToString();
						oBusquedaReporteSolicitudVuln.sIdTodos = "1";
					}

					// Each call's list replaces listaSol, and the next line appends it, so
					// solicitudes ends up holding the rows of every chunk in chunk order.
					listaSol = Globales.ServicioRemoto.ListarSolicitudVulnerableReporteV2(oBusquedaReporteSolicitudVuln);
					solicitudes.AddRange(listaSol);
				}
				// Nothing is built for an empty result. The cursor is reset by hand on this and
				// every other early return, since there is no finally block.
				if (solicitudes.Count == 0)
				{
					this.Cursor = Cursors.Arrow;
					MessageBox.Show("No se Encontraron Registros Coincidentes", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				rpt = new RptSolicitudVulnerableV2();

				foreach (SolicitudVulnerable solicitud in solicitudes)
				{
					// Each service row becomes one flat report entity. Dates are turned into
					// dd/MM/yyyy strings and the age into text, so the report gets only strings.
					Interfaz.Inm.EntidadesRpt.SolicitudVulnerableRpt entidad = new Interfaz.Inm.EntidadesRpt.SolicitudVulnerableRpt();
					entidad.sNumeroSolicitud = solicitud.sNumeroSolicitud;
					entidad.sFechaSolicitud = solicitud.sFechaSolicitud;
					entidad.sDependencia = solicitud.sDependencia;
					entidad.sNumeroSgd = solicitud.sNumeroSgd;
					entidad.dFechaSgd = solicitud.dFechaSgd.Date.ToString("dd/MM/yyyy");
					entidad.sEstado = solicitud.sIdEstadoSolicitud;
					entidad.sTipoDoc = solicitud.sIdTipoDocumento;
					entidad.sNumeroDoc = solicitud.sNroDocumento;
					entidad.sDescripcionTipoSolicitudVulnerable = solicitud.sTipoTramite;
					entidad.sPaterno = solicitud.sApellidoPaterno;
					entidad.sMaterno = solicitud.sApellidoMaterno;
					entidad.sNombres = solicitud.sNombres;
					// The .Date call drops any time part before formatting, so a birth date stored
					// with a time still prints as a plain date.
					entidad.sFechaNacimiento = solicitud.dFechaNacimiento.Date.ToString("dd/MM/yyyy");
					entidad.sSexo = solicitud.sSexo;
					entidad.sEdad = solicitud.nEdad.ToString();
					// Only pending requests show each record's own stage. "V" and "F" get a fixed
					// label, and any other state gets an empty one.
					entidad.sDescripcionEtapa = ctlEstadoSolicitud.SelectedValue.ToString() == "P" ? solicitud.sDescripcionEtapa : ctlEstadoSolicitud.SelectedValue.ToString() == "V" ? "EVALUACIÓN FINALIZADA" : ctlEstadoSolicitud.SelectedValue.ToString() == "F" ? "EVALUACIÓN FINALIZADA" : "";
					entidad.sOperador = solicitud.sOperador;
					entidad.sNumeroInforme = solicitud.sNumeroInforme;
					// A date that was never set is DateTime.MinValue, which prints as 01/01/0001.
					// That case is shown as an empty signature date.
					entidad.sFechaFirma = solicitud.dFechaHoraFirmado.Date.ToString("dd/MM/yyyy") == "01/01/0001" ? "" : solicitud.dFechaHoraFirmado.Date.ToString("dd/MM/yyyy");
					entidades.Add(entidad);
				}
				// The report takes the entity list as its data source, so its field names must
				// match the properties of SolicitudVulnerableRpt.
				rpt.SetDataSource(entidades);
				// Each name given to SetParameterValue must match a parameter defined in
				// RptSolicitudVulnerableV2, or the call throws into the catch below.
				rpt.SetParameterValue("EstadoTramite", ctlEstadoSolicitud.Text);
				if (ctlEstadoSolicitud.SelectedValue.ToString() == "P")
				{
					rpt.SetParameterValue("EtapaTramite", ctlTodos.Checked ? "TODOS" : ctlEtapaTramite.Text);
				}
				else
				{
					rpt.SetParameterValue("EtapaTramite", "");
				}
				rpt.SetParameterValue("Usuario", Globales.UsuarioActual.Login);
				rpt.SetParameterValue("Dependencia", Globales.UsuarioActual.NombreDependencia);
				rpt.SetParameterValue("TipoTramite", ctlTipoTramite.Text);
				// When all dependencias is checked, the label reads "TODAS LAS DEPENDENCIAS", and
				// that text is what this parameter receives.
				rpt.SetParameterValue("DependenciaConsulta", ctlDependencia.Text);
				// The range shows the picker values as chosen, not the chunk boundaries sent to
				// the service.
				rpt.SetParameterValue("RangoFechas", string.Format("{0:dd/MM/yyyy} Al {1:dd/MM/yyyy}", ctlFecIni.Value, ctlFecFin.Value));
				rpt.SetParameterValue("UsuarioConsulta", "");
				// The total counts rows from all chunks together.
				rpt.SetParameterValue("Total", solicitudes.Count.ToString());

				ParametrosDevice configuracion = new ParametrosDevice();
				// This flag is passed inside the settings object to
				// Impresion.Preliminar_Boton_Excel.
				configuracion.MostrarDevice = true;

				this.Cursor = Cursors.Arrow;
				// The spreadsheet is built only when the preview call returns true, and it uses
				// the same data list as the report.
				bool result = Impresion.Preliminar_Boton_Excel(configuracion, rpt, this, true);
				if (result == true)
				{
					ExportaExcel(solicitudes);
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Arrow;
				// The exception goes to SimException.LanzarError. The form stays open with its
				// filters unchanged.
				SimException.LanzarError(ex);
			}
		}
        #endregion
        /// <summary>
        /// The button also has DialogResult Cancel, so a modal caller sees Cancel when it is used.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Pressing Enter on the start date moves focus to the end date.
        /// </summary>
        private void ctlFecIni_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ctlFecFin.Focus();
            }
        }

        /// <summary>
        /// Pressing Enter on the end date moves focus to the Consultar button.
        /// </summary>
        private void ctlFecFin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cmdAceptar.Focus();
            }
        }

        /// <summary>
        /// Only F12 opens the picker, since the box is read-only and cannot be typed into.
        /// </summary>
        private void ctlCodDependencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // The picker lists colDependencia, which Load already narrowed by permission. Its
                // two columns show Sigla and Nombre.
                Interfaz.Comun.FrmListaSmall<Entidad.Dependencia> f =
                    new Interfaz.Comun.FrmListaSmall<Entidad.Dependencia>(colDependencia, "Dependencia");
                f.BrowseColumns.Add(new Interfaz.Comun.BrowseColumnClass("Sigla", "Código", 50, 0));
                f.BrowseColumns.Add(new Interfaz.Comun.BrowseColumnClass("Nombre", "Nombre", 200, 1));
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The id goes into Tag, and the query and the place-of-delivery reload read it
                    // from there.
                    ctlCodDependencia.Tag = f.Result.IdDependencia;
                    ctlCodDependencia.Text = f.Result.Sigla;
                    ctlDependencia.Text = f.Result.Nombre;
                }
                // This runs even when the picker is cancelled, comparing whatever code is in the
                // box with the sigla of the configured dependencia.
                if (ctlCodDependencia.Text != Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla)
                {
                    if (VerificaPermisoUsuario() == false)
                    {
                        MessageBox.Show("No está autorizado a Ver otras Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ctlCodDependencia.Tag = "";
                        ctlCodDependencia.Text = "";
                        ctlDependencia.Text = "";
                    }
                }
                // The picker is disposed only after its Result has been read above.
                f.Dispose();
                // After a denial Tag is "", which is not null, so the reload still runs, with an
                // empty id.
                if (ctlCodDependencia.Tag != null)
                    cargarLugarDeEntrega();
            }
        }
        /// <summary>
        /// The broad permission is checked first. Otherwise the code in the box must be one of the
        /// listed siglas and the operator must hold that sigla's permission. Any other code is
        /// refused.
        /// </summary>
        private bool VerificaPermisoUsuario()
        {
            // Todas
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEPENDENCIAS_INM", false, true))
                return true;
            // Each sigla is an exact, case-sensitive match on the box text, paired with its own
            // permission code.
            if (ctlCodDependencia.Text == "AIJ" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTR_DEP_REP_TRAM_INM_AIJCH", false, true))
                return true;
            if (ctlCodDependencia.Text == "MIR" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true))
                return true;
            if (ctlCodDependencia.Text == "LO" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true))
                return true;
            if (ctlCodDependencia.Text == "LS" && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true))
                return true;
            return false;
        }

        #endregion
        #region "Metodos"
        #region "Buscar Dependencia"
        /// <summary>
        /// Runs when focus leaves the box. It never sets e.Cancel, so focus always moves on, even
        /// for an unknown code.
        /// </summary>
        private void ctlCodDependencia_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Dependencia beDep;
            string sSigla;
            int nIdDependencia;
            sSigla = ctlCodDependencia.Text;
            // The sigla is resolved to an id first, then the full record is read. A null record
            // marks the code as unknown.
            nIdDependencia = Globales.ServicioRemoto.DependenciaObtenerId(sSigla);
            beDep = Globales.ServicioRemoto.DependenciaLeer(nIdDependencia);
            if (beDep != null)
            {
                ctlDependencia.Text = beDep.Nombre;
            }
            else
            {
                cmbOperador.DataSource = null;
                ctlDependencia.Text = "Código de Dependencia Incorrecto";
                cmbOperador.Text = "No existen usuarios";
            }
        }
        #endregion
        #region "Checked"
        /// <summary>
        /// The permission is checked on every toggle, checking and unchecking alike.
        /// </summary>
        private void ctlDependenciaTodos_CheckedChanged(object sender, EventArgs e)
        {
            // Verificar permiso
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TODAS_DEPENDENCIAS_INM", false, true))
            {
                if (ctlDependenciaTodos.Checked == false)
                {
                    // Unchecking restores the user's own dependencia through DependenciaTodos.
                    DependenciaTodos(false);
                }
                else if (ctlDependenciaTodos.Checked == true)
                {
                    DependenciaTodos(true);
                }
            }
            else
            {
                // Mostrar mensaje que no tiene permisos
                if (ctlDependenciaTodos.Checked == true)
                {
                    MessageBox.Show("No está autorizado a Ver Todas las Dependencias", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Tag becomes an empty string, not null, so cargarLugarDeEntrega still gets a
                // string to trim.
                ctlCodDependencia.Tag = "";
                ctlCodDependencia.Text = "";
                ctlDependencia.Text = "";
                // Setting Checked to false raises this handler again. On that pass Checked is
                // false, so no message appears and the fields are cleared a second time.
                ctlDependenciaTodos.Checked = false;
            }
        }

        /// <summary>
        /// Unchecking returns to the user's own dependencia. Checking clears the code, shows a
        /// label in its place and disables the box.
        /// </summary>
        private void DependenciaTodos(bool estado)
        {
            // The code box is disabled while all dependencias is checked and enabled again when it
            // is cleared.
            ctlCodDependencia.Enabled = (estado == true ? false : true);
            if (estado == false)
            {
                CargarUsuarioDependenciaActual();
            }
            else
            {
                // Tag keeps its last id here. cmdAceptar ignores it while the box is checked.
                ctlCodDependencia.Text = "";
                ctlDependencia.Text = "TODAS LAS DEPENDENCIAS";
            }
        }
        #endregion
        #region "Cargar Combobox"
        private void cargarTipoSolicitudad()
        {
            // The service list is stored in the field and used as the data source.
            listaTipoSolicitud = Globales.ServicioRemoto.ListarTipoSolicitudVulnerable();
            ctlTipoTramite.DataSource = listaTipoSolicitud;
            ctlTipoTramite.DisplayMember = "sDescripcionTipoSolicitudVulnerable";
            // cmdAceptar converts this value with Convert.ToInt32 to build the type filter.
            ctlTipoTramite.ValueMember = "nIdTipoSolicitudVulnerable";
        }

        private void CargarEtapaTipoTramite(int tipoTramiteId)
        {
            // The whole list is replaced, and the combo is rebound to the new instance.
            lstEtapa = Globales.ServicioRemoto.EtapaListarPorTipoSolicitud(tipoTramiteId);
            ctlEtapaTramite.DataSource = lstEtapa;
            ctlEtapaTramite.DisplayMember = "Descripcion";
            // ctlEtapaTramite_SelectionChangeCommitted unboxes this value as an int.
            ctlEtapaTramite.ValueMember = "IdEtapa";
        }

        private void CargarEstadoEtapa()
        {
            DataTable dtt = new DataTable();
            // Columns added by name only are string columns, so SelectedValue is a string and the
            // letter comparisons elsewhere work on it.
            dtt.Columns.Add("sIdEstado");
            dtt.Columns.Add("sDescripcion");

            // Row order sets the indexes: 0 is "I" and 1 is "F". The stage handlers set
            // SelectedIndex by number and depend on it.
            dtt.Rows.Add("I", "INICIADO");
            dtt.Rows.Add("F", "FINALIZADO");

            ctlEstadoEtapa.DataSource = dtt;
            ctlEstadoEtapa.DisplayMember = "sDescripcion";
            ctlEstadoEtapa.ValueMember = "sIdEstado";
        }

        private void CargarEstadoSolicitud()
        {
            DataTable dtt = new DataTable();
            dtt.Columns.Add("IdEstadoSolicitud");
            dtt.Columns.Add("Descripcion");
            
            // Binding selects row 0, "P", so the form starts in pending mode. This matches the
            // designer's defaults, with ctlTodos visible and cbxTipo hidden.
            dtt.Rows.Add("P", "PENDIENTE DE EVALUACIÓN");
            dtt.Rows.Add("V", "EVALUACIÓN FINALIZADO");           
            dtt.Rows.Add("F", "CONCLUIDO");

            ctlEstadoSolicitud.DataSource = dtt;
            ctlEstadoSolicitud.DisplayMember = "Descripcion";
            ctlEstadoSolicitud.ValueMember = "IdEstadoSolicitud";
        }

        private void CargarTipo()
        {
            DataTable dtt = new DataTable();
            dtt.Columns.Add("IdTipo");
            dtt.Columns.Add("Descripcion");
            // Row 0 has an empty id and stands for all. cmdAceptar tests SelectedIndex > 0 instead
            // of the value.
            dtt.Rows.Add("", "TODOS");
            dtt.Rows.Add("A", "ACREDITADO");
            dtt.Rows.Add("N", "NO ACREDITADO");
            cbxTipo.DataSource = dtt;
            cbxTipo.DisplayMember = "Descripcion";
            cbxTipo.ValueMember = "IdTipo";
        }

        #endregion
        /// <summary>
        /// Fills the code, its id in Tag and the office name from the logged-in user.
        /// </summary>
        private void CargarUsuarioDependenciaActual()
        {
            // Tag receives the user's dependencia id and Text its sigla, so the picker and the
            // permission check start from the user's own office.
            ctlCodDependencia.Text = Globales.UsuarioActual.SiglaDependencia;
            ctlCodDependencia.Tag = Globales.UsuarioActual.IdDependencia;
            ctlDependencia.Text = Globales.UsuarioActual.NombreDependencia;
        }
        private void cargarLugarDeEntrega()
        {
            // Tag must be set before this runs, because a null Tag throws here.
            string idDependencia = ctlCodDependencia.Tag.ToString().Trim();
            
            /* Creando Un Registro Nuevo En Lugar De Entrega*/
            LugarEntregaDependencia lugarDeEntrega = new LugarEntregaDependencia();
            lugarDeEntrega.nombreDependencia = "";
            lugarDeEntrega.IdLugarEntregaDep = -1;
            lugarDeEntrega.IdDependencia = "";
            lugarDeEntrega.IdLugarEntrega = -1;
            lugarDeEntrega.nombreLugarEntrega = "-TODOS-";
            // The trimmed id is the only value passed to the service.
            Globales.ServicioRemoto.LugarEntregaPorDependenciaPorTramite(idDependencia);
        }
        #region "Excel"

        private byte[] RetornarImagen()
        {
            // Converts the Repo resource image to a byte array through Funciones.imageToByteArray.
            System.Drawing.Image imageTarjeta = Torbeto.Sim.Interfaz.Inm.Properties.Resources.Repo;
            return Funciones.imageToByteArray(imageTarjeta);
        }
        static System.Drawing.Image resizeImage(System.Drawing.Image imgToResize, System.Drawing.Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            // Scaling uses the smaller ratio so the picture fits inside the box and keeps its
            // proportions. A 600×400 source in 300×300 gives ratios 0.5 and 0.75, uses 0.5, and
            // yields 300×200. The int casts drop fractions.
            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // The Graphics object is disposed after drawing. The new bitmap is returned to the
            // caller, which owns it.
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(destWidth, destHeight);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }


        /// <summary>
        /// This returns the index AddPicture assigns within the workbook. CreatePicture takes that
        /// index, not the bytes.
        /// </summary>
        public static int LoadImage(NPOI.HSSF.UserModel.HSSFWorkbook wb)
        {

            // The header image is fitted into a 300×300 box before it is embedded. Each call adds
            // another copy to the given workbook.
            System.Drawing.Image originalImage = Torbeto.Sim.Interfaz.Inm.Properties.Resources.cabecera_migra;
            originalImage = resizeImage(originalImage, new System.Drawing.Size(300, 300));            
            byte[] archivoByte = Torbeto.Sim.Interfaz.Comun.Funciones.imageToByteArray(originalImage);

            // The bytes are registered with the workbook as a JPEG picture.
            return wb.AddPicture(archivoByte, NPOI.SS.UserModel.PictureType.JPEG);
        }

        private void ExportaExcel(List<SolicitudVulnerable> colReporte)
        {
            try
            {
                // An empty list skips the whole build and shows the "no data" message instead.
                if (colReporte.Count != 0)
                {
                    // The message is modal, so the sheet is built only after the user closes it.
                    MessageBox.Show("Se exportarán sus datos a Excel, por favor espere", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // HSSFWorkbook writes the binary .xls format, in line with the dialog filter
                    // below.
                    NPOI.HSSF.UserModel.HSSFWorkbook excel = new NPOI.HSSF.UserModel.HSSFWorkbook();
                    NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)excel.CreateSheet("RptSolicitudVulnerable");

                    // The title block fills rows 2 to 6 from column 8. Each label/value pair on
                    // its right lands in columns 14 and 15, that is 8 plus six steps, then one
                    // more.
                    int filaNum = 2; int columnNum = 8;
                    NPOI.HSSF.UserModel.HSSFRow rowSheetTit = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(filaNum);
                    // GeneracionGrid replaces oData, so it must run before DataSource is assigned.
                    GeneracionGrid();
                    oData.DataSource = colReporte;

                    rowSheetTit.CreateCell(columnNum).SetCellValue("AUTORIDAD CENTRAL DE EJEMPLO");
                    columnNum++; columnNum++; columnNum++; columnNum++; columnNum++; columnNum++;
                    rowSheetTit.CreateCell(columnNum).SetCellValue("FECHA : "); columnNum++;
                    // Date and time come from the local machine, not the server date read at load.
                    rowSheetTit.CreateCell(columnNum).SetCellValue(DateTime.Now.Date.ToShortDateString());

                    filaNum = 3; columnNum = 8;
                    rowSheetTit = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(filaNum);
                    rowSheetTit.CreateCell(columnNum).SetCellValue("JEFATURA ZONAL LIMA");
                    columnNum++; columnNum++; columnNum++; columnNum++; columnNum++; columnNum++;
                    rowSheetTit.CreateCell(columnNum).SetCellValue("HORA : "); columnNum++;
                    // TimeSpan.ToString includes fractional seconds, for example 14:05:09.1234567.
                    rowSheetTit.CreateCell(columnNum).SetCellValue(DateTime.Now.TimeOfDay.ToString());

                    filaNum++; columnNum = 8;
                    rowSheetTit = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(filaNum);
                    rowSheetTit.CreateCell(columnNum).SetCellValue("JEFATURA ZONAL LIMA");
                    columnNum++; columnNum++; columnNum++; columnNum++; columnNum++; columnNum++;
                    rowSheetTit.CreateCell(columnNum).SetCellValue("USUARIO : "); columnNum++;
                    rowSheetTit.CreateCell(columnNum).SetCellValue(Globales.UsuarioActual.Login);

                    // Row 5 has nothing at column 8. The six steps move straight to the
                    // label/value pair at 14 and 15.
                    filaNum++;columnNum = 8;
                    rowSheetTit = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(filaNum);                    
                    columnNum++; columnNum++; columnNum++; columnNum++; columnNum++; columnNum++;
                    rowSheetTit.CreateCell(columnNum).SetCellValue("DEPEND : "); columnNum++;
                    rowSheetTit.CreateCell(columnNum).SetCellValue(ctlDependencia.Text);

                    filaNum++; columnNum = 8;
                    rowSheetTit = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(filaNum);
                    rowSheetTit.CreateCell(columnNum).SetCellValue("REPORTE DE SOLICITUDES DE VULNERABILIDAD");

                    // Filter rows 8 and 9 put labels at columns 0, 10 and 16, with each value two
                    // columns or one column to the right of its label.
                    filaNum = 8; columnNum = 0;
                    rowSheetTit = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(filaNum);
                    rowSheetTit.CreateCell(columnNum).SetCellValue("TIPO SOLICITUD");
                    columnNum++; columnNum++;
                    rowSheetTit.CreateCell(columnNum).SetCellValue(ctlTipoTramite.Text);
                    columnNum++; columnNum++; columnNum++; columnNum++;
                    columnNum++; columnNum++; columnNum++; columnNum++; 
                    rowSheetTit.CreateCell(columnNum).SetCellValue("ESTADO"); columnNum++; columnNum++;
                    // The ESTADO cell shows the stage-state combo's text, not the request state.
                    rowSheetTit.CreateCell(columnNum).SetCellValue(ctlEstadoEtapa.Text);
                    columnNum++; columnNum++; columnNum++; columnNum++;

                    
                    rowSheetTit.CreateCell(columnNum).SetCellValue("FECHAS");
                    columnNum++;
                    rowSheetTit.CreateCell(columnNum).SetCellValue(string.Format("{0:dd/MM/yyyy} Al {1:dd/MM/yyyy}", ctlFecIni.Value, ctlFecFin.Value));

                    filaNum = 9; columnNum = 0;
                    rowSheetTit = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(filaNum);
                    rowSheetTit.CreateCell(columnNum).SetCellValue("ETAPA");
                    columnNum++; columnNum++;
                    // Stage and stage state are joined with " - " whatever the request state is,
                    // so they can appear here even for "V" or "F".
                    rowSheetTit.CreateCell(columnNum).SetCellValue(ctlEtapaTramite.Text + " - " + ctlEstadoEtapa.Text);
                    columnNum++; columnNum++; columnNum++; columnNum++; columnNum++; columnNum++; columnNum++; columnNum++;
                    rowSheetTit.CreateCell(columnNum).SetCellValue("DEPENDENCIA");
                    columnNum++; columnNum++;
                    rowSheetTit.CreateCell(columnNum).SetCellValue(Globales.UsuarioActual.NombreDependencia);
                    columnNum++; columnNum++; columnNum++; columnNum++;
                    rowSheetTit.CreateCell(columnNum).SetCellValue("USUARIO");
                    columnNum++;

                    // Headers go in row 13 and data starts at row 14. Grid column i and sheet
                    // column i share the same index, so hidden grid columns become hidden sheet
                    // columns.
                    filaNum = 13;
                    NPOI.HSSF.UserModel.HSSFRow rowSheet = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(filaNum);

                    // The grid has 19 columns, "Nro" plus 18 bound ones, so headers fill sheet
                    // columns 0 to 18 in grid order.
                    for (int i = 0; i < oData.Columns.Count; i++)
                    {
                        if (oData.Columns[i].Visible)
                        {
                            rowSheet.CreateCell(i).SetCellValue(oData.Columns[i].HeaderText);
                        }
                        else
                        {
                            sheet.SetColumnHidden(i, true);
                        }
                    }

                    // The dialog is created here but shown only after the whole sheet is built.
                    SaveFileDialog fichero = new SaveFileDialog();
                    // Only .xls is offered, matching the binary format HSSFWorkbook writes.
                    fichero.Filter = "Excel (*.xls)|*.xls";

                    // correlativo feeds column 0 and rises by one for each grid row.
                    int fila = filaNum; int correlativo = 1;
                    // The loop runs once per grid row. With 3 rows, i goes 13, 14 and 15, and
                    // sheet rows 14, 15 and 16 get grid rows 0, 1 and 2.
                    for (int i = filaNum; i < (oData.Rows.Count + filaNum); i++)
                    {
                        // fila - filaNum is the grid row index. The sheet row is one below fila
                        // because row 13 holds the headers.
                        rowSheet = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(fila + 1);
                        for (int j = 0; j < oData.Columns.Count; j++)
                        {
                            if (j == 0)
                            {
                                // Column 0 gets a running number starting at 1 instead of any
                                // bound value.
                                rowSheet.CreateCell(j).SetCellValue(correlativo);
                            }
                            else
                            {
                                if (oData.Columns[j].Visible)
                                {
                                    switch (j)
                                    {
                                        default:
                                            // Null cells become empty strings, and other values
                                            // are written as trimmed text.
                                            rowSheet.CreateCell(j).SetCellValue(oData.Rows[fila - filaNum].Cells[j].Value == null ? "" : oData.Columns[j].Name == "dFechaNacimiento" ? ((DateTime)oData.Rows[fila - filaNum].Cells[j].Value).ToString("dd/MM/yyyy") : oData.Rows[fila - filaNum].Cells[j].Value.ToString().Trim());
                                            break;
                                    }                                    
                                }
                            }
                        }
                        fila++; correlativo++;
                    }
                    //CREAR IMAGEN
                    NPOI.HSSF.UserModel.HSSFPatriarch patriarch = (NPOI.HSSF.UserModel.HSSFPatriarch)sheet.CreateDrawingPatriarch();
                    // Arguments are dx1, dy1, dx2, dy2, col1, row1, col2, row2. The picture starts
                    // at column 1, row 0, and Resize then sizes it from its own dimensions.
                    NPOI.HSSF.UserModel.HSSFClientAnchor anchor = new NPOI.HSSF.UserModel.HSSFClientAnchor(10, 10, 10, 30, 1, 0, 0, 0);
                    anchor.AnchorType = (NPOI.SS.UserModel.AnchorType)1;

                    NPOI.HSSF.UserModel.HSSFPicture pict = (NPOI.HSSF.UserModel.HSSFPicture)
                        patriarch.CreatePicture(anchor, LoadImage(excel));
                    pict.Resize();
                    // The line style is taken from a constant on HSSFShape.
                    pict.LineStyle = (NPOI.SS.UserModel.LineStyle)NPOI.HSSF.UserModel.HSSFShape.LINESTYLE_DASHDOTGEL;

                    for (int j = 0; j < oData.Columns.Count; j++)
                    {
                        // HorizontallyCenter is one sheet-wide print setting, so setting it once
                        // has the same effect as the loop.
                        sheet.HorizontallyCenter = true;
                    }                   
                                        
                    // When the dialog is cancelled, the workbook is built but not saved, and no
                    // message appears.
                    if (fichero.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // FileMode.Create overwrites an existing file of the chosen name.
                        System.IO.FileStream fileExcel = new System.IO.FileStream(fichero.FileName, System.IO.FileMode.Create);
                        // Write serializes the whole workbook, the picture included, into the
                        // stream.
                        excel.Write(fileExcel);
                        fileExcel.Close();
                        MessageBox.Show("Se Exportó Correctamente", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("No hay data que Exportar", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // Failures during the build or the write go to SimException.LanzarError.
                SimException.LanzarError(ex);
            }
        }

        private void GeneracionGrid()
        {
            // Each export builds a new grid, so a leftover binding from an earlier run is not
            // reused.
            oData = new System.Windows.Forms.DataGridView();
            // Columns come only from the list below, matched by DataPropertyName. Column 0, "Nro",
            // has no property and is filled with the running number.
            oData.AutoGenerateColumns = false;
            oData.Name = "oData";            

            // Adding a column by name and header creates a text column. "Nro" has no
            // DataPropertyName, and the export writes the running number in its place.
            oData.Columns.Add("Nro", "Nro");

            oData.Columns.Add("NumeroSolicitud", "NUMERO SOLICITUD");
            oData.Columns["NumeroSolicitud"].DataPropertyName = "sNumeroSolicitud";

            oData.Columns.Add("sFechaSolicitud", "FECHA SOLICITUD");
            // Format "d" only affects on-screen formatting of DateTime values, and the grid is
            // never shown.
            oData.Columns["sFechaSolicitud"].DefaultCellStyle.Format = "d";
            oData.Columns["sFechaSolicitud"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            oData.Columns["sFechaSolicitud"].DataPropertyName = "sFechaSolicitud";

            oData.Columns.Add("sNumeroSgd", "N° RE. SGD");
            oData.Columns["sNumeroSgd"].DataPropertyName = "sNumeroSgd";

            oData.Columns.Add("dFechaSgd", "FECHA REG. SGD");
            oData.Columns["dFechaSgd"].DefaultCellStyle.Format = "d";
            oData.Columns["dFechaSgd"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            oData.Columns["dFechaSgd"].DataPropertyName = "dFechaSgd";

            oData.Columns.Add("sDependencia", "JEFATURA ZONAL");
            oData.Columns["sDependencia"].DataPropertyName = "sDependencia";

            oData.Columns.Add("sPaterno", "APE. PATERNO");
            oData.Columns["sPaterno"].DataPropertyName = "sPaterno";

            oData.Columns.Add("sMaterno", "APE. MATERNO");
            oData.Columns["sMaterno"].DataPropertyName = "sMaterno";

            oData.Columns.Add("sNombres", "NOMBRES");
            oData.Columns["sNombres"].DataPropertyName = "sNombres";

            oData.Columns.Add("sFechaNacimiento", "FECHA NAC.");
            oData.Columns["sFechaNacimiento"].DefaultCellStyle.Format = "d";
            oData.Columns["sFechaNacimiento"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            oData.Columns["sFechaNacimiento"].DataPropertyName = "sFechaNacimiento";

            oData.Columns.Add("sSexo", "SEXO");
            oData.Columns["sSexo"].DataPropertyName = "sSexo";

            oData.Columns.Add("sEdad", "EDAD");
            oData.Columns["sEdad"].DataPropertyName = "sEdad";

            oData.Columns.Add("sTipoDoc", "TIPO DOC.");            
            oData.Columns["sTipoDoc"].DataPropertyName = "sTipoDoc";

            oData.Columns.Add("sNumeroDoc", "NRO. DOC.");
            oData.Columns["sNumeroDoc"].DataPropertyName = "sNumeroDoc";

            oData.Columns.Add("sDescripcionEtapa", "ETAPA");
            oData.Columns["sDescripcionEtapa"].DataPropertyName = "sDescripcionEtapa";

            oData.Columns.Add("sOperador", "OPERADOR");
            oData.Columns["sOperador"].DataPropertyName = "sOperador";

            oData.Columns.Add("sNumeroInforme", "N° INFORME");
            oData.Columns["sNumeroInforme"].DataPropertyName = "sNumeroInforme";

            oData.Columns.Add("sFechaFirma", "FECHA FIRMA");
            oData.Columns["sFechaFirma"].DataPropertyName = "sFechaFirma";

            oData.Columns.Add("sEstado", "RESULTADO");
            oData.Columns["sEstado"].DataPropertyName = "sEstado";

            // The grid is added to the form and hidden so the binding has a context and produces
            // rows to read.
            this.Controls.Add(oData);
            oData.Visible = false;

        }
        
        #endregion

        private void ChkArchivado_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fires only on user selection, so the programmatic rebinding at load does not trigger it.
        /// </summary>
        private void ctlTipoTramite_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This only resets the selection. The stage list stays the one loaded at Load for type
            // 1.
            ctlEtapaTramite.SelectedIndex = 0;            
        }

        private void ctlTodos_CheckedChanged(object sender, EventArgs e)
        {
            // Checking all stages disables both stage combos; the query then sends no stage filter
            // for "P".
            ctlEtapaTramite.Enabled = !ctlTodos.Checked;
            ctlEstadoEtapa.Enabled = !ctlTodos.Checked;
        }

        /// <summary>
        /// Every dependent control is reset first, then only what the chosen state uses is turned
        /// back on. For "P", unchecking ctlTodos raises its CheckedChanged if it was checked, and
        /// that enables the stage combos as well.
        /// </summary>
        private void ctlEstadoSolicitud_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Everything is hidden or disabled first, so switching between states leaves no
            // control from the previous choice active.
            lblTipo.Visible = false;
            cbxTipo.Visible = false;
            ctlEtapaTramite.Enabled = false;
            ctlEstadoEtapa.Enabled = false;
            ctlTodos.Visible = false;
            // The state value is a string from the DataTable, so comparing its ToString with a
            // letter works.
            if (ctlEstadoSolicitud.SelectedValue.ToString() == "F")
            {
                lblTipo.Visible = true;
                cbxTipo.Visible = true;
            }
            else if (ctlEstadoSolicitud.SelectedValue.ToString() == "P")
            {
                ctlEtapaTramite.Enabled = true;
                ctlEstadoEtapa.Enabled = true;
                ctlTodos.Visible = true;
                ctlTodos.Checked = false;
            }
        }

        private void ctlEtapaTramite_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Enabled first, so choosing any stage other than 3 unlocks the state combo again
            // after a stage-3 pick.
            ctlEstadoEtapa.Enabled = true;
            // The unboxing cast needs IdEtapa to be an int. Stage 3 is also the stage the "V"
            // filter sends. For it, the stage state is pinned to index 0, the "I" row.
            if ((int)ctlEtapaTramite.SelectedValue == 3)
            {
                ctlEstadoEtapa.SelectedIndex = 0;
                ctlEstadoEtapa.Enabled = false;
            }                
        }

        /// <summary>
        /// Fires for programmatic changes too, including the binding in CargarEstadoSolicitud,
        /// which lands on index 0 and changes nothing.
        /// </summary>
        private void ctlEstadoSolicitud_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These indexes follow the row order in CargarEstadoSolicitud (1 is "V", 2 is "F") and
            // in CargarEstadoEtapa (1 is "F"). Etapa index 2 needs at least three stages from the
            // service, otherwise setting it throws.
            if (ctlEstadoSolicitud.SelectedIndex == 1)//V
            {
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // stage-3 pinning in ctlEtapaTramite_SelectionChangeCommitted does not run here.
                // These values only change what the combos show, since the "V" filter uses
                // constants.
                ctlEtapaTramite.SelectedIndex = 2;
                ctlEstadoEtapa.SelectedIndex = 1;
            }
            //finalziado
            if (ctlEstadoSolicitud.SelectedIndex == 2)
            {
                // For "F" the stage combos are not part of the filter, but their text still
                // appears in the sheet header.
                ctlEtapaTramite.SelectedIndex = 2;
                ctlEstadoEtapa.SelectedIndex = 1;
            }
        }

        #endregion
    }
}
