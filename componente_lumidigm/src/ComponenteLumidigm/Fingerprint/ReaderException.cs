/*
 * Exception for reader failures that carries three things: a user-facing message passed to the
 * base class, a separate internal detail message, and a code from the nested enum. StatusCode
 * turns that code into a number by adding the shared prefix to the enum value.
 */
using System;
using log4net;

namespace ComponenteLumidigm.Fingerprint
{
    public class ReaderException : ApplicationException
    {
        /// <summary>
        /// Prefix to all status codes reported
        /// </summary>
        public static int STATUS_CODE_PREFIX = 1000;

        #region Attributes
        private String _internalMessage = null;
        private Code _internalCode;
        #endregion

        /// <summary>
        /// Members take implicit values from zero in declaration order, so inserting or reordering
        /// members shifts the StatusCode of every later member.
        /// </summary>
        public enum Code
        {
            DLL_NOT_FOUND,

            ERROR_LUMI_QUERY_NUMBER_DEVICES,
            NO_DEVICES_FOUND,
            ERROR_LUMI_QUERY_DEVICE,
            ERROR_LUMI_INIT,
            ERROR_SET_PRESENCE_DETECTION_MODE,
            ERROR_SET_DC_OPTIONS,
            ERROR_SET_PROCESSING_MODE,
            ERROR_GET_PROCESSING_MODE,
            ERROR_LUMI_SET_OPTION,
            ERROR_LUMI_GET_IMAGE_PARAMS,
            LUMI_STATUS_ERROR_TIMEOUT,
            LUMI_STATUS_CANCELLED_BY_USER,
            ERROR_LUMI_CAPTURE_EX,
            ERROR_LUMI_MATCH,
        }

        #region Constructors
        public ReaderException(String message, String internalMessage, Code internalCode) : this(message, internalMessage, internalCode, null) { }

        public ReaderException(String message, String internalMessage, Code internalCode, Exception e)
            : base(message, e)
        {

            // The internal message is kept apart from Message and may be null.
            _internalMessage = internalMessage;
            _internalCode = internalCode;
        }
        #endregion

        #region Error codes
        /// <summary>
        /// Internal message detailing the error
        /// </summary>
        public String InternalMessage
        {
            get { return _internalMessage; }
        }

        public int StatusCode
        {
            // Example: DLL_NOT_FOUND is 0, giving 1000; ERROR_LUMI_MATCH is 14, giving 1014.
            // STATUS_CODE_PREFIX is a public, non-readonly static, so changing it changes every
            // code reported after that point.
            get { return STATUS_CODE_PREFIX + (int)_internalCode;	}
        }
        #endregion
    }
}
