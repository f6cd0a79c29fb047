/*
 * Holds one Ubigeo row as serializable get/set properties, filled after the empty constructor,
 * with no logic between them. IdUbigeo, sDepartamento, sProvincia and sDistrito are stored
 * separately; nothing in the class derives one from another or checks that they agree.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[System.Serializable()]
	public class Ubigeo {
		#region atributos privados
		private string m_IdUbigeo;
		private string m_Nombre;
		/// <summary>
		/// Defaults to false, so an instance reads as inactive until Activo is set.
		/// </summary>
		private Boolean m_Activo;
		private string m_CodAnterior;
		/// <summary>
		/// The field name is lower case, but it backs the public Tipo property.
		/// </summary>
		private string m_tipo;
		private string m_Descripcion;
        private string m_sDepartamento;
        private string m_sProvincia;
        private string m_sDistrito;
		#endregion
		
		#region Constructor por defecto 
		public Ubigeo(){}
		#endregion
		
		#region Set y Get de atributos
		public string IdUbigeo { 
			get {return m_IdUbigeo;} 
			set {m_IdUbigeo = value;}  
		} 
		public string Nombre { 
			get {return m_Nombre;} 
			set {m_Nombre = value;}  
		} 
		public Boolean Activo { 
			get {return m_Activo;} 
			set {m_Activo = value;}  
		} 
		public string CodAnterior { 
			get {return m_CodAnterior;} 
			set {m_CodAnterior = value;}  
		}
		public string Tipo { 
			get {return m_tipo;} 
			set {m_tipo = value;}  
		}
		public string Descripcion { 
			get {return m_Descripcion;} 
			set {m_Descripcion = value;}  
		} 
        public string sDepartamento
        {
            get { return m_sDepartamento; }
            set { m_sDepartamento = value; }
        }

        public string sProvincia
        {
            get { return m_sProvincia; }
            set { m_sProvincia = value; }
        }

        public string sDistrito
        {
            get { return m_sDistrito; }
            set { m_sDistrito = value; }
        }
        #endregion
	}
}
