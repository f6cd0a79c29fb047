/*
 * Serializable record of an oficio. It holds its number, document number, several dates, a state
 * text, a user, an authority name with cargo, address and contact, a print count, a completion
 * flag, and a linked expediente with its own observation. Values are only stored and returned,
 * with no validation or derived properties. The reception and culmination dates are nullable while
 * the other dates are not, so an unset reception or culmination date can be told from a real one,
 * but an unset document, registration or emission date cannot.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class OficioMM
    {
        public OficioMM()
        {

        }

        /// <summary>
        /// NumeroOficio is an int while NumeroDoc and NumeroExpediente are strings, so a zero here
        /// cannot be told apart from an unset number.
        /// </summary>
        int m_NumeroOficio;
        public int NumeroOficio
        {
            get { return m_NumeroOficio; }
            set { m_NumeroOficio = value; }
        }
        string m_NumeroDoc;
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }
        DateTime m_FechaDocumento;
        public DateTime FechaDocumento
        {
            get { return m_FechaDocumento; }
            set { m_FechaDocumento = value; }
        }
        DateTime m_FechaHoraReg;
        public DateTime FechaHoraReg
        {
            get { return m_FechaHoraReg; }
            set { m_FechaHoraReg = value; }
        }
        /// <summary>
        /// Null means no reception date has been recorded. Check HasValue before reading Value,
        /// because Value throws InvalidOperationException when the date is null.
        /// </summary>
        DateTime? m_FechaHoraRec;
        public DateTime? FechaHoraRec
        {
            get { return m_FechaHoraRec; }
            set { m_FechaHoraRec = value; }
        }
        string m_EstadoUnica;
        public string EstadoUnica
        {
            get { return m_EstadoUnica; }
            set { m_EstadoUnica = value; }
        }
        string m_Usuario;
        public string Usuario
        {
            get { return m_Usuario; }
            set { m_Usuario = value; }
        }
        string m_Autoridad;
        public string Autoridad
        {
            get { return m_Autoridad; }
            set { m_Autoridad = value; }
        }
        string m_Cargo;
        public string Cargo
        {
            get { return m_Cargo; }
            set { m_Cargo = value; }
        }
        string m_Direccion;
        public string Direccion
        {
            get { return m_Direccion; }
            set { m_Direccion = value; }
        }
        string m_Contacto;
        public string Contacto
        {
            get { return m_Contacto; }
            set { m_Contacto = value; }
        }
        DateTime m_FechaEmision;
        public DateTime FechaEmision
        {
            get { return m_FechaEmision; }
            set { m_FechaEmision = value; }
        }
        string m_Observacion;
        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
        /// <summary>
        /// NroImpresion starts at 0 and is never incremented here; any count comes from the caller.
        /// </summary>
        int m_NroImpresion;
        public int NroImpresion
        {
            get { return m_NroImpresion; }
            set { m_NroImpresion = value; }
        }
        bool m_Finalizado;
        public bool Finalizado
        {
            get { return m_Finalizado; }
            set { m_Finalizado = value; }
        }
        string m_NumeroExpediente;
        public string NumeroExpediente
        {
            get { return m_NumeroExpediente; }
            set { m_NumeroExpediente = value; }
        }
        string m_ObservacionExp;
        public string ObservacionExp
        {
            get { return m_ObservacionExp; }
            set { m_ObservacionExp = value; }
        }
        /// <summary>
        /// FechaCulminacion is nullable like FechaHoraRec. Finalizado is a separate flag, and
        /// nothing here keeps the two in step.
        /// </summary>
        DateTime? m_FechaCulminacion;
        public DateTime? FechaCulminacion
        {
            get { return m_FechaCulminacion; }
            set { m_FechaCulminacion = value; }
        }
    }
}
