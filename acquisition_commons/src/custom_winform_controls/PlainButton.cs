/*
 * A flat button whose back and fore colours follow its Style through ControlStyleColors, applied
 * at construction and again on each Style set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace custom_winform_controls
{
    /// <summary>
    /// A flat button coloured by its Style.
    /// </summary>
    public class PlainButton : Button
    {
        private ControlStyle style = ControlStyle.Default;

        public PlainButton()
        {
            FlatStyle = FlatStyle.Flat;
            ApplyStyle();
        }

        public ControlStyle Style
        {
            get { return style; }
            // Setting Style replaces any BackColor or ForeColor assigned earlier.
            set { style = value; ApplyStyle(); }
        }

        private void ApplyStyle()
        {
            Color back, fore;
            ControlStyleColors.Get(style, out back, out fore);
            BackColor = back;
            ForeColor = fore;
        }
    }
}
