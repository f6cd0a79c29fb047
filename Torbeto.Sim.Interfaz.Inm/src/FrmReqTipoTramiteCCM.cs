/*
 * Shows a dialog built on FrmDialogoEdicion in which each ExpedienteRevisorDetalle of a list
 * becomes a grid row with presented, requisite and observation columns, followed by observation,
 * page-count and e-mail inputs filled in from the ExpedienteRevisor. The one-argument constructor
 * builds that list from the remote requisite catalogue and passes it to the two-argument
 * constructor, so both paths bind the grid the same way. Grid edits write straight into the list
 * objects, and Aceptar ends any pending cell edit before it returns true.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Requisites of a case under review: each requisite is marked presented or not with its
    /// observation, and the window's observation, number of pages (fojas) and e-mail are entered.
    /// Opened with the reviewer record only, the requisites of its procedure type are listed
    /// (ReqTramiteListarPorTipoTramite). On OK the caller reads Observacion, nNumeroFojas, Correo and
    /// m_listaDetalleRequisito.
    /// </summary>
    public class FrmReqTipoTramiteCCM : FrmDialogoEdicion
    {
        public List<ExpedienteRevisorDetalle> m_listaDetalleRequisito;
        public string Observacion { get { return txtObservacion.Text.Trim(); } }
        public int nNumeroFojas { get { return (int)nudFojas.Value; } }
        public string Correo { get { return txtCorreo.Text.Trim(); } }

        private readonly DataGridView dgvRequisitos = new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false };
        private readonly TextBox txtObservacion;
        private readonly NumericUpDown nudFojas;
        private readonly TextBox txtCorreo;

        public FrmReqTipoTramiteCCM(ExpedienteRevisor expediente) : this(RequisitosDelTipo(expediente), expediente)
        {
        }

        public FrmReqTipoTramiteCCM(List<ExpedienteRevisorDetalle> requisitos, ExpedienteRevisor expediente)
        {
            // A null list becomes an empty one, so the grid always binds to a list and the caller
            // never reads null from m_listaDetalleRequisito.
            m_listaDetalleRequisito = requisitos ?? new List<ExpedienteRevisorDetalle>();
            this.Text = "Requisitos del Trámite " + expediente.sNumeroTramite;
            ClientSize = new System.Drawing.Size(700, ClientSize.Height);
            dgvRequisitos.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "bPresentado", HeaderText = "Presentado", Width = 75 });
            dgvRequisitos.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NomRequisito", HeaderText = "Requisito", ReadOnly = true, Width = 330 });
            dgvRequisitos.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "sObservacion", HeaderText = "Observación", Width = 230 });
            Agregar(null, dgvRequisitos, 220);
            txtObservacion = Agregar("Observación:", Texto(true), 50);
            nudFojas = Agregar("Nº Fojas:", new NumericUpDown { Maximum = 10000 });
            txtCorreo = Agregar("Correo:", Texto());
            txtObservacion.Text = expediente.SObservadoVent;
            // Negative counts are shown as 0 because a NumericUpDown rejects values below its
            // Minimum, which defaults to 0.
            nudFojas.Value = expediente.nNumeroFojas < 0 ? 0 : expediente.nNumeroFojas;
            txtCorreo.Text = expediente.sCorreo;
            dgvRequisitos.DataSource = m_listaDetalleRequisito;
        }

        private static List<ExpedienteRevisorDetalle> RequisitosDelTipo(ExpedienteRevisor expediente)
        {
            List<ExpedienteRevisorDetalle> lista = new List<ExpedienteRevisorDetalle>();
            int contador = 0;
            // Rows keep the catalogue's order, and Contador numbers them from 1. Each row starts
            // with an empty observation, type "RG", opcion 1 and 0 days.
            foreach (ReqTramite req in Globales.ServicioRemoto.ReqTramiteListarPorTipoTramite(expediente.nIdTipoTramite))
            {
                lista.Add(new ExpedienteRevisorDetalle
                {
                    nIdverifExp = expediente.nIdverifExp, nIdRequisito = req.IdRequisito, NomRequisito = req.Requisito, bObligatorio = req.Obligatorio,
                    sObservacion = "", sTipoRequisito = "RG", opcion = 1, NumeroDias = 0, Contador = ++contador
                });
            }
            return lista;
        }

        protected override bool Aceptar()
        {
            // EndEdit pushes a value still being edited in a cell, such as a box just ticked, into
            // the bound row, so the caller reads that value from the list.
            dgvRequisitos.EndEdit();
            return true;
        }
    }
}
