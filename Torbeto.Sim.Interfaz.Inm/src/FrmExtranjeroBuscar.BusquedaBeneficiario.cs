using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Members the admission screen (FrmExpedienteAdmisionInmR2) calls on the search:
    /// a search opened on a known document, the humanitarian procedure it is opened for, the
    /// document searched and the stay end date of the person chosen.
    /// </summary>
    public partial class FrmExtranjeroBuscar
    {
        /// <summary>Document type of the search (set by BuscarBeneficiario).</summary>
        public TextBox ctltipdocu = new TextBox();

        /// <summary>Document number of the search.</summary>
        public TextBox ctlnumdocu { get { return ctlNumeroDoc; } }

        /// <summary>Humanitarian procedure type the search is opened for; empty for any other.</summary>
        public string sTipoTramiteHumanitario = string.Empty;

        /// <summary>Fills the document of the beneficiary and searches it before the dialog opens.</summary>
        public void BuscarBeneficiario(string idDocumento, string numeroDocumento)
        {
            ctltipdocu.Text = idDocumento;
            ctlNumeroDoc.Text = numeroDocumento;
            cmdBuscar_Click(cmdBuscar, EventArgs.Empty);
        }

        public void AsignaVariableHumanitaria(string tipoTramite)
        {
            sTipoTramiteHumanitario = tipoTramite;
        }

        /// <summary>
        /// End of the chosen person's authorised stay: the residence expiry the person carries, else
        /// that of the person's latest alien card; today when neither has one.
        /// </summary>
        public DateTime dFechaEstadia
        {
            get
            {
                if (Resultado == null)
                    return DateTime.Today;
                if (Resultado.FechaVencResCE.HasValue)
                    return Resultado.FechaVencResCE.Value;
                CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(Resultado.IdPersona);
                return carnet != null && carnet.FechaVencRes.HasValue ? carnet.FechaVencRes.Value : DateTime.Today;
            }
        }
    }
}
