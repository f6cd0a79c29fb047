/*
 * Declares the named integer codes of the TrustFinger wrapper: LED state, result codes, template
 * formats, capture operation types, ISO compression, finger positions, live-capture state and
 * fake-finger verdicts. Every member has an explicit value, so converting between these enums and
 * plain int fields keeps a fixed meaning.
 */
#pragma warning disable CS1591

namespace Ixdelor.TrustFinger
{
    #region Enum

    public enum LedStatus
    {
        On = 0x1,
        Off = 0x0
    }

    public enum TrustFingerErrorCode
    {
        /// <summary>
        /// OK is the only zero code, and almost all failures are negative. ParameterIsNULL is
        /// positive, so testing only for a negative value would treat it as success.
        /// </summary>
        OK = 0,

        //********************************************************
        // common error
        ParameterIsNULL = 10,

        //********************************************************
        ParameterIsError = -900,
        /// <summary>
        /// The -900 series holds general failures, and UnKonw at -910, the last member of the enum,
        /// extends it.
        /// </summary>
        MemAllocFail = -901,
        FuncNotSupported = -902,
        IllegalError = -903,

        FWError = -904,
        //********************************************************

        DeviceNotExit = -100,
        /// <summary>
        /// No member exists for -101, -105, -107 to -111 or -116. Casting such a number gives an
        /// unnamed value whose ToString is the number itself.
        /// </summary>
        GloalInitNotCall = -102,
        DeviceNotOpen = -103,
        NotSupportDevice = -104,
        LEDStatusFail = -106,
        CaptureFail = -112,
        Timeout = -113,
        OccupyByOther = -114,
        SDKAlreadyInited = -115,
        DeviceOpened = -117,

        DeviceDescriptionFail = -118,
        DeviceCommunicateFail = -119,
        DeviceCommunicateNotSupport = -120,
        DeviceInstructionError = -121,
        DeviceEncodeFail = -122,
        DeviceDecodeFail = -123,
        DeviceTooDry = -124,
        DeviceTooWet = -125,
        FeatureTooFew = -126,

        //**************LiveCapture*******************
        LiveCapturing = -127,
        LiveNotBegin = -128,
        EnableLFDFail = -129,      //Enable the LFD fail
        FakeFinger = -130,
        UnknownFinger = -131,
        NoFinger = -132,


        //SDK ERRORs
        InitAlgFail = -200,
        /// <summary>
        /// Codes -200 to -212 cover algorithm and image-conversion failures, with -208 and -209
        /// unused.
        /// </summary>
        WSQNoLib = -201,
        RawToWSQFail = -202,

        NFIQNoLib = -203,
        RawToISOFail = -204,

        RawToANSIFail = -205,

        RawToJPGFail = -206,
        JPGNoLib = -207,

        ImgBUFNoData = -210,

        ImgQualityLow = -211,

        //The input image can not be convert to BMP
        InvalidBMPData = -212,

        //BioneError
        BioneAlgNotInit = -220,

        ExtractFeatureFail = -221,

        GeneralizeTemplateFail = -222,

        UnKonw = -910
    }

    public enum FeatureType
    {
        BIONE = 0,
        ANSI = 1,
        ISO = 2,
        FMCCS = 3,
        BIOMOVE192 = 4,
    }

    public enum EnumOperationType
    {
        /// <summary>
        /// Flat and roll types follow the same finger order, and each roll value is its flat value
        /// plus 10: FLAT_LEFT_INDEX_FINGER 7 becomes ROLL_LEFT_INDEX_FINGER 17.
        /// </summary>
        FLAT_RIGHT_THUMB_FINGER = 1,

        FLAT_RIGHT_INDEX_FINGER = 2,

        FLAT_RIGHT_MIDDLE_FINGER = 3,

        FLAT_RIGHT_RING_FINGER = 4,

        FLAT_RIGHT_LITTLE_FINGER = 5,

        FLAT_LEFT_THUMB_FINGER = 6,

        FLAT_LEFT_INDEX_FINGER = 7,

        FLAT_LEFT_MIDDLE_FINGER = 8,

        FLAT_LEFT_RING_FINGER = 9,

        FLAT_LEFT_LITTLE_FINGER = 10,
        ROLL_RIGHT_THUMB_FINGER = 11,

        ROLL_RIGHT_INDEX_FINGER = 12,

        ROLL_RIGHT_MIDDLE_FINGER = 13,

        ROLL_RIGHT_RING_FINGER = 14,

        ROLL_RIGHT_LITTLE_FINGER = 15,

        ROLL_LEFT_THUMB_FINGER = 16,

        ROLL_LEFT_INDEX_FINGER = 17,

        ROLL_LEFT_MIDDLE_FINGER = 18,

        ROLL_LEFT_RING_FINGER = 19,

        ROLL_LEFT_LITTLE_FINGER = 20,
        SLAP_2_THUMBS_FINGERS = 21,

        SLAP_4_LEFT_FINGERS = 22,

        SLAP_4_RIGHT_FINGERS = 23,

        SLAP_ANY_NUM_FINGER = 24,

        SLAP_ANY_TWO_FINGERS = 25,

        SLAP_IDCARD = 26
    }

    public enum ISOImageCompressionAlgorithm
    {
        UnCompressed = 0x0,
        BitPacked = 0x1,
        WSQ = 0x2,
        JPEG = 0x3,
        JPEG2000 = 0x4,
        PNG = 0x5
    }

    public enum FingerPosition
    {
        /// <summary>
        /// Positions 1 to 10 equal the flat operation type for the same finger, so a roll type
        /// minus 10 gives the position: ROLL_RIGHT_RING_FINGER 14 gives RightRingFinger 4.
        /// </summary>
        UnKnow = 0, /// `0` *(Unknown)* 
        RightThumb = 1, /// `1` *(Right thumb)* 
        RightIndexFinger = 2, /// `2` *(Right index finger)* 
        RightMiddleFinger = 3, /// `3` *(Right middle finger)* 
        RightRingFinger = 4, /// `4` *(Right ring finger)* 
        RightLittleFinger = 5, /// `5` *(Right little finger)* 
        LeftThumb = 6, /// `6` *(Left thumb)* 
        LeftIndexFinger = 7, /// `7` *(Left index finger)* 
        LeftMiddleFinger = 8, /// `8` *(Left middle finger)* 
        LeftRingFinger = 9, /// `9` *(Left ring finger)* 
        LeftLittleFinger = 10 //(Left little finger)
    }

    public enum LiveCaptureStatus
    {
        Capturing = 0x0,
        Stop = 0x1
    }

    public enum IsFakeFinger
    {
        /// <summary>
        /// TRUE is 0 and FALSE is 1, reversed from the usual boolean numbering, so compare against
        /// the members rather than reading 0 or 1 as a flag.
        /// </summary>
        TRUE = 0x0,
        FALSE = 0x1,
        UNKNOWN = 0x2
    }
    #endregion
}

#pragma warning restore CS1591
