/*
 * Holds one document attached to a migration alert: the file bytes, its type id, observations, and
 * links to a movement and a person, plus several flags and a code. The class has no behaviour
 * beyond storing values; callers fill it through the properties after construction. The
 * constructor gives every field a known starting value, so a fresh instance never has null
 * strings, while the file bytes and the person id start out null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Runtime serialization copies every private field, including the whole byte array in
    /// m_xDocumento, so large files make the serialized object large. Any field added later is
    /// serialized too.
    /// </summary>
    [Serializable]    
    public class AlertaMigratoriaDocumento
    {
        #region Atributos
        private string m_sTipo;
        private int m_nIdAlertaMigratoriaDocumento;
        private string m_sIdMovMigratorio;
        /// <summary>
        /// Nullable so that a document can exist without a linked person. The constructor sets it
        /// to null, so readers must check HasValue before reading Value.
        /// </summary>
        private Nullable<Guid> m_uIdPersona;
        private int m_nIdAlertaMigratoria;
        private int m_nIdTipoArchivo;
        private string m_sObservaciones;
        /// <summary>
        /// Starts as null rather than an empty array, so code that reads Length or writes the bytes
        /// out must check for null first.
        /// </summary>
        private byte[] m_xDocumento;
        private Boolean m_bActivo;
        private int m_nIdSesion;
        private Boolean m_bEnvioCorreo;
        private Boolean m_bGeneraMovMigra;
        private Int32 m_nCodigo;
        #endregion

        #region Propiedades
        public string sTipo
        {
            get { return m_sTipo; }
            set { m_sTipo = value; }
        }
        public int nIdAlertaMigratoriaDocumento
        {
            get { return m_nIdAlertaMigratoriaDocumento; }
            set { m_nIdAlertaMigratoriaDocumento = value; }
        }
        public string sIdMovMigratorio
        {
            get { return m_sIdMovMigratorio; }
            set { m_sIdMovMigratorio = value; }
        }
        public Nullable<Guid> uIdPersona
        {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }
        public int nIdAlertaMigratoria
        {
            get { return m_nIdAlertaMigratoria; }
            set { m_nIdAlertaMigratoria = value; }
        }
        public int nIdTipoArchivo
        {
            get { return m_nIdTipoArchivo; }
            set { m_nIdTipoArchivo = value; }
        }
        public string sObservaciones
        {
            get { return m_sObservaciones; }
            set { m_sObservaciones = value; }
        }
        public byte[] xDocumento
        {
            get { return m_xDocumento; }
            set { m_xDocumento = value; }
        }
        public Boolean bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }
        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
        public Boolean bEnvioCorreo
        {
            get { return m_bEnvioCorreo; }
            set { m_bEnvioCorreo = value; }
        }
        public Boolean bGeneraMovMigra
        {
            get { return m_bGeneraMovMigra; }
            set { m_bGeneraMovMigra = value; }
        }
        public Int32 nCodigo
        {
            get { return m_nCodigo; }
            set { m_nCodigo = value; }
        }
        #endregion

        /// <summary>
        /// Strings start as "" so callers can compare or concatenate them without null checks.
        /// nIdAlertaMigratoriaDocumento is not assigned here and keeps the int default 0, like the
        /// other ids.
        /// </summary>
        public AlertaMigratoriaDocumento()
        {
            this.sTipo = "";
            this.nIdAlertaMigratoria = 0;
            this.sIdMovMigratorio = "";
            this.uIdPersona = null;
            this.nIdTipoArchivo = 0;
            this.sObservaciones = "";
            this.xDocumento = null;            
            this.bActivo = false;
            this.nIdSesion = 0;
            this.bEnvioCorreo = false;
            this.bGeneraMovMigra = false;
            this.nCodigo = 0;
        }
    }
}
