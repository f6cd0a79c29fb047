/*
 * Previews and prints the queued CE cards and registration forms (fichas), and handles the shared
 * context menu and the lookups those actions use. The CE preview builds one report row per queued
 * card, with a barcode and machine-readable lines, and passes the list to the front and back
 * report previews. The ficha print path runs ProcesarImpresion for each selected row and then
 * records a print entry through the remote service. The form fields m_tramite, m_tramiteDuplicado
 * and m_persona are shared state that these handlers overwrite row by row. bEsFicha is set by a
 * mouse-down on either grid and decides which grid each context-menu item acts on.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Interfaz.Comun;
    using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
    using Torbeto.Sim.Interfaz.Inm.Reportes;
    using iTextSharp.text.pdf;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DateInterval = Microsoft.VisualBasic.DateInterval;
    
    internal partial class FrmImpresionCPTPMasivo : Form
    {
        /// <summary>
        /// Previews the front and then the back of the CE card for the queued rows, after a
        /// separate confirmation for each side. Each confirmed side writes an audit record for each
        /// card, keyed on its person and NroCE.
        /// </summary>
        private void cmdPreviewCE_Click(object sender, EventArgs e)
        {
            // Any exception from the remote calls, the barcode or the reports goes to
            // SimException.LanzarError and does not leave the click handler.
            try
            {
                string str = "";
                // bLoop is raised for the whole run and lowered when there is nothing to preview,
                // either no selection or no card data; the per-row prompt below reads it.
                bLoop = true;
                int num = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, m_fechaActual.Date, m_fechaActual.Date.AddDays(10.0)));
                // Without a selection the run ends here with bLoop lowered.
                if (grdColaCE.SelectedRows.Count == 0)
                {
                    MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    bLoop = false;
                }
                else
                {
                    // A failed printer check only lowers volverImprimir and leaves bLoop raised.
                    if (!ValidaImpresora())
                    {
                        MessageBox.Show("La impresora no se encuentra configurada.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        volverImprimir = false;
                    }
                    else
                    {
                        // list and idPersonas are filled together, so index k in one matches index
                        // k in the other; both audit loops below rely on that pairing.
                        List<CarnetPTPRpt> list = new List<CarnetPTPRpt>();
                        List<Guid> idPersonas = new List<Guid>();
                        // Walks every row of the queue, not only the selected ones; the selection
                        // count above only decides whether the preview runs at all. Cell 3 holds
                        // the trámite number and cell 14 the person's Guid.
                        foreach (DataGridViewRow row in grdColaCE.Rows)
                        {
                            CarnetPTPRpt ptpInfo;
                            int index = row.Index;
                            // A null result from GetCPTPInfo leaves the row out of the report and
                            // out of the audit lists.
                            ptpInfo = this.GetCPTPInfo(grdColaCE.Rows[index].Cells[3].Value.ToString());
                            if (ptpInfo != null)
                            {
                                CodigoBarraRpt rpt = new CodigoBarraRpt();
                                // The barcode is Code 39 of the trámite number itself, drawn black
                                // on white.
                                Barcode39 barcode = new Barcode39
                                {
                                    Code = grdColaCE.Rows[index].Cells[3].Value.ToString()
                                };
                                Image drawingImage = barcode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                                ImageConverter converter = new ImageConverter();
                                ImageConverter converter2 = new ImageConverter();
                                // Cell 14 must hold valid Guid text; a malformed value throws and
                                // ends the whole preview in the catch.
                                Guid idPersona = new Guid(grdColaCE.Rows[index].Cells[14].Value.ToString());
                                str = grdColaCE.Rows[index].Cells[3].Value.ToString();
                                // m_persona and m_tramite are overwritten for each row, so after
                                // the loop they hold the values of the last row added.
                                this.m_persona = Globales.ServicioRemoto.PersonaLeer(idPersona);
                                // Only the first 0x24 (36) characters of MRVLine1's result are
                                // kept; a shorter string makes Substring throw, which ends in the
                                // catch.
                                ptpInfo.Linea1 = this.MRVLine1().Substring(0, 0x24);
                                this.m_tramite = Globales.ServicioRemoto.TramiteInmLeer(str, true);
                                ptpInfo.Linea2 = this.MRVLine2(grdColaCE.Rows[index].Cells[3].Value.ToString());
                                // The barcode image goes Image → byte[] → GetImageFromDB → byte[],
                                // so the report gets the bytes of the image that GetImageFromDB
                                // returns.
                                ptpInfo.CodigoBarra = (byte[]) converter2.ConvertTo(GetImageFromDB((byte[]) converter.ConvertTo(drawingImage, typeof(byte[]))), typeof(byte[]));
                                ptpInfo.NroTramite = grdColaCE.Rows[index].Cells[3].Value.ToString();
                                list.Add(ptpInfo);
                                idPersonas.Add(idPersona);
                            }
                            else if (!this.bLoop && (MessageBox.Show("¿Desea quitar este registro de la cola de impresión?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes))
                            {
                                this.QuitarFilas("C");
                            }
                        }
                        // If no row yields card data, no prompt or preview is shown.
                        if (list.Count == 0)
                        {
                            this.bLoop = false;
                        }
                        else
                        {
                            // The same options object is reused for both the front and the back
                            // preview.
                            ParametrosDevice options = new ParametrosDevice
                            {
                                MostrarDevice = false,
                                BotonExportar = false,
                                BotonImprimir = false
                            };
                            // Cancelling here skips both sides; the back is offered only after the
                            // front preview returns.
                            if (MessageBox.Show("Listo para visualizar el ANVERSO del CE.", "Atención:", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.Cancel)
                            {
                                rptCPTPAnverso anverso = new rptCPTPAnverso();
                                anverso.SetDataSource(list);
                                // Each card is audited with its own person and number.
                                for (int k = 0; k < list.Count; k++)
                                    AuditoriaConsultaData.registrarAuditoriaConsulta(idPersonas[k], list[k].NroCE, ref this.idPersonaValidarPersona, ref this.docDetalleValidar, this.Text.Trim(), "CETR", "");
                                // Preliminar runs after this side's audit records are written; the
                                // report is closed once it returns.
                                Impresion.Preliminar(options, anverso, this);
                                anverso.Close();
                                if (MessageBox.Show("Listo para visualizar el REVERSO del CE.", "Atención:", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.Cancel)
                                {
                                    rptCPTPReverso reverso = new rptCPTPReverso();
                                    reverso.SetDataSource(list);
                                    // The back reuses the same list and writes its own audit pass
                                    // with code "CE", so a card previewed on both sides gets two
                                    // records.
                                    for (int k = 0; k < list.Count; k++)
                                        AuditoriaConsultaData.registrarAuditoriaConsulta(idPersonas[k], list[k].NroCE, ref this.idPersonaValidarPersona, ref this.docDetalleValidar, this.Text.Trim(), "CE", "");
                                    Impresion.Preliminar(options, reverso, this);
                                    reverso.Close();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception1)
            {
                SimException.LanzarError(exception1);
            }
        }
        
        /// <summary>
        /// Prints the selected fichas through ProcesarImpresion and, for each one, annuls the
        /// ficha's earlier print record and writes a new one marked "I"; afterwards the rows are
        /// removed with QuitarFilas("F").
        /// </summary>
        private void cmdPrintFicha_Click(object sender, EventArgs e)
        {
            if (grdFicha.SelectedRows.Count == 0)
            {
                MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                if (!ValidaImpresora())
                {
                    MessageBox.Show("La impresora no se encuentra configurada.", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // A copy count that is empty or exactly "0" is rejected; any other text passes,
                // and this method does not read the count again.
                if (ctlCopias.Text.Trim() == "")
                {
                    MessageBox.Show("Ingrese el numero de copias a imprimir.", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlCopias.Focus();
                }
                else
                {
                    if (ctlCopias.Text == "0")
                    {
                        MessageBox.Show("Ingrese el numero de copias a imprimir.", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ctlCopias.Focus();
                    }
                    else
                    {
                        foreach (DataGridViewRow row in grdFicha.SelectedRows)
                        {
                            int index = row.Index;
                            // ProcesarImpresion(index, true) runs first; the lines below take the
                            // trámite number from m_tramite, so they use whatever trámite that
                            // call leaves there.
                            this.ProcesarImpresion(index, true);
                            int idImp = 0;
                            // The trámite is re-read by its number and kept in m_tramiteDuplicado,
                            // because m_tramite may be swapped for the carnet trámite below.
                            this.m_tramite = Globales.ServicioRemoto.TramiteInmLeer(this.m_tramite.NumeroTramite, true);
                            this.m_tramiteDuplicado = this.m_tramite;
                            List<ImpresionRce> list = null;
                            // Candidate "F" records are chosen in order: this trámite's "P"
                            // records, else its "I" records, else every "P" record of type "F".
                            // For example, a trámite with no "P" record and two "I" records
                            // searches those two.
                            List<ImpresionRce> list2 = Globales.ServicioRemoto.ImpresionRceListarNumTram("F", "P", this.m_tramite.NumeroTramite);
                            List<ImpresionRce> list3 = Globales.ServicioRemoto.ImpresionRceListarNumTram("F", "I", this.m_tramite.NumeroTramite);
                            if (list2.Count != 0)
                            {
                                list = list2;
                            }
                            if (list2.Count == 0 && list3.Count != 0)
                            {
                                list = list3;
                            }
                            if (list == null)
                            {
                                list = Globales.ServicioRemoto.ImpresionRceListar("F", "P");
                            }
                            // For trámite type 0x40, m_tramite is replaced by the result of
                            // RetornaTramiteCarnet, and the search below matches against that
                            // trámite's number.
                            if (this.m_tramite.IdTipoTramite == 0x40)
                            {
                                this.m_tramite = this.RetornaTramiteCarnet(this.m_tramite);
                            }
                            // idImp becomes the first non-annulled "F" record whose trámite number
                            // matches, and stays 0 if none does; each candidate costs one
                            // TramiteLeer call.
                            foreach (ImpresionRce rce2 in list)
                            {
                                Tramite tramite = Globales.ServicioRemoto.TramiteLeer(rce2.NumeroTramite);
                                if ((tramite.NumeroTramite == this.m_tramite.NumeroTramite) && ((rce2.Tipo == "F") && !rce2.Anulado))
                                {
                                    idImp = rce2.IdImpresion;
                                    break;
                                }
                            }
                            bool faltaPago1872 = false;
                            // For trámite type 0x3e, unless m_persona's IdCalidad is one of the
                            // six listed ids, a payment with code "1872" must exist for the
                            // trámite. Without it, nothing is annulled or registered for this row.
                            // m_persona holds whatever earlier calls left in it.
                            if ((this.m_tramiteDuplicado.IdTipoTramite == 0x3e) && (this.m_persona.IdCalidad != 0xbd) && (this.m_persona.IdCalidad != 0xd7) && (this.m_persona.IdCalidad != 0x113) && (this.m_persona.IdCalidad != 0x114) && (this.m_persona.IdCalidad != 0x115) && (this.m_persona.IdCalidad != 0x116))
                            {
                                Pagos pago = Globales.ServicioRemoto.PagosLeer(this.m_tramiteDuplicado.NumeroTramite, "1872");
                                if (pago == null)
                                {
                                    faltaPago1872 = true;
                                }
                            }
                            if (!faltaPago1872)
                            {
                                ImpresionRce imp = new ImpresionRce();
                                FichaInscripcion fichaInscripcion = Globales.ServicioRemoto.FichaInscripcionLeerPorNumeroTramite(this.m_tramite.NumeroTramite);
                                // The ficha's previous print record (idImp, possibly 0) is
                                // annulled before the new one is written.
                                Globales.ServicioRemoto.ImpresionRceAnularAnterior(fichaInscripcion.IdFicha, idImp, "F");
                                imp.IdMotivoImpresion = Convert.ToInt32(Globales.ParametroMaestro["ID_MOTIMPRE_TRAMITE"]);
                                // For type 0x40 the record takes the duplicated trámite's number,
                                // because m_tramite now holds the carnet trámite.
                                if (this.m_tramiteDuplicado.IdTipoTramite == 0x40)
                                {
                                    imp.NumeroTramite = this.m_tramiteDuplicado.NumeroTramite;
                                }
                                else
                                {
                                    imp.NumeroTramite = this.m_tramite.NumeroTramite;
                                }
                                imp.Observaciones = "Ficha Impresa";
                                imp.Tipo = "F";
                                imp.IdRegistro = fichaInscripcion.IdFicha;
                                imp.IdEstacion = Globales.EstacionActual.IdEstacion;
                                imp.Estado = "I";
                                imp.Anulado = false;
                                Globales.ServicioRemoto.ImpresionRceRegistrar(imp);
                                // m_tramite is restored from m_tramiteDuplicado once the record is
                                // registered.
                                this.m_tramite = this.m_tramiteDuplicado;
                            }
                        }
                        // Queue removal runs once, after every selected row, whether or not a
                        // record was registered.
                        this.QuitarFilas("F");
                        this.ctlCopias.Text = "";
                    }
                }
            }
        }
        
        /// <summary>
        /// Copies image i of m_tramite.Imagenes into one of ten fingerprint fields of the report
        /// row, chosen by the two-letter code p. An unknown code leaves the row unchanged, and i
        /// must be a valid index.
        /// </summary>
        private void CargarHuellas(ref FichaExtranjeroRpt ficha, string p, int i)
        {
            switch (p)
            {
                case "PD":
                    ficha.ImagenHDP = this.m_tramite.Imagenes[i].Imagen;
                    break;
                    
                case "ID":
                    ficha.ImagenHDI = this.m_tramite.Imagenes[i].Imagen;
                    break;
                    
                case "MD":
                    ficha.ImagenHDM = this.m_tramite.Imagenes[i].Imagen;
                    break;
                    
                case "AD":
                    ficha.ImagenHDA = this.m_tramite.Imagenes[i].Imagen;
                    break;
                    
                case "QD":
                    ficha.ImagenHDQ = this.m_tramite.Imagenes[i].Imagen;
                    break;
                    
                case "PI":
                    ficha.ImagenHIP = this.m_tramite.Imagenes[i].Imagen;
                    break;
                    
                case "II":
                    ficha.ImagenHII = this.m_tramite.Imagenes[i].Imagen;
                    break;
                    
                case "MI":
                    ficha.ImagenHIM = this.m_tramite.Imagenes[i].Imagen;
                    break;
                    
                case "AI":
                    ficha.ImagenHIA = this.m_tramite.Imagenes[i].Imagen;
                    break;
                    
                case "QI":
                    ficha.ImagenHIQ = this.m_tramite.Imagenes[i].Imagen;
                    break;
            }
        }

        /// <summary>
        /// Runs ProcesarImpresion(index, false) for each selected ficha; unlike the print path, it
        /// checks no printer and writes no print record.
        /// </summary>
        private void cmdPreviewFicha_Click(object sender, EventArgs e)
        {
            if (grdFicha.SelectedRows.Count == 0)
            {
                MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                foreach (DataGridViewRow row in grdFicha.SelectedRows)
                {
                    int index = row.Index;
                    this.ProcesarImpresion(index, false);
                }
            }
        }
        
        /// <summary>
        /// Loads the double-clicked CE row into the card view, with cell 3 as the trámite number
        /// and cell 14 as the person Guid. CurrentRow must be set, and m_tramiteDuplicado then
        /// takes whatever m_tramite holds after CargarCE.
        /// </summary>
        private void grdColaCE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            
            ctlNroTramite.Text = grdColaCE.CurrentRow.Cells[3].Value.ToString();
            this.CargarCE(grdColaCE.CurrentRow.Cells[3].Value.ToString(), null, true, new Guid(grdColaCE.CurrentRow.Cells[14].Value.ToString()));
            picAnverso.Visible = true;
            picReverso.Visible = true;
            this.VerAnverso(true);
            this.m_tramiteDuplicado = this.m_tramite;
        }
        
        /// <summary>
        /// Opens the loaded person in explore mode on the migration-movements tab as a modal
        /// dialog, after writing a "PE" audit record; nothing happens while no person is loaded.
        /// </summary>
        private void cmdMovMig_Click(object sender, EventArgs e)
        {
            if (this.m_persona != null)
            {
                FrmExtranjero extranjero = new FrmExtranjero(this.m_persona, Torbeto.Sim.Negocio.Comun.EstadosForm.Explorar);
                TabPage pageMovMigra = extranjero.PageMovMigra;
                extranjero.ExtranjeroTabControl.SelectedTab = pageMovMigra;
                extranjero.CargarMovMigra(this.m_persona.IdPersona);
                AuditoriaConsultaData.registrarAuditoriaConsulta(this.m_persona.IdPersona, "", this.Text.Trim(), "PE", "");
                extranjero.ShowDialog();
            }
        }
        
        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        
        private void cmdExpediente_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Returns the form to its empty state: it drops the shared trámite and person fields,
        /// resets the flags, and sets bEsFicha so the context menu targets the ficha grid. Three
        /// reverse-side labels get their captions back instead of being blanked.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            this.m_idTramite = "";
            this.m_tramite = null;
            this.m_persona = null;
            this.m_tramiteDuplicado = null;
            this.m_idTramite = "";
            this.bEsFicha = true;
            this.volverImprimir = false;
            this.duplicado = false;
            this.dupli3 = false;
            this.lblNroCE.Text = "";
            this.lblApellidos.Text = "";
            this.lblCarAnt.Text = "";
            this.lblNoTrab.Text = "";
            this.lblNombres.Text = "";
            this.lblFechaN.Text = "";
            this.lblSexo.Text = "";
            this.lblEstadoC.Text = "";
            this.lblCalMig.Text = "";
            this.lblCodigoCalMig.Text = "";
            this.lblNacionalidad.Text = "";
            this.lblFechaVenc.Text = "";
            this.lblRev_Ojos.Text = "Fec. Inscripción :";
            this.lblRev_Cabello.Text = "Fec. Emisión:";
            this.lblRev_Pasaporte.Text = "Nº Pasaporte:";
            this.lblRev_TAE.Text = "";
            this.lblRev_ProRes.Text = "";
            this.ctlNroTramite.Text = "";
            this.lblEstadoTram.Text = "";
            this.lblFechaTram.Text = "";
            this.picRostro.Image = null;
            this.picFirma.Image = null;
            this.picHuella.Image = null;
            this.lblOCRB1.Text = "";
            this.lblOCRB2.Text = "";
            this.ctlNroTramite.Focus();
        }
        
        /// <summary>
        /// A press on either grid records which grid the shared context menu acts on.
        /// </summary>
        private void grdFicha_MouseDown(object sender, MouseEventArgs e)
        {
            this.bEsFicha = true;
        }
        
        private void grdColaCE_MouseDown(object sender, MouseEventArgs e)
        {
            this.bEsFicha = false;
        }

        /// <summary>
        /// Showing or hiding the entry-date filter clears its text in both cases, so a hidden
        /// filter carries no old value.
        /// </summary>
        private void chkFechIng_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFechIng.Checked)
            {
                ctlFechaIng.Visible = true;
                ctlFechaIng.Text = "";
            }
            else
            {
                ctlFechaIng.Text = "";
                ctlFechaIng.Visible = false;
            }
        }

        /// <summary>
        /// The three birth-date boxes are shown, hidden and cleared together.
        /// </summary>
        private void chkFecNac_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFecNac.Checked)
            {
                ctlFechaNacD.Visible = true;
                ctlFechaNacD.Text = "";
                ctlFecNacM.Visible = true;
                ctlFecNacM.Text = "";
                ctlFecNacA.Visible = true;
                ctlFecNacA.Text = "";
            }
            else
            {
                ctlFechaNacD.Text = "";
                ctlFechaNacD.Visible = false;
                ctlFecNacM.Text = "";
                ctlFecNacM.Visible = false;
                ctlFecNacA.Text = "";
                ctlFecNacA.Visible = false;
            }
        }

        /// <summary>
        /// Calls the remove handler of the grid chosen by bEsFicha and passes that grid's remove
        /// button as the sender.
        /// </summary>
        private void quitarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.bEsFicha)
            {
                this.cmdRemoveFicha_Click(this.cmdRemoveFicha, e);
            }
            else
            {
                this.cmdRemoveCE_Click(this.cmdRemoveCE, e);
            }
        }

        /// <summary>
        /// Clears every row of the chosen grid directly, without going through QuitarFilas.
        /// </summary>
        private void quitarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.bEsFicha)
            {
                this.grdFicha.SelectAll();
                this.grdFicha.Rows.Clear();
            }
            else
            {
                this.grdColaCE.SelectAll();
                this.grdColaCE.Rows.Clear();
            }
        }

        private void marcarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.bEsFicha)
            {
                this.grdFicha.SelectAll();
            }
            else
            {
                this.grdColaCE.SelectAll();
            }
        }

        private void desmarcarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.bEsFicha)
            {
                this.grdFicha.ClearSelection();
            }
            else
            {
                this.grdColaCE.ClearSelection();
            }
        }
        
        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the first pending ("P") print record of the given type whose trámite number
        /// matches. It returns null when none matches, when the list is null or when the call
        /// fails.
        /// </summary>
        private ImpresionRce RetornaImpresion(TramiteInm tramite, string tipo)
        {
            try
            {
                List<ImpresionRce> list = new List<ImpresionRce>();
                list = Globales.ServicioRemoto.ImpresionRceListar(tipo, "P");
                ImpresionRce rce = new ImpresionRce();
                bool flag = false;
                if (list != null)
                {
                    foreach (ImpresionRce rce2 in list)
                    {
                        if (rce2.NumeroTramite == tramite.NumeroTramite)
                        {
                            rce = rce2;
                            flag = true;
                            break;
                        }
                    }
                    if (flag)
                    {
                        return rce;
                    }
                    return null;
                }
                return null;
            }
            catch (Exception exception1)
            {
                SimException.LanzarError(exception1);
                return null;
            }
        }

        /// <summary>
        /// Builds the document label by trying sources in order: the reloaded person's
        /// UltimoPasaporte; its identity document when the type is PAS, PNA, CIP or DNI; the first
        /// active document from DocumentoPersonaListarUltimoPas; then the document of the latest
        /// migration movement. Only IdPersona of the argument is used.
        /// </summary>
        private string NumeroPasaporte(Persona persona)
        {
            try
            {
                string str = "";
                Persona persona2 = new Persona();
                persona2 = Globales.ServicioRemoto.PersonaLeer(persona.IdPersona);
                // Both lists are fetched before any source is checked, even when an earlier source
                // returns first.
                List<DocPersona> list = Globales.ServicioRemoto.DocumentoPersonaListarUltimoPas(persona.IdPersona);
                List<MovMigra> list2 = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(persona.IdPersona, 1);
                if ((persona2.UltimoPasaporte != null) && (persona2.UltimoPasaporte != ""))
                {
                    str = persona2.UltimoPasaporte;
                    return ("Nº Pasaporte: " + str);
                }
                // An identity document of an unlisted type leaves its bare number in str. If no
                // later source returns, that number comes back with no prefix; for example, number
                // 123 of an unlisted type returns "123".
                if (((persona2.IdDocIdentidad != null) && (persona2.IdDocIdentidad != "")) && ((persona2.NumDocIdentidad != null) && (persona2.NumDocIdentidad != "")))
                {
                    str = persona2.NumDocIdentidad;
                    if (persona2.IdDocIdentidad == "PAS")
                    {
                        return ("Nº Pasaporte: " + str);
                    }
                    if (persona2.IdDocIdentidad == "PNA")
                    {
                        return ("N° PNA: " + str);
                    }
                    if (persona2.IdDocIdentidad == "CIP")
                    {
                        return ("Nº CIP: " + str);
                    }
                    if (persona2.IdDocIdentidad == "DNI")
                    {
                        return ("Nº DNI: " + str);
                    }
                }
                foreach (DocPersona persona3 in list)
                {
                    if (persona3.Activo)
                    {
                        str = persona3.Numero;
                        return ("Nº Pasaporte: " + str);
                    }
                }
                if ((list2 != null) && (list2.Count != 0))
                {
                    if (list2[0].IdDocumento == "PAS")
                    {
                        str = list2[0].NumeroDoc;
                        return ("Nº Pasaporte: " + str);
                    }
                    if (list2[0].IdDocumento == "PNA")
                    {
                        str = list2[0].NumeroDoc;
                        return ("N° PNA: " + str);
                    }
                    if (list2[0].IdDocumento == "CIP")
                    {
                        str = list2[0].NumeroDoc;
                        return ("Nº CIP: " + str);
                    }
                    if (list2[0].IdDocumento == "DNI")
                    {
                        str = list2[0].NumeroDoc;
                        return ("Nº DNI: " + str);
                    }
                }
                // Empty when no source gives a number.
                return str;
            }
            catch (Exception exception1)
            {
                SimException.LanzarError(exception1);
                return "";
            }
        }

        /// <summary>
        /// Returns true; the printer-not-configured branches in the click handlers depend on this
        /// value.
        /// </summary>
        private bool ValidaImpresora()
        {
            return true;
        }

        /// <summary>
        /// Returns the name of the first active printer at the current station that has ImprimeInm
        /// set. It returns an empty string when none matches or when the call fails.
        /// </summary>
        private string NombreImpresora()
        {
            try
            {
                string str = "";
                List<Impresora> list = Globales.ServicioRemoto.ImpresoraListarEstacionActual();
                foreach (Impresora impresora in list)
                {
                    if ((impresora.ImprimeInm && impresora.Activo) && (impresora.IdEstacion == Globales.EstacionActual.IdEstacion))
                    {
                        str = impresora.NombreImp;
                        break;
                    }
                }
                return str;
            }
            catch (Exception exception1)
            {
                SimException.LanzarError(exception1);
                return "";
            }
        }

        /// <summary>
        /// Returns the expiry date of the trámite's PTP card, or the local current time when no
        /// card exists; exceptions from the service are not caught here.
        /// </summary>
        private DateTime FechaVencPTP(TramiteInm tramiteInm)
        {
            Globales.ServicioRemoto.FechaActual();
            DateTime time;
            CarnetPTP cptp = new CarnetPTP();
            cptp = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(tramiteInm.NumeroTramite);
            if (cptp != null)
            {
                time = Convert.ToDateTime(cptp.FechaVenc);
            }
            else
            {
                time = DateTime.Now;
            }
            return time;
        }

        /// <summary>
        /// Returns a three-letter Spanish month abbreviation; any month outside 1–11 gives "Dic",
        /// which for a DateTime can only be December.
        /// </summary>
        private string RetornaMes(DateTime fecha)
        {
            switch (fecha.Month)
            {
                case 1:
                    return "Ene";

                case 2:
                    return "Feb";

                case 3:
                    return "Mar";

                case 4:
                    return "Abr";

                case 5:
                    return "May";

                case 6:
                    return "Jun";

                case 7:
                    return "Jul";

                case 8:
                    return "Ago";

                case 9:
                    return "Sep";

                case 10:
                    return "Oct";

                case 11:
                    return "Nov";
            }
            return "Dic";
        }

        /// <summary>
        /// Returns the day of the month as text: days 1–9 are padded, so 7 gives "07", while 10–31
        /// use ToString, so 15 gives "15".
        /// </summary>
        private string RetornaDia(DateTime fecha)
        {
            switch (fecha.Day)
            {
                case 1:
                    return "01";

                case 2:
                    return "02";

                case 3:
                    return "03";

                case 4:
                    return "04";

                case 5:
                    return "05";

                case 6:
                    return "06";

                case 7:
                    return "07";

                case 8:
                    return "08";

                case 9:
                    return "09";
            }
            return fecha.Day.ToString();
        }

        /// <summary>
        /// Returns the type description of the most recent of the person's last trámites of types
        /// 0x37, 0x3a and 0x3b. It returns an empty string when none exists or when the call fails.
        /// </summary>
        private string RetornaTramitePrevio(TramiteInm tramite)
        {
            try
            {
                TramiteInm tramite4;
                TramiteInm tramite2 = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 0x37);
                TramiteInm tramite3 = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 0x3a);
                TramiteInm tramite5 = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 0x3b);
                string str = "";
                // With all three present, 0x37 and 0x3a are compared first and the later one is
                // compared with 0x3b. For example, 0x37 in March, 0x3a in May and 0x3b in April
                // gives "C", then May is later than April, so the 0x3a description is returned.
                // str only labels the branch; the return value is the description.
                if (((tramite3 != null) && (tramite2 != null)) && (tramite5 != null))
                {
                    if (tramite2.FechaHora > tramite3.FechaHora)
                    {
                        str = "L";
                    }
                    else if (tramite2.FechaHora < tramite3.FechaHora)
                    {
                        str = "C";
                    }
                    if (str == "L")
                    {
                        if (tramite2.FechaHora > tramite5.FechaHora)
                        {
                            str = "L";
                            tramite4 = tramite2;
                            return tramite4.DescTipoTramite;
                        }
                        if (tramite2.FechaHora < tramite5.FechaHora)
                        {
                            str = "V";
                            tramite4 = tramite5;
                            return tramite4.DescTipoTramite;
                        }
                    }
                    else if (str == "C")
                    {
                        if (tramite3.FechaHora > tramite5.FechaHora)
                        {
                            str = "C";
                            tramite4 = tramite3;
                            return tramite4.DescTipoTramite;
                        }
                        if (tramite3.FechaHora < tramite5.FechaHora)
                        {
                            str = "V";
                            tramite4 = tramite5;
                            return tramite4.DescTipoTramite;
                        }
                    }
                }
                // The remaining blocks cover one or two missing trámites. Comparisons are strict,
                // so equal FechaHora values reach the empty return at the end.
                if (((tramite3 != null) && (tramite2 != null)) && (tramite5 == null))
                {
                    if (tramite2.FechaHora > tramite3.FechaHora)
                    {
                        str = "L";
                        tramite4 = tramite2;
                        return tramite4.DescTipoTramite;
                    }
                    if (tramite2.FechaHora < tramite3.FechaHora)
                    {
                        str = "C";
                        tramite4 = tramite3;
                        return tramite4.DescTipoTramite;
                    }
                }
                if (((tramite3 != null) && (tramite2 == null)) && (tramite5 != null))
                {
                    if (tramite5.FechaHora > tramite3.FechaHora)
                    {
                        str = "V";
                        tramite4 = tramite5;
                        return tramite4.DescTipoTramite;
                    }
                    if (tramite5.FechaHora < tramite3.FechaHora)
                    {
                        str = "C";
                        tramite4 = tramite3;
                        return tramite4.DescTipoTramite;
                    }
                }
                if (((tramite3 == null) && (tramite2 != null)) && (tramite5 != null))
                {
                    if (tramite5.FechaHora > tramite2.FechaHora)
                    {
                        str = "V";
                        tramite4 = tramite5;
                        return tramite4.DescTipoTramite;
                    }
                    if (tramite5.FechaHora < tramite2.FechaHora)
                    {
                        str = "L";
                        tramite4 = tramite2;
                        return tramite4.DescTipoTramite;
                    }
                }
                if (((tramite3 == null) && (tramite2 != null)) && (tramite5 == null))
                {
                    str = "L";
                    tramite4 = tramite2;
                    return tramite4.DescTipoTramite;
                }
                if (((tramite3 != null) && (tramite2 == null)) && (tramite5 == null))
                {
                    str = "C";
                    tramite4 = tramite3;
                    return tramite4.DescTipoTramite;
                }
                if (((tramite3 == null) && (tramite2 == null)) && (tramite5 != null))
                {
                    str = "V";
                    tramite4 = tramite5;
                    return tramite4.DescTipoTramite;
                }
                if (((tramite3 == null) && (tramite2 == null)) && (tramite5 == null))
                {
                    str = "";
                    tramite4 = null;
                    return "";
                }
                return "";
            }
            catch (Exception exception1)
            {
                SimException.LanzarError(exception1);
                return "";
            }
        }
    }
}
