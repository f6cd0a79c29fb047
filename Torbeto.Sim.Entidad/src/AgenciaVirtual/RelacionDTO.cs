/*
 * A serializable value that pairs an int id with a description string, each behind a plain get/set
 * property.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    [Serializable]
    public class RelacionDTO
    {
        /// <summary>
        /// This is the only constructor, so callers must supply both values. A null description is
        /// stored as given.
        /// </summary>
        public RelacionDTO(int idRelacion, string descripcion)
        {
            nIdTipoRelacion = idRelacion;
            sDescripcion = descripcion;
        }

        // nIdTipoRelacion
        private int nIdTipoRelacion_;
        public int nIdTipoRelacion
        {
            get { return nIdTipoRelacion_; }
            set { nIdTipoRelacion_ = value; }
        }

        // sDescripcion
        private string sDescripcion_;
        public string sDescripcion
        {
            get { return sDescripcion_; }
            set { sDescripcion_ = value; }
        }

    }
}
