/*
 * Runs a modal fingerprint capture dialog that steps a device through AcquisitionProfileItems in
 * list order, one profile per scan. When the form is shown it resets the counters and starts
 * scanning; the device then reports completion or timeout through OnAction. The code allows
 * OnAction to run off the UI thread, so messages, button states and the repeated-finger prompt are
 * all marshalled with Invoke. PartialAcquisitionDone judges each capture and leaves the buttons in
 * either the done or the pause state. AcceptImage confirms and saves the capture, then moves to
 * the next profile or ends with DialogResult.OK. The caller must fill AcquisitionProfileItems and
 * MissingFingers before the form is shown; FormClosed detaches from the device and shuts it down.
 */
using log4net;
using componente_futronic.fs6;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace componente_futronic
{
    public partial class AcquisitionForm : Form
    {
        /// <summary>
        /// Signature of InternalShowMessage, so ShowMessage can hand it to messageAlert.Invoke when
        /// it is called from a thread that does not own the control.
        /// </summary>
        private delegate void ShowMessageDel(string msg, custom_winform_controls.ControlStyle style);

        private System.Windows.Forms.Keys DetenerKey = System.Windows.Forms.Keys.F5;
        private System.Windows.Forms.Keys AceptarKey = System.Windows.Forms.Keys.F6;
        private System.Windows.Forms.Keys CancelarKey = System.Windows.Forms.Keys.F7;
        private System.Windows.Forms.Keys RecapturarKey = System.Windows.Forms.Keys.F8;

        /// <summary>
        /// Los dedos deben capturarse hasta MAXIMO_INTENTOS_DEDO_REPETIDO veces para asumir que ya fueron capturados.
        /// En el ejemplo ocurrirá a partir de la 3er imagen de dedo capturado repetido.
        /// </summary>
        int MAXIMO_INTENTOS_DEDO_REPETIDO = 3;


        /// <summary>
        /// Never assigned in this class; it is only passed to the selection form when a capture has
        /// fewer images than the profile expects.
        /// </summary>
        internal HashSet<int> MissingFingers;
        /// <summary>
        /// Recreated empty each time the form is shown. ConfirmAcquisition appends the ids of the
        /// current profile's fingers that the user did not pick in the selection form.
        /// </summary>
        internal List<int> AcquisitionMissingFingers;
        /// <summary>
        /// Scanned in list order, indexed by currentProfile. A null or empty list means nothing is
        /// scanned and the form stays paused.
        /// </summary>
        internal List<AcquisitionProfile> AcquisitionProfileItems;

        /// <summary>
        /// Cached once so that every Invoke path marshals the same Internal* method.
        /// </summary>
        private ShowMessageDel showMessageDel;
        private Action setAcquiringStatusDel;
        private Action setAcquisitionDoneStatusDel;
        private Action setPauseStatusDel;

        /// <summary>
        /// True from Shown until the capture completes or a cancel is confirmed; FormClosing asks
        /// the user only while it is true.
        /// </summary>
        private bool requireAskForClose;

        /// <summary>
        /// Set to null in FormClosed, so the cleanup there runs once.
        /// </summary>
        fs6.FPDevice m_devFP;

        /// <summary>
        /// Index of the profile being captured; it advances only after ConfirmAcquisition passes
        /// and SaveAcceptedImage succeeds.
        /// </summary>
        int currentProfile;

        /// <summary>
        /// One selection form is kept for the life of this dialog and reused for every profile that
        /// needs a finger choice.
        /// </summary>
        FingerprintSelectionForm selectionForm = new FingerprintSelectionForm();
        /// <summary>
        /// Counts failed VerifyImage results and is reset only on accept or re-init, not on
        /// re-acquire. With the limit of 3, failures 1 and 2 only warn; failure 3 and every later
        /// one asks whether to override.
        /// </summary>
        private int intentoCapturaDedoRepetido;

        /// <summary>
        /// Only wires handlers here; the device is hooked on Load and starts scanning on Shown.
        /// </summary>
        public AcquisitionForm(fs6.FPDevice devFP)
        {
            m_devFP = devFP;
            InitializeComponent();

            showMessageDel = InternalShowMessage;
            setAcquiringStatusDel = InternalSetAcquiringStatus;
            setAcquisitionDoneStatusDel = InternalSetAcquisitionDoneStatus;
            setPauseStatusDel = InternalSetPauseStatus;

            this.pauseButton.Click += new EventHandler(this.pauseButton_Click);
            this.acquisitionDoneButton.Click += new EventHandler(this.acquisitionAcceptedButton_Click);
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.reacquireButton.Click += new EventHandler(this.reacquireButton_Click);

            this.Load += new EventHandler(this.AcquisitionForm_Load);
            this.Shown += new EventHandler(this.AcquisitionForm_Shown);
            this.FormClosing += new FormClosingEventHandler(this.AcquisitionForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FormAcquisition_FormClosed);
        }

        /// <summary>
        /// Adding statusPictureBox to the preview's Controls moves it out of panel1, so its
        /// transparent background draws over the preview image instead of the panel.
        /// </summary>
        private void AcquisitionForm_Load(object sender, EventArgs e)
        {
            m_devFP.SetShowImageHandler(previewViewPictureBox);
            m_devFP.OnAction += new fs6.FPDevice.OnActiveHandler(this.OnAction);
            previewViewPictureBox.Controls.Add(statusPictureBox);
        }

        /// <summary>
        /// The flag is set before scanning starts, so closing the window during any later step asks
        /// for confirmation.
        /// </summary>
        private void AcquisitionForm_Shown(object sender, EventArgs e)
        {
            requireAskForClose = true;
            InitCaptureProfile();
            StartScanning();
        }

        /// <summary>
        /// The close is cancelled only when the form is visible, the flag is set and the user
        /// answers No.
        /// </summary>
        private void AcquisitionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Visible) {
                return;
            }
            if (!requireAskForClose) {
                return;
            }
            if (!AskForCancel()) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Removing a new delegate instance works because delegates compare equal by target and
        /// method. Setting the field to null makes a second call do nothing.
        /// </summary>
        void FormAcquisition_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_devFP != null)
            {
                m_devFP.OnAction -= new fs6.FPDevice.OnActiveHandler(this.OnAction);
                m_devFP.Stop();
                m_devFP.Close();
                m_devFP.TurnOffLed();
                m_devFP = null;
            }
        }

        /// <summary>
        /// Stops the device only if it is scanning, but always switches to the pause layout, where
        /// Recapturar is the only way back to scanning.
        /// </summary>
        private void pauseButton_Click(object sender, EventArgs e)
        {
            if (m_devFP.IsScanning()) {
                m_devFP.Stop();
                m_devFP.TurnOffLed();
            }
            SetPauseStatus();
        }

        private void acquisitionAcceptedButton_Click(object sender, EventArgs e)
        {
            AcceptImage();
        }

        /// <summary>
        /// Ignored while scanning. StartScanning reapplies the same currentProfile, so the profile
        /// is recaptured rather than skipped.
        /// </summary>
        private void reacquireButton_Click(object sender, EventArgs e)
        {
            if(!m_devFP.IsScanning()) 
            { 
                StartScanning(); 
            }
        }

        /// <summary>
        /// Scanning stops before the question is shown. The flag is cleared before Close so
        /// FormClosing does not ask a second time; answering No leaves the form paused.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (m_devFP.IsScanning()) {
                m_devFP.Stop();
                m_devFP.TurnOffLed();
            }
            SetPauseStatus();
            if (AskForCancel()) {
                requireAskForClose = false;
                Close();
            }
        }

        private bool AskForCancel()
        {
            DialogResult result = MessageBox.Show(this, "¿Desea cancelar el proceso de captura de biometrías?", "Captura de Biometrías Dactilares", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return (result == DialogResult.Yes);
        }

        /// <summary>
        /// Clearing the flag first lets FormClosing pass without a prompt when setting DialogResult
        /// closes a form opened with ShowDialog.
        /// </summary>
        public void AcquisitionComplete() 
        {
            requireAskForClose = false;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Left hand shows its hint top-left, right hand top-right, and thumbs or any other type
        /// top-centre, 40 px from panel1's edges. The image is assigned before LocatePoint because
        /// AutoSize makes the box's width depend on it.
        /// </summary>
        private void ShowAcquisitonProfile(AcquisitionProfile profile)
        {
            int padding = 40;
            if (profile.fingerType == FingerType.FT_LEFT_4_FINGERS) {
                statusPictureBox.Image = Properties.Resources.izquierda;
                statusPictureBox.Location = LocatePoint(panel1, statusPictureBox, padding, -1, -1);
            } else if (profile.fingerType == FingerType.FT_RIGHT_4_FINGERS) {
                statusPictureBox.Image = Properties.Resources.derecha;
                statusPictureBox.Location = LocatePoint(panel1, statusPictureBox, padding, 1, -1);
            } else if (profile.fingerType == FingerType.FT_2_THUMBS) {
                statusPictureBox.Image = Properties.Resources.pulgares;
                statusPictureBox.Location = LocatePoint(panel1, statusPictureBox, padding, 0, -1);
            } else {
                statusPictureBox.Image = Properties.Resources.manos;
                statusPictureBox.Location = LocatePoint(panel1, statusPictureBox, padding, 0, -1);
            }
            this.Update();
        }

        /// <summary>
        /// A negative sign places the child at the near edge plus padding, a positive sign at the
        /// far edge minus child size and padding, and zero centres it. Example: parent 1083 wide,
        /// child 239, padding 40: horizontal 1 gives 1083-239-40 = 804; horizontal 0 gives
        /// (1083-239)/2 = 422.
        /// </summary>
        private Point LocatePoint(Panel parent, Control child, int padding, int horizontal, int vertical)
        {
            Point childLocation = new Point();

            if (horizontal < 0) {
                childLocation.X = padding;
            } else if (horizontal > 0) {
                childLocation.X = parent.Width - child.Width - padding;
            } else {
                childLocation.X = (parent.Width - child.Width) / 2;
            }

            if (vertical < 0) {
                childLocation.Y = padding;
            } else if (vertical > 0) {
                childLocation.Y = parent.Height - child.Height - padding;
            } else {
                childLocation.Y = (parent.Height - child.Height) / 2;
            }

            return childLocation;
        }

        /// <summary>
        /// Invoke is synchronous, so the alert text and style are set before this returns on either
        /// path.
        /// </summary>
        public void ShowMessage(string message, custom_winform_controls.ControlStyle style)
        {
            if (messageAlert.InvokeRequired)
            {
                messageAlert.Invoke(showMessageDel, new object[] { message, style });
            }
            else
            {
                InternalShowMessage(message, style);
            }
        }

        private void InternalShowMessage(string message, custom_winform_controls.ControlStyle style)
        {
            messageAlert.AlertText = message;
            messageAlert.Style = style;
        }

        public PictureBox GetPreviewView()
        {
            return previewViewPictureBox;
        }

        public void SetAcquiringStatus()
        {
            InternalInvoke(setAcquiringStatusDel);
        }

        public void SetPauseStatus()
        {
            InternalInvoke(setPauseStatusDel);
        }

        public void SetAcquisitionDoneStatus()
        {
            InternalInvoke(setAcquisitionDoneStatusDel);
        }

        /// <summary>
        /// Same synchronous marshalling as ShowMessage, applied to the whole form for the
        /// button-state methods.
        /// </summary>
        private void InternalInvoke(Action action)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Clears the last preview. Only Detener and Cancelar stay active while the device scans.
        /// </summary>
        private void InternalSetAcquiringStatus()
        {
            previewViewPictureBox.Image = null;
            previewViewPictureBox.Update();

            pauseButton.Enabled = true;
            acquisitionDoneButton.Enabled = false;
            reacquireButton.Enabled = false;
            cancelButton.Enabled = true;
            pauseButton.Focus();

            this.Update();
        }

        /// <summary>
        /// Offered after a capture that can be accepted: Aceptar, Recapturar and Cancelar are
        /// enabled, Detener is not.
        /// </summary>
        private void InternalSetAcquisitionDoneStatus()
        {
            pauseButton.Enabled = false;
            acquisitionDoneButton.Enabled = true;
            reacquireButton.Enabled = true;
            cancelButton.Enabled = true;
            acquisitionDoneButton.Focus();
            this.Update();
        }

        /// <summary>
        /// Used after every rejected capture, timeout or stop: only Recapturar and Cancelar remain
        /// usable.
        /// </summary>
        private void InternalSetPauseStatus()
        {
            pauseButton.Enabled = false;
            acquisitionDoneButton.Enabled = false;
            reacquireButton.Enabled = true;
            cancelButton.Enabled = true;
            reacquireButton.Focus();

            this.Update();
        }



        /// <summary>
        /// Called only from Shown, so the capture restarts at the first profile with no extra
        /// fingers recorded.
        /// </summary>
        private void InitCaptureProfile()
        {
            this.intentoCapturaDedoRepetido = 0;
            currentProfile = 0;
            AcquisitionMissingFingers = new List<int>();
        }

        /// <summary>
        /// The acquiring layout is set before the empty check; with no profiles it falls back to
        /// pause, and Recapturar then loops back here. If Scan fails, the device's error text is
        /// appended to the message.
        /// </summary>
        private void StartScanning()
        {
            SetAcquiringStatus();
            SetAcquisitionProfile();
            if (AcquisitionProfileItems == null || AcquisitionProfileItems.Count == 0)
            {
                SetPauseStatus();
                return;
            }
            ShowMessage("Colocar las biometrías indicadas", custom_winform_controls.ControlStyle.Secondary);
            if (!m_devFP.Scan()) {
                ShowMessage("Captura de biométrias no se puede realizar. " + m_devFP.GetErrorMessage(), custom_winform_controls.ControlStyle.Warning);
                SetPauseStatus();
            }
        }

        

        /// <summary>
        /// Assumes currentProfile is a valid index. The finger type is sent to the device before
        /// Scan is called, so later VerifyImage and diagnostics refer to it.
        /// </summary>
        private void SetAcquisitionProfile()
        {
            if (AcquisitionProfileItems == null || AcquisitionProfileItems.Count == 0)
            {
                ShowMessage("No se realizará la captura, todos los dedos están marcados como ausentes", custom_winform_controls.ControlStyle.Warning);
                return;
            }

            AcquisitionProfile currentAcquisitionProfile = AcquisitionProfileItems[currentProfile];
            m_devFP.SetCurrentFinger(currentAcquisitionProfile.fingerType);

            if (currentAcquisitionProfile.fingerType == FingerType.FT_2_THUMBS)
            {
                m_devFP.SetImageFormat(ImageFormat.FORMAT_1600_1500);
            }
            else
            {
                m_devFP.SetImageFormat(ImageFormat.FORMAT_1600_1500);
            }


            ShowAcquisitonProfile(currentAcquisitionProfile);
        }

        /// <summary>
        /// Called from OnAction when the device finishes a scan. Every branch ends in either the
        /// done state, which enables Aceptar, or the pause state, which forces a recapture.
        /// </summary>
        void PartialAcquisitionDone()
        {
            AcquisitionProfile currentAcquisitionProfile = AcquisitionProfileItems[currentProfile];

            // Se verifica si las huellas capturadas son correctas (es decir, que la cantidad de dedos capturados no son mayores a las que se intenta capturar actualmente)
            bool isFingerOk = m_devFP.VerifyImage(currentAcquisitionProfile.fingerType);

            if (!isFingerOk)
            {
                this.intentoCapturaDedoRepetido++;

                // Los dedos deben capturarse hasta MAXIMO_INTENTOS_DEDO_REPETIDO veces para asumir que ya fueron capturados
                if (this.intentoCapturaDedoRepetido >= this.MAXIMO_INTENTOS_DEDO_REPETIDO)
                {
                    // Defaults to No, so only an explicit Yes overrides the failed verification.
                    DialogResult res = System.Windows.Forms.DialogResult.No; 

                    // Invoke blocks until the dialog is answered, so res is final before it is
                    // tested below.
                    this.Invoke((MethodInvoker)delegate () {
						res = MessageBox.Show(this, "Parece que las huellas dactilares ya se han capturado.\n¿Confirma que las huellas dactilares no han sido capturadas anteriormente?", "Captura de Huellas Dactilares", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					});

                    if (res == System.Windows.Forms.DialogResult.Yes) { 
                        isFingerOk = true;
                    }
                }
            }
  
            // Huella Correcta
            if (isFingerOk)
            { 
                // Both values come back through ref parameters and stay 0 if the device does not
                // write them.
                int diagnostic = 0;
                m_devFP.GetDiagnostic(ref diagnostic);
                int unavailable = 0;
                m_devFP.IsUnavailable(ref unavailable);
                int expectedImages = AcquisitionProfileItems[currentProfile].expectedImages;
                int imageCount = AcquisitionProfileItems[currentProfile].totalImages - unavailable;
                int lowQualityFingerCount = 0;
                bool hasLowQualityFingers = m_devFP.HasLowQualityFingers(ref lowQualityFingerCount);

                // OK and MISSING_FINGER are both judged by counting images. Example: totalImages
                // 4, unavailable 1 and expectedImages 4 give imageCount 3, which falls into the
                // fewer-than-expected branch.
                if (diagnostic == DiagnostingCodes.OK || diagnostic == DiagnostingCodes.MISSING_FINGER)
                {

                    // Zero usable images is always rejected, whatever expectedImages is.
                    if(imageCount == 0)
                    {
                        ShowMessage("No se ha capturado ninguna huella dactilar. Por favor recapturar.", custom_winform_controls.ControlStyle.Warning);
                        SetPauseStatus();


                    }
                    else if (expectedImages == imageCount)
                    { 
                        // The count matches and Aceptar is enabled even with low-quality fingers;
                        // ConfirmAcquisition asks about quality again.
                        if (hasLowQualityFingers)
                        {
                            ShowMessage("Huellas dactilares capturadas, pero una o más son de baja calidad. Se recomienda recapturar, o aceptar para continuar.", custom_winform_controls.ControlStyle.Warning);
                        }
                        else
                        {
                            ShowMessage("Huellas dactilares capturadas.", custom_winform_controls.ControlStyle.Success);
                        }
                        SetAcquisitionDoneStatus();
                    }
                    else if (expectedImages < imageCount)
                    { 
                        // Too many images always force a pause; ConfirmAcquisition would also
                        // refuse this case.
                        string message;
                        if (hasLowQualityFingers)
                        {
                            message = "Capturadas mas huellas dactilares de las requeridas (capturadas " + imageCount + ", requeridas " + expectedImages + ") y una o más son de baja calidad. Por favor recapturar.";
                        }
                        else
                        {
                            message = "Capturadas mas huellas dactilares de las requeridas (capturadas " + imageCount + ", requeridas " + expectedImages + "). Por favor recapturar.";
                        }
                        ShowMessage(message, custom_winform_controls.ControlStyle.Warning);
                        SetPauseStatus(); 
                    }
                    else
                    { 
                        // Aceptar stays available; accepting opens the selection form so the user
                        // can say which fingers were captured.
                        string messageLowerAmount; 
                        if (hasLowQualityFingers)
                        {
                            messageLowerAmount = "Capturadas menos huellas dactilares de las requeridas (capturadas " + imageCount + ", requeridas " + expectedImages + ") y una o más son de baja calidad. Se recomienda recapturar, o aceptar para elegir las huellas dactilares capturadas.";
                        }
                        else
                        {
                            messageLowerAmount = "Capturadas menos huellas dactilares de las requeridas (capturadas " + imageCount + ", requeridas " + expectedImages + "). Se recomienda recapturar, o aceptar para elegir las huellas dactilares capturadas.";
                        }
                        ShowMessage(messageLowerAmount, custom_winform_controls.ControlStyle.Warning);
                        SetAcquisitionDoneStatus();
                         
                    }
                }
                else if (diagnostic == DiagnostingCodes.WRONG_HAND)
                {
                    // A wrong-hand diagnostic is rejected even though VerifyImage passed.
                    ShowMessage("Las huellas dactilares capturadas no corresponden a la mano solicitada. Por favor recapturar.", custom_winform_controls.ControlStyle.Warning);
                    SetPauseStatus();
                }
                else
                {
                    // Any other diagnostic code is treated as no capture.
                    ShowMessage("No se ha realizado la captura. Por favor reintentar", custom_winform_controls.ControlStyle.Warning);
                    SetPauseStatus();
                }
            }
            else
            {
                // Reached when verification failed and the user did not confirm the override.
                ShowMessage("Se ha detectado que una o más huellas dactilares ya han sido capturadas. Por favor Recapturar.", custom_winform_controls.ControlStyle.Warning);
                SetPauseStatus();
            }
        }

        /// <summary>
        /// Codes other than these two are ignored.
        /// </summary>
        public void OnAction(int nAction)
        {
            if (nAction == ActionCode.ACQUISITION_DONE)
            {
                PartialAcquisitionDone();
            }
            else if (nAction == ActionCode.TIMEOUT)
            { 
                ShowMessage("No se ha detectado ninguna huella dactilar. Hacer click en Recapturar para reintentar.", custom_winform_controls.ControlStyle.Warning);
                SetPauseStatus();
            }
        }

        /// <summary>
        /// Este metodo repasa la huella capturada, se fija que esté entre los dedos esperados de la posición actual, en caso de ser erronea,
        /// la omite.
        /// </summary>
        private void AcceptImage()
        {
            // The repeated-finger counter resets even if the user then declines the confirmation.
            this.intentoCapturaDedoRepetido = 0;

            AcquisitionProfile currentAcquisitionProfile = AcquisitionProfileItems[currentProfile];

            if (!ConfirmAcquisition(currentAcquisitionProfile)) {
                return;
            }

            // On a save failure currentProfile does not move and the buttons stay as they are, so
            // Aceptar can be pressed again.
            if (!m_devFP.SaveAcceptedImage(currentAcquisitionProfile.fingerType))
            {
                ShowMessage("No se han podido guardar las imagenes", custom_winform_controls.ControlStyle.Warning);
                return;
            }

            currentProfile++;

            // After the last profile is saved the dialog completes instead of scanning again.
            if (currentProfile < AcquisitionProfileItems.Count)
            {
                StartScanning();
            }
            else
            {
                AcquisitionComplete();
            }
        }

        /// <summary>
        /// Recomputes imageCount from the device instead of reusing PartialAcquisitionDone's
        /// values. fixedFingerIds is cleared first so a choice made on an earlier attempt does not
        /// carry over.
        /// </summary>
        private bool ConfirmAcquisition(AcquisitionProfile profile)
        {
            int unavailable = 0;
            m_devFP.IsUnavailable(ref unavailable);
            int expectedImages = AcquisitionProfileItems[currentProfile].expectedImages;
            int imageCount = AcquisitionProfileItems[currentProfile].totalImages - unavailable;
            profile.fixedFingerIds = null;
            int lowQualityFingerCount = 0;
            bool hasLowQualityFingers = m_devFP.HasLowQualityFingers(ref lowQualityFingerCount);
            if (hasLowQualityFingers)
            {
                // No owner is passed, unlike the other prompts; answering No aborts the accept.
                DialogResult result = MessageBox.Show("Una o mas huellas capturadas son de baja calidad.\n¿Desea continuar de todas formas?", "Captura de Huellas Dactilares", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                {
                    return false;
                }
            }
            if (imageCount < expectedImages)
            {
                // Opened modally; any result other than OK aborts the accept without saving.
                selectionForm.StartPosition = FormStartPosition.CenterParent;
                selectionForm.Profile = profile;
                selectionForm.MissingFingers = MissingFingers;
                selectionForm.AcquiredImages = profile.totalImages - unavailable;
                if (selectionForm.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                    return false;
                }
                else
                {
                    // Example: a left-hand profile with 7 and 9 selected appends 8 and 10 to
                    // AcquisitionMissingFingers. Thumbs and any other type map to ids 1 and 6.
                    profile.fixedFingerIds = selectionForm.SelectedFingers;
                    if (selectionForm.SelectedFingers != null && selectionForm.SelectedFingers.Count > 0)
                    {
                        List<int> missingFingerIds;
                        if (profile.fingerType == FingerType.FT_LEFT_4_FINGERS)
                        {
                            missingFingerIds = new List<int> { 7, 8, 9, 10 };
                        }
                        else if (profile.fingerType == FingerType.FT_RIGHT_4_FINGERS)
                        {
                            missingFingerIds = new List<int> { 2, 3, 4, 5 };
                        }
                        else
                        {
                            missingFingerIds = new List<int> { 1, 6 };
                        }
                        IEnumerable<int> missingFingerIdsFinal = missingFingerIds.Where(v => !selectionForm.SelectedFingers.Contains(v));
                        // AddRange enumerates the lazy Where at once, while SelectedFingers still
                        // holds this selection.
                        AcquisitionMissingFingers.AddRange(missingFingerIdsFinal);

                    }
                }
            }
            else if (imageCount > expectedImages)
            {
                // Extra images are refused without a message.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer; managed components are released
            // only when it is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Right-docked controls added later sit further right, so the bottom bar reads Detener,
        /// Aceptar, Cancelar, Recapturar from left to right, with 10 px spacer panels between them
        /// and messageAlert filling what is left. The preview fills panel1 and zooms the device
        /// image.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquisitionForm));
            panel2 = new Panel();
            messageAlert = new custom_winform_controls.Alert();
            panel7 = new Panel();
            pauseButton = new custom_winform_controls.PlainButton();
            panel8 = new Panel();
            acquisitionDoneButton = new custom_winform_controls.PlainButton();
            panel4 = new Panel();
            cancelButton = new custom_winform_controls.PlainButton();
            panel5 = new Panel();
            reacquireButton = new custom_winform_controls.PlainButton();
            panel3 = new Panel();
            panel6 = new Panel();
            panel1 = new Panel();
            statusPictureBox = new PictureBox();
            previewViewPictureBox = new PictureBox();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel6.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)statusPictureBox).BeginInit();
            ((ISupportInitialize)previewViewPictureBox).BeginInit();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.Controls.Add(messageAlert);
            panel2.Controls.Add(panel7);
            panel2.Controls.Add(pauseButton);
            panel2.Controls.Add(panel8);
            panel2.Controls.Add(acquisitionDoneButton);
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(cancelButton);
            panel2.Controls.Add(panel5);
            panel2.Controls.Add(reacquireButton);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 659);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(10);
            panel2.Size = new System.Drawing.Size(1105, 70);
            panel2.TabIndex = 6;
            // 
            // messageAlert
            // 
            this.messageAlert.AlertAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.messageAlert.AlertText = "";
            this.messageAlert.Dock = DockStyle.Fill;
            this.messageAlert.Location = new System.Drawing.Point(10, 10);
            this.messageAlert.Margin = new Padding(6, 4, 6, 4);
            this.messageAlert.Name = "messageAlert";
            this.messageAlert.Size = new System.Drawing.Size(497, 50);
            this.messageAlert.Style = custom_winform_controls.ControlStyle.Primary;
            this.messageAlert.TabIndex = 7;
            // 
            // panel7
            // 
            panel7.Dock = DockStyle.Right;
            panel7.Location = new System.Drawing.Point(507, 10);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(10, 50);
            panel7.TabIndex = 6;
            // 
            // pauseButton
            // 
            this.pauseButton.BackColor = System.Drawing.Color.FromArgb(220, 53, 69);
            this.pauseButton.Dock = DockStyle.Right;
            this.pauseButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 152, 159);
            this.pauseButton.FlatAppearance.BorderSize = 0;
            this.pauseButton.FlatStyle = FlatStyle.Flat;
            this.pauseButton.ForeColor = System.Drawing.Color.White;
            this.pauseButton.Image = ((System.Drawing.Image)(resources.GetObject("pauseButton.Image")));
            this.pauseButton.Location = new System.Drawing.Point(517, 10);
            this.pauseButton.Name = "pauseButton";
            this.pauseButton.Padding = new Padding(22, 0, 0, 0);
            this.pauseButton.Size = new System.Drawing.Size(137, 50); 
            this.pauseButton.Style = custom_winform_controls.ControlStyle.Danger;
            this.pauseButton.TabIndex = 8;
            this.pauseButton.Text = "Detener";
            this.pauseButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.pauseButton.UseVisualStyleBackColor = false;
            // 
            // panel8
            // 
            panel8.Dock = DockStyle.Right;
            panel8.Location = new System.Drawing.Point(654, 10);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(10, 50);
            panel8.TabIndex = 6;
            // 
            // acquisitionDoneButton
            // 
            this.acquisitionDoneButton.BackColor = System.Drawing.Color.FromArgb(0, 123, 255);
            this.acquisitionDoneButton.Dock = DockStyle.Right;
            this.acquisitionDoneButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(148, 188, 254);
            this.acquisitionDoneButton.FlatAppearance.BorderSize = 0;
            this.acquisitionDoneButton.FlatStyle = FlatStyle.Flat;
            this.acquisitionDoneButton.ForeColor = System.Drawing.Color.White;
            this.acquisitionDoneButton.Image = ((System.Drawing.Image)(resources.GetObject("acquisitionDoneButton.Image")));
            this.acquisitionDoneButton.Location = new System.Drawing.Point(664, 10);
            this.acquisitionDoneButton.Name = "acquisitionDoneButton";
            this.acquisitionDoneButton.Padding = new Padding(15, 0, 0, 0);
            this.acquisitionDoneButton.Size = new System.Drawing.Size(137, 50);
            this.acquisitionDoneButton.Style = custom_winform_controls.ControlStyle.Primary;
            this.acquisitionDoneButton.TabIndex = 11;
            this.acquisitionDoneButton.Text = "Aceptar";
            this.acquisitionDoneButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.acquisitionDoneButton.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            panel4.Dock = DockStyle.Right;
            panel4.Location = new System.Drawing.Point(801, 10);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(10, 50);
            panel4.TabIndex = 6;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(220, 53, 69);
            this.cancelButton.Dock = DockStyle.Right;
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 152, 159);
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.ForeColor = System.Drawing.Color.White;
            this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("cancelButton.Image")));
            this.cancelButton.Location = new System.Drawing.Point(811, 10);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Padding = new Padding(15, 0, 0, 0);
            this.cancelButton.Size = new System.Drawing.Size(137, 50);
            this.cancelButton.Style = custom_winform_controls.ControlStyle.Danger;
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancelar";
            this.cancelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // panel5
            // 
            panel5.Dock = DockStyle.Right;
            panel5.Location = new System.Drawing.Point(948, 10);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(10, 50);
            panel5.TabIndex = 5;
            // 
            // reacquireButton
            // 
            this.reacquireButton.BackColor = System.Drawing.Color.FromArgb(0, 123, 255);
            this.reacquireButton.Dock = DockStyle.Right;
            this.reacquireButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(148, 188, 254);
            this.reacquireButton.FlatAppearance.BorderSize = 0;
            this.reacquireButton.FlatStyle = FlatStyle.Flat;
            this.reacquireButton.ForeColor = System.Drawing.Color.White;
            this.reacquireButton.Image = ((System.Drawing.Image)(resources.GetObject("reacquireButton.Image")));
            this.reacquireButton.Location = new System.Drawing.Point(958, 10);
            this.reacquireButton.Name = "reacquireButton";
            this.reacquireButton.Padding = new Padding(15, 0, 0, 0);
            this.reacquireButton.Size = new System.Drawing.Size(137, 50);
            this.reacquireButton.Style = custom_winform_controls.ControlStyle.Primary;
            this.reacquireButton.TabIndex = 9;
            this.reacquireButton.Text = "Recapturar";
            this.reacquireButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.reacquireButton.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            panel3.Controls.Add(panel6);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.Padding = new Padding(10, 10, 10, 0);
            panel3.Size = new System.Drawing.Size(1105, 659);
            panel3.TabIndex = 7;
            // 
            // panel6
            // 
            panel6.BackColor = System.Drawing.Color.Gainsboro;
            panel6.Controls.Add(panel1);
            panel6.Dock = DockStyle.Fill;
            panel6.Location = new System.Drawing.Point(10, 10);
            panel6.Name = "panel6";
            panel6.Padding = new Padding(1);
            panel6.Size = new System.Drawing.Size(1085, 649);
            panel6.TabIndex = 7;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(statusPictureBox);
            panel1.Controls.Add(previewViewPictureBox);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(1, 1);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1083, 647);
            panel1.TabIndex = 4;
            // 
            // statusPictureBox
            // 
            this.statusPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.statusPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("statusPictureBox.Image")));
            this.statusPictureBox.Location = new System.Drawing.Point(6, 3);
            this.statusPictureBox.Name = "statusPictureBox";
            this.statusPictureBox.Size = new System.Drawing.Size(239, 150);
            this.statusPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.statusPictureBox.TabIndex = 6;
            this.statusPictureBox.TabStop = false;
            // 
            // previewViewPictureBox
            // 
            this.previewViewPictureBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.previewViewPictureBox.Dock = DockStyle.Fill;
            this.previewViewPictureBox.Location = new System.Drawing.Point(0, 0);
            this.previewViewPictureBox.Name = "previewViewPictureBox";
            this.previewViewPictureBox.Size = new System.Drawing.Size(1083, 647);
            this.previewViewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.previewViewPictureBox.TabIndex = 1;
            this.previewViewPictureBox.TabStop = false;
            // 
            // AcquisitionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(1105, 729);
            this.Controls.Add(panel3);
            this.Controls.Add(panel2);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcquisitionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Captura de huellas dactilares";
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)statusPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewViewPictureBox)).EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// The device draws each capture into this box through SetShowImageHandler; GetPreviewView
        /// exposes it.
        /// </summary>
        private PictureBox previewViewPictureBox;

        private Panel panel2;

        private custom_winform_controls.PlainButton pauseButton;
        private custom_winform_controls.PlainButton acquisitionDoneButton;
        private custom_winform_controls.PlainButton cancelButton;
        private custom_winform_controls.PlainButton reacquireButton;


        private Panel panel3;

        private Panel panel1;
        /// <summary>
        /// Holds the hand hint; it is placed by ShowAcquisitonProfile and moved inside the preview
        /// on Load.
        /// </summary>
        private PictureBox statusPictureBox;
        private Panel panel5;
        private Panel panel6;
        /// <summary>
        /// Written only through ShowMessage, so that updates from other threads are marshalled.
        /// </summary>
        private custom_winform_controls.Alert messageAlert;
        private Panel panel7;
        private Panel panel8;
        private Panel panel4;
        private IContainer components;
    }
}
