namespace Torbeto.Sim.Interfaz.Comun.FirmaPDF
{
    partial class PreviewFirmaPDF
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewFirmaPDF));
            this.pan_menu = new System.Windows.Forms.Panel();
            this.btn_imprimir2 = new System.Windows.Forms.Button();
            this.ilist = new System.Windows.Forms.ImageList(this.components);
            this.btn_salir = new System.Windows.Forms.Button();
            this.btn_imprimir = new System.Windows.Forms.Button();
            this.btn_firmar = new System.Windows.Forms.Button();
            this.btn_archivo = new System.Windows.Forms.Button();
            this.pan_pdf = new System.Windows.Forms.Panel();
            this.openfile = new System.Windows.Forms.OpenFileDialog();
            this.print = new System.Windows.Forms.PrintDialog();
            this.pan_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pan_menu
            // 
            this.pan_menu.Controls.Add(this.btn_imprimir2);
            this.pan_menu.Controls.Add(this.btn_salir);
            this.pan_menu.Controls.Add(this.btn_imprimir);
            this.pan_menu.Controls.Add(this.btn_firmar);
            this.pan_menu.Controls.Add(this.btn_archivo);
            this.pan_menu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_menu.Location = new System.Drawing.Point(0, 0);
            this.pan_menu.Name = "pan_menu";
            this.pan_menu.Size = new System.Drawing.Size(1019, 34);
            this.pan_menu.TabIndex = 0;
            // 
            // btn_imprimir2
            // 
            this.btn_imprimir2.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_imprimir2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_imprimir2.ImageKey = "print.ico";
            this.btn_imprimir2.ImageList = this.ilist;
            this.btn_imprimir2.Location = new System.Drawing.Point(517, 0);
            this.btn_imprimir2.Name = "btn_imprimir2";
            this.btn_imprimir2.Size = new System.Drawing.Size(142, 34);
            this.btn_imprimir2.TabIndex = 5;
            this.btn_imprimir2.Text = "Imprimir FD";
            this.btn_imprimir2.UseVisualStyleBackColor = true;
            this.btn_imprimir2.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // ilist
            // 
            this.ilist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilist.ImageStream")));
            this.ilist.TransparentColor = System.Drawing.Color.Transparent;
            this.ilist.Images.SetKeyName(0, "ico_firma.jpg");
            this.ilist.Images.SetKeyName(1, "print.ico");
            this.ilist.Images.SetKeyName(2, "close.ico");
            // 
            // btn_salir
            // 
            this.btn_salir.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_salir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_salir.ImageIndex = 2;
            this.btn_salir.ImageList = this.ilist;
            this.btn_salir.Location = new System.Drawing.Point(379, 0);
            this.btn_salir.Name = "btn_salir";
            this.btn_salir.Size = new System.Drawing.Size(138, 34);
            this.btn_salir.TabIndex = 4;
            this.btn_salir.Text = "Salir";
            this.btn_salir.UseVisualStyleBackColor = true;
            this.btn_salir.Click += new System.EventHandler(this.btn_salir_Click);
            // 
            // btn_imprimir
            // 
            this.btn_imprimir.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_imprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_imprimir.ImageKey = "print.ico";
            this.btn_imprimir.ImageList = this.ilist;
            this.btn_imprimir.Location = new System.Drawing.Point(241, 0);
            this.btn_imprimir.Name = "btn_imprimir";
            this.btn_imprimir.Size = new System.Drawing.Size(138, 34);
            this.btn_imprimir.TabIndex = 3;
            this.btn_imprimir.Text = "Imprimir";
            this.btn_imprimir.UseVisualStyleBackColor = true;
            this.btn_imprimir.Visible = false;
            this.btn_imprimir.Click += new System.EventHandler(this.btn_imprimir_Click);
            // 
            // btn_firmar
            // 
            this.btn_firmar.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_firmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_firmar.ImageKey = "ico_firma.jpg";
            this.btn_firmar.ImageList = this.ilist;
            this.btn_firmar.Location = new System.Drawing.Point(103, 0);
            this.btn_firmar.Name = "btn_firmar";
            this.btn_firmar.Size = new System.Drawing.Size(138, 34);
            this.btn_firmar.TabIndex = 2;
            this.btn_firmar.Text = "Firmar Digitalmente";
            this.btn_firmar.UseVisualStyleBackColor = true;
            this.btn_firmar.Click += new System.EventHandler(this.btn_firmar_Click);
            // 
            // btn_archivo
            // 
            this.btn_archivo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_archivo.Location = new System.Drawing.Point(0, 0);
            this.btn_archivo.Name = "btn_archivo";
            this.btn_archivo.Size = new System.Drawing.Size(103, 34);
            this.btn_archivo.TabIndex = 1;
            this.btn_archivo.Text = "Abrir Archivo";
            this.btn_archivo.UseVisualStyleBackColor = true;
            this.btn_archivo.Visible = false;
            this.btn_archivo.Click += new System.EventHandler(this.button1_Click);
            // 
            // pan_pdf
            // 
            this.pan_pdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_pdf.Location = new System.Drawing.Point(0, 34);
            this.pan_pdf.Name = "pan_pdf";
            this.pan_pdf.Size = new System.Drawing.Size(1019, 330);
            this.pan_pdf.TabIndex = 1;
            // 
            // openfile
            // 
            this.openfile.Filter = "Archivos PDF (*.pdf)|*.pdf";
            // 
            // print
            // 
            this.print.UseEXDialog = true;
            // 
            // PreviewFirmaPDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 364);
            this.Controls.Add(this.pan_pdf);
            this.Controls.Add(this.pan_menu);
            this.Name = "PreviewFirmaPDF";
            this.Text = "Entidad Ejemplo - Firma Digital v1.0";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PreviewFirmaPDF_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PreviewFirmaPDF_FormClosed);
            this.pan_menu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pan_menu;
        private System.Windows.Forms.Button btn_archivo;
        private System.Windows.Forms.Panel pan_pdf;
        private System.Windows.Forms.Button btn_firmar;
        private System.Windows.Forms.Button btn_imprimir;
        private System.Windows.Forms.Button btn_salir;
        private System.Windows.Forms.OpenFileDialog openfile;
        private System.Windows.Forms.PrintDialog print;
        private System.Windows.Forms.ImageList ilist;
        private System.Windows.Forms.Button btn_imprimir2;
    }
}
