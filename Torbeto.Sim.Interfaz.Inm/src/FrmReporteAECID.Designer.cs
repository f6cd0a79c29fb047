namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmReporteAECID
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            DgFicha = new System.Windows.Forms.DataGridView();
            sCodCitaWeb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sIdDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sIdPaisNacimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sSexo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaNacimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sSigla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Activo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            FechaRegistro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sNumeroTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            FechaTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sEstadoActual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Etapa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sAlerta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Operador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Dependencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dFechaCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            UsuarioCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PanCantidad = new System.Windows.Forms.Panel();
            LblTotal = new System.Windows.Forms.Label();
            CmdFormato = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)DgFicha).BeginInit();
            PanCantidad.SuspendLayout();
            SuspendLayout();
            // 
            // DgFicha
            // 
            DgFicha.AllowUserToAddRows = false;
            DgFicha.AllowUserToDeleteRows = false;
            DgFicha.AllowUserToResizeColumns = false;
            DgFicha.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            DgFicha.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            DgFicha.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            DgFicha.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DgFicha.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            DgFicha.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DgFicha.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { sCodCitaWeb, Nombre, sIdDocumento, sNumero, sIdPaisNacimiento, sSexo, dFechaNacimiento, sSigla, Activo, FechaRegistro, sNumeroTramite, FechaTramite, sEstadoActual, Etapa, sAlerta, Operador, Dependencia, dFechaCarga, UsuarioCarga });
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DgFicha.DefaultCellStyle = dataGridViewCellStyle6;
            DgFicha.Dock = System.Windows.Forms.DockStyle.Top;
            DgFicha.Location = new System.Drawing.Point(0, 0);
            DgFicha.MultiSelect = false;
            DgFicha.Name = "DgFicha";
            DgFicha.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DgFicha.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            DgFicha.RowHeadersVisible = false;
            DgFicha.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DgFicha.Size = new System.Drawing.Size(899, 376);
            DgFicha.TabIndex = 74;
            // 
            // sCodCitaWeb
            // 
            sCodCitaWeb.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            sCodCitaWeb.DataPropertyName = "sCodCitaWeb";
            sCodCitaWeb.HeaderText = "Código";
            sCodCitaWeb.Name = "sCodCitaWeb";
            sCodCitaWeb.ReadOnly = true;
            sCodCitaWeb.Width = 71;
            // 
            // Nombre
            // 
            Nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            Nombre.DataPropertyName = "Nombre";
            Nombre.HeaderText = "Nombre";
            Nombre.Name = "Nombre";
            Nombre.ReadOnly = true;
            Nombre.Width = 75;
            // 
            // sIdDocumento
            // 
            sIdDocumento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            sIdDocumento.DataPropertyName = "sIdDocumento";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            sIdDocumento.DefaultCellStyle = dataGridViewCellStyle9;
            sIdDocumento.HeaderText = "TipoDocumento";
            sIdDocumento.Name = "sIdDocumento";
            sIdDocumento.ReadOnly = true;
            sIdDocumento.Width = 121;
            // 
            // sNumero
            // 
            sNumero.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            sNumero.DataPropertyName = "sNumero";
            sNumero.HeaderText = "Número";
            sNumero.Name = "sNumero";
            sNumero.ReadOnly = true;
            sNumero.Width = 75;
            // 
            // sIdPaisNacimiento
            // 
            sIdPaisNacimiento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            sIdPaisNacimiento.DataPropertyName = "sIdPaisNacimiento";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            sIdPaisNacimiento.DefaultCellStyle = dataGridViewCellStyle11;
            sIdPaisNacimiento.HeaderText = "PaisNacimiento";
            sIdPaisNacimiento.Name = "sIdPaisNacimiento";
            sIdPaisNacimiento.ReadOnly = true;
            sIdPaisNacimiento.Width = 119;
            // 
            // sSexo
            // 
            sSexo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            sSexo.DataPropertyName = "sSexo";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            sSexo.DefaultCellStyle = dataGridViewCellStyle12;
            sSexo.HeaderText = "Sexo";
            sSexo.Name = "sSexo";
            sSexo.ReadOnly = true;
            sSexo.Width = 60;
            // 
            // dFechaNacimiento
            // 
            dFechaNacimiento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dFechaNacimiento.DataPropertyName = "dFechaNacimiento";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Format = "d";
            dataGridViewCellStyle13.NullValue = null;
            dFechaNacimiento.DefaultCellStyle = dataGridViewCellStyle13;
            dFechaNacimiento.HeaderText = "FechaNacimiento";
            dFechaNacimiento.Name = "dFechaNacimiento";
            dFechaNacimiento.ReadOnly = true;
            dFechaNacimiento.Width = 130;
            // 
            // sSigla
            // 
            sSigla.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            sSigla.DataPropertyName = "sSigla";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            sSigla.DefaultCellStyle = dataGridViewCellStyle15;
            sSigla.HeaderText = "Sigla";
            sSigla.Name = "sSigla";
            sSigla.ReadOnly = true;
            sSigla.Width = 60;
            // 
            // Activo
            // 
            Activo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            Activo.DataPropertyName = "Activo";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Activo.DefaultCellStyle = dataGridViewCellStyle16;
            Activo.HeaderText = "Activo";
            Activo.Name = "Activo";
            Activo.ReadOnly = true;
            Activo.Width = 68;
            // 
            // FechaRegistro
            // 
            FechaRegistro.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            FechaRegistro.DataPropertyName = "FechaRegistro";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.Format = "d";
            FechaRegistro.DefaultCellStyle = dataGridViewCellStyle18;
            FechaRegistro.HeaderText = "FechaRegistro";
            FechaRegistro.Name = "FechaRegistro";
            FechaRegistro.ReadOnly = true;
            FechaRegistro.Width = 114;
            // 
            // sNumeroTramite
            // 
            sNumeroTramite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            sNumeroTramite.DataPropertyName = "sNumeroTramite";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            sNumeroTramite.DefaultCellStyle = dataGridViewCellStyle19;
            sNumeroTramite.HeaderText = "NúmeroTramite";
            sNumeroTramite.Name = "sNumeroTramite";
            sNumeroTramite.ReadOnly = true;
            sNumeroTramite.Width = 117;
            // 
            // FechaTramite
            // 
            FechaTramite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            FechaTramite.DataPropertyName = "FechaTramite";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.Format = "d";
            FechaTramite.DefaultCellStyle = dataGridViewCellStyle21;
            FechaTramite.HeaderText = "FechaTrámite";
            FechaTramite.Name = "FechaTramite";
            FechaTramite.ReadOnly = true;
            FechaTramite.Width = 109;
            // 
            // sEstadoActual
            // 
            sEstadoActual.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            sEstadoActual.DataPropertyName = "sEstadoActual";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            sEstadoActual.DefaultCellStyle = dataGridViewCellStyle23;
            sEstadoActual.HeaderText = "EstadoActual";
            sEstadoActual.Name = "sEstadoActual";
            sEstadoActual.ReadOnly = true;
            sEstadoActual.Width = 107;
            // 
            // Etapa
            // 
            Etapa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            Etapa.DataPropertyName = "Etapa";
            Etapa.HeaderText = "Etapa";
            Etapa.Name = "Etapa";
            Etapa.ReadOnly = true;
            Etapa.Width = 65;
            // 
            // sAlerta
            // 
            sAlerta.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            sAlerta.DataPropertyName = "sAlerta";
            sAlerta.HeaderText = "Alerta";
            sAlerta.Name = "sAlerta";
            sAlerta.ReadOnly = true;
            sAlerta.Width = 65;
            // 
            // Operador
            // 
            Operador.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            Operador.DataPropertyName = "Operador";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Operador.DefaultCellStyle = dataGridViewCellStyle25;
            Operador.HeaderText = "Operador";
            Operador.Name = "Operador";
            Operador.ReadOnly = true;
            Operador.Width = 84;
            // 
            // Dependencia
            // 
            Dependencia.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            Dependencia.DataPropertyName = "Dependencia";
            Dependencia.HeaderText = "Dependencia";
            Dependencia.Name = "Dependencia";
            Dependencia.ReadOnly = true;
            Dependencia.Width = 107;
            // 
            // dFechaCarga
            // 
            dFechaCarga.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dFechaCarga.DataPropertyName = "dFechaCarga";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.Format = "d";
            dataGridViewCellStyle26.NullValue = null;
            dFechaCarga.DefaultCellStyle = dataGridViewCellStyle26;
            dFechaCarga.HeaderText = "FechaCarga";
            dFechaCarga.Name = "dFechaCarga";
            dFechaCarga.ReadOnly = true;
            // 
            // UsuarioCarga
            // 
            UsuarioCarga.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            UsuarioCarga.DataPropertyName = "UsuarioCarga";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            UsuarioCarga.DefaultCellStyle = dataGridViewCellStyle28;
            UsuarioCarga.HeaderText = "UsuarioCarga";
            UsuarioCarga.Name = "UsuarioCarga";
            UsuarioCarga.ReadOnly = true;
            UsuarioCarga.Width = 108;
            // 
            // PanCantidad
            // 
            PanCantidad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PanCantidad.Controls.Add(LblTotal);
            PanCantidad.Dock = System.Windows.Forms.DockStyle.Top;
            PanCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            PanCantidad.Location = new System.Drawing.Point(0, 376);
            PanCantidad.Name = "PanCantidad";
            PanCantidad.Size = new System.Drawing.Size(899, 21);
            PanCantidad.TabIndex = 76;
            // 
            // LblTotal
            // 
            LblTotal.AutoSize = true;
            LblTotal.Dock = System.Windows.Forms.DockStyle.Left;
            LblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            LblTotal.ForeColor = System.Drawing.Color.Blue;
            LblTotal.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            LblTotal.Location = new System.Drawing.Point(0, 0);
            LblTotal.Name = "LblTotal";
            LblTotal.Size = new System.Drawing.Size(198, 16);
            LblTotal.TabIndex = 0;
            LblTotal.Text = "Se encontraron 00 registros";
            // 
            // CmdFormato
            // 
            CmdFormato.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            CmdFormato.Location = new System.Drawing.Point(772, 406);
            CmdFormato.Name = "CmdFormato";
            CmdFormato.Size = new System.Drawing.Size(115, 23);
            CmdFormato.TabIndex = 77;
            CmdFormato.Text = "Exportar Excel";
            CmdFormato.UseVisualStyleBackColor = true;
            CmdFormato.Click += CmdFormato_Click;
            // 
            // FrmReporteAECID
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(899, 434);
            Controls.Add(CmdFormato);
            Controls.Add(PanCantidad);
            Controls.Add(DgFicha);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmReporteAECID";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Reporte Beneficiarios AECID";
            Load += FrmReporteAECID_Load;
            ((System.ComponentModel.ISupportInitialize)DgFicha).EndInit();
            PanCantidad.ResumeLayout(false);
            PanCantidad.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.DataGridView DgFicha;
        private System.Windows.Forms.Panel PanCantidad;
        private System.Windows.Forms.Label LblTotal;
        private System.Windows.Forms.Button CmdFormato;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCodCitaWeb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumero;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdPaisNacimiento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSexo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaNacimiento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSigla;
        private System.Windows.Forms.DataGridViewTextBoxColumn Activo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaRegistro;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn sEstadoActual;
        private System.Windows.Forms.DataGridViewTextBoxColumn Etapa;
        private System.Windows.Forms.DataGridViewTextBoxColumn sAlerta;
        private System.Windows.Forms.DataGridViewTextBoxColumn Operador;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dependencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaCarga;
        private System.Windows.Forms.DataGridViewTextBoxColumn UsuarioCarga;
    }
}
