/*
 * Describes one upload batch as a serializable record: name, load date, row count, state,
 * dependency, observations, session values, and a list of BeneficiarioAECID entries. Properties
 * only read and write their fields. The constructor sets neutral starting values so that no string
 * or the list starts as null.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class CargaAECID
    {
        private String _sTipo;
        private Int32 _nIdCargaAECID;
        private String _sNombre;
        private DateTime _dFechaCarga;
        private Int32 _nNroFilas;
        private String _sEstado;
        private String _sIdDependencia;
        private String _sNombreDependencia;
        private Int32 _nCodigo;
        private String _sObservaciones;
        private Boolean _bActivo;
        private Int32 _nIdSesion;
        /// <summary>
        /// nNroFilas is stored separately, and nothing keeps it equal to this list's Count.
        /// </summary>
        private List<BeneficiarioAECID> _oListaBeneficiario;
        private String _sCadena;
        public string sTipo
        { get => _sTipo; set => _sTipo = value; }
        public int nIdCargaAECID
        { get => _nIdCargaAECID; set => _nIdCargaAECID = value; }
        public string sNombre
        { get => _sNombre; set => _sNombre = value; }
        public DateTime dFechaCarga
        { get => _dFechaCarga; set => _dFechaCarga = value; }
        public int nNroFilas
        { get => _nNroFilas; set => _nNroFilas = value; }
        public string sEstado
        { get => _sEstado; set => _sEstado = value; }
        public string sIdDependencia
        { get => _sIdDependencia; set => _sIdDependencia = value; }
        public string sNombreDependencia
        { get => _sNombreDependencia; set => _sNombreDependencia = value; }
        public int nCodigo
        { get => _nCodigo; set => _nCodigo = value; }
        public string sObservaciones
        { get => _sObservaciones; set => _sObservaciones = value; }
        public bool bActivo
        { get => _bActivo; set => _bActivo = value; }
        public int nIdSesion
        { get => _nIdSesion; set => _nIdSesion = value; }
        public List<BeneficiarioAECID> oListaBeneficiario
        { get => _oListaBeneficiario; set => _oListaBeneficiario = value; }
        public string sCadena
        { get => _sCadena; set => _sCadena = value; }

        /// <summary>
        /// dFechaCarga gets the local DateTime.Now at construction, so a new batch is dated to its
        /// creation moment until a caller overwrites it.
        /// </summary>
        public CargaAECID()
        {
            sTipo = "";
            nIdCargaAECID = 0;
            sNombre = "";
            dFechaCarga = DateTime.Now;
            nNroFilas = 0;
            sEstado = "";
            sIdDependencia = "";
            sNombreDependencia = "";
            nCodigo = 0;
            sObservaciones = "";
            bActivo = false;
            nIdSesion = 0;
            // Starts as an empty list so callers can Add right away. The public setter can still
            // replace it with another list or with null.
            oListaBeneficiario = new List<BeneficiarioAECID>();
            sCadena = "";
        }
    }
}
