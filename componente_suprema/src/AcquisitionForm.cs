/*
 * Capture window that turns operator actions into events and shows status pushed from capture
 * code. The buttons, the first showing and closing each raise one event, and the handlers hold all
 * capture logic. Status methods pass through InternalInvoke, so they may be called from the
 * scanning thread. requireAskForClose decides whether closing asks for confirmation: it becomes
 * true when the window is first shown and false when AcquisitionComplete runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using custom_winform_controls;
using componente_suprema.Properties;

namespace componente_suprema
{
    /// <summary>
    /// Ten-print capture window: shows the preview and the hand to place, and raises events for the
    /// operator's stop, accept, recapture and cancel. Status changes may come from the SDK's thread.
    /// </summary>
    public class AcquisitionForm : Form
    {
        public event Action ShownAcquisitionView;
        public event Action AcceptedAcquisition;
        public event Action PauseAcquisition;
        public event Action RepeatAcquisition;
        public event Action FinishAcquisition;

        private PictureBox previewViewPictureBox = new PictureBox();
        private PictureBox statusPictureBox = new PictureBox();
        private Label statusLabel = new Label();
        private Alert messageAlert = new Alert();
        private PlainButton pauseButton = new PlainButton();
        private PlainButton acceptButton = new PlainButton();
        private PlainButton cancelButton = new PlainButton();
        private PlainButton reacquireButton = new PlainButton();

        private bool requireAskForClose;

        public AcquisitionForm()
        {
            InitializeComponent();

            pauseButton.Click += (s, e) => PauseAcquisition?.Invoke();
            acceptButton.Click += (s, e) => AcceptedAcquisition?.Invoke();
            reacquireButton.Click += (s, e) => RepeatAcquisition?.Invoke();
            cancelButton.Click += (s, e) => Close();
            // Update paints the window before ShownAcquisitionView, whose handlers start device
            // work.
            Shown += (s, e) =>
            {
                requireAskForClose = true;
                Update();
                ShownAcquisitionView?.Invoke();
            };
            FormClosing += (s, e) =>
            {
                // Closing by the operator pauses the capture and asks first; a completed capture
                // closes without asking.
                if (requireAskForClose)
                {
                    // The capture is paused before the question and stays paused if the operator
                    // answers No.
                    PauseAcquisition?.Invoke();
                    if (MessageBox.Show(this, "¿Desea cancelar el proceso de captura de biometrías?", "Captura de Biometrías Dactilares",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // Runs on every close that goes ahead, confirmed or completed, so handlers can
                // release the device here.
                FinishAcquisition?.Invoke();
            };
        }

        public PictureBox GetPreviewView()
        {
            return previewViewPictureBox;
        }

        public void ShowMessage(string message, ControlStyle style)
        {
            InternalInvoke(() =>
            {
                messageAlert.AlertText = message;
                messageAlert.Style = style;
            });
        }

        /// <summary>
        /// Shows which hand to place: slap type 1 is the left hand, 2 the right one, 4 both thumbs.
        /// </summary>
        public void ShowCaptureStatus(CaptureMode captureMode)
        {
            InternalInvoke(() =>
            {
                switch (captureMode.slapType)
                {
                    case 1: statusPictureBox.Image = Resources.izquierda; break;
                    case 2: statusPictureBox.Image = Resources.derecha; break;
                    case 4: statusPictureBox.Image = Resources.pulgares; break;
                    // Any other slap type, for example 3, shows the generic hands image.
                    default: statusPictureBox.Image = Resources.manos; break;
                }
                statusLabel.Text = captureMode.label;
                Update();
            });
        }

        public void SetAcquiringStatus()
        {
            // While acquiring, only Detener is enabled.
            InternalInvoke(() => SetButtons(true, false, false));
        }

        public void SetAcquisitionDoneStatus()
        {
            // After a capture, Aceptar and Recapturar are enabled.
            InternalInvoke(() => SetButtons(false, true, true));
        }

        public void SetPauseStatus()
        {
            // When paused, only Recapturar is enabled. Cancelar stays enabled in every state.
            InternalInvoke(() => SetButtons(false, false, true));
        }

        public void AcquisitionComplete()
        {
            InternalInvoke(() =>
            {
                // The flag is cleared before DialogResult is set, because setting it closes the
                // modal window and FormClosing must then skip the question.
                requireAskForClose = false;
                DialogResult = DialogResult.OK;
            });
        }

        private void SetButtons(bool pause, bool accept, bool reacquire)
        {
            pauseButton.Enabled = pause;
            acceptButton.Enabled = accept;
            reacquireButton.Enabled = reacquire;
            cancelButton.Enabled = true;
            Update();
        }

        private void InternalInvoke(Action action)
        {
            // Invoke is synchronous, so a worker thread waits until the UI thread has run the
            // action.
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        private void InitializeComponent()
        {
            Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 70, Padding = new Padding(10) };
            AddButton(buttonPanel, reacquireButton, "reacquireButton", "Recapturar", Resources.update, ControlStyle.Primary);
            AddButton(buttonPanel, cancelButton, "cancelButton", "Cancelar", Resources.cancel, ControlStyle.Danger);
            AddButton(buttonPanel, acceptButton, "acceptButton", "Aceptar", Resources.ok, ControlStyle.Primary);
            AddButton(buttonPanel, pauseButton, "pauseButton", "Detener", Resources.pause, ControlStyle.Danger);
            messageAlert.Dock = DockStyle.Fill;
            messageAlert.AlertAlign = ContentAlignment.MiddleCenter;
            messageAlert.Style = ControlStyle.Primary;
            buttonPanel.Controls.Add(messageAlert);
            messageAlert.BringToFront();

            statusLabel.Dock = DockStyle.Top;
            statusLabel.Height = 30;
            statusLabel.TextAlign = ContentAlignment.MiddleCenter;
            statusPictureBox.Dock = DockStyle.Left;
            statusPictureBox.Width = 240;
            statusPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            statusPictureBox.Image = Resources.manos;
            previewViewPictureBox.Name = "previewViewPictureBox";
            previewViewPictureBox.Dock = DockStyle.Fill;
            previewViewPictureBox.BackColor = SystemColors.ControlLightLight;
            previewViewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;

            Controls.Add(previewViewPictureBox);
            Controls.Add(statusPictureBox);
            Controls.Add(statusLabel);
            Controls.Add(buttonPanel);
            ClientSize = new Size(915, 634);
            Font = new Font("Verdana", 9F);
            BackColor = SystemColors.ControlLightLight;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "AcquisitionForm";
            Text = "Captura de huellas dactilares";
        }

        /// <summary>
        /// Every button docks right at a width of 137 inside the bottom panel.
        /// </summary>
        private static void AddButton(Panel panel, PlainButton button, string name, string text, Image image, ControlStyle style)
        {
            button.Name = name;
            button.Text = text;
            button.Image = image;
            button.Style = style;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.Dock = DockStyle.Right;
            button.Width = 137;
            panel.Controls.Add(button);
        }
    }
}
