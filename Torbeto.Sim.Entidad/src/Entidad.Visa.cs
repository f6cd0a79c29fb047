/*
 * A TramiteInm subtype that stores visa data: consulate, class, the requesting and visado
 * passports, approval and visado flags, several nullable dates, IdMotivoVisa, IdCalSolicitada, and
 * a duration given as a number plus a unit code. Every property is a plain pass-through to a field
 * declared at the end of the class, except TipoTiempoDesc. TipoTiempoDesc turns the unit code into
 * a Spanish label.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Visa:TramiteInm
    {
        /// <summary>
        /// Adds nothing to construction: the nullable dates start null, Tiempo and the ids start at
        /// 0, and Grupal and Visado start false.
        /// </summary>
        public Visa()
        {
            
        }
        public string IdConsulado
        {
            get { return m_IdConsulado; }
            set { m_IdConsulado = value; }
        }
        public bool Grupal
        {
            get { return m_Grupal; }
            set { m_Grupal = value; }
        }
        public string Clase
        {
            get { return m_Clase; }
            set { m_Clase = value; }
        }
        public string PasSolicita
        {
            get { return m_PasSolicita; }
            set { m_PasSolicita = value; }
        }
        public string PasVisado
        {
            get { return m_PasVisado; }
            set { m_PasVisado = value; }
        }
        public bool Visado
        {
            get { return m_Visado; }
            set { m_Visado = value; }
        }
        public DateTime? FechaAprobacion
        {
            get { return m_FechaAprobacion; }
            set { m_FechaAprobacion = value; }
        }
        public DateTime? FechaVencimiento
        {
            get { return m_FechaVencimiento; }
            set { m_FechaVencimiento = value; }
        }
        public string TipoTiempo
        {
            get { return m_TipoTiempo; }
            set { m_TipoTiempo = value; }
        }
        /// <summary>
        /// Read-only, and recomputed on every read from TipoTiempo using case-sensitive
        /// comparisons. "A" gives "Años", "M" gives "Meses" and "D" gives "Días". Anything else,
        /// including null or a lowercase "m", gives "&lt;Desconocido&gt;". For example, Tiempo 6
        /// with TipoTiempo "M" reads as 6 and "Meses".
        /// </summary>
        public string TipoTiempoDesc
        {
            get { return m_TipoTiempo == "A" ? "Años" : m_TipoTiempo=="M" ? "Meses" : m_TipoTiempo=="D" ? "Días" : "<Desconocido>"; }
        }
        /// <summary>
        /// Holds only the count; its unit comes from TipoTiempo, and no date is computed from the
        /// two here.
        /// </summary>
        public int Tiempo
        {
            get { return m_Tiempo; }
            set { m_Tiempo = value; }
        }
        public DateTime? FechaVisado
        {
            get { return m_FechaVisado; }
            set { m_FechaVisado = value; }
        }
        public DateTime? FechaInicioVigencia
        {
            get { return m_FechaInicioVigencia; }
            set { m_FechaInicioVigencia = value; }
        }
        public DateTime? FechaFinVigencia
        {
            get { return m_FechaFinVigencia; }
            set { m_FechaFinVigencia = value; }
        }
        public int IdMotivoVisa
        {
            get { return m_IdMotivoVisa; }
            set { m_IdMotivoVisa = value; }
        }
        public int IdCalSolicitada
        {
            get { return m_IdCalSolicitada; }
            set { m_IdCalSolicitada = value; }
        }
        private string m_IdConsulado;
        private bool m_Grupal;
        private string m_Clase;
        private string m_PasSolicita;
        private string m_PasVisado;
        private bool m_Visado;
        private DateTime? m_FechaAprobacion;
        private DateTime? m_FechaVencimiento;
        private string m_TipoTiempo;
        private int m_Tiempo;
        private DateTime? m_FechaVisado;
        private DateTime? m_FechaInicioVigencia;
        private DateTime? m_FechaFinVigencia;
        private int m_IdMotivoVisa;
        private int m_IdCalSolicitada;
    }
}
