namespace componente_ixdelor_lib {
    /// <summary>
    /// Scanner diagnosis values. They are not contiguous (0x00, 0x01, 0x02, 0x0A), so compare by
    /// name.
    /// </summary>
    class DiagnostingCodes {
        public static int OK = 0x00;            

        /*
         *  NOTE: Normally the quality of the fingerprint is lower than the setting, device will remind to reacquire. 
         *  The user can set the reject threshold with the attribute "IQThreshold" of parameter "stMultiFingerParam". 
         *  The following fingerprints will be acquired and returned to the host. If the user does not modify the threshold, 
         *  the default value is used. However, this fingerprint shouldn't be uploaded to the third party after applying 
         *  anti-counterfeit verification. Attention: The best saved image with warning is for reference only. 
         *  It shouldn't be authenticated the identity or be transferred to the third party.
         */
        public static int BAD_QUALITY = 0x01;

        // Fingerprints can't be acquired in the specified location (the maximum number is 10, the errors codes are in the DiagnosisCode).
        public static int MISSING_FINGER = 0x02;

        // Abnormal action of left-right-hands or palms. 
        public static int WRONG_HAND = 0x0A;
    }
}
