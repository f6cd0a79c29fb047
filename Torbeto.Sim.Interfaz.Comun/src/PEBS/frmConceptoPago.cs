/*
 * A Windows Forms dialog that registers a new payment concept or edits an existing one through
 * Globales.ServicioRemoto. The parameterless constructor sets accion to "Reg" for a new entry. The
 * ConceptoPagoReporte constructor sets "Act", copies the entity into the controls and locks the
 * identifying fields. Both constructors bind the period, document, currency and reason combos
 * first. Guardar validates and then calls Registrar and Actualizar, and each of them acts only for
 * its own accion value. Registrar needs a PDF that adjuntarArchivo has read into downloadData; it
 * stores that file first and links the file's id to the concept. The country code is checked
 * against m_colPaises, which the Load handler filters and sorts.
 */
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Torbeto.Sim.Interfaz.Comun.PEBS
{
    public partial class frmConceptoPago : Form
    {
        #region Declaraciones
        /// <summary>
        /// Entity that Registrar fills from the controls and sends. Actualizar replaces it with a
        /// fresh instance before filling it, so nothing set on it in the add path carries into an
        /// update.
        /// </summary>
        public ConceptoPago ConceptoPago;
        /// <summary>
        /// Set only by the editing constructor. It supplies the values shown in the controls, and
        /// idConceptoPago is copied from it.
        /// </summary>
        public ConceptoPagoReporte conceptoPagoReporte;
        /// <summary>
        /// Starts as every country in Globales.PaisMaestro. FiltrarOrdenarMaestros narrows it on
        /// Load, and BuscarNacionalidad replaces it. ctlIdPais_Validating searches whatever it
        /// holds at that moment.
        /// </summary>
        List<Pais> m_colPaises = new List<Pais>(Globales.PaisMaestro.Values);
        /// <summary>
        /// "Reg" for a new concept and "Act" for an edit. Registrar, Actualizar, ProcessCmdKey and
        /// the Load handler each compare against this exact text.
        /// </summary>
        string accion = "";
        /// <summary>
        /// Attachment record that Registrar fills from downloadData and the chosen file path, and
        /// stores before the concept itself.
        /// </summary>
        public DocumentoArchivo Documento_Archivo = new DocumentoArchivo();
        public int idConceptoPago;
        Stream mystream;
        byte[] downloadData;
        /// <summary>
        /// Fixed 1024-byte buffer reused for every Read in adjuntarArchivo.
        /// </summary>
        byte[] tamaño = new byte[1024];
        /// <summary>
        /// Shared across file picks. adjuntarArchivo sets its length to zero before each read, so a
        /// second pick does not append to the first file's bytes.
        /// </summary>
        MemoryStream memStream = new MemoryStream();
        /// <summary>
        /// Lists returned by the service and bound as DataSource of the period, reason, document
        /// and currency combos.
        /// </summary>
        List<Periodo> lisTipoPeriodo;
        List<Motivo> lisMotivos;
        List<Documento> lisDocumento;
        List<Moneda> lisMoneda;
        #endregion
        /// <summary>
        /// Keeps only countries whose Activo is true and whose IdPais is not "PER"; TipoUnion.All
        /// requires both conditions. It then sorts by IdPais ascending. Because it reassigns
        /// m_colPaises, it must run again after any reload of that list.
        /// </summary>
        private void FiltrarOrdenarMaestros()
        {
            MemberMatch<Pais> oMatch = new MemberMatch<Pais>();
            oMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
            oMatch.FindClasses.Add(new FindClass("IdPais", "PER", TipoComparacion.Diferente));
            oMatch.UnionType = TipoUnion.All;

            m_colPaises = m_colPaises.FindAll(oMatch.Match);

            MemberComparer<Pais> oComparer = new MemberComparer<Pais>();
            oComparer.SortClasses.Add(new SortClass("IdPais", SortDirection.Ascending));
            m_colPaises.Sort(oComparer);
        }
        /// <summary>
        /// New-entry mode. The combos are bound before the controls are reset, so that period value
        /// 1 can be selected from the bound list. The Load handler repeats most of these resets and
        /// also picks the currency.
        /// </summary>
        public frmConceptoPago()
        {
            InitializeComponent();
            ConceptoPago = new ConceptoPago();
            error.Clear();
            accion = "Reg";
            CargarTodosLosCombos();
            txtDescripcion.Focus();
            txtDescripcion.Clear();
            txtImporte.Clear();
            cboMotivo.Text = "";
            ctlIdPais.Text = "NNN";
            cboDocumento.Text = "";
            txtNumDocumento.Clear();
            cboPeriodo.SelectedValue = 1;
            checkPermanenciaRegular.Checked = false;
            checkPagoUnico.Checked = false;
            txtNumDias.Text = "0";
            txtObservacion.Clear();
            txtAdjuntarDoc.Clear();
            txtCodTributario.Clear();
            txtDescripcion.Focus();

        }

        /// <summary>
        /// Edit mode. CargarTodosLosCombos must bind the combos before cboMotivo, cboDocumento,
        /// cboPeriodo and cboMoneda are set, because their Text and SelectedValue are matched
        /// against the bound items.
        /// </summary>
        public frmConceptoPago(ConceptoPagoReporte entidad)
        {
            InitializeComponent();
            txtDescripcion.Enabled = false;
            ctlIdPais.Enabled = false;
            cboMotivo.Enabled = false;
            cboDocumento.Enabled = false;
            txtNumDocumento.Enabled = false;
            txtCodTributario.Focus();
            conceptoPagoReporte = entidad;
            accion = "Act";
            error.Clear();
            txtDescripcion.Focus();
            List<ConceptoPago> conceptoPago = new List<ConceptoPago>();
            #region Cargar Combos
            CargarTodosLosCombos();
            #endregion
            
            idConceptoPago = conceptoPagoReporte.idConceptoPago;
            txtDescripcion.Text = conceptoPagoReporte.Concepto;
            cboMotivo.Text = conceptoPagoReporte.Motivo;
            ctlIdPais.Text = conceptoPagoReporte.sIdPais;
            ctlNomPais.Text = conceptoPagoReporte.Nacionalidad;
            cboDocumento.Text = conceptoPagoReporte.Tipo_Documento;
            txtNumDocumento.Text = conceptoPagoReporte.NumDocumento.Trim();
            // The currency id is not in the report entity, so it is read from the full record.
            // Each returned item sets SelectedValue, so the last one wins. An empty list leaves
            // the combo's current selection.
            conceptoPago = Globales.ServicioRemoto.ConceptoPagoBuscarPorID(conceptoPagoReporte.idConceptoPago);
            foreach (ConceptoPago conceptoPago2 in conceptoPago)
            {
                cboMoneda.SelectedValue = conceptoPago2.nIdMoneda;
            }
            cboPeriodo.Text = conceptoPagoReporte.Periodo;
            txtImporte.Text = conceptoPagoReporte.Importe.ToString().Trim();
            dtpFechaInicio.Value = conceptoPagoReporte.FechaInicio;
            dtpFechaFin.Value = conceptoPagoReporte.FechaFin;
            txtObservacion.Text = conceptoPagoReporte.Observacion.Trim();
            // Setting this to true raises checkPermanenciaRegular_CheckedChanged, which writes "0"
            // into txtNumDias. NumDias is assigned after this line so that the stored day count is
            // kept.
            checkPermanenciaRegular.Checked = conceptoPagoReporte.Permanencia;
            txtCodTributario.Text = conceptoPagoReporte.CodTributario.Trim();
            checkPagoUnico.Checked = conceptoPagoReporte.PagoUnico;
            txtNumDias.Text = conceptoPagoReporte.NumDias.ToString();
            // The attachment controls are hidden in edit mode, since Actualizar sends no file.
            btnAdjuntar.Visible = false;
            txtAdjuntarDoc.Visible = false;
            lblDocumento.Visible = false;
            // "12/12/3000" is the value checkFecha_CheckedChanged writes when there is no end
            // date. Finding it here ticks checkFecha, whose handler also hides lblFecFin and
            // writes the same date again. Convert.ToDateTime parses the string with the current
            // culture.
            if (dtpFechaFin.Value == Convert.ToDateTime("12/12/3000"))
            {
                dtpFechaFin.Visible = false;
                checkFecha.Checked = true;
            }
            // The day count and the single-payment box are shown only when the irregular-stay box
            // is ticked. Otherwise they are reset to false and "0", and they are saved with those
            // values.
            if (checkPermanenciaRegular.Checked == true)
            {
                checkPagoUnico.Visible = true;
                txtNumDias.Visible = true;
                lblNumDias.Visible = true;
            }
            else
            {
                checkPagoUnico.Visible = false;
                txtNumDias.Visible = false;
                lblNumDias.Visible = false;
                checkPagoUnico.Checked = false;
                txtNumDias.Text = "0";
            }
            
        }

        #region FUNCIONES
        /// <summary>
        /// Returns null for a null or empty string. Example: "C:\docs\a.b.pdf" split on '\\' gives
        /// ["C:", "docs", "a.b.pdf"], and split on '.' ends with "pdf".
        /// </summary>
        public static string[] splitString(string _textString, char _character)
        {
            string[] _textResults = null;

            if (!String.IsNullOrEmpty(_textString))
            {
                _textResults = _textString.Split(_character);

            }

            return _textResults;
        }
        /// <summary>
        /// Shows a PDF-only open dialog. On OK it reads the whole file into memStream, keeps the
        /// bytes in downloadData and shows the path in txtAdjuntarDoc. On cancel only the text is
        /// cleared; downloadData keeps any bytes from an earlier pick and is returned unchanged.
        /// </summary>
        public byte[] adjuntarArchivo()
        {
			#region ENCRIPCION_ARCHIVO
            openFileDialog1.Filter = "Archivos PDF (*.pdf) | *.pdf";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                mystream = openFileDialog1.OpenFile();
                memStream.SetLength(0);
                int byteRead;
              while (true)
              {
                  // Read may return anything from 0 to numBytesToRead. 
                  byteRead = mystream.Read(tamaño, 0, tamaño.Length);
                  if (byteRead == 0)
                      break;
                  memStream.Write(tamaño, 0, byteRead);
              }
              // ToArray copies only what was written. A 2500-byte file gives reads of 1024, 1024
              // and 452, then 0, and produces a 2500-byte array.
              downloadData = memStream.ToArray();
              mystream.Close();
              txtAdjuntarDoc.Text = openFileDialog1.FileName;
            }
            else
            {
                txtAdjuntarDoc.Clear();
            }

            return downloadData;
		   #endregion
        }

        /// <summary>
        /// Add path, which does nothing unless accion is "Reg". Without an attached path it marks
        /// btnAdjuntar and saves nothing. Otherwise it copies the controls into ConceptoPago and
        /// rejects a description the service already holds. It then stores the attachment, adds the
        /// concept, and has the owner form reload before this form closes.
        /// </summary>
        void Registrar()
        {
            List<DocumentoArchivo> conceptoPago = null;
            // Both arrays come from the displayed path. The last element of content becomes the
            // extension, and the last element of secondcontent becomes the file name.
            string[] content = splitString(txtAdjuntarDoc.Text.Trim(), '.');
            string[] secondcontent = splitString(txtAdjuntarDoc.Text.Trim(), '\\');

            try
            {
                if (accion == "Reg")
                {
                    if (txtAdjuntarDoc.Text.Length == 0)
                    {
                        error.SetError(btnAdjuntar, "Debe Adjuntar un archivo");
                    }
                    else
                    {
                        conceptoPago = Globales.ServicioRemoto.DocumentoArchivoListar();
                        #region  ARCHIVO
                        try
                        {
                            // Any exception while copying the file data is shown in a message box,
                            // and the method goes on to copy the fields.
                            if (downloadData.Length > 0)
                            {
                                Documento_Archivo.Descripcion = downloadData;
                                Documento_Archivo.NombreDocumento = secondcontent[secondcontent.Length - 1];
                                Documento_Archivo.Extension = content[content.Length - 1];
                                Documento_Archivo.bActivo = true;
                                Documento_Archivo.nIdSesion = 1;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        #endregion
                        #region CAMPOS

                        // Each SelectedValue is the ValueMember of the bound item (IdMotivo,
                        // IdDocumento, IdMoneda or IdPeriodo), converted to text and then to int
                        // where the entity needs it.
                        ConceptoPago.nIdMotivo = Convert.ToInt32(cboMotivo.SelectedValue.ToString().Trim());
                        ConceptoPago.sIdPais = ctlIdPais.Text.Trim();
                        ConceptoPago.IdDocumento = cboDocumento.SelectedValue.ToString().Trim();
                        ConceptoPago.nIdMoneda = Convert.ToInt32(cboMoneda.SelectedValue.ToString().Trim());
                        ConceptoPago.IdTipoPeriodo = Convert.ToInt32(cboPeriodo.SelectedValue.ToString().Trim());
                        ConceptoPago.Descripcion = txtDescripcion.Text.Trim();
                        ConceptoPago.CodTributario = txtCodTributario.Text.Trim();
                        ConceptoPago.NumDocumento = txtNumDocumento.Text.Trim();
                        ConceptoPago.FechaInicio = dtpFechaInicio.Value;
                        ConceptoPago.FechaFin = dtpFechaFin.Value;
                        ConceptoPago.Observacion = txtObservacion.Text.Trim();
                        ConceptoPago.PermanenciaRegular = checkPermanenciaRegular.Checked;
                        ConceptoPago.PagoUnico = checkPagoUnico.Checked;
                        int num = 0;
                        // TryParse guards the conversion, so an empty box, as the Load handler
                        // leaves it, stores 0.
                        bool result = int.TryParse(txtNumDias.Text, out num);
                        if (result == true)
                            ConceptoPago.NumDias = Convert.ToInt32(txtNumDias.Text.Trim());
                        else
                            ConceptoPago.NumDias = 0;
                        
                        // Parsed with the current culture. txtImporte_KeyPress lets only digits,
                        // one '.' and up to two decimals through.
                        ConceptoPago.Importe = Convert.ToDecimal(txtImporte.Text);
                        ConceptoPago.bActivo = true;
                        #endregion
						#region VALIDAR
                        ConceptoPago vacceptoPago = new ConceptoPago();
                        // A non-null result means the description already exists. In that case
                        // nothing is stored and the form stays open.
                        vacceptoPago = Globales.ServicioRemoto.ConceptoPagoBuscarPorDescripcion(txtDescripcion.Text.Trim());
                        if (vacceptoPago != null)
                        {
                            MessageBox.Show("No se puede registrar porque ya existe un concepto con la misma descripción!!!. Verifique...", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            #region GENERAR PDF
                            try
                            {
                                // The file is registered only when it has bytes. Its id is then
                                // looked up so that the concept sent next refers to it.
                                if (Documento_Archivo.Descripcion.Length > 0)
                                {
                                    // The attachment is stored before ConceptoPagoMantenimiento
                                    // sends the concept that carries its id. The insert gives no id
                                    // back, so it is the highest listed one with this name.
                                    Globales.ServicioRemoto.DocumentoArchivoRegistrar(Documento_Archivo);
                                    ConceptoPago.IdDocumentoArchivo = Globales.ServicioRemoto.DocumentoArchivoListar().FindAll(d => d.NombreDocumento == Documento_Archivo.NombreDocumento).Max(d => d.IdDocumentoArchivo);
                                }
                                else
                                {
                                    MessageBox.Show("Debe adjuntar un archivo", "Archivo Adjunto", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception ex)
                            {
                                SimException.LanzarError(ex);
                            }
                            #endregion
                            #region Registrar Concepto de Pago
                            // Adds the concept. The next line casts Owner to frmAdminConceptoPago,
                            // so this form must be shown with such an owner, and calls its
                            // Recuperar so that its list reflects the new entry.
                            Globales.ServicioRemoto.ConceptoPagoMantenimiento(ConceptoPago, Torbeto.Sim.Negocio.Comun.EstadosForm.Agregar);
                            ((frmAdminConceptoPago)this.Owner).Recuperar();
                            this.Close();
                            #endregion
                        }
						#endregion
                    }
                }
            }
            catch (Exception ex)
            { SimException.LanzarError(ex); }
        }
        /// <summary>
        /// Edit path, which runs only when accion is "Act". It builds a new ConceptoPago keyed by
        /// idConceptoPago from the constructor and sends it to ConceptoPagoActualizar. It then sets
        /// DialogResult to OK and hides the form instead of closing it, so a ShowDialog caller
        /// receives OK.
        /// </summary>
        void Actualizar()
        {
            try
            {
                if (accion == "Act")
                {
                    ConceptoPago = new ConceptoPago();
                    #region CAMPOS
                    ConceptoPago.idConceptoPago = idConceptoPago;
                    ConceptoPago.nIdMotivo = Convert.ToInt32(cboMotivo.SelectedValue.ToString().Trim());
                    ConceptoPago.sIdPais = ctlIdPais.Text.ToString().Trim();
                    ConceptoPago.IdDocumento = cboDocumento.SelectedValue.ToString().Trim();
                    ConceptoPago.nIdMoneda = Convert.ToInt32(cboMoneda.SelectedValue.ToString().Trim());
                    ConceptoPago.IdTipoPeriodo = Convert.ToInt32(cboPeriodo.SelectedValue.ToString().Trim());
                    ConceptoPago.Descripcion = txtDescripcion.Text.Trim();
                    ConceptoPago.CodTributario = txtCodTributario.Text.Trim();
                    ConceptoPago.NumDocumento = txtNumDocumento.Text.Trim();
                    ConceptoPago.FechaInicio = dtpFechaInicio.Value;
                    ConceptoPago.FechaFin = dtpFechaFin.Value;
                    ConceptoPago.Observacion = txtObservacion.Text.Trim();
                    ConceptoPago.PermanenciaRegular = checkPermanenciaRegular.Checked;
                    ConceptoPago.PagoUnico = checkPagoUnico.Checked;
                    int num = 0;             
                    bool result = int.TryParse(txtNumDias.Text, out num);
                    if (result == true)
                        ConceptoPago.NumDias = Convert.ToInt32(txtNumDias.Text.Trim());
                    else
                        ConceptoPago.NumDias = 0;
                    ConceptoPago.Importe = Convert.ToDecimal(txtImporte.Text);
                    ConceptoPago.bActivo = true;
                    #endregion

                    Globales.ServicioRemoto.ConceptoPagoActualizar(ConceptoPago);
                    DialogResult = DialogResult.OK;
                    this.Hide();
                }
            }
            catch (Exception ex)
            { SimException.LanzarError(ex); }
        }
        #endregion
        #region Cargar Combos
        /// <summary>
        /// Each loader binds only when the service returns items. DataSource is set before
        /// DisplayMember and ValueMember, and typed text autocompletes from the bound items.
        /// </summary>
        private void CargaTipoPeriodo()
        {
            lisTipoPeriodo = Globales.ServicioRemoto.PeriodoTabla();
            if (lisTipoPeriodo.Count > 0)
            {            
                cboPeriodo.DataSource = lisTipoPeriodo;
                cboPeriodo.DisplayMember = "Descripcion";
                cboPeriodo.ValueMember = "IdPeriodo";                
                cboPeriodo.AutoCompleteSource = AutoCompleteSource.ListItems;                    
            }
        }
        private void cargarMotivo()
        {
            // The reason type comes from parameter EXCESO_PERM_ID_MOTIVO through int.Parse, which
            // throws if the value is not an integer. The first reason is preselected.
            lisMotivos = Globales.ServicioRemoto.MotivoListarporTipo(int.Parse(Globales.ServicioRemoto.ParametroLeer("EXCESO_PERM_ID_MOTIVO").Valor),1);
            if (lisMotivos.Count > 0)
            {
                cboMotivo.DataSource = lisMotivos;
                cboMotivo.DisplayMember = "Descripcion";
                cboMotivo.ValueMember = "IdMotivo";
                cboMotivo.SelectedValue = lisMotivos[0].IdMotivo;
                cboMotivo.AutoCompleteSource = AutoCompleteSource.ListItems;
            }

        }
        private void cargarDocumento()
        {
            lisDocumento = Globales.ServicioRemoto.DocumentoObtenerPorUso(12);
            if (lisDocumento.Count > 0)
            {
                cboDocumento.DataSource = lisDocumento;
                cboDocumento.DisplayMember = "Descripcion";
                cboDocumento.ValueMember = "IdDocumento";
                cboDocumento.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }
        private void cargarMoneda()
        {            
            lisMoneda = Globales.ServicioRemoto.MonedaListar1();
            if (lisMoneda.Count > 0)
            {
                cboMoneda.DataSource = lisMoneda;
                cboMoneda.DisplayMember = "Nombre";
                cboMoneda.ValueMember = "IdMoneda";
                cboMoneda.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
            // The combo is enabled even when the list is empty.
            cboMoneda.Enabled = true;

        }

        /// <summary>
        /// Four remote calls. Any exception reaches whoever constructed the form.
        /// </summary>
        private void CargarTodosLosCombos()
        {
            CargaTipoPeriodo();
            cargarDocumento();
            cargarMoneda();
            cargarMotivo();
        }
        #endregion

        #region Validar
        /// <summary>
        /// Counts empty required fields, plus equal dates, in ban. It returns true only when ban is
        /// 0; the fl assignments inside the checks do not change that outcome.
        /// </summary>
        bool ValidarCampos()
        {
            int ban = 0;
            bool fl = false;
            if (txtDescripcion.Text.Length == 0)
            {
                ban = ban + 1;
                error.SetError(txtDescripcion, "Debe llenar este campo");
                fl = false;
            }
            if (txtDescripcion.Text.Length != 0)
            {
                error.Clear();
            }
            if (txtCodTributario.Text.Length == 0)
            {
                ban = ban + 1;
                error.SetError(txtCodTributario, "Debe llenar este campo");
                fl = false;
            }
            if (txtCodTributario.Text.Length != 0)
            {
                error.Clear();
            }
            if (txtNumDocumento.Text.Length == 0)
            {
                ban = ban + 1;
                error.SetError(txtNumDocumento, "Debe llenar este campo");
                fl = false;
            }
            if (txtNumDocumento.Text.Length != 0)
            {
                error.Clear();
            }
            if (txtImporte.Text.Length == 0)
            {
                ban = ban + 1;
                error.SetError(txtImporte, "Debe llenar este campo");
                fl = false;
            }
            if (txtImporte.Text.Length != 0)
            {
                error.Clear();
            }
          
            // Only exact equality of the two picker values adds to ban. An end date before the
            // start date adds nothing.
            if (dtpFechaInicio.Value == dtpFechaFin.Value )
            {
                ban = ban + 1;
                error.SetError(dtpFechaFin, "Las fechas no deben ser iguales");
                fl = false;
            }
            if (dtpFechaInicio.Value < dtpFechaFin.Value)
            {
                error.Clear();
            }
            if (ban == 0)
            {
                fl = true;
            }
            if (ban > 0)
            {
                fl = false;
            }
            return fl;
        }
        #endregion

        #region EVENTOS
        /// <summary>
        /// Calls both save methods in turn. Since each one checks accion, only one of them does any
        /// work.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        { 
            if(ValidarCampos()==true)
            {
                this.Registrar();
                this.Actualizar();
                
            }
        }
        private void btnAdjuntar_Click(object sender, EventArgs e)
        {
            adjuntarArchivo();
        }
        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Enter saves through Registrar or Actualizar directly, without ValidarCampos. Escape asks
        /// for confirmation before closing. The base result is returned in every case, so the key
        /// still gets its normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            Control control = this.ActiveControl;
            switch (keyData)
            {
                case Keys.Return:
                    if (accion == "Reg")
                    {
                        this.Registrar();
                    }
                    if (accion == "Act")
                    {
                        this.Actualizar();
                    }
                    break;
                case Keys.Escape:
                    if (MessageBox.Show("¿Desea Salir?", "Concepto Pago", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Close();
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        /// <summary>
        /// In new mode the controls are reset again, and currency 3 and period 1 are selected from
        /// the bound lists. txtNumDias is cleared here rather than set to "0". In both modes the
        /// country list is filtered, and any error goes to SimException.LanzarError.
        /// </summary>
        private void frmConceptoPago_Load(object sender, EventArgs e)
        {
            
            if (accion == "Reg")
            {               
                    txtDescripcion.Clear();
                    txtImporte.Clear();
                    cboMotivo.Text = "";
                    ctlIdPais.Text = "NNN";
                    cboDocumento.Text = "";
                    txtNumDocumento.Clear();
                    cboMoneda.SelectedValue = 3;
                    cboPeriodo.SelectedValue = 1;
                    checkPermanenciaRegular.Checked = false;
                    checkPagoUnico.Checked = false;
                    txtNumDias.Clear();
                    txtObservacion.Clear();
                    txtAdjuntarDoc.Clear();
                    txtCodTributario.Clear();
                    txtDescripcion.Focus();
            }
            
            try
            {
                this.FiltrarOrdenarMaestros();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }   
        }
       

        #region TEXT_BOX
        /// <summary>
        /// Backspace always passes. Trace for "12.3": the dot raises c to 1 and the '3' raises it
        /// to 2, so another digit is accepted. For "12.34" the '4' finds c at 2, and every key
        /// except Backspace is blocked.
        /// </summary>
        private void txtImporte_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
                return;
            }

            // solo 1 punto decimal y 2 decimales
            bool punto = false;
            int c = 0;
            
            for (int i = 0; i < txtImporte.Text.Length; i++)
            {
                if (txtImporte.Text[i] == '.')
                    punto = true;

                if (punto)
                {
                    // From the dot onward every character, the dot included, increments c.
                    // Reaching 2 before the last character means two decimals are already present.
                    if (c++ >= 2)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
                return;
            }
            else if (e.KeyChar == '.')
            {
                // A dot is accepted only when the text has none yet.
                e.Handled = punto;
                return;
            }
            else
            {
                e.Handled = true;
                return;
            }
        } 
       
        /// <summary>
        /// A blank code also blanks the shown country name.
        /// </summary>
        private void ctlIdPais_TextChanged(object sender, EventArgs e)
        {
                if (ctlIdPais.Text.Trim() == "")
                {
                    ctlNomPais.Text = "";
                }
        }
        private void ctlIdPais_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ctlIdPais.Text.Trim().Length > 0)
            {
                MemberMatch<Pais> oMatch = new MemberMatch<Pais>();
                oMatch.FindClasses.Add(new FindClass("IdPais", ctlIdPais.Text.Trim(), TipoComparacion.Igual));
                Pais oPais = m_colPaises.Find(oMatch.Match);
                if (oPais != null)
                {
                    ctlIdPais.Text = oPais.IdPais;
                    ctlNomPais.Text = oPais.Nombre;
                    if (oPais.Nombre == "<NO DEFINIDO>") { ctlNomPais.Text = "Todos"; };
                }
                else
                {
                    MessageBox.Show("Código de País Inválido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    this.ctlIdPais.Text = "";
                    this.ctlNomPais.Text = "";
                }
            }
        }

        #endregion


        /// <summary>
        /// Ticked means no end date: the picker and its label are hidden and the sentinel date is
        /// stored. Unticked copies the start date into the end picker, which ValidarCampos flags
        /// until the user changes one of the two dates.
        /// </summary>
        private void checkFecha_CheckedChanged(object sender, EventArgs e)
        {
            if (checkFecha.Checked == true)
            {
                dtpFechaFin.Visible = false;
                lblFecFin.Visible = false;
                dtpFechaFin.Value = Convert.ToDateTime("12/12/3000");
            }
            else
            {
                dtpFechaFin.Visible = true;
                lblFecFin.Visible = true;
                dtpFechaFin.Value = dtpFechaInicio.Value;

            }
        }

        private void ctlNomPais_TextChanged(object sender, EventArgs e)
        {
       }

        /// <summary>
        /// Opens a pick list of the filtered countries with code, nationality and name columns. The
        /// list is disposed after use whatever the result.
        /// </summary>
        public void BuscarNacionalidad()
        {
            // Reloads the active countries and applies the same filter, so later
            // ctlIdPais_Validating lookups search this list instead.
            m_colPaises = Globales.ServicioRemoto.PaisListarActivos();
            this.FiltrarOrdenarMaestros();
            FrmLista<Pais> oFrm;
            oFrm = new FrmLista<Pais>(m_colPaises, "Nacionalidad");
            oFrm.BrowseColumns.Add(new BrowseColumnClass("IdPais", "Cod Nacionalidad", 150, 0));
            oFrm.BrowseColumns.Add(new BrowseColumnClass("Nacionalidad", "Nacionalidad", 160, 1));
            oFrm.BrowseColumns.Add(new BrowseColumnClass("Nombre", "País", 160, 2));


            if (oFrm.ShowDialog() == DialogResult.OK)
            {
                // The lookup writes Nacionalidad into ctlNomPais, whereas ctlIdPais_Validating
                // writes Nombre.
                ctlIdPais.Text = oFrm.Result.IdPais;
                ctlNomPais.Text = oFrm.Result.Nacionalidad;
            }

            oFrm.Dispose();
        }

        /// <summary>
        /// F12 opens the country lookup. Enter sends a Tab, which moves focus and so raises
        /// ctlIdPais_Validating.
        /// </summary>
        private void ctlIdPais_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txt;
            txt = (TextBox)sender;

            switch (txt.Name)
            {
                case "ctlIdPais":
                    {
                        if (e.KeyCode == Keys.F12)
                        {
                            this.BuscarNacionalidad();
                        }
                        if (e.KeyCode == Keys.Enter)
                        {
                            System.Windows.Forms.SendKeys.Send("\t");
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Both branches write "0" into txtNumDias, so toggling the box discards a typed day count.
        /// Unticking also clears the single-payment box.
        /// </summary>
        private void checkPermanenciaRegular_CheckedChanged(object sender, EventArgs e)
        {
            if (checkPermanenciaRegular.Checked == true)
            {
                checkPagoUnico.Visible = true;
                txtNumDias.Visible = true;
                lblNumDias.Visible = true;
                txtNumDias.Text = "0";
            }
            else
            {
                checkPagoUnico.Visible = false;
                txtNumDias.Visible = false;
                lblNumDias.Visible = false;
                checkPagoUnico.Checked = false;
                txtNumDias.Text = "0";
            }
        }
    }
 }
