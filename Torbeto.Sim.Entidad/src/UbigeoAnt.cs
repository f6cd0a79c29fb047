/*
 * Holds one UbigeoAnt row, an id, seven string columns and the nullable bMigrado, as serializable
 * get/set properties set only after the empty constructor.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[System.Serializable()]
	public class UbigeoAnt
	{
		#region atributos privados
		/// <summary>
		/// Every string field starts null; nothing here trims, validates or defaults them.
		/// </summary>
		private string m_sIdUbigeo;
		private string m_sUbiTipo;
		private string m_sUbiSigla;
		private string m_sUbiNombre;
		private string m_sUbiUbica;
		private string m_sUbiNac;
		private string m_sUbiAndino;
		private string m_sUbiVisa;
		/// <summary>
		/// A nullable bool has three states: null until assigned, then true or false. Test HasValue
		/// before reading Value, since reading Value while null throws InvalidOperationException.
		/// </summary>
		private bool? m_bMigrado;
		#endregion
		
		#region Constructor por defecto 
		public UbigeoAnt(){}
		#endregion
		
		#region Set y Get de atributos
		public string sIdUbigeo { 
			get {return m_sIdUbigeo;} 
			set {m_sIdUbigeo = value;}  
		} 
		public string sUbiTipo { 
			get {return m_sUbiTipo;} 
			set {m_sUbiTipo = value;}  
		} 
		public string sUbiSigla { 
			get {return m_sUbiSigla;} 
			set {m_sUbiSigla = value;}  
		} 
		public string sUbiNombre { 
			get {return m_sUbiNombre;} 
			set {m_sUbiNombre = value;}  
		} 
		public string sUbiUbica { 
			get {return m_sUbiUbica;} 
			set {m_sUbiUbica = value;}  
		} 
		public string sUbiNac { 
			get {return m_sUbiNac;} 
			set {m_sUbiNac = value;}  
		} 
		public string sUbiAndino { 
			get {return m_sUbiAndino;} 
			set {m_sUbiAndino = value;}  
		} 
		public string sUbiVisa { 
			get {return m_sUbiVisa;} 
			set {m_sUbiVisa = value;}  
		} 
		public bool? bMigrado { 
			get {return m_bMigrado;} 
			set {m_bMigrado = value;}  
		} 
		#endregion
	}
}
