/*
 * Holds one alert record for a person and document number as a serializable object: identity data,
 * alert type, reason with its type id and description, and the measure's start, deadline and day
 * count. FechaNacimiento and FechaRegistroAlerta are DateTime, but FechaInicioMedida, FechaPlazo
 * and dias are strings, so those three keep whatever text callers supply, unparsed and unchecked.
 * The seventeen-argument constructor sets every field at once. The parameterless one leaves
 * strings null, idTipoMotivo 0 and both dates at DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PasapSusp
    {
        private string m_sPasNumero;
        private string m_Nombres;
        private string m_Apellidos;
        private string m_TipoDocumento;
        private string m_NroDocumento;
        private DateTime m_FechaNacimiento;
        private string m_Sexo;
        private string m_TipoAlerta;
        private string m_idMotivo;
        private string m_Motivo;
        private int m_idTipoMotivo;
        /// <summary>
        /// Kept apart from m_Motivo and m_descripcion: these are three separate text fields, each
        /// with its own property, and none is derived from another.
        /// </summary>
        private string m_sDescripcion_motivo;
        private DateTime m_FechaRegistroAlerta;
        private string m_FechaInicioMedida;
        private string m_FechaPlazo;
        /// <summary>
        /// The day count is stored as text, so a caller must parse it and handle non-numeric input
        /// before doing any arithmetic.
        /// </summary>
        private string m_dias;
        private string m_descripcion;
        public PasapSusp()
        {
        }
        /// <summary>
        /// Parameter order does not follow field order. sPasNumero comes fifteenth, after dias,
        /// followed by descripcion and then sDescripcion_motivo, even though m_sPasNumero is
        /// declared first. Fourteen of the parameters are strings, so a swapped argument compiles
        /// and simply lands in the wrong field.
        /// </summary>
        public PasapSusp(string m_Nombres, string m_Apellidos, string m_TipoDocumento, string m_NroDocumento, DateTime m_FechaNacimiento, string m_Sexo, string m_TipoAlerta, string m_idMotivo,
            string m_Motivo, int m_idTipoMotivo, DateTime m_FechaRegistroAlerta, string m_FechaInicioMedida, string m_FechaPlazo, string m_dias, string m_sPasNumero, string m_descripcion,
            string m_sDescripcion_motivo)
        {
            this.m_Nombres = m_Nombres;
            this.m_Apellidos = m_Apellidos;
            this.m_TipoDocumento = m_TipoDocumento;
            this.m_NroDocumento = m_NroDocumento;
            this.m_FechaNacimiento = m_FechaNacimiento;
            this.m_Sexo = m_Sexo;
            this.m_TipoAlerta = m_TipoAlerta;
            this.m_idMotivo = m_idMotivo;
            this.m_Motivo = m_Motivo;
            this.m_idTipoMotivo = m_idTipoMotivo;
            this.m_FechaRegistroAlerta = m_FechaRegistroAlerta;
            this.m_FechaInicioMedida = m_FechaInicioMedida;
            this.m_FechaPlazo = m_FechaPlazo;
            this.m_dias = m_dias;
            this.m_sPasNumero = m_sPasNumero;
            this.m_descripcion = m_descripcion;
            this.m_sDescripcion_motivo = m_sDescripcion_motivo;
        }

        /// <summary>
        /// Lower-case descripcion is a separate value from sDescripcion_motivo; the constructor
        /// takes it as its sixteenth argument.
        /// </summary>
        public string descripcion
        {
            get { return m_descripcion; }
            set { this.m_descripcion = value; }
        }
        public string Nombres
        {
            get { return m_Nombres; }
            set { this.m_Nombres = value; }
        }
        public string Apellidos
        {
            get { return m_Apellidos; }
            set { this.m_Apellidos = value; }
        }
        public string TipoDocumento
        {
            get { return m_TipoDocumento; }
            set { this.m_TipoDocumento = value; }
        }
        public string NroDocumento
        {
            get { return m_NroDocumento; }
            set { this.m_NroDocumento = value; }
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
        public string TipoAlerta
        {
            get { return m_TipoAlerta; }
            set { this.m_TipoAlerta = value; }
        }
        public string idMotivo
        {
            get { return m_idMotivo; }
            set { this.m_idMotivo = value; }
        }
        public string Motivo
        {
            get { return m_Motivo; }
            set { this.m_Motivo = value; }
        }

        public int idTipoMotivo
        {
            get { return m_idTipoMotivo; }
            set { this.m_idTipoMotivo = value; }
        }
        public DateTime FechaRegistroAlerta
        {
            get { return m_FechaRegistroAlerta; }
            set { this.m_FechaRegistroAlerta = value; }
        }
        public string FechaInicioMedida
        {
            get { return m_FechaInicioMedida; }
            set { this.m_FechaInicioMedida = value; }
        }
        public string FechaPlazo
        {
            get { return m_FechaPlazo; }
            set { this.m_FechaPlazo = value; }
        }
        public string dias
        {
            get { return m_dias; }
            set { this.m_dias = value; }
        }
        public string sPasNumero
        {
            get { return m_sPasNumero; }
            set { this.m_sPasNumero = value; }
        }
        public string sDescripcion_motivo
        {
            get { return m_sDescripcion_motivo; }
            set { this.m_sDescripcion_motivo = value; }
        }
    }
}
