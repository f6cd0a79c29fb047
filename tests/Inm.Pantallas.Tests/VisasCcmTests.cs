/*
 * Drives the immigration screens for visas, migratory status change, CPP-PTP reconsideration and
 * reviewer distribution, with seeded procedures, the way a user would. Each test signs in, opens a
 * form inside Pantalla.Ejecutar, fills or clicks its controls, and then reads the saved records
 * back through Globales.ServicioRemoto. Ejecutar's extra arguments answer the message boxes and
 * dialogs the form raises, and the Mensajes it returns let tests check which questions were asked.
 * Because tests change Globales and the server's rows, the Servidor collection makes xUnit run
 * them one after another rather than in parallel.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;

namespace Inm.Pantallas.Tests
{
    /// <summary>Procesos, Visas / CCM / Reconsideración CPP-PTP, and the reviewers' toolbar screens, on the
    /// server stand-in with the procedures seeded for them.</summary>
    [Collection("Servidor")]
    public class VisasCcmTests
    {
        [Fact]
        public void CambioConsulado_SinConsuladoDaSuAviso_AsociadaLaVisaGrabaElNuevoConsulado()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the menu opens it once its search has given the procedure (at the RR.EE. letter stage).
                using (FrmCambioConsuladoVisa frm = new FrmCambioConsuladoVisa("LM240000406"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Control mensaje = Pantalla.Control<Control>(frm, "lblMensaje");
                    // Saving before any new consulate is entered must stop at the validation
                    // message and write nothing.
                    Pantalla.Pulsar(frm, "cmdGrabarConsulado_Click");
                    Assert.Equal("Debe Ingresar Nuevo Consulado", mensaje.Text);

                    // The approved visa request it changes: linked, its consulate (Bogotá) taken as the former one.
                    Pantalla.Control<Control>(frm, "ctlTramiteAnt").Text = "LM240000405";
                    // The Validating handler is private, so Invocar calls it with fresh
                    // CancelEventArgs. This raises the association question that the
                    // DialogResult.Yes argument answers.
                    Invocar(frm, "ctlTramiteAnt_Validating", new System.ComponentModel.CancelEventArgs());
                    // Typing the code is enough to fill the consulate name checked next.
                    Pantalla.Control<Control>(frm, "ctlCodConsuladoNew").Text = "MAD";
                    Assert.Equal("CONSULADO DEL PERU EN MADRID", Pantalla.Control<Control>(frm, "ctlConsuladoNew").Text);
                    Pantalla.Pulsar(frm, "cmdGrabarConsulado_Click");
                    Assert.Equal("Consulado Actualizar Correctamente", mensaje.Text);
                }
                // The former consulate id must be the one taken from the linked request
                // LM240000405, not one typed on the form.
                CambioConsulado cambio = Globales.ServicioRemoto.CambioConsuladoLeer("LM240000406", false);
                Assert.Equal("300", cambio.IdConsAnterior);
                Assert.Equal("MAD", cambio.IdConsSolicitado);
            }, DialogResult.Yes, f => f.BeginInvoke(new Action(() => Pantalla.Pulsar(f, "cmdAceptar_Click"))));
            // Exactly one message is expected, so any extra warning on the way fails the test.
            Assert.Equal(new[] { "Desea Asociar Tramite de Solicitud de Visa Nro.  LM240000405 \r\n A tramite de Cambio de Consulado de Visa ... ?" }, vistos.Mensajes);
        }

        [Fact]
        public void CambioCalidad_EnEvaluacion_GrabaElCambioConVencimientoIndefinido()
        {
            // The form opens without a procedure number; the dialogo argument answers its search
            // with LM240000402, the same number read back afterwards.
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmCambioCalidadMigratoria frm = new FrmCambioCalidadMigratoria())
                {
                    frm.Show();
                    Application.DoEvents();
                    // Loaded from the stored change: a resident (R) student status for 2 years, at evaluation.
                    Assert.Equal("EST", Pantalla.Control<Control>(frm, "ctlCodCalmigNueva").Text);
                    Assert.Equal("2", Pantalla.Control<Control>(frm, "ctlTiempoVisa").Text);
                    Pantalla.Control<CheckBox>(frm, "chkVencIndef").Checked = true;
                    // CmdGrabar_Click is public, so it is called directly. The empty label1 is
                    // what the test takes as a save without a validation message.
                    frm.CmdGrabar_Click(frm, EventArgs.Empty);
                    Assert.Equal("", Pantalla.Control<Control>(frm, "label1").Text);
                }
                CambioCalMig ccm = Globales.ServicioRemoto.CambioCalMigLeer("LM240000402", false);
                // The checkbox set just before saving must reach the stored change alongside the
                // loaded status and term.
                Assert.True(ccm.ConvAcueVencIndef);
                Assert.Equal(3, ccm.IdCalSolicitada);
                Assert.Equal("A", ccm.TipoPermanencia);
                Assert.Equal(2, ccm.Permanencia);
            }, dialogo: Pantalla.BuscarTramite("LM240000402"));
        }

        [Fact]
        public void CambioCalidad_QuitarEntidadSinTramite_NoHaceNada()
        {
            // It starts false so that the assertion can only pass if the body really read the
            // button.
            bool habilitado = false;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmCambioCalidadMigratoria frm = new FrmCambioCalidadMigratoria())
                {
                    frm.Show();
                    Application.DoEvents();
                    habilitado = Pantalla.Control<Button>(frm, "cmdQuitarEntidad").Enabled;
                    Pantalla.Pulsar(frm, "cmdQuitarEntidad_Click");
                }
            }, dialogo: f => f.DialogResult = DialogResult.Cancel);
            Assert.True(habilitado);
            Assert.Empty(vistos.Mensajes);
        }

        [Fact]
        public void ReconsideracionCppPtp_SinDocumentoDaSuAviso_AdmitidoRegistraElRecursoYElTramiteQuedaPendiente()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // A station of office 112, the one that resolves the procedures of 26 and 27.
                Globales.DependenciaConfigurada = "112";
                using (FrmReconsideracionCppPtp frm = new FrmReconsideracionCppPtp())
                {
                    frm.Show();
                    Application.DoEvents();
                    Control error = Pantalla.Control<Control>(frm, "lblError");
                    // A denied PTP procedure with its denial notice: the applicant's data is filled in.
                    Pantalla.Control<Control>(frm, "txtNroTramite").Text = "LM240000403";
                    // This validation is public and is called directly, as leaving the procedure
                    // box would.
                    frm.Tramite_Validating_2();
                    Assert.Equal("MARIA", Pantalla.Control<Control>(frm, "txtNombreIm").Text);
                    Pantalla.Control<CheckBox>(frm, "chbAdmitido").Checked = true;
                    Pantalla.Control<ComboBox>(frm, "cmbTipoDocumento").SelectedValue = "SOL";
                    Pantalla.Control<DateTimePicker>(frm, "dtpFechaRecepcion").Value = new DateTime(2024, 8, 7);
                    // The reference is cleared on purpose, so the first save fails on the document
                    // check while every other field is valid.
                    Pantalla.Control<Control>(frm, "txtNroReferencia").Text = "";
                    Pantalla.Pulsar(frm, "btnGrabar_Click_1");
                    Assert.Equal("Ingrese los datos del Documento.", error.Text);

                    Pantalla.Control<Control>(frm, "txtNroReferencia").Text = "EXP-777";
                    Pantalla.Pulsar(frm, "btnGrabar_Click_1");
                }
                // The resource type id comes from the master parameters as text. Single also
                // asserts that the second save created exactly one resource of that type.
                RecursoAdm recurso = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso("LM240000403", Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_RECONS"])).Single();
                Assert.Equal("SOL", recurso.IdDocRecurso);
                Assert.Equal("EXP-777", recurso.NumDocRecurso);
                Assert.True(recurso.Admitido);
                // State "P" matches the pending state the confirmation message announces.
                Assert.Equal("P", Globales.ServicioRemoto.TramiteInmLeer("LM240000403", false).EstadoActual);
                // A reconsideration stage with state "I" must also have been added to the
                // procedure's stages.
                Assert.Contains(Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240000403"),
                    e => e.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]) && e.Estado == "I");
            }, DialogResult.Yes);
            Assert.Equal(new[] { "Ud. admitirá el recurso, y el trámite cambiará a Pendiente.\r\n\r\n¿Desea confirmar estos cambios.?" }, vistos.Mensajes);
        }

        [Fact]
        public void DistribuirExpedientes_AgregarRevisor_LoRegistraActivoEnSuDependencia()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // User 2 must not be a reviewer beforehand, so the later check shows the click
                // registered that user.
                Assert.Equal(0, Globales.ServicioRemoto.ValidarExistenciaDeRevisor(2));
                // The form type is looked up by name in the assembly of FrmAdmEtapa. Passing true
                // makes a wrong name throw instead of returning null.
                using (Form frm = (Form)Activator.CreateInstance(typeof(FrmAdmEtapa).Assembly.GetType("Torbeto.Sim.Interfaz.Inm.FrmAsignarUsuariosRevisores", true)))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Pulsar(frm, "btnAgregarRevisor_Click");
                }
                Assert.True(Globales.ServicioRemoto.ValidarExistenciaDeRevisor(2) > 0);
                // Office 27's list is where the user picked as REVISOR must appear, as id 2 and
                // active.
                Assert.Contains(Globales.ServicioRemoto.RevisorListado("27"), r => r.nidUsuario == 2 && r.bestado);
            }, DialogResult.Yes, f => f.BeginInvoke(new Action(() =>
            {
                // The list of the office's users: REVISOR picked.
                DataGridView usuarios = Pantalla.Control<DataGridView>(f, "ctlDataGridView");
                // This takes the first cell in any row whose value is REVISOR. Comparing from the
                // literal avoids a throw on empty cells, while First fails the test if no such
                // user is listed.
                usuarios.CurrentCell = usuarios.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => "REVISOR".Equals(c.Value));
                Pantalla.Pulsar(f, "cmdAceptar_Click");
            })));
            Assert.Equal(new[] { "Desea registra a REVISOR como revisor ?" }, vistos.Mensajes);
        }

        [Fact]
        public void DistribuirExpedientes_SinPermisoAleatorio_OcultaSoloElAutomatico()
        {
            // The starting values are the opposite of the expected ones, so the asserts cannot
            // pass unless the form was actually read.
            bool manual = false, automatico = true;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // ADMIN keeps the individual distribution but is denied the random one.
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.Add(new OperadorProcedimiento(1, "DIN_DISTRIBUIR_EXP_ALEATORIO") { Denegado = true });
                using (Form frm = (Form)Activator.CreateInstance(typeof(FrmAdmEtapa).Assembly.GetType("Torbeto.Sim.Interfaz.Inm.FrmAsignarUsuariosRevisores", true)))
                {
                    frm.Show();
                    Application.DoEvents();
                    // Only the random option is denied, so the manual button must stay visible
                    // while the automatic one is hidden.
                    manual = Pantalla.Control<RadioButton>(frm, "rbtnManual").Visible;
                    automatico = Pantalla.Control<RadioButton>(frm, "rbtnAutomatico").Visible;
                }
            });
            Assert.True(manual);
            Assert.False(automatico);
        }

        [Fact]
        public void DistribuirExpedientes_ElTotalDeRevisoresEsElDeLaGrilla()
        {
            string total = null;
            int filas = 0;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // An office listed on its own (no linked group); REVISOR registered as its reviewer.
                Globales.DependenciaConfigurada = "25";
                // The reviewer is registered before the form opens, so the grid loads it on its
                // first fill.
                Globales.ServicioRemoto.RevisorRegistrar(new UsuarioRevisor { nidUsuario = 2, bestado = true, opcion = 1 });
                using (Form frm = (Form)Activator.CreateInstance(typeof(FrmAdmEtapa).Assembly.GetType("Torbeto.Sim.Interfaz.Inm.FrmAsignarUsuariosRevisores", true)))
                {
                    frm.Show();
                    Application.DoEvents();
                    filas = Pantalla.Control<DataGridView>(frm, "dgwrevisor").Rows.Count;
                    total = Pantalla.Control<Label>(frm, "lblnumreg").Text;
                }
            });
            // The count label must agree with the grid, and both should show the single registered
            // reviewer.
            Assert.Equal(1, filas);
            Assert.Equal("1", total);
        }

        /// <summary>A screen's own handler of an event with its own arguments (a Validating's, as leaving the box).</summary>
        static void Invocar(Control control, string manejador, EventArgs argumentos)
        {
            // The handler is looked up as a non-public instance method by name and called with the
            // usual sender and arguments pair.
            MethodInfo m = control.GetType().GetMethod(manejador, BindingFlags.NonPublic | BindingFlags.Instance);
            // Reflection wraps the handler's exceptions. Rethrowing the inner one through
            // ExceptionDispatchInfo keeps its stack trace, so the test reports the handler's own
            // failure.
            try { m.Invoke(control, new object[] { control, argumentos }); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
