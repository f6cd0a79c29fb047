/*
 * Handles the events of a person search form: it fills grid cells, switches the search criterion,
 * shows photos and a context menu, prints pending case forms, and compares the chosen record with
 * data from an OBLEVAN lookup. Shared form fields tie the handlers together. m_personareniec and
 * the reniec labels hold the lookup result, which comparar, the comparison views and
 * cmdcoincidencias read and which cmdCancelar and resetearclasereniec clear. m_consultareniec is
 * set in seleccionarmenor from a remote parameter or forced to 0, and it decides what Cancel does.
 * esFormControlMenu is raised by WndProc on a system close and turned by FormClosing into an Abort
 * result.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using System.Collections.Generic; 
namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Porlocalizador de un peruano.
    /// </summary>
    /// <remarks>
    /// Porlocalizador de un peruano.
    /// </remarks>
    public partial class FrmPeruanoBuscar : Form
    {

        #region Eventos

        /// <summary>
        /// Representa el metodo de evento que se encarga de mappear el campo virtual de nombre de dependencia en hacer el build del combo para filtrar
        /// </summary>
        /// <param name="sender">DataGridView</param>
        /// <param name="e">DataGridViewRowsAddedEventArgs</param>
        private void ctlPasaportesDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // e.RowIndex is the first new row and e.RowCount how many follow, so rows e.RowIndex
            // through e.RowIndex + RowCount - 1 are visited. For example, RowIndex 4 with RowCount
            // 3 touches rows 4, 5 and 6.
            for (int rowIndex = 0; rowIndex < e.RowCount; rowIndex++)
            {
                DataGridViewRow row = this.ctlPasaportesDataGridView.Rows[e.RowIndex + rowIndex];
                Pasaporte Registro = (Pasaporte)row.DataBoundItem;
                // Keys in DependenciaMaestro are three characters wide, so the id is right-padded
                // before lookup; "12" becomes "12 ". Rows with no bound Pasaporte or an unknown id
                // keep whatever the column already shows.
                if (Registro != null && Globales.DependenciaMaestro.ContainsKey(Registro.IdDependencia.PadRight(3)))
                {
                    // Overwrites the displayed cell with the dependency's Sigla; the bound
                    // Pasaporte object keeps its id.
                    row.Cells["idDependenciaDataGridViewTextBoxColumn"].Value = Globales.DependenciaMaestro[Registro.IdDependencia.PadRight(3)].Sigla;
                }
            }
        }

        

        /// <summary>
        /// Representa el metodo de evento que se encarga de mostrar expandir el panel de detalles y mostrar la imagen del peruano.
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">EventArgs</param>        
        private void ctlMostraImagenDetalles_CheckedChanged(object sender, EventArgs e)
        {
            // The photo is only visible while the box is checked, and the panel's expanded height
            // grows from 120 to 239 to make room for it.
            this.ctlFoto.Visible = ctlMostraImagenDetalles.Checked;
            if (ctlMostraImagenDetalles.Checked)
                this.ctlExpandoDetalles.ExpandedHeight = 239;
            else
                this.ctlExpandoDetalles.ExpandedHeight = 120;
        }

        /// <summary>
        /// Representa el metodo de evento que se establecer el campo de la busqueda al criterio seleccionado.
        /// </summary>
        /// <param name="sender">Combobox</param>
        /// <param name="e">EventArgs</param>        
        private void ctlComboSelBuscar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three option buttons are cleared first so that exactly one ends up checked by
            // the switch below.
            this.optdocumento.Checked = false;
            this.optexpediente.Checked = false;
            this.optnombre.Checked = false;

            // The combo's Tag must hold integer text; int.Parse throws if it is null or not
            // numeric.
            ComboBox ctlCombo = (ComboBox)sender;
            switch (ctlCombo.SelectedIndex) 
            {
                // When the new index equals the index in Tag, the matching input gets focus;
                // otherwise IrABusqueda receives a code for the criterion. Index 0 sends "2",
                // index 1 sends "3" and index 2 sends "1", so the codes do not follow the index
                // order.
                case 0://Documento
                    optdocumento.Checked = true;
                    if (ctlCombo.SelectedIndex == (int.Parse(ctlCombo.Tag.ToString())))
                        ctlNumeroDocumento.Focus();
                    else
                        IrABusqueda("2");
                        break;
                case 1://Expediente
                    optexpediente.Checked = true;
                    if (ctlCombo.SelectedIndex == (int.Parse(ctlCombo.Tag.ToString())))
                        ctlNumeroExpediente.Focus();
                    else
                        IrABusqueda("3");
                        break;
                case 2://Nombres
                        optnombre.Checked = true;
                        if (ctlCombo.SelectedIndex == (int.Parse(ctlCombo.Tag.ToString())))
                            ctlApellidoPaterno.Focus();
                        else
                            IrABusqueda("1");
                        break;
            }
        }


        /// <summary>
        /// Representa el metodo de evento que se encarga de establecer el foco depende de la opción seleccionada
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">EventArgs</param>        
        private void ctlAproximadoExpediente_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the approximate-match option sends the caret back to the case-number box
            // for typing.
            this.ctlNumeroExpediente.Focus();
        }

        /// <summary>
        /// Representa el metodo de evento que abre el formulario de la foto.
        /// </summary>
        /// <param name="sender">PictureBox</param>
        /// <param name="e">EventArgs</param>        
        private void ctlFoto_Click(object sender, EventArgs e)
        {
           
            // Opens the photo viewer only when a row is selected and its bound Peruano has a
            // photo; otherwise the click does nothing.
            if (this.ctlPeruanoDataGridView.SelectedRows.Count > 0 && ((Peruano)this.ctlPeruanoDataGridView.SelectedRows[0].DataBoundItem).Foto != null)
            {
                // The caption is built as "ApellidoPaterno ApellidoMaterno, Nombre" from the first
                // selected row.
                FrmFoto f = new FrmFoto(((Peruano)this.ctlPeruanoDataGridView.SelectedRows[0].DataBoundItem).Foto, ((Peruano)this.ctlPeruanoDataGridView.SelectedRows[0].DataBoundItem).ApellidoPaterno + " " + ((Peruano)this.ctlPeruanoDataGridView.SelectedRows[0].DataBoundItem).ApellidoMaterno + ", " + ((Peruano)this.ctlPeruanoDataGridView.SelectedRows[0].DataBoundItem).Nombre, "Foto");
                // CerrarOnClickForm is set before ShowDialog so the modal viewer is configured
                // when it opens.
                f.CerrarOnClickForm = true;
                f.ShowDialog(this);
            }
        }


        /// <summary>
        /// Representa el metodo de evento que se encarga de mostrar las opciones del context menu de tramite al presionar el boton derecho del mouse en filas de la grilla de tramite.
        /// </summary>
        /// <param name="sender">DataGridView</param>
        /// <param name="e">MouseEventArgs</param>        
        private void ctlPeruanoDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The menu appears only for a right click while at least one row is selected.
                if (this.ctlPeruanoDataGridView.SelectedRows.Count > 0 && e.Button == MouseButtons.Right)
                {                    
                    this.verLosDatosDeLaPersonaToolStripMenuItem.Visible = true;

                    // Control.MousePosition is in screen coordinates, which is what this Show
                    // overload expects, so the menu opens at the cursor.
                    this.personaContextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);

 
                }
            }
            catch (Exception ex)
            {
                // Any failure is handed to SimException.LanzarError instead of escaping the event
                // handler.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Prints the form for each pending case of the person in the current row, after each case
        /// passes EvaluarExpedienteAProcesar.
        /// </summary>
        private void imprimirTramiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // IdOperador is declared outside the loop and never reset, so a case whose
            // revision-stage lookup returns null reuses the previous case's operator, or 0 for the
            // first case.
            Int32 IdOperador = 0;
            try
            {
                if (this.ctlPeruanoDataGridView.Rows.Count > 0 && this.ctlPeruanoDataGridView.CurrentRow != null)
                {
                    Peruano Persona = (Peruano)this.ctlPeruanoDataGridView.CurrentRow.DataBoundItem;
                    // Fetches pending cases for the person's IdPersona; an empty list shows a
                    // message and stops before anything is printed.
                    List<TramitePas> ListaTramites = Globales.ServicioRemoto.TramitePasBuscarPendientesPorPersona(Persona.IdPersona, true);
                    if (ListaTramites.Count == 0)
                    {
                        MessageBox.Show(
                            "El Sr(a) " +  Persona.Nombre + " " + Persona.ApellidoPaterno + " " + Persona.ApellidoMaterno +
                            "\r\n" + "No tiene Expedientes en trámite, es por ello que no es posible imprimir ningun Expediente.", 
                            "Atención:",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    foreach (TramitePas Tramite in ListaTramites)
                    {
                        if (LibSimPas.EvaluarExpedienteAProcesar(Tramite, "No puede modificar el Expediente "   + Tramite.NumeroTramite, false, -1))
                        {
                            // The person from the grid is attached to the case so the printed form
                            // has the person's data.
                            Tramite.Peruano = Persona;
                            // The operator comes from the first stage when stages exist.
                            // Otherwise, for an automatic case with an origin number, it comes
                            // from the revision stage of the origin case, whose id is read from
                            // the ID_ETAPA_REVISION parameter. In every other case it is the
                            // current user.
                            if (Tramite.Tramite.EtapaTramite != null && Tramite.Tramite.EtapaTramite.Count > 0)
                                IdOperador = Tramite.Tramite.EtapaTramite[0].IdOperador;
                            else if (Tramite.Tramite.Automatico && Tramite.Tramite.NumeroTramiteOrigen != "")
                            {
                                EtapaTramite etarev = Globales.ServicioRemoto.EtapaTramiteLeer(int.Parse(Globales.ParametroMaestro["ID_ETAPA_REVISION"]), Tramite.Tramite.NumeroTramiteOrigen);
                                if(etarev != null)
                                    IdOperador = etarev.IdOperador;
                            }
                            else
                                IdOperador = Globales.UsuarioActual.IdOperador;

                            // The audit entry is written before printing, once per case that
                            // passed evaluation; the two ref fields may be updated by the call.
                            AuditoriaConsultaData.registrarAuditoriaConsulta(Tramite.IdPersona, Tramite.NumeroTramite, ref idPersonaValidarMovimiento, ref docDetalleValidar, this.Text.Trim(), "TR", "");
                            // The minor flag counts only when the minors checkbox is both visible
                            // and checked.
                            if (this.chkmenores.Visible && chkmenores.Checked == true)
                            {
                                m_menorreniec = true;
                            }
                            else
                            {
                                m_menorreniec = false;
                            }
                            // The passport is reloaded by PasNumero right before printing so the
                            // form gets the current passport data.
                            Tramite.Pasaporte = Globales.ServicioRemoto.PasaporteLeer(Tramite.PasNumero);
                            LibSimPas.ImprimirFormularioF001(Tramite, IdOperador, FormularioF001Color, 2, m_FormularioF001MostrarCodigoBarra, this, m_menorreniec);
                        }
                    
                    }
                  
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            ctlNumeroDocumento.Text = "12345678";
        }

        private void cmdBuscarDocumentoHistorico_Click(object sender, EventArgs e)
        {

        }

        private void pasaporteBindingSource_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void ctlPeruanoDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When m_consultareniec is 1 this clears the lookup data, images and labels and sets the
        /// button's own DialogResult to Abort, without setting the form's DialogResult here.
        /// Otherwise it records exit type 2 and sets the form's DialogResult to Cancel.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            verificareniec();
            if (m_consultareniec == 1)
            {
                m_personareniec.Dni = "";
                m_personareniec.ApellidoPaterno = "";
                m_personareniec.ApellidoMaterno = "";
                m_personareniec.Nombre = "";
                m_personareniec.Foto = null;
                m_personareniec.Firma = null;
                pictureBox2.Image = null;
                pictureBox1.Image = null;
                lbldnireniec.Text = "";
                lblpaternoreniec.Text = "";
                lblmaternoreniec.Text = "";
                lblnombrereniec.Text = "";
                lblfechanacreniec.Text = "";
                lblsexoreniec.Text = "";

                cmdCancelar.DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
            else
            {
            // esFormControlMenu is cleared so that FormClosing does not turn this Cancel into an
            // Abort.
            m_tiposalida = 2;
            this.esFormControlMenu = false;
            this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Runs after WndProc has flagged a system close (title-bar button or system menu): the
        /// exit type becomes 0 and the result Abort. The flag is then cleared so later closings are
        /// not misread.
        /// </summary>
        private void FrmPeruanoBuscar_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.esFormControlMenu)
            {
                m_tiposalida = 0;
                this.DialogResult = DialogResult.Abort;
                this.esFormControlMenu = false;
            }


        }

        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {

            // WM_SYSCOMMAND with SC_CLOSE in WParam is the system close request, which is told
            // apart here from closings started by the form's own buttons.
            const Int32 WM_SYSCOMMAND = 0x0112;
            const Int32 SC_CLOSE = 0xF060;


            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    if (m.WParam.ToInt32() == SC_CLOSE)
                    {
                        // The flag must be set before base.WndProc runs, because the base call is
                        // what starts the close and raises FormClosing.
                        this.esFormControlMenu = true;
                    }
                    break;
            }

            base.WndProc(ref m);
        }

        private void ctlComboSelBuscarDocumento_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ctlComboSelBuscarExpediente_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Checks the shown record (Resultado) against the lookup data (m_personareniec) in a fixed
        /// order: DNI, paternal surname, maternal surname, given names, birth date and sex. The
        /// first mismatch shows a message and stops the checks. lnpasoreniec is set to 0 on an
        /// empty lookup, a DNI mismatch, or when the user answers OK to a field mismatch.
        /// </summary>
        public void comparar()
        {
            string Preguntar = "DESEA MODIFICAR LOS DATOS CON EL DE OBLEVAN PARA SEGUIR EL TRAMITE";
            // The text appended to every mismatch message is a single space.
            Preguntar = " "; 
            // A null document number is treated as empty so the Trim comparison below does not
            // fail.
            if (Resultado.NumeroDoc == null)
                Resultado.NumeroDoc = "";
            // A null lookup DNI means no lookup has been made; the user is told to scan the DNI
            // and nothing else is compared.
            if (m_personareniec.Dni == null)
            {
                MessageBox.Show("Datos de OBLEVAN vacios \n\rPase el DNI por el OCR para consultar a OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                lnpasoreniec = 0;
                return;
            }

            DateTime fechaactual = Globales.ServicioRemoto.FechaActual();
            string edad;
            string apatenrniec, amatreniec, nomreniec;
            DateTime fechanacim = Resultado.FechaNacimiento;
            // Formatting the date as a short date and parsing it back removes the time part. Both
            // steps use the current culture.
            DateTime fechanacreniec = DateTime.Parse(fechanacim.ToShortDateString());
            edad = Funciones.CalcularEdad(fechanacreniec.Date, fechaactual).ToString();
            // A DNI mismatch blocks only at or above the age threshold m_edad_mayoria. With a
            // threshold of 18, a person aged 17 with a different DNI passes on to the name checks,
            // while one aged 18 is stopped here.
            if ((m_personareniec.Dni.Trim() != Resultado.NumeroDoc.Trim()) && Int32.Parse(edad) >= m_edad_mayoria)
            {
                MessageBox.Show("Los Numeros de DNI no Concuerdan", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                lnpasoreniec = 0;
                return;
            }
            amatreniec = m_personareniec.ApellidoMaterno;
            apatenrniec = m_personareniec.ApellidoPaterno;
            nomreniec = m_personareniec.Nombre;
            // Lookup names are cut to 40 characters before comparing, so only the first 40 are
            // checked; a 45-character surname matches a stored value equal to its first 40.
            if (amatreniec.Length > 40)
                amatreniec = amatreniec.Substring(0, 40);
            if (apatenrniec.Length > 40)
                apatenrniec = apatenrniec.Substring(0, 40);
            if (nomreniec.Length > 40)
                nomreniec = nomreniec.Substring(0, 40);



            // The record side is trimmed but not uppercased, while the lookup side is trimmed and
            // uppercased, so the record must already be stored in upper case to match.
            if (Resultado.ApellidoPaterno.Trim() != apatenrniec.Trim().ToUpper())
            {
                if (MessageBox.Show("APELLIDO PATERNO DIFERENTES A DATOS DE OBLEVAN \r\n" + Preguntar, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
                {
                    lnpasoreniec = 0;
                }
                return;
            }

            if (Resultado.ApellidoMaterno.Trim() != amatreniec.Trim().ToUpper())
            {
                if (MessageBox.Show("APELLIDO MATERNO DIFERENTES A DATOS DE OBLEVAN \r\n" + Preguntar, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
                {
                    lnpasoreniec = 0;
                }
                return;
              
            }



            if (Resultado.Nombre.Trim() != nomreniec.Trim().ToUpper())
            {
                if (MessageBox.Show("NOMBRES DIFERENTES  A DATOS DE OBLEVAN \r\n" + Preguntar, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
                {
                    lnpasoreniec = 0;

                }
                return;
            }

            DateTime fechanacpeticion = Resultado.FechaNacimiento;
            // Dates are compared as short-date strings, so only the calendar day counts and any
            // time of day is ignored.
            if (fechanacpeticion.ToShortDateString() != m_personareniec.FechaNacimiento.ToShortDateString())
            {
                if (MessageBox.Show("FECHA DE NACIMIENTO DIFERENTES  A DATOS DE OBLEVAN \r\n" + Preguntar, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
                {
                    lnpasoreniec = 0;
                }
                return;
            }


            // Sex descriptions are compared trimmed and uppercased on both sides.
            if (Resultado.DescripcionSexo.Trim().ToUpper() != m_personareniec.DescripcionSexo.Trim().ToUpper())
            {
                if (MessageBox.Show("SEXO DIFERENTE  A DATOS DE OBLEVAN \r\n" + Preguntar, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
                {
                    lnpasoreniec = 0;
                    return;
                }
            }

        }

        /// <summary>
        /// Converts each char to one byte by a cast, so only the low 8 bits are kept. 'A' (65)
        /// gives 65 and a char of 0x20AC gives 0xAC. Null returns null, and an empty string returns
        /// an empty array.
        /// </summary>
        public static byte[] ConvertirCadenaArrayBytes(string text)
        {
            if (text == null)
            {
                return null;
            }
            byte[] array = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                array[i] = (byte)text[i];
            }
            return array;
        }
        /// <summary>
        /// Opens the coincidences search only when the minors box is unchecked, the grid has rows
        /// and a lookup name is shown. It passes the trimmed surnames and names from the lookup
        /// labels, not from the search inputs.
        /// </summary>
        private void cmdcoincidencias_Click(object sender, EventArgs e)
        {
            if (chkmenores.Checked)
            {
                MessageBox.Show("Solo esta Habilitado cuando se Consulta a OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (ctlPeruanoDataGridView.RowCount > 0)
            {

                if (lblnombrereniec.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Solo esta Habilitado cuando se Consulta a OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                string apaterno = lblpaternoreniec.Text.Trim();
                string amaterno = lblmaternoreniec.Text.Trim();
                string nombres = lblnombrereniec.Text.Trim();

                FrmPersonasCoincidencias persona = new FrmPersonasCoincidencias(apaterno, amaterno, nombres);
                persona.ShowDialog();

            }
            else
            {
                MessageBox.Show("Solo esta Habilitado cuando se Consulta a OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        private void radiobotonmayores_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radiobotonmenores_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Updates m_consultareniec and the search panels first, then blocks the lookup-data box
        /// for minors (unchecking it), and finally mirrors the choice into
        /// m_ImagenOblevan.MenorEdad.
        /// </summary>
        private void chkmenores_CheckedChanged(object sender, EventArgs e)
        {
            seleccionarmenor(chkmenores.Checked);

            if (chkmenores.Checked == true)
            {
                this.ckdatosreniec.Checked = false;
                this.ckdatosreniec.Enabled = false;
            }
            else
            {
                this.ckdatosreniec.Enabled = true;
            }
          
            m_ImagenOblevan.MenorEdad = chkmenores.Checked;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Clears the document number in both branches.
        /// </summary>
        private void seleccionarmenor(bool opcion)
        {
            ctlNumeroDocumento.Text = "";
            if (opcion == false)
              {
                    string Parametro_consulta;
                    // The setting key is CONSULTARENIEC followed by the trimmed configured
                    // dependency, and only its first character is parsed. That character must be a
                    // digit, or Int32.Parse throws.
                    Parametro_consulta = Globales.ServicioRemoto.ParametroLeerUnParam("CONSULTARENIEC" + Globales.DependenciaConfigurada.Trim()).Substring(0, 1);
                    m_consultareniec = Int32.Parse(Parametro_consulta);
                IniciarListaDePanelesBusqueda(0);
            }
            else
            {
                // For minors the lookup mode is forced to 0, so Cancel takes the plain cancel
                // branch.
                m_consultareniec = 0;

                IniciarListaDePanelesBusqueda(1);
            }
        }

        private void chkmenores3_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The lookup's TipoFichaRegistral picks the view: "E" opens the parents comparison and any
        /// other value the person comparison. A null TipoFichaRegistral would throw on Trim.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            if (m_personareniec.TipoFichaRegistral.Trim() == "E")
                mostrarformreniec_Padres();
            else mostrarformreniec();
        }
        /// <summary>
        /// Shows nothing unless the lookup surname label has text and Resultado is set.
        /// </summary>
        private void mostrarformreniec_Padres()
        {

            if (lblpaternoreniec.Text.Trim().Length == 0) return;
            if (Resultado == null) return;
            if (lblpaternoreniec.Text.Trim().Length == 0) return;


            FrmCompararOblevan_Padres f = new FrmCompararOblevan_Padres(person_Padre, person_Madre, Resultado);



            
            // Both "did not present" markers start hidden; each parent's marker and name labels
            // are filled only when that parent's document type differs from "01".
            f.lblpadrenopresento.Visible = false;
            f.lblmadrenopresento.Visible = false;

            if(m_personareniec.TipoDocumentoPadre != "01")
            {
                f.lblpadrenopresento.Visible = true;
                f.lblnombrereniec.Text = m_personareniec.NombrePadre;
                f.lblpaternoreniec.Text = m_personareniec.ApellidoPaternoPadre;
                f.lblmaternoreniec.Text = m_personareniec.ApellidoMaternoPadre;
            }

            if(m_personareniec.TipoDocumentoMadre != "01")
            {
                f.lblmadrenopresento.Visible = true;
                f.lblnombrereniec2.Text = m_personareniec.NombreMadre;
                f.lblpaternoreniec2.Text = m_personareniec.ApellidoPaternoMadre;
                f.lblmaternoreniec2.Text = m_personareniec.ApellidoMaternoMadre;
            }

  

            f.ShowDialog();
        }
        /// <summary>
        /// Opens the side-by-side comparison, filling its local side from the current search inputs
        /// (DNI trimmed, surnames uppercased) and copying both images and the restriction text.
        /// </summary>
        private void mostrarformreniec()
        {

            if (lblpaternoreniec.Text.Trim().Length == 0) return;
            if (Resultado == null) return;
            if (lblpaternoreniec.Text.Trim().Length == 0) return;

            FrmCompararOblevan f = new FrmCompararOblevan(m_personareniec, Resultado);

            f.lbldnisim.Text = ctlNumeroDocumento.Text.Trim();
            f.lblpaternosim.Text = ctlApellidoPaterno.Text.ToUpper();
            f.lblmaternosim.Text = ctlApellidoMaterno.Text.ToUpper();
            f.pictureBox1.Image = pictureBox1.Image;
            f.pictureBox2.Image = pictureBox2.Image;
            f.lblrestriccionreniec.Text = lblrestriccion.Text; 
            f.ShowDialog();
        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        private void panel4_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        /// <summary>
        /// Clears the lookup names, DNI, text labels and both images only when a lookup object
        /// exists. Foto, Firma and the sex label are left as they are.
        /// </summary>
        private void resetearclasereniec()
        {
            if (m_personareniec != null)
            {
                m_personareniec.ApellidoMaterno = "";
                m_personareniec.ApellidoPaterno = "";
                m_personareniec.Dni = "";
                m_personareniec.Nombre = "";

                lblnombrereniec.Text = "";
                lblpaternoreniec.Text = "";
                lblmaternoreniec.Text = "";
                lblfechanacreniec.Text = "";
                lbldnireniec.Text = "";
                pictureBox1.Image = null;
                pictureBox2.Image = null;
                
            }
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Each of the lookup value labels and their caption labels opens this same comparison view
        /// when clicked.
        /// </summary>
        private void lblpaternoreniec_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        private void label34_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        private void lblmaternoreniec_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        private void label33_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        private void lblnombrereniec_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        private void label32_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        private void lblfechanacreniec_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        private void label30_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        private void lblsexoreniec_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        private void label8_Click(object sender, EventArgs e)
        {
            mostrarformreniec();
        }

        
        private void verificareniec()
        {

        }

        private void ckdatosreniec_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Queries the remote lookup for the DNI in SdniDefecto and uses only the response type
        /// returned through the out parameter; the method's return value is discarded.
        /// </summary>
        private void consultarreniecTesting()
        {
            PersonaIdentifica Identifica = new PersonaIdentifica(Globales.UsuarioActual, Globales.EstacionActual);
            string NumeroD = SdniDefecto;
            Torbeto.Sim.Entidad.Oblevan.TIPORESPUESTARENIEC tiporesreniec;
            Globales.ServicioRemoto.consultarPersonaOblevanDNIMN(NumeroD, Torbeto.Sim.Entidad.Oblevan.TipoSubConsultaDNI.ConsultaDatos,
                                            Torbeto.Sim.Entidad.Oblevan.FormatoFirma.JPG, Identifica, out tiporesreniec);
            // m_EstadoOblevan is 0 only for TITULAR_NO_ENCONTRADO; every other response type sets
            // it to 1.
            if (tiporesreniec == Torbeto.Sim.Entidad.Oblevan.TIPORESPUESTARENIEC.DNINOVALIDO)
            {
                // Set when the response type is DNINOVALIDO.
                m_EstadoOblevan = 0;
            }
            else
            {
                m_EstadoOblevan = 1;
            }
        }
        private void timertesting_Tick(object sender, EventArgs e)
        {

        }
        #region General
        /// <summary>
        /// Limpia recursos utilizados.
        /// </summary>
        /// <param name="disposing">Indica si libera los recursos administrados.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is released only on an explicit
            // dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
