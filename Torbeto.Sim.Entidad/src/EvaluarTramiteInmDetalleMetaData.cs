/*
 * Holds one detail row of metadata attached to a requirement in a procedure evaluation: ids, a
 * document date, number, verification code, issuing country, document type, a declaration text, a
 * profession id, a presented flag and a description. Value-type fields are nullable, so each can
 * mean "no value" as well as 0 or false. There is no constructor and no checking; properties map
 * straight to fields.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class EvaluarTramiteInmDetalleMetaData
    {
        /// <summary>
        /// int? lets null mean "not given", kept apart from a real id of 0.
        /// </summary>
        private int? m_nidDetalleMetadata;
        private int? m_nIdRequisito;
        /// <summary>
        /// Null when no document date was supplied; a real DateTime value otherwise.
        /// </summary>
        private DateTime? m_dFechaDocumento;
        private string m_sNumeroDocumento;
        private string m_sCodigoVerificacion;
        private string m_sPaisEmision;
        private string m_sIdTipoDocumento;
        private string m_sTextoDeclaracion;
        private string m_sIdProfesion;
        /// <summary>
        /// Three states: true, false, or null when nothing was recorded.
        /// </summary>
        private bool? m_bpresentado;
        private string m_sDescripcionDetalle;

        public int? nidDetalleMetadata { get => m_nidDetalleMetadata; set => m_nidDetalleMetadata = value; }
        public int? nIdRequisito { get => m_nIdRequisito; set => m_nIdRequisito = value; }
        public DateTime? dFechaDocumento { get => m_dFechaDocumento; set => m_dFechaDocumento = value; }
        public string sNumeroDocumento { get => m_sNumeroDocumento; set => m_sNumeroDocumento = value; }
        public string sCodigoVerificacion { get => m_sCodigoVerificacion; set => m_sCodigoVerificacion = value; }
        public string sPaisEmision { get => m_sPaisEmision; set => m_sPaisEmision = value; }
        public string sIdTipoDocumento { get => m_sIdTipoDocumento; set => m_sIdTipoDocumento = value; }
        public string sTextoDeclaracion { get => m_sTextoDeclaracion; set => m_sTextoDeclaracion = value; }
        public string sIdProfesion { get => m_sIdProfesion; set => m_sIdProfesion = value; }
        public bool? bpresentado { get => m_bpresentado; set => m_bpresentado = value; }
        public string sDescripcionDetalle { get => m_sDescripcionDetalle; set => m_sDescripcionDetalle = value; }
    }
}
