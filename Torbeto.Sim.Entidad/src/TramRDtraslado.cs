/*
 * Holds thirty-two values behind expression-bodied get/set properties with no logic. Four groups
 * each pair a bool with a user id and a date. The DINEnv group uses non-nullable int and DateTime,
 * while the DGRec, DGEnv and DINRec groups use int? and DateTime?. As a result, "never set" reads
 * 0 and DateTime.MinValue in the first group but null in the other three. No property updates
 * another, so keeping the flags consistent with their ids and dates is up to whoever sets them.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class TramRDtraslado
    {
        private int m_nIdRDTraslado;
        private int m_nIdRDTrasladoNum;
        private int m_nidSesion;
        private bool m_bActivo;
        private String m_sNumeroTramite;
        private String m_sDescripcionTram;
        private bool m_bAnulado;
        private bool m_bDINEnv;
        /// <summary>
        /// Non-nullable, unlike the other three groups: an unset id reads 0 and an unset date reads
        /// DateTime.MinValue, so a null test can never detect a missing value here.
        /// </summary>
        private int m_nIdUsuarioDINEnv;
        private DateTime m_dFechaDINEnv;
        private bool m_bDGRec;
        /// <summary>
        /// Like the DGEnv and DINRec pairs, this starts as null, which separates "never set" from a
        /// real 0 or a real date.
        /// </summary>
        private int? m_nIdUsuarioDGRec;
        private DateTime? m_dFechaDGRec;
        private bool m_bDGActual;
        private string m_sObservacionesDIN;
        private bool m_bObservadoDIN;
        private bool m_bDGEnv;
        private int? m_nIdUsuarioDGEnv;
        private DateTime? m_dFechaDGEnv;
        private bool m_bDINRec;
        private int? m_nIdUsuarioDINRec;
        private DateTime? m_dFechaDINRec;
        private bool m_bDINActual;
        private string m_sObservacionesDG;
        private bool m_bObservadoDG;
        private string m_sNumRDreg;
        /// <summary>
        /// Null until assigned, and independent of sNumRDreg, so either one can be set without the
        /// other.
        /// </summary>
        private DateTime? m_dFechaNumRDreg;
        private string m_sNumeroFolio;
        private int m_IdTipoTramite;
        /// <summary>
        /// Declared int, so it holds a number and reads 0 when unset.
        /// </summary>
        private int m_sEtapa_num_tram;
        private string m_sEstado_num_tram;
        private DateTime? m_dfecha_etapa_num;

        /// <summary>
        /// Bools start false, ints 0, strings null and every nullable field null.
        /// </summary>
        public TramRDtraslado()
        {
        }

        /// <summary>
        /// Expression-bodied accessors require C# 7.0 or later; each one reads or writes its
        /// backing field directly.
        /// </summary>
        public int nIdRDTraslado { get => m_nIdRDTraslado; set => m_nIdRDTraslado = value; }
        public int nIdRDTrasladoNum { get => m_nIdRDTrasladoNum; set => m_nIdRDTrasladoNum = value; }
        public int nidSesion { get => m_nidSesion; set => m_nidSesion = value; }
        public bool bActivo { get => m_bActivo; set => m_bActivo = value; }
        public string sNumeroTramite { get => m_sNumeroTramite; set => m_sNumeroTramite = value; }
        public string sDescripcionTram { get => m_sDescripcionTram; set => m_sDescripcionTram = value; }
        public bool bAnulado { get => m_bAnulado; set => m_bAnulado = value; }
        public bool bDINEnv { get => m_bDINEnv; set => m_bDINEnv = value; }
        public int nIdUsuarioDINEnv { get => m_nIdUsuarioDINEnv; set => m_nIdUsuarioDINEnv = value; }
        public DateTime dFechaDINEnv { get => m_dFechaDINEnv; set => m_dFechaDINEnv = value; }
        public bool bDGRec { get => m_bDGRec; set => m_bDGRec = value; }
        public int? nIdUsuarioDGRec { get => m_nIdUsuarioDGRec; set => m_nIdUsuarioDGRec = value; }
        public DateTime? dFechaDGRec { get => m_dFechaDGRec; set => m_dFechaDGRec = value; }
        public bool bDGActual { get => m_bDGActual; set => m_bDGActual = value; }
        public string sObservacionesDIN { get => m_sObservacionesDIN; set => m_sObservacionesDIN = value; }
        public bool bObservadoDIN { get => m_bObservadoDIN; set => m_bObservadoDIN = value; }
        public bool bDGEnv { get => m_bDGEnv; set => m_bDGEnv = value; }
        public int? nIdUsuarioDGEnv { get => m_nIdUsuarioDGEnv; set => m_nIdUsuarioDGEnv = value; }
        public DateTime? dFechaDGEnv { get => m_dFechaDGEnv; set => m_dFechaDGEnv = value; }
        public bool bDINRec { get => m_bDINRec; set => m_bDINRec = value; }
        public int? nIdUsuarioDINRec { get => m_nIdUsuarioDINRec; set => m_nIdUsuarioDINRec = value; }
        public DateTime? dFechaDINRec { get => m_dFechaDINRec; set => m_dFechaDINRec = value; }
        public bool bDINActual { get => m_bDINActual; set => m_bDINActual = value; }
        public string sObservacionesDG { get => m_sObservacionesDG; set => m_sObservacionesDG = value; }
        public bool bObservadoDG { get => m_bObservadoDG; set => m_bObservadoDG = value; }
        public string sNumRDreg { get => m_sNumRDreg; set => m_sNumRDreg = value; }
        public DateTime? dFechaNumRDreg { get => m_dFechaNumRDreg; set => m_dFechaNumRDreg = value; }
        public string sNumeroFolio { get => m_sNumeroFolio; set => m_sNumeroFolio = value; }
        public int IdTipoTramite { get => m_IdTipoTramite; set => m_IdTipoTramite = value; }
        public int sEtapa_num_tram { get => m_sEtapa_num_tram; set => m_sEtapa_num_tram = value; }
        public string sEstado_num_tram { get => m_sEstado_num_tram; set => m_sEstado_num_tram = value; }
        public DateTime? dfecha_etapa_num { get => m_dfecha_etapa_num; set => m_dfecha_etapa_num = value; }
    }
}
