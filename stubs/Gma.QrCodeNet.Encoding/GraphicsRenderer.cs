// Stand-in for Gma.QrCodeNet.Encoding (see QrEncoder.cs): the GDI+ renderer of a code's matrix.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules
    {
        Zero = 0,
        Two = 2,
        Four = 4
    }

    /// <summary>How big each module is drawn and how wide the quiet zone is.</summary>
    public interface ISizeCalculation
    {
        int ModuleSize(int matrixWidth);
        int QuietZoneModules { get; }
    }

    /// <summary>Each module drawn as a square of moduleSize pixels.</summary>
    public class FixedModuleSize : ISizeCalculation
    {
        private readonly int _moduleSize;
        private readonly QuietZoneModules _quietZone;

        public FixedModuleSize(int moduleSize, QuietZoneModules quietZoneModules)
        {
            _moduleSize = moduleSize;
            _quietZone = quietZoneModules;
        }

        public int ModuleSize(int matrixWidth) { return _moduleSize; }
        public int QuietZoneModules { get { return (int)_quietZone; } }
    }

    /// <summary>The whole code, quiet zone included, fitted into codeSize pixels.</summary>
    public class FixedCodeSize : ISizeCalculation
    {
        private readonly int _codeSize;
        private readonly QuietZoneModules _quietZone;

        public FixedCodeSize(int codeSize, QuietZoneModules quietZoneModules)
        {
            _codeSize = codeSize;
            _quietZone = quietZoneModules;
        }

        public int ModuleSize(int matrixWidth) { return Math.Max(1, _codeSize / (matrixWidth + 2 * (int)_quietZone)); }
        public int QuietZoneModules { get { return (int)_quietZone; } }
    }

    public class GraphicsRenderer
    {
        private readonly ISizeCalculation _size;
        private readonly Brush _darkBrush;
        private readonly Brush _lightBrush;

        public GraphicsRenderer(ISizeCalculation sizeCalculator) : this(sizeCalculator, Brushes.Black, Brushes.White)
        {
        }

        public GraphicsRenderer(ISizeCalculation sizeCalculator, Brush darkBrush, Brush lightBrush)
        {
            _size = sizeCalculator;
            _darkBrush = darkBrush;
            _lightBrush = lightBrush;
        }

        /// <summary>Draws the code at the graphics' origin.</summary>
        public void Draw(Graphics graphics, BitMatrix matrix)
        {
            int module = _size.ModuleSize(matrix.Width);
            int quiet = _size.QuietZoneModules;
            int side = (matrix.Width + 2 * quiet) * module;
            graphics.FillRectangle(_lightBrush, 0, 0, side, side);
            for (int j = 0; j < matrix.Height; j++)
                for (int i = 0; i < matrix.Width; i++)
                    if (matrix[i, j])
                        graphics.FillRectangle(_darkBrush, (i + quiet) * module, (j + quiet) * module, module, module);
        }

        /// <summary>Writes the code as an image of the given format to the stream.</summary>
        public void WriteToStream(BitMatrix matrix, ImageFormat imageFormat, Stream stream)
        {
            int side = (matrix.Width + 2 * _size.QuietZoneModules) * _size.ModuleSize(matrix.Width);
            using (var bitmap = new Bitmap(side, side))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) Draw(g, matrix);
                bitmap.Save(stream, imageFormat);
            }
        }
    }
}
