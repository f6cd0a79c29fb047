/*
 * Holds the outcome of one fingerprint capture: the raw image bytes with their width and height, a
 * WSQ-compressed image, a template and an NFIQ quality value. Every value is set once in the
 * constructor and read back through get-only properties; the arrays are kept as the references
 * passed in, so the caller and this object share them.
 */
using System;

namespace ComponenteLumidigm.Fingerprint
{
    public class CaptureResult
    {
        #region Attributes
        private Byte[] imageRaw;
        private UInt32 imageRawWidth;
        private UInt32 imageRawHeight;

        private Byte[] imageWsq;
        private Byte[] template;
        private UInt32 nfiq;
        #endregion

        #region Constructors
        /// <summary>
        /// No argument is checked, so null arrays or zero dimensions pass straight through to the
        /// properties.
        /// </summary>
        public CaptureResult(Byte[] imageRaw, UInt32 imageRawWidth, UInt32 imageRawHeight, Byte[] imageWsq, Byte[] template, UInt32 nfiq)
        {
            this.imageRaw = imageRaw;
            this.imageRawWidth = imageRawWidth;
            this.imageRawHeight = imageRawHeight;
            this.imageWsq = imageWsq;
            this.template = template;
            this.nfiq = nfiq;
        }
        #endregion

        #region Properties
        #region Getter/Setter
        public Byte[] ImageRaw
        {
            get { return imageRaw; }
        }

        public UInt32 ImageRawWidth
        {
            get { return imageRawWidth; }
        }

        public UInt32 ImageRawHeight
        {
            get { return imageRawHeight; }
        }

        public Byte[] ImageWsq
        {
            get { return imageWsq; }
        }

        public Byte[] Template
        {
            get { return template; }
        }

        public UInt32 Nfiq
        {
            get { return nfiq; }
        }
        #endregion
        #endregion
    }
}
