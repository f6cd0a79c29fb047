/*
 * Flattens one case record for reporting: numbers, procedure type, dependency, person names, user,
 * a state code, remarks and a series of timestamps. Most properties pass straight to their fields,
 * but two compute values: Numero_Certificado builds a padded number-year string from the internal
 * number and the registration date, and Descripcion_Estado turns the state code into a label.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable()]
    public class RptExpediente
    {
        #region Variables Globales
        private string m_NumeroExpediente;
        private string m_NumeroTramite;
        private string m_NumeroInterno;
        private string m_CodigoArea;
        private string m_DescripcionTipoTramite;
        private string m_SiglaTramite;
        private string m_NombreDependencia;
        private DateTime m_FechaExpediente;
        private DateTime m_FechaHoraReg;
        /// <summary>
        /// Nullable, so these three can hold no value, while m_FechaExpediente and m_FechaHoraReg
        /// fall back to DateTime.MinValue when unset.
        /// </summary>
        private Nullable<DateTime> m_FechaHoraAsg;
        private Nullable<DateTime> m_FechaHoraEla;
        private Nullable<DateTime> m_FechaHoraEnt;

        private string m_EstadoUnica;
        private string m_Observaciones;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private string m_Usuario;
        #endregion

        public RptExpediente()
        {
        }

        public string Numero_Expediente
        {
            get { return m_NumeroExpediente; }
            set { m_NumeroExpediente = value; }
        }
        /// <summary>
        /// Reads back a formatted value, not what was assigned: the setter stores the raw internal
        /// number, and the getter left-pads it with zeros to five characters and appends a hyphen
        /// and the year of Fecha_Registrada, so "42" gives "00042-" plus that year; five or more
        /// characters stay unpadded.
        /// </summary>
        public string Numero_Certificado
        {
            // Set the internal number first: while m_NumeroInterno is null, ToString() throws
            // NullReferenceException. With Fecha_Registrada unset the year is 1, giving "00042-1".
            get { return m_NumeroInterno.ToString().PadLeft(5, '0') + "-" + m_FechaHoraReg.Year.ToString(); }
            set { m_NumeroInterno = value; }
        }

        public string Apellido_Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }
        public string Apellido_Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }
        public string Nombres
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        public string Numero_Tramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        public string Usuario
        {
            get { return m_Usuario; }
            set { m_Usuario = value; }
        }
        public string Nombre_Dependencia
        {
            get { return m_NombreDependencia; }
            set { m_NombreDependencia = value; }
        }

        public DateTime Fecha_Registrada
        {
            get { return m_FechaHoraReg; }
            set { m_FechaHoraReg = value; }
        }
        public string Sigla_Tramite
        {
            get { return m_SiglaTramite; }
            set { m_SiglaTramite = value; }
        }
        public string Descripcion_Tipo_Tramite
        {
            get { return m_DescripcionTipoTramite; }
            set { m_DescripcionTipoTramite = value; }
        }

        public DateTime Fecha_Expediente
        {
            get { return m_FechaExpediente; }
            set { m_FechaExpediente = value; }
        }
        public Nullable<DateTime> Fecha_Asignada
        {
            get { return m_FechaHoraAsg; }
            set { m_FechaHoraAsg = value; }
        }
        public Nullable<DateTime> Fecha_Elaborada
        {
            get { return m_FechaHoraEla; }
            set { m_FechaHoraEla = value; }
        }
        public Nullable<DateTime> Fecha_Entrega
        {
            get { return m_FechaHoraEnt; }
            set { m_FechaHoraEnt = value; }
        }

        public string Estado
        {
            get { return m_EstadoUnica; }
            set { m_EstadoUnica = value; }
        }

        /// <summary>
        /// Derived from Estado by exact, case-sensitive comparison: R, A, D, I, C and E each map to
        /// a label, and anything else, including null or a lowercase letter, yields "No Definido".
        /// </summary>
        public string Descripcion_Estado
        {
            get {return m_EstadoUnica=="R"?"Recepcionado":m_EstadoUnica=="A"?"Asignado":m_EstadoUnica=="D"?"Derivado":m_EstadoUnica=="I"?"Impreso":m_EstadoUnica=="C"?"Entregado":m_EstadoUnica=="E"?"Elaborado":"No Definido"; }
        }
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }



    }
}
