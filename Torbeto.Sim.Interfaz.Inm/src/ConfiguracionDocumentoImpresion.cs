using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Where a card report prints on one printer model: the "ConfiguracionDocumentoImpresionList"
    /// setting (JSON, like "ModeloImpresoraList") lists, per model Codigo and report name, the
    /// page margins in twips.
    /// </summary>
    class ConfiguracionDocumentoImpresion
    {
        public string Codigo { get; set; }
        public string Documento { get; set; }
        public int MargenIzquierdo { get; set; }
        public int MargenSuperior { get; set; }
        public int MargenDerecho { get; set; }
        public int MargenInferior { get; set; }

        /// <summary>
        /// Applies the margins configured for the report on the printer model. Shows its own error
        /// and returns false when the setting is missing, unreadable or has no entry for the pair.
        /// </summary>
        internal static bool Configurar(ReportDocument reporte, string codigoImpresora, string documento)
        {
            ConfiguracionDocumentoImpresion configuracion = null;
            try
            {
                string lista = ConfigurationManager.AppSettings["ConfiguracionDocumentoImpresionList"];
                if (lista != null)
                {
                    configuracion = JsonConvert.DeserializeObject<ConfiguracionDocumentoImpresion[]>(lista)
                        .FirstOrDefault(c => string.Equals(c.Codigo, codigoImpresora, StringComparison.OrdinalIgnoreCase)
                                          && string.Equals(c.Documento, documento, StringComparison.OrdinalIgnoreCase));
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("No se puede obtener la configuración de impresión de documentos: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (configuracion == null)
            {
                MessageBox.Show("El documento " + documento + " no está configurado para la impresora seleccionada.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            reporte.PrintOptions.ApplyPageMargins(new PageMargins(configuracion.MargenIzquierdo, configuracion.MargenSuperior, configuracion.MargenDerecho, configuracion.MargenInferior));
            return true;
        }
    }
}
