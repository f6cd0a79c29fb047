using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    #region[*** AGENCIA VIRTUAL ***]

    #region[*** ENTIDAD "TramiteSubsanaSaveReqDTO" ***]
    /// <summary>
    /// Clase Entidad para los parametros de la tabla documento prevalidado
    /// </summary>
    [Serializable]
    public class TramiteSubsanaSaveReqDTO
    {
        public String sNumeroTramite { get; set; }
        /// <summary>
        /// Int16 limits this id to 32767; a larger value from the sender cannot be represented
        /// here.
        /// </summary>
        public Int16 nIdTramiteSubsanaApp { get; set; }
        public String sSecuencia { get; set; }
        public String sCodigoVerifica { get; set; }
        /// <summary>
        /// The receipt date travels as a string, so its format is whatever the two sides agree on
        /// and nothing here parses it.
        /// </summary>
        public String sFechaRecibo { get; set; }
        public Int32 nIdSesion { get; set; }
        public Int32 nIdOperador { get; set; }       
        
        /// <summary>
        /// Auto-properties have no initializer, so this list stays null until assigned. Code that
        /// iterates it must check for null first.
        /// </summary>
        public List<TramiteRequisitoArchivoDTO> requisitoArchivos { get; set; }
        public RepresentanteDTO representanteRequestDTO { get; set; }

    }
    #endregion

    #region[*** ENTIDAD "ResponseDTO" ***]
    /// <summary>
    /// Clase Entidad para los parametros de la tabla documento prevalidado
    /// </summary>
    [Serializable]
    public class ResponseDTO<T>
    {
        /// <summary>
        /// Generic envelope: codigo and mensaje report the outcome, and data carries the typed
        /// payload. data is default(T) when it is not set.
        /// </summary>
        public String codigo { get; set; }
        public String mensaje { get; set; }
        public T data { get; set; }
    }
    #endregion

    #endregion
}
