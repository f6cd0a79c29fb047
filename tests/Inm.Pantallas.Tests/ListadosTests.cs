/*
 * Drives list and document screens by invoking their handlers inside Pantalla.Ejecutar after
 * signing in, then checks what they produced: grid cells of each list, the text of printed
 * reports, and the informe and constancy records read back from the server after saving. Each test
 * gathers its values into locals inside the callback and asserts only after Ejecutar returns. The
 * assertions treat vistos.Mensajes as the texts of the messages shown and vistos.Reportes as the
 * reports produced, in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;
using static Inm.Pantallas.Tests.Pantalla;

namespace Inm.Pantallas.Tests
{
    /// <summary>List screens of the menu on FrmListaPorFechas, the RCE forms' list, the case documents (informe,
    /// constancy of movements) and the extension-of-residence constancy, on the server stand-in (seed.json).</summary>
    [Collection("Servidor")]
    public class ListadosTests
    {
        /// <summary>
        /// Reads one named column from every grid row. Convert.ToString turns a null cell value
        /// into an empty string instead of throwing, but a column name missing from the grid makes
        /// the indexer throw.
        /// </summary>
        static List<string> Celdas(DataGridView g, string columna)
        {
            return g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[columna].Value)).ToList();
        }

        [Fact]
        public void ListasDelMenu_CargasAecidRequisitosObservadosDnvYAgencias_HallanSusFilas()
        {
            // Keyed by form name, so each screen's column is asserted on its own once the run is
            // over.
            var halladas = new Dictionary<string, List<string>>();
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // Each case holds the form name, start date, end date, filter text and the column
                // to read. A null start date marks the screen that has no date pickers, so the
                // pickers are left untouched for it.
                foreach (var caso in new[] { new[] { "FrmCargaMasivaAecid", "2024-08-01", "2024-08-31", "", "sNombre" },
                                              new[] { "FrmListarTramitesVisuaRequisitos", "2024-08-01", "2024-08-31", "WANG", "Paterno" },
                                              new[] { "FrmListarTramiteObservadoDnv", "2024-06-01", "2024-06-30", "", "sNumeroTramite" },
                                              new[] { "FrmListadoAgenciaMaritima", null, null, "", "Nombre" } })
                    using (Form frm = Abrir(caso[0]))
                    {
                        // as the Procesos menu opens the observed-cases list: kind 0, no filter
                        var dnv = frm as FrmListarTramiteObservadoDnv;
                        // Both values are set before Show, so they are already in place when the
                        // form is displayed, matching the menu's way of opening it.
                        if (dnv != null) { dnv.xTipo = 0; dnv.bMostrar = false; }
                        frm.Show();
                        if (caso[1] != null)
                        {
                            Pantalla.Control<DateTimePicker>(frm, "dtpDesde").Value = DateTime.Parse(caso[1]);
                            Pantalla.Control<DateTimePicker>(frm, "dtpHasta").Value = DateTime.Parse(caso[2]);
                        }
                        // Only the requisites list is narrowed, by a surname. The other cases
                        // write an empty filter.
                        Pantalla.Control<TextBox>(frm, "txtFiltro").Text = caso[3];
                        // Pulsar is given the handler's name, so the search runs without a real
                        // click.
                        Pulsar(frm, "btnBuscar_Click");
                        // Read right after the search, while the form is still open inside its
                        // using block.
                        halladas[caso[0]] = Celdas(Pantalla.Control<DataGridView>(frm, "dgvDatos"), caso[4]);
                    }
            });
            // Any notice raised by any of the four searches fails the test.
            Assert.Empty(vistos.Mensajes);
            Assert.Equal(new[] { "BENEFICIARIOS AECID AGOSTO.xlsx" }, halladas["FrmCargaMasivaAecid"]);
            Assert.Contains("WANG", halladas["FrmListarTramitesVisuaRequisitos"]);
            // Contains together with All requires at least one row and every row with that
            // surname, so both an empty list and an unfiltered one fail.
            Assert.All(halladas["FrmListarTramitesVisuaRequisitos"], p => Assert.Equal("WANG", p));
            Assert.Equal(new[] { "LM240000102" }, halladas["FrmListarTramiteObservadoDnv"]);
            // the maritime agencies only, not every organisation
            Assert.Equal(new[] { "AGENCIA MARITIMA CALLAO SUR S.A.C." }, halladas["FrmListadoAgenciaMaritima"]);
        }

        [Fact]
        public void ConstanciaProrrogaResidencia_ImprimeLaConstanciaConLosDatosDelTramite()
        {
            // DialogResult.Yes is passed to Ejecutar here, as in the other tests whose screens ask
            // for confirmation before processing or printing.
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (Form frm = Abrir("FrmConstanciaPR"))
                {
                    frm.Show();
                    Pantalla.Control<TextBox>(frm, "txtNumeroTramite").Text = "LM240000103";
                    Pulsar(frm, "btnBuscar_Click");
                    Pulsar(frm, "btnProcesar_Click");
                }
            }, DialogResult.Yes);
            // Assert.Single checks that exactly one report was produced and returns it for the
            // text checks below.
            string reporte = Assert.Single(vistos.Reportes);
            // The report is matched as text, so spacing inside the quoted fragments must match
            // exactly, for example one space after each colon.
            Assert.Contains("\"report\": \"rptConstanciaHologramaPR\"", reporte);
            Assert.Contains("MARIA RODRIGUEZ SILVA", reporte);
            Assert.Contains("000345678", reporte);
            Assert.Contains("LM240000103 - PRÓRROGA DE RESIDENCIA", reporte);
            // Only the date prefix of FechVenCE is matched, so the time part of the value does not
            // affect the result.
            Assert.Contains("\"FechVenCE\": \"2024-07-01", reporte);
        }

        [Fact]
        public void FichasDeInscripcion_ConVariasLaListaMuestraLaElegida()
        {
            int fichas = 0;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // as the RCE screens list them: the active type "02" forms of the case; with several, the list
                List<InscripcionRceDocumento> lista = Globales.ServicioRemoto.ListaFichaInscripcion(
                    new InscripcionRceDocumento { sTipo = "02", bActivo = true, sNumeroTramite = "LM240013001" });
                // Recorded before the dialog opens, so the later check of two proves there was a
                // second form to pick.
                fichas = lista.Count;
                using (var frm = new FrmListaFichaInscripcion(lista))
                    frm.ShowDialog();
            }, dialogo: f => f.BeginInvoke((Action)(() =>
            {
                // (after the timer's turn, which answers the preview it opens)
                DataGridView g = Pantalla.Control<DataGridView>(f, "ctlFichaDataGridView");
                // Row index 1 is the second form. The report title ending in "HOJA 2" confirms the
                // preview was built from the selected row, not the first.
                g.CurrentCell = g.Rows[1].Cells[0];
                Pantalla.Pulsar(f, "cmdVer_Click");
                // Closing the dialog ends ShowDialog, letting the callback passed to Ejecutar
                // return.
                f.Close();
            })));
            Assert.Equal(2, fichas);
            string reporte = Assert.Single(vistos.Reportes);
            Assert.Contains("FICHA DE INSCRIPCION RCE LM240013001 - HOJA 2", reporte);
        }

        [Fact]
        public void InformeYConstanciaMovMig_GrabanLoEscrito_YElInformeSinNumeroDaSuAviso()
        {
            DocumentoOficial informe = null;
            ConstanciaMovMigra constancia = null;
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // The two integers reappear in the stored summary, which is expected as "Calidad
                // migratoria 1 a 2".
                using (var frm = new FrmInforme("LM240001304", 1, 2))
                {
                    frm.Show();
                    // The first save runs with no document number and must only raise the number
                    // notice. The number is then written on the PropertyGrid's selected object,
                    // and the second save stores it.
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                    ((DocumentoOficial)Pantalla.Control<PropertyGrid>(frm, "ctlDatosPropertyGrid").SelectedObject).NumeroDoc = "025001-2024-INF";
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                }
                // The constancy form takes the case as read fresh from the server plus a
                // resolution number, which is later expected back as NumRDCCM.
                TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer("LM240001304", false);
                using (var frm = new FrmConstanciaMovMig(tramite, "RD-025001-2024"))
                {
                    frm.Show();
                    ((ConstanciaMovMigra)Pantalla.Control<PropertyGrid>(frm, "ctlDatosPropertyGrid").SelectedObject).NomSolicitanteConst = "LI WANG";
                    Pantalla.Pulsar(frm, "cmdGrabar_Click");
                }
                // Read back by case and document type, so the assertions check what was stored,
                // not the forms' own objects.
                informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo("LM240001304", "INFORMEDINM");
                constancia = Globales.ServicioRemoto.ConstanciaMovMigraLeer("LM240001304");
            });
            // The order matters: the refused save, then the informe save, then the constancy save.
            Assert.Equal(new[] { "Ingrese el número del informe.", "Informe grabado.", "Constancia grabada." }, vistos.Mensajes);
            Assert.Equal("025001-2024-INF", informe.NumeroDoc);
            Assert.Equal("Calidad migratoria 1 a 2", informe.Sumilla);
            Assert.Equal("RD-025001-2024", constancia.NumRDCCM);
            Assert.Equal("LI WANG", constancia.NomSolicitanteConst);
            // A non-zero IdConstancia shows the server assigned an id when saving.
            Assert.NotEqual(0, constancia.IdConstancia);
        }
    }
}
