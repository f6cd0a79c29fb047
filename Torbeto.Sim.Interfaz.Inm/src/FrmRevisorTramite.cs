/*
 * Refreshes the reviewer's detail panel each time the current cell of the assigned-trámite grid
 * changes. The selected ExpedienteRevisor is kept in m_expediente. The handler then asks the
 * remote service for the trámite, the person, the representative, the requirement list,
 * vulnerability reports, parameters and DNV observations, and fills labels and text boxes from the
 * results. Control states are set in layers: first the completed, derived and review-state
 * section, then trámite-type and DNV rules that run afterwards and can override buttons such as
 * cmdProbarEtapa and cmdRegistrarEstado. Remaining-day counters compare stored dates with the
 * service's current date through CalcularDiasHabiles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRevisorTramite : Form
    {
        /// <summary>
        /// CurrentCellChanged fires on every cell move, including moves within the same row, so
        /// each move re-reads everything for that row's trámite from the service.
        /// </summary>
        private void dgwTramitesAsignados_CurrentCellChanged(object sender, EventArgs e)
        {
            // Any failure below lands in the single catch at the end, whether it comes from a
            // service call, a master lookup or a null result. Controls updated before the failure
            // keep their new values.
            try
            {

                // CurrentRow is null when the grid is empty or nothing is selected, and then no
                // control on the panel is touched.
                if (dgwTramitesAsignados.CurrentRow != null)
                {
                    // The bound item is cast directly, so the grid's data source must hold
                    // ExpedienteRevisor objects. The field m_expediente keeps the selection, and
                    // the rest of this handler reads from it.
                    m_expediente = (ExpedienteRevisor)dgwTramitesAsignados.CurrentRow.DataBoundItem;

                    TramiteInm tram = new TramiteInm();
                    // The trámite is read by its number. The status label below changes only when
                    // the service returns a record.
                    tram = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);

                    // est stays empty when EstadoActual matches none of the letters tested below,
                    // and the label then reads Estado Trámite : ''.
                    string est="";
                     
                    
                 if (tram != null)
                    {

                        // EstadoActual is a single value and each letter is tested on its own, so
                        // at most one test matches. For example, "D" sets est to DENEGADO and the
                        // label reads Estado Trámite : 'DENEGADO'.
                        if (tram.EstadoActual == "A")
                        {
                            est = "APROBADO";
                        }

                        if (tram.EstadoActual == "D")
                        {
                            est = "DENEGADO";
                        }

                        if (tram.EstadoActual == "E")
                        {
                            est = "DESISTIDO";
                        }
                        if (tram.EstadoActual == "B")
                        {
                            est = "ABANDONO";
                        }

                        if (tram.EstadoActual == "N")
                        {
                            est = "NO PRESENTADA";
                        }

                        if (tram.EstadoActual == "P")
                        {
                            est = "PENDIENTE";
                        }

                        if (tram.EstadoActual == "R")
                        {
                            est = "ANULADO";
                        }

                        if (tram.EstadoActual == "S")
                        {
                            est = "SUSTRACCION DE LA MATERIA";
                        }

                        label19.Text = "Estado Trámite : '" + est + "'";

                    }

                    //Informacion de Ventanilla------------------------------
                    txtobsTramite.Text = m_expediente.sObservacion;
                    // These values come from the selected grid row, not from the trámite just
                    // read, so they show what the grid was loaded with.
                    ckderivado.Checked = m_expediente.bDerivado;
                    //Informacion trámite actual 
                    lblNroTramite.Text = m_expediente.sNumeroTramite;
                    lblTram2.Text = lblNroTramite.Text;
                    // _estado holds the review-state code that picks the branch in the
                    // not-completed, not-derived section further down. It uses its own letters,
                    // separate from EstadoActual above.
                    _estado = m_expediente.sEstado;
                    txtObsVentanilla.Text = m_expediente.SObservadoVent;
                    txtNumeroFojas.Text = m_expediente.nNumeroFojas.ToString();
                    txtObserOtros.Text = m_expediente.sObservacionOtro;

                   

                    lblTipoTramite.Text = m_expediente.TipoTramite.ToString();
                    
                    // Datos de la persona
                    lblCalMigSolicitada.Text = m_expediente.CalidadMigratoria;
                    // The requested migratory status fills both lblCalMigSolicitada and
                    // lblReCalSolicitud.
                    lblReCalSolicitud.Text = m_expediente.CalidadMigratoria;
                    

                    // REPRESENTANTE ESTADO 


                    pnRepresentante.Visible = false;
                    // The person is looked up by id. A null result clears all four person labels,
                    // so values from the previous selection are not left behind.
                    obj_person = new Persona();
                    obj_person = Globales.ServicioRemoto.PersonaLeer(m_expediente.uIdPersona);

                    if (obj_person!=null)
                    {
                        lblApellido.Text = obj_person.ApellidoPaterno;
                        lblNombre.Text = obj_person.Nombre;
                        // The nationality and migratory-status texts come from master collections
                        // in Globales, indexed by the person's country and status ids. An id
                        // missing from them raises an exception that ends in the catch.
                        lblNacionalidad.Text = Globales.PaisMaestro[obj_person.IdPaisNacionalidad].Nacionalidad;
                        lblCalMig.Text = Globales.CalidadMigratoriaMaestro[obj_person.IdCalidad].Descripcion;
                    }
                    else
                    {
                        lblApellido.Text ="";
                        lblNombre.Text ="";
                        lblNacionalidad.Text = "";
                        lblCalMig.Text = "";
                    }

                    // Trámite type id 55 hides the requested-status title and value. Every other
                    // type shows them again, which undoes a hide left over from an earlier
                    // selection.
                    if (m_expediente.nIdTipoTramite == 55) {
                        lblTituloCalMigra.Visible = false;
                        lblCalMigSolicitada.Visible = false;
                        lblCalMigSolicitada.Visible = false;
                    } else
                    {
                        lblTituloCalMigra.Visible = true;
                        lblCalMigSolicitada.Visible = true;
                        lblCalMigSolicitada.Visible = true;
                    }

                    TramiteInm _tramitoInm = new TramiteInm();

                    // _tramitoInm is read again by the same number. It supplies the representative
                    // id here, and later the dependency and type checks that run after the state
                    // section.
                    _tramitoInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);

                    Agregado Representante = new Agregado();
                    // pnRepresentante was hidden just above and is shown again only when a
                    // representative record comes back. In that case lblCalMig is also blanked,
                    // replacing the value taken from the person.
                    Representante = Globales.ServicioRemoto.AgregadoLeer(_tramitoInm.IdRepresentante);

                    if (Representante != null)
                    {
                        pnRepresentante.Visible = true;
                        lblRepresentante.Text = Representante.NombreRazon;
                        lblReprNac.Text = Globales.PaisMaestro[Representante.IdNacionalidad].Nacionalidad;
                        lblCalMig.Text = "";
                    }

                   



                    // Listar Requisitos por tramite
                    m_ListaRequsitos = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(m_expediente.nIdverifExp);
                    // The requirement grid is bound to the list just read for nIdverifExp, so grid
                    // row i and m_ListaRequsitos[i] describe the same requirement. The index-based
                    // loops below rely on that alignment.
                    dgwRequisitoTramite.DataSource = m_ListaRequsitos;
                    // The criminal-record fields are reset on every selection, so each trámite
                    // starts from 0 and false before FormatearRequisitoTramite and the later
                    // VerificarPersonaAntce call.
                    nIdEstadoCertiAntePenal = 0;
                    bAntecedentePenal = false;
                    FormatearRequisitoTramite();



                    // The vulnerability notice and its button are hidden on every change and shown
                    // again only when the lookup below finds a report.
                    lblTextoVulnerable.Visible = false;
                    btnInformeVulnerable.Visible = false;



                    // btnRevisionAnterior is visible only when the service reports a
                    // pre-evaluation reversal for this trámite number.
                    bool ExisteRevision = Globales.ServicioRemoto.ExisteReversionPreEvaluacion(m_expediente.sNumeroTramite);
                    if (ExisteRevision)
                    {
                        btnRevisionAnterior.Visible = true;
                    }
                    else
                    {
                        btnRevisionAnterior.Visible = false;
                    }


                    // VALIDACION INFORME VULNERABLE 



                    if (tram.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || tram.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES)
                    {

                       

                        // Only CAM_CALMIG and PRO_RES trámites run VerificarPersonaAntce and the
                        // vulnerability lookup. Other types keep the notice hidden as set above.
                        VerificarPersonaAntce(tram.IdPersona);
                        


                        // The request carries xTipo 3 and the trámite number as the linked number.
                        // A non-null result means a report exists and turns the notice on.
                        InformeSolicitudVulnerable _obj = Globales.ServicioRemoto.LeerSolicitudVulnerable(new SolicitudVulnerable { xTipo = 3, sNumeroTramiteVinculado = tram.NumeroTramite });
                        if (_obj != null)
                        {
                            lblTextoVulnerable.Visible = true;
                            btnInformeVulnerable.Visible = true;
                            // The report PDF is kept in ArchivoInformeVul while
                            // btnInformeVulnerable is visible.
                            ArchivoInformeVul = _obj.InformePdf;

                            // Only EstadoSolicitud "A" produces the ACREDITADO text. Any other
                            // value, including null, produces NO ACREDITADO.
                            if (_obj.EstadoSolicitud == "A")
                            {
                                lblTextoVulnerable.Text = "El trámite selecionado cuenta con un informe\r de vulnerable en estado ACREDITADO";

                            }
                            else
                            {
                                lblTextoVulnerable.Text = "El trámite selecionado cuenta con un informe\r de vulnerable en estado NO ACREDITADO";

                            }

                        }
                    }







                    #region
                    //Para los tramites ya terminados  -  Esto es para el estado terminado
                    if (m_expediente.bCompletado == true)
                    {

                        // A completed expediente locks editing: observation, stage, state and
                        // derivation controls are disabled and both timers are stopped.
                        // txtobsTramite stays editable, and btnRetrocederEtapa and
                        // btnEliminarEtapa are enabled.
                        cmdregObservacion.Enabled = false;
                        cmdProbarEtapa.Enabled = false;
                        btnGrabObserWeb.Enabled = false;
                        chkTodoRequisito.Enabled = false;
                        txtObservacion.Enabled = false;
                        ckbtodos.Enabled = false;
                        cmdRegistrarEstado.Enabled = false;
                        chkTodoRequisito.Enabled = false;

                        txtobsTramite.Enabled = true;//Observación del trámite
                        btnDerivar.Enabled = false;

                        //Tiempo 

                        cboderivado.Enabled = false;
                        // The DNV section near the end reads this APROBADO title text back and
                        // disables cmdRegistrarEstado and both notification buttons for it, so
                        // changing the text here changes that outcome.
                        LlblTituloDiasHabVer.Text = "APROBADO";
                        LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.White;
                        LlblTituloDiasHabVer.BackColor = System.Drawing.Color.LimeGreen;
                        pBoxControlRev.Image = Properties.Resources.verde;
                        lblDiasVerificarRev.Text = "0";


                        txtDiasSubSanar.Enabled = false;
                        txtObserOtros.Enabled = false;
                        txtDiasDerivado.Enabled = false;
                        btnRetrocederEtapa.Enabled = true;
                        btnEliminarEtapa.Enabled = true;


                        // Making column 0 read-only keeps the requirement check marks from being
                        // edited on a completed expediente.
                        dgwRequisitoTramite.Columns[0].ReadOnly = true;
                        tmTiempo.Enabled = false;
                        tmTiempo.Stop();
                        tmSubsanar.Enabled = false;
                        tmSubsanar.Stop();




                    }
                    else
                    {
                        // On the not-completed path, editing controls are re-enabled first, then
                        // the derivation flag and _estado narrow them down.
                        txtobsTramite.Enabled = true;
                        cmdregObservacion.Enabled = true;
                        cmdRegistrarEstado.Enabled = true;
                        txtObservacion.Enabled = true;
                        ckbtodos.Enabled = true;
                        cmdProbarEtapa.Enabled = true;
                        btnGrabObserWeb.Enabled = true;
                        txtDiasSubSanar.Enabled = true;
                        btnEliminarEtapa.Enabled = true;
                        btnRetrocederEtapa.Enabled = false;
                        // tmSubsanar is stopped for every non-completed row. Only the S branch
                        // below can start it again.
                        tmSubsanar.Enabled = false;
                        tmSubsanar.Stop();

                        int I = 0;

                        foreach (DataGridViewRow g in dgwRequisitoTramite.Rows)
                        {
                            if (m_ListaRequsitos[I].bObligatorio)
                            {
                                dgwRequisitoTramite.Rows[I].Cells[1].Style.BackColor = System.Drawing.Color.DarkSeaGreen;
                            }
                            else
                            {
                                dgwRequisitoTramite.Rows[I].Cells[1].Style.BackColor = System.Drawing.Color.White;
                            }
                            I = I + 1;

                        }









                        //Para derivar el trámite desde un inicio
                        if (m_expediente.bDerivado == true)
                        {


                            // The current date comes from the remote service, so the day counts
                            // use the service's date rather than the local clock.
                            DateTime fecha = Globales.ServicioRemoto.FechaActual();

                            // With no derivation date, the day-count labels keep whatever they
                            // already showed.
                            if (m_expediente.DFechaDerivacion != null)
                            {

                                // restaFecha is the business-day count between the referral date
                                // and today.
                                int restaFecha = CalcularDiasHabiles(Convert.ToDateTime(m_expediente.DFechaDerivacion), fecha);

                                // Convert.ToInt32 turns a null NDiasDerivado into 0, which takes
                                // the else branch. Worked case: NDiasDerivado 10 and restaFecha 4
                                // show 6; restaFecha 12 gives -2, shown as 0.
                                if (Convert.ToInt32(m_expediente.NDiasDerivado) > 0)
                                {

                                    int DiasDerivaTotal = Convert.ToInt32(m_expediente.NDiasDerivado) - restaFecha;

                                    if (DiasDerivaTotal <= 0)
                                    {
                                        lblDiasVerificarRev.Text = "0";
                                    }
                                    else
                                    {
                                        lblDiasVerificarRev.Text = DiasDerivaTotal.ToString();
                                    }

                                    lblTituDiasHabiles.Text = "Dias hábiles a recepcionar";

                                }
                                else
                                {
                                    lblDiasVerificarRev.Text = "0";
                                    lblTituDiasHabiles.Text = "Trámite Derivado";

                                }

                            }


                            // A derived trámite is frozen for requirement work: column 0 is
                            // read-only, and the observation group and state buttons are disabled.
                            // The derivation group and btnDerivar stay usable, and the area combo
                            // is set to the saved area code.
                            dgwRequisitoTramite.Columns[0].ReadOnly = true;
                            gBoxObservacionrequesito.Enabled = false;
                            btnDerivar.Enabled = true;
                            gbDerivar.Enabled = true;
                            txtDiasDerivado.Text = m_expediente.NDiasDerivado.ToString();
                            LlblTituloDiasHabVer.Text = "DERIVADO";
                            LlblTituloDiasHabVer.BackColor = System.Drawing.Color.White;
                            LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.DimGray;
                            pBoxControlRev.Image = Properties.Resources.anaranjado;


                            chkTodoRequisito.Enabled = false;
                            cmdRegistrarEstado.Enabled = false;
                            cmdDenegar.Enabled = false;
                            cmdDesestimar.Enabled = false;
                            cmdAbandonar.Enabled = false;
                            cmdNoPresentada.Enabled = false;
                            cmdProbarEtapa.Enabled = false;
                            btnGrabObserWeb.Enabled = false;
                            txtObserOtros.Enabled = true;

                            cboderivado.SelectedValue = m_expediente.sCodigoArea;

                            tmTiempo.Enabled = false;
                            tmTiempo.Stop();


                        }
                        else
                        {



                            // When the trámite is not derived, the requirement grid and action
                            // buttons are unlocked, and each _estado branch below then adjusts
                            // them. A code that no branch covers keeps this unlocked setup.
                            dgwRequisitoTramite.Columns[0].ReadOnly = false;
                            gBoxObservacionrequesito.Enabled = true;
                            chkTodoRequisito.Enabled = true;
                            cmdRegistrarEstado.Enabled = true;
                            cmdDenegar.Enabled = true;
                            cmdDesestimar.Enabled = true;
                            cmdAbandonar.Enabled = true;
                            cmdNoPresentada.Enabled = true;
                            cmdProbarEtapa.Enabled = true;
                            btnGrabObserWeb.Enabled = true;
                            txtDiasDerivado.Enabled = true;

                            lblTituDiasHabiles.Text = "Dias hábiles a verificar";

                            btnDerivar.Enabled = true;
                            btnRetrocederEtapa.Enabled = false;


                            // In state R the title reads REVISAR, and the remaining-days label
                            // counts down from 3 over the days elapsed since DFechaProgram.
                            if (_estado == "R")
                            {

                                LlblTituloDiasHabVer.Text = "REVISAR";



                                txtDiasSubSanar.Text = "10";

                                dgwRequisitoTramite.Columns[0].ReadOnly = false;
                                gBoxObservacionrequesito.Enabled = true;
                                cmdDenegar.Enabled = true;
                                cmdDesestimar.Enabled = true;
                                cmdAbandonar.Enabled = true;
                                cmdNoPresentada.Enabled = true;
                                cboderivado.Enabled = true;
                                chkTodoRequisito.Enabled = true;
                                btnDerivar.Enabled = true;
                                txtObserOtros.Enabled = true;








                                // Aqui irian los tiempos
                                DateTime FA = Globales.ServicioRemoto.FechaActual();

                                // With no programmed date, the service's current date is used, so
                                // the count starts from today.
                                DateTime fecha = m_expediente.DFechaProgram == null ? Globales.ServicioRemoto.FechaActual() : Convert.ToDateTime(m_expediente.DFechaProgram);





                                int tiempoTotal = CalcularDiasHabiles(fecha, FA);

                                // tmTiempo is stopped first so that each elapsed-day branch below
                                // decides on its own whether the timer runs.
                                tmTiempo.Enabled = false;
                                tmTiempo.Stop();
                                gbDerivar.Enabled = true;



                                // Elapsed days map to remaining days: 0 shows 3, 1 shows 2, 2
                                // shows 1, and 3 or more shows 0. tmTiempo runs only from two
                                // elapsed days on. A negative count matches no branch, which
                                // leaves the timer stopped and the label unchanged.
                                if (tiempoTotal == 0)
                                {
                                    LlblTituloDiasHabVer.BackColor = System.Drawing.Color.White;
                                    LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.DimGray;
                                    pBoxControlRev.Image = Properties.Resources.verde;
                                    tmTiempo.Enabled = false;
                                    tmTiempo.Stop();
                                        lblDiasVerificarRev.Text = "3";

                                }
                                else if (tiempoTotal == 1)
                                {
                                    LlblTituloDiasHabVer.BackColor = System.Drawing.Color.White;
                                    LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.DimGray;
                                    pBoxControlRev.Image = Properties.Resources.verde;
                                    tmTiempo.Enabled = false;
                                    tmTiempo.Stop();
                                        lblDiasVerificarRev.Text = "2";

                                }
                                else if (tiempoTotal == 2)
                                {
                                    LlblTituloDiasHabVer.BackColor = System.Drawing.Color.White;
                                    LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.DimGray;
                                    pBoxControlRev.Image = Properties.Resources.verde;
                                    tmTiempo.Enabled = true;
                                    tmTiempo.Start();
                                        lblDiasVerificarRev.Text = "1";

                                }
                                else if (tiempoTotal >= 3)
                                {
                                    LlblTituloDiasHabVer.BackColor = System.Drawing.Color.White;
                                    LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.DimGray;
                                    pBoxControlRev.Image = Properties.Resources.verde;
                                    tmTiempo.Enabled = true;
                                    tmTiempo.Start();
                                    lblDiasVerificarRev.Text = "0";

                                }

                                txtDiasSubSanar.Text = "10";

                            }
                            else if (_estado == "S")
                            {





                                // In state S, requirements presented both initially and now are
                                // locked. Every other row stays editable and its check cell is
                                // highlighted Moccasin.
                                int I1 = 0;
                                foreach (DataGridViewRow g in dgwRequisitoTramite.Rows)
                                {
                                    if (m_ListaRequsitos[I1].bPresentado == true && m_ListaRequsitos[I1].bPresentadoInicial == true)
                                    {
                                        dgwRequisitoTramite.Rows[I1].Cells[0].ReadOnly = true;
                                    }
                                    else
                                    {
                                        dgwRequisitoTramite.Rows[I1].Cells[0].ReadOnly = false;
                                        dgwRequisitoTramite.Rows[I1].Cells[0].Style.BackColor = System.Drawing.Color.Moccasin;
                                    }
                                    I1 = I1 + 1;

                                }


                                // C counts mandatory requirements not yet presented. For example,
                                // two mandatory items missing gives C = 2 and tmSubsanar stays
                                // stopped; with none missing, tmSubsanar starts. The title reads
                                // SUBSANAR either way.
                                int C = 0;
                                for (int i = 0; i < m_ListaRequsitos.Count; i++)
                                {
                                    if (m_ListaRequsitos[i].bPresentado == false && m_ListaRequsitos[i].bObligatorio == true)
                                    {
                                        C = C + 1;
                                    }
                                }
                                if (C > 0)
                                {

                                    LlblTituloDiasHabVer.Text = "SUBSANAR";
                                    LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.DimGray;
                                    LlblTituloDiasHabVer.BackColor = System.Drawing.Color.White;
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




                                // In state S the correction day count cannot be typed; the label
                                // shows the calculated remainder further down.
                                txtDiasSubSanar.Enabled = false;
                                gBoxObservacionrequesito.Enabled = true;
                                lblDiasVerificarRev.Text = "0";



                                cmdRegistrarEstado.Enabled = true;
                                cmdProbarEtapa.Enabled = true;
                                btnGrabObserWeb.Enabled = true;
                                cmdDesestimar.Enabled = true;
                                cmdDenegar.Enabled = true;

                                cmdAbandonar.Enabled = true;
                                cmdNoPresentada.Enabled = true;
                                gbDerivar.Enabled = true;
                                cboderivado.Enabled = true;
                                btnDerivar.Enabled = true;

                                chkTodoRequisito.Enabled = false;


                                pBoxControlRev.Image = Properties.Resources.anaranjado;

                                tmTiempo.Enabled = false;
                                tmTiempo.Stop();
                                txtObserOtros.Enabled = true;

                                chkTodoRequisito.Enabled = false;

                                DateTime FA1 = Globales.ServicioRemoto.FechaActual();

                                // DFechaRev marks the start of the correction period. Without it
                                // the service's current date is used, so the count starts from
                                // today.
                                DateTime Fecha2 = m_expediente.DFechaRev == null ? Globales.ServicioRemoto.FechaActual() : m_expediente.DFechaRev.Value;
                                int restaFechaSub = CalcularDiasHabiles(Fecha2, FA1);

                                // Worked case: NDiasSubsanacion 10 and 3 elapsed days show 7; 12
                                // elapsed days give -2, shown as 0.
                                int DiasSubTotal = Convert.ToInt32(m_expediente.NDiasSubsanacion) - restaFechaSub;
                                if (DiasSubTotal <= 0)
                                {
                                    lblDiasVerificarRev.Text = "0";
                                }
                                else
                                {
                                    lblDiasVerificarRev.Text = DiasSubTotal.ToString();
                                }

                                txtDiasSubSanar.Text = "0";

                            }
                            else if (_estado == "C")
                            {
                                // State C and the E, B, N and X branches below set the same
                                // closing layout: a red title and indicator, every action and
                                // derivation control disabled, tmTiempo stopped, and both stage
                                // buttons off.
                                LlblTituloDiasHabVer.Text = "DENEGADO";
                                LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.White;
                                LlblTituloDiasHabVer.BackColor = System.Drawing.Color.Red;
                                lblDiasVerificarRev.Text = "0";

                                pBoxControlRev.Image = Properties.Resources.rojo;

                                dgwRequisitoTramite.Columns[0].ReadOnly = true;
                                chkTodoRequisito.Checked = false;
                                gBoxObservacionrequesito.Enabled = false;
                                cmdDenegar.Enabled = false;
                                cmdDesestimar.Enabled = false;
                                cmdAbandonar.Enabled = false;
                                cmdNoPresentada.Enabled = false;
                                txtDiasSubSanar.Text = "0";
                                cmdRegistrarEstado.Enabled = false;
                                cmdProbarEtapa.Enabled = false;
                                btnGrabObserWeb.Enabled = false;
                                gbDerivar.Enabled = false;
                                chkTodoRequisito.Enabled = false;
                                btnDerivar.Enabled = false;
                                tmTiempo.Enabled = false;
                                tmTiempo.Stop();
                                txtObserOtros.Enabled = false;
                                btnRetrocederEtapa.Enabled = false;
                                btnEliminarEtapa.Enabled = false;
                            }
                            else if (_estado == "A")
                            {
                                // State A shows REVISADO. Requirement editing and
                                // cmdRegistrarEstado are locked, but the closing buttons and
                                // btnDerivar stay on. The DNV section later reads this title text.
                                LlblTituloDiasHabVer.Text = "REVISADO";
                                LlblTituloDiasHabVer.BackColor = System.Drawing.Color.White;
                                LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.DimGray;
                                lblDiasVerificarRev.Text = "0";
                                pBoxControlRev.Image = Properties.Resources.verde;
                                dgwRequisitoTramite.Columns[0].ReadOnly = true;
                                gBoxObservacionrequesito.Enabled = false;
                                cmdRegistrarEstado.Enabled = false;
                                chkTodoRequisito.Enabled = false;
                                cmdDesestimar.Enabled = true;
                                cmdDenegar.Enabled = true;
                                cmdAbandonar.Enabled = true;
                                cmdNoPresentada.Enabled = true;
                                btnDerivar.Enabled = true;
                                txtDiasSubSanar.Text = "10";
                                tmTiempo.Enabled = false;
                                tmTiempo.Stop();
                                txtObserOtros.Enabled = true;



                            }
                            else if (_estado == "E")
                            {
                                LlblTituloDiasHabVer.Text = "DESISTIDO";
                                LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.White;
                                LlblTituloDiasHabVer.BackColor = System.Drawing.Color.Red;
                                lblDiasVerificarRev.Text = "0";

                                pBoxControlRev.Image = Properties.Resources.rojo;

                                dgwRequisitoTramite.Columns[0].ReadOnly = true;
                                chkTodoRequisito.Checked = false;
                                gBoxObservacionrequesito.Enabled = false;
                                cmdDenegar.Enabled = false;
                                cmdDesestimar.Enabled = false;
                                cmdAbandonar.Enabled = false;
                                cmdNoPresentada.Enabled = false;
                                txtDiasSubSanar.Text = "0";
                                cmdRegistrarEstado.Enabled = false;
                                cmdProbarEtapa.Enabled = false;
                                btnGrabObserWeb.Enabled = false;
                                gbDerivar.Enabled = false;
                                chkTodoRequisito.Enabled = false;
                                btnDerivar.Enabled = false;
                                tmTiempo.Enabled = false;
                                tmTiempo.Stop();
                                txtObserOtros.Enabled = false;
                                btnRetrocederEtapa.Enabled = false;
                                btnEliminarEtapa.Enabled = false;


                            }
                            else if (_estado == "B")
                            {
                                LlblTituloDiasHabVer.Text = "ABANDONO";
                                LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.White;
                                LlblTituloDiasHabVer.BackColor = System.Drawing.Color.Red;
                                lblDiasVerificarRev.Text = "0";

                                pBoxControlRev.Image = Properties.Resources.rojo;

                                dgwRequisitoTramite.Columns[0].ReadOnly = true;
                                chkTodoRequisito.Checked = false;
                                gBoxObservacionrequesito.Enabled = false;
                                cmdDenegar.Enabled = false;
                                cmdDesestimar.Enabled = false;
                                cmdAbandonar.Enabled = false;
                                cmdNoPresentada.Enabled = false;
                                txtDiasSubSanar.Text = "0";
                                cmdRegistrarEstado.Enabled = false;
                                cmdProbarEtapa.Enabled = false;
                                btnGrabObserWeb.Enabled = false;
                                gbDerivar.Enabled = false;
                                chkTodoRequisito.Enabled = false;
                                btnDerivar.Enabled = false;
                                tmTiempo.Enabled = false;
                                tmTiempo.Stop();
                                txtObserOtros.Enabled = false;
                                btnRetrocederEtapa.Enabled = false;
                                btnEliminarEtapa.Enabled = false;


                            }
                            else if (_estado == "N")
                            {
                                LlblTituloDiasHabVer.Text = "NO PRESENTADA";
                                LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.White;
                                LlblTituloDiasHabVer.BackColor = System.Drawing.Color.Red;
                                lblDiasVerificarRev.Text = "0";

                                pBoxControlRev.Image = Properties.Resources.rojo;

                                dgwRequisitoTramite.Columns[0].ReadOnly = true;
                                chkTodoRequisito.Checked = false;
                                gBoxObservacionrequesito.Enabled = false;
                                cmdDenegar.Enabled = false;
                                cmdDesestimar.Enabled = false;
                                cmdAbandonar.Enabled = false;
                                cmdNoPresentada.Enabled = false;
                                txtDiasSubSanar.Text = "0";
                                cmdRegistrarEstado.Enabled = false;
                                cmdProbarEtapa.Enabled = false;
                                btnGrabObserWeb.Enabled = false;
                                gbDerivar.Enabled = false;
                                chkTodoRequisito.Enabled = false;
                                btnDerivar.Enabled = false;
                                tmTiempo.Enabled = false;
                                tmTiempo.Stop();
                                txtObserOtros.Enabled = false;
                                btnRetrocederEtapa.Enabled = false;
                                btnEliminarEtapa.Enabled = false;
                            }
                            else if (_estado == "X")
                            {
                                // In _estado, X shows ANULADO and R means REVISAR. These differ
                                // from the EstadoActual letters mapped at the top, which come from
                                // a different field.
                                LlblTituloDiasHabVer.Text = "ANULADO";
                                LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.White;
                                LlblTituloDiasHabVer.BackColor = System.Drawing.Color.Red;
                                lblDiasVerificarRev.Text = "0";

                                pBoxControlRev.Image = Properties.Resources.rojo;

                                dgwRequisitoTramite.Columns[0].ReadOnly = true;
                                chkTodoRequisito.Checked = false;
                                gBoxObservacionrequesito.Enabled = false;
                                cmdDenegar.Enabled = false;
                                cmdDesestimar.Enabled = false;
                                cmdAbandonar.Enabled = false;
                                cmdNoPresentada.Enabled = false;
                                txtDiasSubSanar.Text = "0";
                                cmdRegistrarEstado.Enabled = false;
                                cmdProbarEtapa.Enabled = false;
                                btnGrabObserWeb.Enabled = false;
                                gbDerivar.Enabled = false;
                                chkTodoRequisito.Enabled = false;
                                btnDerivar.Enabled = false;
                                tmTiempo.Enabled = false;
                                tmTiempo.Stop();
                                txtObserOtros.Enabled = false;
                                btnRetrocederEtapa.Enabled = false;
                                btnEliminarEtapa.Enabled = false;
                            }



                        }

                    }
                    #endregion

                    // The checks after the state section use the second read of the trámite.
                    var tramite = _tramitoInm;

                    // The dependency id is trimmed, and aliases are folded onto one code: 26 and
                    // 27 become 112, MCC becomes 15, ILO becomes 62, MCH becomes 40, and MCT
                    // becomes 20. Any value not listed passes through unchanged.
                    var depn1 = tramite.IdDependencia.Trim();
                    switch (depn1)
                    {
                        case "112":
                            depn1 = "112";
                            break;
                        case "26":
                            depn1 = "112";
                            break;
                        case "27":
                            depn1 = "112";
                            break;

                        case "15":
                            depn1 = "15";
                            break;

                        case "MCC":
                            depn1 = "15";
                            break;

                        case "62":
                            depn1 = "62";
                            break;
                        case "ILO":
                            depn1 = "62";
                            break;

                        case "40":
                            depn1 = "40";
                            break;
                        case "MCH":
                            depn1 = "40";
                            break;

                        case "20":
                            depn1 = "20";
                            break;

                        case "MCT":
                            depn1 = "20";
                            break;
                    }

                    string texto = "";

                    // The parameter key is FECH_FIN_EVALUA_CCM_ plus the folded code; for example,
                    // dependency 26 reads FECH_FIN_EVALUA_CCM_112.
                    texto= Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + depn1);


                    // Convert.ToDateTime turns a null string into DateTime.MinValue. The texto !=
                    // null test below keeps that case out of the first branch.
                    var fechaFinEvalua = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + depn1)) ;

                    // This type chain runs after the state section and overrides cmdProbarEtapa
                    // for the listed types. A CAM_CALMIG or type 58 trámite dated before the
                    // parameter date fails this test. Unless it matches a later test, it ends in
                    // the last branch, with btnCedulaNotif hidden and cmdProbarEtapa enabled.
                    if ((tramite.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || tramite.TipoTramite == "58") && tramite.FechaHora >= fechaFinEvalua.Date && texto != null)
                    {
                        btnCedulaNotif.Visible = true;
                        cmdProbarEtapa.Enabled = false;
                    }
                    else if (tramite.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES || tramite.TipoTramite == "57")
                    {

                        btnCedulaNotif.Visible = true;
                        cmdProbarEtapa.Enabled = false;

                    }else if (tramite.IdTipoTramite == (int)TipoTramiteIMN.PRO_PERM || tramite.TipoTramite == "56")
                    {
                        btnCedulaNotif.Visible = true;
                        cmdProbarEtapa.Enabled = false;
                    }
                    else if (tramite.IdTipoTramite == (int)TipoTramiteIMN.PER_TRAB || tramite.TipoTramite == "60")
                    {

                        btnCedulaNotif.Visible = true;
                        cmdProbarEtapa.Enabled = false;
                    }
                    else
                    {
                        btnCedulaNotif.Visible = false;
                        cmdProbarEtapa.Enabled = true;
                    }

                    // DenegTram is reset to 0 on every selection.
                    DenegTram = 0;

                    // DNV observation checks apply only to CAM_CALMIG, PRO_RES, PRO_PERM and
                    // PER_TEM_PTP trámites.
                    if (tramite.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || tramite.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES || tramite.IdTipoTramite == (int)TipoTramiteIMN.PRO_PERM || tramite.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP) {


                        List<TramiteObservadosDnv> _ListaObservado = new List<TramiteObservadosDnv>();
                        // Only the first returned row decides the outcome. Combinations not
                        // handled below leave the buttons as earlier steps set them.
                        _ListaObservado = Globales.ServicioRemoto.ListarTramiteObservadosDnv(new TramiteObservadosDnv() { xTipo = 3, sNumeroTramite = tramite.NumeroTramite,dFechHabilitaSub=null,dFechSubReevalua=null,sAlertaDnv="S" });
                        if (_ListaObservado.Count>0)
                        {

                            // A pending SUBSANAR blocks state registration and the notification
                            // and enables btnObservadoDnv. A pending REEVALUACIÓN instead
                            // re-enables registration and disables btnObservadoDnv.
                            if (_ListaObservado[0].sTipoSub== "SUBSANAR" && _ListaObservado[0].sEstadoSub== "PENDIENTE")
                            {

                                cmdRegistrarEstado.Enabled = false;
                                btnCedulaNotif.Enabled = false;
                                btnObservadoDnv.Enabled = true;


                            }
                            else if (_ListaObservado[0].sTipoSub == "REEVALUACIÓN" && _ListaObservado[0].sEstadoSub == "PENDIENTE")
                            {

                                cmdRegistrarEstado.Enabled = true;
                                btnObservadoDnv.Enabled = false;


                            }else if(LlblTituloDiasHabVer.Text == "APROBADO")
                            {
                                // With no pending observation, the title text from the state
                                // section decides: APROBADO disables all three buttons, while
                                // REVISADO enables only btnCedulaNotif.
                                cmdRegistrarEstado.Enabled = false;
                                btnCedulaNotif.Enabled = false;
                                btnObservadoDnv.Enabled = false;
                            } else if (LlblTituloDiasHabVer.Text == "REVISADO")
                            {
                                cmdRegistrarEstado.Enabled = false;
                                btnCedulaNotif.Enabled = true;
                                btnObservadoDnv.Enabled = false;
                            }



                        }
                        else
                        {
                            // With no DNV observation, the pre-application list decides: EstadoPre
                            // "A" on its first row, after trimming, disables btnCedulaNotif, and
                            // any other state or an empty list enables it.
                            List<TramiteInmPre> _ListaPresolicitud = new List<TramiteInmPre>();
                            _ListaPresolicitud = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(tramite.NumeroTramite);
                            if (_ListaPresolicitud.Count > 0)
                            {
                                if (_ListaPresolicitud[0].EstadoPre.Trim() == "A")
                                {
                                    btnCedulaNotif.Enabled = false;
                                }
                                else
                                {
                                    btnCedulaNotif.Enabled = true;
                                }
                            } else
                            {
                                btnCedulaNotif.Enabled = true;
                            }
                            // btnObservadoDnv is disabled whenever no DNV observation is returned.
                            btnObservadoDnv.Enabled = false;


                        }



                    }

                }
            }
            catch (Exception ee)
            {

                // The exception message is shown under the title Información with an error icon.
                // The handler then returns, leaving the panel partly updated.
                MessageBox.Show(ee.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
