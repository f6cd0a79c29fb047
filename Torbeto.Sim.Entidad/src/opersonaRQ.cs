/*
 * Describes the person to look up: document type and number, given name, two surnames, birth date
 * and country of origin. Every value is a string passed straight through its property, so callers
 * must do any validation or formatting.
 */
namespace Torbeto.Sim.Entidad
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class opersonaRQ
    {
        private string tipDoc;
        /// <summary>
        /// Kept as a string, so leading zeros in a document number are preserved.
        /// </summary>
        private string numDoc;
        private string nomPer;
        private string apPat;
        private string apMat;
        /// <summary>
        /// The birth date stays as text, and no date format is enforced or parsed here.
        /// </summary>
        private string fecNac;
        private string paisOrigen;

        public string prqTipDoc
        {
            get => this.tipDoc;
            set => this.tipDoc = value;
        }

        public string prqNumDoc
        {
            get => this.numDoc;
            set => this.numDoc = value;
        }

        public string prqNomPer
        {
            get => this.nomPer;
            set => this.nomPer = value;
        }

        public string prqApPat
        {
            get => this.apPat;
            set => this.apPat = value;
        }

        public string prqApMat
        {
            get => this.apMat;
            set => this.apMat = value;
        }

        public string prqFecNac
        {
            get => this.fecNac;
            set => this.fecNac = value;
        }

        public string prqPaisOrigen
        {
            get => this.paisOrigen;
            set => this.paisOrigen = value;
        }
    }
}
