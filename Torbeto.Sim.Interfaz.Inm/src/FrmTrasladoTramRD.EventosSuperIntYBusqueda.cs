/*
 * Handles the later tabs of the transfer form, where records are listed by day from the remote
 * service, marked received or sent, given folio numbers, printed as Crystal reports and looked up
 * by number or date. Each search handler asks Globales.ServicioRemoto for one calendar day, keeps
 * the returned list in a form field and binds it to a grid. The action handlers then walk that
 * grid's rows, read a selection cell, call a remote update for each selected row, and finally
 * unbind the grid so the user must search again. Print handlers read the cached list rather than
 * the grid, so the matching search must run first. Most actions and the tab switch are gated by
 * Funciones.VerificaPermisoUsuario with a key for each operation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
#region using propios
using Torbeto.Sim.Interfaz;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.Reportes;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmTrasladoTramRD : Form
    {
        #region variables 3
        /// <summary>
        /// Marks every selected row of dgvRecibidos3 as received through ActualRegRecibidoDIN, one
        /// remote call per row, after checking the REG_TRASTRAM_RD_DIN permission. When the check
        /// fails the handler just returns and shows nothing itself.
        /// </summary>
        private void btnREGrecib_3_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_TRASTRAM_RD_DIN", true, true))
                {
                    return;
                }
                // An empty grid means no search has run or the last action already unbound it, so
                // the user is sent back to Buscar.
                if (dgvRecibidos3.RowCount == 0)
                {
                    MessageBox.Show("Presione botón Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                #region
                // erro counts rows whose selection cell is null or empty, and CanTram counts rows
                // actually sent; together they decide which message ends the handler.
                int erro = 0;
                int CanTram = 0;

                for (int i = 0; i < dgvRecibidos3.RowCount; i++)
                {
                    DataGridViewRow rowSelected = dgvRecibidos3.Rows[i];
                    if ((dgvRecibidos3.Rows[i].Cells["CheckRECBDIN"].Value == null) || (dgvRecibidos3.Rows[i].Cells["CheckRECBDIN"].Value.Equals("")))
                    {
                        erro++;
                        // Fires only when the last row is also unchecked. For example, 3 rows with
                        // none ticked give erro 1, 2, 3 and return at i = 2, leaving the grid
                        // bound so the user can tick rows and retry.
                        if (dgvRecibidos3.RowCount == erro)
                        {
                            MessageBox.Show("Seleccione un trámite para Recibir.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                    else if ((dgvRecibidos3.Rows[i].Cells["CheckRECBDIN"].Value.Equals(1)) || (dgvRecibidos3.Rows[i].Cells["CheckRECBDIN"].Value.Equals("1")))
                    {
                        int nTram = Convert.ToInt32(dgvRecibidos3.Rows[i].Cells["nIdRDTrasladoDC35"].Value);
                        string NumTram = Convert.ToString(dgvRecibidos3.Rows[i].Cells["sNumeroTramiteDC37"].Value);
                        // Each call happens inside the loop, so an exception on one row stops the
                        // remaining rows, skips the unbinding below and lands in the catch. This
                        // code does not undo calls already made for earlier rows.
                        Globales.ServicioRemoto.ActualRegRecibidoDIN(true, false, true, NumTram, nTram);
                        CanTram++;
                    }
                }
                // The grid is unbound after the loop whether or not anything was sent, so the old
                // list is not shown again until Buscar is pressed.
                dgvRecibidos3.DataSource = null;
                // Reached with CanTram 0 when some rows held non-empty values other than 1. For
                // example, with 3 rows where one holds a different value and the others are null,
                // erro ends at 2, nothing is sent, and the grid is already cleared.
                if (CanTram > 0)
                {
                    MessageBox.Show("Trámite(s) Recibidos(s) Correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Seleccione un trámite para Recibir.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                #endregion

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #region variables 4
        /// <summary>
        /// Loads for tab 4 the records returned by ListporRecibirDIRGEN for the picked day and
        /// binds them to dgvRecibidosDG. The range runs from the picker's date at midnight to the
        /// next day's midnight; a value of day D at 15:20 sends D 00:00 and D+1 00:00.
        /// </summary>
        private void btnBuscar4_Click(object sender, EventArgs e)
        {
            DateTime FechaInicio;
            DateTime FechaFin;
            FechaInicio = date1dTP4.Value;
            FechaFin = FechaInicio.AddDays(1);

            // The list is also cached in m_TramRDtrasListaRecib4 so that btnNew4 can drop it.
            m_TramRDtrasListaRecib4 = Globales.ServicioRemoto.ListporRecibirDIRGEN(date1dTP4.Value.Date, FechaFin.Date);
            dgvRecibidosDG.DataSource = m_TramRDtrasListaRecib4;
            if (dgvRecibidosDG.RowCount == 0)
            {
                MessageBox.Show("No se encontraron datos con la FECHA señalada.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Clears the tab 4 grid, its cached list and the EDGtext box, returning the tab to its
        /// state before any search.
        /// </summary>
        private void btnNew4_Click(object sender, EventArgs e)
        {
            dgvRecibidosDG.DataSource = null;
            m_TramRDtrasListaRecib4 = null;
            EDGtext.Text = "";
        }
        /// <summary>
        /// Follows the same flow as the tab 3 receive handler but over dgvRecibidosDG. It uses the
        /// REG_TRASTRAM_RD_DG permission and the checkDinDirgenRecib selection cell, and makes one
        /// ActualRegRecibidoDG call per row whose cell holds 1 or "1".
        /// </summary>
        private void btn_3REGrecib_4_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_TRASTRAM_RD_DG", true, true))
                {
                    return;
                }
                if (dgvRecibidosDG.RowCount == 0)
                {
                    MessageBox.Show("Presione botón Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                #region
                int erro = 0;
                int CanTram = 0;

                for (int i = 0; i < dgvRecibidosDG.RowCount; i++)
                {
                    DataGridViewRow rowSelected = dgvRecibidosDG.Rows[i];
                    if ((dgvRecibidosDG.Rows[i].Cells["checkDinDirgenRecib"].Value == null) || (dgvRecibidosDG.Rows[i].Cells["checkDinDirgenRecib"].Value.Equals("")))
                    {
                        erro++;
                        // Returns with the grid still bound only when every row is unchecked,
                        // because erro must reach RowCount.
                        if (dgvRecibidosDG.RowCount == erro)
                        {
                            MessageBox.Show("Seleccione un trámite para Recibir.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                    else if ((dgvRecibidosDG.Rows[i].Cells["checkDinDirgenRecib"].Value.Equals(1)) || (dgvRecibidosDG.Rows[i].Cells["checkDinDirgenRecib"].Value.Equals("1")))
                    {
                        int nTram = Convert.ToInt32(dgvRecibidosDG.Rows[i].Cells["nIdRDTrasladoDC122"].Value);
                        string NumTram = Convert.ToString(dgvRecibidosDG.Rows[i].Cells["snumerotramiteDGV2"].Value);
                        // The flag values differ from those in the tab 3 call; they are passed to
                        // the service unchanged.
                        Globales.ServicioRemoto.ActualRegRecibidoDG(true, true, false, NumTram, nTram);
                        CanTram++;
                    }
                }
                // Unbinding forces a new search, so rows already sent are not shown again from the
                // old list.
                dgvRecibidosDG.DataSource = null;
                if (CanTram > 0)
                {
                    MessageBox.Show("TRÁMITE(s) Recibidos(s) Correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Seleccione un trámite para Recibir.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                #endregion

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #region variables 5
        /// <summary>
        /// Loads for tab 5 the list from ListRecibidosporDIRGEN for the picked day, using the same
        /// midnight-to-next-midnight range as tab 4. It caches the list in m_TramRDtrasListaRecib5
        /// for the send and folio handlers that read dgvNListDG.
        /// </summary>
        private void btnBuscar5_Click(object sender, EventArgs e)
        {
            DateTime FechaInicio;
            DateTime FechaFin;
            FechaInicio = date1dTP5.Value;
            FechaFin = FechaInicio.AddDays(1);

            m_TramRDtrasListaRecib5 = Globales.ServicioRemoto.ListRecibidosporDIRGEN(date1dTP5.Value.Date, FechaFin.Date);
            dgvNListDG.DataSource = m_TramRDtrasListaRecib5;
            if (dgvNListDG.RowCount == 0)
            {
                MessageBox.Show("No se encontraron datos con la FECHA señalada.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Clears dgvNListDG, its cached list and NEDGtext.
        /// </summary>
        private void btnNew5_Click(object sender, EventArgs e)
        {
            dgvNListDG.DataSource = null;
            m_TramRDtrasListaRecib5 = null;
            NEDGtext.Text = "";
        }
        #endregion

        /// <summary>
        /// Sends each selected row of dgvNListDG through ActualEnviarRegRecibidoDG, together with
        /// its observed flag and folio, under the REG_TRASTRAM_RD_DG permission.
        /// </summary>
        private void btnEnviarDGaD_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_TRASTRAM_RD_DG", true, true))
                {
                    return;
                }
                if (dgvNListDG.RowCount == 0)
                {
                    MessageBox.Show("Presione botón Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                #region
                DocumentoOficial DocOficial = new DocumentoOficial();
                int erro = 0;
                int CanTram = 0;

                for (int i = 0; i < dgvNListDG.RowCount; i++)
                {
                    DataGridViewRow rowSelected = dgvNListDG.Rows[i];
                    // Selection is read from SeleccionarChecG with the same rule the receive
                    // handlers use: null or empty counts as unchecked, and 1 or "1" counts as
                    // selected.
                    if ((dgvNListDG.Rows[i].Cells["SeleccionarChecG"].Value == null) || (dgvNListDG.Rows[i].Cells["SeleccionarChecG"].Value.Equals("")))
                    {
                        erro++;
                        if (dgvNListDG.RowCount == erro)
                        {
                            MessageBox.Show("Seleccione un trámite para Enviar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                    else if ((dgvNListDG.Rows[i].Cells["SeleccionarChecG"].Value.Equals(1)) || (dgvNListDG.Rows[i].Cells["SeleccionarChecG"].Value.Equals("1")))
                    {
                        string NumTram = Convert.ToString(dgvNListDG.Rows[i].Cells["sNumeroTramiteDC17"].Value);
                        bool Observado = false;
                        // Observado starts false and becomes true only when ObservDGdgv holds 1 or
                        // "1"; a null, empty or other value sends the row as not observed.
                        if ((dgvNListDG.Rows[i].Cells["ObservDGdgv"].Value == null) || (dgvNListDG.Rows[i].Cells["ObservDGdgv"].Value.Equals("")))
                        { Observado = false; }
                        else if ((dgvNListDG.Rows[i].Cells["ObservDGdgv"].Value.Equals(1)) || (dgvNListDG.Rows[i].Cells["ObservDGdgv"].Value.Equals("1")))
                        {
                            Observado = true;
                        }
                        // The folio is read from the grid cell at send time, so it carries
                        // whatever the cell holds now, whether or not btnRegFolio5 saved it
                        // earlier.
                        string Folio = Convert.ToString(dgvNListDG.Rows[i].Cells["sNumeroFolioDC1"].Value);
                        int nTram = Convert.ToInt32(dgvNListDG.Rows[i].Cells["nIdRDTrasladoDC15"].Value);
                        Globales.ServicioRemoto.ActualEnviarRegRecibidoDG(Observado, Folio, NumTram, nTram);
                        CanTram++;
                    }
                }
                // As in the other action handlers, the grid is unbound even when CanTram stays 0.
                dgvNListDG.DataSource = null;
                if (CanTram > 0)
                {
                    MessageBox.Show("Trámite(s) Enviados(s) Correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Seleccione un trámite para Enviar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                #endregion

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #region variables 6
        /// <summary>
        /// Searches tab 6, where the ticked check decides which list is loaded for the picked day.
        /// check2DG6 loads TrasladoRDtRegistradosRecibDIRGEN into dgvRecibid2DG6, and check1DG6
        /// loads TrasladoRDtRegistradosporDIRGEN into dgvLReg1DG6.
        /// </summary>
        private void btnBuscar6_Click(object sender, EventArgs e)
        {
            // This guard is reachable because the CheckedChanged handlers below let both boxes be
            // unchecked; unticking one does not tick the other.
            if ((!check1DG6.Checked) && (!check2DG6.Checked))
            {
                MessageBox.Show("Presione un CHECK para Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            DateTime FechaInicio;
            DateTime FechaFin;
            FechaInicio = dtp1DATE6.Value;
            FechaFin = FechaInicio.AddDays(1);

            // Should both boxes be ticked, an empty result here returns before the check1DG6 list
            // is loaded. Through the handlers below, ticking one box unticks the other, so
            // normally only one branch runs.
            if(check2DG6.Checked==true)
            {
                m_TramRDtrasListaReg61 = Globales.ServicioRemoto.TrasladoRDtRegistradosRecibDIRGEN(dtp1DATE6.Value.Date, FechaFin.Date);
                dgvRecibid2DG6.DataSource = m_TramRDtrasListaReg61;
                if (dgvRecibid2DG6.RowCount == 0)
                {
                    MessageBox.Show("No se encontraron datos con la FECHA señalada.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            if(check1DG6.Checked==true)
            {
                // Cached in m_TramRDtrasListaRecib6 because btnImpDG6 prints from this list rather
                // than from the grid.
                m_TramRDtrasListaRecib6 = Globales.ServicioRemoto.TrasladoRDtRegistradosporDIRGEN(dtp1DATE6.Value.Date, FechaFin.Date);
                dgvLReg1DG6.DataSource = m_TramRDtrasListaRecib6;
                if (dgvLReg1DG6.RowCount == 0)
                {
                    MessageBox.Show("No se encontraron datos con la FECHA señalada.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }            
        }
        /// <summary>
        /// Resets the check2DG6 side of tab 6: its grid, its cached list and RDGrectext.
        /// </summary>
        private void btnNew6B_Click(object sender, EventArgs e)
        {
            dgvRecibid2DG6.DataSource = null;
            m_TramRDtrasListaReg61 = null;
            RDGrectext.Text = "";
        }
        /// <summary>
        /// Resets the check1DG6 side of tab 6: its grid, the list that btnImpDG6 prints, and
        /// RDGenvtext.
        /// </summary>
        private void btnNew6A_Click(object sender, EventArgs e)
        {
            dgvLReg1DG6.DataSource = null;
            m_TramRDtrasListaRecib6 = null;
            RDGenvtext.Text = "";
        }

        /// <summary>
        /// Keeps the two tab 6 checks exclusive and shows group GB6A for check1DG6. Setting
        /// check2DG6 to false raises that box's handler, which does nothing because its body runs
        /// only on true.
        /// </summary>
        private void check1DG6_CheckedChanged(object sender, EventArgs e)
        {
            if (check1DG6.Checked == true)
            {
                check2DG6.Checked = false;
                GB6B.Visible = false;
                GB6A.Visible = true; 
            }
        }

        /// <summary>
        /// Mirrors the handler above: ticking check2DG6 unticks check1DG6 and shows GB6B instead of
        /// GB6A.
        /// </summary>
        private void check2DG6_CheckedChanged(object sender, EventArgs e)
        {
            if (check2DG6.Checked == true)
            {
                check1DG6.Checked = false;
                GB6B.Visible = true;
                GB6A.Visible = false;
            }
        }

        /// <summary>
        /// Prints the check1DG6 list of tab 6 as an rptTrasTramDG preview, under the
        /// IMP_TRASTRAM_RD_DG permission. It needs check1DG6 ticked and a loaded dgvLReg1DG6;
        /// otherwise a message names the missing step.
        /// </summary>
        private void btnImpDG6_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMP_TRASTRAM_RD_DG", true, true))
                {
                    return;
                }
                if (check1DG6.Checked)
                {
                    if (dgvLReg1DG6.RowCount > 0)
                    {
                        rptTrasTramDG rptTram = new rptTrasTramDG();
                        ParametrosDevice Parametros = new ParametrosDevice();
                        List<TramRDtrasladoRpt> oRe = new List<TramRDtrasladoRpt>();
                        int contador = 0;
                        int contadorObserv = 0;

                        // Annulled records are skipped; contador counts printed rows and
                        // contadorObserv counts those flagged bObservadoDG. For example, 5 records
                        // with 1 annulled, and 2 of the other 4 observed, give CantidadTram "4"
                        // and CantidadObserv "2".
                        foreach (TramRDtraslado p in m_TramRDtrasListaRecib6)
                        {
                            if (p.bAnulado == false)
                            {
                                TramRDtrasladoRpt Rt = new TramRDtrasladoRpt();
                                Rt.snumerotramite = p.sNumeroTramite;
                                Rt.nombre_tram = p.sDescripcionTram;                               
                                Rt.dfecha_DG_env = Convert.ToDateTime(p.dFechaDGEnv);
                                Rt.Num_RD_reg = p.sNumRDreg;
                                Rt.Num_Folio = p.sNumeroFolio;
                                if (p.bObservadoDG == true)
                                {
                                    // Observed rows print "SI"; other rows get an empty string
                                    // rather than a negative label.
                                    Rt.Ntram_DG_observado = "SI";
                                    contadorObserv++;
                                }
                                else
                                { Rt.Ntram_DG_observado = ""; }
                                oRe.Add(Rt);
                                contador++;
                            }
                        }
                        // The rows feed the detail subreport rptTrasTramDGDet.rpt. The main report
                        // takes the date, the user name, the login and the two counts as
                        // parameters, with the counts passed as strings.
                        rptTram.OpenSubreport("rptTrasTramDGDet.rpt").SetDataSource(oRe);
                        rptTram.SetParameterValue("Fecha", m_fechaActual.Date);
                        rptTram.SetParameterValue("Usuario", "USUARIO:  " + Globales.UsuarioActual.Nombre);
                        rptTram.SetParameterValue("Usuario2", Globales.UsuarioActual.Login);
                        rptTram.SetParameterValue("CantidadTram", Convert.ToString(contador));
                        rptTram.SetParameterValue("CantidadObserv", Convert.ToString(contadorObserv));
                        // Impresion.Preliminar receives the report with this form as owner, along
                        // with a default ParametrosDevice.
                        Impresion.Preliminar(Parametros, rptTram, this);
                    }
                    else
                    {
                        MessageBox.Show("Presione el Boton Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }                    
                }
                else
                {
                    MessageBox.Show("Presione el CHECK de Enviados.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }    
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #region variables 7
        /// <summary>
        /// Looks up records by the typed number through TrasladoRDtLeerTramiteNUM and binds them to
        /// dgvBusTram. The number and date searches share this grid, so each one first clears the
        /// other's cached list.
        /// </summary>
        private void btnBuscTram_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an empty box is rejected; whitespace or partial text goes to the service
                // unchanged.
                if (txtNumTram.Text=="")
                {
                    MessageBox.Show("Escriba el Número de trámite a Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                } 
                m_TramRDtrasListaRecib72 = null;
                dgvBusTram.DataSource = null;
                m_TramRDtrasListaRecib7 = Globales.ServicioRemoto.TrasladoRDtLeerTramiteNUM(txtNumTram.Text);
                dgvBusTram.DataSource = m_TramRDtrasListaRecib7;

                if (dgvBusTram.RowCount == 0)
                {
                    MessageBox.Show("No se ha encontrado datos con el número escrito.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // Focus returns to the search button after an empty result.
                    btnBuscTram.Focus();
                    return;
                }   
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Looks up records for one day through TrasladoRDtLeerTramiteFECHA, using the picker's
        /// date at midnight and the following midnight as the range, and binds them to the shared
        /// dgvBusTram.
        /// </summary>
        private void btnBuscFech_Click(object sender, EventArgs e)
        {
            try
            {
                m_TramRDtrasListaRecib7 = null;
                dgvBusTram.DataSource = null;
                DateTime FechaFin = dTPBuscar.Value.AddDays(1);
                m_TramRDtrasListaRecib72 = Globales.ServicioRemoto.TrasladoRDtLeerTramiteFECHA(dTPBuscar.Value.Date, FechaFin.Date);
                dgvBusTram.DataSource = m_TramRDtrasListaRecib72;

                if (dgvBusTram.RowCount == 0)
                {
                    MessageBox.Show("No se ha encontrado datos con la Fecha.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Clears the shared search grid, both cached lookup lists and the number box; the date
        /// picker keeps its value.
        /// </summary>
        private void btnNewBus_Click(object sender, EventArgs e)
        {
            dgvBusTram.DataSource = null;
            m_TramRDtrasListaRecib7 = null;
            m_TramRDtrasListaRecib72 = null;
            txtNumTram.Text = "";
        }
        #endregion

        /// <summary>
        /// Each of the btnCerrar handlers below closes the whole form, whichever tab the button
        /// sits on.
        /// </summary>
        private void btnCerrar1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCerrar2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCerrar3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCerrar4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCerrar5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCerrar6_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCerrarBus_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCerrEnv2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCerrar2_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Gates tab changes by permission. tpNED1, tpRD2 and tpRD3 need TRASLADO_TRAM_RD_DIN, and
        /// tpRDG4, tpNEDG5 and tpRDG6 need TRASLADO_TRAM_RD_DG; tpIN0 and any other name pass. The
        /// tab name is taken from tabTramRD.SelectedTab.
        /// </summary>
        private void tabTramRD_Selecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                switch (tabTramRD.SelectedTab.Name)
                {
                    case "tpIN0":
                        break;
                    case "tpNED1":
                        if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRASLADO_TRAM_RD_DIN", true, true))
                        {
                            // On denial the selection moves to index 0, and e.Cancel is left
                            // unset.
                            tabTramRD.SelectedIndex = 0;
                            return;
                        }
                        break;
                    case "tpRD2":
                        if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRASLADO_TRAM_RD_DIN", true, true))
                        {
                            tabTramRD.SelectedIndex = 0;
                            return;
                        }
                        break;
                    case "tpRD3":
                        if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRASLADO_TRAM_RD_DIN", true, true))
                        {
                            tabTramRD.SelectedIndex = 0;
                            return;
                        }
                        break;                   
                    case "tpRDG4":
                        if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRASLADO_TRAM_RD_DG", true, true))
                        {
                            tabTramRD.SelectedIndex = 0;
                            return;
                        }
                        break;
                    case "tpNEDG5":
                        if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRASLADO_TRAM_RD_DG", true, true))
                        {
                            tabTramRD.SelectedIndex = 0;
                            return;
                        }
                        break;
                    case "tpRDG6":
                        if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRASLADO_TRAM_RD_DG", true, true))
                        {
                            tabTramRD.SelectedIndex = 0;
                            return;
                        }
                        break;                   
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors here go to SimException.LanzarError instead of a message box as in the
                // button handlers.
                SimException.LanzarError(ex);
            }
        }
        private void dgvNListDG_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// Prints the list loaded by btn1Buscar2FechRD_Click as an rptTrasTramDINarch preview,
        /// under IMP_TRASTRAM_RD_DIN. It needs check2DIN2 ticked and rows in dgvReciOrdFechRD2, and
        /// reads m_TramRDtrasLista24, the list bound to that grid.
        /// </summary>
        private void btnImpriArch23_Click(object sender, EventArgs e)
        {
            try
            {

                if(!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMP_TRASTRAM_RD_DIN", true, true))
                {
                    return;
                }
                if (check2DIN2.Checked)
                {
                    if (dgvReciOrdFechRD2.RowCount > 0)
                    {
                        rptTrasTramDINarch rptTram = new rptTrasTramDINarch();
                        ParametrosDevice Parametros = new ParametrosDevice();
                        List<TramRDtrasladoRpt> oRe = new List<TramRDtrasladoRpt>();
                        int contador = 0;

                        // Each record that is not annulled becomes a report row holding the
                        // reception date, the resolution number and its date, the folio, and "SI"
                        // when bObservadoDG is set. contador counts these rows, so 6 records with
                        // 2 annulled give CantidadTram "4". Unlike the tab 6 report, no observed
                        // count is passed.
                        foreach (TramRDtraslado p in m_TramRDtrasLista24)
                        {
                            if (p.bAnulado == false)
                            {
                                TramRDtrasladoRpt Rt = new TramRDtrasladoRpt();
                                Rt.snumerotramite = p.sNumeroTramite;
                                Rt.nombre_tram = p.sDescripcionTram;
                                Rt.dfecha_DIN_recib = Convert.ToDateTime(p.dFechaDINRec);
                                Rt.Num_RD_reg = p.sNumRDreg;
                                Rt.dfecha_NumRD_reg = Convert.ToDateTime(p.dFechaNumRDreg);
                                Rt.Num_Folio = Convert.ToString(p.sNumeroFolio);

                                if (p.bObservadoDG == true)
                                {
                                    Rt.Ntram_DG_observado = "SI";
                                }
                                else
                                { Rt.Ntram_DG_observado = ""; }
                                oRe.Add(Rt);
                                contador++;
                            }
                        }
                        rptTram.OpenSubreport("rptTrasTramDINarchDet.rpt").SetDataSource(oRe);
                        rptTram.SetParameterValue("Fecha", m_fechaActual.Date);
                        rptTram.SetParameterValue("Usuario", "USUARIO:  " + Globales.UsuarioActual.Nombre);
                        rptTram.SetParameterValue("Usuario2", Globales.UsuarioActual.Login);
                        rptTram.SetParameterValue("CantidadTram", Convert.ToString(contador));
                        Impresion.Preliminar(Parametros, rptTram, this);
                    }
                    else
                    {
                        MessageBox.Show("Presione el Boton Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Presione el CHECK de Recibidos.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }      
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saves folio numbers for tab 5 rows through ActualFolioRecibidoDG, under
        /// REG_TRASTRAM_RD_DG. No selection cell is read: every row whose sNumeroFolioDC1 cell
        /// passes the checks below is sent with its number and id.
        /// </summary>
        private void btnRegFolio5_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_TRASTRAM_RD_DG", true, true))
                {
                    return;
                }
                if (dgvNListDG.RowCount == 0)
                {
                    MessageBox.Show("Presione botón Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                else
                {
                    for (int i = 0; i < dgvNListDG.RowCount; i++)
                    {
                        if ( (dgvNListDG.Rows[i].Cells["sNumeroFolioDC1"].Value != null) && (dgvNListDG.Rows[i].Cells["sNumeroFolioDC1"].Value != (object)"") )
                        {
                            if ((dgvNListDG.Rows[i].Cells["sNumeroFolioDC1"].Value != null) || (dgvNListDG.Rows[i].Cells["sNumeroFolioDC1"].Value != (object)""))
                            {
                                string NumTram = Convert.ToString(dgvNListDG.Rows[i].Cells["sNumeroTramiteDC17"].Value);
                                int nTram = Convert.ToInt32(dgvNListDG.Rows[i].Cells["nIdRDTrasladoDC15"].Value);
                                string Folio = Convert.ToString(dgvNListDG.Rows[i].Cells["sNumeroFolioDC1"].Value);                                
                                Globales.ServicioRemoto.ActualFolioRecibidoDG(Folio, NumTram, nTram);                                
                            }
                        }
                    }
                    // The grid is unbound and the success message shown after the loop, even when
                    // no row had a folio.
                    dgvNListDG.DataSource = null;
                    MessageBox.Show("Números de Folios(s) registrado(s) Correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loads the list for the archive print from TrasladoRDtRegistradosRecibDINFechaRD for the
        /// picked day, midnight to next midnight. It stores the list in m_TramRDtrasLista24 and
        /// binds it to dgvReciOrdFechRD2; btnImpriArch23 prints from that field.
        /// </summary>
        private void btn1Buscar2FechRD_Click(object sender, EventArgs e)
        {
            DateTime FechaInicio;
            DateTime FechaFin;
            FechaInicio = dtpFechRD2.Value;
            FechaFin = FechaInicio.AddDays(1);

            m_TramRDtrasLista24 = Globales.ServicioRemoto.TrasladoRDtRegistradosRecibDINFechaRD(dtpFechRD2.Value.Date, FechaFin.Date);
            dgvReciOrdFechRD2.DataSource = m_TramRDtrasLista24;
            if (dgvReciOrdFechRD2.RowCount == 0)
            {
                MessageBox.Show("No se encontraron datos.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
