/*
 * Drives the reviewer screens for visas and other procedures, the requirement-validation screen,
 * and the motive, class-change and background-history dialogs. Each test logs in as ADMIN and
 * works the form through its own event handlers inside Pantalla.Ejecutar. Each form is disposed at
 * the end of its using block, and what it stored is then read back through Globales.ServicioRemoto
 * or the server's data. The messages the run showed are compared afterwards from the returned
 * Vistos. A modal form a screen opens goes to the dialogo callback, whose work is posted with
 * BeginInvoke so it runs once that form's loop is pumping. The Servidor collection keeps these
 * tests from running in parallel with the others that share the seeded server.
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
    /// <summary>The reviewers' modules (Procesos > Visas > Módulo de Revisión, the toolbar's Módulo de Revisión), the
    /// requirement validation they open, and the motive dialogs, on the server stand-in with the visa requests seeded
    /// as assigned to ADMIN.</summary>
    [Collection("Servidor")]
    public class RevisionTests
    {
        /// <summary>The reviewer's cases of the period searched, with the one given made current.</summary>
        static void ElegirTramite(Form frm, string numero)
        {
            // Starting the search at the beginning of the seeded period lets it list every case
            // assigned up to the picker's end value; the search handler then fills the
            // assigned-cases grid.
            Pantalla.Control<DateTimePicker>(frm, "dpFecIncial").Value = new DateTime(2024, 1, 1);
            Pantalla.Pulsar(frm, "btnBuscarTramiteFecha_Click");
            DataGridView casos = Pantalla.Control<DataGridView>(frm, "dgwTramitesAsignados");
            // Making a cell of the matching row current is what selects the case on the screen.
            // First throws if the search did not list the number, so a missing seed fails here
            // rather than at a later assertion.
            casos.CurrentCell = casos.Rows.Cast<DataGridViewRow>().First(r => ((ExpedienteRevisor)r.DataBoundItem).sNumeroTramite == numero).Cells[1];
            // Lets the selection handlers run before the caller reads labels or presses buttons.
            Application.DoEvents();
        }

        /// <summary>
        /// Reads one review record back from the service by its verification id, with the fixed
        /// arguments 1 and "27" over the period up to today. Single fails if the id is absent or
        /// repeated.
        /// </summary>
        static ExpedienteRevisor Revision(int idVerifExp)
        {
            return Globales.ServicioRemoto.ExpedienteListarParaRevisarPorUsuario(1, "27", new DateTime(2024, 1, 1), DateTime.Today).Single(x => x.nIdverifExp == idVerifExp);
        }

        [Fact]
        public void RevisorVisa_RequisitosAprobados_RegistraLaRevisionAprobada()
        {
            // The Yes given to Ejecutar answers the registration confirmation, which is the only
            // message this test expects.
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmRevisorTramiteVisa frm = new FrmRevisorTramiteVisa())
                {
                    frm.Show();
                    Application.DoEvents();
                    ElegirTramite(frm, "LM240906001");
                    // The number label shows that the grid selection reached the screen before
                    // anything is registered.
                    Assert.Equal("LM240906001", Pantalla.Control<Control>(frm, "lblNroTramite").Text);
                    // One press registers the review. No requirement warning is expected, so the
                    // case must come out in state A with an approval date.
                    Pantalla.Pulsar(frm, "cmdRegistrarEstado_Click");
                }
                ExpedienteRevisor revision = Revision(26001);
                Assert.Equal("A", revision.sEstado);
                Assert.NotNull(revision.DFechaAprobacion);
                // Every requirement of the case must read option 2 once the review is approved.
                Assert.All(Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(26001), r => Assert.Equal(2, r.opcion));
            }, DialogResult.Yes);
            Assert.Equal(new[] { "¿Desea registrar la revisión del trámite Nro. LM240906001?" }, vistos.Mensajes);
        }

        [Fact]
        public void Revisor_RequisitoSinRevisarDaSuAviso_AprobadoRegistraLaRevision()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmRevisorTramite frm = new FrmRevisorTramite())
                {
                    frm.Show();
                    Application.DoEvents();
                    ElegirTramite(frm, "LM240906002");
                    // The first press stops at the unreviewed photograph: its warning is shown and
                    // the case reads R afterwards.
                    Pantalla.Pulsar(frm, "cmdRegistrarEstado_Click");
                    Assert.Equal("R", Revision(26002).sEstado);

                    // The photograph's approval ticked in the requirements grid.
                    DataGridView requisitos = Pantalla.Control<DataGridView>(frm, "dgwRequisitoTramite");
                    // The name column's cell identifies the photograph row, and Single fails if it
                    // is listed twice or not at all. The value is written straight to the cell, so
                    // no click handler runs.
                    requisitos.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["nomRequisitoDataGridViewTextBoxColumn"].Value == "FOTOGRAFIA").Cells["bAprovadoRevisor"].Value = true;
                    Pantalla.Pulsar(frm, "cmdRegistrarEstado_Click");
                }
                // After the second press the review is A, and detail 26004, the photograph,
                // records the reviewer's approval.
                Assert.Equal("A", Revision(26002).sEstado);
                Assert.True(Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(26002).Single(r => r.nIdDetRequisito == 26004).AproboRevisor);
            }, DialogResult.Yes);
            // The warning, carriage return included, must come before the confirmation. This
            // proves the first press returned without asking to register.
            Assert.Equal(new[] { "El requisito. FOTOGRAFIA \r No está revisado es necesario registrar la observación.", "¿Desea registrar la revisión del trámite Nro. LM240906002?" }, vistos.Mensajes);
        }

        [Fact]
        public void ValidacionRequisito_SinSustentoDaSuAviso_ConSustentoGuardaLaValidacionYLaRevisionAnteriorLaLista()
        {
            // A temporary file with four fixed bytes serves as the attachment; the same bytes are
            // expected back in xDocumento.
            string archivo = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(archivo, new byte[] { 37, 80, 68, 70 });
            // Filled by the dialogo callback from the modal list that Revisión Anterior opens.
            string cantidad = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the reviewer's requirement menu (Registrar Validación) opens it for the photograph of LM240906002.
                using (FrmValidacionTramite frm = new FrmValidacionTramite(26004, 26002, 2, "LM240906002"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // Nuevo and then Guardar with no support chosen gives the single "Seleccione
                    // un Sustento." message and stores nothing.
                    Pantalla.Pulsar(frm, "btnNuevo_Click");
                    Pantalla.Pulsar(frm, "btnGuardar_Click");

                    // Support, source, document date and file path are set through the controls,
                    // and the second save stores one validation.
                    Pantalla.Control<ComboBox>(frm, "cbSustento").SelectedValue = "PAS";
                    Pantalla.Control<ComboBox>(frm, "cbFuenteValidacion").SelectedValue = 26001;
                    Pantalla.Control<DateTimePicker>(frm, "dtpFechaDoc").Value = new DateTime(2024, 9, 2);
                    Pantalla.Control<Control>(frm, "txtArchivoAdjunto").Text = archivo;
                    Pantalla.Pulsar(frm, "btnGuardar_Click");
                    // One row in the grid shows the save reloaded the list.
                    Assert.Equal(1, Pantalla.Control<DataGridView>(frm, "dgvValidarTramite").Rows.Count);
                }
                // The same query object goes in by value and by ref. The ref copy is what comes
                // back carrying the validation state, read as N below.
                ValidacionTramite consulta = new ValidacionTramite { nIdDetRequisito = 26004, nIdverifExp = 26002, nIdRequisito = 2 };
                ValidacionTramite validacion = Globales.ServicioRemoto.ListarValidarTramite(consulta, ref consulta).Single();
                // The descriptions are the ones for the codes chosen on the form: support PAS and
                // source 26001.
                Assert.Equal("PASAPORTE", validacion.desSustento);
                Assert.Equal("CONSULTA EN LINEA RENIEC", validacion.desFuente);
                Assert.Equal(new DateTime(2024, 9, 2), validacion.dFechaDocumento.Date);
                // The attachment's bytes are stored whole, as written to the temporary file.
                Assert.Equal(new byte[] { 37, 80, 68, 70 }, validacion.xDocumento);
                Assert.Equal("N", consulta.sidEstadoValidacion);

                // Opened view-only (as the case view opens it), a click on the row leaves saving and deleting off.
                using (FrmValidacionTramite frm = new FrmValidacionTramite(26004, 26002, 2, "LM240906002", true))
                {
                    frm.Show();
                    Application.DoEvents();
                    DataGridView g = Pantalla.Control<DataGridView>(frm, "dgvValidarTramite");
                    // The cell-click handler is non-public, so it is invoked through reflection
                    // with column 0 of row 0, the arguments a click on the first row raises.
                    frm.GetType().GetMethod("dgvValidarTramite_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { g, new DataGridViewCellEventArgs(0, 0) });
                    // In view-only mode the row click must leave both Guardar and Eliminar
                    // disabled.
                    Assert.False(Pantalla.Control<Button>(frm, "btnGuardar").Enabled);
                    Assert.False(Pantalla.Control<Button>(frm, "btnEliminar").Enabled);
                }

                // The reviewer's Revisión Anterior lists the case's validated supports.
                using (FrmRevisorTramite frm = new FrmRevisorTramite())
                {
                    frm.Show();
                    Application.DoEvents();
                    ElegirTramite(frm, "LM240906002");
                    // The button opens a modal list, which the dialogo callback below reads and
                    // closes.
                    Pantalla.Pulsar(frm, "btnRevisionAnterior_Click");
                }
            }, dialogo: f => f.BeginInvoke(new Action(() =>
            {
                // Reads the count label and then closes the dialog, so the button's handler
                // returns and the reviewer form can be disposed.
                cantidad = Pantalla.Control<Control>(f, "lblCantidad").Text;
                f.Close();
            })));
            // The temporary file is deleted once Ejecutar has returned.
            System.IO.File.Delete(archivo);
            Assert.Equal(new[] { "Seleccione un Sustento." }, vistos.Mensajes);
            // One record: the validation saved above is the case's only validated support.
            Assert.Equal("Cantidad :1 registros", cantidad);
        }

        [Fact]
        public void MotivoDenegacion_SinMarcarDaSuAviso_MarcadoRegistraElMotivo()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the PTP procedure's denial opens it. (Not painted: under Mono its CellFormatting, which sets a
                // column's visibility, repaints the grid without end.)
                using (FrmMotivoEvaluacionTramite frm = new FrmMotivoEvaluacionTramite("LM240906001", 0, (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PTP))
                {
                    frm.Show();
                    // The PTP procedure type lists two denial motives.
                    DataGridView motivos = Pantalla.Control<DataGridView>(frm, "dgvMotivosDenegacion");
                    Assert.Equal(2, motivos.Rows.Count);
                    // Saving with nothing ticked gives the no-selection message and stores no
                    // motive.
                    Pantalla.Pulsar(frm, "btnGuardar_Click");

                    // The fraudulent documents' motive ticked, as clicking its row does.
                    System.Reflection.MethodInfo clic = frm.GetType().GetMethod("dgvMotivosDenegacion_CellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // Column 0 of row 1 targets the second motive's cell; the handler toggles it.
                    clic.Invoke(frm, new object[] { motivos, new DataGridViewCellEventArgs(0, 1) });
                    Pantalla.Pulsar(frm, "btnGuardar_Click");
                }
                // Exactly one motive is stored for the case, and it is 26002, the row that was
                // ticked.
                MotivoEvaluacionTramite motivo = Globales.ServicioRemoto.ListarMotivosEvaluacion("LM240906001").Single();
                Assert.Equal(26002, motivo.nIdMotivo);
            });
            Assert.Equal(new[] { "No se ha seleccionado ningún registros.", "Se registraron correctamente 1 registros." }, vistos.Mensajes);
        }

        [Fact]
        public void MotivoFichaInterpol_SinMotivoDaSuAviso_ConMotivoDeshabilitaLaFicha()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the Interpol sheets' list opens it for the active sheet of LM240060004.
                using (FrmMotivo frm = new FrmMotivo { nIdCodigoTramite = 601, nIdCodigoInterpol = 601 })
                {
                    frm.Show();
                    Application.DoEvents();
                    // The first Aceptar, with an empty motive, gives "Ingrese el motivo." and
                    // leaves the sheet active.
                    Pantalla.Pulsar(frm, "cmdAceptar_Click");
                    Pantalla.Control<Control>(frm, "ctlMotivo").Text = "ficha duplicada";
                    Pantalla.Pulsar(frm, "cmdAceptar_Click");
                }
                // Single fails unless exactly one sheet is listed for the case number.
                FichaInterpolRep ficha = Globales.ServicioRemoto.ListaFichaInterpolRep(null, null, "", false, 0, true, "LM240060004").Single();
                Assert.False(ficha.bActivo);
                // The motive is stored in upper case, as typed in lower case above.
                Assert.Equal("FICHA DUPLICADA", ficha.sMotivo);
            });
            Assert.Equal(new[] { "Ingrese el motivo.", "Se deshabilitó la Ficha Interpol." }, vistos.Mensajes);
        }

        [Fact]
        public void MotivoActualizacionCE_RegistraElMotivoYDaSuId()
        {
            // The screen writes the new id back into this same object, so after the run its
            // IdMotivoActuaCE must equal the stored row's id.
            MotivoActualizacionCE motivo = new MotivoActualizacionCE { IdCarnet = 26001, IdMotivo = "01", Descripcion = "deterioro" };
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the card screens open it with the update's reason filled in.
                using (FrmMotivoActuaCE frm = new FrmMotivoActuaCE(motivo))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Pulsar(frm, "cmdAceptar_Click");
                    // Aceptar stores the motive and closes with OK.
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }
            });
            // Read straight from the server's data store rather than through the service.
            MotivoActualizacionCE guardado = SimServer.Servidor.Datos.De<MotivoActualizacionCE>().Single(x => x.IdCarnet == 26001);
            Assert.Equal(guardado.IdMotivoActuaCE, motivo.IdMotivoActuaCE);
            // The description is stored in upper case.
            Assert.Equal("DETERIORO", guardado.Descripcion);
        }

        [Fact]
        public void CambioClaseVisa_SinClaseDaSuAviso_GrabaLaNuevaClaseEnElCambio()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // As the reviewers' screens open it for a type-59 procedure linked to a person.
                using (FrmCambioClaseVisa frm = new FrmCambioClaseVisa("LM240906003"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The screen's own controls are the base screen's fields.
                    Func<string, FieldInfo> campo = n => typeof(FrmCambioCalidadMigratoria).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance);
                    // The fields are declared on FrmCambioCalidadMigratoria, so GetField is asked
                    // of that type. Asking the derived type with NonPublic does not return a base
                    // class's private fields.
                    Control clase = (Control)campo("ctlCodCalmigNueva").GetValue(frm);
                    Control mensaje = (Control)campo("label1").GetValue(frm);
                    // The requested class opens already filled with TRB for this procedure.
                    Assert.Equal("TRB", clase.Text);
                    clase.Text = "";
                    // With the class empty, the screen writes its error into label1 instead of
                    // showing a message box.
                    frm.CmdGrabar_Click(frm, EventArgs.Empty);
                    Assert.Equal("Debe Seleccionar Calidad Migratoria Solicitada.", mensaje.Text);
                    clase.Text = "FAM";
                    // The Enter handler resolves the typed code before saving. It is declared on
                    // the base type, so it is found there and invoked with an Enter key event.
                    typeof(FrmCambioCalidadMigratoria).GetMethod("ctlCodCalmigNueva_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(frm, new object[] { clase, new KeyEventArgs(Keys.Enter) });
                    frm.CmdGrabar_Click(frm, EventArgs.Empty);
                    // An empty label means the save passed validation.
                    Assert.Equal("", mensaje.Text);
                }
                CambioCalMig cambio = Globales.ServicioRemoto.CambioCalMigLeer("LM240906003", false);
                // FAM is stored as class id 2, together with procedure type 59.
                Assert.Equal(2, cambio.IdCalSolicitada);
                Assert.Equal(59, cambio.IdTipoTramite);
            }, dialogo: f => f.BeginInvoke(new Action(() =>
            {
                // The procedure's search, opened with its number.
                Pantalla.Pulsar(f, "cmdBuscarExpendiente_Click");
                // Accepting the procedure that was found returns control to the change screen.
                Pantalla.Pulsar(f, "cmdAceptar_Click");
            })));
            // Stored; the stay expiry waits for the resolution's dispatch date, which the screen asks for.
            Assert.Equal(new[] { "Escriba los Dias o Años" }, vistos.Mensajes);
        }
    

        [Fact]
        public void Revisor_HistorialDeAntecedentes_ListaLosBloqueosYDesbloqueosDeLaPersona()
        {
            // Filled from the history dialog's grid, one entry per row.
            string[] historial = null;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmRevisorTramite frm = new FrmRevisorTramite())
                {
                    frm.Show();
                    Application.DoEvents();
                    // A change of quality (type 58) whose applicant has background checks on record shows the button.
                    ElegirTramite(frm, "LM240000402");
                    // The history button must be visible for this case before it is pressed.
                    Assert.True(Pantalla.Control<Button>(frm, "btnVerHistorialAntece").Visible);
                    Pantalla.Pulsar(frm, "btnVerHistorialAntece_Click");
                }
            }, dialogo: f => f.BeginInvoke(new Action(() =>
            {
                // Each row becomes its state id and remarks joined by a space, in the grid's own
                // order.
                historial = Pantalla.Control<DataGridView>(f, "dgvDatos").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["nIdEstadoVerificacion"].Value + " " + r.Cells["sObservaciones"].Value).ToArray();
                f.Close();
            })));
            // Two entries in order: the block with state 1, then its discharge with state 2.
            Assert.Equal(new[] { "1 BLOQUEO POR HOMONIMIA", "2 HOMONIMIA DESCARTADA" }, historial);
        }
    }
}
