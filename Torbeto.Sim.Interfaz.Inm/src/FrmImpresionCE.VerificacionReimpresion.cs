/*
 * Decides whether a foreigner card (CE) may be printed for a procedure number, and records a
 * reprint when the card is already marked as printed. VerificarImpresionCE picks a branch by
 * procedure type. Each branch asks the operator to confirm, and only when the form's
 * volverImprimir flag is set does it ask for a reprint reason, void the previous active print
 * record and register a new pending one. The flag is read here and cleared on every path that
 * registers a reprint or cancels the reason dialog, so a later reprint needs it set again. The
 * file also holds row-removal button handlers and an image-to-bytes helper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz;
using Torbeto.Sim.Interfaz.Inm;
using System.Drawing.Printing;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using System.Drawing.Imaging;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCE : Form
    {
        #region Métodos
        /// <summary>
        /// Método usado para verificar si el CE ya fue impreso y registrar su reimpresión. 
        /// </summary>
        /// <param name="sNroTram">Número de trámite.</param>
        /// <returns>
        /// Retorna true si se puede continuar con la impresión, caso contrario retorna false.
        /// </returns>
        private bool VerificarImpresionCE(string sNroTram)
        {
            // Any exception from the remote service calls or dialogs is passed to
            // SimException.LanzarError and turns into false, so a failed lookup blocks printing
            // rather than allowing it.
            try
            {
                #region Primer Paso
                // This record is used only to dispatch on IdTipoTramite; the later branches read
                // the procedure again into their own variables.
                TramiteInm xtemp = Globales.ServicioRemoto.TramiteInmLeer(sNroTram, false);
                // Issuance, migratory-status change and CE expedition procedures own their card
                // directly, so the card is looked up by sNroTram itself with no resolution step.
                if (xtemp.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE || xtemp.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG || xtemp.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                {
                    CarnetExtranjeria cextranj = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(sNroTram);
                    // A procedure with no card record has nothing to reprint, so printing goes
                    // ahead without prompting.
                    if (cextranj == null)
                        return true;
                    if (cextranj.Impreso == true)
                    {
                        // Answering No stops the print (false), while answering Yes with
                        // volverImprimir unset lets the print continue (true) without recording
                        // any reprint.
                        DialogResult Result = MessageBox.Show("El CE del tramite " + sNroTram + " ya fue impreso anteriormente. \r\n¿Desea reimprimir?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Result == DialogResult.Yes)
                        {
                            if (volverImprimir)
                            {
                            #region RegIMpresion
                                ImpresionRce impresion = new ImpresionRce();
                                // Reasons are fetched with type "C", the same type code written
                                // into the new print record below.
                                List<MotivoImpresion> lstMotivoImpresion = Globales.ServicioRemoto.MotivoImpresionListar("C");
                                FrmListaSmall<MotivoImpresion> frm = new FrmListaSmall<MotivoImpresion>(lstMotivoImpresion, "Motivo de Reimpresión:");
                                frm.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Código", 50, 0));
                                frm.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                                // Cancelling the reason dialog aborts the print and clears
                                // volverImprimir.
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    // Stays 0 when no active matching print is found, and 0 is
                                    // then what ImpresionRceAnularAnterior receives as the print
                                    // to void.
                                    int iID = 0;
                                    // The card is read again here through m_tramite.NumeroTramite,
                                    // while the rest of this branch uses sNroTram.
                                    CarnetExtranjeria nc = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramite.NumeroTramite);
                                    List<ImpresionRce> impresionLista = new List<ImpresionRce>();
                                    // Prints are first searched by procedure number. Only when
                                    // that returns nothing are they listed by card id, so
                                    // impresionLista stays empty whenever impresionListaAnt has
                                    // entries.
                                    List<ImpresionRce> impresionListaAnt = Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "I", m_tramite.NumeroTramite);
                                    if (impresionListaAnt.Count == 0)
                                        impresionLista = Globales.ServicioRemoto.ImpresionRceListar("C", "I", nc.IdCarnet);
                                    if (impresionListaAnt.Count == 0)
                                    {
                                        foreach (ImpresionRce item in impresionLista)
                                        {
                                            // A print qualifies only if it belongs to this card,
                                            // is of type "C" and is not voided. In this branch the
                                            // first qualifying record wins in both loops.
                                            if (nc.IdCarnet == item.IdRegistro && item.Tipo == "C" && !item.Anulado)
                                            {
                                                iID = item.IdImpresion;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (ImpresionRce item in impresionListaAnt)
                                        {
                                            if (nc.IdCarnet == item.IdRegistro && item.Tipo == "C" && !item.Anulado)
                                            {
                                                iID = item.IdImpresion;
                                                break;
                                            }

                                        }
                                    }

                                    // The previous active print is voided before the new one is
                                    // registered, so the card keeps at most one non-voided "C"
                                    // print from this path.
                                    Globales.ServicioRemoto.ImpresionRceAnularAnterior(nc.IdCarnet, iID, "C");
                                    impresion.IdMotivoImpresion = frm.Result.IdMotivoImpresion;
                                    impresion.NumeroTramite = sNroTram;
                                    impresion.Observaciones = "Reimpresion de CE: " + frm.Result.Descripcion;
                                    impresion.Tipo = "C";
                                    impresion.IdRegistro = nc.IdCarnet;
                                    impresion.IdEstacion = Globales.EstacionActual.IdEstacion;
                                    // The reprint is stored with Estado "P", no void flag, the
                                    // current station and the printer name; the rest of the print
                                    // flow works from this pending record.
                                    impresion.Estado = "P";
                                    impresion.Anulado = false;
                                    impresion.NombreImpresora = NombreImpresora();
                                    Globales.ServicioRemoto.ImpresionRceRegistrar(impresion);

                                    if (volverImprimir)
                                    {
                                        char[] delimiter = new char[] { ',' };
                                        // ID_MOTIVO_GUARDA_FICHA is a comma-separated list of
                                        // reason ids compared as raw text. For example, with "3,7"
                                        // and a chosen reason of 7, the second entry matches and
                                        // RegistraFicha(true, "I") runs once. An entry written as
                                        // " 7" with a space would not match, because nothing is
                                        // trimmed.
                                        string[] arrMotivosGuarda = Globales.ParametroMaestro["ID_MOTIVO_GUARDA_FICHA"].Split(delimiter);
                                        foreach (string s in arrMotivosGuarda)
                                        {
                                            if (s == Convert.ToString(impresion.IdMotivoImpresion))
                                            {
                                                RegistraFicha(true, "I");
                                                break;
                                            }
                                        }
                                    }
                                    frm.Dispose();
                                    // Clearing the flag means a second call for the same card
                                    // prompts again but will not register another reprint unless
                                    // volverImprimir is set anew.
                                    volverImprimir = false;
                                    return true;
                                    #endregion
                                }
                                else
                                {
                                    volverImprimir = false;
                                    return false;
                                }
                            }
                            else
                                return true;
                        }
                        else
                            return false;
                    }
                }
                else if (xtemp.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                {
                    // El tramite es un tramite carné, si pertenece a otro tramite busca carné
                    Entidad.TramiteInm oTramiteInm_Carnet = new Entidad.TramiteInm();
                    // Duplicates and data-modification procedures do not hold the card themselves,
                    // so the procedure is re-read and then resolved through RetornaTramiteCarnet
                    // to the procedure that owns the card.
                    Entidad.TramiteInm oTramiteInm = new Entidad.TramiteInm();
                    oTramiteInm = Globales.ServicioRemoto.TramiteInmLeer(sNroTram, false);
                    oTramiteInm_Carnet = oTramiteInm;
                    // Repeats the branch test so oTramiteInm_Carnet falls back to the procedure
                    // itself when it does not resolve to another one.
                    if (oTramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || EsTramiteModificacionDatos(m_tramite))
                        oTramiteInm_Carnet = RetornaTramiteCarnet(oTramiteInm);
                    // The card is read through the resolved procedure, and sNroTram is used only
                    // in the message and in the new print record.
                    CarnetExtranjeria cextranj = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(oTramiteInm_Carnet.NumeroTramite);
                    if (cextranj == null)
                        return true;
                    // Only an already-printed card needs the reprint checks below; an unprinted
                    // one falls through to the final return true.
                    if (cextranj.Impreso == true)
                    {
                        //Valida Reimpresión Renovacion
                        if (xtemp.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE && ValidaReImpRenov(oTramiteInm_Carnet))
                            volverImprimir = true;
                        else if (!ValidaReImpDup(oTramiteInm_Carnet))
                        { volverImprimir = false; return true; }

                        DialogResult Result = MessageBox.Show("El CE del tramite " + sNroTram + " ya fue impreso anteriormente. \r\n¿Desea reimprimir?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Result == DialogResult.Yes)
                        {
                            if (volverImprimir)
                            {
                            #region RegIMpresion
                                ImpresionRce impresion = new ImpresionRce();
                                List<MotivoImpresion> lstMotivoImpresion = Globales.ServicioRemoto.MotivoImpresionListar("C");
                                // Same reason list and columns as the first branch, but the dialog
                                // is titled as a reactivation reason.
                                FrmListaSmall<MotivoImpresion> frm = new FrmListaSmall<MotivoImpresion>(lstMotivoImpresion, "Motivo de Reactivación:");
                                frm.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Código", 50, 0));
                                frm.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    int iID = 0;
                                    // Card identity comes from the resolved procedure, whereas the
                                    // print history below is looked up by m_tramite.NumeroTramite.
                                    CarnetExtranjeria nc = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(oTramiteInm_Carnet.NumeroTramite);
                                    List<ImpresionRce> impresionLista = new List<ImpresionRce>();
                                    List<ImpresionRce> impresionListaAnt = Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "I", m_tramite.NumeroTramite);
                                    if (impresionListaAnt.Count == 0)
                                        impresionLista = Globales.ServicioRemoto.ImpresionRceListar("C", "I", nc.IdCarnet);
                                    if (impresionListaAnt.Count == 0)
                                    {
                                        foreach (ImpresionRce item in impresionLista)
                                        {
                                            if (nc.IdCarnet == item.IdRegistro && item.Tipo == "C" && !item.Anulado)
                                            {
                                                iID = item.IdImpresion;
                                                break;
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // Unlike the first branch, this loop has no break, so when
                                        // several active prints of this card are listed by
                                        // procedure, the last one in the list is the one voided.
                                        foreach (ImpresionRce item in impresionListaAnt)
                                        {
                                            if (nc.IdCarnet == item.IdRegistro && item.Tipo == "C" && !item.Anulado)
                                            {
                                                iID = item.IdImpresion;
                                            }

                                        }
                                    }
                                    // Voids the previously selected print (or passes 0 if none
                                    // qualified) before the new pending record is written.
                                    Globales.ServicioRemoto.ImpresionRceAnularAnterior(nc.IdCarnet, iID, "C");
                                    impresion.IdMotivoImpresion = frm.Result.IdMotivoImpresion;
                                    impresion.NumeroTramite = sNroTram;
                                    impresion.Observaciones = "Reimpresion de CE: " + frm.Result.Descripcion;
                                    impresion.Tipo = "C";
                                    impresion.IdRegistro = nc.IdCarnet;
                                    impresion.IdEstacion = Globales.EstacionActual.IdEstacion;
                                    impresion.Estado = "P";
                                    impresion.Anulado = false;
                                    impresion.NombreImpresora = NombreImpresora();
                                    // In this branch no RegistraFicha call follows registration,
                                    // whatever reason was chosen.
                                    Globales.ServicioRemoto.ImpresionRceRegistrar(impresion);
                                    frm.Dispose();
                                    // Clearing the flag after a successful registration means the
                                    // next call will not register again unless the flag is set
                                    // once more.
                                    volverImprimir = false;
                                    oTramiteInm_Carnet = oTramiteInm;
                                    return true;
                                }
                                else
                                {
                                    oTramiteInm_Carnet = oTramiteInm;
                                    volverImprimir = false;
                                    return false;
                                }
                                #endregion
                            }
                            else
                            {

                                oTramiteInm_Carnet = oTramiteInm;
                                return true;
                            }
                        }
                        else
                        {

                            oTramiteInm_Carnet = oTramiteInm;
                            return false;
                        }
                    }
                }
                else if (xtemp.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                {
                    // El tramite es un tramite carné, si pertenece a otro tramite busca carné
                    Entidad.TramiteInm oTramiteInm_Carnet = new Entidad.TramiteInm();
                    Entidad.TramiteInm oTramiteInm = new Entidad.TramiteInm();
                    oTramiteInm = Globales.ServicioRemoto.TramiteInmLeer(sNroTram, false);
                    oTramiteInm_Carnet = oTramiteInm;
                    // Renewal procedures are always resolved to the procedure holding the card
                    // before the card is read.
                    if (oTramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                        oTramiteInm_Carnet = RetornaTramiteCarnet(oTramiteInm);
                    CarnetExtranjeria cextranj = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(oTramiteInm_Carnet.NumeroTramite);
                    if (cextranj == null)
                        return true;
                    if (cextranj.Impreso == true)
                    {
                        // Renewals here are checked only with ValidaReImpDup; on failure they
                        // print without a prompt and with the flag cleared, otherwise
                        // volverImprimir keeps its current value.
                        if (!ValidaReImpDup(oTramiteInm_Carnet))
                        { volverImprimir = false; return true; }

                        DialogResult Result = MessageBox.Show("El CE del tramite " + sNroTram + " ya fue impreso anteriormente. \r\n¿Desea reimprimir?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Result == DialogResult.Yes)
                        {
                            if (volverImprimir)
                            {
                            #region RegIMpresion
                                ImpresionRce impresion = new ImpresionRce();
                                List<MotivoImpresion> lstMotivoImpresion = Globales.ServicioRemoto.MotivoImpresionListar("C");
                                // The reason list, columns and reactivation title are the same as
                                // in the duplicate branch.
                                FrmListaSmall<MotivoImpresion> frm = new FrmListaSmall<MotivoImpresion>(lstMotivoImpresion, "Motivo de Reactivación:");
                                frm.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Código", 50, 0));
                                frm.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    int iID = 0;
                                    CarnetExtranjeria nc = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(oTramiteInm_Carnet.NumeroTramite);
                                    List<ImpresionRce> impresionLista = new List<ImpresionRce>();
                                    // History is listed by m_tramite.NumeroTramite first and by
                                    // card id only when that list is empty.
                                    List<ImpresionRce> impresionListaAnt = Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "I", m_tramite.NumeroTramite);
                                    if (impresionListaAnt.Count == 0)
                                        impresionLista = Globales.ServicioRemoto.ImpresionRceListar("C", "I", nc.IdCarnet);
                                    if (impresionListaAnt.Count == 0)
                                    {
                                        foreach (ImpresionRce item in impresionLista)
                                        {
                                            if (nc.IdCarnet == item.IdRegistro && item.Tipo == "C" && !item.Anulado)
                                            {
                                                iID = item.IdImpresion;
                                                break;
                                            }

                                        }
                                    }
                                    else
                                    {
                                        foreach (ImpresionRce item in impresionListaAnt)
                                        {
                                            // No break here either, so the last active matching
                                            // print in the procedure list is chosen.
                                            if (nc.IdCarnet == item.IdRegistro && item.Tipo == "C" && !item.Anulado)
                                            {
                                                iID = item.IdImpresion;
                                            }

                                        }
                                    }
                                    // The chosen earlier print, or id 0 when none matched, is
                                    // voided before the pending reprint is stored.
                                    Globales.ServicioRemoto.ImpresionRceAnularAnterior(nc.IdCarnet, iID, "C");
                                    impresion.IdMotivoImpresion = frm.Result.IdMotivoImpresion;
                                    impresion.NumeroTramite = sNroTram;
                                    impresion.Observaciones = "Reimpresion de CE: " + frm.Result.Descripcion;
                                    impresion.Tipo = "C";
                                    impresion.IdRegistro = nc.IdCarnet;
                                    impresion.IdEstacion = Globales.EstacionActual.IdEstacion;
                                    impresion.Estado = "P";
                                    impresion.Anulado = false;
                                    impresion.NombreImpresora = NombreImpresora();
                                    // As in the duplicate branch, registration here is not
                                    // followed by a RegistraFicha call.
                                    Globales.ServicioRemoto.ImpresionRceRegistrar(impresion);
                                    frm.Dispose();
                                    // Clearing the flag makes a further reprint depend on
                                    // volverImprimir being set again.
                                    volverImprimir = false;
                                    oTramiteInm_Carnet = oTramiteInm;
                                    return true;
                                #endregion
                                }
                                else
                                {
                                    oTramiteInm_Carnet = oTramiteInm;
                                    volverImprimir = false;
                                    return false;
                                }
                            }
                            else
                            {

                                oTramiteInm_Carnet = oTramiteInm;
                                return true;
                            }
                        }
                        else
                        {

                            oTramiteInm_Carnet = oTramiteInm;
                            return false;
                        }
                    }
                }
                #endregion
                // Reached by procedure types outside the three branches and by cards not yet
                // marked printed in the last two branches, all of which may print.
                return true;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// Evento Click Botón Remover Fila Ficha. 
        /// </summary>
        private void cmdRemoveFicha_Click(object sender, EventArgs e)
        {
            // Passes type "F" with an empty second argument to QuitarFilas, the same helper the CE
            // button calls with "C".
            QuitarFilas("F","");
        }
        /// <summary>
        /// Evento Click Botón Remover Fila CE.
        /// </summary>
        private void cmdRemoveCE_Click(object sender, EventArgs e)
        {
            // Same removal helper as the ficha button, but with type "C" and an empty second
            // argument.
            QuitarFilas("C","");
        }
        /// <summary>
        /// Método usado para convertir un Imagen en Arreglo de Bytes. 
        /// </summary>
        /// <param name="img">Variable con la imagen que se convertirá.</param>
        /// <returns>Retorna el arreglo de bytes de la imagen.</returns>
        public static byte[] ImageToByte(Image img)
        {
            // ImageConverter produces the encoded image bytes, and the cast gives those bytes to
            // the caller as a byte array.
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }
        #endregion

    }
}
