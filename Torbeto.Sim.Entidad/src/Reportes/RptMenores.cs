/*
 * Holds one row of data about a minor: person Guid, names, birth date and sex, the authorising
 * document, the authority type and official, the transport company code, the flight number and the
 * inspector. It is a serializable holder with plain get/set properties and no logic.
 */
namespace Torbeto.Sim.Entidad.Reportes
{
    using System;

    [Serializable]
    public class RptMenores
    {
        /// <summary>
        /// IdPersona is a Guid and reads Guid.Empty if no person was assigned.
        /// </summary>
        private Guid m_IdPersona;
        private string m_Nombre;
        private string m_ApellidoPaterno;
        private string m_ApellidoMaterno;
        /// <summary>
        /// The birth date is not nullable and reads DateTime.MinValue when unset. Any age worked
        /// out from that value would be meaningless.
        /// </summary>
        private DateTime m_FechaNacimiento;
        /// <summary>
        /// Sex is kept as a raw string. Only PersonaVerificar turns the code into display text,
        /// through DescripcionSexo.
        /// </summary>
        private string m_Sexo;
        /// <summary>
        /// The authorisation fields are free text, and nothing here requires them to be filled when
        /// the other fields are.
        /// </summary>
        private string m_DocumentoAutorizacion;
        private string m_DescripcionTipoAutoridad;
        private string m_Funcionario;
        private string m_SiglaEmpTransporte;
        private string m_NumeroVuelo;
        private string m_Inspector;

        public RptMenores(){}

        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        public string ApellidoPaterno
        {
            get { return m_ApellidoPaterno; }
            set { m_ApellidoPaterno = value; }
        }
        public string ApellidoMaterno
        {
            get { return m_ApellidoMaterno; }
            set { m_ApellidoMaterno = value; }
        }
        public DateTime FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }
        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }
        public string DocumentoAutorizacion
        {
            get { return m_DocumentoAutorizacion; }
            set { m_DocumentoAutorizacion = value; }
        }
        public string DescripcionTipoAutoridad
        {
            get { return m_DescripcionTipoAutoridad; }
            set { m_DescripcionTipoAutoridad = value; }
        }
        public string Funcionario
        {
            get { return m_Funcionario; }
            set { m_Funcionario = value; }
        }
        public string SiglaEmpTransporte
        {
            get { return m_SiglaEmpTransporte; }
            set { m_SiglaEmpTransporte = value; }
        }
        public string NumeroVuelo
        {
            get { return m_NumeroVuelo; }
            set { m_NumeroVuelo = value; }
        }
        public string Inspector
        {
            get { return m_Inspector; }
            set { m_Inspector = value; }
        }
      }
}
