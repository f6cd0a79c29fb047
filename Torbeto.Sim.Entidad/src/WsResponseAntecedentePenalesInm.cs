/*
 * Carries a web service reply as four strings: codigo, descripcion, data and codigoOperacion. With
 * no constructor, each starts as null. The class neither parses data nor interprets codigo; the
 * accessors only pass the values through.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class WsResponseAntecedentePenalesInm
    {
        /// <summary>
        /// The fields have no access modifier, so they are private by C# default and reachable only
        /// through the properties below.
        /// </summary>
        string m_codigo;
        string m_descripcion;
        string m_data;
        string m_codigoOperacion;

        public string codigo
        {
            get
            {
                return this.m_codigo;
            }
            set
            {
                this.m_codigo = value;
            }
        }
        public string descripcion
        {
            get
            {
                return this.m_descripcion;
            }
            set
            {
                this.m_descripcion = value;
            }
        }
        public string data
        {
            get
            {
                return this.m_data;
            }
            set
            {
                this.m_data = value;
            }
        }
        public string codigoOperacion
        {
            get
            {
                return this.m_codigoOperacion;
            }
            set
            {
                this.m_codigoOperacion = value;
            }
        }
    }
}
