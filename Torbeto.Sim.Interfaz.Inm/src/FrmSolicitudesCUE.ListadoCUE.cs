/*
 * Handles the right-click, filter-clearing and cell-click events of the CUE request grid, as one
 * part of a partial form. A right-click opens the reassignment context menu only when the user has
 * reassignment permission, taken either from the cached G_nPermisoReasigUsu_CUE or from the remote
 * service. A cell click branches on the column name. The analysis image column runs a chain of
 * remote checks and may claim the request for the current operator: it writes a stage history
 * record first and then updates the request. It then opens the fingerprint and reasons dialog,
 * whose result is kept in t_Motivos_M. The two other columns open a sworn identity declaration
 * viewer or a foreign-person editor. A failed check shows a message box and returns early, so the
 * remote writes that follow it never run.
 */
#region USING
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

using DocumentFormat.OpenXml.Packaging;

#endregion USING
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE : Form
    {
        /// <summary>
        /// Handles only right-button clicks on data rows; RowIndex -1 is the column header and is
        /// ignored. The row is selected and its index is kept in DgSolicitudCUE_filaSeleccionada
        /// before the menu opens, so the menu refers to the row that was clicked, not the
        /// previously selected one.
        /// </summary>
        private void DgSolicitudCUE_CellMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex > -1)
            {
                // A cached flag of 1 skips the round trip to the service. Any other value falls
                // through to a live check of the PERM_REASIG_USU_SOLI_CUE permission, which
                // repeats the same select-store-show steps when it passes.
                if (this.G_nPermisoReasigUsu_CUE == 1)
                {
                    DgSolicitudCUE.Rows[e.RowIndex].Selected = true;
                    this.DgSolicitudCUE_filaSeleccionada = e.RowIndex;
                    contextMenuStrip2.Show(Cursor.Position.X, Cursor.Position.Y);
                }
                else
                {
                    bool PermReasigUsu_CUE = Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PERM_REASIG_USU_SOLI_CUE", false, true);
                    if (PermReasigUsu_CUE)
                    {
                        DgSolicitudCUE.Rows[e.RowIndex].Selected = true;
                        this.DgSolicitudCUE_filaSeleccionada = e.RowIndex;
                        contextMenuStrip2.Show(Cursor.Position.X, Cursor.Position.Y);
                    }
                }
            }
        }

        /// <summary>
        /// The state filter only applies to the ANALISIS stage. Any other stage disables the state
        /// combo and resets it to the first item, so a state chosen earlier does not silently stay
        /// in the filter.
        /// </summary>
        private void cmbEtapaCUE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbEtapaCUE.SelectedItem.ToString() == "ANALISIS")
            { cmbEstadoCUE.Enabled = true; }
            else
            { cmbEstadoCUE.Enabled = false; cmbEstadoCUE.SelectedIndex = 0; }
        }

        private void btnLimpiarCUE_Click(object sender, EventArgs e)
        {
            Limpiar_ListadoCUE();
        }
        private void btnLimpiarCUE_DP_Click(object sender, EventArgs e)
        {
            Limpiar_ListadoCUE_DP();
        }

        /// <summary>
        /// Resets the date-range search tab: it clears quick search and the selected request,
        /// reloads the counters, empties the grid, sets both dates to the service's current date
        /// and sets every filter combo to its first item.
        /// </summary>
        private void Limpiar_ListadoCUE()
        {
            ctlBusquedaRapida.Text = "";

            oSolicitudCUE_Seleccionado = null;

            CargaCantidadesAnalisis_SolicitudCUE();
            // DataSource is cleared first because DataGridView.Rows.Clear throws on a data-bound
            // grid; the order of these two lines matters.
            DgSolicitudCUE.DataSource = null;
            DgSolicitudCUE.Rows.Clear();
            // Both ends of the range use the server clock rather than the local machine clock, so
            // a cleared search covers the server's current day.
            dtpFechaInicio.Text = Globales.ServicioRemoto.FechaActual().ToString();
            dtpFechaFin.Text = Globales.ServicioRemoto.FechaActual().ToString();

            cmbEtapaCUE.SelectedIndex = 0;
            cmbEstadoCUE.SelectedIndex = 0;
            cmbPrioridadCUE.SelectedIndex = 0;
            cmbTipoTramiteCUE.SelectedIndex = 0;
            cmbConfRectCUE.SelectedIndex = 0;
            chkSolicitudCUE_Uniones.Checked = false;
        }

        /// <summary>
        /// Resets the personal-data search tab. It shares the selection reset, counter reload and
        /// grid clearing with Limpiar_ListadoCUE but clears the document and name fields instead of
        /// the dates and combos. The nationality code and label are set back to the literal values
        /// NNN and &lt;NO DEFINIDO&gt;.
        /// </summary>
        private void Limpiar_ListadoCUE_DP()
        {
            oSolicitudCUE_Seleccionado = null;

            CargaCantidadesAnalisis_SolicitudCUE();
            DgSolicitudCUE.DataSource = null;
            DgSolicitudCUE.Rows.Clear();

            ctlTipoDocumentoCUE.SelectedIndex = 0;
            txtNumDocumentoCUE.Text = "";
            txtNombreCUE.Text = "";
            txtPrimerApellidoCUE.Text = "";
            txtSegundoApellidoCUE.Text = "";
            ctlCodNacionalidad.Text = "NNN";
            this.ctlNacionalidad.Text = "<NO DEFINIDO>";
        }

        /// <summary>
        /// Dispatches on the clicked column name through three independent checks; each also
        /// requires a data row (RowIndex other than -1). The analysis column acts on e.RowIndex,
        /// while the declaration and person columns read CurrentRow.
        /// </summary>
        private void DgSolicitudCUE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DgSolicitudCUE.Columns[e.ColumnIndex].Name == "ImagAnalisisSolCUE" && Convert.ToInt32(DgSolicitudCUE.CurrentCell.ColumnIndex) != -1 && e.RowIndex != -1)
            {
                // These values come from the grid row as loaded, which may be stale by now. The
                // claim and ownership decisions below therefore re-read the request from the
                // service before acting.
                int nIdSolicitudCUE = Convert.ToInt32(DgSolicitudCUE.Rows[e.RowIndex].Cells["nIdSolicitudCUEB"].Value.ToString());
                string snNumSolicitudCUE = DgSolicitudCUE.Rows[e.RowIndex].Cells["sNumSolicitudCUEB"].Value.ToString();
                string snNombreUsuario = DgSolicitudCUE.Rows[e.RowIndex].Cells["sNombreUsuarioB"].Value.ToString();
                int sOpera = Convert.ToInt32(DgSolicitudCUE.Rows[e.RowIndex].Cells["nIdOperadorB"].Value);
                // The branch is chosen by comparing the row's operator with the logged-in one.
                // Example: the row shows NO ASIGNADO, so the claim path runs; the row shows
                // operator 15 and the user is 15, so the own-request path runs; any other
                // combination only shows a message.
                int UsuarioOpera = Globales.UsuarioActual.IdOperador;
                string NumeroTramite = DgSolicitudCUE.Rows[e.RowIndex].Cells["sNumeroTramiteB"].Value.ToString();
                string sEtapa = DgSolicitudCUE.Rows[e.RowIndex].Cells["sEtapa"].Value.ToString();

                // 1ro. ASIGNO EL TRAMITE AL ANALISTA

                if (snNombreUsuario == "NO ASIGNADO")
                {
                    // Answering No returns immediately with no remote call, and the counter reload
                    // at the end is skipped as well.
                    var respuesta = MessageBox.Show("¿Está seguro de asignarse la Solicitud CUE: '" + snNumSolicitudCUE + "', para su Análisis ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (respuesta == DialogResult.Yes)
                    {
                        // Busco el ID del historico de la Solicitud CUE del operador y etapa, antes de que se registre un nuevo histórico
                        List<SolicitudCUE> lstSolcitudEtapaAnterior = new List<SolicitudCUE>();
                        SolicitudCUE osElemSolCueAntes = new SolicitudCUE();
                        osElemSolCueAntes.sTipo = "19";
                        osElemSolCueAntes.sNumeroTramite = NumeroTramite;
                        osElemSolCueAntes.nIdSolicitudCUE = nIdSolicitudCUE;
                        // Query type 19 takes a snapshot of the request before any history is
                        // written. Its nIdEtapaCUE becomes the previous stage of the new history
                        // record, and its nIdOperadorCUE becomes the previous operator in the
                        // update. Both process flags must equal 1 before the request can be
                        // claimed.
                        lstSolcitudEtapaAnterior = Globales.ServicioRemoto.Obt_SolicitudCUE_Lista_Tramite(osElemSolCueAntes);
                        if (lstSolcitudEtapaAnterior[0].nProcesoCoincidencias != 1 || lstSolcitudEtapaAnterior[0].nProcesoHuellas != 1)
                        {
                            MessageBox.Show("No podrá asignarse la Solicitud CUE: " + snNumSolicitudCUE + ", hasta que el Sistema termine el proceso interno de personas coincidentes con los datos registrados desde la 'Agencia Digital' de Migraciones.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // Verifico que la Solicitud CUE, aún sigue sin asignar.
                        List<SolicitudCUE> lstSolVerifUsu = new List<SolicitudCUE>();
                        SolicitudCUE osVerifUsu = new SolicitudCUE();
                        osVerifUsu.sTipo = "25";
                        osVerifUsu.nIdSolicitudCUE = nIdSolicitudCUE;
                        // Query type 25 re-reads the current operator so that two analysts
                        // clicking the same stale row cannot both claim it. Any value other than
                        // 4398 is treated as already claimed, and the user is told to search
                        // again.
                        lstSolVerifUsu = Globales.ServicioRemoto.Obt_SolicitudCUE_Lista_Tramite(osVerifUsu);
                        if (lstSolVerifUsu[0].nIdOperadorCUE != 4398)
                        {
                            MessageBox.Show("No podrá asignarse la Solicitud CUE: " + snNumSolicitudCUE + ", porque ya ha sido registrado por otro 'Usuario'. Botón 'Buscar'.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // Verifico todas las coincidencias en la Solicitud CUE
                        SolicitudCUE osconincidencias = new SolicitudCUE();
                        SolicitudCUE osElemSolCuecoinc = new SolicitudCUE();
                        osElemSolCuecoinc.sTipo = "22";
                        osElemSolCuecoinc.sNumeroTramite = NumeroTramite;
                        osElemSolCuecoinc.nIdSolicitudCUE = nIdSolicitudCUE;
                        // The limit is strict: a total of 8000 passes and 8001 blocks the claim,
                        // showing the actual count in the message.
                        osconincidencias = Globales.ServicioRemoto.ObtenerSolicitudCUE(osElemSolCuecoinc);
                        if (osconincidencias.Coincidencias_Total_Count > 8000)
                        {
                            MessageBox.Show("En la Solicitud CUE: " + snNumSolicitudCUE + ", se ha registrado más de 8000 coincidencias de personas registradas, con un total de: " + osconincidencias.Coincidencias_Total_Count + ". Consultar con el área de OTIC.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // consulto si la Solciitud CUE, tiene datos asociados
                        List<SolicitudCUE> lstSolcitudEtapa = new List<SolicitudCUE>();
                        SolicitudCUE osElemSolCue = new SolicitudCUE();
                        osElemSolCue.sTipo = "18";
                        osElemSolCue.sNumeroTramite = NumeroTramite;
                        osElemSolCue.nIdSolicitudCUE = nIdSolicitudCUE;
                        lstSolcitudEtapa = Globales.ServicioRemoto.ObtenerEtapaSolicitudCUE_Lista(osElemSolCue);

                        // actualizo la etapa de la Solicitud CUE
                        SolicitudCUE oSolicitudCUEHistorico = new SolicitudCUE();
                        // Builds a history record for stage 2 with state I, started now by the
                        // current operator and with no end time. The previous stage comes from the
                        // type 19 snapshot. The history write comes before the request update.
                        oSolicitudCUEHistorico.sTipo = "05";
                        oSolicitudCUEHistorico.nIdEtapaCUE = 2;
                        oSolicitudCUEHistorico.dFechaHoraInicio = Globales.ServicioRemoto.FechaActual();
                        oSolicitudCUEHistorico.dFechaHoraFin = null;
                        oSolicitudCUEHistorico.nIdUsrInicia = UsuarioOpera;
                        oSolicitudCUEHistorico.nIdUsrFinaliza = 0;
                        oSolicitudCUEHistorico.nIdEtapaCUEAnterior = lstSolcitudEtapaAnterior[0].nIdEtapaCUE;
                        oSolicitudCUEHistorico.nIdSesion = 0;
                        oSolicitudCUEHistorico.dFechaHoraAud = Globales.ServicioRemoto.FechaActual();
                        oSolicitudCUEHistorico.sIdDependencia = this.nombredepend.IdDependencia;
                        oSolicitudCUEHistorico.bActivo = true;
                        oSolicitudCUEHistorico.sNumeroTramite = NumeroTramite;
                        oSolicitudCUEHistorico.sEstado = "I";
                        oSolicitudCUEHistorico.nIdSolObsCUE = 0;
                        oSolicitudCUEHistorico.nIdSolicitudCUE = nIdSolicitudCUE;
                        // The integer returned by the history registration is first put into
                        // nIdEtapaSoliCUE of the update. That value is replaced below by the one
                        // re-read from the history list.
                        int val = Globales.ServicioRemoto.Registrar_Etapa_SolicitudCUE(oSolicitudCUEHistorico); ;

                        // actualizo la Solictud CUE
                        SolicitudCUE oSolicitudCUE = new SolicitudCUE();
                        // Update type 04 assigns the request to the current operator at stage 2,
                        // state I, and includes the current session id from the service.
                        oSolicitudCUE.sTipo = "04";
                        oSolicitudCUE.nIdSolicitudCUE = nIdSolicitudCUE;
                        oSolicitudCUE.nIdOperadorCUE = UsuarioOpera;
                        oSolicitudCUE.nIdEtapaCUE = 2;
                        oSolicitudCUE.sEstadoActualSoliCUE = "I"; // Analisis de Solicitud CUE
                        oSolicitudCUE.nIdSesion = Globales.ServicioRemoto.ObtenerSesionActual().IdSesion;
                        oSolicitudCUE.nNuevaEtapa = 1;
                        oSolicitudCUE.nIdEtapaSoliCUE = val;

                        // Buscar ID OPERATOR y ETAPA en el HISTORICO
                        // consulto si la Solciitud CUE, tiene datos asociados
                        List<SolicitudCUE> lstSolcitudEtapaHistB = new List<SolicitudCUE>();
                        SolicitudCUE osElemSolCueHistB = new SolicitudCUE();
                        osElemSolCueHistB.sTipo = "18";
                        osElemSolCueHistB.sNumeroTramite = NumeroTramite;
                        osElemSolCueHistB.nIdSolicitudCUE = nIdSolicitudCUE;
                        // The history is read again after the insert, so the list can include the
                        // new record; the update sends the first entry's nIdEtapaSoliCUE.
                        lstSolcitudEtapaHistB = Globales.ServicioRemoto.ObtenerEtapaSolicitudCUE_Lista(osElemSolCueHistB);

                        // Actualizo la Solicitud CUE con el operador anterior y la etapa del histórico
                        oSolicitudCUE.nIdOperador = lstSolcitudEtapaAnterior[0].nIdOperadorCUE;
                        oSolicitudCUE.nIdEtapaSoliCUE = lstSolcitudEtapaHistB[0].nIdEtapaSoliCUE;
                        // The request is already assigned at this point. If the fingerprint check
                        // below fails, the claim stays recorded and only the dialog is withheld.
                        Globales.ServicioRemoto.ActualizaSolicitudCUE(oSolicitudCUE);

                        // consulto si la Solciitud CUE, ya terminó su proceso de comparación de Huellas
                        List<SolicitudCUE> lstIdSolVerif = new List<SolicitudCUE>();
                        SolicitudCUE oIdSolVerif = new SolicitudCUE();
                        oIdSolVerif.sTipo = "25";
                        oIdSolVerif.nIdSolicitudCUE = nIdSolicitudCUE;
                        lstIdSolVerif = Globales.ServicioRemoto.Obt_SolicitudCUE_Lista_Tramite(oIdSolVerif);
                        // The process flags are checked again after the write with query type 25.
                        // This decides whether the analysis dialog may open now; the user can
                        // retry later from the own-request path.
                        if (lstIdSolVerif[0].nProcesoCoincidencias != 1 || lstIdSolVerif[0].nProcesoHuellas != 1)
                        {
                            MessageBox.Show("No podrá ingresar a la Solicitud CUE: " + snNumSolicitudCUE + ", hasta que el Sistema termine de comparar todas las Huellas de la persona Administrada con todos huellas de las personas Coincidentes.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // ABRIR EL FORMULARIO HUELLA y MOTIVOS
                        FrmSolicitudCUEBuscarPersonas fm = new FrmSolicitudCUEBuscarPersonas(nIdSolicitudCUE, "AN");
                        DialogResult out_M_R = fm.ShowDialog(this.Parent);
                        if (out_M_R == DialogResult.OK)
                        {
                            this.t_Motivos_M = fm.lstMotivoImpMovMig;
                        }

                        // RECARGA la Solicitud CUE en el 2do TAB PAGE, para la 1ra vez
                        if (this.G_TapPage_An_DdS == true)
                        {
                            Buscar_IdSolicitudCUE_Indv(nIdSolicitudCUE);
                        }

                        // RECARGO la persona en la Persona si registra un Motivo
                        if (this.G_TapPage_An_DP == true)
                        {
                            Buscar_IdSolicitudCUE_Indv(nIdSolicitudCUE);
                        }
                    }
                    else
                    { return; }
                }
                else if (sOpera == UsuarioOpera )
                {
                    // Verifico que la Solicitud CUE, ya haya sido asignado a ese operador.
                    List<SolicitudCUE> lsVerOperador = new List<SolicitudCUE>();
                    // Confirms with the service that the request still belongs to this operator. A
                    // reassignment made after the grid was loaded is caught here before the dialog
                    // opens.
                    SolicitudCUE osVerOperador = new SolicitudCUE();
                    osVerOperador.sTipo = "25";
                    osVerOperador.nIdSolicitudCUE = nIdSolicitudCUE;
                    lsVerOperador = Globales.ServicioRemoto.Obt_SolicitudCUE_Lista_Tramite(osVerOperador);
                    if (lsVerOperador[0].nIdOperadorCUE != UsuarioOpera)
                    {
                        MessageBox.Show("La Solicitud CUE: " + snNumSolicitudCUE + ", NO podrá analizarla porque ha sido asignado a otro 'Usuario'. Botón 'Buscar'.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // consulto si la Solciitud CUE, ya terminó su proceso de comparación de Huellas
                    List<SolicitudCUE> lstSolVerifHueCoin = new List<SolicitudCUE>();
                    // The order here differs from the claim path: ownership is checked first, then
                    // the process flags, then the match count. No write is made on this path.
                    SolicitudCUE osSolVerifHueCoin = new SolicitudCUE();
                    osSolVerifHueCoin.sTipo = "25";
                    osSolVerifHueCoin.nIdSolicitudCUE = nIdSolicitudCUE;
                    lstSolVerifHueCoin = Globales.ServicioRemoto.Obt_SolicitudCUE_Lista_Tramite(osSolVerifHueCoin);
                    if (lstSolVerifHueCoin[0].nProcesoCoincidencias != 1 || lstSolVerifHueCoin[0].nProcesoHuellas != 1)
                    {
                        MessageBox.Show("No podrá ingresar a la Solicitud CUE: " + snNumSolicitudCUE + ", hasta que el Sistema termine de comparar todas las Huellas de la persona Administrada con todos huellas de las personas Coincidentes.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Verifico todas las coincidencias en la Solicitud CUE
                    SolicitudCUE osconincidencias_v2 = new SolicitudCUE();
                    SolicitudCUE osElemSolCuecoinc_v2 = new SolicitudCUE();
                    osElemSolCuecoinc_v2.sTipo = "22";
                    osElemSolCuecoinc_v2.sNumeroTramite = NumeroTramite;
                    osElemSolCuecoinc_v2.nIdSolicitudCUE = nIdSolicitudCUE;
                    osconincidencias_v2 = Globales.ServicioRemoto.ObtenerSolicitudCUE(osElemSolCuecoinc_v2);
                    if (osconincidencias_v2.Coincidencias_Total_Count > 8000)
                    {
                        MessageBox.Show("En la Solicitud CUE: " + snNumSolicitudCUE + ", se ha registrado más de 8000 coincidencias de personas registradas, con un total de: " + osconincidencias_v2.Coincidencias_Total_Count + ". Consultar con el área de OTIC.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // ABRIR EL FORMULARIO HUELLA y MOTIVOS
                    FrmSolicitudCUEBuscarPersonas fm = new FrmSolicitudCUEBuscarPersonas(nIdSolicitudCUE, "AN");
                    // Same dialog and mode as the claim path. Here, however, the reloads below
                    // depend on its result.
                    DialogResult out_M_R = fm.ShowDialog(this.Parent);
                    if (out_M_R == DialogResult.OK)
                    {
                        this.t_Motivos_M = fm.lstMotivoImpMovMig;
                    }

                    // t_Motivos_M is only refreshed when the dialog returns OK, so it is only
                    // read in that case.
                    if (out_M_R == DialogResult.OK && t_Motivos_M[0].nIdRegistroEtapaF == 1)
                    {
                        // RECARGA la Solicitud CUE en el 2do TAB PAGE, para la 1ra vez
                        if (this.G_TapPage_An_DdS == true)
                        {
                            // The reload happens only after an OK result whose first reason has
                            // nIdRegistroEtapaF equal to 1; any other outcome leaves the tabs as
                            // they are.
                            Buscar_IdSolicitudCUE_Indv(nIdSolicitudCUE);
                        }

                        // RECARGO la persona en la Persona si registra un Motivo
                        if (this.G_TapPage_An_DP == true)
                        {
                            Buscar_IdSolicitudCUE_Indv(nIdSolicitudCUE);
                        }
                    }
                }
                else if (sOpera != UsuarioOpera && sEtapa == "ANALISIS - O")
                {
                    // Both remaining cases show the same message and make no remote call, whether
                    // or not the stage is ANALISIS - O.
                    MessageBox.Show("Para ver la Solicitud CUE: " + snNumSolicitudCUE + ", primero debe reasignar al Usuario Analista", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Para ver la Solicitud CUE: " + snNumSolicitudCUE + ", primero debe reasignar al Usuario Analista", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The counters are refreshed after every path that reaches the end of this block;
                // the early returns above skip this refresh.
                CargaCantidadesAnalisis_SolicitudCUE();
            }

             // Query type 17 looks up declarations by procedure number. An empty list only shows a
             // message. Otherwise the viewer opens modally, owned by this form, with the first
             // result's person id rather than the id taken from the grid row.
             if (DgSolicitudCUE.Columns[e.ColumnIndex].Name == "ImageDecJurIde" && Convert.ToInt32(DgSolicitudCUE.CurrentCell.ColumnIndex) != -1 && e.RowIndex != -1)
            {
                // USANDO EL NUMERO TRAMITE
                List<SolicitudCUE> t_DecJuraIden = new List<SolicitudCUE>();
                int fila = DgSolicitudCUE.CurrentRow.Index;
                string NumeroTramite = DgSolicitudCUE.Rows[fila].Cells["sNumeroTramiteB"].Value.ToString();
                string uIdPersona_t = DgSolicitudCUE.Rows[fila].Cells["uIdPersona"].Value.ToString();
                Guid uIdPersona = Guid.Parse(uIdPersona_t);
                SolicitudCUE oGrabDecJurIden = new SolicitudCUE();
                oGrabDecJurIden.sTipo = "17";
                oGrabDecJurIden.sNumeroTramite = NumeroTramite;
                t_DecJuraIden = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oGrabDecJurIden);
                if (t_DecJuraIden.Count == 0)
                {
                    MessageBox.Show("La persona No tiene 'Declaración Jurada de Identidades' asociada al Trámite: " + NumeroTramite, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (t_DecJuraIden.Count > 0)
                {
                     FrmDecJurIdenCUE fmdjicue = new FrmDecJurIdenCUE(NumeroTramite, t_DecJuraIden[0].uIdPersona);
                     fmdjicue.WindowState = FormWindowState.Normal;
                     fmdjicue.ShowDialog(this);
                }
            }

            // Opens the person editor for the current row. When the row carries an empty person
            // id, query type 28 looks up the person by request number and uses the first match. If
            // the lookup finds nothing, the id from the row is kept.
            if (DgSolicitudCUE.Columns[e.ColumnIndex].Name == "DatosPersonaExt" && Convert.ToInt32(DgSolicitudCUE.CurrentCell.ColumnIndex) != -1 && e.RowIndex != -1)
            {
                int idx = DgSolicitudCUE.CurrentRow.Index;
                Guid uIdPersona = new Guid(DgSolicitudCUE.Rows[idx].Cells["uIdPersona"].Value.ToString());
                if (uIdPersona == Guid.Empty)
                {
                    String sNumSolicitudCUE = DgSolicitudCUE.Rows[idx].Cells["sNumSolicitudCUEB"].Value.ToString();

                    List<SolicitudCUE> lstPersCUE_D = new List<SolicitudCUE>();
                    SolicitudCUE osSolicitudCUE_D = new SolicitudCUE();
                    osSolicitudCUE_D.sTipo = "28";
                    osSolicitudCUE_D.sNumSolicitudCUE = sNumSolicitudCUE;
                    lstPersCUE_D = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(osSolicitudCUE_D);
                    if (lstPersCUE_D.Count > 0)
                    {
                        uIdPersona = lstPersCUE_D[0].uIdPersona;
                    }
                }
                // A null result from PersonaLeer ends the click with no message, so the editor
                // only opens for a person the service returns.
                Persona osPersona = Globales.ServicioRemoto.PersonaLeer(uIdPersona);
                if (osPersona == null)
                {
                    return;
                }

                // The editor opens in Modificar state as a modal dialog with no owner passed.
                FrmExtranjero form = new FrmExtranjero(osPersona, Negocio.Comun.EstadosForm.Modificar);
                form.ShowDialog();
            }
        }
    }
}
