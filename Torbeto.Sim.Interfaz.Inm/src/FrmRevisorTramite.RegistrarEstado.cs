/*
 * Loads the area list, filters the assigned trámites, and records a reviewer's verdict on a
 * trámite's requirements through Globales.ServicioRemoto. The radio-button handlers bind
 * dgwTramitesAsignados either to m_ExpedientesRev or to a filtered copy in m_ExpedientesRevAlt.
 * The requirement grid handler keeps m_expedienteDet and the observation controls in step with the
 * selected requirement. cmdRegistrarEstado_Click first checks some trámite types against a remote
 * revision status, then checks observations and approvals. It then opens a correction period or
 * approves, saves m_expediente and m_ListaRequsitos, and reloads the grid at the same row. While
 * ckderivado is checked, the register handler does nothing after validarNombresViajeroTramite.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRevisorTramite : Form
    {
        #region Metodos

        /// <summary>
        /// Fills the derive combo with the ordered area list from the remote service, and also
        /// keeps that list in n_organigrama; each item shows its Descripcion, and
        /// cboderivado.SelectedValue yields its CodigoArea.
        /// </summary>
        private void ListarOrganigrama()
        {
            n_organigrama = Globales.ServicioRemoto.AreaTorbetoListarOrdenado();
            cboderivado.DataSource = n_organigrama;
            cboderivado.DisplayMember = "Descripcion";
            cboderivado.ValueMember = "CodigoArea";
        }


        /// <summary>
        /// Shows only the trámites that the match accepts for bCompletado equal to false. The
        /// result goes into m_ExpedientesRevAlt, so m_ExpedientesRev stays the full list for
        /// rbTodos_CheckedChanged.
        /// </summary>
        private void rbFaltanRevisar_CheckedChanged(object sender, EventArgs e)
        {
            MemberMatch<ExpedienteRevisor> xMatch = new MemberMatch<ExpedienteRevisor>();
            // The field is named by string, so renaming bCompletado on ExpedienteRevisor would
            // silently change what this filter matches instead of failing to compile.
            xMatch.FindClasses.Add(new FindClass("bCompletado", false, TipoComparacion.Igual));
            m_ExpedientesRevAlt = m_ExpedientesRev.FindAll(xMatch.Match);
            dgwTramitesAsignados.DataSource = m_ExpedientesRevAlt;
            // The count label follows whatever list is bound, so it always matches the rows shown.
            lblnumTramite.Text = m_ExpedientesRevAlt.Count.ToString();
        }

        /// <summary>
        /// Same filter as rbFaltanRevisar_CheckedChanged but with bCompletado equal to true, and it
        /// also overwrites m_ExpedientesRevAlt.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            MemberMatch<ExpedienteRevisor> xMatch = new MemberMatch<ExpedienteRevisor>();
            xMatch.FindClasses.Add(new FindClass("bCompletado", true, TipoComparacion.Igual));
            m_ExpedientesRevAlt = m_ExpedientesRev.FindAll(xMatch.Match);
            dgwTramitesAsignados.DataSource = m_ExpedientesRevAlt;
            lblnumTramite.Text = m_ExpedientesRevAlt.Count.ToString();
        }

        /// <summary>
        /// Rebinds the unfiltered list; m_ExpedientesRevAlt keeps the last filtered result.
        /// </summary>
        private void rbTodos_CheckedChanged(object sender, EventArgs e)
        {
            dgwTramitesAsignados.DataSource = m_ExpedientesRev;
            lblnumTramite.Text = m_ExpedientesRev.Count.ToString();
        }

        /// <summary>
        /// Copies the selected requirement into m_expedienteDet and the observation controls. Any
        /// exception, such as a null sObservacion or a bound item of another type, is swallowed by
        /// the empty catch, leaving the controls partly updated.
        /// </summary>
        private void dgwRequisitoTramite_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset first so that with no current row m_expedienteDet is an empty detail, not
                // the previous requirement.
                m_expedienteDet = new ExpedienteRevisorDetalle();
                if (dgwRequisitoTramite.CurrentRow != null)
                {
                    // The bound item is the list element itself, so later edits through
                    // m_expedienteDet change the row in the grid's list.
                    m_expedienteDet = (ExpedienteRevisorDetalle)dgwRequisitoTramite.CurrentRow.DataBoundItem;
                    txtObservacion.Text = m_expedienteDet.sObservacion;
                    lblNombreRequisito.Text = m_expedienteDet.NomRequisito;

                    // Obsevacion Por Requisitos
                    FilaSeleccioandaRequ = dgwRequisitoTramite.CurrentRow.Index;

                    // The button caption tells the user whether saving will replace an existing
                    // observation or add the first one; an empty string counts as no observation.
                    if (m_expedienteDet.sObservacion.Length > 0)
                    {
                        cmdregObservacion.Text = "Modificar Observación";
                    }
                    else
                    {
                        cmdregObservacion.Text = "Agregar Observación";
                    }
                }

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Registers the review in steps: a remote revision check for some trámite types, then
        /// observation checks, a state-dependent approval check, a final-state check, and
        /// confirmation. It then takes either the correction path ('R' to 'S') or the approval path
        /// (to 'A'), saves, and refreshes the grid. Every failed check shows a message and returns
        /// before anything is saved.
        /// </summary>
        private void cmdRegistrarEstado_Click(object sender, EventArgs e)
        {
            #region Validacion por tramite de renovacion observado por la DNV

            // k, auxDesmarco and the other counters walk m_ListaRequsitos in step with the foreach
            // loops so that the indexed element is the current requisito. i counts requirements
            // found not approved and is read when choosing the save path.
            int k = 0;
            int i = 0;
            int auxDesmarco = 0;
            int auxIdRequisitoSS = 0;
            string aux = "REVISAR";
            // These remote reads and the type checks below run before the try block, so an
            // exception here, such as a missing "Respuesta" key, is not handled by the catch at
            // the end of the method.
            Dictionary<string, object> objretorno = Globales.ServicioRemoto.TramiteInmEstadoRevision(m_expediente.sNumeroTramite);
            string respuesta = objretorno["Respuesta"].ToString();
            string msgexs = objretorno["Mensaje"].ToString();

            Tramite Tramite = new Tramite();
            Tramite = Globales.ServicioRemoto.TramiteLeer(m_expediente.sNumeroTramite);
            TramiteInm TramiteInm = new TramiteInm();
            TramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
            Entidad.EtapaTramiteInm vobj_etapaTra = new EtapaTramiteInm();
            // EtapaActual supplies the current stage, whose IdEtapa and Estado decide below
            // whether the remote revision answer is enforced.
            vobj_etapaTra = EtapaActual(m_expediente.sNumeroTramite);

            // Se compara la fecha del tramite con la fecha del parametro tupa
            if (Tramite != null && TramiteInm != null && vobj_etapaTra != null)
            {
                // Se valida que el operador no le de revison a los tramites de renovacion de carnet
                if (Tramite.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG && TramiteInm.EstadoActual == "P" && vobj_etapaTra.IdEtapa == 46 && vobj_etapaTra.Estado == "I" && Tramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
                {
                    // Any answer other than "OK" stops the registration and shows the service's
                    // own message.
                    if (respuesta != "OK")
                    {
                        System.Windows.Forms.MessageBox.Show("Error: " + msgexs, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                // Se valida un tramite de renovacion de carnet
                else if (Tramite.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES && TramiteInm.EstadoActual == "P" && vobj_etapaTra.IdEtapa == 22 && vobj_etapaTra.Estado == "I" && Tramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
                {
                    if (respuesta != "OK")
                    {
                        System.Windows.Forms.MessageBox.Show("Error: " + msgexs, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                // Se valida un tramite de renovacion de visa
                else if (Tramite.IdTipoTramite == (int)TipoTramiteIMN.PRO_PERM && TramiteInm.EstadoActual == "P" && vobj_etapaTra.IdEtapa == 22 && vobj_etapaTra.Estado == "I" && Tramite.FechaHora >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]))
                {
                    if (respuesta != "OK")
                    {
                        System.Windows.Forms.MessageBox.Show("Error: " + msgexs, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

            }
            #endregion

            try
            {

                // Runs inside the try, so any exception it raises is reported by the catch at the
                // end of the method.
                validarNombresViajeroTramite();


                // aux is reused later to hold a state label. Only "REVISAR" enters the review
                // logic, so with ckderivado checked the method ends here.
                aux = ckderivado.Checked ? "DERIVA" : "REVISAR";
                if (aux == "REVISAR")
                {
                    // The cast assumes the requirement grid is bound to a List of
                    // ExpedienteRevisorDetalle; any other source throws and is reported by the
                    // catch.
                    m_ListaRequsitos = (List<ExpedienteRevisorDetalle>)dgwRequisitoTramite.DataSource;

                    // Every requirement that is presented but not approved by the reviewer must
                    // carry an observation. The first empty one found stops the registration and
                    // is named in the message.
                    foreach (ExpedienteRevisorDetalle requisito in m_ListaRequsitos)
                    {
                        if (requisito.AproboRevisor == false && requisito.bObligatorio == true && requisito.bPresentado == true)
                        {
                            if (requisito.sObservacion == "" || requisito.sObservacion == null)
                            {
                                System.Windows.Forms.MessageBox.Show("El requisito. " + requisito.NomRequisito + " \r No está revisado es necesario registrar la observación.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                        if (requisito.AproboRevisor == false && requisito.bPresentado == true)
                        {
                            if (requisito.sObservacion == "" || requisito.sObservacion == null)
                            {
                                System.Windows.Forms.MessageBox.Show("El requisito. " + requisito.NomRequisito + " \r No está revisado es necesario registrar la observación.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                    }

                    DialogResult dr;
                    // In states "S" and "R", each mandatory requirement that was not presented
                    // must also have an observation. If any such requirements exist, the user must
                    // confirm before continuing.
                    if (m_expediente.sEstado == "S" || m_expediente.sEstado == "R")
                    {
                        int cont = 0;
                        foreach (ExpedienteRevisorDetalle requisito in m_ListaRequsitos)
                        {
                            if (requisito.bPresentado == false && requisito.bObligatorio == true)
                            {
                                cont = cont + 1;
                                if (requisito.sObservacion == null || requisito.sObservacion == "")
                                {
                                    System.Windows.Forms.MessageBox.Show("- En Observación por requisito -\nEscribir el motivo por la cual se va ha subsanar ó no presentar el requisito:\n'" + requisito.NomRequisito + "'\nRecuerde:\n1º Marque en el Listado el Requisito observado\n2º Escriba el motivo en Observación por requisito\n3º Presione 'Agregar ó Modificar Observación' y continue.", "información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                            }

                        }
                        if (cont > 0)
                        {
                            dr = System.Windows.Forms.MessageBox.Show("En el trámite " + m_expediente.sNumeroTramite + " hay uno o varios requisitos que no se presentaron. ¿Desea continuar con el registro de la revisión?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            // Comparing the enum's name works because DialogResult.No formats as
                            // "No"; any other answer continues.
                            if (Convert.ToString(dr) == "No")
                            {
                                return;
                            }
                        }
                    }

                    //Si el trámite No está en Subsanación
                    if (m_expediente.sEstado.Trim() != "S")
                    {
                        foreach (ExpedienteRevisorDetalle requisito in m_ListaRequsitos)
                        {
                            //Anulo los que No están Aprobados
                            if (requisito.AproboRevisor == false && requisito.bObligatorio == true)
                            {
                                m_ListaRequsitos[k].bPresentado = false;
                                //si es requisito obligatorio
                                i = i + 1;
                            }
                            //Anulo los que No están Aprobados y están presentados
                            if (requisito.AproboRevisor == false && requisito.bPresentado == true)
                            {
                                m_ListaRequsitos[k].bPresentado = false;
                                i = i + 1;
                            }

                            // Every requirement is flagged with opcion 2 before the list is saved
                            // through ExpedienteAgregarRevisorDetalle.
                            m_ListaRequsitos[k].opcion = 2;
                            k = k + 1;
                        }
                    }
                    else //Si está en subsanacion
                    {
                        //Valido que estén aprobados los requisitos obligatorios
                        int var = 0;
                        // During correction, no requirement is modified; the loop only counts
                        // mandatory ones still unapproved, and any such requirement blocks the
                        // registration. Because i is not touched here, a trámite in "S" reaches
                        // the approval path.
                        foreach (ExpedienteRevisorDetalle requisito in m_ListaRequsitos)
                        {
                            if (requisito.AproboRevisor == false && requisito.bObligatorio == true)
                            {
                                var = var + 1;
                            }

                            m_ListaRequsitos[k].opcion = 2;
                            k = k + 1;

                        }
                        if (var > 0)
                        {
                            System.Windows.Forms.MessageBox.Show("Para registrar su revisión debe aprobar todos los requisitos obligatorios", "información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }

                    //validando si el tramite ya está aprobado, denegado, anulado
                    // si está con estos estados, no se puede modificar.
                    Torbeto.Sim.Entidad.TramiteInm TramiteInmdb = new Torbeto.Sim.Entidad.TramiteInm();
                    // Re-read from the service so the check uses the current stored state, not the
                    // copy loaded at the top of the method.
                    TramiteInmdb = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
                    // Maps the stored EstadoActual letter to a readable label for the message
                    // below. This "S" is the trámite's own state, not the expediente's correction
                    // state in m_expediente.sEstado.
                    switch (TramiteInmdb.EstadoActual)
                    {
                        case "R":
                            aux = "'ANULADO'";
                            break;
                        case "D":
                            aux = "'DENEGADO'";
                            break;
                        case "A":
                            aux = "'APROBADO'";
                            break;
                        case "E":
                            aux = "'DESISTIDO'";
                            break;
                        case "B":
                            aux = "'ABANDONO'";
                            break;
                        case "S":
                            aux = "'SUSTRACCION DE LA MATERIA'";
                            break;
                        case "N":
                            aux = "'NO PRESENTADA'";
                            break;
                        default:
                            break;
                    }
                    // These seven states are final for this screen, and the review cannot be
                    // registered on top of them.
                    if (TramiteInmdb.EstadoActual == "A" || TramiteInmdb.EstadoActual == "R" || TramiteInmdb.EstadoActual == "D" || TramiteInmdb.EstadoActual == "S" || TramiteInmdb.EstadoActual == "E" || TramiteInmdb.EstadoActual == "B" || TramiteInmdb.EstadoActual == "N")
                    {
                        System.Windows.Forms.MessageBox.Show("No se puede registrar el trámite Nro. " + m_expediente.sNumeroTramite + " porque está como " + aux, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }



                    dr = System.Windows.Forms.MessageBox.Show("¿Desea registrar la revisión del trámite Nro. " + m_expediente.sNumeroTramite + "?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Nothing is saved unless the user answers Yes.
                    if (Convert.ToString(dr) == "Yes")
                    {
                        // si el expediente está en subsanar
                        if (i != 0 && ckderivado.Checked == false && m_expediente.sEstado == "R")
                        {
                            //Aumentar fecha lim. Subsanacion
                            if (m_expediente.sEstado == "R" && Convert.ToInt32(txtDiasSubSanar.Text.Trim()) == 0)
                            {
                                System.Windows.Forms.MessageBox.Show("Ingrese un valor mayor  a cero en el campo días a subsanar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }

                            int valordias = txtDiasSubSanar.Text == "" ? 0 : Convert.ToInt32(txtDiasSubSanar.Text);

                            m_expediente.DFechaSubsa = Globales.ServicioRemoto.FechaActual();
                            SubSanarTramiteInm Editarsubsanartramtie = new SubSanarTramiteInm();
                            Editarsubsanartramtie.SNumeroTramite = m_expediente.sNumeroTramite;
                            Editarsubsanartramtie.DFechaSubsanacion = Globales.ServicioRemoto.FechaActual();
                            Editarsubsanartramtie.DiasSubsanacion = Convert.ToInt32(txtDiasSubSanar.Text.Trim());
                            // The deadline is computed by FechaDiasHabiles from the day after the
                            // server's current date plus valordias; the same computation is
                            // repeated for m_expediente.DFechaSubsaLim so both records hold the
                            // same deadline.
                            Editarsubsanartramtie.DFechaSubsaLim = this.FechaDiasHabiles(Globales.ServicioRemoto.FechaActual().AddDays(1), valordias);
                            Editarsubsanartramtie.NIdverifExp = m_expediente.nIdverifExp;
                            Editarsubsanartramtie.SEstado = "I";
                            Editarsubsanartramtie.SObservacion = _sObservacion;
                            Editarsubsanartramtie.BDiaAumentado = _bDiaAumentado;
                            /* opcion 1: estado revisado  */
                            Editarsubsanartramtie.NOpcion = 1;

                            // The out value is the id of the correction record just written, and
                            // every detail row below is linked to it.
                            Globales.ServicioRemoto.ExpedienteSubsanarTramitedeRevision(Editarsubsanartramtie, out auxIdRequisitoSS);

                            // carga los datos de los requisitos a subsanar en la tabla
                            foreach (ExpedienteRevisorDetalle requisito in m_ListaRequsitos)
                            {
                                if (requisito.AproboRevisor == false)
                                {
                                    DetalleRequesitoSubSanarNoPresentado DetalleReqSS = new DetalleRequesitoSubSanarNoPresentado();
                                    DetalleReqSS.NIdRequesito = m_ListaRequsitos[auxDesmarco].nIdRequisito;
                                    DetalleReqSS.NIdSubSanar = auxIdRequisitoSS;
                                    DetalleReqSS.Observacion = m_ListaRequsitos[auxDesmarco].sObservacion;
                                    Globales.ServicioRemoto.ExpedienteDetaRequiSubSanarNoPresenTramitedeRevision(DetalleReqSS);
                                }
                                auxDesmarco = auxDesmarco + 1;
                            }

                            // actualiza los datos en la tabla expediente documentario
                            if (m_expediente.sEstado == "R")
                            {
                                // Moving to "S" means the next registration of this expediente
                                // takes the correction branch of the approval checks above.
                                m_expediente.sEstado = "S";
                                m_expediente.DFechaRev = Globales.ServicioRemoto.FechaActual();
                                m_expediente.DFechaSubsaLim = this.FechaDiasHabiles(Globales.ServicioRemoto.FechaActual().AddDays(1), valordias);
                                m_expediente.NDiasSubsanacion = Convert.ToInt32(txtDiasSubSanar.Text.Trim());
                                m_expediente.opcion = 3;
                                m_expediente.sObservacionOtro = txtObserOtros.Text;

                                // foreach para guardar el valor del la actualizacion del campo bPresentado
                                int desmarcocheck = 0;
                                // Stores the updated presented flag as the new initial value;
                                // requirements left not presented also lose their presentation
                                // date.
                                foreach (ExpedienteRevisorDetalle requisito in m_ListaRequsitos)
                                {
                                    // guarda el nuevo del check
                                    m_ListaRequsitos[desmarcocheck].bPresentadoInicial = requisito.bPresentado;
                                    if (m_ListaRequsitos[desmarcocheck].bPresentado == false)
                                    {
                                        // actualizar a la fecha nula
                                        m_ListaRequsitos[desmarcocheck].FechaPresentado = null;
                                    }

                                    desmarcocheck = desmarcocheck + 1;
                                }


                            }

                        }
                        else if (i == 0 && ckderivado.Checked == false) // Si el expediente se aprueba se trato de estar en subsanar
                        {
                            // Approval path, taken when no requirement was counted in i. In "S" it
                            // first closes the correction record with SEstado "F" and no deadline,
                            // and then writes a detail row for each requirement flagged Subsanado.
                            if (m_expediente.sEstado == "S")
                            {
                                int auxvalorcalcDias = 0;
                                SubSanarTramiteInm Editarsubsanartramtie = new SubSanarTramiteInm();
                                Editarsubsanartramtie.SNumeroTramite = m_expediente.sNumeroTramite;
                                Editarsubsanartramtie.DFechaSubsanacion = Globales.ServicioRemoto.FechaActual();
                                // txtDiasSubSanar is parsed here as well, so an empty box fails
                                // this path too and the catch reports it.
                                Editarsubsanartramtie.DiasSubsanacion = Convert.ToInt32(txtDiasSubSanar.Text.Trim());
                                Editarsubsanartramtie.DFechaSubsaLim = null;
                                Editarsubsanartramtie.NIdverifExp = m_expediente.nIdverifExp;
                                Editarsubsanartramtie.SEstado = "F";
                                Editarsubsanartramtie.SObservacion = "";
                                /* opcion 2: estado aprobado  */
                                Editarsubsanartramtie.NOpcion = 2;

                                Globales.ServicioRemoto.ExpedienteSubsanarTramitedeRevision(Editarsubsanartramtie, out auxIdRequisitoSS);

                                // carga los datos de la subsanación en la tabla
                                foreach (ExpedienteRevisorDetalle requisito in m_ListaRequsitos)
                                {
                                    if (requisito.Subsanado == true)
                                    {
                                        DetalleRequesitoSubSanar DetalleReqSS = new DetalleRequesitoSubSanar();
                                        DetalleReqSS.NIdRequesito = m_ListaRequsitos[auxvalorcalcDias].nIdRequisito;
                                        DetalleReqSS.NIdSubSanar = auxIdRequisitoSS;
                                        DetalleReqSS.Observacion = m_ListaRequsitos[auxvalorcalcDias].sObservacion;
                                        Globales.ServicioRemoto.ExpedienteDetalleRequisitoSubsanarTramitedeRevision(DetalleReqSS);
                                    }
                                    auxvalorcalcDias = auxvalorcalcDias + 1;
                                }

                            }

                            // In "R" this sets the revision date, because the expediente goes
                            // straight to approval without a correction period.
                            if (m_expediente.sEstado == "R")
                            {
                                m_expediente.DFechaRev = Globales.ServicioRemoto.FechaActual();
                            }

                            m_expediente.opcion = 7;
                            m_expediente.sEstado = "A";
                            m_expediente.DFechaAprobacion = Globales.ServicioRemoto.FechaActual();
                            m_expediente.sObservacionOtro = txtObserOtros.Text;
                            txtobsTramite.Focus();
                        }
                        else if(m_expediente.sEstado == "S")
                        {
                            System.Windows.Forms.MessageBox.Show("Para registrar, la revisión el benificario debe subsanar los requisitos observados.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                            

                        // Saves the expediente and then the full requirement list. When no path
                        // above matched, the expediente is saved without state changes, but the
                        // requirement flags and opcion values set earlier are still stored.
                        Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out idRowRevisor);
                        Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(m_ListaRequsitos);

                        // Validar la visualizacion del boton si el operador le dio revision a tramite de renovacion observado por la dnv
                        if (TramiteInm.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || TramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES || TramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PRO_PERM || TramiteInm.IdTipoTramite == (int)TipoTramiteIMN.REG_MIGRA_EX || TramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP || TramiteInm.IdTipoTramite == (int)TipoTramiteIMN.SOL_VISA)
                        {
                            List<TramiteObservadosDnv> vobj_listaTramiteObs = new List<TramiteObservadosDnv>();
                            vobj_listaTramiteObs = Globales.ServicioRemoto.ListarTramiteObservadosDnv(new TramiteObservadosDnv { xTipo = 3, sNumeroTramite = TramiteInm.NumeroTramite, dFechHabilitaSub = null, dFechSubReevalua = null, sAlertaDnv = "S" });

                            if (vobj_listaTramiteObs.Count > 0)
                            {
                                // Si registro, actualiza en la tabla TramiteObservadosDnv
                                TramiteObservadosDnv vobj_tramiteObs = new TramiteObservadosDnv();
                                vobj_tramiteObs.xTipo = 2;
                                vobj_tramiteObs.sNumeroTramite = TramiteInm.NumeroTramite;
                                vobj_tramiteObs.nIdOperdadorEvaDnv = Globales.ServicioRemoto.ObtenerSesionActual().IdOperador;
                                vobj_tramiteObs.sEstadoSub = "REEVALUADO";
                                Globales.ServicioRemoto.ActualizarAlertaTramiteObservadosDnv(vobj_tramiteObs);

                                btnCedulaNotif.Enabled = true;
                            }
                        }
                        // Keeps the grid position before reloading, so the same row index can be
                        // selected, scrolled to and refreshed afterwards. A null CurrentRow or a
                        // shorter reloaded list throws, and the catch reports it.
                        FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
                        ListarTramitesParaVerificador();
                        // Re-applies the text filter by calling its handler directly, with null
                        // sender and args.
                        if (txtFiltro.Text != null)
                        {
                            txtFiltro_TextChanged(null, null);
                        }

                        dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
                        dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
                        dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
                        dgwTramitesAsignados.Refresh();
                        // Cleared last so the requirement checkbox does not carry over to the next
                        // trámite.
                        chkTodoRequisito.Checked = false;

                    }
                }
            }
            catch (Exception ex)
            {

                // Any failure inside the try is shown as a message only; remote calls that already
                // ran are not undone.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Enables the area combo and the days box only while deriving. Both states reset
        /// txtDiasDerivado to "0", so a days value entered earlier is always lost.
        /// </summary>
        private void ckderivado_CheckedChanged(object sender, EventArgs e)
        {
            if (ckderivado.Checked)
            {
                cboderivado.Enabled = true;
                txtDiasDerivado.Enabled = true;
                txtDiasDerivado.Text = "0";
            }
            else
            {
                cboderivado.Enabled = false;
                txtDiasDerivado.Enabled = false;
                txtDiasDerivado.Text = "0";
            }
        }

    }
}
