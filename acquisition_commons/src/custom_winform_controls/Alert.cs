/*
 * A user control filled by one docked label: AlertText and AlertAlign read and write that label
 * directly, and setting Style recolours the control and the label text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace custom_winform_controls
{
    /// <summary>
    /// A message panel: shows AlertText with the colours of its Style.
    /// </summary>
    public class Alert : UserControl
    {
        private readonly Label label;
        private ControlStyle style = ControlStyle.Default;

        public Alert()
        {
            label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(label);
            // Applies the Default colours at once, so an alert never given a Style still has them.
            ApplyStyle();
        }

        public string AlertText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public ContentAlignment AlertAlign
        {
            get { return label.TextAlign; }
            set { label.TextAlign = value; }
        }

        public ControlStyle Style
        {
            get { return style; }
            set { style = value; ApplyStyle(); }
        }

        private void ApplyStyle()
        {
            Color back, fore;
            // The background goes on the control and the text colour on the label.
            ControlStyleColors.Get(style, out back, out fore);
            BackColor = back;
            label.ForeColor = fore;
        }
    }
}
