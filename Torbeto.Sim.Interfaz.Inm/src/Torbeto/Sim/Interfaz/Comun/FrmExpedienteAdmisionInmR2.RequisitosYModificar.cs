/*
 * Handles two button clicks on the expedient admission form: one that checks the chosen migratory
 * quality and opens a requirements checklist, and one that saves the verification record and its
 * requirement details. btnRequisitos_Click reloads the procedure when a number is shown and
 * validates the quality choice. It then either saves an extension procedure's record directly, or
 * builds a requirement list from two remote queries and lets FrmReqTipoTramiteCCM edit it. The
 * results are kept in the shared fields ent_ExpedienteRevisor and m_listaDetalleReq.
 * btnMOdificar_Click later reads those fields and sends them to the remote service, choosing
 * operation codes by the record's state and the procedure's current stage, and then locks the
 * editing controls.
 */
#region Referencias
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;
#endregion
namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Clase que hereda de Form y permite Ser la interfaz que permite la realizacción de expedientes Instancia/AdendumResolucion
    /// </summary>
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        #region Declaraciones de variables
        #endregion

        #region Eventos
        /// <summary>
        /// Validates the quality selection for the shown procedure and opens the requirements
        /// dialog, leaving the edited record and list in ent_ExpedienteRevisor and
        /// m_listaDetalleReq for the save handler. Each rejected check shows a message, moves focus
        /// to the control to fix and returns early. Any exception is passed to
        /// SimException.LanzarError.
        /// </summary>
        private void btnRequisitos_Click(object sender, EventArgs e)
        {
            try
            {
                // GrabadoReq becomes true only when an extension procedure's verification record
                // is saved directly further down, and that skips the requirement-list building for
                // this click.
                bool GrabadoReq = false;
                bool expedienteGrabado = false;
                // An empty procedure number means there is no saved procedure yet. tramiteInm is
                // reloaded from the remote service only when a number is present, and
                // expedienteGrabado then picks which validation branch runs.
                if (lblNumTram.Text != "")
                {
                    tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);
                    expedienteGrabado = true;
                }

                if (expedienteGrabado)
                {
                    // For procedure types 55, 58 and 59, both the quality type and the requested
                    // quality must be chosen before any requirements are shown.
                    if (tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_55 ||
                        tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_58 ||
                        tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_59)
                    {
                        if (ctlDescTipoCal.Text == "")
                        {
                            MessageBox.Show("Seleccione el tipo de calidad migratoria.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ctlDescTipoCal.Focus();
                            return;
                        }
                        if (ctlCalMigNueva.Text == "")
                        {
                            MessageBox.Show("Seleccione la calidad migratoria solicitada.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ctlCalMigNueva.Focus();
                            return;
                        }
                    }

                    // For type 59 the requested quality type must differ from the person's current
                    // one. The check runs first on the first entry of v_listaPersona2, when that
                    // list has entries, and then on m_persona, so a match from either source
                    // blocks the request.
                    if (tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_59)
                    {
                        if (v_listaPersona2 != null)
                        {
                            if (v_listaPersona2.Count > 0)
                            {
                                string miTipoCalMig;
                                // The current quality's Tipo comes from the global quality master,
                                // keyed by the person's IdCalidad. It is compared with the text of
                                // the selected combo item.
                                miTipoCalMig = Globales.CalidadMigratoriaMaestro[v_listaPersona2[0].IdCalidad].Tipo;
                                // On a match, the combo is set to index 0 for "R" or index 1 for
                                // "T", the new-quality code is cleared and the user is told to
                                // pick another. For example, a current Tipo of "R" with "R"
                                // selected is rejected.
                                if (cmdTipoCalidadSolicVisa.SelectedItem.ToString() == miTipoCalMig)
                                {
                                    if (miTipoCalMig == "R")
                                    {
                                        cmdTipoCalidadSolicVisa.SelectedIndex = 0;
                                    }
                                    if (miTipoCalMig == "T")
                                    {
                                        cmdTipoCalidadSolicVisa.SelectedIndex = 1;
                                    }
                                    cmdTipoCalidadSolicVisa.Focus();
                                    ctlCodCalmigNueva.Text = "";
                                    MessageBox.Show("Elija otra Calidad Migratoria a realizar en el trámite de Cambio de Clase de Visa.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                        // The same rule is applied to m_persona, with the same reset and message
                        // on a match.
                        if (m_persona != null)
                        {
                            string miTipoCalMig;
                            miTipoCalMig = Globales.CalidadMigratoriaMaestro[m_persona.IdCalidad].Tipo;
                            if (cmdTipoCalidadSolicVisa.SelectedItem.ToString() == miTipoCalMig)
                            {
                                if (miTipoCalMig == "R")
                                {
                                    cmdTipoCalidadSolicVisa.SelectedIndex = 0;
                                }
                                if (miTipoCalMig == "T")
                                {
                                    cmdTipoCalidadSolicVisa.SelectedIndex = 1;
                                }
                                cmdTipoCalidadSolicVisa.Focus();
                                ctlCodCalmigNueva.Text = "";
                                MessageBox.Show("Elija otra Calidad Migratoria a realizar en el trámite de Cambio de Clase de Visa.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // With no saved procedure, the two quality fields are required unless the
                    // procedure code is PRR, PTV or PTE. Those three codes skip this check and are
                    // handled further down.
                    if (ctlTipoTramite.Text != "PRR" && ctlTipoTramite.Text != "PTV" && ctlTipoTramite.Text != "PTE")
                    {
                        if (ctlDescTipoCal.Text == "")
                        {
                            MessageBox.Show("Seleccione el tipo de calidad migratoria.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ctlDescTipoCal.Focus();
                            return;
                        }
                        if (ctlCalMigNueva.Text == "")
                        {
                            MessageBox.Show("Seleccione la calidad migratoria solicitada.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ctlCalMigNueva.Focus();
                            return;
                        }
                    }
                }
                // This second stage only applies to saved procedures. ExisteExpedienteRevisor
                // returning 0 means no verification record exists yet for this procedure number.
                if (lblNumTram.Text != "")
                {
                    //SOLO PARA TRAMITES DE Visa Mercosur(55), Permiso Temporal de Permanencia(58) y Cambio de Clase de Visa(59)
                    if (tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_55 ||
                        tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_58 ||
                        tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_59)
                    {
                        int encontrado = 0;
                        encontrado = Globales.ServicioRemoto.ExisteExpedienteRevisor(lblNumTram.Text);
                        // When no record exists, type 59 asks whether to change the requested
                        // quality and stops on No. Types 55 and 58 instead send the user to the
                        // 'IR a Trámite' button and stop.
                        if (encontrado == 0)
                        {
                            if (tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_59)
                            {
                                var result = MessageBox.Show("Desea cambiar el Calidad Migratoria Solicitada para el trámite de Cambio de Clase de Visa?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (result == System.Windows.Forms.DialogResult.No)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("En el caso del trámite " + lblNumTram.Text + ", Presionar el botón 'IR a Trámite' y proseguir.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                cmdIRtram.Focus();
                                return;
                            }
                        }
                    }

                    //SOLO PARA TRAMITES PRORROGA (RESIDENCIA O TURISMO)
                    if (tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_57 ||
                        tramiteInm.IdTipoTramite == 92                                              ||
                        tramiteInm.IdTipoTramite == 93 )
                    {
                        // For the extension types (57, 92 and 93), a missing verification record
                        // stops the flow. An existing record is read, shown in
                        // FrmReqTipoTramiteCCM and saved back with operation code 12.
                        Torbeto.Sim.Entidad.EtapaTramiteInm EstadoActual = EtapaActual();
                        int encontrado = 0;
                        encontrado = Globales.ServicioRemoto.ExisteExpedienteRevisor(lblNumTram.Text);
                        if (encontrado == 0)
                        {
                            MessageBox.Show("En el caso del trámite " + lblNumTram.Text + ", no está registrado con Código de Verificación. Siga la forma normal el Trámite de PRÓRROGA DE RESIDENCIA ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // The requirements button is disabled for this procedure and focus
                            // moves to cmdIRtram, so the user continues through that button.
                            btnRequisitos.Enabled = false;
                            cmdIRtram.Focus();
                            return;
                        }
                        else
                        {
                            //Obtener estado del tramite en verificacion revisor.
                            if (ent_ExpedienteRevisor == null)
                                ent_ExpedienteRevisor = new ExpedienteRevisor();
                            // The record read by procedure number replaces whatever
                            // ent_ExpedienteRevisor held before. Its observation, page count and
                            // e-mail are overwritten only when the dialog returns OK.
                            ent_ExpedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(lblNumTram.Text);
                            FrmReqTipoTramiteCCM visor = new FrmReqTipoTramiteCCM(ent_ExpedienteRevisor);
                            if (visor.ShowDialog() == DialogResult.OK)
                            {
                                ent_ExpedienteRevisor.SObservadoVent = visor.Observacion;
                                ent_ExpedienteRevisor.nNumeroFojas = visor.nNumeroFojas;
                                ent_ExpedienteRevisor.sCorreo = visor.Correo;
                            }
                            int id; 
                            // A new ExpedienteRevisor carries only the identifier, procedure
                            // number, observation, page count and e-mail, and is sent with
                            // operation code 12. If the dialog was cancelled, the values read from
                            // the service are sent back unchanged.
                            ExpedienteRevisor temporal = new ExpedienteRevisor();
                            temporal.nIdverifExp = ent_ExpedienteRevisor.nIdverifExp;
                            temporal.sNumeroTramite = ent_ExpedienteRevisor.sNumeroTramite;
                            temporal.SObservadoVent = ent_ExpedienteRevisor.SObservadoVent;
                            temporal.opcion = 12;
                            temporal.nNumeroFojas = ent_ExpedienteRevisor.nNumeroFojas;
                            temporal.sCorreo = ent_ExpedienteRevisor.sCorreo;
                            Globales.ServicioRemoto.ExpedienteAgregarRevisor(temporal, out id);
                            // Marking the record as saved keeps the requirement-list branches
                            // below from running on this click.
                            GrabadoReq = true;
                        }
                    }
                }
                // This runs when nothing was saved above. It prepares the record and opens the
                // requirements dialog according to the procedure code and the state of the
                // existing record.
                if (!GrabadoReq)
                {
                    // For PRR, PTV and PTE, the record's observation, page count and e-mail are
                    // reset, and the quality is taken from the new-quality Tag, with 0 when the
                    // Tag is null. The type is set to 57, 92 or 93 to match the code. The dialog
                    // opens without a requirement list, and nothing is sent to the service in this
                    // branch.
                    if (ctlTipoTramite.Text == "PRR" ||
                        ctlTipoTramite.Text == "PTV" ||
                        ctlTipoTramite.Text == "PTE")
                    {
                        if (ent_ExpedienteRevisor == null)
                        {
                            ent_ExpedienteRevisor = new ExpedienteRevisor();
                        }
                        ent_ExpedienteRevisor.SObservadoVent = "";
                        ent_ExpedienteRevisor.nNumeroFojas = 0;
                        ent_ExpedienteRevisor.sCorreo = "";
                        ent_ExpedienteRevisor.nIdCalidad = Convert.ToInt32(ctlCodCalmigNueva.Tag ?? 0);
                        if (ctlTipoTramite.Text == "PRR")
                        {
                            ent_ExpedienteRevisor.nIdTipoTramite = Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_57; //Prórroga Residencia
                        }
                        else if (ctlTipoTramite.Text == "PTV")
                        {
                            ent_ExpedienteRevisor.nIdTipoTramite = Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_92; //Prórroga Turismo
                        }
                        else if (ctlTipoTramite.Text == "PTE")
                        {
                            ent_ExpedienteRevisor.nIdTipoTramite = Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_93; //Prórroga Turismo Especial
                        }

                        // The dialog's values are copied back only on OK; on cancel the reset
                        // values set above stay in the record.
                        FrmReqTipoTramiteCCM visorPRR = new FrmReqTipoTramiteCCM(ent_ExpedienteRevisor);
                        if (visorPRR.ShowDialog() == DialogResult.OK)
                        {
                            ent_ExpedienteRevisor.SObservadoVent = visorPRR.Observacion;
                            ent_ExpedienteRevisor.nNumeroFojas = visorPRR.nNumeroFojas;
                            ent_ExpedienteRevisor.sCorreo = visorPRR.Correo;
                        }
                    }
                    else
                    {
                        // A record is created only when none exists. Its type comes from the
                        // procedure-type control's Tag, which must hold a boxed int for the cast
                        // to succeed.
                        if (ent_ExpedienteRevisor == null)
                        {
                            //Si no existe cargar tipo Trámite        
                            ent_ExpedienteRevisor = new ExpedienteRevisor();
                            ent_ExpedienteRevisor.nIdTipoTramite = (int)ctlTipoTramite.Tag;
                            // The type is forced to 59, in both the record and the control's Tag,
                            // in two cases: the loaded procedure is type 59, or no procedure was
                            // loaded but a number is shown. The general requirement query below
                            // reads that Tag, so it also uses 59.
                            if (tramiteInm != null)
                            {
                                if (tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_59) //Cambio de Clase de Visa
                                {
                                    if (lblNumTram.Text != "")
                                    {
                                        ent_ExpedienteRevisor.nIdTipoTramite = 59;
                                        ctlTipoTramite.Tag = 59;
                                    }
                                }
                            }
                            else
                            {
                                if (lblNumTram.Text != "")
                                {
                                    ent_ExpedienteRevisor.nIdTipoTramite = 59;
                                    ctlTipoTramite.Tag = 59;
                                }
                            }
                        }

                        // When controlrequisitos is set, the record's quality is reset to 0 and
                        // the flag is cleared. The quality comparison below then sees a change, so
                        // the list is rebuilt this one time.
                        if (controlrequisitos)
                        {
                            ent_ExpedienteRevisor.nIdCalidad = 0;
                            controlrequisitos = false;
                        }

                        //Aplica para Tramite de Cambio de Calidad
                        if ((int)ctlCodCalmigNueva.Tag != ent_ExpedienteRevisor.nIdCalidad)
                        {
                            // The selected quality differs from the record's. A record with no
                            // state or state "I" gets a freshly built list, state "S" reopens the
                            // kept list without rebuilding it, and any other state opens no
                            // dialog.
                            if (ent_ExpedienteRevisor.sEstado == null || ent_ExpedienteRevisor.sEstado == "I")
                            {
                                // contador numbers items across both queries, so general
                                // requirements come first and quality requirements continue the
                                // count. For example, 5 kept general items and 3 kept quality
                                // items are numbered 1 to 8.
                                int contador = 0;
                                ent_ExpedienteRevisor.SObservadoVent = "";
                                ent_ExpedienteRevisor.nNumeroFojas = 0;
                                ent_ExpedienteRevisor.sCorreo = "";
                                ent_ExpedienteRevisor.nIdCalidad = Convert.ToInt32(ctlCodCalmigNueva.Tag ?? 0);
                                // The earlier list is replaced, so any marks made in a previous
                                // dialog for the old quality are dropped.
                                m_listaDetalleReq = new List<ExpedienteRevisorDetalle>();
                                ExpedienteRevisorDetalle Item;
                                string salir = "0";
                                List<ReqTramite> ListaRequisitos = new List<ReqTramite>();
                                List<ReqTramiteCalidad> ListaRequisitosCalidad = new List<ReqTramiteCalidad>();
                                // The first query lists requirements for the record's type and
                                // quality, which are tagged "RC" below. The second lists general
                                // requirements for the type in the control's Tag, which are tagged
                                // "RG".
                                ListaRequisitosCalidad = Globales.ServicioRemoto.ReqTramiteListarPorTipoTramiteCalidad(ent_ExpedienteRevisor.nIdTipoTramite, ent_ExpedienteRevisor.nIdCalidad);
                                ListaRequisitos = Globales.ServicioRemoto.ReqTramiteListarPorTipoTramite((int)ctlTipoTramite.Tag);
                                if (ListaRequisitos.Count > 0)
                                {
                                    foreach (ReqTramite Resul in ListaRequisitos)
                                    {
                                        salir = "0";
                                        // Requirements 60 and 132 are left out when the new
                                        // quality code is "AIM". Requirements 2 and 15 are left
                                        // out when the fee-exemption box is checked. salir is
                                        // reset for each item, so one skipped item does not affect
                                        // the next.
                                        if (ctlCodCalmigNueva.Text == "AIM" && Resul.IdRequisito == 60)
                                        {
                                            salir = "1";
                                        }
                                        if (ctlCodCalmigNueva.Text == "AIM" && Resul.IdRequisito == 132)
                                        {
                                            salir = "1";
                                        }
                                        if (ctlExonerarDerechoPago.Checked && Resul.IdRequisito == 2)
                                        {
                                            salir = "1";
                                        }
                                        if (ctlExonerarDerechoPago.Checked && Resul.IdRequisito == 15)
                                        {
                                            salir = "1";
                                        }
                                        if (salir == "0")
                                        {
                                            contador++;
                                            // Each kept requirement starts as not presented, with
                                            // an empty observation, zero days and opcion 1, and
                                            // keeps its Obligatorio flag from the query.
                                            Item = new ExpedienteRevisorDetalle();
                                            Item.bPresentado = false;
                                            Item.nIdRequisito = Resul.IdRequisito;
                                            Item.sObservacion = "";
                                            Item.NumeroDias = 0;
                                            Item.NomRequisito = Resul.Requisito;
                                            Item.opcion = 1;
                                            Item.bObligatorio = Resul.Obligatorio;
                                            Item.sTipoRequisito = "RG";
                                            Item.Contador = contador;
                                            m_listaDetalleReq.Add(Item);
                                        }
                                    }
                                }
                                if (ListaRequisitosCalidad.Count > 0)
                                {
                                    foreach (ReqTramiteCalidad Resul2 in ListaRequisitosCalidad)
                                    {
                                        salir = "0";
                                        // Quality requirements are filtered only by the fee
                                        // exemption; the "AIM" filter applies only to general
                                        // requirements.
                                        if (ctlExonerarDerechoPago.Checked && Resul2.IdRequisito == 2)
                                        {
                                            salir = "1";
                                        }
                                        if (ctlExonerarDerechoPago.Checked && Resul2.IdRequisito == 15)
                                        {
                                            salir = "1";
                                        }
                                        if (salir == "0")
                                        {
                                            contador++;
                                            Item = new ExpedienteRevisorDetalle();
                                            Item.bPresentado = false;
                                            Item.nIdRequisito = Resul2.IdRequisito;
                                            Item.NumeroDias = 0;
                                            Item.NomRequisito = Resul2.DescRequisito;
                                            Item.sObservacion = "";
                                            Item.opcion = 1;
                                            Item.bObligatorio = Resul2.Obligatorio;
                                            Item.sTipoRequisito = "RC";
                                            Item.Contador = contador;
                                            m_listaDetalleReq.Add(Item);
                                        }
                                    }
                                }
                                // The dialog receives the list and the record. On OK its edited
                                // list replaces m_listaDetalleReq and the header fields are copied
                                // back; on cancel the freshly built, unmarked list is kept.
                                FrmReqTipoTramiteCCM VisorRequisito = new FrmReqTipoTramiteCCM(m_listaDetalleReq, ent_ExpedienteRevisor);
                                if (VisorRequisito.ShowDialog() == DialogResult.OK)
                                {
                                    ent_ExpedienteRevisor.SObservadoVent = VisorRequisito.Observacion;
                                    m_listaDetalleReq = VisorRequisito.m_listaDetalleRequisito;
                                    ent_ExpedienteRevisor.nNumeroFojas = VisorRequisito.nNumeroFojas;
                                    ent_ExpedienteRevisor.sCorreo = VisorRequisito.Correo;
                                }
                            }
                            else if (ent_ExpedienteRevisor.sEstado == "S")
                            {
                                // State "S" reopens whatever m_listaDetalleReq already holds,
                                // without querying the requirements again.
                                FrmReqTipoTramiteCCM VisorRequisito = new FrmReqTipoTramiteCCM(m_listaDetalleReq, ent_ExpedienteRevisor);
                                if (VisorRequisito.ShowDialog() == DialogResult.OK)
                                {
                                    ent_ExpedienteRevisor.SObservadoVent = VisorRequisito.Observacion;
                                    m_listaDetalleReq = VisorRequisito.m_listaDetalleRequisito;
                                    ent_ExpedienteRevisor.nNumeroFojas = VisorRequisito.nNumeroFojas;
                                    ent_ExpedienteRevisor.sCorreo = VisorRequisito.Correo;
                                }

                            }
                        }
                        else
                        {
                            // When the selected quality matches the record's, the existing list is
                            // reopened as it is, with the same copy-back on OK.
                            FrmReqTipoTramiteCCM VisorRequisito = new FrmReqTipoTramiteCCM(m_listaDetalleReq, ent_ExpedienteRevisor);
                            if (VisorRequisito.ShowDialog() == DialogResult.OK)
                            {
                                ent_ExpedienteRevisor.SObservadoVent = VisorRequisito.Observacion;
                                m_listaDetalleReq = VisorRequisito.m_listaDetalleRequisito;
                                ent_ExpedienteRevisor.nNumeroFojas = VisorRequisito.nNumeroFojas;
                                ent_ExpedienteRevisor.sCorreo = VisorRequisito.Correo;
                            }
                        }
                    }
                }

                // Focus goes to associating a receipt when no receipt number is entered, and to
                // the save button otherwise.
                if (ctlNumRecibo.Text == "")
                {
                    cmdAsociar.Select();
                }
                else
                {
                    CmdGrabar.Focus();
                }
            }
            catch (Exception ex)
            {
                // Any failure from the remote calls, casts or dialogs above is passed to
                // SimException.LanzarError instead of propagating.
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Saves the verification record and its requirement details, then locks the editing
        /// controls. For types 55, 58 and 59 it reads ent_ExpedienteRevisor.sEstado and
        /// m_listaDetalleReq, so those fields must already be set, normally by the requirements
        /// handler. Unlike the requirements handler, this method has no try/catch, so exceptions
        /// propagate.
        /// </summary>
        private void btnMOdificar_Click(object sender, EventArgs e)
        {
            // The current stage is read before the procedure is reloaded. Its IdEtapa decides
            // which state branch below actually writes detail rows.
            Torbeto.Sim.Entidad.EtapaTramiteInm miEtapaActual = EtapaActual();
            tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);
            // A procedure that cannot be read stops the save. Types 58, 55 and 59 must also pass
            // ValidarDatosEvaluarRequisitos before anything is sent.
            if (tramiteInm == null)
            {
                MessageBox.Show("Debe Elegir Bien el Tipo Trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                if (tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_58 ||
                     tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_55 ||
                     tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_59)
                {
                    if (!ValidarDatosEvaluarRequisitos())
                    {
                        return;
                    }
                }
            }

            // Everything below requires the REGIST_EXPEDIENTE_INM permission for the current
            // operator. Without it nothing is saved and no control changes.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGIST_EXPEDIENTE_INM", false, true))
            {
                if (tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_58 ||
                    tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_55 ||
                    tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_59)
                {
                    // In state "S" the header is always re-sent with operation 12. Detail rows are
                    // sent with opcion 3 only when the current stage is 46.
                    if (ent_ExpedienteRevisor.sEstado == "S")
                    {
                        int id;
                        ExpedienteRevisor temporal = new ExpedienteRevisor();
                        temporal.nIdverifExp = ent_ExpedienteRevisor.nIdverifExp;
                        temporal.sNumeroTramite = ent_ExpedienteRevisor.sNumeroTramite;
                        temporal.SObservadoVent = ent_ExpedienteRevisor.SObservadoVent;
                        temporal.opcion = 12;
                        temporal.nNumeroFojas = ent_ExpedienteRevisor.nNumeroFojas;
                        temporal.sCorreo = ent_ExpedienteRevisor.sCorreo;
                        Globales.ServicioRemoto.ExpedienteAgregarRevisor(temporal, out id);
                        if (miEtapaActual.IdEtapa == 46)
                        {
                            for (int i = 0; i < m_listaDetalleReq.Count; i++)
                            {
                                m_listaDetalleReq[i].opcion = 3;
                                // When a presented item has no date yet, the server date is set
                                // and an existing date is kept. When an item is not presented, its
                                // date is cleared, so unticking a requirement removes its date.
                                if (m_listaDetalleReq[i].FechaPresentado == null && m_listaDetalleReq[i].bPresentado == true)
                                {
                                    m_listaDetalleReq[i].FechaPresentado = Globales.ServicioRemoto.FechaActual();
                                }
                                if (m_listaDetalleReq[i].bPresentado == false)
                                {
                                    m_listaDetalleReq[i].FechaPresentado = null;
                                }
                            }
                            Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(m_listaDetalleReq);
                        }
                    }
                    else if (ent_ExpedienteRevisor.sEstado == "I")
                    {
                        // State "I" writes only at stages 11 and 12. The header goes out with
                        // opcion 2 and the current new quality, and the id returned by that call
                        // is stamped on the new detail rows.
                        int id = 0;
                        if (miEtapaActual.IdEtapa == 11 ||
                            miEtapaActual.IdEtapa == 12)
                        {
                            ExpedienteRevisor temporal = new ExpedienteRevisor();
                            temporal.nIdverifExp = ent_ExpedienteRevisor.nIdverifExp;
                            temporal.sNumeroTramite = ent_ExpedienteRevisor.sNumeroTramite;
                            temporal.nIdCalidad = Convert.ToInt32(ctlCodCalmigNueva.Tag);
                            temporal.SObservadoVent = ent_ExpedienteRevisor.SObservadoVent;
                            temporal.opcion = 2;
                            temporal.nNumeroFojas = ent_ExpedienteRevisor.nNumeroFojas;
                            temporal.sCorreo = ent_ExpedienteRevisor.sCorreo;
                            Globales.ServicioRemoto.ExpedienteAgregarRevisor(temporal, out id);
                            // Every item in m_DesabiListaDetalleReq is marked opcion 4 and
                            // inactive, and this list is sent before the current list is added
                            // with opcion 1.
                            for (int i = 0; i < m_DesabiListaDetalleReq.Count; i++)
                            {
                                m_DesabiListaDetalleReq[i].opcion = 4;
                                m_DesabiListaDetalleReq[i].bActivo = false;
                            }

                            Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(m_DesabiListaDetalleReq);
                            if (m_listaDetalleReq.Count > 0)
                            {
                                for (int i = 0; i < m_listaDetalleReq.Count; i++)
                                {
                                    m_listaDetalleReq[i].opcion = 1;
                                    m_listaDetalleReq[i].nIdverifExp = id;
                                    if (m_listaDetalleReq[i].bPresentado == true)
                                    {
                                        // In this branch every presented item gets the current
                                        // server date, even one that already had a date.
                                        m_listaDetalleReq[i].FechaPresentado = Globales.ServicioRemoto.FechaActual();
                                    }
                                }
                                Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(m_listaDetalleReq);
                            }
                        }
                    }
                    else if (ent_ExpedienteRevisor.sEstado == "R")
                    {
                        // State "R" writes only at stage 46. The header goes out with opcion 13
                        // and the details with opcion 6 and the returned id, using the same date
                        // rule as state "S".
                        int id = 0;
                        if (miEtapaActual.IdEtapa == 46)
                        {

                            ExpedienteRevisor temporal = new ExpedienteRevisor();
                            temporal.nIdverifExp = ent_ExpedienteRevisor.nIdverifExp;
                            temporal.sNumeroTramite = ent_ExpedienteRevisor.sNumeroTramite;
                            temporal.SObservadoVent = ent_ExpedienteRevisor.SObservadoVent;
                            temporal.opcion = 13;
                            temporal.nNumeroFojas = ent_ExpedienteRevisor.nNumeroFojas;
                            temporal.sCorreo = ent_ExpedienteRevisor.sCorreo;
                            Globales.ServicioRemoto.ExpedienteAgregarRevisor(temporal, out id);
                            if (m_listaDetalleReq.Count > 0)
                            {
                                for (int i = 0; i < m_listaDetalleReq.Count; i++)
                                {
                                    m_listaDetalleReq[i].opcion = 6;
                                    m_listaDetalleReq[i].nIdverifExp = id;
                                    if (m_listaDetalleReq[i].FechaPresentado == null && m_listaDetalleReq[i].bPresentado == true)
                                    {
                                        m_listaDetalleReq[i].FechaPresentado = Globales.ServicioRemoto.FechaActual();
                                    }
                                    if (m_listaDetalleReq[i].bPresentado == false)
                                    {
                                        m_listaDetalleReq[i].FechaPresentado = null;
                                    }
                                }
                                Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(m_listaDetalleReq);
                            }
                        }
                    }
                    TramiteInm ObjTraIn;
                    ObjTraIn = new TramiteInm();
                    // The procedure is read again by its trimmed number. If the service still
                    // reports no verification record for it, a new one is created below.
                    ObjTraIn = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text.Trim(), false);
                    int dato1;
                    dato1 = Globales.ServicioRemoto.ExisteExpedienteRevisor(ObjTraIn.NumeroTramite);
                    if (dato1 == 0)
                    {
                        // The service generates the code, which is stored on ent_ExpedienteRevisor
                        // and copied into the new record.
                        ent_ExpedienteRevisor.SCodigoAutoGen = Globales.ServicioRemoto.GeneradorAlfanumerico();
                        ExpedienteRevisor Registro = new ExpedienteRevisor();
                        // The record is marked completed only when there are no requirement items;
                        // for example, an empty list gives true.
                        Registro.bCompletado = m_listaDetalleReq.Count > 0 ? false : true;
                        Registro.sNumeroTramite = ObjTraIn.NumeroTramite;
                        Registro.idDependencia = Globales.DependenciaConfigurada;
                        Registro.nIdCalidad = Convert.ToInt32(ctlCodCalmigNueva.Tag);
                        Registro.SObservadoVent = ent_ExpedienteRevisor.SObservadoVent;
                        Registro.bDerivado = false;
                        Registro.sCodigoArea = "";
                        Registro.opcion = 1;
                        Registro.dFecPublicacion = Globales.ServicioRemoto.FechaActual();
                        // New records start in state "I", with the current server date as the
                        // publication date and the configured dependency.
                        Registro.sEstado = "I";
                        Registro.SCodigoAutoGen = ent_ExpedienteRevisor.SCodigoAutoGen;
                        Registro.nNumeroFojas = ent_ExpedienteRevisor.nNumeroFojas;
                        Registro.sCorreo = ent_ExpedienteRevisor.sCorreo;
                        int id;
                        Globales.ServicioRemoto.ExpedienteAgregarRevisor(Registro, out id);
                        // The id returned by the insert is stamped on every detail row before they
                        // are sent, so the details attach to the new record.
                        foreach (ExpedienteRevisorDetalle Resul2 in m_listaDetalleReq)
                        {
                            Resul2.nIdverifExp = id;
                        }
                        Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(m_listaDetalleReq);
                    }
                    // After saving, the edit and requirement controls are disabled and printing is
                    // enabled, so the saved data cannot be changed again from this form state.
                    btnMOdificar.Enabled = false;
                    cmdTipoCalidadSolicVisa.Enabled = false;
                    btnRequisitos.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    btnImprimir.Enabled = true;
                    // The Mercosur and residence checkboxes are enabled only when the
                    // procedure-type Tag is 58. For any other type they are disabled and
                    // unchecked.
                    if ((int)ctlTipoTramite.Tag == 58)
                    {
                        ckbMercosur.Enabled = true;
                        chkRegResid.Enabled = true;
                    }
                    else
                    {
                        ckbMercosur.Enabled = false;
                        ckbMercosur.Checked = false;

                        chkRegResid.Enabled = false;
                        chkRegResid.Checked = false;
                    }
                }
                // For type 55 the visa's quality is also updated, using the new-quality Tag, the
                // quality-type combo's Tag and the procedure number.
                if (tramiteInm.IdTipoTramite == Constantes.INM_EXPEDIENTE_CODIGO_TIPOTRAMITE_55)
                {
                    Globales.ServicioRemoto.ModificarVisaCalidadMig(Convert.ToInt32(ctlCodCalmigNueva.Tag), (string)cmdTipoCalidadSolicVisa.Tag, lblNumTram.Text);
                }
            }
        }
        #endregion
    }
}
