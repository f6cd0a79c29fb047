/*
 * A serializable audit record with an id and twelve further values, each exposed as a conventional
 * property. One read-only property turns the one-letter event code into a Spanish label. The full
 * constructor fills every field except the id, which stays 0 until IdAudCertUnica is set. The
 * empty constructor leaves all fields at their type defaults. The four nullable DateTime fields
 * can hold null, unlike FechaHora.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AuditoriaCertUnica
    {
		/// <summary>
		/// Neither constructor sets this field, so it defaults to 0.
		/// </summary>
		private int m_IdAudCertUnica;
		
		private string m_Ano;
		
		private int m_NroCertificado;
		
		private string m_IdDependencia;
		
		private int m_NroImpresion;
		
		private string m_TipoEvento;
		
		/// <summary>
		/// This field is non-nullable, so an instance built with the empty constructor holds
		/// DateTime.MinValue here.
		/// </summary>
		private DateTime m_FechaHora;
		
		private bool m_Filtrado;
		
		private bool m_Verificado;
		
		private DateTime? m_FecIniFiltro;
		
		private DateTime? m_FecFinFiltro;
		
		private DateTime? m_FecIniVer;
		
		private DateTime? m_FecFinVer;
		
		public AuditoriaCertUnica()
		{}
		
		/// <summary>
		/// The parameters share the field names, so each assignment needs this. to reach the field.
		/// Without it, each line would assign the parameter to itself and leave the field at its
		/// default.
		/// </summary>
		public AuditoriaCertUnica(
			string m_Ano,
			int m_NroCertificado,
			string m_IdDependencia,
			int m_NroImpresion,
			string m_TipoEvento,
			DateTime m_FechaHora,
			bool m_Filtrado,
			bool m_Verificado,
			DateTime? m_FecIniFiltro,
			DateTime? m_FecFinFiltro,
			DateTime? m_FecIniVer,
			DateTime? m_FecFinVer)
		{
			this.m_Ano = m_Ano;
			this.m_NroCertificado = m_NroCertificado;
			this.m_IdDependencia = m_IdDependencia;
			this.m_NroImpresion = m_NroImpresion;
			this.m_TipoEvento = m_TipoEvento;
			this.m_FechaHora = m_FechaHora;
			this.m_Filtrado = m_Filtrado;
			this.m_Verificado = m_Verificado;
			this.m_FecIniFiltro = m_FecIniFiltro;
			this.m_FecFinFiltro = m_FecFinFiltro;
			this.m_FecIniVer = m_FecIniVer;
			this.m_FecFinVer = m_FecFinVer;
		}
		
		public int IdAudCertUnica
		{
			get
			{
				return m_IdAudCertUnica;
			}
			set
			{
				m_IdAudCertUnica = value;
			}
		}
		
		
		public string Ano
		{
			get
			{
				return m_Ano;
			}
			set
			{
				m_Ano = value;
			}
		}
		
		
		public int NroCertificado
		{
			get
			{
				return m_NroCertificado;
			}
			set
			{
				m_NroCertificado = value;
			}
		}
		
		
		public string IdDependencia
		{
			get
			{
				return m_IdDependencia;
			}
			set
			{
				m_IdDependencia = value;
			}
		}
		
		
		public int NroImpresion
		{
			get
			{
				return m_NroImpresion;
			}
			set
			{
				m_NroImpresion = value;
			}
		}
		
		
		public string TipoEvento
		{
			get
			{
				return m_TipoEvento;
			}
			set
			{
				m_TipoEvento = value;
			}
		}
		
		
		public DateTime FechaHora
		{
			get
			{
				return m_FechaHora;
			}
			set
			{
				m_FechaHora = value;
			}
		}
		
		
		public bool Filtrado
		{
			get
			{
				return m_Filtrado;
			}
			set
			{
				m_Filtrado = value;
			}
		}
		
		
		public bool Verificado
		{
			get
			{
				return m_Verificado;
			}
			set
			{
				m_Verificado = value;
			}
		}
		
		
		public DateTime? FecIniFiltro
		{
			get
			{
				return m_FecIniFiltro;
			}
			set
			{
				m_FecIniFiltro = value;
			}
		}
		
		
		public DateTime? FecFinFiltro
		{
			get
			{
				return m_FecFinFiltro;
			}
			set
			{
				m_FecFinFiltro = value;
			}
		}
		
		
		public DateTime? FecIniVer
		{
			get
			{
				return m_FecIniVer;
			}
			set
			{
				m_FecIniVer = value;
			}
		}
		
		
		public DateTime? FecFinVer
		{
			get
			{
				return m_FecFinVer;
			}
			set
			{
				m_FecFinVer = value;
			}
		}
		
		/// <summary>
		/// The getter compares with exact, case-sensitive equality. "R" gives "Registro", "A" gives
		/// "Actualización" and "I" gives "Impresión". Anything else, including a lowercase "r", an
		/// empty string or null, gives "No Especificado". The label is recomputed from m_TipoEvento
		/// on every read.
		/// </summary>
		public string DescripcionTipoEvento
		{
			get
			{
				return this.m_TipoEvento == "R" ? "Registro" :
					this.m_TipoEvento == "A" ? "Actualización" :
					this.m_TipoEvento == "I" ? "Impresión" : "No Especificado";
			}
		}
    }
}
