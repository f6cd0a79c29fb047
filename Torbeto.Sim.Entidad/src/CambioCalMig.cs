/*
 * Extends TramiteInm with the previous and requested Cal ids, a permanence type and amount, three
 * optional dates and six yes/no conditions. Each property only reads or writes its private field,
 * with no validation and no link between fields. Any consistency rule, such as the dates being in
 * order or the ids differing, must therefore be enforced by the code that fills the object.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class CambioCalMig : TramiteInm
    {
        /// <summary>
        /// Plain int, so an id that was never assigned reads as 0; nothing here checks that it
        /// differs from IdCalSolicitada.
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
        /// Nothing here ties this number to TipoPermanencia, so callers have to set both together.
        /// </summary>
        private int m_Permanencia;
        public int Permanencia
        {
            get { return m_Permanencia; }
            set { m_Permanencia = value; }
        }

        /// <summary>
        /// The three dates are nullable, so null marks a date that was never set instead of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? m_FechaCambioCalidad;
        public DateTime? FechaCambioCalidad
        {
            get { return m_FechaCambioCalidad; }
            set { m_FechaCambioCalidad = value; }
        }

        private DateTime? m_FechaAprobacion;
        public DateTime? FechaAprobacion
        {
            get { return m_FechaAprobacion; }
            set { m_FechaAprobacion = value; }
        }

        private DateTime? m_FechaVencimiento;
        public DateTime? FechaVencimiento
        {
            get { return m_FechaVencimiento; }
            set { m_FechaVencimiento = value; }
        }

        /// <summary>
        /// Six independent flags, each false until set; nothing here stops several of them from
        /// being true at once.
        /// </summary>
        private bool m_ConvenioArgentina;
        public bool ConvenioArgentina
        {
            get { return m_ConvenioArgentina; }
            set { m_ConvenioArgentina = value; }
        }
        private bool m_AcuerdoMercoSur;
        public bool AcuerdoMercoSur
        {
            get { return m_AcuerdoMercoSur; }
            set { m_AcuerdoMercoSur = value; }
        }
        private bool m_RegularResidencia;
        public bool RegularResidencia
        {
            get { return m_RegularResidencia; }
            set { m_RegularResidencia = value; }
        }
        private bool m_PermiTempPerma;
        public bool PermiTempPerma
        {
            get { return m_PermiTempPerma; }
            set { m_PermiTempPerma = value; }
        }
        private bool m_FamResPeru;
        public bool FamResPeru
        {
            get { return m_FamResPeru; }
            set { m_FamResPeru = value; }
        }
        private bool m_ConvAcueVencIndef;
        public bool ConvAcueVencIndef
        {
            get { return m_ConvAcueVencIndef; }
            set { m_ConvAcueVencIndef = value; }
        }
}
}
