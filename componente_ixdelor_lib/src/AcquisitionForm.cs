/*
 * Runs a Windows Forms dialog that guides the operator through fingerprint capture, one
 * acquisition profile at a time from AcquisitionProfileItems, by driving a FingerprintDevice and
 * reacting to the FingerprintScanEvents callbacks it implements. On Shown it resets the profile
 * index, shows the hand image for the current profile and starts capture. Each scan result goes
 * through PartialAcquisitionDone, which checks it against the profile and puts the buttons into
 * acquiring, paused or done state. Accepting stores the capture and moves to the next profile, or
 * sets DialogResult OK after the last one. Status and message updates are marshalled to the UI
 * thread when needed, and closing asks for confirmation while requireAskForClose is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using componente_ixdelor_lib.extensions;
using custom_winform_controls;
using log4net;

namespace componente_ixdelor_lib {
    public class AcquisitionForm : Form, FingerprintScanEvents {
        // Shortcuts a nivel de Formulario
        private readonly Keys DetenerKey = Keys.F5;
        private readonly Keys AceptarKey = Keys.F6;
        private readonly Keys CancelarKey = Keys.F7;
        private readonly Keys RecapturarKey = Keys.F8;

        /// <summary>
        /// Drawing resources created with the form; FormDispose releases each of them when the form
        /// is disposed.
        /// </summary>
        private readonly Pen testpen = new Pen(Color.FromArgb(61, 145, 64), 4);
        private readonly System.Drawing.Font fontPos = new Font("Arial", 25, FontStyle.Bold);
        private readonly Brush brushP = new SolidBrush(Color.FromArgb(0, 191, 255));
        private readonly Font font1 = new Font("Arial", 30, FontStyle.Bold);
        private readonly Brush brush1 = new SolidBrush(Color.Black);
        private readonly SolidBrush brush = new SolidBrush(Color.FromArgb(255, 0, 0));
        private readonly SolidBrush brush2 = new SolidBrush(Color.FromArgb(0, 255, 0));
        private static readonly ILog log = LogManager.GetLogger(typeof(AcquisitionForm));

        private System.ComponentModel.IContainer components = null;

        private readonly FingerprintDevice fingerprintDevice;

        /// <summary>
        /// Stays false until the form is shown, so a close before that never prompts. It is cleared
        /// again by AcquisitionComplete and by a confirmed cancel, so FormClosing lets those closes
        /// through without asking a second time.
        /// </summary>
        private bool requireAskForClose = false;

        private int currentProfileIndex = 0; // indice del perfil de captura actual (cuál perfil de captura se esta capturando)
        /// <summary>
        /// Counts scans that were flagged as already-captured prints. InitCaptureProfile and
        /// AcceptImage reset it to zero. Once it reaches MAXIMO_INTENTOS_DEDO_REPETIDO (3), the
        /// operator is asked to confirm instead of being forced to recapture.
        /// </summary>
        private int intentoCapturaDedoRepetido = 0;

        /// <summary>
        /// Not read anywhere else in this form; it is handed as-is to FingerprintSelectionForm when
        /// fewer prints than expected are accepted.
        /// </summary>
        internal HashSet<int> MissingFingers; //Dedos no disponibles
        private int MAXIMO_INTENTOS_DEDO_REPETIDO = 3;

        /// <summary>
        /// Collects the finger ids the operator left unselected in FingerprintSelectionForm, across
        /// all profiles. InitCaptureProfile replaces it with a new empty list.
        /// </summary>
        internal List<int> AcquisitionMissingFingers;
        /// <summary>
        /// Ordered capture profiles, indexed by currentProfileIndex. It must be filled before the
        /// form is shown. If it is null or empty, StartScanning shows an error and pauses without
        /// starting the device.
        /// </summary>
        internal List<AcquisitionProfile> AcquisitionProfileItems;


        /// <summary>
        /// The device is stored before anything else, because the Load and Shown handlers wired
        /// below both use it.
        /// </summary>
        public AcquisitionForm(FingerprintDevice fingerprintDevice) {
            this.fingerprintDevice = fingerprintDevice;
            InitializeComponent();

            // Eventos que suceden en el formulario
            Load += AcquisitionForm_Load;
            Shown += AcquisitionForm_Shown;
            FormClosing += AcquisitionForm_FormClosing;
            FormClosed += FormAcquisition_FormClosed;

            // Botones del formulario de captura
            pauseButton.Click += pauseButton_Click;
            acceptAcquisitionButton.Click += acceptAcquisitionButton_Click;
            cancelButton.Click += cancelButton_Click;
            reacquireButton.Click += reacquireButton_Click;
        }

        // Evento al inicializar el formulario
        private void AcquisitionForm_Load(object sender, System.EventArgs e) {
            // Passes this form to the device. Load fires before Shown, so this Initialize call
            // runs before the first StartCapture.
            fingerprintDevice.Initialize(this);
        }

        // Evento al mostrar el formulario
        private void AcquisitionForm_Shown(object sender, System.EventArgs e) {
            requireAskForClose = true;

            // Profile state is reset on each Shown, so scanning always starts at the first profile
            // with an empty missing-finger list.
            InitCaptureProfile();
            StartScanning();
        }

        // Evento al cerrar el formulario
        private void AcquisitionForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (!Visible)
                // Ya no es visible, podemos cerrarlo completamente
                return;

            if (!requireAskForClose)
                // No se desea preguntar si realmente se desea cerrar, forzar cierre
                return;
            
            // Pauses the device before the confirmation box so nothing keeps scanning while the
            // question is open. If the answer is No, e.Cancel keeps the form open in paused state,
            // and only Recapturar or Cancelar stay enabled.
            ShowMessage("Captura pausada", ControlStyle.Warning);
            fingerprintDevice.Pause();
            SetPauseStatus();
            if (!AskForCancel())
                e.Cancel = true;
        }

        // Evento al cerrar el formulario
        private void FormAcquisition_FormClosed(object sender, FormClosedEventArgs e) {
            // Runs on every close, whether the form ended with OK, a confirmed cancel, or a close
            // before it was shown.
            fingerprintDevice.Finish();
        }

        // Evento al presionar el botón de "detener"
        private void pauseButton_Click(object sender, EventArgs e) {
            fingerprintDevice.Pause();
            ShowMessage("Captura pausada", ControlStyle.Warning);
            SetPauseStatus();
        }

        // Evento al presionar el botón de "continuar y guardar"
        private void acceptAcquisitionButton_Click(object sender, EventArgs e) {
            AcceptImage();
        }

        // Evento al presionar el botón de "recapturar"
        private void reacquireButton_Click(object sender, EventArgs e) {
            // currentProfileIndex is not changed, so the same profile is scanned again;
            // StartScanning also redraws its hand image.
            StartScanning();
        }

        // Evento al presionar el botón de "salir y cancelar"
        private void cancelButton_Click(object sender, EventArgs e) {
            ShowMessage("Captura pausada", ControlStyle.Warning);
            fingerprintDevice.Pause();
            SetPauseStatus();
            if (AskForCancel()) {
                // Cleared before Close so the FormClosing handler returns early instead of asking
                // a second time.
                requireAskForClose = false;
                Close();
            }
        }

        /// <summary>
        /// Pregunta si realmente se desea cancelar.
        /// 
        /// ¿Desea cancelar el proceso de captura de biometrías? [SI] [NO]
        /// </summary>
        private bool AskForCancel() {
            var dr = MessageBox.Show(this, "¿Desea cancelar el proceso de captura de biometrías?", "Captura de Biometrías Dactilares", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return dr == DialogResult.Yes;
        }

        /// <summary>
        /// Indica que la captura ha terminado
        /// </summary>
        public void AcquisitionComplete() {
            requireAskForClose = false;
            // When the form is shown with ShowDialog, assigning DialogResult closes it. Because
            // requireAskForClose is already false, FormClosing does not prompt.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Muestra las manos requeridas en la captura 
        /// </summary>
        /// <param name="profile">Perfil actual</param>
        private void ShowAcquisitonProfile(AcquisitionProfile profile) {
            // Picks the hand image for the profile's capture type and places it with
            // panel1.LocatePoint at top offset 40. The second argument is -1 for left, 1 for right
            // and 0 for thumbs or any other type.
            int y = 40;
            if (profile.captureType == CaptureType.CAPTURE_LEFT_4_FINGERS) {
                statusPictureBox.Image = Properties.Resources.izquierda;
                statusPictureBox.Location = panel1.LocatePoint(statusPictureBox, y, -1, -1);
            } else if (profile.captureType == CaptureType.CAPTURE_RIGHT_4_FINGERS) {
                statusPictureBox.Image = Properties.Resources.derecha;
                statusPictureBox.Location = panel1.LocatePoint(statusPictureBox, y, 1, -1);
            } else if (profile.captureType == CaptureType.CAPTURE_2_THUMBS) {
                statusPictureBox.Image = Properties.Resources.pulgares;
                statusPictureBox.Location = panel1.LocatePoint(statusPictureBox, y, 0, -1);
            } else {
                statusPictureBox.Image = Properties.Resources.manos;
                statusPictureBox.Location = panel1.LocatePoint(statusPictureBox, y, 0, -1);
            }

            // Repaints now instead of waiting for the message loop, so the new hand image is
            // visible as capture starts.
            Update();
        }

        /// <summary>
        /// Muestra el mensaje en la pantalla de captura, y lo colorea de
        /// acuerdo a la intencion del mensaje (error, confirmacion, aviso, normal)
        /// </summary>
        public void ShowMessage(string message, ControlStyle style) {
            // Control.Invoke is synchronous, so a caller on another thread waits until the alert
            // text and style are set.
            if (messageAlert.InvokeRequired) {
                // On another thread
                messageAlert.Invoke(new Action<String, ControlStyle>(InternalShowMessage), message, style);
            } else {
                // On same thread
                InternalShowMessage(message, style);
            }
        }

        /// <summary>
        /// Muestra el mensaje en la pantalla de captura, y lo colorea de
        /// acuerdo a la intencion del mensaje (error, confirmacion, aviso, normal)
        /// </summary>
        private void InternalShowMessage(string message, ControlStyle style) {
            messageAlert.AlertText = message;
            messageAlert.Style = style;
        }

        /// <summary>
        /// Obtiene el panel de preview que muestra la imagen escaneada
        /// </summary>
        public PictureBox GetPreviewView() {
            return previewViewPictureBox;
        }

        /// <summary>
        /// Configura los botones de la pantalla de captura en el modo escaneo.
        /// Se deshabilita el botón "Aceptar" y habilita el botón "Pausar"
        /// </summary>
        public void SetAcquiringStatus() {
            InternalInvoke(new Action(InternalSetAcquiringStatus));
        }

        /// <summary>
        /// Configura los botones de la pantalla de captura en el modo pausa.
        /// Se deshabilita el botón "Pausar", se habilita el botón "Aceptar" y
        /// "Cancelar"
        /// </summary>
        public void SetPauseStatus() {
            InternalInvoke(new Action(InternalSetPauseStatus));
        }

        /// <summary>
        /// Configura los botones de la pantalla de captura en el modo escaneo con una huella capturada.
        /// Se deshabilita el botón "Pausar", se habilita el botón "Aceptar" y
        /// "Cancelar"
        /// </summary>
        public void SetAcquisitionDoneStatus() {
            InternalInvoke(new Action(InternalSetAcquisitionDoneStatus));
        }

        /// <summary>
        /// Ejecuta la accion en el Thread de Eventos, o si ya estoy en el thread 
        /// de eventos entonces ejecuta el codigo.
        /// </summary>
        private void InternalInvoke(Action action) {
            // Same marshalling as ShowMessage but checked on the form itself. Every public
            // Set*Status method goes through here, so the device callbacks can call them from any
            // thread.
            if (InvokeRequired) {
                Invoke(action);
            } else {
                action.Invoke();
            }
        }

        /// <summary>
        /// Configura los botones de la pantalla de captura en el modo escaneo.
        /// Se deshabilita el botón "Aceptar" y habilita el botón "Pausar"
        /// </summary>
        private void InternalSetAcquiringStatus() {
            // Clears the previous scan from the preview before the new capture begins.
            previewViewPictureBox.Image = null;
            previewViewPictureBox.Update();

            // Acquiring state: Detener and Cancelar enabled, Aceptar and Recapturar disabled, so a
            // scan in progress can only be stopped or abandoned.
            pauseButton.Enabled = true;
            acceptAcquisitionButton.Enabled = false;
            reacquireButton.Enabled = false;
            cancelButton.Enabled = true;
            pauseButton.Focus();

            Update();
        }

        /// <summary>
        /// Configura los botones de la pantalla de captura para el estado 
        /// de escaneo concluido con un perfil de escaneo seleccionado (con uno o más de las huellas dactilares capturadas)
        /// Se deshabilitan los botones "Pausar" y "Cancelar" y habilita un perfil en 'Recapturar' y/o 'Aceptar'
        /// </summary>
        private void InternalSetAcquisitionDoneStatus() {
            // Done state: Detener is disabled, and Aceptar, Recapturar and Cancelar are enabled.
            // Focus goes to Aceptar so the operator can confirm right away.
            pauseButton.Enabled = false;
            acceptAcquisitionButton.Enabled = true;
            reacquireButton.Enabled = true;
            cancelButton.Enabled = true;
            acceptAcquisitionButton.Focus();

            Update();
        }


        /// <summary>
        /// Configura los botones de la pantalla de captura en el modo pausa.
        /// Se deshabilita el botón "Pausar", se habilita el botón "Aceptar" y
        /// "Cancelar"
        /// </summary>
        private void InternalSetPauseStatus() {
            // Paused state: Detener and Aceptar are disabled, so a paused capture can only be
            // restarted with Recapturar or abandoned with Cancelar.
            pauseButton.Enabled = false;
            acceptAcquisitionButton.Enabled = false;
            reacquireButton.Enabled = true;
            cancelButton.Enabled = true;
            reacquireButton.Focus();

            Update();
        }

        public void UpdateUI(int fingerNum, DrawFingerFrame[] fingerFramelist, Bitmap gbmp) {
            // Clones gbmp so the preview owns its own bitmap. OnPreview disposes that bitmap when
            // the next frame arrives, and the caller's bitmap is left untouched.
            var backBitmap = (Bitmap) gbmp.Clone();
            OnPreview(backBitmap);
        }


        /// <summary>
        /// Código por default del diseñador. Se llama a/dispose métodos
        /// agregado en FormDispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is released only when disposing is true, but FormDispose runs on both
            // paths, before the base Form dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            FormDispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Método que se llama en el Dispose. Libera manualmente intancias
        /// de algunas clases que pudieran no haberse podido liberar por ser
        /// del tipo SystemObject. Este .dispose debe agregarse en la pantalla.
        /// </summary>
        private void FormDispose() {
            // Releases the GDI objects held in the pen, font and brush fields.
            testpen.Dispose();
            fontPos.Dispose();
            brushP.Dispose();
            font1.Dispose();
            brush1.Dispose();
            brush.Dispose();
            brush2.Dispose();
        }

        /// <summary>
        /// Formulario de captura de huellas.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquisitionForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.messageAlert = new Alert();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pauseButton = new PlainButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.acceptAcquisitionButton = new PlainButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cancelButton = new PlainButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.reacquireButton = new PlainButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusPictureBox = new System.Windows.Forms.PictureBox();
            this.previewViewPictureBox = new System.Windows.Forms.PictureBox();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewViewPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.messageAlert);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.pauseButton);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.acceptAcquisitionButton);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.cancelButton);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.reacquireButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 659);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10);
            this.panel2.Size = new System.Drawing.Size(1105, 70);
            this.panel2.TabIndex = 6;
            // 
            // messageAlert
            // 
            this.messageAlert.AlertAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.messageAlert.AlertText = "";
            this.messageAlert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageAlert.Location = new System.Drawing.Point(10, 10);
            this.messageAlert.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.messageAlert.Name = "messageAlert";
            this.messageAlert.Size = new System.Drawing.Size(497, 50);
            this.messageAlert.Style = custom_winform_controls.ControlStyle.Default;
            this.messageAlert.TabIndex = 7;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(507, 10);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(10, 50);
            this.panel7.TabIndex = 6;
            // 
            // pauseButton
            // 
            this.pauseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.pauseButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pauseButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(152)))), ((int)(((byte)(159)))));
            this.pauseButton.FlatAppearance.BorderSize = 0;
            this.pauseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pauseButton.ForeColor = System.Drawing.Color.White;
            this.pauseButton.Image = ((System.Drawing.Image)(resources.GetObject("pauseButton.Image")));
            this.pauseButton.Location = new System.Drawing.Point(517, 10);
            this.pauseButton.Name = "pauseButton";
            this.pauseButton.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.pauseButton.Size = new System.Drawing.Size(137, 50);
            this.pauseButton.Style = custom_winform_controls.ControlStyle.Danger;
            this.pauseButton.TabIndex = 8;
            this.pauseButton.Text = "Detener";
            this.pauseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.pauseButton.UseVisualStyleBackColor = false;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel8.Location = new System.Drawing.Point(654, 10);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(10, 50);
            this.panel8.TabIndex = 6;
            // 
            // acceptAcquisitionButton
            // 
            this.acceptAcquisitionButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(255)))));
            this.acceptAcquisitionButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.acceptAcquisitionButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(188)))), ((int)(((byte)(254)))));
            this.acceptAcquisitionButton.FlatAppearance.BorderSize = 0;
            this.acceptAcquisitionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acceptAcquisitionButton.ForeColor = System.Drawing.Color.White;
            this.acceptAcquisitionButton.Image = ((System.Drawing.Image)(resources.GetObject("acceptAcquisitionButton.Image")));
            this.acceptAcquisitionButton.Location = new System.Drawing.Point(664, 10);
            this.acceptAcquisitionButton.Name = "acceptAcquisitionButton";
            this.acceptAcquisitionButton.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.acceptAcquisitionButton.Size = new System.Drawing.Size(137, 50);
            this.acceptAcquisitionButton.Style = custom_winform_controls.ControlStyle.Default;
            this.acceptAcquisitionButton.TabIndex = 11;
            this.acceptAcquisitionButton.Text = "Aceptar";
            this.acceptAcquisitionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.acceptAcquisitionButton.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(801, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 50);
            this.panel4.TabIndex = 6;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.cancelButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(152)))), ((int)(((byte)(159)))));
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.ForeColor = System.Drawing.Color.White;
            this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("cancelButton.Image")));
            this.cancelButton.Location = new System.Drawing.Point(811, 10);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.cancelButton.Size = new System.Drawing.Size(137, 50);
            this.cancelButton.Style = custom_winform_controls.ControlStyle.Danger;
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancelar";
            this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(948, 10);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(10, 50);
            this.panel5.TabIndex = 5;
            // 
            // reacquireButton
            // 
            this.reacquireButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(255)))));
            this.reacquireButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.reacquireButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(188)))), ((int)(((byte)(254)))));
            this.reacquireButton.FlatAppearance.BorderSize = 0;
            this.reacquireButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reacquireButton.ForeColor = System.Drawing.Color.White;
            this.reacquireButton.Image = ((System.Drawing.Image)(resources.GetObject("reacquireButton.Image")));
            this.reacquireButton.Location = new System.Drawing.Point(958, 10);
            this.reacquireButton.Name = "reacquireButton";
            this.reacquireButton.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.reacquireButton.Size = new System.Drawing.Size(137, 50);
            this.reacquireButton.Style = custom_winform_controls.ControlStyle.Default;
            this.reacquireButton.TabIndex = 9;
            this.reacquireButton.Text = "Recapturar";
            this.reacquireButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.reacquireButton.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.panel3.Size = new System.Drawing.Size(1105, 659);
            this.panel3.TabIndex = 7;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Gainsboro;
            this.panel6.Controls.Add(this.panel1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(10, 10);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(1);
            this.panel6.Size = new System.Drawing.Size(1085, 649);
            this.panel6.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.statusPictureBox);
            this.panel1.Controls.Add(this.previewViewPictureBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1083, 647);
            this.panel1.TabIndex = 4;
            // 
            // statusPictureBox
            // 
            this.statusPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.statusPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("statusPictureBox.Image")));
            this.statusPictureBox.Location = new System.Drawing.Point(6, 3);
            this.statusPictureBox.Name = "statusPictureBox";
            this.statusPictureBox.Size = new System.Drawing.Size(239, 150);
            this.statusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.statusPictureBox.TabIndex = 6;
            this.statusPictureBox.TabStop = false;
            // 
            // previewViewPictureBox
            // 
            this.previewViewPictureBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.previewViewPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewViewPictureBox.Location = new System.Drawing.Point(0, 0);
            this.previewViewPictureBox.Name = "previewViewPictureBox";
            this.previewViewPictureBox.Size = new System.Drawing.Size(1083, 647);
            this.previewViewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.previewViewPictureBox.TabIndex = 1;
            this.previewViewPictureBox.TabStop = false;
            // 
            // AcquisitionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(1105, 729);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcquisitionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Captura de huellas dactilares";
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewViewPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox previewViewPictureBox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox statusPictureBox;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private Alert messageAlert;
        private PlainButton pauseButton;
        private PlainButton acceptAcquisitionButton;
        private PlainButton cancelButton;
        private PlainButton reacquireButton;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel4;



        /// <summary>
        /// Disposes the image being replaced before assigning the new one. From here on the picture
        /// box owns previewBitmap, and the next call will dispose it.
        /// </summary>
        public void OnPreview(Bitmap previewBitmap) {
            if (previewViewPictureBox.Image != null) {
                previewViewPictureBox.Image.Dispose();
            }
            previewViewPictureBox.Image = previewBitmap;
        }

        public void OnTimeout() {
            // Uses the error style and pauses, so the operator restarts the same profile with
            // Recapturar.
            ShowMessage("Las huellas dactilares no se escanearon correctamente.\nPor favor, intente nuevamente el escaneo.", ControlStyle.Error);
            SetPauseStatus();
        }

        /// <summary>
        /// Both the plain success path and the warning path end in PartialAcquisitionDone, which
        /// tells them apart through the scan result's own checks.
        /// </summary>
        public void OnSuccessScan() {
            log.Info("+++++ OnSuccessScan");
            PartialAcquisitionDone();
        }

        public void OnScanWithWarning() {
            PartialAcquisitionDone();
        }

        public void OnShowCapture(commons.FingerprintScanResult fingerprintScan, Bitmap bmp) {
            log.Info("+++++ OnShowCapture");
            // Hands the frame to UpdateUI, which shows a copy of bmp in the preview.
            UpdateUI(fingerprintScan.CapturesCount, fingerprintScan.FingerFrames, bmp);
        }

        public void OnFailScan(string message) {
            log.Info("+++++ OnFailScan " + message);
            ShowMessage(message, ControlStyle.Error);
            SetPauseStatus();
        }

        public void OnStop() {
            log.Info("+++++ OnStop");
            // The empty string clears the alert text, and the buttons go to paused state.
            ShowMessage("", ControlStyle.Error);
            SetPauseStatus();
        }

        /// <summary>
        /// Called only from the Shown handler. The repeat counter, profile index and missing-finger
        /// list all start over at that point.
        /// </summary>
        private void InitCaptureProfile() {
            intentoCapturaDedoRepetido = 0;
            currentProfileIndex = 0;
            AcquisitionMissingFingers = new List<int>();
        }

        /// <summary>
        /// Inicia la captura de biometria en base a el procentaje de
        /// escaneo del dispositivo y teniendo en cuenta la cantidad 
        /// de huellas dactilares a capturar.
        /// </summary>
        private void StartScanning() {
            // Shows the current profile's hand, or the "all fingers absent" error when the list is
            // null or empty; the check below then pauses in that second case.
            SetAcquisitionProfile();
            if (AcquisitionProfileItems == null || AcquisitionProfileItems.Count == 0) {
                SetPauseStatus();
                return;
            }
            SetAcquiringStatus();

            ShowMessage("Colocar las biometrías indicadas", ControlStyle.Warning);
            try {
                // Only FingerprintException is caught here and shown as an error with a pause; any
                // other exception from StartCapture propagates to the caller.
                fingerprintDevice.StartCapture(AcquisitionProfileItems[currentProfileIndex]);
            } catch (FingerprintException e) {
                ShowMessage("Captura de biométrias no se puede realizar. " + e.Message, ControlStyle.Error);
                SetPauseStatus();
            }
        }

        /// <summary>
        /// Indexes by currentProfileIndex, so it needs the index to be below Count. AcceptImage
        /// checks this before it calls StartScanning.
        /// </summary>
        private void SetAcquisitionProfile() {
            if (AcquisitionProfileItems == null || AcquisitionProfileItems.Count == 0) {
                ShowMessage("No se realizará la captura, todos los dedos están marcados como ausentes", ControlStyle.Error);
            } else {
                AcquisitionProfile p = AcquisitionProfileItems[currentProfileIndex];
                ShowAcquisitonProfile(p);
            }
        }

        /// <summary>
        /// Cuando se ha concluido un escaneo correctamente, se muestra la imagen escaneada, y un mensaje de exito
        /// </summary>
        private void PartialAcquisitionDone() {
            // Provisional message; the checks below overwrite it with the final outcome.
            ShowMessage("Huellas dactilares capturadas.", ControlStyle.Normal);

            // The scan result is read once and used for the repeat, hand, count and quality checks
            // that follow.
            commons.FingerprintScanResult fingerprintScanResult = fingerprintDevice.GetCurrentScanResult();
            // With a limit of 3, the first and second repeated detections show an error and pause.
            // From the third on, the operator is asked instead. Answering Yes falls through to the
            // normal checks without resetting the counter, so later repeats keep prompting until
            // AcceptImage or InitCaptureProfile resets it.
            if (fingerprintScanResult.ExistPreviousScannedFingerprint()) {
                intentoCapturaDedoRepetido++;
                if (intentoCapturaDedoRepetido >= MAXIMO_INTENTOS_DEDO_REPETIDO) {
                    DialogResult res = DialogResult.No;
                    // The box is shown through Invoke so it runs on the UI thread with this form
                    // as owner. Invoke is synchronous, so res is set before it is tested below.
                    this.Invoke(new Action(() => {
                        res = MessageBox.Show(this,
                            "Parece que las huellas dactilares ya se han capturado.\n¿Confirma que las huellas dactilares no han sido capturadas anteriormente?",
                            "Captura de Huellas Dactilares",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    }));

                    if (res == DialogResult.No) {
                        ShowMessage("Se ha detectado que una o más huellas dactilares ya han sido capturadas. Por favor Recapturar.", ControlStyle.Error);
                        // Returning here sets pause status. No accept status is set, and the
                        // operator must use Recapturar.
                        SetPauseStatus();
                        return;
                    }
                } else {
                    ShowMessage("Se ha detectado que una o más huellas dactilares ya han sido capturadas. Por favor Recapturar.", ControlStyle.Error);
                    SetPauseStatus();
                    return;
                }
            }

            AcquisitionProfile acquisitionProfile = AcquisitionProfileItems[currentProfileIndex];

            // A wrong-hand result is rejected first, before counts or quality are looked at.
            if (fingerprintScanResult.NotMatchesExpectedScanType()) {
                ShowMessage("Las huellas dactilares capturadas no corresponden a la mano solicitada. Por favor recapturar.", ControlStyle.Error);
                SetPauseStatus();

            } else {
                bool someFingerprintHasLowQuality = fingerprintScanResult.HasLowQualityFingerprints();
                // An exact count always enables Aceptar; low quality only changes the message, and
                // AskForConfirmAcquisition asks about quality again on accept.
                if (fingerprintScanResult.HasExpectedFingerprintsCount(acquisitionProfile)) {
                    if (someFingerprintHasLowQuality)
                        ShowMessage("Huellas dactilares capturadas, pero una o más son de baja calidad. Se recomienda recapturar, o aceptar para continuar.", ControlStyle.Error);
                    else
                        ShowMessage("Huellas dactilares capturadas.", ControlStyle.Normal);
                    SetAcquisitionDoneStatus();
                } else {
                    int expectedImages = acquisitionProfile.expectedImages;
                    int capturesCount = fingerprintScanResult.CapturesCount;
                    // Fewer prints still enable Aceptar, which leads to the finger-selection
                    // dialog. For example, capturing 3 when 4 are required gives "capturadas 3,
                    // requeridas 4" and the done state.
                    if (fingerprintScanResult.HasLessThanExpectedFingerprints(acquisitionProfile)) {
                        string message;
                        if (someFingerprintHasLowQuality)
                            message =
                                $"Capturadas menos huellas dactilares de las requeridas (capturadas {capturesCount}, requeridas {expectedImages}) y una o más son de baja calidad. Se recomienda recapturar, o aceptar para elegir las huellas dactilares capturadas.";
                        else
                            message =
                                $"Capturadas menos huellas dactilares de las requeridas (capturadas {capturesCount}, requeridas {expectedImages}). Se recomienda recapturar, o aceptar para elegir las huellas dactilares capturadas.";
                        ShowMessage(message, ControlStyle.Error);
                        SetAcquisitionDoneStatus();
                    }

                    // Extra prints cannot be accepted: the buttons go to paused state and only
                    // Recapturar or Cancelar remain.
                    if (fingerprintScanResult.HasMoreThanExpectedFingerprints(acquisitionProfile)) {
                        string message;
                        if (someFingerprintHasLowQuality)
                            message = $"Capturadas mas huellas dactilares de las requeridas (capturadas {capturesCount}, requeridas {expectedImages}) y una o más son de baja calidad. Por favor recapturar.";
                        else
                            message = $"Capturadas mas huellas dactilares de las requeridas (capturadas {capturesCount}, requeridas {expectedImages}). Por favor recapturar.";
                        ShowMessage(message, ControlStyle.Error);
                        SetPauseStatus();
                    }
                }
            }
        }

        private void AcceptImage() {
            // The repeat counter is reset before confirmation, so it is zero even if the operator
            // declines below and the buttons stay in done state.
            intentoCapturaDedoRepetido = 0;
            AcquisitionProfile acquisitionProfile = AcquisitionProfileItems[currentProfileIndex];

            if (!AskForConfirmAcquisition(acquisitionProfile))
                return;

            // Stores the capture with the profile, which may now carry fixedFingerIds chosen in
            // AskForConfirmAcquisition.
            fingerprintDevice.StoreCurrentCapture(acquisitionProfile);

            // Advances to the next profile. For example, with 3 profiles, accepting at index 2
            // makes the index 3, equal to Count, so AcquisitionComplete runs instead of another
            // scan.
            currentProfileIndex++;
            if (currentProfileIndex < AcquisitionProfileItems.Count) {
                StartScanning();
            } else {
                AcquisitionComplete();
            }
        }

        /// <summary>
        /// When called from AcceptImage, profile is the same item as
        /// AcquisitionProfileItems[currentProfileIndex]. Returns true to store and advance, false
        /// to leave the current capture unstored.
        /// </summary>
        private bool AskForConfirmAcquisition(AcquisitionProfile profile) {
            var expectedImages = AcquisitionProfileItems[currentProfileIndex].expectedImages;
            var totalCaptureImages = AcquisitionProfileItems[currentProfileIndex].totalCaptureImages;

            // Cleared first so a finger selection from an earlier accept attempt on this profile
            // does not carry over.
            profile.fixedFingerIds = null;

            commons.FingerprintScanResult scanResult = fingerprintDevice.GetCurrentScanResult();

            bool lowQuality = scanResult.HasLowQualityFingerprints();
            if (lowQuality) {
                // This box has no owner argument, unlike the other prompts in this form. Answering
                // No cancels the whole accept.
                if (MessageBox.Show(
                    "Una o mas huellas capturadas son de baja calidad.\n¿Desea continuar de todas formas?",
                    "Captura de Huellas Dactilares",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    // El usuario no acepta huellas de baja calidad
                    return false;
            }

            // When the count equals expectedImages, this always ends in true: the two branches
            // here cover expected ≤ total, and for expected > total the else branch below also
            // reaches the final true.
            if (scanResult.CapturesCount == expectedImages) {
                if (expectedImages == totalCaptureImages) {
                    // [i,i,i,i] para [i,i,i,i] y nada de [d,d,d,d] <=> total(i)=i
                    return true;
                }
                if (expectedImages < totalCaptureImages) {
                    // [i,i] para [i,i,i,i] y nada de [p,p]
                    return true;
                }
            }

            // Si se capturaron menos huellas de las esperadas, se pregunta cuáles dedos se capturaron
            if (scanResult.CapturesCount < expectedImages) {
                // Modal selection dialog centered on this form. It receives the profile, the
                // missing-finger set and the captured count; any result other than OK aborts the
                // accept.
                FingerprintSelectionForm selectionForm = new FingerprintSelectionForm();
                selectionForm.StartPosition = FormStartPosition.CenterParent;

                selectionForm.Profile = profile;
                selectionForm.MissingFingers = MissingFingers;
                selectionForm.AcquiredImages = scanResult.CapturesCount;
                if (selectionForm.ShowDialog() != DialogResult.OK) {
                    return false;
                }
                else {
                    // The selection, possibly null or empty, becomes the profile's fixed finger
                    // ids; only a non-empty selection updates the missing-finger list.
                    profile.fixedFingerIds = selectionForm.SelectedFingers;
                    if (selectionForm.SelectedFingers != null && selectionForm.SelectedFingers.Count > 0) {
                        List<int> currentProfileFingers;
                        // Finger ids of the profile's hand: 7–10 for left, 2–5 for right, and 1
                        // and 6 for thumbs or any other type. For example, a left profile with {7,
                        // 8} selected adds 9 and 10 to AcquisitionMissingFingers.
                        if (profile.captureType == CaptureType.CAPTURE_LEFT_4_FINGERS)
                            currentProfileFingers = new List<int>() { 7, 8, 9, 10 };
                        else if (profile.captureType == CaptureType.CAPTURE_RIGHT_4_FINGERS)
                            currentProfileFingers = new List<int>() { 2, 3, 4, 5 };
                        else
                            currentProfileFingers = new List<int>() { 1, 6 };
                        var missingFingers = currentProfileFingers.Where(v => !selectionForm.SelectedFingers.Contains(v));
                        AcquisitionMissingFingers.AddRange(missingFingers);
                    }
                }
            }
            else
            /*
             * Nunca debe entrar aca, que significaria una imagen extra. Se
             * mantiene por si provocara o fuera a provocar en el futuro algún error.
             */
            if (totalCaptureImages > expectedImages) {
                // When more prints than expected were captured, the result is false only if
                // totalCaptureImages exceeds expectedImages; otherwise the method falls through to
                // true.
                return false;
            }
            return true;
        }

    }
}
