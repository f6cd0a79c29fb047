/*
 * A Windows Forms dialog that runs one fingerprint capture through a ReaderManager and shows its
 * live image and status text. The form passes itself to the manager as the ReaderEvent sink, so
 * the manager reports back through SetImage for each frame, Success or Failed for the outcome, and
 * Finish at the end. ShowDialog copies the configured modes into the manager and initializes it
 * before the form appears. The Load handler starts the capture, and FormClosing either pauses on
 * success or cancels. After the dialog returns, callers read IsReadOk, Result, ErrorMessage and
 * StatusCode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Bio.Core.Api.Biometric;


namespace ComponenteLumidigm.Fingerprint
{

    public class ReaderView : Form, ReaderEvent
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ReaderView));

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox fingerprintPictureBox;
        /// <summary>
        /// Indexed directly by the pdStatus value that SetImage receives, so entry order matters:
        /// status 0 shows the first text, 4 the fifth, and so on.
        /// </summary>
        private string[] messageList = new string[]{
            "Captura correcta",
            "Procesando captura",
            "Realizando captura",
            "Tiempo de espera agotado",
            "Dedo no detectado",
            "Mover dedo hacia arriba",
            "Mover dedo hacia abajo",
            "Mover dedo a la izquierda",
            "Mover dedo a la derecha",
            "Posición de dedo correcta", 
            "Captura cancelada por usuario",
            "LUMI_ACQ_TIMEOUT_LATENT",
            "LUMI_ACQ_FINGER_PRESENT"
        };

        private Label messageTextBox;
        private Panel idDedoPanel;
        private Label idDedoLabel;
        private Panel panel2;
        private Panel panel3;
        private Button retryButton;


        /// <summary>
        /// A null value means no successful capture; IsReadOk is derived from it, and Success and
        /// Failed each overwrite it.
        /// </summary>
        private CaptureResult _captureResult;
        private string _errorMessage;
        /// <summary>
        /// Only Failed writes this, so after a Success it still holds the code of any earlier
        /// failure.
        /// </summary>
        private int _statusCode;
        private ReaderManager readerManager;

        /// <summary>
        /// Passed straight to Thread.Sleep, so it is in milliseconds; unset, it is 0 and the dialog
        /// closes at once.
        /// </summary>
        private int _timeToClose;
        private bool _invertIfBlack;
        /// <summary>
        /// These mode flags reach the manager only when ShowDialog copies them, so they must be set
        /// before ShowDialog is called.
        /// </summary>
        private bool _presenceDetectionMode;
        private bool _procModeLatent;
        private bool _procModeSpoof;
        private bool _showPreview;

        #region Propiedades

        private string _idDedoText;
        private System.Drawing.Size _imageSize;

        #endregion


        public ReaderView()
        {
            this.InitializeComponent();

            // The form is handed to the manager as its callback target, so every capture event
            // comes back into this instance.
            readerManager = new ReaderManager(this);
            retryButton.Click += retryButton_Click; ;
        }

        private void retryButton_Click(object sender, EventArgs e)
        {
        }

        #region Acceso al lector biométrico

        /// <summary>
        /// Inicialización del lector biométrico sin mostrar la ventana de diálogo.
        /// Osea el lector se inicializa y se deja listo sin esperar la captura.
        /// </summary>
        public bool IsAvailable()
        {
            try
            {
                logger.Info("Probando inicialización de lector biométrico");
                // The mode flags are not copied here, so Init runs with whatever values the
                // manager already holds.
                readerManager.Init();
                return true;
            }
            catch (ReaderException e)
            {
                logger.Error("Exception message " + e.Message + " exception internal message " + e.InternalMessage, e);
            }
            catch (Exception e)
            {
                logger.Error("Exception message " + e.Message, e);
            }
            // Every exception from Init is logged and turned into false, so a missing reader never
            // throws from this check.
            return false;
        }

        /// <summary>
        /// Inicialización de lector biométrico y falla al no encontrarlo.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            // The retry button is hidden for every dialog session.
            retryButton.Visible = false;

            try
            {
                logger.Info("Probando inicialización de lector biométrico");
                // The flags are copied before Init so that initialization sees the current
                // configuration.
                readerManager.PresenceDetectionMode = _presenceDetectionMode;
                readerManager.ProcModeLatent = _procModeLatent;
                readerManager.ProcModeSpoof = _procModeSpoof;
                readerManager.ShowPreview = _showPreview;
                readerManager.Init();
            }
            catch (ReaderException e)
            {
                logger.Error("Exception message " + e.Message + " exception internal message " + e.InternalMessage, e);
                // The error is recorded through Failed so the caller can read ErrorMessage and
                // StatusCode. The form is never shown, so Load does not run and capture never
                // starts. Only ReaderException is caught; other exceptions reach the caller.
                Failed(e.Message, e.StatusCode);
                return DialogResult.Cancel;
            }
            // This blocks until the form closes. Capture itself is started by the Load handler.
            return base.ShowDialog(owner);
        }

        public bool Match(byte[] applicantTemplate, byte[] referenceTemplate)
        {
            return readerManager.Match(applicantTemplate, referenceTemplate);
        }

        #endregion

        /// <summary>
        /// Método se llama cuando la captura está terminada exitosamente y retorna la muestra biométrica
        /// </summary>
        public void Success(CaptureResult result)
        {
            _captureResult = result;
            this._errorMessage = null;
        }

        /// <summary>
        /// Método se llama cuando la captura falla y retorna un mensaje explicativo
        /// </summary>
        /// <param name="message">Mensaje explicativo del fallo</param>
        /// <param name="statusCode">Código de estado del fallo</param>
        public void Failed(string message, int statusCode)
        {
            _captureResult = null;
            this._errorMessage = message;
            this._statusCode = statusCode;
        }

        /// <summary>
        /// The same pdStatus drives both the drawing and the status text chosen from messageList.
        /// </summary>
        public void SetImage(ref byte[] image, uint width, uint height, int pdStatus, bool isBlack)
        {
            DrawImage(ref image, width, height, pdStatus, isBlack);
            ShowStatusMessage(pdStatus);
        }

        

        #region Funciones auxiliares

        public void Finish(bool isCancelled)
        {
            if (!isCancelled)
            {
                // Setting DialogResult closes the modal form. BeginInvoke runs it on the UI
                // thread. A cancelled finish does nothing here, because the close that caused it
                // is already under way.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    DialogResult = DialogResult.OK;
                });
            }

        }

        /// <summary>
        /// With both InvertIfBlack and isBlack true, the caller's buffer is inverted in place (for
        /// example 10 becomes 245), so the caller sees the changed bytes afterwards.
        /// </summary>
        private void DrawImage(ref byte[] image, uint width, uint height, int pdStatus, bool isBlack)
        {
            if (_invertIfBlack)
            {
                if (isBlack)
                {
                    for (int i = 0; i < image.Length; i++)
                    {
                        image[i] = (byte)(255 - image[i]);
                    }
                }
            }

            // The raw bytes are copied as they are into a 24bpp bitmap, so the image must already
            // use three bytes per pixel in the bitmap's row layout and must fit in its locked
            // area.
            Bitmap fpBitmap = new Bitmap((int)width, (int)height, PixelFormat.Format24bppRgb);
            BitmapData fpData = fpBitmap.LockBits(new Rectangle(0, 0, fpBitmap.Width, fpBitmap.Height), ImageLockMode.WriteOnly, fpBitmap.PixelFormat);
            Marshal.Copy(image, 0, fpData.Scan0, image.Length);


            int fpBitmapWidth = 0;
            int fpBitmapHeight = 0;

            //
            //El zoom se debe aplicar seleccionando la dimension
            //más grande de la imagen y luego se calcula
            //la otra proporcionalmente
            //

            float widthRatio = width / (float)fingerprintPictureBox.Width;
            // The larger ratio fits the whole image inside the box. For example, a 1016x506 image
            // in a 508x506 box gives ratios 2.0 and 1.0, so 2.0 is used and the result is 508x253.
            // A 254x253 image gives 0.5 and is scaled up to 508x506.
            float heightRatio = height / (float)fingerprintPictureBox.Height;

            //entre estos ratios nos quedamos con la mayor
            widthRatio = widthRatio > heightRatio ? widthRatio : heightRatio;

            // The int casts truncate, so the scaled size may be a pixel smaller than the box.
            fpBitmapWidth = (int)(width / widthRatio);
            fpBitmapHeight = (int)(height / widthRatio);

            // The bitmap must be unlocked before Graphics can draw from it.
            fpBitmap.UnlockBits(fpData);

            System.Drawing.Bitmap resizedBitmap = new Bitmap(fpBitmapWidth, fpBitmapHeight);
            using (Graphics g = Graphics.FromImage(resizedBitmap))
            {
                g.DrawImage(fpBitmap, 0, 0, fpBitmapWidth, fpBitmapHeight);
            }
            // Only the scaled copy survives. From here on the picture box owns it, and
            // SetPictureImage disposes it when the next frame replaces it.
            fpBitmap.Dispose();

            SetPictureImage(resizedBitmap);
        }

        private void SetPictureImage(Image newImage)
        {
            // SetImage may be called off the UI thread, so the picture box is updated on the UI thread.
            if (this.fingerprintPictureBox.InvokeRequired)
            {
                this.fingerprintPictureBox.BeginInvoke((MethodInvoker)delegate
                {
                    SetPictureImage(newImage);
                });
                return;
            }
            // The previous frame is disposed only after it has been swapped out, so the control
            // never shows a disposed image.
            Image oldImage = this.fingerprintPictureBox.Image;
            this.fingerprintPictureBox.Image = newImage;
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }

        #region getters-setters

        

        public bool IsReadOk
        {
            get { return this._captureResult != null; }
        }

        public string ErrorMessage
        {
            get { return this._errorMessage; }
        }

        public int StatusCode
        {
            get { return this._statusCode; }
        }

        public CaptureResult Result
        {
            get { return _captureResult; }
        }

        public int TimeToClose
        {
            set { this._timeToClose = value; }
        }

        public bool InvertIfBlack
        {
            set { this._invertIfBlack = value; }
        }

        public bool PresenceDetectionMode
        {
            set { this._presenceDetectionMode = value; }
        }

        public bool ProcModeLatent
        {
            set { this._procModeLatent = value; }
        }

        public bool ProcModeSpoof
        {
            set { this._procModeSpoof = value; }
        }

        public bool ShowPreview
        {
            set { this._showPreview = value; }
            get { return this._showPreview; }
        }

        /// <summary>
        /// A null or empty value only hides the panel. The stored text and the label keep their
        /// last non-empty value, which the getter still returns.
        /// </summary>
        public string IdDedoText
        {
            set
            {
                if (value == null || value.Equals(""))
                {
                    this.idDedoPanel.Visible = false;
                }
                else
                {
                    this.idDedoPanel.Visible = true;
                    _idDedoText = value;
                    this.idDedoLabel.Text = value;
                }
            }
            get { return this._idDedoText; }
        }

        /// <summary>
        /// The value is forwarded to the manager right away as well as stored.
        /// </summary>
        public System.Drawing.Size ImageSize
        {
            set
            {
                _imageSize = value;
                readerManager.ImageSize = value;
            }
            get { return this._imageSize; }
        }

        #endregion

        #region Eventos forms

        /// <summary>
        /// This uses the same UI-thread hand-off as SetPictureImage, so status text can come from
        /// capture callbacks.
        /// </summary>
        private void ShowStatusMessage(int status)
        {
            if (this.messageTextBox.InvokeRequired)
            {
                this.messageTextBox.BeginInvoke((MethodInvoker)delegate
                {
                    messageTextBox.Text = GetMessageStatus(status);
                });
            }
            else
            {
                messageTextBox.Text = GetMessageStatus(status);
            }
        }

        private string GetMessageStatus(int status)
        {
            // Negative codes and codes past the last entry give an empty message instead of an
            // index error.
            if (status >= 0 && status < messageList.Length)
            {
                return messageList[status];
            }
            return "";
        }

        /// <summary>
        /// Any leftover image and text are cleared before capture starts, so a reshown form does
        /// not show stale data.
        /// </summary>
        private void ReaderView_Load(object sender, EventArgs e)
        {
            logger.Info("Mostrando diálogo de captura biométrica");
            fingerprintPictureBox.Image = null;
            this.messageTextBox.Text = "";

            readerManager.StartCapture();
        }

        /// <summary>
        /// An OK result comes only from Finish, so any other close counts as a user close and
        /// cancels the capture in progress.
        /// </summary>
        private void ReaderView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                logger.Info("Cerrando diálogo por captura terminada");
                //Se espera un tiempo para poder visualizar bien el resultado OK
                Thread.Sleep(_timeToClose);
            }
            else
            {
                logger.Info("Diálogo cerrado por usuario");
                readerManager.CancelCapture();
            }
        }

        #endregion

        #endregion

        #region codigo generado por el diseñador

        /// <summary>
        /// Releases the designer components container when the form is disposed.
        /// </summary>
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
            this.fingerprintPictureBox = new System.Windows.Forms.PictureBox();
            this.messageTextBox = new System.Windows.Forms.Label();
            this.idDedoPanel = new System.Windows.Forms.Panel();
            this.idDedoLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.retryButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fingerprintPictureBox)).BeginInit();
            this.idDedoPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // fingerprintPictureBox
            // 
            this.fingerprintPictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.fingerprintPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fingerprintPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fingerprintPictureBox.Location = new System.Drawing.Point(10, 0);
            this.fingerprintPictureBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fingerprintPictureBox.Name = "fingerprintPictureBox";
            this.fingerprintPictureBox.Size = new System.Drawing.Size(508, 506);
            this.fingerprintPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.fingerprintPictureBox.TabIndex = 0;
            this.fingerprintPictureBox.TabStop = false;
            // 
            // messageTextBox
            // 
            this.messageTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageTextBox.Location = new System.Drawing.Point(10, 10);
            this.messageTextBox.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.Size = new System.Drawing.Size(411, 40);
            this.messageTextBox.TabIndex = 1;
            this.messageTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // idDedoPanel
            // 
            this.idDedoPanel.Controls.Add(this.idDedoLabel);
            this.idDedoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.idDedoPanel.Location = new System.Drawing.Point(0, 0);
            this.idDedoPanel.Name = "idDedoPanel";
            this.idDedoPanel.Size = new System.Drawing.Size(528, 40);
            this.idDedoPanel.TabIndex = 2;
            // 
            // idDedoLabel
            // 
            this.idDedoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.idDedoLabel.Location = new System.Drawing.Point(0, 0);
            this.idDedoLabel.Name = "idDedoLabel";
            this.idDedoLabel.Padding = new System.Windows.Forms.Padding(10);
            this.idDedoLabel.Size = new System.Drawing.Size(528, 40);
            this.idDedoLabel.TabIndex = 0;
            this.idDedoLabel.Text = "...";
            this.idDedoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.messageTextBox);
            this.panel2.Controls.Add(this.retryButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 546);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10);
            this.panel2.Size = new System.Drawing.Size(528, 60);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.fingerprintPictureBox);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 40);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panel3.Size = new System.Drawing.Size(528, 506);
            this.panel3.TabIndex = 4;
            // 
            // retryButton
            // 
            this.retryButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.retryButton.Location = new System.Drawing.Point(421, 10);
            this.retryButton.Name = "retryButton";
            this.retryButton.Size = new System.Drawing.Size(97, 40);
            this.retryButton.TabIndex = 2;
            this.retryButton.Text = "Reintentar";
            this.retryButton.UseVisualStyleBackColor = true;
            // 
            // ReaderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(528, 606);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.idDedoPanel);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReaderView";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.ReaderView_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReaderView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.fingerprintPictureBox)).EndInit();
            this.idDedoPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
