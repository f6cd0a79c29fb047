/*
 * Carries one administrative audit entry: the action id, the affected primary key, the audited
 * data and a reference, plus who acted, from which machine and when. The four-argument constructor
 * fills only those first four values; IdAuditoriaAdm, FechaHora, DescripcionAccionAdm,
 * LoginUsuario and NombrePc stay at their defaults until set through the properties. idSesionAlt
 * starts at 1 in either constructor.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AuditoriaAdm
    {
        #region Campos
        private int m_IdAuditoriaAdm;
        private DateTime m_FechaHora;
        private string m_IdAccionAdm;
        private string m_ClavePrimaria;
        /// <summary>
        /// The explicit nulls match the default for strings; the constructor below overwrites both
        /// anyway.
        /// </summary>
        private string m_DataAuditar = null;
        private string m_Referencia = null;
        private string m_DescripcionAccionAdm;
        private string m_LoginUsuario;
        private string m_NombrePc;
        /// <summary>
        /// Field initializers run before any constructor body, so both constructors start with 1
        /// here; an object whose session is never set reads 1, not 0.
        /// </summary>
        private int m_idSesionAlt = 1;
        #endregion

        #region Constructors
        public AuditoriaAdm() { }

        /// <summary>
        /// Parameters carry the same names as the fields, so the this. prefix is what makes each
        /// assignment target the field; without it each line would assign a parameter to itself and
        /// leave the field unset.
        /// </summary>
        public AuditoriaAdm(string m_IdAccionAdm, string m_ClavePrimaria, string m_DataAuditar, string m_Referencia)
        {
            this.m_IdAccionAdm = m_IdAccionAdm;
            this.m_ClavePrimaria = m_ClavePrimaria;
            this.m_DataAuditar = m_DataAuditar;
            this.m_Referencia = m_Referencia;
        }
        #endregion

        #region Propiedades
        public int IdAuditoriaAdm
        {
            get { return m_IdAuditoriaAdm; }
            set { m_IdAuditoriaAdm = value; }
        }

        public DateTime FechaHora
        {
            get { return m_FechaHora; }
            set { m_FechaHora = value; }
        }

        public string IdAccionAdm
        {
            get { return m_IdAccionAdm; }
            set { m_IdAccionAdm = value; }
        }

        public string ClavePrimaria
        {
            get { return m_ClavePrimaria; }
            set { m_ClavePrimaria = value; }
        }

        public string DataAuditar
        {
            get { return m_DataAuditar; }
            set { m_DataAuditar = value; }
        }

        public string Referencia
        {
            get { return m_Referencia; }
            set { m_Referencia = value; }
        }

        public string DescripcionAccionAdm
        {
            get { return m_DescripcionAccionAdm; }
            set { m_DescripcionAccionAdm = value; }
        }

        public string LoginUsuario
        {
            get { return m_LoginUsuario; }
            set { m_LoginUsuario = value; }
        }

        public string NombrePc
        {
            get { return m_NombrePc; }
            set { m_NombrePc = value; }
        }

        public int idSesionAlt
        { 
            get { return m_idSesionAlt; }
            set { m_idSesionAlt = value; }
        }

        #endregion
    }
}
