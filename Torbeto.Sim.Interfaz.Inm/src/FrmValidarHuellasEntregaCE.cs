/*
 * Checks a person's fingerprint against one stored for the procedure. The photo, name and number
 * are shown when the form is built. Every press of Capturar repeats the whole sequence: it reloads
 * the stored images, picks one finger, finds a scanner, captures that finger and asks the server
 * to compare. The result is kept in match_huella, which each attempt overwrites.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using acquisition_commons;
using acquisition_manager;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Verifies the person's identity by fingerprint before the document is handed over: a finger
    /// stored for the case (best quality, NFIQ 1 to 3) is captured with the connected single-finger
    /// scanner, as FrmEntregaCE does, and compared by the server (VerificarBiometriaWsq). The
    /// callers read match_huella after the dialog closes.
    /// </summary>
    public class FrmValidarHuellasEntregaCE : FrmDialogoEdicion
    {
        /// <summary>VerificarBiometriaWsq's answer when the fingers match.</summary>
        private const int HuellaCorrecta = 1;

        /// <summary>True once a capture matched the stored fingerprint.</summary>
        public bool match_huella;

        private readonly TramiteInm m_tramite;
        private readonly Label lblResultado = new Label();

        public FrmValidarHuellasEntregaCE(string idPersona, byte[] foto, TramiteInm tramite, int tipoVerificacion, Persona persona)
        {
            m_tramite = tramite;
            this.Text = "Verificación de Huella";
            PictureBox picFoto = Agregar(null, new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle }, 160);
            // A photo that is null or empty is skipped.
            if (foto != null && foto.Length > 0)
            {
                // Image.FromStream throws ArgumentException for bytes that are not an image. The
                // picture is then left blank instead of stopping the form.
                try { picFoto.Image = Image.FromStream(new MemoryStream(foto)); }
                catch (ArgumentException) { }
            }
            // Without a Persona, the raw idPersona is shown. Trim removes the extra spaces when
            // one of the name parts is empty.
            Agregar("Persona:", Texto(false, true)).Text = persona == null ? idPersona : (persona.Nombre + " " + persona.ApellidoPaterno + " " + persona.ApellidoMaterno).Trim();
            Agregar("Trámite:", Texto(false, true)).Text = tramite == null ? "" : tramite.NumeroTramite;
            Agregar(null, lblResultado);
            btnAceptar.Text = "&Capturar";
        }

        /// <summary>Captures and compares; true (dialog closes) when the fingers match.</summary>
        protected override bool Aceptar()
        {
            List<ImagenExtranjero> huellas = Globales.ServicioRemoto.ImagenExtranjeroWSQListarPorNroTramite(m_tramite.NumeroTramite, true);
            // A stored finger counts only if it is a "H" entry, has WSQ data, has NFIQ from 1 to
            // 3, and has a standard finger code other than 0. Ordering by NFIQ ascending picks the
            // best one: with candidates of NFIQ 3 and 1, the NFIQ 1 finger is used.
            ImagenExtranjero guardada = huellas == null ? null : huellas
                .Where(m => m.Tipo == "H" && m.ImagenWsq != null && m.ImagenNfiq >= 1 && m.ImagenNfiq <= 3 && FrmEntregaCE.ObtenerCodigoEstandarDedo(m.IdDedo) != 0)
                .OrderBy(m => m.ImagenNfiq).FirstOrDefault();
            if (guardada == null)
            {
                MessageBox.Show("La persona no tiene huellas registradas con la calidad requerida.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            MonodactilarScannerManager scanner = FrmEntregaCE.ObtenerMonodactilarScanner();
            if (scanner == null)
            {
                MessageBox.Show("No se encontró un lector de huellas conectado.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            lblResultado.Text = "Coloque el dedo " + guardada.IdDedo + " en el lector...";
            // Repaints the prompt now, because the synchronous Acquire call below holds the UI
            // thread until the capture ends.
            lblResultado.Refresh();
            // The scanner is asked for the same standard finger code that passed the filter above.
            MonodactilarResult resultado = scanner.Acquire(new MonodactilarParams { IdDedo = FrmEntregaCE.ObtenerCodigoEstandarDedo(guardada.IdDedo) });
            if (!resultado.Ok)
            {
                lblResultado.Text = "No se capturó la huella: " + (resultado.CapturaError == null ? "" : resultado.CapturaError.Detalle);
                return false;
            }
            // Only an answer equal to HuellaCorrecta counts as a match. Any other value is a
            // mismatch.
            match_huella = Globales.ServicioRemoto.VerificarBiometriaWsq(guardada.ImagenWsq, resultado.Captura.imagenWsq) == HuellaCorrecta;
            lblResultado.Text = match_huella ? "Huella verificada." : "La huella no coincide. Intente nuevamente.";
            if (match_huella)
                MessageBox.Show("Huella verificada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // False keeps the dialog open, so the user can press Capturar again after a failed
            // capture or a mismatch.
            return match_huella;
        }
    }
}
