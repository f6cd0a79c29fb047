/*
 * Serializable record of one IdMovMigratorio entry: control date, type, dependency, Permanencia,
 * typing operator and Gastos. It also carries the person's document and name fields, birth date,
 * nationality, email, two images, a Respuesta text and the Anulado, TiempoReal and Enviado flags
 * with a send date. All properties are direct field accessors with no validation or derived
 * values.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ETamMovMigra
    {
        private string m_IdMovMigratorio;
        /// <summary>
        /// Not nullable, so an unset control date reads as DateTime.MinValue. FechaNacimiento and
        /// FechaEnvio, by contrast, can be null.
        /// </summary>
        private DateTime m_FechaControl;
        private string m_Tipo;
        private string m_IdDependencia;
        private Int32 m_Permanencia;
        private Int32 m_IdOperadorDigita;
        /// <summary>
        /// decimal keeps the amount exact in base 10.
        /// </summary>
        private decimal m_Gastos;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        /// <summary>
        /// Nullable, so an unknown birth date is null rather than a default date.
        /// </summary>
        private DateTime? m_FechaNacimiento;
        private string m_IdPaisNacionalidad;
        private string m_Correo;
        /// <summary>
        /// The two image arrays are stored and returned by reference, so a caller that keeps the
        /// array it passed in can still change the bytes this object exposes.
        /// </summary>
        private byte[] m_ImagenTamA;
        private byte[] m_ImagenTamB;
        private string m_Respuesta;
        private Boolean m_Anulado;
        private Boolean m_TiempoReal;
        /// <summary>
        /// Enviado and FechaEnvio are independent fields, so a record can be flagged as sent while
        /// FechaEnvio is still null unless the caller sets both.
        /// </summary>
        private Boolean m_Enviado;
        private DateTime? m_FechaEnvio;

        public ETamMovMigra()
        { }

        public string IdMovMigratorio
        {
            get { return m_IdMovMigratorio; }
            set { m_IdMovMigratorio = value; }
        }

        public DateTime FechaControl
        {
            get { return m_FechaControl; }
            set { m_FechaControl = value; }
        }

        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public Int32 Permanencia
        {
            get { return m_Permanencia; }
            set { m_Permanencia = value; }
        }

        public Int32 IdOperadorDigita
        {
            get { return m_IdOperadorDigita; }
            set { m_IdOperadorDigita = value; }
        }

        public decimal Gastos
        {
            get { return m_Gastos; }
            set { m_Gastos = value; }
        }

        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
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

        public DateTime? FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }

        public string Correo
        {
            get { return m_Correo; }
            set { m_Correo = value; }
        }

        public string Respuesta
        {
            get { return m_Respuesta; }
            set { m_Respuesta = value; }
        }

        public Boolean Anulado
        {
            get { return m_Anulado; }
            set { m_Anulado = value; }
        }

        public Boolean TiempoReal
        {
            get { return m_TiempoReal; }
            set { m_TiempoReal = value; }
        }

        public Boolean Enviado
        {
            get { return m_Enviado; }
            set { m_Enviado = value; }
        }

        public DateTime? FechaEnvio
        {
            get { return m_FechaEnvio; }
            set { m_FechaEnvio = value; }
        }

        public byte[] ImagenTamA
        {
            get { return m_ImagenTamA; }
            set { m_ImagenTamA = value; }
        }

        public byte[] ImagenTamB
        {
            get { return m_ImagenTamB; }
            set { m_ImagenTamB = value; }
        }
    }
}
