/*
 * Groups a person Guid, concept fields, three day counts, an amount with a currency text, and
 * session and date values with a linked OrdenPago, its OrdenPagoDetalle and OrdenPagoDocumento
 * lists, and an OrdenPagoExon. Every property plainly reads or writes its backing field, so
 * nothing is computed or checked here. The two lists exist as soon as an instance is built, while
 * the two single order objects start null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ExcesoPermanencia
    {
        #region Variables Privadas

        private Guid          _uIdPersona;
        private Int32         _nIdConcepto;
        private String        _sConcepto;
        /// <summary>
        /// The three day counts are stored as given and nDiasExceso is never derived here, so
        /// setting 30 and 45 in the first two leaves it at 0 until it is set itself.
        /// </summary>
        private Int32         _nDiasAsignados;
        private Int32         _nDiasTranscurridos;
        private Int32         _nDiasExceso;
        private String        _sTipoPeriodo;
        private String        _sMoneda;
        /// <summary>
        /// Decimal keeps fractional amounts exact: 0.10m + 0.20m is exactly 0.30m, which double
        /// arithmetic does not give.
        /// </summary>
        private Decimal       _nImporte;
        private Int32         _nIdSesion;
        /// <summary>
        /// DateTime fields here are non-nullable, so unset ones read DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime      _dFechaHoraAud;
        private Boolean       _bCheck;
        private DateTime      _dFechaControl;
        private DateTime      _dFechaServidor;
        private Boolean       _fPermanenciaRegular;
        private String        _sObservacionConcepto;
        private String        _sIdMovMigratorio;
        /// <summary>
        /// Held apart from the text in _sTipoPeriodo; nothing keeps the integer and the string in
        /// step.
        /// </summary>
        private Int32         _nIdTipoPeriodo;
        private String        _sTipoUltimoMov;
    /// <summary>
    /// Starts null, so code reading Ent_OrdenPago on a new instance must handle null.
    /// </summary>
    private OrdenPago    _Ent_OrdenPago;
    /// <summary>
    /// Created empty for each instance so items can be added at once; the setter still lets a
    /// caller replace it, even with null.
    /// </summary>
    private List<OrdenPagoDetalle> _Ent_OrdenPagoDetalle=new List<OrdenPagoDetalle>();
    private List<OrdenPagoDocumento> _Ent_OrdenPagoDocumento = new List<OrdenPagoDocumento>();
    /// <summary>
    /// Starts null like _Ent_OrdenPago.
    /// </summary>
    private OrdenPagoExon   _Ent_OrdenPagoExon;
        #endregion
        public ExcesoPermanencia()
        {
        }
        #region Propiedades

       public Guid uIdPersona
        {
            get { return _uIdPersona; }
            set { _uIdPersona = value; }
        }

        public Int32 nIdConcepto
        {
            get { return _nIdConcepto; }
            set { _nIdConcepto = value; }
        }

        public String sConcepto
        {
            get { return _sConcepto; }
            set { _sConcepto = value; }
        }

        public Int32 nDiasAsignados
        {
            get { return _nDiasAsignados; }
            set { _nDiasAsignados = value; }
        }

        public Int32 nDiasTranscurridos
        {
            get { return _nDiasTranscurridos; }
            set { _nDiasTranscurridos = value; }
        }

        public Int32 nDiasExceso
        {
            get { return _nDiasExceso; }
            set { _nDiasExceso = value; }
        }

        public String sTipoPeriodo
        {
            get { return _sTipoPeriodo; }
            set { _sTipoPeriodo = value; }
        }

        public String sMoneda
        {
            get { return _sMoneda; }
            set { _sMoneda = value; }
        }

        public Decimal nImporte
        {
            get { return _nImporte; }
            set { _nImporte = value; }
        }

        public Int32 nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }

        public DateTime dFechaHoraAud
        {
            get { return _dFechaHoraAud; }
            set { _dFechaHoraAud = value; }
        }

        public Boolean bCheck
        {
            get { return _bCheck; }
            set { _bCheck = value; }
        }

        public DateTime dFechaControl
        {
            get { return _dFechaControl; }
            set { _dFechaControl = value; }
        }

        public DateTime dFechaServidor
        {
            get { return _dFechaServidor; }
            set { _dFechaServidor = value; }
        }

        public Boolean fPermanenciaRegular
        {
            get { return _fPermanenciaRegular; }
            set { _fPermanenciaRegular = value; }
        }

        public String sObservacionConcepto
        {
            get { return _sObservacionConcepto; }
            set { _sObservacionConcepto = value; }
        }

        public String sIdMovMigratorio
        {
            get { return _sIdMovMigratorio; }
            set { _sIdMovMigratorio = value; }
        }

        public Int32 nIdTipoPeriodo
        {
            get { return _nIdTipoPeriodo; }
            set { _nIdTipoPeriodo = value; }
        }

        public String sTipoUltimoMov
        {
            get { return _sTipoUltimoMov; }
            set { _sTipoUltimoMov = value; }
        }

        public OrdenPago Ent_OrdenPago
        {
            get { return _Ent_OrdenPago; }
            set { _Ent_OrdenPago = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, not a copy, so changes made through it change
        /// this entity; Ent_OrdenPagoDocumento behaves the same.
        /// </summary>
        public List<OrdenPagoDetalle> Ent_OrdenPagoDetalle
        {
            get { return _Ent_OrdenPagoDetalle; }
            set { _Ent_OrdenPagoDetalle = value; }
        }

        public List<OrdenPagoDocumento> Ent_OrdenPagoDocumento
        {
            get { return _Ent_OrdenPagoDocumento; }
            set { _Ent_OrdenPagoDocumento = value; }
        }
        
        public OrdenPagoExon Ent_OrdenPagoExon
        {
            get { return _Ent_OrdenPagoExon; }
            set { _Ent_OrdenPagoExon = value; }
        }
        #endregion
    }
}
