/*
 * Holds one ActaRefugio record as plain mutable data: a type and act number, the person it belongs
 * to as a Guid, that person's document id and number, and a control dependency. Each property
 * reads and writes its private field directly, with no checks. [Serializable] lets the runtime
 * serializer write these private fields, so renaming a field changes the stored shape.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class ActaRefugio
    {
        private string m_sTipo;
        private string m_sNumeroActaInadmision;
        private System.Guid m_uIdPersona;
        private string m_sIdDocumento;
        private string m_sNumeroDoc;
        private string m_sDependenciaControl;

        /// <summary>
        /// Sets each string to an empty string and the person id to Guid.Empty, so a new instance
        /// gives non-null values until a caller assigns null.
        /// </summary>
        public ActaRefugio()
        {
            this.sTipo = "";
            this.sNumeroActaInadmision = "";
            this.uIdPersona = Guid.Empty;
            this.sIdDocumento = "";
            this.sNumeroDoc = "";
            this.sDependenciaControl = "";
        }

        public string sTipo { get => m_sTipo; set => m_sTipo = value; }
        public string sNumeroActaInadmision { get => m_sNumeroActaInadmision; set => m_sNumeroActaInadmision = value; }
        public System.Guid uIdPersona { get => m_uIdPersona; set => m_uIdPersona = value; }
        public string sIdDocumento { get => m_sIdDocumento; set => m_sIdDocumento = value; }
        public string sNumeroDoc { get => m_sNumeroDoc; set => m_sNumeroDoc = value; }
        public string sDependenciaControl { get => m_sDependenciaControl; set => m_sDependenciaControl = value; }
    }
}
