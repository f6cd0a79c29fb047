/*
 * Loads the procedures (trámites) shown in the bulk culmination grid for the chosen date range,
 * procedure type, office and stage, and counts how many were found. CargarTramites first checks
 * the dates, then builds one Tramite filter object. It picks a remote service method from the
 * procedure type and asks it for procedures for one office or for a group of related offices. The
 * result is kept in m_ListaTramiteCulmMasiva and bound to dgvTramiteCulminacionMasiva. A helper
 * keeps only the first procedure for each number, and another maps a pre-state to its final state
 * name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Seguridad;
using System.Data.SqlClient;
using DocumentFormat.OpenXml.Packaging;
using System.Timers;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE : Form
    {
        /// <summary>
        /// Turns the pre-state chosen in cmbEstado into its final state name, for example "Pre-No
        /// Present" becomes "No Presentado". Any other text, including an empty one, returns an
        /// empty string, so callers must handle "".
        /// </summary>
        public string ObtenerNombreEstado()
        {
            string xNomReporte = "";
            if (cmbEstado.Text == "Pre-Aprobado")
                xNomReporte = "Aprobado";
            else if (cmbEstado.Text == "Pre-Denegado")
                xNomReporte = "Denegado";
            else if (cmbEstado.Text == "Pre-Abandonado")
                xNomReporte = "Abandonado";
            else if (cmbEstado.Text == "Pre-Desestimado")
                xNomReporte = "Desestimado";
            else if (cmbEstado.Text == "Pre-No Present")
                xNomReporte = "No Presentado";
            return xNomReporte;
        }
        
        /// <summary>
        /// Every exit except the early date-order return ends by updating the two count labels.
        /// When the 31-day check fails, lbCantidad shows the count of the list kept from the
        /// previous load.
        /// </summary>
        private void CargarTramites()
        {
            
            int rpta = DateTime.Compare(dtpFechaInicio.Value.Date, dtpFechaFin.Value.Date);
            txtBuscar.Text = "";
            // A start date later than the end date is rejected here, before the range check. So
            // mtd_condicion_fecha in practice only has to catch spans that are too long.
            if (rpta > 0)
            {
                MessageBox.Show("La fecha de final no puede ser menor a la fecha inicial", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (mtd_condicion_fecha() == true)
            {
                
                string xEstado = ObtenerEstado();
                Tramite xTramite = new Tramite();
                // The cast needs txtTipoTramite.Tag to hold a boxed int. Any other value throws
                // here.
                xTramite.IdTipoTramite = (int)txtTipoTramite.Tag;
                xTramite.IdDependencia = cmbDependencia.SelectedValue.ToString();
                xTramite.EstadoActual = xEstado;
                // Only the first character of the stage text is sent. An empty stage text would
                // make Substring throw.
                xTramite.Recepcion = cmbEstadoEtapa.Text.Substring(0, 1);

                //solucion cuando solo se sube lote de tramites para el mismo dia : 
                //esta Comparando el mismo dia
                xTramite.dFechaOblevan =  dtpFechaInicio.Value.Date;
                // The start and end dates go in two separate fields of the filter. Both are
                // truncated to midnight, so choosing the same day for both searches a single day.
                xTramite.FechaHoraReg = dtpFechaFin.Value.Date; 
              
                // Tramite is a class, so this is a second reference to the same object, not a
                // copy. Every later change to IdDependencia also changes xTramite.
                Tramite xTramite2 = xTramite;

                List<Tramite> xLista = new List<Tramite>();//manual idp y culminacion
                List<Tramite> xListaCUE = new List<Tramite>();//cue
                List<Tramite> xListaCOD = new List<Tramite>();//Culminacion Dependencia
                List<Tramite> xListaArgusCol = new List<Tramite>();//Culminacion Dependencia
                // Offices that are part of a grouped search: a primary code and its related codes.
                // Only a primary code is searched as a group; a related code is searched on its own.
                // Matching trims the selected value but is otherwise an exact, case-sensitive
                // comparison.
                string[] xArrayOrdenante = { "112", "26", "27", "15", "MCC", "62", "ILO", "40", "MCH", "20", "MCT" };

                int xOrde = 0;
                int xConsultaAgrupada = 0;
                int xServicioGeneral = 0;
                int xTipoConsulta = 0;

                // Finds the selected office in the list. A match on a primary code sets
                // xConsultaAgrupada to 1. A related code such as "26" or "MCC", or a code not in
                // the list, leaves it 0.
                for (xOrde = 0; xOrde < xArrayOrdenante.Length; xOrde++)
                {
                    if (xTramite2.IdDependencia.Trim() == xArrayOrdenante[xOrde])
                    {
                        xConsultaAgrupada = Array.IndexOf(new[] { "112", "15", "62", "40", "20" }, xArrayOrdenante[xOrde]) >= 0 ? 1 : 0;
                        break;
                    }
                }

                // Types 56 and 57 use query type 3 and 58 uses 4, all through the CCM service (xServicioGeneral
                // = 0); any other type uses the form's xTipo through the general service.
                switch (xTramite2.IdTipoTramite)
                {
                    case 56:
                        xTipoConsulta = 3;
                        xServicioGeneral = 0;
                        break;
                    case 57:
                        xTipoConsulta = 3;
                        xServicioGeneral = 0;
                        break;
                    case 58:
                        xTipoConsulta = 4;
                        xServicioGeneral = 0;
                        break;
                    
                    default:                       
                        xTipoConsulta = xTipo;
                        xServicioGeneral = 1;
                        break;
                }

                // The grouped branches below are tested one after another against the same
                // IdDependencia field, which each branch overwrites. Each branch's last assigned
                // code ("112", "MCC", "ILO", "MCH", "MCT") matches no later test, so only one
                // branch runs. Changing the order or the last assignment could make a second
                // branch run.
                if (xConsultaAgrupada == 1)
                {
                    #region LISTAR INF CUE
                    // For "112", offices "27", "26" and "112" are queried in that order, each with
                    // the same dates, type and stage. The field is left at "112".
                    if (xTramite2.IdDependencia.Trim() == "112")
                    {
                        // Branches marked like this call the CCM method with xTipoConsulta. The
                        // else side calls the general method with the same arguments.
                        if (xServicioGeneral == 0)//ES PARA ARGUS CCM
                        {
                            xTramite2.IdDependencia = "27";
                            xListaCOD = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);

                            xTramite2.IdDependencia = "26";
                            xListaCUE = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);

                            xTramite2.IdDependencia = "112";
                            xListaArgusCol = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);
                        }
                        else
                        {
                            xTramite2.IdDependencia = "27";
                            xListaCOD = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipoConsulta);

                            xTramite2.IdDependencia = "26";
                            xListaCUE = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipoConsulta);

                            xTramite2.IdDependencia = "112";
                            xListaArgusCol = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipoConsulta);


                        }

                    }


                    // Groups other than "112" fill only the COD and CUE lists. xListaArgusCol
                    // stays the empty list created above.
                    if (xTramite2.IdDependencia.Trim() == "15")
                    {
                        if (xServicioGeneral == 0)//ES PARA ARGUS CCM
                        {
                            xTramite2.IdDependencia = "15";
                            xListaCOD = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);

                            xTramite2.IdDependencia = "MCC";
                            xListaCUE = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);
                        }
                        else
                        {
                            xTramite2.IdDependencia = "15";
                            xListaCOD = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipoConsulta);
                            xTramite2.IdDependencia = "MCC";
                            xListaCUE = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipoConsulta);
                        }

                    }

                    if (xTramite2.IdDependencia.Trim() == "62")
                    {
                        if (xServicioGeneral == 0)//ES PARA ARGUS CCM
                        {
                            xTramite2.IdDependencia = "62";
                            xListaCOD = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);

                            xTramite2.IdDependencia = "ILO";
                            xListaCUE = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);
                        }
                        else
                        {
                            xTramite2.IdDependencia = "62";
                            xListaCOD = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipoConsulta);
                            xTramite2.IdDependencia = "ILO";
                            xListaCUE = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipoConsulta);
                        }

                    }

                    if (xTramite2.IdDependencia.Trim() == "40")
                    {
                        if (xServicioGeneral == 0)//ES PARA ARGUS CCM
                        {
                            xTramite2.IdDependencia = "40";
                            xListaCOD = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);

                            xTramite2.IdDependencia = "MCH";
                            xListaCUE = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);
                        }
                        else
                        {
                            xTramite2.IdDependencia = "40";
                            xListaCOD = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipoConsulta);

                            xTramite2.IdDependencia = "MCH";
                            xListaCUE = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipoConsulta);
                        }

                    }

                    if (xTramite2.IdDependencia.Trim() == "20")
                    {
                        if (xServicioGeneral == 0)//ES PARA ARGUS CCM
                        {
                            xTramite2.IdDependencia = "20";
                            xListaCOD = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);

                            xTramite2.IdDependencia = "MCT";
                            xListaCUE = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);
                        }
                        else
                        {
                            xTramite2.IdDependencia = "20";
                            xListaCOD = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipoConsulta);

                            xTramite2.IdDependencia = "MCT";
                            xListaCUE = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipoConsulta);
                        }

                    }
                    /*INDICE PARA CADA CUE-CCM Y CCC, DE ENTRE TODAS LAS DEPENDENCIAS*/
                    for (xOrde = 0; xOrde < xListaCOD.Count; xOrde++)
                    {
                        // The combined list holds the primary office's results first, then the
                        // related office's, then (only for "112") the third query's. Nothing is
                        // removed at this point, even if a procedure number repeats.
                        xLista.Add(xListaCOD[xOrde]);
                    }
                    for (xOrde = 0; xOrde < xListaCUE.Count; xOrde++)
                    {
                        xLista.Add(xListaCUE[xOrde]);
                    }
                    for (xOrde = 0; xOrde < xListaArgusCol.Count; xOrde++)
                    {
                        xLista.Add(xListaArgusCol[xOrde]);
                    }

                    m_ListaTramiteCulmMasiva = xLista;
                    #endregion


                }
                else
                {
                    /*CCC Y CCM*/
                    xTramite2.IdDependencia = cmbDependencia.SelectedValue.ToString();

                    // The office is reset from the combo box, with its original spacing, and one
                    // query is made. For the general service, xTipo equals xTipoConsulta, because
                    // the default case copied it.
                    if (xServicioGeneral == 0)
                    {
                        m_ListaTramiteCulmMasiva = Globales.ServicioRemoto.ListarTramitesCulminacionCCMMasiva(xTramite2, xTipoConsulta);
                    }
                    else
                    {
                        m_ListaTramiteCulmMasiva = Globales.ServicioRemoto.ListarTramitesCulminacionMasiva(xTramite2, xTipo);
                    }
                }


                // Reading Count needs the service to have returned a list. An empty list leads to
                // the "not found" message.
                if (m_ListaTramiteCulmMasiva.Count > 0)
                {
                    // With automatic columns off, the grid shows only its predefined columns and
                    // binds them to the list's properties.
                    dgvTramiteCulminacionMasiva.AutoGenerateColumns = false;
                    dgvTramiteCulminacionMasiva.DataSource = m_ListaTramiteCulmMasiva;
                    lblCantidadSelec.Visible = true;
                    cmbCantidadSelec.Visible = true;
                }
                else
                {
                    MessageBox.Show("No se encontraron registros", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing the data source and hiding the selection controls keeps rows from
                    // an earlier search from staying on screen.
                    dgvTramiteCulminacionMasiva.DataSource = null;
                    lblCantidadSelec.Visible = false;
                    cmbCantidadSelec.Visible = false;
                }



            }
            // The selected count is reset to "0" because the grid has just been reloaded.
            lbCantidad.Text = m_ListaTramiteCulmMasiva.Count.ToString();
            lblSeccionados.Text = "0";
        }

        /// <summary>
        /// Returns true when the end date is 0 to 30 days after the start date. That is at most 31
        /// calendar days, counting both ends. Otherwise it shows a message and returns false.
        /// </summary>
        private bool mtd_condicion_fecha()
        {
            double nDias;
            bool banderaValFecha;
            TimeSpan difFecha = dtpFechaFin.Value.Date - dtpFechaInicio.Value.Date;
            nDias = difFecha.TotalDays;
            // Both dates are taken at midnight, so TotalDays is a whole number. For example, 1st
            // to 31st of the same month gives 30 and passes, while 1st to 1st of the next month
            // (in a 31-day month) gives 31 and fails.
            banderaValFecha = (nDias < 31 && nDias > -1);
            if (!banderaValFecha)
            {
                MessageBox.Show("El plazo maximo de consulta es de 31 días.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;

        }       

        /// <summary>
        /// All the work is done by AprobarEtapa.
        /// </summary>
        private void cmdAprobarEtapa_Click(object sender, EventArgs e)
        {
            AprobarEtapa();
        }
        /// <summary>
        /// Keeps the first procedure seen for each NumeroTramite and drops later ones, keeping the
        /// input order. The dictionary works only as a set of numbers already seen, and its values
        /// are never read. For example, numbers A, B, A return A, B. An empty input returns an
        /// empty list.
        /// </summary>
        private List<Tramite> removeTramitesDuplicados(List<Tramite> inputList)
        {
            Dictionary<string, string> xDiccionario = new Dictionary<string, string>();
            List<Tramite> outputList = new List<Tramite>();

            foreach (var xItem in inputList)
            {
                // Keys are compared exactly and case-sensitively, so "a1" and "A1" count as
                // different procedures. A null NumeroTramite makes ContainsKey throw
                // ArgumentNullException.
                if (!xDiccionario.ContainsKey(xItem.NumeroTramite))
                {
                    xDiccionario.Add(xItem.NumeroTramite, "");
                    outputList.Add(xItem);
                }

            }
            return outputList;
        }
    }
}
