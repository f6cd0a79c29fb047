/*
 * Checks the composed case number and how Configuracion.Iniciar resolves settings from the
 * registry. The registry tests go through RegistroTemporal, which records an undo step for every
 * key it creates and every value it sets or removes. It replays those steps in reverse when
 * disposed, so the workstation and user keys end as they began even when an assertion fails.
 * Configuracion.Iniciar is called only after every value is in place, because the assertions read
 * the static properties that call filled.
 */
using System;
using Microsoft.Win32;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Xunit;

namespace Torbeto.Sim.Entidad.Tests
{
    public class ReglasEntidadesTests
    {
        // The admission job files the payment order under this number.
        [Fact]
        public void NumeroExpedienteCompuestoRellenaACincoCifrasYAgregaElAnio()
        {
            // 42 is padded to five digits, giving 00042, and the year of FechaHoraReg, 2024,
            // follows after a hyphen.
            var exp = new Expediente { NumeroInterno = 42, FechaHoraReg = new DateTime(2024, 3, 1) };

            Assert.Equal("00042-2024", exp.NumeroExpedienteCompuesto);
        }

        // Login reads the server from the workstation key; per-user settings fall back from the user
        // key to the workstation defaults, then to the literal default.
        [Fact]
        public void IniciarLeeServidorYResuelveValoresDeUsuarioPorNiveles()
        {
            using (var reg = new RegistroTemporal())
            {
                // Each setting is arranged to land on one level of the fallback. DispositivoHuella
                // is in both keys, so the user value wins. codArea is removed from the user key,
                // so the workstation default applies. horasTurnoInspectorCMP is in neither key.
                reg.Poner(Registry.LocalMachine, @"Software\SIM", "Servidor", "127.0.0.1");
                reg.Poner(Registry.LocalMachine, @"Software\SIM\Default", "codArea", "AREA-DEF");
                reg.Poner(Registry.LocalMachine, @"Software\SIM\Default", "DispositivoHuella", "DEF");
                reg.Poner(Registry.CurrentUser, @"Software\SIM", "DispositivoHuella", "USUARIO");
                reg.Poner(Registry.LocalMachine, @"Software\SIM\Default", "FrmPersonaBuscar_Siempre", "N");
                reg.Quitar(Registry.LocalMachine, @"Software\SIM\Default", "horasTurnoInspectorCMP");
                reg.Quitar(Registry.CurrentUser, @"Software\SIM", "horasTurnoInspectorCMP");
                reg.Quitar(Registry.CurrentUser, @"Software\SIM", "codArea");
                // Crear leaves an existing key untouched and records nothing for it, so Dispose
                // removes Common only if this test created it.
                reg.Crear(Registry.LocalMachine, @"Software\SIM\Common");

                Configuracion.Iniciar();

                Assert.Equal("127.0.0.1", Configuracion.Servidor);
                Assert.Equal("USUARIO", Configuracion.DispositivoHuella);
                Assert.Equal("AREA-DEF", Configuracion.codArea);
                // Absent from both keys, horasTurnoInspectorCMP takes the literal default of 12.
                Assert.Equal(12, Configuracion.horasTurnoInspectorCMP);
            }
        }

        // A fresh install: FrmPersonaBuscar_Siempre is in neither the user key nor the workstation
        // defaults, so it falls back like the other string settings and login goes on.
        [Fact]
        public void IniciarSinFrmPersonaBuscarSiempreTomaElValorPorDefecto()
        {
            using (var reg = new RegistroTemporal())
            {
                reg.Poner(Registry.LocalMachine, @"Software\SIM", "Servidor", "127.0.0.1");
                reg.Quitar(Registry.LocalMachine, @"Software\SIM\Default", "FrmPersonaBuscar_Siempre");
                reg.Quitar(Registry.CurrentUser, @"Software\SIM", "FrmPersonaBuscar_Siempre");
                reg.Crear(Registry.LocalMachine, @"Software\SIM\Common");

                Configuracion.Iniciar();

                Assert.Equal("127.0.0.1", Configuracion.Servidor);
                // With the value removed from both levels, the literal default for this string
                // setting is "0".
                Assert.Equal("0", Configuracion.FrmPersonaBuscar_Siempre);
            }
        }

        // Sets registry values for one test and puts back what was there.
        sealed class RegistroTemporal : IDisposable
        {
            /// <summary>
            /// Undo steps are kept in the order the changes were made. Dispose runs them last to
            /// first, so a value restored inside a key that Crear made is handled before that key's
            /// tree is deleted.
            /// </summary>
            readonly System.Collections.Generic.List<Action> deshacer = new System.Collections.Generic.List<Action>();

            public void Crear(RegistryKey raiz, string ruta)
            {
                // Returning here without recording anything means Dispose never deletes a key that
                // existed before the test.
                using (var k = raiz.OpenSubKey(ruta))
                    if (k != null) return;
                raiz.CreateSubKey(ruta).Close();
                // Passing false to DeleteSubKeyTree means undo does not throw if the key is
                // already gone.
                deshacer.Add(() => raiz.DeleteSubKeyTree(ruta, false));
            }

            public void Poner(RegistryKey raiz, string ruta, string nombre, object valor)
            {
                Crear(raiz, ruta);
                using (var k = raiz.OpenSubKey(ruta, true))
                {
                    // GetValue gives null for an absent value, and that null later tells Restaurar
                    // to delete the value rather than set it.
                    var antes = k.GetValue(nombre);
                    k.SetValue(nombre, valor);
                    deshacer.Add(() => Restaurar(raiz, ruta, nombre, antes));
                }
            }

            public void Quitar(RegistryKey raiz, string ruta, string nombre)
            {
                Crear(raiz, ruta);
                using (var k = raiz.OpenSubKey(ruta, true))
                {
                    var antes = k.GetValue(nombre);
                    // With false, DeleteValue does not throw when the value is already absent, so
                    // removing a missing setting is allowed.
                    k.DeleteValue(nombre, false);
                    deshacer.Add(() => Restaurar(raiz, ruta, nombre, antes));
                }
            }

            static void Restaurar(RegistryKey raiz, string ruta, string nombre, object antes)
            {
                using (var k = raiz.OpenSubKey(ruta, true))
                {
                    // If the key no longer exists there is nothing to restore.
                    if (k == null) return;
                    if (antes == null) k.DeleteValue(nombre, false); else k.SetValue(nombre, antes);
                }
            }

            public void Dispose()
            {
                // Reverse order puts back the earliest state last, so a value changed twice ends
                // with its original content.
                for (int i = deshacer.Count - 1; i >= 0; i--) deshacer[i]();
            }
        }
    }
}
