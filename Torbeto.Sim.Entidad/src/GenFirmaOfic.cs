/*
 * Serializable data holder for a record that carries identifier strings, PDF bytes, a registration
 * timestamp and a session number. Each value sits in a private field behind a plain get/set
 * property with no validation, so callers fill and read it freely.
 */
using System;
namespace Torbeto.Sim.Entidad
{
	[Serializable()]
	public class GenFirmaOfic
	{
		// Campo Nrooficio

		private string m_nrooficio = null;
		

		public string Nrooficio
		{
			get
			{
				return this.m_nrooficio;
			}

			set
			{
				this.m_nrooficio = value;
			}

		}


		// Campo Iddependencia

		private string m_iddependencia = null;
		

		public string Iddependencia
		{
			get
			{
				return this.m_iddependencia;
			}

			set
			{
				this.m_iddependencia = value;
			}

		}


		// Campo Nrodocumento

		private string m_nrodocumento = null;
		

		public string Nrodocumento
		{
			get
			{
				return this.m_nrodocumento;
			}

			set
			{
				this.m_nrodocumento = value;
			}

		}


		// Campo Archivo pdf

		private byte[] m_archivo_pdf = null;
		

		/// <summary>
		/// The getter hands back the stored array reference itself, so a caller that edits the
		/// returned bytes changes the PDF held here.
		/// </summary>
		public byte[] Archivo_pdf
		{
			get
			{
				return this.m_archivo_pdf;
			}

			set
			{
				this.m_archivo_pdf = value;
			}

		}


		// Campo Codval

		private string m_codval = null;
		

		public string Codval
		{
			get
			{
				return this.m_codval;
			}

			set
			{
				this.m_codval = value;
			}

		}


		// Campo Fecharegistro

		private System.DateTime m_fecharegistro = System.DateTime.MinValue;
		

		/// <summary>
		/// Stays at DateTime.MinValue until set, so comparing against MinValue tells whether a
		/// registration time was ever assigned.
		/// </summary>
		public System.DateTime Fecharegistro
		{
			get
			{
				return this.m_fecharegistro;
			}

			set
			{
				this.m_fecharegistro = value;
			}

		}


		// Campo Sesion

		private int m_sesion = 0;
		

		/// <summary>
		/// Defaults to 0 when never set.
		/// </summary>
		public int Sesion
		{
			get
			{
				return this.m_sesion;
			}

			set
			{
				this.m_sesion = value;
			}

		}


		// Campo Numeroexpediente

		private string m_numeroexpediente = null;
		

		public string Numeroexpediente
		{
			get
			{
				return this.m_numeroexpediente;
			}

			set
			{
				this.m_numeroexpediente = value;
			}

		}


		/// <summary>
		/// Leaves every string and the PDF array null, so consumers must handle null for any
		/// property the caller did not set.
		/// </summary>
		public GenFirmaOfic()
		{
		}

	}

}//namespace
