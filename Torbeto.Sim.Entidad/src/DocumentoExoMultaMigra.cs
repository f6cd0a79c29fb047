/*
 * Serializable record for a document with an integer id, a document number, a document date, a
 * reception date, a country id, an annulled flag and free-text observations. Values are only
 * stored and returned, with no checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DocumentoExoMultaMigra
    {
        public DocumentoExoMultaMigra()
        {
        }
        int m_IdDocExoMulMig;
        public int IdDocExoMulMig
        {
            get { return m_IdDocExoMulMig; }
            set { m_IdDocExoMulMig = value; }
        }
        string m_NumeroDoc;
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }
        /// <summary>
        /// FechaDoc and FechaRecepcion are non-nullable, so an unset date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        DateTime m_FechaDoc;
        public DateTime FechaDoc
        {
            get { return m_FechaDoc; }
            set { m_FechaDoc = value; }
        }
        DateTime m_FechaRecepcion;
        public DateTime FechaRecepcion
        {
            get { return m_FechaRecepcion; }
            set { m_FechaRecepcion = value; }
        }
        string m_IdPais;
        public string IdPais
        {
            get { return m_IdPais; }
            set { m_IdPais = value; }
        }
        /// <summary>
        /// Anulado starts false on a new instance.
        /// </summary>
        bool m_Anulado;
        public bool Anulado
        {
            get { return m_Anulado; }
            set { m_Anulado = value; }
        }
        string m_Observacion;
        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
    }
}
