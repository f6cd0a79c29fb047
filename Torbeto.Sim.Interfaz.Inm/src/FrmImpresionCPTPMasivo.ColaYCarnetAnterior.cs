/*
 * Sends each queued procedure in the form's queue grid to its next stage and registers a card
 * pre-print for it, then binds the same rows to the printing grid and enables preview and print.
 * The helper methods query the remote service for a person's cards, migratory movements, work
 * restrictions, print records, official documents and stage history. The form fields cleared by
 * LimpiarClick hold the currently loaded procedure, person and duplicate state.
 * GrabarPreImpresionCPTP relies on EtapaImpresion, FechaAproRD and the remote pre-print call, and
 * is run per row after that row's stage is registered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Gma.QrCodeNet.Encoding;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCPTPMasivo : System.Windows.Forms.Form
    {
        private void cmdEnviarCola_Click(object sender, EventArgs e)
        {
            // Cell 1 of each queue row holds the procedure number used for lookups, while cell 0
            // is only shown in the error message.
            foreach (DataGridViewRow row in dgvTramCola.Rows)
            {
                int nr = row.Index;

                TramiteInm TramCola = Globales.ServicioRemoto.TramiteInmLeer(dgvTramCola.Rows[nr].Cells[1].Value.ToString(), true);
                EtapaTramiteInm etapaActual = EtapaActual(TramCola);
                EtapaTipoTramite etapasigte = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(TramCola.IdTipoTramite, etapaActual.IdEtapa);
                // The new stage keeps the current stage's guarantor and representative and records
                // the current stage id as its predecessor, so the history chains forward by one
                // step.
                EtapaTramiteInm etapa = new EtapaTramiteInm(TramCola.NumeroTramite, etapasigte.IdEtapa, Globales.DependenciaConfigurada, null, "I", etapaActual.IdGarante, etapaActual.IdRepresentante, null, etapaActual.IdEtapa, "", true);
                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa);
                // The stage is already registered when pre-printing runs, so a failure here only
                // shows a message and the loop continues with the next row.
                if (!GrabarPreImpresionCPTP(TramCola))
                {
                    MessageBox.Show("Se produjo un error en el registro del trámite número " + dgvTramCola.Rows[nr].Cells[0].Value.ToString() + "\r\n . Verificar", "Observación:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }

            // The print grid shares the queue's data source; of columns 0 to 13 only column 3
            // (width 100) and column 5 (width 310) stay visible.
            grdColaCE.DataSource = dgvTramCola.DataSource;
            grdColaCE.Columns[0].Visible = false;
            grdColaCE.Columns[1].Visible = false;
            grdColaCE.Columns[2].Visible = false;
            grdColaCE.Columns[3].Width = 100;
            grdColaCE.Columns[4].Visible = false;
            grdColaCE.Columns[5].Width = 310;
            grdColaCE.Columns[6].Visible = false;
            grdColaCE.Columns[7].Visible = false;
            grdColaCE.Columns[8].Visible = false;
            grdColaCE.Columns[9].Visible = false;
            grdColaCE.Columns[10].Visible = false;
            grdColaCE.Columns[11].Visible = false;
            grdColaCE.Columns[12].Visible = false;
            grdColaCE.Columns[13].Visible = false;

            lblCantCE.Text = grdColaCE.Rows.Count.ToString();

            cmdPreviewCE.Enabled = true;
            cmdPrintCE.Enabled = true;
        }


        private void FrmImpresionCPTPMasivo_Load(object sender, EventArgs e)
        {
            // Reads row 0 directly, so the queue must already hold at least one row when the form
            // loads.
            ctlNroTramite.Text = dgvTramCola.Rows[0].Cells[1].Value.ToString();
        }

        #region Métodos
        /// <summary>
        /// Returns the first delivered and printed card whose inscription date matches the latest
        /// annulled card and which is not the card tied to this procedure, or an empty string when
        /// none matches.
        /// </summary>
        private string NumeroCarnetAnteriorRecarnet(TramiteInm tramiteINM)
        {
            string num = "";
            List<CarnetExtranjeria> cmig = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona);
            CarnetExtranjeria numtram = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteINM.NumeroTramite);
            // The card list is fetched a second time here, and the latest annulled card from it
            // sets the inscription date to match.
            CarnetExtranjeria cmigold = CarnetOlds(Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(tramiteINM.IdPersona));

            if (cmig.Count > 0)
            {
                foreach (CarnetExtranjeria item in cmig)
                {
                    if (item.Entregado == true && item.Impreso == true && cmigold.FechaInscripcion == item.FechaInscripcion && (numtram == null || item.NumeroCarnet != numtram.NumeroCarnet))
                    {
                        num = item.NumeroCarnet;
                        return num;
                    }

                }

            }
            return num;
        }



        /// <summary>
        /// Returns the id of the first movement in list order on the same calendar day as the given
        /// date, ignoring the time of day, or an empty string when none matches.
        /// </summary>
        private string IdMovMigra(TramiteInm tramiteINM, DateTime fecha)
        {
            string num = "";
            List<MovMigra> ListaMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersona(tramiteINM.IdPersona);
            if (ListaMovMigra.Count > 0)
            {
                foreach (MovMigra item in ListaMovMigra)
                {
                    if (item.FechaControl.Date == fecha.Date)
                    {
                        num = item.IdMovMigratorio;
                        return num;
                    }

                }

            }
            return num;
        }

        /// <summary>
        /// The prohibition flag of the person's migratory status decides first; only when it is not
        /// set does the registry inscription's own flag count.
        /// </summary>
        private bool NoAutorizadoTrabajar(TramiteInm m_tramite, Persona m_persona)
        {
            bool Noautorizado = false;
            InscripcionRce trab;


            trab = Globales.ServicioRemoto.InscripcionRceLeer(m_tramite.NumeroTramite, false);
            if (Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].ProhTrab == true)
            {
                Noautorizado = true;
                return Noautorizado;
            }
            else
            {
                // With no inscription, or a flag that is neither true nor false, the result stays
                // false.
                if (trab != null)
                {
                    if (trab.ProhTrab == true)
                    {
                        Noautorizado = true;
                        return Noautorizado;
                    }
                    else if (trab.ProhTrab == false)
                    {
                        Noautorizado = false;
                        return Noautorizado;
                    }
                }
            }
            return Noautorizado;
        }

        /// <summary>
        /// The print records are listed for the form field m_tramiteDuplicado rather than the
        /// argument, so that field must be set before this runs.
        /// </summary>
        private bool ValidaReImpDup(TramiteInm InsDuplicado)
        {
            bool Bimpreso = false;
            CarnetExtranjeria c = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            CarnetExtranjeria cmig = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(InsDuplicado.NumeroTramite);
            List<ImpresionRce> lstImpresion = Globales.ServicioRemoto.ImpresionRceListarNumTram("C", "I", m_tramiteDuplicado.NumeroTramite);
            foreach (ImpresionRce item in lstImpresion)
            {
                // A print counts only if it is an active card print in state "I" whose record id
                // equals the card id of this procedure.
                if (cmig.IdCarnet == item.IdRegistro && item.Tipo == "C" && item.Anulado == false && item.Estado == "I")
                {
                    Bimpreso = true;
                    break;
                }
            }
            return Bimpreso;
        }

        /// <summary>
        /// Keeps the annulled card with the latest inscription date; on equal dates the later one
        /// in the list wins because of the &gt;= test.
        /// </summary>
        private CarnetExtranjeria CarnetOlds(List<CarnetExtranjeria> lista)
        {
            // This blank instance is what gets returned when the list holds no annulled card.
            CarnetExtranjeria CEolds = new CarnetExtranjeria();
            for (int h = 0; h < lista.Count; h++)
            {
                if (lista[h].FechaInscripcion >= CEolds.FechaInscripcion)
                {
                    if (lista[h].Anulado == true)
                    {
                        CEolds = lista[h];
                    }
                }
            }
            return CEolds;
        }

        /// <summary>
        /// Two passes: the first finds the latest non-annulled card, the second the latest annulled
        /// card whose number differs from it.
        /// </summary>
        private CarnetExtranjeria SegundoCarnetOlds(List<CarnetExtranjeria> lista)
        {

            CarnetExtranjeria CEolds = new CarnetExtranjeria();
            CarnetExtranjeria CEnew = new CarnetExtranjeria();
            for (int h = 0; h < lista.Count; h++)
            {
                if (lista[h].FechaInscripcion >= CEnew.FechaInscripcion)
                {
                    if (lista[h].Anulado == false)
                    {
                        CEnew = lista[h];
                    }

                }
            }
            for (int h = 0; h < lista.Count; h++)
            {
                if (lista[h].FechaInscripcion >= CEolds.FechaInscripcion)
                {
                    if (lista[h].Anulado == true && lista[h].NumeroCarnet != CEnew.NumeroCarnet)
                    {
                        CEolds = lista[h];
                    }
                }
            }
            return CEolds;
        }

        /// <summary>
        /// Resets the loaded procedure, person and duplicate state fields along with every data
        /// label and picture so the next lookup starts empty.
        /// </summary>
        private void LimpiarClick()
        {

            m_idTramite = "";
            m_tramite = null;
            m_persona = null;
            m_tramiteDuplicado = null;
            m_idTramite = "";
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
            // The back-side labels are set back to their captions instead of being emptied.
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
            ctlNroTramite.Focus();
            lblDep_Prov.Text = "";
            lblDistrito.Text = "";
            lblDireccion.Text = "";
            lblDirec2.Text = "";
            lblConvenios.Text = "";
            TipMadreT.Text = "";
            NomMadUsuMenEdadT.Text = "";
            DocMadUsuMenEdadT.Text = "";
            NumDocMadUsMeEdT.Text = "";
            TipPadreT.Text = "";
            NomPadUsuMenEdadT.Text = "";
            DocPadUsuMenEdadT.Text = "";
            NumDocPadUsMeEdT.Text = "";

        }

        /// <summary>
        /// Returns the send date of the first document in list order whose id is one of the six
        /// resolution codes, so list order decides the result, not the order of these checks;
        /// returns null when none is present.
        /// </summary>
        private DateTime? FechaAproRD(TramiteInm tramiteCC)
        {
            List<DocumentoOficial> lstDocOficial = new List<DocumentoOficial>();
            lstDocOficial = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(tramiteCC.NumeroTramite);
            foreach (DocumentoOficial item in lstDocOficial)
            {
                if (item.IdDocumento == "RDI")
                {
                    return item.FechaEnvio;
                }
                if (item.IdDocumento == "RIN")
                {
                    return item.FechaEnvio;
                }
                if (item.IdDocumento == "RGE")
                {
                    return item.FechaEnvio;
                }
                if (item.IdDocumento == "RGV")
                {
                    return item.FechaEnvio;
                }
                if (item.IdDocumento == "RGT")
                {
                    return item.FechaEnvio;
                }
                if (item.IdDocumento == "RGP")
                {
                    return item.FechaEnvio;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the last stage in the list as the current one; an empty list makes the index
        /// access fail, and the exception is passed to SimException.LanzarError before null is
        /// returned.
        /// </summary>
        private EtapaTramiteInm CargarEtapaActual(TramiteInm m_tramiteInm)
        {
            try
            {
                List<EtapaTramiteInm> listaEtapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
                EtapaTramiteInm etapa;
                int ultimo;

                ultimo = listaEtapas.Count;
                etapa = listaEtapas[ultimo - 1];

                return etapa;

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }
        }

        /// <summary>
        /// Maps a two-letter finger code to its Spanish name; any other code gives an empty string.
        /// </summary>
        private string NombreDedo(string idDedo)
        {
            string dedo = "";
            switch (idDedo)
            {
                case "PD":
                    dedo = "Pulgar Derecho";
                    break;
                case "ID":
                    dedo = "Índice Derecho";
                    break;
                case "MD":
                    dedo = "Medio Derecho";
                    break;
                case "AD":
                    dedo = "Anular Derecho";
                    break;
                case "QD":
                    dedo = "Meñique Derecho";
                    break;
                case "PI":
                    dedo = "Pulgar Izquierdo";
                    break;
                case "II":
                    dedo = "Índice Izquierdo";
                    break;
                case "MI":
                    dedo = "Medio Izquierdo";
                    break;
                case "AI":
                    dedo = "Anular Izquierdo";
                    break;
                case "QI":
                    dedo = "Meñique Izquierdo";
                    break;
            }
            return dedo;
        }

        /// <summary>
        /// True when any registered stage equals the configured ID_ETAPA_IMPRESION parameter; the
        /// parameter is parsed again for each stage.
        /// </summary>
        private bool EtapaImpresion(TramiteInm nrotramite1)

        {
            bool res = false;
            List<EtapaTramiteInm> listaetapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(nrotramite1.NumeroTramite);
            if (listaetapa.Count > 0)
            {
                foreach (EtapaTramiteInm etapant in listaetapa)
                {
                    if (etapant.IdEtapa == int.Parse(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                    {
                        res = true;
                        return res;
                    }

                }

            }
            return res;
        }

        /// <summary>
        /// Returns true both when the pre-print is registered and when the procedure never reached
        /// the print stage, so only an exception yields false.
        /// </summary>
        private bool GrabarPreImpresionCPTP(TramiteInm nrotramite)
        {
            try
            {
                if (EtapaImpresion(nrotramite))
                {
                    CarnetPTP c = new CarnetPTP();

                    c.NumeroTramite = nrotramite.NumeroTramite;

                    // With no approval document, FechaAproRD returns null and Convert.ToDateTime
                    // turns it into DateTime.MinValue.
                    c.FechaInscripcion = Convert.ToDateTime(FechaAproRD(nrotramite));
                    // The expiry is exactly one year after the approval date, found through a
                    // second remote call.
                    c.FechaVenc = Convert.ToDateTime(FechaAproRD(nrotramite)).AddYears(1);



                    Globales.ServicioRemoto.TramiteInmPreImpresionCPTP(c, Globales.DependenciaConfigurada);
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The error is handed to SimException.LanzarError and false is returned, which
                // makes the caller show its per-procedure message.
                SimException.LanzarError(ex);
                return false;
            }
        }
        #endregion

        private void picAnverso_Click(object sender, EventArgs e)
        {

        }
    }
}
