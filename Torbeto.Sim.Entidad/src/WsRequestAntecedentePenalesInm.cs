/*
 * Describes one request as nested serializable objects: five top-level strings, an Auditoria
 * object with four audit strings, and a PersonaConsultada object with a document number and name
 * parts. Callers fill the outer object and attach one instance of each nested class. There is no
 * constructor, so both references start null along with every string.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class WsRequestAntecedentePenalesInm
    {
        /// <summary>
        /// The five top-level strings accept any value, null included; nothing here requires them
        /// before serialization.
        /// </summary>
        private string _motivoConsulta;

        public string motivoConsulta
        {
            get { return _motivoConsulta; }
            set { _motivoConsulta = value; }
        }
        private string _procesoEntidadConsultante;

        public string procesoEntidadConsultante
        {
            get { return _procesoEntidadConsultante; }
            set { _procesoEntidadConsultante = value; }
        }
        private string _nroRucEntidadConsultante;

        public string nroRucEntidadConsultante
        {
            get { return _nroRucEntidadConsultante; }
            set { _nroRucEntidadConsultante = value; }
        }
        /// <summary>
        /// nroIpPublica is plain text; nothing here checks that it is a valid address.
        /// </summary>
        private string _nroIpPublica;

        public string nroIpPublica
        {
            get { return _nroIpPublica; }
            set { _nroIpPublica = value; }
        }
        private string _nroDocumentoConsultante;

        public string nroDocumentoConsultante
        {
            get { return _nroDocumentoConsultante; }
            set { _nroDocumentoConsultante = value; }
        }

        /// <summary>
        /// Null until assigned, so reading auditoria.xAudIP on a new object throws
        /// NullReferenceException; a caller creates an Auditoria first.
        /// </summary>
        private Auditoria _auditoria;

        public Auditoria auditoria
        {
            get { return _auditoria; }
            set { _auditoria = value; }
        }

        private PersonaConsultada _personaConsultada;

        public PersonaConsultada personaConsultada
        {
            get { return _personaConsultada; }
            set { _personaConsultada = value; }
        }

        /// <summary>
        /// [Serializable] is not inherited by nested types, so each nested class carries its own;
        /// without it, runtime serialization of an outer object whose auditoria is set would throw
        /// SerializationException.
        /// </summary>
        [Serializable]
        public class Auditoria
        {
            
            private string _xAudIP;

            public string xAudIP
            {
                get { return _xAudIP; }
                set { _xAudIP = value; }
            }
           
            private string _xAudDireccionMAC;

            public string xAudDireccionMAC
            {
                get { return _xAudDireccionMAC; }
                set { _xAudDireccionMAC = value; }
            }
            
            private string _xAudNombrePC;

            public string xAudNombrePC
            {
                get { return _xAudNombrePC; }
                set { _xAudNombrePC = value; }
            }

            private string _xAudNombreUsuario;

            public string xAudNombreUsuario
            {
                get { return _xAudNombreUsuario; }
                set { _xAudNombreUsuario = value; }
            }
        }

        [Serializable]
        public class PersonaConsultada
        {

            /// <summary>
            /// Held as a string, so leading zeros in a document number survive, which an integer
            /// type would drop.
            /// </summary>
            private string _nroDocumentoIdentidad;

            public string nroDocumentoIdentidad
            {
                get { return _nroDocumentoIdentidad; }
                set { _nroDocumentoIdentidad = value; }
            }

            private string _apellidoPaterno;

            public string apellidoPaterno
            {
                get { return _apellidoPaterno; }
                set { _apellidoPaterno = value; }
            }

            private string _apellidoMaterno;

            public string apellidoMaterno
            {
                get { return _apellidoMaterno; }
                set { _apellidoMaterno = value; }
            }

            /// <summary>
            /// The given names are split across nombre1, nombre2 and nombre3; a person with fewer
            /// names leaves the extra ones null, since nothing here fills them.
            /// </summary>
            private string _nombre1;

            public string nombre1
            {
                get { return _nombre1; }
                set { _nombre1 = value; }
            }
            
            private string _nombre2;

            public string nombre2
            {
                get { return _nombre2; }
                set { _nombre2 = value; }
            }

            private string _nombre3;

            public string nombre3
            {
                get { return _nombre3; }
                set { _nombre3 = value; }
            }
        }
    }
}
