/*
 * Carries the input and result of one check on a person as serializable properties. Most name and
 * document strings start as "", while Operador, Trans, Nacion, Sexo, Error and RespuestaPRCons
 * start null, so callers must not assume every string is non-null. The one piece of logic is the
 * RespuestaConsulta setter, which merges successive results instead of simply overwriting them.
 * The five error and not-registered values are stored whenever written, POSITIVO and NEGATIVO are
 * accepted only from certain states, and values outside the handled cases are ignored.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PersonaReferida
    {
        /// <summary>
        /// Returns texto trimmed and then padded or cut to exactly Ln characters: with texto " ab "
        /// and Ln 4, the trimmed "ab" plus four spaces gives "ab    ", and the first four
        /// characters are "ab  ". A null texto throws NullReferenceException at Trim, and a
        /// negative Ln makes the String constructor throw ArgumentOutOfRangeException.
        /// </summary>
        private string sp1(string texto, int Ln)
        {
            string r = new System.String(' ', Ln);
            texto = texto.Trim() + r;
            return texto.Substring(0, Ln);
        }
        /// <summary>
        /// Nullable, so the absence of an identity is distinct from every Guid value; it starts
        /// null.
        /// </summary>
        private Guid? m_identityPersona = null;
        public Guid? IdentityPersona
        {
            get { return m_identityPersona; }
            set { m_identityPersona = value; }
        }
        private string m_Maquina = "";
        public string Maquina
        {
            get { return m_Maquina; }
            set { m_Maquina = value; }
        }
        private string m_Operador;
        public string Operador
        {
            get { return m_Operador; }
            set { m_Operador = value; }
        }
        private string m_Paterno = "";
        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }
        private string m_Materno = "";
        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }
        private string m_Nombre = "";
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        private string m_MaternoCons = "";
        public string MaternoCons
        {
            get { return m_MaternoCons; }
            set { m_MaternoCons = value; }
        }
        private string m_NombreCons = "";
        public string NombreCons
        {
            get { return m_NombreCons; }
            set { m_NombreCons = value; }
        }
        private string m_TipDoc = "";
        public string TipDoc
        {
            get { return m_TipDoc; }
            set { m_TipDoc = value; }
        }
        private string m_NroDoc = "";
        public string NroDoc
        {
            get { return m_NroDoc; }
            set { m_NroDoc = value; }
        }
        private string m_Trans;
        public string Trans
        {
            get { return m_Trans; }
            set { m_Trans = value; }
        }
        /// <summary>
        /// Has no initializer, so it reads as DateTime.MinValue until set.
        /// </summary>
        private DateTime m_FecNac;
        public DateTime FechaNacimiento
        {
            get { return m_FecNac; }
            set { m_FecNac = value; }
        }
        private string m_Nacion;
        public string Nacion
        {
            get { return m_Nacion; }
            set { m_Nacion = value; }
        }
        private string m_Sexo;
        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }
        private string m_Mensaje = "";
        public string Mensaje
        {
            get { return m_Mensaje; }
            set { m_Mensaje = value; }
        }
        private TIPORESPUESTAPR m_RespuestaPR;
        public TIPORESPUESTAPR RespuestaPR
        {
            get { return m_RespuestaPR; }
            // The setter stores whatever is written to RespuestaPR, and the
            // property returns the stored value.
            set { m_RespuestaPR = value; }
        }
        /// <summary>
        /// Starts as RESPUESTAPENDIENTE, and the setter has no case for that value, so once another
        /// state is stored it cannot be reset to pending through the property.
        /// </summary>
        private TIPORESPUESTAPR m_RespuestaConsulta = TIPORESPUESTAPR.RESPUESTAPENDIENTE;
        public TIPORESPUESTAPR RespuestaConsulta
        {
            get { return m_RespuestaConsulta; }
            set
            {
                // There is no default branch: any value not listed leaves the stored state
                // unchanged.
                switch (value)
                {
                    case TIPORESPUESTAPR.DATOSINVALIDOS:
                        m_RespuestaConsulta = TIPORESPUESTAPR.DATOSINVALIDOS;
                        break;
                    case TIPORESPUESTAPR.ESTACIONNOREGISTRADO:
                        m_RespuestaConsulta = TIPORESPUESTAPR.ESTACIONNOREGISTRADO;
                        break;
                    case TIPORESPUESTAPR.ERRORCONSULTA:
                        m_RespuestaConsulta = TIPORESPUESTAPR.ERRORCONSULTA;
                        break;
                    case TIPORESPUESTAPR.ERRORREGMOVMIGRA:
                        m_RespuestaConsulta = TIPORESPUESTAPR.ERRORREGMOVMIGRA;
                        break;
                    case TIPORESPUESTAPR.NOREGISTRADO:
                        m_RespuestaConsulta = TIPORESPUESTAPR.NOREGISTRADO;
                        break;
                    // POSITIVO is accepted unless the stored state is ESTACIONNOREGISTRADO,
                    // ERRORCONSULTA or NOREGISTRADO. DATOSINVALIDOS and ERRORREGMOVMIGRA are not
                    // in this guard, so a later POSITIVO replaces them. For example, ERRORCONSULTA
                    // followed by POSITIVO leaves ERRORCONSULTA.
                    case TIPORESPUESTAPR.POSITIVO:
                        if (
                            m_RespuestaConsulta != TIPORESPUESTAPR.ESTACIONNOREGISTRADO &&
                            m_RespuestaConsulta != TIPORESPUESTAPR.ERRORCONSULTA &&
                            m_RespuestaConsulta != TIPORESPUESTAPR.NOREGISTRADO
                            )
                            m_RespuestaConsulta = TIPORESPUESTAPR.POSITIVO;
                        break;
                    // NEGATIVO has the same guard plus POSITIVO, so a positive result is never
                    // downgraded: POSITIVO followed by NEGATIVO leaves POSITIVO, while
                    // RESPUESTAPENDIENTE followed by NEGATIVO stores NEGATIVO.
                    case TIPORESPUESTAPR.NEGATIVO:
                        if (
                            m_RespuestaConsulta != TIPORESPUESTAPR.ESTACIONNOREGISTRADO &&
                            m_RespuestaConsulta != TIPORESPUESTAPR.ERRORCONSULTA &&
                            m_RespuestaConsulta != TIPORESPUESTAPR.NOREGISTRADO &&
                            m_RespuestaConsulta != TIPORESPUESTAPR.POSITIVO
                            )
                            m_RespuestaConsulta = TIPORESPUESTAPR.NEGATIVO;
                        break;
                }
            }
        }
        private string m_error;
        public string Error
        {
            get { return m_error; }
            set { m_error = value; }
        }
        private string m_RespuestaPRCons;
        public string RespuestaPRCons
        {
            get { return m_RespuestaPRCons; }
            set { m_RespuestaPRCons = value; }
        }
    }
}
