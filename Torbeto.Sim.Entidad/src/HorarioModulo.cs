/*
 * Serializable schedule entry for a module on a given day, with start and end held as integers
 * that the two Formato properties turn into text. Those properties treat each value as a count of
 * minutes and split it into hours and minutes. NomModulo and NomDia sit beside the ids for
 * display, and the constructor never fills them.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class HorarioModulo
    {
        private int m_IdHorMod;
        private string m_IdModulo;
        private int m_IdDia;
        private int m_HoraIni;
        private int m_HoraFin;

        private string m_NomModulo;
        private string m_NomDia;

        public HorarioModulo()
        {
        }
        public HorarioModulo(string m_IdModulo, int m_IdDia, int m_HoraIni, int m_HoraFin)
        {
            this.m_IdModulo = m_IdModulo;
            this.m_IdDia = m_IdDia;
            this.m_HoraIni = m_HoraIni;
            this.m_HoraFin = m_HoraFin;
        }

        public int IdHorMod
        {
            get { return m_IdHorMod; }
            set { this.m_IdHorMod = value; }
        }
        public string IdModulo
        {
            get { return m_IdModulo; }
            set { this.m_IdModulo = value; }
        }
        public int IdDia
        {
            get { return m_IdDia; }
            set { this.m_IdDia = value; }
        }
        public int HoraIni
        {
            get { return m_HoraIni; }
            set { this.m_HoraIni = value; }
        }
        public int HoraFin
        {
            get { return m_HoraFin; }
            set { this.m_HoraFin = value; }
        }

        //PROPIEDADES DE MANTENIMIENTO
        public string NomModulo
        {
            get { return m_NomModulo; }
            set { m_NomModulo = value; }
        }

        public string NomDia
        {
            get { return m_NomDia; }
            set { m_NomDia = value; }
        }

        public string HoraIniFormato
        {
            get
            {
                // m_HoraIni / 60 is integer division done before the result becomes a decimal, so
                // the hours are already whole. For 545 this gives 9 hours and 5 minutes, and
                // padding yields "09 : 05". Values of 6000 or more give three-digit hours such as
                // "100 : 00", since PadLeft only adds digits.
                decimal nHrs = m_HoraIni / 60, nMin = m_HoraIni % 60;

                string strH, strM;
                strH = Convert.ToString(Math.Truncate(nHrs)).PadLeft(2, '0');
                strM = nMin.ToString().PadLeft(2, '0');

                return strH + " : " + strM;
            }
        }

        public string HoraFinFormato
        {
            get
            {
                // Same arithmetic as HoraIniFormato, applied to m_HoraFin; 1050 gives 17 hours and
                // 30 minutes, shown as "17 : 30".
                decimal nHrs = m_HoraFin / 60, nMin = m_HoraFin % 60;

                string strH, strM;
                strH = Convert.ToString(Math.Truncate(nHrs)).PadLeft(2, '0');
                strM = nMin.ToString().PadLeft(2, '0');

                return strH + " : " + strM;
            }
        }
    }

}
