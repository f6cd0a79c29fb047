/*
 * Describes one TipoInsumo with an id, a name, current and minimum stock counts and a nullable
 * active flag, each a plain get/set property.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "TipoInsumo"
    [Serializable()]
    public class TipoInsumo
    {
        private int m_IdTipoInsumo;
        private string m_Nombre;
        /// <summary>
        /// Both stock counts are plain ints; nothing here compares them or rejects negative values.
        /// </summary>
        private int m_StockActual;
        private int m_StockMinimo;
        /// <summary>
        /// Initialized to false, so Activo is null only when a caller sets it that way.
        /// </summary>
        private bool? m_Activo = false;

        public TipoInsumo()
        {
        }

        /// <summary>
        /// Leaves both stock values at 0.
        /// </summary>
        public TipoInsumo(int m_IdTipoInsumo, string m_Nombre)
        {
            this.m_IdTipoInsumo = m_IdTipoInsumo;
            this.m_Nombre = m_Nombre;
        }

        public int IdTipoInsumo
        {
            get { return m_IdTipoInsumo; }
            set { m_IdTipoInsumo = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        public int StockActual
        {
            get { return m_StockActual; }
            set { m_StockActual = value; }
        }

        public int StockMinimo
        {
            get { return m_StockMinimo; }
            set { m_StockMinimo = value; }
        }

        public bool? Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

    }
    #endregion
}
