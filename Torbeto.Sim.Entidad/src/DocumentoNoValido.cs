/*
 * Holds one invalidated-document record: the document's type id, number and country, the holder's
 * names, the cancellation date, the reason and institution data, and a linked DocInvalidacion
 * value. Every property is a plain get/set over its own private field, with no validation or
 * cross-field logic. Keeping each Id field in step with its descriptive counterpart (IdMotivoInv
 * with Motivo, IdInstitucion with Institucion) is left to whoever fills the object.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	#region "DocumentoNoValido"
	[Serializable()]
	public class DocumentoNoValido
    {
        private int m_IdDocInvalidacion;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private string m_IdPaisNac;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private DateTime m_FechaCancelacion;
        /// <summary>
        /// An int defaulting to 0; nothing here keeps it unique or ordered.
        /// </summary>
        private int m_OrdenDigitacion;
        private bool m_Activo;
        private string m_IdMotivoInv;
        private string m_Observaciones;

        private string m_IdInstitucion;
        private string m_Institucion;
        private string m_Motivo;
        private string m_Flag;

        /// <summary>
        /// These three fields are a second copy of IdDocumento, NumeroDoc and IdPaisNac with their
        /// own storage, so setting one set never changes the other.
        /// </summary>
        private string m_IdDocumentoBk;
        private string m_NumeroDocBk;
        private string m_IdPaisNacBk;

        /// <summary>
        /// The class never creates or fills this value; it stays at its type's default until the
        /// DocInvalidacion property is set.
        /// </summary>
        private DocInvalidacion m_DocInvalidacion;

        /// <summary>
        /// Sets nothing, so strings start null, ints 0, Activo false and FechaCancelacion
        /// DateTime.MinValue.
        /// </summary>
        public DocumentoNoValido()
        {

        }
                
        public int IdDocInvalidacion
        {
            get { return m_IdDocInvalidacion; }
            set { m_IdDocInvalidacion = value; }
        }

        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }

        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }

        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
                
        public DateTime FechaCancelacion
        {
            get { return m_FechaCancelacion; }
            set { m_FechaCancelacion = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public string IdMotivoInv
        {
            get { return m_IdMotivoInv; }
            set { m_IdMotivoInv = value; }
        }

        public DocInvalidacion DocInvalidacion
        {
            get { return m_DocInvalidacion; }
            set { m_DocInvalidacion = value; }
        }

        /// <summary>
        /// Exposed as Observacion although the backing field is m_Observaciones, so serializers
        /// that work on fields see the field name, not the property name.
        /// </summary>
        public string Observacion
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public int OrdenDigitacion
        {
            get { return m_OrdenDigitacion; }
            set { m_OrdenDigitacion = value; }
        }

        public string IdDocumentoBk
        {
            get { return this.m_IdDocumentoBk; }
            set { this.m_IdDocumentoBk = value; }
        }

        public string NumeroDocBk
        {
            get { return this.m_NumeroDocBk; }
            set { this.m_NumeroDocBk = value; }
        }

        public string IdInstitucion
        {
            get { return this.m_IdInstitucion; }
            set { this.m_IdInstitucion = value; }
        }

        public string Institucion
        {
            get { return this.m_Institucion; }
            set { this.m_Institucion = value; }
        }

        public string Motivo
        {
            get { return this.m_Motivo; }
            set { this.m_Motivo = value; }
        }

        public string Flag
        {
            get { return this.m_Flag; }
            set { this.m_Flag = value; }
        }

        public string IdPaisNac
        {
            get { return this.m_IdPaisNac; }
            set { this.m_IdPaisNac = value; }
        }

        public string IdPaisNacBk
        {
            get { return this.m_IdPaisNacBk; }
            set { this.m_IdPaisNacBk = value; }
        }
    }
    #endregion
}
