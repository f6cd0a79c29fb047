/*
 * Holds one consular passport record as a flat, serializable set of values. Most values are
 * strings, dates are DateTime or nullable DateTime, and IdPersona is an optional Guid. Each public
 * property reads and writes its own private field with no validation, conversion or cross-field
 * checks. The object therefore keeps exactly what callers assign, and the order of assignments
 * does not matter. The one computed member, Estatura, derives its text from whatever
 * PersFisionomia holds at the moment it is read.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializable lets the runtime's field-based serializers copy every private field below.
    /// Estatura has no field, so it is not stored and is recomputed from m_PersFisionomia after
    /// deserialization.
    /// </summary>
    [Serializable]
    public class PasaporteConsular
    {
        /// <summary>
        /// Leaves every field at its default until set: strings null, ints 0, PersFecNac at
        /// DateTime.MinValue, and the nullable dates and IdPersona null.
        /// </summary>
        public PasaporteConsular()
        { }

        #region Miembros Privados
        /// <summary>
        /// Both ids are plain ints with no sentinel, so an unassigned id reads as 0, the same as an
        /// assigned 0.
        /// </summary>
        private int m_IdPasConsular;
        private int m_IdImportacion;
        private string m_NombreArchivo;
        private string m_PasaSolSerie;
        private string m_CodiMisi;
        /// <summary>
        /// CodiMisi and CodiMisiA, like PasaNumPas and PasaNumPasA, are separate fields; nothing
        /// here copies or compares one to the other.
        /// </summary>
        private string m_CodiMisiA;
        private string m_PasaNumPas;
        private string m_PersApePat;
        private string m_PersApeMat;
        private string m_PersNomb;
        private string m_PeruTipDoc1;
        private string m_PeruNumDoc1;
        private string m_PersSexo;
        private string m_EstCivId;
        private string m_PaiNacId;
        private string m_PeruLugNac;
        /// <summary>
        /// The only non-nullable date in the record. A record that never gets a value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime m_PersFecNac;
        private string m_ProfId;
        private string m_PeruDomicilio;
        private string m_PeruDistrito;
        private string m_PeruTelef;
        private string m_ExtrDomicilio;
        private string m_PaisResId;
        private string m_ExtrTelef;
        /// <summary>
        /// The source text for Estatura, which takes the part after the last comma.
        /// </summary>
        private string m_PersFisionomia;
        private string m_PeruNomPadre;
        private string m_PeruNomMadre;
        private string m_EstPasId;
        /// <summary>
        /// These dates are nullable, so "not set" is null here, unlike PersFecNac.
        /// </summary>
        private DateTime? m_PasaFecExpA;
        private DateTime? m_PasaFecExpirA;
        private string m_PasaOfiMigA;
        private string m_RreeNombFunc;
        private DateTime? m_PasaFecExp;
        private DateTime? m_PasaFecExpir;
        private string m_PasaNumPasA;
        private DateTime? m_AnulaBajaFecha;
        private string m_AnulaBajaPasMot;
        private string m_EstAnt;
        private string m_NumeActu;
        private DateTime? m_FecSys;
        private string m_IntIdUsuario;
        private string m_Observacion;
        private string m_IndEnvio;
        private string m_ClaPasId;
        private string m_DsmNomUsuario;
        private DateTime? m_FecActuacion;
        /// <summary>
        /// A nullable Guid stays null until assigned, which distinguishes "no person linked" from
        /// Guid.Empty.
        /// </summary>
        private Guid? m_IdPersona;
        #endregion

        #region Propiedades

        public int IdPasConsular
        {
            get { return m_IdPasConsular; }
            set { m_IdPasConsular = value; }
        }
        public int IdImportacion
        {
            get { return m_IdImportacion; }
            set { m_IdImportacion = value; }
        }

        public string NombreArchivo
        {
            get { return m_NombreArchivo; }
            set { m_NombreArchivo = value; }
        }
        public string PasaSolSerie
        {
            get { return m_PasaSolSerie; }
            set { m_PasaSolSerie = value; }
        }
        public string CodiMisi
        {
            get { return m_CodiMisi; }
            set { m_CodiMisi = value; }
        }
        public string CodiMisiA
        {
            get { return m_CodiMisiA; }
            set { m_CodiMisiA = value; }
        }
        public string PasaNumPas
        {
            get { return m_PasaNumPas; }
            set { m_PasaNumPas = value; }
        }
        public string PersApePat
        {
            get { return m_PersApePat; }
            set { m_PersApePat = value; }
        }
        public string PersApeMat
        {
            get { return m_PersApeMat; }
            set { m_PersApeMat = value; }
        }
        public string PersNomb
        {
            get { return m_PersNomb; }
            set { m_PersNomb = value; }
        }
        public string PeruTipDoc1
        {
            get { return m_PeruTipDoc1; }
            set { m_PeruTipDoc1 = value; }
        }
        public string PeruNumDoc1
        {
            get { return m_PeruNumDoc1; }
            set { m_PeruNumDoc1 = value; }
        }
        public string PersSexo
        {
            get { return m_PersSexo; }
            set { m_PersSexo = value; }
        }
        public string EstCivId
        {
            get { return m_EstCivId; }
            set { m_EstCivId = value; }
        }
        public string PaiNacId
        {
            get { return m_PaiNacId; }
            set { m_PaiNacId = value; }
        }
        public string PeruLugNac
        {
            get { return m_PeruLugNac; }
            set { m_PeruLugNac = value; }
        }
        /// <summary>
        /// Code checking for a missing birth date must compare against DateTime.MinValue, because
        /// this property cannot hold null.
        /// </summary>
        public DateTime PersFecNac
        {
            get { return m_PersFecNac; }
            set { m_PersFecNac = value; }
        }
        public string ProfId
        {
            get { return m_ProfId; }
            set { m_ProfId = value; }
        }
        public string PeruDomicilio
        {
            get { return m_PeruDomicilio; }
            set { m_PeruDomicilio = value; }
        }
        public string PeruDistrito
        {
            get { return m_PeruDistrito; }
            set { m_PeruDistrito = value; }
        }
        public string PeruTelef
        {
            get { return m_PeruTelef; }
            set { m_PeruTelef = value; }
        }
        public string ExtrDomicilio
        {
            get { return m_ExtrDomicilio; }
            set { m_ExtrDomicilio = value; }
        }

        public string PaisResId
        {
            get { return m_PaisResId; }
            set { m_PaisResId = value; }
        }

        public string ExtrTelef
        {
            get { return m_ExtrTelef; }
            set { m_ExtrTelef = value; }
        }
        public string PersFisionomia
        {
            get { return m_PersFisionomia; }
            set { m_PersFisionomia = value; }
        }
        public string PeruNomPadre
        {
            get { return m_PeruNomPadre; }
            set { m_PeruNomPadre = value; }
        }
        public string PeruNomMadre
        {
            get { return m_PeruNomMadre; }
            set { m_PeruNomMadre = value; }
        }
        public string EstPasId
        {
            get { return m_EstPasId; }
            set { m_EstPasId = value; }
        }
        public DateTime? PasaFecExpA
        {
            get { return m_PasaFecExpA; }
            set { m_PasaFecExpA = value; }
        }
        public DateTime? PasaFecExpirA
        {
            get { return m_PasaFecExpirA; }
            set { m_PasaFecExpirA = value; }
        }
        public string PasaOfiMigA
        {
            get { return m_PasaOfiMigA; }
            set { m_PasaOfiMigA = value; }
        }
        public string RreeNombFunc
        {
            get { return m_RreeNombFunc; }
            set { m_RreeNombFunc = value; }
        }
        public DateTime? PasaFecExp
        {
            get { return m_PasaFecExp; }
            set { m_PasaFecExp = value; }
        }
        public DateTime? PasaFecExpir
        {
            get { return m_PasaFecExpir; }
            set { m_PasaFecExpir = value; }
        }
        public string PasaNumPasA
        {
            get { return m_PasaNumPasA; }
            set { m_PasaNumPasA = value; }
        }
        public DateTime? AnulaBajaFecha
        {
            get { return m_AnulaBajaFecha; }
            set { m_AnulaBajaFecha = value; }
        }
        public string AnulaBajaPasMot
        {
            get { return m_AnulaBajaPasMot; }
            set { m_AnulaBajaPasMot = value; }
        }
        public string EstAnt
        {
            get { return m_EstAnt; }
            set { m_EstAnt = value; }
        }
        public string NumeActu
        {
            get { return m_NumeActu; }
            set { m_NumeActu = value; }
        }
        public DateTime? FecSys
        {
            get { return m_FecSys; }
            set { m_FecSys = value; }
        }
        public string IntIdUsuario
        {
            get { return m_IntIdUsuario; }
            set { m_IntIdUsuario = value; }
        }
        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
        public string IndEnvio
        {
            get { return m_IndEnvio; }
            set { m_IndEnvio = value; }
        }
        public string ClaPasId
        {
            get { return m_ClaPasId; }
            set { m_ClaPasId = value; }
        }
        public string DsmNomUsuario
        {
            get { return m_DsmNomUsuario; }
            set { m_DsmNomUsuario = value; }
        }
        public DateTime? FecActuacion
        {
            get { return m_FecActuacion; }
            set { m_FecActuacion = value; }
        }

        /// <summary>
        /// Read-only and computed on every read, so changing PersFisionomia changes what Estatura
        /// returns. The result is text, not a number.
        /// </summary>
        public string Estatura
        {
            get
            {
                // Null gives "0". Otherwise the substring starts one past the last comma. For
                // "x,y,1.65" the last comma is at index 3, so this returns "1.65". With no comma,
                // LastIndexOf gives -1, the start becomes 0, and the whole string is returned. An
                // empty string or a trailing comma returns "". Spaces are not trimmed, so "x,
                // 1.65" returns " 1.65".
                return m_PersFisionomia == null ? "0" : m_PersFisionomia.Substring(m_PersFisionomia.LastIndexOf(',') + 1);
            }
        }

        public Guid? IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }
        #endregion
    }

}
