/*
 * Exercises the payment screens. One test registers a payment through FrmPagosOtros and reads it
 * back from the server, and the other prices a fine through UserPagos without any form. Both log
 * in with ServidorEnProceso.Entrar first, and the second adds a fee template row under the
 * server's Cerrojo lock before loading payments.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;

namespace Inm.Pantallas.Tests
{
    /// <summary>Payments of a procedure: the screens of part 013 that register and print them, on the
    /// server stand-in (stubs/SimServer, seeded from seed.json).</summary>
    [Collection("Servidor")]
    public class PagosTests
    {
        [Fact]
        public void OtrosPagos_RegistraElPagoDelTramite_YSeLeeDeVueltaDelServidor()
        {
            List<Pagos> leidos = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer("LM240000101", true);
                // As UserPagos' "Otros Pagos" button opens it for a change of status: tipoForm 1 registers.
                using (FrmPagosOtros frm = new FrmPagosOtros(1, tramite))
                {
                    frm.Show();
                    // SelectedValue selects by bound value, so these calls rely on the combo boxes
                    // being bound with "03" and 1.
                    Pantalla.Control<ComboBox>(frm, "ctlTipoPago").SelectedValue = "03";
                    Pantalla.Control<ComboBox>(frm, "ctlMoneda").SelectedValue = 1;
                    Pantalla.Control<TextBox>(frm, "ctlNroRecibo").Text = "4521";
                    Pantalla.Control<NumericUpDown>(frm, "ctlImporte").Value = 120.50m;
                    // The Yes given to Ejecutar answers the registration question, after which the
                    // grid shows the single payment.
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                    Assert.Single(Pantalla.Control<DataGridView>(frm, "gridPagos").Rows);
                }
                leidos = Globales.ServicioRemoto.PagosBuscarPorTramite("LM240000101");
            }, DialogResult.Yes);
            Pagos pago = Assert.Single(leidos);
            Assert.Equal("03", pago.IdTipoPago);
            Assert.Equal(1, pago.IdMoneda);
            // The receipt typed as 4521 comes back padded with zeros to six digits.
            Assert.Equal("004521", pago.NroRecibo);
            Assert.Equal(120.50m, pago.Importe);
            Assert.Equal(new[] { "¿ Desea registrar el pago ?", "El pago se registró correctamente" }, vistos.Mensajes);
        }

        [Fact]
        public void UserPagos_PagosSinTramiteConMultaDeDiezDiasDeUnResidente_CobraQuinceSolesPorDia()
        {
            decimal importe = 0;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // The fine (M003) among the fees of the procedure type, for every residence type.
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.Add(new PagoTramitePlantilla { IdTipoTramite = 1, IdTipoPago = "M003", TipoResidencia = "G", IdMoneda = 1, DescTipoPago = "MULTA" });
                using (var pagos = new Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos())
                {
                    // The properties are set before CargarPagosSnTramite, which loads the payments
                    // from them.
                    pagos.TramiteInm = Globales.ServicioRemoto.TramiteInmLeer("LM240000101", true);
                    pagos.tipoTramiteINM = (Torbeto.Sim.Comun.TipoTramiteIMN)1;
                    pagos.TipoCalidad = "R";
                    pagos.Multa = true;
                    // Ten days at the resident rate give 10 × 15 = 150, the amount asserted.
                    pagos.DiasMulta = 10;
                    pagos.CargarPagosSnTramite();
                    // The loaded payments sit in PagosBindingSource's DataSource as a List<Pagos>.
                    // Single fails unless exactly one M003 fee is among them.
                    importe = ((List<Pagos>)Pantalla.Control<BindingSource>(pagos, "PagosBindingSource").DataSource).Single(p => p.IdTipoPago == "M003").Importe;
                }
            });
            // As RRECargarPagos prices it: 15 a day for a resident.
            Assert.Equal(150m, importe);
        }
    }
}
