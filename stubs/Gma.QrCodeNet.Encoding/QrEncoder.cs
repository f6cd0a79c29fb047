// Stand-in for Gma.QrCodeNet.Encoding (the QR code encoder and its GDI+ renderer): the members hand on to
// the QRCoder package, which does the real encoding. QrEncoder gives the code's module matrix without quiet
// zone; GraphicsRenderer draws it with the quiet zone and module size asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using QRCoder;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H
    }

    public class QrEncoder
    {
        public QrEncoder() : this(ErrorCorrectionLevel.M)
        {
        }

        public QrEncoder(ErrorCorrectionLevel errorCorrectionLevel)
        {
            ErrorCorrectionLevel = errorCorrectionLevel;
        }

        public ErrorCorrectionLevel ErrorCorrectionLevel { get; set; }

        public QrCode Encode(string content)
        {
            QRCodeGenerator.ECCLevel level;
            switch (ErrorCorrectionLevel)
            {
                case ErrorCorrectionLevel.L: level = QRCodeGenerator.ECCLevel.L; break;
                case ErrorCorrectionLevel.Q: level = QRCodeGenerator.ECCLevel.Q; break;
                case ErrorCorrectionLevel.H: level = QRCodeGenerator.ECCLevel.H; break;
                default: level = QRCodeGenerator.ECCLevel.M; break;
            }
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, level))
            {
                // QRCoder's matrix carries a 4-module quiet zone on each side; the code's matrix is without it.
                const int quiet = 4;
                List<BitArray> rows = data.ModuleMatrix;
                int width = rows.Count - 2 * quiet;
                var modules = new bool[width, width];
                for (int y = 0; y < width; y++)
                    for (int x = 0; x < width; x++)
                        modules[x, y] = rows[y + quiet][x + quiet];
                return new QrCode(new BitMatrix(modules));
            }
        }

        /// <summary>Encodes content; false (and an empty code) when it cannot be encoded.</summary>
        public bool TryEncode(string content, out QrCode qrCode)
        {
            try
            {
                qrCode = Encode(content);
                return true;
            }
            catch (Exception)
            {
                qrCode = new QrCode();
                return false;
            }
        }
    }

    public class QrCode
    {
        public QrCode() : this(null)
        {
        }

        internal QrCode(BitMatrix matrix)
        {
            Matrix = matrix;
        }

        /// <summary>The modules, without quiet zone; null for an empty code.</summary>
        public BitMatrix Matrix { get; private set; }
    }

    public class BitMatrix
    {
        private readonly bool[,] _modules;

        internal BitMatrix(bool[,] modules)
        {
            _modules = modules;
        }

        public int Width { get { return _modules.GetLength(0); } }
        public int Height { get { return _modules.GetLength(1); } }

        /// <summary>Whether the module at column i, row j is dark.</summary>
        public bool this[int i, int j] { get { return _modules[i, j]; } }
    }
}
