/*
 * Holds one transport company record as a mutable data object: a numeric id, a string
 * IdViaTransporte, name, acronym, an active flag, notes and NumeroNave, each reached through a
 * plain get/set property with no checks. Because the class is Serializable, every field is written
 * out as it stands when the object is serialized.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class EmpTransporte
    {
        #region << Variables de Clase >>
        private int m_IdTransportista;
        private string m_IdViaTransporte;
        private string m_NombreRazon;
        private string m_Siglas;
        private bool m_Activo;
        private string m_Observaciones;
        private string m_NumeroNave;        
        #endregion
        #region << Constructores de Clase >>
        /// <summary>
        /// Leaves every field at its type default: IdTransportista is 0, Activo is false and every
        /// string is null.
        /// </summary>
        public EmpTransporte() { }
        /// <summary>
        /// Sets only the id, name and acronym. IdViaTransporte, Activo, Observaciones and
        /// NumeroNave keep their defaults (null or false). The parameters share the fields' names,
        /// so "this." is what picks the field.
        /// </summary>
        public EmpTransporte(int m_IdTransportista, string m_NombreRazon, string m_Siglas)
        {
            this.m_IdTransportista              =   m_IdTransportista;
            this.m_NombreRazon                  =   m_NombreRazon;
            this.m_Siglas                       =   m_Siglas;
        }
        #endregion
        #region << Propiedades de Clase >>
        public int IdTransportista
        {
            get { return m_IdTransportista; }
            set { m_IdTransportista = value; }
        }

        public string IdViaTransporte
        {
            get { return m_IdViaTransporte; }
            set { m_IdViaTransporte = value; }
        }

        public string NombreRazon
        {
            get { return m_NombreRazon; }
            set { m_NombreRazon = value; }
        }

        public string Siglas
        {
            get { return m_Siglas; }
            set { m_Siglas = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public string NumeroNave
        {
            get { return m_NumeroNave; }
            set { m_NumeroNave = value; }
        }        
        #endregion
    }
}
