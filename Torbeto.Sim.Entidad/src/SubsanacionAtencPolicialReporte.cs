/*
 * Holds one row of a SubsanacionAtencPolicialReporte: tramite number, stage and status strings,
 * two DateTime stamps and sFechaAntecedente. The DateTime values default to DateTime.MinValue when
 * not filled. sFechaAntecedente is a string, so it keeps whatever text format the caller supplies
 * and is neither parsed nor checked here.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class SubsanacionAtencPolicialReporte
    {
        string _sNumeroTramite;
        DateTime _dFechaHoraTramite;
        string _sEstadoTramite;
        string _sNombreEtapa;
        string _sEstadoEtapa;
        DateTime _dFechaHoraRecepcion;
        string _sEstadoCertificado;
        string _sFechaAntecedente;
        public string sNumeroTramite { 
            get { return _sNumeroTramite; }
            set { _sNumeroTramite = value; } }
        public DateTime dFechaHoraTramite { 
            get { return _dFechaHoraTramite; }
            set { _dFechaHoraTramite = value; } }
        public string sEstadoTramite { 
            get { return _sEstadoTramite; }
            set { _sEstadoTramite = value; } }
        public string sNombreEtapa { 
            get { return _sNombreEtapa; }
            set { _sNombreEtapa = value; } }
        public string sEstadoEtapa { 
            get { return _sEstadoEtapa; }
            set { _sEstadoEtapa = value; } }
        public DateTime dFechaHoraRecepcion { 
            get { return _dFechaHoraRecepcion; }
            set { _dFechaHoraRecepcion = value; } }
        public string sEstadoCertificado { 
            get { return _sEstadoCertificado; }
            set { _sEstadoCertificado = value; } }
        public string sFechaAntecedente { 
            get { return _sFechaAntecedente; }
            set { _sFechaAntecedente = value; } }
        public SubsanacionAtencPolicialReporte() { }
    }
}
