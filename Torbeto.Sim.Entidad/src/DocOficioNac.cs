/*
 * Holds the fields of one record as a serializable property bag with no logic: each property
 * passes straight through to its private field. The two dates are nullable, so an unset
 * FechaOficio or FechaHojaTram reads as null rather than DateTime.MinValue, letting callers tell a
 * missing date from a real one.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DocOficioNac
    {
        #region Atributos
        private int m_IdDocNac;
        private string m_NumeroTramite;
        private string m_NumOficio;
        private DateTime? m_FechaOficio;
        private string m_TipoOficio;
        private string m_NumHojaTram;
        private DateTime? m_FechaHojaTram;
        private string m_Observaciones;
        private bool m_Activo;
        #endregion Atributos

        #region Constructores
        /// <summary>
        /// Leaves every field at its default: strings null, both dates null, IdDocNac 0 and Activo
        /// false, so a new instance is inactive until Activo is set.
        /// </summary>
        public DocOficioNac()
        {
        }
        #endregion Constructores

        #region Propiedades
        public int IdDocNac
        {
            get { return m_IdDocNac; }
            set { m_IdDocNac = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public string NumOficio
        {
            get { return m_NumOficio; }
            set { m_NumOficio = value; }
        }

        /// <summary>
        /// HasValue tells an absent date apart; reading .Value while it is null throws
        /// InvalidOperationException.
        /// </summary>
        public DateTime? FechaOficio
        {
            get { return m_FechaOficio; }
            set { m_FechaOficio = value; }
        }

        public string TipoOficio
        {
            get { return m_TipoOficio; }
            set { m_TipoOficio = value; }
        }

        public string NumHojaTram
        {
            get { return m_NumHojaTram; }
            set { m_NumHojaTram = value; }
        }

        public DateTime? FechaHojaTram
        {
            get { return m_FechaHojaTram; }
            set { m_FechaHojaTram = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
        #endregion Propiedades
    }
}
