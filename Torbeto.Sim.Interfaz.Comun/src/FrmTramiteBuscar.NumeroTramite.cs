/*
 * Holds one tramite number string, shared by every instance of the search form.
 */
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmTramiteBuscar : System.Windows.Forms.Form
    {
        private static string m_sNumeroTramite="";
    }
}
