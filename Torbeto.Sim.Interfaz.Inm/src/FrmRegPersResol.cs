using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// The information of the persons named in the case's resolution (position, company,
    /// representative, attorney, term of contract...): read for the case (LeerIndivInfPerRes), edited
    /// in a property grid and saved (InforPersResolRegistrar).
    /// </summary>
    public class FrmRegPersResol : FrmDialogoEdicion
    {
        private readonly InforPersResol m_informacion;

        public FrmRegPersResol(TramiteInm tramite)
        {
            this.Text = "Información para la Resolución - " + tramite.NumeroTramite;
            m_informacion = Globales.ServicioRemoto.LeerIndivInfPerRes(tramite.NumeroTramite) ?? new InforPersResol { sNumeroTramite = tramite.NumeroTramite };
            Agregar(null, new PropertyGrid { SelectedObject = m_informacion, ToolbarVisible = false }, 360);
        }

        protected override bool Aceptar()
        {
            Globales.ServicioRemoto.InforPersResolRegistrar(m_informacion);
            MessageBox.Show("Información registrada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}
