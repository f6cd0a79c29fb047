/*
 * Computes where to place a child control inside a panel. For each axis, a negative value selects
 * the near edge plus padding, a positive value the far edge minus padding, and zero centers the
 * child.
 */
using log4net;
using System.Drawing;
using System.Windows.Forms;

namespace componente_ixdelor_lib.extensions
{
    static class GuiExtensions
    {
        internal static Point LocatePoint(this Panel parent, Control child, int padding, int horizontal, int vertical)
        {
            Point point = default(Point);

            // Horizontal
            if (horizontal < 0)
            {
                point.X = padding;
            }
            else if (horizontal > 0)
            {
                // For a 300-wide panel, a 100-wide child and padding 10, X is 300 - 100 - 10 =
                // 190; when centered, X is 100.
                point.X = parent.Width - child.Width - padding;
            }
            else
            {
                point.X = (parent.Width - child.Width) / 2;
            }

            // Vertival
            if (vertical < 0)
            {
                point.Y = padding;
            }
            else if (vertical > 0)
            {
                point.Y = parent.Height - child.Height - padding;
            }
            else
            {
                point.Y = (parent.Height - child.Height) / 2;
            }

            return point;
        }
    }
}
