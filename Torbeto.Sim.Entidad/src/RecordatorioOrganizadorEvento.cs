/*
 * Gathers one record's values into a mutable serializable object: each property just reads or
 * writes its private field, with no checks and no computed values. Strings start null, the ints 0,
 * and FechaInicio and FechaFin DateTime.MinValue. FechaFinUsuario starts null, since only that
 * date is nullable.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class RecordatorioOrganizadorEvento
    {
        private string m_CodigoProyecto;
        private string m_CodigoArea;
        private string m_Descripcion;
        private int m_IdOperador;
        private string m_NombreResponsable;

        private string m_CodEvento;
        private string m_Nombre;
        private DateTime m_FechaInicio;
        private DateTime m_FechaFin;
        /// <summary>
        /// Nullable, unlike m_FechaFin beside it, so it can be left null while FechaFin always has
        /// a value.
        /// </summary>
        private DateTime? m_FechaFinUsuario;

        private string m_Prioridad;
        private string m_Estado;
        private string m_Observacion;

        /// <summary>
        /// Both day counts are stored integers, not worked out from FechaInicio, FechaFin or
        /// today's date. A value read here is whatever the filler assigned, or 0 if it never did,
        /// and since nothing checks them they may also be negative.
        /// </summary>
        private int m_Dias_desde_inicio;
        private int m_Dias_para_acabar;

        /// <summary>
        /// Stored apart from m_Descripcion and m_Observacion; no property here combines them or
        /// copies between them.
        /// </summary>
        private string m_DescripcionFinalEvento;

        public RecordatorioOrganizadorEvento()
        { }
    

        public string CodigoProyecto
        {
            get { return m_CodigoProyecto; }
            set { m_CodigoProyecto = value; }
        }
        public string CodigoArea
        {
            get { return m_CodigoArea; }
            set { m_CodigoArea = value; }
        }
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
        public int IdOperador
        {
            get { return m_IdOperador; }
            set { m_IdOperador = value; }
        }
        public string NombreResponsable
        {
            get { return m_NombreResponsable; }
            set { m_NombreResponsable = value; }
        }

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
        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
        public int Dias_desde_inicio
        {
            get { return m_Dias_desde_inicio; }
            set { m_Dias_desde_inicio = value; }
        }
        public int Dias_para_acabar
        {
            get { return m_Dias_para_acabar; }
            set { m_Dias_para_acabar = value; }
        }
        public string DescripcionFinalEvento
        {
            get { return m_DescripcionFinalEvento; }
            set { m_DescripcionFinalEvento = value; }
        }

    }
}
