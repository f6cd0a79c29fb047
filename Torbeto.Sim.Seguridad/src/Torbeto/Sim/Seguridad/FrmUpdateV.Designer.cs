using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using IWshRuntimeLibrary;
using System.Web;

namespace Torbeto.Sim.Seguridad
{
    internal class FrmUpdateV : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ProgressBar ProgresoBar;
        private System.ComponentModel.BackgroundWorker HiloBackgroundWorker;
        private Button btnAceptar;
        private Label ctlNumero;
        private Label ctlTitulo;
        private Timer timer1;
        private UpdateVersion UpVersion;
        private int itime;
        private ClassHttpUpdate classhttp;
        private bool forConsul;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codigo generado por el diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ProgresoBar = new System.Windows.Forms.ProgressBar();
            this.HiloBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.ctlNumero = new System.Windows.Forms.Label();
            this.ctlTitulo = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // ProgresoBar
            // 
            this.ProgresoBar.BackColor = System.Drawing.SystemColors.ControlText;
            this.ProgresoBar.Location = new System.Drawing.Point(61, 58);
            this.ProgresoBar.MarqueeAnimationSpeed = 70;
            this.ProgresoBar.Maximum = 1000;
            this.ProgresoBar.Name = "ProgresoBar";
            this.ProgresoBar.Size = new System.Drawing.Size(287, 21);
            this.ProgresoBar.Step = 40;
            this.ProgresoBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ProgresoBar.TabIndex = 0;
            this.ProgresoBar.Value = 40;
            
            this.HiloBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.HiloBackgroundWorker_DoWork);
            this.HiloBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.HiloBackgroundWorker_RunWorkerCompleted);
            this.HiloBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.HiloBackgroundWorker_ProgressChanged);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Enabled = false;
            this.btnAceptar.Location = new System.Drawing.Point(166, 87);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 27);
            this.btnAceptar.TabIndex = 25;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // ctlNumero
            // 
            this.ctlNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNumero.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ctlNumero.Location = new System.Drawing.Point(51, 22);
            this.ctlNumero.Name = "ctlNumero";
            this.ctlNumero.Size = new System.Drawing.Size(310, 33);
            this.ctlNumero.TabIndex = 26;
            this.ctlNumero.Text = "Actualizando versión";
            this.ctlNumero.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlTitulo
            // 
            this.ctlTitulo.AutoSize = true;
            this.ctlTitulo.Location = new System.Drawing.Point(74, 120);
            this.ctlTitulo.Name = "ctlTitulo";
            this.ctlTitulo.Size = new System.Drawing.Size(266, 13);
            this.ctlTitulo.TabIndex = 27;
            this.ctlTitulo.Text = "El sistema se esta actualizando no apague el equipo....";
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmUpdateV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(415, 134);
            this.ControlBox = false;
            this.Controls.Add(this.ctlTitulo);
            this.Controls.Add(this.ctlNumero);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.ProgresoBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdateV";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmUpdateV_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FrmUpdateV(ClassHttpUpdate classhttp, bool forConsul)
        {
            this.InitializeComponent();
            this.itime = 2000;
            this.classhttp = classhttp;
            this.forConsul = forConsul;
        }


        private void InicioProceso()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.UpVersion = new UpdateVersion(new DirectoryInfo(this.creacionCarpetaFiles()),this.classhttp.simNVersion);
            this.ProgresoBar.Visible = true;
            this.HiloBackgroundWorker.WorkerSupportsCancellation = true;
            this.HiloBackgroundWorker.WorkerReportsProgress = true;
            this.HiloBackgroundWorker.RunWorkerAsync();
        }
        #endregion

        private void HiloBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (!this.HiloBackgroundWorker.CancellationPending)
                {
                    if (!this.HiloBackgroundWorker.CancellationPending)
                    {
                        this.UpVersion.downloadFilesUpdate(this.classhttp, forConsul);
                        this.HiloBackgroundWorker.CancelAsync();
                    }
                    else
                    {
                        e.Cancel = true;
                        break;
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        private void HiloBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void HiloBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.timer1.Enabled = false;
                FrmMessExit ss = new FrmMessExit(e.Error.Message);
                ss.ShowDialog();
                this.btnAceptar.Enabled = true;
                this.Close();
            }
            else
            {
                if (this.UpVersion._resul)
                {
                    this.timer1.Enabled = true;
                }
                else
                {
                    this.timer1.Enabled = false;
                    this.Close();
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void FrmUpdateV_Load(object sender, EventArgs e)
        {
            this.InicioProceso();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.timer1.Interval == this.itime)
            {
                try
                {
                    if (UpVersion._resul)
                    {
                        this.UpVersion.updateAccesoDirecto(forConsul);
                    }
                }
                catch (Exception ex)
                {
                    this.timer1.Enabled = false;
                    FrmMessExit ss = new FrmMessExit(ex.Message);
                    ss.ShowDialog();
                }

                this.timer1.Enabled = false;
                this.btnAceptar.Enabled = true;
                this.Close();
            }

        }

        private string creacionCarpetaFiles()
        {
            string pathcarpe = "C:\\SIMSANO" + DateTime.Now.Millisecond;
            if (Directory.Exists(pathcarpe))
            {
                pathcarpe = creacionCarpetaFiles();
            }
            else
            {
                Directory.CreateDirectory(pathcarpe);
            }
           
            return pathcarpe;
        }
    }
}
