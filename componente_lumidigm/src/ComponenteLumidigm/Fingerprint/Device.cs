/*
 * Pairs an SDK device handle with the SDK's device description; afterwards only the handle can be
 * read or replaced, while the stored description has no accessor here.
 */
using ComponenteLumidigm.sdk;
using System.Windows.Forms;

namespace ComponenteLumidigm.Fingerprint
{
    class Device
    {
        #region Attributes
        private uint handle;
        private LumiSDKWrapper.LUMI_DEVICE lumiDevice;
        #endregion

        #region Constructors
        public Device(uint handle, LumiSDKWrapper.LUMI_DEVICE lumiDevice)
        {
            this.handle = handle;
            this.lumiDevice = lumiDevice;
        }
        #endregion

        #region Properties
        public uint Handle {             get { return handle;            }            set { handle = value; }        }
        #endregion
    }
}
