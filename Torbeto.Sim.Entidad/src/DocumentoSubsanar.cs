/*
 * Holds one document record tied to a procedure number, with optional requirement and metadata
 * ids, text fields, validation and correction flags, a byte file and dates, all as auto-properties
 * with no checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DocumentoSubsanar
    {
        public DocumentoSubsanar()
        {
        }

        #region Properties

        public int nIdDocumentoSubsanar { get; set; }
        public string sNumeroTramite { get; set; }
        public int? IdRequisito { get; set; }
        public int? IdDetalleMetadata { get; set; }
        public string sDescDoc { get; set; }
        public string sObservacion { get; set; }
        public bool bValidado { get; set; }
        public bool bSubsanado { get; set; }
        /// <summary>
        /// The property stores the array reference it is given, with no copy or size check.
        /// </summary>
        public byte[] xArchivoSustento { get; set; }
        public DateTime dFechaHoraRegistro { get; set; }
        /// <summary>
        /// This nullable date stays null until a caller sets it, unlike the non-nullable
        /// dFechaHoraRegistro, which starts at DateTime.MinValue.
        /// </summary>
        public DateTime? dFechaHoraASubSanacion { get; set; }
        public int nIdSesion { get; set; }
        public bool bActivo { get; set; }

        #endregion Properties
    }
}
