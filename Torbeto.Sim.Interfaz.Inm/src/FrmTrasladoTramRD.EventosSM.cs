/*
 * Event handlers for a multi-tab transfer form, all backed by calls to Globales.ServicioRemoto.
 * The first tab lists the stage records for one day that have no matching transfer record yet. The
 * user ticks rows there and sends them as one batch under a newly registered header number. The
 * other tabs search sent and received transfer records by day, print them as reports and save
 * folio numbers typed into the grid. Search handlers keep their results in the m_ fields, so the
 * print and save handlers must run after the matching search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmTrasladoTramRD : Form
    {
        #region DECLARACIONES GLOBALES
        /// <summary>
        /// Raw result of the stage search in btnBuscar1_Click, before rows that already have a
        /// transfer record are filtered out.
        /// </summary>
        private List<EtapaTramiteInm> m_EtapaTramiteinm10 = new List<EtapaTramiteInm>();
        private List<EtapaTramiteInm> m_EtapaTramiteinm11 = new List<EtapaTramiteInm>();
        /// <summary>
        /// Filtered stage list bound to dGListadoTramRD; it is rebuilt from scratch on each search
        /// so earlier results never carry over.
        /// </summary>
        private List<EtapaTramiteInm> m_EtapaTramiteinm12 = new List<EtapaTramiteInm>();

        /// <summary>
        /// Batch headers returned by ListRegEnviadosporDIN and bound to dgvRegEnviadosporDIN.
        /// </summary>
        private List<TramRDtrasladoNum> m_TramRDtrasListaNum20 = new List<TramRDtrasladoNum>();
        private List<TramRDtrasladoNum> m_TramRDtrasListaNum21 = new List<TramRDtrasladoNum>();
        /// <summary>
        /// Header of the batch row currently selected in dgvRegEnviadosporDIN; its nIdRDTrasladoNum
        /// drives the detail lookup.
        /// </summary>
        private TramRDtrasladoNum m_TramRDtrasNum22 = new TramRDtrasladoNum();
        /// <summary>
        /// Detail records of the selected batch; btnIMP1ENV2_Click prints this list, not the grid
        /// rows.
        /// </summary>
        private List<TramRDtraslado> m_TramRDtrasLista23 = new List<TramRDtraslado>();
        private List<TramRDtraslado> m_TramRDtrasLista24 = new List<TramRDtraslado>();
        /// <summary>
        /// Records from TrasladoRDtEniviadosporDG for the chosen day; btnIMP1ENV2Diario_Click
        /// prints from this list.
        /// </summary>
        private List<TramRDtraslado> m_TramRDtrasLista25 = new List<TramRDtraslado>();
        /// <summary>
        /// Received records for the chosen day, shown in dgvReci2DIN2 and printed by
        /// btnImpriArch2_Click.
        /// </summary>
        private List<TramRDtraslado> m_TramRDtrasLista26 = new List<TramRDtraslado>();
        private List<TramRDtraslado> m_TramRDtL26 = new List<TramRDtraslado>();

        /// <summary>
        /// Result of ListporRecibirDIN for the third tab, bound to dgvRecibidos3.
        /// </summary>
        private List<TramRDtraslado> m_TramRDtrasListaRecib3 = new List<TramRDtraslado>();
        private List<TramRDtraslado> m_TramRDRecib32 = new List<TramRDtraslado>();

        private List<TramRDtraslado> m_TramRDtrasListaRecib4 = new List<TramRDtraslado>();
        private List<TramRDtraslado> m_TramRDRecib42 = new List<TramRDtraslado>();

        private List<TramRDtraslado> m_TramRDtrasListaRecib5 = new List<TramRDtraslado>();
        private List<TramRDtraslado> m_TramRDtLaRecib52 = new List<TramRDtraslado>();

        private List<TramRDtraslado> m_TramRDtrasListaRecib6 = new List<TramRDtraslado>();
        private List<TramRDtraslado> m_TramRDRecib6a = new List<TramRDtraslado>();

        private List<TramRDtraslado> m_TramRDtrasListaReg61 = new List<TramRDtraslado>();
        private List<TramRDtraslado> m_TramRDReg61b = new List<TramRDtraslado>();

        private List<TramRDtraslado> m_TramRDtrasListaRecib7 = new List<TramRDtraslado>();
        private List<TramRDtraslado> m_TramRDtrasListaRecib72 = new List<TramRDtraslado>();

        /// <summary>
        /// Field initializers run before the constructor body, so this server date is fetched once
        /// when the form is created. Every report printed from this form instance shows that date,
        /// even if printing happens on a later day.
        /// </summary>
        DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        #endregion

        public FrmTrasladoTramRD()
        {
            InitializeComponent();
        }

        private void btnBuscar1_Click(object sender, EventArgs e)
        {
            ///BUSCAR TRAMITES RD CULMINADOS
            DateTime hansta2 = dpFecInicial.Value.AddDays(1);
            // The range runs from midnight of the picked day to midnight of the next. Both ends go
            // through .Date, so a picker value at 15:30 still covers the whole day. How the
            // service treats each end is decided on its side.
            m_EtapaTramiteinm10 = Globales.ServicioRemoto.EtapaTramiteInmListarRDPorfecha(dpFecInicial.Value.Date, hansta2.Date);
            m_EtapaTramiteinm12 = new List<EtapaTramiteInm>();
            // Each stage costs one remote lookup by its procedure number, so 40 stages mean 40
            // calls. A stage is kept when no transfer record comes back, or when the returned
            // record carries a different number. Stages already registered are left out of the
            // grid.
            foreach (EtapaTramiteInm item in m_EtapaTramiteinm10)
            {
                TramRDtraslado m_TramRDtrasla22 = new TramRDtraslado();
                m_TramRDtrasla22 = Globales.ServicioRemoto.TrasladoRDtLeerTramite(item.NumeroTramite);
                if (m_TramRDtrasla22 != null)
                {
                    if (item.NumeroTramite != m_TramRDtrasla22.sNumeroTramite)
                    {
                        m_EtapaTramiteinm12.Add(item);
                    }
                }
                else m_EtapaTramiteinm12.Add(item);
            }
            dGListadoTramRD.DataSource = m_EtapaTramiteinm12;
            // The label is taken from the grid's RowCount after binding, not from the list's
            // Count.
            lblCantidad.Text = "Cantidad: " + Convert.ToString(dGListadoTramRD.RowCount);

            if (dGListadoTramRD.RowCount == 0)
            {
                MessageBox.Show("No se encontraron datos con la FECHA señalada.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnENVIAR_D_DG_Click(object sender, EventArgs e)
        {
            ///ENVIO MASIVO DEL REGISTRO DE TRAMITE RD_DIN A DIRGEN
            try
            {
                // Permission is checked before anything is read or written. Returning here leaves
                // the grid and its ticks untouched.
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_TRASTRAM_RD_DIN", true, true)) return;

                if (dGListadoTramRD.RowCount == 0)
                {
                    MessageBox.Show("Presione botón Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                TramRDtrasladoNum m_TramRDtrasNum = new TramRDtrasladoNum();
                m_TramRDtrasNum.nCantTram = 0;
                m_TramRDtrasNum.Activo = true;

                // m is the header id shared by every record of this batch. uno and cont1 both
                // count registered rows, m1 counts ticked rows seen so far, and error counts
                // unticked rows.
                int m = 0;
                int uno = 0;
                int error = 0;
                int m1 = 0;
                int cont1 = 0;

                for (int i = 0; i < dGListadoTramRD.RowCount; i++)
                {
                    DataGridViewRow row = dGListadoTramRD.Rows[i];
                    // An empty or blank tick cell counts as unticked. The method stops with a
                    // message only when every row is unticked, which is detected once error
                    // reaches RowCount on the last such row.
                    if (dGListadoTramRD.Rows[i].Cells["checkDinDirgen"].Value == null || (dGListadoTramRD.Rows[i].Cells["checkDinDirgen"].Value.Equals("")))
                    {
                        lblCantidad.Text = "NO";
                        error++;
                        if (dGListadoTramRD.RowCount == error)
                        {
                            MessageBox.Show("Seleccione un trámite para Enviar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else if (dGListadoTramRD.Rows[i].Cells["checkDinDirgen"].Value.Equals(1) || dGListadoTramRD.Rows[i].Cells["checkDinDirgen"].Value.Equals("1"))
                    {
                        m1++;
                        // The header is registered lazily on the first ticked row, with nCantTram
                        // 0. If no row is ticked, no header is created. Its returned id m is
                        // stamped into every detail record of the loop.
                        if (m1 == 1)
                        {
                            m = Globales.ServicioRemoto.TRDtNumRegistrar(m_TramRDtrasNum);
                        }

                        lblCantidad.Text = "SI";
                        // Each ticked row becomes a transfer record flagged as sent and currently
                        // held on the DIN side. It starts not received, not annulled and with
                        // empty observations for both sides. Procedure number and type come from
                        // the grid's bound columns.
                        TramRDtraslado m_TramRDtrasla = new TramRDtraslado();
                        m_TramRDtrasla.nIdRDTrasladoNum = m;
                        m_TramRDtrasla.bActivo = true;
                        m_TramRDtrasla.sNumeroTramite = Convert.ToString(dGListadoTramRD.Rows[i].Cells["numeroTramiteDataGridV"].Value);
                        m_TramRDtrasla.IdTipoTramite = Convert.ToInt32(dGListadoTramRD.Rows[i].Cells["nidtipotramiteDGVTBC"].Value);
                        m_TramRDtrasla.bAnulado = false;
                        m_TramRDtrasla.bDINEnv = true;
                        m_TramRDtrasla.bDGRec = false;
                        m_TramRDtrasla.bDGActual = false;
                        m_TramRDtrasla.sObservacionesDIN = "";
                        // The DIN observation flag follows the ObsDin cell: blank gives false and
                        // 1 or "1" gives true. Any other value leaves the flag as the new object
                        // had it.
                        if (dGListadoTramRD.Rows[i].Cells["ObsDin"].Value == null || dGListadoTramRD.Rows[i].Cells["ObsDin"].Value.Equals("")) m_TramRDtrasla.bObservadoDIN = false;
                        else if (dGListadoTramRD.Rows[i].Cells["ObsDin"].Value.Equals("1") || dGListadoTramRD.Rows[i].Cells["ObsDin"].Value.Equals(1)) m_TramRDtrasla.bObservadoDIN = true;
                        m_TramRDtrasla.bDGEnv = false;
                        m_TramRDtrasla.bDINRec = false;
                        m_TramRDtrasla.bDINActual = true;
                        m_TramRDtrasla.sObservacionesDG = "";
                        m_TramRDtrasla.bObservadoDG = false;
                        // Records are registered one call at a time. If a call throws, the catch
                        // shows the message, rows already registered stay registered and the
                        // header count update below is not reached.
                        Globales.ServicioRemoto.TrasladoRDtRegistrar(m_TramRDtrasla);
                        uno++;
                        cont1++;
                    }
                }

                // Once all rows are registered, the header's count is updated with the number of
                // records sent. For example, 3 ticked rows give ActCantTramEnviadosporDIN(3, m).
                if (m1>0)Globales.ServicioRemoto.ActCantTramEnviadosporDIN(uno,m);

                // The grid is cleared whether or not anything was sent, so the user must search
                // again before the next batch.
                dGListadoTramRD.DataSource = null;
                if (cont1 > 0)
                {
                    MessageBox.Show("Trámite(s) Enviados(s) Correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Seleccione un trámite para Enviar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void btnNew1_Click(object sender, EventArgs e)
        {
            // Setting the fields to null is harmless here, because btnBuscar1_Click reassigns both
            // before using them.
            dGListadoTramRD.DataSource = null;
            m_EtapaTramiteinm10 = null;
            m_EtapaTramiteinm12 = null;
        }

        private void btnBuscRecib2_Click(object sender, EventArgs e)
        {
            // Either check box passes this guard, but only the received option (check2DIN2) runs a
            // search. With only check1DIN2 ticked, the method returns without doing anything.
            if ((!check1DIN2.Checked) && (!check2DIN2.Checked))
            {
                MessageBox.Show("Presione un CHECK para Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DateTime hansta2 = dtpBuscRecib2.Value.AddDays(1);
            if (check2DIN2.Checked)
            {
                // Same day range as the other searches: picked day at midnight up to the next
                // midnight. The result is kept for printing and for saving folio numbers.
                m_TramRDtrasLista26 = Globales.ServicioRemoto.TrasladoRDtRegistradosRecibDIN(dtpBuscRecib2.Value.Date, hansta2.Date);
                dgvReci2DIN2.DataSource = m_TramRDtrasLista26;
                if (dgvReci2DIN2.RowCount == 0)
                {
                    MessageBox.Show("No se encontraron datos con la FECHA señalada.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        private void btn2BuscEnv_Click(object sender, EventArgs e)
        {
            if ((!check1DIN2.Checked) && (!check2DIN2.Checked))
            {
                MessageBox.Show("Presione un CHECK para Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Grids and cached lists are cleared before the search. If the search is skipped or
            // returns nothing, no data from an earlier day stays on screen or is left to print.
            dgvListadoRegEnviad.DataSource = null;
            dgvRegEnviadosporDIN.DataSource = null;
            dgvEnviadDia.DataSource = null;

            m_TramRDtrasListaNum20 = null;
            m_TramRDtrasNum22 = null;
            m_TramRDtrasLista23 = null;
            m_TramRDtrasLista25 = null;

            DateTime hansta2 = dtpEnviar2.Value.AddDays(1);
            // Same end date as hansta2. The two service calls below receive identical ranges.
            DateTime hansta3 = dtpEnviar2.Value.AddDays(1);
            if (check1DIN2.Checked)
            {
                // Two lists are loaded for the same day: the batch headers and the per-day
                // records, each bound to its own grid. The batch detail grid is filled separately
                // by dgvRegEnviadosporDIN_CurrentCellChanged.
                m_TramRDtrasListaNum20 = Globales.ServicioRemoto.ListRegEnviadosporDIN(dtpEnviar2.Value.Date, hansta2.Date);
                dgvRegEnviadosporDIN.DataSource = m_TramRDtrasListaNum20;
                m_TramRDtrasLista25 = Globales.ServicioRemoto.TrasladoRDtEniviadosporDG(dtpEnviar2.Value.Date, hansta3.Date);
                dgvEnviadDia.DataSource = m_TramRDtrasLista25;

                // Only the header grid decides the "no data" message. An empty per-day grid with
                // headers present shows nothing.
                if (dgvRegEnviadosporDIN.RowCount == 0)
                {
                    MessageBox.Show("No se encontraron datos con la FECHA señalada.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void check1DIN2_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking one option unticks the other and shows its panel. The resulting event on the
            // other box does nothing, because that box is now unticked. Unticking a box by hand
            // changes no panel, so both can end up unticked, which the search handlers reject.
            if (check1DIN2.Checked)
            {
                check2DIN2.Checked = false;
                GB2A.Visible = true;
                GB2B.Visible = false;
            }
        }

        private void check2DIN2_CheckedChanged(object sender, EventArgs e)
        {
            if (check2DIN2.Checked)
            {
                check1DIN2.Checked = false;
                GB2A.Visible = false;
                GB2B.Visible = true;
            }
        }

        private void btnNew2B_Click(object sender, EventArgs e)
        {
            // After this reset the print and folio handlers see zero rows and stop before touching
            // the nulled lists.
            dgvReci2DIN2.DataSource = null;
            m_TramRDtrasLista24 = null;
            m_TramRDtrasLista26 = null;
            dgvReciOrdFechRD2.DataSource = null;
            RDINrectext.Text = "";
        }

        private void btnNew2A_Click(object sender, EventArgs e)
        {
            // Mirrors the reset done at the start of btn2BuscEnv_Click. The print handlers check
            // grid row counts first, so the nulled lists are never enumerated.
            dgvListadoRegEnviad.DataSource = null;
            dgvRegEnviadosporDIN.DataSource = null;
            dgvEnviadDia.DataSource = null;

            m_TramRDtrasListaNum20 = null;
            m_TramRDtrasNum22 = null;
            m_TramRDtrasLista23 = null;
            m_TramRDtrasLista25 = null;
        }

        private void dgvRegEnviadosporDIN_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null while the grid is unbound or empty, which skips the lookup
                // after a reset. The cast holds because this grid is bound to a
                // List<TramRDtrasladoNum>. Any current-cell change, even to another column of the
                // same row, triggers another remote call.
                if (dgvRegEnviadosporDIN.CurrentRow != null)
                {
                    m_TramRDtrasNum22 = (TramRDtrasladoNum) dgvRegEnviadosporDIN.CurrentRow.DataBoundItem;
                    // Loads the detail records of the selected batch by its header id; these are
                    // what btnIMP1ENV2_Click prints.
                    m_TramRDtrasLista23 = Globales.ServicioRemoto.TrasladoRDtRegistradosporDIN(m_TramRDtrasNum22.nIdRDTrasladoNum);
                    dgvListadoRegEnviad.DataSource = m_TramRDtrasLista23;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnIMP1ENV2Diario_Click(object sender, EventArgs e)
        {
            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMP_TRASTRAM_RD_DIN", true, true)) return;
            if (check1DIN2.Checked)
            {
                // The guard checks the grid's rows but the report is built from
                // m_TramRDtrasLista25. Both are set together by btn2BuscEnv_Click and cleared
                // together by the reset handlers.
                if ((dgvEnviadDia.RowCount) > 0)
                {
                    Inm.Reportes.rptTrasTramDINxDia reporte = new Inm.Reportes.rptTrasTramDINxDia();
                    ParametrosDevice m_ParametrosImpresora = new ParametrosDevice();

                    List<TramRDtrasladoRpt> oTramRDtrasladoRpt = new List<TramRDtrasladoRpt>();
                    int cantTram = 0;
                    // Annulled records are left out of both the detail list and the count. For
                    // example, 5 records with 2 annulled print 3 lines and CantidadTram "3".
                    foreach (TramRDtraslado fila in m_TramRDtrasLista25)
                    {
                        if (!fila.bAnulado)
                        {
                            TramRDtrasladoRpt item = new TramRDtrasladoRpt();
                            item.snumerotramite = fila.sNumeroTramite;
                            item.nombre_tram = fila.sDescripcionTram;
                            item.dfecha_DIN_env = fila.dFechaDINEnv;
                            oTramRDtrasladoRpt.Add(item);
                            cantTram++;
                        }
                    }

                    // The detail rows feed the named subreport. Date, user name, login and count
                    // go to the main report as parameters.
                    reporte.OpenSubreport("rptTrasTramDINxDiaDet.rpt").SetDataSource(oTramRDtrasladoRpt);

                    reporte.SetParameterValue("Fecha", m_fechaActual.Date);
                    reporte.SetParameterValue("Usuario", "USUARIO:  " + Globales.UsuarioActual.Nombre);
                    reporte.SetParameterValue("Usuario2", Globales.UsuarioActual.Login);
                    reporte.SetParameterValue("CantidadTram", Convert.ToString(cantTram));

                    Impresion.Preliminar(m_ParametrosImpresora, reporte, this);
                }
                else
                {
                    MessageBox.Show("Presione el Boton Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Presione el CHECK de Enviados.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

        }

        private void btnIMP1ENV2_Click(object sender, EventArgs e)
        {
            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMP_TRASTRAM_RD_DIN", true, true)) return;
            if (check1DIN2.Checked)
            {
                if ((dgvListadoRegEnviad.RowCount) > 0)
                {
                    Inm.Reportes.rptTrasTramDIN reporte = new Inm.Reportes.rptTrasTramDIN();
                    ParametrosDevice m_ParametrosImpresora = new ParametrosDevice();

                    List<TramRDtrasladoRpt> oTramRDtrasladoRpt = new List<TramRDtrasladoRpt>();
                    int cantTram = 0;
                    // Iterates the details of the batch last selected in dgvRegEnviadosporDIN,
                    // skipping annulled ones as in the per-day report.
                    foreach (TramRDtraslado fila in m_TramRDtrasLista23)
                    {
                        if (!fila.bAnulado)
                        {
                            TramRDtrasladoRpt item = new TramRDtrasladoRpt();
                            item.snumerotramite = fila.sNumeroTramite;
                            item.nombre_tram = fila.sDescripcionTram;
                            item.dfecha_DIN_env = fila.dFechaDINEnv;
                            oTramRDtrasladoRpt.Add(item);
                            cantTram++;
                        }
                    }

                    reporte.OpenSubreport("rptTrasTramDINDet.rpt").SetDataSource(oTramRDtrasladoRpt);

                    reporte.SetParameterValue("Fecha", m_fechaActual.Date);
                    reporte.SetParameterValue("Usuario", "USUARIO:  " + Globales.UsuarioActual.Nombre);
                    reporte.SetParameterValue("Usuario2", Globales.UsuarioActual.Login);
                    reporte.SetParameterValue("CantidadTram", Convert.ToString(cantTram));

                    Impresion.Preliminar(m_ParametrosImpresora, reporte, this);
                }
                else
                {
                    MessageBox.Show("Presione el Boton Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Presione el CHECK de Enviados.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

        }

        private void btnImpriArch2_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "IMP_TRASTRAM_RD_DIN", true, true)) return;
                if (check2DIN2.Checked)
                {
                    if ((dgvReci2DIN2.RowCount) > 0)
                    {
                        Inm.Reportes.rptTrasTramDINRecib reporte = new Inm.Reportes.rptTrasTramDINRecib();
                        ParametrosDevice m_ParametrosImpresora = new ParametrosDevice();

                        List<TramRDtrasladoRpt> oTramRDtrasladoRpt = new List<TramRDtrasladoRpt>();
                        int cantTram = 0;
                        int cantTram2 = 0;
                        // cantTram counts non-annulled rows, and cantTram2 counts those among them
                        // observed on the DG side. For example, 6 rows with 1 annulled and 2
                        // observed give CantidadTram "5" and CantObserv "2".
                        foreach (TramRDtraslado fila in m_TramRDtrasLista26)
                        {
                            if (!fila.bAnulado)
                            {
                                TramRDtrasladoRpt item = new TramRDtrasladoRpt();
                                item.snumerotramite = fila.sNumeroTramite;
                                item.nombre_tram = fila.sDescripcionTram;
                                // Receive and RD dates go through Convert.ToDateTime and the folio
                                // through Convert.ToString, matching the report's field types.
                                item.dfecha_DIN_recib = Convert.ToDateTime(fila.dFechaDINRec);
                                item.Num_RD_reg = fila.sNumRDreg;
                                item.dfecha_NumRD_reg = Convert.ToDateTime(fila.dFechaNumRDreg);
                                item.Num_Folio = Convert.ToString(fila.sNumeroFolio);
                                if (fila.bObservadoDG)
                                {
                                    item.Ntram_DG_observado = "SI";
                                    cantTram2++;
                                }
                                else item.Ntram_DG_observado ="";
                                oTramRDtrasladoRpt.Add(item);
                                cantTram++;
                            }
                        }

                        reporte.OpenSubreport("rptTrasTramDINRecibDet.rpt").SetDataSource(oTramRDtrasladoRpt);

                        reporte.SetParameterValue("Fecha", m_fechaActual.Date);
                        reporte.SetParameterValue("Usuario", "USUARIO:  " + Globales.UsuarioActual.Nombre);
                        reporte.SetParameterValue("Usuario2", Globales.UsuarioActual.Login);
                        reporte.SetParameterValue("CantidadTram", Convert.ToString(cantTram));
                        reporte.SetParameterValue("CantObserv", Convert.ToString(cantTram2));

                        Impresion.Preliminar(m_ParametrosImpresora, reporte, this);

                    }
                    else
                    {
                        MessageBox.Show("Presione el Boton Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Presione el CHECK de Recibidos", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnRegNF_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_TRASTRAM_RD_DIN", true, true)) return;

                if (dgvReci2DIN2.RowCount == 0)
                {
                    MessageBox.Show("Presione botón Buscar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                for (int i = 0; i < dgvReci2DIN2.RowCount; i++)
                {
                    // Only rows with a folio cell that is neither null nor the empty string are
                    // considered. Each such row is saved on its own, so a failure part way leaves
                    // earlier folios stored.
                    if ((dgvReci2DIN2.Rows[i].Cells["sNumeroFolioDC6"].Value != null) && (dgvReci2DIN2.Rows[i].Cells["sNumeroFolioDC6"].Value != (object)""))
                    {
                        if ((dgvReci2DIN2.Rows[i].Cells["sNumeroFolioDC6"].Value != null) ||
                            dgvReci2DIN2.Rows[i].Cells["sNumeroFolioDC6"].Value != (object)"")
                        {
                            // Convert.ToBoolean returns false for a null cell, so a row with an
                            // empty annulled cell is treated as not annulled and its folio is
                            // sent.
                            var m_bAnulado = Convert.ToBoolean(dgvReci2DIN2.Rows[i].Cells["bAnuladoV6"].Value);
                            if (m_bAnulado == false)
                            {
                                string m_sNumTram = Convert.ToString(dgvReci2DIN2.Rows[i].Cells["sNumeroTramiteDC59"].Value);
                                int m_nIdRDTrasladoDet = Convert.ToInt32(dgvReci2DIN2.Rows[i].Cells["nIdRDTrasladoDC42"].Value);
                                string m_sNFolio = Convert.ToString(dgvReci2DIN2.Rows[i].Cells["sNumeroFolioDC6"].Value);
                                // The folio is saved against both the procedure number and the
                                // transfer record id taken from hidden bound columns.
                                Globales.ServicioRemoto.ActualFolioRecibidoDIN(m_sNFolio, m_sNumTram, m_nIdRDTrasladoDet);
                            }
                        }
                    }
                }

                // The grid is cleared and success is reported even when no row qualified, so the
                // user must search again to see the saved folios.
                dgvReci2DIN2.DataSource = null;
                MessageBox.Show("Números de Folios(s) registrado(s) Correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnBuscar3_Click(object sender, EventArgs e)
        {
            DateTime hansta2 = dtp1DATE3.Value.AddDays(1);
            // Same one-day range as the other searches. This tab has no check-box guard and
            // searches whenever the button is pressed.
            m_TramRDtrasListaRecib3 = Globales.ServicioRemoto.ListporRecibirDIN(dtp1DATE3.Value.Date, hansta2.Date);
            dgvRecibidos3.DataSource = m_TramRDtrasListaRecib3;
            if (dgvRecibidos3.RowCount == 0)
            {
                MessageBox.Show("No se encontraron datos con la FECHA señalada.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNew3_Click(object sender, EventArgs e)
        {
            // Clears the grid, the cached list and the text box.
            dgvRecibidos3.DataSource = null;
            m_TramRDtrasListaRecib3 = null;
            RDINtext.Text = "";
        }
    }
}
