/*
 * Serializable detail row under a parent nIdPermisoMas id. It holds three document references,
 * each stored as a string number plus a nullable date: sNumInforme/dNumInforme,
 * sDicLegal/dDicLegal and sResolSuper/dResolSuper. It also has an active flag, audit session and
 * timestamp, and an integer nTipo. Properties are direct field accessors with no validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Entidad MasDe183DiasDetalle
    /// </summary>
    [Serializable]
    public class MasDe183DiasDetalle
    {
        #region Constructor

        /// <summary> Constructor de la clase MasDe183DiasDetalle
        /// </summary>
        public MasDe183DiasDetalle() { }

        #endregion

        #region Members

        /// <summary>
        /// The row's own id comes first, then the parent id it belongs to. Both default to 0 when
        /// unset.
        /// </summary>
        private int m_nIdPermisoMasDet;
        private int m_nIdPermisoMas;
        private string m_sNumInforme;
        /// <summary>
        /// Each date is nullable, so a reference number can exist without a date. The class does
        /// not require a number and its date to be set together.
        /// </summary>
        private DateTime? m_dNumInforme;
        private string m_sDicLegal;
        private DateTime? m_dDicLegal;
        private string m_sResolSuper;
        private DateTime? m_dResolSuper;
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        private bool m_bActivo;
        private int m_nIdSesion;
        /// <summary>
        /// Not nullable, so an unset audit time reads as DateTime.MinValue.
        /// </summary>
        private DateTime m_dFechaHoraAud;
        /// <summary>
        /// A plain int. No set of allowed values is defined in this class.
        /// </summary>
        private int m_nTipo;

        #endregion

        #region Properties

        /// <summary>
        /// Id de PEL Masde 183 detalle
        /// </summary>
        public int nIdPermisoMasDet
        {
            get { return m_nIdPermisoMasDet; }
            set { m_nIdPermisoMasDet = value; }
        }

        /// <summary>
        /// Id del Permiso Masde minuta
        /// </summary>
        public int nIdPermisoMas
        {
            get { return m_nIdPermisoMas; }
            set { m_nIdPermisoMas = value; }
        }

        /// <summary>
        /// Num Informe
        /// </summary>
        public string sNumInforme
        {
            get { return m_sNumInforme; }
            set { m_sNumInforme = value; }
        }
        /// <summary>
        /// fecha Num Informe
        /// </summary>
        public DateTime? dNumInforme
        {
            get { return m_dNumInforme; }
            set { m_dNumInforme = value; }
        }

        /// <summary>
        /// Dictamen Legal
        /// </summary>
        public string sDicLegal
        {
            get { return m_sDicLegal; }
            set { m_sDicLegal = value; }
        }


        /// <summary>
        /// fecha Dictamen Legal
        /// </summary>
        public DateTime? dDicLegal
        {
            get { return m_dDicLegal; }
            set { m_dDicLegal = value; }
        }

        /// <summary>
        /// Resolución Superintendente
        /// </summary>
        public string sResolSuper
        {
            get { return m_sResolSuper; }
            set { m_sResolSuper = value; }
        }

        /// <summary>
        /// fecha Resolución Superintendente
        /// </summary>
        public DateTime? dResolSuper
        {
            get { return m_dResolSuper; }
            set { m_dResolSuper = value; }
        }

        /// <summary>
        /// Activo
        /// </summary>
        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        /// <summary>
        /// Id de Sesion
        /// </summary>
        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }

        /// <summary>
        /// Fecha y Hora de mofificación del registro
        /// </summary>
        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        /// <summary>
        /// Tipo de entidad
        /// </summary>
        public int nTipo
        {
            get { return m_nTipo; }
            set { m_nTipo = value; }
        }

        #endregion
    }
}
