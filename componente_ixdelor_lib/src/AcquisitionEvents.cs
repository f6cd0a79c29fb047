/*
 * Defines integer event codes, numbered without gaps from 0 to 14, that tell acquisition outcomes
 * apart by value.
 */
namespace componente_ixdelor_lib
{
    class AcquisitionEvents
    {
        /// <summary>
        /// Being const, each value is compiled into any code that uses it, so changing a number
        /// here requires rebuilding those callers.
        /// </summary>
        public const int SEGMENT_SUCCESS_END = 0;
        public const int ACQUISITION_LIVE_CAPTURE = 1;
        public const int DURATION_END  = 2;
        public const int EXTRACT_FEATURE_FAIL = 3;
        public const int ROLL_SUCCESS_END = 4;
        public const int ROLL_AREA_SMALL_END  = 5;
        public const int LFDCHECK_FAIL_END = 6;
        public const int LEFT_RIGHT_HAND_CHECK_FAIL_END = 7;
        public const int ROLLED_IAMGE_DISCONTINUITY = 8;
        public const int ROLLED_IMAGE_BACK = 9;
        public const int ROLLED_MULTI_FINGER = 10;

        public const int CAPTURE_STOP = 11;
        public const int CAPTURE_FAIL = 12;

        /// <summary>
        /// Codes 13 and 14 are the highest values.
        /// </summary>
        public const int CONTRAST_LOW_RETRY = 13;
        public const int IMAGE_QUALITY_LOW_RETRY = 14;
    }
}
