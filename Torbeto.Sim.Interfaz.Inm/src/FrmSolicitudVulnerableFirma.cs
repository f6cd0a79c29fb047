/*
 * Shows a vulnerability request, its persons and its stored report in a read-only dialog, and lets
 * the operator sign that report. The constructor calls Globales.ServicioRemoto once for the
 * persons and once for the report. The report it gets back is kept in m_informe, which both the
 * PDF button and Aceptar read. Firmar is enabled only when a report exists and is still unsigned.
 * Aceptar asks for confirmation, stamps the report and sends the update, and it undoes the signed
 * flag if the update fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Signing of a vulnerability request's report: shows the request, its persons
    /// (ListarPersonaVulnerable) and its report (LeerSolicitudVulnerable, type 2, as
    /// FrmSolicitudVulnerable reads it), opens the report's PDF, and Firmar marks the report signed
    /// (ActualizarInformeVulnerable).
    /// </summary>
    public class FrmSolicitudVulnerableFirma : FrmDialogoEdicion
    {
        /// <summary>
        /// The report loaded in the constructor; it may be null. It is changed in place by Aceptar
        /// and is the object sent to the update.
        /// </summary>
        private readonly InformeSolicitudVulnerable m_informe;

        public FrmSolicitudVulnerableFirma(SolicitudVulnerable solicitud)
        {
            this.Text = "Firma del Informe - Solicitud " + solicitud.sNumeroSolicitud;
            this.ClientSize = new System.Drawing.Size(640, ClientSize.Height);
            btnAceptar.Text = "&Firmar";

            Agregar("Nº Solicitud:", Texto(false, true)).Text = solicitud.sNumeroSolicitud;
            Agregar("Tipo:", Texto(false, true)).Text = solicitud.sDescripcionTipoSolicitudVulnerable;
            Agregar("Titular:", Texto(false, true)).Text = (solicitud.sApellidoPaterno + " " + solicitud.sApellidoMaterno + " " + solicitud.sNombres).Trim();
            Agregar("Estado:", Texto(false, true)).Text = solicitud.sIdEstadoSolicitud;
            Agregar("Fecha Solicitud:", Texto(false, true)).Text = solicitud.dFechaSolicitud.HasValue ? solicitud.dFechaSolicitud.Value.ToShortDateString() : "";

            DataGridView dgvPersonas = new DataGridView
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            // Each pair maps a person property to its column header. AutoGenerateColumns is false,
            // so only these five columns appear.
            foreach (string[] c in new[] { new[] { "sIdTipoDocumento", "Tipo Doc." }, new[] { "sNroDocumento", "Nº Documento" },
                new[] { "sApellidoPaterno", "Ap. Paterno" }, new[] { "sApellidoMaterno", "Ap. Materno" }, new[] { "sNombres", "Nombres" } })
                dgvPersonas.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c[0], HeaderText = c[1], AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells });
            Agregar("Personas:", dgvPersonas, 110);
            dgvPersonas.DataSource = Globales.ServicioRemoto.ListarPersonaVulnerable(solicitud.nIdPersonaSolicitudVulnerable);

            // The request is read with xTipo 2 and only its id set, which returns the report
            // instead of the request itself.
            m_informe = Globales.ServicioRemoto.LeerSolicitudVulnerable(new SolicitudVulnerable { xTipo = 2, nIdSolicitudVulnerable = solicitud.nIdSolicitudVulnerable });
            // A null result or an IdDocumento of 0 or less both count as no report. For example,
            // with IdDocumento 0 every report field below is blank and the PDF and Firmar buttons
            // stay disabled.
            bool hayInforme = m_informe != null && m_informe.IdDocumento > 0;
            Agregar("Nº Informe:", Texto(false, true)).Text = hayInforme ? m_informe.NumeroInforme : "";
            Agregar("Fecha Informe:", Texto(false, true)).Text = hayInforme && m_informe.FechaInforme.HasValue ? m_informe.FechaInforme.Value.ToShortDateString() : "";
            // The stored result codes, as FrmSolicitudVulnerable writes them: A accredits, O does not.
            Agregar("Resultado:", Texto(false, true)).Text = !hayInforme ? "" : m_informe.EstadoSolicitud == "A" ? "Acreditar"
                : m_informe.EstadoSolicitud == "O" ? "No Acreditar" : m_informe.EstadoSolicitud;
            Agregar("Documento:", Texto(false, true)).Text = hayInforme ? m_informe.Descripcion : "";
            Agregar("Firmado:", Texto(false, true)).Text = hayInforme && m_informe.bFirmado ? "SI" : "NO";
            Button btnVerInforme = Agregar("Informe (PDF):", new Button { Text = "Ver Informe", Enabled = hayInforme && m_informe.InformePdf != null }, 26);
            btnVerInforme.Click += delegate
            {
                // The file is named from the request number, so opening the same request again
                // writes over the earlier temp copy.
                string archivo = Path.Combine(Path.GetTempPath(), "INF-" + solicitud.sNumeroSolicitud + ".pdf");
                File.WriteAllBytes(archivo, m_informe.InformePdf);
                Process.Start(archivo);
            };
            // Disabling Firmar without a report, or with an already signed one, keeps Aceptar from
            // running on a null or signed m_informe.
            btnAceptar.Enabled = hayInforme && !m_informe.bFirmado;
        }

        /// <summary>
        /// Returns true only after the user confirms and the service reports a saved update. Any
        /// other outcome returns false.
        /// </summary>
        protected override bool Aceptar()
        {
            if (MessageBox.Show("¿Desea firmar el informe " + m_informe.NumeroInforme + "?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            // Signed flag, current operator and configured dependency are set on the shared report
            // before it is sent, so the update carries all three.
            m_informe.bFirmado = true;
            m_informe.IdOperador = Globales.UsuarioActual.IdOperador;
            m_informe.sIdDependencia = Globales.DependenciaConfigurada;
            // A result above 0 is a saved report, as in FrmSolicitudVulnerable.
            if (Globales.ServicioRemoto.ActualizarInformeVulnerable(m_informe) <= 0)
            {
                // Restores the flag so the in-memory report does not stay marked signed after a
                // failed update.
                m_informe.bFirmado = false;
                MessageBox.Show("No se firmó el informe.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            MessageBox.Show("Se firmó el informe correctamente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}
