/*
 * Carries one record with integer ids, a date, observation and state strings, an active flag, and
 * audit session and time values. The constructor assigns every member through its property, so
 * strings start empty rather than null, integers start at zero, the flag starts false and both
 * dates start at construction time. Each property passes values to and from its field unchanged.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable()]
	public class AutorizaControlMigratorio
	{
		private System.String m_sTipo;
		private System.Int32 m_nIdAutorizaControlMigratorio;
		private System.DateTime m_dFecha;
		private System.Int32 m_nIdPersonaNoAutorizada;
		private System.Int32 m_nIdMotivoAutorizaControlMigratorio;
		private System.String m_sObservacion;
		private System.String m_sIdMovMigratorio;
		private System.String m_sEstado;
		private System.Boolean m_bActivo;
		private System.Int32 m_nIdSesion;
		private System.DateTime m_dFechaHoraAud;
        private System.String m_sCodigo;

		/// <summary>
		/// Because the constructor assigns through the properties rather than the fields, any logic
		/// later added to a setter also runs here during construction.
		/// </summary>
		public AutorizaControlMigratorio()
		{
			// Empty strings let callers concatenate these members or call string methods on them
			// before setting them, with no null check.
			this.sTipo = "";
			this.nIdAutorizaControlMigratorio = 0;
			// DateTime.Now is local time and is read separately for dFecha and dFechaHoraAud, so
			// the two values may differ by a few ticks. Callers that need a specific date must
			// overwrite both.
			this.dFecha = System.DateTime.Now;
			this.nIdPersonaNoAutorizada = 0;
			this.nIdMotivoAutorizaControlMigratorio = 0;
			this.sObservacion = "";
			this.sIdMovMigratorio = "";
			this.sEstado = "";
			// Starts false, so an instance counts as inactive until a caller sets bActivo
			// explicitly.
			this.bActivo = false;
			this.nIdSesion = 0;
			this.dFechaHoraAud = System.DateTime.Now;
			this.sCodigo = "";
		}

        public System.String sTipo
        {
            get { return this.m_sTipo; }
            set { this.m_sTipo = value; }
        }
        public System.Int32 nIdAutorizaControlMigratorio
        {
            get { return this.m_nIdAutorizaControlMigratorio; }
            set { this.m_nIdAutorizaControlMigratorio = value; }
        }
        public System.DateTime dFecha
        {
            get { return this.m_dFecha; }
            set { this.m_dFecha = value; }
        }
        public System.Int32 nIdPersonaNoAutorizada
        {
            get { return this.m_nIdPersonaNoAutorizada; }
            set { this.m_nIdPersonaNoAutorizada = value; }
        }
        public System.Int32 nIdMotivoAutorizaControlMigratorio
        {
            get { return this.m_nIdMotivoAutorizaControlMigratorio; }
            set { this.m_nIdMotivoAutorizaControlMigratorio = value; }
        }
        public System.String sObservacion
        {
            get { return this.m_sObservacion; }
            set { this.m_sObservacion = value; }
        }
        public System.String sIdMovMigratorio
        {
            get { return this.m_sIdMovMigratorio; }
            set { this.m_sIdMovMigratorio = value; }
        }
        public System.String sEstado
        {
            get { return this.m_sEstado; }
            set { this.m_sEstado = value; }
        }
        public System.Boolean bActivo
        {
            get { return this.m_bActivo; }
            set { this.m_bActivo = value; }
        }
        public System.Int32 nIdSesion
        {
            get { return this.m_nIdSesion; }
            set { this.m_nIdSesion = value; }
        }
        public System.DateTime dFechaHoraAud
        {
            get { return this.m_dFechaHoraAud; }
            set { this.m_dFechaHoraAud = value; }
        }
        public System.String sCodigo
        {
            get { return this.m_sCodigo; }
            set { this.m_sCodigo = value; }
        }
    }
}
