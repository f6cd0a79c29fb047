/*
 * A Windows Forms dialog that creates or edits one procedure type (TipoTramite): its description,
 * abbreviation, duration and two flags, plus, in edit mode, three lists attached to it (general
 * requirements, requirements by quality, and fee templates). The constructor that is called picks
 * the mode, and only the edit constructor sets m_TipoTramiteOrigen, whose IdTipoTramite every list
 * handler and Listar method reads. The three grids share one pattern: a Listar method fetches a
 * fresh list from Globales.ServicioRemoto and binds it, RowsAdded resets a mark column to 0, Space
 * or the mark toggles it to 1, and the delete button sends the bound items of marked rows to the
 * service and reloads. Add buttons open a selection or entry dialog and then reload the same list.
 * Permission checks through Funciones.VerificaPermisoUsuario gate saving, toggling the obligatory
 * flag and switching tabs, and service errors go to SimException.LanzarError.
 */
namespace Torbeto.Sim.Interfaz.Comun
{
    using Torbeto.Sim.Comun;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun.Properties;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FrmAdmTramiteMant : Form
    {
        /// <summary>
        /// List bound to reqDataGridView through reqBindingSource. ListarRequisitos replaces it
        /// with a new list on every reload instead of refilling it, so the DataBoundItem of each
        /// row is an element of the latest list.
        /// </summary>
        private List<ReqTramite> colReqTramite = new List<ReqTramite>();
        /// <summary>
        /// List bound to reqCalDataGridView. ListarRequisitosCalidad replaces it on each reload and
        /// sorts it before binding.
        /// </summary>
        private List<ReqTramiteCalidad> colReqTramiteCalidad = new List<ReqTramiteCalidad>();
        /// <summary>
        /// List of fee templates bound to pagoDataGridView. ListarPagos replaces it on each reload.
        /// </summary>
        private List<PagoTramitePlantilla> colPagos = new List<PagoTramitePlantilla>();
        private Panel panel1;
        private TabControl tabDatos;
        private TabPage tabPageGenerales;
        private TabPage tabPageRequisitos;
        private TabPage tabPagePagos;
        private Panel panel3;
        private Label ctlComentario;
        private PictureBox pictureBox3;
        public Label ctlTitulo;
        private Button cmdCerrar;
        private Button cmdGrabar;
        private Label label6;
        private Label label1;
        private Label label2;
        private Label lblLogin;
        private CheckBox chkMesaPartes;
        private CheckBox chkColectivo;
        private Label label3;
        private TextBox ctlDescripcion;
        private TextBox ctlSigla;
        public Label ctlTipo;
        private Panel panel2;
        private PictureBox pictureBox1;
        private string m_modo;
        /// <summary>
        /// Type code that cmdGrabar_Click copies into TipoTramite.Tipo on every save, in both
        /// modes.
        /// </summary>
        private string m_tipo;
        private Panel panel5;
        private Panel panel4;
        public Label label8;
        private DataGridView reqDataGridView;
        private Button cmdAddReq;
        private PictureBox pictureBox2;
        private Button cmdDelReq;
        private BindingSource reqBindingSource;
        private DataGridViewTextBoxColumn requisitoDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn obligatorioDataGridViewCheckBoxColumn;
        /// <summary>
        /// Deletion-mark column of the general requirements grid. The handlers reach its cells by
        /// the string name "eliminarDataGridViewCheckBoxColumn", not through this field, so that
        /// string and the column name must stay in step.
        /// </summary>
        private DataGridViewCheckBoxColumn eliminarDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn idRequisitoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tramiteDataGridViewTextBoxColumn;
        private TabPage tabPageReqCalidad;
        private Panel panel7;
        private DataGridView reqCalDataGridView;
        private Panel panel6;
        private Button cmdDelReqCal;
        public Label label4;
        private Button cmdAddReqCal;
        private PictureBox pictureBox4;
        private BindingSource reqCalBindingSource;
        private Panel panel8;
        private Button cmdDelPag;
        public Label label5;
        private Button cmdAddPag;
        private PictureBox pictureBox5;
        private Panel panel9;
        private DataGridView pagoDataGridView;
        private BindingSource pagosBindingSource;
        private DataGridViewTextBoxColumn idTipoPagoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn DescTipoPago;
        private DataGridViewTextBoxColumn SiglaMoneda;
        private DataGridViewTextBoxColumn importeDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn pagoInicialDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn DescTipoResidencia;
        /// <summary>
        /// Deletion-mark column of the fee grid. Its cells are read and written by the string name
        /// "elidataGridViewCheckBoxColumn".
        /// </summary>
        private DataGridViewCheckBoxColumn elidataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn idMonedaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn estadoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tipoResidenciaDataGridViewTextBoxColumn;
        private ContextMenuStrip reqContextMenuStrip;
        private ToolStripMenuItem hacerDeshacerObligatorioToolStripMenuItem;
        private ContextMenuStrip reqCalContextMenuStrip;
        private ToolStripMenuItem hacerDeshacerObligatorioToolStripMenuItem1;
        /// <summary>
        /// This is null when the form is built for a new record. It is set only by the edit
        /// constructor.
        /// </summary>
        private TipoTramite m_TipoTramiteOrigen;
        private Texto ctlDuracion;
        private Label label7;
        private DataGridViewTextBoxColumn SiglaCalidad;
        private DataGridViewTextBoxColumn idCalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descCalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descRequisitoDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn obligatorioDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn idRequisitoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn descTipoTramiteDataGridViewTextBoxColumn;
        /// <summary>
        /// Deletion-mark column of the quality requirements grid. Its cells are read and written by
        /// the string name "delDataGridViewCheckBoxColumn".
        /// </summary>
        private DataGridViewCheckBoxColumn delDataGridViewCheckBoxColumn;



        /// <summary>
        /// Creation-mode constructor. The title and comment labels keep their designer text here,
        /// and only the type label and the duration field are filled in.
        /// </summary>
        public FrmAdmTramiteMant(string tipo)
        {
            // Every control field is null until InitializeComponent creates it, so this call must
            // come before any control is touched.
            this.InitializeComponent();
            // "N" means new and "E" means edit. cmdGrabar_Click and ValidarDatosGenerales branch
            // on this value.
            this.m_modo = "N";
            this.m_tipo = tipo;
            // This only chooses the label text. m_tipo keeps whatever code was passed, including
            // unknown ones shown as "Desconocido", and that code is what gets saved.
            switch (this.m_tipo)
            {
                case "N":
                    {
                        this.ctlTipo.Text = "Ninguno";
                        break;
                    }
                case "P":
                    {
                        this.ctlTipo.Text = "Pasaportes";
                        break;
                    }
                case "M":
                    {
                        this.ctlTipo.Text = "Control Migratorio";
                        break;
                    }
                case "T":
                    {
                        this.ctlTipo.Text = "Naturalización";
                        break;
                    }
                case "I":
                    {
                        this.ctlTipo.Text = "Inmigración";
                        break;
                    }
                case "U":
                    {
                        this.ctlTipo.Text = "Unica";
                        break;
                    }
                default:
                    {
                        this.ctlTipo.Text = "Desconocido";
                        break;
                    }
            }
            // The duration starts at "0", so validation passes unless the user clears the field.
            this.ctlDuracion.Text = "0";
            // In new mode there is no saved record yet, so m_TipoTramiteOrigen stays null. Setting
            // Parent to null takes these three pages out of tabDatos. That keeps every requirement
            // and fee handler out of reach, since each of them reads
            // m_TipoTramiteOrigen.IdTipoTramite.
            this.tabPageRequisitos.Parent = null;
            this.tabPageReqCalidad.Parent = null;
            this.tabPagePagos.Parent = null;
        }

        /// <summary>
        /// Edit-mode constructor. It copies every general field of tipTra into the controls and
        /// then loads the three grids. The Listar calls depend on m_TipoTramiteOrigen being
        /// assigned first, because each one reads its IdTipoTramite.
        /// </summary>
        public FrmAdmTramiteMant(TipoTramite tipTra)
        {

            this.InitializeComponent();
            this.m_TipoTramiteOrigen = tipTra;
            this.m_modo = "E";
            // The type is taken from the existing record, so editing never changes it.
            this.m_tipo = tipTra.Tipo;
            this.ctlTitulo.Text = tipTra.Descripcion;
            this.ctlComentario.Text = "Modifique los Datos Necesarios y presione Aceptar para Grabar los Cambios";
            this.ctlDescripcion.Text = tipTra.Descripcion;
            this.ctlSigla.Text = tipTra.Sigla;
            // The label uses the record's own TipoDescripcion rather than the code-to-text switch
            // of the other constructor.
            this.ctlTipo.Text = tipTra.TipoDescripcion;
            this.ctlDuracion.Text = tipTra.Duracion.ToString();

            this.chkColectivo.Checked = tipTra.Colectivo;
            this.chkMesaPartes.Checked = tipTra.MesaPartes;
            this.ListarRequisitos();
            this.ListarRequisitosCalidad();
            this.ListarPagos();

        }

        /// <summary>
        /// Every row the grid creates starts unmarked, including all rows regenerated when
        /// ListarRequisitos swaps the DataSource. For example, RowIndex 3 with RowCount 2 sets rows
        /// 3 and 4 to 0, which the KeyDown and delete handlers read back as not marked.
        /// </summary>
        private void reqDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow row = this.reqDataGridView.Rows[e.RowIndex + i];
                //Forma como se especifica la visualización del estado 
                row.Cells["eliminarDataGridViewCheckBoxColumn"].Value = 0;
            }
        }

        /// <summary>
        /// Space flips the mark of the current row. A row holding 0 becomes 1 and a second Space
        /// returns it to 0. Other keys are ignored here.
        /// </summary>
        private void reqDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                var fila = this.reqDataGridView.CurrentRow;
                // With no rows, CurrentRow is null and Space does nothing.
                if (fila != null)
                {
                    // The cell can hold the int 0 set on RowsAdded or the strings "1"/"0" from the
                    // column's TrueValue/FalseValue. ToString followed by int.Parse reads both
                    // forms the same way.
                    var estado = int.Parse(fila.Cells["eliminarDataGridViewCheckBoxColumn"].Value.ToString());
                    if (estado == 1)
                        fila.Cells["eliminarDataGridViewCheckBoxColumn"].Value = 0;
                    else
                        fila.Cells["eliminarDataGridViewCheckBoxColumn"].Value = 1;
                }
            }
        }

        /// <summary>
        /// Same reset as reqDataGridView_RowsAdded, applied to the "delDataGridViewCheckBoxColumn"
        /// mark of the quality requirements grid, so rows rebuilt by ListarRequisitosCalidad start
        /// unmarked.
        /// </summary>
        private void reqCalDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow row = this.reqCalDataGridView.Rows[e.RowIndex + i];
                //Forma como se especifica la visualización del estado 
                row.Cells["delDataGridViewCheckBoxColumn"].Value = 0;
            }
        }

        /// <summary>
        /// Same Space toggle as reqDataGridView_KeyDown, on the quality grid's mark column. The
        /// cell value is read through ToString and int.Parse, so 0 and "0" are treated alike.
        /// </summary>
        private void reqCalDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                var fila = this.reqCalDataGridView.CurrentRow;
                if (fila != null)
                {
                    var estado = int.Parse(fila.Cells["delDataGridViewCheckBoxColumn"].Value.ToString());
                    if (estado == 1)
                        fila.Cells["delDataGridViewCheckBoxColumn"].Value = 0;
                    else
                        fila.Cells["delDataGridViewCheckBoxColumn"].Value = 1;
                }
            }
        }

        /// <summary>
        /// Same reset as the other RowsAdded handlers, for the "elidataGridViewCheckBoxColumn" mark
        /// of the fee grid.
        /// </summary>
        private void pagoDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow row = this.pagoDataGridView.Rows[e.RowIndex + i];
                //Forma como se especifica la visualización del estado 
                row.Cells["elidataGridViewCheckBoxColumn"].Value = 0;
            }
        }

        /// <summary>
        /// Same Space toggle as the other grids, on the fee grid's mark column.
        /// </summary>
        private void pagoDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                var fila = this.pagoDataGridView.CurrentRow;
                if (fila != null)
                {
                    var estado = int.Parse(fila.Cells["elidataGridViewCheckBoxColumn"].Value.ToString());
                    if (estado == 1)
                        fila.Cells["elidataGridViewCheckBoxColumn"].Value = 0;
                    else
                        fila.Cells["elidataGridViewCheckBoxColumn"].Value = 1;
                }
            }
        }

        /// <summary>
        /// Adds general requirements to the procedure being edited. Only the edit-mode tab reaches
        /// it, which is why m_TipoTramiteOrigen can be read directly.
        /// </summary>
        private void cmdAddReq_Click(object sender, EventArgs e)
        {
            try
            {
                // Only requirements not yet assigned to this procedure are offered. When none
                // remain, a message is shown and the selection dialog is never opened.
                var listaReq = new List<Requisito>(Globales.ServicioRemoto.RequisitoListarNoAsignadosPorTipoTramite(this.m_TipoTramiteOrigen.IdTipoTramite));
                if (listaReq.Count > 0)
                {

                    // The dialog receives the candidate list and the procedure id. Its
                    // listaSeleccionada property is what gets registered.
                    FrmSelReqTramite frm = new FrmSelReqTramite(listaReq, this.m_TipoTramiteOrigen.IdTipoTramite);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog's selection is registered in one call, and then the grid is
                        // rebuilt from the service.
                        Globales.ServicioRemoto.ReqTramiteRegistrar(frm.listaSeleccionada);
                        this.ListarRequisitos();
                        frm.Dispose();
                    }
                }
                else
                {
                    MessageBox.Show("No Quedan Requisitos para Asignar al Trámite", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                }
            }
            catch (Exception ex)
            {
                // Any failure while listing, in the dialog or while registering goes to
                // SimException.LanzarError. If registration fails, ListarRequisitos is not reached
                // and the grid keeps its previous rows.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Deletes every marked general requirement. All rows are scanned, not only the selected
        /// ones, and a mark value of 1 means delete. For example, rows marked 0, 1 and 1 send two
        /// ReqTramite items in one call.
        /// </summary>
        private void cmdDelReq_Click(object sender, EventArgs e)
        {
            var listaEliminar = new List<ReqTramite>();
            for (int i = 0; i < this.reqDataGridView.RowCount; i++)
            {
                DataGridViewRow row = this.reqDataGridView.Rows[i];
                // The same ToString and int.Parse reading as in the KeyDown handler, so an int 1
                // and the string "1" both count as marked.
                int seleccionado = int.Parse(row.Cells["eliminarDataGridViewCheckBoxColumn"].Value.ToString());
                if (seleccionado == 1)
                {
                    // Rows are bound to the list items, so the entity objects themselves are
                    // collected for deletion.
                    listaEliminar.Add((ReqTramite)row.DataBoundItem);
                }
            }
            // If nothing is marked, no server call is made and focus returns to the grid.
            if (listaEliminar.Count == 0)
            {
                MessageBox.Show("No se han Seleccionado Requisitos para Eliminar. Verifique", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.reqDataGridView.Focus();
                return;
            }
            // Deletion needs confirmation. On success the list is reloaded, which also clears all
            // marks.
            if (MessageBox.Show("¿ Desea Eliminar los Requisitos Seleccionados ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    Globales.ServicioRemoto.ReqTramiteEliminar(listaEliminar);
                    this.ListarRequisitos();
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        /// <summary>
        /// Adds requirements by quality. Unlike cmdAddReq_Click, no candidate list is fetched
        /// first: the dialog gets only the procedure id and is always opened.
        /// </summary>
        private void cmdAddReqCal_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSelReqCalTramite frm = new FrmSelReqCalTramite(this.m_TipoTramiteOrigen.IdTipoTramite);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The selection is registered in one call. The reload then re-sorts the list
                    // by DescCalidad before it is bound again.
                    Globales.ServicioRemoto.ReqTramiteCalidadRegistrar(frm.listaSeleccionada);
                    this.ListarRequisitosCalidad();
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Deletes the marked quality requirements. It follows the same scan, empty check,
        /// confirmation and reload steps as cmdDelReq_Click, reading the
        /// "delDataGridViewCheckBoxColumn" mark and casting bound items to ReqTramiteCalidad.
        /// </summary>
        private void cmdDelReqCal_Click(object sender, EventArgs e)
        {
            var listaEliminar = new List<ReqTramiteCalidad>();
            for (int i = 0; i < this.reqCalDataGridView.RowCount; i++)
            {
                DataGridViewRow row = this.reqCalDataGridView.Rows[i];
                int seleccionado = int.Parse(row.Cells["delDataGridViewCheckBoxColumn"].Value.ToString());
                if (seleccionado == 1)
                {
                    listaEliminar.Add((ReqTramiteCalidad)row.DataBoundItem);
                }
            }
            if (listaEliminar.Count == 0)
            {
                MessageBox.Show("No se han Seleccionado Requisitos por Calidad para Eliminar. Verifique", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.reqCalDataGridView.Focus();
                return;
            }
            if (MessageBox.Show("¿ Desea Eliminar los Requisitos por Calidad Seleccionados ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    Globales.ServicioRemoto.ReqTramiteCalidadEliminar(listaEliminar);
                    this.ListarRequisitosCalidad();
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        /// <summary>
        /// Opens the fee entry dialog for this procedure. This form makes no registration call of
        /// its own for fees; it only reloads the grid afterwards.
        /// </summary>
        private void cmdAddPag_Click(object sender, EventArgs e)
        {
            try
            {
                FrmPagoTramiteMant frm = new FrmPagoTramiteMant(this.m_TipoTramiteOrigen.IdTipoTramite);
                // The dialog result is not checked. Fees are reloaded however the dialog closes.
                frm.ShowDialog();
                this.ListarPagos();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Deletes the marked fee templates, using the same steps as the requirement delete
        /// handlers with the "elidataGridViewCheckBoxColumn" mark.
        /// </summary>
        private void cmdDelPag_Click(object sender, EventArgs e)
        {
            var listaEliminar = new List<PagoTramitePlantilla>();
            for (int i = 0; i < this.pagoDataGridView.RowCount; i++)
            {
                DataGridViewRow row = this.pagoDataGridView.Rows[i];
                int seleccionado = int.Parse(row.Cells["elidataGridViewCheckBoxColumn"].Value.ToString());
                if (seleccionado == 1)
                {
                    listaEliminar.Add((PagoTramitePlantilla)row.DataBoundItem);
                }
            }
            if (listaEliminar.Count == 0)
            {
                MessageBox.Show("No se han Seleccionado Pagos para Eliminar. Verifique", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.pagoDataGridView.Focus();
                return;
            }
            if (MessageBox.Show("¿ Desea Eliminar los Pagos Seleccionados ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // All marked PagoTramitePlantilla items are sent in one call, and the reload
                    // rebuilds the grid with every mark reset to 0.
                    Globales.ServicioRemoto.PagoTramitePlantillaEliminar(listaEliminar);
                    this.ListarPagos();
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }


        /// <summary>
        /// Saves the general data. A failed permission check or a failed validation ends the click
        /// with nothing sent. Otherwise a fresh TipoTramite is built from the controls and either
        /// registered or sent as a modification, depending on m_modo.
        /// </summary>
        private void cmdGrabar_Click(object sender, EventArgs e)
        {

            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIT_REQUI_GENER", true, true))
            {

                if (!ValidarDatosGenerales())
                    return;
                TipoTramite tipoTramite = new TipoTramite();
                // Description and abbreviation are stored trimmed, so "  ABC " is saved as "ABC".
                tipoTramite.Descripcion = this.ctlDescripcion.Text.Trim();
                tipoTramite.Sigla = this.ctlSigla.Text.Trim();
                tipoTramite.Tipo = this.m_tipo;
                // The field takes at most 3 characters, only digits, and the earlier check rejects
                // an empty value, so the result lies in 0..999. For example, "045" becomes 45.
                tipoTramite.Duracion = Convert.ToInt32(this.ctlDuracion.Text);
                tipoTramite.MesaPartes = this.chkMesaPartes.Checked;
                tipoTramite.Colectivo = this.chkColectivo.Checked;
                try
                {
                    if (this.m_modo == "N")
                    {
                        // New records are always registered as active. Afterwards the form clears
                        // its text and checkboxes and stays open for the next entry. Duration and
                        // type carry over.
                        tipoTramite.Activo = true;
                        Globales.ServicioRemoto.TipoTramiteRegistrar(tipoTramite);
                        this.Limpiar();
                    }
                    else
                    {
                        // The entity is built from scratch, so the id must be copied from the
                        // original. The original is also sent alongside the changed copy.
                        tipoTramite.IdTipoTramite = this.m_TipoTramiteOrigen.IdTipoTramite;
                        Globales.ServicioRemoto.TipoTramiteModificar(tipoTramite, this.m_TipoTramiteOrigen);
                        // Edit mode closes the form after a successful save. New mode does not.
                        this.Close();
                    }
                }
                catch (Exception ex1)
                {
                    // On a service error the form stays open in both modes, and in new mode the
                    // fields are not cleared, so the entry can be retried.
                    SimException.LanzarError(ex1);
                }
            }
        }

        /// <summary>
        /// Toggles Obligatorio of the general requirement in the current row, after a permission
        /// check and a confirmation. For example, a row whose Obligatorio is true gives the prompt
        /// "No Obligatorio" and sends false.
        /// </summary>
        private void hacerDeshacerObligatorioToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIT_REQ_TRAMITES_H_D", true, true))
            {

                // With no rows, CurrentRow would be null for the casts below.
                if (this.reqDataGridView.RowCount == 0)
                    return;
                // The prompt names the state the requirement will change to. If Obligatorio is
                // currently false, it offers "Obligatorio".
                if (MessageBox.Show("¿ Desea Cambiar el Requisito a " + (!((ReqTramite)this.reqDataGridView.CurrentRow.DataBoundItem).Obligatorio ? "Obligatorio" : "No Obligatorio") + " ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // The service receives the negation of the current flag, then the list is
                        // reloaded to show the stored value.
                        if (((ReqTramite)this.reqDataGridView.CurrentRow.DataBoundItem).Obligatorio)
                            Globales.ServicioRemoto.ReqTramiteActualizarObligatorio(this.m_TipoTramiteOrigen.IdTipoTramite,
                                ((ReqTramite)this.reqDataGridView.CurrentRow.DataBoundItem).IdRequisito,
                                false);
                        else
                            Globales.ServicioRemoto.ReqTramiteActualizarObligatorio(this.m_TipoTramiteOrigen.IdTipoTramite,
                                ((ReqTramite)this.reqDataGridView.CurrentRow.DataBoundItem).IdRequisito,
                                true);
                        this.ListarRequisitos();
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles Obligatorio of the current quality requirement under its own permission code.
        /// The reload re-sorts by DescCalidad, so the row may appear at a different position
        /// afterwards.
        /// </summary>
        private void hacerDeshacerObligatorioToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIT_REQ_X_CAL_MIG_H_D", true, true))
            {

                // With no rows, CurrentRow would be null for the casts below.
                if (this.reqCalDataGridView.RowCount == 0)
                    return;
                if (MessageBox.Show("¿ Desea Cambiar el Requisito a " + (!((ReqTramiteCalidad)this.reqCalDataGridView.CurrentRow.DataBoundItem).Obligatorio ? "Obligatorio" : "No Obligatorio") + " ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // Same toggle as for general requirements. Rows here are keyed by
                        // requirement and by IdCalidad together, so both are sent.
                        if (((ReqTramiteCalidad)this.reqCalDataGridView.CurrentRow.DataBoundItem).Obligatorio)
                            Globales.ServicioRemoto.ReqTramiteCalidadActualizarObligatorio(this.m_TipoTramiteOrigen.IdTipoTramite,
                                ((ReqTramiteCalidad)this.reqCalDataGridView.CurrentRow.DataBoundItem).IdRequisito,
                                ((ReqTramiteCalidad)this.reqCalDataGridView.CurrentRow.DataBoundItem).IdCalidad,
                                false);
                        else
                            Globales.ServicioRemoto.ReqTramiteCalidadActualizarObligatorio(this.m_TipoTramiteOrigen.IdTipoTramite,
                                ((ReqTramiteCalidad)this.reqCalDataGridView.CurrentRow.DataBoundItem).IdRequisito,
                                ((ReqTramiteCalidad)this.reqCalDataGridView.CurrentRow.DataBoundItem).IdCalidad,
                                true);
                        this.ListarRequisitosCalidad();
                    }
                    catch (Exception ex)
                    {
                         SimException.LanzarError(ex);
                    }
                }
            }
        }

        

        /// <summary>
        /// Reloads the general requirements of the procedure from the service. It needs
        /// m_TipoTramiteOrigen, which only the edit constructor sets, and it is called only from
        /// that constructor and from handlers on pages that exist only in edit mode.
        /// </summary>
        private void ListarRequisitos()
        {

            // Each reload swaps in a new list as the DataSource. That regenerates the rows and
            // fires RowsAdded for them.
            colReqTramite = new List<ReqTramite>(Globales.ServicioRemoto.ReqTramiteListarPorTipoTramite(this.m_TipoTramiteOrigen.IdTipoTramite));
            // Binding the new list makes its elements the DataBoundItem values that the delete and
            // toggle handlers cast back to ReqTramite.
            reqBindingSource.DataSource = colReqTramite;
        }

        /// <summary>
        /// Reloads the quality requirements of the procedure, sorts them and binds them.
        /// </summary>
        private void ListarRequisitosCalidad()
        {

            colReqTramiteCalidad = new List<ReqTramiteCalidad>(Globales.ServicioRemoto.ReqTramiteListarPorTipoTramiteCalidad(this.m_TipoTramiteOrigen.IdTipoTramite));

            // Only this list is sorted on the client, ascending by DescCalidad. General
            // requirements and fees keep the order the service returns.
            var comparar2 = new MemberComparer<ReqTramiteCalidad>();
            comparar2.SortClasses.Add(new SortClass("DescCalidad", SortDirection.Ascending));
            // The sort runs before binding, so the grid never shows the unsorted order. For
            // example, DescCalidad values "B" and "A" are shown as "A" and then "B".
            colReqTramiteCalidad.Sort(comparar2);
            reqCalBindingSource.DataSource = colReqTramiteCalidad;
        }

        /// <summary>
        /// Same reload pattern as ListarRequisitos, for the fee templates shown in
        /// pagoDataGridView.
        /// </summary>
        private void ListarPagos()
        {

            colPagos = new List<PagoTramitePlantilla>(Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramite(this.m_TipoTramiteOrigen.IdTipoTramite));
            pagosBindingSource.DataSource = colPagos;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, showing its message and moving
        /// focus to that field. It returns true only when all five pass. The emptiness checks use
        /// trimmed text, so "   " counts as empty.
        /// </summary>
        private bool ValidarDatosGenerales()
        {
            bool flag = false;
            if (this.ctlDescripcion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es Necesario Ingresar la Descripción", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.ctlDescripcion.Focus();
            }
            else if (this.ctlSigla.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es Necesario Ingresar las Siglas", 
                                "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.ctlSigla.Focus();
            }
            else if (this.ctlDuracion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es Necesario Ingresar la Duración", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.ctlDuracion.Focus();
            }
            else if (Globales.ServicioRemoto.TipoTramiteExisteDescripcion(new TipoTramite(this.m_modo == "N" ? 0 : this.m_TipoTramiteOrigen.IdTipoTramite, this.ctlDescripcion.Text)) != 0)
            {
                MessageBox.Show("Ya Existe la Descripción para el Tipo de Trámite", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.ctlDescripcion.Focus();
            }
            else if (Globales.ServicioRemoto.TipoTramiteExisteSigla(new TipoTramite(this.m_modo == "N" ? 0 : this.m_TipoTramiteOrigen.IdTipoTramite, this.ctlDescripcion.Text, this.ctlSigla.Text)) != 0)
            {
                MessageBox.Show("Ya Existe las Siglas para el Tipo de Trámite", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.ctlSigla.Focus();
            }
            else
                flag = true;
            return flag;
        }

        /// <summary>
        /// Clears the entry fields after a successful registration in new mode, so the next record
        /// can be typed at once.
        /// </summary>
        private void Limpiar()
        {
            // The duration field and the type label are left as they were.
            this.ctlDescripcion.Text = "";
            this.ctlSigla.Text = "";
            this.chkMesaPartes.Checked = false;
            this.chkColectivo.Checked = false;
            // Focus goes back to the first field of the next entry.
            this.ctlDescripcion.Focus();
        }

        /// <summary>
        /// Does nothing. All setup happens in the constructors.
        /// </summary>
        private void FrmAdmTramiteMant_Load(object sender, EventArgs e)
        {


        }

        private void tabDatos_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Selecting fires before the switch. At this point tabDatos.SelectedTab is still the
            // page being left, and e.TabPage holds the target. The permission checked depends on
            // the latter.
            switch (e.TabPage.Name)
            {
                // The case labels must match the TabPage Name values. A page with any other name
                // is switched to without a permission check. In new mode only tabPageGenerales
                // remains, because the other three pages were detached.
                case "tabPageGenerales":
                    if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIT_MANT_REQUISITOS", false, true))
                    {
                        tabPageGenerales.Enabled = false;
                        MessageBox.Show("NO TIENE PERMISO", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // On denial the page is disabled and the switch to it is cancelled.
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // A granted check re-enables the page, which undoes a disable left by an
                        // earlier denial.
                        tabPageGenerales.Enabled = true;
                        break;
                    }
                case "tabPageRequisitos":
                    if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIT_REQ_TRAMITES", false, true))
                    {
                        tabPageRequisitos.Enabled = false;
                        MessageBox.Show("NO TIENE PERMISO", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // Re-enables the requirements page when the permission is now present.
                        tabPageRequisitos.Enabled = true;
                        break;
                    }
                case "tabPageReqCalidad":
                    if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIT_REQ_X_CAL_MIG", false, true))
                    {
                        tabPageReqCalidad.Enabled = false;
                        MessageBox.Show("NO TIENE PERMISO", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // Re-enables the quality requirements page when the permission is present.
                        tabPageReqCalidad.Enabled = true;
                        break;
                    }
                case "tabPagePagos":

                    if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDIT_REQ_X_PAGOS_TRAM", false, true))
                    {
                        tabPagePagos.Enabled = false;
                        MessageBox.Show("NO TIENE PERMISO", "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // Re-enables the fee page when the permission is present.
                        tabPagePagos.Enabled = true;
                        break;
                    }
            }
        }
    }
}
