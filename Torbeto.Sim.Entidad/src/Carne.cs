/*
 * Stores one card record for a person Guid: a document id and text, card and procedure numbers,
 * and four DateTime values. The properties are declared ahead of the constructor and pass values
 * through unchanged. The constructor sets the strings to empty, the Guid to Guid.Empty and all
 * four dates to the local clock at construction time.
 */
using System;
namespace Torbeto.Sim.Entidad
{
	[Serializable()]
	public class Carne	{

        private System.Guid m_uIdPersona;
        private System.String m_sIdDocumento;
        private System.String m_sDocumento;
        private System.String m_sNumeroCarnet;
        private System.String m_sNumeroTramite;
        private System.DateTime m_dFechaEmision;
        /// <summary>
        /// dFechaCaducidad, dFechaVencimiento and dFechaVenc are three independent fields. Writing
        /// one leaves the others at whatever they held, which by default is the construction time.
        /// </summary>
        private System.DateTime m_dFechaCaducidad;
        private System.DateTime m_dFechaVencimiento;
        private System.DateTime m_dFechaVenc;

        public System.Guid uIdPersona
        {
            get { return this.m_uIdPersona; }
            set { this.m_uIdPersona = value; }
        }
        public System.String sIdDocumento
        {
            get { return this.m_sIdDocumento; }
            set { this.m_sIdDocumento = value; }
        }
        public System.String sDocumento
        {
            get { return this.m_sDocumento; }
            set { this.m_sDocumento = value; }
        }
        public System.String sNumeroCarnet
        {
            get { return this.m_sNumeroCarnet; }
            set { this.m_sNumeroCarnet = value; }
        }
        public System.String sNumeroTramite
        {
            get { return this.m_sNumeroTramite; }
            set { this.m_sNumeroTramite = value; }
        }
        public System.DateTime dFechaEmision
        {
            get { return this.m_dFechaEmision; }
            set { this.m_dFechaEmision = value; }
        }
        public System.DateTime dFechaCaducidad
        {
            get { return this.m_dFechaCaducidad; }
            set { this.m_dFechaCaducidad = value; }
        }
        public System.DateTime dFechaVencimiento
        {
            get { return this.m_dFechaVencimiento; }
            set { this.m_dFechaVencimiento = value; }
        }
        public System.DateTime dFechaVenc
        {
            get { return this.m_dFechaVenc; }
            set { this.m_dFechaVenc = value; }
        }

		public Carne()
		{
            this.sIdDocumento = "";
            this.sDocumento = "";
            this.sNumeroCarnet = "";
            this.sNumeroTramite = "";
            // Each DateTime.Now call is evaluated separately, so the four default dates can differ
            // by a few ticks. Comparing them for equality is not a reliable way to detect unset
            // dates.
            this.dFechaEmision = System.DateTime.Now;
            this.dFechaCaducidad = System.DateTime.Now;
            // Guid.Empty is already the field's default value, so this line makes the starting
            // state explicit without changing it.
            this.uIdPersona = System.Guid.Empty;
            this.dFechaVencimiento = System.DateTime.Now;
            this.dFechaVenc = System.DateTime.Now;
		}
	}
}
