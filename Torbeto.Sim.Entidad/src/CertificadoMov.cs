/*
 * Carries one certificate's data as a serializable record whose properties pass straight through
 * to private fields. The eleven-argument constructor assigns every field in one call. The
 * parameterless one leaves strings null, numbers 0 and FechaMov at DateTime.MinValue, so the
 * record can be filled property by property.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class CertificadoMov
	{
		private string m_Ano;
		private int m_NroCertificado;
		private string m_IdDependencia;
		private string m_IdMovMigratorio;
		private string m_IdPais;
		private string m_TipoMov;
		private DateTime m_FechaMov;
		private int m_IdCalidad;
		private string m_IdDocViaje;
		private string m_NroDocViaje;
		private int m_NroImpresion;
		public CertificadoMov()
		{
		}
		/// <summary>
		/// Arguments bind by position and several neighbouring parameters are strings, so swapping
		/// IdPais and TipoMov, for example, still compiles. The order is Ano, NroCertificado,
		/// IdDependencia, IdMovMigratorio, IdPais, TipoMov, FechaMov, IdCalidad, IdDocViaje,
		/// NroDocViaje, NroImpresion.
		/// </summary>
		public CertificadoMov(string m_Ano,int m_NroCertificado,string m_IdDependencia,string m_IdMovMigratorio,string m_IdPais,string m_TipoMov,DateTime m_FechaMov,int m_IdCalidad,string m_IdDocViaje,string m_NroDocViaje, int m_NroImpresion)
		{
			this.m_Ano=m_Ano;
			this.m_NroCertificado=m_NroCertificado;
			this.m_IdDependencia=m_IdDependencia;
			this.m_IdMovMigratorio=m_IdMovMigratorio;
			this.m_IdPais=m_IdPais;
			this.m_TipoMov=m_TipoMov;
			this.m_FechaMov=m_FechaMov;
			this.m_IdCalidad=m_IdCalidad;
			this.m_IdDocViaje=m_IdDocViaje;
			this.m_NroDocViaje=m_NroDocViaje;
			this.m_NroImpresion=m_NroImpresion;
		}
		/// <summary>
		/// Ano is kept as a string, so no year range or format is enforced here.
		/// </summary>
		public string Ano
		{
			get{ return m_Ano; }
			set{ this.m_Ano=value; }

		}

		public int NroCertificado
		{
			get{ return m_NroCertificado; }
			set{ this.m_NroCertificado=value; }
		}

		public string IdDependencia
		{
			get{ return m_IdDependencia; }
			set{ this.m_IdDependencia=value; }
		}
		public string IdMovMigratorio
		{
			get{ return m_IdMovMigratorio; }
			set{ this.m_IdMovMigratorio=value; }
		}
		public string IdPais
		{
			get{ return m_IdPais; }
			set{ this.m_IdPais=value; }
		}
		public string TipoMov
		{
			get{ return m_TipoMov; }
			set{ this.m_TipoMov=value; }
		}
		public DateTime FechaMov
		{
			get{ return m_FechaMov; }
			set{ this.m_FechaMov=value; }
		}
		public int IdCalidad 
		{
			get{ return m_IdCalidad; }
			set{ this.m_IdCalidad=value; }
		}
		public string IdDocViaje
		{
			get{ return m_IdDocViaje; }
			set{ this.m_IdDocViaje=value; }
		}
		public string NroDocViaje
		{
			get{ return m_NroDocViaje; }
			set{ this.m_NroDocViaje=value; }
		}
		public int NroImpresion
		{
			get{ return m_NroImpresion; }
			set{ this.m_NroImpresion=value; }
		}



	}


}
