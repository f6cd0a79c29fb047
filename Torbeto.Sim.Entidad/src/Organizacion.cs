/*
 * Serializable record of an organisation with entity type, document type and number, name,
 * representative, location code, address, phone, fax and email. It also holds observations, an
 * active flag, display texts for type and location, and an area number. The ten-parameter
 * constructor fills the contact data, while the id, observations, active flag, descriptions and
 * area are set by property. Both constructors leave bSunat false.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Organizacion
    {
        /// <summary>
        /// Assigning false here gives the same value a bool field already starts with.
        /// </summary>
        public Organizacion()
        {
            m_bSunat = false;
        }

        /// <summary>
        /// The parameter named m_Contacto is stored into m_Representante, so its value is read
        /// through Representante; there is no Contacto property. IdOrganizacion, Observaciones,
        /// Activo, DescTipoEntidad, DescUbigeo and Area keep 0, null or false after this
        /// constructor.
        /// </summary>
        public Organizacion(int m_IdTipoEntidad, string m_IdDocumento, string m_NumeroDoc, string m_Nombre, string m_Contacto, string m_IdUbigeo, string m_Direccion, 
                            string m_Telefono, string m_Fax, string m_Email)
        {
            this.m_IdTipoEntidad = m_IdTipoEntidad;
            this.m_IdDocumento = m_IdDocumento;
            this.m_NumeroDoc = m_NumeroDoc;
            this.m_Nombre = m_Nombre;
            this.m_Representante = m_Contacto;
            this.m_IdUbigeo = m_IdUbigeo;
            this.m_Direccion = m_Direccion;
            this.m_Telefono = m_Telefono;
            this.m_Fax = m_Fax;
            this.m_Email = m_Email;
            this.m_Email = m_Email;
            m_bSunat = false;
        }

        /// <summary>
        /// IdOrganizacion is not a constructor parameter, so it stays 0 until assigned.
        /// </summary>
        int m_IdOrganizacion;
        public int IdOrganizacion
        {
            get { return m_IdOrganizacion; }
            set { m_IdOrganizacion = value; }
        }
        int m_IdTipoEntidad;
        public int IdTipoEntidad
        {
            get { return m_IdTipoEntidad; }
            set { m_IdTipoEntidad = value; }
        }
        string m_IdDocumento;
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }
        string m_NumeroDoc;
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }
        string m_Nombre;
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        string m_Representante;
        public string Representante
        {
            get { return m_Representante; }
            set { m_Representante = value; }
        }
        string m_IdUbigeo;
        public string IdUbigeo
        {
            get { return m_IdUbigeo; }
            set { m_IdUbigeo = value; }
        }
        string m_Direccion;
        public string Direccion
        {
            get { return m_Direccion; }
            set { m_Direccion = value; }
        }
        string m_Telefono;
        public string Telefono
        {
            get { return m_Telefono; }
            set { m_Telefono = value; }
        }
        string m_Fax;
        public string Fax
        {
            get { return m_Fax; }
            set { m_Fax = value; }
        }
        string m_Email;
        public string Email
        {
            get { return m_Email; }
            set { m_Email = value; }
        }
        string m_Observaciones;
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }
        bool m_Activo;
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
        string m_DescTipoEntidad;
        public string DescTipoEntidad
        {
            get { return m_DescTipoEntidad; }
            set { m_DescTipoEntidad = value; }
        }
        string m_DescUbigeo;
        public string DescUbigeo
        {
            get { return m_DescUbigeo; }
            set { m_DescUbigeo = value; }
        }
        /// <summary>
        /// Area is an int, so an unset value reads as 0.
        /// </summary>
        int m_Area;
        public int Area
        {
            get { return m_Area; }
            set { m_Area = value; }
        }

        /// <summary>
        /// bSunat is false after either constructor and changes only through its setter.
        /// </summary>
        bool m_bSunat;
        public bool bSunat
        {
            get { return m_bSunat; }
            set { m_bSunat = value; }
        }
    }
}
