namespace LanbeRia
{
    /// <summary>
    /// Data of one capture: who was captured and on which device. Serialized with
    /// GBDSFingerprintManager.DemoUsersXmlSerializer.
    /// </summary>
    public class UserData
    {
        public string Surname;
        public string DeviceName;
        public string DeviceSerialNumber;
        public int AcquisitionDpi;
    }
}
