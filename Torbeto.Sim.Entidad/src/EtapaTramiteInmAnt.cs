/*
 * Holds one row of a stage listing as a serializable data object: a number, a stage label, two
 * optional dates, an operator name, entry and exit document texts, an approval text and a remark,
 * all plain get/set properties with no checks.
 */
using System;
namespace Torbeto.Sim.Entidad
{
	#region "TramiteInmAnt"
	[Serializable]
	public class EtapaTramiteInmAnt
	{
		private string m_sNumMP;
		private string m_Etapa;
		/// <summary>
		/// Nullable, so a missing date stays null instead of DateTime.MinValue.
		/// </summary>
		private DateTime? m_dFecRef1;
		private string m_sNombreOpe;
		private DateTime? m_dFecRef2;
		private string m_sDocIngreso;
		private string m_sDocSalida;
		private string m_sAprob;
		private string m_sObservacion;

		public EtapaTramiteInmAnt()
		{
		}

		public string sNumMP
		{
			get{return m_sNumMP;}
			set{m_sNumMP = value;}
		}
		public string Etapa
		{
			get{return m_Etapa;}
			set{m_Etapa = value;}
		}
		public DateTime? dFecRef1
		{
			get{return m_dFecRef1;}
			set{m_dFecRef1 = value;}
		}
		public string sNombreOpe
		{
			get{return m_sNombreOpe;}
			set{m_sNombreOpe = value;}
		}
		public DateTime? dFecRef2
		{
			get{return m_dFecRef2;}
			set{m_dFecRef2 = value;}
		}
		public string sDocIngreso
		{
			get{return m_sDocIngreso;}
			set{m_sDocIngreso = value;}
		}
		public string sDocSalida
		{
			get{return m_sDocSalida;}
			set{m_sDocSalida = value;}
		}
		public string sAprob
		{
			get{return m_sAprob;}
			set{m_sAprob = value;}
		}
		public string sObservacion
		{
			get{return m_sObservacion;}
			set{m_sObservacion = value;}
		}
	}
	#endregion
}
