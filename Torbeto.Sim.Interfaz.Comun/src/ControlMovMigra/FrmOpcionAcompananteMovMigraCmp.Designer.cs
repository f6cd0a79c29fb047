namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    partial class FrmOpcionAcompananteMovMigraCmp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RdSinAcompanante = new System.Windows.Forms.RadioButton();
            this.RdAcompanante = new System.Windows.Forms.RadioButton();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.dgHistorialMovMigra_D = new System.Windows.Forms.DataGridView();
            this.sIdMovMigratorio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColuIdPersonaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sTipoB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaControlB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaDigitaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisMovB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDependenciaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreDependenciaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdViaTransporteB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdModuloDigitaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDocumentoIti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroDocIti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPaternoB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sMaternoB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSexo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaNacimientoB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisNacionalidadB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreUsu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHistorialMovMigra_D)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RdSinAcompanante);
            this.groupBox1.Controls.Add(this.RdAcompanante);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(433, 184);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 30);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Opción";
            this.groupBox1.Visible = false;
            // 
            // RdSinAcompanante
            // 
            this.RdSinAcompanante.AutoSize = true;
            this.RdSinAcompanante.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RdSinAcompanante.Location = new System.Drawing.Point(235, 22);
            this.RdSinAcompanante.Name = "RdSinAcompanante";
            this.RdSinAcompanante.Size = new System.Drawing.Size(137, 19);
            this.RdSinAcompanante.TabIndex = 1;
            this.RdSinAcompanante.TabStop = true;
            this.RdSinAcompanante.Text = "Sin Acompañante";
            this.RdSinAcompanante.UseVisualStyleBackColor = true;
            // 
            // RdAcompanante
            // 
            this.RdAcompanante.AutoSize = true;
            this.RdAcompanante.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RdAcompanante.Location = new System.Drawing.Point(43, 22);
            this.RdAcompanante.Name = "RdAcompanante";
            this.RdAcompanante.Size = new System.Drawing.Size(141, 19);
            this.RdAcompanante.TabIndex = 0;
            this.RdAcompanante.TabStop = true;
            this.RdAcompanante.Text = "Con Acompañante";
            this.RdAcompanante.UseVisualStyleBackColor = true;
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCancelar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.salir;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(410, 430);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(98, 35);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnAceptar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.saveHS;
            this.btnAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAceptar.Location = new System.Drawing.Point(637, 430);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(98, 35);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // dgHistorialMovMigra_D
            // 
            this.dgHistorialMovMigra_D.AllowUserToAddRows = false;
            this.dgHistorialMovMigra_D.AllowUserToDeleteRows = false;
            this.dgHistorialMovMigra_D.AllowUserToResizeColumns = false;
            this.dgHistorialMovMigra_D.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.dgHistorialMovMigra_D.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgHistorialMovMigra_D.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgHistorialMovMigra_D.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHistorialMovMigra_D.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgHistorialMovMigra_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgHistorialMovMigra_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sIdMovMigratorio,
            this.ColuIdPersonaB,
            this.Sel,
            this.sTipoB,
            this.dFechaControlB,
            this.dFechaDigitaB,
            this.sIdPaisMovB,
            this.sIdDependenciaB,
            this.sNombreDependenciaB,
            this.sIdViaTransporteB,
            this.sIdModuloDigitaB,
            this.sIdDocumentoIti,
            this.sNumeroDocIti,
            this.sPaternoB,
            this.sMaternoB,
            this.sNombreB,
            this.sSexo,
            this.dFechaNacimientoB,
            this.sIdPaisNacionalidadB,
            this.sDescripcion,
            this.sNombreUsu});
            this.dgHistorialMovMigra_D.Location = new System.Drawing.Point(33, 87);
            this.dgHistorialMovMigra_D.MultiSelect = false;
            this.dgHistorialMovMigra_D.Name = "dgHistorialMovMigra_D";
            this.dgHistorialMovMigra_D.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHistorialMovMigra_D.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgHistorialMovMigra_D.RowHeadersVisible = false;
            this.dgHistorialMovMigra_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgHistorialMovMigra_D.Size = new System.Drawing.Size(1055, 322);
            this.dgHistorialMovMigra_D.TabIndex = 6;
            this.dgHistorialMovMigra_D.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHistorialMovMigra_D_CellContentClick);
            // 
            // sIdMovMigratorio
            // 
            this.sIdMovMigratorio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdMovMigratorio.DataPropertyName = "sIdMovMigratorio";
            this.sIdMovMigratorio.HeaderText = "sIdMovMigratorio";
            this.sIdMovMigratorio.Name = "sIdMovMigratorio";
            this.sIdMovMigratorio.ReadOnly = true;
            this.sIdMovMigratorio.Visible = false;
            // 
            // ColuIdPersonaB
            // 
            this.ColuIdPersonaB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColuIdPersonaB.DataPropertyName = "uIdPersona";
            this.ColuIdPersonaB.HeaderText = "ColuIdPersonaB";
            this.ColuIdPersonaB.Name = "ColuIdPersonaB";
            this.ColuIdPersonaB.ReadOnly = true;
            this.ColuIdPersonaB.Visible = false;
            // 
            // Sel
            // 
            this.Sel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Sel.HeaderText = "Sel.";
            this.Sel.Name = "Sel";
            this.Sel.ReadOnly = true;
            this.Sel.Width = 40;
            // 
            // sTipoB
            // 
            this.sTipoB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sTipoB.DataPropertyName = "sTipo";
            this.sTipoB.HeaderText = "Tipo Mov.";
            this.sTipoB.Name = "sTipoB";
            this.sTipoB.ReadOnly = true;
            this.sTipoB.Width = 94;
            // 
            // dFechaControlB
            // 
            this.dFechaControlB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaControlB.DataPropertyName = "dFechaControl";
            this.dFechaControlB.HeaderText = "Fecha Mov. Mig.";
            this.dFechaControlB.Name = "dFechaControlB";
            this.dFechaControlB.ReadOnly = true;
            this.dFechaControlB.Width = 137;
            // 
            // dFechaDigitaB
            // 
            this.dFechaDigitaB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaDigitaB.DataPropertyName = "dFechaDigita";
            this.dFechaDigitaB.HeaderText = "Fecha Digitación";
            this.dFechaDigitaB.Name = "dFechaDigitaB";
            this.dFechaDigitaB.ReadOnly = true;
            this.dFechaDigitaB.Width = 140;
            // 
            // sIdPaisMovB
            // 
            this.sIdPaisMovB.DataPropertyName = "sIdPaisMov";
            this.sIdPaisMovB.HeaderText = "País Mov.";
            this.sIdPaisMovB.Name = "sIdPaisMovB";
            this.sIdPaisMovB.ReadOnly = true;
            this.sIdPaisMovB.Width = 94;
            // 
            // sIdDependenciaB
            // 
            this.sIdDependenciaB.DataPropertyName = "sIdDependencia";
            this.sIdDependenciaB.HeaderText = "DependenciaID";
            this.sIdDependenciaB.Name = "sIdDependenciaB";
            this.sIdDependenciaB.ReadOnly = true;
            this.sIdDependenciaB.Visible = false;
            this.sIdDependenciaB.Width = 131;
            // 
            // sNombreDependenciaB
            // 
            this.sNombreDependenciaB.DataPropertyName = "sNombreDependencia";
            this.sNombreDependenciaB.HeaderText = "Dependencia";
            this.sNombreDependenciaB.Name = "sNombreDependenciaB";
            this.sNombreDependenciaB.ReadOnly = true;
            this.sNombreDependenciaB.Width = 117;
            // 
            // sIdViaTransporteB
            // 
            this.sIdViaTransporteB.DataPropertyName = "sIdViaTransporte";
            this.sIdViaTransporteB.HeaderText = "Vía Transp.";
            this.sIdViaTransporteB.Name = "sIdViaTransporteB";
            this.sIdViaTransporteB.ReadOnly = true;
            this.sIdViaTransporteB.Width = 104;
            // 
            // sIdModuloDigitaB
            // 
            this.sIdModuloDigitaB.DataPropertyName = "sIdModuloDigita";
            this.sIdModuloDigitaB.HeaderText = "Módulo Dig.";
            this.sIdModuloDigitaB.Name = "sIdModuloDigitaB";
            this.sIdModuloDigitaB.ReadOnly = true;
            this.sIdModuloDigitaB.Width = 110;
            // 
            // sIdDocumentoIti
            // 
            this.sIdDocumentoIti.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdDocumentoIti.DataPropertyName = "sIdDocumento";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sIdDocumentoIti.DefaultCellStyle = dataGridViewCellStyle4;
            this.sIdDocumentoIti.HeaderText = "Tip. Doc.";
            this.sIdDocumentoIti.Name = "sIdDocumentoIti";
            this.sIdDocumentoIti.ReadOnly = true;
            this.sIdDocumentoIti.Width = 89;
            // 
            // sNumeroDocIti
            // 
            this.sNumeroDocIti.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumeroDocIti.DataPropertyName = "sNumeroDoc";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sNumeroDocIti.DefaultCellStyle = dataGridViewCellStyle5;
            this.sNumeroDocIti.HeaderText = "Número Doc.";
            this.sNumeroDocIti.Name = "sNumeroDocIti";
            this.sNumeroDocIti.ReadOnly = true;
            this.sNumeroDocIti.Width = 116;
            // 
            // sPaternoB
            // 
            this.sPaternoB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sPaternoB.DataPropertyName = "sPaterno";
            this.sPaternoB.HeaderText = "Paterno";
            this.sPaternoB.Name = "sPaternoB";
            this.sPaternoB.ReadOnly = true;
            this.sPaternoB.Width = 82;
            // 
            // sMaternoB
            // 
            this.sMaternoB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sMaternoB.DataPropertyName = "sMaterno";
            this.sMaternoB.HeaderText = "Materno";
            this.sMaternoB.Name = "sMaternoB";
            this.sMaternoB.ReadOnly = true;
            this.sMaternoB.Width = 85;
            // 
            // sNombreB
            // 
            this.sNombreB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNombreB.DataPropertyName = "sNombres";
            this.sNombreB.HeaderText = "Nombre";
            this.sNombreB.Name = "sNombreB";
            this.sNombreB.ReadOnly = true;
            this.sNombreB.Width = 83;
            // 
            // sSexo
            // 
            this.sSexo.DataPropertyName = "sSexo";
            this.sSexo.HeaderText = "Sexo";
            this.sSexo.Name = "sSexo";
            this.sSexo.ReadOnly = true;
            this.sSexo.Width = 64;
            // 
            // dFechaNacimientoB
            // 
            this.dFechaNacimientoB.DataPropertyName = "dFechaNacimiento";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "d";
            dataGridViewCellStyle6.NullValue = null;
            this.dFechaNacimientoB.DefaultCellStyle = dataGridViewCellStyle6;
            this.dFechaNacimientoB.HeaderText = "FechaNacimiento";
            this.dFechaNacimientoB.Name = "dFechaNacimientoB";
            this.dFechaNacimientoB.ReadOnly = true;
            this.dFechaNacimientoB.Width = 144;
            // 
            // sIdPaisNacionalidadB
            // 
            this.sIdPaisNacionalidadB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisNacionalidadB.DataPropertyName = "sIdPaisNacionalidad";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sIdPaisNacionalidadB.DefaultCellStyle = dataGridViewCellStyle7;
            this.sIdPaisNacionalidadB.HeaderText = "Nacionalidad";
            this.sIdPaisNacionalidadB.Name = "sIdPaisNacionalidadB";
            this.sIdPaisNacionalidadB.ReadOnly = true;
            this.sIdPaisNacionalidadB.Width = 117;
            // 
            // sDescripcion
            // 
            this.sDescripcion.DataPropertyName = "sDescripcion";
            this.sDescripcion.HeaderText = "Calidad Mig.";
            this.sDescripcion.Name = "sDescripcion";
            this.sDescripcion.ReadOnly = true;
            this.sDescripcion.Width = 113;
            // 
            // sNombreUsu
            // 
            this.sNombreUsu.DataPropertyName = "sNombreUsu";
            this.sNombreUsu.HeaderText = "Usuario";
            this.sNombreUsu.Name = "sNombreUsu";
            this.sNombreUsu.ReadOnly = true;
            this.sNombreUsu.Width = 82;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label1.Location = new System.Drawing.Point(109, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(897, 34);
            this.label1.TabIndex = 7;
            this.label1.Text = "Seleccionar el Movimiento Migratorio, de la persona Mayor de edad que acompaña al" +
    " menor de edad.\r\n";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmOpcionAcompananteMovMigraCmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 476);
            this.ControlBox = false;
            this.Controls.Add(this.dgHistorialMovMigra_D);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "FrmOpcionAcompananteMovMigraCmp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleccionar Último Movimiento Migratorio";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHistorialMovMigra_D)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.DataGridView dgHistorialMovMigra_D;
        private System.Windows.Forms.RadioButton RdSinAcompanante;
        private System.Windows.Forms.RadioButton RdAcompanante;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdMovMigratorio;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColuIdPersonaB;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Sel;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTipoB;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaControlB;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaDigitaB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdPaisMovB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDependenciaB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombreDependenciaB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdViaTransporteB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdModuloDigitaB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDocumentoIti;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroDocIti;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPaternoB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sMaternoB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombreB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSexo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaNacimientoB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdPaisNacionalidadB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombreUsu;
    }
}
