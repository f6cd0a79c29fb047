/*
 * Translates between byte device IDs and device name strings in both directions, and defines named
 * constant sets for sequence types, image size standards, compressions and GUI languages. The two
 * lookup methods mirror each other: every ID from 1 to 15 maps to one name, and that name maps
 * back to the same ID. Failed lookups give an empty string or 0, and 0 is never assigned to a
 * device.
 */
using System;

namespace LanbeRia
{
	public class Utils
	{
		/// <summary>
		/// Any ID outside 1 to 15 falls to the default case and yields an empty string. For
		/// example, 8 gives "MC500" and 16 gives "".
		/// </summary>
		public static string GetDeviceName( byte DeviceID)
		{
			string deviceName = "";
			switch(DeviceID)
			{
				case 6: 
					deviceName = "DactyScan40";
					break;
				case 1:
					deviceName = "DactyScan84";
					break;
				case 3:
					deviceName = "MultiScan1000";
					break;
				case 2:
					deviceName = "MultiScan500";
					break;
				case 5:
					deviceName = "PoliScan2";
					break;
				case 4:
					deviceName = "Visascan3";
					break;
				case 7:
					deviceName = "DactyScan26";
					break;
				case 8:
					deviceName = "MC500";
					break;
				case 9:
					deviceName = "MSC500";
					break;
				case 10:
					deviceName = "DactyScan40i";
					break;
				case 11:
					deviceName = "DactyScan84c";
					break;
				case 12:
					deviceName = "MC517";
					break;
				case 13:
					deviceName = "MSC517";
					break;
                case 14:
                    deviceName = "DactyScan32";
                    break;
                case 15:
                    deviceName = "MS527";
                    break;
				default:
					deviceName = "";
					break;
			}//switch
			return deviceName;

		}//Get DeviceName
		

		/// <summary>
		/// The string switch compares exactly and case-sensitively, so "mc500" returns 0, not 8. A
		/// null or unknown name matches no case and keeps the initial 0, so callers can test for 0
		/// to detect a name that was not recognised.
		/// </summary>
		public static byte GetDeviceIDFromName( string DeviceName )
		{
			byte deviceID = 0;
			switch( DeviceName )
			{
				case "DactyScan40": 
					deviceID = 6;
					break;
				case "DactyScan84":
					deviceID =1;
					break;
				case "MultiScan1000":
					deviceID = 3;
					break;
				case "MultiScan500":
					deviceID = 2;
					break;
				case "PoliScan2":
					deviceID = 5;
					break;
				case "Visascan3":
					deviceID = 4;
					break;
				case "DactyScan26":
					deviceID = 7;
					break;
				case "MC500":
					deviceID = 8;
					break;
				case "MSC500":
					deviceID = 9;
					break;
				case "DactyScan40i":
					deviceID = 10;
					break;
				case "DactyScan84c":
					deviceID = 11;
					break;
				case "MC517":
					deviceID = 12;
					break;
				case "MSC517":
					deviceID = 13;
					break;
                case "DactyScan32":
                    deviceID = 14;
                    break;
                case "MS527":
                    deviceID = 15;
                    break;

			}//switch
			return deviceID;
		}//end GetDeviceIDFromName

	}
	//Sequence Type
	public class SequenceType
	{
		/// <summary>
		/// Each value is a distinct single bit, so sequences can be combined with bitwise OR and
		/// tested with AND. For example, Slaps | Rolled is 0x5.
		/// </summary>
		public const uint Slaps = 0x00000001;
		public const uint SingleFlat = 0x00000002;
		public const uint Rolled = 0x00000004;
		public const uint Palms = 0x00000008;
		public const uint RolledJoints = 0x00000010;
		public const uint FlatJointSides = 0x00000020;
		public const uint RolledTips = 0x00000040;
		public const uint RolledThenars = 0x00000080;
	}

 
	public class ImageSizeStandards
	{
		//Image Size Standards
		public const int Custom = 0;
		public const int ANSI_NIST_ITL_1_2000 = 1;
		public const int ANSI_NIST_ITL_1_2000_INTERPOL = 2;
		public const int ISO_IEC_FCD_19794_4 = 3;
		public const int ANSI_NIST_ITL_1_2007 = 4;
		public const int GA_CHINA = 5;
	}

	public class ImageCompressions
	{
		//Image Compression
		public const int WSQ = 1;
		public const int JPEG2000 = 2;

	}

	public class GUILanguages
	{
		//GUI Languages
		public const int English = 0;
		public const int Italian = 1;
		public const int Chinese = 2;
        public const int Castellano = 3;
	}
}
