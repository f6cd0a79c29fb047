/*
 * Carries, as a serializable holder, one integer result with its description, plus one code and
 * description pair for Derecho and one for Izquierdo. Each value is exposed through a property
 * that reads and writes its private field with no checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class WsRestResponseHuella
    {
        /// <summary>
        /// The fields have no initializers, so Respuesta reads 0 and every string reads null until
        /// its setter runs. Field-based serializers store these private fields under their own
        /// names.
        /// </summary>
        private Int32 respuesta;
        private String descripcion;
        private String codigoDerecho;
        private String descripcionDerecho;
        private String codigoIzquierdo;
        private String descripcionIzquierdo;

        public Int32 Respuesta
        {
            get { return respuesta; }
            set { respuesta = value; }
        }
        public String Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        public string CodigoDerecho
        {
            get { return codigoDerecho; }
            set { codigoDerecho = value; }
        }
        public string DescripcionDerecho
        {
            get { return descripcionDerecho; }
            set { descripcionDerecho = value; }
        }
        public string CodigoIzquierdo
        {
            get { return codigoIzquierdo; }
            set { codigoIzquierdo = value; }
        }
        public string DescripcionIzquierdo
        {
            get { return descripcionIzquierdo; }
            set { descripcionIzquierdo = value; }
        }
    }
}
