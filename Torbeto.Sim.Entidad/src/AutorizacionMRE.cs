/*
 * Bundles one person's document, name, birth, sex and nationality data with a movement type, a
 * control dependency, an Int64 id and a movement date into a flat serializable record. The
 * constructor initialises every member through its property: strings become empty, nIdAutorizacion
 * becomes 0, and both dates take the local clock at construction time. The properties store and
 * return values unchanged.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable()]
	public class AutorizacionMRE
	{
		private System.String m_sTipo;
		private System.String m_sIdTipoDocumento;
		private System.String m_sNumeroDocumento;
		/// <summary>
		/// This person id is a string, unlike the Guid ids held by Carne and
		/// AgregadoDocExoMultaMigra, so code that moves values between them must format or parse
		/// the Guid itself. Its default here is an empty string, which Guid.Parse rejects with a
		/// FormatException.
		/// </summary>
		private System.String m_uIdPersona;
		private System.DateTime m_dFechaNacimiento;
		private System.String m_sSexo;
		private System.String m_sPrimerApellido;
		private System.String m_sSegundoApellido;
        private System.String m_sNombres;
        /// <summary>
        /// sIdPais and sIdPaisNacionalidad are separate fields. Nothing here keeps them in step, so
        /// each must be set on its own.
        /// </summary>
        private System.String m_sIdPais;
        private System.String m_sTipoMovimiento;
        private System.String m_sIdDependenciaControl;
        /// <summary>
        /// This id is Int64 rather than Int32, so copying it into an int elsewhere overflows for
        /// values above Int32.MaxValue (2,147,483,647).
        /// </summary>
        private System.Int64 m_nIdAutorizacion;
        private System.DateTime m_dFechaMovimiento;
        private System.String m_sIdPaisNacionalidad;
        
		public AutorizacionMRE()
		{
            this.sTipo = "";
            this.sIdTipoDocumento = "";
            this.sNumeroDocumento = "";
            this.uIdPersona = "";
            // Both dates default to DateTime.Now rather than DateTime.MinValue. An unassigned
            // birth or movement date therefore looks the same as one deliberately set to the
            // construction time.
            this.dFechaNacimiento = System.DateTime.Now;
            this.sSexo = "";
            this.sPrimerApellido = "";
            this.sSegundoApellido = "";
            this.sNombres = "";
            this.sIdPais = "";
            this.sTipoMovimiento = "";
            this.sIdDependenciaControl = "";
            this.nIdAutorizacion = 0;
            this.dFechaMovimiento = System.DateTime.Now;
            this.sIdPaisNacionalidad = "";
		}

        public System.String sTipo
        {
            get { return this.m_sTipo; }
            set { this.m_sTipo = value; }
        }
        public System.String sIdTipoDocumento
        {
            get { return this.m_sIdTipoDocumento; }
            set { this.m_sIdTipoDocumento = value; }
        }
        public System.String sNumeroDocumento
        {
            get { return this.m_sNumeroDocumento; }
            set { this.m_sNumeroDocumento = value; }
        }
        public System.String uIdPersona
        {
            get { return this.m_uIdPersona; }
            set { this.m_uIdPersona = value; }
        }
        public System.DateTime dFechaNacimiento
        {
            get { return this.m_dFechaNacimiento; }
            set { this.m_dFechaNacimiento = value; }
        }
        public System.String sSexo
        {
            get { return this.m_sSexo; }
            set { this.m_sSexo = value; }
        }
        public System.String sPrimerApellido
        {
            get { return this.m_sPrimerApellido; }
            set { this.m_sPrimerApellido = value; }
        }
        public System.String sSegundoApellido
        {
            get { return this.m_sSegundoApellido; }
            set { this.m_sSegundoApellido = value; }
        }
        public System.String sNombres
        {
            get { return this.m_sNombres; }
            set { this.m_sNombres = value; }
        }
        public System.String sIdPais
        {
            get { return this.m_sIdPais; }
            set { this.m_sIdPais = value; }
        }
        public System.String sTipoMovimiento
        {
            get { return this.m_sTipoMovimiento; }
            set { this.m_sTipoMovimiento = value; }
        }
        public System.String sIdDependenciaControl
        {
            get { return this.m_sIdDependenciaControl; }
            set { this.m_sIdDependenciaControl = value; }
        }
        public System.Int64 nIdAutorizacion
        {
            get { return this.m_nIdAutorizacion; }
            set { this.m_nIdAutorizacion = value; }
        }
        public System.DateTime dFechaMovimiento
        {
            get { return this.m_dFechaMovimiento; }
            set { this.m_dFechaMovimiento = value; }
        }
        public System.String sIdPaisNacionalidad
        {
            get { return this.m_sIdPaisNacionalidad; }
            set { this.m_sIdPaisNacionalidad = value; }
        }

    }
}
