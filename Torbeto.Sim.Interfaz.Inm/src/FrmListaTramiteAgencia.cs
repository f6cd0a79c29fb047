/*
 * Lists trámites of one type for the configured dependency and opens a detail form for the one the
 * user clicks. The caller sets nIdTipoTramite before the form loads, and Load reads it to choose
 * the title and the visible columns. The Buscar button sends the number text, both dates and the
 * dependency id to the remote service and binds the returned List<Tramite> to the grid. A click on
 * the first column of a data row opens the form that matches the type, passing the row's
 * NumeroTramite; each catch hands its exception to SimException.LanzarError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmListaTramiteAgencia : Form
    {
        /// <summary>
        /// Public so the opener can assign it before showing the form; it drives the title, the
        /// hidden columns, the service filter and which detail form a click opens, so it must be
        /// set before Load runs.
        /// </summary>
        public int nIdTipoTramite = 0;
        /// <summary>
        /// Starts empty so the ToString call in ConsultaLista still has a non-null string if
        /// llenarMaestros does not assign it.
        /// </summary>
        private string depenActual = "";
        /// <summary>
        /// Holds the Tramite bound to the last row whose number cell was clicked; each such click
        /// replaces it.
        /// </summary>
        Tramite m_Tramite = new Tramite();

        public FrmListaTramiteAgencia()
        {
            // Controls are built before the dependency lookup, and the lookup runs only here, so
            // the dependency stays fixed for the life of the form.
            InitializeComponent();
            this.llenarMaestros();
        }

        /// <summary>
        /// Looks up the entry keyed by Globales.DependenciaConfigurada in
        /// Globales.DependenciaMaestro and keeps its IdDependencia; any exception is passed to
        /// SimException.LanzarError.
        /// </summary>
        private void llenarMaestros()
        {
            try
            {
                depenActual = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdBuscar_Click(object sender, EventArgs e)
        {
            this.ConsultaLista();
        }

        /// <summary>
        /// Reads the filters, queries the service and binds the result; the total label is
        /// rewritten only when at least one row comes back.
        /// </summary>
        private void ConsultaLista()
        {
            List<Tramite> Lista = new List<Tramite>();
            string sNroTramite = "";
            string sDependencia = "";

            try
            {
                // The designer makes this box uppercase input and caps it at 11 characters; Trim
                // removes surrounding spaces, and an empty box is sent as an empty string.
                sNroTramite = TxtNumeroTramite.Text.Trim();
                // The pickers show only the date (Short format), but Value still carries a time of
                // day, and it is passed on unchanged.
                DateTime FechaDesde = dtpDesde.Value;
                DateTime FechaHasta = dtpHasta.Value;
                sDependencia = depenActual.ToString();

                // nIdTipoTramite and the dependency id narrow the query along with the number and
                // the date range.
                Lista = Globales.ServicioRemoto.ListaTramiteAgencia_PorTramite_PorFecha(nIdTipoTramite, sNroTramite, FechaDesde, FechaHasta, sDependencia);
                if (Lista != null)
                {
                    if (Lista.Count >= 1)
                    {
                        DgTramite.DataSource = Lista;
                        // AllowUserToAddRows is false, so there is no placeholder row and the
                        // grid's row count equals the list length; three trámites give "Se
                        // encontraron 3 registros".
                        LblTotal.Text = "Se encontraron " + Convert.ToString(DgTramite.Rows.Count) + " registros";
                    }
                    else
                    {
                        MessageBox.Show("No se encontraron registros", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Binding the empty list clears the rows left by an earlier search.
                        DgTramite.DataSource = Lista;
                    }
                }
                else
                {
                    MessageBox.Show("No se encontraron registros", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Lista is null on this path, so the DataSource becomes null and the grid is
                    // emptied.
                    DgTramite.DataSource = Lista;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void FrmListaTramiteAgencia_Load(object sender, EventArgs e)
        {
            // Only the designer columns, matched through their DataPropertyName, are shown; this
            // is set here, before any search binds data.
            DgTramite.AutoGenerateColumns = false;
            // The two seal-transfer types add a suffix to the designer title, the other listed
            // types replace it, and any other value keeps the designer title.
            if (nIdTipoTramite == (int)TipoTramiteIMN.TRAS_SELLOS)
                this.Text = this.Text + " - Residente";
            else if (nIdTipoTramite == (int)TipoTramiteIMN.TRAS_SELLOS_TU)
                this.Text = this.Text + " - Turista";
            else if (nIdTipoTramite == (int)TipoTramiteIMN.MODDAT_RCE)
                this.Text = "Consulta de Modificacion de Datos en Linea";
            else if (nIdTipoTramite == (int)TipoTramiteIMN.MODDAT_SINDOC_RCE)
                this.Text = "Consulta de Actualización de Datos en Linea";
            else if (nIdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE)
                this.Text = "Consulta de Actualización de Datos en Linea - Con Emisión De Documento";
            else if (nIdTipoTramite == (int)TipoTramiteIMN.RENOV_CE)
                this.Text = "Consulta de Renovación de Carné de Extranjería";
            else if (nIdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
                this.Text = "Consulta de Duplicado de Carné C.P.P.";
            else if (nIdTipoTramite == (int)TipoTramiteIMN.DUP_CE)
                this.Text = "Consulta de Duplicado de Carné de Extranjería";
            else if (nIdTipoTramite == (int)TipoTramiteIMN.DUP_CPTP)
                this.Text = "Consulta de Duplicado de Carné PTP";
            else if (nIdTipoTramite == (int)TipoTramiteIMN.EXPEDICION_CE)
                this.Text = "Expedición de Carnet de Extranjería";

            // The field is passed as the argument, so the column set follows the same type that
            // chose the title.
            OcultarColumnaPorTramite(nIdTipoTramite);
        }

        private void cmbCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only a click on column 0, the NumeroTramite link column, of a data row (RowIndex not -1,
        /// so not the header) opens a form. Every branch follows the same steps and differs only in
        /// the form class it creates.
        /// </summary>
        private void DgTramite_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DgTramite.CurrentCell != null && DgTramite.CurrentCell.RowIndex >= 0)
                {
                    if (nIdTipoTramite == (int)TipoTramiteIMN.TRAS_SELLOS) //RESIDENTES
                    {
                        if (Convert.ToInt32(DgTramite.CurrentCell.ColumnIndex) == 0 && e.RowIndex != -1)
                        {
                            int nRowIndex = DgTramite.CurrentCell.RowIndex;
                            DataGridViewRow selectedRow = DgTramite.Rows[e.RowIndex];
                            // DataBoundItem is the Tramite object from the list bound in
                            // ConsultaLista, so the cast holds while the grid is bound to a
                            // List<Tramite>.
                            m_Tramite = (Tramite)selectedRow.DataBoundItem;

                            FrmTrasladoSellos Frm = new FrmTrasladoSellos(m_Tramite.NumeroTramite);
                            // The static SNumeroTramite is set after the constructor and before
                            // Show. Show raises the new form's Load before it returns, so code
                            // running there can read the number, and it is cleared to "" right
                            // after.
                            FrmTramiteBuscar.SNumeroTramite = m_Tramite.NumeroTramite;
                            // Show is modeless, so this handler returns at once and several detail
                            // forms can be open together.
                            Frm.Show();
                            FrmTramiteBuscar.SNumeroTramite = "";
                        }
                    }
                    else if (nIdTipoTramite == (int)TipoTramiteIMN.TRAS_SELLOS_TU) //TURISTA
                    {
                        if (Convert.ToInt32(DgTramite.CurrentCell.ColumnIndex) == 0 && e.RowIndex != -1)
                        {
                            int nRowIndex = DgTramite.CurrentCell.RowIndex;
                            DataGridViewRow selectedRow = DgTramite.Rows[e.RowIndex];
                            m_Tramite = (Tramite)selectedRow.DataBoundItem;

                            FrmTrasladoSellosTurista Frm = new FrmTrasladoSellosTurista(m_Tramite.NumeroTramite);
                            FrmTramiteBuscar.SNumeroTramite = m_Tramite.NumeroTramite;
                            Frm.Show();
                            FrmTramiteBuscar.SNumeroTramite = "";
                        }
                    }
                    else if (nIdTipoTramite == (int)TipoTramiteIMN.MODDAT_RCE) //RESIDENTES - MODIFICACION DATOS RCE
                    {
                        if (Convert.ToInt32(DgTramite.CurrentCell.ColumnIndex) == 0 && e.RowIndex != -1)
                        {
                            int nRowIndex = DgTramite.CurrentCell.RowIndex;
                            DataGridViewRow selectedRow = DgTramite.Rows[e.RowIndex];
                            m_Tramite = (Tramite)selectedRow.DataBoundItem;

                            FrmTramModDatosRCE Frm = new FrmTramModDatosRCE(m_Tramite.NumeroTramite);
                            FrmTramiteBuscar.SNumeroTramite = m_Tramite.NumeroTramite;
                            Frm.Show();
                            FrmTramiteBuscar.SNumeroTramite = "";
                        }
                    }
                    else if (nIdTipoTramite == (int)TipoTramiteIMN.MODDAT_SINDOC_RCE) //RESIDENTES - MODIFICACION SIN DOCUMENTO
                    {
                        if (Convert.ToInt32(DgTramite.CurrentCell.ColumnIndex) == 0 && e.RowIndex != -1)
                        {
                            int nRowIndex = DgTramite.CurrentCell.RowIndex;
                            DataGridViewRow selectedRow = DgTramite.Rows[e.RowIndex];
                            m_Tramite = (Tramite)selectedRow.DataBoundItem;

                            FrmTramModDatosSinDocRCE Frm = new FrmTramModDatosSinDocRCE(m_Tramite.NumeroTramite);
                            FrmTramiteBuscar.SNumeroTramite = m_Tramite.NumeroTramite;
                            Frm.Show();
                            FrmTramiteBuscar.SNumeroTramite = "";
                        }
                    }
                    else if (nIdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE) //RESIDENTES - MODIFICACION CON DOCUMENTO
                    {
                        if (Convert.ToInt32(DgTramite.CurrentCell.ColumnIndex) == 0 && e.RowIndex != -1)
                        {
                            int nRowIndex = DgTramite.CurrentCell.RowIndex;
                            DataGridViewRow selectedRow = DgTramite.Rows[e.RowIndex];
                            m_Tramite = (Tramite)selectedRow.DataBoundItem;
                            
                                FrmTramModDatosConDocRCE Frm = new FrmTramModDatosConDocRCE(m_Tramite.NumeroTramite);
                                FrmTramiteBuscar.SNumeroTramite = m_Tramite.NumeroTramite;
                                Frm.Show();
                                FrmTramiteBuscar.SNumeroTramite = "";                                                    
                        }
                    }
                    else if (nIdTipoTramite == (int)TipoTramiteIMN.RENOV_CE) //RESIDENTES - RENOVACION CE
                    {
                        if (Convert.ToInt32(DgTramite.CurrentCell.ColumnIndex) == 0 && e.RowIndex != -1)
                        {
                            int nRowIndex = DgTramite.CurrentCell.RowIndex;
                            DataGridViewRow selectedRow = DgTramite.Rows[e.RowIndex];
                            m_Tramite = (Tramite)selectedRow.DataBoundItem;

                            FrmRenovacionCE Frm = new FrmRenovacionCE(m_Tramite.NumeroTramite);
                            FrmTramiteBuscar.SNumeroTramite = m_Tramite.NumeroTramite;
                            Frm.Show();
                            FrmTramiteBuscar.SNumeroTramite = "";
                        }
                    }
                    else if (nIdTipoTramite == (int)TipoTramiteIMN.DUP_CPP) //RESIDENTES - DUPLICADO CCPP
                    {
                        if (Convert.ToInt32(DgTramite.CurrentCell.ColumnIndex) == 0 && e.RowIndex != -1)
                        {
                            int nRowIndex = DgTramite.CurrentCell.RowIndex;
                            DataGridViewRow selectedRow = DgTramite.Rows[e.RowIndex];
                            m_Tramite = (Tramite)selectedRow.DataBoundItem;

                            FrmDuplicadoCCPP Frm = new FrmDuplicadoCCPP(m_Tramite.NumeroTramite);
                            FrmTramiteBuscar.SNumeroTramite = m_Tramite.NumeroTramite;
                            Frm.Show();
                            FrmTramiteBuscar.SNumeroTramite = "";
                        }
                    }
                    else if (nIdTipoTramite == (int)TipoTramiteIMN.DUP_CE) //RESIDENTES - DUPLICADO CE
                    {
                        if (Convert.ToInt32(DgTramite.CurrentCell.ColumnIndex) == 0 && e.RowIndex != -1)
                        {
                            int nRowIndex = DgTramite.CurrentCell.RowIndex;
                            DataGridViewRow selectedRow = DgTramite.Rows[e.RowIndex];
                            m_Tramite = (Tramite)selectedRow.DataBoundItem;

                            FrmDuplicadoCE Frm = new FrmDuplicadoCE(m_Tramite.NumeroTramite);
                            FrmTramiteBuscar.SNumeroTramite = m_Tramite.NumeroTramite;
                            Frm.Show();
                            FrmTramiteBuscar.SNumeroTramite = "";
                        }
                    }
                    else if (nIdTipoTramite == (int)TipoTramiteIMN.DUP_CPTP) //RESIDENTES - DUPLICADO CPTP
                    {
                        if (Convert.ToInt32(DgTramite.CurrentCell.ColumnIndex) == 0 && e.RowIndex != -1)
                        {
                            int nRowIndex = DgTramite.CurrentCell.RowIndex;
                            DataGridViewRow selectedRow = DgTramite.Rows[e.RowIndex];
                            m_Tramite = (Tramite)selectedRow.DataBoundItem;

                            FrmDuplicadoCPTP Frm = new FrmDuplicadoCPTP(m_Tramite.NumeroTramite);
                            FrmTramiteBuscar.SNumeroTramite = m_Tramite.NumeroTramite;
                            Frm.Show();
                            FrmTramiteBuscar.SNumeroTramite = "";
                        }
                    }
                    else if(nIdTipoTramite == (int)TipoTramiteIMN.EXPEDICION_CE) //RESIDENTES - EXPEDIR CE
                    {
                        if (Convert.ToInt32(DgTramite.CurrentCell.ColumnIndex) == 0 && e.RowIndex != -1)
                        {
                            int nRowIndex = DgTramite.CurrentCell.RowIndex;
                            DataGridViewRow selectedRow = DgTramite.Rows[e.RowIndex];
                            m_Tramite = (Tramite)selectedRow.DataBoundItem;

                            FrmExpedicionCE Frm = new FrmExpedicionCE(m_Tramite.NumeroTramite);
                            FrmTramiteBuscar.SNumeroTramite = m_Tramite.NumeroTramite;
                            Frm.Show();
                            FrmTramiteBuscar.SNumeroTramite = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                // Runs only when LanzarError returns, and shows the full exception text, stack
                // trace included.
                MessageBox.Show("Mensaje: " + ex.ToString(), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For RENOV_CE only the state and reception date columns are hidden. Every other type
        /// hides the seven columns from Sede to Nombres, which leaves the number, the trámite date,
        /// the state and the reception date.
        /// </summary>
        private void OcultarColumnaPorTramite(int nIdTipoTramite)
        {
            if (nIdTipoTramite == (int)TipoTramiteIMN.RENOV_CE)
            {
                // Columns are found by the Name set in the designer; renaming a column there makes
                // this lookup return null and the Visible assignment throw.
                DgTramite.Columns["EstadoTramite"].Visible = false;
                DgTramite.Columns["FechaRecepcion"].Visible = false;
            }
            else
            {
                DgTramite.Columns["Sede"].Visible = false;
                DgTramite.Columns["DescCalidadMigratoria"].Visible = false;
                DgTramite.Columns["NumeroCarne"].Visible = false;
                DgTramite.Columns["Sexo"].Visible = false;
                DgTramite.Columns["Paterno"].Visible = false;
                DgTramite.Columns["Materno"].Visible = false;
                DgTramite.Columns["Nombres"].Visible = false;
            }
        }
    }
}
