/*
 * Carries the input and outcome of a check as serializable properties. Members ending in
 * Persona/Per and Documento/Doc each have their own bool flag, nullable Guid and int timing value,
 * and the later region adds ids, strings and an attachment, all kept as given. The only logic is
 * the RespuestaConsulta setter, which maps each listed value to a stored state, folds
 * POSITIVOSOLOECUADOR into POSITIVO and ignores anything else. Unlike the same-named setter in
 * PersonaReferida, it has no guards, so every listed value overwrites the previous one.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class RequisitoriaAIJCH
    {
        /// <summary>
        /// Fixes texto to a width of Ln characters: trimmed text longer than Ln is cut and shorter
        /// text is right-padded with spaces, so "abcdef" with Ln 3 gives "abc". It throws on a null
        /// texto or a negative Ln.
        /// </summary>
        private string sp1(string texto, int Ln)
        {
            string r = new System.String(' ', Ln);
            texto = texto.Trim() + r;
            return texto.Substring(0, Ln);
        }

        private string m_InterPersNot;
        public string InterPersNot
        {
            get { return m_InterPersNot; }
            set { m_InterPersNot = value; }
        }

        private string m_InterDocNot;
        public string InterDocNot
        {
            get { return m_InterDocNot; }
            set { m_InterDocNot = value; }
        }
        /// <summary>
        /// RQPersona and RQDocumento start false and are separate, so either, both or neither can
        /// be true.
        /// </summary>
        private bool m_RQPersona = false;
        public bool RQPersona
        {
            get { return m_RQPersona; }
            set { m_RQPersona = value; }
        }
        private bool m_RQDocumento = false;
        public bool RQDocumento
        {
            get { return m_RQDocumento; }
            set { m_RQDocumento = value; }
        }
        /// <summary>
        /// The strings from Maquina to NombreCons start as "", whereas InterPersNot, InterDocNot,
        /// Trans, Nacion and Sexo start null.
        /// </summary>
        private string m_Maquina = "";
        public string Maquina
        {
            get { return m_Maquina; }
            set { m_Maquina = value; }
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

        private string m_Operador = "";
        public string Operador
        {
            get { return m_Operador; }
            set { m_Operador = value; }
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
        /// <summary>
        /// The setter of RespuestaRQ assigns the field. Reading this property gives the value
        /// last written to the property.
        /// </summary>
        private TIPORESPUESTAII m_RespuestaRQ;
        public TIPORESPUESTAII RespuestaRQ
        {
            get { return m_RespuestaRQ; }
            set { m_RespuestaRQ = value; }
        }

        /// <summary>
        /// Starts at RESPUESTAPENDIENTE. The setter has no case for that value, so it is only seen
        /// before the first handled value is written.
        /// </summary>
        private TIPORESPUESTAII m_RespuestaConsulta = TIPORESPUESTAII.RESPUESTAPENDIENTE;
        public TIPORESPUESTAII RespuestaConsulta
        {
            get { return m_RespuestaConsulta; }
            set
            {
                // Every listed case stores its value regardless of the current state, so the last
                // handled write wins; for example, POSITIVO followed by NEGATIVO leaves NEGATIVO.
                switch (value)
                {
                    case TIPORESPUESTAII.DATOSINVALIDOS:
                        m_RespuestaConsulta = TIPORESPUESTAII.DATOSINVALIDOS;
                        break;
                    case TIPORESPUESTAII.ESTACIONNOREGISTRADO:
                        m_RespuestaConsulta = TIPORESPUESTAII.ESTACIONNOREGISTRADO;
                        break;
                    case TIPORESPUESTAII.ERRORCONSULTA:
                        m_RespuestaConsulta = TIPORESPUESTAII.ERRORCONSULTA;
                        break;
                    case TIPORESPUESTAII.ERRORREGMOVMIGRA:
                        m_RespuestaConsulta = TIPORESPUESTAII.ERRORREGMOVMIGRA;
                        break;
                    case TIPORESPUESTAII.NOREGISTRADO:
                        m_RespuestaConsulta = TIPORESPUESTAII.NOREGISTRADO;
                        break;
                    case TIPORESPUESTAII.POSITIVO:
                        m_RespuestaConsulta = TIPORESPUESTAII.POSITIVO;
                        break;
                    case TIPORESPUESTAII.NEGATIVO:
                        m_RespuestaConsulta = TIPORESPUESTAII.NEGATIVO;
                        break;
                    // POSITIVOSOLOECUADOR is not kept as such but stored as POSITIVO, so reading
                    // the property after writing it returns POSITIVO and the distinction is lost.
                    case TIPORESPUESTAII.POSITIVOSOLOECUADOR:
                        m_RespuestaConsulta = TIPORESPUESTAII.POSITIVO;
                        break;
                }
            }
        }
        /// <summary>
        /// Nullable, so it is null until set and its absence is distinct from every Guid value.
        /// </summary>
        private Guid? m_TransaccionDoc = null;
        public Guid? TransaccionDoc
        {
            get { return m_TransaccionDoc; }
            set { m_TransaccionDoc = value; }
        }
        /// <summary>
        /// Alterno and ClearPad are plain ints that start at 0 and are not checked.
        /// </summary>
        private int m_Alterno;
        public int Alterno
        {
            get { return m_Alterno; }
            set { m_Alterno = value; }
        }
        private int m_ClearPad;
        public int ClearPad
        {
            get { return m_ClearPad; }
            set { m_ClearPad = value; }
        }
        /// <summary>
        /// Declared without a modifier, which in a class means private, like the other fields.
        /// </summary>
        int m_TiempoDoc;
        public int TiempoDoc
        {
            get { return m_TiempoDoc; }
            set { m_TiempoDoc = value; }
        }

        private Guid? m_TransaccionPer = null;
        public Guid? TransaccionPer
        {
            get { return m_TransaccionPer; }
            set { m_TransaccionPer = value; }
        }
        /// <summary>
        /// The backing field name m_RqConsola differs from the property name TiempoRqCons, but both
        /// refer to the same int.
        /// </summary>
        int m_RqConsola;
        public int TiempoRqCons
        {
            get { return m_RqConsola; }
            set { m_RqConsola = value; }
        }
        int m_TiempoPer;
        public int TiempoPer
        {
            get { return m_TiempoPer; }
            set { m_TiempoPer = value; }
        }
        private Guid? m_identityPersona = null;
        public Guid? IdentityPersona
        {
            get { return m_identityPersona; }
            set { m_identityPersona = value; }
        }
        /// <summary>
        /// IdTipoDocumento starts as "", while sTipoDocumento below starts null; they are separate
        /// fields and are not kept in step.
        /// </summary>
        private string m_IdTipoDocumento = "";
        public string IdTipoDocumento
        {
            get { return m_IdTipoDocumento; }
            set { m_IdTipoDocumento = value; }
        }
        private string m_error;
        public string Error
        {
            get { return m_error; }
            set { m_error = value; }
        }
        /// <summary>
        /// Servidor is a plain int that starts at 0, and the class does not check it against any
        /// range.
        /// </summary>
        int m_servidor;
        public int Servidor
        {
            get { return m_servidor; }
            set { m_servidor = value; }
        }
        private string m_RespuestaRQAuto;
        public string RespuestaRQAuto
        {
            get { return m_RespuestaRQAuto; }
            set { m_RespuestaRQAuto = value; }
        }
        private string m_RespuestaRQCons;
        public string RespuestaRQCons
        {
            get { return m_RespuestaRQCons; }
            set { m_RespuestaRQCons = value; }
        }
        /// <summary>
        /// ResultCodeConsulta is a free string, separate from the enum-typed RespuestaConsulta;
        /// setting one does not change the other.
        /// </summary>
        private string m_ResultCodeConsulta;
        public string ResultCodeConsulta
        {
            get { return m_ResultCodeConsulta; }
            set { m_ResultCodeConsulta = value; }
        }

        #region Campo Nuevo
        /// <summary>
        /// Unlike the nested objects in ImpresionPas, this one is not created up front, so it is
        /// null until assigned.
        /// </summary>
        private AlertaMigratoriaDocumento m_oApDocumento;
        public AlertaMigratoriaDocumento oApDocumento
        {
            get { return m_oApDocumento; }
            set { m_oApDocumento = value; }   
        }
        /// <summary>
        /// The four id fields start at 0 and are independent of RQPersona, RQDocumento and
        /// RespuestaConsulta; nothing here keeps them consistent.
        /// </summary>
        private int m_nIdRqPositivo;
        public int nIdRqPositivo
        {
            get { return m_nIdRqPositivo; }
            set { m_nIdRqPositivo = value; }   
        }
        private int m_nIdInterpolDocumentoPositivo;
        public int nIdInterpolDocumentoPositivo
        {
            get { return m_nIdInterpolDocumentoPositivo; }
            set { m_nIdInterpolDocumentoPositivo = value; }   
        }
        private int m_nIdInterpolNombrePositivo;
        public int nIdInterpolNombrePositivo
        {
            get { return m_nIdInterpolNombrePositivo; }
            set { m_nIdInterpolNombrePositivo = value; }   
        }
        private int m_nIdAlertaMigratoriaPositivo;
        public int nIdAlertaMigratoriaPositivo
        {
            get { return m_nIdAlertaMigratoriaPositivo; }
            set { m_nIdAlertaMigratoriaPositivo = value; }   
        }
        /// <summary>
        /// The string fields in this region have no initializer and read as null until set.
        /// </summary>
        private string m_sNumeroOficio;
        public string sNumeroOficio
        {
            get { return m_sNumeroOficio; }
            set { m_sNumeroOficio = value; }   
        }
        private string m_sNroVuelo;
        public string sNroVuelo
        {
            get { return m_sNroVuelo; }
            set { m_sNroVuelo = value; }   
        }
        private string m_sTipoMov;
        public string sTipoMov
        {
            get { return m_sTipoMov; }
            set { m_sTipoMov = value; }   
        }
        private string m_sTipoDocumento;
        public string sTipoDocumento
        {
            get { return m_sTipoDocumento; }
            set { m_sTipoDocumento = value; }   
        }
        private string m_sNacionalidad;
        public string sNacionalidad
        {
            get { return m_sNacionalidad; }
            set { m_sNacionalidad = value; }   
        }
        private string m_sItinerario;
        public string sItinerario
        {
            get { return m_sItinerario; }
            set { m_sItinerario = value; }   
        }
        /// <summary>
        /// The setter stores the array reference itself, so later changes made to that array
        /// through the caller's reference show up here, and the getter returns the same array.
        /// </summary>
        private byte[] m_vArchivoAdjunto;
        public byte[] vArchivoAdjunto
        {
            get { return m_vArchivoAdjunto; }
            set { m_vArchivoAdjunto = value; }   
        }
        #endregion
    }
}
