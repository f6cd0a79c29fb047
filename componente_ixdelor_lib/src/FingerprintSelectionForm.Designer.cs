namespace componente_ixdelor_lib
{
    partial class FingerprintSelectionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FingerprintSelectionForm));
            this.dedosDerechaPanel = new System.Windows.Forms.Panel();
            this.meniqueDerechoCheckBox = new System.Windows.Forms.CheckBox();
            this.anularDerechoCheckBox = new System.Windows.Forms.CheckBox();
            this.medioDerechoCheckBox = new System.Windows.Forms.CheckBox();
            this.indiceDerechoCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dedosIzquierdaPanel = new System.Windows.Forms.Panel();
            this.indiceIzquierdoCheckBox = new System.Windows.Forms.CheckBox();
            this.medioIzquierdoCheckBox = new System.Windows.Forms.CheckBox();
            this.anularIzquierdoCheckBox = new System.Windows.Forms.CheckBox();
            this.meniqueIzquierdoCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.dedosPulgaresPanel = new System.Windows.Forms.Panel();
            this.pulgarDerechoCheckBox = new System.Windows.Forms.CheckBox();
            this.pulgarIzquierdoCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.mensajePanel = new System.Windows.Forms.Panel();
            this.mensajeAlert = new custom_winform_controls.Alert();
            this.okButton = new custom_winform_controls.PlainButton();
            this.cancelButton = new custom_winform_controls.PlainButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dedosDerechaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.dedosIzquierdaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.dedosPulgaresPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.buttonsPanel.SuspendLayout();
            this.mensajePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dedosDerechaPanel
            // 
            this.dedosDerechaPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.dedosDerechaPanel.Controls.Add(this.meniqueDerechoCheckBox);
            this.dedosDerechaPanel.Controls.Add(this.anularDerechoCheckBox);
            this.dedosDerechaPanel.Controls.Add(this.medioDerechoCheckBox);
            this.dedosDerechaPanel.Controls.Add(this.indiceDerechoCheckBox);
            this.dedosDerechaPanel.Controls.Add(this.pictureBox1);
            this.dedosDerechaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dedosDerechaPanel.Location = new System.Drawing.Point(0, 65);
            this.dedosDerechaPanel.Name = "dedosDerechaPanel";
            this.dedosDerechaPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.dedosDerechaPanel.Size = new System.Drawing.Size(706, 413);
            this.dedosDerechaPanel.TabIndex = 0;
            // 
            // meniqueDerechoCheckBox
            // 
            this.meniqueDerechoCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.meniqueDerechoCheckBox.AutoSize = true;
            this.meniqueDerechoCheckBox.Location = new System.Drawing.Point(437, 115);
            this.meniqueDerechoCheckBox.Name = "meniqueDerechoCheckBox";
            this.meniqueDerechoCheckBox.Size = new System.Drawing.Size(15, 14);
            this.meniqueDerechoCheckBox.TabIndex = 3;
            this.meniqueDerechoCheckBox.UseVisualStyleBackColor = true;
            // 
            // anularDerechoCheckBox
            // 
            this.anularDerechoCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.anularDerechoCheckBox.AutoSize = true;
            this.anularDerechoCheckBox.Location = new System.Drawing.Point(401, 93);
            this.anularDerechoCheckBox.Name = "anularDerechoCheckBox";
            this.anularDerechoCheckBox.Size = new System.Drawing.Size(15, 14);
            this.anularDerechoCheckBox.TabIndex = 2;
            this.anularDerechoCheckBox.UseVisualStyleBackColor = true;
            // 
            // medioDerechoCheckBox
            // 
            this.medioDerechoCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.medioDerechoCheckBox.AutoSize = true;
            this.medioDerechoCheckBox.Location = new System.Drawing.Point(365, 72);
            this.medioDerechoCheckBox.Name = "medioDerechoCheckBox";
            this.medioDerechoCheckBox.Size = new System.Drawing.Size(15, 14);
            this.medioDerechoCheckBox.TabIndex = 1;
            this.medioDerechoCheckBox.UseVisualStyleBackColor = true;
            // 
            // indiceDerechoCheckBox
            // 
            this.indiceDerechoCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.indiceDerechoCheckBox.AutoSize = true;
            this.indiceDerechoCheckBox.Location = new System.Drawing.Point(328, 91);
            this.indiceDerechoCheckBox.Name = "indiceDerechoCheckBox";
            this.indiceDerechoCheckBox.Size = new System.Drawing.Size(15, 14);
            this.indiceDerechoCheckBox.TabIndex = 0;
            this.indiceDerechoCheckBox.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::componente_ixdelor_lib.Properties.Resources.derecha_1;
            this.pictureBox1.Location = new System.Drawing.Point(10, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(686, 413);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // dedosIzquierdaPanel
            // 
            this.dedosIzquierdaPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.dedosIzquierdaPanel.Controls.Add(this.indiceIzquierdoCheckBox);
            this.dedosIzquierdaPanel.Controls.Add(this.medioIzquierdoCheckBox);
            this.dedosIzquierdaPanel.Controls.Add(this.anularIzquierdoCheckBox);
            this.dedosIzquierdaPanel.Controls.Add(this.meniqueIzquierdoCheckBox);
            this.dedosIzquierdaPanel.Controls.Add(this.pictureBox3);
            this.dedosIzquierdaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dedosIzquierdaPanel.Location = new System.Drawing.Point(0, 65);
            this.dedosIzquierdaPanel.Name = "dedosIzquierdaPanel";
            this.dedosIzquierdaPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.dedosIzquierdaPanel.Size = new System.Drawing.Size(706, 413);
            this.dedosIzquierdaPanel.TabIndex = 1;
            // 
            // indiceIzquierdoCheckBox
            // 
            this.indiceIzquierdoCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.indiceIzquierdoCheckBox.AutoSize = true;
            this.indiceIzquierdoCheckBox.Location = new System.Drawing.Point(363, 93);
            this.indiceIzquierdoCheckBox.Name = "indiceIzquierdoCheckBox";
            this.indiceIzquierdoCheckBox.Size = new System.Drawing.Size(15, 14);
            this.indiceIzquierdoCheckBox.TabIndex = 8;
            this.indiceIzquierdoCheckBox.UseVisualStyleBackColor = true;
            // 
            // medioIzquierdoCheckBox
            // 
            this.medioIzquierdoCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.medioIzquierdoCheckBox.AutoSize = true;
            this.medioIzquierdoCheckBox.Location = new System.Drawing.Point(327, 72);
            this.medioIzquierdoCheckBox.Name = "medioIzquierdoCheckBox";
            this.medioIzquierdoCheckBox.Size = new System.Drawing.Size(15, 14);
            this.medioIzquierdoCheckBox.TabIndex = 7;
            this.medioIzquierdoCheckBox.UseVisualStyleBackColor = true;
            // 
            // anularIzquierdoCheckBox
            // 
            this.anularIzquierdoCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.anularIzquierdoCheckBox.AutoSize = true;
            this.anularIzquierdoCheckBox.Location = new System.Drawing.Point(291, 93);
            this.anularIzquierdoCheckBox.Name = "anularIzquierdoCheckBox";
            this.anularIzquierdoCheckBox.Size = new System.Drawing.Size(15, 14);
            this.anularIzquierdoCheckBox.TabIndex = 6;
            this.anularIzquierdoCheckBox.UseVisualStyleBackColor = true;
            // 
            // meniqueIzquierdoCheckBox
            // 
            this.meniqueIzquierdoCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.meniqueIzquierdoCheckBox.AutoSize = true;
            this.meniqueIzquierdoCheckBox.Location = new System.Drawing.Point(255, 114);
            this.meniqueIzquierdoCheckBox.Name = "meniqueIzquierdoCheckBox";
            this.meniqueIzquierdoCheckBox.Size = new System.Drawing.Size(15, 14);
            this.meniqueIzquierdoCheckBox.TabIndex = 5;
            this.meniqueIzquierdoCheckBox.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(10, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(686, 413);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 9;
            this.pictureBox3.TabStop = false;
            // 
            // dedosPulgaresPanel
            // 
            this.dedosPulgaresPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.dedosPulgaresPanel.Controls.Add(this.pulgarDerechoCheckBox);
            this.dedosPulgaresPanel.Controls.Add(this.pulgarIzquierdoCheckBox);
            this.dedosPulgaresPanel.Controls.Add(this.pictureBox2);
            this.dedosPulgaresPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dedosPulgaresPanel.Location = new System.Drawing.Point(0, 65);
            this.dedosPulgaresPanel.Name = "dedosPulgaresPanel";
            this.dedosPulgaresPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.dedosPulgaresPanel.Size = new System.Drawing.Size(706, 413);
            this.dedosPulgaresPanel.TabIndex = 2;
            // 
            // pulgarDerechoCheckBox
            // 
            this.pulgarDerechoCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pulgarDerechoCheckBox.AutoSize = true;
            this.pulgarDerechoCheckBox.Location = new System.Drawing.Point(381, 182);
            this.pulgarDerechoCheckBox.Name = "pulgarDerechoCheckBox";
            this.pulgarDerechoCheckBox.Size = new System.Drawing.Size(15, 14);
            this.pulgarDerechoCheckBox.TabIndex = 11;
            this.pulgarDerechoCheckBox.UseVisualStyleBackColor = true;
            // 
            // pulgarIzquierdoCheckBox
            // 
            this.pulgarIzquierdoCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pulgarIzquierdoCheckBox.AutoSize = true;
            this.pulgarIzquierdoCheckBox.Location = new System.Drawing.Point(310, 182);
            this.pulgarIzquierdoCheckBox.Name = "pulgarIzquierdoCheckBox";
            this.pulgarIzquierdoCheckBox.Size = new System.Drawing.Size(15, 14);
            this.pulgarIzquierdoCheckBox.TabIndex = 10;
            this.pulgarIzquierdoCheckBox.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Image = global::componente_ixdelor_lib.Properties.Resources.pulgares_1;
            this.pictureBox2.Location = new System.Drawing.Point(10, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(686, 413);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonsPanel.Controls.Add(this.okButton);
            this.buttonsPanel.Controls.Add(this.panel1);
            this.buttonsPanel.Controls.Add(this.cancelButton);
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonsPanel.Location = new System.Drawing.Point(0, 478);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Padding = new System.Windows.Forms.Padding(10);
            this.buttonsPanel.Size = new System.Drawing.Size(706, 65);
            this.buttonsPanel.TabIndex = 3;
            // 
            // mensajePanel
            // 
            this.mensajePanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.mensajePanel.Controls.Add(this.mensajeAlert);
            this.mensajePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mensajePanel.Location = new System.Drawing.Point(0, 0);
            this.mensajePanel.Name = "mensajePanel";
            this.mensajePanel.Padding = new System.Windows.Forms.Padding(10);
            this.mensajePanel.Size = new System.Drawing.Size(706, 65);
            this.mensajePanel.TabIndex = 5;
            // 
            // mensajeAlert
            // 
            this.mensajeAlert.AlertAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mensajeAlert.AlertText = "";
            this.mensajeAlert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mensajeAlert.Location = new System.Drawing.Point(10, 10);
            this.mensajeAlert.Name = "mensajeAlert";
            this.mensajeAlert.Size = new System.Drawing.Size(686, 45);
            this.mensajeAlert.Style = custom_winform_controls.ControlStyle.Primary;
            this.mensajeAlert.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(255)))));
            this.okButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.okButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(188)))), ((int)(((byte)(254)))));
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okButton.ForeColor = System.Drawing.Color.White;
            this.okButton.Location = new System.Drawing.Point(488, 10);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(99, 45);
            this.okButton.Style = custom_winform_controls.ControlStyle.Primary;
            this.okButton.TabIndex = 2;
            this.okButton.Text = "Aceptar";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(152)))), ((int)(((byte)(159)))));
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.ForeColor = System.Drawing.Color.White;
            this.cancelButton.Location = new System.Drawing.Point(597, 10);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(99, 45);
            this.cancelButton.Style = custom_winform_controls.ControlStyle.Danger;
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancelar";
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(587, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 45);
            this.panel1.TabIndex = 4;
            // 
            // FingerprintSelectionForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(706, 543);
            this.Controls.Add(this.dedosPulgaresPanel);
            this.Controls.Add(this.dedosDerechaPanel);
            this.Controls.Add(this.dedosIzquierdaPanel);
            this.Controls.Add(this.mensajePanel);
            this.Controls.Add(this.buttonsPanel);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FingerprintSelectionForm";
            this.ShowIcon = false;
            this.Text = "Selección de dedos";
            this.dedosDerechaPanel.ResumeLayout(false);
            this.dedosDerechaPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.dedosIzquierdaPanel.ResumeLayout(false);
            this.dedosIzquierdaPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.dedosPulgaresPanel.ResumeLayout(false);
            this.dedosPulgaresPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.buttonsPanel.ResumeLayout(false);
            this.mensajePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel dedosDerechaPanel;
        private System.Windows.Forms.Panel dedosIzquierdaPanel;
        private System.Windows.Forms.Panel dedosPulgaresPanel;
        private System.Windows.Forms.Panel buttonsPanel;
        private System.Windows.Forms.CheckBox meniqueDerechoCheckBox;
        private System.Windows.Forms.CheckBox anularDerechoCheckBox;
        private System.Windows.Forms.CheckBox medioDerechoCheckBox;
        private System.Windows.Forms.CheckBox indiceDerechoCheckBox;
        private System.Windows.Forms.CheckBox indiceIzquierdoCheckBox;
        private System.Windows.Forms.CheckBox medioIzquierdoCheckBox;
        private System.Windows.Forms.CheckBox anularIzquierdoCheckBox;
        private System.Windows.Forms.CheckBox meniqueIzquierdoCheckBox;
        private System.Windows.Forms.CheckBox pulgarDerechoCheckBox;
        private System.Windows.Forms.CheckBox pulgarIzquierdoCheckBox;
        private System.Windows.Forms.Panel mensajePanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private custom_winform_controls.Alert mensajeAlert;
        private custom_winform_controls.PlainButton okButton;
        private System.Windows.Forms.Panel panel1;
        private custom_winform_controls.PlainButton cancelButton;
    }
}
