/*
 * Holds one person's record as a plain data object. Each public property reads and writes its own
 * private field with no checks, conversion or side effects, so null and empty strings pass through
 * unchanged. The class has only a parameterless constructor, so callers create it empty and fill
 * it property by property. Several date and flag members are nullable, letting a caller tell an
 * unset value from a real one. Pers_fecnac, by contrast, is a plain DateTime.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// With [Serializable], runtime serializers such as BinaryFormatter store the private fields by
    /// name. Renaming or retyping any m_ field therefore changes the stored shape and can stop
    /// older serialized data from being read.
    /// </summary>
    [Serializable]
    public class PersonaTorbeto
    {
        private string m_pers_apepat;
        private string m_pers_apemat;
        private string m_pers_nomb;
        /// <summary>
        /// As a non-nullable DateTime, this starts at DateTime.MinValue rather than null when never
        /// assigned, so readers cannot tell an unset value from that one.
        /// </summary>
        private DateTime m_pers_fecnac;
        private string m_pers_sexo;
        private string m_prof_id;
        private string m_nacion_id;
        private string m_painac_id;
        private string m_paires_id;
        private string m_estciv_id;
        private string m_pasa_numpas;
        private string m_calmig_id;
        private string m_tipres_id;

        private string m_pers_fisionomia;
        private string m_pers_ingsal;
        private string m_pers_distrito;
        private string m_pers_domicilio;
        private string m_sys_pers_ope_id;
        /// <summary>
        /// The nullable members from here down stay null until set. Code reading them must check
        /// HasValue before using Value, which throws InvalidOperationException when empty.
        /// </summary>
        private DateTime? m_sys_pers_fecing;
        private DateTime? m_dt_movm_fecmov;
        private int? m_migrado;
        private bool? m_migfisonomia;

        /// <summary>
        /// Starts null because the constructor creates no list, so CodigosAnteriores returns null
        /// until a caller assigns one.
        /// </summary>
        private List<string> m_codigosAnteriores;

        public PersonaTorbeto() { }

        public string Pers_apepat
        {
            get { return m_pers_apepat; }
            set { m_pers_apepat = value; }
        }

        public string Pers_apemat
        {
            get { return m_pers_apemat; }
            set { m_pers_apemat = value; }
        }

        public string Pers_nomb
        {
            get { return m_pers_nomb; }
            set { m_pers_nomb = value; }
        }

        public DateTime Pers_fecnac
        {
            get { return m_pers_fecnac; }
            set { m_pers_fecnac = value; }
        }

        public string Pers_sexo
        {
            get { return m_pers_sexo; }
            set { m_pers_sexo = value; }
        }

        public string Prof_id
        {
            get { return m_prof_id; }
            set { m_prof_id = value; }
        }

        public string Nacion_id
        {
            get { return m_nacion_id; }
            set { m_nacion_id = value; }
        }

        public string Painac_id
        {
            get { return m_painac_id; }
            set { m_painac_id = value; }
        }

        public string Estciv_id
        {
            get { return m_estciv_id; }
            set { m_estciv_id = value; }
        }

        public string Pasa_numpas
        {
            get { return m_pasa_numpas; }
            set { m_pasa_numpas = value; }
        }

        public string Calmig_id
        {
            get { return m_calmig_id; }
            set { m_calmig_id = value; }
        }

        public string Tipres_id
        {
            get { return m_tipres_id; }
            set { m_tipres_id = value; }
        }

        public string Pers_fisionomia
        {
            get { return m_pers_fisionomia; }
            set { m_pers_fisionomia = value; }

        }

        public string Pers_ingsal
        {
            get { return m_pers_ingsal; }
            set { m_pers_ingsal = value; }
        }

        public string Pers_distrito
        {
            get { return m_pers_distrito; }
            set { m_pers_distrito = value; }
        }

        public string Pers_domicilio
        {
            get { return m_pers_domicilio; }
            set { m_pers_domicilio = value; }
        }

        public string Sys_pers_ope_id
        {
            get { return m_sys_pers_ope_id; }
            set { m_sys_pers_ope_id = value; }
        }

        public string Paires_id
        {
            get { return m_paires_id; }
            set { m_paires_id = value; }
        }

        public DateTime? Sys_pers_fecing
        {
            get { return m_sys_pers_fecing; }
            set { m_sys_pers_fecing = value; }
        }

        public DateTime? Dt_movm_fecmov
        {
            get { return m_dt_movm_fecmov; }
            set { m_dt_movm_fecmov = value; }
        }

        public int? Migrado
        {
            get { return m_migrado; }
            set { m_migrado = value; }
        }
       
        public bool? Migfisonomia
        {
            get { return m_migfisonomia; }
            set { m_migfisonomia = value; }
        }

        public List<string> CodigosAnteriores
        {
            // Returns the stored list itself, not a copy, so adding to or removing from it changes
            // this object's contents.
            get { return m_codigosAnteriores; }
            // Keeps the caller's reference, so later changes the caller makes to that list show up
            // here; assigning null is accepted.
            set { m_codigosAnteriores = value; }
        }
    }
}
