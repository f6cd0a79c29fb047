/*
 * Base for screens that act on one case. Buscar reads the case and its stages into m_tramiteInm
 * and m_listaEtapaTramite. The action button is enabled only when a case was found; it asks for
 * confirmation and then calls the overridable Procesar. After a true result the screen sets
 * m_procesado and searches again, so the grid shows the new state. The default Procesar finalizes
 * the first open stage in the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Process screens opened from the main menu or from a case: the case is read by its number,
    /// its stages are listed, and the action approves the open stage (EtapaTramiteInmFinalizar),
    /// as the process screens beside it do. Screens whose work is another call override Procesar.
    /// </summary>
    public abstract class FrmTramiteProceso : Form
    {
        protected TextBox txtNumeroTramite;
        protected DataGridView dgvEtapas;
        protected Button btnProcesar;
        private Label lblNumeroTramite;
        private Label lblDatos;
        private Button btnBuscar;
        private Button btnCerrar;

        /// <summary>The case read; null until one is found.</summary>
        protected TramiteInm m_tramiteInm;
        /// <summary>The stages of the case, in the order the service gives them.</summary>
        protected List<EtapaTramiteInm> m_listaEtapaTramite = new List<EtapaTramiteInm>();
        /// <summary>True once the action has been done on the case.</summary>
        protected bool m_procesado;

        protected FrmTramiteProceso()
        {
            InitializeComponent();
            btnProcesar.Text = "&Aprobar Etapa";
        }

        /// <summary>Opened for one case: it is read when the screen loads.</summary>
        protected FrmTramiteProceso(string numeroTramite) : this()
        {
            txtNumeroTramite.Text = numeroTramite;
            // Searching in Load rather than in the constructor lets the form and any controls a
            // subclass adds exist before the service is called and messages appear.
            this.Load += delegate { Buscar(); };
        }

        /// <summary>The stage still open ("I"); null when every stage is finished.</summary>
        protected EtapaTramiteInm EtapaActual()
        {
            // Returns the first open stage in list order, so if several are open, the earliest one
            // listed is chosen.
            foreach (EtapaTramiteInm etapa in m_listaEtapaTramite)
            {
                if (etapa.Estado == "I")
                    return etapa;
            }
            return null;
        }

        protected void Buscar()
        {
            string numero = txtNumeroTramite.Text.Trim();
            if (numero.Length == 0)
            {
                MessageBox.Show("Ingrese el número de trámite.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(numero, true);
                // Stages are fetched only when the case exists; otherwise an empty list clears the
                // grid of any earlier case.
                m_listaEtapaTramite = m_tramiteInm == null ? new List<EtapaTramiteInm>() : Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(numero);
                dgvEtapas.DataSource = m_listaEtapaTramite;
                lblDatos.Text = m_tramiteInm == null ? "" : "Trámite " + m_tramiteInm.NumeroTramite + " - Estado: " + m_tramiteInm.EstadoActual;
                // After a miss the button is disabled, and the click handler's null check also
                // stops Procesar from running without a case.
                btnProcesar.Enabled = m_tramiteInm != null;
                if (m_tramiteInm == null)
                    MessageBox.Show("No existe el trámite " + numero + ".", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Approves the open stage of the case. Returns false, after telling the user, when
        /// there is nothing to do.
        /// </summary>
        protected virtual bool Procesar(TramiteInm tramite)
        {
            EtapaTramiteInm etapa = EtapaActual();
            if (etapa == null)
            {
                MessageBox.Show("El trámite no tiene etapa pendiente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // The current operator is written into the stage object before it is sent, so the
            // service receives who finished it.
            etapa.IdUsrFinaliza = Globales.UsuarioActual.IdOperador;
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapa);
            return true;
        }

        private void btnProcesar_Click(object sender, EventArgs e)
        {
            if (m_tramiteInm == null)
                return;
            // Any answer other than Yes, including closing the box, cancels without calling the
            // service.
            if (MessageBox.Show("¿Desea continuar con el trámite " + m_tramiteInm.NumeroTramite + "?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // An exception from Procesar skips both the flag and the refresh, leaving the
                // screen as it was.
                if (Procesar(m_tramiteInm))
                {
                    m_procesado = true;
                    MessageBox.Show("Proceso realizado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Searching again reloads the case by the number in the text box, showing the
                    // updated stages.
                    Buscar();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Designer layout: the number box forces upper case, Enter runs Buscar, and the action
        /// button starts disabled until a case is found.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNumeroTramite = new Label();
            this.txtNumeroTramite = new TextBox();
            this.btnBuscar = new Button();
            this.lblDatos = new Label();
            this.dgvEtapas = new DataGridView();
            this.btnProcesar = new Button();
            this.btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEtapas)).BeginInit();
            this.SuspendLayout();
            this.lblNumeroTramite.AutoSize = true;
            this.lblNumeroTramite.Location = new System.Drawing.Point(12, 16);
            this.lblNumeroTramite.Text = "N° Trámite:";
            this.txtNumeroTramite.CharacterCasing = CharacterCasing.Upper;
            this.txtNumeroTramite.Location = new System.Drawing.Point(85, 12);
            this.txtNumeroTramite.Name = "txtNumeroTramite";
            this.txtNumeroTramite.Size = new System.Drawing.Size(150, 20);
            this.btnBuscar.Location = new System.Drawing.Point(245, 10);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 24);
            this.btnBuscar.Text = "&Buscar";
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            this.lblDatos.AutoSize = true;
            this.lblDatos.Location = new System.Drawing.Point(330, 16);
            this.lblDatos.Name = "lblDatos";
            this.dgvEtapas.AllowUserToAddRows = false;
            this.dgvEtapas.AllowUserToDeleteRows = false;
            this.dgvEtapas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvEtapas.Location = new System.Drawing.Point(12, 42);
            this.dgvEtapas.Name = "dgvEtapas";
            this.dgvEtapas.ReadOnly = true;
            this.dgvEtapas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvEtapas.Size = new System.Drawing.Size(660, 260);
            this.btnProcesar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnProcesar.Enabled = false;
            this.btnProcesar.Location = new System.Drawing.Point(467, 310);
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(120, 24);
            this.btnProcesar.Click += new EventHandler(this.btnProcesar_Click);
            this.btnCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCerrar.Location = new System.Drawing.Point(597, 310);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 24);
            this.btnCerrar.Text = "&Cerrar";
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            this.AcceptButton = this.btnBuscar;
            this.ClientSize = new System.Drawing.Size(684, 342);
            this.Controls.Add(this.lblNumeroTramite);
            this.Controls.Add(this.txtNumeroTramite);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.lblDatos);
            this.Controls.Add(this.dgvEtapas);
            this.Controls.Add(this.btnProcesar);
            this.Controls.Add(this.btnCerrar);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEtapas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
