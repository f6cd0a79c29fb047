/*
 * Extends TramiteInm with the details of one Prorroga: a one-letter Tipo code, a number, a day
 * count, a NumeroTam, an expiry date and an identity document. It also has flags for
 * Extraordinaria, Estado, Anulado and EnvioCorreo. DescripcionTipo turns the Tipo code into a
 * readable label; everything else is a plain property over its own field.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "Prorroga"
    [Serializable()]
    public class Prorroga : TramiteInm
    {
        private string m_Tipo;
        private int m_Numero;
        private int m_Dias;
        private string m_NumeroTam;
        private DateTime m_FechaVencimiento;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private bool m_Extraordinaria;
        private bool m_Estado;
        private bool m_Anulado;
        private bool m_EnvioCorreo;
        private int m_IdTipoTramite;

        /// <summary>
        /// base() first runs TramiteInm's parameterless constructor; EnvioCorreo is then set to
        /// false, which is already its default.
        /// </summary>
        public Prorroga():base()
        {
            m_EnvioCorreo = false;
        }

        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        public int Numero
        {
            get { return m_Numero; }
            set { m_Numero = value; }
        }

        /// <summary>
        /// An int with no range check; nothing here derives FechaVencimiento from it.
        /// </summary>
        public int Dias
        {
            get { return m_Dias; }
            set { m_Dias = value; }
        }

        public string NumeroTam
        {
            get { return m_NumeroTam; }
            set { m_NumeroTam = value; }
        }

        public DateTime FechaVencimiento
        {
            get { return m_FechaVencimiento; }
            set { m_FechaVencimiento = value; }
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

        public bool Extraordinaria
        {
            get { return m_Extraordinaria; }
            set { m_Extraordinaria = value; }
        }

        /// <summary>
        /// Matches Tipo exactly and case-sensitively against the four codes. Anything else, such as
        /// null, "p" or "PR", yields "&lt;Desconocido&gt;". The label is computed on each get, so
        /// it always follows the current Tipo.
        /// </summary>
        public string DescripcionTipo
        {
            get 
            {
                return  (m_Tipo == "P"? "Permanencia" : 
                        (m_Tipo == "R"? "Residencia" : 
                        (m_Tipo == "C"? "Cancelación Permanencia" : 
                        (m_Tipo == "D"? "Cancelación Residencia" : "<Desconocido>"))));
            }
        }

        public bool Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }

        public bool Anulado
        {
            get { return m_Anulado; }
            set { m_Anulado = value; }
        }

        public bool EnvioCorreo
        {
            get { return m_EnvioCorreo; }
            set { m_EnvioCorreo = value; }
        }

        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }
    }
    #endregion
}
