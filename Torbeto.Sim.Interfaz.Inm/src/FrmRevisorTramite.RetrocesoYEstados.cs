using System;
using System.Collections.Generic;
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
        /// Reactivates the last stage-46 entry of the selected procedure. It first checks the
        /// permission key and that the procedure belongs to the configured dependency. Types 58 and
        /// 59 are refused if any listed stage has id 13, and type 55 if any has id 22. The refusal
        /// message names the last stage in the list, not the matching one: for stages [46, 13, 9]
        /// it shows the name of stage 9. Any exception inside the try, including indexing an empty
        /// result from expedientelistarnumeroestado, ends in SimException.LanzarError.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e) // RETROCEDER ETAPA
        {
            try
            {
                // A refused permission returns before any service call; the dependency check then
                // warns and stops when the procedure number's prefix differs from the configured
                // one.
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RETROCEDER_ETAPAREV_INM", true, true)) return;
                // verificamos dependencia del expediente
                if (!validadDependenciaTram()) return;
                
                List<EtapaTramiteInm> listaetapa = new List<EtapaTramiteInm>();
                EtapaTramiteInm itemetapa = new EtapaTramiteInm();
                // The stage list keeps the order the service returns, and both the refusal message
                // and the stage-46 search depend on that order.
                listaetapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_expediente.sNumeroTramite);

                // obtener ultima etapa
                EtapaTramiteInm Lastetapa = new EtapaTramiteInm();
                // Types 58 and 59 run the same stage-13 check and type 55 checks stage 22; every
                // other type goes straight to the stage-46 search.
                if (m_expediente.nIdTipoTramite == 58) // solicitud de prorroga o ccm
                {
                    for (int i = 0; i < listaetapa.Count; i++)
                    {
                        if (listaetapa[i].IdEtapa == 13)
                        {
                            MessageBox.Show("El trámite se encuentra en la etapa " + listaetapa[listaetapa.Count - 1].NombreEtapa, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
                else if (m_expediente.nIdTipoTramite == 59) // prorroga
                {
                    for (int i = 0; i < listaetapa.Count; i++)
                    {
                        if (listaetapa[i].IdEtapa == 13)
                        {
                            MessageBox.Show("El trámite se encuentra en la etapa " + listaetapa[listaetapa.Count - 1].NombreEtapa, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
                else
                {
                    if (m_expediente.nIdTipoTramite == 55) // visa
                    {
                        for (int i = 0; i < listaetapa.Count; i++)
                        {
                            if (listaetapa[i].IdEtapa == 22)
                            {
                                MessageBox.Show("El trámite se encuentra en la etapa " + listaetapa[listaetapa.Count - 1].NombreEtapa, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                }

                // Later matches overwrite earlier ones, so if stage 46 appears at positions 1 and
                // 3, the entry at 3 is used. If nothing matches, Lastetapa keeps the instance
                // created above, and the confirmation and activation use that instance's values.
                for (int i = 0; i < listaetapa.Count; i++)
                {
                    if (listaetapa[i].IdEtapa == 46)
                    {
                        Lastetapa = listaetapa[i];
                    }
                }
                // retroceder Etapa
                if (MessageBox.Show("¿ Desea retroceder la etapa de " + Lastetapa.NombreEtapa + " ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // This activation is sent as soon as the user answers Yes, before any revisor
                    // bookkeeping, so it has already taken effect if a later step throws.
                    Globales.ServicioRemoto.ActivarEtapaTramiteInm(m_expediente.sNumeroTramite, Lastetapa.IdEtapa);

                    if (Lastetapa.IdEtapa == 46)
                    {
                        // verificar si tiene registro en la tabla ExpedienteRevisor
                        int idrev = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_expediente.sNumeroTramite);
                        // A result of zero or less means there is no revisor record, and only the
                        // stage activation is done.
                        if (idrev > 0)
                        {
                            List<Expediente> _existeExpedienteEnTabla = new List<Expediente>();
                            _existeExpedienteEnTabla = Globales.ServicioRemoto.expedientelistarnumeroestado(m_expediente.sNumeroTramite);

                            // Only element 0 of the result is read; an empty result throws inside
                            // the try. Only the four listed TipoTramiteIMN types get the revisor
                            // reset.
                            if (_existeExpedienteEnTabla[0].IdTipoTramite == (int)TipoTramiteIMN.SOL_VISA || _existeExpedienteEnTabla[0].IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || _existeExpedienteEnTabla[0].IdTipoTramite == (int)TipoTramiteIMN.CAMCLAVISA || _existeExpedienteEnTabla[0].IdTipoTramite == (int)TipoTramiteIMN.PRO_RES)
                            {
                                #region expedientes de tipo solicitud de calidad migratoria
                                if (_existeExpedienteEnTabla[0].EstadoUnica.ToString() == "I" || _existeExpedienteEnTabla[0].EstadoUnica.ToString() == "F")
                                {
                                    #region PASO 1: Se actualiza el Expediente Revisor                                
                                    // llenar el objeto expedienteRevisor para actualizar
                                    ExpedienteRevisor _expedienteRevisorEstado = new ExpedienteRevisor();
                                    _expedienteRevisorEstado.sNumeroTramite = _existeExpedienteEnTabla[0].NumeroTramite;
                                    // ExpedienteAgregarRevisor is the single revisor write used in
                                    // this form, and the opcion value (9, 10, 6, 15, 17 or 18
                                    // across these handlers) tells the calls apart.
                                    _expedienteRevisorEstado.opcion = 9; // retroceder estado
                                    int _idverifExp = 0;
                                    // The out parameter receives the revisor id that steps 2 and 3
                                    // attach to their records, so this call has to come first.
                                    Globales.ServicioRemoto.ExpedienteAgregarRevisor(_expedienteRevisorEstado, out _idverifExp);

                                    #endregion

                                    #region PASO 2 : Se vuelven a insertar los requisitos despues de extraer del Grid
                                    // obtener la lista de requisitos con check presentado 
                                    List<ExpedienteRevisorDetalle> requisitos = (List<ExpedienteRevisorDetalle>)dgwRequisitoTramite.DataSource;
                                    // se llena y recorre la lista para actualizar el estado de presentado
                                    for (int i = 0; i < requisitos.Count; i++)
                                    {
                                        // Every row, presented or not, is relinked to the new
                                        // revisor id and marked opcion 5, and the whole list is
                                        // sent in one call.
                                        requisitos[i].nIdverifExp = _idverifExp;
                                        requisitos[i].opcion = 5;
                                    }
                                    // guarda los cambios hechos
                                    Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(requisitos);
                                    #endregion

                                    #region PASO 3: Registro de trámite SUBSANAR TRAMITE DE REVISION
                                    // The subsanar record is sent with opcion 3 and the same
                                    // revisor id as the requirements.
                                    SubSanarTramiteInm _objSubTram = new SubSanarTramiteInm();
                                    _objSubTram.NIdverifExp = _idverifExp;
                                    _objSubTram.NOpcion = 3;
                                    _objSubTram.SNumeroTramite = _existeExpedienteEnTabla[0].NumeroTramite;
                                    int _out8;
                                    Globales.ServicioRemoto.ExpedienteSubsanarTramitedeRevision(_objSubTram, out _out8);
                                    #endregion
                                }
                                #endregion
                            }
                        }
                    }
                }
                // This refresh runs whether the user answered Yes or No. The current row index is
                // saved before ListarTramitesParaVerificador runs, so the same position can be
                // selected afterwards.
                FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
                ListarTramitesParaVerificador();
                if (txtFiltro.Text != null)
                {
                    txtFiltro_TextChanged(null, null);
                }
                if (m_ExpedientesRev.Count > 0)
                {
                    // Reselection only happens with more than one row. The saved index is used
                    // without clamping, so it must still fall inside the reloaded grid.
                    if (dgwTramitesAsignados.Rows.Count > 1)
                    {
                        dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
                        // Cells[1] becomes the current cell, and the row is scrolled to the top of
                        // the visible area.
                        dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
                        dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
                        dgwTramitesAsignados.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Returns true when the configured dependency's prefix is LM, or when the first two
        /// characters of the procedure number equal that prefix after trimming. Otherwise it warns
        /// and returns false.
        /// </summary>
        private bool validadDependenciaTram() // devuelve true si el expediente pertenece a la dependencia actual.
        {
            string numTram = "";
            string abrev = "";
            bool result = false;
            if ((m_expediente != null))
            {
                numTram = m_expediente.sNumeroTramite;
                // The added length term subtracts a value from itself and is zero, so this takes
                // the first two characters. Leading spaces are not removed before the cut and
                // count as characters, and a number shorter than two characters throws
                // ArgumentOutOfRangeException.
                abrev = numTram.Substring(0, 2 + (numTram.Trim().Length - numTram.Trim().Length));
            }
            // The LM branch returns true before the prefix comparison, so procedures from any
            // dependency pass when that prefix is configured.
            if ( Globales.DependenciaMaestro[Globales.DependenciaConfigurada].PrefijoTramite == "LM")
            {
                 result = true;
                 return result;

            }
            else if ((abrev != Globales.DependenciaMaestro[Globales.DependenciaConfigurada].PrefijoTramite.Trim()))
            {
                MessageBox.Show("El expediente no fue generado en la dependencia actual. No es posible realizar la operación.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = false;
            }
            else if ((abrev == Globales.DependenciaMaestro[Globales.DependenciaConfigurada].PrefijoTramite.Trim()))
            {
                result = true;
            }
            return result;
        }

        private void button2_Click_1(object sender, EventArgs e) // ELIMINAR ETAPA 
        {
            try
            {
                if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RETROCEDER_ETAPAREV_INM", true, true)) return;
                List<EtapaTramiteInm> listaetapa = new List<EtapaTramiteInm>();
                // The stage list is fetched before the checks, and the same list supplies the
                // entries to delete below.
                listaetapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_expediente.sNumeroTramite);
                EtapaTramiteInm etapatramite = new EtapaTramiteInm();
                List<EtapaTramiteInm> listaetapas = new List<EtapaTramiteInm>();

                #region VALIDACIONES

                if (m_expediente.nIdTipoTramite == 58) // solicitud de prorroga o ccm
                {
                    for (int i = 0; i < listaetapa.Count; i++)
                    {
                        if (listaetapa[i].IdEtapa == 13)
                        {
                            MessageBox.Show("El trámite se encuentra en la etapa " + listaetapa[listaetapa.Count - 1].NombreEtapa, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;

                        }
                    }
                }
                else if (m_expediente.nIdTipoTramite == 59) // prorroga
                {
                    for (int i = 0; i < listaetapa.Count; i++)
                    {
                        if (listaetapa[i].IdEtapa == 13)
                        {
                            MessageBox.Show("El trámite se encuentra en la etapa " + listaetapa[listaetapa.Count - 1].NombreEtapa, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;

                        }
                    }
                }
                else
                {
                    if (m_expediente.nIdTipoTramite == 55) // visa
                    {
                        for (int i = 0; i < listaetapa.Count; i++)
                        {
                            if (listaetapa[i].IdEtapa == 22)
                            {
                                MessageBox.Show("El trámite se encuentra en la etapa " + listaetapa[listaetapa.Count - 1].NombreEtapa, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                }

                #endregion


                for (int i = 0; i < listaetapa.Count; i++)
                {

                    if (listaetapa[i].IdEtapa == 46)
                    {
                         etapatramite = listaetapa[i];
                         // Each matching entry is added to listaetapas, which
                         // EliminarEtapaTramiteInm receives whole, and etapatramite ends as the
                         // last match. With no match, the list is empty and etapatramite keeps the
                         // instance created above.
                         listaetapas.Add(etapatramite);
                    }
                }

                #region RETROCEDER ETAPA
                // ELIMINAR ETAPA 
                if (MessageBox.Show("¿ Desea eliminar la etapa de EVALUACIÓN ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                     Globales.ServicioRemoto.EliminarEtapaTramiteInm(listaetapas);
                     // The revisor cleanup runs only when etapatramite holds stage 46, which any
                     // match from the loop above ensures.
                     if (etapatramite.IdEtapa == 46)
                     {
                        #region PASO 1 : BUSCAR SI EXISTE TRAMITE EN EXPEDIENTE REVISOR
                        // verificar si tiene registro en la tabla ExpedienteRevisor
                        int idrev = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_expediente.sNumeroTramite);
                        idrev = Globales.ServicioRemoto.ExisteExpedienteRevisor(m_expediente.sNumeroTramite);
                        if (idrev > 0)
                        {
                            #region GUARDAR LA FECHA DE PROGRAMACION ANTES DE ELIMINAR EL TRAMITE DE EXPEDIENTE REVISOR
                            List<Expediente> _existeExpedienteEnTabla = new List<Expediente>();
                            _existeExpedienteEnTabla = Globales.ServicioRemoto.expedientelistarnumeroestado(m_expediente.sNumeroTramite);

                            // Same type and state filter as the reverse handler; a record of
                            // another type or state only has its stage-46 entries deleted.
                            if (_existeExpedienteEnTabla[0].IdTipoTramite == (int)TipoTramiteIMN.SOL_VISA || _existeExpedienteEnTabla[0].IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG || _existeExpedienteEnTabla[0].IdTipoTramite == (int)TipoTramiteIMN.CAMCLAVISA || _existeExpedienteEnTabla[0].IdTipoTramite == (int)TipoTramiteIMN.PRO_RES)
                            {
                                #region expedientes de tipo solicitud de calidad migratoria
                                if (_existeExpedienteEnTabla[0].EstadoUnica.ToString() == "I" || _existeExpedienteEnTabla[0].EstadoUnica.ToString() == "F")
                                {

                                    #region GUARDAR SU FECHA DE PROGRAMACION Y ELIMINAR EL TRÁMITE DE EXPEDIENTE REVISOR


                                    // GUARDAR NUMERO DE PROGRAMACIÓN ANTES DE ELIMINAR EL TRAMITE
                                    ExpedienteRevisor objExpRevisor = new ExpedienteRevisor();
                                    // The revisor is read before the opcion 10 call because step 4
                                    // needs its NIdProgram afterwards.
                                    objExpRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(_existeExpedienteEnTabla[0].NumeroTramite);
 
                                    #region ELIMINAR EL TRÁMITE DE EXPEDIENTE REVISOR

                                    // llenar el objeto expedienteRevisor para actualizar
                                    ExpedienteRevisor _expedienteRevisorEstado = new ExpedienteRevisor();
                                    _expedienteRevisorEstado.sNumeroTramite = _existeExpedienteEnTabla[0].NumeroTramite;
                                    _expedienteRevisorEstado.opcion = 10; // retroceder estado
                                    int _idverifExp = 0;
                                    // As in the reverse handler, the returned id links the
                                    // requirements and the subsanar record; here opcion 10 is sent
                                    // instead of 9.
                                    Globales.ServicioRemoto.ExpedienteAgregarRevisor(_expedienteRevisorEstado, out _idverifExp);

                                    #endregion

                                    #endregion

                                    #region PASO 2 : Se vuelven a insertar los requisitos despues de extraer del Grid
                                    // obtener la lista de requisitos con check presentado 
                                    List<ExpedienteRevisorDetalle> requisitos = (List<ExpedienteRevisorDetalle>)dgwRequisitoTramite.DataSource;
                                    // se llena y recorre la lista para actualizar el estado de presentado
                                    for (int i = 0; i < requisitos.Count; i++)
                                    {
                                        requisitos[i].nIdverifExp = _idverifExp;
                                        requisitos[i].opcion = 5;
                                    }
                                    // guarda los cambios hechos  a requisitos
                                    Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(requisitos);
                                    #endregion

                                    #region PASO 3: Registro de trámite en tabla de SUBSANAR TRAMITE DE REVISION

                                    SubSanarTramiteInm _objSubTram = new SubSanarTramiteInm();
                                    _objSubTram.NIdverifExp = _idverifExp;
                                    _objSubTram.NOpcion = 3;
                                    _objSubTram.SNumeroTramite = _existeExpedienteEnTabla[0].NumeroTramite;
                                    int _out8;
                                    Globales.ServicioRemoto.ExpedienteSubsanarTramitedeRevision(_objSubTram, out _out8);
                                    #endregion

                                    #region PASO 4: Aseguramos que a Programacion de Evaluacion no esté eliminado
                                    int _existeProgramacionEnEvaluacion = 0;
                                    // NIdProgram is converted with Convert.ToInt32. If the service
                                    // answers zero or less, a ProgramacionRev for that id is sent
                                    // with opcion 3, Activo false and the current time.
                                    _existeProgramacionEnEvaluacion = Globales.ServicioRemoto.ProgramacionExisteEnEvaluacion(Convert.ToInt32(objExpRevisor.NIdProgram));
                                    if (_existeProgramacionEnEvaluacion <= 0)
                                    {
                                        ProgramacionRev objPro = new ProgramacionRev();
                                        int _out1 = 0;
                                        objPro.NIdProgram = Convert.ToInt32(objExpRevisor.NIdProgram);
                                        objPro.NOpcion = 3;
                                        objPro.Activo = false;
                                        // This date comes from the client clock via DateTime.Now,
                                        // while the other handlers here take their dates from the
                                        // service's FechaActual.
                                        objPro.DFecProgram = DateTime.Now;
                                        Globales.ServicioRemoto.ProgramacionRev(objPro, out _out1);
                                    }

                                    #endregion


                                }
                                #endregion
                            }
                            #endregion
                        }

                        #endregion

                     }// .FIN IF ETAPAREVISION

                    // Same selection restore as in the reverse handler, but it runs only after a
                    // confirmed deletion.
                    FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
                    ListarTramitesParaVerificador();
                    if (txtFiltro.Text != null)
                    {
                        txtFiltro_TextChanged(null, null);
                    }
                    if (m_ExpedientesRev.Count > 0)
                    {
                        if (dgwTramitesAsignados.Rows.Count > 1)
                        {
                            dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
                            dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
                            dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
                            dgwTramitesAsignados.Refresh();
                        }
                        else
                        {
                                // With one row or fewer, the grid's current row is reselected
                                // instead of the saved index.
                                dgwTramitesAsignados.Rows[dgwTramitesAsignados.CurrentRow.Index].Selected = true;
                                dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[dgwTramitesAsignados.CurrentRow.Index].Cells[1];
                                dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = dgwTramitesAsignados.CurrentRow.Index;
                                dgwTramitesAsignados.Refresh();
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// For the current operator, fetches the revisor records in state S that the service
        /// returns for that filter, and denies each one that still lacks a mandatory requirement.
        /// The current user must be an Operador; otherwise the cast throws, and nothing here
        /// catches it. A denial closes the procedure with D through the type's culmination call and
        /// saves the revisor with state C and opcion 6.
        /// </summary>
        private void DenegarExpVencPlazoLimSubsa() // Proceso automático que deniega trámites en estado subsanar cuando ha vencido el plazo en el login del evaluador
        {
            int idTram = 0;
            List<ExpedienteRevisor> expDeneg = new List<ExpedienteRevisor>();
            ExpedienteRevisor objEE = new ExpedienteRevisor();
            Usuario objUsu = Globales.UsuarioActual;
            objEE.nIdOperadorDesig = ((Operador)objUsu).IdOperador;
            objEE.sEstado = "S"; // Estado Subsanar
            expDeneg = Globales.ServicioRemoto.LeerExpedienteRevisorVencidoFecSubsan(objEE);

            foreach (ExpedienteRevisor item in expDeneg) // por cada trámite
            {
                int reqFaltantes = 0;
                List<ExpedienteRevisorDetalle> r = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(item.nIdverifExp);
                // Counts rows that are mandatory and not presented; optional rows never count.
                // Example: (presented, mandatory), (missing, mandatory) and (missing, optional)
                // give 1, so the procedure is denied.
                for (int i = 0; i < r.Count; i++)
                {
                    if (!r[i].bPresentado && r[i].bObligatorio)
                    {
                        reqFaltantes += 1;
                    }
                }

                if (reqFaltantes > 0) // si hay requisitos que no se han presentado, entonces denegamos el trámite automáticamente
                {

                    // Type 55 goes through the visa culmination, and 58 and 59 through the CCM
                    // one. Any other type skips culmination, but its revisor record is still set
                    // to C below.
                    switch (item.nIdTipoTramite)
                    {
                        #region VISA
	                    case 55:
                            Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(item.sNumeroTramite, "D");
                        break;
                        #endregion
                        #region CCM
                        case 58:
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(item.sNumeroTramite, "D");
                        break;
                        #endregion
                        #region PRORROGA
                        case 59:
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(item.sNumeroTramite, "D");
                        break;
                        #endregion
	                }
                    // Actualizamos el expedienterevisor, lo denegamos
                    item.DFechaCance = Globales.ServicioRemoto.FechaActual();
                    item.sEstado = "C"; // C = Denegado (caducidad plazo)
                    item.opcion = 6;
                    item.sObservacion = "Trámite denegado por requisitos no subsanados - automáticamente.";
                    item.sObservacionOtro = "Trámite denegado por requisitos faltantes - automáticamente.";
                    Globales.ServicioRemoto.ExpedienteAgregarRevisor(item, out idTram);
                }
            }
        }

        /// <summary>
        /// Each tick swaps the label between white text on orange and orange text on white. Any
        /// background other than white, such as the initial one, becomes a white background with
        /// orange text on the next tick.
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

        /// <summary>
        /// Opens the search dialog and, on OK, accepts only the TOCAL, PRORR, SOLVISA, CCM and
        /// CAMBCALIDAD types. Procedures whose visa version is 1 are sent to another module. For
        /// the rest, m_ExpedientesRev is replaced with the current operator's records for that
        /// number, and an empty result shows the not-distributed warning.
        /// </summary>
        private void btnBuscarExpedinte_Click(object sender, EventArgs e) // BUSCAR TRÁMITE DETERMINADO
        {
            FrmTramiteBuscar objTramite = new FrmTramiteBuscar();
            objTramite.ShowDialog();
            if (objTramite.DialogResult == DialogResult.OK)
            {
                txtFiltro.Text = ""; // limpiar el filtro
                #region SOLO PARA TRÁMITES DE TIPO:CALIDAD_MIGRATORIA(TOCAL), PRORROGA(PRORR), SOLVISA(VISA), CAMBIO_CLASE(CCM)            

                // The type is compared against five Tramite.TIPO values; any other type gets the
                // warning at the end.
                if (objTramite.ResultadoTramite.IdTipoTramite == (int)Tramite.TIPO.TOCAL || objTramite.ResultadoTramite.IdTipoTramite == (int)Tramite.TIPO.PRORR || objTramite.ResultadoTramite.IdTipoTramite == (int)Tramite.TIPO.SOLVISA || objTramite.ResultadoTramite.IdTipoTramite == (int)Tramite.TIPO.CCM || objTramite.ResultadoTramite.IdTipoTramite == (int)Tramite.TIPO.CAMBCALIDAD)
                {
                    // 1 si es 6 es antiguo
                    int versionvisa = Globales.ServicioRemoto.ExpedienteListarConsultarVersionVisa(objTramite.ResultadoTramite.NumeroTramite);
                    // Only the value 1 is redirected; any other version continues to the lookup.
                    if(versionvisa == 1)
                    {
                            MessageBox.Show("Los expedientes de tipo Solicitud de calidad migratoria deberán ser evaluados en el módulo específico, ubicado en el menú Procesos, sub menú Visas opción Módulo de revisión", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                    }
                    // Mejora para localizar fácilmente en la grilla el trámite subsanado cuando sea inconformidad
                    m_ExpedientesRev = Globales.ServicioRemoto.ExpedienteListarPorExpedienteRevisor(Globales.UsuarioActual.IdOperador, ((Tramite)objTramite.ResultadoTramite).NumeroTramite); // seteamos el objeto como trámite seleccionado
                    #region IMPLEMENTACIÓN DE LA MEJORA QUE ADEMÁS NECESITA EL SP "E_ExpedienteRevListarPorExpRevisor"
                    // m_ExpedientesRev has already been replaced at this point, so an empty result
                    // leaves it empty while the grid is not reloaded.
                    if (m_ExpedientesRev.Count > 0)
                    {
                        ListarTramitesParaVerificador(); // agregar trámite a la grilla de trámites en revisión
                    }
                    else
                    {
                        MessageBox.Show("El expediente no está Distribuido.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    #endregion
                }
                else // sólo para expedientes de tipo diferente a Original -3-, al otorgamiento de prórroga -1-, visas -2- y Cambio de calidad migratoria -4
                {
		            MessageBox.Show("El expediente no es un trámite de Cambio de Calidad Migratoria, Solicitud de Visa ó Cambio de Clase de Visa", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }           
                #endregion

            }
        }

        /// <summary>
        /// Opens the evaluator statistics form modally; nothing is read back after it closes.
        /// </summary>
        private void btnEstadisticasR_Click(object sender, EventArgs e) // REPORTES ESTADISTICOS DE EVALUADOR
        {
            Inm.ReportesForm.FrmEstadisticaEvaluadores estaevaluadores = new Inm.ReportesForm.FrmEstadisticaEvaluadores();
            estaevaluadores.ShowDialog();
        }

        /// <summary>
        /// Saves the text of txtObserOtros on the selected revisor record with opcion 15, unless
        /// the procedure's current state from the service is A, R, D, S, E, B or N.
        /// </summary>
        private void btnGrabObserWeb_Click(object sender, EventArgs e) // GUARDAR OBSERVACIONES ADICIONALES
        {
            // consultar estado de tramite
            TramiteInm datostramite = new TramiteInm();
            datostramite = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite,false);
            string _estado = "";

            // The switch only builds the quoted label for the message. A code outside these seven
            // leaves _estado empty, and the check below lets it through.
            switch (datostramite.EstadoActual)
            {
                #region ESTADOS DE TRAMITES
                case "R":
                    _estado = "'ANULADO'";
                    break;
                case "D":
                    _estado = "'DENEGADO'";
                    break;
                case "A":
                    _estado = "'APROBADO'";
                    break;
                case "E":
                    _estado = "'DESISTIDO'";
                    break;
                case "B":
                    _estado = "'ABANDONO'";
                    break;
                case "S":
                    _estado = "'SUSTRACCION DE LA MATERIA'";
                    break;
                case "N":
                    _estado = "'NO PRESENTADA'";
                    break;
                #endregion
            }
            if (datostramite.EstadoActual == "A" || datostramite.EstadoActual == "R" || datostramite.EstadoActual == "D" || datostramite.EstadoActual == "S" || datostramite.EstadoActual == "E" || datostramite.EstadoActual == "B" || datostramite.EstadoActual == "N")
            {
                System.Windows.Forms.MessageBox.Show("No se puede registrar las observaciones en el trámite Nro. " + m_expediente.sNumeroTramite + " porque está como " + _estado, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            m_expediente.opcion = 15; // grabar observación adicional
            m_expediente.sObservacionOtro = txtObserOtros.Text;
            // Grabar en la data
            Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out idRowRevisor);
            MessageBox.Show("Observación Registrada", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Marks the selected procedure as abandoned. It refuses when nothing is selected or the
        /// current state is A, R, D, S, E, B or N, and otherwise asks for confirmation and closes
        /// the procedure with B through the type's culmination call. It then writes state B, opcion
        /// 17, both observation boxes and the service date to the revisor record. Types other than
        /// 55, 58 and 59 skip the culmination call but still get the revisor update.
        /// </summary>
        private void cmdAbandonar_Click(object sender, EventArgs e) // REGISTRAR ESTADO ABANDONO
        {
            if ((object)m_expediente == null)
            {
                MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // consultar estado de tramite
            TramiteInm datostramite = new TramiteInm();
            // The state is read from the service, so the check sees the stored state rather than
            // what the grid showed when it was loaded.
            datostramite = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite, false);
            if (datostramite.EstadoActual == "A" || datostramite.EstadoActual == "R" || datostramite.EstadoActual == "D" || datostramite.EstadoActual == "S" || datostramite.EstadoActual == "E" || datostramite.EstadoActual == "B" || datostramite.EstadoActual == "N")
            {
                System.Windows.Forms.MessageBox.Show("No se puede registrar como 'Abandono' el trámite Nro. " + m_expediente.sNumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if ((object)m_expediente != null)
            {
                // The confirmation shows lblNroTramite, while the state check and the updates use
                // m_expediente.sNumeroTramite.
                if (MessageBox.Show("¿Desea registrar como 'Abandono' el Trámite Nro. " + lblNroTramite.Text + " ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;

                switch (m_expediente.nIdTipoTramite)
                {
                    #region CALIDAD MIGRATORIA
	                case 55:
                        Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(m_expediente.sNumeroTramite, "B");
                        break;
                        #endregion
                    #region CAMBIO C CALIDAD MIGRATORIA
                        case 58:
                        Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, "B");
                        break;
                        #endregion
                    #region PRORROGA
                        case 59:
                        Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, "B");
                        break;
                        #endregion
                }

                // These fields are set on the shared m_expediente instance, so they stay on it
                // after the save.
                m_expediente.opcion = 17;
                m_expediente.sEstado = "B"; // B
                m_expediente.sObservacion = txtobsTramite.Text;
                m_expediente.DFechaDese = Globales.ServicioRemoto.FechaActual();
                m_expediente.sObservacionOtro = txtObserOtros.Text;
                // actualizar el estado en tabla de verificador, agregando valores
                Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out idRowRevisor);
                MessageBox.Show("Se registró como 'Abandono' el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The saved index is limited to the new row count. If the expedient drops out of
                // the list and it was the last row, the row before it is selected.
                FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
                ListarTramitesParaVerificador();
                FilaSeleccioanda = Math.Min(FilaSeleccioanda, dgwTramitesAsignados.Rows.Count - 1);
                // With no rows left, Rows.Count - 1 is -1, so nothing is selected.
                if (FilaSeleccioanda >= 0)
                {
                    dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
                    dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
                    dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
                    dgwTramitesAsignados.Refresh();
                }
            }
        }

        /// <summary>
        /// Same flow as the abandonment handler, with code N and opcion 18; the warning about
        /// payments is shown in the confirmation before the culmination call runs.
        /// </summary>
        private void cmdNoPresentada_Click(object sender, EventArgs e) // REGISTRAR ESTADO NO PRESENTADA
        {
            if ((object)m_expediente == null)
            {
                MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // consultar estado de tramite
            TramiteInm datostramite = new TramiteInm();
            datostramite = Globales.ServicioRemoto.TramiteInmLeer(m_expediente.sNumeroTramite,false);
            if (datostramite.EstadoActual == "A" || datostramite.EstadoActual == "R" || datostramite.EstadoActual == "D" || datostramite.EstadoActual == "S" || datostramite.EstadoActual == "E" || datostramite.EstadoActual == "B" || datostramite.EstadoActual == "N")
            {
                System.Windows.Forms.MessageBox.Show("No se puede registrar como 'No Presentada' el trámite Nro. " + m_expediente.sNumeroTramite, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if ((object)m_expediente != null)
            {
                if (MessageBox.Show("¿Desea registrar como 'No Presentada' el Trámite Nro. " + lblNroTramite.Text + " ?\r\nSe recuerda que se eliminará los pagos registrados y NO se podrá volver a usar este trámite.", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;

                // Type 55 uses the visa culmination, and 58 and 59 the CCM one; other types reach
                // only the revisor update.
                switch (m_expediente.nIdTipoTramite)
                {
                    #region CALIDAD MIGRATORIA
	                case 55:
                        Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(m_expediente.sNumeroTramite, "N");
                        break;
                        #endregion
                    #region CAMBIO C CALIDAD MIGRATORIA
                        case 58:
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, "N");
                            break;
                        #endregion
                    #region PRORROGA
                        case 59:
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(m_expediente.sNumeroTramite, "N");
                            break;
                        #endregion
                }

		
                m_expediente.opcion = 18;
                // N matches the code passed to the culmination call above, so the revisor record
                // and the procedure carry the same state.
                m_expediente.sEstado = "N"; // N
                m_expediente.sObservacion = txtobsTramite.Text;
                m_expediente.DFechaDese = Globales.ServicioRemoto.FechaActual();
                m_expediente.sObservacionOtro = txtObserOtros.Text;
                // actualizar el estado en tabla de verificador, agregando valores
                Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out idRowRevisor);

                MessageBox.Show("Se registró como 'No Presentada' el trámite satisfactoriamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                FilaSeleccioanda = dgwTramitesAsignados.CurrentRow.Index;
                ListarTramitesParaVerificador();
                // Example: if the last of 5 rows (index 4) was selected and the procedure leaves
                // the list, 4 rows remain and Math.Min(4, 3) selects index 3.
                FilaSeleccioanda = Math.Min(FilaSeleccioanda, dgwTramitesAsignados.Rows.Count - 1);
                if (FilaSeleccioanda >= 0)
                {
                    dgwTramitesAsignados.Rows[FilaSeleccioanda].Selected = true;
                    dgwTramitesAsignados.CurrentCell = dgwTramitesAsignados.Rows[FilaSeleccioanda].Cells[1];
                    dgwTramitesAsignados.FirstDisplayedScrollingRowIndex = FilaSeleccioanda;
                    dgwTramitesAsignados.Refresh();
                }
            }
        }

        /// <summary>
        /// Returns true only when idcms matches a quality in the Interpol list and the person is 18
        /// or older on the procedure date. It returns false for a minor, for a quality not in the
        /// list, and for a null person after warning the user, so a false result does not tell
        /// these cases apart.
        /// </summary>
        private bool ValidarPersonaCM_Interpol(Persona dat_perso, DateTime fechahoratram, int idcms) 
        {//valida si la calidad migratoria es de Interpol y si la persona tiene menos de 18 años
            int edad;
            bool validar;
            if(dat_perso!=null) 
            { 
                // The Interpol list is fetched again on every call and stored in m_Lista_Interpol,
                // replacing its previous contents.
                m_Lista_Interpol = Globales.ServicioRemoto.CalidadMigratoriaListarInterpolCCM();
                foreach (CalidadMigratoria item in m_Lista_Interpol)
                {
                    // The first matching quality decides the result and ends the loop.
                    if (item.IdCalidad == idcms)
                    {
                        // analizar las vinculaciones de agentes interpol EL MENOR
                        edad = Funciones.CalcularEdad(dat_perso.FechaNacimiento.Date, fechahoratram.Date);
                        if (edad < 18)
                        {
                            validar = false;
                            return validar;
                        }
                        validar = true;
                        return validar;
                    }
                }
            }else if(dat_perso == null)
            {
                System.Windows.Forms.MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
            }
            return false;            
        }
    }
}
