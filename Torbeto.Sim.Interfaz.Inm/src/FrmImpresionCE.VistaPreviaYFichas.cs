/*
 * Manages the two print queues of this form: the card queue in grdColaCE and the sheet queue in
 * grdFicha. It removes rows from them, previews the front and back of the card, and prints or
 * previews sheets. Card preview loads each selected row's person and procedure from the remote
 * service, builds three text lines and a QR image per card, and hands the list to two Crystal
 * reports shown one after the other. Sheet printing passes each row to ProcesarImpresion, then
 * updates the print log. The fields m_tramite, m_tramiteDuplicado and m_persona carry state
 * between these steps; m_tramite is swapped for a related procedure and then restored from
 * m_tramiteDuplicado.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using Gma.QrCodeNet.Encoding;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using DV1Generator;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm
{
	internal partial class FrmImpresionCE : System.Windows.Forms.Form
	{
        #region "Eventos Generales"
        /// <summary>
        /// With sGrid "C", removes the selected card-queue rows, and with sTipo "D" also every
        /// sheet row whose column 0 matches the removed row's column 0. Any other sGrid removes the
        /// selected sheet rows instead. Each count label is refreshed from the rows that remain.
        /// </summary>
        void QuitarFilas(string sGrid, string sTipo)
        {
            if (sGrid == "C")
            {
                foreach (DataGridViewRow objCE in this.grdColaCE.SelectedRows)
                {
                    int i = objCE.Index;
                    
                    // The key is read before RemoveAt, because the row's cells are needed
                    // afterwards to match sheet rows.
                    string sID = Convert.ToString(objCE.Cells[0].Value);
                    this.grdColaCE.Rows.RemoveAt(i);

                    if (sTipo == "D")
                    {
                        // Walks backwards so that RemoveAt(j) only shifts rows already checked;
                        // with rows 0..4 and row 3 removed, rows 0..2 keep their indexes for the
                        // next steps.
                        for (int j = grdFicha.Rows.Count - 1; j >= 0; j--)
                        {
                            DataGridViewRow objFicha = grdFicha.Rows[j];
                            if (sID == Convert.ToString(objFicha.Cells[0].Value))
                            {
                                this.grdFicha.Rows.RemoveAt(j);
                            }
                        }
                        this.lblCantFicha.Text = grdFicha.Rows.Count.ToString();
                    }
                }
                this.lblCantCE.Text = grdColaCE.Rows.Count.ToString();
            }
            else
            {
                foreach (DataGridViewRow objFicha in this.grdFicha.SelectedRows)
                {
                    int j = objFicha.Index;
                    this.grdFicha.Rows.RemoveAt(j);
                }
                this.lblCantFicha.Text = grdFicha.Rows.Count.ToString();
            }
        }
        #endregion

        #region "Carnet de Extranjería"
        void cmdPreviewCE_Click(object sender, System.EventArgs e)
        {
            try
            {
                String sNumeroTramite = "";
                
                // bLoop is a form field set true on entry; the removal prompt inside the loop
                // below is offered only when it is false at that point.
                bLoop = true;

                int plazoImpresion = Convert.ToInt32(Interfaz.Comun.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.DayOfYear, m_fechaActual.Date, m_fechaActual.Date.AddDays(10)));

                if (grdColaCE.SelectedRows.Count == 0)
                {
                    MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bLoop = false;
                    return;
                }
                
                // This early exit clears volverImprimir, while the empty-selection exit above
                // clears bLoop instead.
                if ((!ValidaImpresora()))
                {
                    System.Windows.Forms.MessageBox.Show("La impresora no se encuentra configurada.", "Error:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    volverImprimir = false;
                    return;
                }

                DialogResult reply;

                List<CarnetExtRpt> lista = new List<CarnetExtRpt>();                
                List<Guid> idPersonas = new List<Guid>();
                // In each selected queue row, column 0 holds the procedure number and column 2 the
                // person's Guid; a value in column 2 that is not a Guid throws and ends in the
                // catch below.
                foreach (DataGridViewRow objCE in this.grdColaCE.SelectedRows)
                {
                    int i = objCE.Index;

                    // A null result sends the row to the else branch, so it adds nothing to lista
                    // or idPersonas.
                    CarnetExtRpt reporteCE = this.GetCEInfo(this.grdColaCE.Rows[i].Cells[0].Value.ToString());

                    if (reporteCE != null)
                    {
                        Guid idPersonaCarnet = new Guid(this.grdColaCE.Rows[i].Cells[2].Value.ToString());
                        sNumeroTramite = this.grdColaCE.Rows[i].Cells[0].Value.ToString();
                        m_persona = Interfaz.Comun.Globales.ServicioRemoto.PersonaLeer(idPersonaCarnet);

                        string strNumeroDoc = reporteCE.NroCE;
                        string strNombre = m_persona.Nombre;
                        string strApPaterno = m_persona.ApellidoPaterno;
                        string strApMaterno = m_persona.ApellidoMaterno;
                        // Both dates are cut to two-digit year, month and day, so 7 March 1985
                        // becomes "850307".
                        string strFecNac = string.Format("{0:yyMMdd}", Convert.ToDateTime(m_persona.FechaNacimiento));
                        string strFecVen = string.Format("{0:yyMMdd}", Convert.ToDateTime(reporteCE.dFCaducidad));
                        string strNacionalidad = m_persona.IdPaisNacionalidad;
                        string strSexo = m_persona.Sexo;
                        string strEstCivil = m_persona.IdEstadoCivil;

                        DV1Generator.Personalinformation pi = new DV1Generator.Personalinformation();
                        pi.SNumeroDoc = strNumeroDoc;
                        pi.SNombres = strNombre;
                        pi.SApellidoPaterno = strApPaterno;
                        pi.SApellidoMaterno = strApMaterno;
                        pi.SFechaNacimiento = strFecNac;
                        pi.SFechaVencimiento = strFecVen;
                        pi.SNacionalidad = strNacionalidad;
                        pi.SSexo = strSexo;
                        pi.SEstadoCivil = strEstCivil;

                        // The first line is built from pi alone; the second line below also uses
                        // the text of lblOCRB1.
                        reporteCE.Linea1 = DV1Generator.Generator.MRZGenerateEjeOne(pi);
                        // m_tramite is replaced with the row's procedure and a reference is kept
                        // in m_tramiteDuplicado. For a card duplicate or a data-modification
                        // procedure, RetornaTramiteCarnet supplies the procedure used while the
                        // remaining lines are built. The saved reference is put back at the end of
                        // the iteration.
                        m_tramite = Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeer(sNumeroTramite, true);
                        m_tramiteDuplicado =  m_tramite;
                        if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        {
                            m_tramite = RetornaTramiteCarnet(m_tramite);
                        }
                        reporteCE.Linea2 = DV1Generator.Generator.MRZGenerateEjeTwo(pi, this.lblOCRB1.Text);
                        reporteCE.Linea3 = DV1Generator.Generator.MRZGenerateEjeThree(pi);
                        reporteCE.ImagenCodigoQR= ImageToByte(codigoQR(pi.SNumeroDoc));
                        lista.Add(reporteCE);
                        // idPersonas is filled in step with lista, so index k in the audit loops
                        // pairs each card with its own person.
                        idPersonas.Add(idPersonaCarnet);
                        m_tramite = m_tramiteDuplicado;
                    }
                    else
                    {
                        if (!bLoop)
                        {
                            reply = System.Windows.Forms.MessageBox.Show("¿Desea quitar este registro de la cola de impresión?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (reply == System.Windows.Forms.DialogResult.Yes)
                            {
                                // QuitarFilas("C", "") removes every card-queue row that is
                                // selected at that moment, not only the row being processed.
                                this.QuitarFilas("C", "");
                            }
                        }
                    }

                }
                // If no selected row produced a card, nothing is shown and bLoop is cleared.
                if (lista.Count == 0)
                {
                    bLoop = false;                    
                    return;
                }

                // One parameter object, without device, export or print buttons, serves both the
                // front and back previews.
                ParametrosDevice objParametrosAnverso = new ParametrosDevice();
                objParametrosAnverso.MostrarDevice = false;
                objParametrosAnverso.BotonExportar = false;
                objParametrosAnverso.BotonImprimir = false;

                ImpresoraLocal currentPrinter = (ImpresoraLocal)cbImpresoraLista.SelectedItem;
                Impresora printer = ObtenerImpresora();

                // Compares the printer picked in cbImpresoraLista with the one from
                // ObtenerImpresora; on failure this method returns without a message of its own.
                if (!ImpresoraLocal.Validar(currentPrinter, printer))
                {
                    return;
                }

                // Cancelling here ends the method before anything is shown. Cancelling at the
                // second prompt ends it after the front has been previewed.
                reply = System.Windows.Forms.MessageBox.Show("Listo para visualizar el ANVERSO del CE.", "Atención:", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information);
                if (reply == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                rptCEAnverso rpt = new rptCEAnverso();
                rpt.SetDataSource(lista);
                // The report is tied to the chosen printer's code under its report name; a false
                // result stops before any audit entry is written.
                if (!ConfiguracionDocumentoImpresion.Configurar(rpt, currentPrinter.Codigo, "rptCEAnverso"))
                {
                    return;
                }
                // One audit entry is written for each card on each side, with its own person and
                // number. "CETR" marks the front and "CE" marks the back.
                for (int k = 0; k < lista.Count; k++)
                    Torbeto.Sim.Interfaz.Comun.AuditoriaConsultaData.registrarAuditoriaConsulta(idPersonas[k], lista[k].NroCE, ref this.idPersonaValidarPersona, ref this.docDetalleValidar, this.Text.Trim(), "CETR", "");

                Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(objParametrosAnverso, rpt, (System.Windows.Forms.Form)this);

                // The front report is closed before the back is built from the same list.
                rpt.Close();

                reply = System.Windows.Forms.MessageBox.Show("Listo para visualizar el REVERSO del CE.", "Atención:", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information);
                if (reply == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                rptCEReverso rpt2 = new rptCEReverso();
                rpt2.SetDataSource(lista);
                if (!ConfiguracionDocumentoImpresion.Configurar(rpt2, currentPrinter.Codigo, "rptCEReverso"))
                {
                    return;
                }
                for (int k = 0; k < lista.Count; k++)
                    Torbeto.Sim.Interfaz.Comun.AuditoriaConsultaData.registrarAuditoriaConsulta(idPersonas[k], lista[k].NroCE, ref this.idPersonaValidarPersona, ref this.docDetalleValidar, this.Text.Trim(), "CE", "");

                Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(objParametrosAnverso, rpt2, (System.Windows.Forms.Form)this);
                rpt2.Close();
            }
            catch (Exception ex)
            {
                // Any exception from the service calls, conversions or reports is passed to
                // LanzarError.
                Torbeto.Sim.Interfaz.Comun.SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Checks the selection, then the printer, then the copies box, in that order. For each
        /// selected sheet row it calls ProcesarImpresion, finds the last valid log entry and,
        /// unless imprimir_ficha is set, cancels that entry and registers a new one.
        /// </summary>
        void cmdPrintFicha_Click(object sender, System.EventArgs e)
        {

            if (this.grdFicha.SelectedRows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            

            if ((!ValidaImpresora()))
            {
                System.Windows.Forms.MessageBox.Show("La impresora no se encuentra configurada.", "Error:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // Only an empty value or exactly "0" is rejected here; text such as "00" or " 0 "
            // passes this check.
            if (this.ctlCopias.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("Ingrese el numero de copias a imprimir.", "Información:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                this.ctlCopias.Focus();
                return;
            }
            else
            {
                if (this.ctlCopias.Text == "0")
                {
                    System.Windows.Forms.MessageBox.Show("Ingrese el numero de copias a imprimir.", "Información:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    this.ctlCopias.Focus();
                    return;
                }
            }
            
            foreach (DataGridViewRow objFicha in this.grdFicha.SelectedRows)
            {
                int i = objFicha.Index;

                // The reload below uses m_tramite.NumeroTramite, so it relies on m_tramite as it
                // stands after this call.
                ProcesarImpresion(i, true, false, "F");

                int impresion_id_ultmo = 0;
                m_tramite = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeer(m_tramite.NumeroTramite, true);
                m_tramiteDuplicado = m_tramite;
                List<ImpresionRce> listaLogImp = null;
                // The log to search is chosen in order: the "P" list if it has entries, else the
                // "I" list, else ImpresionRceListar with "P". With "P" empty and "I" holding two
                // entries, the "I" list is used.
                List<ImpresionRce> listaLogImpPlastificado = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ImpresionRceListarNumTram("F", "P", m_tramite.NumeroTramite);
                List<ImpresionRce> listaLogImpImpreso = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ImpresionRceListarNumTram("F", "I", m_tramite.NumeroTramite);
                if (listaLogImpPlastificado.Count > 0)
                {
                    listaLogImp = listaLogImpPlastificado;
                }
                if (listaLogImpPlastificado.Count == 0 && listaLogImpImpreso.Count > 0)
                {
                    listaLogImp = listaLogImpImpreso;
                }
                
                if (listaLogImp == null)
                    listaLogImp = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ImpresionRceListar("F", "P", m_tramite.NumeroTramite);

                // This swap happens after the log lists are fetched, so the match below compares
                // log entries against the card procedure for duplicates and data-modification
                // procedures.
                if (m_tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                {
                    m_tramite = RetornaTramiteCarnet(m_tramite);
                }
                
                // Takes the first entry that is of type "F", is not cancelled, and whose procedure
                // number (read through TramiteLeer) equals m_tramite's. If none matches,
                // impresion_id_ultmo stays 0.
                foreach (ImpresionRce objLog in listaLogImp)
                {
                    Tramite objTramite = Interfaz.Comun.Globales.ServicioRemoto.TramiteLeer(objLog.NumeroTramite);
                    if (objTramite.NumeroTramite == m_tramite.NumeroTramite && objLog.Tipo == "F" && objLog.Anulado == false)
                    {
                        impresion_id_ultmo = objLog.IdImpresion;
                        break;
                    }
                }

                bool imprimir_ficha = false;

                ExoPagTramVulner exo = new ExoPagTramVulner();
                exo = Interfaz.Comun.Globales.ServicioRemoto.LeerExoDerPagTram(m_tramiteDuplicado.NumeroTramite);

                // The payment check runs only when all of these hold: no exemption exists, the
                // procedure type is INS_RCE, the person's category is none of the eight listed,
                // and that category's sigla is not "HUM". m_persona is not reloaded in this
                // method, so its current value is used.
                if (exo == null && m_tramiteDuplicado.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_humanitarios_DS_23 && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_humanitarios_PTL &&
                    m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_tuberculosis_DS_23 && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_tuberculosis_PTL &&
                    m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_seguridad_DS_23 && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Bajo_Convenio_seguridad_PTL && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Supervenientes_Convenio_humanitarios_DS_23 && m_persona.IdCalidad != (int)Torbeto.Sim.Comun.CalidadMigratoriaIMN.Supervenientes_Convenio_humanitarios_PTL &&
                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla != "HUM"
                    )
                {
                    // A missing payment under code "1872" sets imprimir_ficha, which skips
                    // cancelling and registering the log entry for this row.
                    Pagos objPago = new Pagos();
                    objPago = Interfaz.Comun.Globales.ServicioRemoto.PagosLeer(m_tramiteDuplicado.NumeroTramite, "1872");
                    if (objPago == null)
                        imprimir_ficha = true;
                }
            
                if (imprimir_ficha == false)
                {

                    ImpresionRce objImp = new ImpresionRce();
                    FichaInscripcion objFichaIns = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FichaInscripcionLeerPorNumeroTramite(m_tramite.NumeroTramite);
                    // The previous entry is cancelled using the sheet's IdFicha and the id found
                    // above, which may be 0, before the new entry is registered.
                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ImpresionRceAnularAnterior(objFichaIns.IdFicha, impresion_id_ultmo, "F");
                    objImp.IdMotivoImpresion = Convert.ToInt32(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_MOTIMPRE_TRAMITE"]);
                    // porque en el caso de los modificados se pasa el tramite anterior para control de las fichas
                    if (m_tramiteDuplicado.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramiteDuplicado))
                    {
                        objImp.NumeroTramite = m_tramiteDuplicado.NumeroTramite;
                    }
                    else
                    {                        
                        objImp.NumeroTramite = m_tramite.NumeroTramite;
                    }
                    objImp.Observaciones = "Ficha Impresa";
                    objImp.Tipo = "F";
                    // The new entry is linked to the sheet by IdFicha, marked with station, state
                    // "I" and not cancelled; its reason id comes from the ID_MOTIMPRE_TRAMITE
                    // master parameter.
                    objImp.IdRegistro = objFichaIns.IdFicha;
                    objImp.IdEstacion = Interfaz.Comun.Globales.EstacionActual.IdEstacion;
                    objImp.Estado = "I";
                    objImp.Anulado = false;
                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ImpresionRceRegistrar(objImp);
                    // Puts back the procedure reference saved before the swap, so the next row
                    // starts from the original procedure.
                    m_tramite = m_tramiteDuplicado;
                }
                
            }
            // Runs after the loop and removes every selected sheet row, including those whose log
            // entry was skipped; the copies box is then cleared.
            this.QuitarFilas("F", "");
            this.ctlCopias.Text = "";
        }
        /// <summary>
        /// Copies the image at index i of m_tramite.Imagenes into the ficha property for position
        /// code p. For example, "PD" fills ImagenHDP and "QI" fills ImagenHIQ. Any other code
        /// leaves ficha unchanged.
        /// </summary>
        private void CargarHuellas(ref FichaExtranjeroRpt ficha, string p, int i)
        {
            switch (p)
            {
                case "PD":
                    ficha.ImagenHDP = m_tramite.Imagenes[i].Imagen;
                    break;
                case "ID":
                    ficha.ImagenHDI = m_tramite.Imagenes[i].Imagen;
                    break;
                case "MD":
                    ficha.ImagenHDM = m_tramite.Imagenes[i].Imagen;
                    break;
                case "AD":
                    ficha.ImagenHDA = m_tramite.Imagenes[i].Imagen;
                    break;
                case "QD":
                    ficha.ImagenHDQ = m_tramite.Imagenes[i].Imagen;
                    break;
                case "PI":
                    ficha.ImagenHIP = m_tramite.Imagenes[i].Imagen;
                    break;
                case "II":
                    ficha.ImagenHII = m_tramite.Imagenes[i].Imagen;
                    break;
                case "MI":
                    ficha.ImagenHIM = m_tramite.Imagenes[i].Imagen;
                    break;
                case "AI":
                    ficha.ImagenHIA = m_tramite.Imagenes[i].Imagen;
                    break;
                case "QI":
                    ficha.ImagenHIQ = m_tramite.Imagenes[i].Imagen;
                    break;
            }
        }
        /// <summary>
        /// Calls ProcesarImpresion for each selected sheet row with false as the second argument.
        /// Unlike the print handler, it checks neither printer nor copies, writes no log entry and
        /// removes no rows.
        /// </summary>
        void cmdPreviewFicha_Click(object sender, System.EventArgs e)
        {
            if (this.grdFicha.SelectedRows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Seleccione uno o mas registros para imprimir.", "Atención:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            foreach (DataGridViewRow objFicha in this.grdFicha.SelectedRows)
            {
                int i = objFicha.Index;
                ProcesarImpresion(i, false, false, "F");
            }
        }
        #endregion
    }
}
