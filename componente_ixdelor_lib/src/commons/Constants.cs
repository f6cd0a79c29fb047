/*
 * Declares the three finger groups a capture profile can ask for: one per hand plus both thumbs.
 */
namespace componente_ixdelor_lib.commons {
    class Constants {
    }
    public enum CaptureType {
        CAPTURE_LEFT_4_FINGERS,
        CAPTURE_RIGHT_4_FINGERS,
        CAPTURE_2_THUMBS
    }
}
