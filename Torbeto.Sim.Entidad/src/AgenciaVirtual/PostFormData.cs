/*
 * Pairs a name string with an untyped object value, filled either by the two-argument constructor
 * or by the setters. Because Data is typed object, serializing an instance also needs whatever
 * runtime type Data holds to be serializable.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
	/// <summary>
	/// Description of PostFormData.
	/// </summary>
	[Serializable]
	public class PostFormData
	{
		#region Constructor
		
        public PostFormData()
        {
         }
            
        public PostFormData(string name, object data)
        {
            this.Name = name;
            this.Data = data;
        }
        #endregion
        
        #region Propiedades

        private string m_Name;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        private object m_Data;
        public object Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
        #endregion
		
	}
}
