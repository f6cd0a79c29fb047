/*
 * Keeps MotivoImpresion objects in an untyped ArrayList and adds a description sort and a lookup
 * by id. Both cast each element to MotivoImpresion, so any other element type makes them throw
 * InvalidCastException.
 */
using System;
using System.Collections;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Entidad
{
    #region "MotivoImpresionCollection"
    [Serializable()]
    public class MotivoImpresionCollection : ArrayList
    {
        #region Enums
        /// <summary>
        /// Determines the fields to sort the collection
        /// </summary>
        public enum MotivoImpresionEnum
        {
            IdMotivoImpresion = 1,
            Descripcion = 2,
            Activo = 3
        }
        #endregion

        #region IComparer

        private class DscTipoComparer : System.Collections.IComparer
        {
            #region IComparer Members
            /// <summary>
            /// Orders by Descripcion using String.CompareTo, which is culture-sensitive; a null
            /// Descripcion on x throws NullReferenceException.
            /// </summary>
            public int Compare(object x, object y)
            {
                MotivoImpresion desx = (MotivoImpresion)x;
                MotivoImpresion desy = (MotivoImpresion)y;

                return desx.Descripcion.CompareTo(desy.Descripcion);
            }
            #endregion
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only Descripcion triggers a sort. For IdMotivoImpresion or Activo the existing order is
        /// kept, and isAscending set to false then just reverses that order.
        /// </summary>
        public void Sort(MotivoImpresionEnum sortField, bool isAscending)
        {
            switch (sortField)
            {                
                case MotivoImpresionEnum.Descripcion:
                    base.Sort(new DscTipoComparer());
                    break;
            }

            if (!isAscending)
                base.Reverse();
        }

        /// <summary>
        /// Scans the list in order and returns the first item whose id matches, or null when none
        /// matches or the list is empty.
        /// </summary>
        public MotivoImpresion BuscarPorId(int id)
        {
            MotivoImpresion p = null;

            foreach (MotivoImpresion item in this)
            {
                if (item.IdMotivoImpresion == id)
                {
                    p = item;
                    break;
                }
            }

            return p;
        }

        #endregion
    }
    #endregion
}
