using System.Windows.Forms;

namespace LanbeRia
{
    /// <summary>
    /// Edits the manager's DemoConfig in place, so the next acquisition uses the new values.
    /// </summary>
    public class ConfigurationForm : Form
    {
        public ConfigurationForm(GBDSFingerprintManager frmRef)
        {
            Text = "Configuración";
            Width = 420;
            Height = 520;
            PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = frmRef.DemoConfig };
            Button btnClose = new Button { Text = "Cerrar", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(grid);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
        }
    }
}
