/*
 * Reviewer form for procedures assigned to the current verifier, listed in dgwTramitesAsignados.
 * Each action reads and writes through Globales.ServicioRemoto: desisting, forwarding to another
 * area and back, moving the procedure back to its verification stage, deleting that stage, and
 * denying procedures whose correction deadline has passed. The form shares m_expediente (the
 * selected procedure), m_ExpedientesRev (the full loaded list), m_ExpedientesRevAlt (the filtered
 * view) and FilaSeleccioanda (a saved row index). After a change, most actions save the current
 * row index, reload the list, reapply the number filter and reselect that index. The working-day
 * helpers ask the remote service whether each calendar day is a non-working day.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRevisorTramiteVisa : Form
    {
        #region "MiEjemploArbol"

        /// <summary>
        /// Metodo que calcula los dias habiles transcurridos entre 2 fechas seleccionadas
        /// </summary>
        /// <param name="_dFechaInicial"></param>
        /// <param name="_dFechaFinal"></param>
        /// <returns></returns>
        private int CalcularDiasHabiles(DateTime _dFechaInicial, DateTime _dFechaFinal)
        {
            // Declaración de variables
            int nDias = 0;
            // Whole days between the two dates. Convert.ToInt32 rounds TotalDays to the nearest
            // integer, so time-of-day parts can add or drop one day.
            int nDiffDias;
            TimeSpan TSDias;
            DateTime dFechaIni;
            DateTime dFechaFin;

            // Halla las diferencias de DiasHabiles
            TSDias = _dFechaFinal - _dFechaInicial;
            nDiffDias = Convert.ToInt32(TSDias.TotalDays);

            // Inicializando variables
            dFechaIni = _dFechaInicial;

            // The non-working flag is fetched for the start day before the loop. It is then
            // refetched after each step, so the service is called nDiffDias + 1 times.
            int mydia = dFechaIni.Day;
            int mymes = dFechaIni.Month;
            int esInhabil = Globales.ServicioRemoto.isDiaInhabil(mydia, mymes);


            // The start day is counted and the end day is not. Example: Monday to the following
            // Monday with no holidays gives 7 iterations and returns 5. If the end date precedes
            // the start date, nDiffDias is negative, the loop never runs and 0 is returned.
            for (int i = 0; i < nDiffDias; i++)
            {
                // veirifica si el dia actual es dia de atencion (NO es Sabado o Domingo)
                if (dFechaIni.DayOfWeek != DayOfWeek.Sunday
                    && (dFechaIni.DayOfWeek != DayOfWeek.Saturday) && esInhabil != 1)
                {
                    // A day counts only if it is not Saturday or Sunday and the service did not
                    // report it as non-working (a flag of 1). Any other flag value counts as
                    // working.
                    nDias++;
                }

                // The date advances before the next flag lookup, so esInhabil always describes the
                // dFechaIni tested on the next pass.
                dFechaIni = dFechaIni.AddDays(1);

                // The lookup uses only day and month, so the answer does not depend on the year.
                mydia = dFechaIni.Day;
                mymes = dFechaIni.Month;
                esInhabil = Globales.ServicioRemoto.isDiaInhabil(mydia, mymes);

            }
            return nDias;
        }

        /// <summary>
        /// Metodo que obtiene la fecha apartir de la Fecha Inicial ingresada,
        ///  agregando los dias habiles con tra de la BD
        /// </summary>
        /// <param name="_dFechaInicial"></param>
        /// <param name="_nNumeroDias"></param>
        /// <returns></returns>
        private DateTime FechaDiasHabiles(DateTime _dFechaInicial, int _nNumeroDias)
        {
            // DECLARACIÓN DE VARIABLES
            int Numero = 0;
            // Walks forward from the start date until _nNumeroDias working days have been counted.
            // The start date itself can be the first one counted.
            DateTime dFechaIni;

            // INICIALIZANDO
            dFechaIni = _dFechaInicial;

            // The flag for the start date is loaded before the loop so that the first test has a
            // value.
            int mydia = dFechaIni.Day;
            int mymes = dFechaIni.Month;
            int esInhabil = Globales.ServicioRemoto.isDiaInhabil(mydia, mymes);
            // Example: start on a Friday with 2 days. Friday counts 1 and the walk moves to
            // Saturday. Saturday and Sunday are skipped. Monday counts 2 and the walk moves to
            // Tuesday. The loop exits with Tuesday.
            while (Numero < _nNumeroDias)
            {
                // veirifica si el dia actual es dia de atencion (NO es Sabado o Domingo)
                if (dFechaIni.DayOfWeek == DayOfWeek.Sunday
                    || (dFechaIni.DayOfWeek == DayOfWeek.Saturday) || esInhabil == 1)
                {
                }
                else
                {
                    // Weekend days and days flagged 1 by the service advance the date without
                    // adding to Numero.
                    Numero++;
                }

                // The date always moves forward, even after the day that reaches the target count.
                // This is why the result is stepped back below.
                dFechaIni = dFechaIni.AddDays(1);


                // Refreshes the flag for the new date, using day and month only.
                mydia = dFechaIni.Day;
                mymes = dFechaIni.Month;
                esInhabil = Globales.ServicioRemoto.isDiaInhabil(mydia, mymes);
            }

            // Undoes the final advance so the last counted working day is returned (Monday in the
            // Friday example). With _nNumeroDias 0 or less the loop never runs, and the result is
            // the day before the start date.
            return dFechaIni = dFechaIni.AddDays(-1);

        }

        #endregion
        #region EVENTO DE LA FORMULARIO
        /// <summary>
        /// Each tick swaps the label between white-on-gray and gray-on-white, making it blink. The
        /// decision rests only on whether the background is currently white.
        /// </summary>
        private void tmTiempo_Tick(object sender, EventArgs e)
        {
            if (LlblTituloDiasHabVer.BackColor == Color.White)
            {
                LlblTituloDiasHabVer.BackColor = Color.DimGray;
                LlblTituloDiasHabVer.ForeColor = Color.White;

            }
            else
            {
                LlblTituloDiasHabVer.BackColor = Color.White;
                LlblTituloDiasHabVer.ForeColor = Color.DimGray;
            }
        }
        /// <summary>
        /// Desists the selected procedure. It blocks the action unless the server-side state allows
        /// it, asks for confirmation, closes the procedure by type, then records the change as a
        /// reviewer entry.
        /// </summary>
        private void cmdDesestimar_Click(object sender, EventArgs e)
        {

            // With no selection the handler stops before any remote call.
            if (m_expediente == null)
            {
                MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The state is re-read from the service rather than taken from m_expediente, so the
            // check uses the current stored state.
            TramiteInm objData = new TramiteInm();
            objData = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
            // States A, R, D, E, B and N block desisting, and the handler returns with a message.
            // Any other state, including an empty one, continues.
            if (objData.EstadoActual == "A" || objData.EstadoActual == "R" || objData.EstadoActual == "D" || objData.EstadoActual == "E" || objData.EstadoActual == "B" || objData.EstadoActual == "N")
            {
                MessageBox.Show("No se puede Desistir el trámite Nro. " + m_expediente.sNumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DialogResult result;
            if (m_expediente != null)
            {
                // The confirmation shows lblNroTramite.Text, while the remote calls use
                // m_expediente.sNumeroTramite.
                result = MessageBox.Show("¿Desea Desistir el Trámite Nro. " + lblNroTramite.Text + " ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (result == DialogResult.No)
                    return;

                // Type 55 is closed through the visa-application call, and types 58 and 59 through
                // the CCM call. Any other type skips remote closing but still gets the reviewer
                // entry below.
                switch (m_expediente.nIdTipoTramite)
                {
                    case 55:
                        {
                            Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(m_expediente.sNumeroTramite, "E"); //estado 'E' es desistido
                            break;
                        }
                    case 58:
                        {
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, "E"); //estado 'E' es desistido
                            break;
                        }
                    case 59:
                        {
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, "E"); //estado 'E' es desistido
                            break;
                        }
                }

                // Option 8 with state E is written to the reviewer record, together with the
                // observation texts and the server's current date as the desist date.
                m_expediente.opcion = 8;
                m_expediente.sEstado = "E";
                m_expediente.sObservacion = txtobsTramite.Text;
                m_expediente.DFechaDese = Globales.ServicioRemoto.FechaActual();
                m_expediente.sObservacionOtro = txtObserOtros.Text;
                // The new reviewer row id is returned into idRowRevisor.
                Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out idRowRevisor);


                MessageBox.Show("Se Desestimó el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The grid position is saved before reloading because
                // ListarTramitesParaVerificador rebinds the grid. The same index is then
                // reselected, scrolled to and used as the current cell's row.
                FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
                ListarTramitesParaVerificador();
                dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
                dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
                dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
                dgwTramitesAsignados.Refresh();
            }
        }
        /// <summary>
        /// Toggles forwarding. A procedure not yet forwarded is sent to the area chosen in
        /// cboderivado for a number of days. A forwarded one has its return registered. Both
        /// branches then reload and reselect the grid.
        /// </summary>
        private void btnDerivar_Click(object sender, EventArgs e)
        {
            // m_expediente is dereferenced here without the null check that cmdDesestimar_Click
            // performs.
            if (m_expediente.bDerivado == false)
            {
                // The checkbox is set before confirmation, so the area value below reads
                // cboderivado.
                ckderivado.Checked = true;
                DialogResult result;
                result = MessageBox.Show("¿Desea derivar el trámite  Nro. " + m_expediente.sNumeroTramite + " ?", "Información:", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (result == DialogResult.No)
                    return;
                //en la tabla DerivaTramiteInm

                DerivaTramiteInm data = new DerivaTramiteInm();
                // The derivation record links to the verification id and procedure number, uses
                // the server's date and is flagged as the latest derivation.
                data.NIdverifExp = m_expediente.nIdverifExp;
                data.SNumeroTramite = m_expediente.sNumeroTramite;
                data.SCodigoArea = ckderivado.Checked ? cboderivado.SelectedValue.ToString() : "";
                data.DFechaDerivacion = Globales.ServicioRemoto.FechaActual();
                data.BUltimo = true;
                // A days box that does not hold a whole number stops the forwarding here, after the
                // derivation record is built but before anything is saved.
                int nDias;
                // The days text must parse as an int, or the handler returns as described above.
                // Negative values and zero pass this check.
                if (!int.TryParse(txtDiasDerivado.Text, out nDias))
                {
                    ckderivado.Checked = false;
                    MessageBox.Show("Ingrese un número de días válido", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Option 1 is sent with the derivation record.
                data.NDiasDerivacion = nDias;
                data.NOpcion = 1;
                // The derivation record is saved before the reviewer record is updated.
                Globales.ServicioRemoto.ExpedienteDerivaTramInm(data);


                // The reviewer record mirrors the derivation: checkbox state, area code, days (the
                // text already validated above) and the server date, saved as option 5.
                m_expediente.bDerivado = ckderivado.Checked;
                m_expediente.sCodigoArea = cboderivado.SelectedValue.ToString();
                m_expediente.NDiasDerivado = Convert.ToInt32(txtDiasDerivado.Text);

                m_expediente.opcion = 5;
                m_expediente.sObservacionOtro = txtObserOtros.Text;
                m_expediente.DFechaDerivacion = Globales.ServicioRemoto.FechaActual();
                Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out idRowRevisor);

            }

            else if (m_expediente.bDerivado == true)
            {
                // Declining here leaves every field and the checkbox as they were.
                DialogResult result;
                result = MessageBox.Show("¿Desea registrar el regreso del trámite Nro. " + m_expediente.sNumeroTramite + " ?", "Información:", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (result == DialogResult.No)
                    return;
                ckderivado.Checked = false;
                m_expediente.bDerivado = false;
                m_expediente.sCodigoArea = null;
                m_expediente.NDiasDerivado = 0;

                m_expediente.opcion = 5;
                m_expediente.sObservacionOtro = txtObserOtros.Text;
                m_expediente.DFechaDerivacion = null;
                Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out idRowRevisor);

                // Reloads the area list used by cboderivado after the return is recorded.
                ListarOrganigrama();

            }


            // Both branches end by reloading and restoring the grid position by index.
            FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
            ListarTramitesParaVerificador();
            // The filter handler is called directly with null arguments, and it does not use them.
            // The grid shows the filtered subset for the current txtFiltro text instead of the
            // full reloaded list.
            if (txtFiltro.Text != null)
            {
                txtFiltro_TextChanged(null, null);

            }

            // The same index is reused after the reload, so the row there may hold a different
            // procedure if the list order changed.
            dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
            dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
            dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
            dgwTramitesAsignados.Refresh();
        }
        /// <summary>
        /// Shows the current grid row index in a message box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(dgwTramitesAsignados.CurrentRow.Index.ToString());
        }
        /// <summary>
        /// Reloads the assigned list without reapplying the filter.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            ListarTramitesParaVerificador();
        }
        /// <summary>
        /// Filters the full loaded list by procedure number and binds the result. Other handlers
        /// call it after reloads to keep the filter applied.
        /// </summary>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            //********** FILTRAR POR NUMERO DE TRAMITE **************//
            MemberMatch<ExpedienteRevisor> Item = new MemberMatch<ExpedienteRevisor>();
            // Matches sNumeroTramite against the trimmed filter text using the CadenaParecida
            // comparison defined by FindClass.
            Item.FindClasses.Add(new FindClass("sNumeroTramite", txtFiltro.Text.Trim(), TipoComparacion.CadenaParecida));
            // The search always runs over m_ExpedientesRev, the full list, so narrowing or
            // widening the filter works from the unfiltered data each time.
            m_ExpedientesRevAlt = m_ExpedientesRev.FindAll(Item.Match);

            try
            {

                // When the result is not null, it becomes the grid source and the count label
                // shows how many matched. Exceptions from binding are caught and ignored.
                if ((m_ExpedientesRevAlt != null) && (m_ExpedientesRevAlt.Count >= 0))
                {
                    dgwTramitesAsignados.DataSource = m_ExpedientesRevAlt;

                    lblnumTramite.Text = m_ExpedientesRevAlt.Count.ToString();
                }

            }
            catch (Exception Error)
            {
            }

        }


        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The tooltip text is assigned on hover rather than once at load.
        /// </summary>
        private void txtObserOtros_MouseHover(object sender, EventArgs e)
        {
            toltp.SetToolTip(txtObserOtros, "Observación en general para la página WEB.");
        }
        private void txtObsVentanilla_MouseHover(object sender, EventArgs e)
        {
            toltp.SetToolTip(txtObsVentanilla, "Observación de ventanilla.");
        }

        /// <summary>
        /// Enter in the observation box moves focus to cmdProbarEtapa.
        /// </summary>
        private void txtobsTramite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmdProbarEtapa.Focus();
            }
        }

        /// <summary>
        /// Opens the edit screen matching the procedure type. The type is read from the service,
        /// not from m_expediente. Each branch needs its own permission.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            TramiteInm objData = new TramiteInm();
            objData = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);

            // Types 58 and 59 open their editors only when the stored procedure has a non-empty
            // IdPersona. Without one, nothing opens and no message is shown.
            if (objData.IdTipoTramite == 58)
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CALIDAD_MIG", false, true))
                {
                    if (objData.IdPersona != Guid.Empty)
                    {
                        FrmCambioCalidadMigratoria FrmEditCalMig = new FrmCambioCalidadMigratoria(m_expediente.sNumeroTramite);
                        FrmEditCalMig.ShowDialog();
                    }
                }
            }
            else if (objData.IdTipoTramite == 59)
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CLASE_VISA", false, true))
                {
                    if (objData.IdPersona != Guid.Empty)
                    {
                        FrmCambioClaseVisa FrmEditCamClaseVisa = new FrmCambioClaseVisa(m_expediente.sNumeroTramite);
                        FrmEditCamClaseVisa.ShowDialog();
                    }
                }
            }
            else
            {
                // Every other type opens the visa-application editor. This form is closed first,
                // and that editor is then shown modally.
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_SOL_VISA", false, true))
                {
                    FrmVisaSolicitud FrmEditSolVisa = new FrmVisaSolicitud(m_expediente.sNumeroTramite);
                    this.Close();
                    FrmEditSolVisa.ShowDialog();
                }
            }
        }
        #endregion
        //RETROCEDER EL ESTADO DEL EXPEDIENTE INM
        private void button1_Click_2(object sender, EventArgs e)
        {
            // Moves the procedure back to its verification stage (IdEtapa 46). It checks
            // permission, the issuing dependency and the approval stage, then reactivates stage 46
            // and, in some cases, resets the reviewer record and its corrections.
            try
            {
                //verificar si existe el permiso en el usuario
                if(!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RETROCEDER_ETAPAREV_INM", true, true))
                {
                    return;
                }

                // validadDependenciaTram shows its own warning when the procedure's prefix does
                // not match the configured dependency.
                if (!validadDependenciaTram())
                {
                    return;
                }

                EtapaTramiteInm objData = new EtapaTramiteInm();
                List<EtapaTramiteInm> lista = new List<EtapaTramiteInm>();

                // Carga la lista
                lista = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_expediente.sNumeroTramite);


                EtapaTramiteInm etapaAct = new EtapaTramiteInm();
                // For types 58 and 59, any stage 13 in the history blocks the move. For type 55,
                // any stage 22 blocks it. Other types skip this check.
                if (m_expediente.nIdTipoTramite == 58)//si el tramite es camibo de calidad
                {
                    #region Verificar Etapa de Aprobacion Cambio de Calidad Migratoria
                    for (int i = 0; i < lista.Count; i++)
                    {
                        if (lista[i].IdEtapa == 13)
                        {
                            // The message names the last stage in the list, not the stage that
                            // matched.
                            MessageBox.Show("El trámite se encuentra en la etapa " + lista[lista.Count - 1].NombreEtapa,
                                                "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;

                        }
                    }
                    #endregion
                }
                if (m_expediente.nIdTipoTramite == 59)//si el tramite es camibo de clase
                {
                    #region Verifica la etapa de Aprobacion de Cambio de Clase Visa
                    for (int i = 0; i < lista.Count; i++)
                    {
                        if (lista[i].IdEtapa == 13)
                        {
                            MessageBox.Show("El trámite se encuentra en la etapa " + lista[lista.Count - 1].NombreEtapa,
                                                "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;

                        }
                    }
                    #endregion
                }
                else if (m_expediente.nIdTipoTramite == 55) //si el tramite es solicitud de visa
                {
                    #region Verificar etapa de Aprobacion de solicitud de visa
                    for (int i = 0; i < lista.Count; i++)
                    {
                        if (lista[i].IdEtapa == 22)
                        {
                            MessageBox.Show("El trámite se encuentra en la etapa " + lista[lista.Count - 1].NombreEtapa,
                                                "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;

                        }
                    }
                    #endregion
                }


                // When several entries have IdEtapa 46, the last one in list order is kept.
                for (int i = 0; i < lista.Count; i++)// recorre la lista y almacena la etapa de verificacion para retrocedera la misma
                {
                    if (lista[i].IdEtapa == 46)
                    {
                        etapaAct = lista[i];
                    }

                }



                if (MessageBox.Show("¿ Desea retroceder la etapa de " + etapaAct.NombreEtapa + " ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    // Stage 46 is reactivated first. The reviewer reset below runs only if the
                    // kept entry really is stage 46.
                    Globales.ServicioRemoto.ActivarEtapaTramiteInm(m_expediente.sNumeroTramite, etapaAct.IdEtapa);

                    //REGRESAR EN EXPEDIENTE REVISOR
                    //INICIO
                    if (etapaAct.IdEtapa == 46)
                    {
                        int nExisteExp = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_expediente.sNumeroTramite);
                        if (nExisteExp > 0)
                        {

                            List<Expediente> lstTram = new List<Expediente>();
                            lstTram = Globales.ServicioRemoto.expedientelistarnumeroestado(m_expediente.sNumeroTramite);

                            if (lstTram[0].IdTipoTramite == 55 || lstTram[0].IdTipoTramite == 58 || lstTram[0].IdTipoTramite == 59 || lstTram[0].IdTipoTramite == 57)
                            {

                                if ((lstTram[0].EstadoUnica.ToString() == "I" || lstTram[0].EstadoUnica.ToString() == "F"))
                                {
                                    //------INICIO----

                                    ExpedienteRevisor objExpRev = new ExpedienteRevisor();
                                    objExpRev.sNumeroTramite = lstTram[0].NumeroTramite;
                                    // Option 9 writes a reviewer entry. Its returned id is needed
                                    // by the correction record that follows, so this order must be
                                    // kept.
                                    objExpRev.opcion = 9;

                                    int idverifExp = 0;
                                    Globales.ServicioRemoto.ExpedienteAgregarRevisor(objExpRev, out idverifExp);

                                    //Subsanar todos los requisitos
                                    SubSanarTramiteInm objSubsa = new SubSanarTramiteInm();
                                    objSubsa.NIdverifExp = idverifExp;
                                    // The correction record ties to the new reviewer id and to the
                                    // procedure number.
                                    objSubsa.NOpcion = 3; //retroceder subsanacion de requisitos
                                    objSubsa.SNumeroTramite = lstTram[0].NumeroTramite;
                                    int nFiant = 0;
                                    Globales.ServicioRemoto.ExpedienteSubsanarTramitedeRevision(objSubsa, out nFiant);

                                    //--------FIN -----
                                }
                            }
                        }
                    }
                    //FIN
                    //REGRESAR EN EXPEDIENTE REVISOR
                }
                // The reload and filter run whether or not the user confirmed. Reselection happens
                // only when the list is non-empty and the grid shows more than one row.
                FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
                ListarTramitesParaVerificador();
                if (txtFiltro.Text != null)
                {
                    txtFiltro_TextChanged(null, null);

                }
                if (m_ExpedientesRev.Count > 0 && dgwTramitesAsignados.Rows.Count>1)
                {

                    dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
                    dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
                    dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
                    dgwTramitesAsignados.Refresh();
                }

            }
            catch (Exception error)
            {
                // Any exception in the sequence goes to SimException.LanzarError, so some remote
                // steps may already have been saved.
                SimException.LanzarError(error);
            }
        }
        /// <summary>
        /// Returns true when the configured dependency's prefix is LM, or when the procedure number
        /// starts with that dependency's trimmed prefix. Otherwise it warns and returns false.
        /// </summary>
        private bool validadDependenciaTram()
        {
            String NumTram = "";
            string PrefTram = "";
            bool Retorno = false;

            // With no selection, PrefTram stays empty and only the LM rule can return true.
            if (m_expediente != null)
            {
                NumTram = m_expediente.sNumeroTramite;
                // The length terms cancel, so this takes the first 2 characters. Example: a number
                // beginning "AB" yields "AB".
                PrefTram = NumTram.Substring(0, NumTram.Trim().Length + 2 - NumTram.Trim().Length);
            }

            // A dependency with prefix LM accepts procedures from any dependency.
            if (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].PrefijoTramite == "LM")
            {
                Retorno = true;
                return Retorno;
            }

            if (PrefTram != Globales.DependenciaMaestro[Globales.DependenciaConfigurada].PrefijoTramite.Trim())
            {
                MessageBox.Show("El expediente no fue generado en la dependencia actual. No es posible realizar la operación.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Retorno = false;
            }
            else if (PrefTram == Globales.DependenciaMaestro[Globales.DependenciaConfigurada].PrefijoTramite.Trim())
            {
                Retorno = true;
            }

            return Retorno;
        }

        //ELIMINA ETAPA EN TR_ETAPATRAMITEINM
        private void button2_Click_1(object sender, EventArgs e)
        {
            // Deletes the evaluation stage (IdEtapa 46). It then resets the reviewer record and
            // corrections, and deactivates the related programming entry when it is no longer used
            // by an evaluation.
            try
            {
                //verificar si existe el permiso en el usuario
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RETROCEDER_ETAPAREV_INM", true, true))
                {
                    return;
                }

                // Only the permission gate precedes loading here.
                List<EtapaTramiteInm> lista = new List<EtapaTramiteInm>();

                // Carga la lista
                lista = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_expediente.sNumeroTramite);

                EtapaTramiteInm etapaAct = new EtapaTramiteInm();
                List<EtapaTramiteInm> lisEtapaAct = new List<EtapaTramiteInm>();

                // The same approval-stage checks as the move-back action apply, with the same
                // last-stage message.
                if (m_expediente.nIdTipoTramite == 58)//si el tramite es camibo de calidad
                {
                    #region Verificar Etapa de Aprobacion Cambio de Calidad Migratoria
                    for (int i = 0; i < lista.Count; i++)
                    {
                        if (lista[i].IdEtapa == 13)
                        {
                            MessageBox.Show("El trámite se encuentra en la etapa " + lista[lista.Count - 1].NombreEtapa,
                                                "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;

                        }
                    }
                    #endregion
                }
                if (m_expediente.nIdTipoTramite == 59)//si el tramite es camibo de clase
                {
                    #region Verifica la etapa de Aprobacion de Cambio de Clase Visa
                    for (int i = 0; i < lista.Count; i++)
                    {
                        if (lista[i].IdEtapa == 13)
                        {
                            MessageBox.Show("El trámite se encuentra en la etapa " + lista[lista.Count - 1].NombreEtapa,
                                                "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;

                        }
                    }
                    #endregion
                }
                else if (m_expediente.nIdTipoTramite == 55) //si el tramite es solicitud de visa
                {
                    #region Verificar etapa de Aprobacion de solicitud de visa
                    for (int i = 0; i < lista.Count; i++)
                    {
                        if (lista[i].IdEtapa == 22)
                        {
                            MessageBox.Show("El trámite se encuentra en la etapa " + lista[lista.Count - 1].NombreEtapa,
                                                "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;

                        }
                    }
                    #endregion
                }

                // Unlike the move-back action, every stage-46 entry is collected, and all of them
                // are passed to the delete call at once.
                for (int i = 0; i < lista.Count; i++)
                {
                    if (lista[i].IdEtapa == 46)
                    {
                        etapaAct = lista[i];
                        lisEtapaAct.Add(etapaAct);
                    }

                }


                if (MessageBox.Show("¿ Desea eliminar la etapa de EVALUACIÓN ?",
                                    "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Deleting runs before the reviewer reset. etapaAct still holds the last
                    // stage-46 entry, which decides whether the reset runs.
                    Globales.ServicioRemoto.EliminarEtapaTramiteInm(lisEtapaAct);

                    //ELIMINAR EN EXPEDIENTE REVISOR
                    //INICIO
                    if (etapaAct.IdEtapa == 46)
                    {
                        //verificar disponibilidad para eliminar
                        int nExisteExp = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_expediente.sNumeroTramite);
                        nExisteExp = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_expediente.sNumeroTramite);

                        if (nExisteExp > 0)
                        {

                            List<Expediente> lstTram = new List<Expediente>();
                            lstTram = Globales.ServicioRemoto.expedientelistarnumeroestado(m_expediente.sNumeroTramite);

                            if (lstTram[0].IdTipoTramite == 55 || lstTram[0].IdTipoTramite == 58 || lstTram[0].IdTipoTramite == 59 || lstTram[0].IdTipoTramite == 57)
                            {

                                if ((lstTram[0].EstadoUnica.ToString() == "I" || lstTram[0].EstadoUnica.ToString() == "F"))
                                {

                                    ExpedienteRevisor expCap = new ExpedienteRevisor();
                                    // The reviewer record is read before the option-10 write, so
                                    // NIdProgram comes from the record as it stood before the
                                    // reset.
                                    expCap = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(lstTram[0].NumeroTramite);

                                    //------INICIO----

                                    ExpedienteRevisor objExpRev = new ExpedienteRevisor();
                                    objExpRev.sNumeroTramite = lstTram[0].NumeroTramite;
                                    // Option 10 writes a reviewer entry whose id links the
                                    // correction record that follows.
                                    objExpRev.opcion = 10;

                                    int idverifExp = 0;
                                    Globales.ServicioRemoto.ExpedienteAgregarRevisor(objExpRev, out idverifExp);

                                    //Subsanar todos los requisitos
                                    SubSanarTramiteInm objSubsa = new SubSanarTramiteInm();
                                    objSubsa.NIdverifExp = idverifExp;
                                    objSubsa.NOpcion = 3; //retroceder subsanacion de requisitos
                                    objSubsa.SNumeroTramite = lstTram[0].NumeroTramite;
                                    int nFiant = 0;
                                    Globales.ServicioRemoto.ExpedienteSubsanarTramitedeRevision(objSubsa, out nFiant);




                                    //ELIMINAR EN PROGRAMACION, correspondiente el revisor
                                    //INICIO
                                    //verificar existencia de mejor evaluacion
                                    int nExistePOREV = 0;
                                    // A result of 0 or less means no evaluation still refers to
                                    // this programming entry. Only then is it deactivated.
                                    nExistePOREV = Globales.ServicioRemoto.ProgramacionExisteEnEvaluacion(Convert.ToInt32(expCap.NIdProgram));

                                    if (nExistePOREV <= 0)
                                    {
                                        ProgramacionRev objPO = new ProgramacionRev();
                                        int iRetorno = 0;

                                        // Option 3 is sent with Activo false. The date comes from
                                        // the local clock, unlike the server date used elsewhere.
                                        objPO.NIdProgram = Convert.ToInt32(expCap.NIdProgram);
                                        objPO.NOpcion = 3;
                                        objPO.Activo = false;
                                        objPO.DFecProgram = DateTime.Now;
                                        Globales.ServicioRemoto.ProgramacionRev(objPO, out iRetorno);
                                    }


                                    //FIN
                                    //----FIN ----
                                }

                            }



                        }

                    }

                    //FIN
                    //ELIMINAR EN EXPEDIENTE REVISOR

                    FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
                    // Reload, filter and reselection happen only after the user confirmed the
                    // deletion.
                    ListarTramitesParaVerificador();

                    if (txtFiltro.Text != null)
                    {
                        txtFiltro_TextChanged(null, null);
                    }
                    if (m_ExpedientesRev.Count > 0)
                    {
                        // With more than one row, the saved index is restored. Otherwise the
                        // grid's current row is reselected instead.
                        if (dgwTramitesAsignados.Rows.Count > 1)
                        {
                            dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
                            dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
                            dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
                            dgwTramitesAsignados.Refresh();
                        }
                        else
                        {
                            dgwTramitesAsignados.Rows[dgwTramitesAsignados.CurrentRow.Index].Selected = true;
                            dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[dgwTramitesAsignados.CurrentRow.Index].Cells[1];
                            dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = dgwTramitesAsignados.CurrentRow.Index;
                            dgwTramitesAsignados.Refresh();

                        }
                    }
                }

            }
            catch (Exception error)
            {
                // Exceptions are routed to SimException.LanzarError, and earlier remote steps stay
                // applied.
                SimException.LanzarError(error);
            }
        }

        /// <summary>
        /// For the current operator, finds reviewer records in state S whose correction date has
        /// passed. It denies those still missing mandatory requirements and marks them cancelled.
        /// </summary>
        private void DenegarExpVencPlazoLimSubsa()
        {
            int IdVerifExpDESE = 0;
            List<ExpedienteRevisor> LstVencTotSub = new List<ExpedienteRevisor>();
            ExpedienteRevisor ExpDESE = new ExpedienteRevisor();

            Usuario UsuarioActual = Globales.UsuarioActual;
            ExpDESE.nIdOperadorDesig = UsuarioActual.IdOperador;
            ExpDESE.sEstado = "S";

            // The filter object carries only the operator id and state S.
            LstVencTotSub = Globales.ServicioRemoto.LeerExpedienteRevisorVencidoFecSubsan(ExpDESE);

            int vContExpVerifPlaz = 0;
            List<ExpedienteRevisorDetalle> LstExpVenRevDet = new List<ExpedienteRevisorDetalle>();

            foreach (ExpedienteRevisor Filas in LstVencTotSub)
            {
                // The counter is reset for each procedure, so counts never carry over between
                // records.
                vContExpVerifPlaz = 0;
                LstExpVenRevDet = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(Filas.nIdverifExp);

                for (int i = 0; i < LstExpVenRevDet.Count; i++)
                {
                    // Only requirements that are both mandatory and not presented count. Example:
                    // three requirements where one mandatory item is missing give a count of 1,
                    // and the procedure is denied. Missing optional items alone leave it
                    // untouched.
                    if (LstExpVenRevDet[i].bPresentado == false && LstExpVenRevDet[i].bObligatorio == true)
                    {
                        vContExpVerifPlaz++;
                    }
                }

                if (vContExpVerifPlaz > 0)
                {
                    // Type 55 is denied through the visa-application call, and types 58 and 59
                    // through the CCM call. Other types still get the cancelled reviewer entry but
                    // no remote denial.
                    switch (Filas.nIdTipoTramite)
                    {
                        case 55://solicitud de Visa
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(Filas.sNumeroTramite, "D"); //estado 'D' es denegado
                                break;
                            }
                        case 58://Cambio de Calidad Migratoria
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarCCM(Filas.sNumeroTramite, "D"); //estado 'D' es denegado
                                break;
                            }
                        case 59://Cambio de Calidad Clase Visa
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarCCM(Filas.sNumeroTramite, "D"); //estado 'D' es denegado
                                break;
                            }
                    }

                    // The cancellation uses the server date, state C, option 6 and fixed
                    // observation texts. The record is then saved through the same reviewer call
                    // used by the other actions.
                    Filas.DFechaCance = Globales.ServicioRemoto.FechaActual();
                    Filas.sEstado = "C";
                    Filas.opcion = 6;
                    Filas.sObservacion = "Trámite denegado por requisitos no subsanados - automáticamente.";
                    Filas.sObservacionOtro = "Trámite denegado por requisitos faltantes - automáticamente.";

                    Globales.ServicioRemoto.ExpedienteAgregarRevisor(Filas, out IdVerifExpDESE);
                }
            }
        }

        /// <summary>
        /// Blinks the same label as tmTiempo_Tick, but between orange and white.
        /// </summary>
        private void tmSubsanar_Tick(object sender, EventArgs e)
        {
            if (LlblTituloDiasHabVer.BackColor == Color.White)
            {
                LlblTituloDiasHabVer.BackColor = Color.Orange;
                LlblTituloDiasHabVer.ForeColor = Color.White;

            }
            else
            {
                LlblTituloDiasHabVer.BackColor = Color.White;
                LlblTituloDiasHabVer.ForeColor = Color.Orange;
            }
        }

    }
}
