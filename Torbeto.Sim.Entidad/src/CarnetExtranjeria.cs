/*
 * Describes one foreigner card record: its tramite and card numbers, links to a ficha, tramite
 * type, person and inscripcion, four status flags (annulled, printed, delivered, duplicate) and
 * its dates. The long constructor sets fifteen fields. IdCarnet, IdTipoTramite, FechaVencResM and
 * NumPreImpreso are not among its parameters and must be set through their properties. Because
 * that constructor takes plain int for IdFicha and IdInscripcion, those two can only be null when
 * the parameterless constructor is used.
 */
using System;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class CarnetExtranjeria
    {
        #region Propiedades
        private int m_IdCarnet;                             //**IdCarnet
        private string m_NumeroTramite;                     //*sNumMP
        private string m_NumeroCarnet;                      //sNumCE
        /// <summary>
        /// Nullable so a card can exist without a ficha; the full constructor always stores a value
        /// here because its parameter is a plain int, converted implicitly.
        /// </summary>
        private int? m_IdFicha;                                //nIdFicha
        /// <summary>
        /// Not filled by either constructor, so it stays null until assigned.
        /// </summary>
        private int? m_IdTipoTramite;                       //**IdTipoTramite
        private Guid m_IdPersona;
        private int? m_IdInscripcion;                          //nIdProcedimiento   
        private bool m_Anulado;                             //bAnulado
        private bool m_Impreso;                             //    bImpreso
        private bool m_Entregado;                           // bEntregado
        /// <summary>
        /// Holds only a yes/no flag; nothing in this class counts how many duplicates exist.
        /// </summary>
        private bool m_Duplicado;                        //nNumDuplic
        private DateTime m_FechaInscripcion;        //dFecInscrip
        private DateTime m_FechaEmision;             //dFecEmision
        /// <summary>
        /// Nullable: null means no annulment date has been recorded, independent of the Anulado
        /// flag, which this class does not keep in step.
        /// </summary>
        private DateTime? m_FechaAnulacion;             //dFecAnulacion
        private DateTime m_FechaCaducidad;          //dFecExpira
        private DateTime? m_FechaVencRes;                //dFecVencRes
        private string m_Tipo;                              //IdTipRes
        /// <summary>
        /// Non-nullable, unlike FechaVencRes, so an unset value reads DateTime.MinValue rather than
        /// null; callers testing for "no date" must check for that value.
        /// </summary>
        private DateTime m_FechaVencResM;               //dFecVencResM
        private string m_NumPreImpreso;
        #endregion

        #region Constructor
        public CarnetExtranjeria()
        {
        }

        /// <summary>
        /// Positional order matters: several adjacent parameters share a type (the two strings, the
        /// three non-nullable DateTimes, the four bools), so swapped arguments compile without
        /// error.
        /// </summary>
        public CarnetExtranjeria(string m_NumeroTramite, string m_NumeroCarnet, int m_IdFicha, Guid m_IdPersona, int m_IdInscripcion,
            bool m_Anulado, bool m_Impreso, bool m_Entregado , bool m_Duplicado, DateTime m_FechaInscripcion,
            DateTime m_FechaEmision, DateTime? m_FechaAnulacion, DateTime m_FechaCaducidad, Nullable<DateTime> m_FechaVencRes, string m_Tipo)
        {
            // Parameters share the field names, so this. is needed for each assignment to reach
            // the field.
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_NumeroCarnet = m_NumeroCarnet;
            this.m_IdFicha = m_IdFicha;
            this.m_IdPersona = m_IdPersona;
            this.m_IdInscripcion = m_IdInscripcion;
            this.m_Anulado = m_Anulado;
            this.m_Impreso = m_Impreso;
            this.m_Entregado = m_Entregado;
            this.m_Duplicado = m_Duplicado;
            this.m_FechaInscripcion = m_FechaInscripcion;
            this.m_FechaEmision = m_FechaEmision;
            this.m_FechaAnulacion = m_FechaAnulacion;
            this.m_FechaCaducidad = m_FechaCaducidad;
            this.m_FechaVencRes = m_FechaVencRes;
            this.m_Tipo = m_Tipo;
        }
        #endregion

        #region Property
        /// <summary>
        /// Not set by either constructor; a new object reads 0 until the identifier is assigned.
        /// </summary>
        public int IdCarnet
        {
            get { return m_IdCarnet; }
            set { m_IdCarnet = value; }
        }
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        public string NumeroCarnet
        {
            get { return m_NumeroCarnet; }
            set { m_NumeroCarnet = value; }
        }
        public Nullable<int> IdFicha
        {
            get { return m_IdFicha; }
            set { m_IdFicha = value; }
        }
        public Nullable<int> IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }
        public Nullable<int> IdInscripcion
        {
            get { return m_IdInscripcion; }
            set { m_IdInscripcion = value; }
        }
        public bool Anulado
        {
            get { return m_Anulado; }
            set { m_Anulado = value; }
        }
        public bool Impreso
        {
            get { return m_Impreso; }
            set { m_Impreso = value; }
        }
        public bool Entregado
        {
            get { return m_Entregado; }
            set { m_Entregado = value; }
        }
        public bool Duplicado
        {
            get { return m_Duplicado; }
            set { m_Duplicado = value; }
        }
        public DateTime FechaInscripcion
        {
            get { return m_FechaInscripcion; }
            set { m_FechaInscripcion = value; }
        }
        public DateTime FechaEmision
        {
            get { return m_FechaEmision; }
            set { m_FechaEmision = value; }
        }
        public Nullable<DateTime> FechaAnulacion
        {
            get { return m_FechaAnulacion; }
            set { m_FechaAnulacion = value; }
        }
        public DateTime FechaCaducidad
        {
            get { return m_FechaCaducidad; }
            set { m_FechaCaducidad = value; }
        }
        public Nullable<DateTime> FechaVencRes
        {
            get { return m_FechaVencRes; }
            set { m_FechaVencRes = value; }
        }
        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }
        public DateTime FechaVencResM
        {
            get { return m_FechaVencResM; }
            set { m_FechaVencResM = value; }
        }
        /// <summary>
        /// Like IdCarnet and FechaVencResM, this is filled only through its setter.
        /// </summary>
        public string NumPreImpreso
        {
            get { return m_NumPreImpreso; }
            set { m_NumPreImpreso = value; }
        }
        #endregion
    }
}
