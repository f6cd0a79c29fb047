using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializable; the list of people is serialized along with the record.
    /// </summary>
    [Serializable]
    public class TramitePasPrv
    {
        private int m_idTramitePrv;
        private string m_numeroTramite;
        private string m_numeroTransmision;
        /// <summary>
        /// A plain bool, while Procesado and ExistePersona are strings, so their checks compare
        /// text rather than flags.
        /// </summary>
        private bool m_personaVerificada;
        private string m_procesado;
        private string m_rptaEnvio;
        private string m_existePersona;

        /// <summary>
        /// Never initialised, so Personas is null until a caller assigns a list; iterating it on a
        /// fresh instance throws.
        /// </summary>
        private List<PersonaVerificar> m_Personas;

        /// <summary>
        /// Leaves every field at its default: strings null, the id 0, PersonaVerificada false and
        /// Personas null.
        /// </summary>
        public TramitePasPrv()
        {

        }
        /// <summary>
        /// Id de Tramite de Pasaportes Autorizados
        /// </summary>
        public int IdTramitePrv
        {
            get { return m_idTramitePrv; }
            set { m_idTramitePrv = value; }
        }
        /// <summary>
        /// Propiedad para el Número Trámite
        /// </summary>
        public string NumeroTramite
        {
            get { return m_numeroTramite; }
            set { m_numeroTramite = value; }
        }
        /// <summary>
        /// Propiedad para el Número de Transmisión
        /// </summary>
        public string NumeroTransmision
        {
            get { return m_numeroTransmision; }
            set { m_numeroTransmision = value; }
        }
      
        /// <summary>
        /// Bandera del Estatus de Personas verificadaas PRS
        /// </summary>
        public bool PersonaVerificada
        {
            get { return m_personaVerificada; }
            set { m_personaVerificada = value; }
        }
      
        /// <summary>
        /// Propiedad para Estado de Tramite Procesado
        /// </summary>
        public string Procesado
        {
            get { return m_procesado; }
            set { m_procesado = value; }
        }
        /// <summary>
        /// Propiedad Repuesta del Servicio Web
        /// </summary>
        public string RptaEnvio
        {
            get { return m_rptaEnvio; }
            set { m_rptaEnvio = value; }
        }
        /// <summary>
        /// Propiedad para verificar si es existe el Cliente
        /// </summary>
        public string ExistePersona
        {
            get { return m_existePersona; }
            set { m_existePersona = value; }
        }

        /// <summary>
        /// Propiedad para el sets de dastos de las personas del cliente
        /// </summary>
        public List<PersonaVerificar> Personas
        {
            get { return m_Personas; }
            set { m_Personas = value; }
        }
    }
}
