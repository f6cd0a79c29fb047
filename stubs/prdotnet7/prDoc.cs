// Stand-in for the passport reader SDK (prdotnet7): a document read by the reader and the fields
// BioDocumento takes from it. Written from its callers.
using System.Collections.Generic;

namespace pr
{
    public enum prDocField
    {
        prDFIdNumber,
        prDFRawDocType,
        prDFIssuingState,
        prDFSurname,
        prDFGivenNames,
        prDFNationality,
        prDFExpirationDate,
        prDFBirthDate,
        prDFGender,
        prDFLine1
    }

    /// <summary>A document as read by the reader: its fields as text; a field not read is empty.</summary>
    public class prDoc
    {
        private readonly IDictionary<prDocField, string> campos;

        public prDoc(IDictionary<prDocField, string> campos)
        {
            this.campos = campos;
        }

        public string Field(prDocField campo)
        {
            string valor;
            return campos.TryGetValue(campo, out valor) ? valor : "";
        }
    }
}
