/*
 * Holds one record's values in private fields behind get/set properties that store and return them
 * unchanged, with no checks. The [Serializable] attribute lets the runtime's serializers copy
 * every field, so renaming or retyping a field changes the serialized form.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class MasDe183Dias
    {
        #region Atributos
        private int m_nIdPermisoMas;
        /// <summary>
        /// Left unset, this stays DateTime.MinValue, not the current time.
        /// </summary>
        private DateTime m_dFechaHoraAud;
        private int m_nIdSesion;
        /// <summary>
        /// Defaults to false until a caller sets it.
        /// </summary>
        private bool m_bActivo;
        /// <summary>
        /// Defaults to null, so readers of sNumeroTramite must allow for no value.
        /// </summary>
        private string m_sNumeroTramite;
        
        #endregion

        #region Propiedades
        public int nIdPermisoMas
        {
            get { return m_nIdPermisoMas; }
            set { m_nIdPermisoMas = value; }
        }
		public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }


        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }

        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }
        #endregion
    }
}
