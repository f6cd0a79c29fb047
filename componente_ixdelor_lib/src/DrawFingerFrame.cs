/*
 * Holds one finger's capture as a mutable value type: placement and size, quality scores, four
 * corner coordinates, and raw, WSQ and template bytes.
 */
namespace componente_ixdelor_lib
{
    public struct DrawFingerFrame
    {
        public int TopLeftX;
        public int TopLeftY;
        public int ImgW;
        public int ImgH;
        public int ARAIQ;
        /// <summary>
        /// FingerprintScanResult treats an ImgNFIQ above 3 as low quality.
        /// </summary>
        public int ImgNFIQ;
        public int RollX;
        public int fingerPos;
        public int fingerContrast;
        public int ulY;
        public int ulX;
        public int urY;
        public int urX;
        public int llY;
        public int llX;
        public int lrY;
        public int lrX;
        public int centerD;
        public byte[] rawBytes;
        public byte[] wsqBytes;
        public byte[] templateBytes;
    }
}
