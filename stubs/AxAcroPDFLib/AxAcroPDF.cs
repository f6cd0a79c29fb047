// Stand-in for Acrobat's PDF viewer control (the AxAcroPDFLib.AxAcroPDF ActiveX wrapper): a plain control
// that keeps the file it is given (LoadFile or src) and shows its path; no PDF is rendered. Written from
// the callers.
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Control, ISupportInitialize
    {
        private string _src;

        /// <summary>The file shown.</summary>
        public string src
        {
            get { return _src; }
            set { _src = value; Invalidate(); }
        }

        /// <summary>Shows the file; false when it does not exist.</summary>
        public bool LoadFile(string fileName)
        {
            src = fileName;
            return File.Exists(fileName);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            if (!string.IsNullOrEmpty(_src))
                TextRenderer.DrawText(e.Graphics, _src, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
