/*
 * Holds one attachment as a type string, a file name and its raw bytes, each a plain get/set
 * property.
 */
using System;

namespace Torbeto.Sim.Entidad.WsInterpol.Nominals {

    [System.SerializableAttribute()]

    public class File : object  {
        private string typeField;
        
        private string fileNameField;
        
        private byte[] binDataField;
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        /// <summary>
        /// The setter keeps the caller's array itself, not a copy, so later edits to that array
        /// change binData too.
        /// </summary>
        public byte[] binData {
            get {
                return this.binDataField;
            }
            set {
                this.binDataField = value;
            }
        }
    }
}
