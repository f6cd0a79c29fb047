/*
 * Dialog that records motives for a procedure number, in one of six modes chosen by xTipo (0 to
 * 5), with a separate layout when the procedure type is PS_PASAPORTE. The Load handler picks the
 * title and fetches motive lists from Globales.ServicioRemoto. It then either fills the grid with
 * selectable motives or hides the grid and shows only the sustento box and the date picker. Clicks
 * in the grid toggle the bActivoSel flag of the bound items in ListMotivo and refresh the selected
 * count and the sustento box. GuardarRegistro checks the date and inputs, builds
 * MotivoEvaluacionTramite records and sends them with RegistrarMotivoEvaluacion, and the
 * cerrarFormulario flag it sets decides whether FormClosing lets the dialog close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmMotivoEvaluacionTramite : Form
    {
        /// <summary>
        /// Procedure number from the caller; it is upper-cased in every record that is saved.
        /// </summary>
        private String sNumTram;
        /// <summary>
        /// Items bound to the grid. Their bActivoSel flags hold the user's selection, and in modes
        /// 0 and 5 GuardarRegistro saves the flagged ones.
        /// </summary>
        private List<MotivoEvaluacionTramite> ListMotivo = new List<MotivoEvaluacionTramite>();
        private List<MotivoEvaluacionTramite> ListMotivo2 = new List<MotivoEvaluacionTramite>();
        /// <summary>
        /// Motives fetched by type number in Load. In the non-passport branch of modes 1 to 4,
        /// GuardarRegistro turns every entry into a record, and an empty list there stops the save.
        /// </summary>
        List<Motivo> listMotivosOtro = new List<Motivo>();

        /// <summary>
        /// Number of flagged items, recomputed after each toggle in CargaTotal.
        /// </summary>
        int Contador;
        /// <summary>
        /// Read by FormClosing, where false cancels the next close. GuardarRegistro sets it to
        /// false on each failed check or failed save.
        /// </summary>
        bool cerrarFormulario = true;
        /// <summary>
        /// Mode chosen by the caller. Load handles 0 to 5, each with its own title (0 'Motivos de
        /// Denegación', 2 'Fecha de Desistimiento', 3 'Fecha de Abandono', 4 'Motivo de No
        /// Presentada', 5 'Motivos de Sustracción'), while mode 1 shows motives already stored for
        /// the procedure.
        /// </summary>
        int xTipo;
        /// <summary>
        /// Procedure type; it is compared with TipoTramiteIMN.PS_PASAPORTE to choose the
        /// single-record layout.
        /// </summary>
        int nTipoTramite;
        /// <summary>
        /// Reference date fetched from the remote service once, when the form is constructed.
        /// mtd_condicion_fecha compares the picker against it, so it does not advance while the
        /// dialog stays open.
        /// </summary>
        DateTime FechaActu = Globales.ServicioRemoto.FechaActual();

        /// <summary>
        /// NumTra must not be null, since it is upper-cased right away. InitializeComponent runs
        /// first so that ctlNumTramite exists before its text is set. The mode and procedure type
        /// are only stored here and are acted on in Load.
        /// </summary>
        public FrmMotivoEvaluacionTramite(String NumTra, int nTipo, int nTipoTram)
        {
           
            InitializeComponent();
            sNumTram = NumTra;
            ctlNumTramite.Text = sNumTram.ToUpper();
            xTipo = nTipo;
            nTipoTramite = nTipoTram;
        }

        /// <summary>
        /// Builds the dialog for the current mode. Each block tests xTipo on its own, but since
        /// xTipo does not change here, at most one block runs. A value outside 0 to 5 leaves the
        /// designer layout with an empty grid.
        /// </summary>
        private void FrmMotivoDenegacion_Load(object sender, EventArgs e)
        {


            ///////////////////////////////////////////////////////////////////////////////////
            ////////////////////////  MOTIVOS DE DENEGACIÓN  //////////////////////////////////
            ///////////////////////////////////////////////////////////////////////////////////
            if (xTipo == 0)
            {
                this.Text = "Motivos de Denegación";

                // Passport layout: the grid and its counters are hidden, and the sustento box is
                // moved up to y 50, into the space of the hidden title bar and grid. The date
                // picker is shown in the top panel.
                if (nTipoTramite == (int)TipoTramiteIMN.PS_PASAPORTE)
                {
                    listMotivosOtro = Globales.ServicioRemoto.MotivoListarporTipo(13);
                    DeshabilitarBotones(false);            
                    lblSustento.Visible = true;
                    txtSustento.Visible = true;
                    lblSustento.Location = new System.Drawing.Point(1, 56);
                    txtSustento.Location = new System.Drawing.Point(68, 50);
                    lblFechaSolicitud.Visible = true;
                    dtpFechaSolicitud.Visible = true;

                    txtSustento.Focus();
                    
                }
                else
                {

                    // Other procedure types choose among the catalog motives in the grid.
                    ListarMotivos();
                }
            }

            ///////////////////////////////////////////////////////////////////////////////////
            ////////////////////////  MOTIVOS DE EVALUACIÓN  //////////////////////////////////
            ///////////////////////////////////////////////////////////////////////////////////
            if (xTipo == 1)
            {
              

                // Loaded for both layouts, though only the non-passport layout shows it.
                ListMotivo = Globales.ServicioRemoto.ListarMotivosEvaluacion(sNumTram);

                ///////////////////// PASAPORTES /////////////////////
                if (nTipoTramite == (int)TipoTramiteIMN.PS_PASAPORTE)
                {
                    listMotivosOtro = Globales.ServicioRemoto.MotivoListarporTipo(13);
                    DeshabilitarBotones(false);
                    lblSustento.Visible = true;
                    txtSustento.Visible = true;
                    lblSustento.Location = new System.Drawing.Point(1, 56);
                    txtSustento.Location = new System.Drawing.Point(68, 50);
                    lblFechaSolicitud.Visible = true;
                    dtpFechaSolicitud.Visible = true;

                    txtSustento.Focus();

                }
                else
                {

                    // With stored motives the dialog becomes a read-only view: every item is
                    // flagged, the grid is disabled and Guardar cannot be pressed. With none, the
                    // grid stays empty and Guardar stays enabled.
                    if (ListMotivo.Count > 0)
                    {
                        foreach (MotivoEvaluacionTramite item in ListMotivo)
                        {
                            // Stored motives are shown as selected, and ListMotivo2 receives the
                            // same items.
                            item.bActivoSel = true;
                            ListMotivo2.Add(item);
                        }

                        dgvMotivosDenegacion.AutoGenerateColumns = false;
                        dgvMotivosDenegacion.DataSource = ListMotivo;
                        dgvMotivosDenegacion.Enabled = false;
                        lblCantidad.Text = ListMotivo.Count.ToString();

                        btnGuardar.Enabled = false;

                        // Each check below may overwrite the title set by an earlier one, so when
                        // several motives are present the last matching check wins. For example,
                        // Desistimiento plus NoPresentada leaves 'Motivo de No Presentada'.
                        if (ListMotivo.Exists(x => x.nIdMotivo == (int)EnumAAM.MotivoEvaluacion.Otros))
                        {
                            // Line breaks are removed from the stored 'Otros' text before it is
                            // shown. Find returns the first matching item.
                            txtSustento.Text = ListMotivo.Find(x => x.nIdMotivo == (int)EnumAAM.MotivoEvaluacion.Otros).sSustentoMotivo.Replace("\r\n", "");
                            lblSustento.Visible = true;
                            txtSustento.Visible = true;
                            txtSustento.Enabled = false;
                        }
                        if (ListMotivo.Exists(x => x.nIdMotivo == (int)EnumAAM.MotivoEvaluacion.Desistimiento))
                        {
                            this.Text = "Fecha de Desistimiento";
                        }
                        if (ListMotivo.Exists(x => x.nIdMotivo == (int)EnumAAM.MotivoEvaluacion.Abandono))
                        {
                            this.Text = "Motivo de Abandono";
                        }
                        if (ListMotivo.Exists(x => x.nIdMotivo == (int)EnumAAM.MotivoEvaluacion.NoPresentada))
                        {
                            this.Text = "Motivo de No Presentada";
                            // The NoPresentada text is shown as stored, with line breaks kept. If
                            // an 'Otros' motive also exists, this text replaces it in the box.
                            txtSustento.Text = ListMotivo.Find(x => x.nIdMotivo == (int)EnumAAM.MotivoEvaluacion.NoPresentada).sSustentoMotivo;
                            lblSustento.Visible = true;
                            txtSustento.Visible = true;
                            txtSustento.Enabled = false;
                        }
                    }
                }
            }

            ///////////////////////////////////////////////////////////////////////////////////
            ////////////////////////  MOTIVOS DE FECHA DE DESISTIMIENTO  //////////////////////
            ///////////////////////////////////////////////////////////////////////////////////

            if (xTipo == 2)
            {
                this.Text = "Fecha de Desistimiento";
                // Fetched in both layouts here. GuardarRegistro uses it only in the non-passport
                // layout, where the picker is shown but the sustento box stays hidden.
                listMotivosOtro = Globales.ServicioRemoto.MotivoListarporTipo(14);

                if (nTipoTramite == (int)TipoTramiteIMN.PS_PASAPORTE)
                {
                    DeshabilitarBotones(false);
                    lblSustento.Visible = true;
                    txtSustento.Visible = true;
                    lblSustento.Location = new System.Drawing.Point(1, 56);
                    txtSustento.Location = new System.Drawing.Point(68, 50);
                    lblFechaSolicitud.Visible = true;
                    dtpFechaSolicitud.Visible = true;

                    txtSustento.Focus();
                }
                else
                {
                    lblFechaSolicitud.Visible = true;
                    dtpFechaSolicitud.Visible = true;
                    DeshabilitarBotones(false);
                }
            }


            ///////////////////////////////////////////////////////////////////////////////////
            ////////////////////////  MOTIVOS DE FECHA DE ABANDONO  ////////////////////////////
            ///////////////////////////////////////////////////////////////////////////////////
          
 
            if (xTipo == 3)
            {
                this.Text = "Fecha de Abandono";
                listMotivosOtro = Globales.ServicioRemoto.MotivoListarporTipo(15);

                if (nTipoTramite == (int)TipoTramiteIMN.PS_PASAPORTE)
                {
                    DeshabilitarBotones(false);
                    lblSustento.Visible = true;
                    txtSustento.Visible = true;
                    lblSustento.Location = new System.Drawing.Point(1, 56);
                    txtSustento.Location = new System.Drawing.Point(68, 50);
                    lblFechaSolicitud.Visible = true;
                    dtpFechaSolicitud.Visible = true;

                    txtSustento.Focus();
                }
                else
                {
                    lblFechaSolicitud.Visible = true;
                    dtpFechaSolicitud.Visible = true;
                    DeshabilitarBotones(false);
                }
            }
        

            ///////////////////////////////////////////////////////////////////////////////////
            ////////////////////////  MOTIVO DE NO PRESENTADA  /////////////////////////////////
            ///////////////////////////////////////////////////////////////////////////////////

            if (xTipo == 4)
            {
                this.Text = "Motivo de No Presentada";
                // In the non-passport layout only the sustento box is shown, not the date picker,
                // so records for motives other than 77 get the picker's value as it was
                // initialised.
                listMotivosOtro = Globales.ServicioRemoto.MotivoListarporTipo(16);

                if (nTipoTramite == (int)TipoTramiteIMN.PS_PASAPORTE)
                {
                    DeshabilitarBotones(false);
                    lblSustento.Visible = true;
                    txtSustento.Visible = true;
                    lblSustento.Location = new System.Drawing.Point(1, 56);
                    txtSustento.Location = new System.Drawing.Point(68, 50);
                    lblFechaSolicitud.Visible = true;
                    dtpFechaSolicitud.Visible = true;
                }
                else
                {
                    DeshabilitarBotones(false);
                    lblSustento.Visible = true;
                    txtSustento.Visible = true;
                    lblSustento.Location = new System.Drawing.Point(1, 56);
                    txtSustento.Location = new System.Drawing.Point(68, 50);
                }

                txtSustento.Focus();
            }

            ///////////////////////////////////////////////////////////////////////////////////
            ////////////////////////  MOTIVOS DE SUSTRACCIÓN  //////////////////////////////////
            ///////////////////////////////////////////////////////////////////////////////////
            if (xTipo == 5)
            {
                this.Text = "Motivos de Sustracción";
                if (nTipoTramite == (int)TipoTramiteIMN.PS_PASAPORTE)
                {
                    listMotivosOtro = Globales.ServicioRemoto.MotivoListarporTipo(18);
                    DeshabilitarBotones(false);
                    lblSustento.Visible = true;
                    txtSustento.Visible = true;
                    lblSustento.Location = new System.Drawing.Point(1, 56);
                    txtSustento.Location = new System.Drawing.Point(68, 50);
                    lblFechaSolicitud.Visible = true;
                    dtpFechaSolicitud.Visible = true;

                    txtSustento.Focus();
                }
                else
                {
                    // Non-passport theft mode fills the grid from the theft catalog instead of the
                    // denial one.
                    ListarMotivosSustraccion();
                }
            }

        }

        /// <summary>
        /// Sets the visibility of the grid, its title label and both counters, not of any button.
        /// Load passes false for every single-record layout.
        /// </summary>
        private void DeshabilitarBotones(bool estado)
        {
            label5.Visible = estado;
            label3.Visible = estado;
            lblSeccionados.Visible = estado;
            dgvMotivosDenegacion.Visible = estado;
            lblCantidad.Visible = estado;
            label7.Visible = estado;
        }

        /// <summary>
        /// Loads the denial catalog and appends one view item per entry to ListMotivo, with only
        /// the id and description set, then binds the list. Because ListMotivo is empty when Load
        /// calls this, the catalog count shown in lblCantidad equals the number of rows.
        /// </summary>
        private void ListarMotivos()
        {
            List<Motivo> listMotivos = new List<Motivo>();

            listMotivos = Globales.ServicioRemoto.MotivoListarporTipo((int)EnumAAM.TipoMotivo.Denegacion);

            if (listMotivos.Count > 0)
            {
                MotivoEvaluacionTramite motiveval = null;

                foreach (Motivo item in listMotivos)
                {
                    motiveval = new MotivoEvaluacionTramite();
                    motiveval.nIdMotivo = item.IdMotivo;
                    motiveval.sDescripcion = item.Descripcion;

                    ListMotivo.Add(motiveval);
                }

                if (ListMotivo.Count > 0)
                {
                    // Columns are not generated, so only the four designer columns, matched by
                    // DataPropertyName, are shown.
                    dgvMotivosDenegacion.AutoGenerateColumns = false;
                    dgvMotivosDenegacion.DataSource = ListMotivo;
                    lblCantidad.Text = listMotivos.Count.ToString();
                }
            }

        }

        /// <summary>
        /// Same steps as ListarMotivos, applied to the theft catalog type.
        /// </summary>
        private void ListarMotivosSustraccion()
        {
            List<Motivo> listMotivos = new List<Motivo>();

            listMotivos = Globales.ServicioRemoto.MotivoListarporTipo((int)EnumAAM.TipoMotivo.Sustraccion);

            if (listMotivos.Count > 0)
            {
                MotivoEvaluacionTramite motiveval = null;

                foreach (Motivo item in listMotivos)
                {
                    motiveval = new MotivoEvaluacionTramite();
                    motiveval.nIdMotivo = item.IdMotivo;
                    motiveval.sDescripcion = item.Descripcion;

                    ListMotivo.Add(motiveval);
                }

                if (ListMotivo.Count > 0)
                {
                    dgvMotivosDenegacion.AutoGenerateColumns = false;
                    dgvMotivosDenegacion.DataSource = ListMotivo;
                    lblCantidad.Text = listMotivos.Count.ToString();
                }
            }
        }

        /// <summary>
        /// Clicking cell content in a row toggles that row's selection. The grid is read-only, so
        /// its check box is set in CargaTotal rather than by the click itself. Header clicks give a
        /// row index of -1 and are ignored.
        /// </summary>
        private void dgvMotivosDenegacion_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
           if (dgvMotivosDenegacion.RowCount > 0)
            {
                #region Marcar - Desmarcar solo una fila

                int indiceFilaSeleccionada = e.RowIndex;

                if (indiceFilaSeleccionada < 0)
                {
                    return;
                }

                CargaTotal(indiceFilaSeleccionada);

                MostrarSustentoDeneOtros(indiceFilaSeleccionada);

                #endregion
            }
        }

        /// <summary>
        /// Shows the sustento box while any flagged item has the denial or theft 'Otros' id.
        /// Otherwise it clears the text, so unchecking 'Otros' discards what was typed. The row
        /// index argument is not used.
        /// </summary>
        private void MostrarSustentoDeneOtros(int indiceFilaSeleccionada)
        {
            if (ListMotivo.Exists(x => x.bActivoSel == true && (x.nIdMotivo == (int)EnumAAM.MotivoDenegacion.Otros || x.nIdMotivo == ((int)EnumAAM.MotivoSustraccion.Otros))))
            {
                lblSustento.Visible = true;
                txtSustento.Visible = true;
            }
            else
            {
                txtSustento.Text = "";
                lblSustento.Visible = false;
                txtSustento.Visible = false;
            }
        }

        /// <summary>
        /// Flips the flag of the clicked row in both the cell and the bound item, then recounts.
        /// The loop finds the item by nIdMotivo, removes it and inserts it back at the same index,
        /// so the list order stays the same. With duplicate ids, the first item with that id is the
        /// one changed.
        /// </summary>
        private void CargaTotal(int indiceFilaSeleccionada)
        {
            var cell = (MotivoEvaluacionTramite)dgvMotivosDenegacion.Rows[indiceFilaSeleccionada].DataBoundItem;
            // The cell value is cast straight to bool, so it must hold a bool rather than null.
            if (((bool)dgvMotivosDenegacion.Rows[indiceFilaSeleccionada].Cells["bActivoSel"].Value) == false)
            {
                dgvMotivosDenegacion.Rows[indiceFilaSeleccionada].Cells["bActivoSel"].Value = true;
                for (int xPre = 0; xPre < ListMotivo.Count; xPre++)
                {
                    if (ListMotivo[xPre].nIdMotivo == cell.nIdMotivo)
                    {
                        var Idtemp = ListMotivo.FirstOrDefault(i => i.nIdMotivo == cell.nIdMotivo);
                        Idtemp.bActivoSel = true;
                        ListMotivo.Remove(Idtemp);
                        ListMotivo.Insert(xPre, Idtemp);
                        break;
                    }
                }
            }
            else
            {
                dgvMotivosDenegacion.Rows[indiceFilaSeleccionada].Cells["bActivoSel"].Value = false;
                for (int xPre = 0; xPre < ListMotivo.Count; xPre++)
                {
                    if (ListMotivo[xPre].nIdMotivo == cell.nIdMotivo)
                    {
                        var Idtemp = ListMotivo.FirstOrDefault(i => i.nIdMotivo == cell.nIdMotivo);
                        Idtemp.bActivoSel = false;
                        ListMotivo.Remove(Idtemp);
                        ListMotivo.Insert(xPre, Idtemp);
                        break;
                    }
                }

            }

            // Counts every flagged item in ListMotivo and shows the total in lblSeccionados.
            // Example: flag rows 1 and 3, then unflag row 1, and the label reads 1.
            Contador = 0;
            Contador = ListMotivo.Where(x => x.bActivoSel == true).ToList().Count;
            lblSeccionados.Text = Contador.ToString();
        }

        /// <summary>
        /// Close raises FormClosing. The flag is normally true here, because FormClosing resets it
        /// after each attempt.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// btnGuardar has DialogResult OK, so in a modal dialog a click also leads to a close
        /// attempt. GuardarRegistro sets cerrarFormulario first, which decides whether FormClosing
        /// allows that close.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            GuardarRegistro();
        }

        /// <summary>
        /// Builds and sends the records for the current mode. Every exit that should keep the
        /// dialog open sets cerrarFormulario to false, and only a save with a positive result sets
        /// it to true.
        /// </summary>
        private void GuardarRegistro()
        {
            List<MotivoEvaluacionTramite> Motivos = new List<MotivoEvaluacionTramite>();
            int res = 0;
            
            // The date check runs first and in every mode, even where the picker is hidden.
            if (!mtd_condicion_fecha())
            {
                cerrarFormulario = false;
                return;
            }

            // Modes 0 and 5 save either the grid selections or, for passports, a single record.
            if (xTipo == 0 || xTipo == 5)
            {
                if (nTipoTramite == (int)TipoTramiteIMN.PS_PASAPORTE)
                {
                    MotivoEvaluacionTramite motiveval = new MotivoEvaluacionTramite();
                    motiveval.sNumeroTramite = sNumTram.ToUpper();
                    motiveval.sSustentoMotivo = txtSustento.Text.Trim();
                    motiveval.dFechaSolicitud = dtpFechaSolicitud.Value.Date;
                    if (xTipo == 0)
                    {
                        // Fixed motive id for a passport denial; mode 5 uses the Sustraccion enum
                        // value instead.
                        motiveval.nIdMotivo = 78;
                    }
                    if (xTipo == 5)
                    {
                        motiveval.nIdMotivo = (int)EnumAAM.MotivoEvaluacion.Sustraccion;
                    }
                    Motivos.Add(motiveval);
                }
                else
                {
                    // Rows exist only if the catalog returned entries.
                    if (dgvMotivosDenegacion.RowCount == 0)
                    {
                        MessageBox.Show("No existen registros para procesar.", "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        cerrarFormulario = false;
                        return;
                    }
                    // A flagged 'Otros' item needs a sustento. Both 'Otros' ids are checked in
                    // either mode; only the message differs.
                    if (ListMotivo.Exists(x => x.bActivoSel == true && ((x.nIdMotivo == (int)EnumAAM.MotivoDenegacion.Otros) || (x.nIdMotivo == (int)EnumAAM.MotivoSustraccion.Otros))) && txtSustento.Text == "")
                    {
                        if (xTipo == 0)
                        {
                            MessageBox.Show("No se ha sustentado la denegatoria.", "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        if (xTipo == 5)
                        {
                            MessageBox.Show("No se ha sustentado la Sustraccion.", "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        cerrarFormulario = false;
                        return;
                    }
                    // Each flagged item is stamped with the procedure number. It gets the sustento
                    // only when it is the 'Otros' of the current mode, and null otherwise. Items
                    // are added as they are, so the grid's own objects are the ones sent.
                    for (int i = 0; i < ListMotivo.Count; i++)
                    {
                        if (ListMotivo[i].bActivoSel)
                        {
                            ListMotivo[i].sNumeroTramite = sNumTram.ToUpper();
                            if (xTipo == 0)
                            {
                                ListMotivo[i].sSustentoMotivo = ListMotivo[i].nIdMotivo == (int)EnumAAM.MotivoDenegacion.Otros ? txtSustento.Text : null ;
                            }
                            if (xTipo == 5)
                            {
                                ListMotivo[i].sSustentoMotivo = ListMotivo[i].nIdMotivo == (int)EnumAAM.MotivoSustraccion.Otros ? txtSustento.Text : null ;
                            }
                            Motivos.Add(ListMotivo[i]);
                        }
                    }

                    // Reached when rows exist but none is flagged.
                    if (Motivos.Count == 0)
                    {
                        MessageBox.Show("No se ha seleccionado ningún registros.", "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        cerrarFormulario = false;
                        return;
                    }
                }
                // The service result counts as success only when above zero. The message reports
                // the number of records sent, not the returned value.
                res = Globales.ServicioRemoto.RegistrarMotivoEvaluacion(Motivos);
                if (res > 0)
                {
                    MessageBox.Show("Se registraron correctamente " + Motivos.Count.ToString() + " registros.", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    cerrarFormulario = true;
                }
                else
                {
                    MessageBox.Show("No se registró correctamente", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    cerrarFormulario = false;
                }
            }
            else
            {
                // Modes 1 to 4, and any value other than 0 and 5, build records from a fixed code
                // or from listMotivosOtro.
                if (nTipoTramite == (int)TipoTramiteIMN.PS_PASAPORTE)
                {
                    MotivoEvaluacionTramite motiveval = new MotivoEvaluacionTramite();
                    motiveval.sNumeroTramite = sNumTram.ToUpper();
                    motiveval.sSustentoMotivo = txtSustento.Text.Trim();
                    motiveval.dFechaSolicitud = dtpFechaSolicitud.Value.Date;
                    motiveval.bActivoSel = true;

                    int nCodMotivo = 0;
                    // A mode outside 1 to 4 leaves the code at 0.
                    switch (xTipo)
                    {
                        case 1:
                            nCodMotivo = (int)EnumAAM.MotivoEvaluacion.Denegacion;
                            break;
                        case 2:
                            nCodMotivo = (int)EnumAAM.MotivoEvaluacion.Desistimiento;
                            break;
                        case 3:
                            nCodMotivo = (int)EnumAAM.MotivoEvaluacion.Abandono;
                            break;
                        case 4:
                            nCodMotivo = (int)EnumAAM.MotivoEvaluacion.NoPresentada;
                            break;
                    }
                    motiveval.nIdMotivo = nCodMotivo;
                    Motivos.Add(motiveval);
                }
                else
                {
                    // listMotivosOtro is filled in Load for non-passport modes 2, 3 and 4 only, so
                    // in mode 1 this branch goes to the 'not found' message.
                    if (listMotivosOtro.Count > 0)
                    {
                        MotivoEvaluacionTramite motiveval = null;
                        // If the fetched list holds motive 77, a sustento is required before any
                        // record is built.
                        if (listMotivosOtro.Exists(x => x.IdMotivo == 77) && txtSustento.Text == "")
                        {
                            MessageBox.Show("No se ha sustentado la No Presentada.", "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            cerrarFormulario = false;
                            return;
                        }
                        // One record per fetched motive. Motive 77 carries the sustento text and
                        // no date, and every other motive carries the picker date and a null
                        // sustento. Example: a list with id 77 and one other id gives two records.
                        foreach (Motivo item in listMotivosOtro)
                        {
                            motiveval = new MotivoEvaluacionTramite();
                            motiveval.sNumeroTramite = sNumTram.ToUpper();
                            motiveval.nIdMotivo = item.IdMotivo;
                            if (item.IdMotivo != 77)
                            {
                                motiveval.dFechaSolicitud = dtpFechaSolicitud.Value.Date;
                            }
                            motiveval.bActivoSel = true;
                            motiveval.sSustentoMotivo = item.IdMotivo == 77 ? txtSustento.Text : null;
                            Motivos.Add(motiveval);
                        }
                        if (Motivos.Count == 0)
                        {
                            MessageBox.Show("No hay ningún registros.", "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            cerrarFormulario = false;
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se encontro el codigo del motivo correctamente", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        cerrarFormulario = false;
                        return;
                    }
                }
                res = Globales.ServicioRemoto.RegistrarMotivoEvaluacion(Motivos);
                if (res > 0)
                {
                    MessageBox.Show("Se registraron correctamente " + Motivos.Count.ToString() + " registros.", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    cerrarFormulario = true;
                }
                else
                {
                    MessageBox.Show("No se registró correctamente", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    cerrarFormulario = false;
                }
            }
        }

        /// <summary>
        /// Accepts the picker's date when it is on or before FechaActu. The picker side is cut to
        /// midnight but FechaActu keeps its time, so today passes. With FechaActu at 10:30 today,
        /// today's date gives true and tomorrow's gives false. The message appears only on failure.
        /// </summary>
        private bool mtd_condicion_fecha()
        {
            DateTime datTiempo = this.FechaActu;
            bool xSon = dtpFechaSolicitud.Value.Date <= datTiempo;

            if (!xSon)
            {
                MessageBox.Show("La fecha de Solicitud debe ser menor a la fecha actual.", "Alerta",
                                         MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cancels the close when the last save attempt failed, then resets the flag so the next
        /// close attempt, such as Cerrar, goes through.
        /// </summary>
        private void FrmMotivoDenegacion_FormClosing(object sender, FormClosingEventArgs e)
        {
           if (cerrarFormulario)
                e.Cancel = false;
            else
                e.Cancel = true;

            cerrarFormulario = true;
        }

        /// <summary>
        /// Runs for each cell as it is formatted. It shows the third column, dFechaSolicitud in the
        /// designer order, only in mode 1, and hides it in every other mode.
        /// </summary>
        private void dgvMotivosDenegacion_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
          var grilla = sender as DataGridView;
          if (xTipo == 1)
          {
              grilla.Columns[2].Visible = true;
          }
          else
          {
              grilla.Columns[2].Visible = false;
          }
        }

    }
}
