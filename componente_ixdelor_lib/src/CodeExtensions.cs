/*
 * Extension methods on int that turn numeric codes into display text: one maps capture event codes
 * to their names, the other maps finger positions to Spanish finger names.
 */
namespace componente_ixdelor_lib {
    internal static class CodeExtensions {
        /// <summary>
        /// Codes 0 through 14 each map to one event name; any other value, including negatives,
        /// returns "Desconocido".
        /// </summary>
        internal static string OccurredEventCodeName(this int codeEvent) {
            switch (codeEvent) {
                case 0: return "SEGMENT_SUCCESS_END";
                case 1: return "ACQUISITION_LIVE_CAPTURE";
                case 2: return "DURATION_END";
                case 3: return "EXTRACT_FEATURE_FAIL";
                case 4: return "ROLL_SUCCESS_END";
                case 5: return "ROLL_AREA_SMALL_END";
                case 6: return "LFDCHECK_FAIL_END";
                case 7: return "LEFT_RIGHT_HAND_CHECK_FAIL_END";
                case 8: return "ROLLED_IAMGE_DISCONTINUITY";
                case 9: return "ROLLED_IMAGE_BACK";
                case 10: return "ROLLED_MULTI_FINGER";
                case 11: return "CAPTURE_STOP";
                case 12: return "CAPTURE_FAIL";
                case 13: return "CONTRAST_LOW_RETRY";
                case 14: return "IMAGE_QUALITY_LOW_RETRY";
                default: return "Desconocido";
            }
        }

        /// <summary>
        /// Positions 1 to 5 and 6 to 10 give the same finger names except for the thumbs, so only 1
        /// and 6 show the hand; for example 2 and 7 both return "Índice". Values outside 1–10, such
        /// as 0, return "-".
        /// </summary>
        internal static string FingerPosChangeStringUIshow(this int nPos) {
            return nPos == 1 ? "Pulgar Derecho" :
                   nPos == 2 ? "Índice" :
                   nPos == 3 ? "Medio" :
                   nPos == 4 ? "Anular" :
                   nPos == 5 ? "Meñique" :
                   nPos == 6 ? "Pulgar Izquierdo" :
                   nPos == 7 ? "Índice" :
                   nPos == 8 ? "Medio" :
                   nPos == 9 ? "Anular" :
                   nPos == 10 ? "Meñique" : "-";
        }
    }
} // namespace componente_ixdelor_lib
