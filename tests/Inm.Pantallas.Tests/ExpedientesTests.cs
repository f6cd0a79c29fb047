/*
 * Drives the immigration procedure screens through Windows Forms: each test runs its steps inside
 * Pantalla.Ejecutar, logs in with Entrar, presses handlers through Pantalla.Pulsar or by
 * reflection on private members, and then reads back what the server stored through
 * Globales.ServicioRemoto. Message boxes are answered by the DialogResult passed to Ejecutar,
 * other forms are handled by the dialogo callback, and the recorded message texts come back in
 * Vistos.Mensajes for the asserts. Several tests first add or change rows in
 * SimServer.Servidor.Datos.Filas, always under its Cerrojo lock. The Collection attribute puts
 * these tests in one xUnit collection with the others sharing that server, so xUnit does not run
 * them in parallel.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;

namespace Inm.Pantallas.Tests
{
    /// <summary>The procedure screens of part 013 built on UserTramite, UserEtapas and UserPagos (the prórrogas),
    /// the admission of a new file, and the searches that open procedures, on the server stand-in.</summary>
    [Collection("Servidor")]
    public class ExpedientesTests
    {
        /// <summary>Logs in as ADMIN. The login's version check (timers asking an update server once some seconds
        /// have passed since the last login) is put off: these screens run longer than that, and no update server is here.</summary>
        static void Entrar()
        {
            // Every test calls Entrar as the first step inside its Ejecutar body, before any
            // screen is built.
            ServidorEnProceso.Entrar("ADMIN", "admin123");
            // DateTime.MaxValue is a time no clock reaches, so the wait since the last login never
            // runs out. If the private static field is renamed, GetField returns null and SetValue
            // throws a NullReferenceException, which fails every test here.
            typeof(Torbeto.Sim.Seguridad.Secure).GetField("ActividadActualUpdate", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, System.DateTime.MaxValue);
        }

        [Fact]
        public void ProrrogaPermanencia_GrabaLaProrrogaDelTramite_YSeLeeDeVuelta()
        {
            // It is filled inside the lambda and asserted only after Ejecutar returns.
            Prorroga leida = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The using block disposes the form before the read-back, so the assertions check
                // what reached the server and not what the form still holds.
                using (FrmPermanenciaProrroga frm = new FrmPermanenciaProrroga("LM240000104"))
                {
                    frm.Show();
                    // Show posts messages such as Shown, and DoEvents processes them before the
                    // fields are set.
                    Application.DoEvents();
                    // The CE's residence expires on 01/08/2024: the prórroga takes it to 01/12/2024.
                    Pantalla.Control<Control>(frm, "ctlFechaProrroga").Text = "01/12/2024";
                    // The save confirmation is the one text recorded in Mensajes. Any form opened
                    // during the run is closed by the dialogo callback through its
                    // cmdAceptar_Click.
                    Pantalla.Pulsar(frm, "cmdGrabDP_Click");
                }
                // It is read after the form is disposed, so the checked values come only from the
                // server.
                leida = Globales.ServicioRemoto.ProrrogaLeer("LM240000104", true);
            }, dialogo: f => Pantalla.Pulsar(f, "cmdAceptar_Click"));
            Assert.Equal(new[] { "Prorroga Grabada" }, vistos.Mensajes);
            Assert.NotNull(leida);
            Assert.Equal(new System.DateTime(2024, 12, 1), leida.FechaVencimiento);
            // The extension spans August, September, October and November: 31 + 30 + 31 + 30 = 122
            // days.
            Assert.Equal(122, leida.Dias);
            Assert.Equal("R", leida.Tipo);
            Assert.True(leida.Estado);
        }

        [Fact]
        public void ProrrogaResidencia_GrabaObservaciones_YPasaALaEtapaSiguiente()
        {
            // Both results are captured inside the lambda and asserted outside it.
            TramiteInm tramite = null;
            System.Collections.Generic.List<EtapaTramiteInm> etapas = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (FrmProrrogaResidencia frm = new FrmProrrogaResidencia("LM240000103"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The procedure's observations are saved when their field is left.
                    UserTramite ut = Pantalla.Control<UserTramite>(frm, "UT");
                    Pantalla.Control<Control>(ut, "ctlObservacion").Text = "EXPEDIENTE COMPLETO";
                    // Setting Text does not raise Validating, so the private handler is invoked by
                    // reflection with a new CancelEventArgs, whose Cancel starts false.
                    typeof(UserTramite).GetMethod("ctlObservacion_Validating", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(ut, new object[] { ut, new CancelEventArgs() });
                    // The stages tab: the stage's observations saved, the stage finished and the next one opened.
                    Pantalla.Control<TabControl>(frm, "tabProrroga").SelectedIndex = 1;
                    Application.DoEvents();
                    Control ue = Pantalla.Control<Control>(frm, "UE");
                    Pantalla.Control<Control>(ue, "ctlObservacionEtapa").Text = "FALTA COPIA DEL PASAPORTE";
                    // The three handlers run in order: save the stage observation, approve the
                    // stage, then register it. Only the save produces the message asserted below.
                    Pantalla.Pulsar(ue, "cmdGrabarEtapa_Click");
                    Pantalla.Pulsar(ue, "cmdAprobarEtapa_Click");
                    Pantalla.Pulsar(ue, "cmdRegistrarEtapa_Click");
                }
                tramite = Globales.ServicioRemoto.TramiteInmLeer("LM240000103", false);
                etapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240000103");
            }, DialogResult.Yes, f => Pantalla.Pulsar(f, "cmdAceptar_Click"));
            Assert.Equal(new[] { "Los datos de la etapa se grabaron correctamente" }, vistos.Mensajes);
            Assert.Equal("EXPEDIENTE COMPLETO", tramite.Observaciones);
            Assert.Equal(new[] { "21 F FALTA COPIA DEL PASAPORTE", "27 I " },
                etapas.Select(e => e.IdEtapa + " " + e.Estado + " " + e.Observaciones).ToArray());
            // The procedure's current stage follows the newly opened one.
            Assert.Equal(27, tramite.IdEtapaActual);
        }

        [Fact]
        public void RecepcionExpedientes_AdmiteUnExpedienteNuevoConSuRecibo_YElServidorLoGuarda()
        {
            string numero = null, verificacion = null;
            Expediente expediente = null;
            TramiteInm tramite = null;
            System.Collections.Generic.List<Pagos> pagos = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (FrmExpedienteAdmisionInmR2 frm = new FrmExpedienteAdmisionInmR2())
                {
                    frm.Show();
                    Application.DoEvents();
                    // cmdNuevo_Click starts a new entry before the procedure type is set.
                    Pantalla.Pulsar(frm, "cmdNuevo_Click");
                    // ctlTipoTramite is reachable directly on the form, while most other controls
                    // are found by name through Pantalla.Control.
                    frm.ctlTipoTramite.Text = "CCE";
                    // Without the receipt the file is not admitted.
                    Pantalla.Pulsar(frm, "CmdGrabar_Click");
                    // The bank receipt: checked against the fee template of the procedure type, its verification code confirmed.
                    Pantalla.Control<Control>(frm, "ctlNumRecibo").Text = "7315";
                    // Setting the receipt text does not validate it, so the private Validating
                    // handler is invoked by reflection. It fills ctlVeriRecibo, which is read
                    // next.
                    typeof(FrmExpedienteAdmisionInmR2).GetMethod("ctlNumRecibo_Validating", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(frm, new object[] { frm, new CancelEventArgs() });
                    // It is captured before saving so it can be compared with the verification
                    // code stored on the payment.
                    verificacion = Pantalla.Control<Control>(frm, "ctlVeriRecibo").Text;
                    // This second save, now with the receipt, admits the file. lblNumTram then
                    // shows the procedure number it got, and all three reads below use that
                    // number.
                    Pantalla.Pulsar(frm, "CmdGrabar_Click");
                    numero = Pantalla.Control<Control>(frm, "lblNumTram").Text;
                }
                expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(numero);
                tramite = Globales.ServicioRemoto.TramiteInmLeer(numero, false);
                pagos = Globales.ServicioRemoto.PagosBuscarPorTramite(numero);
            }, dialogo: f => ((Button)f.AcceptButton).PerformClick());
            // Only the first save, made without a receipt, shows a message. The admitting save
            // adds none.
            Assert.Equal(new[] { "Elija un Tipo de Trámite ó Ingrese el Número de Recibo con su Código de Verificación" }, vistos.Mensajes);
            Assert.Equal("7", verificacion);
            // The same procedure type reaches both the file and the procedure record.
            Assert.Equal(70, expediente.IdTipoTramite);
            Assert.Equal("27", expediente.IdDependencia);
            Assert.Equal(70, tramite.IdTipoTramite);
            Assert.Equal("P", tramite.EstadoActual);
            // Assert.Single fails unless the admission stored exactly one payment.
            Pagos pago = Assert.Single(pagos);
            Assert.Equal("0701", pago.IdTipoPago);
            Assert.Equal(45.20m, pago.Importe);
            Assert.Equal("7", pago.CodVerificacion);
        }

        [Fact]
        public void RecepcionExpedientes_DependenciaSinPOS_NoHabilitaPOS_YElCodigoDeDependenciaSeEscribe()
        {
            // Both start as true, so the asserts fail unless the form really disables rbtnPOS.
            bool pos = true, posTipo = true;
            string nombreAqp = null, codigo = null, nombre = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (FrmExpedienteAdmisionInmR2 frm = new FrmExpedienteAdmisionInmR2())
                {
                    frm.Show();
                    Application.DoEvents();
                    // The stand-in's configured dependency has no POS.
                    pos = Pantalla.Control<Control>(frm, "rbtnPOS").Enabled;
                    // Setting the code text alone fills ctlDepActual with the office name, so the
                    // lookup runs on the text change.
                    Pantalla.Control<Control>(frm, "ctlDepActualCod").Text = "AQP";
                    nombreAqp = Pantalla.Control<Control>(frm, "ctlDepActual").Text;
                    // The first character of another code matches no office yet.
                    Pantalla.Control<Control>(frm, "ctlDepActualCod").Text = "L";
                    // The code is read back to show that the typed character stays as written and
                    // is not replaced by a partial match.
                    codigo = Pantalla.Control<Control>(frm, "ctlDepActualCod").Text;
                    nombre = Pantalla.Control<Control>(frm, "ctlDepActual").Text;
                    frm.ctlTipoTramite.Text = "CCE";
                    // It is read again after a procedure type is chosen, to show that choosing the
                    // type does not enable POS.
                    posTipo = Pantalla.Control<Control>(frm, "rbtnPOS").Enabled;
                }
            }, dialogo: f => ((Button)f.AcceptButton).PerformClick());
            Assert.False(pos);
            Assert.False(posTipo);
            Assert.Equal("AREQUIPA", nombreAqp);
            Assert.Equal("L", codigo);
            // An unmatched code clears the office name instead of keeping AREQUIPA.
            Assert.Equal("", nombre);
        }

        [Fact]
        public void PermisoLandingCard_BuscarPorTramite_HallaElTramite_YSinNumeroDaSuAviso()
        {
            TramiteLandingCard hallado = null;
            string cantidad = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (FrmLandingCardBuscar frm = new FrmLandingCardBuscar())
                {
                    frm.Show();
                    Application.DoEvents();
                    // Searching with the field still empty gives the warning that is asserted
                    // first.
                    Pantalla.Pulsar(frm, "cmdBuscarPorTramite_Click");
                    Pantalla.Control<Control>(frm, "ctlTramiteBuscar").Text = "LC240000001";
                    Pantalla.Pulsar(frm, "cmdBuscarPorTramite_Click");
                    Application.DoEvents();
                    DataGridView grilla = Pantalla.Control<DataGridView>(frm, "dgvTramiteLanding");
                    // Assert.Single fails unless the grid shows exactly one row, and DataBoundItem
                    // gives the TramiteLandingCard bound to it.
                    hallado = (TramiteLandingCard)Assert.Single(grilla.Rows.Cast<DataGridViewRow>()).DataBoundItem;
                    // The person count is read from the screen after the search, not from the
                    // server.
                    cantidad = Pantalla.Control<Control>(frm, "ctlCantPersonas").Text;
                    // Aceptar on the found row records the consultation of its person.
                    Pantalla.Pulsar(frm, "cmdAceptar_Click");
                }
            });
            Assert.Equal(new[] { "Ingrese el Número de Documento a Buscar." }, vistos.Mensajes);
            Assert.Equal("LC240000001", hallado.sNumeroTramite);
            Assert.Equal("MSC AURORA", hallado.sNombreNave);
            Assert.Equal("1", cantidad);
        }

        [Fact]
        public void ProrrogaResidPagosARealizar_BuscaElTramite_YApruebaSuEtapaAbierta()
        {
            System.Collections.Generic.List<EtapaTramiteInm> etapas = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (FrmProResidPagoRealizar frm = new FrmProResidPagoRealizar())
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Control<TextBox>(frm, "txtNumeroTramite").Text = "LM240000104";
                    // Both handlers are private members of FrmTramiteProceso, the base class of
                    // this form. GetMethod on the derived type does not return a base class's
                    // private methods, so it is called on the base type.
                    typeof(FrmTramiteProceso).GetMethod("btnBuscar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { frm, System.EventArgs.Empty });
                    // Procesar runs on the procedure found by the search. Its question is answered
                    // Yes by Ejecutar, and it then reports Proceso realizado.
                    typeof(FrmTramiteProceso).GetMethod("btnProcesar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { frm, System.EventArgs.Empty });
                }
                etapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240000104");
            }, DialogResult.Yes);
            Assert.Equal(new[] { "¿Desea continuar con el trámite LM240000104?", "Proceso realizado." }, vistos.Mensajes);
            // Single fails if the procedure has any number of stages other than one.
            Assert.Equal("21 F", etapas.Select(e => e.IdEtapa + " " + e.Estado).Single());
        }
    

        [Fact]
        public void ProrrogaPermanencia_PersonaConTramitesDenegados_LaAlertaLosListaYDetieneLaPrimeraAprobacion()
        {
            // The dialogo callback adds one entry for each alert form it closes.
            var alertas = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<EtapaTramiteInm> etapas = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (FrmPermanenciaProrroga frm = new FrmPermanenciaProrroga("LM240911001"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The reception stage's first approval stops at the alert; the second approves it.
                    UserTramite ut = Pantalla.Control<UserTramite>(frm, "UT");
                    Pantalla.Pulsar(ut, "cmdAprobarEtapa_Click");
                    // This is read from the server while the form is still open, showing that the
                    // first press left the stage at I.
                    Assert.Equal("I", Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240911001").Single().Estado);
                    Pantalla.Pulsar(ut, "cmdAprobarEtapa_Click");
                }
                etapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240911001");
            }, DialogResult.Yes, f =>
            {
                // The dialogo callback receives every form opened during the run. FrmTramiteBuscar
                // is answered with the procedure number, and any other form is treated as the
                // alert.
                if (f.GetType().Name == "FrmTramiteBuscar") { Pantalla.BuscarTramite("LM240911001")(f); return; }
                // BeginInvoke posts the grid read and Close to the form's message queue, so they
                // run after the callback returns and the form is running.
                f.BeginInvoke(new System.Action(() =>
                {
                    // Each row becomes NumeroTramite and EstadoActual separated by a space, and
                    // the rows are joined by commas.
                    alertas.Add(string.Join(", ", Pantalla.Control<DataGridView>(f, "dgvDatos").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["NumeroTramite"].Value + " " + r.Cells["EstadoActual"].Value)));
                    f.Close();
                }));
            });
            // Shown when the procedure is loaded (UserTramite) and at the first approval (the screen's own check).
            Assert.Equal(new[] { "LM240911001 P, LM240903101 D, LM240000706 D", "LM240911001 P, LM240903101 D, LM240000706 D" }, alertas);
            // The second approval finished the single stage.
            Assert.Equal("F", etapas.Single().Estado);
            // Only the question about finishing the stage is recorded. The alerts are forms
            // captured by dialogo, not message boxes.
            Assert.Equal(new[] { "¿ Desea finalizar la Etapa  RECEPCION DINM ?" }, vistos.Mensajes);
        }

        [Fact]
        public void RecepcionExpedientes_CodigoDeCalidadNueva_HallaEsaCalidad()
        {
            string descripcion = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (FrmExpedienteAdmisionInmR2 frm = new FrmExpedienteAdmisionInmR2())
                {
                    frm.Show();
                    Application.DoEvents();
                    frm.ctlTipoTramite.Text = "CCE";
                    // Tag R on cmdTipoCalidadSolicVisa selects the resident list in which
                    // ctlCodCalmigNueva is looked up.
                    Pantalla.Control<Control>(frm, "cmdTipoCalidadSolicVisa").Tag = "R";
                    // EST is not the first resident status of the list.
                    Pantalla.Control<Control>(frm, "ctlCodCalmigNueva").Text = "EST";
                    // The description is filled by the code's text change alone, with no button
                    // pressed.
                    descripcion = Pantalla.Control<Control>(frm, "ctlCalMigNueva").Text;
                }
            }, dialogo: f => ((Button)f.AcceptButton).PerformClick());
            Assert.Equal("ESTUDIANTE", descripcion);
        }

        [Fact]
        public void RecepcionExpedientes_AsociarOtraPersonaYNo_PreguntaPorActualizar_YConservaLaPersona()
        {
            Persona actual = null, conservada = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (FrmExpedienteAdmisionInmR2 frm = new FrmExpedienteAdmisionInmR2())
                {
                    frm.Show();
                    Application.DoEvents();
                    // m_persona is private, so this FieldInfo is kept to set it before the
                    // association and read it afterwards.
                    FieldInfo persona = typeof(FrmExpedienteAdmisionInmR2).GetField("m_persona", BindingFlags.NonPublic | BindingFlags.Instance);
                    actual = Globales.ServicioRemoto.PersonaLeer(new System.Guid("6f1c2a40-0000-4000-8000-000000000003"));
                    persona.SetValue(frm, actual);
                    // The procedure type is given by Tag rather than by text.
                    frm.ctlTipoTramite.Tag = 55;
                    // cmdAsociarM_Click opens FrmExtranjeroBuscar, which the callback fills with
                    // another person. It then asks whether to replace the current person, and the
                    // No given to Ejecutar declines.
                    Pantalla.Pulsar(frm, "cmdAsociarM_Click");
                    conservada = (Persona)persona.GetValue(frm);
                }
            }, DialogResult.No, f =>
            {
                // Another person picked in the search.
                ((FrmExtranjeroBuscar)f).Resultado = Globales.ServicioRemoto.PersonaLeer(new System.Guid("6f1c2a40-0000-4000-8000-000000000001"));
                // Setting DialogResult on a form shown modally closes it with that result.
                f.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new[] { "Desea actualizar a la persona actual por la seleccionada?" }, vistos.Mensajes);
            Assert.NotNull(actual);
            // Assert.Same requires the very same instance, so m_persona was not even replaced by
            // an equal copy.
            Assert.Same(actual, conservada);
        }

        [Fact]
        public void RecepcionExpedientes_ActualizarSinBeneficiario_RegistraElBeneficiario()
        {
            System.Collections.Generic.List<DetalleExpediente> detalles = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (FrmExpedienteAdmisionInmR2 frm = new FrmExpedienteAdmisionInmR2())
                {
                    frm.Show();
                    Application.DoEvents();
                    frm.ctlTipoTramite.Text = "CCE";
                    // GrabarExpediente reads the private m_estado, which is set here to R1.
                    // lblCantBen at 0 records that there is no beneficiary yet.
                    typeof(FrmExpedienteAdmisionInmR2).GetField("m_estado", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, "R1");
                    Pantalla.Control<Control>(frm, "lblCantBen").Text = "0";
                    frm.ctlNroExpediente.Text = "LM240903101";
                    frm.ctlApellidoPaterno.Text = "PEREZ";
                    Pantalla.Control<Control>(frm, "ctlNombres").Text = "CARLOS";
                    Pantalla.Control<Control>(frm, "ctlSexo").Text = "M";
                    Pantalla.Control<Control>(frm, "ctlBenFechaNac").Text = "01/02/1990";
                    Pantalla.Control<Control>(frm, "ctlLugarNacimiento").Text = "COL";
                    // The migratory status is given through Tag, not text.
                    Pantalla.Control<Control>(frm, "ctlCalMig").Tag = 1;
                    Pantalla.Control<Control>(frm, "ctlNumeroDocumento").Text = "A123";
                    // GrabarExpediente takes no arguments, so Invoke gets null. Calling it
                    // directly skips the button handler.
                    typeof(FrmExpedienteAdmisionInmR2).GetMethod("GrabarExpediente", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
                }
                detalles = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente("LM240903101");
            }, dialogo: f => ((Button)f.AcceptButton).PerformClick());
            // Single requires exactly one detail row, built from the surname and names typed into
            // the form.
            Assert.Equal("PEREZ CARLOS", detalles.Select(d => d.Paterno + " " + d.Nombre).Single());
        }

        [Fact]
        public void RecepcionExpedientes_PersonaSinPasaporteActivo_NoMuestraElPasaporteDeLaAnterior()
        {
            string pasaporte = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // CARLOS holds no passport, only an active card.
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.Add(new DocPersona(new System.Guid("6f1c2a40-0000-4000-8000-000000000001"), "CE", "N0000111", true));
                using (FrmExpedienteAdmisionInmR2 frm = new FrmExpedienteAdmisionInmR2())
                {
                    frm.Show();
                    Application.DoEvents();
                    // Both members are private. The list field is replaced before each
                    // MostrarPersona call, so each call shows one person.
                    FieldInfo lista = typeof(FrmExpedienteAdmisionInmR2).GetField("v_listaPersona2", BindingFlags.NonPublic | BindingFlags.Instance);
                    MethodInfo mostrar = typeof(FrmExpedienteAdmisionInmR2).GetMethod("MostrarPersona", BindingFlags.NonPublic | BindingFlags.Instance);
                    // WANG first, with his active passport E55667788; then CARLOS.
                    lista.SetValue(frm, new System.Collections.Generic.List<Persona> { Globales.ServicioRemoto.PersonaLeer(new System.Guid("6f1c2a40-0000-4000-8000-000000000003")) });
                    mostrar.Invoke(frm, null);
                    lista.SetValue(frm, new System.Collections.Generic.List<Persona> { Globales.ServicioRemoto.PersonaLeer(new System.Guid("6f1c2a40-0000-4000-8000-000000000001")) });
                    // The second display must overwrite the first, so cmdPasaporte ends with
                    // CARLOS's active card rather than WANG's passport.
                    mostrar.Invoke(frm, null);
                    pasaporte = Pantalla.Control<Control>(frm, "cmdPasaporte").Text;
                }
            });
            // Neither display shows a message box.
            Assert.Empty(vistos.Mensajes);
            Assert.Equal("N0000111", pasaporte);
        }

        [Fact]
        public void RecepcionExpedientes_AsociarPersonaQueNoPasaLaValidacion_ConservaLaPersonaAsociada()
        {
            System.Guid carlos = new System.Guid("6f1c2a40-0000-4000-8000-000000000001");
            TramiteInm tramite = null;
            Persona conservada = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // CARLOS's Venezuelan PTP procedure, paid by him, at the beneficiary association stage; ADMIN may associate.
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // Single throws unless exactly one stage row has that id. The row is changed
                    // in place, so the server sees it immediately.
                    SimServer.Servidor.Datos.Filas.OfType<EtapaTramiteInm>().Single(e => e.IdEtapaTramite == 604).IdEtapa = 5;
                    // IdPersonaPago is a string on PagoTramite and an int on PersonaPago. Both
                    // carry 60041, which links the procedure's payment to CARLOS.
                    SimServer.Servidor.Datos.Filas.Add(new PagoTramite { NumeroTramite = "LM240060004", IdPersonaPago = "60041" });
                    SimServer.Servidor.Datos.Filas.Add(new PersonaPago { IdPersonaPago = 60041, UIdPersona = carlos });
                    SimServer.Servidor.Datos.Filas.Add(new OperadorProcedimiento(1, "ASOCIAR_EXTRAN_TRAMITE_INM"));
                }
                using (FrmExpedienteAdmisionInmR2 frm = new FrmExpedienteAdmisionInmR2())
                {
                    frm.Show();
                    Application.DoEvents();
                    FieldInfo persona = typeof(FrmExpedienteAdmisionInmR2).GetField("m_persona", BindingFlags.NonPublic | BindingFlags.Instance);
                    Pantalla.Control<Control>(frm, "lblNumTram").Text = "LM240060004";
                    persona.SetValue(frm, Globales.ServicioRemoto.PersonaLeer(carlos));
                    // cmdAsociar_Click opens FrmExtranjeroBuscar. The person picked there fails
                    // the nationality check, so both the procedure and m_persona keep CARLOS.
                    Pantalla.Pulsar(frm, "cmdAsociar_Click");
                    conservada = (Persona)persona.GetValue(frm);
                }
                tramite = Globales.ServicioRemoto.TramiteInmLeer("LM240060004", false);
            }, dialogo: f =>
            {
                // WANG, who is Chinese, picked in the search.
                ((FrmExtranjeroBuscar)f).Resultado = Globales.ServicioRemoto.PersonaLeer(new System.Guid("6f1c2a40-0000-4000-8000-000000000003"));
                f.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new[] { "Ud. no puede realizar el trámite de CCM Especial Residente por no tener nacionalidad venezolana." }, vistos.Mensajes);
            Assert.Equal(carlos, tramite.IdPersona);
            Assert.Equal(carlos, conservada.IdPersona);
        }

        [Fact]
        public void RecepcionExpedientes_NuevoConOtraPersonaQueNoPasaLaValidacion_ConservaLaPersonaElegida()
        {
            System.Guid carlos = new System.Guid("6f1c2a40-0000-4000-8000-000000000001");
            Persona conservada = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // ADMIN may associate; the payment of the procedure on the form names no one.
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    SimServer.Servidor.Datos.Filas.Add(new OperadorProcedimiento(1, "ASOCIAR_EXTRAN_TRAMITE_INM"));
                    SimServer.Servidor.Datos.Filas.Add(new PagoTramite { NumeroTramite = "LM240901001", IdPersonaPago = "60042" });
                    SimServer.Servidor.Datos.Filas.Add(new PersonaPago { IdPersonaPago = 60042 });
                }
                using (FrmExpedienteAdmisionInmR2 frm = new FrmExpedienteAdmisionInmR2())
                {
                    frm.Show();
                    Application.DoEvents();
                    frm.ctlTipoTramite.Text = "CCE";
                    BindingFlags campos = BindingFlags.NonPublic | BindingFlags.Instance;
                    FieldInfo persona = typeof(FrmExpedienteAdmisionInmR2).GetField("m_persona", campos);
                    // A new entry with CARLOS already chosen, on the form of an approved procedure read before.
                    Pantalla.Control<Control>(frm, "lblNumTram").Text = "LM240901001";
                    // _NuevoCCM set to Nuevo marks the entry as new.
                    typeof(FrmExpedienteAdmisionInmR2).GetField("_NuevoCCM", campos).SetValue(frm, "Nuevo");
                    persona.SetValue(frm, Globales.ServicioRemoto.PersonaLeer(carlos));
                    // The list holds the same Persona instance as m_persona.
                    typeof(FrmExpedienteAdmisionInmR2).GetField("v_listaPersona2", campos).SetValue(frm, new System.Collections.Generic.List<Persona> { (Persona)persona.GetValue(frm) });
                    // The procedure is read from the server, so the check sees the procedure's
                    // stored state.
                    typeof(FrmExpedienteAdmisionInmR2).GetField("m_tramiteInm", campos).SetValue(frm, Globales.ServicioRemoto.TramiteInmLeer("LM240901001", false));
                    Pantalla.Pulsar(frm, "cmdAsociar_Click");
                    conservada = (Persona)persona.GetValue(frm);
                }
            }, dialogo: f =>
            {
                ((FrmExtranjeroBuscar)f).Resultado = Globales.ServicioRemoto.PersonaLeer(new System.Guid("6f1c2a40-0000-4000-8000-000000000003"));
                f.DialogResult = DialogResult.OK;
            });
            // The refusal depends on the procedure's state, not on the picked person, and
            // m_persona stays CARLOS.
            Assert.Equal(new[] { "Sólo cuando el Trámite se encuentre en 'Estado Pendiente' se puede desasociar los datos del beneficiario con el trámite." }, vistos.Mensajes);
            Assert.Equal(carlos, conservada.IdPersona);
        }
    }
}
