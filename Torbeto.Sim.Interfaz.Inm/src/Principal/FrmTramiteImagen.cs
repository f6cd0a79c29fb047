/*
 * Registers images for a case's person through the base process screen's Procesar step. Each
 * subclass picks the image type. Type "H" runs a scanner loop over two fingers, and any other type
 * asks for an image file and registers its bytes as one record. Procesar returns false on cancel
 * or failed capture and true once registration ends. FrmBiometria also lets a caller load a case
 * number before showing the dialog and read back the base screen's m_procesado flag afterwards.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using acquisition_commons;
using acquisition_manager;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Image-taking screens of a case (fingerprints, scanned signature): fingerprints are captured with
    /// the connected single-finger scanner, a signature is read from the capture file; each image is
    /// registered for the case's person.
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

        /// <summary>The image type the screen registers ("H" fingerprints, "R" signature).</summary>
        protected abstract string TipoImagen { get; }

        /// <summary>
        /// The "H" test comes first, so fingerprint screens never show the file dialog. Other types
        /// register the chosen file's bytes exactly as read, so a PNG is stored as PNG, not
        /// converted.
        /// </summary>
        protected override bool Procesar(TramiteInm tramite)
        {
            if (TipoImagen == "H")
                return CapturarHuellas(tramite);
            using (OpenFileDialog abrir = new OpenFileDialog())
            {
                abrir.Filter = "Imágenes|*.jpg;*.jpeg;*.bmp;*.png";
                // Closing the dialog without OK returns false, and nothing is registered.
                if (abrir.ShowDialog() != DialogResult.OK)
                    return false;
                ImagenExtranjero imagen = new ImagenExtranjero(TipoImagen, File.ReadAllBytes(abrir.FileName), null, tramite.IdPersona, null,
                                                               tramite.NumeroTramite, null, true, DataRowState.Added);
                Globales.ServicioRemoto.ImagenExtranjeroRegistrar(imagen);
            }
            return true;
        }

        /// <summary>Both index fingers, each captured with the connected scanner and registered with its WSQ and quality.</summary>
        private bool CapturarHuellas(TramiteInm tramite)
        {
            MonodactilarScannerManager scanner = FrmEntregaCE.ObtenerMonodactilarScanner();
            // Without a scanner the method stops before any finger is requested or anything is
            // registered.
            if (scanner == null)
            {
                MessageBox.Show("No se encontró un lector de huellas conectado.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Fingers are taken in order, ID then II. If the second capture fails, the method
            // returns false, but the first finger's record has already been registered and stays.
            foreach (string dedo in new[] { "ID", "II" })
            {
                MessageBox.Show("Coloque el dedo " + dedo + " en el lector.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The two-letter code is turned into the scanner's standard finger code by
                // FrmEntregaCE's helper.
                MonodactilarResult resultado = scanner.Acquire(new MonodactilarParams { IdDedo = FrmEntregaCE.ObtenerCodigoEstandarDedo(dedo) });
                if (!resultado.Ok)
                {
                    MessageBox.Show("No se capturó la huella: " + (resultado.CapturaError == null ? "" : resultado.CapturaError.Detalle), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                byte[] imagen = resultado.Captura.imagenJpg;
                // When the scanner gives no JPEG but does give a bitmap, the bitmap is encoded to
                // JPEG in memory. If both are null, the record is registered with a null image.
                if (imagen == null && resultado.Captura.bitmap != null)
                    using (MemoryStream jpg = new MemoryStream())
                    {
                        resultado.Captura.bitmap.Save(jpg, ImageFormat.Jpeg);
                        imagen = jpg.ToArray();
                    }
                ImagenExtranjero huella = new ImagenExtranjero(TipoImagen, imagen, dedo, tramite.IdPersona, null, tramite.NumeroTramite, null, true, DataRowState.Added);
                // The WSQ image and NFIQ quality are copied from the capture result as given.
                huella.ImagenWsq = resultado.Captura.imagenWsq;
                huella.ImagenNfiq = resultado.Captura.nfiqQuality;
                Globales.ServicioRemoto.ImagenExtranjeroRegistrar(huella);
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
            // In query-only mode the Registrar button is hidden, so this screen never starts
            // Procesar.
            btnProcesar.Visible = !soloConsulta;
        }

        protected override string TipoImagen { get { return "H"; } }
    }

    /// <summary>
    /// Only a parameterless constructor exists, and type "R" sends it down the file-dialog path.
    /// </summary>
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

        protected override string TipoImagen { get { return "H"; } }

        public void NumeroTramite(string numeroTramite)
        {
            txtNumeroTramite.Text = numeroTramite;
            // Buscar is attached to Load, so the case is searched when the dialog opens. Each call
            // adds another handler, so calling this twice runs Buscar twice.
            this.Load += delegate { Buscar(); };
        }

        public bool RegistroEnrrolar()
        {
            return m_procesado;
        }
    }
}
