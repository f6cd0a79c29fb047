/*
 * Registers a payment exemption for one procedure. Load fills the payment list from the payments
 * passed in or, when none were passed, from those stored for the procedure, and fills the reason
 * list from the remote service. Grabar checks the selection and a positive amount, builds an
 * Exoneracion from the chosen payment and posts it. The form returns OK only after the remote
 * registration succeeds, and Cerrar returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Exempts one of the trámite's payments: the payment, the reason and the amount are chosen and
    /// the exemption is registered; DialogResult.OK once registered. Without payments given, the
    /// payment types already charged to the trámite are offered.
    /// </summary>
    public partial class FrmPagosExoneracion : Form
    {
        /// <summary>
        /// Payments supplied by the caller. A null value makes Load fetch the procedure's payments
        /// instead.
        /// </summary>
        private readonly List<Pagos> m_pagos;
        private readonly TramiteInm m_tramite;

        public FrmPagosExoneracion(List<Pagos> pagos, TramiteInm tramite)
        {
            InitializeComponent();
            m_pagos = pagos;
            m_tramite = tramite;
        }

        private void FrmPagosExoneracion_Load(object sender, EventArgs e)
        {
            try
            {
                List<Pagos> pagos = m_pagos ?? Globales.ServicioRemoto.PagosBuscarPorTramite(m_tramite.NumeroTramite);
                // the grids' payment rows carry no description: the payment type's
                foreach (Pagos pago in pagos)
                    if (pago.DescPago == null) pago.DescPago = Globales.TipoPagoMaestro[pago.IdTipoPago].Descripcion;
                // DescPago is the text shown, so the descriptions filled in just above have to be
                // set before the list is bound.
                ctlTipoPago.DisplayMember = "DescPago";
                ctlTipoPago.DataSource = pagos;
                ctlMotivo.DisplayMember = "Descripcion";
                ctlMotivo.ValueMember = "IdMotivoExoneracion";
                // The reason's id is read back through SelectedValue and cast to int when saving.
                ctlMotivo.DataSource = Globales.ServicioRemoto.MotivoExoneracionListar();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdGrabar_Click(object sender, EventArgs e)
        {
            Pagos pago = ctlTipoPago.SelectedItem as Pagos;
            decimal monto;
            if (pago == null || ctlMotivo.SelectedValue == null)
            {
                MessageBox.Show("Seleccione el pago y el motivo de la exoneración.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The amount must parse as a decimal in the current culture and be above zero, so "0",
            // "-5" or "abc" stop here.
            if (!decimal.TryParse(ctlMonto.Text.Trim(), out monto) || monto <= 0)
            {
                MessageBox.Show("Ingrese un monto válido.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Exoneracion exoneracion = new Exoneracion();
                exoneracion.NumeroTramite = m_tramite.NumeroTramite;
                // Type and currency come from the chosen payment, so the exemption is recorded in
                // that payment's currency.
                exoneracion.IdTipoPago = pago.IdTipoPago;
                exoneracion.IdMotivoExoneracion = (int)ctlMotivo.SelectedValue;
                exoneracion.Monto = monto;
                exoneracion.IdMoneda = pago.IdMoneda;
                exoneracion.FechaHora = DateTime.Now;
                // The observation is stored trimmed and upper-cased. An empty box gives an empty
                // string.
                exoneracion.Observacion = ctlObservacion.Text.Trim().ToUpper();
                exoneracion.Activo = true;
                Globales.ServicioRemoto.ExoneracionRegistrar(exoneracion);
                MessageBox.Show("Exoneración registrada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // OK is set only after the service call returns. A failed registration goes to
                // LanzarError and leaves the dialog open with its inputs.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
