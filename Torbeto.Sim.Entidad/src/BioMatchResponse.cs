using System;

namespace Torbeto.Sim.Entidad
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://validacionbiometrica.example/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8802")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BioMatchResponse
    {

        private int idField;

        private int resultField;

        private string responseStringField;

        private int thresholdField;

        private bool isMatchField;

        private int nScoreField;

        private int nFiqQueryField;

        private int nFiqReferenciaField;

        public int Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public int Result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }

        public string ResponseString
        {
            get
            {
                return this.responseStringField;
            }
            set
            {
                this.responseStringField = value;
            }
        }

        public int Threshold
        {
            get
            {
                return this.thresholdField;
            }
            set
            {
                this.thresholdField = value;
            }
        }

        public bool IsMatch
        {
            get
            {
                return this.isMatchField;
            }
            set
            {
                this.isMatchField = value;
            }
        }

        public int NScore
        {
            get
            {
                return this.nScoreField;
            }
            set
            {
                this.nScoreField = value;
            }
        }

        public int NFiqQuery
        {
            get
            {
                return this.nFiqQueryField;
            }
            set
            {
                this.nFiqQueryField = value;
            }
        }

        public int NFiqReferencia
        {
            get
            {
                return this.nFiqReferenciaField;
            }
            set
            {
                this.nFiqReferenciaField = value;
            }
        }
    }
}
