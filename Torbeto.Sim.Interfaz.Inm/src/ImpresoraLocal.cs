/*
 * Loads the printer models from the JSON array in the app setting "ModeloImpresoraList" and
 * matches printer names against each model's Codigo by case-insensitive substring. Obtener picks
 * the model for a given printer name, and Validar checks a chosen model against a configured
 * Entidad.Impresora. Failures are shown to the user in error message boxes and returned as null or
 * false.
 */
using Torbeto.Sim.Entidad;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    class ImpresoraLocal
    {
        public string Nombre { get; set; }
        public string Codigo { get; set; }

        public override string ToString()
        {
            return Nombre;
        }

        /// <summary>
        /// Throws if the key is absent, and wraps any deserialization error with the original as
        /// inner exception; a setting whose JSON is null yields null, which Obtener checks.
        /// </summary>
        internal static ImpresoraLocal[] Listar()
        {
            string modelosImpresoraList = ConfigurationManager.AppSettings["ModeloImpresoraList"];
            if (modelosImpresoraList == null)
            {
                throw new Exception("No se encuentra clave de la lista de modelos de impresoras");
            }
            try
            {
                return JsonConvert.DeserializeObject<ImpresoraLocal[]>(modelosImpresoraList);
            }
            catch (Exception e)
            {
                throw new Exception("No se puede obtener la lista de modelos de impresoras de la configuración", e);
            }
        }

        /// <summary>
        /// Passes when the configured NombreImp contains the selected Codigo, ignoring case. For
        /// example, "HP LaserJet 400" with Codigo "laserjet" passes. An empty Codigo matches any
        /// name, because Contains with an empty string is true.
        /// </summary>
        internal static bool Validar(ImpresoraLocal impresoraLocal, Entidad.Impresora impresora)
        {

            if (impresoraLocal == null || impresoraLocal.Codigo == null)
            {
                MessageBox.Show("Debe seleccionar una impresora", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (impresora == null ||impresora.NombreImp ==null)
            {
                MessageBox.Show("La impresora no se encuentra configurada.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string nombreImp = impresora.NombreImp.ToLower();
            string codImp = impresoraLocal.Codigo.ToLower();

            if (!nombreImp.Contains(codImp))
            {
                MessageBox.Show("El nombre de la impresora configurada no coincide con la seleccionada", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each failure is shown in a message box and returns null, so callers only need a null
        /// check.
        /// </summary>
        internal static ImpresoraLocal Obtener(string nombreImpresora)
        {
            if (nombreImpresora == null || nombreImpresora == "") {
                MessageBox.Show("La impresora no se encuentra configurada (El nombre de la impresora está en blanco).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            ImpresoraLocal[] modelosImpresora;
            try
            {
                modelosImpresora = Listar();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            if (modelosImpresora == null || modelosImpresora.Length == 0) { 
                MessageBox.Show("La lista de modelos de impresoras no existe o es vacía.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // The first model in configured order whose code occurs in the name wins, so a short
            // code listed before a longer code that contains it takes the match.
            ImpresoraLocal modeloImpresora = modelosImpresora.FirstOrDefault(modelo => nombreImpresora.ToLower().Contains(modelo.Codigo.ToLower()));
            if (modeloImpresora == null) {
                MessageBox.Show("La impresora no se encuentra configurada.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return modeloImpresora;
        }
    }
}
