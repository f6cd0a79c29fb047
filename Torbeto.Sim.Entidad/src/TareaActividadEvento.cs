/*
 * Holds a flat set of values in one mutable serializable object. Besides its own code, name, dates
 * and alert settings, it carries names for the responsible person, area and sub-area next to their
 * codes, plus a second group of activity fields. Each property stores and returns its field
 * unchanged, with no checks and nothing computed. Strings start null, ints 0 and every date
 * DateTime.MinValue, since none of the four dates is nullable.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TareaActividadEvento
    {
        private string m_CodActividadEvento;
        private string m_CodTarea;
        private string m_Nombre;
        private string m_Descripcion;
        /// <summary>
        /// Stored apart from m_Descripcion; setting Descripcion leaves DescripcionLimp unchanged.
        /// </summary>
        private string m_DescripcionLimp;
        private DateTime m_FechaInicio;
        private DateTime m_FechaFin;
        /// <summary>
        /// Stored beside m_ValorAlertaTiempo with no check linking them, so either can be set
        /// without the other.
        /// </summary>
        private string m_TipoAlertaTiempo;
        private int m_ValorAlertaTiempo;

        /// <summary>
        /// Each id travels with its name: m_IdResponsable with m_NombreResponsable, and the area
        /// and sub-area codes with their names. Setting one never updates the other, so callers
        /// keep each pair consistent.
        /// </summary>
        private int m_IdResponsable;
        private string m_NombreResponsable;

        private string m_CodigoArea;
        private string m_NombreArea;
        private string m_CodigoSubArea;
        private string m_NombreSubArea;

        /// <summary>
        /// m_DiasInicio is an int while m_DiasFinaliza is a string, so the latter carries any text
        /// supplied and is never parsed or checked. Neither is computed from the dates.
        /// </summary>
        private int m_DiasInicio;
        private string m_DiasFinaliza;

        private string m_ObservacionFinal;

        private string m_NombreActividad;
        /// <summary>
        /// These activity dates are separate from m_FechaInicio and m_FechaFin, and nothing here
        /// checks that one range lies within the other.
        /// </summary>
        private DateTime m_FechaInicioActividad;
        private DateTime m_FechaFinActividad;
        private string m_Prioridad;
      
        private string m_DescripcionActividad;

        /// <summary>
        /// Text code with no object reference; linking to another record happens by matching codes
        /// elsewhere.
        /// </summary>
        private string m_CodEvento;

        private string m_LoginUsuario;
        public TareaActividadEvento() 
        { }
 
        public string CodActividadEvento
        {
            get { return m_CodActividadEvento; }
            set { m_CodActividadEvento = value; }
        }
        public string CodTarea
        {
            get { return m_CodTarea; }
            set { m_CodTarea = value; }
        }
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
        public string DescripcionLimp
        {
            get { return m_DescripcionLimp; }
            set { m_DescripcionLimp = value; }
        }
        public DateTime FechaInicio
        {
            get { return m_FechaInicio; }
            set { m_FechaInicio = value; }
        }
        public DateTime FechaFin
        {
            get { return m_FechaFin; }
            set { m_FechaFin = value; }
        }
        public string TipoAlertaTiempo
        {
            get { return m_TipoAlertaTiempo; }
            set { m_TipoAlertaTiempo = value; }
        }
        public int ValorAlertaTiempo
        {
            get { return m_ValorAlertaTiempo; }
            set { m_ValorAlertaTiempo = value; }
        }
        public int IdResponsable
        {
            get { return m_IdResponsable; }
            set { m_IdResponsable = value; }
        }
        public string NombreResponsable
        {
            get { return m_NombreResponsable; }
            set { m_NombreResponsable = value; }
        }
        public string CodigoArea
        {
            get { return m_CodigoArea; }
            set { m_CodigoArea = value; }
        }
        public string NombreArea
        {
            get { return m_NombreArea; }
            set { m_NombreArea = value; }
        }
        public string CodigoSubArea
        {
            get { return m_CodigoSubArea; }
            set { m_CodigoSubArea = value; }
        }
        public string NombreSubArea
        {
            get { return m_NombreSubArea; }
            set { m_NombreSubArea = value; }
        }

        public int DiasInicio
        {
            get { return m_DiasInicio; }
            set { m_DiasInicio = value; }
        }
        public string DiasFinaliza
        {
            get { return m_DiasFinaliza; }
            set { m_DiasFinaliza = value; }
        }
        public string ObservacionFinal
        {
            get { return m_ObservacionFinal; }
            set { m_ObservacionFinal = value; }
        }

        public string NombreActividad 
        {
            get { return m_NombreActividad; }
            set { m_NombreActividad = value; }
        }
        public DateTime FechaInicioActividad
        {
            get { return m_FechaInicioActividad; }
            set { m_FechaInicioActividad = value; }
        }
        public DateTime FechaFinActividad
        {
            get { return m_FechaFinActividad; }
            set { m_FechaFinActividad = value; }
        }
        public string Prioridad
        {
            get { return m_Prioridad; }
            set { m_Prioridad = value; }
        }
        public string DescripcionActividad
        {
            get { return m_DescripcionActividad; }
            set { m_DescripcionActividad = value; }
        }
        public string CodEvento
        {
            get { return m_CodEvento; }
            set { m_CodEvento = value; }
        }


        public string LoginUsuario
        {
            get { return m_LoginUsuario; }
            set { m_LoginUsuario = value; }
        }
    }
}
