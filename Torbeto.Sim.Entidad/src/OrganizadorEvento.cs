/*
 * Holds one record's values, plus an optional list of nested records of the same type, as a
 * mutable serializable object with no logic: each property reads or writes its own private field
 * with no checks. Callers build it with the parameterless constructor and set what they need.
 * Unset strings stay null, numbers 0, Activo false and the non-nullable dates DateTime.MinValue.
 * Values such as diasRestantes and estadoOrden are plain stored fields, so nothing keeps them in
 * step with the dates or other fields; whoever fills the object decides their values.
 */
using System;
using System.Collections.Generic;


namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class OrganizadorEvento
    {
        private string m_CodEvento;
        private string m_CodProyecto;
        private string m_Nombre;
        private string m_Descripcion;
        private string m_DescripcionLimp;
        private DateTime m_FechaInicio;
        private DateTime m_FechaFin;
        /// <summary>
        /// Nullable, unlike m_FechaFin, so this one can be left null, while FechaFin cannot be
        /// empty and reads DateTime.MinValue until set.
        /// </summary>
        private DateTime? m_FechaFinUsuario;
        private string m_Prioridad;
        private string m_Estado;
        private string m_ObservacionFinal;
        /// <summary>
        /// Paired with m_ValorAlertaTiempo, but the two are stored separately and nothing here
        /// checks that a value comes with a type or that the number is positive.
        /// </summary>
        private string m_TipoAlertaTiempo;
        private int m_ValorAlertaTiempo;
        /// <summary>
        /// A code held as text, not an object reference; any link to another record is made by
        /// matching codes outside this class.
        /// </summary>
        private string m_CodEventoPadre;

        private int m_IdSesion;
        private bool m_Activo;
        private DateTime m_FechaRegistro;

        /// <summary>
        /// Stored, not computed: reading diasRestantes does not look at FechaInicio, FechaFin or
        /// the current date, so it holds whatever was last assigned, or 0 if never set.
        /// </summary>
        private int m_diasRestantes;
        private string m_estadoOrden;

        private int m_IdResponsable;
        private string m_NombreResponsable;

        private string m_CodigoArea;
        private string m_NombreArea;
        private string m_CodigoSubArea;
        private string m_NombreSubArea;

        /// <summary>
        /// Starts as null, not empty, so readers must check for null before iterating. The getter
        /// hands back the same List instance, so adding or removing items through it changes this
        /// object. Because the element type is OrganizadorEvento, records can nest to any depth.
        /// </summary>
        private List<OrganizadorEvento> m_ListTareas = null;

        private string m_LoginUsuario;

        public OrganizadorEvento() 
        { }

        public string CodEvento
        {
            get { return m_CodEvento; }
            set { m_CodEvento = value; }
        }
        public string CodProyecto
        {
            get { return m_CodProyecto; }
            set { m_CodProyecto = value; }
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
        public DateTime? FechaFinUsuario
        {
            get { return m_FechaFinUsuario; }
            set { m_FechaFinUsuario = value; }
        }
        public string Prioridad
        {
            get { return m_Prioridad; }
            set { m_Prioridad = value; }
        }
        public string Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }
        public string ObservacionFinal
        {
            get { return m_ObservacionFinal; }
            set { m_ObservacionFinal = value; }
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
        public string CodEventoPadre
        {
            get { return m_CodEventoPadre; }
            set { m_CodEventoPadre = value; }
        }

        public int IdSesion
        {
            get { return m_IdSesion; }
            set { m_IdSesion = value; }
        }
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
        public DateTime FechaRegistro
        {
            get { return m_FechaRegistro; }
            set { m_FechaRegistro = value; }
        }
        public int diasRestantes
        {
            get { return m_diasRestantes; }
            set { m_diasRestantes = value; }
        }
        public string estadoOrden
        {
            get { return m_estadoOrden; }
            set { m_estadoOrden = value; }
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
        public List<OrganizadorEvento> ListTareas
        {
            get { return m_ListTareas; }
            set { m_ListTareas = value; }
        }
        public string LoginUsuario
        {
            get { return m_LoginUsuario; }
            set { m_LoginUsuario = value; }
        }
    }
}
