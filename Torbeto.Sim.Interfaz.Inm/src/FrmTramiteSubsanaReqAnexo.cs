/*
 * Registers one file as an annex to a requisite at the procedure's current stage. The user picks a
 * requisite from the list loaded when the form opens, and picks a file with the dialog. Accepting
 * reads the file and sends its bytes with the procedure number, the stage id given by the caller
 * and the session id.
 */
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad.AgenciaVirtual;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Registers an annex for a case at its current stage: the requisite is chosen from those that
    /// take annexes (ListarRequisitoAdjuntarAnexo), the file is read and registered
    /// (TramiteRequisitoAnexoRegistrar); closes with OK once registered.
    /// </summary>
    public class FrmTramiteSubsanaReqAnexo : FrmDialogoEdicion
    {
        private readonly string m_numeroTramite;
        private readonly int m_idEtapaTramite;
        /// <summary>
        /// DisplayMember and ValueMember name properties of RequisitoResponseDTO. Aceptar casts
        /// SelectedItem back to that type.
        /// </summary>
        private readonly ComboBox cboRequisito = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "sDescripcion", ValueMember = "nIdRequisito" };
        private readonly TextBox txtArchivo;

        public FrmTramiteSubsanaReqAnexo(string numeroTramite, string estadoActual, int idEtapaTramite)
        {
            m_numeroTramite = numeroTramite;
            m_idEtapaTramite = idEtapaTramite;
            this.Text = "Registrar Anexo";
            // Shows the number with the current state in parentheses. The state is used only for
            // display.
            Agregar("Nº Trámite:", Texto(false, true)).Text = numeroTramite + " (" + estadoActual + ")";
            Agregar("Requisito:", cboRequisito);
            txtArchivo = Agregar("Archivo:", Texto(false, true));
            // Only a path chosen in the dialog reaches txtArchivo. Cancelling leaves the previous
            // path.
            Agregar(null, new Button { Text = "Seleccionar archivo..." }, 26).Click += delegate
            {
                using (OpenFileDialog abrir = new OpenFileDialog { Filter = "PDF|*.pdf|Todos|*.*" })
                {
                    if (abrir.ShowDialog() == DialogResult.OK)
                        txtArchivo.Text = abrir.FileName;
                }
            };
            this.Load += delegate { cboRequisito.DataSource = Globales.ServicioRemoto.ListarRequisitoAdjuntarAnexo(); };
        }

        protected override bool Aceptar()
        {
            RequisitoResponseDTO requisito = cboRequisito.SelectedItem as RequisitoResponseDTO;
            // Both checks must pass. A null item, or an empty path, shows the warning and keeps
            // the dialog open.
            if (requisito == null || txtArchivo.Text.Length == 0)
            {
                MessageBox.Show("Seleccione el requisito y el archivo.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The whole file is read into memory and sent as one byte array.
            Globales.ServicioRemoto.TramiteRequisitoAnexoRegistrar(m_numeroTramite, m_idEtapaTramite, requisito.nIdRequisito, File.ReadAllBytes(txtArchivo.Text), Globales.UsuarioActual.IdSesion);
            MessageBox.Show("Anexo registrado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}
