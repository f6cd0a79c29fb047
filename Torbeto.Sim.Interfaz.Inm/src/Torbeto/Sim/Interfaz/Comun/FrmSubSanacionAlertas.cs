/*
 * Builds one remedy dialog from either an alert or a crew document. The three public constructors
 * turn their source into display strings and pass them to the private constructor, which lays out
 * the fields; exactly one of m_alerta or m_documento ends up set. The attach button loads a file
 * into m_archivo, the Load handler applies read-only mode from nOpcion, and Aceptar writes the
 * observation, file, time and session onto the held record before sending it to the remote service
 * as a one-item list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Remedies (subsana) an alert of a case (AlertaTramite) or an observed document of a crew
    /// application (DocumentoSubsanar): the observation and a supporting file are registered and
    /// the record is marked remedied. The caller sets nOpcion before showing it (1 crew document,
    /// 2 remedy the alert, 3 view a remedied alert only) and reads xTipo: 1 when it was saved.
    /// </summary>
    public class FrmSubSanacionAlertas : FrmDialogoEdicion
    {
        public int nOpcion;
        public int xTipo;

        /// <summary>
        /// At most one of m_alerta and m_documento is assigned, and Aceptar takes the document
        /// branch whenever m_alerta is null.
        /// </summary>
        private readonly AlertaTramite m_alerta;
        private readonly DocumentoSubsanar m_documento;
        private readonly TextBox txtObservacion;
        private readonly TextBox txtArchivo;
        /// <summary>
        /// Starts as the record's existing file and changes only when a file is picked, so
        /// accepting without attaching keeps the earlier file.
        /// </summary>
        private byte[] m_archivo;

        /// <summary>
        /// alerta is read in the initializer, so it must not be null; a null persona gives an empty
        /// name.
        /// </summary>
        public FrmSubSanacionAlertas(Persona persona, AlertaTramite alerta)
            : this(persona == null ? "" : persona.Nombre + " " + persona.ApellidoPaterno + " " + persona.ApellidoMaterno, alerta.sNumeroTramite, alerta.sNombreAlerta + " - " + alerta.sMensajeAlerta, alerta.sObservacion, alerta.xArchivoSustento)
        {
            m_alerta = alerta;
        }

        public FrmSubSanacionAlertas(TramiteTripulante tripulante, AlertaTramite alerta)
            : this(tripulante == null ? "" : tripulante.sNombre + " " + tripulante.sPaterno + " " + tripulante.sMaterno, alerta.sNumeroTramite, alerta.sNombreAlerta + " - " + alerta.sMensajeAlerta, alerta.sObservacion, alerta.xArchivoSustento)
        {
            m_alerta = alerta;
        }

        /// <summary>
        /// The case number falls back to the crew member's own number when the document has none,
        /// and to an empty string when tripulante is also null.
        /// </summary>
        public FrmSubSanacionAlertas(TramiteTripulante tripulante, DocumentoSubsanar documento)
            : this(tripulante == null ? "" : tripulante.sNombre + " " + tripulante.sPaterno + " " + tripulante.sMaterno, documento.sNumeroTramite ?? (tripulante == null ? "" : tripulante.sNumeroTramite), documento.sDescDoc, documento.sObservacion, documento.xArchivoSustento)
        {
            m_documento = documento;
        }

        private FrmSubSanacionAlertas(string nombre, string numeroTramite, string motivo, string observacion, byte[] archivo)
        {
            this.Text = "Subsanación";
            // Trim removes the spaces left by empty name parts, e.g. a missing maternal surname
            // leaves a trailing space.
            Agregar("Persona:", Texto(false, true)).Text = nombre.Trim();
            Agregar("Nº Trámite:", Texto(false, true)).Text = numeroTramite;
            Agregar("Alerta / Documento:", Texto(true, true), 40).Text = motivo;
            txtObservacion = Agregar("Observación:", Texto(true), 60);
            txtObservacion.Text = observacion;
            txtArchivo = Agregar("Sustento:", Texto(false, true));
            m_archivo = archivo;
            // Stored bytes carry no file name, so a placeholder is shown instead of a path.
            txtArchivo.Text = archivo == null ? "" : "(archivo registrado)";
            Button btnArchivo = Agregar(null, new Button { Text = "Adjuntar sustento..." }, 26);
            btnArchivo.Click += delegate
            {
                using (OpenFileDialog abrir = new OpenFileDialog { Filter = "Documentos|*.pdf;*.jpg;*.jpeg;*.png|Todos|*.*" })
                {
                    if (abrir.ShowDialog() == DialogResult.OK)
                    {
                        // The whole file is read into memory, and a read error is not caught here.
                        m_archivo = File.ReadAllBytes(abrir.FileName);
                        txtArchivo.Text = abrir.FileName;
                    }
                }
            };
            // nOpcion is set by the caller after construction, so it is read on Load; in the
            // constructor it would still be 0.
            this.Load += delegate
            {
                bool soloLectura = nOpcion == 3;
                txtObservacion.ReadOnly = soloLectura;
                btnArchivo.Enabled = btnAceptar.Visible = !soloLectura;
            };
        }

        protected override bool Aceptar()
        {
            // A blank or whitespace-only observation returns false without saving anything.
            if (txtObservacion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese la observación de la subsanación.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (m_alerta != null)
            {
                m_alerta.sObservacion = txtObservacion.Text.Trim();
                m_alerta.xArchivoSustento = m_archivo;
                // Alerts are marked by a state string, while documents use the bSubsanado flag.
                m_alerta.sEstadoSub = "SUBSANADO";
                m_alerta.dFechaHoraASubSanacion = DateTime.Now;
                m_alerta.nIdSesion = Globales.UsuarioActual.IdSesion;
                Globales.ServicioRemoto.RegistrarAlertaTramite(new List<AlertaTramite> { m_alerta });
            }
            else
            {
                m_documento.sObservacion = txtObservacion.Text.Trim();
                m_documento.xArchivoSustento = m_archivo;
                m_documento.bSubsanado = true;
                m_documento.dFechaHoraASubSanacion = DateTime.Now;
                m_documento.nIdSesion = Globales.UsuarioActual.IdSesion;
                Globales.ServicioRemoto.RegistrarDocumentoSub(new List<DocumentoSubsanar> { m_documento });
            }
            // Set only after the service call returns, so xTipo stays 0 if registering throws.
            xTipo = 1;
            MessageBox.Show("Subsanación registrada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}
