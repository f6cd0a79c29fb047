/*
 * Searches case files (Expediente) through the remote service by procedure number, names,
 * representative, internal number or beneficiary document, and shows the hits with their
 * beneficiaries and details. Each search handler validates its input, clears the person data,
 * stores the service result in m_ListaExp and binds it to the case grid. It then writes the hit
 * count to lblCant and, when there are hits, loads the beneficiaries and the data of the first
 * row. Binding raises RowsAdded, which fills the computed columns of every new row. Row-enter and
 * click handlers on the case and beneficiary grids keep the detail panels in step with the
 * selected row, and switching tabs records an audit entry for the selected person.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteBuscar : Form
    {
        #region "Eventos"
        /// <summary>
        /// Fills the display-only columns of each newly bound case row, from e.RowIndex to
        /// e.RowIndex + e.RowCount - 1. The origin dependency needs a remote read of the
        /// immigration or naturalization procedure, so a result set costs one service call per row
        /// in either area.
        /// </summary>
        private void ctlExpedienteDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int indice = 0; indice < e.RowCount; indice++)
            {
                DataGridViewRow dataGridViewRow1 = ctlExpedienteDataGridView.Rows[e.RowIndex + indice];
                Expediente exp = (Expediente)dataGridViewRow1.DataBoundItem;
                string iddep = "";
                // Both sides are trimmed before comparing, so a padded area code still matches the
                // ID_AREA_INMIGRACION or ID_AREA_NACIONALIZACION parameter; the same two
                // comparisons pick the status texts further down.
                if (exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_INMIGRACION"].Trim())
                {
                    TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(((Expediente)dataGridViewRow1.DataBoundItem).NumeroTramite, false);
                    iddep = tramiteInm.IdDepOrigen;
                }
                else if (exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_NACIONALIZACION"].Trim())
                {
                    TramiteNac tramiteNac = Globales.ServicioRemoto.TramiteNacLeer(((Expediente)dataGridViewRow1.DataBoundItem).NumeroTramite, false);
                    iddep = tramiteNac.IdDepOrigen;
                }
                // The dependency id is turned into a display name through the DependenciaMaestro
                // lookup; a null id returned by the procedure shows a single space instead.
                dataGridViewRow1.Cells["DependenciaOrigen"].Value = iddep == null ? " " : Globales.DependenciaMaestro[iddep].Nombre;
                if (exp != null)
                {
                    // The registering user's name and the procedure-type description, looked up in
                    // TipoTramiteMaestro by IdTipoTramite, fill their own text columns.
                    Usuario usr = exp.UsrRegistra;
                    dataGridViewRow1.Cells["usrRegistraDataGridViewTextBoxColumn"].Value = usr.Nombre;
                    dataGridViewRow1.Cells["descripcionAreaDataGridViewTextBoxColumn"].Value = Globales.TipoTramiteMaestro[exp.IdTipoTramite].Descripcion;
                    if (exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_INMIGRACION"].Trim())
                    {
                        switch (exp.EstadoUnica)
                        {
                            case "R":
                                dataGridViewRow1.Cells["Estado"].Value = "Recep. en MPA";
                                break;
                            case "E":
                                dataGridViewRow1.Cells["Estado"].Value = "Enviado a DINM";
                                break;
                            case "I":
                                dataGridViewRow1.Cells["Estado"].Value = "Recep. en DINM";
                                break;
                            case "C":
                                dataGridViewRow1.Cells["Estado"].Value = "Concluido";
                                break;
                        }
                    }
                    else if (exp.CodigoArea.Trim() == Globales.ParametroMaestro["ID_AREA_NACIONALIZACION"].Trim())
                    {
                        switch (exp.EstadoUnica)
                        {
                            case "R":
                                dataGridViewRow1.Cells["Estado"].Value = "Recep. en MPA";
                                break;
                            case "E":
                                dataGridViewRow1.Cells["Estado"].Value = "Enviado a DNAC";
                                break;
                            case "I":
                                dataGridViewRow1.Cells["Estado"].Value = "Recep. en DNAC";
                                break;
                            case "C":
                                dataGridViewRow1.Cells["Estado"].Value = "Concluido";
                                break;
                        }
                    }
                }
            }
        }

        private void ctlPersonaDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }
        /// <summary>
        /// Shows the stage of the entered row, passing its index to MostraEtapa.
        /// </summary>
        private void gridEtapas_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (gridEtapas.CurrentRow != null) MostraEtapa(e.RowIndex);            
        }
        private void ctlExpedienteDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // This first loads the beneficiaries of the entered row's case and then fills
            // the case data for the row.
            if (ctlExpedienteDataGridView.CurrentRow != null)
            {
                // The row is read through e.RowIndex because during RowEnter CurrentRow can still
                // be the row that is being left.
                String sNumeroExpediente = ((Expediente)ctlExpedienteDataGridView.Rows[e.RowIndex].DataBoundItem).NumeroExpediente;
                MostrarBeneficariosxExp(sNumeroExpediente);
                MostrarDatosExpediente(e.RowIndex);                 
            }
        }
       
        private void ctlPersonaDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
                        
            // Entering a beneficiary row shows the detail of the entered row, so keyboard
            // navigation also shows the detail.
            if (ctlPersonaDataGridView.CurrentRow != null)
            {
                // The detail is looked up by the IdDetalle of the bound DetalleExpediente, not by
                // row position.
                int iIdItem = ((DetalleExpediente)ctlPersonaDataGridView.Rows[e.RowIndex].DataBoundItem).IdDetalle;
                MostrarDetalle(iIdItem);
            }
            
        }
        /// <summary>
        /// Reloads only the beneficiaries of the current row; the case data stays as RowEnter set
        /// it. The Rows.Count check keeps CurrentRow from being read on an empty grid.
        /// </summary>
        private void ctlExpedienteDataGridView_Click(object sender, EventArgs e)
        {
            if (ctlExpedienteDataGridView.Rows.Count > 0)
            {
                String sNumeroExpediente = ((Expediente)ctlExpedienteDataGridView.CurrentRow.DataBoundItem).NumeroExpediente;
                MostrarBeneficariosxExp(sNumeroExpediente);                     
            }
        }

        /// <summary>
        /// Double-click only switches to the data tab, which already holds the case loaded by
        /// RowEnter.
        /// </summary>
        private void ctlExpedienteDataGridView_DoubleClick(object sender, EventArgs e)
        {
            tabControlBuscarExpediente.SelectedTab = tabDatos;
        }

        /// <summary>
        /// Repeats the RowEnter work, so clicking the row that is already current still refreshes
        /// the detail.
        /// </summary>
        private void ctlPersonaDataGridView_Click(object sender, EventArgs e)
        {
            if (ctlPersonaDataGridView.CurrentRow != null)
            {
                int iIdItem = ((DetalleExpediente)ctlPersonaDataGridView.CurrentRow.DataBoundItem).IdDetalle;
                MostrarDetalle(iIdItem);                     
            }
        }

        private void cmdBuscarNombres_Click(object sender, EventArgs e)
        {
            // Checks run in order: all three boxes blank, then both surnames blank, then a surname
            // without a name. A search therefore needs at least one surname plus the name, e.g.
            // "Rojas", "", "Ana" passes while "Rojas", "", "" moves focus to the name box.
            if (ctlApellidoPaterno.Text.Trim().Length == 0 & ctlApellidoMaterno.Text.Trim().Length == 0 & ctlNombre.Text.Trim().Length == 0)
            {
				MessageBox.Show("Ingrese los Apellidos y Nombres de la Persona que desee Buscar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlApellidoPaterno.Focus();
                return;
            }

            if (ctlApellidoPaterno.Text.Trim().Length == 0 & ctlApellidoMaterno.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es Necesario Indicar por lo menos un Apellido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlApellidoPaterno.Focus();
                return;
            }

            if ((ctlApellidoPaterno.Text.Trim().Length != 0 | ctlApellidoMaterno.Text.Trim().Length != 0) && ctlNombre.Text.Trim().Length == 0)
            {
                MessageBox.Show("Debe ingresar el Nombre de la Persona.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlNombre.Focus();
                return;
            }
            
            
            // EjecutarBuscarNombres runs the search; a return of -2 together with
            // m_CerrarAutomaticamente closes the form.
            if (EjecutarBuscarNombres() == -2 && m_CerrarAutomaticamente) Close();
            // Comparing the row-count text with "0" is the same as testing RowCount != 0; the
            // first row's beneficiaries and data are then shown.
            if (ctlExpedienteDataGridView.RowCount.ToString() != "0")
            {
                String sNumeroExpediente = ((Expediente)ctlExpedienteDataGridView.Rows[0].DataBoundItem).NumeroExpediente;
                MostrarBeneficariosxExp(sNumeroExpediente);
                MostrarDatosExpediente(0);
            }
        
        }

        private void ctlNumeroExpediente_Validated(object sender, EventArgs e)
        {
            // Leaving the number box runs the search when the text fills MaxLength or has
            // non-blank content; the search handler then applies its own length checks.
            if ((ctlNumeroExpediente.Text.Length == ctlNumeroExpediente.MaxLength) | (ctlNumeroExpediente.Text.Trim() != ""))
            {
                cmdBuscarExpendiente_Click(sender, e);
            }
        } 

        private void cmdBuscarExpendiente_Click(object sender, EventArgs e)
        {
            // The trimmed number must have at least 7 characters, e.g. "123456" is refused and
            // "1234567" is searched; chkAproxExpediente is passed to the service with it.
            if (ctlNumeroExpediente.Text.Trim().Length == 0)
            {
				MessageBox.Show("Ingrese el Número de Expediente a Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlNumeroExpediente.Focus();
                return;
            }
            if (ctlNumeroExpediente.Text.Trim().Length < 7)
            {
                MessageBox.Show("El Número de Expediente debe de tener como mínimo 7 caracteres.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlNumeroExpediente.Focus();
                return;
            }
            // The wait cursor spans the remote call and is set back to the arrow after the
            // try/catch, so it is reset also when an exception is handed to
            // SimException.LanzarError.
            Cursor = Cursors.WaitCursor;
            LimpiarDatosPersona();
            try
            {
                // chkDependencia chooses between the plain search and the overload that also
                // receives Globales.DependenciaConfigurada.
                if (!chkDependencia.Checked)
                {
                    m_ListaExp = Globales.ServicioRemoto.ExpedienteListarPorNroTramite(ctlNumeroExpediente.Text, chkAproxExpediente.Checked);
                    ctlExpedienteDataGridView.DataSource = m_ListaExp;
                    if (m_ListaExp.Count == 0)
                    {
                        MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.",
                                  "Información:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
	                lblCant.Text = ctlExpedienteDataGridView.RowCount.ToString();
                    if(m_ListaExp.Count > 0)
                    {
                        String sNumeroExpediente = ((Expediente)ctlExpedienteDataGridView.Rows[0].DataBoundItem).NumeroExpediente;
	                    MostrarBeneficariosxExp(sNumeroExpediente);
                        MostrarDatosExpediente(0);
	                }
                }
                else
                    if (chkDependencia.Checked)
                    {
                        m_ListaExp = Globales.ServicioRemoto.ExpedienteListarPorNroTramite(ctlNumeroExpediente.Text, Globales.DependenciaConfigurada, chkAproxExpediente.Checked);
                        ctlExpedienteDataGridView.DataSource = m_ListaExp;
                        if (m_ListaExp.Count == 0)
                        {
                            MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        lblCant.Text = ctlExpedienteDataGridView.RowCount.ToString();
                        if (m_ListaExp.Count > 0)
                        {
                            String sNumeroExpediente = ((Expediente)ctlExpedienteDataGridView.Rows[0].DataBoundItem).NumeroExpediente;
                            // Only this branch also keeps the first row's procedure number in
                            // sTramite.
                            sTramite = ((Expediente)ctlExpedienteDataGridView.Rows[0].DataBoundItem).NumeroTramite;
                            MostrarBeneficariosxExp(sNumeroExpediente);
                            MostrarDatosExpediente(0);    
                        }
                    }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            Cursor = Cursors.Arrow;
        }


        private void cmdBuscarNumeroInterno_Click(object sender, EventArgs e)
        {
            // The internal number is converted with Convert.ToInt32 inside the try, so text such
            // as "12a" raises a FormatException that goes to SimException.LanzarError.
            if (CtlNumeroInterno.Text.Trim().Length == 0)
            { 
                MessageBox.Show("Ingrese el Nro Interno que desee Buscar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CtlNumeroInterno.Focus();
                return;
            }
            LimpiarDatosPersona();
            try
            {
                m_ListaExp = Globales.ServicioRemoto.ExpedienteListarPorNroInterno(Convert.ToInt32(CtlNumeroInterno.Text.Trim()));
                ctlExpedienteDataGridView.DataSource = m_ListaExp;
                if(m_ListaExp.Count == 0)
                {
                    MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.",
                              "Información:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // With no hits this path also unbinds the beneficiary grid and sets both
                    // counters before returning, so lblCounter shows 0.
                    ctlPersonaDataGridView.DataSource = null;
                    lblCant.Text = ctlExpedienteDataGridView.RowCount.ToString();
                    lblCounter.Text = ctlPersonaDataGridView.RowCount.ToString();
                    return;
                }
                lblCant.Text = ctlExpedienteDataGridView.RowCount.ToString();
                if (m_ListaExp.Count > 0)
	            {
                    String sNumeroExpediente = ((Expediente)ctlExpedienteDataGridView.Rows[0].DataBoundItem).NumeroExpediente;
                    MostrarBeneficariosxExp(sNumeroExpediente);
                    MostrarDatosExpediente(0);
	                
	            }
            }
            catch (Exception ex) {SimException.LanzarError(ex);}
        }

        private void cmdBuscarRepresentante_Click(object sender, EventArgs e)
        {
            // Searches by representative name; the trimmed text and the chkRepresentante flag are
            // passed to the service.
            if (CtlRepresentante.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese los Nombres del Representante que desee Buscar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CtlRepresentante.Focus(); return;
            }
            Cursor = Cursors.WaitCursor;
            LimpiarDatosPersona();
            try
            {
                m_ListaExp = Globales.ServicioRemoto.ExpedienteListarPorNombreRepresentante(CtlRepresentante.Text.Trim(),chkRepresentante.Checked);
                ctlExpedienteDataGridView.DataSource = m_ListaExp;
                if (m_ListaExp.Count == 0)
                {
                    MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.",
				              "Información:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
	            lblCant.Text = ctlExpedienteDataGridView.RowCount.ToString();
	            if (m_ListaExp.Count > 0)
                {
                    String sNumeroExpediente = ((Expediente)ctlExpedienteDataGridView.Rows[0].DataBoundItem).NumeroExpediente;
	                MostrarBeneficariosxExp(sNumeroExpediente);
                    MostrarDatosExpediente(0);
                }
            }
            catch (Exception ex) {  SimException.LanzarError(ex); }
            Cursor = Cursors.Arrow;
        }

        private void cmdBuscarDocumento_Click(object sender, EventArgs e)
        {
            // Searches by beneficiary document: the selected item of ctlTipoDocumento is cast to
            // Documento, and its IdDocumento is sent with the trimmed number and the
            // chkFiltroNumDoc flag.
            if (ctlNumeroDocumento.Text.Trim().Length == 0)
            {
				MessageBox.Show("Ingrese el numero de documento que desee Buscar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlNumeroDocumento.Focus(); return;
            }
            Cursor = Cursors.WaitCursor;
            LimpiarDatosPersona();
            try
            {
                m_ListaExp = Globales.ServicioRemoto.ExpedienteListarPorDocumentoBeneficiario(((Documento)ctlTipoDocumento.SelectedItem).IdDocumento, ctlNumeroDocumento.Text.Trim(), chkFiltroNumDoc.Checked);
                ctlExpedienteDataGridView.DataSource = m_ListaExp;
                if (m_ListaExp.Count == 0)
                {
                    MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.",
                              "Información:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
	            lblCant.Text = ctlExpedienteDataGridView.RowCount.ToString();
	            if(m_ListaExp.Count > 0)
	            {
                    String sNumeroExpediente = ((Expediente)ctlExpedienteDataGridView.Rows[0].DataBoundItem).NumeroExpediente;
	                MostrarBeneficariosxExp(sNumeroExpediente);
                    MostrarDatosExpediente(0);
	            }
            }
            catch (Exception ex) { SimException.LanzarError(ex);}
            Cursor = Cursors.Arrow;
        }

        private  void ctlComboSelBuscar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's Tag holds, as text, the index of the search it belongs to, and is read
            // with int.Parse. Choosing that same index focuses the input box of the search.
            // Choosing another TipoBusqueda index calls IrABusqueda with that index as text, e.g.
            // "3". An index that matches no TipoBusqueda value does nothing.
            ComboBox ctlCombo = (ComboBox)sender;

            switch (ctlCombo.SelectedIndex)
            {
                case (int)TipoBusqueda.porTipoNroDocto:
                    if (ctlCombo.SelectedIndex == int.Parse(ctlCombo.Tag.ToString())) ctlNumeroDocumento.Focus();
                    else IrABusqueda(Convert.ToString(ctlCombo.SelectedIndex));
                    break;

                case (int)TipoBusqueda.porNombres:
                    if (ctlCombo.SelectedIndex == int.Parse(ctlCombo.Tag.ToString())) ctlApellidoPaterno.Focus();
                    else IrABusqueda(Convert.ToString(ctlCombo.SelectedIndex));
                    break;

                case (int)TipoBusqueda.porExpediente:
                    if (ctlCombo.SelectedIndex == int.Parse(ctlCombo.Tag.ToString())) ctlNumeroExpediente.Focus();
                    else IrABusqueda(Convert.ToString(ctlCombo.SelectedIndex));
                    break;

                case (int)TipoBusqueda.porRepresentante:
                    if (ctlCombo.SelectedIndex == int.Parse(ctlCombo.Tag.ToString())) CtlRepresentante.Focus();
                    else IrABusqueda(Convert.ToString(ctlCombo.SelectedIndex));
                    break;

                case (int)TipoBusqueda.porNroInterno:
                    if (ctlCombo.SelectedIndex == int.Parse(ctlCombo.Tag.ToString())) CtlNumeroInterno.Focus();
                    else IrABusqueda(Convert.ToString(ctlCombo.SelectedIndex));
                    break;

            }
        }        

        private void FrmExpedienteBuscar_Activated(object sender, System.EventArgs e)
        {
            // Each visible search panel focuses its input box in turn, so when several are visible
            // the last one tested wins, and the case-number box takes precedence over all.
            if (ctlExpandoBuscarDocumento.Visible) ctlNumeroDocumento.Focus();
            if (ctlExpandoBuscarNombres.Visible) ctlApellidoPaterno.Focus();
            if (ctlExpandoBuscarRepresentante.Visible) CtlRepresentante.Focus();
            if (ctlExpandoBuscarNumeroInterno.Visible) CtlNumeroInterno.Focus();
            if (ctlExpandoBuscarExpediente.Visible) ctlNumeroExpediente.Focus();
        }

        private void ctlAproximadoExpediente_CheckedChanged (object sender, EventArgs e)
        {
            // Returns focus to the number box after the approximate-match box is toggled, so
            // typing can continue there.
            ctlNumeroExpediente.Focus();
        }

        private void tabControlBuscarExpediente_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // When SelectedIndex is 1 and both grids have a current row, the selected case is
            // stored in ExpSeleccionado and a consultation audit is recorded for the beneficiary.
            if ((tabControlBuscarExpediente.SelectedIndex == 1) && (ctlPersonaDataGridView.CurrentRow != null))
            {
                if (ctlExpedienteDataGridView.CurrentRow == null) return;
                ExpSeleccionado = (Expediente)ctlExpedienteDataGridView.CurrentRow.DataBoundItem;
                // No audit is written while the person id cell is null; otherwise its value is
                // cast to Guid. idPersonaValidarPersona and docDetalleValidar go by ref, so the
                // audit call can update them, and the tab change itself is never cancelled here.
                if (ctlPersonaDataGridView.CurrentRow.Cells["idPersonaDataGridViewTextBoxColumn"].Value == null) return;
                AuditoriaConsultaData.registrarAuditoriaConsulta((Guid)ctlPersonaDataGridView.CurrentRow.Cells["idPersonaDataGridViewTextBoxColumn"].Value, ((Expediente)ctlExpedienteDataGridView.CurrentRow.DataBoundItem).NumeroTramite.Trim (), ref idPersonaValidarPersona, ref docDetalleValidar, this.Text.Trim(), "TR","");
            }
        }
#endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal, and then Form
            // releases the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
