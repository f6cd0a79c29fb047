/*
 * Holds a flat set of settings: mail-related strings (origin, destination, copy, subject, body,
 * SMTP host and port, a key), size and validity numbers, flags, a web-service address, identifiers
 * and an attachment. All of them are auto-properties with no checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
   [Serializable()]
    public class ParametroAlertaMigratoria
    {
        public string sTipo { get; set; }
        public int    nIdParametroAlertaMig { get; set; }

        public string sMensajeVentanaInfoCom { get; set; }
        public int nTamanioArchivoAdj { get; set; }
        public string        sCorreoElectronicoOri { get; set; }
      
        public string sClave { get; set; }
        public string        sCorreoElectronicoDes { get; set; }
        public string        sCorreoElectronicoCopia { get; set; }
        public string        sAsuntoCorreo { get; set; }
        public string        sMensajeCorreo { get; set; }
        public string        sSmtpHost { get; set; }
        /// <summary>
        /// The port is kept as a string, so any code that opens a connection must convert it to a
        /// number itself.
        /// </summary>
        public string        sSmtpPort { get; set; }
        public int          nVigenciaMovMigTem { get; set; }
        public int nTamanioArchivoAdjAut { get; set; }
        public bool         bProcesoMovMigTem { get; set; }
        public string        sDireccionServicioWeb { get; set; }
        public int        nIdAlertaMigratoria { get; set; }
     
        public bool         bActivo { get; set; }
        public int          nIdSesion { get; set; }
        public byte[]  vArchivoAdjunto { get; set; }
       /// <summary>
       /// Strings start as empty text rather than null, so callers can read them without null
       /// checks before assignment. Numbers start at 0, flags at false and the attachment at null,
       /// which are the same as their defaults.
       /// </summary>
       public ParametroAlertaMigratoria()
        
        {
            sTipo = "";
            nIdParametroAlertaMig = 0;
            sMensajeVentanaInfoCom = "";
            nTamanioArchivoAdj = 0;
            sCorreoElectronicoOri = "";
            sClave = "";
            sCorreoElectronicoDes = "";
            sCorreoElectronicoCopia = "";
            sAsuntoCorreo = "";
            sMensajeCorreo = "";
            sSmtpHost = "";
            sSmtpPort = "";
            nVigenciaMovMigTem = 0;
            nTamanioArchivoAdjAut = 0;
            bProcesoMovMigTem = false;
            sDireccionServicioWeb = "";
            nIdAlertaMigratoria = 0;
            sClave = "";
            bActivo = false;
            nIdSesion = 0;
            vArchivoAdjunto = null;
        }
    
    }
}
