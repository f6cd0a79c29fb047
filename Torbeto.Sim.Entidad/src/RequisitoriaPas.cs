/*
 * Serializable record of a person's name parts, document type and number, Nacion, and several
 * response and error strings. It also holds a TIPORESPUESTAII result that starts as
 * RESPUESTAPENDIENTE. The result's setter accepts some values outright. It lets POSITIVO and
 * NEGATIVO through only when no stronger result is already held, so repeated assignments keep the
 * dominant outcome.
 */
namespace Torbeto.Sim.Entidad 
{
	using System;

	[Serializable]
	public class RequisitoriaPas
	{
		private string m_Paterno;
		private string m_Materno;
		private string m_Nombre;
		private string m_TipDoc;
		private string m_NroDoc;
		private string m_Nacion;
		private string m_Trans;
		private string m_Error;
		private string m_RespuestaRQCons;
		/// <summary>
		/// Exposed as TiempoRqCons, not under a name of its own.
		/// </summary>
		private int m_RqConsola;
		private string m_RespuestaRQAuto;

		private TIPORESPUESTAII m_RespuestaConsulta=TIPORESPUESTAII.RESPUESTAPENDIENTE;



		public RequisitoriaPas()
		{
		}

		public string Paterno
		{
			get{return m_Paterno;}
			set{m_Paterno=value;}
		}
		public string Materno
		{
			get{return m_Materno;}
			set{m_Materno=value;}
		}
		public string Nombre
		{
			get{return m_Nombre;}
			set{m_Nombre=value;}
		}
		public string TipDoc
		{
			get{return m_TipDoc;}
			set{m_TipDoc=value;}
		}
		public string NroDoc
		{
			get{return m_NroDoc;}
			set{m_NroDoc=value;}
		}
		public string Nacion
		{
			get{return m_Nacion;}
			set{m_Nacion=value;}
		}
		public string Trans
		{
			get{return m_Trans;}
			set{m_Trans=value;}
		}
		public string Error
		{
			get{return m_Error;}
			set{m_Error=value;}
		}
		public string RespuestaRQCons
		{
			get{return m_RespuestaRQCons;}
			set{m_RespuestaRQCons=value;}
		}
		public string RespuestaRQAuto
		{
			get{return m_RespuestaRQAuto;}
			set{m_RespuestaRQAuto=value;}
		}
		public TIPORESPUESTAII RespuestaConsulta
		{
			get 
			{
				return m_RespuestaConsulta;
			}		
			set
			{
				// Only the values named in the cases are taken. Any other value, including
				// RESPUESTAPENDIENTE, leaves the field unchanged, so this setter cannot restore
				// the pending state.
				switch(value)
				{
					// These five values overwrite whatever is held, including POSITIVO and
					// NEGATIVO.
					case TIPORESPUESTAII.DATOSINVALIDOS:
						m_RespuestaConsulta=TIPORESPUESTAII.DATOSINVALIDOS;
						break;
					case TIPORESPUESTAII.ESTACIONNOREGISTRADO:
						m_RespuestaConsulta=TIPORESPUESTAII.ESTACIONNOREGISTRADO;
						break;
					case TIPORESPUESTAII.ERRORCONSULTA:
						m_RespuestaConsulta=TIPORESPUESTAII.ERRORCONSULTA;
						break;
					case TIPORESPUESTAII.ERRORREGMOVMIGRA:
						m_RespuestaConsulta=TIPORESPUESTAII.ERRORREGMOVMIGRA;
						break;
					case TIPORESPUESTAII.NOREGISTRADO:
						m_RespuestaConsulta=TIPORESPUESTAII.NOREGISTRADO;
						break;
					case TIPORESPUESTAII.POSITIVO:
						// Blocked after ESTACIONNOREGISTRADO, ERRORCONSULTA or NOREGISTRADO, but
						// not after DATOSINVALIDOS or ERRORREGMOVMIGRA. For example, pending then
						// POSITIVO gives POSITIVO, while ERRORCONSULTA then POSITIVO stays
						// ERRORCONSULTA.
						if(	m_RespuestaConsulta!=TIPORESPUESTAII.ESTACIONNOREGISTRADO &&
							m_RespuestaConsulta!=TIPORESPUESTAII.ERRORCONSULTA &&
							m_RespuestaConsulta!=TIPORESPUESTAII.NOREGISTRADO)
							m_RespuestaConsulta=TIPORESPUESTAII.POSITIVO;
						break;
					case TIPORESPUESTAII.NEGATIVO:
						// The same blocking set applies, plus POSITIVO, so NEGATIVO never replaces
						// POSITIVO. For example, POSITIVO then NEGATIVO stays POSITIVO, while
						// pending then NEGATIVO gives NEGATIVO.
						if(	m_RespuestaConsulta!=TIPORESPUESTAII.ESTACIONNOREGISTRADO &&
							m_RespuestaConsulta!=TIPORESPUESTAII.ERRORCONSULTA &&
							m_RespuestaConsulta!=TIPORESPUESTAII.NOREGISTRADO &&
							m_RespuestaConsulta!=TIPORESPUESTAII.POSITIVO)
							m_RespuestaConsulta=TIPORESPUESTAII.NEGATIVO;
						break;
				}
			}
		}
		public int TiempoRqCons
		{
			get{return m_RqConsola;}
			set{m_RqConsola=value;}
		}
	}
}
