// Stand-in for the application server's bank receipt checks: a Banco de la Nación receipt (a Recibo record,
// sSecuencia its number) is valid when on record, active and not yet used, and its verification code is the
// answer; a receipt already paid into a procedure (a Pagos of its number) is a duplicate; a receipt pays a procedure's fee when its tribute code is the one in force for the procedure type and
// payment type (TributoTipoPagoTramite) on the receipt's date.
using System;
using System.Linq;
using System.Reflection;
using Torbeto.Sim.Entidad;

namespace SimServer
{
    public sealed class Banco
    {
        readonly Almacen db;

        public Banco(Almacen db) { this.db = db; }

        public bool Atender(MethodInfo m, object[] a, out object r)
        {
            r = null;
            if (m.Name != "PagosValidaReciboBN" && m.Name != "PagosConsultarTributo" && !m.Name.StartsWith("PagosValidaReciboBNDuplicado")) return false;
            lock (db.Cerrojo)
            {
                if (m.Name.StartsWith("PagosValidaReciboBNDuplicado"))   // (_, número de recibo, fecha, ...): payments made with it
                {
                    string numero = ((string)a[1] ?? "").Trim().PadLeft(6, '0');
                    r = db.De<Pagos>().Count(x => (x.NroRecibo ?? "").Trim().PadLeft(6, '0') == numero);
                    return true;
                }
                if (m.Name == "PagosConsultarTributo")   // (tipo de trámite y número de recibo, tipo de trámite, tipo de pago, fecha)
                {
                    r = Tributo((string)a[0], (int)a[1], (string)a[2], (DateTime)a[3]);
                    return true;
                }
                // the number alone, or (as the payment grids send it) the bank date yyyyMMdd followed by it
                string recibido = ((string)a[0] ?? "").Trim();
                Recibo recibo = Leer(recibido.Length > 6 ? recibido.Substring(recibido.Length - 6) : recibido);
                if (recibo == null) throw new InvalidOperationException("El recibo " + a[0] + " no existe o ya fue usado.");
                r = recibo.sDigitoVerifica;
                return true;
            }
        }

        Recibo Leer(string numero)
        {
            numero = (numero ?? "").Trim().PadLeft(6, '0');
            return db.De<Recibo>().FirstOrDefault(x => (x.sSecuencia ?? "").Trim().PadLeft(6, '0') == numero && x.bActivo && !x.bUsado);
        }

        TributoTipoPagoTramite Tributo(string numero, int tipoTramite, string idTipoPago, DateTime fecha)
        {
            TributoTipoPagoTramite vigente = db.De<TributoTipoPagoTramite>()
                .Where(x => x.IdTipoTramite == tipoTramite && (string.IsNullOrEmpty(idTipoPago) || x.IdTipoPago == idTipoPago) && x.FechaVigencia.Date <= fecha.Date)
                .OrderByDescending(x => x.FechaVigencia).FirstOrDefault();
            // the receipt's own number follows the procedure type's two digits
            numero = (numero ?? "").Trim();
            Recibo recibo = Leer(numero.Length > 6 ? numero.Substring(numero.Length - 6) : numero);
            if (vigente == null || recibo == null || recibo.sCodTributo != vigente.CodTributo)
                return new TributoTipoPagoTramite { SResultadoSql = "El recibo no corresponde al trámite." };
            return new TributoTipoPagoTramite
            {
                IdTributoTipoPagoTramite = vigente.IdTributoTipoPagoTramite, IdTipoTramite = vigente.IdTipoTramite, IdTipoPago = vigente.IdTipoPago,
                CodTributo = vigente.CodTributo, FechaVigencia = vigente.FechaVigencia, NumCorrelativo = vigente.NumCorrelativo, SResultadoSql = "1"
            };
        }
    }
}
