// Fields the screen's handlers share.
namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmSolicitudesCUE_Evaluacion
    {
        private long codigoFirma;
    }
}
