/*
 * Carries one PagosQuery row: procedure number, date and type, dependency, passport number, user
 * login and name, registration time, machine name, the person's names and document, a completion
 * flag and a payment type. It has only a parameterless constructor, so every value is filled
 * through the setters. The properties only read and write their backing fields.
 */
using System;
namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Device Object for business entity PagosQuery.
	/// </summary>
	[Serializable]
	public class PagosQuery
	{
		#region Miembros de la clase
        private string m_NumeroTramite;
        /// <summary>
        /// Plain DateTime, so FechaTramite reads DateTime.MinValue when never set, unlike
        /// FechaRegistro, which can be null.
        /// </summary>
        private DateTime m_FechaTramite;
        private string m_TipoTramite;
        private string m_Dependencia;
        private string m_NumeroPasaporte;
        private string m_LoginUsuario;
        private string m_NombreUsuario;
        /// <summary>
        /// The explicit null is the value a DateTime? field would get anyway, so FechaRegistro
        /// reads null until assigned.
        /// </summary>
        private DateTime? m_FechaRegistro = null;
        private string m_NombreEquipo;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private string m_TipoDocumento;
        private string m_NumeroDocumento;
        /// <summary>
        /// Defaults to false, so a row that never sets Culminado cannot be told apart from one
        /// explicitly set to false.
        /// </summary>
        private bool m_Culminado;
        private string m_TipoPago;
        #endregion

        /// <summary>
        /// Assigns nothing, so all string members start null.
        /// </summary>
        public PagosQuery()
		{
		}

        #region Propiedades
        
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        public DateTime FechaTramite
        {
            get { return m_FechaTramite; }
            set { m_FechaTramite = value; }
        }
        public string TipoTramite
        {
            get { return m_TipoTramite; }
            set { m_TipoTramite = value; }
        }
        public string Dependencia
        {
            get { return m_Dependencia; }
            set { m_Dependencia = value; }
        }
        /// <summary>
        /// Kept separate from TipoDocumento and NumeroDocumento; setting one does not fill the
        /// others.
        /// </summary>
        public string NumeroPasaporte
        {
            get { return m_NumeroPasaporte; }
            set { m_NumeroPasaporte = value; }
        }
        public string LoginUsuario
        {
            get { return m_LoginUsuario; }
            set { m_LoginUsuario = value; }
        }
        public string NombreUsuario
        {
            get { return m_NombreUsuario; }
            set { m_NombreUsuario = value; }
        }
        public DateTime? FechaRegistro
        {
            get { return m_FechaRegistro; }
            set { m_FechaRegistro = value; }
        }
        public string NombreEquipo
        {
            get { return m_NombreEquipo; }
            set { m_NombreEquipo = value; }
        }
        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }
        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
       public string TipoDocumento
        {
            get { return m_TipoDocumento; }
            set { m_TipoDocumento = value; }
        }
        public string NumeroDocumento
        {
            get { return m_NumeroDocumento; }
            set { m_NumeroDocumento = value; }
        }
        public bool Culminado
        {
            get { return m_Culminado; }
            set { m_Culminado = value; }
        }
        public string TipoPago
        {
            get { return m_TipoPago; }
            set { m_TipoPago = value; }
        }
        #endregion
	}

}
