/*
 * Describes one attachment as a type string, a file name and raw bytes, each exposed through a
 * get/set property over a private field.
 */
namespace Torbeto.Sim.Entidad.WsInterpol.Sltd {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    public partial class File {
    
        private string typeField;
    
        private string fileNameField;
    
        private byte[] binDataField;
    
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    
        /// <remarks/>
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
    
        /// <remarks/>
        public byte[] binData {
            // The getter and setter pass the array reference through without copying, so writing
            // into the returned array changes the stored bytes.
            get {
                return this.binDataField;
            }
            set {
                this.binDataField = value;
            }
        }
    }
}
