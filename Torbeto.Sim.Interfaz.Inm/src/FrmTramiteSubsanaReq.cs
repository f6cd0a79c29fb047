/*
 * Lists the requisites of a procedure under review and registers their remedy. One header record
 * is created first; its returned id then links one detail per checked row. The record is read
 * once, in the constructor. If it is missing, the grid stays empty and the accept button is
 * disabled, so Aceptar never runs without it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Registers the remedy (subsanación) of a case under review: its requisites are listed
    /// (ListaDeRequisitosPorTramiteParaRevisor), the remedied ones are checked with an observation,
    /// the remedy is registered (ExpedienteSubsanarTramitedeRevision) and each checked requisite under
    /// it (ExpedienteDetalleRequisitoSubsanarTramitedeRevision). Closes with OK once registered.
    /// </summary>
    public class FrmTramiteSubsanaReq : FrmDialogoEdicion
    {
        private readonly ExpedienteRevisor m_expediente;
        private readonly DataGridView dgvRequisitos = new DataGridView { AllowUserToAddRows = false, AutoGenerateColumns = false };
        private readonly TextBox txtObservacion;

        public FrmTramiteSubsanaReq(string numeroTramite)
        {
            this.Text = "Subsanación de Requisitos - " + numeroTramite;
            ClientSize = new System.Drawing.Size(700, ClientSize.Height);
            m_expediente = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(numeroTramite);
            dgvRequisitos.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colSub", HeaderText = "Subsanado", Width = 75 });
            dgvRequisitos.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NomRequisito", HeaderText = "Requisito", ReadOnly = true, Width = 330 });
            // This column is editable and bound to the requisite object. Text typed here is what
            // each detail sends as Observacion.
            dgvRequisitos.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "sObservacion", HeaderText = "Observación", Width = 230 });
            Agregar(null, dgvRequisitos, 220);
            txtObservacion = Agregar("Observación:", Texto(true), 50);
            if (m_expediente != null)
                dgvRequisitos.DataSource = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(m_expediente.nIdverifExp);
            btnAceptar.Enabled = m_expediente != null;
        }

        protected override bool Aceptar()
        {
            // Commits a checkbox or observation still being edited, so the row the user just
            // changed is counted with its latest values.
            dgvRequisitos.EndEdit();
            List<ExpedienteRevisorDetalle> subsanados = new List<ExpedienteRevisorDetalle>();
            foreach (DataGridViewRow fila in dgvRequisitos.Rows)
            {
                // A checkbox cell that was never touched holds null. true.Equals treats null as
                // unchecked without a cast.
                if (true.Equals(fila.Cells["colSub"].Value))
                    subsanados.Add((ExpedienteRevisorDetalle)fila.DataBoundItem);
            }
            if (subsanados.Count == 0)
            {
                MessageBox.Show("Marque los requisitos subsanados.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Filled by the header call and passed as NIdSubSanar to every detail, so the header
            // must be registered before any detail.
            int idSubsanar;
            Globales.ServicioRemoto.ExpedienteSubsanarTramitedeRevision(new SubSanarTramiteInm
            {
                SNumeroTramite = m_expediente.sNumeroTramite, NIdverifExp = m_expediente.nIdverifExp, DFechaSubsanacion = DateTime.Now,
                NIdSesion = Globales.UsuarioActual.IdSesion, SEstado = "S", NOpcion = 1, SObservacion = txtObservacion.Text.Trim()
            }, out idSubsanar);
            // Each requisite is sent with its own observation from the grid. The general
            // observation from txtObservacion goes only on the header.
            foreach (ExpedienteRevisorDetalle requisito in subsanados)
            {
                Globales.ServicioRemoto.ExpedienteDetalleRequisitoSubsanarTramitedeRevision(new DetalleRequesitoSubSanar
                {
                    NIdSubSanar = idSubsanar, NIdRequesito = requisito.nIdRequisito, Observacion = requisito.sObservacion, NISesion = Globales.UsuarioActual.IdSesion
                });
            }
            MessageBox.Show("Subsanación registrada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}
