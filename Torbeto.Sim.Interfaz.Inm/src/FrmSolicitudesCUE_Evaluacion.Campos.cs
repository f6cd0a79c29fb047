// Fields the screen's own code reads but no piece declared; types as the sibling screens sharing
// this code (FrmSolicitudesCUE, FrmCulminacionMasivaExp) declare them.
namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmSolicitudesCUE_Evaluacion
    {
        private long a;
    }
}
