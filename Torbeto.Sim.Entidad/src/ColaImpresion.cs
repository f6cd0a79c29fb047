/*
 * Holds one row of a print queue as a serializable record with only a parameterless constructor,
 * so callers fill it entirely through properties. The fields fall into two groups. Non-nullable
 * ones such as OpeTDato, IdEtapaActual and FechaNacimiento always hold a value and fall back to 0
 * or DateTime.MinValue when never set. The nullable ones (OpeBio, the three document dates, OpeImp
 * and FechaImpresion) can be null to mean no value at all.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class ColaImpresion
	{
        private string m_NumeroTramite;
        private int m_IdTipoTramite;
        private string m_PasNumero;
        private Guid m_IdPersona;
        private string m_Apellidos;
        private string m_Nombre;
        private DateTime m_FechaNacimiento;
        private string m_Sexo;
        private string m_IdUbigeoNacimiento;
        private string m_IdPaisNacimiento;
        private string m_IdEstadoCivil;
        private int m_OpeTDato;
        /// <summary>
        /// Nullable so that an unset value can be told apart from a real value of 0; the same holds
        /// for m_OpeImp.
        /// </summary>
        private int? m_OpeBio;
        private int m_IdEtapaActual;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        /// <summary>
        /// These three dates are nullable, unlike m_FechaNacimiento, so a record can exist before
        /// any of them is known; callers reading them must check HasValue or handle null.
        /// </summary>
        private DateTime? m_FechaEmision;
        private DateTime? m_FechaRevalidacion;
        private DateTime? m_FechaExpiracion;
        private string m_IdDependencia;
        private int? m_OpeImp;
        /// <summary>
        /// Nullable like m_OpeImp; no code here links the two, so whether both are null together
        /// depends only on what callers assign.
        /// </summary>
        private DateTime? m_FechaImpresion;

        /// <summary>
        /// No checks or defaults are applied, so strings and every nullable field start null.
        /// </summary>
        public ColaImpresion(){}
        public string NumeroTramite 
		{ 
            get { return m_NumeroTramite; } 
            set { this.m_NumeroTramite = value; }
		}

        public int IdTipoTramite
		{
            get { return m_IdTipoTramite; }
            set { this.m_IdTipoTramite = value; }
		}
        public string PasNumero
        {
            get { return m_PasNumero; }
            set { this.m_PasNumero = value; }
        }
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { this.m_IdPersona = value; }
        }
        public string Apellidos
        {
            get { return m_Apellidos; }
            set { this.m_Apellidos = value; }
        }
        public string Nombre
        {
            get { return m_Nombre; }
            set { this.m_Nombre = value; }
        }
        public DateTime FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { this.m_FechaNacimiento = value; }
        }
        public string Sexo
        {
            get { return m_Sexo; }
            set { this.m_Sexo = value; }
        }
        public string IdUbigeoNacimiento
        {
            get { return m_IdUbigeoNacimiento; }
            set { this.m_IdUbigeoNacimiento = value; }
        }
        /// <summary>
        /// Returns whatever string was stored, including null; no accessor in this class trims or
        /// validates.
        /// </summary>
        public string  IdPaisNacimiento
        {
            get { return m_IdPaisNacimiento; }
            set { this.m_IdPaisNacimiento = value; }
        }
        public string IdEstadoCivil
        {
            get { return m_IdEstadoCivil; }
            set { this.m_IdEstadoCivil = value; }
        }
        public int OpeTDato
        {
            get { return m_OpeTDato; }
            set { this.m_OpeTDato = value; }
        }
        public int? OpeBio
        {
            get { return m_OpeBio; }
            set { this.m_OpeBio = value; }
        }
        public int IdEtapaActual
        {
            get { return m_IdEtapaActual; }
            set { this.m_IdEtapaActual = value; }
        }
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { this.m_IdDocumento = value; }
        }
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { this.m_NumeroDoc = value; }
        }
        public DateTime? FechaEmision
        {
            get { return m_FechaEmision; }
            set { this.m_FechaEmision = value; }
        }
        public DateTime? FechaRevalidacion
        {
            get { return m_FechaRevalidacion; }
            set { this.m_FechaRevalidacion = value; }
        }
        public DateTime? FechaExpiracion
        {
            get { return m_FechaExpiracion; }
            set { this.m_FechaExpiracion = value; }
        }
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { this.m_IdDependencia = value; }
        }
        public int? OpeImp
        {
            get { return m_OpeImp; }
            set { this.m_OpeImp = value; }
        }
        public DateTime? FechaImpresion
        {
            get { return m_FechaImpresion; }
            set { this.m_FechaImpresion = value; }
        }
	}
}
