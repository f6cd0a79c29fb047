/*
 * Extends PersonaTorbeto with further string fields, a Handkey string and a Guid. It uses the same
 * pattern of one private field behind each public get/set property, with no validation. As a
 * subclass, an instance carries every base member too. The parameterless constructor sets nothing
 * beyond the base's own empty construction.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializing this type also writes the inherited private fields. That works only because the
    /// base class carries [Serializable] too; removing it there would make serializing this class
    /// fail.
    /// </summary>
    [Serializable]
    public class PeruanoTorbeto: PersonaTorbeto
    {
        private string m_pers_llave;
        private string m_peru_tipdoc1;
        private string m_peru_numdoc1;
        private string m_peru_tipdoc2;
        private string m_peru_numdoc2;
        private string m_peru_lugnac;
        private string m_peru_nompadre;
        private string m_peru_nommadre;
        private string m_peru_distrito;
        private string m_peru_domicilio;
        private string m_peru_telef;
        private string m_peru_doc1;
        private string m_peru_doc2;
        private string m_peru_sw;
        
        /// <summary>
        /// Stored as a plain string like the rest; the class neither checks nor transforms it on
        /// get or set.
        /// </summary>
        private string m_handkey;
        
        /// <summary>
        /// Guid is a value type, so this field is never null. Nothing in this class generates a
        /// value for it, so it holds the default until cod_New is assigned.
        /// </summary>
        private Guid m_cod_New;

        public PeruanoTorbeto() { }

        public string Pers_llave
        {
            get { return m_pers_llave; }
            set { m_pers_llave = value; }
        }

        public string Peru_tipdoc1
        {
            get { return m_peru_tipdoc1; }
            set { m_peru_tipdoc1 = value; }
        }

        public string Peru_numdoc1
        {
            get { return m_peru_numdoc1; }
            set { m_peru_numdoc1 = value; }
        }

        public string Peru_tipdoc2
        {
            get { return m_peru_tipdoc2; }
            set { m_peru_tipdoc2 = value; }
        }

        public string Peru_numdoc2
        {
            get { return m_peru_numdoc2; }
            set { m_peru_numdoc2 = value; }
        }

        public string Peru_lugnac
        {
            get { return m_peru_lugnac; }
            set { m_peru_lugnac = value; }
        }

        public string Peru_nompadre
        {
            get { return m_peru_nompadre; }
            set { m_peru_nompadre = value; }
        }

        public string Peru_nommadre
        {
            get { return m_peru_nommadre; }
            set { m_peru_nommadre = value; }
        }

        public string Peru_distrito
        {
            get { return m_peru_distrito; }
            set { m_peru_distrito = value; }
        }

        public string Peru_domicilio
        {
            get { return m_peru_domicilio; }
            set { m_peru_domicilio = value; }
        }

        public string Peru_telef
        {
            get { return m_peru_telef; }
            set { m_peru_telef = value; }
        }

        public string Peru_doc1
        {
            get { return m_peru_doc1; }
            set { m_peru_doc1 = value; }
        }

        public string Peru_doc2
        {
            get { return m_peru_doc2; }
            set { m_peru_doc2 = value; }
        }

        public string Peru_sw
        {
            get { return m_peru_sw; }
            set { m_peru_sw = value; }
        }

        public string Handkey
        {
            get { return m_handkey; }
            set { m_handkey = value; }
        }

        public Guid cod_New
        {
            get { return m_cod_New; }
            set { m_cod_New = value; }
        }
    }
}
