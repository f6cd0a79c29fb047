/*
 * Holds one activity and one of its tasks side by side in a single serializable object, so one
 * instance can stand for one joined activity-task row. The activity part sits in the first group
 * of fields and the task part in the second; the two groups are not linked by any logic here.
 * Every property is a plain get/set over its own field, with no validation or derived values. A
 * newly built instance has null strings, DateTime.MinValue in the non-nullable dates, null in
 * FechaFinUsuario and 0 in diasRestantes.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serialization works on the private fields, so renaming or retyping a field changes the
    /// serialized shape that other layers may exchange.
    /// </summary>
    [Serializable]
    public class ActividadesTareasTotalData
    {
        // Actividad
        private string m_CodEvento;     // Numero de Actividades
        private string m_Nombre;        // Nombre de la Actividad
        private string m_Descripcion;
        private DateTime m_FechaInicio; // Fecha Inicial de la Actividad
        private DateTime m_FechaFin;    // Fecha Final de la Actividad
        /// <summary>
        /// Nullable, unlike FechaFin, so "no date given" can be told apart from a real date rather
        /// than showing up as DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> m_FechaFinUsuario;
        private string m_Prioridad;     // Prioridad de la Actividad
        private string m_Estado;        // Estado Actual de la Actividad
        /// <summary>
        /// Stored as given; nothing here derives it from FechaInicio or FechaFin, so whoever fills
        /// the object must keep it consistent.
        /// </summary>
        private int m_diasRestantes;     // Dias Restantes de la Actividad 

        // Tarea
        private string m_CodTarea;      // Codigo Tarea
        private string m_nombreTarea;   // Nombre de la Tarea
        private string m_DescripcionLimpTarea;
        private DateTime m_FechaInicioTarea; // Feha Inicio de la Tarea
        private DateTime m_FechaFinTarea;    // Fecha Fin de la Tarea
        private string m_NombreResponsableTarea; // Nombre del Responsable de la Tarea
        private string m_CodigoAreaTarea;        // Codigo del Area
        private string m_NombreSubAreaTarea;     // Nombre del Area
        /// <summary>
        /// Kept as a string rather than a number, so callers that do arithmetic on it must parse it
        /// first and handle null or non-numeric text.
        /// </summary>
        private string m_DiasFinalizaTarea;      // Dias que tomo para terminar la tarea
        private string m_ObservacionFinalTarea;  // Observacion que hizo el usuario que finalizo la tarea

        // Constructores
        public ActividadesTareasTotalData()
        {
        }

        #region MetodosGetSet
        public string CodEvento
        {
            get { return m_CodEvento; }
            set { m_CodEvento = value; }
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

        public Nullable<DateTime> FechaFinUsuario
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

        /// <summary>
        /// Property names are case-sensitive; diasRestantes and nombreTarea start lowercase and
        /// must be referenced exactly that way.
        /// </summary>
        public int diasRestantes
        {
            get { return m_diasRestantes; }
            set { m_diasRestantes = value; }
        }

        #region Get y Set Tarea

        public string CodTarea
        {
            get { return m_CodTarea; }
            set { m_CodTarea = value; }
        }

        public string nombreTarea
        {
            get { return m_nombreTarea; }
            set { m_nombreTarea = value; }
        }

        public string DescripcionLimpTarea
        {
            get { return m_DescripcionLimpTarea; }
            set { m_DescripcionLimpTarea = value; }
        }

        public DateTime FechaInicioTarea
        {
            get { return m_FechaInicioTarea; }
            set { m_FechaInicioTarea = value; }
        }

        public DateTime FechaFinTarea
        {
            get { return m_FechaFinTarea; }
            set { m_FechaFinTarea = value; }
        }

        public string NombreResponsableTarea
        {
            get { return m_NombreResponsableTarea; }
            set { m_NombreResponsableTarea = value; }
        }

        public string CodigoAreaTarea
        {
            get { return m_CodigoAreaTarea; }
            set { m_CodigoAreaTarea = value; }
        }

        public string NombreSubAreaTarea
        {
            get { return m_NombreSubAreaTarea; }
            set { m_NombreSubAreaTarea = value; }
        }

        public string DiasFinalizaTarea
        {
            get { return m_DiasFinalizaTarea; }
            set { m_DiasFinalizaTarea = value; }
        }

        public string ObservacionFinalTarea
        {
            get { return m_ObservacionFinalTarea; }
            set { m_ObservacionFinalTarea = value; }
        }

        #endregion
        #endregion

    }
}
