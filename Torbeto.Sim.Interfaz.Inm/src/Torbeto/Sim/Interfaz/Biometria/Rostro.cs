using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Biometria
{
    /// <summary>
    /// Picture box of a biometric sample (face photo or one finger's print), as the CUE fingerprint
    /// screen lays them out: the screen sets Image; the properties say what the box holds.
    /// </summary>
    public class Rostro : PictureBox
    {
        public enum Dedo
        {
            PULGAR_DERECHO = 1, INDICE_DERECHO, MEDIO_DERECHO, ANULAR_DERECHO, MENIQUE_DERECHO,
            PULGAR_IZQUIERDO, INDICE_IZQUIERDO, MEDIO_IZQUIERDO, ANULAR_IZQUIERDO, MENIQUE_IZQUIERDO
        }

        public enum TipoFoto { ROSTRO, HUELLA_DIGITAL }

        public Dedo HuellaDedo { get; set; } = Dedo.PULGAR_DERECHO;

        public TipoFoto TipoFotoCaptura { get; set; } = TipoFoto.ROSTRO;

        public bool RealizarCaptura { get; set; }
    }
}
