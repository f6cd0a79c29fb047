/*
 * A serializable data holder: each property is a plain get/set over its own private field, with no
 * validation, conversion or shared state, so values come back exactly as they were set.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Runtime serialization driven by this attribute writes the private fields by name, so
    /// renaming a field changes the serialized form even if the property stays the same.
    /// </summary>
    [Serializable]
    public class CronogramaFracionamiento
    {
        /// <summary>
        /// This is a string, so any text is accepted and nothing here parses it or checks a format.
        /// </summary>
        private string fechaPago;
        public string FechaPago
        {
            get { return fechaPago; }
            set { fechaPago = value; }
        }
        private string detalle;
        public string Detalle
        {
            get { return detalle; }
            set { detalle = value; }
        }
        private string codigoPago;
        public string CodigoPago
        {
            get { return codigoPago; }
            set { codigoPago = value; }
        }
        /// <summary>
        /// Both decimals start at 0, and nothing keeps them consistent with each other.
        /// </summary>
        private decimal cuotaMensual;
        public decimal CuotaMensual
        {
            get { return cuotaMensual; }
            set { cuotaMensual = value; }
        }
        private decimal deudaTotal;
        public decimal DeudaTotal
        {
            get { return deudaTotal; }
            set { deudaTotal = value; }
        }
        private string justificacionModificacion;
        /// <summary>
        /// The property name differs from its field name, so serializers that use properties emit
        /// different member names than ones that use fields.
        /// </summary>
        public string JustiFiModifcacion
        {
            get { return justificacionModificacion; }
            set { justificacionModificacion = value; }
        }

        private int idSolicitud;
        public int nIdSolicitud
        {
            get { return idSolicitud; }
            set { idSolicitud = value; }
        }
        
        private string numeroTramite;
        public string sNumeroTramite
        {
            get { return numeroTramite; }
            set { numeroTramite = value; }
        }

        private int numeroPago;
        public int nNumeroPago
        {
            get { return numeroPago; }
            set { numeroPago = value; }
        }

        private string estado;
        public string sEstado
        {
            get { return estado; }
            set { estado = value; }
        }
        /// <summary>
        /// Until assigned this is Guid.Empty, just as the int fields stay 0 and the strings null,
        /// so an unset value looks the same as a zero one.
        /// </summary>
        private Guid idPersona;
        public Guid uIdpersona
        {
            get { return idPersona; }
            set { idPersona = value; }
        }
    }
}
