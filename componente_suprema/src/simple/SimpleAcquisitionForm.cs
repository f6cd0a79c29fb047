/*
 * Shows the capture of one finger. The caller starts a capture on ShownAcquisitionView and takes
 * the PictureBox from GetPreviewView. It then reports through ShowMessage, SetPauseStatus and
 * AcquisitionComplete, which may be called from any thread. Showing the form or clicking
 * Reintentar hides the button and raises ShownAcquisitionView again. Closing the form by any path
 * raises FinishAcquisition.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace componente_suprema.simple
{
    /// <summary>
    /// Single-finger capture window: the finger's name, the preview, a message and, after a failed
    /// capture, a retry that starts the capture again.
    /// </summary>
    public class SimpleAcquisitionForm : Form
    {
        public event Action ShownAcquisitionView;
        public event Action FinishAcquisition;

        private Label titleLabel = new Label();
        private PictureBox previewViewPictureBox = new PictureBox();
        private Label messageLabel = new Label();
        private Button reacquireButton = new Button();

        public SimpleAcquisitionForm()
        {
            InitializeComponent();

            Shown += (s, e) =>
            {
                reacquireButton.Visible = false;
                // Repaints the form at once, so the hidden button and the window are drawn before
                // the handler runs, even if the handler keeps the UI thread busy.
                Update();
                ShownAcquisitionView?.Invoke();
            };
            reacquireButton.Click += (s, e) =>
            {
                reacquireButton.Visible = false;
                ShownAcquisitionView?.Invoke();
            };
            FormClosing += (s, e) => FinishAcquisition?.Invoke();
        }

        public string TitleText
        {
            set
            {
                // An empty name gives "Captura Dactilar" and "Pulgar" gives "Captura Dactilar de
                // Pulgar". The label gets only the bare name.
                Text = value == "" ? "Captura Dactilar" : "Captura Dactilar de " + value;
                titleLabel.Text = value;
            }
        }

        public PictureBox GetPreviewView()
        {
            return previewViewPictureBox;
        }

        public void ShowMessage(string message)
        {
            InternalInvoke(() => messageLabel.Text = message);
        }

        public void SetPauseStatus()
        {
            InternalInvoke(() => reacquireButton.Visible = true);
        }

        public void AcquisitionComplete()
        {
            // On a form shown with ShowDialog, setting DialogResult closes it, so FormClosing then
            // raises FinishAcquisition.
            InternalInvoke(() => DialogResult = DialogResult.OK);
        }

        private void InternalInvoke(Action action)
        {
            // Invoke waits until the UI thread has run the action, so a calling worker thread
            // blocks until the control is updated.
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        /// <summary>
        /// Docking is laid out from the last added control to the first. The Fill controls are
        /// added first, so they take only the space the Top, Bottom and Right controls leave.
        /// </summary>
        private void InitializeComponent()
        {
            titleLabel.Dock = DockStyle.Top;
            titleLabel.Height = 40;
            titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            previewViewPictureBox.Dock = DockStyle.Fill;
            previewViewPictureBox.BorderStyle = BorderStyle.FixedSingle;
            previewViewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 60, Padding = new Padding(10) };
            messageLabel.Dock = DockStyle.Fill;
            messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            reacquireButton.Name = "reacquireButton";
            reacquireButton.Dock = DockStyle.Right;
            reacquireButton.Width = 97;
            reacquireButton.Text = "Reintentar";
            bottom.Controls.Add(messageLabel);
            bottom.Controls.Add(reacquireButton);

            Controls.Add(previewViewPictureBox);
            Controls.Add(titleLabel);
            Controls.Add(bottom);
            ClientSize = new Size(528, 606);
            Font = new Font("Verdana", 9F);
            BackColor = SystemColors.ControlLightLight;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            Name = "SimpleAcquisitionForm";
            Text = "Captura de huella dactilar";
        }
    }
}
