using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;

namespace Inm.Pantallas.Tests
{
    /// <summary>The procedure screens of part 013 opened by a procedure's number, as the search and the menu
    /// open them, on the server stand-in.</summary>
    [Collection("Servidor")]
    public class TramitesTests
    {
        [Fact]
        public void ProrrogaResidencia_PorNumero_CargaElTramiteYMuestraASuBeneficiario()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // The program's own type id of a residence extension (TipoTramiteIMN.PRO_RES = 57) is seeded for this.
                using (FrmProrrogaResidencia frm = new FrmProrrogaResidencia("LM240000103"))
                {
                    frm.Show();
                    Application.DoEvents();
                    UserBeneficiario ub = Pantalla.Control<UserBeneficiario>(frm, "UB");
                    Assert.Equal("MARIA", Pantalla.Control<Control>(ub, "ctlNombres").Text);
                    Assert.Equal("RODRIGUEZ SILVA", Pantalla.Control<Control>(ub, "ctlApellidos").Text);
                    Assert.Equal("AX998877", Pantalla.Control<Control>(ub, "ctlDocumento").Text);
                }
            }, dialogo: f =>
            {
                // The search the screen opens with the number given: its Aceptar takes the procedure found.
                Assert.Equal("FrmTramiteBuscar", f.GetType().Name);
                Pantalla.Pulsar(f, "cmdAceptar_Click");
            });
            Assert.Empty(vistos.Mensajes);
        }

        [Fact]
        public void ProrrogaResidencia_SuBusquedaAbreUnTramiteDenegado_ConSuBeneficiarioYSuEtapa()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the toolbar opens it: the screen's own search, on load, finds the number typed.
                using (Form frm = Pantalla.Abrir("FrmProrrogaResidencia"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Assert.Equal("ANA", Pantalla.Control<Control>(Pantalla.Control<UserBeneficiario>(frm, "UB"), "ctlNombres").Text);
                    Assert.Equal("EVALUACION - FINALIZADO", Pantalla.Control<Control>(Pantalla.Control<UserTramite>(frm, "UT"), "EtapaEstado").Text);
                }
            }, dialogo: f =>
            {
                if (f.GetType().Name == "FrmTramiteBuscar") { Pantalla.BuscarTramite("LM240903101")(f); return; }
                // The holder's denied procedures (this one among them), listed once it is loaded.
                f.BeginInvoke(new System.Action(f.Close));
            });
            Assert.Empty(vistos.Mensajes);
        }

        [Fact]
        public void AdmEtapas_PorNumero_ListaLasEtapasDelTramite_YEliminarSinEtapaMarcadaDaSuAviso()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmAdmEtapa frm = new FrmAdmEtapa("LM240000101"))
                {
                    frm.Show();
                    Application.DoEvents();
                    DataGridView etapas = Pantalla.Control<DataGridView>(frm, "gridEtapasTramite");
                    Assert.Equal(2, etapas.Rows.Count);
                    // No box ticked (under Mono the bound grid drops the 0 its RowsAdded seeds, so the unticked value is put back).
                    foreach (DataGridViewRow fila in etapas.Rows) fila.Cells["seleccionar"].Value = "0";
                    Pantalla.Pulsar(frm, "cmdEliminar_Click");
                    Assert.Equal(2, Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240000101").Count);
                }
            });
            Assert.Equal(new[] { "No se ha Seleccionado una Etapa para Eliminar. Verifique" }, vistos.Mensajes);
        }
    }
}
