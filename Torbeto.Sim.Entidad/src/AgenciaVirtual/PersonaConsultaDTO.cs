/*
 * Carries the inputs of a person lookup as one mutable object: a query type number, a document id
 * and number, several dates, parents' names, birth place codes, a verification code and a
 * born-abroad flag. Each property is a direct pass-through to its field, and there is no
 * constructor, so each string starts as null, the int as 0 and the bool as false. It is marked
 * [Serializable], so the runtime serializer copies these private fields as they stand.
 */
namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    using System;

    [Serializable]
    public class PersonaConsultaDTO
    {
        /// <summary>
        /// Plain int with no range check; its values are set and read elsewhere.
        /// </summary>
        private int m_nTipoConsulta;
        private string m_sIdDocumento;
        private string m_sNumeroDocumento;
        /// <summary>
        /// The fields with a d prefix are typed string, not DateTime, so no parsing or format check
        /// happens here; whatever text the caller puts in is what a reader gets back.
        /// </summary>
        private string m_dFechaEmision;
        private string m_dFechaVencimiento;
        private string m_dFechaCaducidad;
        private string m_dFechaUltMovMigra;
        private string m_sIdPaisNacionalidad;
        private string m_sNombrePadre;
        private string m_sNombreMadre;
        private string m_dFechaNacimiento;
        private string m_sIdDepartamento;
        private string m_sIdProvincia;
        private string m_sIdDistrito;
        private string m_sCodVerificacion;
        /// <summary>
        /// Only non-string field besides nTipoConsulta; it is false until set, so "not set" and
        /// "false" look the same.
        /// </summary>
        private bool m_bNacidoExtranjero;

        public int nTipoConsulta { get => m_nTipoConsulta; set => m_nTipoConsulta = value; }
        public string sIdDocumento { get => m_sIdDocumento; set => m_sIdDocumento = value; }
        public string sNumeroDocumento { get => m_sNumeroDocumento; set => m_sNumeroDocumento = value; }
        public string dFechaEmision { get => m_dFechaEmision; set => m_dFechaEmision = value; }
        public string dFechaVencimiento { get => m_dFechaVencimiento; set => m_dFechaVencimiento = value; }
        public string dFechaCaducidad { get => m_dFechaCaducidad; set => m_dFechaCaducidad = value; }
        public string dFechaUltMovMigra { get => m_dFechaUltMovMigra; set => m_dFechaUltMovMigra = value; }
        public string sIdPaisNacionalidad { get => m_sIdPaisNacionalidad; set => m_sIdPaisNacionalidad = value; }
        public string sNombrePadre { get => m_sNombrePadre; set => m_sNombrePadre = value; }
        public string sNombreMadre { get => m_sNombreMadre; set => m_sNombreMadre = value; }
        public string dFechaNacimiento { get => m_dFechaNacimiento; set => m_dFechaNacimiento = value; }
        public string sIdDepartamento { get => m_sIdDepartamento; set => m_sIdDepartamento = value; }
        public string sIdProvincia { get => m_sIdProvincia; set => m_sIdProvincia = value; }
        public string sIdDistrito { get => m_sIdDistrito; set => m_sIdDistrito = value; }
        public string sCodVerificacion { get => m_sCodVerificacion; set => m_sCodVerificacion = value; }
        public bool bNacidoExtranjero { get => m_bNacidoExtranjero; set => m_bNacidoExtranjero = value; }
    }
}
