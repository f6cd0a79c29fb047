using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Traslado de Sellos - Residente: the number of the new passport (or safe-conduct) the stamps go
    /// to is stored on the case, as the tourist screen FrmTrasladoSellosTurista stores it.
    /// </summary>
    public class FrmTrasladoSellos : FrmTramiteProceso
    {
        private TextBox ctlPasaporteNuevo;

        public FrmTrasladoSellos()
        {
            Preparar();
        }

        public FrmTrasladoSellos(string numeroTramite) : base(numeroTramite)
        {
            Preparar();
        }

        private void Preparar()
        {
            this.Text = "Traslado de Sellos - Residente";
            btnProcesar.Text = "&Grabar";
            Controls.Add(new Label { Text = "Pasaporte Nuevo:", AutoSize = true, Location = new Point(12, 314) });
            ctlPasaporteNuevo = new TextBox { Name = "ctlPasaporteNuevo", CharacterCasing = CharacterCasing.Upper, Location = new Point(115, 310), Size = new Size(150, 20) };
            Controls.Add(ctlPasaporteNuevo);
        }

        /// <summary>With an empty number nothing is saved, as in the tourist screen.</summary>
        protected override bool Procesar(TramiteInm tramite)
        {
            if (ctlPasaporteNuevo.Text.Trim() == "")
                return false;
            Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(tramite.NumeroTramite, tramite.IdDocSalida == "SLV" ? "SLV" : "PAS",
                ctlPasaporteNuevo.Text.Trim(), Globales.ServicioRemoto.FechaActual());
            return true;
        }
    }
}
