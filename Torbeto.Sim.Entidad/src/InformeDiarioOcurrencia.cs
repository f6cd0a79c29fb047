/*
 * Serializable data holder for one daily report row, including its PDF bytes in xArchivoPDF. All
 * members are auto-properties with no logic, so unset dates read as DateTime.MinValue and
 * xArchivoPDF reads null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class InformeDiarioOcurrencia
    {
        public int nIdInformeDiario { get; set; }
        public string sIdGrupo { get; set; }
        public int nIdTurno { get; set; }
        public DateTime dFecha { get; set; }
        public string sIdDependencia { get; set; }
        public int nIdOperadorRemitente { get; set; }
        public string sDestinatario { get; set; }
        public string sCargo { get; set; }
        public string sNumero { get; set; }
        public int nAnio { get; set; }
        public byte[] xArchivoPDF { get; set; }
        public bool bActivo { get; set; }
        public DateTime dFechaHoraAud { get; set; }
        public int nIdSesion { get; set; }

        /// <summary>
        /// Set independently of xArchivoPDF; nothing here derives it from the array, so callers
        /// must keep the flag and the bytes consistent.
        /// </summary>
        public bool bTieneArchivo { get; set; }

    }
}
