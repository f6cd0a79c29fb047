/*
 * Serializable holder pairing an Ano string and an IdDependencia string with an integer
 * UltimoNumero; the properties read and write the fields directly, with no checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class NumeroTramite
	{
		private string m_Ano;

		private string m_IdDependencia;

		private int m_UltimoNumero;

		public NumeroTramite()
		{
		}

		public NumeroTramite(string m_Ano, string m_IdDependencia)
		{
			// The parameters share the fields' names, so "this." is what assigns the fields;
			// UltimoNumero is left at 0.
			this.m_Ano = m_Ano;
			this.m_IdDependencia = m_IdDependencia;
		}

		public string Ano
		{
			set
			{
				m_Ano = value;
			}
			get
			{
				return m_Ano;
			}
		}

		public string IdDependencia
		{
			set
			{
				m_IdDependencia = value;
			}
			get
			{
				return m_IdDependencia;
			}
		}

		public int UltimoNumero
		{
			set
			{
				m_UltimoNumero = value;
			}
			get
			{
				return m_UltimoNumero;
			}
		}
	}
}
