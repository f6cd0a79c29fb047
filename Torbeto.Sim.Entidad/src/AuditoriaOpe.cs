/*
 * Holds one audit record as a serializable data bag whose properties read and write their own
 * private fields with no checks, so values arrive exactly as callers set them. The four-argument
 * constructor fills only the action, key, data and reference fields. The identifier, the timestamp
 * and the extended fields after the marker comment keep their defaults until they are set through
 * properties.
 */
using System;
namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Because the class is marked [Serializable], the runtime serializer records each private
    /// field by name, so renaming or retyping a field changes the serialized shape.
    /// </summary>
    [Serializable]
    public class AuditoriaOpe
    {
        private int m_IdAuditoriaOpe;
        private string m_IdAccionOpe;
        private DateTime m_FechaHora;
        private string m_ClavePrimaria;
        private string m_DataAuditar = null;
        private string m_Referencia = null;
        // Propiedades Extendidas
        private string m_DescripcionAccionOpe;
        private int m_IdOperador;
        private string m_LoginUsuario;
        private string m_NombrePc;
        private string m_IdModulo;

        public AuditoriaOpe()
        {
        }
        /// <summary>
        /// Each parameter has the same name as its field, so the this. prefix is what makes each
        /// assignment reach the field; without it the parameter would be assigned to itself.
        /// IdAuditoriaOpe and IdOperador stay 0 and FechaHora stays DateTime.MinValue.
        /// </summary>
        public AuditoriaOpe(string m_IdAccionOpe, string m_ClavePrimaria, string m_DataAuditar, string m_Referencia)
        {
            this.m_IdAccionOpe = m_IdAccionOpe;
            this.m_ClavePrimaria = m_ClavePrimaria;
            this.m_DataAuditar = m_DataAuditar;
            this.m_Referencia = m_Referencia;
        }

        public int IdAuditoriaOpe
        {
            get { return m_IdAuditoriaOpe; }
            set { this.m_IdAuditoriaOpe = value; }
        }
        public string IdAccionOpe
        {
            get { return m_IdAccionOpe; }
            set { this.m_IdAccionOpe = value; }
        }
        public DateTime FechaHora
        {
            get { return m_FechaHora; }
            set { this.m_FechaHora = value; }
        }
        public string ClavePrimaria
        {
            get { return m_ClavePrimaria; }
            set { this.m_ClavePrimaria = value; }
        }
        public string DataAuditar
        {
            get { return m_DataAuditar; }
            set { this.m_DataAuditar = value; }
        }
        public string Referencia
        {
            get { return m_Referencia; }
            set { this.m_Referencia = value; }
        }
        // Propiedades Extendidas
        public string DescripcionAccionOpe
        {
            get { return m_DescripcionAccionOpe; }
            set { this.m_DescripcionAccionOpe = value; }
        }
        public int IdOperador
        {
            get { return m_IdOperador; }
            set { this.m_IdOperador = value; }
        }
        public string LoginUsuario
        {
            get { return m_LoginUsuario; }
            set { this.m_LoginUsuario = value; }
        }
        public string NombrePc
        {
            get { return m_NombrePc; }
            set { this.m_NombrePc = value; }
        }
        public string IdModulo
        {
            get { return m_IdModulo; }
            set { this.m_IdModulo = value; }
        }
    }
}
