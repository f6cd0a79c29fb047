using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Shows one stored image (photo or signature) of a person, with the person's name in the title.
    /// </summary>
    public class FrmFoto : Form
    {
        private PictureBox ctlImagen;
        private bool m_cerrarOnClickForm;

        public FrmFoto(byte[] imagen, string nombre, string tipo)
        {
            ctlImagen = new PictureBox();
            ctlImagen.Dock = DockStyle.Fill;
            ctlImagen.SizeMode = PictureBoxSizeMode.Zoom;
            ctlImagen.Click += new EventHandler(ctlImagen_Click);
            Controls.Add(ctlImagen);
            ClientSize = new Size(320, 400);
            StartPosition = FormStartPosition.CenterParent;
            Text = tipo + " - " + nombre;
            if (imagen != null && imagen.Length > 0)
            {
                using (MemoryStream ms = new MemoryStream(imagen))
                {
                    ctlImagen.Image = new Bitmap(Image.FromStream(ms));
                }
            }
        }

        /// <summary>When true, a click on the image closes the form.</summary>
        public bool CerrarOnClickForm
        {
            get { return m_cerrarOnClickForm; }
            set { m_cerrarOnClickForm = value; }
        }

        private void ctlImagen_Click(object sender, EventArgs e)
        {
            if (m_cerrarOnClickForm)
                Close();
        }
    }
}
