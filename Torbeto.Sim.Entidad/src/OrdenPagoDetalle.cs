/*
 * Serializable data object holding two ids, a concept id, a form id, a bank date, two strings and
 * four decimal values. With no explicit constructor, ints and decimals start at 0, strings at null
 * and the date at DateTime.MinValue.
 */
using System;

namespace Torbeto.Sim.Entidad
{
  [Serializable]
  public class OrdenPagoDetalle
  {
    #region Atributos
    private int _nIdDetPago;
    /// <summary>
    /// nIdPago is a plain int, and no reference or lookup ties it to another object.
    /// </summary>
    private int _nIdPago;
    private int _nIdConcepto;
    /// <summary>
    /// decimal keeps amounts in base ten, so values like 0.10 are stored exactly; nImporte,
    /// nImporteCobrado and nImporteBn are independent, and nothing keeps them equal.
    /// </summary>
    private decimal _nImporte;
    private int _nIdTipFormaPago;
    private DateTime _dFechaBanco;
    private string _sSecuencia;
    private decimal _nImporteCobrado;
    private decimal _nImporteBn;
    private string _sDigitoVerifica;
    /// <summary>
    /// Stored as given; no amount in this class is converted with it.
    /// </summary>
    private decimal _nTipoCambio;
    #endregion


    #region Propiedades
    public int nIdDetPago
    {
      get { return _nIdDetPago; }
      set { _nIdDetPago = value; }
    }
    public int nIdPago
    {
      get { return _nIdPago; }
      set { _nIdPago = value; }
    }

    public int nIdConcepto
    {
      get { return _nIdConcepto; }
      set { _nIdConcepto = value; }
    }

    public decimal nImporte
    {
      get { return _nImporte; }
      set { _nImporte = value; }
    }

    public int nIdTipFormaPago
    {
      get { return _nIdTipFormaPago; }
      set { _nIdTipFormaPago = value; }
    }

    public DateTime dFechaBanco
    {
      get { return _dFechaBanco; }
      set { _dFechaBanco = value; }
    }

    public string sSecuencia
    {
      get { return _sSecuencia; }
      set { _sSecuencia = value; }
    }

    public decimal nImporteCobrado
    {
      get { return _nImporteCobrado; }
      set { _nImporteCobrado = value; }
    }

    public decimal nImporteBn
    {
      get { return _nImporteBn; }
      set { _nImporteBn = value; }
    }

    public string sDigitoVerifica
    {
      get { return _sDigitoVerifica; }
      set { _sDigitoVerifica = value; }
    }
    public decimal nTipoCambio
    {
      get { return _nTipoCambio; }
      set { _nTipoCambio = value; }
    }
    #endregion
  }
}
