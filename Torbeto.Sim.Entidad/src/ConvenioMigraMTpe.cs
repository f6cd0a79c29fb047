/*
 * Carries one ConvenioMigraMTpe record: Expediente, surnames and name, nationality, contract
 * start, end and approval dates, RazonSocial and NumRUC, OrigenContrato, and document type and
 * number, plus a Respuesta flag for whether the transaction succeeded. Every property is a plain
 * pass-through to its field. The optional dates and OrigenContrato are nullable, so an absent
 * value reads as null rather than a default date or 0.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Entidad para Convenio Migraciones - Mtpe
    /// </summary>
    [Serializable()]
    public class ConvenioMigraMTpe
    {
        #region					:: CONSTRUCTOR ClassNames ::

        /// <summary>
        /// Leaves every field at its default: strings and the nullable dates and OrigenContrato are
        /// null, and Respuesta is false.
        /// </summary>
        public ConvenioMigraMTpe()
        {
        }

        /// <summary>
        /// Constructor a nivel de persona primaria y numero de tramite
        /// </summary>

        public ConvenioMigraMTpe(string m_NumeroTramite, Guid m_IdPersona)
        {

        }

        #endregion

        #region					:: VARIABLES PRIVADAS ::

        private string m_sExpediente;
        private string m_sPaterno;
        private string m_sMaterno;
        private string m_sNombre;
        private string m_sNacionalidad;
        /// <summary>
        /// The start, end and approval dates are independent nullable values. Nothing checks that
        /// FechaInicioContrato comes before FechaFinContrato, so callers must compare them and
        /// handle null themselves.
        /// </summary>
        private DateTime? m_dFechaInicioContrato;
        private DateTime? m_dFechaFinContrato;
        private string m_sRazonSocial;
        private string m_sNumRUC;
        private DateTime? m_dFechaAprobContrato;
        /// <summary>
        /// OrigenContrato is int?, so null (never provided) stays distinct from 0.
        /// </summary>
        private int? m_nOrigenContrato;
        private string m_sTipoDoc;
        private string m_sNumDoc;

        /// <summary>
        /// Respuesta starts false, so an instance reports failure unless code explicitly sets it to
        /// true.
        /// </summary>
        private bool m_bRespuesta;

        #endregion

        #region					:: DECLARACION DE PROPIEDADES ::

        public string Expediente
        {
            get { return m_sExpediente; }
            set { m_sExpediente = value; }
        }

        public string Paterno
        {
            get { return m_sPaterno; }
            set { m_sPaterno = value; }
        }

        public string Materno
        {
            get { return m_sMaterno; }
            set { m_sMaterno = value; }
        }

        public string Nombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        public string Nacionalidad
        {
            get { return m_sNacionalidad; }
            set { m_sNacionalidad = value; }
        }

        public DateTime? FechaInicioContrato
        {
            get { return m_dFechaInicioContrato; }
            set { m_dFechaInicioContrato = value; }
        }

        public DateTime? FechaFinContrato
        {
            get { return m_dFechaFinContrato; }
            set { m_dFechaFinContrato = value; }
        }
        public string RazonSocial
        {
            get { return m_sRazonSocial; }
            set { m_sRazonSocial = value; }
        }

        public string NumRUC
        {
            get { return m_sNumRUC; }
            set { m_sNumRUC = value; }
        }

        public DateTime? FechaAprobContrato
        {
            get { return m_dFechaAprobContrato; }
            set { m_dFechaAprobContrato = value; }
        }

        public int? OrigenContrato
        {
            get { return m_nOrigenContrato; }
            set { m_nOrigenContrato = value; }
        }

        public string TipoDoc
        {
            get { return m_sTipoDoc; }
            set { m_sTipoDoc = value; }
        }
        public string NumDoc
        {
            get { return m_sNumDoc; }
            set { m_sNumDoc = value; }
        }

        /// <summary>
        /// Indicador de Buena Ejecución de la transacción.
        /// </summary>
        public bool Respuesta
        {
            get { return m_bRespuesta; }
            set { m_bRespuesta = value; }
        }

        #endregion
    }
}
