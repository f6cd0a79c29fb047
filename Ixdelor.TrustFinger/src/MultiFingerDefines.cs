namespace Ixdelor.TrustFinger
{
    /// <summary>
    /// Event codes the multi-finger callback reports, under the names the single-finger capture
    /// reads. The numbers are the native event codes 0 to 14 that the ten-finger capture reads
    /// by number, so both read the same callback.
    /// </summary>
    public enum EnMultiFingerEventType
    {
        TFD_EVT_FINGER_READY = 0,
        TFD_EVT_STATUS = 1,
        TFD_EVT_PLATEN_READY = 2,
        TFD_EVT_MF_TEMPLATE_AREA_WARNING = 3,
        TFD_EVT_MF_FINGER_PRESENT = 4,
        TFD_EVT_MF_FINGER_TAKEN = 5,
        TFD_EVT_FALSE_FINGER = 6,
        TFD_EVT_MF_TEMPLATE_WARNING = 7,
        TFD_EVT_PLATEN_TOO_BIG = 8,
        TFD_EVT_PLATEN_TOO_SMALL = 9,
        TFD_EVT_FOREIGN_OBJECT = 10,
        TFD_EVT_ABORT = 11,
        TFD_EVT_MF_MATCH_OK = 12,
        TFD_EVT_MF_TEMPLATE_OK = 13,
        TFD_EVT_MF_TEMPLATE_SIZE_WARNING = 14
    }

    /// <summary>
    /// Operation types beside EnumOperationType. DETECT_CONTINUOUS names no finger: the scanner
    /// takes whichever single finger is placed.
    /// </summary>
    public enum EnMultiFingerOperateType
    {
        DETECT_CONTINUOUS = 0
    }
}
