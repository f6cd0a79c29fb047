/*
 * Holds one record as a serializable data object. It has two parallel name sets (suffix Per and
 * suffix Ext), each paired with an optional Guid id. It also carries the procedure number, an
 * organization id, notary and deed data, and report and opinion numbers with their dates. Every
 * property reads or writes its field directly, with no validation or derived value, so consistency
 * between ids and names is left to callers.
 */
using System;
namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class RenunciaNac
	{
		/// <summary>
		/// Field declaration order differs from property order. Since Serializable formatters use
		/// field names, reordering is harmless but renaming a field is not.
		/// </summary>
		private string m_NumeroTramite;
		private string m_NombrePer;
		private string m_PaternoPer;
		private string m_MaternoPer;
		private String m_PaisNacionalidadObt;
		private String m_NumeroDNI;
		private DateTime? m_FechaRenuncia;
		private String m_NombreExt;
		private String m_PaternoExt;
		private String m_MaternoExt;
		/// <summary>
		/// Nullable Guids, so either person id can be absent while the matching name fields are
		/// still filled.
		/// </summary>
		private Guid? m_IdPersonaExt;
        private Guid? m_IdPersonaPer;
		/// <summary>
		/// Plain Int32: 0 when unset, with no null state like the Guid? ids above.
		/// </summary>
		private Int32 m_IdOrganizacion;
		private string m_NombreNotaria;
		private String m_NumeroEscritura;
		/// <summary>
		/// Unlike the other dates here this one is not nullable, so an unset value reads
		/// DateTime.MinValue; code that needs to tell "no date" apart must compare against that
		/// value.
		/// </summary>
		private DateTime m_FechaEscritura;
		private String m_NumInforme;
		private DateTime? m_FechaInforme;
		/// <summary>
		/// Stays false on a newly built object until a caller sets it.
		/// </summary>
		private Boolean m_Anulado;
		private String m_NumDictamen;
		private DateTime? m_FechaDictamen;

		public RenunciaNac()
		{
		}

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public string NombrePer
        {
            get { return m_NombrePer; }
            set { m_NombrePer = value; }
        }

        public string PaternoPer
        {
            get { return m_PaternoPer; }
            set { m_PaternoPer = value; }
        }

        public string MaternoPer
        {
            get { return m_MaternoPer; }
            set { m_MaternoPer = value; }
        }

        public string NombreExt
        {
            get { return m_NombreExt; }
            set { m_NombreExt = value; }
        }

        public string PaternoExt
        {
            get { return m_PaternoExt; }
            set { m_PaternoExt = value; }
        }

        public string MaternoExt
        {
            get { return m_MaternoExt; }
            set { m_MaternoExt = value; }
        }

        public String PaisNacionalidadObt
        {
            get { return m_PaisNacionalidadObt; }
            set { m_PaisNacionalidadObt = value; }
        }

        public String NumeroDNI
        {
            get { return m_NumeroDNI; }
            set { m_NumeroDNI = value; }
        }

        public DateTime? FechaRenuncia
        {
            get { return m_FechaRenuncia; }
            set { m_FechaRenuncia = value; }
        }

        public Guid? IdPersonaExt
        {
            get { return m_IdPersonaExt; }
            set { m_IdPersonaExt = value; }   
        }

        public Guid? IdPersonaPer
        {
            get { return m_IdPersonaPer; }
            set { m_IdPersonaPer = value; }
        }

        public string NumInforme
        {
            get { return m_NumInforme; }
            set { m_NumInforme = value; }
        }

        public DateTime? FechaInforme
        {
            get { return m_FechaInforme; }
            set { m_FechaInforme = value; }
        }

        public Int32 IdOrganizacion
        {
            get { return m_IdOrganizacion; }
            set { m_IdOrganizacion = value; }
        }

        public string NombreNotaria
        {
            get { return m_NombreNotaria; }
            set { m_NombreNotaria = value; }
        }

        public String NumeroEscritura
        {
            get { return m_NumeroEscritura; }
            set { m_NumeroEscritura = value; }
        }

        public DateTime FechaEscritura
        {
            get { return m_FechaEscritura; }
            set { m_FechaEscritura = value; }
        }

        public Boolean Anulado
        {
            get { return m_Anulado; }
            set { m_Anulado = value; }
        }

        public String NumDictamen
        {
            get { return m_NumDictamen; }
            set { m_NumDictamen = value; }
        }

        public DateTime? FechaDictamen
        {
            get { return m_FechaDictamen; }
            set { m_FechaDictamen = value; }
        }
	}
}
