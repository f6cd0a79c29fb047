/*
 * Serializable holder for one requirement: its numeric id, description text and an
 * automatic-verification flag.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    [Serializable]
    public class RequisitoResponseDTO
    {

        public int nIdRequisito { get; set; }
        public string sDescripcion { get; set; }
        public bool bVerificacionAutomatica { get; set; }
    }
}
