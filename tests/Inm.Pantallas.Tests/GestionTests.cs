/*
 * Covers the Gestión menu screens and the Utilidades searches by opening each form, usually by its
 * type name through Abrir, working its controls and private handlers, and checking the rows,
 * reports and records that result. Pulsar, Abrir and the other Pantalla helpers are imported
 * statically, and Celda reads grid cells as text. Question boxes are answered by the DialogResult
 * given to Ejecutar and modal forms by the dialogo callback, which in two tests posts its work
 * through BeginInvoke so a confirmation raised by it is also answered. Messages and printed
 * reports are collected in Vistos and asserted after the run, on seeded procedures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Negocio.Comun;
using Xunit;
using static Inm.Pantallas.Tests.Pantalla;

namespace Inm.Pantallas.Tests
{
    /// <summary>The Gestión menu's screens and the Utilidades searches, on the server stand-in (the procedures
    /// LM2400013xx are seeded for these tests only).</summary>
    [Collection("Servidor")]
    public class GestionTests
    {
        /// <summary>
        /// Reads one cell as text by row index and column name.
        /// </summary>
        static string Celda(DataGridView g, int fila, string columna)
        {
            // Convert.ToString turns a null or DBNull value into an empty string, so comparisons
            // never throw on empty cells.
            return Convert.ToString(g.Rows[fila].Cells[columna].Value);
        }

        [Fact]
        public void Entidad_SinNombreDaSuAviso_GrabadaLaHallaLaBusqueda()
        {
            Organizacion hallada = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                // Unlike ExpedientesTests, these tests log in without putting off the version
                // check.
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmEntidadMant"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The property grid edits the entity it shows.
                    var org = (Organizacion)Pantalla.Control<PropertyGrid>(frm, "ctlDatosPropertyGrid").SelectedObject;
                    // Saved with no name first, which gives the first expected message.
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                    org.Nombre = "NAVIERA DEL PACIFICO S.A.";
                    org.NumeroDoc = "20500000013";
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                }
                using (Form frm = Abrir("FrmEntidadBuscar"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // A lower-case, partial name is typed; the search still finds the saved
                    // entity.
                    Pantalla.Control<Control>(frm, "ctlNombre").Text = "naviera del";
                    Pantalla.Pulsar(frm, "cmdBuscar_Click");
                    Pantalla.Pulsar(frm, "cmdAceptar_Click");
                    // The form is held as a plain Form, so its public Resultado field is read by
                    // reflection after Aceptar has set it.
                    hallada = (Organizacion)frm.GetType().GetField("Resultado").GetValue(frm);
                }
            });
            Assert.Equal(new[] { "Ingrese el nombre de la entidad.", "Entidad grabada." }, vistos.Mensajes);
            Assert.Equal("NAVIERA DEL PACIFICO S.A.", hallada.Nombre);
            Assert.Equal("20500000013", hallada.NumeroDoc);
            // A nonzero id proves the entity came back from the server, not from the edited copy.
            Assert.NotEqual(0, hallada.IdOrganizacion);
        }

        [Fact]
        public void ListasPorFiltro_AgenciasPersonasHistoricasYPagosTAE_HallanLasFilasDelFiltro()
        {
            var primeras = new Dictionary<string, string>();
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Each case is the form name, the filter text, and the column whose first cell is
                // kept.
                foreach (var caso in new[] { new[] { "FrmListadoAgenciaMaritima", "CALLAO SUR", "Nombre" }, new[] { "FrmPersonaHistoricoBuscar", "WANG", "NumDocViaje" },
                                              new[] { "FrmConsultaPagosTAEHistorico", "PEREZ", "sValorBN" } })
                    using (Form frm = Abrir(caso[0]))
                    {
                        frm.Show();
                        Application.DoEvents();
                        Pantalla.Control<Control>(frm, "txtFiltro").Text = caso[1];
                        Pulsar(frm, "btnBuscar_Click");
                        DataGridView g = Pantalla.Control<DataGridView>(frm, "dgvDatos");
                        // Every filter must match exactly one row.
                        Assert.Equal(1, g.Rows.Count);
                        primeras[caso[0]] = Celda(g, 0, caso[2]);
                    }
            });
            // None of the three searches shows a message.
            Assert.Empty(vistos.Mensajes);
            Assert.Equal("AGENCIA MARITIMA CALLAO SUR S.A.C.", primeras["FrmListadoAgenciaMaritima"]);
            Assert.Equal("E55667788", primeras["FrmPersonaHistoricoBuscar"]);
            Assert.Equal("0013001", primeras["FrmConsultaPagosTAEHistorico"]);
        }

        [Fact]
        public void BuscarPersona_SinDatosDaSuAviso_PorApellidoDevuelveALaPersona()
        {
            Persona elegida = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmExtranjeroBuscar frm = new FrmExtranjeroBuscar(EstadosForm.Explorar))
                {
                    frm.Show();
                    Application.DoEvents();
                    // A search with nothing entered gives the expected message and returns
                    // nothing.
                    Pantalla.Pulsar(frm, "cmdBuscar_Click");
                    // Lower case is used, and the person is still found.
                    Pantalla.Control<Control>(frm, "ctlApellidoPaterno").Text = "rodriguez";
                    Pantalla.Pulsar(frm, "cmdBuscar_Click");
                    Pantalla.Pulsar(frm, "cmdAceptar_Click");
                    elegida = frm.Resultado;
                }
            });
            Assert.Equal(new[] { "Ingrese los apellidos y nombres o el número de documento." }, vistos.Mensajes);
            Assert.Equal("MARIA", elegida.Nombre);
            Assert.Equal("AX998877", elegida.NumDocViaje);
        }

        [Fact]
        public void EliminarExpediente_LoBorra()
        {
            TramiteInm borrado = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // A one-case loop, shaped like the other list tests.
                foreach (var caso in new[] { new[] { "FrmExpedienteEliminar", "LM240001301" } })
                    using (Form frm = Abrir(caso[0]))
                    {
                        frm.Show();
                        Application.DoEvents();
                        Pantalla.Control<Control>(frm, "txtNumeroTramite").Text = caso[1];
                        Pulsar(frm, "btnBuscar_Click");
                        // Yes answers the continue question before the procedure is deleted.
                        Pulsar(frm, "btnProcesar_Click");
                    }
                borrado = Globales.ServicioRemoto.TramiteInmLeer("LM240001301", true);
            }, DialogResult.Yes);
            // The read after deletion finds nothing.
            Assert.Null(borrado);
            // The third message follows the completed deletion; the first two are the question and
            // the confirmation.
            Assert.Equal(new[] { "¿Desea continuar con el trámite LM240001301?", "Proceso realizado.", "No existe el trámite LM240001301." }, vistos.Mensajes);
        }

        [Fact]
        public void TrasladoTramiteRG_EnviaElAprobadoDelDia_LoHallaPorNumero_EImprimeElLote()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmTrasladoTramRD"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // The procedures whose RD stage ended that day.
                    Pantalla.Control<DateTimePicker>(frm, "dpFecInicial").Value = new DateTime(2024, 8, 13);
                    Pantalla.Pulsar(frm, "btnBuscar1_Click");
                    DataGridView lista = Pantalla.Control<DataGridView>(frm, "dGListadoTramRD");
                    Assert.Equal(1, lista.Rows.Count);
                    Assert.Equal("LM240001302", Celda(lista, 0, "numeroTramiteDataGridV"));
                    // Ticking the check cell with "1" marks the row to send.
                    lista.Rows[0].Cells["checkDinDirgen"].Value = "1";
                    Pantalla.Pulsar(frm, "btnENVIAR_D_DG_Click");
                    // Search tab: the transfer stored for the number.
                    Pantalla.Control<Control>(frm, "txtNumTram").Text = "LM240001302";
                    Pantalla.Pulsar(frm, "btnBuscTram_Click");
                    // The transfer just sent is found by its number.
                    Assert.Equal(1, Pantalla.Control<DataGridView>(frm, "dgvBusTram").Rows.Count);
                    // Sent tab: today's batch, its detail printed.
                    Pantalla.Control<CheckBox>(frm, "check1DIN2").Checked = true;
                    Pantalla.Pulsar(frm, "btn2BuscEnv_Click");
                    // Printing sends one report, captured in Vistos.Reportes.
                    Pantalla.Pulsar(frm, "btnIMP1ENV2_Click");
                }
            });
            Assert.Equal(new[] { "Trámite(s) Enviados(s) Correctamente." }, vistos.Mensajes);
            string reporte = Assert.Single(vistos.Reportes);
            Assert.Contains("\"report\": \"rptTrasTramDIN\"", reporte);
            Assert.Contains("\"CantidadTram\": \"1\"", reporte);
            // The send date is today in yyyy-MM-dd form, so this check holds only while the run
            // and the assertion fall on the same day.
            Assert.Contains("{\"snumerotramite\": \"LM240001302\", \"nombre_tram\": null, \"dfecha_DIN_env\": \"" + DateTime.Today.ToString("yyyy-MM-dd"), reporte);
        }

        [Fact]
        public void ListaTramitesAprobadosRG_ImprimeLosDelDia()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmListaTramAprobRG"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Control<DateTimePicker>(frm, "dtFechaBN5").Value = new DateTime(2024, 8, 13);
                    // The picker's day selects the procedures that are printed.
                    Pantalla.Pulsar(frm, "btnImprimir_Click");
                }
            });
            Assert.Empty(vistos.Mensajes);
            string reporte = Assert.Single(vistos.Reportes);
            // The title carries the picker's date in day/month/year form.
            Assert.Contains("\"Titulo\": \"TRÁMITES APROBADOS EL 13/08/2024", reporte);
            Assert.Contains("{\"Item\": \"1\", \"NumeroTramite\": \"LM240001302\", \"DesTipoTramite\": \"CAMBIO DE CALIDAD MIGRATORIA\"", reporte);
        }

        [Fact]
        public void ApelacionTramite_SinObservacionDaSuAviso_RegistraNoAdmiteOtraVez_YLaDireccionLaResuelve()
        {
            List<ApelacionTramite> guardadas = null;
            int listadas = 0;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmApelacionTramite"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Control<Control>(frm, "txtTramRegDIN").Text = "LM240001304";
                    // Pressed before any observation is typed, which gives the first expected
                    // message.
                    Pantalla.Pulsar(frm, "btnRegDIN_Click");
                    Pantalla.Control<Control>(frm, "txtObservDINdin").Text = "APELA LA DENEGATORIA";
                    // Yes answers the registration question, so the appeal is stored and listed.
                    Pantalla.Pulsar(frm, "btnRegDIN_Click");
                    // Counted right after registration, before the director's tab changes
                    // anything.
                    listadas = Pantalla.Control<DataGridView>(frm, "dgvListadoDIN").Rows.Count;
                    Pantalla.Control<Control>(frm, "txtTramRegDIN").Text = "LM240001304";
                    // Registering the same number again gives the already-registered message
                    // instead of a second record.
                    Pantalla.Pulsar(frm, "btnRegDIN_Click");
                    // The director's tab: the appeal listed, chosen, resolved in favour.
                    Pantalla.Pulsar(frm, "btnListarDG_Click");
                    DataGridView dg = Pantalla.Control<DataGridView>(frm, "dgvListadoDG");
                    // The row is found through its bound ApelacionTramite, so grid order does not
                    // matter.
                    int fila = dg.Rows.Cast<DataGridViewRow>().First(r => ((ApelacionTramite)r.DataBoundItem).sNumeroTramite == "LM240001304").Index;
                    // RowEnter loads the chosen appeal into the director's fields; it is invoked
                    // directly because changing the selection in code is not relied on to raise
                    // it.
                    frm.GetType().GetMethod("dgvListadoDG_RowEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { dg, new DataGridViewCellEventArgs(0, fila) });
                    Pantalla.Control<Control>(frm, "txtObservDGdg").Text = "PROCEDE";
                    Pantalla.Control<CheckBox>(frm, "chkDesApelDG").Checked = true;
                    // Yes answers the save question, recording the observations and the ticked
                    // decision.
                    Pantalla.Pulsar(frm, "btnRegApelDG_Click");
                    // Chosen again after a clean tab, the approved appeal keeps its approval when only the observations change.
                    Pantalla.Pulsar(frm, "btnLimpiarDG_Click");
                    Pantalla.Pulsar(frm, "btnListarDG_Click");
                    // The same row index is reused after relisting, which assumes the listing
                    // keeps its order.
                    frm.GetType().GetMethod("dgvListadoDG_RowEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { dg, new DataGridViewCellEventArgs(0, fila) });
                    Pantalla.Control<Control>(frm, "txtObservDGdg").Text = "PROCEDE, CONFIRMADO";
                    // Only the observations change here; the decision box is left as loading the
                    // appeal set it.
                    Pantalla.Pulsar(frm, "btnRegApelDG_Click");
                }
                guardadas = Globales.ServicioRemoto.ListTramRegApeladosDINDG("LM240001304");
            }, DialogResult.Yes);
            Assert.Equal(1, listadas);
            // Single proves the second registration attempt created no duplicate.
            ApelacionTramite a = Assert.Single(guardadas);
            Assert.Equal("APELA LA DENEGATORIA", a.sObservacionesINM);
            Assert.Equal(58, a.nIdTipoTramite);
            // The later save replaced the first observations rather than adding a record.
            Assert.Equal("PROCEDE, CONFIRMADO", a.sObservacionesDG);
            Assert.True(a.bApelacion);
            // The appeal code is assigned by the server, so the expected questions are built from
            // the stored record's sIdTramApelac.
            Assert.Equal(new[] { "FALTA INGRESAR LAS OBSERVACIONES.", "¿ Desea Registrar el Trámite ' LM240001304 '\npara su APELACIÓN ?",
                                 "EL Trámite ' LM240001304 ' ya está registrado,\npresione boton 'LISTAR'",
                                 "¿ Desea GRABAR el Trámite ' LM240001304 ' con código ' " + a.sIdTramApelac + " ' ?",
                                 "¿ Desea GRABAR el Trámite ' LM240001304 ' con código ' " + a.sIdTramApelac + " ' ?" }, vistos.Mensajes);
        }

        [Fact]
        public void ContratosMTPE_SinDocumentoDaSuAviso_PorDocumentoHallaElContrato()
        {
            string ruc = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmContratosMTPE"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // Searching with no document gives the only expected message.
                    Pantalla.Pulsar(frm, "cmdBuscar_Click");
                    Pantalla.Control<Control>(frm, "ctlNumeroDoc").Text = "E55667788";
                    Pantalla.Pulsar(frm, "cmdBuscar_Click");
                    DataGridView g = Pantalla.Control<DataGridView>(frm, "ctlContratosDataGridView");
                    // The single row's bound contract supplies the RUC.
                    ruc = ((ContratoTrabajoMetaData)Assert.Single(g.Rows.Cast<DataGridViewRow>()).DataBoundItem).sNumeroRUC;
                }
            });
            Assert.Equal(new[] { "Ingrese el número de documento." }, vistos.Mensajes);
            Assert.Equal("20100000001", ruc);
        }

        [Fact]
        public void SolicitudesCUE_AnalisisYEvaluacion_ListanLasSolicitudes_SusDialogosMuestranIdentidadYCoincidencias()
        {
            var numeros = new List<string>();
            var dialogos = new List<string>();
            List<PersonaCUE> elegidas = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                foreach (string n in new[] { "FrmSolicitudesCUE", "FrmSolicitudesCUE_Evaluacion" })
                    using (Form frm = Abrir(n))
                    {
                        frm.Show();
                        Application.DoEvents();
                        // The period is the last thirty days up to today, which is where the
                        // seeded requests must fall.
                        Pantalla.Control<DateTimePicker>(frm, "dtpFechaInicio").Value = DateTime.Today.AddDays(-30);
                        Pantalla.Control<DateTimePicker>(frm, "dtpFechaFin").Value = DateTime.Today;
                        Pantalla.Pulsar(frm, "btnBuscarCUE_DdS_Click");
                        DataGridView g = Pantalla.Control<DataGridView>(frm, "DgSolicitudCUE");
                        // Numbers are sorted before joining, so both forms compare equal whatever
                        // order their grids use.
                        numeros.Add(string.Join(",", g.Rows.Cast<DataGridViewRow>().Select(r => Celda(g, r.Index, "sNumSolicitudCUEB")).OrderBy(x => x)));
                        int fila = g.Rows.Cast<DataGridViewRow>().First(r => Celda(g, r.Index, "sNumSolicitudCUEB") == "CUE240000001").Index;
                        // A click on a row's sworn-declaration cell; in the analysis, also on the own request's analysis cell.
                        var columnas = new List<string> { "ImageDecJurIde" };
                        // Only the analysis form has the analysis column; the evaluation form
                        // clicks just the declaration cell.
                        if (n == "FrmSolicitudesCUE") columnas.Add("ImagAnalisisSolCUE");
                        foreach (string c in columnas)
                        {
                            // The analysis click goes to a different request than the declaration
                            // click.
                            if (c == "ImagAnalisisSolCUE") fila = g.Rows.Cast<DataGridViewRow>().First(r => Celda(g, r.Index, "sNumSolicitudCUEB") == "CUE240001301").Index;
                            // CurrentCell is set as a real click would set it before the handler
                            // runs.
                            g.CurrentCell = g.Rows[fila].Cells[c];
                            frm.GetType().GetMethod("DgSolicitudCUE_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(frm, new object[] { g, new DataGridViewCellEventArgs(g.Columns[c].Index, fila) });
                        }
                    }
            }, dialogo: f =>
            {
                // The dialog's grid is looked for at the top level, then inside group boxes, and
                // last by the name dgvDatos.
                DataGridView datos = f.Controls.OfType<DataGridView>().FirstOrDefault()
                    ?? f.Controls.OfType<GroupBox>().SelectMany(g => g.Controls.OfType<DataGridView>()).FirstOrDefault() ?? Pantalla.Control<DataGridView>(f, "dgvDatos");
                dialogos.Add(f.GetType().Name + ": " + string.Join(",", datos.Rows.Cast<DataGridViewRow>().Select(r =>
                    Convert.ToString(r.Cells[datos.Columns.Contains("sNombre") ? "sNombre" : datos.Columns[1].Name].Value))));
                if (f is FrmSolicitudCUEBuscarPersonas)
                {
                    // The analyst ticks the person found and accepts.
                    datos.Rows[0].Cells["colSel"].Value = true;
                    // Pressing OK fills the form's list of chosen persons, read next.
                    Pantalla.Control<Button>(f, "btnAceptar").PerformClick();
                    elegidas = ((FrmSolicitudCUEBuscarPersonas)f).lstMotivoImpMovMig;
                }
                else
                    f.DialogResult = DialogResult.Cancel;
            });
            Assert.Empty(vistos.Mensajes);
            PersonaCUE elegida = Assert.Single(elegidas);
            Assert.Equal(1301, elegida.nIdSolicitud);
            Assert.Equal("AN", elegida.sProcedencia);
            Assert.Equal("WANG", elegida.sPrimerApellido);
            // Both screens list the same two requests in the period.
            Assert.Equal(new[] { "CUE240000001,CUE240001301", "CUE240000001,CUE240001301" }, numeros);
            // The person matching the request's names (the analysis' search) and the identity declared.
            Assert.Equal(new[] { "FrmDecJurIdenCUE: MARIA", "FrmSolicitudCUEBuscarPersonas: LI", "FrmDecJurIdenCUE: MARIA" }, dialogos);
        }

        [Fact]
        public void SolicitudCUE_AnalisisPropioCerradoSinAceptar_NoRecargaNiFalla()
        {
            var dialogos = new List<string>();
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmSolicitudesCUE"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Pulsar(frm, "btnBuscarCUE_DdS_Click");
                    DataGridView g = Pantalla.Control<DataGridView>(frm, "DgSolicitudCUE");
                    // The analysis cell of a request already assigned to this analyst; its dialog is closed without OK.
                    int fila = g.Rows.Cast<DataGridViewRow>().First(r => Celda(g, r.Index, "sNumSolicitudCUEB") == "CUE240001301").Index;
                    // Set before invoking so the handler sees the analysis cell as current.
                    g.CurrentCell = g.Rows[fila].Cells["ImagAnalisisSolCUE"];
                    frm.GetType().GetMethod("DgSolicitudCUE_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(frm, new object[] { g, new DataGridViewCellEventArgs(g.Columns["ImagAnalisisSolCUE"].Index, fila) });
                }
            }, dialogo: f =>
            {
                dialogos.Add(f.GetType().Name);
                // Cancelling the person search is the case under test: no reload and no error
                // follow.
                f.DialogResult = DialogResult.Cancel;
            });
            Assert.Empty(vistos.Mensajes);
            // Only the person search opens; no later dialog appears.
            Assert.Equal(new[] { "FrmSolicitudCUEBuscarPersonas" }, dialogos);
        }

        [Fact]
        public void SolicitudesCUE_Evaluacion_ExportarQueFalla_DejaElBotonUsable()
        {
            // Exported files land in the user's documents folder and are removed after the run.
            string carpeta = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // One second earlier so that a file written within the same second as the start still
            // counts as new.
            DateTime inicio = DateTime.Now.AddSeconds(-1);
            bool habilitado = false;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmSolicitudesCUE_Evaluacion"))
                {
                    frm.Show();
                    Application.DoEvents();
                    // A period without requests; the Excel stand-in's objects can't be released, so the export fails after saving.
                    Pantalla.Control<DateTimePicker>(frm, "dtpFechaInicio").Value = new DateTime(2020, 1, 1);
                    Pantalla.Control<DateTimePicker>(frm, "dtpFechaFin").Value = new DateTime(2020, 1, 2);
                    // Exporting for a period with no requests.
                    Pantalla.Pulsar(frm, "btnExportar_Click");
                    // Read after the failed export; the button must be enabled again.
                    habilitado = Pantalla.Control<Button>(frm, "btnExportar").Enabled;
                }
            });
            // Deletes only CUE*.xlsx files written since the test began, leaving older files
            // alone.
            foreach (string f in Directory.GetFiles(carpeta, "CUE*.xlsx"))
                if (File.GetLastWriteTime(f) >= inicio) File.Delete(f);
            Assert.Equal(new[] { "El documento se encuentra abierto." }, vistos.Mensajes);
            Assert.True(habilitado);
        }

        [Fact]
        public void SolicitudCUE_ReasignarUsuario_GuardaElNuevoAnalista()
        {
            SolicitudCUE leida = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmSolicitudesCUE"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Pulsar(frm, "btnBuscarCUE_DdS_Click");
                    DataGridView g = Pantalla.Control<DataGridView>(frm, "DgSolicitudCUE");
                    // The row the right click chose, then the context menu's "Reasignar usuario".
                    frm.GetType().GetField("DgSolicitudCUE_filaSeleccionada", BindingFlags.NonPublic | BindingFlags.Instance)
                        .SetValue(frm, g.Rows.Cast<DataGridViewRow>().First(r => Celda(g, r.Index, "sNumSolicitudCUEB") == "CUE240001301").Index);
                    // The menu item works on the row held in that field, not on the grid's current
                    // cell.
                    Pantalla.Pulsar(frm, "toolReasignarUsuMenuItem1_Click");
                }
                leida = Globales.ServicioRemoto.ObtenerSolicitudCUE(new SolicitudCUE { nIdSolicitudCUE = 1301 });
            }, DialogResult.Yes, f =>
            {
                // The reviewer (operator 2) marked as the new analyst.
                DataGridView usuarios = Pantalla.Control<DataGridView>(f, "usuarioDataGridView");
                foreach (DataGridViewRow r in usuarios.Rows)
                    r.Cells["seleccionadoDataGridViewTextBoxColumn"].Value = ((Usuario)r.DataBoundItem).IdOperador == 2 ? 1 : 0;
                // Clicked after this tick returns, so that the confirmation it asks is answered.
                f.BeginInvoke((Action)(() => Pantalla.Pulsar(f, "btnRegistrarUsuAsig_Click")));
            });
            Assert.Equal(new[] { "¿Está seguro de reasignar la Solicitud CUE N°: CUE240001301 ?" }, vistos.Mensajes);
            // The request's analyst becomes operator 2, while nIdOperador stays 1.
            Assert.Equal(2, leida.nIdOperadorCUE);
            Assert.Equal(1, leida.nIdOperador);
        }

        [Fact]
        public void ResolucionGenJef_CcmAprobadoConInforme_AbreSuResolucion()
        {
            string abierta = null;
            Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmResolucionGenJef"))
                {
                    frm.Show();
                    Application.DoEvents();
                    Pantalla.Control<Control>(frm, "txtTramite").Text = "LM240001305";
                    // Searching this procedure opens the resolution screen as a modal dialog.
                    Pantalla.Pulsar(frm, "btnBuscar1_Click");
                }
            }, dialogo: f =>
            {
                // The resolution screen, opened on the procedure read again (its own work is not this test's).
                abierta = f.GetType().Name + " " + Pantalla.Control<TramiteInm>(f, "m_tramiteInm").NumeroTramite;
                // Cancelled so the resolution screen closes without doing its own work.
                f.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal("FrmResolucionDir LM240001305", abierta);
        }
    }
}
