/*
 * Opens the case's registered resolution for viewing and printing. Procesar tries each resolution
 * type in a fixed order and keeps the first document found. It then reads the procedure's
 * CambioCalMig record and shows both in FrmResolucionDir as a modal dialog. When no resolution of
 * any type exists, it warns the user and returns false.
 */
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Impresión de Resoluciones PTP: the case's resolution (the types the PTP screens look for, in
    /// their order) is opened for viewing and printing in FrmResolucionDir, as FrmPermTempPermVen
    /// opens it once the resolution is registered.
    /// </summary>
    public class FrmImprimeResolucionPTP : FrmTramiteProceso
    {
        /// <summary>
        /// Order matters: when several types are registered, the earlier one wins. Each key is
        /// looked up in Globales.ParametroMaestro to get the id sent to the service.
        /// </summary>
        private static readonly string[] TiposResolucion = { "ID_DOC_RESOLDIREC", "ID_DOC_RESOLDIREC_IN", "ID_DOC_RESOLGERENC",
            "ID_DOC_RESOLGERENC_PTP", "ID_DOC_RESOLTEMPO_PTP", "ID_DOC_RESOLTEMPO_PTP_GEN" };

        public FrmImprimeResolucionPTP()
        {
            Preparar();
        }

        public FrmImprimeResolucionPTP(string numeroTramite) : base(numeroTramite)
        {
            Preparar();
        }

        private void Preparar()
        {
            this.Text = "Impresión de Resoluciones PTP";
            btnProcesar.Text = "&Ver Resolución";
        }

        protected override bool Procesar(TramiteInm tramite)
        {
            DocumentoOficial resolucion = null;
            foreach (string tipo in TiposResolucion)
            {
                // Once a document is found, the remaining types make no service call; for example,
                // a hit on ID_DOC_RESOLGERENC skips the last three.
                if (resolucion == null)
                    resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite.NumeroTramite, Globales.ParametroMaestro[tipo]);
            }
            if (resolucion == null)
            {
                MessageBox.Show("Se debe registrar primero los datos de la Resolución de Gerencia, para su visualización", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            CambioCalMig cambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(tramite.NumeroTramite, true);
            FrmResolucionDir frm = new FrmResolucionDir(tramite, cambioCalMig, resolucion, "N", "1", "V", "APROBADO", false);
            frm.ShowDialog();
            return true;
        }
    }
}
