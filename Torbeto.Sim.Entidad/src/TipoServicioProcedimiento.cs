/*
 * Serializable parameter bag with a person Guid, receipt number and date, verification code,
 * identity document and nationality, name parts, birth date, dependency, session, user, movement
 * and folio identifiers, a procedure number and two error strings. Every member is a plain
 * expression-bodied get/set. The same instance can carry input values and, through sErrorOut and
 * sErrorDescripcionOut, any error text a caller writes back.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de TipoServicioProcedimiento.
	/// </summary>
	[Serializable]
	public class TipoServicioProcedimiento
	{
        private Guid m_uIdPersona;

        private int m_nIdTipoTramite;

        private string m_sNroRecibo;

        /// <summary>
        /// Nullable, so an absent receipt date stays null instead of DateTime.MinValue; the
        /// explicit = null matches the default.
        /// </summary>
        private DateTime? m_dFechaRecibo = null;

        private string m_sCodVerificacion;

        private string m_sIdDocumento;

        private string m_sNumDocIdentidad;

        private string m_sIdPaisNacionalidad;

        private string m_sPrimerApellido;

        private string m_sSegundoApellido;

        private string m_sNombres;

        /// <summary>
        /// Same nullable convention as m_dFechaRecibo; read Value only after checking HasValue.
        /// </summary>
        private DateTime? m_dFechaNacimiento = null;

        private string m_sIdDependencia;

        /// <summary>
        /// Int32 is the same type as int, so the int-typed nIdSesion and nIdUsuario properties
        /// return these fields unchanged.
        /// </summary>
        private Int32 m_nIdSesion;

        private Int32 m_nIdUsuario;

        private string m_sIdMovMigratorio;

        private string m_nroFolio;

        #region Declaraciones

        /// <summary>
        /// sErrorOut and sErrorDescripcionOut sit beside the input fields. Nothing here fills them,
        /// so they stay null until assigned.
        /// </summary>
        private string m_sErrorOut;
	
		private string m_sErrorDescripcionOut;

        #endregion

        public string nroFolio { get => m_nroFolio; set => m_nroFolio = value; }

    public Guid uIdPersona { get => m_uIdPersona; set => m_uIdPersona = value; }
        public int nIdTipoTramite { get => m_nIdTipoTramite; set => m_nIdTipoTramite = value; }
        public string sNroRecibo { get => m_sNroRecibo; set => m_sNroRecibo = value; }
        public DateTime? dFechaRecibo { get => m_dFechaRecibo; set => m_dFechaRecibo = value; }
        public string sCodVerificacion { get => m_sCodVerificacion; set => m_sCodVerificacion = value; }
        public string sIdDocumento { get => m_sIdDocumento; set => m_sIdDocumento = value; }
        public string sNumDocIdentidad { get => m_sNumDocIdentidad; set => m_sNumDocIdentidad = value; }
        public string sIdPaisNacionalidad { get => m_sIdPaisNacionalidad; set => m_sIdPaisNacionalidad = value; }
        public string sPrimerApellido { get => m_sPrimerApellido; set => m_sPrimerApellido = value; }
        public string sSegundoApellido { get => m_sSegundoApellido; set => m_sSegundoApellido = value; }
        public string sNombres { get => m_sNombres; set => m_sNombres = value; }
        public DateTime? dFechaNacimiento { get => m_dFechaNacimiento; set => m_dFechaNacimiento = value; }
        public string sIdDependencia { get => m_sIdDependencia; set => m_sIdDependencia = value; }
        public int nIdSesion { get => m_nIdSesion; set => m_nIdSesion = value; }
        public int nIdUsuario { get => m_nIdUsuario; set => m_nIdUsuario = value; }
        public string sIdMovMigratorio { get => m_sIdMovMigratorio; set => m_sIdMovMigratorio = value; }
        public string sErrorOut { get => m_sErrorOut; set => m_sErrorOut = value; }
        public string sErrorDescripcionOut { get => m_sErrorDescripcionOut; set => m_sErrorDescripcionOut = value; }

        /// <summary>
        /// Declared after the properties but still an ordinary field; member order does not affect
        /// construction or serialization.
        /// </summary>
        private string m_sNumeroTramite;
        public string sNumeroTramite { get => m_sNumeroTramite; set => m_sNumeroTramite = value; }
    }
}
