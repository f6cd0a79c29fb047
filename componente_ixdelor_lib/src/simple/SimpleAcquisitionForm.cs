/*
 * Captures one finger through a SimpleFingerprintDevice and receives that device's callbacks as
 * its FingerprintScanEvents. Load registers the form with the device, and Shown and the Reintentar
 * button start a scan of FingerToAcquire. The device then calls back on its own thread. Every
 * callback is marshalled to the UI thread, and each failure path shows a message and reveals the
 * button for another try. Closing the form pauses and finishes the device whatever state the scan
 * is in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using componente_ixdelor_lib.commons;

namespace componente_ixdelor_lib.simple
{
    /// <summary>
    /// Single-finger capture dialog. Shown starts a scan of FingerToAcquire; a scan that returns
    /// exactly one finger is stored and closes the dialog with OK. Anything else shows a message
    /// and the Reintentar button.
    /// </summary>
    public class SimpleAcquisitionForm : Form, FingerprintScanEvents
    {
        private readonly SimpleFingerprintDevice fingerprintDevice;

        private Label titleLabel;
        private Label messageAlert;
        private PictureBox previewViewPictureBox;
        private Button reacquireButton;

        /// <summary>
        /// Passed to both StartCapture and StoreCurrentCapture, so it must be set before the form
        /// is shown.
        /// </summary>
        public int FingerToAcquire;

        public SimpleAcquisitionForm(SimpleFingerprintDevice fingerprintDevice)
        {
            this.fingerprintDevice = fingerprintDevice;
            InitializeComponent();

            // Initialize runs on Load, before Shown starts the first scan, so the device has its
            // event target when capture begins.
            Load += (sender, e) => fingerprintDevice.Initialize(this);
            Shown += (sender, e) => StartScanning();
            // Stops a scan still running and drops the events before the dialog goes away.
            FormClosed += (sender, e) =>
            {
                fingerprintDevice.Pause();
                fingerprintDevice.Finish();
            };
            reacquireButton.Click += (sender, e) => StartScanning();
        }

        public string TitleText
        {
            set
            {
                // An empty value keeps the bare title; for example "índice" gives "Captura
                // Dactilar de índice".
                this.Text = value == "" ? "Captura Dactilar" : "Captura Dactilar de " + value;
                this.titleLabel.Text = value;
            }
        }

        private void StartScanning()
        {
            // The button stays hidden while a scan runs and is shown again only by SetPauseStatus.
            reacquireButton.Visible = false;
            ShowMessage("Colocar la huella dactilar indicada");
            try
            {
                fingerprintDevice.StartCapture(FingerToAcquire);
            }
            catch (FingerprintException e)
            {
                ShowMessage("Captura de huellas dactilares no realizada. " + e.Message);
                SetPauseStatus();
            }
        }

        /// <summary>
        /// Device events arrive on the scanner's thread, so each runs on the UI thread.
        /// </summary>
        private void InternalInvoke(Action action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        private void ShowMessage(string message)
        {
            InternalInvoke(() => messageAlert.Text = message);
        }

        private void SetPauseStatus()
        {
            InternalInvoke(() => reacquireButton.Visible = true);
        }

        private void AcquisitionDone()
        {
            FingerprintScanResult result = fingerprintDevice.GetCurrentScanResult();
            // A count of 0 or 2 both take this branch and leave the dialog open for a retry.
            if (result.CapturesCount != 1)
            {
                ShowMessage("Número incorrecto de huellas dactilares capturadas. Por favor reintentar.");
                SetPauseStatus();
                return;
            }
            fingerprintDevice.StoreCurrentCapture(FingerToAcquire);
            // Setting DialogResult on the modal dialog closes it, which also fires FormClosed with
            // its Pause and Finish.
            InternalInvoke(() => DialogResult = DialogResult.OK);
        }

        public void OnPreview(Bitmap bitmap)
        {
            InternalInvoke(() =>
            {
                var previous = previewViewPictureBox.Image;
                // The new bitmap is assigned before the old one is disposed, so the picture box
                // never holds a disposed image.
                previewViewPictureBox.Image = bitmap;
                if (previous != null) previous.Dispose();
            });
        }

        public void OnTimeout()
        {
            ShowMessage("Ninguna huella dactilar capturada. Por favor reintentar.");
            SetPauseStatus();
        }

        public void OnSuccessScan()
        {
            AcquisitionDone();
        }

        public void OnScanWithWarning()
        {
            ShowMessage("La huella capturada no corresponde al dedo indicado. Por favor reintentar.");
            SetPauseStatus();
        }

        public void OnShowCapture(FingerprintScanResult fingerprintScan, Bitmap bmp)
        {
            OnPreview(bmp);
        }

        public void OnFailScan(string message)
        {
            ShowMessage(message);
            SetPauseStatus();
        }

        public void OnStop()
        {
            SetPauseStatus();
        }

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.messageAlert = new Label();
            this.previewViewPictureBox = new PictureBox();
            this.reacquireButton = new Button();
            var bottomPanel = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.previewViewPictureBox)).BeginInit();
            bottomPanel.SuspendLayout();
            this.SuspendLayout();

            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Size = new Size(528, 40);
            this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.previewViewPictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.previewViewPictureBox.Dock = DockStyle.Fill;
            this.previewViewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;

            this.messageAlert.Dock = DockStyle.Fill;
            this.messageAlert.TextAlign = ContentAlignment.MiddleCenter;

            this.reacquireButton.Dock = DockStyle.Right;
            this.reacquireButton.Size = new Size(97, 40);
            this.reacquireButton.Text = "Reintentar";
            this.reacquireButton.Visible = false;

            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Padding = new Padding(10);
            bottomPanel.Size = new Size(528, 60);
            bottomPanel.Controls.Add(this.messageAlert);
            bottomPanel.Controls.Add(this.reacquireButton);

            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(528, 606);
            this.Controls.Add(this.previewViewPictureBox);
            this.Controls.Add(bottomPanel);
            this.Controls.Add(this.titleLabel);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Captura de huella dactilar";
            ((System.ComponentModel.ISupportInitialize)(this.previewViewPictureBox)).EndInit();
            bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
