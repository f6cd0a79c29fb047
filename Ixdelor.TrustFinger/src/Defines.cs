namespace Ixdelor.TrustFinger
{
    /// <summary>
    /// Each value is a single bit, so the formats can be combined into a mask. The names and values
    /// must match the native library exactly.
    /// </summary>
    public enum EnumFeatureFormatType
    {
        ARAFP_TYPE_FMR_NONE = 0x00000001,    //!< No specific fingerprint format. 
        ARAFP_TYPE_FMR_BIONE = 0x00000002,    //!< Native fingerprint format. 
        ARAFP_TYPE_FMR_ISO_2005 = 0x00000004,   //!< Fingerprint format compliant to ISO_19794_2_2005 (FMR - Finger Minutia Record) specification. 
        ARAFP_TYPE_FMR_IDCARD = 0x00000008,   //!< Not be used. 
        ARAFP_TYPE_FMR_ANSI = 0x00000010,   //!< Fingerprint format compliant to ANSI_378 (FMD - Fingerprint Minutiae) specification. 
        ARAFP_TYPE_FMR_ISO_2011 = 0x00000020,   //!< Fingerprint format compliant to ISO_19794_2_2011 (FMR - Finger Minutia Record) specification.            
        ARAFP_TYPE_FMR_FMCC = 0x00000040,   //!< Not be used.

        ARAFP_TYPE_WSQ_15_1 = 0x00008000,   //!< WSQ_15_1 fingerprint format.

        ARAFP_TYPE_FIR_2005_RAW = 0x00010000,   //!< Fingerprint format compliant to ISO_19794_4_2005 specification. 
        ARAFP_TYPE_FIR_2005_PNG = 0x00020000,   //!< Fingerprint format compliant to ISO_19794_4_2005 specification with PNG compression. 
        ARAFP_TYPE_FIR_2005_JPEG = 0x00040000,   //!< Fingerprint format compliant to ISO_19794_4_2005 specification with JPEG compression. 
        ARAFP_TYPE_FIR_2005_WSQ_10_1 = 0x00080000,   //!< Fingerprint format compliant to ISO_19794_4_2005 specification with WSQ_10_1 compression. 
        ARAFP_TYPE_FIR_2005_WSQ_15_1 = 0x00100000,   //!< Fingerprint format compliant to ISO_19794_4_2005 specification with WSQ_15_1 compression. 
        ARAFP_TYPE_FIR_2005_JPEG200_COMPRESS_LV1 = 0x00200000,   //!< Fingerprint format compliant to ISO_19794_4_2005 specification with JPEG 2000 compression, which is compatible with WSQ_15_1 compression)
        ARAFP_TYPE_FIR_2005_JPEG200_COMPRESS_LV2 = 0x00400000,   //!< Fingerprint format compliant to ISO_19794_4_2005 specification with JPEG 2000 compression, which has more compression than LV1.

        ARAFP_TYPE_FIR_2011_RAW = 0x00800000,   //!< Fingerprint format compliant to ISO_19794_4_2011 specification.
        ARAFP_TYPE_FIR_2011_PNG = 0x01000000,   //!< Fingerprint format compliant to ISO_19794_4_2011 specification with PNG compression.
        ARAFP_TYPE_FIR_2011_JPEG = 0x02000000,   //!< Fingerprint format compliant to ISO_19794_4_2011 specification with JPEG compression.
        ARAFP_TYPE_FIR_2011_WSQ_10_1 = 0x04000000,   //!< Fingerprint format compliant to ISO_19794_4_2011 specification with WSQ_10_1 compression.
        ARAFP_TYPE_FIR_2011_WSQ_15_1 = 0x08000000,   //!< Fingerprint format compliant to ISO_19794_4_2011 specification with WSQ_15_1 compression.
        ARAFP_TYPE_FIR_2011_JPEG200_COMPRESS_LV1 = 0x10000000,   //!< Fingerprint format compliant to ISO_19794_4_2011 specification with JPEG 2000 compression, which is compatible with WSQ_15_1 compression)
        ARAFP_TYPE_FIR_2011_JPEG200_COMPRESS_LV2 = 0x20000000    //!< Fingerprint format compliant to ISO_19794_4_2011 specification with JPEG 2000 compression, which has more compression than LV1.  
    };

    /// <summary>
    /// The values are passed straight to the native call, so the numbers must stay as they are. 0
    /// is normal, 1 to 3 run from extremely wet to low wet, and 4 to 6 run from low dry to
    /// extremely dry.
    /// </summary>
    public enum EnDryWetFingerLevelType
    {
        WET_DRY_FINGER_NORMAL = 0,
        WET_FINGER_EXTREMELY = 1,
        WET_FINGER_MEDIUM = 2,
        WET_FINGER_LOW = 3,
        DEY_FINGER_LOW = 4,
        DRY_FINGER_MEDIUM = 5,
        DRY_FINGER_EXTREMELY = 6
    }


    /// <summary>
    /// This is a bit mask. Bits 0x01 to 0x08 are the four slap fingers, and 0x10 and 0x20 are the
    /// thumbs. The combined entries are ORs of the single bits, for example 0x03 = 0x01 | 0x02. The
    /// value is cast to a byte when it is sent.
    /// </summary>
    public enum EnMissingFingerType
    {
        MISSING_FINGER_SLAP4_INDEX = 0x01,
        MISSING_FINGER_SLAP4_MIDDLE = 0x02,
        MISSING_FINGER_SLAP4_RING = 0x04,
        MISSING_FINGER_SLAP4_LITTLE = 0x08,
        MISSING_INDEX_AND_MIDDLE_FINGER = 0x03,
        MISSING_INDEX_AND_RING_FINGER = 0x05,
        MISSING_MIDDLE_AND_RING_FINGER = 0x06,
        MISSING_INDEX_AND_LITTLE_FINGER = 0x09,
        MISSING_MIDDLE_AND_LITTLE_FINGER = 0x0a,
        MISSING_RING_AND_LITTLE_FINGER = 0x0c,
        MISSING_INDEX_MIDDLE_RING_FINGER = 0x07,
        MISSING_INDEX_MIDDLE_LITTLE_FINGER = 0x0b,
        MISSING_INDEX_RING_LITTLE_FINGER = 0x0d,
        MISSING_MIDDLE_RING_LITTLE_FINGER = 0x0e,
        MISSING_LEFT_THUMB = 0x10,
        MISSING_RIGHT_THUMB = 0x20
    }

}
