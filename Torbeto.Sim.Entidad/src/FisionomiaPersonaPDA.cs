/*
 * Holds physical and care-related data keyed by nIdCitaVerifica: hair and eye descriptions, height
 * and weight, and flags for pregnancy, disability, attention at a specific place, illness, tattoo,
 * scar and required treatment. The place flag comes with a place id or other-place text, and the
 * illness flag with a description. Every property passes straight through to its field with no
 * checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Entidad para la Fisionomía de la persona PDA
    /// </summary>
    [Serializable()]
    public class FisionomiaPersonaPDA
    {
        private int m_nIdCitaVerifica;
        private string m_sCabello;
        private string m_sOjos;
        /// <summary>
        /// Height and weight are decimal, which stores a value such as 1.65 exactly without binary
        /// rounding. Both read 0 when unset, and no unit or range is enforced.
        /// </summary>
        private decimal m_nEstatura;
        private bool m_bEmbarazada;
        private bool m_bDiscapacitado;
        /// <summary>
        /// bAtencionLugarEspecifico and bEnfermedad do not control their detail strings.
        /// sIdLugarAtencion, sOtroLugarAtencion and sDescripcionEnfermedad can be set or left null
        /// whatever the flags say.
        /// </summary>
        private bool m_bAtencionLugarEspecifico;
        private string m_sIdLugarAtencion;
        private string m_sOtroLugarAtencion;
        private bool m_bEnfermedad;
        private string m_sDescripcionEnfermedad;
        private decimal m_nPeso;
        /// <summary>
        /// bTatuaje, bCicatriz and bRequiereTratamiento are plain bools, so "not recorded" and "no"
        /// both read as false.
        /// </summary>
        private bool m_bTatuaje;
        private bool m_bCicatriz;
        private bool m_bRequiereTratamiento;

        public int nIdCitaVerifica
        {
            get { return this.m_nIdCitaVerifica; }
            set { this.m_nIdCitaVerifica = value; }
        }

        public string sCabello
        {
            get { return this.m_sCabello; }
            set { this.m_sCabello = value; }
        }

        public string sOjos
        {
            get { return this.m_sOjos; }
            set { this.m_sOjos = value; }
        }

        public decimal nEstatura
        {
            get { return this.m_nEstatura; }
            set { this.m_nEstatura = value; }
        }

        public bool bEmbarazada
        {
            get { return this.m_bEmbarazada; }
            set { this.m_bEmbarazada = value; }
        }

        public bool bDiscapacitado
        {
            get { return this.m_bDiscapacitado; }
            set { this.m_bDiscapacitado = value; }
        }

        public bool bAtencionLugarEspecifico
        {
            get { return this.m_bAtencionLugarEspecifico; }
            set { this.m_bAtencionLugarEspecifico = value; }
        }

        public string sIdLugarAtencion
        {
            get { return this.m_sIdLugarAtencion; }
            set { this.m_sIdLugarAtencion = value; }
        }

        public string sOtroLugarAtencion
        {
            get { return this.m_sOtroLugarAtencion; }
            set { this.m_sOtroLugarAtencion = value; }
        }

        public bool bEnfermedad
        {
            get { return this.m_bEnfermedad; }
            set { this.m_bEnfermedad = value; }
        }

        public string sDescripcionEnfermedad
        {
            get { return this.m_sDescripcionEnfermedad; }
            set { this.m_sDescripcionEnfermedad = value; }
        }

        public decimal nPeso
        {
            get { return this.m_nPeso; }
            set { this.m_nPeso = value; }
        }

        public bool bTatuaje
        {
            get { return this.m_bTatuaje; }
            set { this.m_bTatuaje = value; }
        }

        public bool bCicatriz
        {
            get { return this.m_bCicatriz; }
            set { this.m_bCicatriz = value; }
        }

        public bool bRequiereTratamiento
        {
            get { return this.m_bRequiereTratamiento; }
            set { this.m_bRequiereTratamiento = value; }
        }



    }
}
