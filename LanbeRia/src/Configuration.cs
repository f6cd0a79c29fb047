/*
 * Holds capture settings as settable properties whose initialisers are the values a fresh instance
 * starts with. Anything without an initialiser starts at zero, false or Rectangle.Empty. Option
 * sets are kept as uint masks and modes as ints. Window placement, per-model frame rates and the
 * nested image-size object all travel in this one instance, which is created with ImageSize
 * already allocated.
 */
using System.Drawing;

namespace LanbeRia
{
    /// <summary>
    /// Capture settings read by Form1_UserData on each acquisition and edited in ConfigurationForm.
    /// Serialized with GBDSFingerprintManager.DemoConfigXmlSerializer.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// SequenceType.Slaps is the only sequence value a new instance carries. SessionOptions and
        /// AcquisitionOptions start with no bits set.
        /// </summary>
        public uint SequenceTypes { get; set; } = SequenceType.Slaps;
        public uint SessionOptions { get; set; }
        public uint AcquisitionOptions { get; set; }
        /// <summary>
        /// Starts at 1, while every other int option except RollAreaSize starts at 0.
        /// </summary>
        public int IAFIsQualityAlgorithm { get; set; } = 1;     // NFIQ (NIST)
        public int BlockAutocaptureContrast { get; set; }
        public uint BlockAutocaptureMask { get; set; }
        public bool EnableBlockAutocaptureLedColorFeedback { get; set; }
        public uint IgnoredDiagnosticMask { get; set; }
        public int FingerContactEvaluationMode { get; set; }
        public int RollDirection { get; set; }
        /// <summary>
        /// Starts at 128 rather than 0, so a new instance already has a roll area size.
        /// </summary>
        public int RollAreaSize { get; set; } = 128;
        public bool EnableBlockComposition { get; set; }
        public bool JointSegmentation { get; set; }
        /// <summary>
        /// Starts as Rectangle.Empty, with position and size all 0, and WindowMaximized starts as
        /// false, so a fresh instance holds no saved window placement.
        /// </summary>
        public Rectangle WindowSize { get; set; }
        public bool WindowMaximized { get; set; }
        /// <summary>
        /// Allocated here, so a new Configuration never has a null ImageSize. The public setter can
        /// still replace it with null.
        /// </summary>
        public ConfigurationImageSize ImageSize { get; set; } = new ConfigurationImageSize();

        // Frame rates (frames per second) of the models with a variable frame rate.
        public double DS26FrameRate { get; set; } = 5.0;
        /// <summary>
        /// Every frame-rate property defaults to 5.0. The full, partial, high-resolution and
        /// low-resolution modes of one model are separate properties, so each can be set on its
        /// own.
        /// </summary>
        public double DS32FullFrameRate { get; set; } = 5.0;
        public double DS32PartialFrameRate { get; set; } = 5.0;
        public double DS40iFullFrameRate { get; set; } = 5.0;
        public double DS40iPartialFrameRate { get; set; } = 5.0;
        public double DS84FullFrameRate { get; set; } = 5.0;
        public double DS84PartialFrameRate { get; set; } = 5.0;
        public double DS84cFullHiResFrameRate { get; set; } = 5.0;
        public double DS84cFullLowResFrameRate { get; set; } = 5.0;
        public double DS84cPartialFrameRate { get; set; } = 5.0;
        public double MC517FullHiResFrameRate { get; set; } = 5.0;
        public double MC517FullLowResFrameRate { get; set; } = 5.0;
        public double MC517PartialGAFrameRate { get; set; } = 5.0;
        public double MC517PartialIQSFrameRate { get; set; } = 5.0;
        public double MS527FullHiResFrameRate { get; set; } = 5.0;
        public double MS527FullLowResFrameRate { get; set; } = 5.0;
        public double MS527PartialGAFrameRate { get; set; } = 5.0;
        public double MS527PartialIQSFrameRate { get; set; } = 5.0;
        public double MS527PartialJointFrameRate { get; set; } = 5.0;
        public double MS527PartialThenarFrameRate { get; set; } = 5.0;
    }

    /// <summary>
    /// Image sizes in inches per scanned object. Zero leaves the library's own size.
    /// </summary>
    public class ConfigurationImageSize
    {
        /// <summary>
        /// A fresh instance has every width and height at 0.0. Each scanned object has its own
        /// width and height pair, and nothing links one pair to another.
        /// </summary>
        public double FlatFingerWidth { get; set; }
        public double FlatFingerHeight { get; set; }
        public double FlatThumbWidth { get; set; }
        public double FlatThumbHeight { get; set; }
        public double FourFingersWidth { get; set; }
        public double FourFingersHeight { get; set; }
        public double TwoThumbsWidth { get; set; }
        public double TwoThumbsHeight { get; set; }
        public double RolledThumbWidth { get; set; }
        public double RolledThumbHeight { get; set; }
        public double RolledIndexWidth { get; set; }
        public double RolledIndexHeight { get; set; }
        public double RolledMiddleWidth { get; set; }
        public double RolledMiddleHeight { get; set; }
        public double RolledRingWidth { get; set; }
        public double RolledRingHeight { get; set; }
        public double RolledLittleWidth { get; set; }
        public double RolledLittleHeight { get; set; }
        public double RolledJointWidth { get; set; }
        public double RolledJointHeight { get; set; }
        public double FlatJointWidth { get; set; }
        public double FlatJointHeight { get; set; }
        public double RolledTipWidth { get; set; }
        public double RolledTipHeight { get; set; }
        public double RolledThenarWidth { get; set; }
        public double RolledThenarHeight { get; set; }
        public double RolledHypothenarWidth { get; set; }
        public double RolledHypothenarHeight { get; set; }
        public double UpperPalmWidth { get; set; }
        public double UpperPalmHeight { get; set; }
        public double LowerPalmWidth { get; set; }
        public double LowerPalmHeight { get; set; }
        public double WritersPalmWidth { get; set; }
        public double WritersPalmHeight { get; set; }
    }
}
