using System.Collections.Generic;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The pick list the callers name FrmLista: the same list form as FrmListaSmall (title, browse
    /// columns, Result of the chosen row).
    /// </summary>
    public class FrmLista<T> : FrmListaSmall<T>
    {
        public FrmLista(List<T> coleccion, string titulo) : base(coleccion, titulo)
        {
        }
    }
}
