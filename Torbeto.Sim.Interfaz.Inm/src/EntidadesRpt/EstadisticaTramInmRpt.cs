/*
 * Holds one row of report data as a plain object: an integer type code, two strings and five
 * integers, each kept in a private field and exposed through a matching read/write property.
 * Nothing here computes or checks values; callers fill the properties in any order and read them
 * back later, and the only shared state is the fields themselves.
 */
namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// With no access modifier the class is internal, so only code in the same assembly can create
    /// or read it.
    /// </summary>
    class EstadisticaTramInmRpt
    {
        private int m_TipoTramite;
        /// <summary>
        /// String fields start as null until set, so readers should not assume an empty string.
        /// </summary>
        private string m_Sigla;
        private string m_Descripcion;
        /// <summary>
        /// The integer fields start at 0, which a reader cannot tell apart from an explicit zero.
        /// </summary>
        private int m_CantPendientes;
        private int m_CantAprobados;
        private int m_CantDenegados;
        private int m_CantAnulados;
        private int m_CantDesestimados;
        
        /// <summary>
        /// Sets nothing, so a new instance holds null strings and zero integers.
        /// </summary>
        public EstadisticaTramInmRpt()
        {
        }
        #region "Propiedades"
        public int TipoTramite
        {
            get
            {
                return this.m_TipoTramite;
            }

            set
            {
                // The early return on an equal value leaves the field as it is, which ends in the
                // same state as assigning it.
                if (this.m_TipoTramite == value)
                    return;

                this.m_TipoTramite = value;
            }
        }

        public string Sigla
        {
            get
            {
                return this.m_Sigla;
            }

            set
            {
                // For strings, == compares contents ordinally and counts two nulls as equal, so
                // setting null again also returns early.
                if (this.m_Sigla == value)
                    return;

                this.m_Sigla = value;
            }
        }

        public string Descripcion
        {
            get
            {
                return this.m_Descripcion;
            }

            set
            {
                if (this.m_Descripcion == value)
                    return;

                this.m_Descripcion = value;
            }
        }

        public int CantPendientes
        {
            get
            {
                return this.m_CantPendientes;
            }

            set
            {
                if (this.m_CantPendientes == value)
                    return;

                this.m_CantPendientes = value;
            }
        }

        public int CantAprobados
        {
            get
            {
                return this.m_CantAprobados;
            }

            set
            {
                if (this.m_CantAprobados == value)
                    return;

                this.m_CantAprobados = value;
            }
        }

        public int CantDenegados
        {
            get
            {
                return this.m_CantDenegados;
            }

            set
            {
                if (this.m_CantDenegados == value)
                    return;

                this.m_CantDenegados = value;
            }
        }

        public int CantAnulados
        {
            get
            {
                return this.m_CantAnulados;
            }

            set
            {
                if (this.m_CantAnulados == value)
                    return;

                this.m_CantAnulados = value;
            }
        }

        public int CantDesestimados
        {
            get
            {
                return this.m_CantDesestimados;
            }

            set
            {
                // As in every setter, no range is enforced, so negative values are stored
                // unchanged.
                if (this.m_CantDesestimados == value)
                    return;

                this.m_CantDesestimados = value;
            }
        }        
        #endregion
    }
}
