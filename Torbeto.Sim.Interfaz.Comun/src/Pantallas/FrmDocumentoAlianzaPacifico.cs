/*
 * A modal form that attaches a file to a migration alert. The user picks a file with Adjuntar,
 * adds remarks and accepts. The file is then read whole into a new AlertaMigratoriaDocumento
 * tagged with the current session, which RetornaVariable returns.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Attaches the document that lifts a migration alert (Pacific Alliance): a file and remarks.
    /// RetornaVariable gives them back once the user accepts.
    /// </summary>
    public class FrmDocumentoAlianzaPacifico : Form
    {
        private TextBox ctlArchivo, ctlObservaciones;
        private AlertaMigratoriaDocumento m_documento;

        public FrmDocumentoAlianzaPacifico()
        {
            Text = "Documento de autorización";
            TableLayoutPanel tabla = Disposicion.Tabla(this, 480, 160);
            // Read-only, so the path can be set only through the file dialog.
            ctlArchivo = Disposicion.Campo(tabla, "Archivo", true);
            Button cmdBuscar = new Button();
            cmdBuscar.Text = "Adjuntar...";
            cmdBuscar.Click += new EventHandler(cmdBuscar_Click);
            // An empty label fills the first column so the button lines up under the file box in
            // the second.
            tabla.Controls.Add(new Label());
            tabla.Controls.Add(cmdBuscar);
            ctlObservaciones = Disposicion.Campo(tabla, "Observaciones", false);
            Disposicion.Botones(this, "Aceptar", "Cancelar").Click += new EventHandler(cmdAceptar_Click);
        }

        public AlertaMigratoriaDocumento RetornaVariable()
        {
            // Null until the user accepts with an existing file.
            return m_documento;
        }

        private void cmdBuscar_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    ctlArchivo.Text = dlg.FileName;
            }
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // File.Exists is false for an empty path or a file removed after it was chosen, so
            // acceptance stops here in both cases.
            if (!File.Exists(ctlArchivo.Text))
            {
                MessageBox.Show("Adjunte el documento.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_documento = new AlertaMigratoriaDocumento();
            // The whole file is read into memory when the user accepts, not when it is chosen.
            m_documento.xDocumento = File.ReadAllBytes(ctlArchivo.Text);
            m_documento.sObservaciones = ctlObservaciones.Text.Trim();
            m_documento.bActivo = true;
            // Globales.UsuarioActual must be set before accepting, since its session id is taken
            // here.
            m_documento.nIdSesion = Globales.UsuarioActual.IdSesion;
            DialogResult = DialogResult.OK;
        }
    }
}
