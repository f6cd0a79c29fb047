/*
 * Runs a fingerprint capture session through GBMSAPI_NET. CaptureFingerprints empties Huellas and
 * builds a new Configuration. It then fills DevList with the attached devices, makes slot 0 the
 * current device and reads that device's image size and feature masks. Last, it shows a modal
 * Form1_UserData built with this manager. Each step stops the sequence on failure, so Huellas
 * stays empty, and every failure except "no device found" is logged and shown in an error box.
 * ExistsFingerprint runs the same enumeration into a local array and touches neither instance
 * state nor the UI.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using GBMSAPI_NET;

using GBMSGUI_NET;
using log4net;

namespace LanbeRia
{
    public class GBDSFingerprintManager
    {
        /// <summary>
        /// Result of the last capture. It is replaced by an empty map when CaptureFingerprints
        /// starts and takes the form's map only when the dialog is not cancelled.
        /// </summary>
        public Dictionary<IdDedo, Huella> Huellas = new Dictionary<IdDedo, Huella>();

        /// <summary>
        /// Buffer of 127 slots that GetAttachedDeviceList fills, matching the 127 entries the
        /// constructor allocates and both loops re-create.
        /// </summary>
        private GBMSAPI_NET.GBMSAPI_NET_Defines.GBMSAPI_NET_DeviceCharacteristicsDefines.GBMSAPI_NET_DeviceInfoStruct[] DevList;
        //Calvinex connect
        internal bool Resolution1000Dpi = false;
        internal bool LCDPresent = false;
        /// <summary>
        /// Width times height of the current device's maximum image. For example, a 1600 by 1500
        /// maximum gives 2400000.
        /// </summary>
        internal int MaxImageBufferSize = 0;
        /// <summary>
        /// Device count written by FillDeviceList. Capture continues only when it is at least 1.
        /// </summary>
        private int DeviceNumber = 0;
        public GBMSAPI_NET.GBMSAPI_NET_Defines.GBMSAPI_NET_DeviceCharacteristicsDefines.GBMSAPI_NET_DeviceInfoStruct CurrentDevice;

        public Configuration DemoConfig;

        private static readonly ILog logger = LogManager.GetLogger(typeof(GBDSFingerprintManager));
        public static XmlSerializer DemoConfigXmlSerializer = new XmlSerializer(typeof(Configuration));
        public static XmlSerializer DemoUsersXmlSerializer = new XmlSerializer(typeof(UserData));

        public GBDSFingerprintManager()
        {
            DevList = new GBMSAPI_NET.GBMSAPI_NET_Defines.GBMSAPI_NET_DeviceCharacteristicsDefines.GBMSAPI_NET_DeviceInfoStruct[127];
        }

        public void CaptureFingerprints()
        {
            // Reset first, so that any early return below leaves no data from a previous capture.
            Huellas = new Dictionary<IdDedo, Huella>();
            LoadConfig();
            if (!FillDeviceList())
            {
                return;
            }

            if (!SelectDevice(0))
            {
                return;
            }
            RunFingerprint();
        }
        
        public bool ExistsFingerprint()
        {
            bool result = false;
            logger.Info("Verificando si existe huellero decadactilar DactyScan84c");
            // Local buffer, so probing leaves DevList and DeviceNumber of the manager unchanged.
            GBMSAPI_NET.GBMSAPI_NET_Defines.GBMSAPI_NET_DeviceCharacteristicsDefines.GBMSAPI_NET_DeviceInfoStruct[] devList = new GBMSAPI_NET.GBMSAPI_NET_Defines.GBMSAPI_NET_DeviceCharacteristicsDefines.GBMSAPI_NET_DeviceInfoStruct[127];
            for (int i = 0; i < 127; i++)
            {
                devList[i] = new GBMSAPI_NET.GBMSAPI_NET_Defines.GBMSAPI_NET_DeviceCharacteristicsDefines.GBMSAPI_NET_DeviceInfoStruct();
            }
            uint usbErrorCode;
            int deviceTotal;
            int errorCode = GBMSAPI_NET.GBMSAPI_NET_LibraryFunctions.GBMSAPI_NET_DeviceSettingRoutines.GBMSAPI_NET_GetAttachedDeviceList(devList, out deviceTotal, out usbErrorCode);
            // A library error or a USB error gives false with only a log entry, unlike
            // FillDeviceList, which also shows a message box.
            if (errorCode != 0)
            {
                logger.Error("GBMSAPI_NET_GetAttachedDeviceList devolvió código de error " + errorCode);
                return result;
            }
            if (usbErrorCode != 0)
            {
                logger.Error("GBMSAPI_NET_GetAttachedDeviceList devolvió código de error de usb" + usbErrorCode);
                return result;
            }
            logger.Info("GBMSAPI_NET_GetAttachedDeviceList devolvió " + deviceTotal + " dispositivos");
            if (deviceTotal < 1)
            {
                return result;
            }

            return true;
        }

        private void LoadConfig()
        {
            DemoConfig = new Configuration();
            // Clears only the 0x00400000 bit of AcquisitionOptions and keeps every other bit as
            // the Configuration constructor set it.
            DemoConfig.AcquisitionOptions &= ~0x00400000u;
        }

        private bool FillDeviceList()
        {
            uint usberr;
            for (int i=0;i<127;i++)
            {
                // Every slot gets a new struct before the call, so SelectDevice never reads an
                // entry left from an earlier enumeration.
                DevList[i] = new GBMSAPI_NET.GBMSAPI_NET_Defines.GBMSAPI_NET_DeviceCharacteristicsDefines.GBMSAPI_NET_DeviceInfoStruct();
            }
            int errorCode = GBMSAPI_NET.GBMSAPI_NET_LibraryFunctions.GBMSAPI_NET_DeviceSettingRoutines.GBMSAPI_NET_GetAttachedDeviceList(DevList, out DeviceNumber, out usberr);
            if (errorCode != 0)
            {
                logger.Error("GBMSAPI_NET_GetAttachedDeviceList devolvió código de error " + errorCode);
                MessageBox.Show("Lista de dispositivos de captura no obtenida (errorcode)", "Captura biométria decadactilar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (usberr != 0)
            {
                logger.Error("GBMSAPI_NET_GetAttachedDeviceList devolvió código de error de usb" + usberr);
                MessageBox.Show("Lista de dispositivos de captura no obtenida (usberr)", "Captura biométria decadactilar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            logger.Info("GBMSAPI_NET_GetAttachedDeviceList devolvió " + DeviceNumber + " dispositivos");
            // A successful call that finds zero devices also stops the capture, but shows no
            // message box.
            if (DeviceNumber < 1)
            {
                return false;
            }

            return true;
        }

        private bool SelectDevice(int Index)
        {
            // Callers pass 0, which holds a filled entry because FillDeviceList returned true only
            // with at least one device.
            CurrentDevice = DevList[Index];
            int errorCode;
            errorCode = GBMSAPI_NET.GBMSAPI_NET_LibraryFunctions.GBMSAPI_NET_DeviceSettingRoutines.GBMSAPI_NET_SetCurrentDevice(CurrentDevice.DeviceID, CurrentDevice.DeviceSerialNumber);
            if (errorCode != 0)
            {
                logger.Error("GBMSAPI_NET_SetCurrentDevice devolvió " + errorCode);
                MessageBox.Show("Conexión no realizada a dispositivo biométrico (SetCurrentDevice)", "Captura biométria decadactilar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            uint width, height;
            GBMSAPI_NET.GBMSAPI_NET_LibraryFunctions.GBMSAPI_NET_DeviceCharacteristicsRoutines.GBMSAPI_NET_GetMaxImageSize(out width, out height);
            // Computed as a product of the two reported dimensions, as int.
            MaxImageBufferSize = (int)(width * height);
            uint deviceFeatures;
            GBMSAPI_NET.GBMSAPI_NET_LibraryFunctions.GBMSAPI_NET_DeviceCharacteristicsRoutines.GBMSAPI_NET_GetDeviceFeatures(out deviceFeatures);
            // Recomputed on each selection from the feature word tested with mask 4u.
            if (GBMSGUI.CheckMask(deviceFeatures, 4u))
            {
                Resolution1000Dpi = true;
            }
            else
            {
                Resolution1000Dpi = false;
            }
            uint optionalExternalEquip;
            errorCode = GBMSAPI_NET.GBMSAPI_NET_LibraryFunctions.GBMSAPI_NET_DeviceCharacteristicsRoutines.GBMSAPI_NET_GetOptionalExternalEquipment(out optionalExternalEquip);
            if (errorCode != 0)
            {
                logger.Error("GBMSAPI_NET_GetOptionalExternalEquipment devolvió " + errorCode);
                MessageBox.Show("Conexión no realizada a dispositivo biométrico (GetOptionalExternalEquipment)", "Captura biométria decadactilar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Set from the optional equipment word tested with mask 8u. The flag is assigned only
            // in this branch.
            if (GBMSGUI.CheckMask(optionalExternalEquip, 8u))
            {
                LCDPresent = true;
            }

            return true;
        }

        private void RunFingerprint()
        {
            // The form receives this manager only after device selection has set the fields above.
            var form = new Form1_UserData(this);
            form.ViewMode = false;
            form.FingerprintCard = false;

            // On Cancel, Huellas keeps the empty map created at the start. Any other result copies
            // the form's map.
            if (form.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            Huellas = form.Huellas;
        }
    }
}
