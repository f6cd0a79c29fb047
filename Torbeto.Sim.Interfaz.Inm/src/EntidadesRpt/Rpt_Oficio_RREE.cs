/*
 * Stores the values of one report record: people's names, previous and current places and status
 * values, visa fields, document and reference numbers, dates, flags and a barcode held as bytes.
 * Each value sits in a private field paired with a get/set property that stores and returns it
 * without checks. The Serializable attribute lets .NET runtime serialization write the object, and
 * that serialization copies the private fields. Every field type used here (string, int, bool,
 * byte[]) is itself serializable.
 */
using Torbeto.Sim.Comun;
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Representa un oficio para Rree
    /// </summary>
    [Serializable]
    class Rpt_Oficio_RREE
    {
        #region "Propiedades"

        /// <summary>
        /// Previous and current values, such as ConsuladoAnterior and ConsuladoActual or
        /// IdCalAnterior and IdCalSolicitada, are stored separately, and nothing here checks that
        /// they differ.
        /// </summary>
        private string m_consuladoAnterior;

        public string ConsuladoAnterior
        {
            get { return m_consuladoAnterior; }
            set { m_consuladoAnterior = value; }
        }

        private string m_consuladoActual;

        public string ConsuladoActual
        {
            get { return m_consuladoActual; }
            set { m_consuladoActual = value; }
        }

        private string m_aFavor;

        public string aFavor
        {
            get { return m_aFavor; }
            set { m_aFavor = value; }
        }

        private string m_garante;

        public string Garante
        {
            get { return m_garante; }
            set { m_garante = value; }
        }
        /// <summary>
        /// An int kept apart from the string TipoTiempo. Nothing here links or validates the pair,
        /// and a value of 0 cannot be told apart from an unset one.
        /// </summary>
        private int m_cantidadTiempo;

        public int CantidadTiempo
        {
            get { return m_cantidadTiempo; }
            set { m_cantidadTiempo = value; }
        }
        private string m_tipoTiempo;

        public string TipoTiempo
        {
            get { return m_tipoTiempo; }
            set { m_tipoTiempo = value; }
        }
        private string m_representante;

        public string Representante
        {
            get { return m_representante; }
            set { m_representante = value; }
        }


        /// <summary>
        /// A bool, so it defaults to false. The separate ClaseVisa string carries any textual
        /// class.
        /// </summary>
        private bool m_tipoVisa;

        public bool TipoVisa
        {
            get { return m_tipoVisa; }
            set { m_tipoVisa = value; }
        }

        /// <summary>
        /// Has no access modifier, so the field is private by default, like the others.
        /// </summary>
        string m_ClaseVisa;

        public string ClaseVisa
        {
            get { return m_ClaseVisa; }
            set { m_ClaseVisa = value; }
        }
        /// <summary>
        /// Nombres is stored apart from Nombre, Paterno and Materno. Assigning the parts does not
        /// rebuild it, so callers must fill both forms if both are used.
        /// </summary>
        private string m_nombres;

        public string Nombres
        {
            get { return m_nombres; }
            set { m_nombres = value; }
        }

        private string m_nombre;

        public string Nombre
        {
            get { return m_nombre; }
            set { m_nombre = value; }
        }

        private string m_paterno;

        public string Paterno
        {
            get { return m_paterno; }
            set { m_paterno = value; }
        }

        private string m_materno;

        public string Materno
        {
            get { return m_materno; }
            set { m_materno = value; }
        }

        private string m_CalMigDes;

        public string CalMigDes
        {
            get { return m_CalMigDes; }
            set { m_CalMigDes = value; }
        }

        private string m_nacionalidad;

        public string Nacionalidad
        {
            get { return m_nacionalidad; }
            set { m_nacionalidad = value; }
        }

        private string m_pasaporte;

        public string Pasaporte
        {
            get { return m_pasaporte; }
            set { m_pasaporte = value; }
        }

        private string m_DocOficial;

        public string DocOficial
        {
            get { return m_DocOficial; }
            set { m_DocOficial = value; }
        }

        /// <summary>
        /// Kept as a string, so no numeric check applies to it.
        /// </summary>
        private string m_Ano;

        public string Ano
        {
            get { return m_Ano; }
            set { m_Ano = value; }
        }

        private string m_Dependencia;

        public string Dependencia
        {
            get { return m_Dependencia; }
            set { m_Dependencia = value; }
        }

        private string m_NumTramite;

        public string NumTramite
        {
            get { return m_NumTramite; }
            set { m_NumTramite = value; }
        }

        private string m_Documento;

        public string Documento
        {
            get { return m_Documento; }
            set { m_Documento = value; }
        }

        private string m_NumDoc;

        public string NumDoc
        {
            get { return m_NumDoc; }
            set { m_NumDoc = value; }
        }

        private string m_DocRef;

        public string DocRef
        {
            get { return m_DocRef; }
            set { m_DocRef = value; }
        }

        private string m_NumDocRef;

        public string NumDocRef
        {
            get { return m_NumDocRef; }
            set { m_NumDocRef = value; }
        }

        /// <summary>
        /// FechaDocRef, FechaEmision and FechaEnvio are all strings. Their format is whatever the
        /// filler supplies, and nothing here compares them as dates.
        /// </summary>
        private string m_FechaDocRef;

        public string FechaDocRef
        {
            get { return m_FechaDocRef; }
            set { m_FechaDocRef = value; }
        }

        private string m_Sumilla;

        public string Sumilla
        {
            get { return m_Sumilla; }
            set { m_Sumilla = value; }
        }

        private string m_Destinatario;

        public string Destinatario
        {
            get { return m_Destinatario; }
            set { m_Destinatario = value; }
        }

        private string m_FechaEmision;

        public string FechaEmision
        {
            get { return m_FechaEmision; }
            set { m_FechaEmision = value; }
        }

        private string m_FechaEnvio;

        public string FechaEnvio
        {
            get { return m_FechaEnvio; }
            set { m_FechaEnvio = value; }
        }

        private string m_Observaciones;

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        /// <summary>
        /// A bool flag, so a newly built instance reads false until it is set.
        /// </summary>
        private bool m_Activo;
        
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        /// <summary>
        /// The Desc strings sit beside the values they pair with (Dependencia, Documento, DocRef),
        /// and nothing keeps a description in step with its code.
        /// </summary>
        private string m_DescDependencia;
        
        public string DescDependencia
        {
            get { return m_DescDependencia; }
            set { m_DescDependencia = value; }
        }

        private string m_DescDocumento;

        public string DescDocumento
        {
            get { return m_DescDocumento; }
            set { m_DescDocumento = value; }
        }

        private string m_DescDocRef;
        
        public string DescDocRef
        {
            get { return m_DescDocRef; }
            set { m_DescDocRef = value; }
        }

        private string m_Estado;
        
        public string Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }

        private string m_TipoTram;
        
        public string TipoTram
        {
            get { return m_TipoTram; }
            set { m_TipoTram = value; }
        }

        private string m_Sigla;
        
        public string Sigla
        {
            get { return m_Sigla; }
            set { m_Sigla = value; }
        }

        /// <summary>
        /// IdCalAnterior and IdCalSolicitada are ints that cannot be null, so an unset value reads
        /// as 0.
        /// </summary>
        private int m_IdCalAnterior;
        
        public int IdCalAnterior
        {
            get { return m_IdCalAnterior; }
            set { m_IdCalAnterior = value; }
        }

        private int m_IdCalSolicitada;
        
        public int IdCalSolicitada
        {
            get { return m_IdCalSolicitada; }
            set { m_IdCalSolicitada = value; }
        }

        private string m_TipoPermanencia;
        
        public string TipoPermanencia
        {
            get { return m_TipoPermanencia; }
            set { m_TipoPermanencia = value; }
        }

        /// <summary>
        /// An int kept apart from the TipoPermanencia string, in the same way as CantidadTiempo and
        /// TipoTiempo. Neither pair is validated.
        /// </summary>
        private int m_Permanencia;
        
        public int Permanencia
        {
            get { return m_Permanencia; }
            set { m_Permanencia = value; }
        }

        private string m_TipoTramSumilla;
        
        public string TipoTramSumilla
        {
            get { return m_TipoTramSumilla; }
            set { m_TipoTramSumilla = value; }
        }

        /// <summary>
        /// The getter returns the same array instance that was assigned, so changing its bytes
        /// through either reference changes what this object holds. A null assignment is stored as
        /// it is.
        /// </summary>
        private byte[] m_CodigoBarra;
        public byte[] CodigoBarra
        {
            get { return m_CodigoBarra; }
            set { m_CodigoBarra = value; }
        }
        #endregion  
    }
}
