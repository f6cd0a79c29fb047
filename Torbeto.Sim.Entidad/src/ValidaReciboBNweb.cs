/*
 * Holds one check result for a receipt: an id, a number, a date, an alphanumeric code, an
 * appointment id, a return text, an audit time and a cancelled flag. Fields have no prefix and
 * properties start with an underscore; each property just reads or writes its field. With no
 * constructor, both DateTime values start at DateTime.MinValue.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class ValidaReciboBNweb
    {
        private DateTime dFechaBN;
        private string sCodAlfaNumrico;
        private int idValidaRecibo;
        private int nNumero;
        private string sRetorno;
        private int nIdCita;
        private DateTime dFechaHoraAud;
        private bool bAnulado;

        public int _idValidaRecibo { get => idValidaRecibo; set => idValidaRecibo = value; }
        public int _nNumero { get => nNumero; set => nNumero = value; }
        public DateTime _dFechaBN { get => dFechaBN; set => dFechaBN = value; }
        public string _sCodAlfaNumrico { get => sCodAlfaNumrico; set => sCodAlfaNumrico = value; }
        public int _nIdCita { get => nIdCita; set => nIdCita = value; }
        public string _sRetorno { get => sRetorno; set => sRetorno = value; }
        public DateTime _dFechaHoraAud { get => dFechaHoraAud; set => dFechaHoraAud = value; }
        public bool _bAnulado { get => bAnulado; set => bAnulado = value; }
    }
}
