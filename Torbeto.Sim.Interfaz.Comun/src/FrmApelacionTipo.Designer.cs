namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmApelacionTipo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rdb_fundado_Pronunciamiento = new System.Windows.Forms.RadioButton();
            this.rdb_Fundado_Aprobacion = new System.Windows.Forms.RadioButton();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.CmdGrabar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdb_fundado_Pronunciamiento
            // 
            this.rdb_fundado_Pronunciamiento.AutoSize = true;
            this.rdb_fundado_Pronunciamiento.Location = new System.Drawing.Point(35, 48);
            this.rdb_fundado_Pronunciamiento.Name = "rdb_fundado_Pronunciamiento";
            this.rdb_fundado_Pronunciamiento.Size = new System.Drawing.Size(205, 17);
            this.rdb_fundado_Pronunciamiento.TabIndex = 115;
            this.rdb_fundado_Pronunciamiento.Text = "Fundado con Nuevo Pronunciamiento";
            this.rdb_fundado_Pronunciamiento.UseVisualStyleBackColor = true;
            // 
            // rdb_Fundado_Aprobacion
            // 
            this.rdb_Fundado_Aprobacion.AutoSize = true;
            this.rdb_Fundado_Aprobacion.Location = new System.Drawing.Point(35, 27);
            this.rdb_Fundado_Aprobacion.Name = "rdb_Fundado_Aprobacion";
            this.rdb_Fundado_Aprobacion.Size = new System.Drawing.Size(145, 17);
            this.rdb_Fundado_Aprobacion.TabIndex = 114;
            this.rdb_Fundado_Aprobacion.Text = "Fundado con Aprobación";
            this.rdb_Fundado_Aprobacion.UseVisualStyleBackColor = true;
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCerrar.ForeColor = System.Drawing.SystemColors.InfoText;
            this.cmdCerrar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.salir;
            this.cmdCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCerrar.Location = new System.Drawing.Point(178, 87);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(98, 36);
            this.cmdCerrar.TabIndex = 117;
            this.cmdCerrar.Text = "&Cancelar";
            this.cmdCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCerrar.UseVisualStyleBackColor = false;
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // CmdGrabar
            // 
            this.CmdGrabar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CmdGrabar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdGrabar.ForeColor = System.Drawing.SystemColors.InfoText;
            this.CmdGrabar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.saveHS;
            this.CmdGrabar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdGrabar.Location = new System.Drawing.Point(56, 87);
            this.CmdGrabar.Name = "CmdGrabar";
            this.CmdGrabar.Size = new System.Drawing.Size(100, 36);
            this.CmdGrabar.TabIndex = 116;
            this.CmdGrabar.Text = "&Aceptar";
            this.CmdGrabar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdGrabar.UseVisualStyleBackColor = false;
            this.CmdGrabar.Click += new System.EventHandler(this.CmdGrabar_Click);
            // 
            // FrmApelacionTipo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 151);
            this.Controls.Add(this.cmdCerrar);
            this.Controls.Add(this.CmdGrabar);
            this.Controls.Add(this.rdb_fundado_Pronunciamiento);
            this.Controls.Add(this.rdb_Fundado_Aprobacion);
            this.Name = "FrmApelacionTipo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FUNDADO";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rdb_fundado_Pronunciamiento;
        private System.Windows.Forms.RadioButton rdb_Fundado_Aprobacion;
        private System.Windows.Forms.Button cmdCerrar;
        private System.Windows.Forms.Button CmdGrabar;
    }
}
