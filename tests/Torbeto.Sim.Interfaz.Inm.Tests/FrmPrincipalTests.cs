/*
 * Logs in and opens FrmPrincipal, then drives it through its menu: status bar labels, an MDI
 * child, hiding the status bar, the about dialog and the lock dialog. Entrada finds entries by
 * name anywhere in the MainMenuStrip tree, and PerformClick runs each entry's own handler. The
 * lock test passes Pantalla.Ejecutar a callback that receives forms while the action runs. A step
 * counter carries it across calls, because the unlock handler is queued with BeginInvoke and its
 * message box is answered during a later call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Xunit;

namespace Torbeto.Sim.Interfaz.Inm.Tests
{
    /// <summary>The main window as Program.Main opens it after the login, its entries clicked as the user
    /// clicks them, on the server stand-in (stubs/SimServer, seeded from seed.json).</summary>
    public class FrmPrincipalTests : IClassFixture<ServidorEnProceso>
    {
        /// <summary>A menu entry, found by its name in the main window's menu tree.</summary>
        static ToolStripMenuItem Entrada(Form principal, string nombre)
        {
            // This is a depth-first walk with an explicit stack, starting from the top-level
            // items.
            var pendientes = new Stack<ToolStripItem>(principal.MainMenuStrip.Items.Cast<ToolStripItem>());
            while (pendientes.Count > 0)
            {
                var item = pendientes.Pop() as ToolStripMenuItem;
                // Items that are not ToolStripMenuItem, such as separators, have no children to
                // visit and are skipped.
                if (item == null) continue;
                if (item.Name == nombre) return item;
                foreach (ToolStripItem hijo in item.DropDownItems) pendientes.Push(hijo);
            }
            // Assert.Fail throws, so the null return is never reached when no entry matches.
            Assert.Fail("No menu entry " + nombre);
            return null;
        }

        [Fact]
        public void Principal_TrasElLogin_MuestraLaSesion_YSusEntradasAbrenPantallaAccionYDialogo()
        {
            List<string> mensajes = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmPrincipal frm = new FrmPrincipal())
                {
                    frm.Show();
                    StatusStrip estado = Pantalla.Campo<StatusStrip>(frm, "statusStrip");
                    // The user label shows the login and the user's full name joined by " - ".
                    Assert.Equal("ADMIN - ADMINISTRADOR DEL SISTEMA", estado.Items["usuarioToolStripStatusLabel"].Text);
                    Assert.False(string.IsNullOrEmpty(Globales.EstacionActual.NombreDependencia));
                    Assert.Equal(Globales.EstacionActual.NombreDependencia, estado.Items["dependenciaToolStripStatusLabel"].Text);
                    // The server label shows host and port of the connection made at login.
                    Assert.Equal("127.0.0.1:7718", estado.Items["appSrvToolStripStatusLabel"].Text);
                    Assert.Equal(Globales.EstacionActual.Nombre, estado.Items["pcToolStripStatusLabel"].Text);

                    // An MDI screen: Utilidades > Recibir de...
                    Entrada(frm, "recibirDetoolStripMenuItem").PerformClick();
                    // Assert.Single also proves the entry opened no other child window.
                    Assert.IsType<FrmTramiteRecibir>(Assert.Single(frm.MdiChildren));

                    // A window action: Ver > Barra de Estado hides the status bar.
                    Assert.True(estado.Visible);
                    Entrada(frm, "barraDeEstadoToolStripMenuItem").PerformClick();
                    Assert.False(estado.Visible);

                    // A dialog: Ayuda > Acerca de...
                    Entrada(frm, "acercaDeToolStripMenuItem").PerformClick();
                }
            });
            // Contains is used because the run may show other messages besides the about text.
            Assert.Contains(mensajes, m => m.Contains("Módulo: SIM-INM"));
        }

        [Fact]
        public void Bloquear_UnaClaveErradaNoDesbloquea_YLaDelUsuarioSi()
        {
            int paso = 0;
            Form bloqueo = null;
            List<string> mensajes = Pantalla.Ejecutar(() =>
            {
                ServidorEnProceso.Entrar("ADMIN", "admin123");
                using (FrmPrincipal frm = new FrmPrincipal())
                {
                    frm.Show();
                    // Returns once the lock dialog is closed.
                    Entrada(frm, "bloqueartoolStripMenuItem").PerformClick();
                }
            }, f =>
            {
                // Only the lock dialog is handled; every other form passed to the callback is left
                // alone.
                if (f.GetType().Name != "FrmBloquear") return;
                TextBox clave = Pantalla.Campo<TextBox>(f, "txtClave");
                // The unlock handler is private, so it is found and invoked through reflection.
                MethodInfo desbloquear = f.GetType().GetMethod("btnDesbloquear_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                // The button's work runs after this tick (BeginInvoke), so its message box is answered by a
                // later one.
                if (paso == 0)
                {
                    paso = 1;
                    bloqueo = f;
                    clave.Text = "otra";
                    // The first attempt uses a wrong password. paso becomes 2 only after the
                    // handler returns, which happens once its message box has been answered.
                    f.BeginInvoke((MethodInvoker)(() => { desbloquear.Invoke(f, new object[] { f, System.EventArgs.Empty }); paso = 2; }));
                }
                else if (paso == 2)
                {
                    // After a wrong password, the dialog must still be open and the password field
                    // cleared.
                    Assert.True(f.Visible && !f.IsDisposed, "A wrong password closed the lock.");
                    Assert.Equal("", clave.Text);
                    paso = 3;
                    clave.Text = "admin123";
                    f.BeginInvoke((MethodInvoker)(() => { desbloquear.Invoke(f, new object[] { f, System.EventArgs.Empty }); paso = 4; }));
                }
            });
            // A final step of 4 means the second unlock ran to the end. DialogResult OK shows the
            // dialog closed by unlocking, and the only message is the wrong-password notice.
            Assert.Equal(4, paso);
            Assert.Equal(DialogResult.OK, bloqueo.DialogResult);
            Assert.Equal(new[] { "Contraseña incorrecta." }, mensajes);
        }
    }
}
