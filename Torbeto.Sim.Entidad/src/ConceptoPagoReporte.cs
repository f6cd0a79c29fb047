/*
 * Holds one row as a serializable set of values, most of them text: Motivo, Nacionalidad, Moneda,
 * Periodo and Tipo_Documento are strings. These sit beside a concept id, two flags, a day count,
 * an amount, two dates and a document-file id. Properties store and return their fields with no
 * checks. The empty constructor leaves strings null, numbers zero, flags false and dates at
 * DateTime.MinValue.
 */
using System;


namespace Torbeto.Sim.Entidad
{
    using System;

    [Serializable]
    public class ConceptoPagoReporte
    {
        public ConceptoPagoReporte() { }

        /// <summary>
        /// This class shares names such as idConceptoPago, CodTributario and IdDocumentoArchivo
        /// with ConceptoPago. Neither class inherits from or converts to the other, so values must
        /// be copied by the caller.
        /// </summary>
        private int _idConceptoPago;
        public int idConceptoPago
        {
            get { return _idConceptoPago; }
            set { _idConceptoPago = value; }
        }

        private string _Concepto;
        public string Concepto
        {
            get { return _Concepto; }
            set { _Concepto = value; }
        }

        private string _CodTributario;
        public string CodTributario
        {
            get { return _CodTributario; }
            set { _CodTributario = value; }
        }

        /// <summary>
        /// Motivo is a string, whereas ConceptoPago keeps nIdMotivo as an int. Likewise, Moneda and
        /// Periodo are text here, against nIdMoneda and IdTipoPeriodo there.
        /// </summary>
        private string _Motivo;
        public string Motivo
        {
            get { return _Motivo; }
            set { _Motivo = value; }
        }

        private string _sIdPais;
        public string sIdPais
        {
            get { return _sIdPais; }
            set { _sIdPais = value; }
        }

        private string _Nacionalidad;
        public string Nacionalidad
        {
            get { return _Nacionalidad; }
            set { _Nacionalidad = value; }
        }

        private bool _Permanencia;
        public bool Permanencia
        {
            get { return _Permanencia; }
            set { _Permanencia = value; }
        }

        private bool _PagoUnico;
        public bool PagoUnico
        {
            get { return _PagoUnico; }
            set { _PagoUnico = value; }
        }

        private int _NumDias;
        public int NumDias
        {
            get { return _NumDias; }
            set { _NumDias = value; }
        }

        private string _Moneda;
        public string Moneda
        {
            get { return _Moneda; }
            set { _Moneda = value; }
        }

        /// <summary>
        /// A decimal keeps the amount's base-ten digits exact.
        /// </summary>
        private decimal _Importe;
        public decimal Importe
        {
            get { return _Importe; }
            set { _Importe = value; }
        }

        private string _Periodo;
        public string Periodo
        {
            get { return _Periodo; }
            set { _Periodo = value; }
        }

        private string _Observacion;
        public string Observacion
        {
            get { return _Observacion; }
            set { _Observacion = value; }
        }

        private string _NumDocumento;
        public string NumDocumento
        {
            get { return _NumDocumento; }
            set { _NumDocumento = value; }
        }

        private string _Tipo_Documento;
        public string Tipo_Documento
        {
            get { return _Tipo_Documento; }
            set { _Tipo_Documento = value; }
        }

        /// <summary>
        /// Both dates are non-nullable, so an unassigned one reads DateTime.MinValue, and no
        /// ordering between them is kept.
        /// </summary>
        private DateTime _FechaInicio;
        public DateTime FechaInicio
        {
            get { return _FechaInicio; }
            set { _FechaInicio = value; }
        }

        private DateTime _FechaFin;
        public DateTime FechaFin
        {
            get { return _FechaFin; }
            set { _FechaFin = value; }
        }

        private int _idDocumentoArchivo;
        public int IdDocumentoArchivo
        {
            get { return _idDocumentoArchivo; }
            set { _idDocumentoArchivo = value; }
        }
    }
}
