/*
 * Loads a vulnerability request's file into this form and sets which controls are usable for the
 * file's current status. CargarTramite reads the file, the person, any representative and the
 * requirement list from the remote service, then binds the requirements to the grid. Once the grid
 * is bound, it calls FormatearRequisitoTramite. That method fills each row's attachment combo and
 * tooltip, may look up the criminal-record certificate, and sets xTipo and whether
 * cmdRegistrarEstado is enabled. CargarTramite then sets the banner, traffic-light image, day
 * counter, timers and grid locks from the completed flag, the derived flag and the state code, and
 * may override that button setting. CalcularDiasHabiles and FechaDiasHabiles do business-day
 * arithmetic, skipping weekends and days the service marks as non-working.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudVulnerable : Form
    {
        /// <summary>
        /// Everything runs inside one try block. A failing service call, a missing dictionary key
        /// or an empty result list stops the load at that point and shows only the exception
        /// message, so the form can be left partly filled.
        /// </summary>
        private void CargarTramite()
        {
            try
            {
                chkCondicionExtrema.Checked = personaVuln.bExtremaVulnerabilidad;
                // lstDetExp is fetched only when objExp was found; otherwise it is set to null.
                objExp = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramiteSimple(solicitudVulnerabilidad.sNumeroSolicitud);
                lstDetExp = objExp != null ? Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(objExp.NumeroExpediente) : null;

                // Takes the first file returned for the request number; an empty list throws and
                // ends up in the catch below.
                m_expediente = Globales.ServicioRemoto.ExpedienteListarPorExpediente(solicitudVulnerabilidad.sNumeroSolicitud)[0];
                lblNroTramite.Text = m_expediente.sNumeroTramite;
                _estado = m_expediente.sEstado;
                lblTipoTramite.Text = m_expediente.TipoTramite.ToString();
                lblCalMigSolicitada.Text = m_expediente.CalidadMigratoria;
                lblReCalSolicitud.Text = m_expediente.CalidadMigratoria;
                // The representative panel starts hidden and is shown again only when AgregadoLeer
                // returns a representative further down.
                pnRepresentante.Visible = false;
                obj_person = new Persona();
                // The fresh Persona is replaced by the service result; a null result leaves
                // m_persona unchanged and blanks the four person labels.
                obj_person = Globales.ServicioRemoto.PersonaLeer(personaVuln.uIdPersona);
                if (obj_person != null)
                {
                    m_persona = obj_person;
                    lblApellido.Text = obj_person.ApellidoPaterno;
                    lblNombre.Text = obj_person.Nombre;
                    // Nationality and migratory quality come from the global master tables,
                    // indexed by the person's ids.
                    lblNacionalidad.Text = Globales.PaisMaestro[obj_person.IdPaisNacionalidad].Nacionalidad;
                    lblCalMig.Text = Globales.CalidadMigratoriaMaestro[obj_person.IdCalidad].Descripcion;

                }
                else
                {
                    lblApellido.Text = "";
                    lblNombre.Text = "";
                    lblNacionalidad.Text = "";
                    lblCalMig.Text = "";
                }
                lblTituloCalMigra.Visible = true;
                lblCalMigSolicitada.Visible = true;
                lblCalMigSolicitada.Visible = true;

                //Representante
                TramiteInm tramInm = new TramiteInm();
                // tramInm is used twice: for the representative lookup just below and for the
                // IdTipoTramite check at the end of the method.
                tramInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
                Agregado repren = new Agregado();
                repren = Globales.ServicioRemoto.AgregadoLeer(tramInm.IdRepresentante);
                if (repren != null)
                {
                    pnRepresentante.Visible = true;
                    lblRepresentante.Text = repren.NombreRazon;
                    lblReprNac.Text = Globales.PaisMaestro[repren.IdNacionalidad].Nacionalidad;
                    // When a representative exists, the migratory-quality label filled from the
                    // person is cleared again.
                    lblCalMig.Text = "";
                }

                // The same list is bound to the grid and kept in m_ListaRequsitos. The row loops
                // below index it in step with the grid rows, so row i is taken to be list item i.
                m_ListaRequsitos = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(m_expediente.nIdverifExp);
                dgwRequisitoTramite.DataSource = m_ListaRequsitos;

                // These are reset before formatting because FormatearRequisitoTramite sets them
                // only when it finds requirement 146 with a document date.
                nIdEstadoCertiAntePenal = 0;
                bAntecedentePenal = false;
               
                // Must run after the DataSource is set, because it reads the bound cells. It also
                // picks cmdRegistrarEstado.Enabled and xTipo, which the branches below may
                // overwrite.
                FormatearRequisitoTramite();

                // A completed file is shown as approved whatever its state code: green light,
                // counter 0, both timers stopped and the context menu off.
                if (m_expediente.bCompletado)
                {
                    chkTodoRequisito.Enabled = false;
                    chkTodoRequisito.Enabled = false;
                    LlblTituloDiasHabVer.Text = "APROBADO";
                    LlblTituloDiasHabVer.ForeColor = Color.White;
                    LlblTituloDiasHabVer.BackColor = Color.LimeGreen;
                    pBoxControlRev.Image = Properties.Resources.verde;
                    lblDiasVerificarRev.Text = "0";
                    tmTiempo.Enabled = false;
                    tmTiempo.Stop();
                    tmSubsanar.Enabled = false;
                    tmSubsanar.Stop();
                    ShowMenuContextual = false;

                }
                else
                {
                    
                    // Keeps the enabled state chosen by FormatearRequisitoTramite. An empty grid
                    // gives that method no rows to evaluate, so in that case the button is forced
                    // on.
                    cmdRegistrarEstado.Enabled = dgwRequisitoTramite.Rows.Count == 0 || cmdRegistrarEstado.Enabled;
                    txtObservacion.Enabled = true;
                    tmSubsanar.Enabled = false;
                    tmSubsanar.Stop();

                    int i = 0;
                    // Column 1 of each mandatory requirement is tinted DarkSeaGreen; optional ones
                    // are set back to white.
                    foreach (DataGridViewRow row in dgwRequisitoTramite.Rows)
                    {
                        if (m_ListaRequsitos[i].bObligatorio)
                        {
                            dgwRequisitoTramite.Rows[i].Cells[1].Style.BackColor = Color.DarkSeaGreen;
                        }
                        else
                        {
                            dgwRequisitoTramite.Rows[i].Cells[1].Style.BackColor = Color.White;
                        }
                        i = i + 1;

                    }
                    
                    // For a derived file, the counter shows NDiasDerivado minus the business days
                    // since derivation, floored at 0. For example, with 5 allowed days and
                    // derivation 3 business days ago, the counter shows "2".
                    if (m_expediente.bDerivado)
                    {

                        DateTime dHoy = Globales.ServicioRemoto.FechaActual();

                        // With no derivation date, the counter and its title keep whatever values
                        // they had before.
                        if (m_expediente.DFechaDerivacion != null)
                        {
                            // NumeroDias counts business days from DFechaDerivacion to today.
                            int NumeroDias = CalcularDiasHabiles(Convert.ToDateTime(m_expediente.DFechaDerivacion), dHoy);
                            // A non-positive day allowance shows "Trámite Derivado" with a zero
                            // counter.
                            if (m_expediente.NDiasDerivado > 0)
                            {
                                int dias = m_expediente.NDiasDerivado - NumeroDias;
                                if (dias <= 0)
                                {
                                    lblDiasVerificarRev.Text = "0";
                                }
                                else
                                {
                                    lblDiasVerificarRev.Text = dias.ToString();
                                }
                                lblTituDiasHabiles.Text = "Dias hábiles a recepcionar";
                            }
                            else
                            {
                                lblDiasVerificarRev.Text = "0";
                                lblTituDiasHabiles.Text = "Trámite Derivado";
                            }
                        }

                        // A derived file locks the check column and the select-all box and stops
                        // the verification timer.
                        dgwRequisitoTramite.Columns[0].ReadOnly = true;
                        LlblTituloDiasHabVer.Text = "DERIVADO";
                        LlblTituloDiasHabVer.BackColor = Color.White;
                        LlblTituloDiasHabVer.ForeColor = Color.DimGray;
                        pBoxControlRev.Image = Properties.Resources.anaranjado;
                        chkTodoRequisito.Enabled = false;
                        tmTiempo.Enabled = false;
                        tmTiempo.Stop();
                        ShowMenuContextual = false;
                    }
                    else
                    {
                        // For a non-derived file, the check column and select-all box are unlocked
                        // first; the state branches below may lock them again. State codes not
                        // listed below keep this setup.
                        dgwRequisitoTramite.Columns[0].ReadOnly = false;
                        chkTodoRequisito.Enabled = true;
                        chkTodoRequisito.Checked = false;
                        lblTituDiasHabiles.Text = "Dias hábiles a verificar";

                        // State "R": the counter shows 3 minus the business days since
                        // DFechaProgram, clamped to 3, 2, 1 or 0. tmTiempo runs only from the
                        // second business day on. A missing DFechaProgram uses today, giving 0
                        // days and "3".
                        if (_estado == "R")
                        {
                            LlblTituloDiasHabVer.Text = "REVISAR";
                            dgwRequisitoTramite.Columns[0].ReadOnly = false;
                            chkTodoRequisito.Enabled = true;
                            DateTime dHoy = Globales.ServicioRemoto.FechaActual();
                            DateTime dFechaProgram = m_expediente.DFechaProgram == null ? Globales.ServicioRemoto.FechaActual() : Convert.ToDateTime(m_expediente.DFechaProgram);
                            int NumeroDias = CalcularDiasHabiles(dFechaProgram, dHoy);

                            tmTiempo.Enabled = false;
                            tmTiempo.Stop();
                            // Example: programmed Monday and viewed Wednesday gives 2 business
                            // days (Monday and Tuesday), so the counter shows "1" and tmTiempo
                            // starts.
                            if (NumeroDias == 0)
                            {
                                LlblTituloDiasHabVer.BackColor = Color.White;
                                LlblTituloDiasHabVer.ForeColor = Color.DimGray;
                                pBoxControlRev.Image = Properties.Resources.verde;
                                tmTiempo.Enabled = false;
                                tmTiempo.Stop();
                                lblDiasVerificarRev.Text = "3";
                            }
                            else if (NumeroDias == 1)
                            {
                                LlblTituloDiasHabVer.BackColor = Color.White;
                                LlblTituloDiasHabVer.ForeColor = Color.DimGray;
                                pBoxControlRev.Image = Properties.Resources.verde;
                                tmTiempo.Enabled = false;
                                tmTiempo.Stop();
                                lblDiasVerificarRev.Text = "2";
                            }
                            else if (NumeroDias == 2)
                            {
                                LlblTituloDiasHabVer.BackColor = Color.White;
                                LlblTituloDiasHabVer.ForeColor = Color.DimGray;
                                pBoxControlRev.Image = Properties.Resources.verde;
                                tmTiempo.Enabled = true;
                                tmTiempo.Start();
                                lblDiasVerificarRev.Text = "1";
                            }
                            else if (NumeroDias >= 3)
                            {
                                LlblTituloDiasHabVer.BackColor = Color.White;
                                LlblTituloDiasHabVer.ForeColor = Color.DimGray;
                                pBoxControlRev.Image = Properties.Resources.verde;
                                tmTiempo.Enabled = true;
                                tmTiempo.Start();
                                lblDiasVerificarRev.Text = "0";
                            }
                        }
                        else if (_estado == "S")
                        {

                            // State "S": a requirement presented both now and initially stays
                            // locked; any other row gets an editable check cell tinted Moccasin.
                            int i2 = 0;
                            foreach (DataGridViewRow row in dgwRequisitoTramite.Rows)
                            {
                                if (m_ListaRequsitos[i2].bPresentado && m_ListaRequsitos[i2].bPresentadoInicial)
                                {
                                    dgwRequisitoTramite.Rows[i2].Cells[0].ReadOnly = true;
                                }
                                else
                                {
                                    dgwRequisitoTramite.Rows[i2].Cells[0].ReadOnly = false;
                                    dgwRequisitoTramite.Rows[i2].Cells[0].Style.BackColor = Color.Moccasin;
                                }

                                i2 = i2 + 1;
                            }

                            // Counts mandatory requirements not yet presented. If any are pending,
                            // tmSubsanar stays stopped; if none are, tmSubsanar starts.
                            int pendiente =0;
                            for (int g = 0; g < m_ListaRequsitos.Count; g++)
                            {
                                if (m_ListaRequsitos[g].bPresentado == false && m_ListaRequsitos[g].bObligatorio == true)
                                {
                                    pendiente=pendiente+1;
                                }
                            }
                            if (pendiente>0)
                            {
                                LlblTituloDiasHabVer.Text = "SUBSANAR";
                                LlblTituloDiasHabVer.ForeColor = Color.DimGray;
                                LlblTituloDiasHabVer.BackColor = Color.White;
                                tmSubsanar.Enabled = false;
                                tmSubsanar.Stop();
                            }
                            else
                            {
                                tmSubsanar.Enabled = true;
                                tmSubsanar.Start();
                                LlblTituloDiasHabVer.Text = "SUBSANAR";
                            }
                            lblTituDiasHabiles.Text = "Dias hábiles a subsanar";
                            lblDiasVerificarRev.Text = "0";
                            // Here the button is enabled whatever FormatearRequisitoTramite chose,
                            // and the select-all box stays disabled.
                            cmdRegistrarEstado.Enabled = true;
                            chkTodoRequisito.Enabled = false;
                            pBoxControlRev.Image = Properties.Resources.anaranjado;
                            tmTiempo.Enabled = false;
                            tmTiempo.Stop();
                            chkTodoRequisito.Enabled = false;

                            // The counter becomes NDiasSubsanacion minus the business days since
                            // DFechaRev, floored at 0; this replaces the "0" set above. For
                            // example, 10 allowed days with DFechaRev 4 business days ago shows
                            // "6". A missing DFechaRev uses today, so the full allowance is shown.
                            DateTime dFechaHoy = Globales.ServicioRemoto.FechaActual();
                            DateTime dFecRevisor = (m_expediente.DFechaRev != null) ? Convert.ToDateTime(m_expediente.DFechaRev) : Globales.ServicioRemoto.FechaActual();
                            int diansSubsanacion = CalcularDiasHabiles(dFecRevisor, dFechaHoy);
                            int diasSubsanar = Convert.ToInt32(m_expediente.NDiasSubsanacion) - diansSubsanacion;
                            if (diasSubsanar <= 0)
                            {
                                lblDiasVerificarRev.Text = "0";
                            }
                            else
                            {
                                lblDiasVerificarRev.Text = diasSubsanar.ToString();
                            }
                        }
                        else if (_estado == "C")
                        {
                            // State "C" is shown as denied in red, with the grid check column,
                            // button, select-all box, timer and context menu all turned off.
                            LlblTituloDiasHabVer.Text = "DENEGADO";
                            LlblTituloDiasHabVer.ForeColor = Color.White;
                            LlblTituloDiasHabVer.BackColor = Color.Red;
                            lblDiasVerificarRev.Text = "0";
                            pBoxControlRev.Image = Properties.Resources.rojo;
                            dgwRequisitoTramite.Columns[0].ReadOnly = true;
                            chkTodoRequisito.Checked = false;
                            cmdRegistrarEstado.Enabled = false;
                            chkTodoRequisito.Enabled = false;
                            tmTiempo.Enabled = false;
                            tmTiempo.Stop();
                            ShowMenuContextual = false;

                        }
                        else if (_estado == "A")
                        {
                            // State "A" makes the whole grid read-only, shows select-all as
                            // checked and also disables the extreme-condition checkbox.
                            LlblTituloDiasHabVer.Text = "REVISADO";
                            LlblTituloDiasHabVer.BackColor = Color.White;
                            LlblTituloDiasHabVer.ForeColor = Color.DimGray;
                            lblDiasVerificarRev.Text = "0";
                            pBoxControlRev.Image = Properties.Resources.verde;
                            dgwRequisitoTramite.Columns[0].ReadOnly = true;
                            dgwRequisitoTramite.ReadOnly = true;
                            cmdRegistrarEstado.Enabled = false;
                            chkTodoRequisito.Enabled = false;
                            chkTodoRequisito.Checked = true;
                            tmTiempo.Enabled = false;
                            tmTiempo.Stop();
                            ShowMenuContextual = false;
                            chkCondicionExtrema.Enabled = false;
                        }
                        else if (_estado == "N")
                        {
                            // State "N" gets the same red, fully locked treatment as "C", with its
                            // own banner text.
                            LlblTituloDiasHabVer.Text = "NO PRESENTADA";
                            LlblTituloDiasHabVer.ForeColor = Color.White;
                            LlblTituloDiasHabVer.BackColor = Color.Red;
                            lblDiasVerificarRev.Text = "0";
                            pBoxControlRev.Image = Properties.Resources.rojo;
                            dgwRequisitoTramite.Columns[0].ReadOnly = true;
                            chkTodoRequisito.Checked = false;
                            cmdRegistrarEstado.Enabled = false;
                            chkTodoRequisito.Enabled = false;
                            tmTiempo.Enabled = false;
                            tmTiempo.Stop();
                            ShowMenuContextual = false;
                        }
                        else if (_estado == "X")
                        {
                            // State "X" is locked the same way as "C" and "N".
                            LlblTituloDiasHabVer.Text = "ANULADO";
                            LlblTituloDiasHabVer.ForeColor = Color.White;
                            LlblTituloDiasHabVer.BackColor = Color.Red;
                            lblDiasVerificarRev.Text = "0";
                            pBoxControlRev.Image = Properties.Resources.rojo;
                            dgwRequisitoTramite.Columns[0].ReadOnly = true;
                            chkTodoRequisito.Checked = false;
                            cmdRegistrarEstado.Enabled = false;
                            chkTodoRequisito.Enabled = false;
                            tmTiempo.Enabled = false;
                            tmTiempo.Stop();
                            ShowMenuContextual = false;

                        }
                    }


                }
                // Runs whether or not the file is completed or derived. For tramite type 58, it
                // asks the service for DNV observations of this tramite (query type 3, alert "S").
                // Only the first result counts: pending SUBSANAR disables the button and pending
                // REEVALUACIÓN enables it. Any other result, or no result, leaves the button as it
                // is.
                if (tramInm.IdTipoTramite == 58)
                {
                    // habilitar opcion subsanar | reevalua DNV

                    List<TramiteObservadosDnv> TramiteSubsana = new List<TramiteObservadosDnv>();
                    TramiteSubsana = Globales.ServicioRemoto.ListarTramiteObservadosDnv(new TramiteObservadosDnv()
                    {
                        xTipo = 3,
                        sNumeroTramite = tramInm.NumeroTramite,
                        dFechHabilitaSub = null,
                        dFechSubReevalua = null,
                        sAlertaDnv = "S"
                    });

                    if (TramiteSubsana.Count > 0)
                    {
                        if (TramiteSubsana[0].sTipoSub == "SUBSANAR"  && TramiteSubsana[0].sEstadoSub == "PENDIENTE")
                        {
                            cmdRegistrarEstado.Enabled = false;
                           

                        }
                        else if (TramiteSubsana[0].sTipoSub == "REEVALUACIÓN" && TramiteSubsana[0].sEstadoSub == "PENDIENTE")
                        {
                            cmdRegistrarEstado.Enabled = true;
                        }
                    }

                }

            }
            catch (Exception ex1)
            {
                // Only the exception message is shown; the stack trace is not kept.
                MessageBox.Show(ex1.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Walks forward day by day from the start date, counting each business day until
        /// _nNumeroDias have been counted. It then steps back one day, so the result is the last
        /// day counted. Example with no holidays: start Friday, 2 days: Friday counted, Saturday
        /// and Sunday skipped, Monday counted, so it stops on Tuesday and returns Monday. With 0
        /// days, it returns the day before the start. Each day visited costs one remote holiday
        /// query.
        /// </summary>
        private DateTime FechaDiasHabiles(DateTime _dFechaInicial, int _nNumeroDias)
        {
            int i = 0;
            DateTime dFechaFinal = _dFechaInicial;
            int dia = dFechaFinal.Day;
            int mes = dFechaFinal.Month;
            // Holidays are looked up by day and month only. Only a return value of 1 marks the day
            // as non-working.
            int diaFeriado = Globales.ServicioRemoto.isDiaInhabil(dia, mes);
            while (i < _nNumeroDias)
            {
                if (dFechaFinal.DayOfWeek == DayOfWeek.Sunday || dFechaFinal.DayOfWeek == DayOfWeek.Saturday || diaFeriado == 1)
                {
                    dFechaFinal = dFechaFinal.AddDays(1);
                }
                else
                {
                    i = i + 1;
                    dFechaFinal = dFechaFinal.AddDays(1);
                }
                dia = dFechaFinal.Day;
                mes = dFechaFinal.Month;
                diaFeriado = Globales.ServicioRemoto.isDiaInhabil(dia, mes);
            }
            return dFechaFinal = dFechaFinal.AddDays(-1);
        }

        /// <summary>
        /// Counts business days in the half-open range from _dFechaInicial up to, but not
        /// including, _dFechaFinal. Example with no holidays: Friday to the next Tuesday gives
        /// TotalDays 4. Friday, Saturday, Sunday and Monday are checked, so the result is 2. If the
        /// final date is earlier, numDias is negative, the loop is skipped and the result is 0.
        /// </summary>
        private int CalcularDiasHabiles(DateTime _dFechaInicial, DateTime _dFechaFinal)
        {
            int numeroDiasHabiles = 0;
            TimeSpan dias = _dFechaFinal - _dFechaInicial;
            // Convert.ToInt32 rounds TotalDays to the nearest whole number, so the time-of-day
            // parts of both dates can add or drop one day from the range.
            int numDias = Convert.ToInt32(dias.TotalDays);

            DateTime dFechaFinal = _dFechaInicial;
            int dia = dFechaFinal.Day;
            int mes = dFechaFinal.Month;
            // One remote non-working-day query is made for the start date and for every later day
            // visited.
            int diaFeriado = Globales.ServicioRemoto.isDiaInhabil(dia, mes);
            for (int i = 0; i < numDias; i++)
            {
                if (dFechaFinal.DayOfWeek != DayOfWeek.Sunday && dFechaFinal.DayOfWeek != DayOfWeek.Saturday && diaFeriado != 1)
                {
                    numeroDiasHabiles++;
                }
                dFechaFinal = dFechaFinal.AddDays(1);
                dia = dFechaFinal.Day;
                mes = dFechaFinal.Month;
                diaFeriado = Globales.ServicioRemoto.isDiaInhabil(dia, mes);
            }


            return numeroDiasHabiles;
        }


        /// <summary>
        /// For each grid row, it paints the validation state, fills the attachment combo, sets the
        /// requirement tooltip and may query the criminal-record certificate. The button and xTipo
        /// evaluation sits inside the row loop and reloads the full requirement list on every pass,
        /// so the pass for the last row sets the final values. With no rows, neither the button nor
        /// xTipo is touched.
        /// </summary>
        private void FormatearRequisitoTramite()
        {
            Int32 fila = 0;
            Int32 columna = 0;

            for (fila = 0; fila < this.dgwRequisitoTramite.Rows.Count; fila++)
            {
                PintarValidacionesTramite(fila);
                for (columna = 0; columna < this.dgwRequisitoTramite.Columns.Count; columna++)
                {
                    // Only the column named listaDocumentos is filled; every other column is
                    // passed over.
                    if (this.dgwRequisitoTramite.Columns[columna].Name == "listaDocumentos")
                    {
                        DataGridViewComboBoxCell celdaDetalle = this.dgwRequisitoTramite.Rows[fila].Cells["listaDocumentos"] as DataGridViewComboBoxCell;

                        // The hidden detail-requirement id of the row selects which attachments
                        // the service returns.
                        Int32 idDetalleRequisito = Convert.ToInt32(this.dgwRequisitoTramite.Rows[fila].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
                        List<ExpedienteRevisorDetalle> ListaDetalle = Globales.ServicioRemoto.ListaDocRequisitoAdjuntos(idDetalleRequisito);

                        if (ListaDetalle.Count > 0)
                        {
                            // Attachments are also appended to listaDocumentos2, which collects
                            // them across all rows and is never cleared here.
                            foreach(ExpedienteRevisorDetalle data in ListaDetalle)
                            {
                                this.listaDocumentos2.Add(data);
                            }
                           
                            //agrego la opcion de seleccione para que si no tiene ningun ingreso porde elegir y el usuario tiene que asignar un valor a la tabla
                            ExpedienteRevisorDetalle objTipo = new ExpedienteRevisorDetalle()
                            {
                                nidDetalleAdjunto = "0",
                                sDesDocAdjunto = " ..Seleccione.. "
                            };
                            // A placeholder with value "0" is placed first and selected, so the
                            // user has to pick a real attachment.
                            ListaDetalle.Insert(0, objTipo);
                            celdaDetalle.DataSource = ListaDetalle;
                            celdaDetalle.ValueMember = "nidDetalleAdjunto";
                            celdaDetalle.DisplayMember = "sDesDocAdjunto";
                            celdaDetalle.Value = ListaDetalle[0].nidDetalleAdjunto;
                        }
                        else
                        {
                            // A row without attachments gets a combo cell with no data source and
                            // a null display value.
                            celdaDetalle.Dispose();
                            this.dgwRequisitoTramite.Rows[fila].Cells["listaDocumentos"].Style.NullValue = null;
                            this.dgwRequisitoTramite.Rows[fila].Cells["listaDocumentos"].Dispose();
                        }
                    }
                }
                int nIdDetalle = Convert.ToInt32(this.dgwRequisitoTramite.Rows[fila].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
                // IdRequisito goes through ToString, so this cell must hold a value.
                int IdRequisito = Convert.ToInt32(this.dgwRequisitoTramite.Rows[fila].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value.ToString());
                EvaluarTramiteInmDetalleMetaData docMetaData = new EvaluarTramiteInmDetalleMetaData();

                docMetaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetalle);
                // The tooltip is set only when the metadata exists and has a non-empty
                // description.
                if (docMetaData != null && !string.IsNullOrEmpty(docMetaData.sDescripcionDetalle))
                    this.dgwRequisitoTramite.Rows[fila].Cells["nomRequisitoDataGridViewTextBoxColumn"].ToolTipText = docMetaData.sDescripcionDetalle.Trim();

                // Only requirement 146 rows with a document date query the certificate. If several
                // such rows exist, the last one sets both fields. The query is built from the
                // tramite number label and the document date, receipt number and hour.
                if (IdRequisito == 146 && docMetaData != null && docMetaData.dFechaDocumento.HasValue)
                {

                    // sTextoDeclaracion is expected to hold "@@"-separated fields, with the first
                    // used as the hour. A row without a document date is skipped.
                    string[] DatosAntecedente = docMetaData.sTextoDeclaracion.Split(new string[] { "@@" }, StringSplitOptions.None);
                    AntecedentesPenales objAntecedente = new AntecedentesPenales();
                    objAntecedente.sNumeroTramite = lblNroTramite.Text.Trim();
                    objAntecedente.dFechaPago = docMetaData.dFechaDocumento.Value;
                    objAntecedente.sSecuenciaRecibo = docMetaData.sNumeroDocumento.Trim();
                    // Split always returns at least one element, so index 0 exists even when there
                    // is no "@@" separator; sTextoDeclaracion itself must not be null.
                    objAntecedente.sHora = DatosAntecedente[0];

                    objAntecedente = Globales.ServicioRemoto.MostrarAntecedentePenal(objAntecedente);

                    nIdEstadoCertiAntePenal = objAntecedente.nIdEstadoCertificadoTramite;
                    // A null bPoseeAntecedentes is treated as true.
                    bAntecedentePenal = objAntecedente.bPoseeAntecedentes== null? true: objAntecedente.bPoseeAntecedentes.Value;
                }

                //habilicar  boton Registrar Verificación
 
                List<ExpedienteRevisorDetalle> listaDetRequisitos = new List<ExpedienteRevisorDetalle>();
                listaDetRequisitos = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(m_expediente.nIdverifExp);

                // xTipo starts at 0 each pass. It becomes 2 when any requirement has code "I", and
                // 1 when any has "O" while none has "I" and none is pending.
                xTipo = 0;

                if (listaDetRequisitos.Count > 0)
                {
                    
                    // These tallies count validation codes "V", "O" and "I", plus unvalidated
                    // rows. Requirements 620 and 621 are left out of both the pending count and
                    // the total that "V" is compared with.
                    int nValidarTotal = (from x in listaDetRequisitos where x.sIdEstadoValidacion == "V" select x).ToList().Count;
                    int nValidarObservar = (from x in listaDetRequisitos where x.sIdEstadoValidacion == "O" select x).ToList().Count;
                    int nValidarDeniegado = (from x in listaDetRequisitos where x.sIdEstadoValidacion == "I" select x).ToList().Count;
                    int nValidarPendiente = (from x in listaDetRequisitos where x.sIdEstadoValidacion == null && x.nIdRequisito != 621 && x.nIdRequisito != 620 select x).ToList().Count;
                    int nDetReqAux = (from x in listaDetRequisitos where x.nIdRequisito != 621 && x.nIdRequisito != 620 select x).ToList().Count;


                    // Priority is "I", then pending, then "O", then all validated. Example: 4
                    // counted requirements all "V" enable the button with xTipo 0; if one of them
                    // has no code, the button is disabled.
                    if (nValidarDeniegado > 0)
                    {
                        xTipo = 2;
                        cmdRegistrarEstado.Enabled = true;

                    }
                    else if (nValidarPendiente > 0)
                    {
                        cmdRegistrarEstado.Enabled = false;
                    }
                    else if (nValidarObservar > 0)
                    {
                        xTipo = 1;
                        cmdRegistrarEstado.Enabled = true;
                    }
                    else if (nValidarTotal == nDetReqAux)
                    {
                        cmdRegistrarEstado.Enabled = true;
                    }
                    else
                    {
                        cmdRegistrarEstado.Enabled = false;
                    }

                    // Selects every requirement id that appears more than once in the list.
                    var gruposHuerfanos = (from r in listaDetRequisitos
                                           group r by r.nIdRequisito into g
                                           where g.Count() > 1
                                           select new
                                           {
                                               Requisitos = g.ToList()

                                           }).ToList();
                    if (gruposHuerfanos.Count > 0)
                    {
                        // Applies only when some rows have "O" and none has "I" or is pending. A
                        // repeated group with equal "V" and "O" counts resets xTipo to 0 and
                        // enables the button; any other group disables it. For example, one "V"
                        // and one "O" copy gives 1 == 1, so xTipo is 0 and the button is enabled.
                        // Each group overwrites the button state, so the last group decides it,
                        // while any reset of xTipo to 0 stays.
                        if (nValidarObservar > 0 && nValidarDeniegado == 0 && nValidarPendiente == 0)
                        {
                            if (gruposHuerfanos.Count > 0)
                            {
                                foreach (var data in gruposHuerfanos)
                                {

                                    int Cont1 = (from x in data.Requisitos where x.sIdEstadoValidacion == "V" select x).ToList().Count;
                                    int Cont2 = (from x in data.Requisitos where x.sIdEstadoValidacion == "O" select x).ToList().Count;


                                    if (Cont1 == Cont2)
                                    {
                                        xTipo = 0;
                                        cmdRegistrarEstado.Enabled = true;
                                    }
                                    else
                                    {
                                        cmdRegistrarEstado.Enabled = false;
                                    }
                                }
                            }
                        }
                    }


                }

            }



        }
    }

}
