/*
 * Office change screen built on the process screen. On load it fills a combo with the active
 * offices from the cached DependenciaMaestro, and Procesar sends the chosen office id with the
 * case number. Both constructors share Iniciar, so the combo exists whether or not a case number
 * was given.
 */
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Cambio de Dependencia: the case's office is changed to the one chosen, through the call the
    /// admission screen makes for it (TramiteInmActualizarDependenciaOrigen).
    /// </summary>
    public class FrmManCambioSede : FrmTramiteProceso
    {
        private ComboBox cboDependencia;

        public FrmManCambioSede()
        {
            Iniciar();
        }

        public FrmManCambioSede(string numeroTramite) : base(numeroTramite)
        {
            Iniciar();
        }

        private void Iniciar()
        {
            this.Text = "Cambio de Dependencia";
            btnProcesar.Text = "&Cambiar";
            // Added in code below the inherited grid, and anchored bottom-left so it follows
            // window resizes.
            cboDependencia = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboDependencia", Width = 250,
                Location = new System.Drawing.Point(12, 312), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            this.Controls.Add(cboDependencia);
            this.Load += delegate
            {
                cboDependencia.DisplayMember = "Nombre";
                cboDependencia.ValueMember = "IdDependencia";
                cboDependencia.DataSource = Globales.DependenciaMaestro.Values.Where(d => d.Activo).ToList();
                // Clears the automatic first selection so the user has to pick an office
                // deliberately.
                cboDependencia.SelectedIndex = -1;
            };
        }

        protected override bool Procesar(TramiteInm tramite)
        {
            // With no choice made, returning false keeps the base screen from marking the case
            // processed or searching again.
            if (cboDependencia.SelectedValue == null)
            {
                MessageBox.Show("Seleccione la dependencia.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            Globales.ServicioRemoto.TramiteInmActualizarDependenciaOrigen((string)cboDependencia.SelectedValue, tramite.NumeroTramite);
            return true;
        }
    }
}
