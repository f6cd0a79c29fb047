/*
 * Holds one resource document record as a serializable set of private fields, each exposed through
 * a plain get/set property with no validation or conversion. An instance is either built empty and
 * filled through the properties, or filled at once through the full constructor, which sets every
 * field except IdDocumentoRecurso_H_R. No member reads another, so properties may be set in any
 * order. Nullable fields such as FechaEmision, FechaEnvio, NumeroDoc and IdDocumentoRecurso_H_R
 * let a record mark a value as absent, while FechaRepRef and the int fields always carry some
 * value.
 */
using System;
using System.Data.SqlClient;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializable makes the runtime's formatter-based serialization copy the private fields, so
    /// renaming or retyping a field changes the serialized shape that stored or transmitted copies
    /// expect.
    /// </summary>
    [Serializable]
    public class DocumentoRecurso
    {
        #region Atributos Privados
        private int m_IdDocumentoRecurso;
               
        private int m_IdRecurso;

        private string m_IdDocOficial;

        private string m_IdDocumento;

        /// <summary>
        /// Null when no emission date is set; the default constructor leaves it null.
        /// </summary>
        private DateTime? m_FechaEmision;

        /// <summary>
        /// Nullable here, but the full constructor takes a plain int, so an instance built that way
        /// always has a number; only the default constructor or the property setter leaves it null.
        /// </summary>
        private int? m_NumeroDoc;

        private int m_Ano;

        private DateTime? m_FechaEnvio;

        private string m_IdDocRef;

        private string m_NroDocRef;

        /// <summary>
        /// Not nullable: after the default constructor it holds DateTime.MinValue until set, so an
        /// unset date cannot be told apart from that value.
        /// </summary>
        private DateTime m_FechaRepRef;

        private string m_Destinatario;
        
        private string m_Emisor;

        private int m_IdOperador;
                
        private string m_IdDependencia;

        private int m_EstadoActual;

        private bool m_Activo;
        
        private byte[] m_ImagenDocumento;

        private string m_Texto;

        private bool m_Firmado;

        /// <summary>
        /// The only field the full constructor does not take; it stays null unless assigned through
        /// its property.
        /// </summary>
        private int? m_IdDocumentoRecurso_H_R;

        #endregion
        #region Constructores de Clase
        /// <summary>
        /// Leaves every field at its default: strings and the image null, ints 0, flags false,
        /// nullable fields null and FechaRepRef at DateTime.MinValue.
        /// </summary>
        public DocumentoRecurso()
        {
        }

        /// <summary>
        /// Parameter names repeat the field names, so each assignment needs this. to reach the
        /// field; without it the parameter would be assigned to itself. Near the end the order is
        /// ImagenDocumento, then Firmado, then Texto, which differs from the field declaration
        /// order, so positional callers must follow this signature.
        /// </summary>
        public DocumentoRecurso(int m_IdDocumentoRecurso, int m_IdRecurso, string m_IdDocOficial, string m_IdDocumento, DateTime? m_FechaEmision, int m_NumeroDoc, int m_Ano, DateTime? m_FechaEnvio, string m_IdDocRef, string m_NroDocRef, DateTime m_FechaRepRef, string m_Destinatario, string m_Emisor, int m_IdOperador, string m_IdDependencia, int m_EstadoActual, bool m_Activo, byte[] m_ImagenDocumento, bool m_Firmado, string m_Texto)
        {
            this.m_IdDocumentoRecurso = m_IdDocumentoRecurso;
            this.m_IdRecurso = m_IdRecurso;
            this.m_IdDocOficial = m_IdDocOficial;
            this.m_IdDocumento = m_IdDocumento;
            this.m_FechaEmision = m_FechaEmision;
            // The int argument widens implicitly to int?, so this always stores a non-null number.
            this.m_NumeroDoc = m_NumeroDoc;
            this.m_Ano = m_Ano;
            this.m_FechaEnvio = m_FechaEnvio;
            this.m_IdDocRef = m_IdDocRef;
            this.m_NroDocRef = m_NroDocRef;
            this.m_FechaRepRef = m_FechaRepRef;
            this.m_Destinatario = m_Destinatario;
            this.m_Emisor = m_Emisor;
            this.m_IdOperador = m_IdOperador;
            this.m_IdDependencia = m_IdDependencia;
            this.m_EstadoActual = m_EstadoActual;
            this.m_Activo = m_Activo;
            this.m_ImagenDocumento = m_ImagenDocumento;
            this.m_Texto = m_Texto;
            this.m_Firmado = m_Firmado;
                        
        }
       
        #endregion
        #region Propiedades Accesibles
        /// <summary>
        ///Imagen del documento generado
        /// </summary>
        public byte[] ImagenDocumento
        {
            // Returns and stores the array reference itself, so changes made to the caller's array
            // show up in this object and the reverse.
            get { return m_ImagenDocumento; }
            set { m_ImagenDocumento = value; }
        }
       
        /// <summary>
        /// Id del Doumento generado
        /// </summary>
        public int IdDocumentoRecurso
        {
            get { return m_IdDocumentoRecurso; }
            set { m_IdDocumentoRecurso = value; }
        }
        
        /// <summary>
        ///Id del Recurso 
        /// </summary>
        public int IdRecurso
        {
            get { return m_IdRecurso; }
            set { m_IdRecurso = value; }
        }

        /// <summary>
        /// Tipo de Docuento oficial
        /// </summary>
        public string IdDocOficial
        {
            get { return m_IdDocOficial; }
            set { m_IdDocOficial = value; }
        }

        /// <summary>
        /// Id del documento que se emitio
        /// </summary>
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }
              
        /// <summary>
        /// Fecha de Emision
        /// </summary>
        public DateTime? FechaEmision
        {
            get { return m_FechaEmision; }
            set { m_FechaEmision = value; }
        }

        /// <summary>
        /// Nro. del Documento correspondiente al Nro. actual en la secuencia de documentos generados del mismo tipo
        /// </summary>
        public int? NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }

        /// <summary>
        /// Año del documento
        /// </summary>
        public int Ano
        {
            get { return m_Ano; }
            set { m_Ano = value; }
        }

        /// <summary>
        /// Fecha de envio del documento
        /// </summary>
        public DateTime? FechaEnvio
        {
            get { return m_FechaEnvio; }
            set { m_FechaEnvio = value; }
        }

        /// <summary>
        /// Id de documento de referencia
        /// </summary>
        public string IdDocRef
        {
            get { return m_IdDocRef; }
            set { m_IdDocRef = value; }
        }

        /// <summary>
        /// Numero de Documento de referencia
        /// </summary>
        public string NroDocRef
        {
            get { return m_NroDocRef; }
            set { m_NroDocRef = value; }
        }

        /// <summary>
        /// Fecha de repsota de referencia.
        /// </summary>
        public DateTime FechaRepRef
        {
            get { return m_FechaRepRef; }
            set { m_FechaRepRef = value; }
        }
        /// <summary>
        /// Destinatario
        /// </summary>
        public string Destinatario
        {
            get { return m_Destinatario; }
            set { m_Destinatario = value; }
        }

        /// <summary>
        /// Emisor
        /// </summary>
        public string Emisor
        {
            get { return m_Emisor; }
            set { m_Emisor = value; }
        }
        
        /// <summary>
        /// Id del operador que imprimió el documento.
        /// </summary>
        public int IdOperador
        {
            get { return m_IdOperador; }
            set { m_IdOperador = value; }
        }
       
        /// <summary>
        /// Id de la Dependencia
        /// </summary>
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        /// <summary>
        /// Estado Actual de documento recurso
        /// </summary>
        public int EstadoActual
        {
            get { return m_EstadoActual; }
            set { m_EstadoActual = value; }
        }

        /// <summary>
        /// Activo
        /// </summary>
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
       
        /// <summary>
        /// Firmado 
        /// </summary>
        public bool Firmado
        {
            get { return m_Firmado; }
            set { m_Firmado = value; }
        }

        /// <summary>
        /// Texto
        /// </summary>
        public string Texto
        {
            get { return m_Texto; }
            set { m_Texto = value; }
        }

        public int? IdDocumentoRecurso_H_R
        {
            get { return m_IdDocumentoRecurso_H_R; }
            set { m_IdDocumentoRecurso_H_R= value; }
        }
        #endregion        
    }
}
