/*
 * Carries one record's values in a serializable object whose properties, with one exception,
 * simply store and return private fields without checks. The exception is EstadoActualDesc, a
 * read-only property that turns the one-letter code in EstadoActual into display text on every
 * read. It therefore always reflects the current code and has no field of its own. Three dates are
 * nullable and can be left empty, while the others read DateTime.MinValue until set. The flags
 * start false and IntentosOCRB starts at 0.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PasaporteVerificar
    {
        private string m_PasNumero;
        private int m_IdPosiblePersona;
        private string m_NumeroTramite;
        private string m_Observaciones;
        private DateTime m_FechaEmision;
        /// <summary>
        /// Nullable like m_FechaAnulacion and m_FechaNacimiento, so it can be null, whereas
        /// m_FechaEmision, m_FechaExpiracion, m_FechaHoraReg and m_FechaTramite always hold a
        /// value.
        /// </summary>
        private DateTime? m_FechaRevalidacion;
        private DateTime m_FechaExpiracion;
        private DateTime? m_FechaAnulacion;
        /// <summary>
        /// Stored flag, not derived: m_Vencido is never compared with m_FechaExpiracion or the
        /// current date, so it stays as assigned.
        /// </summary>
        private bool m_Vencido;
        private bool m_Colectivo;
        private bool m_Consular;
        private DateTime m_FechaHoraReg;
        /// <summary>
        /// Raw code that EstadoActualDesc translates; EstadoActual exposes it for reading and
        /// writing.
        /// </summary>
        private string m_EstadoActual;
        private bool m_FallaControl;
        /// <summary>
        /// Plain counter starting at 0; nothing here increments or limits it, so callers set it
        /// directly.
        /// </summary>
        private int m_IntentosOCRB;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private string m_IdPaisNacimiento;
        private string m_IdUbigeoNacimiento;
        private string m_Sexo;
        private DateTime? m_FechaNacimiento;
        private string m_IdDocumento;
        private string m_NumeroDocumento;
        private string m_IdDependencia;
        private DateTime m_FechaTramite;
        private bool m_Manual;
        private string m_TipoControl;

        public PasaporteVerificar()
        { }
 

        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }
        public int IdPosiblePersona
        {
            get { return m_IdPosiblePersona; }
            set { m_IdPosiblePersona = value; }
        }
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }
        public DateTime FechaEmision
        {
            get { return m_FechaEmision; }
            set { m_FechaEmision = value; }
        }
        public DateTime? FechaRevalidacion
        {
            get { return m_FechaRevalidacion; }
            set { m_FechaRevalidacion = value; }
        }
        public DateTime FechaExpiracion
        {
            get { return m_FechaExpiracion; }
            set { m_FechaExpiracion = value; }
        }
        public DateTime? FechaAnulacion
        {
            get { return m_FechaAnulacion; }
            set { m_FechaAnulacion = value; }
        }
        /// <summary>
        /// Has only a getter, so assigning it does not compile; change EstadoActual instead.
        /// </summary>
        public string EstadoActualDesc
        {
            get
            {
                // Compares with ==, which is ordinal and case-sensitive for strings, testing X, N,
                // E, R, A and C in turn. Any other value is echoed followed by " ???": for example
                // "e" gives "e ???", and a null code gives " ???" because concatenating null with
                // a string yields just that string.
                return m_EstadoActual == "X" ? "Sin Estado" :
                    m_EstadoActual == "N" ? "Nuevo" :
                        m_EstadoActual == "E" ? "Expedido" :
                            m_EstadoActual == "R" ? "Revalidado" :
                                m_EstadoActual == "A" ? "Anulado" :
                                    m_EstadoActual == "C" ? "No Expedido" :
                                        m_EstadoActual + " ???";
            }
        }
        public bool Vencido
        {
            get { return m_Vencido; }
            set { m_Vencido = value; }
        }
        public bool Colectivo
        {
            get { return m_Colectivo; }
            set { m_Colectivo = value; }
        }
        public bool Consular
        {
            get { return m_Consular; }
            set { m_Consular = value; }
        }
        public DateTime FechaHoraReg
        {
            get { return m_FechaHoraReg; }
            set { m_FechaHoraReg = value; }
        }
        public string EstadoActual
        {
            get { return m_EstadoActual; }
            set { m_EstadoActual = value; }
        }
        public bool FallaControl
        {
            get { return m_FallaControl; }
            set { m_FallaControl = value; }
        }
        public int IntentosOCRB
        {
            get { return m_IntentosOCRB; }
            set { m_IntentosOCRB = value; }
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
        public string IdPaisNacimiento
        {
            get { return m_IdPaisNacimiento; }
            set { m_IdPaisNacimiento = value; }
        }
        public string IdUbigeoNacimiento
        {
            get { return m_IdUbigeoNacimiento; }
            set { m_IdUbigeoNacimiento = value; }
        }
        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }
        public DateTime? FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }
        public string NumeroDocumento
        {
            get { return m_NumeroDocumento; }
            set { m_NumeroDocumento = value; }
        }
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }
        public DateTime FechaTramite
        {
            get { return m_FechaTramite; }
            set { m_FechaTramite = value; }
        }
        public bool Manual
        {
            get { return m_Manual; }
            set { m_Manual = value; }
        }
        public string TipoControl
        {
            get { return m_TipoControl; }
            set { m_TipoControl = value; }
        }
    }
}
