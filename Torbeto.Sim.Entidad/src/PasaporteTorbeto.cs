/*
 * Holds one passport record as a flat set of values with an optional linked PersonaTorbeto. Every
 * property reads or writes its matching field directly, so the object enforces no relation between
 * members, such as between FechaAnula, FechaReval and Estpas_id. With no constructor declared, a
 * new instance has every member null, since all fields are strings, nullable structs or a class
 * reference.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PasaporteTorbeto
    {
        /// <summary>
        /// Strings are stored exactly as assigned; no trimming, padding or length check happens
        /// here, so any fixed-width form a data source uses is kept as is.
        /// </summary>
        private string m_pasa_solserie;
        private string m_pasa_numpas;
        private string m_estpas_id;
        private string m_clapas_id;
        /// <summary>
        /// Dates are DateTime? so an absent value is null instead of DateTime.MinValue; code
        /// reading Pasa_fecexp or Pasa_fecexpir must check HasValue before .Value, which throws
        /// InvalidOperationException when empty.
        /// </summary>
        private DateTime? m_pasa_fecexp;
        private string m_ofimig_id;
        private DateTime? m_pasa_fecexpir;
        /// <summary>
        /// Nullable int: null and 0 are distinct states, so a stored 0 is not the same as a missing
        /// number.
        /// </summary>
        private int? m_pasa_idnumber;
        private string m_pasa_handkey;
        private string m_bn;
        private string m_pasa_anterior;
        private string m_sys_pasa_ope_id;
        private DateTime? m_sys_pasa_fecing;
        private string m_pasa_resp_venta;
        private string m_pasa_resp_foto;
        private string m_pasa_resp_impre;
        private string m_sw;
        private string m_bnis;
        private string m_pasa_tipo;
        /// <summary>
        /// bool? gives three states, true, false and null; a plain if on Migrado does not compile
        /// without comparing to true or calling GetValueOrDefault.
        /// </summary>
        private bool? m_migrado;
        private string m_Observaciones;
        private string m_Pers_Llave;
        private DateTime? m_FechaAnula;
        private DateTime? m_FechaReval;

        /// <summary>
        /// Starts null, unlike the Persona object MovMigra creates up front, so callers must assign
        /// it before reading its members or get a NullReferenceException.
        /// </summary>
        private PersonaTorbeto m_personaTorbeto;

        public string Pasa_solserie
        {
            get { return m_pasa_solserie; }
            set { m_pasa_solserie = value; }
        }

        public string Pasa_numpas
        {
            get { return m_pasa_numpas; }
            set { m_pasa_numpas = value; }
        }

        public string Estpas_id
        {
            get { return m_estpas_id; }
            set { m_estpas_id = value; }
        }

        public string Clapas_id
        {
            get { return m_clapas_id; }
            set { m_clapas_id = value; }
        }

        public DateTime? Pasa_fecexp
        {
            get { return m_pasa_fecexp; }
            set { m_pasa_fecexp = value; }
        }

        public string Ofimig_id
        {
            get { return m_ofimig_id; }
            set { m_ofimig_id = value; }
        }

        public DateTime? Pasa_fecexpir
        {
            get { return m_pasa_fecexpir; }
            set { m_pasa_fecexpir = value; }
        }

        public int? Pasa_idnumber
        {
            get { return m_pasa_idnumber; }
            set { m_pasa_idnumber = value; }
        }

        public string Pasa_handkey
        {
            get { return m_pasa_handkey; }
            set { m_pasa_handkey = value; }
        }

        public string Bn
        {
            get { return m_bn; }
            set { m_bn = value; }
        }

        public string Pasa_anterior
        {
            get { return m_pasa_anterior; }
            set { m_pasa_anterior = value; }
        }

        public string Sys_pasa_ope_id
        {
            get { return m_sys_pasa_ope_id; }
            set { m_sys_pasa_ope_id = value; }
        }

        public DateTime? Sys_pasa_fecing
        {
            get { return m_sys_pasa_fecing; }
            set { m_sys_pasa_fecing = value; }
        }

        public string Pasa_resp_venta
        {
            get { return m_pasa_resp_venta; }
            set { m_pasa_resp_venta = value; }
        }

        public string Pasa_resp_foto
        {
            get { return m_pasa_resp_foto; }
            set { m_pasa_resp_foto = value; }
        }

        public string Pasa_resp_impre
        {
            get { return m_pasa_resp_impre; }
            set { m_pasa_resp_impre = value; }
        }

        public string Sw
        {
            get { return m_sw; }
            set { m_sw = value; }
        }

        public string Bnis
        {
            get { return m_bnis; }
            set { m_bnis = value; }
        }

        public string Pasa_tipo
        {
            get { return m_pasa_tipo; }
            set { m_pasa_tipo = value; }
        }

        public bool? Migrado
        {
            get { return m_migrado; }
            set { m_migrado = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public string Pers_Llave
        {
            get { return m_Pers_Llave; }
            set { m_Pers_Llave = value; }
        }

        public DateTime? FechaAnula
        {
            get { return m_FechaAnula; }
            set { m_FechaAnula = value; }
        }

        public DateTime? FechaReval
        {
            get { return m_FechaReval; }
            set { m_FechaReval = value; }
        }

        /// <summary>
        /// The setter keeps the given reference, so changes made through the caller's variable or
        /// through this property affect the same PersonaTorbeto object.
        /// </summary>
        public PersonaTorbeto PersonaTorbeto
        {
            get { return m_personaTorbeto; }
            set { m_personaTorbeto = value; }
        }
    }
}
