using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Image-taking screens of a case (photo, scanned signature): the image is read from the
    /// capture file and registered for the case's person.
    /// </summary>
    public abstract class FrmTramiteImagen : FrmTramiteProceso
    {
        protected FrmTramiteImagen()
        {
            btnProcesar.Text = "&Registrar Imagen";
        }

        protected FrmTramiteImagen(string numeroTramite) : base(numeroTramite)
        {
            btnProcesar.Text = "&Registrar Imagen";
        }

        /// <summary>The image type the screen registers ("F" photo, "R" signature).</summary>
        protected abstract string TipoImagen { get; }

        protected override bool Procesar(TramiteInm tramite)
        {
            using (OpenFileDialog abrir = new OpenFileDialog())
            {
                abrir.Filter = "Imágenes|*.jpg;*.jpeg;*.bmp;*.png";
                if (abrir.ShowDialog() != DialogResult.OK)
                    return false;
                ImagenExtranjero imagen = new ImagenExtranjero(TipoImagen, File.ReadAllBytes(abrir.FileName), null, tramite.IdPersona, null,
                                                               tramite.NumeroTramite, null, true, DataRowState.Added);
                Globales.ServicioRemoto.ImagenExtranjeroRegistrar(imagen);
            }
            return true;
        }
    }

    public class FrmBiometriaPTP : FrmTramiteImagen
    {
        public FrmBiometriaPTP()
        {
            this.Text = "Toma de Imágenes PTP";
        }

        /// <param name="soloConsulta">True: the images are only shown, nothing is registered.</param>
        public FrmBiometriaPTP(bool soloConsulta, string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Toma de Imágenes PTP";
            btnProcesar.Visible = !soloConsulta;
        }

        protected override string TipoImagen { get { return "F"; } }
    }

    public class FrmBioFirmaPTP : FrmTramiteImagen
    {
        public FrmBioFirmaPTP()
        {
            this.Text = "Toma de Firma Escaneada PTP";
        }

        protected override string TipoImagen { get { return "R"; } }
    }

    /// <summary>
    /// Toma de Imágenes of a case. Callers set the case with NumeroTramite and, after the dialog,
    /// ask RegistroEnrrolar whether an image was registered.
    /// </summary>
    public class FrmBiometria : FrmTramiteImagen
    {
        public FrmBiometria()
        {
            this.Text = "Toma de Imágenes";
        }

        protected override string TipoImagen { get { return "F"; } }

        public void NumeroTramite(string numeroTramite)
        {
            txtNumeroTramite.Text = numeroTramite;
            this.Load += delegate { Buscar(); };
        }

        public bool RegistroEnrrolar()
        {
            return m_procesado;
        }
    }
}
