/*
 * Stores a consulta type, a status string and a registration DateTime as serializable properties.
 * Since no constructor is declared, C# supplies a parameterless one that leaves both strings null
 * and the date at DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class VerificacionAntDetalleConsulta
    {
         
        private string _sTipoConsulta;
        private DateTime _dFechahoraRegistra;
        private string _sEstado;

        public string sTipoConsulta
        {
            get { return _sTipoConsulta; }
            set { _sTipoConsulta = value; }
        }

        public string sEstado
        {
            get { return _sEstado; }
            set { _sEstado = value; }
        }

        public DateTime dFechahoraRegistra
        {
            get { return _dFechahoraRegistra; }
            set { _dFechahoraRegistra = value; }
        }
    }
}
