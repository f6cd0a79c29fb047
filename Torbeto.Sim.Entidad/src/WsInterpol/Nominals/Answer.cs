/*
 * Holds one reply: a Result code, a second int code, the request id, a reference string, a text
 * payload and an array of File attachments. Each member is a plain property over a field ending in
 * Field, and Answer has no logic of its own.
 */
using System;

namespace Torbeto.Sim.Entidad.WsInterpol.Nominals {

    [System.SerializableAttribute()]
    public class Answer : object {

        private Result resultCodeField;

        /// <summary>
        /// An int, so it reads 0 when not set.
        /// </summary>
        private int resultOtherCodeField;

        private string requestIdField;

        private string referenceInCountryField;

        private string dataField;

        /// <summary>
        /// The array is stored and returned by reference, so changes made to it after assignment
        /// show through binaryFile. It is null until set.
        /// </summary>
        private File[] binaryFileField;

        public Result resultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
            }
        }

        public int resultOtherCode {
            get {
                return this.resultOtherCodeField;
            }
            set {
                this.resultOtherCodeField = value;
            }
        }

        public string requestId {
            get {
                return this.requestIdField;
            }
            set {
                this.requestIdField = value;
            }
        }

        public string referenceInCountry {
            get {
                return this.referenceInCountryField;
            }
            set {
                this.referenceInCountryField = value;
            }
        }

        public string data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }

        public File[] binaryFile {
            get {
                return this.binaryFileField;
            }
            set {
                this.binaryFileField = value;
            }
        }
    }
}
