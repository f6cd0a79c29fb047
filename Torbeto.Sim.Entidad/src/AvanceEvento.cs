/*
 * Carries one record's values as a mutable, serializable object with no behaviour of its own: each
 * public property reads or writes exactly one private field, with no validation, conversion or
 * change notification. It has a public parameterless constructor and is marked [Serializable], so
 * it can be created empty, filled property by property, and copied whole by field-based
 * serializers. Unset values keep the language defaults: null for the strings, 0 for IdOperador and
 * DateTime.MinValue for the three dates. A caller therefore cannot tell an unset date from one set
 * to that minimum.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class AvanceEvento
    {
        private string m_CodProyecto;
        private string m_CodigoArea;
        private string m_NombreArea;
        private int m_IdOperador;
        private string m_NombreResponsable;
        /// <summary>
        /// Holds a code as text, not an object reference, so any link to another record is made by
        /// matching codes outside this class.
        /// </summary>
        private string m_CodEventoPadre;
        private string m_DescripcionEvento;

        private string m_CodigoAvance;
        private string m_DescripcionAvance;
        private DateTime m_FechaRegistro;
        private DateTime m_FechaAvance;
        private string m_Observacion;
        /// <summary>
        /// Stored independently of m_Observacion: setting one never updates the other, so code that
        /// fills Observacion must also fill ObservacionLimp if readers rely on it.
        /// </summary>
        private string m_ObservacionLimp;
        
        /// <summary>
        /// Non-nullable, so a missing start date still reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime m_FechaInicioEvento;

        public AvanceEvento()
        { }

        public string CodProyecto
        {
            get { return m_CodProyecto; }
            set { m_CodProyecto = value; }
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

        public string CodEventoPadre
        {
            get { return m_CodEventoPadre; }
            set { m_CodEventoPadre = value; }
        }
        public string DescripcionEvento
        {
            get { return m_DescripcionEvento; }
            set { m_DescripcionEvento = value; }
        }

        public string CodigoAvance
        {
            get { return m_CodigoAvance; }
            set { m_CodigoAvance = value; }
        }
        public string DescripcionAvance
        {
            get { return m_DescripcionAvance; }
            set { m_DescripcionAvance = value; }
        }
        public string ObservacionLimp
        {
            get { return m_ObservacionLimp; }
            set { m_ObservacionLimp = value; }
        }
        public DateTime FechaRegistro
        {
            get { return m_FechaRegistro; }
            set { m_FechaRegistro = value; }
        }
        public DateTime FechaAvance
        {
            get { return m_FechaAvance; }
            set { m_FechaAvance = value; }
        }
        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }

        public DateTime FechaInicioEvento
        {
            get { return m_FechaInicioEvento; }
            set { m_FechaInicioEvento = value; }
        }

    }
}
