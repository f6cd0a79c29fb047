/*
 * Runs the print-queue side of the card-printing form: it adds the loaded procedure to a card
 * queue grid and/or a record-sheet queue grid, reloads a queued card on double-click, clears the
 * form, and drives a context menu. Helpers fetch remote-service data such as the station's printer
 * name, a labelled identity-document number, the latest prior procedure of types 55, 58 or 59, a
 * card's expiry date, and date parts for printing. The handlers share form state, mainly
 * m_tramite, m_persona and bEsFicha. m_tramiteDuplicado holds m_tramite while RetornaTramiteCarnet
 * runs, and m_tramite is restored from it afterwards. bEsFicha records which grid last got a mouse
 * press, so the context menu acts on that grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.Services.Description;
using System.Windows.Forms;
using System.Data.SqlTypes;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Entidad;
using System.Security.Cryptography;
using System.Web.Services;
using System.Drawing.Printing;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System.Drawing.Imaging;
using System.Diagnostics.Eventing.Reader;
using System.Net.NetworkInformation;
using System.Security.Claims;
using System.Security.Policy;
using Microsoft.Office.Interop.Word;




namespace Torbeto.Sim.Interfaz.Inm
{
	internal partial class FrmImpresionCPTP : System.Windows.Forms.Form
	{
        /// <summary>
        /// Queues the current procedure. A procedure must be loaded and at least one queue checkbox
        /// marked. For the card queue the procedure must also pass the reprint checks. Only then
        /// are rows appended to the grids and the counters updated. All of the queuing runs inside
        /// the m_persona check, so with no person loaded nothing is added and no message is shown.
        /// </summary>
        private void cmdEnviarCola_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared on entry so a value left over from an earlier attempt does not carry
                // into this one.
                volverImprimir = false;
                if (m_tramite == null)
                {
                    MessageBox.Show("Primero debe elegir un trámite.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (m_tramite.NumeroTramite == null)
                {
                    MessageBox.Show("Primero debe elegir un trámite.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Error controlado al haber escogido por ejemplo un tramite de apersonamiento
                // continua con la opcion de imprimir ficha y carne (cptp).
                List<EtapaTramiteInm>LsEtapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramite.NumeroTramite);
                // Takes the last stage in the returned list. An empty list makes the index -1, and
                // the resulting ArgumentOutOfRangeException goes to the catch below, so nothing is
                // queued.
                EtapaTramiteInm etTramite = LsEtapas[LsEtapas.Count - 1];

                // Nuevo flujo, que solo al menos uno este en cola
                if (chkCE_Cola.Checked == false && chkFicha_Cola.Checked == false)
                {
                    // Mensaje de error si no escogieron que quieren imprimir
                    MessageBox.Show("Debe marcar Cola de CPTP.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The record is read only to confirm that a foreigner row exists for the person. A
                // null result stops the operation before anything is queued.
                Entidad.Extranjero extranjero;

                if (m_persona != null)
                {
                    extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);
                    if (extranjero == null)
                    {
                        MessageBox.Show("El registro del extranjero no esta completo (SimExtranjero).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    
                    if (chkCE_Cola.Checked)
                    {
                        // Saves the loaded procedure so m_tramite can be restored after the card
                        // lookup.
                        m_tramiteDuplicado = m_tramite;

                        // For type 95 or a data-modification procedure, the card lookup runs
                        // before the reprint check. RetornaTramiteCarnet returns the same object
                        // it receives. Its visible effects are the card images copied onto that
                        // object and the fields TramiteConImagenes and sNumeroTramiteCPP.
                        if (m_tramite.IdTipoTramite == 95 || EsTramiteModificacionDatos(m_tramite))// si es un tramite de duplicado o actualización se busca el tramite del carne
                        {
                            m_tramite = RetornaTramiteCarnet(m_tramite);
                            // VerificarImpresionCPTP gates this path only when ValidaReImpDup
                            // returns true. When it returns false, the procedure goes on to be
                            // queued without that verification.
                            if (ValidaReImpDup(m_tramite))
                            {
                                volverImprimir = false;
                                m_tramite = m_tramiteDuplicado;
                                if (VerificarImpresionCPTP(ctlNroTramite.Text) == false)
                                    return;
                            }
                            m_tramite = m_tramiteDuplicado;
                        }
                        else
                        {
                            // Every other procedure type must pass VerificarImpresionCPTP on the
                            // typed number, or the click ends without queuing.
                            if (VerificarImpresionCPTP(ctlNroTramite.Text) == false)
                                return;
                        }
                    }


                    // The lookup runs again whatever the checkboxes are, so a sheet-only entry
                    // also gets the card images attached before it is queued.
                    m_tramiteDuplicado = m_tramite;

                    if (m_tramite.IdTipoTramite == 95 || EsTramiteModificacionDatos(m_tramite))// si es un tramite de duplicado o actualización se busca el tramite del carne
                    {
                        m_tramite = RetornaTramiteCarnet(m_tramite);
                        
                    }
                    m_tramite = m_tramiteDuplicado;
                    volverImprimir = false;

                    // A card grid that already has four rows blocks further card entries. The
                    // sheet queue has no limit here.
                    if (grdColaCE.Rows.Count == 4 && chkCE_Cola.Checked)
                    {
                        MessageBox.Show("La cola de impresión de carné ya tiene 4 registros.", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //Insertar a la cola de impresion
                    if (chkCE_Cola.Checked && InsertTramite(1))
                    {
                        // A row is added only when InsertTramite(1) succeeds. The columns are
                        // procedure number, the name as "Paterno Materno, Nombre", the person id
                        // and the CPTP number. For example, surnames "A" and "B" with first name
                        // "C" show as "A B, C".
                        grdColaCE.Rows.Add();
                        grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[0].Value = m_tramite.NumeroTramite;
                        grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[1].Value = m_persona.ApellidoPaterno + " " + m_persona.ApellidoMaterno + ", " + m_persona.Nombre;
                        grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[2].Value = m_persona.IdPersona.ToString();
                        grdColaCE.Rows[grdColaCE.Rows.Count - 1].Cells[3].Value = LeerNumeroCPTP(m_persona.IdPersona);
                    }

                    //Insertar a la cola de impresion
                    if (chkFicha_Cola.Checked && InsertTramite(2))
                    {
                        // The sheet queue is written only when InsertTramite(2) succeeds, and it
                        // stores just the number and the procedure type description.
                        grdFicha.Rows.Add();
                        grdFicha.Rows[grdFicha.Rows.Count - 1].Cells[0].Value = m_tramite.NumeroTramite;
                        grdFicha.Rows[grdFicha.Rows.Count - 1].Cells[1].Value = m_tramite.DescTipoTramite;
                    }

                    //Actulizar los contadores.
                    lblCantCE.Text = grdColaCE.Rows.Count.ToString();
                    lblCantFicha.Text = grdFicha.Rows.Count.ToString();
                    ctlNroTramite.Focus();
                    Refresh();
                }

                // Reset on every path that reaches here, including the one where no person is
                // loaded.
                ValidateEjec = false;
            }
            catch (Exception ex)
            {
                // Any failure above, including the stage index and service errors, is passed to
                // SimException.LanzarError instead of escaping the handler.
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Reloads a queued card into the preview. The number in the first cell drives CargarCE,
        /// the preview switches to the front side, the duplicate banners are shown for type 95 or
        /// modification procedures, and the card number label is refreshed.
        /// </summary>
        private void grdColaCE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (grdColaCE.CurrentRow == null)
                return;

            // The first cell of the current row must hold a value. This handler has no try/catch,
            // so a null there throws straight out of the event.
            ctlNroTramite.Text = grdColaCE.CurrentRow.Cells[0].Value.ToString();

            // Loads the preview and the procedure from the queued number, with the third argument
            // passed as true.
            CargarCE(grdColaCE.CurrentRow.Cells[0].Value.ToString(), null, true); // Se agregó el último parámetro (true), debido a que en este método se cargaban otros datos necesarios y se anuló ese código.

            // Simulates a click so the preview always opens on the front side.
            rdbAnverso_Click(rdbAnverso, new EventArgs());
            m_tramiteDuplicado = m_tramite;
            
                // m_tramiteDuplicado was just copied from m_tramite, so this tests whether
                // CargarCE left a procedure loaded.
                if(m_tramiteDuplicado != null)
                {
                    // These banners stay visible until cmdLimpiar_Click hides them.
                    if (m_tramite.IdTipoTramite == 95 ||    EsTramiteModificacionDatos(m_tramite))
                    { lblDupArriba.Visible = true; lblDupIzquierda.Visible = true; }
                    
                    m_tramite = RetornaTramiteCarnet(m_tramite);
                     
                    
                    if (m_tramite != null)
                    {
                        // Reads the CPTP number from m_persona, so a person must be loaded
                        // whenever a procedure is. m_tramite is then restored to the queued
                        // procedure.
                        lblNroCE.Text = LeerNumeroCPTP(m_persona.IdPersona);
                        m_tramite = m_tramiteDuplicado;
                    }
                    else

                    {
                        // Rereads the procedure from the service using the typed number, with the
                        // second argument true.
                        m_tramite = Globales.ServicioRemoto.TramiteInmLeer(ctlNroTramite.Text.Trim(), true);

                    }
                }			

        }

        /// <summary>
        /// Opens the foreigner form in browse mode on its migratory-movements tab. The tab is
        /// selected and its data loaded before ShowDialog, so the dialog opens already on that
        /// page. A consultation audit entry is recorded before the dialog is shown.
        /// </summary>
        private void cmdMovMig_Click(object sender, EventArgs e)
        {
            if (m_persona == null)
                return;

            FrmExtranjero oFrmExt = new FrmExtranjero(m_persona, EstadosForm.Explorar);
            TabPage tp = oFrmExt.PageMovMigra;
            oFrmExt.ExtranjeroTabControl.SelectedTab = tp;
            oFrmExt.CargarMovMigra(m_persona.IdPersona);
            AuditoriaConsultaData.registrarAuditoriaConsulta(m_persona.IdPersona, "", this.Text.Trim(), "PE", "");
            oFrmExt.ShowDialog();

        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdExpediente_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the form to an empty state. It clears the procedure, the person and the reprint
        /// flags, blanks the data labels and images, and restores the three reverse-side caption
        /// labels to their captions instead of blanking them. The queue grids and their counters
        /// are left as they are.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            m_idTramite = "";
            m_tramite = null;
            m_persona = null;
            m_tramiteDuplicado = null;
            m_idTramite = "";
            // Back to true, so the context menu targets the sheet grid until the card grid is
            // clicked again.
            bEsFicha = true;
            volverImprimir = false;
            duplicado = false;
            dupli3 = false;

            lblNroCE.Text = "";
            lblApellidos.Text = "";
            lblCarAnt.Text = "";
            lblNoTrab.Text = "";
            lblNombres.Text = "";
            lblFechaN.Text = "";
            lblSexo.Text = "";
            lblEstadoC.Text = "";
            lblCalMig.Text = "";
            lblCodigoCalMig.Text = "";
            lblNacionalidad.Text = "";
            lblFechaVenc.Text = "";
            lblRev_Ojos.Text = "Fec. Inscripción :";
            lblRev_Cabello.Text = "Fec. Emisión:";
            lblRev_Pasaporte.Text = "Nº Pasaporte:";
            lblRev_TAE.Text = "";
            lblRev_ProRes.Text = "";
            ctlNroTramite.Text = "";
            lblEstadoTram.Text = "";
            lblFechaTram.Text = "";
            picRostro.Image = null;
            picFirma.Image = null;
            picHuella.Image = null;
            lblOCRB1.Text = "";
            lblOCRB2.Text = "";
            // Hides the duplicate banners that the double-click handler may have turned on.
            if (lblDupArriba.Visible)
            {
                lblDupArriba.Visible = false;
            }
            if (lblDupIzquierda.Visible)
            {
                lblDupIzquierda.Visible = false;
            }
            ctlNroTramite.Focus();

        }

        /// <summary>
        /// The mouse-down handlers on both grids set bEsFicha. Every context menu action below
        /// reads it to decide which grid to act on.
        /// </summary>
        private void grdFicha_MouseDown(object sender, MouseEventArgs e)
        {
            bEsFicha = true;
        }

        private void grdColaCE_MouseDown(object sender, MouseEventArgs e)
        {
            bEsFicha = false;
        }

        #region Funciones Auxiliares

        /// <summary>
        /// The date box is cleared both when shown and when hidden, so a hidden box never keeps a
        /// stale value.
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
        /// Same pattern for the three separate day, month and year boxes of the birth date.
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
        /// Removal is handed to the remove-button handler of whichever grid last got a mouse press.
        /// </summary>
        private void quitarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bEsFicha)
                cmdRemoveFicha_Click(cmdRemoveFicha, e);
            else
                cmdRemoveCE_Click(cmdRemoveCE, e);
        }

        /// <summary>
        /// Rows.Clear empties the targeted grid completely. The count labels are not updated here.
        /// </summary>
        private void quitarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bEsFicha)
            {
                grdFicha.SelectAll();
                grdFicha.Rows.Clear();
            }
            else
            {
                grdColaCE.SelectAll();
                grdColaCE.Rows.Clear();
            }
        }

        private void marcarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bEsFicha)
                grdFicha.SelectAll();
            else
                grdColaCE.SelectAll();
        }

        private void desmarcarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bEsFicha)
                grdFicha.ClearSelection();
            else
                grdColaCE.ClearSelection();
        }

        private void buscarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Looks for a pending print record for the procedure. It lists records of the given type
        /// with the "P" filter and returns the first whose NumeroTramite matches. It returns null
        /// when the list is null, when nothing matches, or after an error is reported.
        /// </summary>
        private ImpresionRce RetornaImpresion(TramiteInm tramite,string tipo)
        {
            try 
            {

                List<ImpresionRce> LSImpresion = new List<ImpresionRce>();
                LSImpresion = Globales.ServicioRemoto.ImpresionRceListar(tipo, "P");
                // This placeholder is never returned on its own, because primerImpresion is set
                // only when a match is assigned.
                ImpresionRce impresion = new ImpresionRce();
                bool primerImpresion = false;
                if (LSImpresion != null)
                {
                    foreach (ImpresionRce item in LSImpresion)
                    {
                        if (item.NumeroTramite == tramite.NumeroTramite)
                        {
                            impresion = item;
                            primerImpresion = true;
                            break;
                        }
                    }
                }
                else return null;

                if (primerImpresion) return impresion;
                else return null;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }



        }

    
        /// <summary>
        /// Builds a labelled document number from up to four sources, in this priority order. First
        /// the person's last passport, then the identity document (PAS, PNA, CIP or DNI), then the
        /// first active document in the last-passport list, and finally the most recent migratory
        /// movement. For example, IdDocIdentidad "CIP" with number "X1" gives "Nº CIP: X1".
        /// </summary>
        private string NumeroPasaporte(Entidad.Persona persona)
        {
            try
            {
                string numeroPasaporte = "";

                // This local shadows the form field m_persona, so reading here leaves the form's
                // person unchanged.
                Entidad.Persona m_persona = new Entidad.Persona();
                m_persona = Globales.ServicioRemoto.PersonaLeer(persona.IdPersona);
                // All three service calls run up front, even when the first check returns. A null
                // document list throws in the foreach below and ends in the catch, which returns
                // "".
                List<DocPersona> LSDocPersona = Globales.ServicioRemoto.DocumentoPersonaListarUltimoPas(persona.IdPersona);
                List<MovMigra> LsMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(persona.IdPersona, 1);

                if ((m_persona.UltimoPasaporte != null) && (m_persona.UltimoPasaporte != ""))
                {
                    numeroPasaporte = m_persona.UltimoPasaporte;
                    return "Nº Pasaporte: " + numeroPasaporte;
                }

                // An identity code outside the four listed still copies the number into
                // numeroPasaporte. If no later source matches, that bare number is returned
                // without a label.
                if ((m_persona.IdDocIdentidad != null) && (m_persona.IdDocIdentidad != "") && (m_persona.NumDocIdentidad != null) && (m_persona.NumDocIdentidad != ""))
                {
                    numeroPasaporte = m_persona.NumDocIdentidad;
                    if (m_persona.IdDocIdentidad == "PAS")
                    {
                        return "Nº Pasaporte: " + numeroPasaporte;
                    }
                    else if (m_persona.IdDocIdentidad == "PNA")
                    {
                        return "N° PNA: " + numeroPasaporte;
                    }
                    else if (m_persona.IdDocIdentidad == "CIP")
                    {
                        return "Nº CIP: " + numeroPasaporte;
                    }
                    else if (m_persona.IdDocIdentidad == "DNI")
                    {
                        return "Nº DNI: " + numeroPasaporte;
                    }

                }

                foreach (DocPersona doc in LSDocPersona)
                {
                    if (doc.Activo == true)
                    {
                        numeroPasaporte = doc.Numero;
                        return "Nº Pasaporte: " + numeroPasaporte;
                    }
                }

                if ((LsMovMigra != null) && (LsMovMigra.Count != 0))
                {
                    if (LsMovMigra[0].IdDocumento == "PAS")
                    {
                        numeroPasaporte = LsMovMigra[0].NumeroDoc;
                        return "Nº Pasaporte: " + numeroPasaporte;
                    }

                    else if (LsMovMigra[0].IdDocumento == "PNA")
                    {
                        numeroPasaporte = LsMovMigra[0].NumeroDoc;
                        return "N° PNA: " + numeroPasaporte;
                    }

                    else if (LsMovMigra[0].IdDocumento == "CIP")
                    {
                        numeroPasaporte = LsMovMigra[0].NumeroDoc;
                        return "Nº CIP: " + numeroPasaporte;
                    }
                    else if (LsMovMigra[0].IdDocumento == "DNI")
                    {
                        numeroPasaporte = LsMovMigra[0].NumeroDoc;
                        return "Nº DNI: " + numeroPasaporte;
                    }
                }
                // Empty when no source produced a number. Otherwise it is the unlabelled identity
                // number left by the earlier step.
                return numeroPasaporte;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return "";
            }
        }

        /// <summary>
        /// Returns true whatever the printer state, so a caller's check always passes.
        /// </summary>
        private bool ValidaImpresora()
        {
            return true;
        }
        
        /// <summary>
        /// Returns the name of the first printer from the station list that is flagged ImprimeInm
        /// and Activo and whose IdEstacion matches the current station. It returns "" when none
        /// qualifies or after an error is reported.
        /// </summary>
        private string NombreImpresora()
        {
            try
            {
                string impresora = "";
                List<Entidad.Impresora> LsImpresora = Globales.ServicioRemoto.ImpresoraListarEstacionActual();
                foreach (Entidad.Impresora item in LsImpresora)
                {
                    if (item.ImprimeInm && item.Activo && item.IdEstacion == Globales.EstacionActual.IdEstacion)
                    {
                        impresora = item.NombreImp;
                        break;
                    }
                }

                return impresora;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return "";
            }


        }

        /// <summary>
        /// Returns the card's FechaVenc converted with Convert.ToDateTime. When no card exists for
        /// the procedure, it falls back to DateTime.Now from the local clock, not the server date.
        /// </summary>
        private DateTime FechaVencPTP(TramiteInm tramiteInm)
        {
            DateTime fechaTramite= Globales.ServicioRemoto.FechaActual();
            
            DateTime fechaVenc;
            CarnetPTP carnetPTP = new CarnetPTP();

            carnetPTP = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(tramiteInm.NumeroTramite);
            fechaVenc = DateTime.Now;

            if (carnetPTP != null)
                fechaVenc = Convert.ToDateTime(carnetPTP.FechaVenc);

            return fechaVenc;


        }

        /// <summary>
        /// Maps the month to a three-letter Spanish abbreviation; for example, March gives "Mar".
        /// December is produced by the default branch.
        /// </summary>
        private string RetornaMes(DateTime fecha)
        {
            int m = fecha.Month;
            switch (m)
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

                default:
                    return "Dic";
            }
           


        }

        /// <summary>
        /// Returns the day as two digits. Days 1 to 9 are zero-padded by the cases, and days 10 to
        /// 31 already have two digits through ToString; for example, 7 gives "07" and 23 gives
        /// "23".
        /// </summary>
        private string RetornaDia(DateTime fecha)
        {
            int d = fecha.Day;
            switch (d)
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
                default:
                    return fecha.Day.ToString();
            }
        }

        /// <summary>
        /// Reads the person's latest procedure of types 55, 58 and 59 and returns the type
        /// description of the newest by FechaHora. It returns "" when none exists, on a timestamp
        /// tie, or after an error is reported.
        /// </summary>
        private string RetornaTramitePrevio(TramiteInm tramite)
        {
            try
            {
                TramiteInm tramPrevio;
                TramiteInm tramLnt = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);
                TramiteInm tramCnt = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);
                TramiteInm tramVdst = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);
                String gc = "";


                // With all three present, the newer of 55 and 58 is chosen first and then compared
                // with 59. If 55 and 58 share a FechaHora, gc stays empty, no later block matches,
                // and the method returns "".
                if ((tramCnt != null) && (tramLnt != null) && (tramVdst != null))
                {
                    if (tramLnt.FechaHora > tramCnt.FechaHora)
                    { gc = "L"; }
                    else if (tramLnt.FechaHora < tramCnt.FechaHora) gc = "C";

                    if (gc == "L")
                    {
                        if (tramLnt.FechaHora > tramVdst.FechaHora)
                        {
                            gc = "L";
                            tramPrevio = tramLnt; return tramPrevio.DescTipoTramite;
                        }
                        else if (tramLnt.FechaHora < tramVdst.FechaHora)
                        {
                            gc = "V";
                            tramPrevio = tramVdst; return tramPrevio.DescTipoTramite;
                        }
                    }
                    else if (gc == "C")
                    {
                        if (tramCnt.FechaHora > tramVdst.FechaHora)
                        {
                            gc = "C";
                            tramPrevio = tramCnt; return tramPrevio.DescTipoTramite;
                        }
                        else if (tramCnt.FechaHora < tramVdst.FechaHora)
                        {
                            gc = "V";
                            tramPrevio = tramVdst; return tramPrevio.DescTipoTramite;
                        }
                    }
                }

                // The next three blocks cover exactly two present procedures and compare only
                // those two. Equal timestamps fall through to the final "".
                if ((tramCnt != null) && (tramLnt != null) && (tramVdst == null))
                {
                    if (tramLnt.FechaHora > tramCnt.FechaHora)
                    {
                        gc = "L";
                        tramPrevio = tramLnt; return tramPrevio.DescTipoTramite;
                    }
                    else if (tramLnt.FechaHora < tramCnt.FechaHora)
                    {
                        gc = "C";
                        tramPrevio = tramCnt; return tramPrevio.DescTipoTramite;
                    }
                }

                if ((tramCnt != null) && (tramLnt == null) && (tramVdst != null))
                {
                    if (tramVdst.FechaHora > tramCnt.FechaHora)
                    {
                        gc = "V";
                        tramPrevio = tramVdst; return tramPrevio.DescTipoTramite;
                    }
                    else if (tramVdst.FechaHora < tramCnt.FechaHora)
                    {
                        gc = "C";
                        tramPrevio = tramCnt; return tramPrevio.DescTipoTramite;
                    }
                }

                if ((tramCnt == null) && (tramLnt != null) && (tramVdst != null))
                {
                    if (tramVdst.FechaHora > tramLnt.FechaHora)
                    {
                        gc = "V";
                        tramPrevio = tramVdst; return tramPrevio.DescTipoTramite;
                    }
                    else if (tramVdst.FechaHora < tramLnt.FechaHora)
                    {
                        gc = "L";
                        tramPrevio = tramLnt; return tramPrevio.DescTipoTramite;
                    }
                }

                // With exactly one procedure present, its description is returned without any date
                // comparison.
                if ((tramCnt == null) && (tramLnt != null) && (tramVdst == null))
                {
                    { gc = "L"; tramPrevio = tramLnt; return tramPrevio.DescTipoTramite; }
                }

                if ((tramCnt != null) && (tramLnt == null) && (tramVdst == null))
                { gc = "C"; tramPrevio = tramCnt; return tramPrevio.DescTipoTramite; }
                if ((tramCnt == null) && (tramLnt == null) && (tramVdst != null))
                { gc = "V"; tramPrevio = tramVdst; return tramPrevio.DescTipoTramite; }

                if ((tramCnt == null) && (tramLnt == null) && (tramVdst == null))
                { gc = ""; tramPrevio = null; return ""; }

                return "";
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return "";
            }

        }

        /// <summary>
        /// Uses the same selection as RetornaTramitePrevio but returns the procedure object, so a
        /// tie, no procedures, or an error gives null. The two methods must keep matching rules for
        /// the description and the object to agree.
        /// </summary>
        private TramiteInm TramitePrevio(TramiteInm tramite)
        {
            try
            {
                TramiteInm tramPrevio;
                TramiteInm tramLnt = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 55);
                TramiteInm tramCnt = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 58);
                TramiteInm tramVdst = Globales.ServicioRemoto.TramiteInmLeerUltimo(tramite.IdPersona, 59);
                String gc = "";


                // Same three-way comparison. For example, if 58 is newer than 55 but 59 is newer
                // still, the type 59 procedure is returned.
                if ((tramCnt != null) && (tramLnt != null) && (tramVdst != null))
                {
                    if (tramLnt.FechaHora > tramCnt.FechaHora)
                    { gc = "L"; }
                    else if (tramLnt.FechaHora < tramCnt.FechaHora) gc = "C";

                    if (gc == "L")
                    {
                        if (tramLnt.FechaHora > tramVdst.FechaHora)
                        {
                            gc = "L";
                            tramPrevio = tramLnt; return tramPrevio;
                        }
                        else if (tramLnt.FechaHora < tramVdst.FechaHora)
                        {
                            gc = "V";
                            tramPrevio = tramVdst; return tramPrevio;
                        }
                    }
                    else if (gc == "C")
                    {
                        if (tramCnt.FechaHora > tramVdst.FechaHora)
                        {
                            gc = "C";
                            tramPrevio = tramCnt; return tramPrevio;
                        }
                        else if (tramCnt.FechaHora < tramVdst.FechaHora)
                        {
                            gc = "V";
                            tramPrevio = tramVdst; return tramPrevio;
                        }
                    }
                }

                if ((tramCnt != null) && (tramLnt != null) && (tramVdst == null))
                {
                    if (tramLnt.FechaHora > tramCnt.FechaHora)
                    {
                        gc = "L";
                        tramPrevio = tramLnt; return tramPrevio;
                    }
                    else if (tramLnt.FechaHora < tramCnt.FechaHora)
                    {
                        gc = "C";
                        tramPrevio = tramCnt; return tramPrevio;
                    }
                }

                if ((tramCnt != null) && (tramLnt == null) && (tramVdst != null))
                {
                    if (tramVdst.FechaHora > tramCnt.FechaHora)
                    {
                        gc = "V";
                        tramPrevio = tramVdst; return tramPrevio;
                    }
                    else if (tramVdst.FechaHora < tramCnt.FechaHora)
                    {
                        gc = "C";
                        tramPrevio = tramCnt; return tramPrevio;
                    }
                }

                if ((tramCnt == null) && (tramLnt != null) && (tramVdst != null))
                {
                    if (tramVdst.FechaHora > tramLnt.FechaHora)
                    {
                        gc = "V";
                        tramPrevio = tramVdst; return tramPrevio;
                    }
                    else if (tramVdst.FechaHora < tramLnt.FechaHora)
                    {
                        gc = "L";
                        tramPrevio = tramLnt; return tramPrevio;
                    }
                }

                if ((tramCnt == null) && (tramLnt != null) && (tramVdst == null))
                {
                    { gc = "L"; tramPrevio = tramLnt; return tramPrevio; }
                }

                if ((tramCnt != null) && (tramLnt == null) && (tramVdst == null))
                { gc = "C"; tramPrevio = tramCnt; return tramPrevio; }
                if ((tramCnt == null) && (tramLnt == null) && (tramVdst != null))
                { gc = "V"; tramPrevio = tramVdst; return tramPrevio; }
                if ((tramCnt == null) && (tramLnt == null) && (tramVdst == null))
                { gc = ""; tramPrevio = null; return tramPrevio; }

                return null;

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }

        }

        /// <summary>
        /// Attaches the images of the person's card procedure to the given procedure. It clears
        /// TramiteConImagenes first, then for type 95 or a modification procedure takes the first
        /// card that is delivered, not annulled and printed. Every path returns the same object it
        /// received.
        /// </summary>
        private TramiteInm RetornaTramiteCarnet(TramiteInm tramite)
        {
            // Si el trámite es de duplicado se busca el trámite del carné
            TramiteConImagenes = "";
            // The second condition is evaluated on the field m_tramite rather than on the
            // parameter, so it reflects the form's loaded procedure.
            if (tramite.IdTipoTramite == 95 || EsTramiteModificacionDatos(m_tramite))  //Duplicado
            {
                TramiteInm tramRetornado = new TramiteInm();

                List<CarnetPTP> LsCarnetPTP = Globales.ServicioRemoto.CarnetPTPListarporPerso(tramite.IdPersona);
                // There is no try/catch here, so a service failure or a null list propagates to
                // the caller's handler.
                if (LsCarnetPTP.Count != 0)
                {
                    foreach (CarnetPTP item in LsCarnetPTP)
                    {
                        if (item.Entregado == true && !item.Anulado && item.Impreso == true)
                        {
                            // The card's procedure number is recorded before its images are
                            // checked, so it is set even when that procedure has no images.
                            sNumeroTramiteCPP = item.NumeroTramite;
                            List<ImagenExtranjero> LsImg = new List<ImagenExtranjero>();
                            if (Globales.ServicioRemoto.TramiteInmLeer(item.NumeroTramite, true).Imagenes.Count > 0)
                            {
                                LsImg = Globales.ServicioRemoto.TramiteInmLeer(item.NumeroTramite, true).Imagenes;
                                // TramiteConImagenes is set only when the card procedure actually
                                // carries images; otherwise it stays "".
                                TramiteConImagenes = item.NumeroTramite;
                            }
                            if (LsImg.Count > 0)
                            {
                                tramite.Imagenes = LsImg;
                            }
                            return tramite;
                        }
                    }
                }
            }
            return tramite;
        }

        /// <summary>
        /// Counts characters one by one, giving the same value as cadena.Length; a null string
        /// throws.
        /// </summary>
        private int ContarCaracteres(string cadena)
        {
            int cuenta = 0;
            for (int i = 0; i <= cadena.Length - 1; i++)
            {
                cuenta++;
            }
            return cuenta;
        }

        /// <summary>
        /// Chooses a layout code from name lengths over 25 characters: 2 when both are long, 0 when
        /// only the name is long, 3 when only the surname is long, and 1 otherwise. For example, a
        /// 30-character name with a 10-character surname gives 0.
        /// </summary>
        private int AnversoImprimirEn(string nombre, string apellido)
        {
            if ((ContarCaracteres(apellido) > 25) && ContarCaracteres(nombre) > 25)
                return 2;
            if(ContarCaracteres(nombre) > 25)
                return 0;
            if(ContarCaracteres(apellido) > 25)
                return 3;
            return 1;
                
        }

        /// <summary>
        /// Returns NroCarnetAnterior from the procedure's inscription, or "" when there is no
        /// inscription or the field is null.
        /// </summary>
        private string NumeroCEOld(TramiteInm tramite)
        {
            string numeroCarne = "";
            InscripcionRce inscripcion = Globales.ServicioRemoto.InscripcionRceLeer(tramite.NumeroTramite, false);
            if (inscripcion != null)
                if (inscripcion.NroCarnetAnterior != null)
                    numeroCarne = inscripcion.NroCarnetAnterior;
            return numeroCarne;
        }

		#endregion
	}
}
