/*
 * Represents one record of six values. Its parameterless constructor resets every value through
 * the property setters, and after that each property just reads or writes its private field
 * without checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class PersonaDatosAdicional
    {
        #region Atributos
        private string m_sTipo;
        private int m_nIdDatoAdicional;
        private Guid m_uIdPersona;
        private bool m_bUnionHecho;
        private bool m_bActivo;
        private int m_nIdSesion;
        #endregion

        #region Constructor
        /// <summary>
        /// Assigning through the setters rather than the fields means any logic later added to a
        /// setter also runs at construction. sTipo starts as an empty string, so calls on it do not
        /// fail with a null reference unless a caller stores null.
        /// </summary>
        public PersonaDatosAdicional()
        {
            this.sTipo = "";
            this.nIdDatoAdicional = 0;
            this.uIdPersona = new Guid();
            this.bUnionHecho = false;
            this.bActivo = false;
            this.nIdSesion = 0;
        }
        #endregion

        #region Metodos
        /// <summary>
        /// The region labelled Metodos holds only properties, and none of them transform the stored
        /// value.
        /// </summary>
        public string sTipo
        {
            get {
                return this.m_sTipo;
            }
            set
            {
                this.m_sTipo = value;
            }
        }
        public int nIdDatoAdicional
        {
            get
            {
                return this.m_nIdDatoAdicional;
            }
            set
            {
                this.m_nIdDatoAdicional = value;
            }
        }
        public Guid uIdPersona
        {
            get
            {
                return this.m_uIdPersona;
            }
            set
            {
                this.m_uIdPersona = value;
            }
        }
        public bool bUnionHecho
        {
            get
            {
                return this.m_bUnionHecho;
            }
            set
            {
                this.m_bUnionHecho = value;
            }
        }
        public bool bActivo
        {
            get
            {
                return this.m_bActivo;
            }
            set
            {
                this.m_bActivo = value;
            }
        }
        public int nIdSesion
        {
            get
            {
                return this.m_nIdSesion;
            }
            set
            {
                this.m_nIdSesion = value;
            }
        }
        #endregion
    }
}
