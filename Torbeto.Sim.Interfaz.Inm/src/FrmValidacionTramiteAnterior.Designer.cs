namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmValidacionTramiteAnterior
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtNumeroTramite;
        private System.Windows.Forms.DataGridView dgvValidarTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn nidValidaciondgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdDetRequisitodgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdverifExpdgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdRequisitodgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn desRequisitodgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaValidaciondgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn sidEstadoValidaciondgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn desEstadoValidaciondgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramitedgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn nidDetalledgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdFuentedgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn desFuentedgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdTipoSustentodgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn desSustentodgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDocumentodgvColumna;
        private System.Windows.Forms.DataGridViewLinkColumn descargadgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaDocumentodgvColumna;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gbDatos;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCantidad;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtNumeroTramite = new System.Windows.Forms.TextBox();
            this.dgvValidarTramite = new System.Windows.Forms.DataGridView();
            this.nidValidaciondgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdDetRequisitodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdverifExpdgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdRequisitodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desRequisitodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaValidaciondgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sidEstadoValidaciondgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desEstadoValidaciondgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroTramitedgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nidDetalledgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdFuentedgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desFuentedgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdTipoSustentodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desSustentodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDocumentodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descargadgvColumna = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dFechaDocumentodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.gbDatos = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCantidad = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidarTramite)).BeginInit();
            this.gbDatos.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNumeroTramite
            // 
            this.txtNumeroTramite.Location = new System.Drawing.Point(96, 19);
            this.txtNumeroTramite.Name = "txtNumeroTramite";
            this.txtNumeroTramite.ReadOnly = true;
            this.txtNumeroTramite.Size = new System.Drawing.Size(302, 20);
            this.txtNumeroTramite.TabIndex = 4;
            // 
            // dgvValidarTramite
            // 
            this.dgvValidarTramite.AllowUserToAddRows = false;
            this.dgvValidarTramite.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvValidarTramite.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvValidarTramite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvValidarTramite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nidValidaciondgvColumna,
            this.nIdDetRequisitodgvColumna,
            this.nIdverifExpdgvColumna,
            this.nIdRequisitodgvColumna,
            this.desRequisitodgvColumna,
            this.dFechaValidaciondgvColumna,
            this.sidEstadoValidaciondgvColumna,
            this.desEstadoValidaciondgvColumna,
            this.sNumeroTramitedgvColumna,
            this.nidDetalledgvColumna,
            this.nIdFuentedgvColumna,
            this.desFuentedgvColumna,
            this.sIdTipoSustentodgvColumna,
            this.desSustentodgvColumna,
            this.xDocumentodgvColumna,
            this.descargadgvColumna,
            this.dFechaDocumentodgvColumna});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvValidarTramite.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvValidarTramite.Location = new System.Drawing.Point(7, 19);
            this.dgvValidarTramite.MultiSelect = false;
            this.dgvValidarTramite.Name = "dgvValidarTramite";
            this.dgvValidarTramite.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvValidarTramite.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvValidarTramite.RowHeadersVisible = false;
            this.dgvValidarTramite.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvValidarTramite.Size = new System.Drawing.Size(561, 211);
            this.dgvValidarTramite.TabIndex = 6;
            this.dgvValidarTramite.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvValidarTramite_CellContentClick);
            // 
            // nidValidaciondgvColumna
            // 
            this.nidValidaciondgvColumna.DataPropertyName = "nidValidacion";
            this.nidValidaciondgvColumna.HeaderText = "nidValidacion";
            this.nidValidaciondgvColumna.Name = "nidValidaciondgvColumna";
            this.nidValidaciondgvColumna.ReadOnly = true;
            this.nidValidaciondgvColumna.Visible = false;
            // 
            // nIdDetRequisitodgvColumna
            // 
            this.nIdDetRequisitodgvColumna.DataPropertyName = "nIdDetRequisito";
            this.nIdDetRequisitodgvColumna.HeaderText = "nIdDetRequisito";
            this.nIdDetRequisitodgvColumna.Name = "nIdDetRequisitodgvColumna";
            this.nIdDetRequisitodgvColumna.ReadOnly = true;
            this.nIdDetRequisitodgvColumna.Visible = false;
            // 
            // nIdverifExpdgvColumna
            // 
            this.nIdverifExpdgvColumna.DataPropertyName = "nIdverifExp";
            this.nIdverifExpdgvColumna.HeaderText = "nIdverifExp";
            this.nIdverifExpdgvColumna.Name = "nIdverifExpdgvColumna";
            this.nIdverifExpdgvColumna.ReadOnly = true;
            this.nIdverifExpdgvColumna.Visible = false;
            // 
            // nIdRequisitodgvColumna
            // 
            this.nIdRequisitodgvColumna.DataPropertyName = "nIdRequisito";
            this.nIdRequisitodgvColumna.HeaderText = "nIdRequisito";
            this.nIdRequisitodgvColumna.Name = "nIdRequisitodgvColumna";
            this.nIdRequisitodgvColumna.ReadOnly = true;
            this.nIdRequisitodgvColumna.Visible = false;
            // 
            // desRequisitodgvColumna
            // 
            this.desRequisitodgvColumna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.desRequisitodgvColumna.DataPropertyName = "desRequisito";
            this.desRequisitodgvColumna.HeaderText = "Requisito";
            this.desRequisitodgvColumna.Name = "desRequisitodgvColumna";
            this.desRequisitodgvColumna.ReadOnly = true;
            // 
            // dFechaValidaciondgvColumna
            // 
            this.dFechaValidaciondgvColumna.DataPropertyName = "dFechaValidacion";
            this.dFechaValidaciondgvColumna.HeaderText = "dFechaValidacion";
            this.dFechaValidaciondgvColumna.Name = "dFechaValidaciondgvColumna";
            this.dFechaValidaciondgvColumna.ReadOnly = true;
            this.dFechaValidaciondgvColumna.Visible = false;
            // 
            // sidEstadoValidaciondgvColumna
            // 
            this.sidEstadoValidaciondgvColumna.DataPropertyName = "sidEstadoValidacion";
            this.sidEstadoValidaciondgvColumna.HeaderText = "sidEstadoValidacion";
            this.sidEstadoValidaciondgvColumna.Name = "sidEstadoValidaciondgvColumna";
            this.sidEstadoValidaciondgvColumna.ReadOnly = true;
            this.sidEstadoValidaciondgvColumna.Visible = false;
            // 
            // desEstadoValidaciondgvColumna
            // 
            this.desEstadoValidaciondgvColumna.DataPropertyName = "desEstadoValidacion";
            this.desEstadoValidaciondgvColumna.HeaderText = "desEstadoValidacion";
            this.desEstadoValidaciondgvColumna.Name = "desEstadoValidaciondgvColumna";
            this.desEstadoValidaciondgvColumna.ReadOnly = true;
            this.desEstadoValidaciondgvColumna.Visible = false;
            // 
            // sNumeroTramitedgvColumna
            // 
            this.sNumeroTramitedgvColumna.DataPropertyName = "sNumeroTramite";
            this.sNumeroTramitedgvColumna.HeaderText = "sNumeroTramite";
            this.sNumeroTramitedgvColumna.Name = "sNumeroTramitedgvColumna";
            this.sNumeroTramitedgvColumna.ReadOnly = true;
            this.sNumeroTramitedgvColumna.Visible = false;
            // 
            // nidDetalledgvColumna
            // 
            this.nidDetalledgvColumna.DataPropertyName = "nidDetalle";
            this.nidDetalledgvColumna.HeaderText = "nidDetalle";
            this.nidDetalledgvColumna.Name = "nidDetalledgvColumna";
            this.nidDetalledgvColumna.ReadOnly = true;
            this.nidDetalledgvColumna.Visible = false;
            // 
            // nIdFuentedgvColumna
            // 
            this.nIdFuentedgvColumna.DataPropertyName = "nIdFuente";
            this.nIdFuentedgvColumna.HeaderText = "nIdFuente";
            this.nIdFuentedgvColumna.Name = "nIdFuentedgvColumna";
            this.nIdFuentedgvColumna.ReadOnly = true;
            this.nIdFuentedgvColumna.Visible = false;
            // 
            // desFuentedgvColumna
            // 
            this.desFuentedgvColumna.DataPropertyName = "desFuente";
            this.desFuentedgvColumna.HeaderText = "Fuente";
            this.desFuentedgvColumna.Name = "desFuentedgvColumna";
            this.desFuentedgvColumna.ReadOnly = true;
            // 
            // sIdTipoSustentodgvColumna
            // 
            this.sIdTipoSustentodgvColumna.DataPropertyName = "sIdTipoSustento";
            this.sIdTipoSustentodgvColumna.HeaderText = "sIdTipoSustento";
            this.sIdTipoSustentodgvColumna.Name = "sIdTipoSustentodgvColumna";
            this.sIdTipoSustentodgvColumna.ReadOnly = true;
            this.sIdTipoSustentodgvColumna.Visible = false;
            // 
            // desSustentodgvColumna
            // 
            this.desSustentodgvColumna.DataPropertyName = "desSustento";
            this.desSustentodgvColumna.HeaderText = "Tipo Validación";
            this.desSustentodgvColumna.Name = "desSustentodgvColumna";
            this.desSustentodgvColumna.ReadOnly = true;
            // 
            // xDocumentodgvColumna
            // 
            this.xDocumentodgvColumna.DataPropertyName = "xDocumento";
            this.xDocumentodgvColumna.HeaderText = "xDocumento";
            this.xDocumentodgvColumna.Name = "xDocumentodgvColumna";
            this.xDocumentodgvColumna.ReadOnly = true;
            this.xDocumentodgvColumna.Visible = false;
            // 
            // descargadgvColumna
            // 
            dataGridViewCellStyle4.NullValue = "Descargar";
            this.descargadgvColumna.DefaultCellStyle = dataGridViewCellStyle4;
            this.descargadgvColumna.HeaderText = "Adjunto";
            this.descargadgvColumna.Name = "descargadgvColumna";
            this.descargadgvColumna.ReadOnly = true;
            this.descargadgvColumna.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.descargadgvColumna.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.descargadgvColumna.Text = "Descargar";
            // 
            // dFechaDocumentodgvColumna
            // 
            this.dFechaDocumentodgvColumna.DataPropertyName = "dFechaDocumento";
            this.dFechaDocumentodgvColumna.HeaderText = "Fecha Doc";
            this.dFechaDocumentodgvColumna.Name = "dFechaDocumentodgvColumna";
            this.dFechaDocumentodgvColumna.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Número Trámite:";
            // 
            // gbDatos
            // 
            this.gbDatos.Controls.Add(this.txtNumeroTramite);
            this.gbDatos.Controls.Add(this.label4);
            this.gbDatos.Enabled = false;
            this.gbDatos.Location = new System.Drawing.Point(7, 8);
            this.gbDatos.Name = "gbDatos";
            this.gbDatos.Size = new System.Drawing.Size(576, 56);
            this.gbDatos.TabIndex = 16;
            this.gbDatos.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvValidarTramite);
            this.groupBox1.Location = new System.Drawing.Point(7, 67);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(576, 241);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // lblCantidad
            // 
            this.lblCantidad.AutoSize = true;
            this.lblCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidad.Location = new System.Drawing.Point(16, 311);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new System.Drawing.Size(129, 13);
            this.lblCantidad.TabIndex = 18;
            this.lblCantidad.Text = "Cantidad : X registros";
            // 
            // FrmValidacionTramiteAnterior
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 331);
            this.Controls.Add(this.lblCantidad);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbDatos);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmValidacionTramiteAnterior";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Listar Documentos de Validación Anterior";
            this.Load += new System.EventHandler(this.FrmValidacionTramite_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidarTramite)).EndInit();
            this.gbDatos.ResumeLayout(false);
            this.gbDatos.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
