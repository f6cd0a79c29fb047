/*
 * Holds one period record as five private fields, each exposed through a plain get/set property
 * with no validation or derived value.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Periodo
    {
        private int Id_TipoPeriodo;
        private string Descrip;
        private bool  _bActivo;
        private int nId_Sesion;

        private DateTime Fec_HoraAud;

        public Periodo() { }

        /// <summary>
        /// IdPeriodo reads and writes the Id_TipoPeriodo field; under [Serializable], field names,
        /// not property names, are what get recorded.
        /// </summary>
        public int IdPeriodo { get { return Id_TipoPeriodo; } set { Id_TipoPeriodo = value; } }
        public string Descripcion { get { return Descrip; } set { Descrip = value; } }
        public bool bActivo { get { return _bActivo; } set { _bActivo = value; } }
        public int nIdSesion { get { return nId_Sesion; } set { nId_Sesion = value; } }
        public DateTime FechaHoraAud { get { return Fec_HoraAud; } set { Fec_HoraAud = value; } }
    }
}
