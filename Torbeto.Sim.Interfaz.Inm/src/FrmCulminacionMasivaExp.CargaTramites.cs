/*
 * Lists procedure records for bulk closing on a form, filtered by type, dependency, state, stage
 * and a date range of at most 31 days. CargarTramites checks the dates, then builds one Tramite
 * filter and sends it to one of two remote listing calls. For five dependency codes it sends
 * several queries under related codes and joins the results. The joined list goes into
 * m_ListaTramiteCulmMasiva, which is bound to the grid and later read by ValidarTramitesRevertido
 * and Recorrer_Tramites, so CargarTramites must run before them.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using DV1Generator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCulminacionMasivaExp : Form
    {
        /// <summary>
        /// Fills the grid and the count labels, and sets which action buttons are enabled or
        /// visible for the current filters.
        /// </summary>
        void CargarTramites()
        {
            int rpta;
            DateTime d1 = dtpFechaInicio.Value;
            // Compares calendar days only, so a start later in the day than the end on the same
            // date still passes; a positive result means the start date is after the end date.
            rpta = DateTime.Compare(d1.Date, dtpFechaFin.Value.Date);
            // Clears the text filter before each reload, so the new grid contents are shown
            // unfiltered.
            txtBuscar.Text = "";
            if (rpta > 0)
            {
                MessageBox.Show("La fecha de final no puede ser menor a la fecha inicial", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // mtd_condicion_fecha shows its own message when it rejects the range, so this branch
            // simply skips the query.
            if (mtd_condicion_fecha() == true)
            {
                string estadoselec = ObtenerEstado();
                Tramite TramiteSelec = new Tramite();
                TramiteSelec.IdTipoTramite = (int)txtTipoTramite.Tag;
                TramiteSelec.IdDependencia = cmbDependencia.SelectedValue.ToString();
                TramiteSelec.EstadoActual = estadoselec;
                // Sends only the first character of the stage text as the reception flag; an empty
                // stage text would make Substring throw.
                TramiteSelec.Recepcion = cmbEstadoEtapa.Text.Substring(0, 1);
                // The filter object carries the range in dFechaOblevan (start) and FechaHoraReg
                // (end), both cut to midnight.
                TramiteSelec.dFechaOblevan = dtpFechaInicio.Value.Date;
                TramiteSelec.FechaHoraReg = dtpFechaFin.Value.Date;

                List<Tramite> lstTramite = new List<Tramite>();
                List<Tramite> lstTramitePlancha = new List<Tramite>();
                List<Tramite> lstTramiteAdenda = new List<Tramite>();
                List<Tramite> lstTramiteCensura = new List<Tramite>();

                // Dependencies in this array are not queried once under their own code but split
                // into several queries further down.
                string[] aSedes = { "112", "15", "62", "40", "20" };
                int iSedes = 0;
                int iConsultaMaestro = 0;
                int ico = 0;
                int iTipo = 0;

                for (iSedes = 0; iSedes < aSedes.Length; iSedes++)
                {
                    // Compares the trimmed selected value, so a padded code such as "15 " still
                    // matches.
                    if (TramiteSelec.IdDependencia.Trim() == aSedes[iSedes])
                    {
                        iConsultaMaestro = 1;
                        break;
                    }
                }

                // Types 56 and 57 send type 3 and type 58 sends type 4, all to the CCM listing
                // (ico 0); any other type sends the form's xTipo to the general listing (ico 1).
                switch (TramiteSelec.IdTipoTramite)
                {
                    case 56:
                        iTipo = 3;
                        ico = 0;
                        break;
                    case 57:
                        iTipo = 3;
                        ico = 0;
                        break;
                    case 58:
                        iTipo = 4;
                        ico = 0;
                        break;
                    default:
                        iTipo = xTipo;
                        ico = 1;
                        break;
                }

                if (iConsultaMaestro == 1)
                {
                    // Each block ends by leaving IdDependencia at a code that none of the later
                    // checks match, so at most one of these five blocks runs.
                    if (TramiteSelec.IdDependencia.Trim() == "112")
                    {
                        if (ico == 0)
                        {
                            // For "112" three queries go out under "27", "26" and "112", and their
                            // results land in the main, plancha and adenda lists in that order.
                            TramiteSelec.IdDependencia = "27";
                            lstTramite = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "26";
                            lstTramitePlancha = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "112";
                            lstTramiteAdenda = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                        }
                        else
                        {
                            TramiteSelec.IdDependencia = "27";
                            lstTramite = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "26";
                            lstTramitePlancha = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "112";
                            lstTramiteAdenda = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, iTipo);
                        }
                    }
                    if (TramiteSelec.IdDependencia.Trim() == "15")
                    {
                        if (ico == 0)
                        {
                            // From here on each dependency sends two queries, one under its own
                            // code and one under a paired letter code, and the adenda list stays
                            // empty.
                            TramiteSelec.IdDependencia = "15";
                            lstTramite = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "MCC";
                            lstTramitePlancha = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                        }
                        else
                        {
                            TramiteSelec.IdDependencia = "15";
                            lstTramite = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "MCC";
                            lstTramitePlancha = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, iTipo);
                        }
                    }
                    if (TramiteSelec.IdDependencia.Trim() == "62")
                    {
                        if (ico == 0)
                        {
                            TramiteSelec.IdDependencia = "62";
                            lstTramite = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "ILO";
                            lstTramitePlancha = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                        }
                        else
                        {
                            TramiteSelec.IdDependencia = "62";
                            lstTramite = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "ILO";
                            lstTramitePlancha = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, iTipo);
                        }
                    }
                    if (TramiteSelec.IdDependencia.Trim() == "40")
                    {
                        if (ico == 0)
                        {
                            TramiteSelec.IdDependencia = "40";
                            lstTramite = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "MCH";
                            lstTramitePlancha = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                        }
                        else
                        {
                            TramiteSelec.IdDependencia = "40";
                            lstTramite = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "MCH";
                            lstTramitePlancha = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, iTipo);
                        }
                    }
                    if (TramiteSelec.IdDependencia.Trim() == "20")
                    {
                        if (ico == 0)
                        {
                            TramiteSelec.IdDependencia = "20";
                            lstTramite = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "MCT";
                            lstTramitePlancha = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                        }
                        else
                        {
                            TramiteSelec.IdDependencia = "20";
                            lstTramite = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, iTipo);
                            TramiteSelec.IdDependencia = "MCT";
                            lstTramitePlancha = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, iTipo);
                        }
                    }

                    // Joins the lists in the order main, plancha, adenda; records returned by more
                    // than one query are kept as repeats here.
                    for (iSedes = 0; iSedes < lstTramite.Count; iSedes++)
                    {
                        lstTramiteCensura.Add(lstTramite[iSedes]);
                    }
                    for (iSedes = 0; iSedes < lstTramitePlancha.Count; iSedes++)
                    {
                        lstTramiteCensura.Add(lstTramitePlancha[iSedes]);
                    }
                    for (iSedes = 0; iSedes < lstTramiteAdenda.Count; iSedes++)
                    {
                        lstTramiteCensura.Add(lstTramiteAdenda[iSedes]);
                    }
                    m_ListaTramiteCulmMasiva = lstTramiteCensura;

                }
                else
                {
                    // Resets the code from the combo so a single query goes out under the selected
                    // dependency exactly as chosen.
                    TramiteSelec.IdDependencia = cmbDependencia.SelectedValue.ToString();
                    if (ico == 0)
                    {
                        m_ListaTramiteCulmMasiva = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(TramiteSelec, iTipo);
                    }
                    else
                    {
                        // When ico is 1, iTipo was set from xTipo, so both names hold the same
                        // type value here.
                        m_ListaTramiteCulmMasiva = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(TramiteSelec, xTipo);
                    }
                }

                // Relies on the remote call returning a list and not null.
                if (m_ListaTramiteCulmMasiva.Count > 0)
                {
                    dgvTramiteCulminacionMasiva.AutoGenerateColumns = false;
                    dgvTramiteCulminacionMasiva.DataSource = m_ListaTramiteCulmMasiva;
                    lblCantidadSelec.Visible = true;
                    cmbCantidadSelec.Visible = true;

                    // Checks for earlier reversions only once rows are bound, so its warning
                    // refers to the list the user sees.
                    ValidarTramitesRevertido();
                }
                else
                {
                    MessageBox.Show("No se encontraron registros", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvTramiteCulminacionMasiva.DataSource = null;
                    lblCantidadSelec.Visible = false;
                    cmbCantidadSelec.Visible = false;
                }
            }

            // Also runs when the date-range check fails, and then shows the count of whatever list
            // the field already held.
            lbCantidad.Text = m_ListaTramiteCulmMasiva.Count.ToString();

            lblSeccionados.Text = "0";
            // In the "Pre-Aprobado" state approval is blocked and DNV verification is enabled; in
            // any other state approval is enabled and the DNV button keeps its previous state.
            if (cmbEstado.Text == "Pre-Aprobado")
            {
                cmdAprobarEtapa.Enabled = false;
                btnVerificarDNV.Enabled = true;
            }
            else
            {
                cmdAprobarEtapa.Enabled = true;
            }

            // The revert button appears only for type 58 with at least one listed record.
            if (m_ListaTramiteCulmMasiva.Count > 0 && (int)txtTipoTramite.Tag == 58)
            {
                btnRevertirExp.Visible = true;
            }
            else
            {
                btnRevertirExp.Visible = false;
            }
        }

        /// <summary>
        /// Warns about listed records whose numbers come back from the remote reversion listing; it
        /// does nothing unless the type is 58.
        /// </summary>
        private void ValidarTramitesRevertido()
        {
            if ((int)txtTipoTramite.Tag != 58)
            {
                return;
            }

            // Queries reversions for the same date range with stage 4 and user 0, under the
            // dependency chosen in the combo and not under the expanded codes used by the listing.
            List<TramiteInm> listaExpedientesRevertidos = Globales.ServicioRemoto.ListarTramitesReversion(new TramiteInm()
            {
                FechaHora = this.dtpFechaInicio.Value.Date,
                FechaFin = new DateTime?(this.dtpFechaFin.Value.Date),
                IdEtapaActual = 4,
                nIdUsrFinaliza = 0,
                IdDependencia = this.cmbDependencia.SelectedValue.ToString().Trim()
            });

            if (listaExpedientesRevertidos.Count > 0)
            {
                string listaVerificar = "";

                // Builds a set of trimmed numbers, skipping null entries and empty numbers, and
                // compares them without regard to case, so "ab1" in the grid matches "AB1 " from
                // the reversion list.
                HashSet<string> numerosRevertidosSet = new HashSet<string>(
                    listaExpedientesRevertidos
                        .Where(r => r != null && !string.IsNullOrEmpty(r.NumeroTramite))
                        .Select(r => r.NumeroTramite.Trim()),
                    StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < m_ListaTramiteCulmMasiva.Count; i++)
                {
                    string numero = m_ListaTramiteCulmMasiva[i].NumeroTramite != null ? m_ListaTramiteCulmMasiva[i].NumeroTramite.Trim() : null;
                    if (!string.IsNullOrEmpty(numero) && numerosRevertidosSet.Contains(numero))
                    {
                        // A comma is left out only when the match is the last row of the whole
                        // list; a match on any other row adds ", ".
                        if (i == m_ListaTramiteCulmMasiva.Count - 1)
                        {
                            listaVerificar += m_ListaTramiteCulmMasiva[i].NumeroTramite;
                        }
                        else
                        {
                            listaVerificar += m_ListaTramiteCulmMasiva[i].NumeroTramite + ", ";
                        }
                    }
                }

                if (listaVerificar.Length != 0)
                {
                    MessageBox.Show("Los expedientes " + listaVerificar + ", fueron revertidos anteriormente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }

        }

        /// <summary>
        /// Accepts an end date 0 to 30 days after the start: a start day and an end day 30 days
        /// later gives 30 and passes, 31 days later gives 31 and fails, and an end before the start
        /// gives a negative number and also fails.
        /// </summary>
        private bool mtd_condicion_fecha()
        {
            double intervalo;
            bool intervalo_dias;
            intervalo = (this.dtpFechaFin.Value.Date - this.dtpFechaInicio.Value.Date).TotalDays;
            // The non-short-circuit & evaluates both comparisons, which gives the same result here
            // because both operands are plain bools.
            intervalo_dias = ((intervalo < 31) & (intervalo > -1));
            if (!intervalo_dias)
            {
                MessageBox.Show("El plazo maximo de consulta es de 31 días.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        private void cmdAprobarEtapa_Click(object sender, EventArgs e)
        {
            // Counts the rows bound in the grid, so approval is refused when the last load found
            // nothing or was cleared.
            int cantRegistro = dgvTramiteCulminacionMasiva.RowCount;
            if (cantRegistro == 0)
            {
                MessageBox.Show("No se ha seleccionado registros para ser procesados.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            AprobarEtapa();
        }

        /// <summary>
        /// Keeps the first record for each NumeroTramite and drops later ones while keeping the
        /// input order; for numbers A, B, A it returns A, B.
        /// </summary>
        private List<Tramite> removeTramitesDuplicados(List<Tramite> inputList)
        {
            Dictionary<String, String> finalPair = new Dictionary<String, String>();
            List<Tramite> outputList = new List<Tramite>();
            foreach (Tramite tramiteItem in inputList)
            {
                // Dictionary keys compare with the default ordinal, case-sensitive comparer, and a
                // null NumeroTramite makes ContainsKey throw ArgumentNullException.
                if (finalPair.ContainsKey(tramiteItem.NumeroTramite) == false)
                {
                    finalPair.Add(tramiteItem.NumeroTramite, "");
                    outputList.Add(tramiteItem);
                }

            }
            return outputList;


        }

        /// <summary>
        /// Copies the loaded records into a new list and builds an underscore-separated string of
        /// all their numbers in sTramitesGrupalesTodo.
        /// </summary>
        void Recorrer_Tramites()
        {
            List<Tramite> ListTramiteParaAprobar = new List<Tramite>();

            sTramitesGrupales = "";
            sTramitesGrupalesTodo = "";

            for (int i = 0; i < m_ListaTramiteCulmMasiva.Count; i++)
            {
                ListTramiteParaAprobar.Add(m_ListaTramiteCulmMasiva[i]);
                // Every number gets a leading underscore: numbers 10 and 11 give "_10_11".
                sTramitesGrupalesTodo = sTramitesGrupalesTodo + "_" + m_ListaTramiteCulmMasiva[i].NumeroTramite.ToString();
            }

            // Drops the leading underscore, turning "_10_11" into "10_11"; the list must not be
            // empty, or the string is empty and Substring throws.
            sTramitesGrupalesTodo = sTramitesGrupalesTodo.Substring(1, sTramitesGrupalesTodo.Length - 1);

            // Reads the character at index 4 of the state text, so that text needs at least five
            // characters.
            string aux_Etapa = cmbEstado.Text.Substring(4, 1);

            ListTramiteParaAproVinculada = ListTramiteParaAprobar;

            ListTramiteParaAprobar = null;

            // The shared ListTramiteParaAproVinculada field is left null when this method returns.
            ListTramiteParaAproVinculada = null;
        }
    }
}
