/*
 * Defines integer action codes as static fields, with 0 for a finished acquisition and 10 for a
 * timeout.
 */
namespace componente_ixdelor_lib {
    class ActionCode {
        public static int ACQUISITION_DONE = 0;
        public static int TIMEOUT = 10;
        public static int CODE_1 = 1;
        public static int CODE_2 = 2;
        public static int CODE_3 = 3;
        public static int CODE_4 = 4;
    }
}
