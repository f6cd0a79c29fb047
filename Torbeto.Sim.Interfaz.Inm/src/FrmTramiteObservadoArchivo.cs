/*
 * Keeps a list of DNV observations for one procedure and lets the user add another. The list loads
 * when the form opens, using the number and xTipo the caller set. Each new observation is saved as
 * "OBSERVADO" with the time, operator and dependency, and the list then reloads.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// DNV observations of a case: the caller sets lblTramite and xTipo; the case's observations are
    /// listed (ListarTramiteObservadosDnv) and a new one is registered (RegAlertaTramiteObservadosDnv).
    /// </summary>
    public class FrmTramiteObservadoArchivo : FrmDialogoEdicion
    {
        /// <summary>
        /// Set by the caller before the form is shown. Both the listing and the new observation
        /// send this value.
        /// </summary>
        public int xTipo;
        public Label lblTramite;

        private readonly DataGridView dgvObservaciones = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        private readonly TextBox txtAlerta;

        public FrmTramiteObservadoArchivo()
        {
            this.Text = "Trámite Observado por DNV";
            lblTramite = Agregar("Nº Trámite:", new Label());
            Agregar(null, dgvObservaciones, 160);
            txtAlerta = Agregar("Observación DNV:", Texto(true), 60);
            btnAceptar.Text = "&Registrar";
            // The list loads on Load, not in the constructor, because the caller sets
            // lblTramite.Text and xTipo only after construction.
            this.Load += delegate { Listar(); };
        }

        private void Listar()
        {
            dgvObservaciones.DataSource = Globales.ServicioRemoto.ListarTramiteObservadosDnv(new TramiteObservadosDnv { xTipo = xTipo, sNumeroTramite = lblTramite.Text.Trim() });
        }

        protected override bool Aceptar()
        {
            if (txtAlerta.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese la observación.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // When the read finds no procedure, nTipoTramite is sent as 0.
            TramiteInm tramite = Globales.ServicioRemoto.TramiteInmLeer(lblTramite.Text.Trim(), false);
            Globales.ServicioRemoto.RegAlertaTramiteObservadosDnv(new TramiteObservadosDnv
            {
                xTipo = xTipo, sNumeroTramite = lblTramite.Text.Trim(), nTipoTramite = tramite == null ? 0 : tramite.IdTipoTramite,
                sAlertaDnv = txtAlerta.Text.Trim(), sEstadoSub = "OBSERVADO", dFechRegObervaDnv = DateTime.Now,
                nIdOperdadorInm = Globales.UsuarioActual.IdOperador, sIdDependencia = Globales.DependenciaConfigurada
            });
            txtAlerta.Clear();
            Listar();
            MessageBox.Show("Observación registrada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Returning false keeps the dialog open, with the refreshed list and a cleared box, so
            // another observation can be added.
            return false;
        }
    }
}
