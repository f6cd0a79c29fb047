using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The number dialog as the admission screen names it (see Inm.FrmNumeroExpediente).
    /// </summary>
    public class FrmNumeroExpedienteInmR2 : Torbeto.Sim.Interfaz.Inm.FrmNumeroExpediente
    {
        public FrmNumeroExpedienteInmR2(string numero, string titulo, MessageBoxButtons botones)
            : base(numero, titulo, botones)
        {
        }
    }

    /// <summary>
    /// The number dialog as the receipt handlers of FrmExpedienteAdmisionInmR2 (in FrmExpedienteAdmisionInmR2.ValidacionRecibo.cs) name it (see Inm.FrmNumeroExpediente).
    /// </summary>
    public class FrmNumeroExpedienteWellazoR2 : Torbeto.Sim.Interfaz.Inm.FrmNumeroExpediente
    {
        public FrmNumeroExpedienteWellazoR2(string numero, string titulo, MessageBoxButtons botones)
            : base(numero, titulo, botones)
        {
        }
    }
}
