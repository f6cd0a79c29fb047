/*
 * Result codes 0 through 7 with NO_ERROR = 0, so an unset value reads as NO_ERROR.
 */
using System;

namespace Torbeto.Sim.Entidad.WsInterpol.Nominals
{
    [Serializable]
    public enum Result{ 
        NO_ERROR = 0, 
        NO_ANSWER = 1, 
        INVALID_SEARCH_ERROR = 2, 
        UNEXPECTED_ERROR = 3, 
        TOO_MANY_ANSWERS = 4, 
        ACCESS_DENIED = 5, 
        OTHER_ERROR_CODE = 6, 
        TIME_OUT = 7 
    }
}
