/*
 * Shows a fingerprint capture window with a live preview, a hand status image, four finger
 * thumbnails, a message strip and four action buttons. The form does no capturing itself. Button
 * clicks and closing are turned into events, and an outside controller moves the form between its
 * acquiring, paused and done states through the public setters. ShowMessage and the three status
 * setters marshal onto the UI thread, while ShowCaptureStatus, ShowImages and AcquisitionComplete
 * change controls directly. The requireAskForClose flag is shared by Shown, FormClosing, the
 * cancel button and AcquisitionComplete, and it decides whether a close must be confirmed first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using custom_winform_controls;
using componente_ralsalio_wave_lib.Properties;

namespace componente_ralsalio_wave_lib
{
    /// <summary>
    /// Capture window that raises events for the user's stop, accept, recapture and cancel actions,
    /// and takes status updates that may come from another thread.
    /// </summary>
    public class AcquisitionForm : Form
    {
        private Keys DetenerKey = Keys.F5;
        private Keys AceptarKey = Keys.F6;
        private Keys CancelarKey = Keys.F7;
        private Keys RecapturarKey = Keys.F8;

        /// <summary>
        /// Built once in the constructor, so every cross-thread call reuses the same delegate
        /// instance instead of allocating a new one.
        /// </summary>
        private ShowMessageDel showMessageDel;
        private Action setAcquiringStatusDel;
        private Action setAcquisitionDoneStatusDel;
        private Action setPauseStatusDel;

        /// <summary>
        /// False until Shown runs, then true while a user close needs confirming; both
        /// cancelButton_Click and AcquisitionComplete clear it before the form closes.
        /// </summary>
        private bool requireAskForClose;

        private System.ComponentModel.IContainer components = null;
        private PictureBox previewViewPictureBox;
        private Panel panel2;
        private Panel panel3;
        private Panel panel1;
        private PictureBox statusPictureBox;
        private Panel panel5;
        private Panel panel6;
        private Alert messageAlert;
        private PlainButton pauseButton;
        private PlainButton acquisitionDoneButton;
        private PlainButton cancelButton;
        private PlainButton reacquireButton;
        private Panel panel7;
        private Panel panel8;
        private Panel panel4;
        private PictureBox finger04PictureBox;
        private PictureBox finger03PictureBox;
        private PictureBox finger02PictureBox;
        private PictureBox finger01PictureBox;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Each event is raised only when it has subscribers, and always from a UI handler on the
        /// form's thread.
        /// </summary>
        public event Action ShownAcquisitionView;
        public event Action AcceptedAcquisition;
        public event Action PauseAcquisition;
        public event Action RepeatAcquisition;
        public event Action FinishAcquisition;

        public AcquisitionForm()
        {
            // Must come first, because the buttons wired below are created inside
            // InitializeComponent.
            InitializeComponent();

            showMessageDel = new ShowMessageDel(InternalShowMessage);
            setAcquiringStatusDel = new Action(InternalSetAcquiringStatus);
            setAcquisitionDoneStatusDel = new Action(InternalSetAcquisitionDoneStatus);
            setPauseStatusDel = new Action(InternalSetPauseStatus);

            pauseButton.Click += pauseButton_Click;
            acquisitionDoneButton.Click += acquisitionAcceptedButton_Click;
            cancelButton.Click += cancelButton_Click;
            reacquireButton.Click += reacquireButton_Click;
            Shown += AcquisitionForm_Shown;
            FormClosing += AcquisitionForm_FormClosing;
        }

        private void AcquisitionForm_Shown(object sender, EventArgs e)
        {
            // The close prompt is armed only once the form is shown, so closing before that never
            // asks.
            this.requireAskForClose = true;
            // Forces a repaint so the form is drawn before ShownAcquisitionView subscribers run.
            this.Update();

            if (ShownAcquisitionView != null)
                ShownAcquisitionView();
        }

        private void AcquisitionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A hidden form closes without the confirmation prompt.
            if (!Visible) 
                return;

            if (!requireAskForClose) 
                return;

            // Capture is paused before the prompt so it does not keep running while the dialog is
            // open.
            if (PauseAcquisition != null) PauseAcquisition();

            // Answering No cancels the close, so the form stays open with capture already paused.
            if (!AskForCancel()) 
            {
                e.Cancel = true;
                return;
            }

            // Reached only when this handler's own prompt was answered Yes; closes from
            // cancelButton_Click or AcquisitionComplete leave earlier at the flag check, so they
            // do not raise FinishAcquisition here.
            if (FinishAcquisition != null) FinishAcquisition();
        }

        private void pauseButton_Click(object sender, EventArgs e)
        {
            if (PauseAcquisition != null) 
                PauseAcquisition();
        }

        private void acquisitionAcceptedButton_Click(object sender, EventArgs e)
        {
            if (AcceptedAcquisition != null) 
                AcceptedAcquisition();
        }

        private void reacquireButton_Click(object sender, EventArgs e)
        {
            if (RepeatAcquisition != null) 
                RepeatAcquisition();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (PauseAcquisition != null) PauseAcquisition();

            // Answering No leaves the form open and the capture paused.
            if (AskForCancel())
            {
                // Cleared before Close so FormClosing returns early instead of asking a second
                // time.
                requireAskForClose = false;
                Close();
            }
        }

        private bool AskForCancel()
        {
            var result = MessageBox.Show(this, "¿Desea cancelar el proceso de captura de biometrías?", "Captura de Biometrías Dactilares", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only Yes confirms the cancel; any other result keeps the capture going.
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Changes form state directly with no Invoke, so callers on another thread must marshal it
        /// themselves.
        /// </summary>
        public void AcquisitionComplete()
        {
            // Setting DialogResult closes a modal form, and the cleared flag lets it close without
            // the cancel prompt.
            requireAskForClose = false;
            DialogResult = DialogResult.OK;
        }

        public void ShowCaptureStatus(CaptureMode captureMode)
        {
            // Direction values passed to LocatePoint are -1 for the near edge, 1 for the far edge
            // and 0 for centered.
            var padding = 40;

            if (captureMode.slapType == SlapType.RS_SLAP_LEFT_FOUR)
            {
                statusPictureBox.Image = Resources.izquierda;
                // The image is set before the position because AutoSize resizes the box to the new
                // image, and LocatePoint reads that width.
                statusPictureBox.Location = LocatePoint(panel1, statusPictureBox, padding, -1, -1);
            }
            else if (captureMode.slapType == SlapType.RS_SLAP_RIGHT_FOUR)
            {
                statusPictureBox.Image = Resources.derecha;
                statusPictureBox.Location = LocatePoint(panel1, statusPictureBox, padding, 1, -1);
            }
            else if (captureMode.slapType == SlapType.RS_SLAP_TWO_THUMB)
            {
                statusPictureBox.Image = Resources.pulgares;
                statusPictureBox.Location = LocatePoint(panel1, statusPictureBox, padding, 0, -1);
            }
            else
            {
                // Any other slap type falls back to the both-hands image, centered.
                statusPictureBox.Image = Resources.manos;
                statusPictureBox.Location = LocatePoint(panel1, statusPictureBox, padding, 0, -1);
            }

            // Controls are set directly here, unlike ShowMessage, so this must be called on the UI
            // thread.
            Update();
        }

        /// <summary>
        /// With panel1 at 893 wide, a 239-wide child and padding 40, the X is 40 on the left,
        /// 893-239-40 = 614 on the right, or (893-239)/2 = 327 when centered.
        /// </summary>
        private Point LocatePoint(Panel parent, Control child, int padding, int horizontal, int vertical)
        {
            Point location = new Point();
            if (horizontal < 0) location.X = padding;
            else if (horizontal > 0) location.X = parent.Width - child.Width - padding;
            else location.X = (parent.Width - child.Width) / 2;

            // Vertical placement follows the same rule; every call here passes -1, so Y is always
            // 40. Centered, a 150-high child in the 552-high panel would get (552-150)/2 = 201,
            // and integer division drops the half pixel when the difference is odd.
            if (vertical < 0) location.Y = padding;
            else if (vertical > 0) location.Y = parent.Height - child.Height - padding;
            else location.Y = (parent.Height - child.Height) / 2;

            return location;
        }

        public void ShowMessage(string message, ControlStyle style)
        {
            // Invoke blocks the calling thread until the UI thread has applied the message.
            if (messageAlert.InvokeRequired)
            {
                // The argument order must match the ShowMessageDel signature: message first, then
                // style.
                messageAlert.Invoke(showMessageDel, new object[]{message, style});
                return;
            }

            InternalShowMessage(message, style);
        }

        private void InternalShowMessage(string message, ControlStyle style)
        {
            messageAlert.AlertText = message;
            messageAlert.Style = style;
        }

        /// <summary>
        /// Hands out the live control so callers can draw preview frames into it directly.
        /// </summary>
        public PictureBox GetPreviewView() { return previewViewPictureBox; }

        public void ShowImages(Image[] imageList)
        {
            // Null or empty input leaves the images already shown in place.
            if (imageList == null || imageList.Length == 0) return;

            // Listed left to right in the same order as table columns 0 to 3, so imageList[0]
            // lands in the leftmost box.
            List<PictureBox> imageBoxes = new List<PictureBox>
            {
                finger01PictureBox,
                finger02PictureBox,
                finger03PictureBox,
                finger04PictureBox
            };

            // Only the first four images are used, and if fewer are given, the remaining boxes
            // keep their previous image.
            for (int i = 0; i < imageBoxes.Count; i++)
            {
                // With two images, for example, boxes 1 and 2 are replaced and boxes 3 and 4 keep
                // their earlier pictures.
                if (imageList.Length > i)
                {
                    imageBoxes[i].Image = imageList[i];
                }
            }
        }

        /// <summary>
        /// Invoke needs a delegate whose parameters match InternalShowMessage, and Action has none
        /// for two arguments.
        /// </summary>
        private delegate void ShowMessageDel(string msg, ControlStyle style);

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
        /// Runs the status change on the UI thread, blocking a caller from another thread until it
        /// completes.
        /// </summary>
        private void InternalInvoke(Action action)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(action);
                return;
            }

            // Already on the UI thread, so the change runs inline without a round trip.
            action();
        }

        private void InternalSetAcquiringStatus()
        {
            // Clears the last frame so a new capture starts on an empty preview.
            previewViewPictureBox.Image = null;
            // Repaints right away so the cleared preview is visible before capture frames start
            // arriving.
            previewViewPictureBox.Update();

            // While capturing, only stop and cancel are available.
            pauseButton.Enabled = true;
            acquisitionDoneButton.Enabled = false;
            reacquireButton.Enabled = false;
            cancelButton.Enabled = true;

            // Keyboard focus moves to the action this state expects next.
            pauseButton.Focus();
            Update();
        }

        private void InternalSetAcquisitionDoneStatus()
        {
            // Once capture is done, accept, recapture and cancel are available.
            pauseButton.Enabled = false;
            acquisitionDoneButton.Enabled = true;
            reacquireButton.Enabled = true;
            cancelButton.Enabled = true;

            // Accept gets focus here, so a keyboard press confirms the capture.
            acquisitionDoneButton.Focus();
            Update();
        }

        private void InternalSetPauseStatus()
        {
            // While paused, only recapture and cancel are available.
            pauseButton.Enabled = false;
            acquisitionDoneButton.Enabled = false;
            reacquireButton.Enabled = true;
            cancelButton.Enabled = true;

            // Focus goes to recapture, the usual way out of a pause.
            reacquireButton.Focus();
            Update();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Right-docked controls are laid out starting from the last one added, so reacquireButton
        /// takes the far right at 768, cancel, accept and pause follow inward with 10-pixel spacer
        /// panels between them, and messageAlert fills the 307 pixels that remain. Inside panel1,
        /// the preview fills the whole area behind the status image and the four-column thumbnail
        /// table.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.messageAlert = new Alert();
            this.panel7 = new Panel();
            this.pauseButton = new PlainButton();
            this.panel8 = new Panel();
            this.acquisitionDoneButton = new PlainButton();
            this.panel4 = new Panel();
            this.cancelButton = new PlainButton();
            this.panel5 = new Panel();
            this.reacquireButton = new PlainButton();
            this.panel3 = new Panel();
            this.panel6 = new Panel();
            this.panel1 = new Panel();
            this.finger04PictureBox = new PictureBox();
            this.finger03PictureBox = new PictureBox();
            this.finger02PictureBox = new PictureBox();
            this.finger01PictureBox = new PictureBox();
            this.statusPictureBox = new PictureBox();
            this.previewViewPictureBox = new PictureBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.finger04PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.finger03PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.finger02PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.finger01PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewViewPictureBox)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.messageAlert);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.pauseButton);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.acquisitionDoneButton);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.cancelButton);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.reacquireButton);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 564);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(10);
            this.panel2.Size = new Size(915, 70);
            this.panel2.TabIndex = 6;
            // 
            // messageAlert
            // 
            this.messageAlert.AlertAlign = ContentAlignment.MiddleCenter;
            this.messageAlert.AlertText = "";
            this.messageAlert.Dock = DockStyle.Fill;
            this.messageAlert.Location = new Point(10, 10);
            this.messageAlert.Margin = new Padding(6, 4, 6, 4);
            this.messageAlert.Name = "messageAlert";
            this.messageAlert.Size = new Size(307, 50);
            this.messageAlert.Style = ControlStyle.Primary;
            this.messageAlert.TabIndex = 7;
            // 
            // panel7
            // 
            this.panel7.Dock = DockStyle.Right;
            this.panel7.Location = new Point(317, 10);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(10, 50);
            this.panel7.TabIndex = 6;
            // 
            // pauseButton
            // 
            this.pauseButton.BackColor = Color.FromArgb(220, 53, 69);
            this.pauseButton.Dock = DockStyle.Right;
            this.pauseButton.FlatAppearance.BorderColor = Color.FromArgb(234, 152, 159);
            this.pauseButton.FlatAppearance.BorderSize = 0;
            this.pauseButton.FlatStyle = FlatStyle.Flat;
            this.pauseButton.ForeColor = Color.White;
            this.pauseButton.Image = Resources.pause;
            this.pauseButton.Location = new Point(327, 10);
            this.pauseButton.Name = "pauseButton";
            this.pauseButton.Padding = new Padding(22, 0, 0, 0);
            this.pauseButton.Size = new Size(137, 50);
            this.pauseButton.Style = ControlStyle.Danger;
            this.pauseButton.TabIndex = 8;
            this.pauseButton.Text = "Detener";
            this.pauseButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.pauseButton.UseVisualStyleBackColor = false;
            // 
            // panel8
            // 
            this.panel8.Dock = DockStyle.Right;
            this.panel8.Location = new Point(464, 10);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(10, 50);
            this.panel8.TabIndex = 6;
            // 
            // acquisitionDoneButton
            // 
            this.acquisitionDoneButton.BackColor = Color.FromArgb(0, 123, 255);
            this.acquisitionDoneButton.Dock = DockStyle.Right;
            this.acquisitionDoneButton.FlatAppearance.BorderColor = Color.FromArgb(148, 188, 254);
            this.acquisitionDoneButton.FlatAppearance.BorderSize = 0;
            this.acquisitionDoneButton.FlatStyle = FlatStyle.Flat;
            this.acquisitionDoneButton.ForeColor = Color.White;
            this.acquisitionDoneButton.Image = Resources.ok;
            this.acquisitionDoneButton.Location = new Point(474, 10);
            this.acquisitionDoneButton.Name = "acquisitionDoneButton";
            this.acquisitionDoneButton.Padding = new Padding(15, 0, 0, 0);
            this.acquisitionDoneButton.Size = new Size(137, 50);
            this.acquisitionDoneButton.Style = ControlStyle.Primary;
            this.acquisitionDoneButton.TabIndex = 11;
            this.acquisitionDoneButton.Text = "Aceptar";
            this.acquisitionDoneButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.acquisitionDoneButton.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Dock = DockStyle.Right;
            this.panel4.Location = new Point(611, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(10, 50);
            this.panel4.TabIndex = 6;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = Color.FromArgb(220, 53, 69);
            this.cancelButton.Dock = DockStyle.Right;
            this.cancelButton.FlatAppearance.BorderColor = Color.FromArgb(234, 152, 159);
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.ForeColor = Color.White;
            this.cancelButton.Image = Resources.cancel;
            this.cancelButton.Location = new Point(621, 10);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Padding = new Padding(15, 0, 0, 0);
            this.cancelButton.Size = new Size(137, 50);
            this.cancelButton.Style = ControlStyle.Danger;
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancelar";
            this.cancelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // panel5
            // 
            this.panel5.Dock = DockStyle.Right;
            this.panel5.Location = new Point(758, 10);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(10, 50);
            this.panel5.TabIndex = 5;
            // 
            // reacquireButton
            // 
            this.reacquireButton.BackColor = Color.FromArgb(0, 123, 255);
            this.reacquireButton.Dock = DockStyle.Right;
            this.reacquireButton.FlatAppearance.BorderColor = Color.FromArgb(148, 188, 254);
            this.reacquireButton.FlatAppearance.BorderSize = 0;
            this.reacquireButton.FlatStyle = FlatStyle.Flat;
            this.reacquireButton.ForeColor = Color.White;
            this.reacquireButton.Image = Resources.update;
            this.reacquireButton.Location = new Point(768, 10);
            this.reacquireButton.Name = "reacquireButton";
            this.reacquireButton.Padding = new Padding(15, 0, 0, 0);
            this.reacquireButton.Size = new Size(137, 50);
            this.reacquireButton.Style = ControlStyle.Primary;
            this.reacquireButton.TabIndex = 9;
            this.reacquireButton.Text = "Recapturar";
            this.reacquireButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.reacquireButton.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(10, 10, 10, 0);
            this.panel3.Size = new Size(915, 564);
            this.panel3.TabIndex = 7;
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.Gainsboro;
            this.panel6.Controls.Add(this.panel1);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new Point(10, 10);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new Padding(1);
            this.panel6.Size = new Size(895, 554);
            this.panel6.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.statusPictureBox);
            this.panel1.Controls.Add(this.previewViewPictureBox);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(893, 552);
            this.panel1.TabIndex = 4;
            // 
            // finger04PictureBox
            // 
            this.finger04PictureBox.Dock = DockStyle.Fill;
            this.finger04PictureBox.Location = new Point(666, 3);
            this.finger04PictureBox.Name = "finger04PictureBox";
            this.finger04PictureBox.Size = new Size(215, 382);
            this.finger04PictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.finger04PictureBox.TabIndex = 3;
            this.finger04PictureBox.TabStop = false;
            // 
            // finger03PictureBox
            // 
            this.finger03PictureBox.Dock = DockStyle.Fill;
            this.finger03PictureBox.Location = new Point(445, 3);
            this.finger03PictureBox.Name = "finger03PictureBox";
            this.finger03PictureBox.Size = new Size(215, 382);
            this.finger03PictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.finger03PictureBox.TabIndex = 2;
            this.finger03PictureBox.TabStop = false;
            // 
            // finger02PictureBox
            // 
            this.finger02PictureBox.Dock = DockStyle.Fill;
            this.finger02PictureBox.Location = new Point(224, 3);
            this.finger02PictureBox.Name = "finger02PictureBox";
            this.finger02PictureBox.Size = new Size(215, 382);
            this.finger02PictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.finger02PictureBox.TabIndex = 1;
            this.finger02PictureBox.TabStop = false;
            // 
            // finger01PictureBox
            // 
            this.finger01PictureBox.Dock = DockStyle.Fill;
            this.finger01PictureBox.Location = new Point(3, 3);
            this.finger01PictureBox.Name = "finger01PictureBox";
            this.finger01PictureBox.Size = new Size(215, 382);
            this.finger01PictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.finger01PictureBox.TabIndex = 0;
            this.finger01PictureBox.TabStop = false;
            // 
            // statusPictureBox
            // 
            this.statusPictureBox.BackColor = Color.Transparent;
            this.statusPictureBox.Image = Resources.pulgares;
            this.statusPictureBox.Location = new Point(6, 3);
            this.statusPictureBox.Name = "statusPictureBox";
            this.statusPictureBox.Size = new Size(239, 150);
            this.statusPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.statusPictureBox.TabIndex = 6;
            this.statusPictureBox.TabStop = false;
            // 
            // previewViewPictureBox
            // 
            this.previewViewPictureBox.BackColor = SystemColors.ControlLightLight;
            this.previewViewPictureBox.Dock = DockStyle.Fill;
            this.previewViewPictureBox.Location = new Point(0, 0);
            this.previewViewPictureBox.Name = "previewViewPictureBox";
            this.previewViewPictureBox.Size = new Size(893, 552);
            this.previewViewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.previewViewPictureBox.TabIndex = 1;
            this.previewViewPictureBox.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.finger04PictureBox, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.finger03PictureBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.finger02PictureBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.finger01PictureBox, 0, 0);
            this.tableLayoutPanel1.Location = new Point(6, 159);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(884, 388);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // AcquisitionForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(915, 634);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcquisitionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Captura de huellas dactilares";
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.finger04PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.finger03PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.finger02PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.finger01PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewViewPictureBox)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
