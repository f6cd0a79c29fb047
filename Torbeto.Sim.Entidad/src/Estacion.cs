/*
 * Describes one station record. Most members are auto-properties, the huellero property is written
 * out over m_huellero, and two read-only values are computed on each read from other properties.
 * MigEstacion derives from it and adds two more properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class Estacion
    {
        private bool m_huellero;
        public int IdEstacion { get; set; }
        public string Nombre { get; set; }
        public string Dominio { get; set; }
        public string NumeroIP { get; set; }
        public string MascaraRed { get; set; }
        public string SerieTarjeta { get; set; }
        public string SerieHdd { get; set; }
        public int IdUbicacion { get; set; }
        public bool Activo { get; set; }
        public string IdDependencia { get; set; }
        public string CodAnterior { get; set; }
        public string TipoMovimiento { get; set; }
        /// <summary>
        /// Concatenates on every read: IdEstacion 7 and Nombre "Norte" give "7 - Norte", and a null
        /// Nombre gives "7 - ".
        /// </summary>
        public string NombreCompuesto { get { return this.IdEstacion + " - " + this.Nombre; } }
        public string NombreDependencia { get; set; }
        /// <summary>
        /// Uses a case-sensitive match: "S" gives SALIDAS and "E" gives ENTRADAS. Anything else
        /// gives NINGUNO, including null, lowercase "s" or "SE".
        /// </summary>
        public string DescripcionMovimiento { get { return this.TipoMovimiento == "S"?"SALIDAS":this.TipoMovimiento=="E"?"ENTRADAS":"NINGUNO";}}
        public String ID { get; set; }
        public string IdSubDependencia { get; set; }
        
        public bool huellero
        {
            set { m_huellero = value; }
            get { return m_huellero; }
        }
        /// <summary>
        /// Constructor de la Clase
        /// </summary>
        public Estacion() { }
    }
}
