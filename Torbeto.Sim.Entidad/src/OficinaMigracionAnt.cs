/*
 * Serializable data object for one oficina record: id, sigla, description, country and city
 * siglas, address, phone, fax, representative, email and further codes, each a string with a plain
 * get and set. Two nullable bools, bEstado and bMigrado, can hold true, false or null and start as
 * null. No field is checked or derived from another.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class OficinaMigracionAnt
    {
        public OficinaMigracionAnt()
        {

        }

        #region Propiedades

        string m_sIdOfiMig;
        public string sIdOfiMig
        {
            get { return m_sIdOfiMig; }
            set { m_sIdOfiMig = value; }
        }

        string m_sOfiMigSigla;
        public string sOfiMigSigla
        {
            get { return m_sOfiMigSigla; }
            set { m_sOfiMigSigla = value; }
        }

        string m_sDescripcion;
        public string sDescripcion
        {
            get { return m_sDescripcion; }
            set { m_sDescripcion = value; }
        }

        /// <summary>
        /// sOfiMigSw is a string, not a bool, so any text is accepted.
        /// </summary>
        string m_sOfiMigSw;
        public string sOfiMigSw
        {
            get { return m_sOfiMigSw; }
            set { m_sOfiMigSw = value; }
        }

        string m_sSiglaPais;
        public string sSiglaPais
        {
            get { return m_sSiglaPais; }
            set { m_sSiglaPais = value; }
        }

        string m_sSiglaCuidad;
        public string sSiglaCuidad
        {
            get { return m_sSiglaCuidad; }
            set { m_sSiglaCuidad = value; }
        }

        string m_sDireccion;
        public string sDireccion
        {
            get { return m_sDireccion; }
            set { m_sDireccion = value; }
        }

        string m_sTelefefono;
        public string sTelefefono
        {
            get { return m_sTelefefono; }
            set { m_sTelefefono = value; }
        }

        string m_sFax;
        public string sFax
        {
            get { return m_sFax; }
            set { m_sFax = value; }
        }

        string m_sRepresent;
        public string sRepresent
        {
            get { return m_sRepresent; }
            set { m_sRepresent = value; }
        }

        string m_sEmail;
        public string sEmail
        {
            get { return m_sEmail; }
            set { m_sEmail = value; }
        }

        /// <summary>
        /// sOfigMig has its own field, separate from sIdOfiMig, and setting one leaves the other as
        /// it was.
        /// </summary>
        string m_sOfigMig;
        public string sOfigMig
        {
            get { return m_sOfigMig; }
            set { m_sOfigMig = value; }
        }

        string m_sNumMP;
        public string sNumMP
        {
            get { return m_sNumMP; }
            set { m_sNumMP = value; }
        }

        /// <summary>
        /// Nullable, so an unknown state is null rather than false; callers must check HasValue or
        /// compare with true, since a plain if on a bool? does not compile.
        /// </summary>
        bool? m_bEstado;
        public bool? bEstado
        {
            get { return m_bEstado; }
            set { m_bEstado = value; }
        }

        /// <summary>
        /// This also starts null, and bMigrado == true is false for both false and null.
        /// </summary>
        bool? m_bMigrado;
        public bool? bMigrado
        {
            get { return m_bMigrado; }
            set { m_bMigrado = value; }
        }

        /// <summary>
        /// Two independent code strings; nothing here relates them to sIdOfiMig or to each other.
        /// </summary>
        string m_sCodNew1;
        public string sCodNew1
        {
            get { return m_sCodNew1; }
            set { m_sCodNew1 = value; }
        }

        string m_sCodNew2;
        public string sCodNew2
        {
            get { return m_sCodNew2; }
            set { m_sCodNew2 = value; }
        }
        
        #endregion
    }
}
