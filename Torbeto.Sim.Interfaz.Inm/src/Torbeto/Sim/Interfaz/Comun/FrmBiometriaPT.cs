/*
 * Lists the images stored for a crew member's case and lets the user register a new photo taken
 * from a chosen image file. Listar fills the grid from the service on Load and again after each
 * save. Aceptar resolves the crew member for the case, reads the file, registers it as the latest
 * photo and sets nRespuesta to 1. The dialog stays open so that several photos can be registered
 * in one visit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Toma de Imágenes of a crew member's Landing Card case: the case's images are listed and a
    /// photo read from the capture file is registered for the crew member (ImagenTripulanteRegistrar).
    /// The caller reads nRespuesta: 1 when a photo was saved.
    /// </summary>
    public class FrmBiometriaPT : FrmDialogoEdicion
    {
        /// <summary>1 once a photo was registered; 0 otherwise.</summary>
        public int nRespuesta;

        private readonly string m_numeroTramite;
        /// <summary>
        /// A read-only grid with whole-row selection, bound to the image list that Listar loads.
        /// </summary>
        private readonly DataGridView dgvImagenes = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        public FrmBiometriaPT(bool soloConsulta, string numeroTramite)
        {
            m_numeroTramite = numeroTramite;
            this.Text = "Toma de Imágenes - Tripulante";
            Agregar("Nº Trámite:", Texto(false, true)).Text = numeroTramite;
            Agregar(null, dgvImagenes, 180);
            btnAceptar.Text = "&Registrar Foto";
            // In query-only mode the Registrar Foto button is hidden, so the dialog just lists the
            // images.
            btnAceptar.Visible = !soloConsulta;
            // The first listing waits for Load, so the service is not called while the form is
            // being built.
            this.Load += delegate { Listar(); };
        }

        private void Listar()
        {
            List<ImagenTripulante> imagenes = Globales.ServicioRemoto.ImagenTripulanteListarPorNroTramite(m_numeroTramite);
            dgvImagenes.DataSource = imagenes;
            // The Imagen column is hidden because it holds the raw image bytes; every other column
            // stays visible.
            foreach (DataGridViewColumn columna in dgvImagenes.Columns)
                columna.Visible = columna.DataPropertyName != "Imagen";
        }

        /// <summary>
        /// Every path returns false, including a successful save.
        /// </summary>
        protected override bool Aceptar()
        {
            // The crew member must be found before any file is chosen; without it the method warns
            // and stops.
            TramiteTripulante tripulante = Globales.ServicioRemoto.LeerTripulanteLandingCard(m_numeroTramite);
            if (tripulante == null)
            {
                MessageBox.Show("No se encontró el tripulante del trámite.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            using (OpenFileDialog abrir = new OpenFileDialog { Filter = "Imágenes|*.jpg;*.jpeg;*.bmp;*.png" })
            {
                // If the user cancels the file dialog, the method leaves without registering
                // anything or touching nRespuesta.
                if (abrir.ShowDialog() != DialogResult.OK)
                    return false;
                // The whole file is read into memory and registered as type F, marked Ultimo, as a
                // new row stamped with the current local time.
                Globales.ServicioRemoto.ImagenTripulanteRegistrar(new ImagenTripulante
                {
                    Tipo = "F",
                    Imagen = File.ReadAllBytes(abrir.FileName),
                    uIdTripulante = tripulante.uIdTripulante,
                    NumeroTramite = m_numeroTramite,
                    Ultimo = true,
                    Estado = DataRowState.Added,
                    FechaHoraAud = DateTime.Now
                });
            }
            // The flag is set only after the registration call returns, and the grid is then
            // reloaded so the new image appears.
            nRespuesta = 1;
            Listar();
            MessageBox.Show("Foto registrada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
    }
}
