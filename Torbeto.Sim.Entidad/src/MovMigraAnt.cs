/*
 * Holds a migratory movement as serializable string and date fields: office, movement type and
 * date, origin country, person and passport document data, and quality ids. It has only a
 * parameterless constructor, so every value arrives through the property setters, which store it
 * unchanged.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de MovMigraAnt.
	/// </summary>
	[Serializable()]
	public	class MovMigraAnt
	{

		#region miembros de datos
		/// <summary>
		/// Fields declared without an access modifier are private by default. Each grouped
		/// declaration here holds strings, and m_dFecMov is the only non-string field.
		/// </summary>
		string m_sIdOfiMig,
			m_sDescripcionOfiMig,
			m_sTipoMov;
		/// <summary>
		/// Not nullable, so a record whose date was never set reads DateTime.MinValue.
		/// </summary>
		DateTime m_dFecMov;
		string m_sIdPaisProcedencia,
			m_sTipoDocPer,
			m_sNumDoc,
			m_sPasNumero,
			m_sIdCalMig,
			m_sIdCalMigDes,
			m_sTipotrans;
		#endregion
		#region constructor(es)
		public MovMigraAnt(){}
		#endregion
		#region propiedades
		public string sIdOfiMig
		{
			get{return m_sIdOfiMig;}
			set{m_sIdOfiMig=value;}
		}

		public string sDescripcionOfiMig
		{
			get{return m_sDescripcionOfiMig;}
			set{m_sDescripcionOfiMig = value;}
		}

		public string sTipoMov
		{
			get{return m_sTipoMov;}
			set{m_sTipoMov = value;}
		}

		public DateTime dFecMov
		{
			get{return m_dFecMov;}
			set{m_dFecMov = value;}
		}
		/// <summary>
		/// Descripción del pais
		/// </summary>
		public string sIdPaisProcedencia
		{
			get{return m_sIdPaisProcedencia;}
			set{m_sIdPaisProcedencia = value;}
		}

		public string sTipoDocPer
		{
			get{return m_sTipoDocPer;}
			set{m_sTipoDocPer = value;}
		}

		public string sNumDoc
		{
			get{return m_sNumDoc;}
			set{m_sNumDoc = value;}
		}

		public string sPasNumero
		{
			get{return m_sPasNumero;}
			set{m_sPasNumero = value;}
		}
		/// <summary>
		/// Descripción de la calidad migratoria
		/// </summary>
		public string sIdCalMig
		{
			get{return m_sIdCalMig;}
			set{m_sIdCalMig = value;}
		}
		/// <summary>
		/// Descripción de la calidad que se desea cambiar
		/// </summary>
		public string sIdCalMigDes
		{
			get{return m_sIdCalMigDes;}
			set{m_sIdCalMigDes = value;}
		}

		public string sTipotrans
		{
			get{return m_sTipotrans;}
			set{m_sTipotrans = value;}
		}
		#endregion
		
	}
}
