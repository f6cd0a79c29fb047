// Stand-in for the Visual Basic Power Packs shapes (Microsoft.VisualBasic.PowerPacks): ShapeContainer, a plain
// control that draws the shapes added to it, and RectangleShape, drawn as a rectangle outline in its border
// colour and width. Written from the callers.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        private Color _borderColor = SystemColors.WindowText;
        private int _borderWidth = 1;

        public string Name { get; set; }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Redraw(); }
        }

        public int BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = value; Redraw(); }
        }

        internal ShapeContainer Container { get; set; }

        internal abstract void Draw(Graphics graphics);

        internal void Redraw()
        {
            if (Container != null) Container.Invalidate();
        }
    }

    public class RectangleShape : Shape
    {
        private Point _location;
        private Size _size = new Size(75, 23);

        public Point Location
        {
            get { return _location; }
            set { _location = value; Redraw(); }
        }

        public Size Size
        {
            get { return _size; }
            set { _size = value; Redraw(); }
        }

        /// <summary>
        /// Only a solid outline is drawn; the library's RectangleShape also paints fill and back
        /// styles and rounded corners, which this stub does not have.
        /// </summary>
        internal override void Draw(Graphics graphics)
        {
            using (var pen = new Pen(BorderColor, BorderWidth))
                graphics.DrawRectangle(pen, new Rectangle(Location, Size));
        }
    }

    public class ShapeCollection
    {
        private readonly ShapeContainer _owner;
        private readonly List<Shape> _items = new List<Shape>();

        internal ShapeCollection(ShapeContainer owner)
        {
            _owner = owner;
        }

        internal IEnumerable<Shape> Items { get { return _items; } }

        /// <summary>
        /// AddRange is the only way to add shapes here; the library's ShapeCollection also offers
        /// Add, Remove and indexing.
        /// </summary>
        public void AddRange(Shape[] shapes)
        {
            foreach (Shape shape in shapes)
            {
                shape.Container = _owner;
                _items.Add(shape);
            }
            _owner.Invalidate();
        }
    }

    public class ShapeContainer : Control
    {
        private readonly ShapeCollection _shapes;

        public ShapeContainer()
        {
            _shapes = new ShapeCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
        }

        public ShapeCollection Shapes { get { return _shapes; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in _shapes.Items) shape.Draw(e.Graphics);
        }
    }
}
