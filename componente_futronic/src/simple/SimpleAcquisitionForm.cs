/*
 * A Windows Forms dialog that captures one chosen finger from an FPDevice. When the form is shown,
 * it sets the finger and image format on the device and starts a scan. The device reports back
 * through OnAction, which may run off the UI thread, so message and button updates are marshalled
 * to the UI thread. A finished capture is checked for diagnostic code, finger count and quality.
 * An accepted capture is saved and ends the dialog with OK; any other outcome shows a message and
 * reveals the retry button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using componente_futronic.fs6;

namespace componente_futronic.simple
{
	public class SimpleAcquisitionForm : Form
	{
		public delegate void ShowMessageDelegate(string message);

		private IContainer components = null;
		private Label messageAlert;
		private Panel panel1;
		private PictureBox previewViewPictureBox;

		private SimpleAcquisitionForm.ShowMessageDelegate messageDelegate;

		public FingerType fingerTypeToAcquire = FingerType.FT_PLAIN_LEFT_THUMB;
		private FPDevice m_devFP = null;
		private ImageFormat imageFormat;
		private Panel panel2;
		private Panel panel3;
		private Label titleLabel;
		private Button reacquireButton;

		public SimpleAcquisitionForm(FPDevice devFP)
		{
			m_devFP = devFP;
			InitializeComponent();

			messageDelegate = new SimpleAcquisitionForm.ShowMessageDelegate(this.ShowMessage); 
			Load += new EventHandler(this.SimpleAcquisitionForm_Load);
			// Shown fires after Load, so the preview and OnAction handler are attached before the
			// first scan. Update repaints first so the hidden retry button disappears before
			// scanning starts.
			Shown += delegate(System.Object sender, System.EventArgs e) 
			{ 
				reacquireButton.Visible = false;
				this.Update();
				this.StartScanning();
			};
			FormClosed += new FormClosedEventHandler(this.FormAcquisition_FormClosed); 
			// FinishAcquisition is raised here, before FormClosed stops and releases the device.
			FormClosing += delegate(System.Object sender, FormClosingEventArgs e) 
			{
				if (FinishAcquisition != null) FinishAcquisition();
			};
			reacquireButton.Click += delegate(System.Object sender, EventArgs e) 
			{
				reacquireButton.Visible = false;
				this.StartScanning();
			};
		}

		/// <summary>
		/// The handler is detached before stopping, so no callback arrives during teardown. Nulling
		/// the field makes a second call do nothing.
		/// </summary>
		private void FormAcquisition_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_devFP != null)
			{
				m_devFP.OnAction -= new FPDevice.OnActiveHandler(OnAction);
				m_devFP.Stop();
				m_devFP.Close();
				m_devFP.TurnOffLed();
				m_devFP = null;
			}
		}

		/// <summary>
		/// A true result from Scan only means capture began; the outcome arrives later through
		/// OnAction.
		/// </summary>
		private void StartScanning()
		{
			this.SetAcquisitionProfile();
			this.ShowMessage("Colocar la huella dactilar indicada");
			if (!m_devFP.Scan())
			{
				ShowMessage("Captura de huellas dactilares no realizada. " + m_devFP.GetErrorMessage());
				SetPauseStatus();
			}
		}

		private void SetAcquisitionProfile()
		{
			m_devFP.SetCurrentFinger(this.fingerTypeToAcquire);
			m_devFP.SetImageFormat(this.imageFormat);
		}

		private void SimpleAcquisitionForm_Load(object sender, EventArgs e)
		{
			m_devFP.SetShowImageHandler(previewViewPictureBox);
			m_devFP.OnAction += new FPDevice.OnActiveHandler(OnAction);
		}

		public void ShowMessage(string message)
		{
			// messageDelegate points back at this method, so Invoke reruns it on the UI thread,
			// where InvokeRequired is false and the text is set.
			if (messageAlert.InvokeRequired) 
			{             
				messageAlert.Invoke(this.messageDelegate, new object[]{message});
			}
			else
				messageAlert.Text = message;
		}

		internal void SetPauseStatus()
		{
			if (reacquireButton.InvokeRequired) 
			{
				reacquireButton.Invoke(new Action(SetPauseStatus));
			}
			else
				reacquireButton.Visible = true;
		}

		public void SetAcquisitionDoneStatus()
		{
			// Setting DialogResult on a modal form closes it, which then runs the FormClosed
			// cleanup.
			m_devFP.Close();
			this.Invoke(new Action(delegate { DialogResult = DialogResult.OK;}));			
		}

		public PictureBox GetPreviewView()
		{
			return previewViewPictureBox;
		}

		private void PartialAcquisitionDone()
		{
			int diagnosticRes = 0;
			m_devFP.GetDiagnostic(ref diagnosticRes);
			int isUnavailable = 0;
			m_devFP.IsUnavailable(ref isUnavailable);
			int numOfSelection = 1;
			// Only one finger is expected. If the device reports the finger unavailable (1), the
			// count becomes 0 and the "no fingerprint captured" branch runs; otherwise it is 1 and
			// matches numOfSelection.
			int numOfFingers = 1 - isUnavailable;
			int lowQualityFingers = 0;
			bool hasLowQualityFingers =	m_devFP.HasLowQualityFingers(ref lowQualityFingers);

			// A MISSING_FINGER diagnostic still proceeds; the finger count then decides the
			// outcome.
			if (diagnosticRes == DiagnostingCodes.OK || diagnosticRes == DiagnostingCodes.MISSING_FINGER)
			{
				if (numOfFingers == 0)
				{
					ShowMessage("Ninguna huella dactilar capturada. Por favor reintentar.");
					SetPauseStatus();
				}
				else if (numOfSelection == numOfFingers)
				{
					// res starts as No, so a capture that is not low quality goes straight to
					// saving. For a low-quality capture, the Yes/No box is shown on the UI thread,
					// and Yes means retry instead of saving.
					DialogResult res = DialogResult.No;
					if (hasLowQualityFingers) {
						ShowMessage("Huella dactilar capturada es de baja calidad.");
						this.Invoke(new Action(()=> { res = MessageBox.Show(this, "La huella dactilar capturada es de baja calidad.\n¿Desea reintentar la captura?", "Captura de Huella Dactilar", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);}));
					}
					else
						ShowMessage("Huella dactilar capturada correctamente.");

					if (res == DialogResult.Yes)
						SetPauseStatus();
					else {
						if (!m_devFP.SaveAcceptedImage(fingerTypeToAcquire))
						{
							ShowMessage("Huella dactilar no almacenada. Por favor reintentar");
							SetPauseStatus();
						}
						else
							SetAcquisitionDoneStatus();
						
					}
				}
				else
				{
					ShowMessage("Número incorrecto de huellas dactilares capturadas. Por favor reintentar.");
					SetPauseStatus();
				}
			}
			else
			{
				ShowMessage("Captura no realizada. Por favor reintentar.");
				SetPauseStatus();
			}

		}

		/// <summary>
		/// Action codes other than these two are ignored.
		/// </summary>
		public void OnAction(int nAction)
		{
			if (nAction == ActionCode.ACQUISITION_DONE)
			{
				this.PartialAcquisitionDone();
			}
			else if (nAction == ActionCode.TIMEOUT)
			{
				ShowMessage("Ninguna huella dactilar capturada. Por favor reintentar.");
				SetPauseStatus();
			}
		}

		public event Action FinishAcquisition;

		/// <summary>
		/// An empty value gives the plain window title; any other value, including null, is
		/// appended after "de ".
		/// </summary>
		public string TitleText{
			set {
				if (value == "")
					this.Text = "Captura Dactilar";
				else
					this.Text = "Captura Dactilar de "+value;
				this.titleLabel.Text = value;
			}
		}

		/// <summary>
		/// Unlike SetAcquisitionDoneStatus, this neither closes the device nor marshals to the UI
		/// thread.
		/// </summary>
		internal void AcquisitionComplete()
		{
			this.DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.messageAlert = new Label();
			this.panel1 = new Panel();
			this.reacquireButton = new Button();
			this.previewViewPictureBox = new PictureBox();
			this.panel2 = new Panel();
			this.panel3 = new Panel();
			this.titleLabel = new Label();
			this.panel1.SuspendLayout();
			((ISupportInitialize)(this.previewViewPictureBox)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// messageAlert
			// 
			this.messageAlert.Dock = DockStyle.Fill;
			this.messageAlert.Location = new Point(10, 10);
			this.messageAlert.Name = "messageAlert";
			this.messageAlert.Size = new Size(411, 40);
			this.messageAlert.TabIndex = 0;
			this.messageAlert.Text = "...";
			this.messageAlert.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.messageAlert);
			this.panel1.Controls.Add(this.reacquireButton);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 546);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new Padding(10);
			this.panel1.Size = new Size(528, 60);
			this.panel1.TabIndex = 1;
			// 
			// reacquireButton
			// 
			this.reacquireButton.Dock = DockStyle.Right;
			this.reacquireButton.Location = new Point(421, 10);
			this.reacquireButton.Name = "reacquireButton";
			this.reacquireButton.Size = new Size(97, 40);
			this.reacquireButton.TabIndex = 1;
			this.reacquireButton.Text = "Reintentar";
			this.reacquireButton.UseVisualStyleBackColor = true;
			// 
			// previewViewPictureBox
			// 
			this.previewViewPictureBox.BorderStyle = BorderStyle.FixedSingle;
			this.previewViewPictureBox.Dock = DockStyle.Fill;
			this.previewViewPictureBox.Location = new Point(10, 0);
			this.previewViewPictureBox.Name = "previewViewPictureBox";
			this.previewViewPictureBox.Size = new Size(508, 506);
			this.previewViewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			this.previewViewPictureBox.TabIndex = 2;
			this.previewViewPictureBox.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.previewViewPictureBox);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(0, 40);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new Padding(10, 0, 10, 0);
			this.panel2.Size = new Size(528, 506);
			this.panel2.TabIndex = 3;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.titleLabel);
			this.panel3.Dock = DockStyle.Top;
			this.panel3.Location = new Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(528, 40);
			this.panel3.TabIndex = 3;
			// 
			// titleLabel
			// 
			this.titleLabel.Dock = DockStyle.Fill;
			this.titleLabel.Location = new Point(0, 0);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Padding = new Padding(10);
			this.titleLabel.Size = new Size(528, 40);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "...";
			this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// SimpleAcquisitionForm
			// 
			this.AutoScaleDimensions = new SizeF(8F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ControlLightLight;
			this.ClientSize = new Size(528, 606);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel3);
			this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SimpleAcquisitionForm";
			this.ShowIcon = false;
			this.Text = "Captura de huella dactilar";
			this.panel1.ResumeLayout(false);
			((ISupportInitialize)(this.previewViewPictureBox)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
