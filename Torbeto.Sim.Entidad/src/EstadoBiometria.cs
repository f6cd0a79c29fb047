/*
 * Groups a list of BiometriaDactilar entries with where they came from and the person and document
 * values they belong to, as a serializable object. The constructor gives every member a non-null
 * starting value, so a fresh instance has no null list, strings or ids. Setters accept any value
 * afterwards.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.Xml.Serialization;

    [Serializable]
    public class EstadoBiometria
    {
        private List<BiometriaDactilar> m_ListadoHuellas;
        private Origen m_OrigenHuellas;
        private Guid? m_uIdPersona;
        private string m_sIdNacionalidad;
        private string m_sIdDocumento;
        private string m_sNumeroDocumento;
        private int? m_nCodigoDocumento;
        private int? m_nUltimoMovimiento;
        private int? m_nCodigoEnrolamiento;


        public List<BiometriaDactilar> ListadoHuellas
        {
            get { return m_ListadoHuellas; }
            set { m_ListadoHuellas = value; }
        }
        public Origen OrigenHuellas
        {
            get { return m_OrigenHuellas; }
            set { m_OrigenHuellas = value; }
        }
        public Guid? uIdPersona
        {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }
        public string sIdNacionalidad
        {
            get { return m_sIdNacionalidad; }
            set { m_sIdNacionalidad = value; }
        }
        public string sIdDocumento
        {
            get { return m_sIdDocumento; }
            set { m_sIdDocumento = value; }
        }
        public string sNumeroDocumento
        {
            get { return m_sNumeroDocumento; }
            set { m_sNumeroDocumento = value; }
        }
        public int? nCodigoDocumento
        {
            get { return m_nCodigoDocumento; }
            set { m_nCodigoDocumento = value; }
        }

        public int? nUltimoMovimiento
        {
            get { return m_nUltimoMovimiento; }
            set { m_nUltimoMovimiento = value; }
        }


        public int? nCodigoEnrolamiento
        {
            get { return m_nCodigoEnrolamiento; }
            set { m_nCodigoEnrolamiento = value; }
        }


        public EstadoBiometria()
        {
            // Starting with an empty list lets callers add or count entries without a null check.
            this.ListadoHuellas = new List<BiometriaDactilar>();
            this.OrigenHuellas = Origen.NINGUNO;
            // new Guid() is Guid.Empty, so uIdPersona.HasValue is true right after construction.
            // To detect an unset person, test against Guid.Empty, not null.
            this.uIdPersona = new Guid();
            this.sIdNacionalidad = string.Empty;
            this.sIdDocumento = string.Empty;
            this.sNumeroDocumento = string.Empty;
            // The nullable ints start at 0, not null, so HasValue is true even when nothing was
            // assigned.
            this.nCodigoDocumento = 0;
            this.nUltimoMovimiento = 0;
            this.nCodigoEnrolamiento = 0;

        }

        /// <summary>
        /// The values are explicit, so their stored numbers stay fixed if members are reordered.
        /// Note that default(Origen) is EXTRANJERO (0), while the constructor sets NINGUNO (2).
        /// </summary>
        public enum Origen
        {
            EXTRANJERO = 0,
            BIO = 1,
            NINGUNO = 2
        }

    }




}
