/*
 * Carries one renunciation case as independent values: identifiers, registry and deed references,
 * consul and official-letter data with their dates, the person's names and birth date, status
 * flags, dependency codes and remarks. Each member is a private field behind a get/set property
 * with no logic, so the values are only as consistent as the code that sets them. Being
 * [Serializable], the private fields form its serialized shape, so renaming them changes that
 * shape.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase que contiene los datos para la renuncia a la Nacionalidad Extranjera
    /// </summary>
    [Serializable]
    public class RenunciaNacExt
    {
        /// <summary>
        /// Leaves strings null, value types at their defaults and each non-nullable DateTime at
        /// DateTime.MinValue.
        /// </summary>
        public RenunciaNacExt () {}

        private int m_IdRenunciaExt;
        public int IdRenunciaExt
        {
            get { return m_IdRenunciaExt; }
            set { m_IdRenunciaExt = value; }
        }

        private string m_NumRegRenuciaExt;
        public string NumRegRenuciaExt
        {
            get { return m_NumRegRenuciaExt; }
            set { m_NumRegRenuciaExt = value; }
        }

        private string m_IdConsulado;
        public string IdConsulado
        {
            get { return m_IdConsulado; }
            set { m_IdConsulado = value; }
        }

        private DateTime m_FechaRenuncia;
        public DateTime FechaRenuncia
        {
            get { return m_FechaRenuncia; }
            set { m_FechaRenuncia = value; }
        }

        /// <summary>
        /// The deed number is a string while its year in AnoNumEscrituraP is an int, so the two are
        /// set separately and never combined here.
        /// </summary>
        private string m_NumeroEscrituraP;
        public string NumeroEscrituraP
        {
            get { return m_NumeroEscrituraP; }
            set { m_NumeroEscrituraP = value; }
        }

        private int m_AnoNumEscrituraP;
        public int AnoNumEscrituraP
        {
            get { return m_AnoNumEscrituraP; }
            set { m_AnoNumEscrituraP = value; }
        }

        /// <summary>
        /// NumeroFoja is text but NumeroLibro is an int, so a book number of 0 cannot be told apart
        /// from one never set.
        /// </summary>
        private string m_NumeroFoja;
        public string NumeroFoja
        {
            get { return m_NumeroFoja; }
            set { m_NumeroFoja = value; }
        }

        private int m_NumeroLibro;
        public int NumeroLibro
        {
            get { return m_NumeroLibro; }
            set { m_NumeroLibro = value; }
        }

        private string m_NombresConsul;
        public string NombresConsul
        {
            get { return m_NombresConsul; }
            set { m_NombresConsul = value; }
        }

        private string m_NumeroOficioRE;
        public string NumeroOficioRE
        {
            get { return m_NumeroOficioRE; }
            set { m_NumeroOficioRE = value; }
        }

        /// <summary>
        /// Both letter dates are non-nullable, so each reads as DateTime.MinValue until set, and
        /// nothing checks that reception is not before emission.
        /// </summary>
        private DateTime m_FechaEmisionOfiRE;
        public DateTime FechaEmisionOfiRE
        {
            get { return m_FechaEmisionOfiRE; }
            set { m_FechaEmisionOfiRE = value; }
        }

        private DateTime m_FechaRecepcionOfiRE;
        public DateTime FechaRecepcionOfiRE
        {
            get { return m_FechaRecepcionOfiRE; }
            set { m_FechaRecepcionOfiRE = value; }
        }

        private string m_Nombre;
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        private string m_Paterno;
        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }

        private string m_Materno;
        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }

        private Guid m_IdPersona;
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        /// <summary>
        /// Anulado and Culminado are independent flags; the class lets both be true at once, so
        /// callers decide which one wins.
        /// </summary>
        private bool m_Anulado;
        public bool Anulado
        {
            get { return m_Anulado; }
            set { m_Anulado = value; }
        }

        private bool m_Culminado;
        public bool Culminado
        {
            get { return m_Culminado; }
            set { m_Culminado = value; }
        }

        private string m_NumeroDNI;
        public string NumeroDNI
        {
            get { return m_NumeroDNI; }
            set { m_NumeroDNI = value; }
        }

        private DateTime m_FechaHoraReg;
        public DateTime FechaHoraReg
        {
            get { return m_FechaHoraReg; }
            set { m_FechaHoraReg = value; }
        }

        /// <summary>
        /// Nullable, unlike FechaHoraReg, so null can mark a case with no end date; a reader must
        /// check HasValue before using Value.
        /// </summary>
        private DateTime? m_FechaFin;
        public DateTime? FechaFin
        {
            get { return m_FechaFin; }
            set { m_FechaFin = value; }
        }

        private DateTime m_FechaNacimiento;
        public DateTime FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        /// <summary>
        /// Origin and current dependency are separate fields; setting one never copies to or
        /// compares with the other.
        /// </summary>
        private string m_IdDependenciaOrigen;
        public string IdDependenciaOrigen
        {
            get { return m_IdDependenciaOrigen; }
            set { m_IdDependenciaOrigen = value; }
        }

        private string m_IdDependenciaActual;
        public string IdDependenciaActual
        {
            get { return m_IdDependenciaActual; }
            set { m_IdDependenciaActual = value; }
        }

        private string m_Observaciones;
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        private string m_NumeroOficioOblevan;
        public string NumeroOficioOblevan
        {
            get { return m_NumeroOficioOblevan; }
            set { m_NumeroOficioOblevan = value; }
        }

        /// <summary>
        /// The two dates tied to NumeroOficioOblevan are nullable, so they can stay null while the
        /// letter number is filled, or the reverse.
        /// </summary>
        private DateTime ? m_FechaEmisionOblevan;
        public DateTime? FechaEmisionOblevan
        {
            get { return m_FechaEmisionOblevan; }
            set { m_FechaEmisionOblevan = value; }
        }

        private DateTime ? m_FechaRecepcionOblevan;
        public DateTime? FechaRecepcionOblevan
        {
            get { return m_FechaRecepcionOblevan; }
            set { m_FechaRecepcionOblevan = value; }
        }
    }
}
