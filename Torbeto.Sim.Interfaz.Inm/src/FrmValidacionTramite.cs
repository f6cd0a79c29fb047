/*
 * Shows the validation records of one requirement of a procedure in a grid and lets the user add,
 * update or annul them, each with a chosen support type, source, document date and a PDF read from
 * disk. The load handler fills both combos and the grid, then reads the procedure; the procedure's
 * state must be "P" and the form must not be read-only for editing to stay available. Clicking a
 * grid row copies it into the input panel and sets op to "2", while Nuevo clears the panel and
 * sets op to "1". The save handler reads op to decide whether it sends the row's detail id or 0.
 * After each save or annul the grid is reloaded from the remote service and the buttons return to
 * their idle layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using System.IO;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmValidacionTramite : Form
    {
        /// <summary>
        /// Procedure read on load; its EstadoActual gates editing both on load and on every grid
        /// click.
        /// </summary>
        TramiteInm m_TramiteInmLeer = null;
        /// <summary>
        /// Grid data source, replaced as a whole by each CargarTramites call.
        /// </summary>
        List<ValidacionTramite> listValidacionTramite = null;
        int nIdDetRequisito;
        int nIdverifExp;
        int nIdRequisito;
        /// <summary>
        /// Header validation id that the last CargarTramites call got back through its ref
        /// argument; it is sent with every save.
        /// </summary>
        int nidValidacion;
        string sNumeroTramite;
        /// <summary>
        /// When true, the form never enables its edit panel or action buttons, whatever the
        /// procedure state.
        /// </summary>
        bool bOnlyView;
        /// <summary>
        /// Edit mode: "1" after Nuevo, "2" after a grid click, empty before either; only "2" with a
        /// selected row makes a save send that row's detail id.
        /// </summary>
        string op = string.Empty;

        /// <summary>
        /// Leaves the ids at zero and sNumeroTramite null, so the load's filter and procedure read
        /// use those values.
        /// </summary>
        public FrmValidacionTramite()
        {
            InitializeComponent();
        }

        public FrmValidacionTramite(int IdDetRequisito, int IdverifExp, int IdRequisito, string NumeroTramite)
        {
            InitializeComponent();
            this.nIdDetRequisito = IdDetRequisito;
            this.nIdverifExp = IdverifExp;
            this.nIdRequisito = IdRequisito;
            this.sNumeroTramite = NumeroTramite;
        }

        /// <summary>
        /// Same as the four-argument constructor, but can open the form read-only.
        /// </summary>
        public FrmValidacionTramite(int IdDetRequisito , int IdverifExp, int IdRequisito, string NumeroTramite, bool OnlyView)
        {
            InitializeComponent();
            this.nIdDetRequisito = IdDetRequisito;
            this.nIdverifExp = IdverifExp;
            this.nIdRequisito = IdRequisito;
            this.sNumeroTramite = NumeroTramite;
            this.bOnlyView = OnlyView;
        }

        private void FrmValidacionTramite_Load(object sender, EventArgs e)
        {
            CargarCombos();
            CargarTramites();
            m_TramiteInmLeer = Comun.Globales.ServicioRemoto.TramiteInmLeer(sNumeroTramite, false);
            // Any state other than "P", or a read-only form, disables all three action buttons;
            // Guardar and Eliminar already start disabled in the designer, so this mainly shuts
            // off Nuevo.
            if (m_TramiteInmLeer.EstadoActual != "P" || bOnlyView)
            {
                btnNuevo.Enabled = false;
                btnEliminar.Enabled = false;
                btnGuardar.Enabled = false; 
            }
        }

        /// <summary>
        /// Builds a filter from the three ids and passes the same object as both argument and ref
        /// target, so header fields come back into vt; it then rebinds the grid.
        /// </summary>
        private void CargarTramites()
        {
            ValidacionTramite vt = new ValidacionTramite();
            vt.nIdDetRequisito = nIdDetRequisito;
            vt.nIdverifExp = nIdverifExp;
            vt.nIdRequisito = nIdRequisito;
            listValidacionTramite = Comun.Globales.ServicioRemoto.ListarValidarTramite(vt, ref vt);
            dgvValidarTramite.DataSource = listValidacionTramite;
            // Binding selects the first row by default; clearing it means save and delete see no
            // selected row until the user clicks one.
            dgvValidarTramite.ClearSelection();

            nidValidacion = vt.nidValidacion;
            // The state label appears only when a header exists (id above 0) and its state is not
            // "N", the state every save writes.
            if (vt.nidValidacion > 0 && vt.sidEstadoValidacion != "N")
            {
                lblEstadoValidacion.Visible = true;
                lblEstadoValidacion.Text = "ESTADO: " + vt.desEstadoValidacion;
            }
        }

        /// <summary>
        /// Each combo gets a "Seleccione" entry at index 0 whose value is "0" or 0; both print as
        /// "0", which the save handler rejects and Limpiar reselects.
        /// </summary>
        private void CargarCombos()
        {
            List<Documento> listDocumentos = new List<Documento>();
            listDocumentos = Comun.Globales.ServicioRemoto.ListarDocumentosValidacion();
            Documento objSeleccione = new Documento { IdDocumento = "0", Descripcion = "Seleccione" };
            listDocumentos.Insert(0, objSeleccione);
            cbSustento.DataSource = listDocumentos;
            cbSustento.DisplayMember = "Descripcion";
            cbSustento.ValueMember = "IdDocumento";

            List<FuenteValidacion> listFuentes = new List<FuenteValidacion>();
            listFuentes = Comun.Globales.ServicioRemoto.ListarFuentesValidacion();
            FuenteValidacion objSeleccioneFuente = new FuenteValidacion { nIdFuente = 0, sDescripcion = "Seleccione" };
            listFuentes.Insert(0, objSeleccioneFuente);
            cbFuenteValidacion.DataSource = listFuentes;
            cbFuenteValidacion.DisplayMember = "sDescripcion";
            cbFuenteValidacion.ValueMember = "nIdFuente";
        }

        private void btnAdjuntarArchivo_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtArchivoAdjunto.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Checks run in this order: support chosen, source chosen, path entered, file exists; the
        /// first one that fails focuses its control, shows a message and stops the save.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (cbSustento.SelectedValue.ToString() == "0")
            {
                cbSustento.Focus();
                MessageBox.Show("Seleccione un Sustento.", "Validación Trámite", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (cbFuenteValidacion.SelectedValue.ToString() == "0")
            {
                cbFuenteValidacion.Focus();
                MessageBox.Show("Seleccione una Fuente.", "Validación Trámite", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (string.IsNullOrEmpty(txtArchivoAdjunto.Text))
            {
                btnAdjuntarArchivo.Focus();
                MessageBox.Show("Seleccione el Archivo.", "Validación Trámite", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!File.Exists(txtArchivoAdjunto.Text))
            {
                btnAdjuntarArchivo.Focus();
                MessageBox.Show("El archivo no existe.", "Validación Trámite", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                ValidarTramiteInm pValidarTramiteInm = new ValidarTramiteInm();
                ValidarTramiteInmDetalle pValidarTramiteInmDetalle = new ValidarTramiteInmDetalle();
                ValidarTramiteInmAdjunto pValidarTramiteInmAdjunto = new ValidarTramiteInmAdjunto();
                    
                // Header, detail and attachment are built from form state and sent in a single
                // call; the header state is always written as "N".
                pValidarTramiteInm.nidValidacion = nidValidacion;
                pValidarTramiteInm.nIdDetRequisito = nIdDetRequisito;
                pValidarTramiteInm.nIdverifExp = nIdverifExp;
                pValidarTramiteInm.nIdRequisito = nIdRequisito;
                pValidarTramiteInm.dFechaValidacion = Comun.Globales.ServicioRemoto.FechaActual();
                pValidarTramiteInm.sNumeroTramite = sNumeroTramite;
                pValidarTramiteInm.sidEstadoValidacion = "N";

                // Only an edit started by a grid click, with that row still selected, sends its
                // detail id; otherwise 0 is sent, as for a new record. CurrentRow.Selected matters
                // because ClearSelection deselects rows but leaves a current row.
                if (op == "2" && dgvValidarTramite.SelectedRows.Count > 0 && dgvValidarTramite.CurrentRow.Selected)
                {
                    pValidarTramiteInmDetalle.nidDetalle = Convert.ToInt32(dgvValidarTramite.CurrentRow.Cells["nidDetalledgvColumna"].Value);
                }
                else
                {
                    pValidarTramiteInmDetalle.nidDetalle = 0;
                }
                pValidarTramiteInmDetalle.dFechaDocumento = dtpFechaDoc.Value;
                pValidarTramiteInmDetalle.dFechaValidacion = Comun.Globales.ServicioRemoto.FechaActual();
                pValidarTramiteInmDetalle.nIdFuente = Convert.ToInt32(cbFuenteValidacion.SelectedValue);
                pValidarTramiteInmDetalle.sIdTipoSustento = cbSustento.SelectedValue.ToString();

                pValidarTramiteInmAdjunto.dFechaHoraAud = Comun.Globales.ServicioRemoto.FechaActual();
                pValidarTramiteInmAdjunto.dFechaDocumento = dtpFechaDoc.Value;
                if (!string.IsNullOrEmpty(txtArchivoAdjunto.Text.Trim()))
                {
                    // The whole PDF is loaded into memory and sent as bytes.
                    byte[] documento = File.ReadAllBytes(txtArchivoAdjunto.Text);
                    pValidarTramiteInmAdjunto.xDocumento = documento;
                }

                Comun.Globales.ServicioRemoto.RegistrarValidacionTramite(pValidarTramiteInm, pValidarTramiteInmDetalle, pValidarTramiteInmAdjunto);
                // Reloading the grid first lets nidValidacion pick up a header the save may have
                // created; the panel and buttons then go back to idle.
                CargarTramites();
                Limpiar();
                gbDatos.Enabled = false;
                btnNuevo.Visible = true;
                btnEliminar.Visible = true;
                btnEliminar.Enabled = false;
                btnCancelar.Visible = false;
                btnGuardar.Enabled = false;
                btnGuardar.Text = "Guardar";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Resets the inputs to the placeholder entries and today's date; it leaves op unchanged.
        /// </summary>
        private void Limpiar()
        {
            cbSustento.SelectedIndex = 0;
            dtpFechaDoc.Value = DateTime.Today;
            cbFuenteValidacion.SelectedIndex = 0;
            txtArchivoAdjunto.Text = "";
        }

        /// <summary>
        /// Any content click, including one on the link, first loads the current row into the panel
        /// and sets op to "2"; editing is enabled only when the procedure is in state "P" and the
        /// form is not read-only.
        /// </summary>
        private void dgvValidarTramite_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            Limpiar();
            CargarTramite();
            if (m_TramiteInmLeer.EstadoActual == "P" && !bOnlyView)
            {
                gbDatos.Enabled = true;
                btnNuevo.Visible = true;
                btnEliminar.Visible = true;
                btnEliminar.Enabled = true;
                btnCancelar.Visible = false;
                btnGuardar.Enabled = true;
                if (op == "2" && dgvValidarTramite.SelectedRows.Count > 0 && dgvValidarTramite.CurrentRow.Selected)
                {
                    btnGuardar.Text = "Actualizar";
                }
            }

            // Only the Adjunto link column downloads; header clicks, which have row index -1, are
            // excluded.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && this.dgvValidarTramite.Columns[e.ColumnIndex].Name == "descargadgvColumna")
            {
                ValidacionTramite validarTramite = (ValidacionTramite)dgvValidarTramite.CurrentRow.DataBoundItem;
                string nombreArchivo = "";
                bool flagError = false;
                try
                {
                    // The name is number + "_REQ" + requisito id + "_" + detail id + ".pdf"; for
                    // example, number T1, requisito 5 and detail 12 give T1_REQ5_12.pdf in the
                    // temp folder.
                    nombreArchivo = validarTramite.sNumeroTramite + "_REQ" + validarTramite.nIdRequisito + "_" + validarTramite.nidDetalle + ".pdf";
                    byte[] response = validarTramite.xDocumento;
                    string path = System.IO.Path.GetTempPath();
                    nombreArchivo = System.IO.Path.Combine(path, nombreArchivo);
                    // flagError is true only around the write. A failure there while the file
                    // already exists is taken to mean a viewer holds it open; any other failure is
                    // rethrown.
                    flagError = true;
                    System.IO.File.WriteAllBytes(nombreArchivo, response);
                    flagError = false;
                    // Opens the written file with its default program through the shell.
                    System.Diagnostics.Process.Start(nombreArchivo);
                }
                catch (Exception)
                {
                    if (System.IO.File.Exists(nombreArchivo) && flagError != false)
                    {
                        MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else throw;
                }
            }
        }

        /// <summary>
        /// Copies the current row's support type, document date and source into the panel; the
        /// attachment path stays empty, so an update needs the file chosen again.
        /// </summary>
        private void CargarTramite()
        {
            op = "2";
            ValidacionTramite objItem = (ValidacionTramite)dgvValidarTramite.CurrentRow.DataBoundItem;
            cbSustento.SelectedValue = objItem.sIdTipoSustento;
            dtpFechaDoc.Value = objItem.dFechaDocumento;
            cbFuenteValidacion.SelectedValue = objItem.nIdFuente;
        }

        /// <summary>
        /// Switches to new-record mode: clearing the selection makes the save send detail id 0, and
        /// Cancelar appears in the spot where Eliminar was hidden.
        /// </summary>
        private void btnNuevo_Click(object sender, EventArgs e)
        {
            gbDatos.Enabled = true;
            Limpiar();
            btnNuevo.Visible = false;
            btnEliminar.Visible = false;
            btnEliminar.Enabled = false;
            btnCancelar.Visible = true;
            btnGuardar.Enabled = true;
            btnGuardar.Text = "Guardar";
            dgvValidarTramite.ClearSelection();
            op = "1";
        }

        /// <summary>
        /// Returns to idle without changing op; the cleared selection still makes a later save use
        /// detail id 0.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Limpiar();
            gbDatos.Enabled = false;
            btnNuevo.Visible = true;
            btnEliminar.Visible = true;
            btnEliminar.Enabled = false;
            btnCancelar.Visible = false;
            btnGuardar.Enabled = false;
            btnGuardar.Text = "Guardar";
            dgvValidarTramite.ClearSelection();
        }

        /// <summary>
        /// After confirmation, annuls the selected row by its header and detail ids, then reloads
        /// and resets the form the same way a save does.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (dgvValidarTramite.SelectedRows.Count > 0 && dgvValidarTramite.CurrentRow.Selected)
            {
                if (MessageBox.Show("¿Desea Eliminar?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ValidacionTramite objItem = (ValidacionTramite)dgvValidarTramite.CurrentRow.DataBoundItem;
                    Comun.Globales.ServicioRemoto.AnularValidacionTramite(objItem.nidValidacion, objItem.nidDetalle);
                    CargarTramites();
                    Limpiar();
                    gbDatos.Enabled = false;
                    btnNuevo.Visible = true;
                    btnEliminar.Visible = true;
                    btnEliminar.Enabled = false;
                    btnCancelar.Visible = false;
                    btnGuardar.Enabled = false;
                    btnGuardar.Text = "Guardar";
                    dgvValidarTramite.ClearSelection();
                }
            }
        } 
    }
}
