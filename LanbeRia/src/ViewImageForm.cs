using System.Drawing;
using System.Windows.Forms;

namespace LanbeRia
{
    /// <summary>
    /// Shows one captured image at full size, scrolling when it is larger than the window.
    /// </summary>
    public class ViewImageForm : Form
    {
        private readonly PictureBox pboxImage = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize };

        public ViewImageForm()
        {
            Width = 640;
            Height = 640;
            AutoScroll = true;
            Controls.Add(pboxImage);
        }

        public Image bmpImage
        {
            get { return pboxImage.Image; }
            set { pboxImage.Image = value; }
        }
    }
}
