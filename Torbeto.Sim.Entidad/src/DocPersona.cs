/*
 * Models one identity document held by a person: document type id, person Guid, number, notes,
 * active flag, a passport flag, the linked Documento object, a description and a row state. Three
 * of the four constructors fill a subset of these; the rest keep their field initializers or CLR
 * defaults. The Estado value uses System.Data's DataRowState, so callers can mark an instance as
 * Added, Modified and so on alongside data-table code.
 */
namespace Torbeto.Sim.Entidad
{
    using System;
    using System.Data;

    [Serializable]
    public class DocPersona
    {
        #region Declaraciones de variables privadas
        private string m_IdDocumento;
        private Guid m_IdPersona;
        private string m_Numero;
        private string m_Observaciones;
        private bool m_Activo;
        /// <summary>
        /// Initialized false explicitly, the same as the bool default.
        /// </summary>
        private bool m_UsarPasaporte = false;
        /// <summary>
        /// Each instance gets its own new Documento, so Documento is non-null on a new object
        /// whatever constructor runs.
        /// </summary>
        private Documento m_Documento = new Documento();
        private string m_DescDocumento;
        /// <summary>
        /// No initializer, so unless a constructor or caller sets it, it holds
        /// default(DataRowState), which is 0 and matches none of the named DataRowState values.
        /// </summary>
        private DataRowState m_Estado;
        #endregion

        #region Constructores

        /// <summary>
        /// Runs only the field initializers; IdPersona stays Guid.Empty and Estado stays
        /// default(DataRowState).
        /// </summary>
        public DocPersona()
        {}
        /// <summary>
        /// Marks the new object as DataRowState.Added; IdPersona stays Guid.Empty until set.
        /// </summary>
        public DocPersona(string idDocumento, string numero, bool activo)
        {            
            m_Numero = numero;
            m_IdDocumento = idDocumento;
            m_Activo = activo;
            m_Estado = DataRowState.Added;
        }
        /// <summary>
        /// Same as the three-argument overload but also stores the person id; Estado is set to
        /// Added.
        /// </summary>
        public DocPersona(Guid idPersona, string idDocumento, string numero, bool activo)
        {
            m_IdPersona = idPersona;
            m_Numero = numero;
            m_IdDocumento = idDocumento;
            m_Activo = activo;
            m_Estado = DataRowState.Added;
        }
        /// <summary>
        /// Unlike the two overloads above, this one stores Observaciones and does not touch Estado,
        /// so Estado keeps default(DataRowState), not Added.
        /// </summary>
        public DocPersona(Guid idPersona, string idDocumento, string numero, bool activo, string obs)
        {
            m_IdPersona = idPersona;
            m_IdDocumento = idDocumento;
            m_Numero = numero;
            m_Activo = activo;
            m_Observaciones = obs;
        }
        #endregion

        #region Propiedades
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        public string Numero
        {
            get { return m_Numero; }
            set { m_Numero = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        public string DescDocumento
        {
            get { return m_DescDocumento; }
            set { m_DescDocumento = value; }
        }

        public bool UsarPasaporte
        {
            get { return m_UsarPasaporte; }
            set { m_UsarPasaporte = value; }
        }

        public Documento Documento
        {
            get { return m_Documento; }
            set { m_Documento = value; }
        }

        public DataRowState Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }

        #endregion



    }

}
