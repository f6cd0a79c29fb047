/*
 * Runs a fingerprint capture dialog on top of the GBMSGUI library. It lists the capture targets,
 * marks which ones the connected device supports, and on each acquire takes the checked targets
 * through session setup, image size, quality thresholds, frame rate and capture. For slaps, each
 * captured image is split into segments. Each available segment is shown in its single-finger box,
 * compressed to WSQ and stored in Huellas under the finger that ResolveIdDedo names, while its box
 * and quality go into the per-hand segment arrays. Load must run before any acquire, because it
 * builds those arrays, the joint-box table and the Supported flags, and for a device it allocates
 * the ImageBuffer that capture and segmentation both write into. Settings come from the owner's
 * DemoConfig, which also gets back the window position and the slap and palm choices; static
 * helpers and a nested record class map object IDs to AN2K codes and handle a name record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using GBMSGUI_NET;
using GBMSAPI_NET.GBMSAPI_NET_LibraryFunctions;
using GBMSAPI_NET.GBMSAPI_NET_Defines.GBMSAPI_NET_DeviceCharacteristicsDefines;
using AN2K_NET_WRAPPER;

namespace LanbeRia
{
    public partial class Form1_UserData : Form
    {
        /// <summary>
        /// Filled during acquisition, one entry per finger as named by IdDedo. It outlives the
        /// dialog's picture boxes, and callers read it after the dialog returns.
        /// </summary>
        public Dictionary<IdDedo, Huella> Huellas = new Dictionary<IdDedo, Huella>(); 

        /// <summary>
        /// One capture target in the list. Text is what the list shows, through ToString. Supported
        /// is set when the dialog loads.
        /// </summary>
        private class ScanItem
        {
            /// <summary>
            /// Library object ID, one of the OBJ_ constants below. Every per-object branch in
            /// Acquire, the size setters and the finger-mapping helpers switches on this value.
            /// </summary>
            public uint ScanObjID;
            public string Text;
            /// <summary>
            /// The box that shows the whole captured object. btnAcquire_Click and FormClosing
            /// dispose its image, and the context-menu handlers find the item by comparing this box
            /// with SourceControl.
            /// </summary>
            public PictureBox ImagePictureBox;
            /// <summary>
            /// Defaults to false. In fingerprint-card mode, or when load stops early for lack of a
            /// device, no item is ever marked supported, so Acquire skips them all.
            /// </summary>
            public Boolean Supported;
            /// <summary>
            /// Quality data for the whole object, kept apart from the per-segment data that slaps
            /// store in the segment arrays.
            /// </summary>
            public ScanItemData ItemData = new ScanItemData();

            /// <summary>
            /// Only the ID, label and box are set here; Supported and ItemData keep their defaults
            /// until load and capture fill them.
            /// </summary>
            public ScanItem(uint ScanObjID, string Text, PictureBox ImagePictureBox)
            {
                this.ScanObjID = ScanObjID;
                this.Text = Text;
                this.ImagePictureBox = ImagePictureBox;
            }

            public override string ToString()
            {   
                return Text;
            }
        }
        /// <summary>
        /// Quality is read under QualityAlgorithm, so the two must be kept together.
        /// UnavailabilityReason stays 0 unless the session reports it.
        /// </summary>
        private class ScanItemData
        {
            /// <summary>
            /// For a whole object this comes from GetIAFISQuality; for a slap segment it holds the
            /// segment's NFIQ value. ResetScanItemsData and ResetSlapSegmentsData set it back to 0.
            /// </summary>
            public int Quality;
            public int QualityAlgorithm;
            public int UnavailabilityReason;            
        }
        /// <summary>
        /// Result of one slap segment: its quality and its bounding box inside the slap image. The
        /// instances are created on load and then reused for every capture, only their values being
        /// reset.
        /// </summary>
        private class SegmentData
        {
            public ScanItemData ItemData = new ScanItemData();
            /// <summary>
            /// Rectangle is a struct held in a class field, so Acquire and the reset code can
            /// assign its X, Y, Width and Height directly.
            /// </summary>
            public Rectangle BoundingBox = new Rectangle();
        }
        /// <summary>
        /// Three phalange boxes per joint object. Thumb joints fill only the first two.
        /// </summary>
        private class JointsData
        {
            /// <summary>
            /// All three boxes exist from the start, so indexes 0 to 2 are always valid, and
            /// SaveJointsData writes all three even when a thumb fills only two.
            /// </summary>
            public Rectangle[] PhalangeBBox = new Rectangle[3];           
        }

        // Result codes of the capture GUI
        private const int GBMS_SUCCESS = 0;
        /// <summary>
        /// This is the only code that means a library failure with a text from GetErrorMessage.
        /// Acquire treats the other codes as outcomes of the capture and handles each one apart.
        /// </summary>
        private const int GBMS_UPOS_E_ERROR = 1;
        private const int ACQUISITION_DENIED = 2;
        private const int OPR_STOPPED = 3;
        private const int LCD_GO_BACK = 5;
        /// <summary>
        /// Success value of the lower-level GBMSAPI_NET routines. It is checked apart from the GUI
        /// codes, although both use 0.
        /// </summary>
        private const int MSAPI_SUCCESS = 0;

        // Session start modes
        private const int MODE_NO_PREVIEW = 0;
        /// <summary>
        /// Used when more than one object is checked; a single checked object starts in
        /// MODE_NO_PREVIEW instead.
        /// </summary>
        private const int MODE_CAPTURE = 1;

        /// <summary>
        /// Compared with DemoConfig.IAFIsQualityAlgorithm in Acquire to choose which pair of
        /// quality thresholds the session gets.
        /// </summary>
        private const int GBMS_NFIQ_TYPE_NFIQ_NIST = 1;

        // Session and acquisition options
        private const uint OPT_AUTO_ENABLE = 1;
        /// <summary>
        /// Tested on the stored DemoConfig.SessionOptions, not on the local copy that Acquire
        /// edits, before any unavailability reason is read.
        /// </summary>
        private const uint OPT_REPORT_UNAVAIL = 2;
        /// <summary>
        /// OPT_IMAGE_ONLY has the same value as OPT_AUTO_ENABLE, but it is a bit of the acquisition
        /// options, not of the session options. Keep the two masks apart.
        /// </summary>
        private const uint OPT_IMAGE_ONLY = 1;
        /// <summary>
        /// Tested in AcquisitionOptions to pick the high-resolution frame rates and to add the wide
        /// frame-rate flag for full-area captures.
        /// </summary>
        private const uint GBMSAPI_NET_HIGH_RESOLUTION_IMAGE_ENABLED = 1024;
        /// <summary>
        /// When this bit is in AcquisitionOptions, Acquire sets the roll direction, picks the full
        /// low-res rate for rolled objects on the 517 and 527 devices, and adds the alternate
        /// frame-rate flag.
        /// </summary>
        private const uint GBMSAPI_NET_ADAPTIVE_ROLL_ASSISTANCE_ENABLE = 2097152;

        // Sequence and scannable object types
        private const uint SequenceTypesSlaps = 1;
        /// <summary>
        /// Bits of DemoConfig.SequenceTypes. Load turns them into the Slaps and Palms check boxes,
        /// and FormClosing writes the boxes back into the same bits.
        /// </summary>
        private const uint SequenceTypesUpperPalm = 8;
        /// <summary>
        /// Scannable-type bit that decides, in HideUnsupportedObjects, whether the slaps tab stays.
        /// </summary>
        private const uint ScanObjectsTypesSlapsAndPalms = 4;

        // Device features
        private const uint GBMS_API_VARIABLE_FRAME_RATE_AVAILABLE = 32;
        /// <summary>
        /// Bits of the mask that GetDeviceFeatures returns; Acquire reads that mask once per run
        /// and tests these three bits in it.
        /// </summary>
        private const uint GBMS_API_WIN_ROLL_SIZE_ADJUST_AVAILABLE = 256;
        private const uint GBMSAPI_NET_AUTOMATIC_GUIDANCE_AVAILABLE = 4096;

        // Scan areas and frame rate settings
        private const uint GBMSAPI_NET_APPLIES_TO_FULL_AREA_ONLY = 1;
        /// <summary>
        /// Area classes for the first argument of SetFrameRate2. Acquire also tests the narrow and
        /// wide bits against the device's supported scan areas to choose between them.
        /// </summary>
        private const uint GBMSAPI_NET_APPLIES_TO_ROLLED_INDIVIDUALS_NARROW_AREAS_ONLY = 2;
        private const uint GBMSAPI_NET_APPLIES_TO_ROLLED_INDIVIDUALS_WIDE_AREAS_ONLY = 4;
        private const uint GBMSAPI_NET_APPLIES_TO_PALMAREAS_ONLY = 8;
        private const uint GBMSAPI_NET_APPLIES_TO_JOINT_AREAS_ONLY = 16;
        /// <summary>
        /// These frame-rate flags reuse the values 8 and 16 of the area constants above. They go
        /// into the second argument of GBMSAPI_NET_SetFrameRate2, not the first.
        /// </summary>
        private const uint GBMSAPI_NET_ALTERNATE_FRAME_RATE_SETTING = 8;
        private const uint GBMSAPI_NET_WIDE_FRAME_RATE_SETTING = 16;

        // Roll area sizes
        private const int ROLL_AREA_128x128 = 1;
        /// <summary>
        /// Sent to SetRollArea for any configured roll size other than 128.
        /// </summary>
        private const int ROLL_AREA_128x256 = 2;

        // Image quality thresholds
        private const int FingerDryThreshold = 15;
        /// <summary>
        /// Sent with FingerWetThreshold through SetArtefactsThresholds once per run, before the
        /// session starts.
        /// </summary>
        private const int FingerWetThreshold = 30;
        /// <summary>
        /// Passed with MinimumHandCentered to SetLowerPalmCompletenessThresholds before the session
        /// starts.
        /// </summary>
        private const int MinimumHandCompleteness = 70;
        private const int MinimumHandCentered = 80;
        /// <summary>
        /// These two pattern thresholds go to their own GUI setters once per run, before
        /// StartSession.
        /// </summary>
        private const int PatternValidityThreshold = 65;
        private const int PatternCompletenessThreshold = 75;

        /// <summary>
        /// Status that SetMissingFingers gives to SetSegmentUnavailabilityReason for every finger
        /// checked as missing.
        /// </summary>
        private const int UNABLE_TO_PRINT = 2;

        // Device identifiers
        private const byte DEVICE_ID_DS_84 = 1;
        /// <summary>
        /// Compared with CurrentDevice.DeviceID in Acquire to pick frame rates. DEVICE_ID_DS_40_iF
        /// also makes the two-thumbs object be skipped.
        /// </summary>
        private const byte DEVICE_ID_DS_26 = 7;
        private const byte DEVICE_ID_DS_40_iF = 10;
        private const byte DEVICE_ID_DS_84c = 11;
        private const byte DEVICE_ID_MC_517 = 12;
        private const byte DEVICE_ID_MS_517 = 13;
        private const byte DEVICE_ID_DS_32 = 14;
        private const byte DEVICE_ID_MS_527 = 15;

        // Scanned object types
        private const uint GBMSAPI_NET_ROLLED_FINGERPRINT = 1024;
        /// <summary>
        /// Object types as GetTypeFromObject returns them; GetAN2K2011ImageCode switches on these
        /// five values.
        /// </summary>
        private const uint GBMSAPI_NET_ROLLED_PALM = 2048;
        private const uint GBMSAPI_NET_ROLLED_HYPOTHENAR_EMINENCE = 4096;
        private const uint GBMSAPI_NET_ROLLED_THENAR_EMINENCE = 8192;
        private const uint GBMSAPI_NET_ROLLED_JOINT_RTA = 16384;

        // Scanned object identifiers
        private const uint OBJ_RIGHT_FLAT_THUMB = 1;
        /// <summary>
        /// Object IDs known to the library. Only the slaps, two thumbs and ten flat fingers appear
        /// in the list; the rest are used by the mapping helpers and the missing-finger checks.
        /// </summary>
        private const uint OBJ_RIGHT_FLAT_INDEX = 2;
        private const uint OBJ_RIGHT_FLAT_MIDDLE = 3;
        private const uint OBJ_RIGHT_FLAT_RING = 4;
        private const uint OBJ_RIGHT_FLAT_LITTLE = 5;
        private const uint OBJ_LEFT_FLAT_THUMB = 6;
        private const uint OBJ_LEFT_FLAT_INDEX = 7;
        private const uint OBJ_LEFT_FLAT_MIDDLE = 8;
        private const uint OBJ_LEFT_FLAT_RING = 9;
        private const uint OBJ_LEFT_FLAT_LITTLE = 10;
        private const uint OBJ_RIGHT_ROLLED_THUMB = 11;
        private const uint OBJ_RIGHT_ROLLED_INDEX = 12;
        private const uint OBJ_RIGHT_ROLLED_MIDDLE = 13;
        private const uint OBJ_RIGHT_ROLLED_RING = 14;
        private const uint OBJ_RIGHT_ROLLED_LITTLE = 15;
        private const uint OBJ_LEFT_ROLLED_THUMB = 16;
        private const uint OBJ_LEFT_ROLLED_INDEX = 17;
        private const uint OBJ_LEFT_ROLLED_MIDDLE = 18;
        private const uint OBJ_LEFT_ROLLED_RING = 19;
        private const uint OBJ_LEFT_ROLLED_LITTLE = 20;
        private const uint OBJ_FLAT_TWO_THUMBS = 21;
        /// <summary>
        /// The four-finger slaps and the two-thumbs object are the list items that own segment
        /// arrays, and the only ones ResetScanItemsData resets segments for.
        /// </summary>
        private const uint OBJ_LEFT_FOUR_FINGERS = 22;
        private const uint OBJ_RIGHT_FOUR_FINGERS = 23;
        private const uint OBJ_FLAT_LEFT_2_FINGERS = 24;
        private const uint OBJ_FLAT_RIGHT_2_FINGERS = 25;
        private const uint OBJ_FLAT_LEFT_4_FINGERS = 26;
        private const uint OBJ_FLAT_RIGHT_4_FINGERS = 27;
        private const uint OBJ_LEFT_LOWER_PALM = 28;
        private const uint OBJ_RIGHT_LOWER_PALM = 29;
        private const uint OBJ_LEFT_WRITERS_PALM = 30;
        private const uint OBJ_RIGHT_WRITERS_PALM = 31;
        private const uint OBJ_FLAT_2_INDEX_FINGERS = 33;
        private const uint OBJ_RIGHT_THENAR = 34;
        private const uint OBJ_RIGHT_JOINT_THUMB_FINGERPRINT = 35;
        private const uint OBJ_RIGHT_JOINT_INDEX_FINGERPRINT = 36;
        private const uint OBJ_RIGHT_JOINT_MIDDLE_FINGERPRINT = 37;
        private const uint OBJ_RIGHT_JOINT_RING_FINGERPRINT = 38;
        private const uint OBJ_RIGHT_JOINT_LITTLE_FINGERPRINT = 39;
        private const uint OBJ_LEFT_JOINT_THUMB_FINGERPRINT = 40;
        private const uint OBJ_LEFT_JOINT_INDEX_FINGERPRINT = 41;
        private const uint OBJ_LEFT_JOINT_MIDDLE_FINGERPRINT = 42;
        private const uint OBJ_LEFT_JOINT_RING_FINGERPRINT = 43;
        private const uint OBJ_LEFT_JOINT_LITTLE_FINGERPRINT = 44;
        private const uint OBJ_ROLLED_RIGHT_THUMB = 45;
        private const uint OBJ_ROLLED_RIGHT_INDEX = 46;
        private const uint OBJ_ROLLED_RIGHT_MIDDLE = 47;
        private const uint OBJ_ROLLED_RIGHT_RING = 48;
        private const uint OBJ_ROLLED_RIGHT_LITTLE = 49;
        private const uint OBJ_ROLLED_LEFT_THUMB = 50;
        private const uint OBJ_ROLLED_LEFT_INDEX = 51;
        private const uint OBJ_ROLLED_LEFT_MIDDLE = 52;
        private const uint OBJ_ROLLED_LEFT_RING = 53;
        private const uint OBJ_ROLLED_LEFT_LITTLE = 54;
        private const uint OBJ_JOINT_RIGHT_THUMB_FP = 55;
        private const uint OBJ_JOINT_RIGHT_INDEX_FP = 56;
        private const uint OBJ_JOINT_RIGHT_MIDDLE_FP = 57;
        private const uint OBJ_JOINT_RIGHT_RING_FP = 58;
        private const uint OBJ_JOINT_RIGHT_LITTLE_FP = 59;
        private const uint OBJ_JOINT_LEFT_THUMB_FP = 60;
        private const uint OBJ_JOINT_LEFT_INDEX_FP = 61;
        private const uint OBJ_JOINT_LEFT_MIDDLE_FP = 62;
        private const uint OBJ_JOINT_LEFT_RING_FP = 63;
        private const uint OBJ_JOINT_LEFT_LITTLE_FP = 64;
        private const uint OBJ_RIGHT_SEGMENTED_THUMB = 65;
        private const uint OBJ_RIGHT_SEGMENTED_INDEX = 66;
        private const uint OBJ_RIGHT_SEGMENTED_MIDDLE = 67;
        private const uint OBJ_RIGHT_SEGMENTED_RING = 68;
        private const uint OBJ_RIGHT_SEGMENTED_LITTLE = 69;
        private const uint OBJ_LEFT_SEGMENTED_THUMB = 70;
        private const uint OBJ_LEFT_SEGMENTED_INDEX = 71;
        private const uint OBJ_LEFT_SEGMENTED_MIDDLE = 72;
        private const uint OBJ_LEFT_SEGMENTED_RING = 73;
        private const uint OBJ_LEFT_SEGMENTED_LITTLE = 74;
        private const uint OBJ_FLAT_RIGHT_THUMB = 75;
        private const uint OBJ_FLAT_RIGHT_INDEX = 76;
        private const uint OBJ_FLAT_RIGHT_MIDDLE = 77;
        private const uint OBJ_FLAT_RIGHT_RING = 78;
        private const uint OBJ_FLAT_RIGHT_LITTLE = 79;
        private const uint OBJ_FLAT_LEFT_THUMB = 80;
        private const uint OBJ_FLAT_LEFT_INDEX = 81;
        private const uint OBJ_FLAT_LEFT_MIDDLE = 82;
        private const uint OBJ_FLAT_LEFT_RING = 83;
        private const uint OBJ_FLAT_LEFT_LITTLE = 84;
        private const uint OBJ_LEFT_THENAR = 85;
        private const uint OBJ_JOINT_RIGHT_THUMB_FOUR_FINGERPRINTS = 86;
        private const uint OBJ_JOINT_RIGHT_INDEX_FOUR_FINGERPRINTS = 87;
        private const uint OBJ_JOINT_RIGHT_MIDDLE_FOUR_FINGERPRINTS = 88;
        private const uint OBJ_JOINT_RIGHT_RING_FOUR_FINGERPRINTS = 89;
        private const uint OBJ_JOINT_RIGHT_LITTLE_FOUR_FINGERPRINTS = 90;
        private const uint OBJ_JOINT_LEFT_THUMB_FOUR_FINGERPRINTS = 91;
        private const uint OBJ_JOINT_LEFT_INDEX_FOUR_FINGERPRINTS = 92;
        private const uint OBJ_JOINT_LEFT_MIDDLE_FOUR_FINGERPRINTS = 93;
        private const uint OBJ_JOINT_LEFT_RING_FOUR_FINGERPRINTS = 94;
        private const uint OBJ_JOINT_LEFT_LITTLE_FOUR_FINGERPRINTS = 95;
        private const uint OBJ_FLAT_RIGHT_THUMB_PHALANGE = 96;
        private const uint OBJ_FLAT_RIGHT_INDEX_PHALANGE = 97;
        private const uint OBJ_FLAT_RIGHT_MIDDLE_PHALANGE = 98;
        private const uint OBJ_FLAT_RIGHT_RING_PHALANGE = 99;
        private const uint OBJ_FLAT_RIGHT_LITTLE_PHALANGE = 100;
        private const uint OBJ_FLAT_LEFT_THUMB_PHALANGE = 101;
        private const uint OBJ_FLAT_LEFT_INDEX_PHALANGE = 102;
        private const uint OBJ_FLAT_LEFT_MIDDLE_PHALANGE = 103;
        private const uint OBJ_FLAT_LEFT_RING_PHALANGE = 104;
        private const uint OBJ_FLAT_LEFT_LITTLE_PHALANGE = 105;

        /// <summary>
        /// Folder for JointsData.dat. SaveJointsData and ReadJointsData join it to the file name
        /// with the platform's directory separator.
        /// </summary>
        public string ImagesPath;
        /// <summary>
        /// Must be set before the form loads. When true, load skips the whole capture setup, btnOk
        /// leaves UserData untouched, and FormClosing does not write the sequence choices back.
        /// </summary>
        public Boolean ViewMode;
        /// <summary>
        /// The constructor sets this to false, so a caller must assign it after construction and
        /// before the form loads. When true, load hides the capture controls and asks the device
        /// nothing.
        /// </summary>
        public Boolean FingerprintCard;
        /// <summary>
        /// One GUI instance for the dialog's whole life; each Acquire starts a session on it and
        /// stops it at the end.
        /// </summary>
        private GBMSGUI MyGUI = new GBMSGUI();
        /// <summary>
        /// Created on load outside view mode. Load fills the device name, serial and dpi, and btnOk
        /// adds the surname.
        /// </summary>
        private UserData UserData;
        /// <summary>
        /// Owner form. It supplies the current device, the buffer size, the resolution flag and the
        /// DemoConfig that Acquire reads and writes back.
        /// </summary>
        private GBDSFingerprintManager frmRef;
        /// <summary>
        /// Shared scratch buffer. Acquire writes the raw capture into it, each segmentation call
        /// overwrites it with one segment, and CreateEntireJointImage reuses it for each piece.
        /// </summary>
        private byte[] ImageBuffer;
        /// <summary>
        /// Four slots per hand, in the order index, middle, ring, little, matching the segment
        /// indexes the library returns.
        /// </summary>
        private SegmentData[] LeftSlapSegmentsData = new SegmentData[4];
        private SegmentData[] RightSlapSegmentsData = new SegmentData[4];
        /// <summary>
        /// Two slots, left thumb then right thumb. Any slap or upper palm that is not a four-finger
        /// variant also writes its two segments here.
        /// </summary>
        private SegmentData[] TwoThumbsSegmentsData = new SegmentData[2];
        /// <summary>
        /// 40 slots, one for each index that IndexOfJointsData can return (0 to 39).
        /// </summary>
        private JointsData[] JointsBBoxData = new JointsData[40];
        /// <summary>
        /// The object being set up inside the Acquire loop; SetMissingFingers reads its ID to know
        /// which segments to mark.
        /// </summary>
        private ScanItem CurrentScanItem;
        public delegate Boolean AfterStartEvent();
        /// <summary>
        /// Set once in the constructor to OnAfterStart; AfterStartCallback runs it on the UI thread
        /// through Invoke.
        /// </summary>
        public AfterStartEvent AfterStartDelegate;

        /// <summary>
        /// The mapping runs left thumb to little, then right, for four groups of ten. Any object
        /// outside these 40 gets -1.
        /// </summary>
        private int IndexOfJointsData(uint ScannedObjectID)
        {
            // Default for any ID not in the table. JointsBBoxData has no slot -1, so callers must
            // pass only the 40 IDs listed below.
            int Index = -1;
            switch (ScannedObjectID)
            {
                // Example: OBJ_LEFT_JOINT_THUMB_FINGERPRINT, whose ID is 40, maps to slot 0, and
                // OBJ_RIGHT_JOINT_THUMB_FINGERPRINT, whose ID is 35, maps to slot 5. The slots
                // follow the finger order, not the ID order.
                case OBJ_LEFT_JOINT_THUMB_FINGERPRINT: Index = 0; break;
                case OBJ_LEFT_JOINT_INDEX_FINGERPRINT: Index = 1; break;
                case OBJ_LEFT_JOINT_MIDDLE_FINGERPRINT: Index = 2; break;
                case OBJ_LEFT_JOINT_RING_FINGERPRINT: Index = 3; break;
                case OBJ_LEFT_JOINT_LITTLE_FINGERPRINT: Index = 4; break;
                case OBJ_RIGHT_JOINT_THUMB_FINGERPRINT: Index = 5; break;
                case OBJ_RIGHT_JOINT_INDEX_FINGERPRINT: Index = 6; break;
                case OBJ_RIGHT_JOINT_MIDDLE_FINGERPRINT: Index = 7; break;
                case OBJ_RIGHT_JOINT_RING_FINGERPRINT: Index = 8; break;
                case OBJ_RIGHT_JOINT_LITTLE_FINGERPRINT: Index = 9; break;
                // Second group of ten: slot 10 plus the finger's offset, so OBJ_ROLLED_RIGHT_RING
                // gives 18.
                case OBJ_ROLLED_LEFT_THUMB: Index = 10; break;
                case OBJ_ROLLED_LEFT_INDEX: Index = 11; break;
                case OBJ_ROLLED_LEFT_MIDDLE: Index = 12; break;
                case OBJ_ROLLED_LEFT_RING: Index = 13; break;
                case OBJ_ROLLED_LEFT_LITTLE: Index = 14; break;
                case OBJ_ROLLED_RIGHT_THUMB: Index = 15; break;
                case OBJ_ROLLED_RIGHT_INDEX: Index = 16; break;
                case OBJ_ROLLED_RIGHT_MIDDLE: Index = 17; break;
                case OBJ_ROLLED_RIGHT_RING: Index = 18; break;
                case OBJ_ROLLED_RIGHT_LITTLE: Index = 19; break;
                // Third group, slots 20 to 29, in the same left-then-right, thumb-to-little order.
                case OBJ_JOINT_LEFT_THUMB_FP: Index = 20; break;
                case OBJ_JOINT_LEFT_INDEX_FP: Index = 21; break;
                case OBJ_JOINT_LEFT_MIDDLE_FP: Index = 22; break;
                case OBJ_JOINT_LEFT_RING_FP: Index = 23; break;
                case OBJ_JOINT_LEFT_LITTLE_FP: Index = 24; break;
                case OBJ_JOINT_RIGHT_THUMB_FP: Index = 25; break;
                case OBJ_JOINT_RIGHT_INDEX_FP: Index = 26; break;
                case OBJ_JOINT_RIGHT_MIDDLE_FP: Index = 27; break;
                case OBJ_JOINT_RIGHT_RING_FP: Index = 28; break;
                case OBJ_JOINT_RIGHT_LITTLE_FP: Index = 29; break;
                // Fourth group, slots 30 to 39; OBJ_RIGHT_SEGMENTED_LITTLE lands on the last slot,
                // 39.
                case OBJ_LEFT_SEGMENTED_THUMB: Index = 30; break;
                case OBJ_LEFT_SEGMENTED_INDEX: Index = 31; break;
                case OBJ_LEFT_SEGMENTED_MIDDLE: Index = 32; break;
                case OBJ_LEFT_SEGMENTED_RING: Index = 33; break;
                case OBJ_LEFT_SEGMENTED_LITTLE: Index = 34; break;
                case OBJ_RIGHT_SEGMENTED_THUMB: Index = 35; break;
                case OBJ_RIGHT_SEGMENTED_INDEX: Index = 36; break;
                case OBJ_RIGHT_SEGMENTED_MIDDLE: Index = 37; break;
                case OBJ_RIGHT_SEGMENTED_RING: Index = 38; break;
                case OBJ_RIGHT_SEGMENTED_LITTLE: Index = 39; break;
            }
            return Index;
        }

        /// <summary>
        /// JointsBBoxData must already hold 40 JointsData objects. On load they are created just
        /// before this call.
        /// </summary>
        private void ResetAllJointsData()
        {
            // Zeroes all 120 boxes in place; the JointsData objects themselves are kept.
            for (int i = 0; i < 40; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Indexing an array of Rectangle structs gives the stored element itself, so
                    // these assignments change the array and not a copy.
                    JointsBBoxData[i].PhalangeBBox[j].X = 0;
                    JointsBBoxData[i].PhalangeBBox[j].Y = 0;
                    JointsBBoxData[i].PhalangeBBox[j].Width = 0;
                    JointsBBoxData[i].PhalangeBBox[j].Height = 0;
                }
            }
        }

        /// <summary>
        /// ScanObjID must be one of the 40 objects known to IndexOfJointsData.
        /// </summary>
        private void ResetJointsData(uint ScanObjID)
        {
            // The slot is looked up once and reused for all three phalange boxes.
            int Index = IndexOfJointsData(ScanObjID);
            for (int j = 0; j < 3; j++)
            {
                JointsBBoxData[Index].PhalangeBBox[j].X = 0;
                JointsBBoxData[Index].PhalangeBBox[j].Y = 0;
                JointsBBoxData[Index].PhalangeBBox[j].Width = 0;
                JointsBBoxData[Index].PhalangeBBox[j].Height = 0;
            }
        }

        /// <summary>
        /// Only stores the owner, builds the controls and wires the menu. Every device query waits
        /// for the form's Load event.
        /// </summary>
        public Form1_UserData(GBDSFingerprintManager frmRef)
        {
            this.frmRef = frmRef;
            FingerprintCard = false;

            InitializeComponent();
            // The delegate is created once, so AfterStartCallback can Invoke the same object at
            // every session start.
            AfterStartDelegate = new AfterStartEvent(OnAfterStart);

            // One shared context menu; the popup handler finds the clicked box through
            // SourceControl.
            pboxLeftFourFingers.ContextMenu = popAcquireItemMenu;
            pboxRightFourFingers.ContextMenu = popAcquireItemMenu;
            pboxTwoThumbs.ContextMenu = popAcquireItemMenu;
            pboxLeftFlatThumb.ContextMenu = popAcquireItemMenu;
            pboxLeftFlatIndex.ContextMenu = popAcquireItemMenu;
            pboxLeftFlatMiddle.ContextMenu = popAcquireItemMenu;
            pboxLeftFlatRing.ContextMenu = popAcquireItemMenu;
            pboxLeftFlatLittle.ContextMenu = popAcquireItemMenu;
            pboxRightFlatThumb.ContextMenu = popAcquireItemMenu;
            pboxRightFlatIndex.ContextMenu = popAcquireItemMenu;
            pboxRightFlatMiddle.ContextMenu = popAcquireItemMenu;
            pboxRightFlatRing.ContextMenu = popAcquireItemMenu;
            pboxRightFlatLittle.ContextMenu = popAcquireItemMenu;
        }

        /// <summary>
        /// Segment and joint arrays are filled before anything uses them. In view mode none of the
        /// capture setup runs, and UserData stays unset.
        /// </summary>
        private void UserDataForm_Load(object sender, EventArgs e)
        {
            int i;
            byte DeviceID;

            // The list is built first, because the Supported loop below and every later handler
            // walk these items.
            LoadScanObjectsList();

            // The SegmentData objects must exist before ResetScanItemsData, ResetSlapSegmentsData
            // or Acquire touch their fields.
            for (i = 0; i < 4; i++)
            {
                LeftSlapSegmentsData[i] = new SegmentData();
                RightSlapSegmentsData[i] = new SegmentData();
            }

            for (i = 0; i < 2; i++)
            {
                TwoThumbsSegmentsData[i] = new SegmentData();
            }
            // ResetAllJointsData dereferences every slot, so all 40 JointsData objects are created
            // right before it.
            for (i = 0; i < 40; i++)
            {
                JointsBBoxData[i] = new JointsData();
            }
            ResetAllJointsData();


            if (ViewMode == false)
            {
                // Outside view mode the title marks a new capture.
                this.Text = "Nueva captura ";
                // A new UserData on every load; btnOk later writes the surname into this same
                // object.
                this.UserData = new UserData(); 
                // With no device the setup stops here. ImageBuffer stays unallocated, and the
                // acquire button is still shown.
                if (frmRef.CurrentDevice == null)
                {
                    MessageBox.Show("El dispositivo de captura no esta listo. Revisar si está encendido y conectado", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                } 
                // The dpi stored here matches the multiplier SetImageSize and SetSegmentsImageSize
                // use: 1000 when the owner reports 1000 dpi, 500 otherwise.
                if (frmRef.Resolution1000Dpi)
                {
                    UserData.AcquisitionDpi = 1000; 
                }
                else
                {
                    UserData.AcquisitionDpi = 500;
                }
                if (FingerprintCard == false)
                {
                    // The device name is looked up from the device ID; the serial number is taken
                    // as the device reports it.
                    UserData.DeviceName = Utils.GetDeviceName(frmRef.CurrentDevice.DeviceID); 
                    UserData.DeviceSerialNumber = frmRef.CurrentDevice.DeviceSerialNumber; 
                    // Acquire and segmentation write into this buffer, so it is sized to the
                    // largest image the device reports.
                    ImageBuffer = new byte[frmRef.MaxImageBufferSize];
                }
                else
                {
                    // A card has no device name or serial, and no ImageBuffer is allocated for it.
                    UserData.DeviceName = "Fingerprint Card";
                    UserData.DeviceSerialNumber = "";
                }
                // A fingerprint card gets no device queries; the capture controls are hidden
                // instead.
                if (FingerprintCard == false)
                {
                   // Checks object types to acquire
                    chkSlaps.Checked = GBMSGUI.CheckMask(frmRef.DemoConfig.SequenceTypes, SequenceTypesSlaps);
                    // Each check box is on when its bit is set in SequenceTypes;
                    // SelectAllScanItems later reads these boxes to decide which items to check.
                    chkPalms.Checked = GBMSGUI.CheckMask(frmRef.DemoConfig.SequenceTypes, SequenceTypesUpperPalm);
                                     
                    // Checks which objects are supported by the connected device
                    uint ScannableTypes = 0;
                    // ScannableTypes is a bit mask of the object types the connected device can
                    // scan.
                    GBMSAPI_NET_DeviceCharacteristicsRoutines.GBMSAPI_NET_GetScannableTypes(out ScannableTypes);

                    // Supported decides which items SelectAllScanItems may check and which Acquire
                    // will try.
                    foreach (ScanItem item in lstScannedObjects.Items)
                    {
                        // An item is supported when the type bit of its object is in
                        // ScannableTypes. Items of one type are therefore all supported or all
                        // unsupported together.
                        if (GBMSGUI.CheckMask(ScannableTypes, GBMSAPI_NET_ScanObjectsUtilities.GBMSAPI_NET_GetTypeFromObject(item.ScanObjID)))
                        {
                            item.Supported = true;
                        }
                        else
                        {
                            item.Supported = false;
                        }
                    }

                    DeviceID = frmRef.CurrentDevice.DeviceID;
                    // Runs after the Supported flags are set. If the slaps tab goes, its items are
                    // already unsupported and stay unchecked.
                    HideUnsupportedObjects(DeviceID, ScannableTypes);
                    // Lets the tab change above repaint before the LCD setup below.
                    Application.DoEvents();

                    // If LCD is present, enables Touch Screen start 
                    if (frmRef.LCDPresent)
                    {
                        
                        // Label modified for Touch screen function                        
                        btnAcquire.Text = btnAcquire.Text + "\n(touch button on LCD)";

                        // Only one start can occur after presenting Logo Screen, we must give permission
                        // to allow Touch acquire
                        GBMSAPI_NET_ExternalDevicesControlRoutines.GBMSAPI_NET_VUI_LCD_EnableStartButtonOnLogoScreen();                        
                        // While enabled, each tick reads the LCD button and runs the acquire
                        // handler on a start press.
                        TouchScreenTimer.Enabled = true;
                    }
                }
                else
                {
                    // if is fingerprint card, hide unnecessary controls
                    tabControl1.SelectedIndex = -1;
                    // Card mode has nothing to capture, so the object list group, the
                    // missing-finger group and the acquire button are hidden.
                    grpObjects.Hide();
                    grpMissingFingers.Hide();
                    btnAcquire.Visible = false;
                }
            }
        }

        private void HideUnsupportedObjects(byte DeviceID, uint ObjectTypes)
        {
            // The selection is cleared before the tab is removed, then set to the first remaining
            // page.
            tabControl1.SelectedIndex = -1;
            // Without the slaps-and-palms type, the tab is removed and the Slaps box is disabled.
            // The box keeps the Checked value load gave it.
            if (!GBMSGUI.CheckMask(ObjectTypes, ScanObjectsTypesSlapsAndPalms))
            {
                tabControl1.TabPages.Remove(tabSlaps);
                chkSlaps.Enabled = false;
            }
            tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// The list order is the acquisition order: left slap, right slap, two thumbs, then single
        /// flat fingers. Each item owns the picture box its image goes to.
        /// </summary>
        private void LoadScanObjectsList()
        {
            // Clearing first means a second call rebuilds the list without duplicate items.
            lstScannedObjects.Items.Clear();

            // Each item pairs an object ID with its label and the box that shows its image. The
            // three slaps come first, so they are captured before the single fingers.
            ScanItem item = new ScanItem(OBJ_LEFT_FOUR_FINGERS, "Left Flat Four Fingers", pboxLeftFourFingers);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_RIGHT_FOUR_FINGERS, "Right Flat Four Fingers", pboxRightFourFingers);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_FLAT_TWO_THUMBS, "Flat Two Thumbs", pboxTwoThumbs);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_LEFT_FLAT_THUMB, "Left Flat Thumb", pboxLeftFlatThumb);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_LEFT_FLAT_INDEX, "Left Flat Index", pboxLeftFlatIndex);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_LEFT_FLAT_MIDDLE, "Left Flat Middle", pboxLeftFlatMiddle);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_LEFT_FLAT_RING, "Left Flat Ring", pboxLeftFlatRing);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_LEFT_FLAT_LITTLE, "Left Flat Little", pboxLeftFlatLittle);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_RIGHT_FLAT_THUMB, "Right Flat Thumb", pboxRightFlatThumb);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_RIGHT_FLAT_INDEX, "Right Flat Index", pboxRightFlatIndex);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_RIGHT_FLAT_MIDDLE, "Right Flat Middle", pboxRightFlatMiddle);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_RIGHT_FLAT_RING, "Right Flat Ring", pboxRightFlatRing);
            lstScannedObjects.Items.Add(item);
            item = new ScanItem(OBJ_RIGHT_FLAT_LITTLE, "Right Flat Little", pboxRightFlatLittle);
            lstScannedObjects.Items.Add(item);
        }

        /// <summary>
        /// Old images are disposed before a new run, so each capture starts on empty boxes and
        /// cleared quality data.
        /// </summary>
        private void btnAcquire_Click(object sender, EventArgs e)
        {
            // The LCD timer calls this handler directly too, so this check covers a touch start as
            // well as a click.
            if (frmRef.CurrentDevice == null)
            {
                MessageBox.Show("El dispositivo de captura no esta listo. Revisar si está encendido y conectado", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (ScanItem item in lstScannedObjects.Items)
            {
                // The old bitmap is disposed before the reference is dropped, releasing its GDI+
                // resources at once instead of waiting for collection.
                if (item.ImagePictureBox.Image != null)
                {
                    item.ImagePictureBox.Image.Dispose();
                }
                item.ImagePictureBox.Image = null;
            }
            // The previous run's quality data and segment boxes are zeroed before the new checks
            // are made.
            ResetScanItemsData();
            // Adds checks from the Slaps and Palms boxes and removes those of missing fingers;
            // checks set by hand on other items stay.
            SelectAllScanItems();
            Acquire();
            // Acquire turns the LCD polling off; the start button and the timer are re-armed for
            // the next press.
            GBMSAPI_NET_ExternalDevicesControlRoutines.GBMSAPI_NET_VUI_LCD_EnableStartButtonOnLogoScreen();                        
            // Re-armed only if the handler gets this far; the early return above for a missing
            // device leaves the timer off.
            TouchScreenTimer.Enabled = true;
        }

        private void Acquire()
        {
            int i;
            int WndWidth, WndHeight, WndXPos, WndYPos;
            Rectangle WindowArea = new Rectangle();            
            Boolean WndMaximized;
            uint AcquireOptions = 0;
            uint SessionOptions = 0;
            int StartFlags;
            int ImageWidth, ImageHeight, ImageDpi;
            DialogResult MessageResult = DialogResult.None;
            double FrameRate;
            uint AreaWidth;
            uint SupportedAreas;
            uint GBMSAPI_NET_FrameRateDefines;
            int QualityThreshold, TargetQuality;
            uint DeviceFeatures;
            int SegmentsCount;
            int SegmentIndex;
            Boolean SegmentAvailability;
            SegmentData[] segmentData;
            int NFIQ;
            int SegmentUnavailabilityReason;
            Bitmap imagen;
            int SX, SY, SZ, SG;
           
            // The caller has already checked that CurrentDevice is not null.
            byte DeviceID = frmRef.CurrentDevice.DeviceID;
            // Read once per run and tested later for roll-size adjustment, variable frame rate and
            // automatic guidance.
            GBMSAPI_NET_DeviceCharacteristicsRoutines.GBMSAPI_NET_GetDeviceFeatures(out DeviceFeatures);
                          
            // Polling stops while the session runs, so an LCD start press cannot begin a second
            // acquisition.
            TouchScreenTimer.Enabled = false;

            // Registered again on every run. The library calls AfterStartCallback, which answers
            // through the UI thread.
            MyGUI.SetAfterStartCallback(AfterStartCallback, IntPtr.Zero);

            int Result;
            // This check comes before the acquire button is disabled, so returning here leaves the
            // button usable.
            Result = MyGUI.SetQualityAlgorithm(frmRef.DemoConfig.IAFIsQualityAlgorithm);
            // Only GBMS_UPOS_E_ERROR stops the run here; any other result from the setter is
            // ignored.
            if (Result == GBMS_UPOS_E_ERROR)
            {
                MessageBox.Show(MyGUI.GetErrorMessage() + " (SetQualityAlgorithm)", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The thresholds depend on the chosen algorithm: 3 and 4 for the NIST one, 50 and 70
            // otherwise.
            if (frmRef.DemoConfig.IAFIsQualityAlgorithm == GBMS_NFIQ_TYPE_NFIQ_NIST)
            {
                QualityThreshold = 3;
                TargetQuality = 4;
            }
            else
            {
                QualityThreshold = 50;
                TargetQuality = 70;
            }

            // These thresholds come from the class constants and DemoConfig, and they are set once
            // per run, before StartSession.
            MyGUI.SetArtefactsThresholds(FingerDryThreshold, FingerWetThreshold);
            MyGUI.SetLowerPalmCompletenessThresholds(MinimumHandCompleteness, MinimumHandCentered);
            MyGUI.SetBlockAutoCaptureContrast(frmRef.DemoConfig.BlockAutocaptureContrast);
            MyGUI.SetPatternValidityThreshold(PatternValidityThreshold);
            MyGUI.SetPatternCompletenessThreshold(PatternCompletenessThreshold);     
            
            // Opens the capture window at the rectangle saved at the end of the previous run.
            Result = MyGUI.SetWindowSizeAndPosition(frmRef.DemoConfig.WindowSize.X, frmRef.DemoConfig.WindowSize.Y, frmRef.DemoConfig.WindowSize.Width, frmRef.DemoConfig.WindowSize.Height, frmRef.DemoConfig.WindowMaximized);
            // The stored flag is converted to an Int32 for the GUI call.
            MyGUI.EnableBlockAutocaptureLedColorFeedback(Convert.ToInt32(frmRef.DemoConfig.EnableBlockAutocaptureLedColorFeedback));
            // Stays off until the session ends, or until a no-preview capture returns.
            btnAcquire.Enabled = false;

            // A copy of the stored options; clearing a bit below changes only this session.
            SessionOptions = frmRef.DemoConfig.SessionOptions;
            // A single checked object is acquired without preview. Automatic start is cleared from
            // this session's options only; the stored config keeps its flag.
            if (lstScannedObjects.CheckedItems.Count == 1)
            {
                // must turn off the OPT_AUTO_ENABLE flag
                SessionOptions &= ~OPT_AUTO_ENABLE;
                StartFlags = MODE_NO_PREVIEW;
            }
            else
            {
                StartFlags = MODE_CAPTURE;
            }
            // The options passed are the adjusted local copy, never DemoConfig.SessionOptions
            // itself.
            Result = MyGUI.StartSession(StartFlags, "", SessionOptions);
            if (Result != GBMS_SUCCESS)
            {
                // The button was disabled just above and must come back on every early return.
                btnAcquire.Enabled = true;
                if (Result == GBMS_UPOS_E_ERROR)
                {
                    MessageBox.Show(MyGUI.GetErrorMessage() + " (StartSession)", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("StartSession error " + Result.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
           
            // Applied after StartSession, like the two masks below, so they act on the session
            // just opened.
            MyGUI.SelectFingerContactEvaluationMode(frmRef.DemoConfig.FingerContactEvaluationMode);  
            // The roll direction only applies when adaptive roll assistance is on.
            if (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions, GBMSAPI_NET_ADAPTIVE_ROLL_ASSISTANCE_ENABLE))
            {
                MyGUI.SetAdaptiveRollDirection(frmRef.DemoConfig.RollDirection);
            }

            MyGUI.SetBlockAutoCaptureMask(frmRef.DemoConfig.BlockAutocaptureMask);
            MyGUI.SetIgnoreDiagnosticMask(frmRef.DemoConfig.IgnoredDiagnosticMask);

            // i is also the slot into CheckedItems, so a change to i in the LCD_GO_BACK branch
            // picks which object comes next.
            for (i = 0; i < lstScannedObjects.CheckedItems.Count; i++)
            {
                // CheckedItems keeps list order, so objects are captured in the order
                // LoadScanObjectsList added them.
                ScanItem item = (ScanItem)lstScannedObjects.CheckedItems[i];
                // Unsupported objects are skipped without a message. Supported is set once, on
                // load, from the device's scannable types.
                if (item.Supported)
                {
                    if ((DeviceID == DEVICE_ID_DS_40_iF) && (item.ScanObjID == OBJ_FLAT_TWO_THUMBS))
                    {
                        // DS-40 cannot capture both thumbs
                        continue;
                    }                    
                    // SetMissingFingers reads CurrentScanItem, so it must be set before the
                    // thresholds block below.
                    CurrentScanItem = item;
                    // Roll-area setup applies only to rolled objects; flat and slap objects go
                    // straight to the size settings.
                    if (GBMSGUI.IsRolled(item.ScanObjID))
                    {
                    	// The roll area is set only on devices that can resize it. 128 picks
                    	// 128x128, and any other value picks 128x256.
                    	if ((GBMSGUI.CheckMask(DeviceFeatures, GBMS_API_WIN_ROLL_SIZE_ADJUST_AVAILABLE)))
						{
							// RollAreaSize is compared with 128 only here; any other value, 256
							// included, selects the taller area.
							if (frmRef.DemoConfig.RollAreaSize == 128)
							{
								MyGUI.SetRollArea(ROLL_AREA_128x128);
							}
							else
							{
								MyGUI.SetRollArea(ROLL_AREA_128x256);
							}
						}
                    }

                    // Sets the full image size for this object before capture. A failure only
                    // warns, and the capture still goes ahead.
                    Result = SetImageSize(item.ScanObjID);
                    if (Result == GBMS_UPOS_E_ERROR)
                    {
                        MessageBox.Show(MyGUI.GetErrorMessage() + " (SetImageSize)", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // Only slaps and upper palms have segments, so only they get segment sizes,
                    // segment thresholds and missing-finger marks.
                    if ((GBMSGUI.IsSlap(item.ScanObjID)) || (GBMSGUI.IsUpperPalm(item.ScanObjID)))
                    {
                        Result = SetSegmentsImageSize(item.ScanObjID);
                        if (Result == GBMS_UPOS_E_ERROR)
                        {
                            MessageBox.Show(MyGUI.GetErrorMessage() + " (SetSegmentsImageSize)", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    // A threshold error ends the whole sequence. Image size errors above only
                    // warn, and acquisition goes on.
                    Result = MyGUI.SetQualityThresholds(item.ScanObjID, QualityThreshold, TargetQuality);
                    // Unlike the size errors above, this failure breaks out of the loop, which
                    // then goes straight to StopSession.
                    if (Result == GBMS_UPOS_E_ERROR)
                    {
                        MessageBox.Show(MyGUI.GetErrorMessage() + " (SetQualityThresholds)", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                    // Segments 0 and 1 always get thresholds. Only the four-finger slaps have
                    // segments 2 and 3.
                    if ((GBMSGUI.IsSlap(item.ScanObjID)) || (GBMSGUI.IsUpperPalm(item.ScanObjID)))
                    {
                        // Segment thresholds use the same pair as the whole object, so every
                        // segment is judged like the whole image.
                        MyGUI.SetSegmentQualityThresholds(item.ScanObjID, 0, QualityThreshold, TargetQuality);
                        MyGUI.SetSegmentQualityThresholds(item.ScanObjID, 1, QualityThreshold, TargetQuality);
                        if ((item.ScanObjID == OBJ_LEFT_FOUR_FINGERS) || (item.ScanObjID == OBJ_RIGHT_FOUR_FINGERS))
                        {
                            MyGUI.SetSegmentQualityThresholds(item.ScanObjID, 2, QualityThreshold, TargetQuality);
                            MyGUI.SetSegmentQualityThresholds(item.ScanObjID, 3, QualityThreshold, TargetQuality);
                        }
                        // Missing fingers must be declared before MyGUI.Acquire, so the library
                        // already knows which segments to leave out while capturing this object.
                        SetMissingFingers();
                    }
                    // Frame-rate setup runs only on devices that report a variable frame rate;
                    // other devices keep their own rate.
                    if ((GBMSGUI.CheckMask(DeviceFeatures, GBMS_API_VARIABLE_FRAME_RATE_AVAILABLE)))
                    {
                        // 5.0 is kept for any device model not listed below, as long as it reports
                        // a variable frame rate.
                        FrameRate = 5.0;
                        // The flag set starts empty; the alternate and wide bits are ORed in
                        // further down.
                        GBMSAPI_NET_FrameRateDefines = 0;
                        // Each device branch picks a rate from DemoConfig. Rolled objects mostly
                        // get the partial-area rate and flat ones the full-area rate.
                        if (DeviceID == DEVICE_ID_DS_26)
                        {
                            FrameRate = frmRef.DemoConfig.DS26FrameRate;
                        }
                        else if (DeviceID == DEVICE_ID_DS_84)
                        {
                            if (GBMSGUI.IsRolled(item.ScanObjID))
                            {
                                FrameRate = frmRef.DemoConfig.DS84PartialFrameRate;
                            }
                            else
                            {
                                FrameRate = frmRef.DemoConfig.DS84FullFrameRate;
                            }
                        }
                        else if (DeviceID == DEVICE_ID_DS_40_iF)
                        {
                            if (GBMSGUI.IsRolled(item.ScanObjID))
                            {
                                FrameRate = frmRef.DemoConfig.DS40iPartialFrameRate;
                            }
                            else
                            {
                                FrameRate = frmRef.DemoConfig.DS40iFullFrameRate;
                            }
                        }
                        else if (DeviceID == DEVICE_ID_DS_84c)
                        {
                            if (GBMSGUI.IsRolled(item.ScanObjID))
                            {
                                FrameRate = frmRef.DemoConfig.DS84cPartialFrameRate;
                            }
                            else
                            {
                                // On DS_84c the full-area rate also depends on the high-resolution
                                // option.
                                if (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions, GBMSAPI_NET_HIGH_RESOLUTION_IMAGE_ENABLED))
                                {
                                    FrameRate = frmRef.DemoConfig.DS84cFullHiResFrameRate;
                                }
                                else
                                {
                                    FrameRate = frmRef.DemoConfig.DS84cFullLowResFrameRate;
                                }
                            }
                        }
                        else if (  (DeviceID == DEVICE_ID_MC_517)
                            || (DeviceID == DEVICE_ID_MS_517) )
                        {
                            // MC_517 and MS_517 share one branch. With adaptive roll on, a rolled
                            // capture uses the full low-res rate whatever the roll size; otherwise
                            // a size of 128 picks the IQS rate and any other size the GA rate.
                            if (GBMSGUI.IsRolled(item.ScanObjID))
                            {
                                if (frmRef.DemoConfig.RollAreaSize == 128)
                                {
                                    if (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions,GBMSAPI_NET_ADAPTIVE_ROLL_ASSISTANCE_ENABLE))
                                    {
                                        FrameRate = frmRef.DemoConfig.MC517FullLowResFrameRate;
                                    }
                                    else
                                    {
                                        FrameRate = frmRef.DemoConfig.MC517PartialIQSFrameRate;
                                    }
                                }
                                else
                                {
                                    if (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions, GBMSAPI_NET_ADAPTIVE_ROLL_ASSISTANCE_ENABLE))
                                    {
                                        FrameRate = frmRef.DemoConfig.MC517FullLowResFrameRate;
                                    }
                                    else
                                    {
                                        FrameRate = frmRef.DemoConfig.MC517PartialGAFrameRate;
                                    }
                                }
                            }
                            else
                            {
                                if (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions, GBMSAPI_NET_HIGH_RESOLUTION_IMAGE_ENABLED))
                                {
                                    FrameRate = frmRef.DemoConfig.MC517FullHiResFrameRate;
                                }
                                else
                                {
                                    FrameRate = frmRef.DemoConfig.MC517FullLowResFrameRate;
                                }
                            }
                        }
                        else if (DeviceID == DEVICE_ID_DS_32)
                        {
                            if (GBMSGUI.IsRolled(item.ScanObjID))
                            {
                                FrameRate = frmRef.DemoConfig.DS32PartialFrameRate;
                            }
                            else
                            {
                                FrameRate = frmRef.DemoConfig.DS32FullFrameRate;
                            }
                        }
                        else if (DeviceID == DEVICE_ID_MS_527)
                        {
                            // For MS_527 the thenar, hypothenar and joint tests come before the
                            // general IsRolled test, so an object that matches one of them takes
                            // that branch first.
                            if (GBMSGUI.IsRolledThenar(item.ScanObjID))
                            {
                                if (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions, GBMSAPI_NET_ADAPTIVE_ROLL_ASSISTANCE_ENABLE))
                                {
                                    FrameRate = frmRef.DemoConfig.MS527FullLowResFrameRate;
                                }
                                else
                                {
                                    FrameRate = frmRef.DemoConfig.MS527PartialThenarFrameRate;
                                }
                            }
                            else if (GBMSGUI.IsRolledHypothenar(item.ScanObjID))
                            {
                                // With adaptive roll off, hypothenar captures use the same partial
                                // thenar rate as thenar captures.
                                if (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions, GBMSAPI_NET_ADAPTIVE_ROLL_ASSISTANCE_ENABLE))
                                {
                                    FrameRate = frmRef.DemoConfig.MS527FullLowResFrameRate;
                                }
                                else
                                {
                                    FrameRate = frmRef.DemoConfig.MS527PartialThenarFrameRate;
                                }
                            }
                            else if (GBMSGUI.IsRolledJoint(item.ScanObjID))
                            {
                                if (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions, GBMSAPI_NET_ADAPTIVE_ROLL_ASSISTANCE_ENABLE))
                                {
                                    FrameRate = frmRef.DemoConfig.MS527FullLowResFrameRate;
                                }
                                else
                                {
                                    FrameRate = frmRef.DemoConfig.MS527PartialJointFrameRate;
                                }
                            }
                            else if (GBMSGUI.IsRolled(item.ScanObjID))
                            {
                                if (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions, GBMSAPI_NET_ADAPTIVE_ROLL_ASSISTANCE_ENABLE))
                                {
                                    FrameRate = frmRef.DemoConfig.MS527FullLowResFrameRate;
                                }
                                else
                                {
                                    // As on the 517 devices, a roll size of 128 picks the IQS rate
                                    // and any other size the GA rate.
                                    if (frmRef.DemoConfig.RollAreaSize == 128)
                                    {
                                        FrameRate = frmRef.DemoConfig.MS527PartialIQSFrameRate;
                                    }
                                    else
                                    {
                                        FrameRate = frmRef.DemoConfig.MS527PartialGAFrameRate;
                                    }
                                }
                            }
                            else
                            {
                                // Non-rolled captures on MS_527 choose between the high-res and
                                // low-res full-area rates by the high-resolution option.
                                if (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions, GBMSAPI_NET_HIGH_RESOLUTION_IMAGE_ENABLED))
                                {
                                    FrameRate = frmRef.DemoConfig.MS527FullHiResFrameRate;
                                }
                                else
                                {
                                    FrameRate = frmRef.DemoConfig.MS527FullLowResFrameRate;
                                }
                            }
                        }
                        
                        // Thenar and hypothenar take the palm area, joints take the joint area,
                        // and other rolled objects take one of the rolled areas. Anything else
                        // stays on the full area.
                        GBMSAPI_NET_DeviceCharacteristicsRoutines.GBMSAPI_NET_GetSupportedScanAreas(out SupportedAreas);
                        // The full-area class stays unless the object is one of the rolled or
                        // joint kinds tested below.
                        AreaWidth = GBMSAPI_NET_APPLIES_TO_FULL_AREA_ONLY;
                        if (GBMSGUI.IsRolledThenar(item.ScanObjID) || GBMSGUI.IsRolledHypothenar(item.ScanObjID))
                        {
                            AreaWidth = GBMSAPI_NET_APPLIES_TO_PALMAREAS_ONLY;
                        }
                        else if (GBMSGUI.IsRolledJoint(item.ScanObjID) ||
                            GBMSGUI.IsFlatJoint(item.ScanObjID))
                        {
                            AreaWidth = GBMSAPI_NET_APPLIES_TO_JOINT_AREAS_ONLY;
                        }
                        else if (GBMSGUI.IsRolled(item.ScanObjID))
                        {
                            // With a roll size of 256 the wide area is used if the device supports
                            // it, else the narrow one. Any other size prefers narrow, and falls
                            // back to wide.
                            if (frmRef.DemoConfig.RollAreaSize == 256)
                            {
                                if (GBMSGUI.CheckMask(SupportedAreas, GBMSAPI_NET_APPLIES_TO_ROLLED_INDIVIDUALS_WIDE_AREAS_ONLY))
                                {
                                    AreaWidth = GBMSAPI_NET_APPLIES_TO_ROLLED_INDIVIDUALS_WIDE_AREAS_ONLY;
                                }
                                else
                                {
                                    AreaWidth = GBMSAPI_NET_APPLIES_TO_ROLLED_INDIVIDUALS_NARROW_AREAS_ONLY;
                                }
                            }
                            else if (GBMSGUI.CheckMask(SupportedAreas, GBMSAPI_NET_APPLIES_TO_ROLLED_INDIVIDUALS_NARROW_AREAS_ONLY))
                            {
                                AreaWidth = GBMSAPI_NET_APPLIES_TO_ROLLED_INDIVIDUALS_NARROW_AREAS_ONLY;
                            }
                            else
                            {
                                AreaWidth = GBMSAPI_NET_APPLIES_TO_ROLLED_INDIVIDUALS_WIDE_AREAS_ONLY;
                            }
                        }
                        // The flags add up. With adaptive roll on and a full-area, high-resolution
                        // capture, the value passed is 8 | 16 = 24.
                        if (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions, GBMSAPI_NET_ADAPTIVE_ROLL_ASSISTANCE_ENABLE))
                        {
                            GBMSAPI_NET_FrameRateDefines |= GBMSAPI_NET_ALTERNATE_FRAME_RATE_SETTING;
                        }
                        if ((AreaWidth == GBMSAPI_NET_APPLIES_TO_FULL_AREA_ONLY) &&
                            (GBMSGUI.CheckMask(frmRef.DemoConfig.AcquisitionOptions, GBMSAPI_NET_HIGH_RESOLUTION_IMAGE_ENABLED)))
                        {
                            GBMSAPI_NET_FrameRateDefines |= GBMSAPI_NET_WIDE_FRAME_RATE_SETTING;
                        }
                        // The area class goes in the first argument and the flag set in the
                        // second. A failure shows the library's message, and the capture still
                        // goes ahead.
                        Result = GBMSAPI_NET_ScanSettingsRoutines.GBMSAPI_NET_SetFrameRate2(AreaWidth, GBMSAPI_NET_FrameRateDefines,FrameRate);
                        if (Result != MSAPI_SUCCESS)
                        {
                            MessageBox.Show(MyGUI.GetMSAPIErrorMessage("GBMSAPI_NET_SetFrameRate2",Result), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    if (GBMSGUI.IsRolled(item.ScanObjID))
                    {
                        if (GBMSGUI.CheckMask(DeviceFeatures, GBMSAPI_NET_AUTOMATIC_GUIDANCE_AVAILABLE))
                        {
                            // Block composition is set only for rolled objects on devices with
                            // automatic guidance; a failure shows a message and does not stop the
                            // capture.
                            Result = GBMSAPI_NET_ScanSettingsRoutines.GBMSAPI_NET_ROLL_EnableBlockComposition(frmRef.DemoConfig.EnableBlockComposition);
                            if (Result != MSAPI_SUCCESS)
                            {
                                MessageBox.Show(MyGUI.GetMSAPIErrorMessage("GBMSAPI_NET_ROLL_EnableBlockComposition", Result), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                // Despite its indentation, this line and the capture below still sit inside the
                // Supported block, which closes just before the loop's own closing brace.
                AcquireOptions = frmRef.DemoConfig.AcquisitionOptions;
                // AcquireOptions is reloaded from the config for each object, so clearing
                // OPT_IMAGE_ONLY for a joint never carries over to the next object.
                if ((GBMSGUI.IsJoint(item.ScanObjID)) && (!frmRef.DemoConfig.JointSegmentation))
                {
                    AcquireOptions &= ~OPT_IMAGE_ONLY;
                }
                // Retry repeats the same object. Abort ends the sequence. Ignore moves to the next
                // checked object. Any result other than an error leaves the loop at once.
                do
                {
                    // The raw image goes into ImageBuffer, and its width, height and dpi come back
                    // through the out arguments.
                    Result = MyGUI.Acquire(item.ScanObjID, AcquireOptions, ImageBuffer, out ImageWidth, out ImageHeight, out ImageDpi);
                    // Without preview the acquire button comes back after each capture, not only
                    // after the whole sequence.
                    if (StartFlags == MODE_NO_PREVIEW)
                    {
                        btnAcquire.Enabled = true;
                    }
                    // Only an error asks the operator; every other result leaves the do-while at
                    // once and is handled below.
                    if (Result != GBMS_UPOS_E_ERROR)
                    {
                        break;
                    }
                    MessageResult = MessageBox.Show(MyGUI.GetErrorMessage() + " (Acquire)", Application.ProductName, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);
                } while (MessageResult == DialogResult.Retry);

                // After Ignore the object's box stays empty and Huellas gets nothing from it.
                if (Result == GBMS_UPOS_E_ERROR)
                {
                    if (MessageResult == DialogResult.Abort)
                    {
                        break;
                    }
                    // Ignore: go on with the next object
                    continue;
                }
                // The rest of the checked objects are not captured; the code after the loop still
                // stops the session.
                if (Result == OPR_STOPPED)
                {
                    // Operation stopped
                    break;
                }
                else if (Result == ACQUISITION_DENIED)
                {
                    // Acquisition denied
                    if (GBMSGUI.CheckMask(frmRef.DemoConfig.SessionOptions, OPT_REPORT_UNAVAIL))
                    {
                        // Check if there is an unavailability reason for this scanned object
                        MyGUI.GetUnavailabilityReason(item.ScanObjID, out item.ItemData.UnavailabilityReason);
                    }
                }
                else if (Result == LCD_GO_BACK)
                {
                    // LCD_GO_BACK steps back one checked item. The two decrements plus the loop's
                    // own increment leave i one lower than before, so i = 3 becomes 2. On the
                    // first item there is nothing to go back to, so the session ends instead.
                    if (i > 0)
                    {
                        // The first decrement cancels the loop's own increment and the second
                        // steps back one item.
                        i--;
                        i--;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (Result == GBMS_SUCCESS)
                {
                    // acquisition ok
                    Bitmap bitmap = GBMSGUI.RawImageToBitmap(ImageBuffer, ImageWidth, ImageHeight);
                    // The whole object image goes to the item's own box; the segment copies go to
                    // the single-finger boxes below.
                    item.ImagePictureBox.Image = bitmap;


                    // The quality is written straight into the item's ItemData through the out
                    // argument, and the algorithm is recorded next to it.
                    Result = MyGUI.GetIAFISQuality(item.ScanObjID, frmRef.DemoConfig.IAFIsQualityAlgorithm, out item.ItemData.Quality);
                    item.ItemData.QualityAlgorithm = frmRef.DemoConfig.IAFIsQualityAlgorithm;

                    // Single flat fingers, joints and other objects keep only the whole image;
                    // segments are read for slaps and upper palms alone.
                    if ((GBMSGUI.IsSlap(item.ScanObjID)) || (GBMSGUI.IsUpperPalm(item.ScanObjID)))
                    {
                        // The four-finger slap variants store into their own hand's array. Every
                        // other slap or upper palm takes two segments and shares
                        // TwoThumbsSegmentsData.
                        if ((item.ScanObjID == OBJ_LEFT_FOUR_FINGERS) || (item.ScanObjID == OBJ_FLAT_LEFT_4_FINGERS))
                        {
                            // Example: the left slap reads segments 0 to 3 into
                            // LeftSlapSegmentsData, which become the left index, middle, ring and
                            // little prints.
                            SegmentsCount = 4;
                            segmentData = LeftSlapSegmentsData;
                        }
                        else if ((item.ScanObjID == OBJ_RIGHT_FOUR_FINGERS) || (item.ScanObjID == OBJ_FLAT_RIGHT_4_FINGERS))
                        {
                            SegmentsCount = 4;
                            segmentData = RightSlapSegmentsData;
                        }
                        else
                        {
                            SegmentsCount = 2;
                            segmentData = TwoThumbsSegmentsData;
                        }
                        // GetSegmentationResult writes each segment into ImageBuffer, overwriting
                        // the raw slap that Acquire just put there. Anything that needs the slap's
                        // raw pixels must read them before this loop.
                        for (SegmentIndex = 0; SegmentIndex < SegmentsCount; SegmentIndex++)
                        {
                            // The segment index picks which segment's image, box and quality come
                            // back. The algorithm argument is the same one used for the whole
                            // object.
                            Result = MyGUI.GetSegmentationResult(SegmentIndex, frmRef.DemoConfig.IAFIsQualityAlgorithm, out SegmentAvailability, 
                                out SX, out SY, out SZ, out SG, out SegmentUnavailabilityReason, out NFIQ,
                                ImageBuffer, out ImageWidth, out ImageHeight, out ImageDpi);
                            if (Result == GBMS_UPOS_E_ERROR)
                            {
                                MessageBox.Show(MyGUI.GetErrorMessage() + " (GetSegmentationResult)", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            // For an unavailable segment no print is stored and its single-finger
                            // box keeps the empty state left by the clear in btnAcquire_Click.
                            if (SegmentAvailability == true)
                            {
                                // Imagen del segmento comprimida en WSQ
                                imagen = GBMSGUI.RawImageToBitmap(ImageBuffer, ImageWidth, ImageHeight);
                                // SetResolution changes only the bitmap's dpi tag; its pixels stay
                                // as they are.
                                imagen.SetResolution(ImageDpi, ImageDpi);
                                // The WSQ copy is tagged with the ImageDpi the segment reports,
                                // at rate 0.75.
                                byte[] wsq = CompressToWSQ(imagen, 0.75, ImageDpi);

                                // Guardar en el diccionario global
                                Huella huella = new Huella();
                                // The print keeps the segment's own NFIQ value, not the whole
                                // slap's quality.
                                huella.quality = NFIQ;
                                huella.wsq = wsq;
                                huella.img = imagen;

                                // Obtener el tipo de huella segun el indice
                                IdDedo id = ResolveIdDedo(item.ScanObjID, SegmentIndex);
                                // Huellas is keyed by finger, so a later capture of the same
                                // finger replaces the earlier print. Segments that resolve to
                                // DESCONOCIDO are not stored.
                                if (id != IdDedo.DESCONOCIDO)
                                {
                                    // The indexer adds the key or replaces its value, so no check
                                    // for an existing key is needed.
                                    this.Huellas[id] = huella;
                                }

                                // segun el tipo de huella capturado
                                PictureBox pb = this.GetSegmentPictureBox(item.ScanObjID, SegmentIndex);
                                // The picture box gets its own copy of the segment bitmap.
                                // Disposing the displayed images, on a new capture or on closing,
                                // therefore leaves huella.img usable while Huellas still holds it.
                                pb.Image = new Bitmap(imagen);

                                // The segment's quality and box are also kept in the per-hand
                                // array, next to the print stored in Huellas.
                                segmentData[SegmentIndex].ItemData.Quality = NFIQ;
                                segmentData[SegmentIndex].ItemData.QualityAlgorithm = frmRef.DemoConfig.IAFIsQualityAlgorithm;
                                // SX and SY are the box's top-left corner inside the slap image.
                                segmentData[SegmentIndex].BoundingBox.X = SX;
                                segmentData[SegmentIndex].BoundingBox.Y = SY;
                                // The library returns corner coordinates, and Rectangle wants a
                                // size. With SX = 100 and SZ = 420 the width is 320; the height
                                // comes from SG - SY the same way.
                                segmentData[SegmentIndex].BoundingBox.Width = SZ - SX;
                                segmentData[SegmentIndex].BoundingBox.Height = SG - SY;
                            }
                            else if (GBMSGUI.CheckMask(frmRef.DemoConfig.SessionOptions, OPT_REPORT_UNAVAIL))
                            {
                                // Only the reason is kept; the segment's box and quality stay at
                                // the zeros set before the run.
                                segmentData[SegmentIndex].ItemData.UnavailabilityReason = SegmentUnavailabilityReason;
                            }
                        }
                    }
                    else if ((GBMSGUI.IsJoint(item.ScanObjID) ))
                    {                        
                        // Thumb joints have two phalanges and the other fingers three, which
                        // matches the three-box JointsData.
                        if (GBMSGUI.IsThumbJoint(item.ScanObjID))
                        {
                            // Two phalange boxes are read for a thumb joint; the third box stays
                            // at its reset value.
                            SegmentsCount = 2;
                        }
                        else
                        {
                            SegmentsCount = 3;
                        }
                        for (SegmentIndex = 0; SegmentIndex < SegmentsCount; SegmentIndex++)
                        {                                
                            // A null buffer asks only for the boxes and availability; no phalange
                            // image is copied.
                            Result = MyGUI.GetSegmentationResult(SegmentIndex, 0, out SegmentAvailability,
                                out SX, out SY, out SZ, out SG, out SegmentUnavailabilityReason, out NFIQ,
                                null, out ImageWidth, out ImageHeight, out ImageDpi);
                            if (Result == GBMS_UPOS_E_ERROR)
                            {
                                MessageBox.Show(MyGUI.GetErrorMessage() + " (GetSegmentationResult)", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            if (SegmentAvailability == true)
                            {
                                // IndexOfJointsData gives this object's slot and SegmentIndex
                                // picks the phalange box, 0 to 2; the coordinates become a size as
                                // for slap segments.
                                JointsBBoxData[IndexOfJointsData(item.ScanObjID)].PhalangeBBox[SegmentIndex].X = SX;
                                JointsBBoxData[IndexOfJointsData(item.ScanObjID)].PhalangeBBox[SegmentIndex].Y = SY;
                                JointsBBoxData[IndexOfJointsData(item.ScanObjID)].PhalangeBBox[SegmentIndex].Width = SZ - SX;
                                JointsBBoxData[IndexOfJointsData(item.ScanObjID)].PhalangeBBox[SegmentIndex].Height = SG - SY;
                            }
                        }
                    }
                }
                }
            }
            // Every exit from the loop reaches StopSession: the normal end, Abort, OPR_STOPPED,
            // going back past the first item, and a failed SetQualityThresholds. The early returns
            // above happen before a session exists.
            MyGUI.StopSession();

            // The capture window's final place and size go back into the config, so the next
            // session opens where the operator left it.
            MyGUI.GetWindowSizeAndPosition(out WndXPos, out WndYPos, out WndWidth, out WndHeight, out WndMaximized);
            // The rectangle is rebuilt from the four out values before it is stored back in
            // DemoConfig.
            WindowArea.X = WndXPos; WindowArea.Y = WndYPos; WindowArea.Width = WndWidth; WindowArea.Height = WndHeight;
            frmRef.DemoConfig.WindowSize = WindowArea;
            frmRef.DemoConfig.WindowMaximized = WndMaximized;

            // Turned back on after every run, including the no-preview case where a capture
            // already re-enabled it.
            btnAcquire.Enabled = true;
        }
        
        /// <summary>
        /// Configured sizes are scaled by the acquisition dpi, and the cast drops any fraction. A
        /// size of 1.6 becomes 800 at 500 dpi and 1600 at 1000 dpi.
        /// </summary>
        private int SetImageSize(uint ScanObjID)
        {
            uint ObjectType;
            int Result;
            double ImageWidth, ImageHeight;
            uint GBMSAPI_NET_Size_x, GBMSAPI_NET_Size_y;

            ObjectType = GBMSAPI_NET_ScanObjectsUtilities.GBMSAPI_NET_GetTypeFromObject(ScanObjID);
            // Both sizes start at 0; an object that matches no branch below keeps them and sends
            // no size.
            ImageWidth = ImageHeight = 0;
            // The first matching branch wins, so the palm tests must stay ahead of the finger
            // ones.
            if (GBMSGUI.IsUpperPalm(ScanObjID))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.UpperPalmWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.UpperPalmHeight;
            }
            else if (GBMSGUI.IsLowerPalm(ScanObjID))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.LowerPalmWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.LowerPalmHeight;
            }
            else if (GBMSGUI.IsWritersPalm(ScanObjID))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.WritersPalmWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.WritersPalmHeight;
            }
            else if ((ScanObjID == OBJ_LEFT_FOUR_FINGERS) || (ScanObjID == OBJ_RIGHT_FOUR_FINGERS))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.FourFingersWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.FourFingersHeight;
            }
            else if (ScanObjID == OBJ_FLAT_TWO_THUMBS)
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.TwoThumbsWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.TwoThumbsHeight;
            }
            else if ((ScanObjID == OBJ_LEFT_FLAT_THUMB) || (ScanObjID == OBJ_RIGHT_FLAT_THUMB))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.FlatThumbWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.FlatThumbHeight;
            }
            else if ((ScanObjID == OBJ_LEFT_ROLLED_THUMB) || (ScanObjID == OBJ_RIGHT_ROLLED_THUMB))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.RolledThumbWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.RolledThumbHeight;
            }
            else if ((ScanObjID == OBJ_LEFT_ROLLED_INDEX) || (ScanObjID == OBJ_RIGHT_ROLLED_INDEX))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.RolledIndexWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.RolledIndexHeight;
            }
            else if ((ScanObjID == OBJ_LEFT_ROLLED_MIDDLE) || (ScanObjID == OBJ_RIGHT_ROLLED_MIDDLE))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.RolledMiddleWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.RolledMiddleHeight;
            }
            else if ((ScanObjID == OBJ_LEFT_ROLLED_RING) || (ScanObjID == OBJ_RIGHT_ROLLED_RING))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.RolledRingWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.RolledRingHeight;
            }
            else if ((ScanObjID == OBJ_LEFT_ROLLED_LITTLE)
                || (ScanObjID == OBJ_RIGHT_ROLLED_LITTLE))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.RolledLittleWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.RolledLittleHeight;
            }
            else if (GBMSGUI.IsRolledJoint(ScanObjID))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.RolledJointWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.RolledJointHeight;
            }
            else if (GBMSGUI.IsFlatJoint(ScanObjID))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.FlatJointWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.FlatJointHeight;
            }
            else if (GBMSGUI.IsRolledTip(ScanObjID))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.RolledTipWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.RolledTipHeight;
            }
            else if (GBMSGUI.IsRolledThenar(ScanObjID))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.RolledThenarWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.RolledThenarHeight;
            }
            else if (GBMSGUI.IsRolledHypothenar(ScanObjID))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.RolledHypothenarWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.RolledHypothenarHeight;
            }
            else if (GBMSGUI.IsFlatSingleFinger(ScanObjID))
            {
                ImageWidth = frmRef.DemoConfig.ImageSize.FlatFingerWidth;
                ImageHeight = frmRef.DemoConfig.ImageSize.FlatFingerHeight;
            }

            // A size left at zero in either direction is not sent at all. This counts as success,
            // and the library keeps its own size.
            if ((ImageWidth != 0) && (ImageHeight != 0))
            {
                if (frmRef.Resolution1000Dpi)
                {
                    // Example: a configured width of 1.25 gives 1250 at 1000 dpi and 625 at 500
                    // dpi. A product such as 500.5 becomes 500 through the cast.
                    GBMSAPI_NET_Size_x = (uint)(ImageWidth * 1000);
                    GBMSAPI_NET_Size_y = (uint)(ImageHeight * 1000);
                }
                else
                {
                    GBMSAPI_NET_Size_x = (uint)(ImageWidth * 500);
                    GBMSAPI_NET_Size_y = (uint)(ImageHeight * 500);
                }
                // The library's result is returned as it is, so Acquire can warn on
                // GBMS_UPOS_E_ERROR.
                Result = MyGUI.SetImageSize(ScanObjID, GBMSAPI_NET_Size_x,GBMSAPI_NET_Size_y);
                return Result;
            }
            else
            {
                return GBMS_SUCCESS;
            }
        }

        /// <summary>
        /// Slaps take the flat finger size per segment, and two thumbs take the flat thumb size.
        /// Only the last segment call's result is returned.
        /// </summary>
        private int SetSegmentsImageSize(uint ScanObjID)
        { 
            double SegmentWidth, SegmentHeight;
            uint GBMSAPI_NET_Size_x, GBMSAPI_NET_Size_y;
            int Result = GBMS_SUCCESS;

            SegmentWidth = SegmentHeight = 0;
            // Only the three list slaps have a segment size. Any other ID keeps both sizes at zero
            // and returns success without a library call.
            if ((ScanObjID == OBJ_LEFT_FOUR_FINGERS) || (ScanObjID == OBJ_RIGHT_FOUR_FINGERS))
            {
                SegmentWidth = frmRef.DemoConfig.ImageSize.FlatFingerWidth;
                SegmentHeight = frmRef.DemoConfig.ImageSize.FlatFingerHeight;
            }
            else if (ScanObjID == OBJ_FLAT_TWO_THUMBS)
            {
                SegmentWidth = frmRef.DemoConfig.ImageSize.FlatThumbWidth;
                SegmentHeight = frmRef.DemoConfig.ImageSize.FlatThumbHeight;
            }

            if ((SegmentWidth != 0) && (SegmentHeight != 0))
            {
                if (frmRef.Resolution1000Dpi)
                {
                    GBMSAPI_NET_Size_x = (uint)(SegmentWidth * 1000);
                    GBMSAPI_NET_Size_y = (uint)(SegmentHeight * 1000);
                }
                else
                {
                    GBMSAPI_NET_Size_x = (uint)(SegmentWidth * 500);
                    GBMSAPI_NET_Size_y = (uint)(SegmentHeight * 500);
                }
                int SegmentsCount;
                // Every segment of one object gets the same size: two for the thumbs, four for a
                // four-finger slap.
                if (ScanObjID == OBJ_FLAT_TWO_THUMBS)
                {
                    SegmentsCount = 2;
                }
                else
                {
                    SegmentsCount = 4;
                }
                for (int i = 0; i < SegmentsCount; i++)
                {
                    // Failures in earlier segments are overwritten by later results, so only the
                    // last call decides what Acquire sees.
                    Result = MyGUI.SetSegmentImageSize(ScanObjID, i, 
                        GBMSAPI_NET_Size_x, GBMSAPI_NET_Size_y);
                }
                return Result;
            }
            else
            {
                return GBMS_SUCCESS;
            }
        }

        /// <summary>
        /// The index-to-box mapping must stay in step with ResolveIdDedo, or a print would show
        /// under a different finger than the one stored. Unmatched pairs give null.
        /// </summary>
        private PictureBox GetSegmentPictureBox(uint ScanObjID, int Index)
        {
            // The four-finger variants share boxes with the list slaps, so either capture fills
            // the same single-finger boxes.
            if ((ScanObjID == OBJ_LEFT_FOUR_FINGERS) || (ScanObjID == OBJ_FLAT_LEFT_4_FINGERS))
            {
                if (Index == 0)
                {
                    return pboxLeftFlatIndex;
                }
                else if (Index == 1)
                {
                    return pboxLeftFlatMiddle;
                }
                else if (Index == 2)
                {
                    return pboxLeftFlatRing;
                }
                else if (Index == 3)
                {
                    return pboxLeftFlatLittle;
                }
            }
            else if ((ScanObjID == OBJ_RIGHT_FOUR_FINGERS) || (ScanObjID == OBJ_FLAT_RIGHT_4_FINGERS))
            {
                if (Index == 0)
                {
                    return pboxRightFlatIndex;
                }
                else if (Index == 1)
                {
                    return pboxRightFlatMiddle;
                }
                else if (Index == 2)
                {
                    return pboxRightFlatRing;
                }
                else if (Index == 3)
                {
                    return pboxRightFlatLittle;
                }
            }
            else if (ScanObjID == OBJ_FLAT_TWO_THUMBS)
            {
                // Segment 0 of the two-thumbs capture is shown as the left thumb and segment 1 as
                // the right.
                if (Index == 0)
                {
                    return pboxLeftFlatThumb;
                }
                else if (Index == 1)
                {
                    return pboxRightFlatThumb;
                }
            }
            else if (ScanObjID == OBJ_FLAT_LEFT_2_FINGERS)
            {
                if (Index == 0)
                {
                    return pboxLeftFlatIndex;
                }
                else if (Index == 1)
                {
                    return pboxLeftFlatMiddle;
                }
            }
            else if (ScanObjID == OBJ_FLAT_RIGHT_2_FINGERS)
            {
                if (Index == 0)
                {
                    return pboxRightFlatIndex;
                }
                else if (Index == 1)
                {
                    return pboxRightFlatMiddle;
                }
            }
            else if (ScanObjID == OBJ_FLAT_2_INDEX_FINGERS)
            {
                if (Index == 0)
                {
                    return pboxLeftFlatIndex;
                }
                else if (Index == 1)
                {
                    return pboxRightFlatIndex;
                }
            }
            // Any other object, or an index past the object's segments, gives null.
            return null;
        }

        /// <summary>
        /// Maps an object and a segment index to the finger key used in Huellas, case for case like
        /// GetSegmentPictureBox. Example: OBJ_RIGHT_FOUR_FINGERS with index 2 gives ANULAR_DERECHO,
        /// and the print shows in the right flat ring box.
        /// </summary>
        private IdDedo ResolveIdDedo(uint ScanObjID, int Index)
        {
            // The scanObjID determines which object is being captured, and the Index determines the position of the object
            if ((ScanObjID == OBJ_LEFT_FOUR_FINGERS) || (ScanObjID == OBJ_FLAT_LEFT_4_FINGERS))
            {

                if (Index == 0)
                {
                    return IdDedo.INDICE_IZQUIERDO;
                }
                else if (Index == 1)
                {
                    return IdDedo.MEDIO_IZQUIERDO;
                }
                else if (Index == 2)
                {
                    return IdDedo.ANULAR_IZQUIERDO;
                }
                else if (Index == 3)
                {
                    return IdDedo.MENIQUE_IZQUIERDO;
                }
            }
            else if ((ScanObjID == OBJ_RIGHT_FOUR_FINGERS) || (ScanObjID == OBJ_FLAT_RIGHT_4_FINGERS))
            {
                if (Index == 0)
                {
                    return IdDedo.INDICE_DERECHO;
                }
                else if (Index == 1)
                {
                    return IdDedo.MEDIO_DERECHO;
                }
                else if (Index == 2)
                {
                    return IdDedo.ANULAR_DERECHO;
                }
                else if (Index == 3)
                {
                    return IdDedo.MENIQUE_DERECHO;
                }
            }
            else if (ScanObjID == OBJ_FLAT_TWO_THUMBS)
            {
                // The thumb order here, left as 0 and right as 1, matches the order
                // SetMissingFingers uses for the two thumbs.
                if (Index == 0)
                {
                    return IdDedo.PULGAR_IZQUIERDO;
                }
                else if (Index == 1)
                {
                    return IdDedo.PULGAR_DERECHO;
                }
            }
            else if (ScanObjID == OBJ_FLAT_LEFT_2_FINGERS)
            {
                if (Index == 0)
                {
                    return IdDedo.INDICE_IZQUIERDO;
                }
                else if (Index == 1)
                {
                    return IdDedo.MEDIO_IZQUIERDO;
                }
            }
            else if (ScanObjID == OBJ_FLAT_RIGHT_2_FINGERS)
            {
                if (Index == 0)
                {
                    return IdDedo.INDICE_DERECHO;
                }
                else if (Index == 1)
                {
                    return IdDedo.MEDIO_DERECHO;
                }
            }
            else if (ScanObjID == OBJ_FLAT_2_INDEX_FINGERS)
            {
                // The two-index object puts the left index in segment 0 and the right index in
                // segment 1.
                if (Index == 0)
                {
                    return IdDedo.INDICE_IZQUIERDO;
                }
                else if (Index == 1)
                {
                    return IdDedo.INDICE_DERECHO;
                }
            }
            // DESCONOCIDO tells Acquire not to store the segment in Huellas.
            return IdDedo.DESCONOCIDO;
        }
        
        /// <summary>
        /// The timer is off while the button is read. A start press runs the acquire handler, which
        /// re-arms it; any other reading re-arms it here.
        /// </summary>
        private void TouchScreenTimer_Tick(object sender, EventArgs e)
        {
            byte Button;
            TouchScreenTimer.Enabled = false;
            // Button receives the code of the LCD button last pressed.
            GBMSAPI_NET_ExternalDevicesControlRoutines.GBMSAPI_NET_VUI_LCD_GetPressedButton(out Button);
            if (Button == 7)     // START FLAG = 7 from API
            {
                btnAcquire_Click(this, null);                  
            }
            else
            {    
                TouchScreenTimer.Enabled = true;
            }            
        }

        /// <summary>
        /// Only files are deleted, not subfolders. A file that fails shows its message, and the
        /// rest are still tried.
        /// </summary>
        private void EmptyFolder(string FolderName)
        {
            // Directory.GetFiles sits outside the try, so its exceptions, for example for a
            // missing folder, reach the caller.
            string[] Files = Directory.GetFiles(FolderName);
            foreach (string Entry in Files)
            {
                // A file that has gone since the listing is skipped without any message.
                if (System.IO.File.Exists(Entry))
                {
                    try
                    {
                        System.IO.File.Delete(Entry);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The slap and palm choices go back into the config's SequenceTypes, so the next dialog
        /// starts with them.
        /// </summary>
        private void UserDataForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Polling stops first, so no tick can start an acquire while the form closes.
            TouchScreenTimer.Enabled = false;

            if (!ViewMode)
            {
                if (chkSlaps.Checked)
                {
                    // Each bit is set or cleared to match its box, leaving the other bits of
                    // SequenceTypes as they were.
                    frmRef.DemoConfig.SequenceTypes |= SequenceTypesSlaps;
                }
                else
                {
                    frmRef.DemoConfig.SequenceTypes &= ~SequenceTypesSlaps;
                }

                if (chkPalms.Checked)
                {
                    frmRef.DemoConfig.SequenceTypes |= SequenceTypesUpperPalm;
                }
                else
                {
                    frmRef.DemoConfig.SequenceTypes &= ~SequenceTypesUpperPalm;
                }
                if (frmRef.LCDPresent)
                {
                    // Puts the LCD back on its logo screen, where EnableStartButtonOnLogoScreen
                    // expects it.
                    GBMSAPI_NET_ExternalDevicesControlRoutines.GBMSAPI_NET_VUI_LCD_SetLogoScreen();
                }
            }
            // Displayed images are disposed here. The prints in Huellas have their own bitmaps.
            foreach (ScanItem item in lstScannedObjects.Items)
            {
                if (item.ImagePictureBox.Image != null)
                {
                    item.ImagePictureBox.Image.Dispose();
                }
            }

            // The list is disposed only after the images of its items are released in the loop
            // above.
            lstScannedObjects.Dispose();  
        }

        /// <summary>
        /// One context menu serves every picture box. SourceControl tells which box was clicked,
        /// and View is shown only when that box holds an image.
        /// </summary>
        private void popAcquireItemMenu_Popup(object sender, EventArgs e)
        {            
            // If no item owns the clicked control, the View entry keeps the visibility it had
            // before.
            foreach (ScanItem item in lstScannedObjects.Items)
            {
                if (item.ImagePictureBox == popAcquireItemMenu.SourceControl)
                {                    
                    if (item.ImagePictureBox.Image != null)
                    {                        
                        mnuViewItem.Visible = true;
                        break;
                    }
                    else
                    {                        
                        mnuViewItem.Visible = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Slaps and palms are checked only when supported and chosen. Single fingers marked
        /// missing are then unchecked. Checks set earlier are not cleared here.
        /// </summary>
        private void SelectAllScanItems()
        {
            // Runs over every item, supported or not; the support test applies only to the
            // checking step, not to the unchecking below.
            for (int i = 0;  i < lstScannedObjects.Items.Count; i++)
            {
                ScanItem item = (ScanItem)lstScannedObjects.Items[i];
                
                if ((GBMSGUI.IsSlap(item.ScanObjID)) && (chkSlaps.Checked) && (item.Supported))
                {
                    lstScannedObjects.SetItemChecked(i, true);
                }
                else if ((GBMSGUI.IsPalm(item.ScanObjID)) && (chkPalms.Checked) && (item.Supported))
                {
                    lstScannedObjects.SetItemChecked(i, true);
                }
                // Each group lists every object that stands for the same finger, so one
                // missing-finger box covers all of them.
                if (GBMSGUI.IsSingleFinger(item.ScanObjID))
                {
                    // Example: with chkMissingLeftLittle on, Left Flat Little is unchecked while
                    // the left slap stays checked; its little-finger segment is marked missing by
                    // SetMissingFingers instead.
                    if ((item.ScanObjID == OBJ_LEFT_FLAT_LITTLE) 
                        || (item.ScanObjID == OBJ_LEFT_ROLLED_LITTLE) 
                        || (item.ScanObjID == OBJ_LEFT_JOINT_LITTLE_FINGERPRINT) 
                        || (item.ScanObjID == OBJ_LEFT_SEGMENTED_LITTLE) 
                        || (item.ScanObjID == OBJ_FLAT_LEFT_LITTLE) 
                        || (item.ScanObjID == OBJ_ROLLED_LEFT_LITTLE) 
                        || (item.ScanObjID == OBJ_JOINT_LEFT_LITTLE_FP) 
                        || (item.ScanObjID == OBJ_JOINT_LEFT_LITTLE_FOUR_FINGERPRINTS) 
                        || (item.ScanObjID == OBJ_FLAT_LEFT_LITTLE_PHALANGE))
                    {
                        if (chkMissingLeftLittle.Checked)
                        {
                            lstScannedObjects.SetItemChecked(i, false);
                        }
                    }
                    if ((item.ScanObjID == OBJ_LEFT_FLAT_RING) 
                        || (item.ScanObjID == OBJ_LEFT_ROLLED_RING) 
                        || (item.ScanObjID == OBJ_LEFT_JOINT_RING_FINGERPRINT) 
                        || (item.ScanObjID == OBJ_LEFT_SEGMENTED_RING) 
                        || (item.ScanObjID == OBJ_FLAT_LEFT_RING) 
                        || (item.ScanObjID == OBJ_ROLLED_LEFT_RING) 
                        || (item.ScanObjID == OBJ_JOINT_LEFT_RING_FP) 
                        || (item.ScanObjID == OBJ_JOINT_LEFT_RING_FOUR_FINGERPRINTS) 
                        || (item.ScanObjID == OBJ_FLAT_LEFT_RING_PHALANGE))
                    {
                        if (chkMissingLeftRing.Checked)
                        {
                            lstScannedObjects.SetItemChecked(i, false);
                        }
                    }
                    if ((item.ScanObjID == OBJ_LEFT_FLAT_MIDDLE) 
                        || (item.ScanObjID == OBJ_LEFT_ROLLED_MIDDLE) 
                        || (item.ScanObjID == OBJ_LEFT_JOINT_MIDDLE_FINGERPRINT) 
                        || (item.ScanObjID == OBJ_LEFT_SEGMENTED_MIDDLE) 
                        || (item.ScanObjID == OBJ_FLAT_LEFT_MIDDLE) 
                        || (item.ScanObjID == OBJ_ROLLED_LEFT_MIDDLE) 
                        || (item.ScanObjID == OBJ_JOINT_LEFT_MIDDLE_FP) 
                        || (item.ScanObjID == OBJ_JOINT_LEFT_MIDDLE_FOUR_FINGERPRINTS) 
                        || (item.ScanObjID == OBJ_FLAT_LEFT_MIDDLE_PHALANGE))
                    {
                        if (chkMissingLeftMiddle.Checked)
                        {
                            lstScannedObjects.SetItemChecked(i, false);
                        }
                    }
                    if ((item.ScanObjID == OBJ_LEFT_FLAT_INDEX) 
                        || (item.ScanObjID == OBJ_LEFT_ROLLED_INDEX) 
                        || (item.ScanObjID == OBJ_LEFT_JOINT_INDEX_FINGERPRINT) 
                        || (item.ScanObjID == OBJ_LEFT_SEGMENTED_INDEX) 
                        || (item.ScanObjID == OBJ_FLAT_LEFT_INDEX) 
                        || (item.ScanObjID == OBJ_ROLLED_LEFT_INDEX) 
                        || (item.ScanObjID == OBJ_JOINT_LEFT_INDEX_FP) 
                        || (item.ScanObjID == OBJ_JOINT_LEFT_INDEX_FOUR_FINGERPRINTS) 
                        || (item.ScanObjID == OBJ_FLAT_LEFT_INDEX_PHALANGE))
                    {
                        if (chkMissingLeftIndex.Checked)
                        {
                            lstScannedObjects.SetItemChecked(i, false);
                        }
                    }
                    if ((item.ScanObjID == OBJ_LEFT_FLAT_THUMB) 
                        || (item.ScanObjID == OBJ_LEFT_ROLLED_THUMB) 
                        || (item.ScanObjID == OBJ_LEFT_JOINT_THUMB_FINGERPRINT) 
                        || (item.ScanObjID == OBJ_LEFT_SEGMENTED_THUMB) 
                        || (item.ScanObjID == OBJ_FLAT_LEFT_THUMB) 
                        || (item.ScanObjID == OBJ_ROLLED_LEFT_THUMB) 
                        || (item.ScanObjID == OBJ_JOINT_LEFT_THUMB_FP) 
                        || (item.ScanObjID == OBJ_JOINT_LEFT_THUMB_FOUR_FINGERPRINTS) 
                        || (item.ScanObjID == OBJ_FLAT_LEFT_THUMB_PHALANGE))
                    {
                        if (chkMissingLeftThumb.Checked)
                        {
                            lstScannedObjects.SetItemChecked(i, false);
                        }
                    }
                    if ((item.ScanObjID == OBJ_RIGHT_FLAT_THUMB) 
                        || (item.ScanObjID == OBJ_RIGHT_ROLLED_THUMB) 
                        || (item.ScanObjID == OBJ_RIGHT_JOINT_THUMB_FINGERPRINT) 
                        || (item.ScanObjID == OBJ_RIGHT_SEGMENTED_THUMB) 
                        || (item.ScanObjID == OBJ_FLAT_RIGHT_THUMB) 
                        || (item.ScanObjID == OBJ_ROLLED_RIGHT_THUMB) 
                        || (item.ScanObjID == OBJ_JOINT_RIGHT_THUMB_FP) 
                        || (item.ScanObjID == OBJ_JOINT_RIGHT_THUMB_FOUR_FINGERPRINTS) 
                        || (item.ScanObjID == OBJ_FLAT_RIGHT_THUMB_PHALANGE))
                    {
                        if (chkMissingRightThumb.Checked)
                        {
                            lstScannedObjects.SetItemChecked(i, false);
                        }
                    }

                    if ((item.ScanObjID == OBJ_RIGHT_FLAT_INDEX) 
                        || (item.ScanObjID == OBJ_RIGHT_ROLLED_INDEX) 
                        || (item.ScanObjID == OBJ_RIGHT_JOINT_INDEX_FINGERPRINT) 
                        || (item.ScanObjID == OBJ_RIGHT_SEGMENTED_INDEX) 
                        || (item.ScanObjID == OBJ_FLAT_RIGHT_INDEX) 
                        || (item.ScanObjID == OBJ_ROLLED_RIGHT_INDEX) 
                        || (item.ScanObjID == OBJ_JOINT_RIGHT_INDEX_FP) 
                        || (item.ScanObjID == OBJ_JOINT_RIGHT_INDEX_FOUR_FINGERPRINTS) 
                        || (item.ScanObjID == OBJ_FLAT_RIGHT_INDEX_PHALANGE))
                    {
                        if (chkMissingRightIndex.Checked)
                        {
                            lstScannedObjects.SetItemChecked(i, false);
                        }
                    }

                    if ((item.ScanObjID == OBJ_RIGHT_FLAT_MIDDLE) 
                        || (item.ScanObjID == OBJ_RIGHT_ROLLED_MIDDLE) 
                        || (item.ScanObjID == OBJ_RIGHT_JOINT_MIDDLE_FINGERPRINT) 
                        || (item.ScanObjID == OBJ_RIGHT_SEGMENTED_MIDDLE) 
                        || (item.ScanObjID == OBJ_FLAT_RIGHT_MIDDLE) 
                        || (item.ScanObjID == OBJ_ROLLED_RIGHT_MIDDLE) 
                        || (item.ScanObjID == OBJ_JOINT_RIGHT_MIDDLE_FP) 
                        || (item.ScanObjID == OBJ_JOINT_RIGHT_MIDDLE_FOUR_FINGERPRINTS) 
                        || (item.ScanObjID == OBJ_FLAT_RIGHT_MIDDLE_PHALANGE))
                    {
                        if (chkMissingRightMiddle.Checked)
                        {
                            lstScannedObjects.SetItemChecked(i, false);
                        }
                    }

                    if ((item.ScanObjID == OBJ_RIGHT_FLAT_RING) 
                        || (item.ScanObjID == OBJ_RIGHT_ROLLED_RING) 
                        || (item.ScanObjID == OBJ_RIGHT_JOINT_RING_FINGERPRINT) 
                        || (item.ScanObjID == OBJ_RIGHT_SEGMENTED_RING) 
                        || (item.ScanObjID == OBJ_FLAT_RIGHT_RING) 
                        || (item.ScanObjID == OBJ_ROLLED_RIGHT_RING) 
                        || (item.ScanObjID == OBJ_JOINT_RIGHT_RING_FP) 
                        || (item.ScanObjID == OBJ_JOINT_RIGHT_RING_FOUR_FINGERPRINTS) 
                        || (item.ScanObjID == OBJ_FLAT_RIGHT_RING_PHALANGE))
                    {
                        if (chkMissingRightRing.Checked)
                        {
                            lstScannedObjects.SetItemChecked(i, false);
                        }
                    }

                    if ((item.ScanObjID == OBJ_RIGHT_FLAT_LITTLE) 
                        || (item.ScanObjID == OBJ_RIGHT_ROLLED_LITTLE) 
                        || (item.ScanObjID == OBJ_RIGHT_JOINT_LITTLE_FINGERPRINT) 
                        || (item.ScanObjID == OBJ_RIGHT_SEGMENTED_LITTLE) 
                        || (item.ScanObjID == OBJ_FLAT_RIGHT_LITTLE) 
                        || (item.ScanObjID == OBJ_ROLLED_RIGHT_LITTLE) 
                        || (item.ScanObjID == OBJ_JOINT_RIGHT_LITTLE_FP) 
                        || (item.ScanObjID == OBJ_JOINT_RIGHT_LITTLE_FOUR_FINGERPRINTS) 
                        || (item.ScanObjID == OBJ_FLAT_RIGHT_LITTLE_PHALANGE))
                    {
                        if (chkMissingRightLittle.Checked)
                        {
                            lstScannedObjects.SetItemChecked(i, false);
                        }
                    }
                }
            }            
        }

        private void UnselectAllScanItems()
        {
            // Clears every check in the list, whatever the item's support or type.
            for (int i = 0; i < lstScannedObjects.Items.Count; i++)
            {
                lstScannedObjects.SetItemChecked(i, false);
            }            
        }

        /// <summary>
        /// UserData is only created outside view mode. Setting DialogResult closes the modal
        /// dialog.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            if (ViewMode == false)
            {
                // Only the surname is copied from the form into UserData here.
                UserData.Surname = txtSurname.Text;
            }

            // Assigning DialogResult closes the dialog, and the caller can then read Huellas and
            // the other public fields.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Maps a segment file name to a fixed index. The names must match exactly, with case and
        /// the .bmp extension.
        /// </summary>
        private int GetIndex(string name)
        {
            int index;

            switch (name)
            {
                // Two thumbs use indexes 0 and 1, the same order as their segments.
                case "Flat Two Thumbs_0.bmp":
                    index = 0;
                    break;
                case "Flat Two Thumbs_1.bmp":
                    index = 1;
                    break;
                case "Left Flat Four Fingers_0.bmp":
                    index = 2;
                    break;
                case "Left Flat Four Fingers_1.bmp":
                    index = 3;
                    break;
                case "Left Flat Four Fingers_2.bmp":
                    // Each slap's segment files map to consecutive indexes: two thumbs 0–1, left
                    // slap 2–5, right slap 6–9. Any other name gives -1.
                    index = 4;
                    break;
                case "Left Flat Four Fingers_3.bmp":
                    index = 5;
                    break;
                case "Right Flat Four Fingers_0.bmp":
                    index = 6;
                    break;
                case "Right Flat Four Fingers_1.bmp":
                    index = 7;
                    break;
                case "Right Flat Four Fingers_2.bmp":
                    index = 8;
                    break;
                case "Right Flat Four Fingers_3.bmp":
                    index = 9;
                    break;

                default: index = -1; break;
            }
            return index;
        }
        
        private static string MakeValidFileName(string name)
        {
            // Regex.Escape makes the invalid characters literal before they go inside the brackets
            // of the character class.
            string invalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            // The first alternative takes trailing dots together with any invalid characters just
            // before them. The second takes every other run of invalid characters. Each match
            // becomes one "_", so "a:b." turns into "a_b_".
            string invalidReStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidChars);
            // Every match, of either alternative, becomes a single underscore.
            return Regex.Replace(name, invalidReStr, "_");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // As with OK, assigning DialogResult closes the modal dialog; Huellas keeps whatever
            // was captured.
            this.DialogResult = DialogResult.Cancel;           
        }

        /// <summary>
        /// The viewer is handed the picture box's own Image, not a copy, and runs modally.
        /// </summary>
        private void mnuViewItem_Click(object sender, EventArgs e)
        {
            // Every item whose box matches the clicked control opens a viewer.
            foreach (ScanItem item in lstScannedObjects.Items)
            {
                if (item.ImagePictureBox == popAcquireItemMenu.SourceControl)
                {
                    ViewImageForm viewer = new ViewImageForm();
                    // The viewer's title is the same label the list shows for the item.
                    viewer.Text = item.Text;
                    viewer.bmpImage = item.ImagePictureBox.Image;
                    viewer.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Acquire reads frmRef.DemoConfig each time, so changes made here apply to the next
        /// capture.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            // The configuration form gets the same owner, so it works on the same DemoConfig.
            ConfigurationForm frm = new ConfigurationForm(frmRef); 
            frm.ShowDialog();
        }
        
        /// <summary>
        /// Invoke runs the delegate on the form's UI thread and waits for its answer, so this
        /// callback can come from any thread.
        /// </summary>
        public Boolean AfterStartCallback(IntPtr UserDefinedParameter) //in C++ void*
        {
            // Invoke returns an object, which the cast turns back into the delegate's Boolean
            // result.
            return (Boolean)Invoke(AfterStartDelegate);
        }

        /// <summary>
        /// Always true, so the session is never held back after start.
        /// </summary>
        public Boolean OnAfterStart()
        {         
            return true;
        }
 
        /// <summary>
        /// Returns null when no list item has this ID.
        /// </summary>
        private ScanItem FindScanItem(uint ScanObjID)
        {
            // Linear search in list order; the first item with the ID is returned.
            foreach (ScanItem item in lstScannedObjects.Items)
            {
                if (item.ScanObjID == ScanObjID)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns null when the box belongs to no list item.
        /// </summary>
        private ScanItem FindScanItem(PictureBox pboxImage)
        {
            foreach (ScanItem item in lstScannedObjects.Items)
            {
                if (item.ImagePictureBox == pboxImage)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// The segment order is the same as in ResolveIdDedo: thumbs are left then right, and slaps
        /// run index to little. Other objects and indexes give the UNKNOWN position.
        /// </summary>
        private string SegmentIndexToAN2KFingerPos(uint ScanObjID, int Index)
        {
            // Example: OBJ_RIGHT_FOUR_FINGERS with index 2 gives the right ring position, and the
            // two thumbs with index 1 give the right thumb.
            switch (Index)
            {
                case 0:
                    if (ScanObjID == OBJ_FLAT_TWO_THUMBS) return NW_AN2K_FINGER_POSITIONS.NW_ETFS_14_FGP_LEFT_THUMB;
                    if (ScanObjID == OBJ_LEFT_FOUR_FINGERS) return NW_AN2K_FINGER_POSITIONS.NW_ETFS_14_FGP_LEFT_INDEX;
                    if (ScanObjID == OBJ_RIGHT_FOUR_FINGERS) return NW_AN2K_FINGER_POSITIONS.NW_ETFS_14_FGP_RIGHT_INDEX;
                    break;
                case 1:
                    if (ScanObjID == OBJ_FLAT_TWO_THUMBS) return NW_AN2K_FINGER_POSITIONS.NW_ETFS_14_FGP_RIGHT_THUMB;
                    if (ScanObjID == OBJ_LEFT_FOUR_FINGERS) return NW_AN2K_FINGER_POSITIONS.NW_ETFS_14_FGP_LEFT_MIDDLE;
                    if (ScanObjID == OBJ_RIGHT_FOUR_FINGERS) return NW_AN2K_FINGER_POSITIONS.NW_ETFS_14_FGP_RIGHT_MIDDLE;
                    break;
                case 2:
                    if (ScanObjID == OBJ_LEFT_FOUR_FINGERS) return NW_AN2K_FINGER_POSITIONS.NW_ETFS_14_FGP_LEFT_RING;
                    if (ScanObjID == OBJ_RIGHT_FOUR_FINGERS) return NW_AN2K_FINGER_POSITIONS.NW_ETFS_14_FGP_RIGHT_RING;
                    break;
                case 3:
                    if (ScanObjID == OBJ_LEFT_FOUR_FINGERS) return NW_AN2K_FINGER_POSITIONS.NW_ETFS_14_FGP_LEFT_LITTLE;
                    if (ScanObjID == OBJ_RIGHT_FOUR_FINGERS) return NW_AN2K_FINGER_POSITIONS.NW_ETFS_14_FGP_RIGHT_LITTLE;
                    break;
            }
            // Reached for any unmatched object and index pair, including an index above 3.
            return NW_AN2K_FINGER_POSITIONS.NW_ETFS_14_FGP_UNKNOWN;
        }

         /// <summary>
         /// The numbers run 1–5 for right thumb to little and 6–10 for left thumb to little.
         /// Segment pairs match SegmentIndexToAN2KFingerPos, and anything unmatched gives 0.
         /// </summary>
         private int SegmentIndexToAN2K2011FingerPos(uint ScanObjID, int Index)
        {
            // Example: OBJ_LEFT_FOUR_FINGERS with index 3 gives 10, and the two thumbs with index
            // 1 give 1.
            switch (Index)
            {
                case 0:
                    if (ScanObjID == OBJ_FLAT_TWO_THUMBS) return 6;
                    if (ScanObjID == OBJ_LEFT_FOUR_FINGERS) return 7;
                    if (ScanObjID == OBJ_RIGHT_FOUR_FINGERS) return 2;
                    break;
                case 1:
                    if (ScanObjID == OBJ_FLAT_TWO_THUMBS) return 1;
                    if (ScanObjID == OBJ_LEFT_FOUR_FINGERS) return 8;
                    if (ScanObjID == OBJ_RIGHT_FOUR_FINGERS) return 3;
                    break;
                case 2:
                    if (ScanObjID == OBJ_LEFT_FOUR_FINGERS) return 9;
                    if (ScanObjID == OBJ_RIGHT_FOUR_FINGERS) return 4;
                    break;
                case 3:
                    if (ScanObjID == OBJ_LEFT_FOUR_FINGERS) return 10;
                    if (ScanObjID == OBJ_RIGHT_FOUR_FINGERS) return 5;
                    break;
            }
            return 0;
        }

        /// <summary>
        /// 2 is the same UNABLE_TO_PRINT that SetMissingFingers hands to the library, so a finger
        /// marked missing maps back to that code.
        /// </summary>
        private string GetAmpCode(int Value)
        {
            // 1 maps to the amputation code and 2 to the unable-to-print code.
            if (Value == 1) return NW_AN2K_AMPUTATION_CODES.NW_AMPUTATION;
            if (Value == 2) return NW_AN2K_AMPUTATION_CODES.NW_UNABLE_TO_PRINT;
            // Any other value, 0 included, gives an empty string.
            return "";
        }

        /// <summary>
        /// Segment arrays are cleared only for slap items present in the list.
        /// </summary>
        private void ResetScanItemsData()
        {
            // Every list item's whole-object data is zeroed; only the three slap items also reset
            // their segment arrays.
            foreach (ScanItem item in lstScannedObjects.Items)
            {
                item.ItemData.Quality = 0;
                item.ItemData.QualityAlgorithm = 0;
                item.ItemData.UnavailabilityReason = 0;
                if (item.ScanObjID == OBJ_LEFT_FOUR_FINGERS)
                {
                    ResetSlapSegmentsData(LeftSlapSegmentsData, 4);
                }
                else if (item.ScanObjID == OBJ_RIGHT_FOUR_FINGERS)
                {
                    ResetSlapSegmentsData(RightSlapSegmentsData, 4);
                }
                else if (item.ScanObjID == OBJ_FLAT_TWO_THUMBS)
                {
                    ResetSlapSegmentsData(TwoThumbsSegmentsData, 2);
                }
            }
        }

        /// <summary>
        /// count must not exceed the array's length: 4 for the hand arrays, 2 for the thumbs array.
        /// </summary>
        private void ResetSlapSegmentsData(SegmentData[] SegmentsData, int count)
        {
            for (int Index = 0; Index < count; Index++)
            {
                // Resets both the box and the quality data, so a segment not found in the next run
                // reads as all zeros.
                SegmentsData[Index].BoundingBox.X = 0;
                SegmentsData[Index].BoundingBox.Y = 0;
                SegmentsData[Index].BoundingBox.Width = 0;
                SegmentsData[Index].BoundingBox.Height = 0;
                SegmentsData[Index].ItemData.Quality = 0;
                SegmentsData[Index].ItemData.QualityAlgorithm = 0;
                SegmentsData[Index].ItemData.UnavailabilityReason = 0;
            }
        }

        /// <summary>
        /// The raw buffer is one byte per pixel, so a 400 × 500 segment needs 200,000 bytes. A null
        /// bitmap gives a null result.
        /// </summary>
        private byte[] CompressToWSQ(Bitmap bmpImage, double Rate , int Dpi)
        {
            if (bmpImage == null)
            {
                return null;
            }

            byte[] WSQEncoded;
            int Width = bmpImage.Width;
            int Height = bmpImage.Height;          
                                  
            // One byte per pixel, matching the 8-bit depth set on the compressor below.
            byte[] RawImage = new byte[Width * Height];
            // The bitmap's pixels are copied into RawImage, the buffer the compressor is given.
            GBMSGUI.BitmapToRawImage(bmpImage, RawImage);

            WSQPACK_NET_WRAPPER.NW_WSQPACK_Compress WSQCompress = new WSQPACK_NET_WRAPPER.NW_WSQPACK_Compress(RawImage, Width, Height);
            WSQCompress.BitPerPixel = WSQPACK_NET_WRAPPER.NW_WSQPACK_PIXEL_DEPTH_DEFINITIONS.NW_WSQPACK_8_BITS_PER_PIXEL;
            // Acquire passes 0.75; the double is narrowed to float for the compressor.
            WSQCompress.CompressionRate = (float)Rate;
            // The dpi tag comes from the caller, which Acquire takes from the segment's reported
            // dpi.
            WSQCompress.ImageResolution = Dpi;

            // The compressed bytes are read from the compressor's Encoded property and returned as
            // they are.
            WSQEncoded = WSQCompress.Encoded;            
            return (WSQEncoded);
       }

        /// <summary>
        /// Same 8-bit raw layout as the WSQ path. Rate is cast to UInt16.
        /// </summary>
        private byte[] CompressToJP2(Bitmap bmpImage, int Rate)
        {
            // Unlike CompressToWSQ there is no null check here, so bmpImage must not be null.
            byte[] JP2Encoded;
            int Width = bmpImage.Width;
            int Height = bmpImage.Height; 
      

            byte[] RawImage = new byte[Width * Height];
            GBMSGUI.BitmapToRawImage(bmpImage, RawImage);

            JPEG_NET_WRAPPER.NW_GBJPEG_JPX_Encode JP2Compress = new JPEG_NET_WRAPPER.NW_GBJPEG_JPX_Encode(RawImage, (uint)Width, (uint)Height);
            JP2Compress.BitPerPixel = JPEG_NET_WRAPPER.NW_GBJPEG_PIXEL_DEPTH_DEFINITIONS.NW_GBJPEG_8_BITS_PER_PIXEL;
            // In C#'s default unchecked context, a Rate above 65535 wraps when cast to UInt16.
            JP2Compress.CompressionRate = (UInt16)Rate;
            // The algorithm is set to JPEG2000 before the encoded bytes are read.
            JP2Compress.CompressionAlgorithm = JPEG_NET_WRAPPER.NW_GBJPEG_ALGORITHMS_DEFINITIONS.NW_GBJPEG_COMP_ALG_JPEG2000;
            JP2Encoded = JP2Compress.Encoded;      
            return (JP2Encoded);
            
        }
        
        /// <summary>
        /// Segment slots here must match ResolveIdDedo and GetSegmentPictureBox. Slaps run index,
        /// middle, ring, little as 0–3. Thumbs and the two index fingers are left 0, right 1.
        /// </summary>
        private void SetMissingFingers()
        {
            int FingerStatus;

            // Every finger marked missing gets the same status.
            FingerStatus = UNABLE_TO_PRINT;
            // The left two-finger object shares slots 0 and 1 with the slap, so index and middle
            // are set the same way for both.
            if ((CurrentScanItem.ScanObjID == OBJ_LEFT_FOUR_FINGERS) || (CurrentScanItem.ScanObjID == OBJ_FLAT_LEFT_2_FINGERS))
            {
                if (chkMissingLeftIndex.Checked)
                {
                    MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 0, FingerStatus);
                }
                if (chkMissingLeftMiddle.Checked)
                {
                    MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 1, FingerStatus);
                }
                // The two-finger objects have only slots 0 and 1, so ring and little are set only
                // for the full four-finger slaps.
                if (CurrentScanItem.ScanObjID == OBJ_LEFT_FOUR_FINGERS)
                {
                    if (chkMissingLeftRing.Checked)
                    {
                        MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 2, FingerStatus);
                    }
                    if (chkMissingLeftLittle.Checked)
                    {
                        MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 3, FingerStatus);
                    }
                }
            }
            if ((CurrentScanItem.ScanObjID == OBJ_RIGHT_FOUR_FINGERS) || (CurrentScanItem.ScanObjID == OBJ_FLAT_RIGHT_2_FINGERS))
            {
                if (chkMissingRightIndex.Checked)
                {
                    MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 0, FingerStatus);
                }
                if (chkMissingRightMiddle.Checked)
                {
                    MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 1, FingerStatus);
                }
                if (CurrentScanItem.ScanObjID == OBJ_RIGHT_FOUR_FINGERS)
                {
                    if (chkMissingRightRing.Checked)
                    {
                        MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 2, FingerStatus);
                    }
                    if (chkMissingRightLittle.Checked)
                    {
                        MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 3, FingerStatus);
                    }
                }
            }
            // For the two thumbs, slot 0 is the left thumb and slot 1 the right one.
            if (CurrentScanItem.ScanObjID == OBJ_FLAT_TWO_THUMBS)
            {
                if (chkMissingLeftThumb.Checked)
                {
                    MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 0, FingerStatus);
                }
                if (chkMissingRightThumb.Checked)
                {
                    MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 1, FingerStatus);
                }
            }
            // The two-index object uses the left index box for slot 0 and the right index box for
            // slot 1.
            if (CurrentScanItem.ScanObjID == OBJ_FLAT_2_INDEX_FINGERS)
            {
                if (chkMissingLeftIndex.Checked)
                {
                    MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 0, FingerStatus);
                }
                if (chkMissingRightIndex.Checked)
                {
                    MyGUI.SetSegmentUnavailabilityReason(CurrentScanItem.ScanObjID, 1, FingerStatus);
                }
            }
        }

        /// <summary>
        /// Pastes a rolled joint image and three joint pieces onto one white 2250 × 2500 canvas and
        /// returns it as a bitmap. Each box must already hold a Bitmap, since its Image is cast and
        /// read without checks.
        /// </summary>
        private Bitmap CreateEntireJointImage(PictureBox pboxRolledJoint, PictureBox pboxJointLeft, PictureBox pboxJointCenter, PictureBox pboxJointRight)
        {
            Bitmap JointImage;
            int JointImageWidth = 2250;
            int JointImageHeight = 2500;
            int BufferLenght = JointImageWidth * JointImageHeight;
            // The canvas is 8-bit, one byte per pixel, laid out row by row.
            byte[] RawImage = new byte[BufferLenght];
            int i;

            // 255 is the brightest 8-bit grey, so any area the four pieces do not cover stays
            // white.
            for (i = 0; i < BufferLenght; i++)
            {
                // Buffer.SetByte writes each byte of the canvas one at a time.
                Buffer.SetByte(RawImage, i, 255);
            }


            int X = 0;
            int Y = 0;

            // ImageBuffer is reused as scratch for every piece. When it is allocated here, it
            // holds 2250 × 2500 = 5,625,000 bytes, so each source image must fit in that many
            // 8-bit pixels.
            if (ImageBuffer == null)
            {
                ImageBuffer = new byte[BufferLenght];
            }

            // ROLLED IMAGE
            GBMSGUI.BitmapToRawImage((Bitmap)pboxRolledJoint.Image, ImageBuffer);
            // The whole source image, from its corner at 0,0, is copied so that its top-left lands
            // at X, Y on the canvas.
            GBMSGUI.CopyRawImageRegionIntoRawImage(ImageBuffer, pboxRolledJoint.Image.Width, pboxRolledJoint.Image.Height, 0, 0, pboxRolledJoint.Image.Width, pboxRolledJoint.Image.Height, ref RawImage, JointImageWidth, JointImageHeight, X, Y);
            

            // JOINT LEFT IMAGE
            GBMSGUI.BitmapToRawImage((Bitmap)pboxJointLeft.Image, ImageBuffer);
            // The pieces sit side by side on one row, since Y stays 0. They start at X = 0, 800,
            // 1283 and 1766. The last piece must be no wider than 484 pixels to stay within the
            // 2250 canvas width.
            X += 800;
            GBMSGUI.CopyRawImageRegionIntoRawImage(ImageBuffer, pboxJointLeft.Image.Width, pboxJointLeft.Image.Height, 0, 0, pboxJointLeft.Image.Width, pboxJointLeft.Image.Height, ref RawImage, JointImageWidth, JointImageHeight, X, Y);
            

            // JOINT CENTER IMAGE
            GBMSGUI.BitmapToRawImage((Bitmap)pboxJointCenter.Image, ImageBuffer);
            // Each step moves right by 483 pixels, so the center piece starts at 1283 and the
            // right piece at 1766.
            X += 483;
            GBMSGUI.CopyRawImageRegionIntoRawImage(ImageBuffer, pboxJointCenter.Image.Width, pboxJointCenter.Image.Height, 0, 0, pboxJointCenter.Image.Width, pboxJointCenter.Image.Height, ref RawImage, JointImageWidth, JointImageHeight, X, Y);
            

            // JOINT RIGHT IMAGE
            GBMSGUI.BitmapToRawImage((Bitmap)pboxJointRight.Image, ImageBuffer);
            X += 483;
            GBMSGUI.CopyRawImageRegionIntoRawImage(ImageBuffer, pboxJointRight.Image.Width, pboxJointRight.Image.Height, 0, 0, pboxJointRight.Image.Width, pboxJointRight.Image.Height, ref RawImage, JointImageWidth, JointImageHeight, X, Y);

            // The finished canvas becomes a new bitmap; RawImage is no longer needed after this.
            JointImage = GBMSGUI.RawImageToBitmap(RawImage, JointImageWidth, JointImageHeight);
            return JointImage;
        }        

        private void EnableViewEJI()
        {
            
        }
        /// <summary>
        /// Returns a short text for six known codes; any other code gives an empty string.
        /// </summary>
        private string GetAN2KError(int ErrCode)
        {
            string Error = "";
            if (ErrCode == NW_AN2K_ERRORS.NW_AN2K_DLL_BAD_PARAMETER)
            {
                Error = "Bad parameter";
            }
            else if (ErrCode == NW_AN2K_ERRORS.NW_AN2K_DLL_EXCEPTION)
            {
                Error = NW_AN2K_ERRORS.NW_AN2K_DLL_EXCEPTION_STRING;
            }
            else if (ErrCode == NW_AN2K_ERRORS.NW_AN2K_DLL_FIELD_NOT_FOUND)
            {
                Error = "Filed not found";
            }
            else if (ErrCode == NW_AN2K_ERRORS.NW_AN2K_DLL_GENERIC)
            {
                Error = "Generic error";
            }
            else if (ErrCode == NW_AN2K_ERRORS.NW_AN2K_DLL_MEMORY)
            {
                Error = "Memory error";
            }
            else if (ErrCode == NW_AN2K_ERRORS.NW_AN2K_DLL_RECORD_NOT_FOUND)
            {
                Error = "Record not found";
            }
            return Error;
        }

        /// <summary>
        /// Flat and rolled index through little share one code per finger. Flat thumbs get 11 and
        /// 12, apart from the rolled 1 and 6. Joints and rolled tips not listed fall back to 19,
        /// and the rest give 0.
        /// </summary>
        public static int ScannedObjectIDToAN2K2011FingerPos(uint ScanObjID)
        {
            // Example: OBJ_RIGHT_FLAT_INDEX and OBJ_RIGHT_ROLLED_INDEX both give 2, while
            // OBJ_RIGHT_FLAT_THUMB gives 11.
            int FingerPos = 0;
            switch (ScanObjID)
            {
                case OBJ_LEFT_FLAT_THUMB:
                    FingerPos = 12;
                    break;
                case OBJ_LEFT_ROLLED_THUMB:
                    FingerPos = 6;
                    break;
                case OBJ_LEFT_FLAT_INDEX:
                case OBJ_LEFT_ROLLED_INDEX:
                    FingerPos = 7;
                    break;
                case OBJ_LEFT_FLAT_MIDDLE:
                case OBJ_LEFT_ROLLED_MIDDLE:
                    FingerPos = 8;
                    break;
                case OBJ_LEFT_FLAT_RING:
                case OBJ_LEFT_ROLLED_RING:
                    FingerPos = 9;
                    break;
                case OBJ_LEFT_FLAT_LITTLE:
                case OBJ_LEFT_ROLLED_LITTLE:
                    FingerPos = 10;
                    break;

                case OBJ_RIGHT_FLAT_THUMB:
                    FingerPos = 11;
                    break;
                case OBJ_RIGHT_ROLLED_THUMB:
                    FingerPos = 1;
                    break;
                case OBJ_RIGHT_FLAT_INDEX:
                case OBJ_RIGHT_ROLLED_INDEX:
                    FingerPos = 2;
                    break;
                case OBJ_RIGHT_FLAT_MIDDLE:
                case OBJ_RIGHT_ROLLED_MIDDLE:
                    FingerPos = 3;
                    break;
                case OBJ_RIGHT_FLAT_RING:
                case OBJ_RIGHT_ROLLED_RING:
                    FingerPos = 4;
                    break;
                case OBJ_RIGHT_FLAT_LITTLE:
                case OBJ_RIGHT_ROLLED_LITTLE:
                    FingerPos = 5;
                    break;

                // Slaps and palms get their own position codes here, separate from the finger
                // numbers.
                case OBJ_FLAT_LEFT_4_FINGERS:
                    FingerPos = 28;
                    break;
                case OBJ_FLAT_RIGHT_4_FINGERS:
                    FingerPos = 26;
                    break;
                case OBJ_LEFT_LOWER_PALM:
                    FingerPos = 27;
                    break;
                case OBJ_RIGHT_LOWER_PALM:
                    FingerPos = 25;
                    break;
                case OBJ_LEFT_WRITERS_PALM:
                    FingerPos = 24;
                    break;
                case OBJ_RIGHT_WRITERS_PALM:
                    FingerPos = 22;
                    break;
                case OBJ_LEFT_THENAR:
                    FingerPos = 35;
                    break;
                case OBJ_RIGHT_THENAR:
                    FingerPos = 32;
                    break;

                // The list slaps give 14 and 13, distinct from the 28 and 26 of the four-finger
                // variants above.
                case OBJ_LEFT_FOUR_FINGERS:
                    FingerPos = 14;
                    break;
                case OBJ_RIGHT_FOUR_FINGERS:
                    FingerPos = 13;
                    break;
                case OBJ_FLAT_TWO_THUMBS:
                    FingerPos = 15;
                    break;
                case OBJ_FLAT_2_INDEX_FINGERS:
                    FingerPos = 46;
                    break;
                case OBJ_FLAT_LEFT_2_FINGERS:
                    FingerPos = 43;
                    break;
                case OBJ_FLAT_RIGHT_2_FINGERS:
                    FingerPos = 40;
                    break;

                default:
                    // The default test is reached only for IDs without a case above, so a listed
                    // ID never falls back to 19.
                    if (GBMSGUI.IsJoint(ScanObjID) || GBMSGUI.IsRolledTip(ScanObjID))
                    {
                        FingerPos = 19;
                    }
                    break;
            }
            return FingerPos;
        }
        /// <summary>
        /// Flat, rolled, joint and segmented prints of one finger share its 1–10 number. Slaps,
        /// palms, phalanges and four-fingerprint joints give 0.
        /// </summary>
        public static int GetAN2K2011DecimalPosition(uint ScanObjID)
        {
            // Example: OBJ_RIGHT_SEGMENTED_RING, OBJ_ROLLED_RIGHT_RING and OBJ_RIGHT_FLAT_RING all
            // give 4.
            int FingerPos = 0;
            switch (ScanObjID)
            {
                case OBJ_LEFT_FLAT_THUMB:
                case OBJ_LEFT_ROLLED_THUMB:
                case OBJ_LEFT_JOINT_THUMB_FINGERPRINT:
                case OBJ_ROLLED_LEFT_THUMB:
                case OBJ_JOINT_LEFT_THUMB_FP:
                case OBJ_LEFT_SEGMENTED_THUMB:
                case OBJ_FLAT_LEFT_THUMB:
                    FingerPos = 6;
                    break;
                case OBJ_LEFT_FLAT_INDEX:
                case OBJ_LEFT_ROLLED_INDEX:
                case OBJ_LEFT_JOINT_INDEX_FINGERPRINT:
                case OBJ_ROLLED_LEFT_INDEX:
                case OBJ_JOINT_LEFT_INDEX_FP:
                case OBJ_LEFT_SEGMENTED_INDEX:
                case OBJ_FLAT_LEFT_INDEX:
                    FingerPos = 7;
                    break;
                case OBJ_LEFT_FLAT_MIDDLE:
                case OBJ_LEFT_ROLLED_MIDDLE:
                case OBJ_LEFT_JOINT_MIDDLE_FINGERPRINT:
                case OBJ_ROLLED_LEFT_MIDDLE:
                case OBJ_JOINT_LEFT_MIDDLE_FP:
                case OBJ_LEFT_SEGMENTED_MIDDLE:
                case OBJ_FLAT_LEFT_MIDDLE:
                    FingerPos = 8;
                    break;
                case OBJ_LEFT_FLAT_RING:
                case OBJ_LEFT_ROLLED_RING:
                case OBJ_LEFT_JOINT_RING_FINGERPRINT:
                case OBJ_ROLLED_LEFT_RING:
                case OBJ_JOINT_LEFT_RING_FP:
                case OBJ_LEFT_SEGMENTED_RING:
                case OBJ_FLAT_LEFT_RING:
                    FingerPos = 9;
                    break;
                case OBJ_LEFT_FLAT_LITTLE:
                case OBJ_LEFT_ROLLED_LITTLE:
                case OBJ_LEFT_JOINT_LITTLE_FINGERPRINT:
                case OBJ_ROLLED_LEFT_LITTLE:
                case OBJ_JOINT_LEFT_LITTLE_FP:
                case OBJ_LEFT_SEGMENTED_LITTLE:
                case OBJ_FLAT_LEFT_LITTLE:
                    FingerPos = 10;
                    break;

                case OBJ_RIGHT_FLAT_THUMB:
                case OBJ_RIGHT_ROLLED_THUMB:
                case OBJ_RIGHT_JOINT_THUMB_FINGERPRINT:
                case OBJ_ROLLED_RIGHT_THUMB:
                case OBJ_JOINT_RIGHT_THUMB_FP:
                case OBJ_RIGHT_SEGMENTED_THUMB:
                case OBJ_FLAT_RIGHT_THUMB:
                    FingerPos = 1;
                    break;
                case OBJ_RIGHT_FLAT_INDEX:
                case OBJ_RIGHT_ROLLED_INDEX:
                case OBJ_RIGHT_JOINT_INDEX_FINGERPRINT:
                case OBJ_ROLLED_RIGHT_INDEX:
                case OBJ_JOINT_RIGHT_INDEX_FP:
                case OBJ_RIGHT_SEGMENTED_INDEX:
                case OBJ_FLAT_RIGHT_INDEX:
                    FingerPos = 2;
                    break;
                case OBJ_RIGHT_FLAT_MIDDLE:
                case OBJ_RIGHT_ROLLED_MIDDLE:
                case OBJ_RIGHT_JOINT_MIDDLE_FINGERPRINT:
                case OBJ_ROLLED_RIGHT_MIDDLE:
                case OBJ_JOINT_RIGHT_MIDDLE_FP:
                case OBJ_RIGHT_SEGMENTED_MIDDLE:
                case OBJ_FLAT_RIGHT_MIDDLE:
                    FingerPos = 3;
                    break;
                case OBJ_RIGHT_FLAT_RING:
                case OBJ_RIGHT_ROLLED_RING:
                case OBJ_RIGHT_JOINT_RING_FINGERPRINT:
                case OBJ_ROLLED_RIGHT_RING:
                case OBJ_JOINT_RIGHT_RING_FP:
                case OBJ_RIGHT_SEGMENTED_RING:
                case OBJ_FLAT_RIGHT_RING:
                    FingerPos = 4;
                    break;
                case OBJ_RIGHT_FLAT_LITTLE:
                case OBJ_RIGHT_ROLLED_LITTLE:
                case OBJ_RIGHT_JOINT_LITTLE_FINGERPRINT:
                case OBJ_ROLLED_RIGHT_LITTLE:
                case OBJ_JOINT_RIGHT_LITTLE_FP:
                case OBJ_RIGHT_SEGMENTED_LITTLE:
                case OBJ_FLAT_RIGHT_LITTLE:
                    FingerPos = 5;
                    break;
            }
            return FingerPos;
        }

        /// <summary>
        /// The code follows the object's type, not its ID. Only the five rolled types get a code.
        /// </summary>
        public static string GetAN2K2011ImageCode(uint ScanObjID)
        {
            uint ObjectType;
            string ImageCode="";
            // The object's type, not its ID, decides the code below.
            ObjectType = GBMSAPI_NET_ScanObjectsUtilities.GBMSAPI_NET_GetTypeFromObject(ScanObjID);
            // Any type without a case, flat types included, keeps the empty string.
            switch (ObjectType)
            {
                case GBMSAPI_NET_ROLLED_FINGERPRINT:
                    ImageCode = "FV1";
                    break;
                case GBMSAPI_NET_ROLLED_THENAR_EMINENCE:
                    ImageCode = "FV3";
                    break;
                case  GBMSAPI_NET_ROLLED_PALM: 
                    ImageCode = "FV2";
                    break; 
                case GBMSAPI_NET_ROLLED_HYPOTHENAR_EMINENCE: 
                    ImageCode = "FV4";
                    break; 
                case GBMSAPI_NET_ROLLED_JOINT_RTA:
                    ImageCode = "TIP"; 
                    break;
            }
            return ImageCode;
        }
        
  
        /// <summary>
        /// Writes the 40 joint slots to JointsData.dat in ImagesPath. It returns false after
        /// showing the exception's message, and true once the file is written.
        /// </summary>
        private bool SaveJointsData()
        {
            try
            {
                // FileMode.Create replaces any earlier JointsData.dat in ImagesPath. The file name
                // must match the one ReadJointsData opens.
                FileStream fs = new FileStream(ImagesPath + Path.DirectorySeparatorChar + "JointsData.dat", FileMode.Create);
                // BinaryWriter stores each Int32 as four little-endian bytes, the layout ReadInt32
                // expects.
                BinaryWriter sw = new BinaryWriter(fs);
                // The file is 40 slots × 3 boxes × 4 Int32 values × 4 bytes = 1920 bytes.
                // ReadJointsData must read in exactly this order: slot, then box, then X, Y,
                // Width, Height.
                for (int i = 0; i < 40; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        sw.Write(JointsBBoxData[i].PhalangeBBox[j].X);
                        sw.Write(JointsBBoxData[i].PhalangeBBox[j].Y);
                        sw.Write(JointsBBoxData[i].PhalangeBBox[j].Width);
                        sw.Write(JointsBBoxData[i].PhalangeBBox[j].Height);
                    }
                }
                // Closing the writer also closes the file stream.
                sw.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads JointsData.dat back into JointsBBoxData in the order SaveJointsData wrote it. It
        /// returns false after showing the exception's message.
        /// </summary>
        private bool ReadJointsData()
        {
            try
            {
                // FileMode.Open throws when the file does not exist; the catch shows the message
                // and returns false.
                FileStream fs = new FileStream(ImagesPath + Path.DirectorySeparatorChar + "JointsData.dat", FileMode.Open);
                BinaryReader sr = new BinaryReader(fs);
                // A file shorter than 1920 bytes makes ReadInt32 throw partway through. Slots read
                // before that point keep their new values, and the rest keep their old ones.
                for (int i = 0; i < 40; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        JointsBBoxData[i].PhalangeBBox[j].X = sr.ReadInt32();
                        JointsBBoxData[i].PhalangeBBox[j].Y = sr.ReadInt32();
                        JointsBBoxData[i].PhalangeBBox[j].Width = sr.ReadInt32();
                        JointsBBoxData[i].PhalangeBBox[j].Height = sr.ReadInt32();
                    }
                }
                sr.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Record 2 keeps idc, and field 3 keeps name and surname as two items.
        /// </summary>
        public class DemoRecord2 : An2k_Engine_Net_Wrapper.An2kEngineNw_TaggedRecord
        {
            /// <summary>
            /// Field number of the name and surname pair inside record type 2.
            /// </summary>
            public const int NameFieldId = 3;

            /// <summary>
            /// Builds a type-2 record holding idc and a name field with two items. Each failing
            /// step returns its error code unchanged.
            /// </summary>
            public Int32 Create(Int32 idc, String name, String surname)
            {
                // At least one of name or surname is required; the other may be null.
                if ((name == null) && (surname == null))
                {
                    return NW_AN2K_ERRORS.NW_AN2K_DLL_BAD_PARAMETER;
                }
                // Any result other than NO_ERROR stops the build and is returned to the caller.
                Int32 Result = CreateEmpty(2, idc);
                if (Result != NW_AN2K_ERRORS.NW_AN2K_DLL_NO_ERROR)
                {
                    return Result;
                }
                An2k_Engine_Net_Wrapper.An2kEngineNw_FieldForTaggedRecord Field = new An2k_Engine_Net_Wrapper.An2kEngineNw_FieldForTaggedRecord();
                // The field is built for record type 2 with the NameFieldId number; a null name or
                // surname goes in as a null item.
                Result = Field.CreateFromValues(2, NameFieldId, new String[] {
                    name,
                    surname
                });
                if (Result != NW_AN2K_ERRORS.NW_AN2K_DLL_NO_ERROR)
                {
                    return Result;
                }
                // The field is added to this record only after it was built without error.
                Result = InsertField(Field);
                if (Result != NW_AN2K_ERRORS.NW_AN2K_DLL_NO_ERROR)
                {
                    return Result;
                }
                return NW_AN2K_ERRORS.NW_AN2K_DLL_NO_ERROR;
            }

            /// <summary>
            /// The out values start as null, null and -1, so a failed lookup leaves them there.
            /// Field 2's first item must parse as an Int32.
            /// </summary>
            public Int32 GetInfo(out Int32 idc, out String name, out String surname)
            {
                name = null;
                surname = null;
                idc = -1;
                // GetInfo expects idc as the first item of field 2.
                An2k_Engine_Net_Wrapper.An2kEngineNw_FieldForTaggedRecord Field = SearchField(2);

                if (Field == null)
                {
                    return NW_AN2K_ERRORS.NW_AN2K_DLL_BAD_PARAMETER;
                }

                String[] Values;
                Int32 Result = Field.GetValuesFromItems(out Values);
                if (Result != NW_AN2K_ERRORS.NW_AN2K_DLL_NO_ERROR)
                {
                    return NW_AN2K_ERRORS.NW_AN2K_DLL_BAD_PARAMETER;
                }
                if ((Values == null) || (Values.Length < 1))
                {
                    return NW_AN2K_ERRORS.NW_AN2K_DLL_BAD_PARAMETER;
                }
                // A value that does not parse leaves idc at 0, because TryParse assigns its out
                // argument on failure.
                if (!Int32.TryParse(Values[0], out idc))
                {
                    return NW_AN2K_ERRORS.NW_AN2K_DLL_BAD_PARAMETER;
                }

                // The name lookup runs only after idc was read; a failure here leaves idc set,
                // with name and surname still null.
                Field = SearchField(NameFieldId);
                if (Field == null)
                {
                    return NW_AN2K_ERRORS.NW_AN2K_DLL_BAD_PARAMETER;
                }

                Result = Field.GetValuesFromItems(out Values);
                if (Result != NW_AN2K_ERRORS.NW_AN2K_DLL_NO_ERROR)
                {
                    return NW_AN2K_ERRORS.NW_AN2K_DLL_BAD_PARAMETER;
                }
                // The name field needs both items, name first and surname second.
                if ((Values == null) || (Values.Length < 2))
                {
                    return NW_AN2K_ERRORS.NW_AN2K_DLL_BAD_PARAMETER;
                }
                // Name and surname are assigned only when both items are present.
                name = Values[0];
                surname = Values[1];
                return NW_AN2K_ERRORS.NW_AN2K_DLL_NO_ERROR;
            }
        }

        /// <summary>
        /// The hand box sets all five finger boxes. Unchecking it also clears fingers that were
        /// marked one by one.
        /// </summary>
        private void chkIzquierda_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked raises each box's own CheckedChanged whenever its value changes.
            chkMissingLeftLittle.Checked = chkIzquierda.Checked;
            chkMissingLeftRing.Checked = chkIzquierda.Checked;
            chkMissingLeftMiddle.Checked = chkIzquierda.Checked;
            chkMissingLeftIndex.Checked = chkIzquierda.Checked;
            chkMissingLeftThumb.Checked = chkIzquierda.Checked;
        }

        /// <summary>
        /// Works like the left-hand handler, for the right hand's five boxes.
        /// </summary>
        private void chkDerecha_CheckedChanged(object sender, EventArgs e)
        {
            chkMissingRightLittle.Checked = chkDerecha.Checked;
            chkMissingRightRing.Checked = chkDerecha.Checked;
            chkMissingRightMiddle.Checked = chkDerecha.Checked;
            chkMissingRightIndex.Checked = chkDerecha.Checked;
            chkMissingRightThumb.Checked = chkDerecha.Checked;
        }

        private void Form1_UserData_Shown(object sender, EventArgs e)
        {

        }
    }
}
