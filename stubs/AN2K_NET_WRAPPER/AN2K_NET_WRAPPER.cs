// Stand-in for the scanner maker's ANSI/NIST-ITL (AN2K) record library wrapper: only the codes and the
// tagged-record members the capture part calls. Records are kept in memory; nothing is written out.
using System;
using System.Collections.Generic;

namespace AN2K_NET_WRAPPER
{
    public static class NW_AN2K_ERRORS
    {
        public const int NW_AN2K_DLL_NO_ERROR = 0;
        public const int NW_AN2K_DLL_BAD_PARAMETER = -1;
        public const int NW_AN2K_DLL_MEMORY = -2;
        public const int NW_AN2K_DLL_GENERIC = -3;
        public const int NW_AN2K_DLL_RECORD_NOT_FOUND = -4;
        public const int NW_AN2K_DLL_FIELD_NOT_FOUND = -5;
        public const int NW_AN2K_DLL_EXCEPTION = -6;
        public const string NW_AN2K_DLL_EXCEPTION_STRING = "Exception";
    }

    /// <summary>Finger position codes of the ANSI/NIST-ITL standard.</summary>
    public static class NW_AN2K_FINGER_POSITIONS
    {
        public const string NW_ETFS_14_FGP_UNKNOWN = "0";
        public const string NW_ETFS_14_FGP_RIGHT_THUMB = "1";
        public const string NW_ETFS_14_FGP_RIGHT_INDEX = "2";
        public const string NW_ETFS_14_FGP_RIGHT_MIDDLE = "3";
        public const string NW_ETFS_14_FGP_RIGHT_RING = "4";
        public const string NW_ETFS_14_FGP_RIGHT_LITTLE = "5";
        public const string NW_ETFS_14_FGP_LEFT_THUMB = "6";
        public const string NW_ETFS_14_FGP_LEFT_INDEX = "7";
        public const string NW_ETFS_14_FGP_LEFT_MIDDLE = "8";
        public const string NW_ETFS_14_FGP_LEFT_RING = "9";
        public const string NW_ETFS_14_FGP_LEFT_LITTLE = "10";
    }

    /// <summary>Amputation codes of the ANSI/NIST-ITL standard.</summary>
    public static class NW_AN2K_AMPUTATION_CODES
    {
        public const string NW_AMPUTATION = "XX";
        public const string NW_UNABLE_TO_PRINT = "UP";
    }
}

namespace An2k_Engine_Net_Wrapper
{
    using AN2K_NET_WRAPPER;

    public class An2kEngineNw_FieldForTaggedRecord
    {
        internal int FieldId;
        private string[] values;

        public int CreateFromValues(int RecordType, int FieldId, string[] Values)
        {
            if (Values == null) return NW_AN2K_ERRORS.NW_AN2K_DLL_BAD_PARAMETER;
            this.FieldId = FieldId;
            values = (string[])Values.Clone();
            return NW_AN2K_ERRORS.NW_AN2K_DLL_NO_ERROR;
        }

        public int GetValuesFromItems(out string[] Values)
        {
            Values = values == null ? null : (string[])values.Clone();
            return values == null ? NW_AN2K_ERRORS.NW_AN2K_DLL_FIELD_NOT_FOUND : NW_AN2K_ERRORS.NW_AN2K_DLL_NO_ERROR;
        }
    }

    public class An2kEngineNw_TaggedRecord
    {
        private readonly List<An2kEngineNw_FieldForTaggedRecord> fields = new List<An2kEngineNw_FieldForTaggedRecord>();
        private int recordType;

        /// <summary>A record of the given type holding only its IDC field (field 2).</summary>
        public int CreateEmpty(int RecordType, int Idc)
        {
            recordType = RecordType;
            fields.Clear();
            An2kEngineNw_FieldForTaggedRecord idc = new An2kEngineNw_FieldForTaggedRecord();
            idc.CreateFromValues(RecordType, 2, new[] { Idc.ToString() });
            fields.Add(idc);
            return NW_AN2K_ERRORS.NW_AN2K_DLL_NO_ERROR;
        }

        public int InsertField(An2kEngineNw_FieldForTaggedRecord Field)
        {
            if (Field == null) return NW_AN2K_ERRORS.NW_AN2K_DLL_BAD_PARAMETER;
            fields.RemoveAll(f => f.FieldId == Field.FieldId);
            fields.Add(Field);
            return NW_AN2K_ERRORS.NW_AN2K_DLL_NO_ERROR;
        }

        public An2kEngineNw_FieldForTaggedRecord SearchField(int FieldId)
        {
            return fields.Find(f => f.FieldId == FieldId);
        }
    }
}
