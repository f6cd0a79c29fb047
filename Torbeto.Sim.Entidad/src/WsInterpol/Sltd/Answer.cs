/*
 * Holds one reply in the WsInterpol.Sltd namespace: a Result code, a numeric other code, request
 * and reference identifiers, a text payload and an array of File attachments. Each public property
 * simply reads or writes its private backing field.
 */
namespace Torbeto.Sim.Entidad.WsInterpol.Sltd {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    public partial class Answer {
    
        /// <summary>
        /// Until assigned, this holds the default value of Result, and resultOtherCodeField below
        /// holds 0.
        /// </summary>
        private Result resultCodeField;
    
        private int resultOtherCodeField;
    
        private string requestIdField;
    
        private string referenceInCountryField;
    
        private string dataField;
    
        /// <summary>
        /// Null until assigned. The setter stores the array reference as given, so the File objects
        /// are shared with whoever set them.
        /// </summary>
        private File[] binaryFileField;
    
        /// <remarks/>
        public Result resultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
            }
        }
    
        /// <remarks/>
        public int resultOtherCode {
            get {
                return this.resultOtherCodeField;
            }
            set {
                this.resultOtherCodeField = value;
            }
        }
    
        /// <remarks/>
        public string requestId {
            get {
                return this.requestIdField;
            }
            set {
                this.requestIdField = value;
            }
        }
    
        /// <remarks/>
        public string referenceInCountry {
            get {
                return this.referenceInCountryField;
            }
            set {
                this.referenceInCountryField = value;
            }
        }
    
        /// <remarks/>
        public string data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    
        /// <remarks/>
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
