/*
 * Shows, in a grid, the audit entries returned for the person's IdPersona under the action code
 * "AFEEXT", with the tramite's number and description in the header. Build the form with the
 * two-argument constructor. On Load it either fills the grid through CargarLista and sets the
 * labels, or shows a message and closes when no tramite was given. CargarLista adds one row for
 * each entry: the time, the text after ",Actual=" and the reference.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmHistoriaCambios : Form
    {
        private Expediente m_expediente;
        private TramiteInm m_Tramite;
        private Extranjero m_extranjero;
        
        private List<AuditoriaOpe> m_ListAuditoria;

        private string fechaVencAnterior;
        private string fechaVencModificado;

        /// <summary>
        /// Leaves m_Tramite null, so the Load handler will show the message and close the form.
        /// </summary>
        public FrmHistoriaCambios()
        {
            InitializeComponent();
        }

        public FrmHistoriaCambios(TramiteInm v_Tramite,Extranjero v_extranjero)
        {
            InitializeComponent();
            m_Tramite = v_Tramite;
            m_extranjero = v_extranjero;
        }

        private void FrmHistoriaCambios_Load(object sender, EventArgs e)
        {
            if (m_Tramite != null)
            {
                CargarLista();
                ctlNumExpediente.Text = m_Tramite.NumeroTramite;
                ctlDescripcionExp.Text = m_Tramite.DescTipoTramite;
            }
            else
            {
                MessageBox.Show("El expediente no es valido, por favor volver a cargar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void CargarLista()
        {
            try
            {
                // m_extranjero is used without a null check. A null value throws here and ends up
                // in the catch below.
                m_ListAuditoria = Comun.Globales.ServicioRemoto.AuditoriaOpeListarPorRegistroAccion(m_extranjero.IdPersona.ToString(), "AFEEXT");

                foreach (AuditoriaOpe auditoria in m_ListAuditoria)
                {
                    fechaVencAnterior = auditoria.DataAuditar.Substring(0, auditoria.DataAuditar.IndexOf(""));
                    // Takes everything after the first ",Actual=", so "x,Actual=abc" gives "abc".
                    // With no marker it is null and the cell is set to "".
                    fechaVencModificado = auditoria.DataAuditar.IndexOf(",Actual=") >= 0 ? auditoria.DataAuditar.Substring(auditoria.DataAuditar.IndexOf(",Actual=") + ",Actual=".Length) : null;

                    // Count is read before Add, so it is the index of the new row. This holds
                    // because the grid has AllowUserToAddRows off, so there is no placeholder row
                    // at the end.
                    int row = gridAuditoria.Rows.Count;
                    gridAuditoria.Rows.Add();
                    gridAuditoria.Rows[row].Cells[0].Value = auditoria.FechaHora;
                    // Cell 1 belongs to a column that the designer sets to hidden, so this value
                    // is stored but not shown.
                    if (fechaVencAnterior != null)
                        gridAuditoria.Rows[row].Cells[1].Value = fechaVencAnterior;
                    else
                        gridAuditoria.Rows[row].Cells[1].Value = "";

                    if (fechaVencModificado != null)
                        gridAuditoria.Rows[row].Cells[2].Value = fechaVencModificado;
                    else
                        gridAuditoria.Rows[row].Cells[2].Value = "";
                    // Any exception raised while loading or filling the rows goes to
                    // SimException.LanzarError, and the rows added before it stay in the grid.
                    gridAuditoria.Rows[row].Cells[3].Value = auditoria.Referencia;


                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
    }
}
