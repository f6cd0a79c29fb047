/*
 * Defines two serializable response shapes. WsRestResponseIdentidad combines an error flag, a
 * Resultado and BiometriaData, and Resultado holds an integer code with a message.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class WsRestResponseIdentidad
    {

        /// <summary>
        /// Defaults to false until assigned; Resultado and BiometriaData start null.
        /// </summary>
        private bool error;
        private Resultado resultado;
        private BiometriaData biometriaData;

        public bool Error { get => error; set => error = value; }
        public Resultado Resultado { get => resultado; set => resultado = value; }
        public BiometriaData BiometriaData { get => biometriaData; set => biometriaData = value; }
    }

     [Serializable]
    public class Resultado
    {

        private int codigo;
        private string mensaje;

        public int Codigo { get => codigo; set => codigo = value; }
        public string Mensaje { get => mensaje; set => mensaje = value; }
    }
}
