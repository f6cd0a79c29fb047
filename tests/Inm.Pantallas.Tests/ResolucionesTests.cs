/*
 * Runs the resolution screens of the Inm module against the in-process server, each test inside
 * Pantalla.Ejecutar, which reseeds the store, runs the body on its own STA thread and collects the
 * text of every message box shown. One test opens FrmResolucionGenJef by type name, searches a
 * seeded procedure of another kind and expects it refused. The other two log in through
 * EntrarConSoloElCambioDeCalidad and call UserTramite.ImprimirResolucion: one expects a PDF with
 * the control count unchanged, the other, with every year header removed, expects null and a
 * notice.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;
using Xunit;

namespace Inm.Pantallas.Tests
{
    /// <summary>Gestión, Resoluciones Generales/Jefaturales, on the server stand-in.</summary>
    [Collection("Servidor")]
    public class ResolucionesTests
    {
        [Fact]
        public void ResolucionGenJef_BuscarTramiteQueNoEsCcmNiVisa_LoHallaYDaSuAviso()
        {
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                // The screen is internal to the program: made as the menu makes it, by its type.
                using (Form frm = (Form)System.Activator.CreateInstance(typeof(FrmAdmEtapa).Assembly.GetType("Torbeto.Sim.Interfaz.Inm.FrmResolucionGenJef", true)))
                {
                    frm.Show();
                    Application.DoEvents();
                    // A seeded residence extension: found, but not a type this screen resolves.
                    Pantalla.Control<Control>(frm, "txtTramite").Text = "LM240000102";
                    Pantalla.Pulsar(frm, "btnBuscar1_Click");
                    // The cleared number box is the screen's visible sign of the refusal. The
                    // notice itself is checked after Ejecutar returns.
                    Assert.Equal("", Pantalla.Control<Control>(frm, "txtTramite").Text);
                }
            });
            // The messages are compared only after Ejecutar has joined the screen thread. The \n
            // breaks are part of the text read from the message box.
            Assert.Equal(new[] { "El trámite NO corresponde al Cambio de Calidad Migratoria,\nSolicitud de Visa o Cambio de Clase de Visa.\nVerificar." }, vistos.Mensajes);
        }

        /// <summary>Logs in and leaves LI WANG only her quality change procedures, so that the approved LM240001305
        /// (its report and RDI resolution seeded) is the previous procedure whose resolution UserTramite prints.</summary>
        static void EntrarConSoloElCambioDeCalidad()
        {
            ServidorEnProceso.Entrar("ADMIN", "admin123");
            // The lock keeps this removal apart from the server's request threads working on the
            // same Filas. Only that person's rows of a type other than 58 go, and the next
            // Ejecutar's Sembrar brings them back.
            lock (SimServer.Servidor.Datos.Cerrojo)
                SimServer.Servidor.Datos.Filas.RemoveAll(f => f is TramiteInm t && t.IdPersona == new Guid("6f1c2a40-0000-4000-8000-000000000003") && t.IdTipoTramite != 58);
        }

        [Fact]
        public void UserTramite_ImprimirResolucion_DaElPdfSinVolverACrearSusControles()
        {
            // These values are set on the screen thread and asserted after it is joined. Equal
            // counts before and after the print show that ImprimirResolucion left the control's
            // children as they were.
            int antes = 0, despues = 0;
            byte[] pdf = null;
            Pantalla.Ejecutar(() =>
            {
                EntrarConSoloElCambioDeCalidad();
                using (Form frm = new Form())
                {
                    UserTramite ut = new UserTramite();
                    frm.Controls.Add(ut);
                    frm.Show();
                    antes = ut.Controls.Count;
                    pdf = ut.ImprimirResolucion("LM240001305");
                    despues = ut.Controls.Count;
                }
            });
            Assert.NotNull(pdf);
            Assert.Equal(antes, despues);
        }

        [Fact]
        public void UserTramite_ImprimirResolucion_SinEncabezadoDelAno_DaSuAvisoYNingunPdf()
        {
            // This starts non-null, so Assert.Null shows that ImprimirResolucion itself returned
            // null and the assignment was not simply skipped.
            byte[] pdf = new byte[0];
            Vistos vistos = Pantalla.Ejecutar(() =>
            {
                EntrarConSoloElCambioDeCalidad();
                // Every EncabezadoAno row is taken out after the login, so the resolution finds no
                // header for the year.
                lock (SimServer.Servidor.Datos.Cerrojo)
                    SimServer.Servidor.Datos.Filas.RemoveAll(f => f is EncabezadoAno);
                using (Form frm = new Form())
                {
                    UserTramite ut = new UserTramite();
                    frm.Controls.Add(ut);
                    frm.Show();
                    pdf = ut.ImprimirResolucion("LM240001305");
                }
            });
            Assert.Null(pdf);
            Assert.Equal(new[] { "El Encabezado de la Resolución no Esta Definido" }, vistos.Mensajes);
        }
    }
}
