/*
 * Handles the approve-stage button of the procedure control. It branches on m_tipoTramite and, for
 * each procedure type, compares the current stage id in etapaActual with ids from
 * Globales.ParametroMaestro or literals, usually together with an operator permission checked
 * through Funciones.VerificaPermisoUsuario. A matching block approves m_tramiteInm through
 * OnEtapasAprobar and then runs ctlTramite_Validating. Depending on type and stage it may first
 * call ValidaPerdidaCM, register changes on the server or take biometric images, or afterwards
 * forward to SIGE1 with DerivarSIGE1. Some stages only show where to go instead, and the biometric
 * paths replace m_tramiteInm with a fresh server read before approving.
 */
#region IMPORTACIONES
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
//----------------------------------------------------
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
#endregion
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : UserControl
    {
        #region WindowProcedures

        /// <summary>
        /// Permite aprobar la etapa actual del trámite
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void cmdAprobarEtapa_Click(object sender, EventArgs e)
        {
            // Entry guard. With no current stage nothing happens and no message appears. Below,
            // etapaActual.IdEtapa is compared with stage ids from Globales.ParametroMaestro and a
            // few literal ids, and most blocks also check a permission code for the operator. A
            // type not listed in the switch, or a stage that matches no block of its type, leaves
            // the click without effect or message.
            if (etapaActual != null)
            {
                // In most cases below the stage blocks are separate if statements, not an else-if
                // chain. The one exception is the shared RECTIFICACION_DE_RD / PTP_EH case. Each
                // block reads etapaActual again, so if an approval changes the current stage, a
                // later block of the same case can match and approve in the same click. Keep that
                // in mind before reordering or merging blocks.
                switch (m_tipoTramite)
                {
                    // PRORROGA_CPP checks no permission. Any operator who can press the button
                    // approves whatever stage is current. The only extra step is forwarding to
                    // SIGE1 after the beneficiary-association stage.
                    case TipoTramiteIMN.CAMCONVISA://31
                        {
                            #region InsertarAsociarBeneficiario (PRORROGA_CPP)
                            // One try covers approval, validation and forwarding. An exception
                            // thrown by DerivarSIGE1 arrives after the stage is already approved.
                            try
                            {
                                // The entry guard only proves that a stage is loaded. m_tramiteInm
                                // is a separate field, so the procedure is tested here, inside the
                                // try, before it is handed to OnEtapasAprobar.
                                if (m_tramiteInm != null)
                                {
                                    // A fresh flag that starts false for this approval and goes to
                                    // OnEtapasAprobar by reference, so the method can set it.
                                    // Being local to this block, no value carries over to another
                                    // block or to the next click.
                                    bool aprobado = false;
                                    #region APROBAR Etapa ACTIVA
                                    // Only the procedure and the flag are passed. The stage id the
                                    // case matched is not handed over, and for CAMCONVISA no stage
                                    // id or permission is tested at all before this call.
                                    OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                    // Runs right after the approval with a new CancelEventArgs.
                                    // Its Cancel flag is never read here, so ctlTramite_Validating
                                    // cannot block or undo the approval from this handler. It runs
                                    // on whatever state OnEtapasAprobar left.
                                    ctlTramite_Validating(sender, new CancelEventArgs());
                                    #endregion
                                    // Tested after approval and validation. DerivarSIGE1 runs only
                                    // if the current stage is still ID_ETAPA_ASOC_BENEF and its
                                    // Estado is not "I". If approving moved etapaActual to another
                                    // stage, nothing is forwarded.
                                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                    {
                                        // DerivarSIGE1 takes no arguments, so what it forwards
                                        // comes from the control's fields and globals as they
                                        // stand after the approval and validation above.
                                        DerivarSIGE1();
                                    }
                                }
                                else
                                {
                                    // Reached when a stage is loaded but m_tramiteInm is null.
                                    // Nothing is approved or forwarded.
                                    MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors from OnEtapasAprobar, ctlTramite_Validating or
                                // DerivarSIGE1 are passed to SimException.LanzarError. The handler
                                // does not catch them again.
                                SimException.LanzarError(ex);
                            }
                            #endregion
                            // CAMCONVISA has a single unconditional block, so each click approves
                            // at most one stage and never opens a capture window or shows a
                            // redirect message.
                            break;
                        }
                    // CAMBIO_DE_CATEGORIA_SUBCATEGORIA_PROF has four stage blocks, each with its
                    // own permission except embassy reception. An operator without the permission
                    // for the current stage gets no message. None of these blocks calls
                    // ValidaPerdidaCM.
                    case TipoTramiteIMN.CERTVISA://43
                        {
                            #region InsertarAsociarBeneficiario (CAMBIO_DE_CATEGORIA_SUBCATEGORIA_PROF)
                            // The stage id lookup, the Convert.ToInt32 and the permission check all
                            // sit in the if condition, outside the try. An exception from any of them
                            // leaves this handler without passing through
                            // SimException.LanzarError. The same holds for every guarded block
                            // below.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // Each stage block has a try of its own. When one block's approval
                                // fails and LanzarError returns normally, the next if of this case
                                // is still tested against the etapaActual of that moment.
                                try
                                {
                                    // Reached only after the stage and permission test has passed,
                                    // so the no-procedure message appears only to an operator who
                                    // could otherwise approve this stage.
                                    if (m_tramiteInm != null)
                                    {
                                        // Local to this block, like every aprobado below. The four
                                        // blocks of CERTVISA each start from false.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // For CERTVISA this approval needs ID_ETAPA_ASOC_BENEF
                                        // current and APROETAASOC_BEN held. No ValidaPerdidaCM
                                        // call comes first, unlike the same stage in most later
                                        // types.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The click's sender is passed through unchanged, together
                                        // with a new CancelEventArgs whose Cancel starts false.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // Repeats the stage test from the outer condition, but
                                        // after the approval. It sees the stage current at that
                                        // moment, not the one that was approved.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Of the four blocks in CERTVISA only this one can
                                            // forward to SIGE1. If the stage is still
                                            // ID_ETAPA_ASOC_BENEF after approval, any Estado other
                                            // than "I" lets forwarding run, while "I" skips it.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // No approval happens. Since nothing throws here, the
                                        // Subdirección, Dirección and embassy tests below are
                                        // still evaluated on this click.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Reports failures from this block only. If LanzarError
                                    // returns, flow leaves the catch and reaches the Subdirección
                                    // test below.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Subdirección conformity needs APROETASUBDIRECC. It is approved
                            // without forwarding.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETASUBDIRECC"))
                            {
                                #region APROBAR Etapa Subdireccion : Conformidad
                                // A separate try, so a failure here cannot be confused with one
                                // from the beneficiary block above.
                                try
                                {
                                    // The condition above already required
                                    // ID_ETAPA_CONFOR_SUB_DINM and APROETASUBDIRECC. This check
                                    // only tells a loaded procedure from an empty one.
                                    if (m_tramiteInm != null)
                                    {
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approval is the only effect of this block. An operator
                                        // at this stage without APROETASUBDIRECC reaches neither
                                        // this line nor any message.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Follows the approval directly. There is no forwarding
                                        // step in this block to be affected by what validation
                                        // does.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Shown only to an operator holding APROETASUBDIRECC at
                                        // the Subdirección stage. The Dirección and embassy tests
                                        // still follow.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the Dirección test below runs on the
                                    // stage as it stood after the failure.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // For this type, Dirección conformity uses the plain APROETADIRECC
                            // code. CAMBIO_DE_CATEGORIA_SUBCATEGORIA_MIG uses APROETADIRECC_CCV,
                            // and the PTP types use their own suffixes, for the same stage id.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETADIRECC"))
                            {
                                #region APROBAR Etapa Direccion : Conformidad
                                // Entered only when ID_ETAPA_CONFOR_DINM is current and the plain
                                // APROETADIRECC is held.
                                try
                                {
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for the Dirección approval, independent of
                                        // the Subdirección flag above.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // If the Subdirección approval just above made
                                        // ID_ETAPA_CONFOR_DINM current, this line runs in the same
                                        // click for an operator who also holds APROETADIRECC,
                                        // approving two stages at once.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Runs after the Dirección approval. Its CancelEventArgs
                                        // is discarded, so the embassy test below is not affected
                                        // by it.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // The embassy test below is still evaluated after this
                                        // message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // After a failed Dirección approval, should LanzarError
                                    // return, the embassy test below still runs.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Embassy reception has no permission check: any operator can approve
                            // this stage for this type.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REC_EMBAJADA"]))
                            {
                                #region APROBAR Etapa Recepcion Embajada
                                // Entered by any operator once ID_ETAPA_REC_EMBAJADA is current,
                                // since the condition has no permission term.
                                try
                                {
                                    // With no permission in the condition, this null check is the
                                    // only remaining gate for the embassy stage of CERTVISA.
                                    if (m_tramiteInm != null)
                                    {
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Reached by any operator who can press the button,
                                        // provided ID_ETAPA_REC_EMBAJADA is current and a
                                        // procedure is loaded.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of the embassy block. Only the break follows,
                                        // so nothing in CERTVISA reads the stage after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Because this block has no permission test, every
                                        // operator at the embassy stage with no procedure loaded
                                        // sees this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of CERTVISA. Only the break follows.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Blocks run in the order beneficiary, Subdirección, Dirección,
                            // embassy. A second approval in one click is therefore possible only
                            // when an approval moves the stage to a block that comes later in this
                            // order.
                            break;
                        }
                    // SOLUCION_IMPLICA_CANCELACION mixes parameter stage ids with the literal ids
                    // 46 and 23. Its RD date stage uses a permission code of its own.
                    case TipoTramiteIMN.SOL_VISA://55
                        {
                            #region InsertarAsociarBeneficiario (SOLUCION_IMPLICA_CANCELACION)
                            // The beneficiary-association block is followed by an else branch tied
                            // to this condition. That branch runs only when this test fails.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // The try starts only after the beneficiary condition matched.
                                // When the condition fails, control goes to the else-if on stage
                                // 46 instead.
                                try
                                {
                                    // Tested inside the try. A null procedure gives the message
                                    // and skips both the approval and the forwarding.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh per block, starting false, and passed by reference
                                        // below.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        int idEtapaActiva = etapaActual.IdEtapa;
                                        // Approves the beneficiary stage for SOL_VISA without
                                        // ValidaPerdidaCM first, as in CERTVISA.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Runs before the stage is re-read, so the forwarding test
                                        // below sees the state it leaves.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The stage is read again after approval and validation.
                                        // For SOL_VISA, as elsewhere, forwarding depends on what
                                        // those two calls left in etapaActual.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Only the beneficiary block of this case can forward.
                                            // The stage 23, conformity and RD date blocks never
                                            // reach DerivarSIGE1.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // Because the beneficiary condition matched, the else-if
                                        // on stage 46 is skipped on this path.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure in approval, validation or forwarding lands here.
                                    // The stage 46 message is not shown afterwards, since it
                                    // belongs to the else branch.
                                    SimException.LanzarError(ex);
                                }
                            }
                            else if (etapaActual.IdEtapa == 46)
                            {
                                // Shown only when the beneficiary-association condition above
                                // fails and the current stage is the literal 46. That holds
                                // whether the stage id or the missing APROETAASOC_BEN permission
                                // made it fail. Nothing is approved by this branch. The later if
                                // blocks of this case are still tested.
                                MessageBox.Show("Para aprobar la etapa de evaluación, \n el revisor debe verificar los requisitos.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            #endregion
                            // Subdirección conformity with APROETASUBDIRECC, approved as is, with
                            // no forwarding.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETASUBDIRECC"))
                            {
                                #region APROBAR Etapa Subdireccion : Conformidad
                                // Entered only for ID_ETAPA_CONFOR_SUB_DINM with APROETASUBDIRECC.
                                try
                                {
                                    // Null check for the conformity block. The stage 23 and RD
                                    // date tests follow whatever happens here.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false. It has no link to the beneficiary flag
                                        // above.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves Subdirección conformity for SOL_VISA with the
                                        // same stage and code that CERTVISA uses.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation follows the approval directly, with no
                                        // further step in this block.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // The stage 23 and RD date tests below are still evaluated
                                        // after this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the stage 23 test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Stage 23 is compared as a literal, not through a parameter. It needs
                            // APROETADIRECC_SOLV, a code used only by this type.
                            if (etapaActual.IdEtapa == 23 && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETADIRECC_SOLV"))
                            {
                                #region APROBAR Etapa Direccion : Solucion Implica Cancelacion
                                // This try covers only the null check, approval and validation for
                                // stage 23.
                                try
                                {
                                    // The condition already required stage 23 and
                                    // APROETADIRECC_SOLV, so only the procedure remains to be
                                    // checked.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for the stage 23 approval.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Because 23 is written into the condition, changing
                                        // ID_ETAPA_ values in the parameter table does not move
                                        // this approval to another stage.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Follows the stage 23 approval. The RD date test below
                                        // then reads etapaActual again.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Shown only to holders of APROETADIRECC_SOLV at stage 23.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the RD date test below still runs.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // The RD date stage here needs APROETAPA_FECNRO_RD_SOLV. Other types
                            // use APROETAPA_FECNRO_RD or APROETAPA_FECNRO_RD_CCV for the same
                            // stage id.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAPA_FECNRO_RD_SOLV"))
                            {
                                #region APROBAR Etapa Direccion : Fecha y No RD (Solucion Implica Cancelacion)
                                // The last stage block of SOL_VISA. Its try has the same shape as
                                // the others.
                                try
                                {
                                    // Only a loaded procedure reaches the RD date approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for the RD date approval.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Reached only with ID_ETAPA_PAGO_FECHA_RD current and
                                        // APROETAPA_FECNRO_RD_SOLV held. Holding the general
                                        // APROETAPA_FECNRO_RD code is not enough for SOL_VISA.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of SOL_VISA. The break follows.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETAPA_FECNRO_RD_SOLV at the
                                        // RD date stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of SOL_VISA before its break.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // SOL_VISA has no biometric, print or delivery block, and none of its
                            // blocks calls ValidaPerdidaCM.
                            break;
                        }
                    // From this type on, most beneficiary and delivery blocks call ValidaPerdidaCM
                    // before approving. PRORROGA_CPP, CAMBIO_DE_CATEGORIA_SUBCATEGORIA_PROF and
                    // SOLUCION_IMPLICA_CANCELACION never do.
                    case TipoTramiteIMN.PRO_PERM://56
                        {
                            #region InsertarAsociarBeneficiario (CAMBIO_DE_CALIDAD_MIGRATORIA)
                            // The stage id is compared first, so with && the permission service is
                            // queried only when the stage is ID_ETAPA_ASOC_BENEF. If the parameter
                            // lookup yields null, Convert.ToInt32 returns 0, and the block then
                            // matches only a stage id of 0.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // ValidaPerdidaCM sits inside this try. Whatever it throws is
                                // reported like an approval failure, and the later tests of
                                // PRO_PERM are still reached if LanzarError returns.
                                try
                                {
                                    // Testing the procedure first means ValidaPerdidaCM never runs
                                    // when no procedure is loaded.
                                    if (m_tramiteInm != null)
                                    {
                                        // ValidaPerdidaCM runs inside the same try, before the
                                        // approval. If it throws, OnEtapasAprobar is skipped and
                                        // the error goes to SimException.LanzarError.
                                        ValidaPerdidaCM();
                                        // Created only after ValidaPerdidaCM has returned
                                        // normally.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Reached only when ValidaPerdidaCM returned without an
                                        // exception. The approval is what lets the stage test
                                        // below see a different stage.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Runs after the approval and before the forwarding test,
                                        // as in every beneficiary block.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // Same post-approval test as in CAMCONVISA. For PRO_PERM,
                                        // forwarding also needs ValidaPerdidaCM to have passed,
                                        // since it comes first in this try.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding is the last step of the beneficiary path
                                            // for PRO_PERM. The stage 25 and conformity tests
                                            // below follow it.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // A missing procedure is reported before ValidaPerdidaCM
                                        // could run, since that call sits inside the non-null
                                        // branch.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Catches failures of ValidaPerdidaCM, approval, validation
                                    // and forwarding alike. The handler cannot tell from here
                                    // which one failed.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Literal stage 25 and the ID_ETAPA_CONFOR_SUB_DINM block below both
                            // require APROETASUBDIRECC. As separate ifs, each is tested on its
                            // own.
                            if (etapaActual.IdEtapa == 25 && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETASUBDIRECC"))
                            {
                                #region APROBAR Etapa Subdireccion
                                // Stage 25 is matched as a literal with APROETASUBDIRECC. A holder
                                // of that code can therefore approve stage 25 and then, if that
                                // makes ID_ETAPA_CONFOR_SUB_DINM current, conformity in the same
                                // click.
                                try
                                {
                                    // Only a loaded procedure reaches the stage 25 approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for stage 25.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Stage 25 is approved without ValidaPerdidaCM, unlike the
                                        // beneficiary block of PRO_PERM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The conformity test below reads etapaActual after this
                                        // validation.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // The conformity test below is still evaluated after this
                                        // message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the conformity test below still
                                    // runs.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Conformity is approved without ValidaPerdidaCM, unlike the
                            // beneficiary block of this type.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETASUBDIRECC"))
                            {
                                #region APROBAR Etapa Subdireccion : Conformidad
                                // Last stage block of PRO_PERM.
                                try
                                {
                                    // Only a loaded procedure reaches conformity approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for conformity.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Example: with stage 25 current and APROETASUBDIRECC
                                        // held, the block above approves. If etapaActual then
                                        // equals ID_ETAPA_CONFOR_SUB_DINM, this call approves
                                        // again in the same click.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of PRO_PERM before the break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETASUBDIRECC at the
                                        // conformity stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of PRO_PERM.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // PRO_PERM has no Dirección, RD date, print or delivery block, so
                            // those stages are not approved here for this type.
                            break;
                        }
                    // Three types share the same stage rules and permission codes. Changing a
                    // block here changes all three.
                    case TipoTramiteIMN.PRO_RES://57
                    // An empty case label falls through to the shared block, so CAN_RESSALDEF runs
                    // exactly the same code as PRO_RES.
                    case TipoTramiteIMN.CAN_RESSALDEF://66
                    // CAN_RESSALDEF2 joins the same block. Nothing inside reads m_tipoTramite, so
                    // the three types cannot be told apart here.
                    case TipoTramiteIMN.CAN_RESSALDEF2://116
                        {
                            #region InsertarAsociarBeneficiario
                            // Beneficiary association calls ValidaPerdidaCM, approves, and
                            // forwards to SIGE1 under the same post-approval test as the other
                            // types.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // Covers ValidaPerdidaCM, approval, validation and forwarding for
                                // the beneficiary stage of the PRO_RES group.
                                try
                                {
                                    // Checked before ValidaPerdidaCM, so a missing procedure never
                                    // reaches it.
                                    if (m_tramiteInm != null)
                                    {
                                        // Runs before any approval for the PRO_RES group. If it
                                        // throws, neither OnEtapasAprobar nor DerivarSIGE1 runs.
                                        ValidaPerdidaCM();
                                        // Starts false once ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for any of the three
                                        // shared types.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs between the approval and the forwarding
                                        // test, so forwarding sees the state it leaves.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // Same re-read test as the other beneficiary blocks. An
                                        // Estado of "I" or a changed stage stops forwarding.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwards to SIGE1 for PRO_RES, CAN_RESSALDEF and
                                            // CAN_RESSALDEF2 alike.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The data update, conformity and RD date tests are still
                                        // evaluated after this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the data update test below runs
                                    // next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Beneficiary data update needs APROETAACTDATOS_BEN and calls
                            // ValidaPerdidaCM first. There is no forwarding here.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAACTDATOS_BEN"))
                            {
                                // The try begins only for ID_ETAPA_ACTDATBEN with
                                // APROETAACTDATOS_BEN.
                                try
                                {
                                    // A missing procedure skips ValidaPerdidaCM and the approval
                                    // together.
                                    if (m_tramiteInm != null)
                                    {
                                        // The same ValidaPerdidaCM step as the beneficiary block,
                                        // applied to ID_ETAPA_ACTDATBEN.
                                        ValidaPerdidaCM();
                                        // Fresh flag for the data update approval.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the data update stage once ValidaPerdidaCM has
                                        // passed.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last step of the data update block. The conformity test
                                        // follows.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETAACTDATOS_BEN at the data
                                        // update stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the conformity test below still
                                    // runs.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #region APROBAR Etapa SDM : Conformidad
                            // Conformity is approved with no ValidaPerdidaCM call.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETASUBDIRECC"))
                            {
                                // Conformity for the PRO_RES group has a try of its own, with no
                                // ValidaPerdidaCM in it.
                                try
                                {
                                    // Only a loaded procedure reaches conformity approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for conformity.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Conformity for the PRO_RES group uses APROETASUBDIRECC,
                                        // the same code as most other types that have this stage.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The RD date test below reads etapaActual after this
                                        // validation.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // The RD date test below is still evaluated after this
                                        // message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the RD date test still runs.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // The RD date stage uses the general APROETAPA_FECNRO_RD code and
                            // calls ValidaPerdidaCM before approving.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAPA_FECNRO_RD"))
                            {
                                #region APROBAR Etapa Direccion : Fecha y No RD
                                // The try for the RD date stage also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is only reached with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // ValidaPerdidaCM runs at the RD date stage for these
                                        // three types. SOL_VISA reaches the same stage without it.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the RD date stage for holders of the general
                                        // APROETAPA_FECNRO_RD.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call for the PRO_RES group before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETAPA_FECNRO_RD at the RD
                                        // date stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of the PRO_RES group.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // The PRO_RES group has no Dirección conformity, print or delivery
                            // block.
                            break;
                        }
                    // ACTUALIZACION_DE_RESIDENCIA_INTERNACION runs in two parts on every click.
                    // First come the stage blocks. Then, whatever they did, comes the office-based
                    // biometric enrollment check. Each part can approve a stage.
                    case TipoTramiteIMN.CAM_CALMIG://58
                        {
                            #region APROBAR PROPIAS ETAPAS de INTERNACION
                            #region InsertarAsociarBeneficiario (ACTUALIZACION_DE_RESIDENCIA_INTERNACION)
                            // Same beneficiary flow as the other types: ValidaPerdidaCM, approval,
                            // then SIGE1 forwarding if the stage is unchanged and not in state
                            // "I".
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // The beneficiary try of CAM_CALMIG. Even when it catches an
                                // error, the enrollment part after the stage blocks still runs if
                                // LanzarError returns.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary block for CAM_CALMIG. An
                                        // exception here skips the approval and forwarding.
                                        ValidaPerdidaCM();
                                        // Starts false once ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for CAM_CALMIG.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test reads the
                                        // stage again.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // Re-reads the stage after approval. The enrollment check
                                        // further down reads it once more, after all stage blocks.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for CAM_CALMIG. The remaining stage
                                            // blocks and the enrollment check come after it.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The stage 46 branch is not taken here, because it
                                        // belongs to the else of the failed-condition path.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print, stage 16 and delivery
                                    // tests, and then the enrollment part, still run on this
                                    // click.
                                    SimException.LanzarError(ex);
                                }
                            }
                            else if (etapaActual.IdEtapa == 46)
                            {
                                // After the message, this type also refreshes the screen.
                                // ActualilizarEstadoTramite, ActivarControlesporEstado(false) and
                                // OnTramiteCargado with the current procedure run in that order.
                                // Execution then carries on into the remaining stage blocks and
                                // the enrollment check of this case.
                                MessageBox.Show("Para aprobar la etapa de evaluación, \n el revisor debe verificar los requisitos.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // First of the three refresh calls after the stage 46 message. No
                                // approval happens on this path.
                                ActualilizarEstadoTramite();
                                // Always called with false on this path.
                                ActivarControlesporEstado(false);
                                // Passes the current m_tramiteInm to OnTramiteCargado. The stage
                                // tests below and the enrollment check then read etapaActual after
                                // this refresh.
                                OnTramiteCargado(m_tramiteInm);
                            }
                            #endregion
                            // Print authorization needs APROETA_IMPRESION_IRCE. It is approved
                            // here with no check on the person.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_IRCE"))
                            {
                                #region APROBAR Etapa Autorizacion de Impresion de Carnè de Extranjerìa
                                // Entered only for ID_ETAPA_AUTIMPRESION with
                                // APROETA_IMPRESION_IRCE.
                                try
                                {
                                    // Only a loaded procedure reaches print authorization.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for print authorization.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Print authorization for CAM_CALMIG is approved with no
                                        // ValidaPerdidaCM and no capture window.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESION_IRCE at print
                                        // authorization.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print test below still runs.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Card printing is approved on this screen for this type with
                            // APROETA_IMPRESIONCE_IRCE. Several other types send the operator to a
                            // separate option instead.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESIONCE_IRCE"))
                            {
                                #region APROBAR Etapa Impresión del carnè
                                // The print block of CAM_CALMIG approves, unlike the redirect-only
                                // print blocks of DUP_CPTP, MODDAT_CONDOC_RCE and DUP_CPP.
                                try
                                {
                                    // Only a loaded procedure reaches the print approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for printing.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // If the authorization approval above made
                                        // ID_ETAPA_IMPRESION current, an operator holding both
                                        // _IRCE codes gets both approvals in one click.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The stage 16 test reads etapaActual after this
                                        // validation.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESIONCE_IRCE at the
                                        // print stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the stage 16 test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Literal stage 16 with APROETASUBDIRECC. The id is not taken from the
                            // parameter table.
                            if (etapaActual.IdEtapa == 16 && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETASUBDIRECC"))
                            {
                                #region APROBAR Etapa Subdireccion
                                // A try for the literal stage 16 only.
                                try
                                {
                                    // Only a loaded procedure reaches the stage 16 approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for stage 16.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves stage 16 with no ValidaPerdidaCM call. The
                                        // permission is the general APROETASUBDIRECC.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The delivery test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // The delivery test and the enrollment part still run
                                        // after this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the delivery test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Delivery calls ValidaPerdidaCM before approving. This type has no
                            // biometric validation before delivery.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REGARCHIVO"))
                            {
                                #region ENTREGA DE CÉDULA DE EXTRANJERIA
                                // The delivery try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // Delivery for CAM_CALMIG runs ValidaPerdidaCM first. If
                                        // it throws, nothing is approved, and the enrollment check
                                        // below still runs if LanzarError returns.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves delivery for holders of APROETA_REGARCHIVO.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last stage-block call. Everything after this belongs to
                                        // the enrollment part.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_REGARCHIVO at the
                                        // delivery stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of the stage blocks. The office lookup that
                                    // follows is not inside any try.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            #endregion

                            // Runs on every ACTUALIZACION_DE_RESIDENCIA_INTERNACION click that
                            // gets past the entry guard, whichever stage block above matched, even
                            // if none did. It sits outside any try, so m_tramiteInm must be a
                            // non-null Tramite with a non-null IdDependencia, or the exception
                            // leaves the handler. Trim removes surrounding spaces before the code
                            // is matched below.
                            string id_Dependencia = ((Tramite)m_tramiteInm).IdDependencia.Trim();

                            // Normalizes the office code for the two enrollment lookups below.
                            // Several codes share one target: "26" and "27" give "112", "MCC"
                            // gives "15", "ILO" gives "62", "MCH" gives "40" and "MCT" gives "20".
                            // Any code not listed passes through unchanged. Matching is exact and
                            // case-sensitive, so "mcc" is not mapped.
                            switch (id_Dependencia)
                            {
                                // The identity cases such as "112" to "112" keep each target code
                                // beside the codes that map onto it. Removing them would not
                                // change the result, because unlisted codes already pass through
                                // unchanged.
                                case "112":
                                    id_Dependencia = "112";
                                    break;

                                case "26":
                                    // Example: an IdDependencia of " 26 " is trimmed to "26" and
                                    // becomes "112". Both the enrollment flag query and the cutoff
                                    // key then use "112".
                                    id_Dependencia = "112";
                                    break;

                                case "27":
                                    // "27" also maps to "112", so offices "26", "27" and "112"
                                    // share one enrollment flag and one cutoff date parameter.
                                    id_Dependencia = "112";
                                    break;

                                case "15":
                                    id_Dependencia = "15";
                                    break;
                                case "MCC":
                                    // Example: "MCC" becomes "15", so the flag is queried for "15"
                                    // and the cutoff key is FECH_CAMB_ENROL_CCM_15, the same as
                                    // for office "15".
                                    id_Dependencia = "15";
                                    break;

                                case "62":
                                    id_Dependencia = "62";
                                    break;

                                case "ILO":
                                    // "ILO" becomes "62". The cutoff key is then
                                    // FECH_CAMB_ENROL_CCM_62.
                                    id_Dependencia = "62";
                                    break;

                                case "40":
                                    id_Dependencia = "40";
                                    break;

                                case "MCH":
                                    // "MCH" becomes "40". The cutoff key is then
                                    // FECH_CAMB_ENROL_CCM_40.
                                    id_Dependencia = "40";
                                    break;

                                case "20":
                                    id_Dependencia = "20";
                                    break;

                                case "MCT":
                                    // "MCT" becomes "20". The cutoff key is then
                                    // FECH_CAMB_ENROL_CCM_20. The break leaves only this inner
                                    // switch, not the switch on m_tipoTramite.
                                    id_Dependencia = "20";
                                    break;
                            }

                            // Declared without a value and filled by the remote service on the
                            // next statement. The name is used as it stands.
                            string etapaContinuar;

                            // The reply is used only as a switch for the enrollment path below.
                            // Only the exact string "1" enables it. Any other value, including
                            // null or "1" with spaces around it, skips enrollment, and the click
                            // ends after the stage blocks above.
                            etapaContinuar = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(id_Dependencia, "DEP_ERROLA_IMG_");

                            // Enrollment needs the office flag and the current stage to be
                            // ID_TOMA_IMAGENES_ENROLAR. etapaActual is read now, after the stage
                            // blocks above have run. If one of them changed the current stage,
                            // this test sees the changed one.
                            if (etapaContinuar == "1" && etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_TOMA_IMAGENES_ENROLAR"]))
                            {
                                // The cutoff date is a per-office parameter built from the
                                // normalized code. For a procedure from office "26" the key is
                                // "FECH_CAMB_ENROL_CCM_112". Convert.ToDateTime returns
                                // DateTime.MinValue for a null value, which lets every procedure
                                // through the date test, and throws FormatException for text it
                                // cannot parse. This call is outside any try. The value stays in
                                // the Fc_Enr_Bio field after the click ends.
                                Fc_Enr_Bio = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_CAMB_ENROL_CCM_" + id_Dependencia));

                                // Only the date parts are compared, so a procedure registered on
                                // the cutoff day itself goes through enrollment. Example: with a
                                // cutoff of 10 March 00:00, a procedure from 10 March 16:30
                                // qualifies and one from 9 March 23:59 does not. An older
                                // procedure skips enrollment, and the stage is not approved on
                                // this path.
                                if (((Tramite)m_tramiteInm).FechaHora.Date >= Fc_Enr_Bio.Date)
                                {
                                    // An operator without TOMA_IMAGENES_ENROLAR leaves the handler
                                    // through the return in the else branch. No message says why
                                    // nothing happened.
                                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TOMA_IMAGENES_ENROLAR"))
                                    {
                                        // The enrollment form receives only the procedure number
                                        // before it is shown.
                                        FrmBiometriaEnrolar toma_imagen = new FrmBiometriaEnrolar();
                                        // The form receives the number of the procedure as read
                                        // before the capture, since m_tramiteInm is replaced only
                                        // after the dialog closes.
                                        toma_imagen.NumeroTramite(((Tramite)m_tramiteInm).NumeroTramite);
                                        // ShowDialog blocks until the capture window is closed.
                                        // RegistroEnrrolar is read only after that, so it gives
                                        // the outcome of the finished session.
                                        toma_imagen.ShowDialog();
                                        // Kept in a local, so the choice between the warning and
                                        // the approval below rests on this single call.
                                        bool fotografia_bien = toma_imagen.RegistroEnrrolar();

                                        // When RegistroEnrrolar returns false, the click ends with
                                        // a warning and the stage is not approved. The operator
                                        // has to press approve again, which reopens the capture
                                        // window.
                                        if (!fotografia_bien)
                                        {
                                            // Warning only. Nothing is approved for the enrollment
                                            // stage, and m_tramiteInm is not read again.
                                            MessageBox.Show("La fotografía es obligatoria.", "Aviso:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            // Ends the whole handler. Anything the stage blocks
                                            // above approved earlier in this click stays approved.
                                            return;

                                        }
                                        else
                                        {
                                            // Order matters here. CargarEtapas runs with the
                                            // procedure object read before the capture, and only
                                            // then is m_tramiteInm replaced by a fresh read from
                                            // the server. The approval below therefore uses the
                                            // procedure as stored after the capture.
                                            CargarEtapas(m_tramiteInm);
                                            #region Actualizar TRAMITE
                                            // If this read returns null, the null check below
                                            // shows the no-procedure message instead of approving.
                                            // The capture has already been registered by then.
                                            m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(((Tramite)m_tramiteInm).NumeroTramite, false);
                                            #endregion
                                            #region APROBAR Etapa ACTIVA
                                            // This approval is in a try of its own, so an error
                                            // here is reported without undoing the capture already
                                            // registered.
                                            try
                                            {
                                                // Tests the freshly read procedure, so a null result
                                                // from TramiteInmLeer stops here with the message.
                                                if (m_tramiteInm != null)
                                                {
                                                    // ValidaPerdidaCM runs after the capture, against
                                                    // the procedure just read again.
                                                    ValidaPerdidaCM();
                                                    // Starts false for the enrollment approval.
                                                    bool aprobado = false;
                                                    #region APROBAR Etapa ACTIVA
                                                    // Approves the enrollment stage using the procedure
                                                    // as read after the capture.
                                                    OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                                    // Last call on the enrollment path. Only the break
                                                    // follows.
                                                    ctlTramite_Validating(sender, new CancelEventArgs());
                                                    #endregion
                                                }
                                                else
                                                {
                                                    // Shown when TramiteInmLeer returned null.
                                                    // m_tramiteInm stays null after the click ends.
                                                    MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // Reports failures of ValidaPerdidaCM, approval or
                                                // validation on the enrollment path only. The
                                                // earlier capture and reload are outside this try.
                                                SimException.LanzarError(ex);
                                            }
                                            #endregion
                                        }
                                    }
                                    else
                                    {
                                        // Returning here or falling through to the break ends the
                                        // click the same way, since no code follows the switch in
                                        // this handler.
                                        return;
                                    }
                                }
                            }
                            // The enrollment block has no else, so offices whose flag is not "1",
                            // and stages other than ID_TOMA_IMAGENES_ENROLAR, reach this break
                            // with only the stage blocks' effect.
                            break;
                        }
                    // CAMBIO_DE_CATEGORIA_SUBCATEGORIA_MIG uses the _CCV permission codes for the
                    // Dirección and RD date stages. It also calls ValidaPerdidaCM at the Interpol
                    // stage.
                    case TipoTramiteIMN.CAMCLAVISA://59
                        {
                            #region InsertarAsociarBeneficiario (CAMBIO_DE_CATEGORIA_SUBCATEGORIA_MIG)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // CAMCLAVISA runs ValidaPerdidaCM before the beneficiary
                                        // approval, as most later types do.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for CAMCLAVISA.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval test as the other beneficiary
                                        // blocks.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for CAMCLAVISA. The Interpol, conformity
                                            // and RD date tests follow.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The Interpol test and the tests after it are still
                                        // evaluated after this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the Interpol test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // The Interpol stage needs APROETA_INTERPOL. For this type it calls
                            // ValidaPerdidaCM first, while CALIDAD_MIGRATORIA_HUMANITARIA and
                            // ACTUALIZACION_DE_RESIDENCIA_EXTRANJERIA do not.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_INTERPOL"))
                            {
                                #region APROBAR Etapa Interpol
                                // The Interpol try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // Interpol stage for CAMCLAVISA. ValidaPerdidaCM must pass
                                        // before the approval.
                                        ValidaPerdidaCM();
                                        // Starts false after ValidaPerdidaCM.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves Interpol for holders of APROETA_INTERPOL.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The conformity test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_INTERPOL at the Interpol
                                        // stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the conformity test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // The stage is compared before the permission, so APROETASUBDIRECC is
                            // queried only at the conformity stage.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETASUBDIRECC"))
                            {
                                #region APROBAR Etapa Subdireccion : Conformidad
                                // A try for Subdirección conformity only.
                                try
                                {
                                    // Only a loaded procedure reaches conformity approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for conformity.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Subdirección conformity for CAMCLAVISA, with the general
                                        // APROETASUBDIRECC and no ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The Dirección test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // The Dirección and RD date tests still follow this
                                        // message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the Dirección test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // The _CCV suffix limits Dirección conformity for this type to
                            // operators holding that specific code.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETADIRECC_CCV"))
                            {
                                #region APROBAR Etapa Direccion : Conformidad
                                // A try for Dirección conformity only.
                                try
                                {
                                    // Only a loaded procedure reaches the Dirección approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for Dirección conformity.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Example: if the Subdirección approval above makes
                                        // ID_ETAPA_CONFOR_DINM current, an operator holding both
                                        // APROETASUBDIRECC and APROETADIRECC_CCV gets both
                                        // approvals in one click.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The RD date test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETADIRECC_CCV at Dirección
                                        // conformity.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the RD date test still runs.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // The RD date stage uses APROETAPA_FECNRO_RD_CCV and calls
                            // ValidaPerdidaCM before approving.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAPA_FECNRO_RD_CCV"))
                            {
                                #region APROBAR Etapa Direccion : Fecha y No RD
                                // The RD date try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // ValidaPerdidaCM runs at the RD date stage for
                                        // CAMCLAVISA, as in the PRO_RES group.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the RD date stage for holders of
                                        // APROETAPA_FECNRO_RD_CCV.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of CAMCLAVISA before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETAPA_FECNRO_RD_CCV at the
                                        // RD date stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of CAMCLAVISA.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // CAMCLAVISA has no print, biometric or delivery block.
                            break;
                        }
                    // CALIDAD_MIGRATORIA_HUMANITARIA covers the full path. The blocks appear in
                    // this order: beneficiary, Interpol, data update, biometrics, print
                    // authorization, pre-print, print, signature, delivery. The checks are
                    // separate ifs, and the biometric and delivery blocks can end the handler
                    // early.
                    case TipoTramiteIMN.INS_RCE://62
                        {
                            #region InsertarAsociarBeneficiario (CALIDAD_MIGRATORIA_HUMANITARIA)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for INS_RCE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for INS_RCE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval stage and Estado test as the
                                        // other types.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for INS_RCE. The Interpol test comes
                                            // next.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The remaining eight stage tests of INS_RCE are still
                                        // evaluated after this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the Interpol test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Interpol is approved without ValidaPerdidaCM for this type.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_INTERPOL"))
                            {
                                #region APROBAR Etapa Interpol
                                // A try for the Interpol stage only.
                                try
                                {
                                    // Only a loaded procedure reaches the Interpol approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for Interpol.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Interpol for INS_RCE is approved without
                                        // ValidaPerdidaCM, unlike CAMCLAVISA.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The data update test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_INTERPOL at the Interpol
                                        // stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the data update test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Data update for INS_RCE, keyed on ID_ETAPA_ACTDATBEN and
                            // APROETAACTDATOS_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAACTDATOS_BEN"))
                            {
                                // The try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // ValidaPerdidaCM precedes the data update approval.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the data update stage.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The biometric test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETAACTDATOS_BEN at the data
                                        // update stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the biometric test runs next. That
                                    // test casts m_tramiteInm outside any try.
                                    SimException.LanzarError(ex);
                                }
                            }
                            // The capture window opens only when three things hold. The stage must
                            // be ID_ETAPA_BIOMETRIA, the operator must hold APROETA_IMPRESION_IRCE
                            // (the same code used for print authorization) and
                            // VerificaExistenciaPersonaHumanitaria must accept the procedure's
                            // IdPersona. If the last check fails, the click does nothing at this
                            // stage and shows no message.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_IRCE") && VerificaExistenciaPersonaHumanitaria(((Tramite)m_tramiteInm).IdPersona))
                            {
                                #region Toma de Biometria
                                // The capture, the stage reload and the re-read are not inside a
                                // try, unlike the enrollment path of case 58. An exception from
                                // FrmBiometria or TramiteInmLeer leaves the handler directly.
                                FrmBiometria toma_imagen = new FrmBiometria();
                                // The capture form receives the procedure number before it is
                                // shown. This path uses FrmBiometria, not the FrmBiometriaEnrolar
                                // of CAM_CALMIG.
                                toma_imagen.NumeroTramite(((Tramite)m_tramiteInm).NumeroTramite);
                                // Blocks until the capture window is closed.
                                toma_imagen.ShowDialog();
                                // Read after the dialog has closed. The result decides whether the
                                // biometric stage may be approved.
                                bool fotografia_bien = toma_imagen.RegistroEnrrolar();
                                // A false result stops the click before the stages are reloaded or
                                // the procedure is read again.
                                if (!fotografia_bien)
                                {
                                    // Warning only. m_tramiteInm keeps the object that was read
                                    // before the capture.
                                    MessageBox.Show("La fotografía es obligatoria.", "Aviso:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // This return ends the whole handler, so none of the later
                                    // stage blocks of this case are tested on this click.
                                    return;
                                }
                                // Same order as the enrollment path: stages are reloaded with the
                                // old procedure object, then the procedure is read again before it
                                // is approved.
                                CargarEtapas(m_tramiteInm);
                                #region Actualizar TRAMITE
                                // Replaces the field with a fresh server read. The number is taken
                                // from the object being replaced, so the read targets the same
                                // procedure.
                                m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(((Tramite)m_tramiteInm).NumeroTramite, false);
                                #endregion
                                // Only the approval sits in this try. The capture, reload and
                                // re-read above do not.
                                try
                                {
                                    // Tests the freshly read procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // ValidaPerdidaCM runs after the capture, so a failure
                                        // here reports the error with the images already taken.
                                        ValidaPerdidaCM();
                                        // Starts false after ValidaPerdidaCM.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the biometric stage using the procedure as read
                                        // after the capture.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print authorization test below reads etapaActual
                                        // after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Reached when TramiteInmLeer returned null. m_tramiteInm
                                        // stays null, so any later block of INS_RCE that matches
                                        // shows this same message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print authorization test runs
                                    // next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Print authorization and pre-print below share APROETA_IMPRESION_IRCE
                            // with the biometric stage. One code grants all three.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_IRCE"))
                            {
                                #region APROBAR Etapa Autorizacion de Impresion de Carnè de Extranjerìa
                                // A try for print authorization only.
                                try
                                {
                                    // Only a loaded procedure reaches print authorization.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for print authorization.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves print authorization with no ValidaPerdidaCM. If
                                        // the biometric approval above left ID_ETAPA_AUTIMPRESION
                                        // current, this runs in the same click.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The pre-print test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESION_IRCE at print
                                        // authorization.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the pre-print test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Pre-print appears in this handler only for INS_RCE and
                            // EXPEDICION_CE.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PREIMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_IRCE"))
                            {
                                #region APROBAR Etapa Preimpresion
                                // A try for pre-print only.
                                try
                                {
                                    // Only a loaded procedure reaches the pre-print approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for pre-print.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Pre-print is approved directly with
                                        // APROETA_IMPRESION_IRCE and no ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESION_IRCE at
                                        // pre-print.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Card printing for this type needs APROETA_IMPRESIONCE_IRCE and is
                            // approved here directly.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESIONCE_IRCE"))
                            {
                                #region APROBAR Etapa Impresión del carnè
                                // A try for printing only.
                                try
                                {
                                    // Only a loaded procedure reaches the print approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for printing.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Printing for INS_RCE needs APROETA_IMPRESIONCE_IRCE, a
                                        // different code from the authorization and pre-print
                                        // stages above.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The signature test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESIONCE_IRCE at the
                                        // print stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the signature test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Signature stage ID_ETAPA_FIRMA_INM is gated by APROETADIRECC.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETADIRECC"))
                            {
                                #region APROBAR Etapa Firma
                                // A try for the signature stage only.
                                try
                                {
                                    // Only a loaded procedure reaches the signature approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for the signature.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // The signature stage reuses APROETADIRECC, the code
                                        // CERTVISA uses for Dirección conformity.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The delivery test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETADIRECC at the signature
                                        // stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the delivery test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Delivery needs APROETA_REGARCHIVO, runs ValidaPerdidaCM, then the
                            // biometric validation, then the approval.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REGARCHIVO"))
                            {
                                #region ENTREGA DE CÉDULA DE EXTRANJERIA
                                // Covers ValidaPerdidaCM, the biometric validation, approval and
                                // validation.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of delivery for INS_RCE.
                                        ValidaPerdidaCM();
                                        // Declared before the biometric check, so it exists even
                                        // on the early-return path.
                                        bool aprobado = false;
                                        // Delivery in this type has one more gate:
                                        // mtd_validacion_biometrica must accept the procedure.
                                        // ValidaPerdidaCM has already run when the check fails.
                                        // The return inside the try ends the whole handler before
                                        // OnEtapasAprobar.
                                        if (!mtd_validacion_biometrica(m_tramiteInm))
                                        {
                                            // The only message in this handler tied to a failed
                                            // biometric validation. Nothing is approved.
                                            MessageBox.Show("Validacion biometrica Incorrecta", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            // Leaves the handler from inside the try, so nothing
                                            // else in this case runs on this click.
                                            return;
                                        }
                                        #region APROBAR Etapa ACTIVA
                                        // Reached only after ValidaPerdidaCM and
                                        // mtd_validacion_biometrica have both passed.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of INS_RCE before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_REGARCHIVO at the
                                        // delivery stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Also catches an exception thrown by
                                    // mtd_validacion_biometrica itself.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // A failed capture or a failed biometric validation has already
                            // returned before this point.
                            break;
                        }
                    // ACTUALIZACION_DE_RESIDENCIA uses the _DCE permission codes for print
                    // authorization, print and delivery. It has no biometric stage.
                    case TipoTramiteIMN.DUP_CE://64
                        {
                            #region InsertarAsociarBeneficiario (ACTUALIZACION_DE_RESIDENCIA)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for DUP_CE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for DUP_CE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval stage and Estado test as the
                                        // other types.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for DUP_CE. The data update test comes
                                            // next.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The remaining tests of DUP_CE are still evaluated after
                                        // this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the data update test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // The stage is compared before the permission, so APROETAACTDATOS_BEN
                            // is queried only at the data update stage.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAACTDATOS_BEN"))
                            {
                                // The try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // ValidaPerdidaCM precedes the data update approval.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the data update stage for DUP_CE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print authorization test below reads etapaActual
                                        // after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETAACTDATOS_BEN at the data
                                        // update stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print authorization test runs
                                    // next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            // Print authorization requires APROETA_IMPRESION_DCE, not the _IRCE
                            // code used by INTERNACION and the humanitarian type.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_DCE"))
                            {
                                #region APROBAR Etapa Autorizacion de Impresion de Carnè de Extranjerìa
                                // A try for print authorization only.
                                try
                                {
                                    // Only a loaded procedure reaches print authorization.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for print authorization.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Authorization for DUP_CE is approved with
                                        // APROETA_IMPRESION_DCE, with no capture and no
                                        // ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESION_DCE at print
                                        // authorization.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Printing requires APROETA_IMPRESIONCE_DCE and is approved here
                            // directly.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESIONCE_DCE"))
                            {
                                #region APROBAR Etapa Impresión del carnè
                                // A try for printing only.
                                try
                                {
                                    // Only a loaded procedure reaches the print approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for printing.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Printing for DUP_CE is approved on this screen. Only the
                                        // permission code differs from INS_RCE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The conformity test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESIONCE_DCE at the
                                        // print stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the conformity test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            #region APROBAR Etapa SDM : Conformidad
                            // In DUP_CE conformity is tested after the print blocks. A print
                            // approval that makes ID_ETAPA_CONFOR_SUB_DINM current can therefore
                            // be followed by this approval in the same click.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETASUBDIRECC"))
                            {
                                // A try for conformity only.
                                try
                                {
                                    // Only a loaded procedure reaches conformity approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for conformity.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Conformity for DUP_CE is approved without
                                        // ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The delivery test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETASUBDIRECC at the
                                        // conformity stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the delivery test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Delivery requires APROETA_REGARCHIVO_DCE and calls ValidaPerdidaCM
                            // first.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REGARCHIVO_DCE"))
                            {
                                #region ENTREGA DE CÉDULA DE EXTRANJERIA
                                // The delivery try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of delivery for DUP_CE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Delivery approves right after ValidaPerdidaCM. DUP_CE
                                        // has no mtd_validacion_biometrica gate, unlike INS_RCE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of DUP_CE before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_REGARCHIVO_DCE at the
                                        // delivery stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of DUP_CE.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // DUP_CE has no biometric, pre-print or signature block.
                            break;
                        }
                    // ACTUALIZACION_DE_RESIDENCIA_DUPLICADOCPP has three stages: beneficiary, UCI
                    // conformity and filing. There is no print stage.
                    case TipoTramiteIMN.EXO_TAE://65
                        {
                            #region APROBAR PROPIAS ETAPAS de DUPLICADO
                            #region InsertarAsociarBeneficiario (ACTUALIZACION_DE_RESIDENCIA_DUPLICADOCPP)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for EXO_TAE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for EXO_TAE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval test as the other beneficiary
                                        // blocks.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for EXO_TAE. The UCI conformity test
                                            // comes next.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The UCI and filing tests are still evaluated after this
                                        // message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the UCI test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // UCI conformity needs APROETACONFORM_UCI. It is approved without
                            // ValidaPerdidaCM.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETACONFORM_UCI"))
                            {
                                #region APROBAR Etapa UCI : Conformidad
                                // A try for UCI conformity only.
                                try
                                {
                                    // Only a loaded procedure reaches the UCI approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for UCI conformity.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // UCI conformity is approved only for EXO_TAE in this
                                        // handler.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The filing test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETACONFORM_UCI at UCI
                                        // conformity.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the filing test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // The card delivery of this type is keyed on ID_ETAPA_ARCHIVO_DINM,
                            // not ID_ETAPA_ENTREGA_CE. It needs APROETA_REGARCHIVO and calls
                            // ValidaPerdidaCM first.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVO_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REGARCHIVO"))
                            {
                                #region ENTREGA DE CARNET DE PERMISO TEMPORAL DE PERMANENCIA
                                // The filing try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the filing stage for EXO_TAE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves ID_ETAPA_ARCHIVO_DINM once ValidaPerdidaCM has
                                        // passed.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of EXO_TAE before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_REGARCHIVO at the filing
                                        // stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of EXO_TAE.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            #endregion
                            // EXO_TAE has no print stage and no Subdirección conformity block.
                            break;
                        }
                    // ACTUALIZACION_DE_RESIDENCIA_DUPLICADO has only beneficiary association and
                    // Subdirección conformity.
                    case TipoTramiteIMN.TRAS_SELLOS://67
                        {
                            #region APROBAR PROPIAS ETAPAS de DUPLICADO
                            #region InsertarAsociarBeneficiario (ACTUALIZACION_DE_RESIDENCIA_DUPLICADO)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for TRAS_SELLOS.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for TRAS_SELLOS.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval test as the other beneficiary
                                        // blocks.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for TRAS_SELLOS. The conformity test
                                            // follows.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The conformity test is still evaluated after this
                                        // message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the conformity test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // The stage is compared before the permission, so APROETASUBDIRECC is
                            // queried only at the conformity stage.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETASUBDIRECC"))
                            {
                                #region APROBAR Etapa Subdireccion : Conformidad
                                // This try also covers ValidaPerdidaCM, unlike the other
                                // conformity blocks.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // Unlike the other types, Subdirección conformity here
                                        // calls ValidaPerdidaCM before approving.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves conformity only after ValidaPerdidaCM has
                                        // passed.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of TRAS_SELLOS before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETASUBDIRECC at the
                                        // conformity stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of TRAS_SELLOS.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            #endregion
                            // TRAS_SELLOS has only these two blocks.
                            break;
                        }
                    // ACTUALIZACION_DE_RESIDENCIA_PTP uses codes with the _PTPV suffix for every
                    // stage, so the general codes do not grant approval here.
                    case TipoTramiteIMN.PER_TEM_PER_VEN://92
                        {
                            #region APROBAR PROPIAS ETAPAS de PTP/CPP
                            #region InsertarAsociarBeneficiario (ACTUALIZACION_DE_RESIDENCIA_PTP)
                            // Beneficiary association needs APROETAASOC_BEN_PTPV instead of
                            // APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN_PTPV"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for PER_TEM_PER_VEN.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for holders of
                                        // APROETAASOC_BEN_PTPV.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The forwarding test compares only the stage and Estado.
                                        // It does not check a permission again.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for PER_TEM_PER_VEN. The review test
                                            // follows.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The review and Dirección tests are still evaluated after
                                        // this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the review test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Review stage needs APROETA_REVISION_PTPV and calls ValidaPerdidaCM
                            // first.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REVISION_PTPV"))
                            {
                                #region APROBAR Etapa Revision
                                // The review try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the review stage.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves ID_ETAPA_REVISION for PER_TEM_PER_VEN.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The Dirección test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_REVISION_PTPV at the
                                        // review stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the Dirección test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Dirección conformity needs APROETADIRECC_PTPV.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETADIRECC_PTPV"))
                            {
                                #region APROBAR Etapa Direccion : Conformidad
                                // A try for Dirección conformity only.
                                try
                                {
                                    // Only a loaded procedure reaches the Dirección approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for Dirección conformity.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Dirección conformity is approved with APROETADIRECC_PTPV
                                        // and no ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of PER_TEM_PER_VEN before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETADIRECC_PTPV at Dirección
                                        // conformity.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of PER_TEM_PER_VEN.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            #endregion
                            // PER_TEM_PER_VEN has no Subdirección, print or delivery block.
                            break;
                        }
                    // ACTUALIZACION_DE_RESIDENCIA_PTPEHP uses codes with the _PTPEHP suffix. Like
                    // SOLUCION_IMPLICA_CANCELACION, it shows a message for the literal stage 46.
                    case TipoTramiteIMN.PER_TEM_PER_EHP://93
                        {
                            #region APROBAR PROPIAS ETAPAS de PTP-EH
                            #region InsertarAsociarBeneficiario (ACTUALIZACION_DE_RESIDENCIA_PTPEHP)
                            // Beneficiary association needs APROETAASOC_BEN_PTPEHP.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN_PTPEHP"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for PER_TEM_PER_EHP.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for holders of
                                        // APROETAASOC_BEN_PTPEHP.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval stage and Estado test as the
                                        // other types.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for PER_TEM_PER_EHP. The review test
                                            // follows.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The stage 46 else-if is skipped on this path, since the
                                        // beneficiary condition matched.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the review test runs next.
                                    SimException.LanzarError(ex);
                                }

                            }
                            else if (etapaActual.IdEtapa == 46)
                            {
                                // Only informs the operator. Unlike case 58, no screen refresh
                                // follows, and the later blocks are still tested.
                                MessageBox.Show("Para aprobar la etapa de evaluación, \n el revisor debe verificar los requisitos.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            #endregion

                            // Review stage needs APROETA_REVISION_PTPEHP and calls ValidaPerdidaCM
                            // first.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REVISION_PTPEHP"))
                            {
                                #region APROBAR Etapa Revision
                                // The review try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the review stage.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves ID_ETAPA_REVISION for holders of
                                        // APROETA_REVISION_PTPEHP.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The Dirección test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_REVISION_PTPEHP at the
                                        // review stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the Dirección test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Dirección conformity needs APROETADIRECC_PTPEHP.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETADIRECC_PTPEHP"))
                            {
                                #region APROBAR Etapa Direccion : Conformidad
                                // A try for Dirección conformity only.
                                try
                                {
                                    // Only a loaded procedure reaches the Dirección approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for Dirección conformity.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Dirección conformity is approved with
                                        // APROETADIRECC_PTPEHP and no ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of PER_TEM_PER_EHP before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETADIRECC_PTPEHP at
                                        // Dirección conformity.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of PER_TEM_PER_EHP.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            #endregion
                            // PER_TEM_PER_EHP has no print or delivery block.
                            break;
                        }
                    // ACTUALIZACION_DE_RESIDENCIA_CPTP has no beneficiary-association stage and
                    // never forwards to SIGE1. Print and delivery go through another option.
                    case TipoTramiteIMN.DUP_CPTP://95
                        {
                            #region APROBAR PROPIAS ETAPAS de CPTP
                            // Data update is approved without ValidaPerdidaCM for this type.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAACTDATOS_BEN"))
                            {
                                // A try for the data update stage only.
                                try
                                {
                                    // Only a loaded procedure reaches the data update approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for the data update.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // The first stage block of DUP_CPTP. No ValidaPerdidaCM
                                        // call appears anywhere in this case.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print authorization test below reads etapaActual
                                        // after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETAACTDATOS_BEN at the data
                                        // update stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print authorization test runs
                                    // next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            // Print authorization needs APROETA_AUTORIMPRE_DCPTP and is the last
                            // stage this screen approves for this type.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_AUTORIMPRE_DCPTP"))
                            {
                                #region APROBAR Etapa Autorizacion de Impresion de Carnè PTP/CPP
                                // A try for print authorization only.
                                try
                                {
                                    // Only a loaded procedure reaches print authorization.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for print authorization.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves print authorization for holders of
                                        // APROETA_AUTORIMPRE_DCPTP.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print redirect test below reads etapaActual after
                                        // this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_AUTORIMPRE_DCPTP at
                                        // print authorization.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print redirect test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // The print stage of this type is never approved from this screen. The
                            // operator is sent to the PTP/CPP print option, and the return ends
                            // the handler, so the delivery block below is not tested. The try
                            // guards nothing but MessageBox.Show.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_APROIMPRE_DCPTP"))
                            {
                                #region Mensaje Etapa Impresion en otra Opcion CPP
                                // The try opens without a procedure check, since no procedure data
                                // is used here.
                                try
                                {
                                    // This message is the whole effect of the print stage for
                                    // DUP_CPTP on this screen.
                                    MessageBox.Show("Ud. deberá ir a la Opción Permiso Temporal de Permanencia >\n\r Impresión de Carné PTP/CPP", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // If MessageBox.Show throws, this return is skipped. Should
                                    // LanzarError then return, the delivery test below runs.
                                    return;
                                }
                                catch (Exception ex)
                                {
                                    // Reached only if showing the message fails.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Delivery for this type is also sent to the separate PTP/CPP option.
                            // There is no return after the message, so the flow reaches the break
                            // below. The return in the catch only matters if showing the message
                            // throws. Neither path approves a stage.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REGENTRE_DCPTP"))
                            {
                                #region Mensaje Etapa Entrega CPP en otra Opcion CPP
                                // The try opens without a procedure check, since no procedure data
                                // is used.
                                try
                                {
                                    // The stage and permission come from the _DCPTP codes. The
                                    // message is the whole effect.
                                    MessageBox.Show("Ud. deberá ir a la Opción Permiso Temporal de Permanencia >\n\r Entrega de Carné PTP/CPP", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                catch (Exception ex)
                                {
                                    SimException.LanzarError(ex);
                                    return;
                                }
                                #endregion
                            }
                            #endregion
                            // DUP_CPTP approves at most the data update and print authorization
                            // stages on this screen.
                            break;
                        }
                    // ACTUALIZACION_DE_RESIDENCIA_DCCCPP has beneficiary association and a
                    // Subdirección stage keyed on ID_ETAPA_CONFOR_SUB_MOV.
                    case TipoTramiteIMN.TRAS_SELLOS_TU://97
                        {
                            #region APROBAR PROPIAS ETAPAS de DCCPP
                            #region InsertarAsociarBeneficiario (ACTUALIZACION_DE_RESIDENCIA_DCCCPP)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for TRAS_SELLOS_TU.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for TRAS_SELLOS_TU.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval test as the other beneficiary
                                        // blocks.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for TRAS_SELLOS_TU. The Subdirección test
                                            // follows.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The Subdirección test is still evaluated after this
                                        // message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the Subdirección test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Uses ID_ETAPA_CONFOR_SUB_MOV, not ID_ETAPA_CONFOR_SUB_DINM, with
                            // APROETASUBDIRECC, and calls ValidaPerdidaCM first.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_MOV"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETASUBDIRECC"))
                            {
                                #region APROBAR Etapa Subdireccion : Movimientos
                                // This try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the Subdirección stage of TRAS_SELLOS_TU.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves ID_ETAPA_CONFOR_SUB_MOV once ValidaPerdidaCM
                                        // has passed.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of TRAS_SELLOS_TU before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETASUBDIRECC at
                                        // ID_ETAPA_CONFOR_SUB_MOV.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of TRAS_SELLOS_TU.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            #endregion
                            // TRAS_SELLOS_TU has only these two blocks.
                            break;
                        }
                    // ASILO_EXTRANJERO_INMIGRANTE has beneficiary association, data update and
                    // residence update. All three call ValidaPerdidaCM.
                    case TipoTramiteIMN.PRO_HUMA_MRE://101
                        {
                            #region InsertarAsociarBeneficiario (ASILO_EXTRANJERO_INMIGRANTE)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for PRO_HUMA_MRE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for PRO_HUMA_MRE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval test as the other beneficiary
                                        // blocks.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for PRO_HUMA_MRE. The data update test
                                            // follows.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The data update and residence update tests are still
                                        // evaluated after this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the data update test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // The stage is compared before the permission, so APROETAACTDATOS_BEN
                            // is queried only at the data update stage.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAACTDATOS_BEN"))
                            {
                                // The try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the data update for PRO_HUMA_MRE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the data update stage for PRO_HUMA_MRE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The residence update test below reads etapaActual after
                                        // this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETAACTDATOS_BEN at the data
                                        // update stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the residence update test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            // Residence update is keyed on ID_ETAPA_ACTRESBEN and needs
                            // APROETAACTRESIDENCIA_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTRESBEN"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAACTRESIDENCIA_BEN"))
                            {
                                // The residence update try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the residence update.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // ID_ETAPA_ACTRESBEN is approved only in this case of the
                                        // handler.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of PRO_HUMA_MRE before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETAACTRESIDENCIA_BEN at the
                                        // residence update stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of PRO_HUMA_MRE.
                                    SimException.LanzarError(ex);
                                }
                            }
                            // PRO_HUMA_MRE has no conformity, print or delivery block.
                            break;
                        }
                    // SUSTITUCION_DE_RD has beneficiary association and one data-change stage.
                    case TipoTramiteIMN.MODDAT_SINDOC_RCE://110
                        {
                            #region InsertarAsociarBeneficiario (SUSTITUCION_DE_RD)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for
                                        // MODDAT_SINDOC_RCE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for MODDAT_SINDOC_RCE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval test as the other beneficiary
                                        // blocks.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for MODDAT_SINDOC_RCE. The data change
                                            // test follows.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The data change test is still evaluated after this
                                        // message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the data change test runs next.
                                    SimException.LanzarError(ex);
                                }

                            }
                            #endregion
                            // The data-change stage without a document (ID_ETA_MODDATO_RCE_SN_DOC)
                            // is approved directly. The stage with a document in
                            // MODIFICACION_DE_FILIACIONES first registers the changes on the
                            // server.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETA_MODDATO_RCE_SN_DOC"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_MODIF_DATOS"))
                            {
                                #region MODIFICAR DATOS RCE
                                // The data change try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the data change stage.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA

                                        // Approves ID_ETA_MODDATO_RCE_SN_DOC with no server
                                        // registration call before it.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of MODDAT_SINDOC_RCE before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());

                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_MODIF_DATOS at the data
                                        // change stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of MODDAT_SINDOC_RCE.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // MODDAT_SINDOC_RCE has only these two blocks.
                            break;
                        }
                    // MODIFICACION_DE_FILIACIONES registers data changes on the server before
                    // approval. It sends printing elsewhere and decides delivery from the person's
                    // last document.
                    case TipoTramiteIMN.MODDAT_CONDOC_RCE://111
                        {
                            #region InsertarAsociarBeneficiario (MODIFICACION_DE_FILIACIONES)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for
                                        // MODDAT_CONDOC_RCE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for MODDAT_CONDOC_RCE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval test as the other beneficiary
                                        // blocks.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for MODDAT_CONDOC_RCE. The data change
                                            // test follows.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The data change, print and delivery tests are still
                                        // evaluated after this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the data change test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Keyed on ID_ETA_MODDATO_RCE_CN_DOC, the stage with a document, with
                            // APROETA_MODIF_DATOS.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETA_MODDATO_RCE_CN_DOC"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_MODIF_DATOS"))
                            {
                                #region MODIFICAR DATOS RCE CON DOCUMENTO
                                // Covers ValidaPerdidaCM, the server registration, approval and
                                // validation.
                                try
                                {
                                    // Tested before ValidaPerdidaCM and before the procedure
                                    // number is read for the server call.
                                    if (m_tramiteInm != null)
                                    {
                                        // Runs before the server registration. If it throws, the
                                        // changes are not registered on this click.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA

                                        // The data changes must first be registered on the server.
                                        // Only when that call returns true is the stage approved.
                                        // On false the click ends with no approval and no message.
                                        if (Globales.ServicioRemoto.RegistrarCambiosModificacionDatosConEmisionCarne(((Tramite)m_tramiteInm).NumeroTramite))
                                        {
                                            // Reached only after the server call returned true.
                                            OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                            // Runs only together with the approval, inside the
                                            // true branch.
                                            ctlTramite_Validating(sender, new CancelEventArgs());
                                        }

                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_MODIF_DATOS at the data
                                        // change stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Also catches an exception from the server registration call.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Any operator at the print stage of this type is sent to the card
                            // print option, since there is no permission check. The return means
                            // the delivery block below is not tested.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                            {
                                #region Impresión de Nuevo Carné 
                                // The try opens without a procedure check, since no procedure data
                                // is used.
                                try
                                {
                                    // The whole effect of the print stage for MODDAT_CONDOC_RCE on
                                    // this screen.
                                    MessageBox.Show("Ud. deberá ir a la Opción de Impresión de Carné PTP - CE - CPP", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // If MessageBox.Show throws, this return is skipped. Should
                                    // LanzarError then return, the delivery test below runs.
                                    return;
                                }
                                catch (Exception ex)
                                {
                                    // Reached only if showing the message fails.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Delivery is keyed on ID_ETAPA_ENTREGA_MOD_DATO and needs ENTREGA_CE,
                            // not the APROETA_REGARCHIVO code used elsewhere.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_MOD_DATO"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "ENTREGA_CE"))
                            {
                                #region ENTREGA DE CÉDULA DE EXTRANJERIA
                                // Covers ValidaPerdidaCM, the last-document lookup, approval and
                                // validation.
                                try
                                {
                                    // Tested before ValidaPerdidaCM and before IdPersona is read.
                                    if (m_tramiteInm != null)
                                    {
                                        // Runs before the document type is looked up. If it
                                        // throws, neither the redirect message nor the approval
                                        // happens.
                                        ValidaPerdidaCM();
                                        // Starts false and is still false when the approval below
                                        // runs.
                                        bool aprobado = false;
                                        #region Verificar deCual carnet que será entregado PTP CE CPP
                                        // Declared here and filled by UltimoDocumentoGenerado on
                                        // the next statement.
                                        string tiporeferencia;
                                        // Chooses where the card is delivered from the type of the
                                        // last document generated for the person.
                                        tiporeferencia = UltimoDocumentoGenerado(((Tramite)m_tramiteInm).IdPersona);
                                        // Exact, case-sensitive comparison. Any other value,
                                        // including null, goes on to approve delivery on this
                                        // screen.
                                        if ((tiporeferencia == "CTP") || (tiporeferencia == "CPP"))
                                        {
                                            //Imprimir Mensaje
                                            MessageBox.Show("Ud. deberá ir a la Opción Permiso Temporal de Permanencia >\n\r Entrega de Carné PTP/CPP", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            aprobado = true;
                                            // This break sits in no loop, so it leaves the outer
                                            // switch on m_tipoTramite. OnEtapasAprobar and
                                            // ctlTramite_Validating below are skipped, and this
                                            // handler approves nothing for a card of these two
                                            // types.
                                            break;
                                        }
                                        #endregion
                                        //APROBAR Etapa ACTIVA
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Runs only for a result other than "CTP" or "CPP".
                                        // Validation follows the approval, as in the other blocks.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                    }
                                    else
                                    {
                                        // Seen only by holders of ENTREGA_CE at the
                                        // ID_ETAPA_ENTREGA_MOD_DATO stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Also catches an exception from UltimoDocumentoGenerado.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Reached after the delivery block approves, or when no block of
                            // MODDAT_CONDOC_RCE matched.
                            break;
                        }
                    // RECTIFICACION_DE_RD and PTP_EH share this case. Neither calls
                    // ValidaPerdidaCM nor forwards to SIGE1, and all codes after the beneficiary
                    // one end in _REG_MIG_EX.
                    case TipoTramiteIMN.REG_MIGRA_EX://113
                    // REG_MIGRA_EX has no body of its own and falls through to this label, so both
                    // types run the block below.
                    case TipoTramiteIMN.PER_TEM_PTP://126
                        {
                            #region InsertarAsociarBeneficiario
                            // Beneficiary association here approves only. There is no SIGE1
                            // forwarding and no ValidaPerdidaCM.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // A try for the beneficiary stage only, with no ValidaPerdidaCM.
                                try
                                {
                                    // Only a loaded procedure reaches the approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for the beneficiary approval.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for REG_MIGRA_EX and
                                        // PER_TEM_PTP.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The else-if chain below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // The else-if chain below is still evaluated after this
                                        // message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the else-if chain runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // From here on the stages form one else-if chain, so at most one of
                            // them is approved per click. The beneficiary block above is separate.
                            // If its approval moves etapaActual to one of these stages, that stage
                            // can also be approved in the same click.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REVDOC_REG_MIG_EX"))
                            {
                                #region APROBAR Etapa ACTIVA
                                // First link of the chain.
                                try
                                {
                                    // Only a loaded procedure reaches the review approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for review.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // When this runs, the enrollment, conformity, print and
                                        // delivery tests of the chain are skipped on this click.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The break follows the chain, so no other stage of these
                                        // types is tested after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // The later links of the chain are skipped even though
                                        // nothing was approved, because this branch was the one
                                        // taken.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure here also ends the chain, since the other links
                                    // are else branches.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            else if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_TOMA_IMAGENES_ENROLAR"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_BIO_REG_MIG_EX"))
                            {
                                #region APROBAR Etapa ACTIVA
                                // For these types ID_TOMA_IMAGENES_ENROLAR is approved directly
                                // with APROETA_BIO_REG_MIG_EX. No capture window opens, unlike
                                // case 58.
                                try
                                {
                                    // Only a loaded procedure reaches the enrollment approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for the enrollment stage.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves ID_TOMA_IMAGENES_ENROLAR without
                                        // ValidaPerdidaCM or a re-read of the procedure.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The break follows the chain.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // The conformity, print and delivery links are skipped
                                        // after this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure here ends the chain for this click.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            else if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_APROCONF_REG_MIG_EX"))
                            {
                                #region APROBAR Etapa ACTIVA
                                // Conformity is keyed on ID_ETAPA_CONFOR_JZ with
                                // APROETA_APROCONF_REG_MIG_EX.
                                try
                                {
                                    // Only a loaded procedure reaches the conformity approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for conformity.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves ID_ETAPA_CONFOR_JZ, a stage tested only in this
                                        // case.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The break follows the chain.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // The print and delivery links are skipped after this
                                        // message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure here ends the chain for this click.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            else if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_APROIMP_REG_MIG_EX"))
                            {
                                #region APROBAR Etapa ACTIVA
                                // Printing is approved on this screen for these types, with
                                // APROETA_APROIMP_REG_MIG_EX. It is not redirected as in CPTP,
                                // MODIFICACION_DE_FILIACIONES or DNI.
                                try
                                {
                                    // Only a loaded procedure reaches the print approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for printing.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves ID_ETAPA_IMPRESION for holders of
                                        // APROETA_APROIMP_REG_MIG_EX.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The break follows the chain.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // The delivery link is skipped after this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure here ends the chain for this click.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            else if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_APROENT_REG_MIG_EX"))
                            {
                                #region APROBAR Etapa ACTIVA
                                // Delivery of ID_ETAPA_ENTREGA_CPTP is approved here directly with
                                // APROETA_APROENT_REG_MIG_EX. ACTUALIZACION_DE_RESIDENCIA_CPTP
                                // redirects the same stage instead.
                                try
                                {
                                    // Only a loaded procedure reaches the delivery approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for delivery.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // The last link of the chain. Delivery is approved without
                                        // ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The break follows.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_APROENT_REG_MIG_EX at
                                        // ID_ETAPA_ENTREGA_CPTP.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of the shared case.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Per click these two types approve the beneficiary stage and at most
                            // one stage of the chain.
                            break;
                        }
                    // SOLICITUD_DE_CAMBIO_DE_CONDICION_MIGRATORIA combines the server-registered
                    // data change with the _DCE print codes and the general delivery code.
                    case TipoTramiteIMN.RENOV_CE://117
                        {
                            #region InsertarAsociarBeneficiario (SOLICITUD_DE_CAMBIO_DE_CONDICION_MIGRATORIA)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for RENOV_CE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for RENOV_CE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval test as the other beneficiary
                                        // blocks.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for RENOV_CE. The data change test
                                            // follows.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The remaining tests of RENOV_CE are still evaluated
                                        // after this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the data change test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Keyed on ID_ETAPA_MODIFDATOS_RCE. As in MODIFICACION_DE_FILIACIONES,
                            // the changes must be registered on the server before the stage is
                            // approved.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_MODIF_DATOS"))
                            {
                                #region MODIFICAR DATOS RCE CON DOCUMENTO
                                // Covers ValidaPerdidaCM, the server registration, approval and
                                // validation.
                                try
                                {
                                    // Tested before the procedure number is read for the server
                                    // call.
                                    if (m_tramiteInm != null)
                                    {
                                        // Runs before the server registration. If it throws, the
                                        // changes are not registered on this click.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA

                                        // On false the click ends with no approval and no message.
                                        if (Globales.ServicioRemoto.RegistrarCambiosModificacionDatosConEmisionCarne(((Tramite)m_tramiteInm).NumeroTramite))
                                        {
                                            // Reached only after the server call returned true.
                                            OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                            // Runs only together with the approval, inside the
                                            // true branch.
                                            ctlTramite_Validating(sender, new CancelEventArgs());
                                        }

                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_MODIF_DATOS at
                                        // ID_ETAPA_MODIFDATOS_RCE.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print authorization test runs
                                    // next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Print authorization needs APROETA_IMPRESION_DCE.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_DCE"))
                            {
                                #region APROBAR Etapa Autorizacion de Impresion de Carnè de Extranjerìa
                                // A try for print authorization only.
                                try
                                {
                                    // Only a loaded procedure reaches print authorization.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for print authorization.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA

                                        // Authorization is approved with no ValidaPerdidaCM and no
                                        // capture.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());

                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESION_DCE at print
                                        // authorization.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Printing needs APROETA_IMPRESIONCE_DCE and is approved here
                            // directly.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESIONCE_DCE"))
                            {
                                #region APROBAR Etapa Impresión del carnè PERMISO TEMPORAL DE PERMANECIA CE
                                // A try for printing only.
                                try
                                {
                                    // Only a loaded procedure reaches the print approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for printing.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // If the authorization approval above made
                                        // ID_ETAPA_IMPRESION current, a holder of both _DCE codes
                                        // gets both approvals in one click.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The conformity test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESIONCE_DCE at the
                                        // print stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the conformity test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // As in DUP_CE, conformity is tested after the print blocks, so it can
                            // follow a print approval in the same click.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETASUBDIRECC"))
                            {
                                #region APROBAR Etapa Subdireccion : Conformidad
                                // A try for conformity only.
                                try
                                {
                                    // Only a loaded procedure reaches conformity approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for conformity.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Conformity for RENOV_CE is approved without
                                        // ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The delivery test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETASUBDIRECC at the
                                        // conformity stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the delivery test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Delivery needs APROETA_REGARCHIVO and calls ValidaPerdidaCM before
                            // approving. There is no biometric validation for this type.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REGARCHIVO"))
                            {
                                #region ENTREGA DE CÉDULA DE EXTRANJERIA
                                // The delivery try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of delivery for RENOV_CE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;

                                        #region APROBAR Etapa ACTIVA

                                        // Approves delivery right after ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of RENOV_CE before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());

                                        #endregion


                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_REGARCHIVO at the
                                        // delivery stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of RENOV_CE.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // RENOV_CE has no Interpol, biometric, pre-print or signature block.
                            break;
                        }
                    // ACTUALIZACION_DE_RESIDENCIA_EXTRANJERIA has the same stage sequence as the
                    // humanitarian type. It differs in the biometric gate and has no biometric
                    // validation before delivery.
                    case TipoTramiteIMN.EXPEDICION_CE://118
                        {
                            #region APROBAR PROPIAS ETAPAS de EXTRANJERIA
                            #region InsertarAsociarBeneficiario (ACTUALIZACION_DE_RESIDENCIA_EXTRANJERIA)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for EXPEDICION_CE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for EXPEDICION_CE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval test as the other beneficiary
                                        // blocks.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for EXPEDICION_CE. The Interpol test
                                            // follows.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The remaining eight tests of EXPEDICION_CE are still
                                        // evaluated after this message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the Interpol test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Interpol is approved without ValidaPerdidaCM.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_INTERPOL"))
                            {
                                #region APROBAR Etapa Interpol
                                // A try for Interpol only.
                                try
                                {
                                    // Only a loaded procedure reaches the Interpol approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for Interpol.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves Interpol for holders of APROETA_INTERPOL.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The data update test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_INTERPOL at the Interpol
                                        // stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the data update test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // The stage is compared before the permission, so APROETAACTDATOS_BEN
                            // is queried only at the data update stage.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAACTDATOS_BEN"))
                            {
                                // The try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the data update for EXPEDICION_CE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the data update stage.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The biometric test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETAACTDATOS_BEN at the data
                                        // update stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the biometric test runs next. That
                                    // test calls ValidarMovEntradaySalida outside any try.
                                    SimException.LanzarError(ex);
                                }
                            }
                            // For this type the capture is gated by ValidarMovEntradaySalida
                            // instead of the person check used by CALIDAD_MIGRATORIA_HUMANITARIA.
                            // If it returns false, nothing happens at this stage and no message is
                            // shown.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_IRCE") && ValidarMovEntradaySalida())
                            {
                                #region Toma de Biometria
                                // Not inside a try. An exception from FrmBiometria or from the
                                // re-read below leaves the handler directly.
                                FrmBiometria toma_imagen = new FrmBiometria();
                                // The capture form receives the number of the procedure as read
                                // before the capture.
                                toma_imagen.NumeroTramite(((Tramite)m_tramiteInm).NumeroTramite);
                                // Blocks until the capture window is closed.
                                toma_imagen.ShowDialog();
                                // Read after the dialog has closed. The result decides whether the
                                // biometric stage may be approved.
                                bool fotografia_bien = toma_imagen.RegistroEnrrolar();
                                // A false result stops the click before the stages are reloaded or
                                // the procedure is read again.
                                if (!fotografia_bien)
                                {
                                    // Warning only. m_tramiteInm keeps the object that was read
                                    // before the capture.
                                    MessageBox.Show("La fotografía es obligatoria.", "Aviso:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // Leaves the whole handler, so the print, signature and
                                    // delivery blocks below are not tested on this click.
                                    return;
                                }
                                // Stages are reloaded with the procedure read before the capture,
                                // and the procedure is then read again, so the approval uses the
                                // stored data after the capture.
                                CargarEtapas(m_tramiteInm);
                                #region Actualizar TRAMITE
                                // Replaces the field with a fresh server read for the same
                                // procedure number.
                                m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(((Tramite)m_tramiteInm).NumeroTramite, false);
                                #endregion
                                // Only the approval sits in this try. The capture, reload and
                                // re-read above do not.
                                try
                                {
                                    // Tests the freshly read procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // ValidaPerdidaCM runs after the capture, against the
                                        // procedure just read.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the biometric stage using the procedure as read
                                        // after the capture.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print authorization test below reads etapaActual
                                        // after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Reached when TramiteInmLeer returned null. m_tramiteInm
                                        // stays null, so any later block that matches shows this
                                        // message too.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print authorization test runs
                                    // next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Print authorization and pre-print share APROETA_IMPRESION_IRCE with
                            // the biometric stage above.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_IRCE"))
                            {
                                #region APROBAR Etapa Autorizacion de Impresion de Carnè de Extranjerìa
                                // A try for print authorization only.
                                try
                                {
                                    // Only a loaded procedure reaches print authorization.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for print authorization.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // If the biometric approval above left
                                        // ID_ETAPA_AUTIMPRESION current, this runs in the same
                                        // click.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The pre-print test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESION_IRCE at print
                                        // authorization.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the pre-print test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Same stage and code as the pre-print block of INS_RCE.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PREIMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_IRCE"))
                            {
                                #region APROBAR Etapa Preimpresion
                                // A try for pre-print only.
                                try
                                {
                                    // Only a loaded procedure reaches the pre-print approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for pre-print.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Pre-print is approved directly, with no ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESION_IRCE at
                                        // pre-print.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Printing needs APROETA_IMPRESIONCE_IRCE, as in INS_RCE and
                            // ACTUALIZACION_DE_RESIDENCIA_INTERNACION.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESIONCE_IRCE"))
                            {
                                #region APROBAR Etapa Impresión del carnè
                                // A try for printing only.
                                try
                                {
                                    // Only a loaded procedure reaches the print approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for printing.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves printing on this screen.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The signature test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_IMPRESIONCE_IRCE at the
                                        // print stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the signature test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Signature stage with APROETADIRECC, as in the humanitarian type.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETADIRECC"))
                            {
                                #region APROBAR Etapa Firma
                                // A try for the signature stage only.
                                try
                                {
                                    // Only a loaded procedure reaches the signature approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for the signature.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves ID_ETAPA_FIRMA_INM for holders of
                                        // APROETADIRECC.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The delivery test below reads etapaActual after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETADIRECC at the signature
                                        // stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the delivery test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Delivery needs APROETA_REGARCHIVO. ValidaPerdidaCM runs first, with
                            // no biometric validation.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REGARCHIVO"))
                            {
                                #region ENTREGA DE CÉDULA DE EXTRANJERIA
                                // The delivery try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of delivery for EXPEDICION_CE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves delivery right after ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of EXPEDICION_CE before its break.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_REGARCHIVO at the
                                        // delivery stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of EXPEDICION_CE.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            #endregion
                            // A failed capture has already returned before this point. Any other
                            // path of EXPEDICION_CE ends here.
                            break;
                        }
                    // ACTUALIZACION_DE_DNI starts at the data-update stage. It has no
                    // ID_ETAPA_ASOC_BENEF block and never calls DerivarSIGE1 or ValidaPerdidaCM.
                    case TipoTramiteIMN.DUP_CPP://122
                        {
                            #region InsertarAsociarBeneficiario (ACTUALIZACION_DE_DNI)
                            // The first stage block of DUP_CPP, keyed on ID_ETAPA_ACTDATBEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAACTDATOS_BEN"))
                            {
                                // A try for the data update only.
                                try
                                {
                                    // Only a loaded procedure reaches the data update approval.
                                    if (m_tramiteInm != null)
                                    {
                                        // Fresh flag for the data update.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the data update stage without ValidaPerdidaCM.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print authorization test below reads etapaActual
                                        // after this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETAACTDATOS_BEN at the data
                                        // update stage.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print authorization test runs
                                    // next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Print authorization needs APROETA_AUTORIMPRE_DCCPP.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_AUTORIMPRE_DCCPP"))
                            {
                                #region APROBAR Etapa Autorizacion de Impresion de Carnè de Extranjerìa
                                // A try for print authorization only.
                                try
                                {
                                    // Only a loaded procedure reaches print authorization.
                                    if (m_tramiteInm != null)
                                    {
                                        // Starts false for print authorization.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA

                                        // Approves print authorization for holders of
                                        // APROETA_AUTORIMPRE_DCCPP.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // The print redirect test below reads etapaActual after
                                        // this.
                                        ctlTramite_Validating(sender, new CancelEventArgs());

                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_AUTORIMPRE_DCCPP at
                                        // print authorization.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the print redirect test runs next.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Printing is not approved here. The operator is sent to the CPP print
                            // option, and the return skips the delivery block below.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_APROIMPRE_DCCPP"))
                            {
                                #region Mensaje Etapa Impresion en otra Opcion CPP
                                // The try opens without a procedure check, since no procedure data
                                // is used.
                                try
                                {
                                    // This message is the whole effect of the print stage for
                                    // DUP_CPP on this screen.
                                    MessageBox.Show("Ud. deberá ir a la Opción Permiso Temporal de Permanencia >\n\r Impresión de Carné CPP", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // If MessageBox.Show throws, this return is skipped. Should
                                    // LanzarError then return, the delivery test below runs.
                                    return;
                                }
                                catch (Exception ex)
                                {
                                    // Reached only if showing the message fails.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            // Delivery is keyed on ID_ETAPA_ENTREGA_CCPP and only shows where to
                            // go. Without a return after the message, the flow reaches break with
                            // nothing approved.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CCPP"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_REGENTRE_DCCPP"))
                            {
                                #region Mensaje Etapa Entrega CPP en otra Opcion CPP
                                // The try opens without a procedure check, since no procedure data
                                // is used.
                                try
                                {
                                    // The stage is ID_ETAPA_ENTREGA_CCPP with
                                    // APROETA_REGENTRE_DCCPP. The message is the whole effect.
                                    MessageBox.Show("Ud. deberá ir a la Opción Permiso Temporal de Permanencia >\n\r Entrega de Carné CPP", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                catch (Exception ex)
                                {
                                    // Reached only if showing the delivery message fails.
                                    SimException.LanzarError(ex);
                                    // Ends the handler after a failed message. The break below
                                    // would have the same effect.
                                    return;
                                }
                                #endregion
                            }
                            // DUP_CPP approves at most the data update and print authorization
                            // stages on this screen.
                            break;
                        }
                    // ACTUALIZACION_DE_RESIDENCIA_FALSIFICADO has beneficiary association and one
                    // data-change stage. Its position last in the switch has no effect on
                    // matching.
                    case TipoTramiteIMN.MODDAT_RCE://36
                        {
                            #region APROBAR PROPIAS ETAPAS de FALSIFICADO
                            #region InsertarAsociarBeneficiario (ACTUALIZACION_DE_RESIDENCIA_FALSIFICADO)
                            // Entered only for ID_ETAPA_ASOC_BENEF with APROETAASOC_BEN.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETAASOC_BEN"))
                            {
                                // One try covers ValidaPerdidaCM, approval, validation and
                                // forwarding.
                                try
                                {
                                    // Checked before ValidaPerdidaCM.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the beneficiary path for MODDAT_RCE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves the beneficiary stage for MODDAT_RCE.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Validation runs before the forwarding test.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                        // The same post-approval test as the other beneficiary
                                        // blocks.
                                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado != "I")
                                        {
                                            // Forwarding for MODDAT_RCE. The data change test
                                            // follows.
                                            DerivarSIGE1();
                                        }
                                    }
                                    else
                                    {
                                        // The data change test is still evaluated after this
                                        // message.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If LanzarError returns, the data change test runs next.
                                    SimException.LanzarError(ex);
                                }
                            }
                            #endregion
                            // Here ID_ETAPA_MODIFDATOS_RCE is approved directly after
                            // ValidaPerdidaCM, without registering the changes on the server first
                            // as SOLICITUD_DE_CAMBIO_DE_CONDICION_MIGRATORIA does.
                            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MODIFDATOS_RCE"]) && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_MODIF_DATOS"))
                            {
                                #region MODIFICAR DATOS RCE
                                // The data change try also covers ValidaPerdidaCM.
                                try
                                {
                                    // ValidaPerdidaCM is reached only with a loaded procedure.
                                    if (m_tramiteInm != null)
                                    {
                                        // First step of the data change stage for MODDAT_RCE.
                                        ValidaPerdidaCM();
                                        // Created after ValidaPerdidaCM has passed.
                                        bool aprobado = false;
                                        #region APROBAR Etapa ACTIVA
                                        // Approves ID_ETAPA_MODIFDATOS_RCE as soon as
                                        // ValidaPerdidaCM has passed.
                                        OnEtapasAprobar(m_tramiteInm, ref aprobado);
                                        // Last call of MODDAT_RCE and of the whole switch.
                                        ctlTramite_Validating(sender, new CancelEventArgs());
                                        #endregion
                                    }
                                    else
                                    {
                                        // Seen only by holders of APROETA_MODIF_DATOS at
                                        // ID_ETAPA_MODIFDATOS_RCE.
                                        MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Last catch of MODDAT_RCE.
                                    SimException.LanzarError(ex);
                                }
                                #endregion
                            }
                            #endregion
                            // Leaves the switch. No code follows it in this handler, so the click
                            // ends here.
                            break;
                        }

                }
            }
        }
        #endregion
    }
}
