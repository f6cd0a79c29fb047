/*
 * Holds one MotivoVisa entry with an int id, a description and two flags, Activo and Torbeto, each
 * a plain get/set property. It also has a named constant for one id value.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "MotivoVisa"
    [Serializable()]
    public class MotivoVisa
    {
        /// <summary>Motive id of the deferred visa for a family member of a Peruvian resident (the
        /// MotivoVisa table's row for it must carry this id).</summary>
        public const int DIFERIDA_FAMILIA_RESIDENTE_PERUANO = 90;

        private int m_IdMotivoVisa;
        private string m_Descripcion;
        private bool m_Activo;
        private bool m_Torbeto;

        /// <summary>
        /// Leaves every field at its default: id 0, a null description and both flags false.
        /// </summary>
        public MotivoVisa():base()
        {
        }

        /// <summary>
        /// Sets the description and both flags but not the id. IdMotivoVisa stays 0, so comparing
        /// it with DIFERIDA_FAMILIA_RESIDENTE_PERUANO only matches after the id is set to 90.
        /// </summary>
        public MotivoVisa(string m_Descripcion, bool m_Activo, bool m_Torbeto)
        {
            this.m_Descripcion = m_Descripcion;
            this.m_Activo = m_Activo;
            this.m_Torbeto = m_Torbeto;
        }

        public int IdMotivoVisa
        {
            get { return m_IdMotivoVisa; }
            set { m_IdMotivoVisa = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public bool Torbeto
        {
            get { return m_Torbeto; }
            set { m_Torbeto = value; }
        }
    }
    #endregion
}
