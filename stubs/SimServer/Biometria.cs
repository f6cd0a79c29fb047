// Stand-in for the application server's fingerprint matcher (VerificarBiometriaWsq): the stored and the
// captured fingerprint match (1) when they are the same image; the scanner stand-ins encode the same
// image to the same bytes. Anything else, or a missing image, does not match (0).
using System.Linq;
using System.Reflection;

namespace SimServer
{
    public static class Biometria
    {
        public static bool Atender(MethodInfo m, object[] a, out object r)
        {
            r = null;
            if (m.Name != "VerificarBiometriaWsq") return false;
            byte[] guardada = a[0] as byte[], capturada = a[1] as byte[];
            r = guardada != null && capturada != null && guardada.Length > 0 && guardada.SequenceEqual(capturada) ? 1 : 0;
            return true;
        }
    }
}
