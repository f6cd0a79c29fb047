/*
 * Holds the values of one action record on a person: identifiers, action type, reference, dates,
 * an attached file with its name, the documents involved, institution, login, reason, alert and
 * dependency. Every property passes values straight to and from a private field, with no
 * validation or conversion. The only behaviour is in the constructor, which marks the attached
 * file as unmodified. Callers fill the object and hand it on, and nothing inside ties one property
 * to another.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class HabilitarPersona
    {
        private int m_IdHabilita;

        private int m_IdCorrela;

        private string m_TipoAccion;

        private string m_Referencia;

        /// <summary>
        /// m_Fecha is nullable, so a missing date can be kept as null. m_FechaAud always has a
        /// value and reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime? m_Fecha;

        private DateTime m_FechaAud;

        private string m_sIdDocInvalida;

        private string m_sNumDocInvalida;

        private string m_sIdInstitucion;

        /// <summary>
        /// The byte array is stored and returned by reference, so if a caller changes its contents
        /// after setting or getting it, this object's file changes too.
        /// </summary>
        private byte[] m_xArchivoDoc;

        private string m_sNombreArchivo;

        /// <summary>
        /// Nothing in this class changes this flag when xArchivoDoc or sNombreArchivo is set, so
        /// callers must set it themselves to mark the file as changed.
        /// </summary>
        private bool m_bArchivoMod;

        private string m_sNumeroDocumento;

        private string m_sIdDocumento;

        private string m_sLogin;

        private string m_sIdMotivoInv;

        private string m_sIdAlertaInv;

        private string m_sDependencia;

        public HabilitarPersona()
        {
            // Sets the flag through its property to the same value a bool field already starts
            // with. A new object therefore reports no file change before any property is touched.
            this.bArchivoMod = false;
        }

        public string sLogin
        {
            get
            {
                return m_sLogin;
            }
            set
            {
                m_sLogin = value;
            }
        }

        public string sIdMotivoInv
        {
            get
            {
                return m_sIdMotivoInv;
            }
            set
            {
                m_sIdMotivoInv = value;
            }
        }

        public string sIdAlertaInv
        {
            get
            {
                return m_sIdAlertaInv;
            }
            set
            {
                m_sIdAlertaInv = value;
            }
        }

        public string sDependencia
        {
            get
            {
                return m_sDependencia;
            }
            set
            {
                m_sDependencia = value;
            }
        }

        /// <summary>
        /// IdHabilita and IdCorrela are ints and read 0 until set, so a stored 0 cannot be told
        /// apart from a value that was never assigned.
        /// </summary>
        public int IdHabilita
        {
            get
            {
                return this.m_IdHabilita;
            }
            set
            {
                this.m_IdHabilita = value;
            }
        }

        public int IdCorrela
        {
            get
            {
                return this.m_IdCorrela;
            }
            set
            {
                this.m_IdCorrela = value;
            }
        }

        public string TipoAccion
        {
            get
            {
                return this.m_TipoAccion;
            }
            set
            {
                this.m_TipoAccion = value;
            }
        }

        public string Referencia
        {
            get
            {
                return this.m_Referencia;
            }
            set
            {
                this.m_Referencia = value;
            }
        }

        public DateTime? Fecha
        {
            get
            {
                return this.m_Fecha;
            }
            set
            {
                this.m_Fecha = value;
            }
        }

        public DateTime FechaAud
        {
            get
            {
                return this.m_FechaAud;
            }
            set
            {
                m_FechaAud = value;
            }
        }

        public string sIdDocInvalida
        {
            get
            {
                return this.m_sIdDocInvalida;
            }
            set
            {
                this.m_sIdDocInvalida = value;
            }
        }

        public string sNumDocInvalida
        {
            get
            {
                return this.m_sNumDocInvalida;
            }
            set
            {
                this.m_sNumDocInvalida = value;
            }
        }

        public string sNumeroDocumento
        {
            get
            {
                return this.m_sNumeroDocumento;
            }
            set
            {
                this.m_sNumeroDocumento = value;
            }
        }

        public string sIdDocumento
        {
            get
            {
                return this.m_sIdDocumento;
            }
            set
            {
                this.m_sIdDocumento = value;
            }
        }

        public string sIdInstitucion
        {
            get
            {
                return this.m_sIdInstitucion;
            }
            set
            {
                this.m_sIdInstitucion = value;
            }
        }

        public byte[] xArchivoDoc
        {
            get
            {
                return this.m_xArchivoDoc;
            }
            set
            {
                this.m_xArchivoDoc = value;
            }
        }

        public string sNombreArchivo
        {
            get
            {
                return this.m_sNombreArchivo;
            }
            set
            {
                this.m_sNombreArchivo = value;
            }
        }

        public bool bArchivoMod
        {
            get
            {
                return this.m_bArchivoMod;
            }
            set
            {
                this.m_bArchivoMod = value;
            }
        }
    }
}
