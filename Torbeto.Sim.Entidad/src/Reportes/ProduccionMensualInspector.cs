/*
 * Holds one row of a report: an inspector's id and name, 31 integer counters D1 to D31 (one per
 * possible day of a month), a Total and a DiaMes text. Every value is only stored and the class
 * computes nothing. Whoever fills a row must set Total itself and decide what the unused day slots
 * hold for months shorter than 31 days. It is marked serializable so rows can be passed or stored
 * as a whole.
 */
using System;

namespace Torbeto.Sim.Entidad.Reportes
{
    [Serializable]
    public class ProduccionMensualInspector
    {
        #region Campos
        /// <summary>
        /// The fields have no access modifier, so they are private and reachable only through the
        /// properties.
        /// </summary>
        int m_idInspector;
        string m_inspector;
        /// <summary>
        /// Counters start at 0 in each new instance, so a day never assigned reads as 0, the same
        /// as a day with nothing counted.
        /// </summary>
        int m_d1;
        int m_d2;
        int m_d3;
        int m_d4;
        int m_d5;
        int m_d6;
        int m_d7;
        int m_d8;
        int m_d9;
        int m_d10;
        int m_d11;
        int m_d12;
        int m_d13;
        int m_d14;
        int m_d15;
        int m_d16;
        int m_d17;
        int m_d18;
        int m_d19;
        int m_d20;
        int m_d21;
        int m_d22;
        int m_d23;
        int m_d24;
        int m_d25;
        int m_d26;
        int m_d27;
        int m_d28;
        int m_d29;
        int m_d30;
        /// <summary>
        /// D31 exists in every row. For a 28-, 29- or 30-day month the trailing slots keep whatever
        /// the filling code wrote, or 0 if it wrote nothing.
        /// </summary>
        int m_d31;
        /// <summary>
        /// Not tied to D1 to D31: with D1 = 3 and D2 = 5 set, Total still reads 0 until assigned,
        /// and assigning 10 leaves the day values unchanged.
        /// </summary>
        int m_total;
        /// <summary>
        /// Free text stored as given; no day counter or Total is derived from it.
        /// </summary>
        string m_diaMes;
        #endregion

        #region Constructores
        /// <summary>
        /// Leaves every field at its default: 0 for the counters, IdInspector and Total, and null
        /// for Inspector and DiaMes.
        /// </summary>
        public ProduccionMensualInspector()
        {
        }
        #endregion

        #region Metodos Set Get
        public int IdInspector
        {
            get { return m_idInspector; }
            set { m_idInspector = value; }
        }
        public string Inspector
        {
            get { return m_inspector; }
            set { m_inspector = value; }
        }
        /// <summary>
        /// Each D property reads and writes only its own field with no range check, so negative
        /// counts are stored as given.
        /// </summary>
        public int D1
        {
            get { return m_d1; }
            set { m_d1 = value; }
        }
        public int D2
        {
            get { return m_d2; }
            set { m_d2 = value; }
        }
        public int D3
        {
            get { return m_d3; }
            set { m_d3 = value; }
        }
        public int D4
        {
            get { return m_d4; }
            set { m_d4 = value; }
        }
        public int D5
        {
            get { return m_d5; }
            set { m_d5 = value; }
        }
        public int D6
        {
            get { return m_d6; }
            set { m_d6 = value; }
        }
        public int D7
        {
            get { return m_d7; }
            set { m_d7 = value; }
        }
        public int D8
        {
            get { return m_d8; }
            set { m_d8 = value; }
        }
        public int D9
        {
            get { return m_d9; }
            set { m_d9 = value; }
        }
        public int D10
        {
            get { return m_d10; }
            set { m_d10 = value; }
        }
        public int D11
        {
            get { return m_d11; }
            set { m_d11 = value; }
        }
        public int D12
        {
            get { return m_d12; }
            set { m_d12 = value; }
        }
        public int D13
        {
            get { return m_d13; }
            set { m_d13 = value; }
        }
        public int D14
        {
            get { return m_d14; }
            set { m_d14 = value; }
        }
        public int D15
        {
            get { return m_d15; }
            set { m_d15 = value; }
        }
        public int D16
        {
            get { return m_d16; }
            set { m_d16 = value; }
        }
        public int D17
        {
            get { return m_d17; }
            set { m_d17 = value; }
        }
        public int D18
        {
            get { return m_d18; }
            set { m_d18 = value; }
        }
        public int D19
        {
            get { return m_d19; }
            set { m_d19 = value; }
        }
        public int D20
        {
            get { return m_d20; }
            set { m_d20 = value; }
        }
        public int D21
        {
            get { return m_d21; }
            set { m_d21 = value; }
        }
        public int D22
        {
            get { return m_d22; }
            set { m_d22 = value; }
        }
        public int D23
        {
            get { return m_d23; }
            set { m_d23 = value; }
        }
        public int D24
        {
            get { return m_d24; }
            set { m_d24 = value; }
        }
        public int D25
        {
            get { return m_d25; }
            set { m_d25 = value; }
        }
        public int D26
        {
            get { return m_d26; }
            set { m_d26 = value; }
        }
        public int D27
        {
            get { return m_d27; }
            set { m_d27 = value; }
        }
        public int D28
        {
            get { return m_d28; }
            set { m_d28 = value; }
        }
        public int D29
        {
            get { return m_d29; }
            set { m_d29 = value; }
        }
        public int D30
        {
            get { return m_d30; }
            set { m_d30 = value; }
        }
        public int D31
        {
            get { return m_d31; }
            set { m_d31 = value; }
        }
        /// <summary>
        /// The setter accepts any value, including one that differs from the sum of D1 to D31.
        /// </summary>
        public int Total
        {
            get { return m_total; }
            set { m_total = value; }
        }
        public string DiaMes
        {
            get { return m_diaMes; }
            set { m_diaMes = value; }
        }
        #endregion
    }
}
