/*
 * Carries one process alert result in public fields, not properties, so consumers that bind only
 * to properties will not see them.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class WsScmRqResponseProceso
    {
        public int nIdProceso;
        public int nIdAlerta;
        public string sNombreAlerta;
        public string sDescripcionAlerta;
        public string sCodigoMensajeAlerta;
        public string sMensajeAlerta;
        public string sTipoRestriccion;
        public string sDataAdicional;
    }
}
