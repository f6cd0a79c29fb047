/*
 * Holds the values for one visa certificate report as private fields behind plain get/set
 * properties, with no checks or conversion. The class has no access modifier, so it is internal to
 * this assembly.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    class CertificadoVisaRpt
    {

        private string m_Paterno;
        private string m_Materno;
        private string m_Nombres;
        private string m_CalidadMig;
        private string m_Nacionalidad;
        private string m_NroAutrizacion;
        /// <summary>
        /// The only value-type member; if it is never set it reads as DateTime.MinValue, while the
        /// string members read as null.
        /// </summary>
        private DateTime m_FechaAutorizacion;
        private string m_Consulado;
        /// <summary>
        /// The three Garante fields are independent strings; none of them is built from the others.
        /// </summary>
        private string m_NomGarante;
        private string m_NroDocGarante;
        private string m_DomicilioGarante;
        private string m_nrotramite;

        /// <summary>
        /// Does nothing; every field keeps its default until it is set through its property.
        /// </summary>
        public CertificadoVisaRpt()
        {
        }

        /// <summary>
        /// Lower-case property name, unlike the other members of this class.
        /// </summary>
        public string nrotramite
        {
            get { return this.m_nrotramite; }
            set { this.m_nrotramite = value; }
        }
        public string Paterno
        {
            get { return this.m_Paterno; }
            set { this.m_Paterno = value; }
        }
        public string Materno
        {
            get { return this.m_Materno; }
            set { this.m_Materno = value; }
        }
        public string Nombres
        {
            get { return this.m_Nombres; }
            set { this.m_Nombres = value; }
        }
        public string CalidadMig
        {
            get { return this.m_CalidadMig; }
            set { this.m_CalidadMig = value; }
        }
        public string Nacionalidad
        {
            get { return this.m_Nacionalidad; }
            set { this.m_Nacionalidad = value; }
        }

        public string NroAutrizacion
        {
            get { return this.m_NroAutrizacion; }
            set { this.m_NroAutrizacion = value; }
        }
        public DateTime FechaAutorizacion
        {
            get { return this.m_FechaAutorizacion; }
            set { this.m_FechaAutorizacion = value; }
        }
        public string Consulado
        {
            get { return this.m_Consulado; }
            set { this.m_Consulado = value; }
        }
        public string NomGarante
        {
            get { return this.m_NomGarante; }
            set { this.m_NomGarante = value; }
        }
        public string NroDocGarante
        {
            get { return this.m_NroDocGarante; }
            set { this.m_NroDocGarante = value; }
        }
        public string DomicilioGarante
        {
            get { return this.m_DomicilioGarante; }
            set { this.m_DomicilioGarante = value; }
        }
        
    }
}
