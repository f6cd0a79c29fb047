using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmPeruanoBuscar
    {
        private void ctlNumeroDocumento_TextChanged(object sender, EventArgs e)
        {
            if (ctlLeerOCRB.Checked) //Lectura con Lectora de CANS capturando data original
            {
                TextBox pct = (TextBox)sender;
                if (pct.Text.Length == 0)
                {
                    timerCaptura.Enabled = false;
                    timerIngresoCaps.Enabled = false;
                    pct.Tag = null;
                    m_CantidadDeSaltos = 0;
                }
            }

            if (!ctlLeerOCRB.Checked && m_BusquedaAutoDNI)
            {
                if (ctlTipoDocumento.Text == "DNI")
                {
                    int i = ctlNumeroDocumento.Text.Trim().Length;
                    if (i == Globales.DocumentoMaestro["DNI"].Longitud)
                    {
                        cmdBuscarDocumento_Click(cmdBuscarDocumento, e);
                    }
                }
            }

            if (!ctlLeerOCRB.Checked && m_BusquedaAutoPAS)
            {
                if (ctlTipoDocumento.Text == "PAS")
                {
                    int i = ctlNumeroDocumento.Text.Trim().Length;
                    if (i == Globales.DocumentoMaestro["PAS"].Longitud)
                    {
                        cmdBuscarDocumento_Click(cmdBuscarDocumento, e);
                    }
                }
            }
        }

        private void ctlNumeroDocumento_KeyDown(object sender, KeyEventArgs e)            
        {
            TextBox pct = (TextBox)sender;
            if (ctlLeerOCRB.Checked)
            {
                if (pct.Text.Trim() != "")
                {
                    if (m_OCRTipoLectora == "KEY")  //Para le lector de CANS por teclado
                    {
                        ctlNumeroDocumento.TabToEnter = false;
                        if (e.KeyCode == Keys.Return)
                        {
                            if (pct.Text.Length > 0)
                            {
                                m_CantidadDeSaltos = m_CantidadDeSaltos + 1;
                            }

                            if (m_CantidadDeSaltos != 0)
                            {
                                timerCaptura.Enabled = true;
                                timerIngresoCaps.Enabled = false;
                            }
                        }
                        else
                        {
                            timerCaptura.Enabled = false;
                            timerIngresoCaps.Enabled = false;
                            Regex oRegEx = new Regex("[^a-zA-Z0-9]");
                            if (oRegEx.IsMatch(pct.Text))
                            {
                                if (e.KeyCode != Keys.Return &&
                                    e.KeyCode != Keys.Down &&
                                    e.KeyCode != Keys.Up &&
                                    e.KeyCode != Keys.Left &&
                                    e.KeyCode != Keys.Right &&
                                    e.KeyCode != Keys.Delete &&
                                    e.KeyCode != Keys.Insert &&
                                    e.KeyCode != Keys.Home &&
                                    e.KeyCode != Keys.End &&
                                    e.KeyCode != Keys.Shift &&
                                    e.KeyCode != Keys.ShiftKey &&
                                    e.KeyCode != Keys.Prior &&
                                    e.KeyCode != Keys.Next &&
                                    e.KeyCode != Keys.Back &&
                                    e.KeyCode != Keys.Menu)
                                {
                                    timerIngresoCaps.Enabled = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    timerCaptura.Enabled = false;
                    timerIngresoCaps.Enabled = false;
                }
            }
            else
            {
                ctlNumeroDocumento.TabToEnter = true;
                timerCaptura.Enabled = false;
                timerIngresoCaps.Enabled = false;
            }
        }

        /// <summary>
        /// Modificar la apariencia grafica del control leer captura en documentos de viaje.
        /// </summary>
        private void ctlLeerOCRB_CheckedChanged(object sender, EventArgs e)
        {
            try{
                if (ctlLeerOCRB.Checked)
                {

                    ctlNumeroDocumento.MaxLength = 0;
                    ctlLeerOCRB.ForeColor = System.Drawing.Color.Red;
                    ctlNumeroDocumento.TipoContenido = TipoContenidoEmum.Normal; 
                    if (m_OCRTipoLectora == "COM")
                    {
                        if (port.IsOpen)
                        {
                            port.Close();
                        }
                        port.Open();
                    }
                }
                else
                {
                    ctlNumeroDocumento.MaxLength = Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud == null ||
                                                   Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud == 0
                                                        ? 25 : Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud.Value;

                    if (ctlNumeroDocumento.Text.Length > ctlNumeroDocumento.MaxLength)
                    {
                        ctlNumeroDocumento.Text = ctlNumeroDocumento.Text.Substring(0, ctlNumeroDocumento.MaxLength);

                    }
                    ctlLeerOCRB.ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                    if (ctlTipoDocumento.SelectedValue != null && ctlTipoDocumento.SelectedValue.ToString() == "DNI")
                    {
                        ctlNumeroDocumento.TipoContenido = TipoContenidoEmum.Numeros;
                    }

                    if (m_OCRTipoLectora == "COM" && port.IsOpen)
                    {
                        port.Close();
                    }
                }
                ctlNumeroDocumento.Focus();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void timerCaptura_Tick(object sender, EventArgs e)
        {
            timerCaptura.Enabled = false;
            timerIngresoCaps.Enabled = false;
            EjecutarProcesoCadena(ctlNumeroDocumento.Text);
        }

        private void timerIngresoCaps_Tick(object sender, EventArgs e)
        {
            timerCaptura.Enabled = false;
            timerIngresoCaps.Enabled = false;
            EjecutarProcesoCadena(ctlNumeroDocumento.Text);
        }

        private void cmdBuscarDocumento_Click(object sender, EventArgs e)
        {
            int m_int_respuestinternet = 0;
            bool m_indi_cadu = false;
            if (ctlTipoDocumento.SelectedValue == null)
            {
                MessageBox.Show("Seleccione el Tipo de Documento a Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlTipoDocumento.Focus();
                return;
            }
            if (ctlNumeroDocumento.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el Número de Documento a Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlNumeroDocumento.Focus();
                return;
            }
            if (ctlNumeroDocumento.Text.Trim().Length < 5)
            {
                MessageBox.Show("El Número de Documento debe de tener como mínimo 5 caracteres.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlNumeroDocumento.Focus();
                return;
            }
            int dnilongitud;
            if (ctlTipoDocumento.SelectedValue.ToString() == "DNI")
            {
                if (!Validaciones.IsNumber(ctlNumeroDocumento.Text.Trim()))
                {
                    MessageBox.Show(string.Format("El número de DNI {0} no es válido verifique los datos antes de continuar.", ctlNumeroDocumento.Text.Trim()), "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlNumeroDocumento.Focus();
                    return;
                }
                dnilongitud = (Globales.DocumentoMaestro["DNI"].Longitud == null || Globales.DocumentoMaestro["DNI"].Longitud == 0) ? 25 : Globales.DocumentoMaestro["DNI"].Longitud.Value;
                if (ctlNumeroDocumento.Text.Trim().Length < dnilongitud)
                {
                    MessageBox.Show(string.Format("La longitud del DNI {0} no es válido, el DNI debe ser de {1} caracteres, verifique los datos antes de continuar.", ctlNumeroDocumento.Text.Trim(), dnilongitud), "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlNumeroDocumento.Focus();
                    return;
                }
                if (ctlNumeroDocumento.Text.Trim().Length > dnilongitud)
                {
                    MessageBox.Show(string.Format("La longitud del DNI {0} no es válido, el DNI debe ser de {1} caracteres, verifique los datos antes de continuar.", ctlNumeroDocumento.Text.Trim(), dnilongitud), "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlNumeroDocumento.Focus();
                    return;
                }                
            }
           
            
          
            m_tipobusqueda = 1;

            EjecutarBuscarDocumento(true, ref m_int_respuestinternet, ref m_indi_cadu);
            if ((m_consultareniec == 1) && (lnpasoreniec == 0))
            {
                return;
            }
            lbldocper.Text = lblFechaNacimiento.Text;
            if ((ctlTipoDocumento.SelectedValue.ToString() == "DNI") &&
                    (Globales.ServicioRemoto.ParametroLeerUnParam("ONPEDEUDA") == "1"))
            {
                DateTime fecha = Globales.ServicioRemoto.FechaActual();
                if (m_peruanoBusqueda.Count > 0)
                {
                    string edad = (Funciones.CalcularEdad(DateTime.Parse(lblFechaNacimiento.Text).Date, fecha)).ToString();
                }
            }

        }

        private void ctlNumeroExpediente_Validated(object sender, EventArgs e)
        {
            if (ctlNumeroExpediente.Text.Length == 0)
            {
                return;
            }
            if (!ctlAproximadoExpediente.Checked)
            {
                try
                {
                    if (ctlNumeroExpediente.Text.Length != 11)
                    {
                        if (m_IdDependenciaLocal == null)
                        {
                            m_IdDependenciaLocal = "25 ";
                        }
                        ctlNumeroExpediente.Text =
                                            Globales.DependenciaMaestro[m_IdDependenciaLocal.PadRight(3)].PrefijoTramite.Substring(0,2) +                                             
                                            Convert.ToString(DateTime.Today.Year).Substring(2, 2) +                                             
                                            ctlNumeroExpediente.Text.Trim().PadLeft(7, '0').Substring(ctlNumeroExpediente.Text.Trim().PadLeft(7, '0').Length - 7, 7);
                    }
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                }
            }
        }

        private void cmdBuscarExpediente_Click(object sender, EventArgs e)
        {
            if (ctlNumeroExpediente.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el Número de Expediente a Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlNumeroExpediente.Focus();
                return;
            }
            if (ctlNumeroExpediente.Text.Trim().Length < 7)
            {
                MessageBox.Show("El Número de Expediente debe de tener como mínimo 7 caracteres.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlNumeroExpediente.Focus();
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            LimpiarDatosPersona();
            LimpiarImagen();

            try
            {
                m_peruanoLista = Globales.ServicioRemoto.PeruanoBuscarPorNumeroTramite(ctlNumeroExpediente.Text, ctlAproximadoExpediente.Checked, ctlMostraImagenDetalles.Checked);
                m_peruanoBusqueda = new List<Peruano>(m_peruanoLista);
                ctlPeruanoDataGridView.DataSource = m_peruanoLista;
                if (m_peruanoBusqueda.Count == 0)
                {
                    MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                lblCounter.Text = ctlPeruanoDataGridView.RowCount.ToString();


            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }

            this.Cursor = Cursors.Arrow;
        }

        private void cmdBuscarNombres_Click(object sender, EventArgs e)
        {
            if (ctlApellidoPaterno.Text.Trim().Length == 0 && ctlApellidoMaterno.Text.Trim().Length == 0 && ctlNombre.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese los Apellidos y Nombres de la Persona que desee Buscar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlApellidoPaterno.Focus();
                return;
            }
            if ((ctlApellidoPaterno.Text.Trim().Length == 0 && ctlApellidoMaterno.Text.Trim().Length == 0))
            {
                MessageBox.Show("Es Necesario Indicar por lo menos un Apellido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlApellidoPaterno.Focus();
                return;
            }
            if ((ctlApellidoPaterno.Text.Trim().Length != 0 || ctlApellidoMaterno.Text.Trim().Length != 0) && (ctlNombre.Text.Trim().Length == 0))
            {
                if (ctlNombre.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Debe ingresar el Nombre de la Persona.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlNombre.Focus();
                    return;
                }
            }

         

                        m_tipobusqueda = 2;
                        if (EjecutarBuscarNombres() == -2 && m_CerrarAutomaticamente)
                        {
                            Close();
                            return;
                        }

        }

        private void ctlPersonaDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (m_peruanoBusqueda == null)
            {
                return;
            }

            DataGridView ctlDg = (DataGridView)sender;
            if (ctlDg.Columns[e.ColumnIndex].DataPropertyName != "")
            {
                Torbeto.Sim.Comun.MemberComparer<Peruano> personaComparer = new Torbeto.Sim.Comun.MemberComparer<Peruano>();
                personaComparer.SortClasses.Add(new Torbeto.Sim.Comun.SortClass(ctlDg.Columns[e.ColumnIndex].DataPropertyName, Torbeto.Sim.Comun.SortDirection.Ascending));

                m_peruanoBusqueda.Sort(personaComparer);
                ctlDg.Refresh();
            }
        }

        private void ctlPersonaDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            Peruano persona = null;
            string codigo;
            for (int i = 0; i < e.RowCount; i++)    //Registros Nuevos
            {
                DataGridViewRow dgRow = this.ctlPeruanoDataGridView.Rows[e.RowIndex + i];
                persona = (Peruano)dgRow.DataBoundItem;
                if ((persona != null) && (ctlExpandoBuscarExpediente.Visible))
                {
                    if (persona.DocPersona != null && persona.DocPersona.Count > 0)
                    {
                        if (persona.DocPersona[0].IdDocumento != null && Validaciones.IsNumber(persona.DocPersona[0].IdDocumento))
                        {
                            dgRow.Cells["IdTipoTramite"].Value = Globales.TipoTramiteMaestro[int.Parse(persona.DocPersona[0].IdDocumento)].Descripcion;
                            dgRow.Cells["NumeroTramite"].Value = persona.DocPersona[0].Numero;
                        }
                    }
                }
                codigo = (string)dgRow.Cells["idPaisNacimientoDataGridViewTextBoxColumn"].Value;
                if (codigo != null)
                {
                    dgRow.Cells["paisNacimientoDataGridViewTextBoxColumn"].Value = Globales.PaisMaestro[codigo].Nombre;
                }

                codigo = (string)dgRow.Cells["idProfesionDataGridViewTextBoxColumn"].Value;
                if (codigo != null)
                {
                    dgRow.Cells["ProfesionDataGridViewTextBoxColumn"].Value = Globales.ProfesionMaestro[codigo].Descripcion;
                }

            }

        }

        private void ctlPersonaDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            cmdAceptar_Click(cmdAceptar, new EventArgs());
        }

        private void ctlPersonaDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (ctlPeruanoDataGridView.Rows.Count > 0 && ctlPeruanoDataGridView.Rows[e.RowIndex] != null)
            {
                MostrarImagen(e.RowIndex);
                MostrarDatosPersona(e.RowIndex);
                MostrarPasaportes(e.RowIndex);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.ActiveControl == this.splitContainer1 && this.splitContainer1.ActiveControl == this.ctlPeruanoDataGridView)
            {
                if (keyData == (Keys.Enter))
                {
                    if (ctlPeruanoDataGridView.RowCount == 0)
                    {
                        if (m_LinkDeBusqueda == "BuscarPorDocumento")
                        {
                            ctlNumeroDocumento.Focus();
                        }
                        if (m_LinkDeBusqueda == "BuscarPorNombres")
                        {
                            ctlApellidoPaterno.Focus();
                        }
                        if (m_LinkDeBusqueda == "BuscarPorExpediente")
                        {
                            ctlNumeroExpediente.Focus();
                        }
                    }
                    else
                    {
                        cmdAceptar_Click(cmdAceptar, new EventArgs());
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            m_menorreniec = chkmenores.Checked;
            verificareniec();
            if ((lnpasoreniec == 0) && (m_consultareniec == 1))
            {
                string restriccion = lblrestriccion.Text.ToUpper();
                MessageBox.Show("DNI CON RESTRICCIONES.\r\n\r\n" + restriccion, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

           
            if (ctlPeruanoDataGridView.Rows.Count == 0)
            {
                MessageBox.Show("No existen Personas disponibles para seleccionar.\r\nBúsque y seleccione una persona para continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (ctlPeruanoDataGridView.SelectedRows == null)
            {
                MessageBox.Show("Selecciona una Persona para continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if ((m_consultareniec == 0) && (Resultado.IdPaisNacionalidad != "PER"))
            {
                MessageBox.Show("Persona Seleccionada no tiene la nacionalidad PERUANA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (m_consultareniec == 1)
            {
                string AMaterno1 = m_personareniec.ApellidoMaterno ?? "";
                string APaterno1 = m_personareniec.ApellidoPaterno;
                string Nombres1 = m_personareniec.Nombre;

                if (AMaterno1.Length > 40)
                {
                    AMaterno1 = AMaterno1.Substring(0, 40);
                }
                if (APaterno1.Length > 40)
                {
                    APaterno1 = APaterno1.Substring(0, 40);
                }
                if (Nombres1.Length > 40)
                {
                    Nombres1 = Nombres1.Substring(0, 40);
                }

                m_personaNoAuto = Globales.ServicioRemoto.validarNombresPersonaNoAutorizadaActivo(Funciones.eliminarEspaciosDejarUno(APaterno1),
                        Funciones.eliminarEspaciosDejarUno(AMaterno1), Funciones.eliminarEspaciosDejarUno(Nombres1), m_personareniec.FechaNacimiento.Date, TipoSIMPersonaNoAutoriza.INM);

            }
            else
            {
                m_personaNoAuto = Globales.ServicioRemoto.validarNombresPersonaNoAutorizadaActivo(Funciones.eliminarEspaciosDejarUno(Resultado.ApellidoPaterno),
                        Funciones.eliminarEspaciosDejarUno(Resultado.ApellidoMaterno), Funciones.eliminarEspaciosDejarUno(Resultado.Nombre), Resultado.FechaNacimiento.Date, TipoSIMPersonaNoAutoriza.INM);
            }

            if (m_personaNoAuto != null && m_personaNoAuto.Count > 0)
            {
                FrmPersonNoAutorizada m_Frm = new FrmPersonNoAutorizada(m_personaNoAuto);
                m_Frm.ShowDialog(this.Parent);
            }
            m_personaNoAuto = null;

            if (Resultado != null)
            {
                try
                {
                    DocumentoNoValidoPorPais danv = Globales.ServicioRemoto.PersonaBuscarDocumentoNoValidoPorPais(Resultado.IdPersona, Resultado.IdPaisNacionalidad, Resultado.ApellidoPaterno, Resultado.ApellidoMaterno, Resultado.Nombre);
                    if (((string)ctlTipoDocumento.SelectedValue == "DNI") && (m_consultareniec == 1) && (m_menorreniec == false))
                    {
                        danv = null;
                    }
                    if (danv != null)
                    {
                        if (danv.Activo)
                        {
                            this.Cursor = Cursors.Arrow;

                            FrmInfoDocNoValido doc = new FrmInfoDocNoValido();
                            doc.IdDocumento = danv.IdDocumento;
                            doc.NumeroDoc = danv.NumeroDoc;
                            doc.ctlTipDoc.Text = (string)ctlTipoDocumento.SelectedValue;
                            doc.label8.Text = "No es Posible Continuar con Registro.";
                            doc.IdDocumento = danv.IdDocumento;
                            doc.NumeroDoc = danv.NumeroDoc;
                            doc.ctlNumDoc.Text = danv.NumeroDoc;
                            doc.ctlNombre.Text = danv.Paterno + " " + danv.Materno + " " + danv.Nombre;
                            doc.ctlObs.Text = danv.Observacion;
                            doc.ctlMotivo.Text = danv.Motivo;
                            doc.ctlInst.Text = danv.Institucion;
                            doc.ctlFecha.Text = danv.FechaCancelacion.ToShortDateString();
                            if (danv.DocInvalidacion != null)
                            {
                                doc.ctlDoc.Text = danv.DocInvalidacion.IdDocInvalida;
                                doc.ctlNum.Text = danv.DocInvalidacion.NumDocInvalida;
                                doc.ctlFecDoc.Text = danv.DocInvalidacion.FechaEmision.ToShortDateString();
                            }
                            doc.ShowDialog();
                            return;
                        }
                    }
                    else
                    {
                        if ((danv == null) && (m_consultareniec == 0))
                        {
                            DocumentoNoValidoPorPais danva = Globales.ServicioRemoto.PersonaBuscarDocumentoNoValidoPorNombre(Resultado.ApellidoPaterno.Trim(), Resultado.ApellidoMaterno.Trim(), Resultado.Nombre, Resultado.IdPaisNacionalidad);
                            if ((danva != null) && (danva.Activo))
                            {
                                this.Cursor = Cursors.Arrow;

                                FrmInfoDocNoValido doc1 = new FrmInfoDocNoValido();
                                doc1.IdDocumento = danva.IdDocumento;
                                doc1.NumeroDoc = danva.NumeroDoc;
                                doc1.ctlTipDoc.Text = (string)ctlTipoDocumento.SelectedValue;
                                doc1.label8.Text = "No es Posible Continuar con Registro.";
                                doc1.IdDocumento = danva.IdDocumento;
                                doc1.NumeroDoc = danva.NumeroDoc;
                                doc1.ctlNumDoc.Text = danva.NumeroDoc;
                                doc1.ctlNombre.Text = danva.Paterno + " " + danva.Materno + " " + danva.Nombre;
                                doc1.ctlObs.Text = danva.Observacion;
                                doc1.ctlMotivo.Text = danva.Motivo;
                                doc1.ctlInst.Text = danva.Institucion;
                                doc1.ctlFecha.Text = danva.FechaCancelacion.ToShortDateString();
                                if (danva.DocInvalidacion != null)
                                {
                                    doc1.ctlDoc.Text = danva.DocInvalidacion.IdDocInvalida;
                                    doc1.ctlNum.Text = danva.DocInvalidacion.NumDocInvalida;
                                    doc1.ctlFecDoc.Text = danva.DocInvalidacion.FechaEmision.ToShortDateString();
                                }
                                doc1.ShowDialog();

                                if (!registrarda)
                                {
                                    return;
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                    return;
                }
            }
            m_tiposalida = 1;
            if (m_consultareniec == 1)
            {
                lnpasoreniec = 1;
                string dni = "";
                if (Resultado.NumeroDoc == null)
                {
                    Resultado.NumeroDoc = "";
                }
                if (m_personareniec.Dni == null)
                {
                    dni = "";
                }
                else
                {
                    dni = m_personareniec.Dni;
                }
                if (m_personareniec.ApellidoPaterno == null)
                {
                    m_personareniec.ApellidoPaterno = "";
                }
                if (m_personareniec.ApellidoMaterno == null)
                {
                    m_personareniec.ApellidoMaterno = "";
                }
                if (m_personareniec.Nombre == null)
                {
                    m_personareniec.Nombre = "";
                }
                DateTime fecha = Globales.ServicioRemoto.FechaActual();
                DateTime fechaNacimiento = DateTime.Parse(Resultado.FechaNacimiento.ToShortDateString());
                string edad = Funciones.CalcularEdad(fechaNacimiento.Date, fecha).ToString();
                if (m_tipobusqueda == 2)
                {
                    if ((m_personareniec.ApellidoPaterno == "") && (m_personareniec.ApellidoMaterno == "") && (m_personareniec.Nombre == ""))
                    {
                        if (int.Parse(edad) >= m_edad_mayoria)
                        {
                            dni = Resultado.NumeroDoc.Trim();
                            consultarreniec();
                        }

                    }
                    else
                    {
                        if ((dni.Trim() != Resultado.NumeroDoc.Trim()) && (int.Parse(edad) >= m_edad_mayoria))
                        {
                            dni = Resultado.NumeroDoc.Trim();
                            consultarreniec();
                        }
                    }
                }
                comparar();
                if (lnpasoreniec == 0)
                {
                    return;
                }
            }


            if ((chkmenores.Visible) && (chkmenores.Checked))
            {
                string anio;
                anio = Funciones.CalcularEdad(DateTime.Parse(Resultado.FechaNacimiento.ToShortDateString()).Date, m_fecha_actual).ToString();
                if (Convert.ToInt32(anio) >= m_edad_mayoria)
                {
                    MessageBox.Show("Persona Seleccionada supera la Mayoria de edad \r\n No Puede Proseguir con el Tramite.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            if (m_modulo == "SIM-NAC")
            {
                MessageBox.Show("Verifique las Coincidencias de la persona que puedan existir. En caso tratarse de la misma persona, \nsolicitar la UNIÓN DE REGISTROS DE PERSONAS.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cmdcoincidencias_Click(sender, e);
            }
            SeleccionarItem();
        }

        private void FrmPeruanoBuscar_Enter(object sender, EventArgs e)
        {
            if (ctlApellidoPaterno.Visible)
            {
                ctlApellidoPaterno.Focus();
            }
            if (ctlNumeroDocumento.Visible)
            {
                ctlNumeroDocumento.Focus();
            }
            if (ctlNumeroExpediente.Visible)
            {
                ctlNumeroExpediente.Focus();
            }
            if (m_OCRTipoLectora == "COM" && ctlLeerOCRB.Checked)
            {
                if (port != null)
                {
                    if (!port.IsOpen)
                    {
                        port.Open();
                    }
                }
            }
        }

        private void cmdForzarBusqueda_Click(object sender, EventArgs e)
        {
            bool asp = false;

            m_peruanoTorbetoLista = Globales.ServicioRemoto.PeruanoTorbetoBuscarPorNombre(ctlNombre.Text, ctlApellidoPaterno.Text, ctlApellidoMaterno.Text, ctlAproximadoNombres.Checked, ref asp);
            m_peruanoTorbetoBusqueda = new List<PeruanoTorbeto>(m_peruanoTorbetoLista);

            if (m_peruanoTorbetoBusqueda.Count == 0)
            {
                MessageBox.Show("No se encontraron Registros coincidentes \r\n con los criterios de búsqueda.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MigraDatosTorbeto();
            }

            cmdForzarBusqueda.Visible = false;
        }


    }
}
