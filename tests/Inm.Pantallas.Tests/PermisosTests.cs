/*
 * Drives the immigration screens for permits, the PTP and CPP status changes, card printing and
 * delivery, and the notification slips, one scenario per test, each inside Pantalla.Ejecutar,
 * which hands back the message boxes and report payloads the run produced. Every test logs in
 * first, then seeds or edits rows in SimServer.Servidor.Datos under its Cerrojo lock, types into
 * controls found by name, raises private handlers by reflection, and finally reads back through
 * Globales.ServicioRemoto what was stored. The shared rows, Globales.DependenciaConfigurada and
 * the static Configuracion._Director are common state, and the tests that change the last two set
 * them back afterwards. The xUnit collection keeps these tests from running in parallel with the
 * others in "Servidor".
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;
using static Inm.Pantallas.Tests.Pantalla;

namespace Inm.Pantallas.Tests
{
    /// <summary>Procesos > Permisos and the PTP/CPP entries of part 013 (permits, the PTP procedure, the card
    /// printing and delivery), run through their own handlers on the server stand-in.</summary>
    [Collection("Servidor")]
    public class PermisosTests
    {
        /// <summary>Logs in as ADMIN (the login's version check stopped, as ServidorEnProceso.Entrar does).</summary>
        static void Entrar()
        {
            // Called first inside every Ejecutar action, so the session exists before any screen
            // is built or any Globales.ServicioRemoto call is made.
            ServidorEnProceso.Entrar("ADMIN", "admin123");
        }

        /// <summary>
        /// Three screens in one run, sharing one message log: the expected list further down holds
        /// the contract-signing screen's three messages first, then the work permit's two, so the
        /// order of the steps below fixes the order of that list.
        /// </summary>
        [Fact]
        public void PermisosFirmarContratosYTrabajar_SinNumeroDanSuAviso_YAprobarFinalizaLaEtapaAbierta_YElListadoMuestraLosPermisos()
        {
            // DialogResult.Yes is passed as the answer for this run, which is what lets both
            // confirmations that end up in Mensajes go through to processing.
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (var frm = new FrmPermisoFirmarContratos())
                {
                    frm.Show();
                    // The first search runs with the number box still empty, which produces the
                    // first expected message before any procedure is loaded.
                    Pulsar(frm, "btnBuscar_Click");
                    Control<TextBox>(frm, "txtNumeroTramite").Text = "LM240060001";
                    // Same search again, now with a number; the Yes answer to the follow-up
                    // question is what lets the processing step below act on LM240060001.
                    Pulsar(frm, "btnBuscar_Click");
                    // Processing closes the procedure's only stage; after Ejecutar returns, that
                    // stage is read back with state "F" and finishing user id 1.
                    Pulsar(frm, "btnProcesar_Click");
                }
                // Permiso para Trabajar: with no procedure it asks for one; its procedure's intake stage is closed.
                using (Form frm = Abrir("FrmPermisoTrabajo"))
                {
                    frm.Show();
                    // Pressed before any procedure is loaded, so the only outcome expected is the
                    // prompt asking for a procedure number.
                    Pulsar(frm, "cmdAprobarWP1_Click");
                    Control tramite = Control<Control>(frm, "ctlTramite");
                    tramite.Text = "LM240060008";
                    // The Validating handler is raised directly with a fresh CancelEventArgs and
                    // the control as sender; it is what loads LM240060008 and fills the contract
                    // number and previous-permit fields read by the asserts that follow.
                    frm.GetType().GetMethod("ctlTramite_Validating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { tramite, new System.ComponentModel.CancelEventArgs() });
                    Assert.Equal("CT-0608", Control<Control>(frm, "ctlNumContrato").Text);
                    // The beneficiary's latest permit to sign contracts, the approved one a work permit needs.
                    Assert.Equal("LM240901001 APROBADO", Control<Control>(frm, "ctlPrevioNroTramite").Text + " " + Control<Control>(frm, "ctlPrevioEstado").Text);
                    // Second press, now with the procedure loaded: it asks whether to finish the
                    // RECEPCION DINM stage, and the Yes answer makes that stage read back as "F"
                    // at the end.
                    Pulsar(frm, "cmdAprobarWP1_Click");
                }
                // The provisional work permits issued in the dates asked, as their listing shows them.
                using (Form frm = Abrir("FrmListadoPermisoTrabajo"))
                {
                    frm.Show();
                    // Only the start date is set; the end date keeps whatever the picker holds
                    // when the form opens.
                    Control<DateTimePicker>(frm, "dtpDesde").Value = new DateTime(2024, 8, 1);
                    Pulsar(frm, "btnBuscar_Click");
                    DataGridView permisos = Control<DataGridView>(frm, "dgvDatos");
                    // Assert.Single fails on zero or several rows, so exactly one provisional
                    // permit must fall in the range, and its emission number is checked.
                    Assert.Equal("PTE-000601", Assert.Single(permisos.Rows.Cast<DataGridViewRow>()).Cells["sNumeroEmision"].Value);
                }
            }, DialogResult.Yes);
            // Order matters: the sequence is the contract screen's empty search, its confirmation
            // and its result, then the work permit's missing-number prompt and its stage question.
            Assert.Equal(new[] { "Ingrese el número de trámite.", "¿Desea continuar con el trámite LM240060001?", "Proceso realizado.",
                "Ingrese un Número de Trámite", "¿ Desea finalizar la Etapa  RECEPCION DINM ?" }, vistos.Mensajes);
            // Assert.Single also proves that processing did not add a second stage to the
            // procedure.
            EtapaTramiteInm etapa = Assert.Single(Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240060001"));
            Assert.Equal("F", etapa.Estado);
            Assert.Equal(1, etapa.IdUsrFinaliza);
            // The work permit's procedure also ends with one stage, already finished by the
            // approval above.
            Assert.Equal("F", Assert.Single(Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240060008")).Estado);
        }

        /// <summary>
        /// Three PTP screens are opened in turn and each triggers a procedure search dialog, which
        /// the callback answers differently by call count: the first is closed empty, the second
        /// picks LM240060004 and the third LM240060007.
        /// </summary>
        [Fact]
        public void PTPVenezolanosYPadres_SinTipoDeCalidadDaSuAviso_YGrabanLosDatosDeLaResolucion()
        {
            // Captured from a label, not a message box, so it is kept in its own variable and
            // checked apart from vistos.Mensajes.
            string aviso = null;
            int busquedas = 0;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // As the menu opens it: with no number, the search comes up first; the first one is closed.
                using (var frm = new FrmPermTempPermVen())
                {
                    frm.Show();
                    // DoEvents pumps the pending window messages so the opening work, including
                    // the search dialog, is finished before any button is pressed.
                    Application.DoEvents();
                    // Saving with no procedure and no status type selected writes its warning into
                    // label1 rather than raising a message box.
                    Pulsar(frm, "CmdGrabar_Click");
                    aviso = Control<Label>(frm, "label1").Text;
                    // The legal representative's search needs a procedure too.
                    Pulsar(frm, "btnRepLegal2_Click");
                }
                using (var frm = new FrmPermTempPermVen())
                {
                    frm.Show();
                    Application.DoEvents();
                    // The second search picked LM240060004, and the new status code already reads
                    // PTP once the screen has loaded it.
                    Assert.Equal("PTP", Control<Control>(frm, "ctlCodCalmigNueva").Text);
                    Control<CheckBox>(frm, "chkInterdicto").Checked = true;
                    Control<Control>(frm, "txtVinculoFam").Text = "HIJO";
                    // Saves the interdiction flag and the family link; no legal representative was
                    // searched for, so the record read back keeps nIdRepresentLeg null.
                    Pulsar(frm, "btnGrabarRL_Click");
                }
                // Its sister for foreign parents of Peruvian children records the interdicted child.
                using (var frm = new FrmPermTempPermEHP())
                {
                    frm.Show();
                    Application.DoEvents();
                    Control<CheckBox>(frm, "chkInterdicto").Checked = true;
                    // The third search picked LM240060007; only the interdiction flag is saved
                    // here, and the final assert checks it on that procedure.
                    Pulsar(frm, "btnGrabInterd_Click");
                }
            }, DialogResult.OK, f =>
            {
                Assert.Equal("FrmTramiteBuscar", f.GetType().Name);
                // Trace of the counter: on the first call busquedas++ yields 0, the dialog is
                // closed and the count becomes 1; the second call yields 1 and leaves 2, so
                // LM240060004 is typed; the third leaves 3 and types LM240060007.
                if (busquedas++ == 0) { Pulsar(f, "cmdCerrar_Click"); return; }
                Control<Control>(f, "ctlNumeroExpediente").Text = busquedas == 2 ? "LM240060004" : "LM240060007";
                // The search is run before accepting so the dialog holds a found procedure when
                // cmdAceptar is pressed.
                Pulsar(f, "cmdBuscarExpendiente_Click");
                Pulsar(f, "cmdAceptar_Click");
            });
            Assert.Equal("Debe Seleccionar el Tipo de Calidad Migratoria.", aviso);
            // Each "Registro Grabado." comes from one successful save, the representative data
            // first and the interdiction second; the label warning is not part of this list.
            Assert.Equal(new[] { "No existe ningún Trámite seleccionado", "Registro Grabado.", "Registro Grabado." }, vistos.Mensajes);
            // LeerPermTempPerma reads back the resolution data stored for the procedure by the
            // second screen.
            PermTempPermaResol resol = Globales.ServicioRemoto.LeerPermTempPerma("LM240060004");
            Assert.True(resol.bInterdicto);
            Assert.Equal("HIJO", resol.sVincFamiliar);
            Assert.Null(resol.nIdRepresentLeg);
            Assert.True(Globales.ServicioRemoto.LeerPermTempPerma("LM240060007").bInterdicto);
        }

        /// <summary>
        /// Checks the Peruvian-child rule when a non-Peruvian child is listed first: two adult
        /// children of the applicant are added, Colombian then Peruvian, and ValidaFamiliarPeruano2
        /// must still return true.
        /// </summary>
        [Fact]
        public void PTPExtranjeroConHijos_UnHijoExtranjeroAntesDelPeruano_ElPeruanoCalifica()
        {
            bool califica = false;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The applicant's two adult children: the first Colombian, the second Peruvian.
                Guid madre = new Guid("6f1c2a40-0000-4000-8000-000000000002");
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // IdParentesco 2 with birth years 2000 and 2002 gives two adult children; the
                    // Colombian one is added first so that it is met first in the list.
                    SimServer.Servidor.Datos.Filas.Add(new Familiar { IdFamiliar = 60701, IdPersona = madre, IdParentesco = 2, Paterno = "GOMEZ", Nombre = "ANA", FechaNacimiento = new DateTime(2000, 1, 5), IdPaisNacionalidad = "COL", Activo = true });
                    SimServer.Servidor.Datos.Filas.Add(new Familiar { IdFamiliar = 60702, IdPersona = madre, IdParentesco = 2, Paterno = "GOMEZ", Nombre = "LUIS", FechaNacimiento = new DateTime(2002, 3, 9), IdPaisNacionalidad = "PER", Activo = true });
                }
                using (var frm = new FrmPermTempPermEHP())
                {
                    frm.Show();
                    Application.DoEvents();
                    Control<CheckBox>(frm, "chkInterdicto").Checked = true;
                    // The private check takes no arguments, hence the null argument array; its
                    // boxed result is unboxed to bool.
                    califica = (bool)frm.GetType().GetMethod("ValidaFamiliarPeruano2", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
                }
            }, DialogResult.OK, BuscarTramite("LM240060007"));
            // No message box appears, so the check ran without any warning.
            Assert.Empty(vistos.Mensajes);
            Assert.True(califica);
        }

        /// <summary>
        /// Prints the application form for a procedure whose applicant has one Peruvian child and
        /// verifies that the child's data and document numbers reach the report payload.
        /// </summary>
        [Fact]
        public void PTPExtranjeroConHijos_ElFormularioLlevaLosDatosDelHijoPeruano()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                Guid madre = new Guid("6f1c2a40-0000-4000-8000-000000000002");
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // One child with IdParentesco 1, born in 2015, with both father's and mother's
                    // surnames and sex "M", which the report is expected to spell out as
                    // MASCULINO.
                    SimServer.Servidor.Datos.Filas.Add(new Familiar { IdFamiliar = 60702, IdPersona = madre, IdParentesco = 1, Paterno = "GOMEZ", Materno = "RODRIGUEZ", Nombre = "LUIS", Sexo = "M", IdPaisNacimiento = "PER", FechaNacimiento = new DateTime(2015, 3, 9), IdPaisNacionalidad = "PER", Activo = true });
                    // The child's documents are tied to it by IdFamiliar 60702; the DNI number is
                    // expected in HijoPerNumDNI and the PNA number in AcParNac.
                    SimServer.Servidor.Datos.Filas.Add(new DocFamiliar(60702, "DNI", "76543210", true));
                    SimServer.Servidor.Datos.Filas.Add(new DocFamiliar(60702, "PNA", "PN-2015-0309", false));
                }
                using (var frm = new FrmPermTempPermEHP())
                {
                    frm.Show();
                    Application.DoEvents();
                    Button imprimir = Control<Button>(frm, "btnImprForm");
                    // The Tag is set on the button and the same button is passed as sender, so the
                    // handler sees it whether it reads the sender or the control.
                    imprimir.Tag = "directo";
                    Pulsar(frm, "btnImprForm_Click", imprimir);
                }
            }, DialogResult.OK, BuscarTramite("LM240060007"));
            // Exactly one report is produced; it is captured as JSON-like text, which is why the
            // checks below are substring matches with escaped quotes.
            string formulario = Assert.Single(vistos.Reportes);
            Assert.Contains("\"HijoPerApPat\": \"GOMEZ\", \"HijoPerApMat\": \"RODRIGUEZ\", \"HijoPerNomb\": \"LUIS\", \"HijoPerSexo\": \"MASCULINO\"", formulario);
            Assert.Contains("\"HijoPerNumDNI\": \"76543210\"", formulario);
            Assert.Contains("\"AcParNac\": \"PN-2015-0309\"", formulario);
        }

        /// <summary>
        /// The pre-registration listing finds a record by code only once the code is complete, and
        /// the evaluation screen then saves a permanence of 2 with requested status 409.
        /// </summary>
        [Fact]
        public void PTPRS109_LaPreinscripcionSeHallaPorCodigo_YLaEvaluacionGrabaLaPermanencia()
        {
            string[] hallados = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (Form frm = Abrir("FrmListadoIniciaPTP"))
                {
                    frm.Show();
                    // Searching with the code box empty yields "Código Incompleto", the only
                    // message the run records.
                    Pulsar(frm, "BtnBuscar_Click");
                    Control<Control>(frm, "TxtCodigoPre").Text = "PTP0601";
                    Pulsar(frm, "BtnBuscar_Click");
                    DataGridViewRow preinscrito = Assert.Single(Control<DataGridView>(frm, "DgBeneficiario").Rows.Cast<DataGridViewRow>());
                    DataGridViewRow persona = Assert.Single(Control<DataGridView>(frm, "DgCoincidencias").Rows.Cast<DataGridViewRow>());
                    // Both grids must hold exactly one row: the pre-registered record and the
                    // single matching person, whose id is turned into text to compare with the
                    // Guid string below.
                    hallados = new[] { (string)preinscrito.Cells["sCodigo"].Value, persona.Cells["uIdPersona"].Value.ToString() };
                }
                // The evaluation screen, as the admission screen opens it with the procedure's number.
                using (var frm = new FrmPermisoTemporalPermanencia("LM240060005"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Assert.Equal("PTP", Control<Control>(frm, "ctlCodCalmigNueva").Text);
                    Control<Control>(frm, "ctlTiempoVisa").Text = "2";
                    // Any dialog opened while saving is accepted through cmdAceptar by the
                    // callback passed to Ejecutar.
                    Pulsar(frm, "CmdGrabar_Click");
                }
            }, DialogResult.OK, f => Pulsar(f, "cmdAceptar_Click"));
            Assert.Equal(new[] { "Código Incompleto" }, vistos.Mensajes);
            Assert.Equal(new[] { "PTP0601", "6f1c2a40-0000-4000-8000-000000000001" }, hallados);
            CambioCalMig cambio = Globales.ServicioRemoto.CambioCalMigLeer("LM240060005", false);
            // The status shown as PTP is stored by its numeric id, 409, as the requested status.
            Assert.Equal(409, cambio.IdCalSolicitada);
            Assert.Equal(2, cambio.Permanencia);
        }

        /// <summary>
        /// After every CambioCalMig row for the procedure is removed, saving on the evaluation
        /// screen has to create a new change of status carrying the typed permanence.
        /// </summary>
        [Fact]
        public void PermisoTemporalPermanencia_SinCambioGrabado_RegistraLaPermanenciaEscrita()
        {
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The procedure with no status change on record yet: saving registers a new one.
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.RemoveAll(f => f is CambioCalMig c && c.NumeroTramite == "LM240060005");
                using (var frm = new FrmPermisoTemporalPermanencia("LM240060005"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Control<Control>(frm, "cmdTipoCalidad").Text = "T";
                    Control<Control>(frm, "ctlCodCalmigNueva").Text = "PTP";
                    // Text holds the code the user sees and Tag the id 409, the same id the
                    // previous test found stored as IdCalSolicitada, so both are set.
                    Control<Control>(frm, "ctlCodCalmigNueva").Tag = 409;
                    Control<Control>(frm, "ctlTiempoVisa").Text = "2";
                    Pulsar(frm, "CmdGrabar_Click");
                }
            }, DialogResult.OK, f => Pulsar(f, "cmdAceptar_Click"));
            Assert.Equal(2, Globales.ServicioRemoto.CambioCalMigLeer("LM240060005", false).Permanencia);
        }

        /// <summary>
        /// The Interpol card screen refuses a save without a card number, stores the number in
        /// upper case, and shows the saved state again when reopened.
        /// </summary>
        [Fact]
        public void FichaInterpol_SinNumeroDaSuAviso_YElEstadoGrabadoSeVeAlVolver()
        {
            string estado = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // As the PTP screens open it for their procedure.
                TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer("LM240060003", true);
                using (var frm = new FrmFichaInterpol(tramite))
                {
                    frm.Show();
                    // The first save has no card number yet and produces the only message the run
                    // records.
                    Pulsar(frm, "cmdGrabar_Click");
                    Control<Control>(frm, "ctlCodigoRecepcion").Text = "fi-0603";
                    // Index 1 of the state list is the entry that reads "APROBADO" when the screen
                    // is opened again below.
                    Control<ComboBox>(frm, "ctlEstado").SelectedIndex = 1;
                    Pulsar(frm, "cmdGrabar_Click");
                    // The lowercase input comes back upper-cased in the form's public
                    // sNumeroTramite.
                    Assert.Equal("FI-0603", frm.sNumeroTramite);
                }
                // A fresh form on the same procedure object, so the state it shows can only come
                // from what was stored, not from the first form's controls.
                using (var frm = new FrmFichaInterpol(tramite))
                {
                    frm.Show();
                    estado = Control<ComboBox>(frm, "ctlEstado").Text;
                }
            });
            Assert.Equal(new[] { "Ingrese el número de la Ficha Interpol." }, vistos.Mensajes);
            Assert.Equal("APROBADO", estado);
        }

        /// <summary>
        /// The second machine-readable line of the CPP card must carry the card's expiry, not
        /// another date of the procedure.
        /// </summary>
        [Fact]
        public void ImpresionCarnesCPP_SegundaLineaMRV_LlevaElVencimientoDelCarne()
        {
            string linea = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (Form frm = Abrir("FrmImpresionCCPP"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Control nro = Control<Control>(frm, "ctlNroTramite");
                    nro.Text = "LM240060002";
                    // The Validated handler receives the number control as sender, the way the
                    // control raises it, and loads the procedure into the screen.
                    Pulsar(frm, "ctlNroTramite_Validated", nro);
                    // The private line builder is called with the procedure number; its string
                    // result is checked outside Ejecutar.
                    linea = (string)frm.GetType().GetMethod("MRVLine2", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { "LM240060002" });
                }
            });
            // Sex, the card's expiry (2028-08-02) and its check digit, as the OCR lines of the card give them.
            Assert.Equal("M2808026", linea.Substring(20, 8));
        }

        /// <summary>
        /// Runs once for the single PTP card screen and once for the bulk one; both must fill the
        /// same OCR label in the same way.
        /// </summary>
        [Theory]
        [InlineData("FrmImpresionCPTP")]
        [InlineData("FrmImpresionCPTPMasivo")]
        public void ImpresionCarnesPTP_SegundaLineaMRV_LlevaElVencimientoDelCarne(string pantalla)
        {
            string linea = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                // Not shown: the bulk screen's Load takes the first row of a queue it is given.
                using (Form frm = Abrir(pantalla))
                {
                    // These forms are never shown; the line is read straight from the label the
                    // Validated handler fills.
                    Control nro = Control<Control>(frm, "ctlNroTramite");
                    nro.Text = "LM240060006";
                    Pulsar(frm, "ctlNroTramite_Validated", nro);
                    linea = Control<Label>(frm, "lblOCRB2").Text;
                }
            });
            // Sex, the card's expiry (2028-08-06) and its check digit.
            Assert.Equal("M2808060", linea.Substring(20, 8));
        }

        /// <summary>
        /// Covers the refusal without a resolution, the CPP preview with its three MRZ lines and
        /// report, and the PTP front and back previews; five messages and three reports are
        /// expected in that order.
        /// </summary>
        [Fact]
        public void ImpresionCarnesCPPyPTP_LaVistaPreviaLlevaLosDatosYLasLineasMRZDelCarne()
        {
            string[] lineas = null;
            string sinResolucion = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The login of the director whose signature the card carries (a registry setting of the station).
                FieldInfo director = typeof(Configuracion).GetField("_Director", BindingFlags.NonPublic | BindingFlags.Static);
                object antes = director.GetValue(null);
                // Set before any screen opens and put back in the finally block even if an
                // assertion inside fails, so later tests see the old value.
                director.SetValue(null, "DIRECTOR");
                try
                {
                    // Without its resolution on record the number is refused: the card lines stay blank.
                    DocumentoOficial resolucion;
                    lock (SimServer.Servidor.Datos.Cerrojo)
                        resolucion = SimServer.Servidor.Datos.Filas.OfType<DocumentoOficial>().Single(d => d.IdDocOficial == "601");
                    // With the wrong document type the procedure has no resolution: the
                    // notification-slip message is shown and the first OCR line stays as its
                    // placeholder.
                    resolucion.IdDocumento = "OTRO";
                    using (Form frm = Abrir("FrmImpresionCCPP"))
                    {
                        frm.Show();
                        Control nro = Control<Control>(frm, "ctlNroTramite");
                        nro.Text = "LM240060002";
                        Pulsar(frm, "ctlNroTramite_Validated", nro);
                        sinResolucion = Control<Label>(frm, "lblOCRB1").Text;
                    }
                    // Set back before the next screen opens, so the second CPP form finds the
                    // resolution and fills real MRZ lines.
                    resolucion.IdDocumento = "RESOLGERENCPTP";
                    using (Form frm = Abrir("FrmImpresionCCPP"))
                    {
                        frm.Show();
                        Application.DoEvents();
                        Control nro = Control<Control>(frm, "ctlNroTramite");
                        nro.Text = "LM240060002";
                        Pulsar(frm, "ctlNroTramite_Validated", nro);
                        // The queue box is ticked before sending, so the procedure goes to the
                        // queue grid read next.
                        Control<CheckBox>(frm, "chkCE_Cola").Checked = true;
                        Pulsar(frm, "cmdEnviarCola_Click");
                        DataGridView cola = Control<DataGridView>(frm, "grdColaCE");
                        // Column 3 of the only queued row holds the card number that later appears
                        // in the report as NroCE.
                        Assert.Equal("000601234", Assert.Single(cola.Rows.Cast<DataGridViewRow>()).Cells[3].Value);
                        cola.Rows[0].Selected = true;
                        // Picking the first printer is what produces the printer-model message
                        // recorded between the refusal and the CPP preview.
                        Control<ComboBox>(frm, "cbImpresoraLista").SelectedIndex = 0;
                        Pulsar(frm, "cmdPreviewCE_Click");
                        // The three OCR labels are read after the preview, once it has filled
                        // them, for comparison with the report.
                        lineas = new[] { "lblOCRB1", "lblOCRB2", "lblOCRB3" }.Select(l => Control<Label>(frm, l).Text).ToArray();
                    }
                    // The PTP card: its own machine-readable lines, a barcode of the card number, front and back.
                    using (Form frm = Abrir("FrmImpresionCPTP"))
                    {
                        frm.Show();
                        Control nro = Control<Control>(frm, "ctlNroTramite");
                        nro.Text = "LM240060006";
                        Pulsar(frm, "ctlNroTramite_Validated", nro);
                        Control<CheckBox>(frm, "chkCE_Cola").Checked = true;
                        Pulsar(frm, "cmdEnviarCola_Click");
                        // Cleared for the next number, as a user does: the queue stays and is previewed.
                        Pulsar(frm, "cmdLimpiar_Click");
                        Control<DataGridView>(frm, "grdColaCE").Rows[0].Selected = true;
                        // The PTP preview yields two reports and two messages, front first and
                        // back second.
                        Pulsar(frm, "cmdPreviewCE_Click");
                    }
                }
                finally { director.SetValue(null, antes); }
            });
            // The blank first line: document type, country, then zeros and fillers where the
            // number would go.
            Assert.Equal("I<PER0000000000<<<<<<<<<<<<<<<", sinResolucion);
            Assert.Equal(new[] { "El trámite no tiene registrada la Cédula de Notificación",
                "Ha seleccionado el modelo de impresora Impresora de tarjetas", "Listo para visualizar el Carné CPP.",
                "Listo para visualizar el ANVERSO del Carné PTP.", "Listo para visualizar el REVERSO del Carné PTP." }, vistos.Mensajes);
            // The MRZ of DV1Generator: document number with its check digit, birth date, sex, expiry, nationality; names.
            Assert.Equal(new[] { "CPVEN0006012340<<<<<<<<<<<<<<<", "8503149M2808026VEN<<<<<<<<<<<", "PEREZ<<CARLOS<<<<<<<<<<<<<<<<<" }, lineas);
            // One CPP report followed by the two PTP ones, front and back, in that order.
            Assert.Equal(3, vistos.Reportes.Count);
            string reporte = vistos.Reportes[0];
            Assert.Contains("\"report\": \"rptCPPMayorEdad\"", reporte);
            Assert.Contains("\"Apellidos\": \"PEREZ GOMEZ\", \"Nombres\": \"CARLOS\"", reporte);
            Assert.Contains("\"NroCE\": \"000601234\"", reporte);
            // Issued today: the day is today's too, not the day of the card's emission (02/08/2024).
            Assert.Contains("\"FExpedicion\": \"" + DateTime.Today.ToString("dd") + " ", reporte);
            // The report's three lines must be exactly the label texts read earlier, in the same
            // order.
            Assert.Contains("\"Linea1\": \"" + lineas[0] + "\", \"Linea2\": \"" + lineas[1] + "\", \"Linea3\": \"" + lineas[2] + "\"", reporte);
            Assert.Contains("\"report\": \"rptCPTPAnverso\"", vistos.Reportes[1]);
            Assert.Contains("\"report\": \"rptCPTPReverso\"", vistos.Reportes[2]);
            // Skip(1) leaves the front and back PTP reports, which must both carry the same card
            // number and MRZ lines.
            foreach (string ptp in vistos.Reportes.Skip(1))
            {
                Assert.Contains("\"NroCE\": \"000603456\"", ptp);
                Assert.Contains("\"Linea1\": \"C<PERPEREZ<GOMEZ<<CARLOS<<<<<<<<<<<<\", \"Linea2\": \"0006034564VEN8503149M", ptp);
                // Only the barcode's leading "<" is checked, not its full content.
                Assert.Contains("\"CodigoBarra\": \"<", ptp);
            }
        }

        /// <summary>
        /// Delivering the PTP card finishes the procedure's delivery stage, stage 15, and leaves
        /// only that one stage on record.
        /// </summary>
        [Fact]
        public void EntregaCarnePTP_FinalizaLaEtapaDeEntregaDelTramite()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (var frm = new FrmEntregaCarnetPTP())
                {
                    frm.Show();
                    Control<TextBox>(frm, "txtNumeroTramite").Text = "LM240060003";
                    Pulsar(frm, "btnBuscar_Click");
                    // Processing is confirmed by the Yes answer given to this run.
                    Pulsar(frm, "btnProcesar_Click");
                    // The grid is bound to the stage objects, so DataBoundItem gives the stage
                    // whose state is checked right after processing.
                    Assert.Equal("F", ((EtapaTramiteInm)Control<DataGridView>(frm, "dgvEtapas").Rows[0].DataBoundItem).Estado);
                }
            }, DialogResult.Yes);
            // The question and the result message, in that order, are the only messages.
            Assert.Equal(new[] { "¿Desea continuar con el trámite LM240060003?", "Proceso realizado." }, vistos.Mensajes);
            EtapaTramiteInm entrega = Assert.Single(Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240060003"));
            Assert.Equal(15, entrega.IdEtapa);
            Assert.Equal("F", entrega.Estado);
        }
    
        /// <summary>
        /// With no person loaded, the private previous-procedure lookup is invoked directly; the
        /// only thing checked is that no message box appears.
        /// </summary>
        [Fact]
        public void PermisoTrabajo_SinPersonaCargada_LaBusquedaDelTramitePrevioNoConsultaNada()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (Form frm = Abrir("FrmPermisoTrabajo"))
                {
                    frm.Show();
                    frm.GetType().GetMethod("TramPre1", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
                }
            });
            Assert.Empty(vistos.Mensajes);
        }

        /// <summary>
        /// The same check for the lookup of the previous approved procedure: nothing loaded, and no
        /// message box may appear.
        /// </summary>
        [Fact]
        public void PermisoTrabajo_SinPersonaCargada_LaBusquedaDelTramitePrevioAprobadoNoConsultaNada()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (Form frm = Abrir("FrmPermisoTrabajo"))
                {
                    frm.Show();
                    frm.GetType().GetMethod("TramPre2", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
                }
            });
            Assert.Empty(vistos.Mensajes);
        }

        /// <summary>
        /// Creates a work permit from scratch: the initial fee's receipt is typed on the payments
        /// page, a procedure number is generated, and the new procedure is read back with its
        /// payment and first stage.
        /// </summary>
        [Fact]
        public void PermisoTrabajo_ReciboConfirmadoYNumeroGenerado_RegistraElTramiteConSuPagoYLoCarga()
        {
            // Collects the number shown in each number dialog the callback sees, in order.
            var mostrados = new System.Collections.Generic.List<string>();
            string numero = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (Form frm = Abrir("FrmPermisoTrabajo"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // A new permit: the payments page lists the initial fee; its bank receipt typed in its cell.
                    Control<Torbeto.Sim.Interfaz.Comun.Wizard.Wizard>(frm, "ctlWizard").Next();
                    DataGridView pagos = Control<DataGridView>(frm, "gridPagos");
                    DataGridViewRow fila = Assert.Single(pagos.Rows.Cast<DataGridViewRow>());
                    // (Under Mono the bound grid's RowsAdded, which seeds these cells, does not run.)
                    fila.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                    // The verification code starts empty; the first dialog shows 4, and that is
                    // the code stored with the payment.
                    fila.Cells["CodVerificacion"].Value = "";
                    fila.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = "2024";
                    fila.Cells["MesReciboDataGridViewTextBoxColumn"].Value = "09";
                    fila.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = "10";
                    // The receipt number goes in through the editing control, between BeginEdit
                    // and EndEdit, as a user typing in the cell would, so the grid's own commit
                    // runs.
                    pagos.CurrentCell = fila.Cells["nroReciboDataGridViewTextBoxColumn"];
                    pagos.BeginEdit(true);
                    pagos.EditingControl.Text = "33001";
                    pagos.EndEdit();
                    // Row validation is raised directly for row 0 so the form checks the typed
                    // receipt before the number is requested.
                    frm.GetType().GetMethod("gridPagos_RowValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { pagos, new DataGridViewCellCancelEventArgs(0, 0) });
                    // Asks the Yes-answered question recorded in Mensajes and then opens the
                    // number dialogs handled below.
                    Pulsar(frm, "cmdObtenerNumExp_Click");
                    numero = Control<Control>(frm, "ctlTramite").Text;
                }
            }, DialogResult.Yes, f =>
            {
                // The number dialog: the receipt's verification code confirmed (Sí), then the new number accepted.
                mostrados.Add(Control<Control>(f, "ctlNumero").Text);
                ((Button)f.AcceptButton).PerformClick();
            });
            // Two dialogs were seen: "4", then the same number that ended up in ctlTramite.
            Assert.Equal(new[] { "4", numero }, mostrados);
            Assert.Equal(new[] { "¿Desea generar un Número de Expediente\n para el Trámite ? " }, vistos.Mensajes);
            Assert.Equal(60, Globales.ServicioRemoto.TramiteInmLeer(numero, false).IdTipoTramite);
            Pagos pago = Assert.Single(Globales.ServicioRemoto.PagosBuscarPorTramite(numero));
            // Fee type, receipt and code are joined with spaces: "01", the receipt 33001 stored as
            // the six-digit "033001", then "4".
            Assert.Equal("01 033001 4", pago.IdTipoPago + " " + pago.NroRecibo + " " + pago.CodVerificacion);
            // The new procedure starts with a single stage, stage 25.
            Assert.Equal(25, Assert.Single(Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(numero)).IdEtapa);
        }

        /// <summary>
        /// A holder with no card and no migration movement must show zero extensions when the slip
        /// loads the holder's card data.
        /// </summary>
        [Fact]
        public void CedulaNotificacion_TitularSinCarneProrrogaNiMovimiento_CuentaCeroProrrogas()
        {
            string prorrogas = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                Guid titular = new Guid("6f1c2a40-0000-4000-8000-000000000003");
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // The file for LM240060008, which the slip's constructor is pointed at.
                    SimServer.Servidor.Datos.Filas.Add(new Expediente { NumeroExpediente = "LM240060008", NumeroTramite = "LM240060008", IdTipoTramite = 60, IdDependencia = "27", CodigoArea = "INM" });
                    // The holder has no card and no migration movement on record.
                    SimServer.Servidor.Datos.Filas.RemoveAll(f => f is CarnetExtranjeria && ((CarnetExtranjeria)f).IdPersona == titular || f is MovMigra && ((MovMigra)f).IdPersona == titular);
                }
                using (Form frm = new FrmCedulaNotificacion("LM240060008", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The card-data loader is called with the holder's id; its extension count
                    // goes into lblnumpro, which must read "0".
                    frm.GetType().GetMethod("CargarDatosCarExt", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { titular });
                    prorrogas = Control<Control>(frm, "lblnumpro").Text;
                }
            });
            Assert.Equal("0", prorrogas);
        }

        /// <summary>The mailbox notice the PTP card printing sends after a print, for a duplicate of a permanence card
        /// (type 122): its own subject and notice type, as the CPP card printing sends them.</summary>
        [Fact]
        public void ImpresionCPTP_AvisoAlBuzonDeUnDuplicadoDeCarnePermanencia_LlevaSuAsuntoYTipo()
        {
            // Holds the notice the print step writes to the shared rows, read back under the lock.
            Torbeto.Sim.Entidad.Sine.Entity.Notificacion aviso = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // Procedure type 122 is added so that the duplicate procedure LM240000207 has
                    // a described type when the notice is built.
                    SimServer.Servidor.Datos.Filas.Add(new TipoTramite { IdTipoTramite = 122, Descripcion = "DUPLICADO DE CARNE DE PERMANENCIA POR RESOLUCION", Sigla = "DCP", Activo = true });
                    // An e-mail on the holder, which the other notice tests treat as having a
                    // mailbox, so a notice is produced.
                    SimServer.Servidor.Datos.De<Extranjero>().Single(p => p.IdPersona == new Guid("6f1c2a40-0000-4000-8000-000000000003")).Email = "li.wang@example.com";
                }
                using (Form frm = Abrir("FrmImpresionCPTP"))
                {
                    frm.Show();
                    TramiteInm duplicado = Globales.ServicioRemoto.TramiteInmLeer("LM240000207", true);
                    // The form's private m_tramite is set to the same procedure passed to the
                    // sender, so both agree on what was printed.
                    frm.GetType().GetField("m_tramite", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, duplicado);
                    frm.GetType().GetMethod("GeneraEnvioBuzonElectronicoModDatosRCE", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { duplicado });
                }
                lock (SimServer.Servidor.Datos.Cerrojo)
                    aviso = (Torbeto.Sim.Entidad.Sine.Entity.Notificacion)((SimServer.Registro)Assert.Single(SimServer.Servidor.Datos.De(null, "NotificacionSine"))).Campos["Notificacion"];
            }, DialogResult.Yes);
            Assert.Equal("DUPLICADO DE CARNÉ TEMPORAL DE PERMANENCIA N° TRAMITE LM240000207", aviso.strAsunto);
            // The notice type must be the CPP-duplicate value of TipoTramiteNot, matching the
            // subject above.
            Assert.Equal((int)Torbeto.Sim.Entidad.Sine.Entity.TipoTramiteNot.DuplicadoCPP, aviso.tipoNotificacion);
        }

        /// <summary>
        /// With both a visa and a newer change of status on record, the extension's expiry is one
        /// year past the change of status, not past the visa.
        /// </summary>
        [Fact]
        public void CedulaNotificacion_ProrrogaConVisaProrrogaYCambioDeCalidadMasReciente_VenceSegunElCambioDeCalidad()
        {
            string vence = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                Guid titular = new Guid("6f1c2a40-0000-4000-8000-000000000003");
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // The holder's residence extension LM240001303 (5 Aug), with no card; a visa of 6 Aug and the
                    // change of status LM240001305 of 7 Aug, the newest, are the other procedures on record.
                    SimServer.Servidor.Datos.Filas.RemoveAll(f => f is CarnetExtranjeria && ((CarnetExtranjeria)f).IdPersona == titular
                        || f is TramiteInm && ((TramiteInm)f).IdPersona == titular && ((TramiteInm)f).IdTipoTramite == 55);
                    // A visa of 6 August expiring 1 March 2025, older than the change of status,
                    // so it must lose.
                    SimServer.Servidor.Datos.Filas.Add(new Visa { NumeroTramite = "LM240001306", IdPersona = titular, IdTipoTramite = 55, EstadoActual = "A", FechaHora = new DateTime(2024, 8, 6, 9, 0, 0), FechaVencimiento = new DateTime(2025, 3, 1), IdMotivoVisa = 1 });
                    // The change of status LM240001305 now expires on 20 August 2025; one year on
                    // gives the date asserted at the end.
                    SimServer.Servidor.Datos.De<CambioCalMig>().Single(c => c.NumeroTramite == "LM240001305").FechaVencimiento = new DateTime(2025, 8, 20);
                }
                using (Form frm = new FrmCedulaNotificacion("LM240060008", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The slip was opened for LM240060008; its number label is switched to the
                    // extension before the holder's data is loaded.
                    Control<Control>(frm, "lblNumeroTramite").Text = "LM240001303";
                    frm.GetType().GetMethod("CargarDatosCarExt", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { titular });
                    vence = Control<Control>(frm, "ctlFechaProrroga").Text;
                }
            });
            // One year on the change of status's expiry, not on the older visa's.
            Assert.StartsWith("20/08/2026", vence);
        }

        /// <summary>
        /// The visa slip screen must reach the same date as the plain slip from the same rows.
        /// </summary>
        [Fact]
        public void CedulaNotificacionVisa_ProrrogaConVisaProrrogaYCambioDeCalidadMasReciente_VenceSegunElCambioDeCalidad()
        {
            string vence = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                Guid titular = new Guid("6f1c2a40-0000-4000-8000-000000000003");
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // As in the case above: LM240001303 (5 Aug), a visa of 6 Aug and the change of status of 7 Aug.
                    SimServer.Servidor.Datos.Filas.RemoveAll(f => f is CarnetExtranjeria && ((CarnetExtranjeria)f).IdPersona == titular
                        || f is TramiteInm && ((TramiteInm)f).IdPersona == titular && ((TramiteInm)f).IdTipoTramite == 55);
                    SimServer.Servidor.Datos.Filas.Add(new Visa { NumeroTramite = "LM240001306", IdPersona = titular, IdTipoTramite = 55, EstadoActual = "A", FechaHora = new DateTime(2024, 8, 6, 9, 0, 0), FechaVencimiento = new DateTime(2025, 3, 1), IdMotivoVisa = 1 });
                    SimServer.Servidor.Datos.De<CambioCalMig>().Single(c => c.NumeroTramite == "LM240001305").FechaVencimiento = new DateTime(2025, 8, 20);
                }
                using (Form frm = new FrmCedulaNotificacionVisa("LM240060008", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    Control<Control>(frm, "lblNumeroTramite").Text = "LM240001303";
                    frm.GetType().GetMethod("CargarDatosCarExt", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { titular });
                    vence = Control<Control>(frm, "ctlFechaProrroga").Text;
                }
            });
            Assert.StartsWith("20/08/2026", vence);
        }

        /// <summary>
        /// Opening the visa slip for a visa procedure loads that procedure's number into
        /// ctlNroInterno, with no message box.
        /// </summary>
        [Fact]
        public void CedulaNotificacionVisa_AlAbrirse_CargaElTramiteDeLaVisa()
        {
            string interno = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.Add(new Expediente { NumeroExpediente = "LM240000405", NumeroTramite = "LM240000405", IdTipoTramite = 55, IdDependencia = "27", CodigoArea = "INM" });
                using (Form frm = new FrmCedulaNotificacionVisa("LM240000405", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    interno = Control<Control>(frm, "ctlNroInterno").Text;
                }
            });
            Assert.Equal("LM240000405", interno);
            Assert.Empty(vistos.Mensajes);
        }

        /// <summary>
        /// Printing the slip of an approved work permit sends a mailbox notice whose attachment is
        /// the full exported file.
        /// </summary>
        [Fact]
        public void CedulaDeUnPermisoDeTrabajoAprobado_AdjuntaAlBuzonElPdfExportadoCompleto()
        {
            byte[] adjunto = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The work permit approved in Lima, on file, and its holder with a mailbox (an e-mail on record).
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    TramiteInm permiso = SimServer.Servidor.Datos.De<TramiteInm>().Single(t => t.NumeroTramite == "LM240060008");
                    // State "A" and dependency "25" on the permit, matching the file added next
                    // and the station dependency set below.
                    permiso.EstadoActual = "A";
                    permiso.IdDependencia = "25";
                    SimServer.Servidor.Datos.Filas.Add(new Expediente { NumeroExpediente = "LM240060008", NumeroTramite = "LM240060008", IdTipoTramite = 60, IdDependencia = "25", CodigoArea = "INM" });
                    SimServer.Servidor.Datos.De<Extranjero>().Single(p => p.IdPersona == new Guid("6f1c2a40-0000-4000-8000-000000000003")).Email = "li.wang@example.com";
                }
                string sede = Globales.DependenciaConfigurada;
                // The station's dependency is set to the procedure's and put back right after the
                // form is closed.
                Globales.DependenciaConfigurada = "25";
                using (Form frm = new FrmCedulaNotificacion("LM240060008", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pulsar(frm, "cmdImprimir_Click");
                }
                Globales.DependenciaConfigurada = sede;
                lock (SimServer.Servidor.Datos.Cerrojo)
                    adjunto = (byte[])((SimServer.Registro)Assert.Single(SimServer.Servidor.Datos.De(null, "ArchivoSine"))).Campos["Contenido"];
            }, DialogResult.Yes);
            Assert.Contains("Notificación enviada correctamente", vistos.Mensajes);
            // The exported listing ends with its closing brace and newline, as written.
            Assert.EndsWith("}\n", System.Text.Encoding.UTF8.GetString(adjunto));
        }

        /// <summary>
        /// Withdrawing an already approved procedure is refused with the "already finished"
        /// message, and no payment exemption is marked as withdrawn.
        /// </summary>
        [Fact]
        public void CedulaNotificacion_SustraccionDeUnTramiteYaCulminado_NoMarcaLaExoneracionComoSustraida()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The residence extension LM240001303, already approved.
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    SimServer.Servidor.Datos.De<TramiteInm>().Single(t => t.NumeroTramite == "LM240001303").EstadoActual = "A";
                    SimServer.Servidor.Datos.Filas.Add(new Expediente { NumeroExpediente = "LM240001303", NumeroTramite = "LM240001303", IdTipoTramite = 57, IdDependencia = "27", CodigoArea = "INM" });
                }
                using (Form frm = new FrmCedulaNotificacion("LM240001303", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The withdrawal button is pressed on a procedure whose state is "A".
                    Pulsar(frm, "cmdSustraccion_Click");
                }
            });
            Assert.Equal(new[] { "No se puede 'Denegar' el trámite Nro. LM240001303 porque ya fue culminado" }, vistos.Mensajes);
            lock (SimServer.Servidor.Datos.Cerrojo)
                Assert.DoesNotContain(SimServer.Servidor.Datos.De<ExoPagTramVulner>(), x => x.sEstado == "S");
        }

        /// <summary>
        /// The same refusal and the same untouched exemptions on the visa slip screen.
        /// </summary>
        [Fact]
        public void CedulaNotificacionVisa_SustraccionDeUnTramiteYaCulminado_NoMarcaLaExoneracionComoSustraida()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    SimServer.Servidor.Datos.De<TramiteInm>().Single(t => t.NumeroTramite == "LM240001303").EstadoActual = "A";
                    SimServer.Servidor.Datos.Filas.Add(new Expediente { NumeroExpediente = "LM240001303", NumeroTramite = "LM240001303", IdTipoTramite = 57, IdDependencia = "27", CodigoArea = "INM" });
                }
                using (Form frm = new FrmCedulaNotificacionVisa("LM240001303", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pulsar(frm, "cmdSustraccion_Click");
                }
            });
            Assert.Equal(new[] { "No se puede 'Denegar' el trámite Nro. LM240001303 porque ya fue culminado" }, vistos.Mensajes);
            lock (SimServer.Servidor.Datos.Cerrojo)
                Assert.DoesNotContain(SimServer.Servidor.Datos.De<ExoPagTramVulner>(), x => x.sEstado == "S");
        }

        /// <summary>
        /// The mailbox notice for a denied extension must carry today's date in strFechaReporte.
        /// </summary>
        [Fact]
        public void CedulaNotificacion_AvisoAlBuzonDeUnaProrrogaDeResidenciaDenegada_LlevaLaFechaDelParrafo()
        {
            Torbeto.Sim.Entidad.Sine.Entity.Notificacion aviso = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The denied residence extension LM240903101, filed in Lima; its holder has a mailbox (an e-mail on record).
                string sede = Globales.DependenciaConfigurada;
                Globales.DependenciaConfigurada = "25";
                // Opened with 2, 2 where the other slip tests pass 1, 1, for the denied extension
                // LM240903101.
                using (Form frm = new FrmCedulaNotificacion("LM240903101", 2, 2, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pulsar(frm, "cmdImprimir_Click");
                }
                // The dependency is put back once the slip form is closed, before the notice is
                // read.
                Globales.DependenciaConfigurada = sede;
                lock (SimServer.Servidor.Datos.Cerrojo)
                    aviso = (Torbeto.Sim.Entidad.Sine.Entity.Notificacion)((SimServer.Registro)Assert.Single(SimServer.Servidor.Datos.De(null, "NotificacionSine"))).Campos["Notificacion"];
            }, DialogResult.Yes);
            Assert.Contains("Notificación enviada correctamente", vistos.Mensajes);
            // The paragraph's date line (title, date, procedure and state, message), not the line after it.
            Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), aviso.strFechaReporte);
        }

        /// <summary>
        /// The same notice date check on the visa slip screen.
        /// </summary>
        [Fact]
        public void CedulaNotificacionVisa_AvisoAlBuzonDeUnaProrrogaDeResidenciaDenegada_LlevaLaFechaDelParrafo()
        {
            Torbeto.Sim.Entidad.Sine.Entity.Notificacion aviso = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                string sede = Globales.DependenciaConfigurada;
                Globales.DependenciaConfigurada = "25";
                using (Form frm = new FrmCedulaNotificacionVisa("LM240903101", 2, 2, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pulsar(frm, "cmdImprimir_Click");
                }
                Globales.DependenciaConfigurada = sede;
                lock (SimServer.Servidor.Datos.Cerrojo)
                    aviso = (Torbeto.Sim.Entidad.Sine.Entity.Notificacion)((SimServer.Registro)Assert.Single(SimServer.Servidor.Datos.De(null, "NotificacionSine"))).Campos["Notificacion"];
            }, DialogResult.Yes);
            Assert.Contains("Notificación enviada correctamente", vistos.Mensajes);
            Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), aviso.strFechaReporte);
        }

        /// <summary>
        /// A procedure in state "S" cannot be saved as approved: the refusal is the only message
        /// recorded.
        /// </summary>
        [Fact]
        public void CedulaNotificacionVisa_AprobarUnTramiteConSustraccionDeLaMateria_SeRechazaPorCulminado()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The residence extension LM240001303, closed by withdrawal (sustracción de la materia).
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // State "S" is the withdrawal state this test sets up before the slip opens.
                    SimServer.Servidor.Datos.De<TramiteInm>().Single(t => t.NumeroTramite == "LM240001303").EstadoActual = "S";
                    SimServer.Servidor.Datos.Filas.Add(new Expediente { NumeroExpediente = "LM240001303", NumeroTramite = "LM240001303", IdTipoTramite = 57, IdDependencia = "27", CodigoArea = "INM" });
                }
                using (Form frm = new FrmCedulaNotificacionVisa("LM240001303", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pulsar(frm, "cmdGuardar_Click");
                }
            }, DialogResult.Yes);
            Assert.Equal(new[] { "No se puede registrar como 'APROBADO' el trámite Nro. LM240001303 porque ya fue culminado" }, vistos.Mensajes);
        }

        /// <summary>
        /// Denying the same withdrawn procedure is refused too, with the denial wording.
        /// </summary>
        [Fact]
        public void CedulaNotificacionVisa_DenegarUnTramiteConSustraccionDeLaMateria_SeRechazaPorCulminado()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    SimServer.Servidor.Datos.De<TramiteInm>().Single(t => t.NumeroTramite == "LM240001303").EstadoActual = "S";
                    SimServer.Servidor.Datos.Filas.Add(new Expediente { NumeroExpediente = "LM240001303", NumeroTramite = "LM240001303", IdTipoTramite = 57, IdDependencia = "27", CodigoArea = "INM" });
                }
                using (Form frm = new FrmCedulaNotificacionVisa("LM240001303", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pulsar(frm, "cmdDenegar_Click");
                }
            }, DialogResult.No);
            Assert.Equal(new[] { "No se puede 'Denegar' el trámite Nro. LM240001303 porque ya fue culminado" }, vistos.Mensajes);
        }

        /// <summary>The pending permanence extension LM240000104, on file, whose holder (temporary status) has an
        /// approved change of status to 290 expiring 20 Aug 2025: the screens load 90 days and let the user edit them.</summary>
        static void ProrrogaDePermanenciaPendiente()
        {
            // All changes are made under Cerrojo; the callers run this after Entrar and before
            // opening the slip.
            lock (SimServer.Servidor.Datos.Cerrojo)
            {
                SimServer.Servidor.Datos.Filas.Add(new Expediente { NumeroExpediente = "LM240000104", NumeroTramite = "LM240000104", IdTipoTramite = 56, IdDependencia = "27", CodigoArea = "INM" });
                // The holder's current status becomes 409, the same id the PTP tests store for the
                // PTP status.
                SimServer.Servidor.Datos.De<Extranjero>().Single(p => p.IdPersona == new Guid("6f1c2a40-0000-4000-8000-000000000003")).IdCalidad = 409;
                CambioCalMig cambio = SimServer.Servidor.Datos.De<CambioCalMig>().Single(c => c.NumeroTramite == "LM240001305");
                cambio.IdCalSolicitada = 290;
                // Requested status 290 expiring 20 August 2025, from which the screens load the 90
                // days described above.
                cambio.FechaVencimiento = new DateTime(2025, 8, 20);
            }
        }

        /// <summary>
        /// Runs once for each slip screen: typing a letter into the days box must leave the
        /// extension date as it was.
        /// </summary>
        [Theory]
        [InlineData("FrmCedulaNotificacion")]
        [InlineData("FrmCedulaNotificacionVisa")]
        public void CedulaNotificacion_DiasDeProrrogaConUnaLetra_DejaLaFechaDeProrroga(string pantalla)
        {
            string antes = null, despues = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                ProrrogaDePermanenciaPendiente();
                using (Form frm = Abrir(pantalla, "LM240000104", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    antes = Control<Control>(frm, "ctlFechaProrroga").Text;
                    TextBox dias = Control<TextBox>(frm, "txtDiasOtorga");
                    // KeyDown is raised before the text changes, in the order a real keystroke
                    // gives them.
                    frm.GetType().GetMethod("txtDiasOtorga_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { dias, new KeyEventArgs(Keys.A) });
                    dias.Text = "a";
                    despues = Control<Control>(frm, "ctlFechaProrroga").Text;
                }
            }, DialogResult.Yes);
            // The date before and after the letter must be identical.
            Assert.Equal(antes, despues);
        }

        /// <summary>
        /// Approving with letters as the number of days must ask for a number and record no
        /// extension.
        /// </summary>
        [Theory]
        [InlineData("FrmCedulaNotificacion")]
        [InlineData("FrmCedulaNotificacionVisa")]
        public void CedulaNotificacion_AprobarProrrogaConDiasEnLetras_PideUnNumero(string pantalla)
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                ProrrogaDePermanenciaPendiente();
                using (Form frm = Abrir(pantalla, "LM240000104", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    Control<TextBox>(frm, "txtDiasOtorga").Text = "a";
                    Pulsar(frm, "cmdGuardar_Click");
                }
            }, DialogResult.Yes);
            Assert.Contains("Debe ingresar un número.", vistos.Mensajes);
            // ProrrogaLeer returns null, so nothing was stored for the extension.
            Assert.Null(Globales.ServicioRemoto.ProrrogaLeer("LM240000104", true));
        }

        /// <summary>
        /// Pre-approving an extension at the evaluation stage opens the next stage of its procedure
        /// type.
        /// </summary>
        [Fact]
        public void CedulaNotificacionVisa_PreAprobarUnaProrrogaDePermanencia_PasaALaEtapaSiguiente()
        {
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                ProrrogaDePermanenciaPendiente();
                lock (SimServer.Servidor.Datos.Cerrojo)
                {
                    // The extension is at the evaluation stage (ID_ETAPA_EVALUACION), with a stage after it in its type.
                    SimServer.Servidor.Datos.De<EtapaTramiteInm>().Single(e => e.IdEtapaTramite == 5).IdEtapa = 46;
                    SimServer.Servidor.Datos.Filas.Add(new EtapaTipoTramite { IdTipoTramite = 56, IdEtapa = 46, Secuencia = 4 });
                    // Stage 46 sits at sequence 4 and stage 75 at sequence 5 of type 56, so the
                    // stage after evaluation is 75.
                    SimServer.Servidor.Datos.Filas.Add(new EtapaTipoTramite { IdTipoTramite = 56, IdEtapa = 75, Secuencia = 5 });
                }
                using (Form frm = new FrmCedulaNotificacionVisa("LM240000104", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    // Thirty days is a valid number, so the save goes on to the stage change.
                    Control<TextBox>(frm, "txtDiasOtorga").Text = "30";
                    Pulsar(frm, "cmdGuardar_Click");
                }
            }, DialogResult.Yes);
            // Stage 75 must now be on record for the procedure in state "I".
            Assert.Contains(Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite("LM240000104"), e => e.IdEtapa == 75 && e.Estado == "I");
        }

        /// <summary>
        /// A letter typed as the visa's duration is cleared and the screen asks for the number of
        /// days.
        /// </summary>
        [Fact]
        public void CedulaNotificacionVisa_DuracionDeLaVisaConUnaLetra_SeBorraYPideLosDias()
        {
            string duracion = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.Add(new Expediente { NumeroExpediente = "LM240000405", NumeroTramite = "LM240000405", IdTipoTramite = 55, IdDependencia = "27", CodigoArea = "INM" });
                using (Form frm = new FrmCedulaNotificacionVisa("LM240000405", 1, 1, false, 0, false, 0))
                {
                    frm.Show();
                    Application.DoEvents();
                    // Setting Text runs the box's change handling, which both clears it and shows
                    // the message.
                    Control<TextBox>(frm, "txtDuracionVisa").Text = "a";
                    duracion = Control<TextBox>(frm, "txtDuracionVisa").Text;
                }
            });
            // The box is empty again right after the letter is rejected.
            Assert.Equal("", duracion);
            Assert.Equal(new[] { "Ingrese el numero de dias de la visa" }, vistos.Mensajes);
        }

        [Fact]
        public void CedulaNotificacionVisa_AdjuntarUnArchivoQueNoSePuedeLeer_LoAvisaYNoAdjuntaNada()
        {
            // A temporary file is created here and deleted after the form run.
            string archivo = System.IO.Path.GetTempFileName(), adjunto = null;
            Vistos vistos;
            // The file is open elsewhere (kept locked here).
            using (new System.IO.FileStream(archivo, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                vistos = Pantalla.Ejecutar(() =>
                {
                    Entrar();
                    lock (SimServer.Servidor.Datos.Cerrojo)
                        SimServer.Servidor.Datos.Filas.Add(new Expediente { NumeroExpediente = "LM240000405", NumeroTramite = "LM240000405", IdTipoTramite = 55, IdDependencia = "27", CodigoArea = "INM" });
                    using (Form frm = new FrmCedulaNotificacionVisa("LM240000405", 1, 1, false, 0, false, 0))
                    {
                        frm.Show();
                        Application.DoEvents();
                        // A valid duration first, so the only message expected is the
                        // unreadable-file one.
                        Control<TextBox>(frm, "txtDuracionVisa").Text = "90";
                        Pulsar(frm, "btnAdjuntar_Click");
                        adjunto = Control<TextBox>(frm, "txtArchivo").Text;
                    }
                }, DialogResult.OK, f =>
                {
                    // The open dialog: the file's name typed and Open pressed.
                    object dialogo = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).Text = archivo;
                    // BeginInvoke queues the click on the dialog's message loop instead of running
                    // it inside this callback.
                    f.BeginInvoke(new Action(((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).PerformClick));
                });
            // Deleted only after the using block has closed the stream that held it exclusively.
            System.IO.File.Delete(archivo);
            // The message quotes the full temporary path.
            Assert.Equal(new[] { "No es posible leer el archivo '" + archivo + "'." }, vistos.Mensajes);
            // Nothing is attached: the attachment box stays empty.
            Assert.Equal("", adjunto);
        }

        /// <summary>
        /// With the procedure's open stage set to the Interpol stage, the Interpol number and date
        /// fields are enabled.
        /// </summary>
        [Fact]
        public void PTPVenezolanos_TramiteEnLaEtapaInterpolEnCurso_DejaIngresarElNumeroYLaFechaDeInterpol()
        {
            bool numero = false, fecha = false;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The procedure's open stage is the Interpol one (ID_ETAPA_INTERPOL).
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.De<EtapaTramiteInm>().Single(e => e.IdEtapaTramite == 604).IdEtapa = 20;
                using (var frm = new FrmPermTempPermVen())
                {
                    frm.Show();
                    Application.DoEvents();
                    numero = Control<Control>(frm, "ctlInterpol").Enabled;
                    fecha = Control<Control>(frm, "ctlFechaInterpol").Enabled;
                }
            }, DialogResult.OK, BuscarTramite("LM240060004"));
            Assert.True(numero);
            Assert.True(fecha);
        }

        /// <summary>
        /// Choosing Temporal proposes 365 days; after 90 is entered, the saved expiry is 90 days
        /// after the approval date, not the typed expiry.
        /// </summary>
        [Fact]
        public void PermisoTemporalPermanencia_TemporalDeNoventaDias_VenceNoventaDiasTrasLaAprobacion()
        {
            string propuesto = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (var frm = new FrmPermisoTemporalPermanencia("LM240060005"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The clerk picks Resident, then Temporal, and enters 90 as its duration.
                    Control<ComboBox>(frm, "cmdTipoCalidad").SelectedItem = "R";
                    Control<ComboBox>(frm, "cmdTipoCalidad").SelectedItem = "T";
                    // Unit label and proposed duration read together: "DIAS 365".
                    propuesto = Control<Label>(frm, "label3").Text + " " + Control<Control>(frm, "ctlTiempoVisa").Text;
                    Control<Control>(frm, "ctlCodCalmigNueva").Text = "PTP";
                    Control<Control>(frm, "ctlCodCalmigNueva").Tag = 409;
                    Control<Control>(frm, "ctlTiempoVisa").Text = "90";
                    Control<Control>(frm, "ctlFechaApro").Text = "01/08/2024";
                    // The typed expiry is not the one saved.
                    Control<Control>(frm, "ctlFechaVenci").Text = "01/08/2025";
                    Pulsar(frm, "CmdGrabar_Click");
                }
            }, DialogResult.OK, f => Pulsar(f, "cmdAceptar_Click"));
            Assert.Equal("DIAS 365", propuesto);
            CambioCalMig cambio = Globales.ServicioRemoto.CambioCalMigLeer("LM240060005", false);
            Assert.Equal("D", cambio.TipoPermanencia);
            // Unit "D"; 1 August plus 90 days gives 30 October 2024.
            Assert.Equal(new DateTime(2024, 10, 30), cambio.FechaVencimiento);
        }

        /// <summary>
        /// A status change saved in days ("D") is saved again with its expiry recomputed as those
        /// days after the approval.
        /// </summary>
        [Fact]
        public void PermisoTemporalPermanencia_TemporalGuardadoEnDias_AlVolverAGrabarVenceEsosDiasTrasLaAprobacion()
        {
            string unidad = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The procedure's status change on record: Temporal (PTP) for 1 day ("D").
                using (var frm = new FrmPermisoTemporalPermanencia("LM240060005"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The unit label reads "DIAS" from the stored change of status.
                    unidad = Control<Label>(frm, "label3").Text;
                    Control<Control>(frm, "ctlFechaApro").Text = "01/08/2024";
                    Control<Control>(frm, "ctlFechaVenci").Text = "01/08/2025";
                    Pulsar(frm, "CmdGrabar_Click");
                }
            }, DialogResult.OK, f => Pulsar(f, "cmdAceptar_Click"));
            Assert.Equal("DIAS", unidad);
            // Approval 01/08/2024 plus the stored single day gives 02/08/2024; the typed expiry is
            // ignored.
            Assert.Equal(new DateTime(2024, 8, 2), Globales.ServicioRemoto.CambioCalMigLeer("LM240060005", false).FechaVencimiento);
        }

        /// <summary>
        /// The 90-day Temporal case on the Venezuelan PTP screen: proposed 365 days, saved 90 days
        /// after the approval.
        /// </summary>
        [Fact]
        public void PTPVenezolanos_TemporalDeNoventaDias_VenceNoventaDiasTrasLaAprobacion()
        {
            string propuesto = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (var frm = new FrmPermTempPermVen())
                {
                    frm.Show();
                    Application.DoEvents();
                    // The clerk picks Resident, then Temporal, and enters 90 as its duration.
                    Control<ComboBox>(frm, "cmdTipoCalidad").SelectedItem = "R";
                    Control<ComboBox>(frm, "cmdTipoCalidad").SelectedItem = "T";
                    propuesto = Control<Label>(frm, "label3").Text + " " + Control<Control>(frm, "ctlTiempoVisa").Text;
                    Control<Control>(frm, "ctlCodCalmigNueva").Text = "PTP";
                    Control<Control>(frm, "ctlCodCalmigNueva").Tag = 409;
                    Control<Control>(frm, "ctlTiempoVisa").Text = "90";
                    Control<Control>(frm, "ctlFechaApro").Text = "01/08/2024";
                    Control<Control>(frm, "ctlFechaVenci").Text = "01/08/2025";
                    Pulsar(frm, "CmdGrabar_Click");
                }
            }, DialogResult.OK, BuscarTramite("LM240060004"));
            Assert.Equal("DIAS 365", propuesto);
            // 1 August 2024 plus 90 days gives 30 October 2024.
            Assert.Equal(new DateTime(2024, 10, 30), Globales.ServicioRemoto.CambioCalMigLeer("LM240060004", false).FechaVencimiento);
        }

        /// <summary>
        /// Re-saving on the Venezuelan screen recomputes the expiry from the stored 365 days.
        /// </summary>
        [Fact]
        public void PTPVenezolanos_TemporalGuardadoEnDias_AlVolverAGrabarVenceEsosDiasTrasLaAprobacion()
        {
            string unidad = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The procedure's status change on record: Temporal (PTP) for 365 days ("D").
                using (var frm = new FrmPermTempPermVen())
                {
                    frm.Show();
                    Application.DoEvents();
                    unidad = Control<Label>(frm, "label3").Text;
                    Control<Control>(frm, "ctlFechaApro").Text = "01/08/2024";
                    Control<Control>(frm, "ctlFechaVenci").Text = "15/08/2025";
                    Pulsar(frm, "CmdGrabar_Click");
                }
            }, DialogResult.OK, BuscarTramite("LM240060004"));
            Assert.Equal("DIAS", unidad);
            // 365 days from 01/08/2024 reaches 01/08/2025, as February 2025 has 28 days; the typed
            // 15/08/2025 is not kept.
            Assert.Equal(new DateTime(2025, 8, 1), Globales.ServicioRemoto.CambioCalMigLeer("LM240060004", false).FechaVencimiento);
        }

        /// <summary>
        /// The 90-day Temporal case on the screen for foreign parents of Peruvian children.
        /// </summary>
        [Fact]
        public void PTPExtranjeroConHijos_TemporalDeNoventaDias_VenceNoventaDiasTrasLaAprobacion()
        {
            string propuesto = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                using (var frm = new FrmPermTempPermEHP())
                {
                    frm.Show();
                    Application.DoEvents();
                    // The clerk picks Resident, then Temporal, and enters 90 as its duration.
                    Control<ComboBox>(frm, "cmdTipoCalidad").SelectedItem = "R";
                    Control<ComboBox>(frm, "cmdTipoCalidad").SelectedItem = "T";
                    propuesto = Control<Label>(frm, "label3").Text + " " + Control<Control>(frm, "ctlTiempoVisa").Text;
                    Control<Control>(frm, "ctlCodCalmigNueva").Text = "PTP";
                    Control<Control>(frm, "ctlCodCalmigNueva").Tag = 409;
                    Control<Control>(frm, "ctlTiempoVisa").Text = "90";
                    Control<Control>(frm, "ctlFechaApro").Text = "01/08/2024";
                    Control<Control>(frm, "ctlFechaVenci").Text = "01/08/2025";
                    Pulsar(frm, "CmdGrabar_Click");
                }
            }, DialogResult.OK, BuscarTramite("LM240060007"));
            Assert.Equal("DIAS 365", propuesto);
            Assert.Equal(new DateTime(2024, 10, 30), Globales.ServicioRemoto.CambioCalMigLeer("LM240060007", false).FechaVencimiento);
        }

        /// <summary>
        /// Re-saving on that screen recomputes the expiry from the stored 365 days, ignoring the
        /// typed date.
        /// </summary>
        [Fact]
        public void PTPExtranjeroConHijos_TemporalGuardadoEnDias_AlVolverAGrabarVenceEsosDiasTrasLaAprobacion()
        {
            string unidad = null;
            Pantalla.Ejecutar(() =>
            {
                Entrar();
                // The procedure's status change on record: Temporal (PTP) for 365 days ("D").
                using (var frm = new FrmPermTempPermEHP())
                {
                    frm.Show();
                    Application.DoEvents();
                    unidad = Control<Label>(frm, "label3").Text;
                    Control<Control>(frm, "ctlFechaApro").Text = "01/08/2024";
                    Control<Control>(frm, "ctlFechaVenci").Text = "15/08/2025";
                    Pulsar(frm, "CmdGrabar_Click");
                }
            }, DialogResult.OK, BuscarTramite("LM240060007"));
            Assert.Equal("DIAS", unidad);
            Assert.Equal(new DateTime(2025, 8, 1), Globales.ServicioRemoto.CambioCalMigLeer("LM240060007", false).FechaVencimiento);
        }

        /// <summary>
        /// With the search closed and no procedure loaded, the print button is enabled yet pressing
        /// it shows nothing.
        /// </summary>
        [Fact]
        public void PTPVenezolanos_ImprimirFormularioSinTramite_NoHaceNada()
        {
            bool habilitado = false;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                Entrar();
                // As the menu opens it, with its search closed without a procedure.
                using (var frm = new FrmPermTempPermVen())
                {
                    frm.Show();
                    Application.DoEvents();
                    habilitado = Control<Button>(frm, "btnImprForm").Enabled;
                    // The button is passed as sender, as a real click would pass it.
                    Pulsar(frm, "btnImprForm_Click", Control<Button>(frm, "btnImprForm"));
                }
            }, DialogResult.OK, f => Pulsar(f, "cmdCerrar_Click"));
            Assert.True(habilitado);
            // No message box is raised, so the handler ends without acting.
            Assert.Empty(vistos.Mensajes);
        }
    }
}
