/*
 * Runs when the user leaves the procedure-number box: it looks the procedure up through
 * Globales.ServicioRemoto and rejects it, with a message and Limpiar, when it is missing, has a
 * type other than m_tipoTramite, or sits in area "MPA". For an accepted procedure it fills the
 * header fields and reads m_Garante and m_Representante. It then calls CargarEtapas and
 * OnTramiteCargado, and from the stage list, the procedure type and the carnets recorded for it
 * decides whether cmdSustraccion and rdbHabilitarArchivado are enabled. Last, it locks controls by
 * state, runs the person checks, and warns when some procedures at some stages have no migratory
 * movements. Every step shares one try block whose exceptions go to SimException.LanzarError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class UserTramite : System.Windows.Forms.UserControl
	{


        /// <summary>
        /// Validating handler for ctlTramite. It never sets e.Cancel, so focus always moves on,
        /// whether or not the lookup succeeds. Results reach the user only through message boxes
        /// and through the form being filled or cleared with Limpiar; an empty box changes nothing.
        /// </summary>
        private void ctlTramite_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empty text skips everything, including Limpiar, so whatever the form showed before
            // stays on screen.
            if (ctlTramite.Text.Length > 0)
            {
                // Text that is only blanks and shorter than MaxLength goes to Limpiar in the else
                // branch, while text of full length is looked up even if it is blank. Example with
                // MaxLength 10: "   " is cleared, "ABC" is looked up, and ten spaces are also
                // looked up.
                if (ctlTramite.Text.Length == ctlTramite.MaxLength || ctlTramite.Text.Trim() != "")
                {
                    // All remote calls and master-table reads below sit inside this try, so any
                    // exception ends the load part-way and goes to LanzarError; fields filled
                    // before the failure stay as they are.
                    try
                    {
                        // The untrimmed text is sent as typed. m_tramiteInm is replaced before any
                        // check, so a rejected or missing number still overwrites the previously
                        // loaded procedure.
                        m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(ctlTramite.Text, false);

                        // A null result means no procedure has that number; the form is cleared
                        // and nothing else runs.
                        if (m_tramiteInm == null)
                        {
                            System.Windows.Forms.MessageBox.Show("El Trámite no Existe", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            Limpiar();
                            return;
                        }

                        // The header is filled before the type and area checks, so a procedure
                        // rejected a few lines below is shown briefly and then removed by Limpiar.
                        ctlFechaInicioTramite.Text = m_tramiteInm.FechaHora.ToShortDateString();
                        // A null FechaFin gives an empty box; otherwise the default ToString is
                        // used, which gives a different format from the short date shown for
                        // FechaHora.
                        ctlFechaFinTramite.Text = m_tramiteInm.FechaFin == null ? "" : m_tramiteInm.FechaFin.ToString();
                        // The origin dependency comes from the procedure's IdDepOrigen, but the
                        // current dependency (two lines below) comes from
                        // Globales.DependenciaConfigurada, not from the procedure record.
                        ctlCodDepOrigen.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepOrigen].Sigla;
                        ctlDepOrigen.Text = Globales.DependenciaMaestro[m_tramiteInm.IdDepOrigen].Nombre;
                        ctlCodDepActual.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Sigla;
                        ctlDepActual.Text = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].Nombre;
                        ctlObservacion.Text = m_tramiteInm.Observaciones;
                        // EstadoTramite turns the state code into the text shown; the raw code in
                        // EstadoActual is what the rules below test.
                        ctlEstadoExpe.Text = EstadoTramite(m_tramiteInm.EstadoActual);
                        
                        
                        // m_Garante and m_Representante are read for every found procedure,
                        // including ones the type and area checks then reject.
                        m_Garante = Globales.ServicioRemoto.AgregadoLeer(m_tramiteInm.IdGarante);
                        
                        m_Representante = Globales.ServicioRemoto.AgregadoLeer(m_tramiteInm.IdRepresentante);

                        // The control is bound to one procedure type through m_tipoTramite.
                        // Example: a control set for type 92 that loads a type 58 procedure shows
                        // a message naming type 92 and clears the form.
                        if (m_tramiteInm.IdTipoTramite != ((int)m_tipoTramite))
                        {
                            string strTitulo = "";
                            // The description comes from the type the control expects, not from
                            // the type of the loaded procedure.
                            strTitulo = Globales.TipoTramiteMaestro[((int)m_tipoTramite)].Descripcion;
                            System.Windows.Forms.MessageBox.Show("El Trámite: " + m_tramiteInm.NumeroTramite + " no es tramite de " + strTitulo, "Informa:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            Limpiar();
                            return;
                        }

                        // A procedure whose area is still "MPA" is refused here, even though its
                        // header was already filled and its stages not yet loaded.
                        if (m_tramiteInm.IdAreaActual.Trim() == "MPA") // CUANDO EL TRAMITE ES RECIBIDO POR LA JZ
                        {
                            System.Windows.Forms.MessageBox.Show("El Trámite: " + m_tramiteInm.NumeroTramite + " aun no a sido recibido \r\n por la Secretaria de Inmigración.", "Informa:", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            Limpiar();
                            return;
                        }

                        // These run only for accepted procedures. The blocks below read
                        // m_listaEtapaTramite and etapaActual, so these calls must stay ahead of
                        // them.
                        CargarEtapas(m_tramiteInm);
                        OnTramiteCargado(m_tramiteInm);

                        # region ES INTENTO DE ENVIO
                        // True when the stage list holds the printing stage (ID_ETAPA_IMPRESION)
                        // in state "F". It stays false when the list is null. It chooses which
                        // half of the archive section runs.
                        bool esEtapaImpresion = false;
                        if (m_listaEtapaTramite != null)
                        {
                            // For types 92, 93 and 95 the finished printing row must also be
                            // Activo. Other types accept any matching row. Example: an inactive
                            // finished printing row gives true for type 58 but false for type 92.
                            if (
                                    (92 == m_tramiteInm.IdTipoTramite
                                    || 93 == m_tramiteInm.IdTipoTramite
                                    || 95 == m_tramiteInm.IdTipoTramite)
                            )
                            {
                                esEtapaImpresion = m_listaEtapaTramite.Exists(x => x.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && x.Estado == "F" && x.Activo == true);
                            }
                            else
                            {
                                esEtapaImpresion = m_listaEtapaTramite.Exists(x => x.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && x.Estado == "F");
                            }

                        }
                        #endregion

                        // Only types 113 and 126 can enable cmdSustraccion: the field etapaActual
                        // must be the JZ conformity stage (ID_ETAPA_CONFOR_JZ) in state "I". Every
                        // other type leaves it false.
                        bool habilitarsustraccion = false;
                        switch (m_tramiteInm.IdTipoTramite)
                        {
                            case 113:
                                // VENTANA PENAL
                                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"])
                                                        && etapaActual.Estado == "I")
                                {
                                    habilitarsustraccion = true;
                                }
                                break;
                            case 126:
                                // VENTANA PTP SI ETAPA ACTUAL JZ ACTIVA
                                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"])
                                                        && etapaActual.Estado == "I")
                                {
                                    habilitarsustraccion = true;
                                }
                                break;
                        }

                        // This is set on every accepted load, so an enabled button from an earlier
                        // procedure does not carry over.
                        cmdSustraccion.Enabled = habilitarsustraccion;



                        #region Validacion según la etapa actual

                        // Pending and not yet printed uses stage-based rules. Pending and printed
                        // uses carnet-based rules in the else-if. Any other state leaves
                        // rdbHabilitarArchivado.Enabled untouched here; those procedures are
                        // locked further down through ActivarControlesporEstado.
                        if (m_tramiteInm.EstadoActual == "P" && !esEtapaImpresion)
                        {
                            bool habilitaArchivado;
                            switch (m_tramiteInm.IdTipoTramite)
                            {

                                // VerificarHabilitacionArchivado receives a stage id and the name
                                // of a cut-off parameter; type 58 pairs the evaluation stage with
                                // "CORTE_FECHA_ARCHIV_CCM".
                                case 58: //- RESIDENTE CON CEDULA
                                    rdbHabilitarArchivado.Enabled = VerificarHabilitacionArchivado(Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]), "CORTE_FECHA_ARCHIV_CCM");
                                    break;
                                // Type 92 finds the current stage, reads the procedure's PTP
                                // carnet, then applies the stage rules in order; a later match
                                // overrides an earlier one.
                                case 92: //- RENOVACION CALIDAD

                                    // The flag starts false, so a stage that matches none of the
                                    // rules below leaves the archive option disabled.
                                    habilitaArchivado = false;
                                    EtapaTramiteInm etapaActualTramite = null;

                                    // With no stage list the flag stays false and the option is
                                    // disabled.
                                    if (m_listaEtapaTramite != null)
                                    {
                                        // The current stage is the first row in state "I". Each
                                        // row before it that is not "I" sets the last row as a
                                        // fallback, which the "I" row then replaces. Example:
                                        // states F, F, I, F pick the third row; F, F, F pick the
                                        // last row.
                                        foreach (EtapaTramiteInm etapaInm in m_listaEtapaTramite)
                                        {
                                            if (etapaInm.Estado == "I")
                                            {
                                                etapaActualTramite = etapaInm;
                                                break;
                                            }
                                            else
                                            {
                                                etapaActualTramite = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                                            }
                                        }

                                        // The carnet is read before the rules, even when the
                                        // current stage turns out to match none of the rules that
                                        // use it.
                                        CarnetPTP carnetPTPRenovacion = null;
                                        carnetPTPRenovacion = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        // The DINM conformity stage (ID_ETAPA_CONFOR_DINM) keeps
                                        // archiving disabled while in progress ("I") and enables
                                        // it once finished ("F"), in both cases only when the row
                                        // is Activo.
                                        if (etapaActualTramite.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"])
                                            && etapaActualTramite.Estado == "I"
                                            && etapaActualTramite.Activo == true)
                                        {
                                            habilitaArchivado = false;
                                        }
                                        if (etapaActualTramite.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"])
                                            && etapaActualTramite.Estado == "F"
                                            && etapaActualTramite.Activo == true)
                                        {
                                            habilitaArchivado = true;
                                        }
                                        // During an active printing stage in progress, archiving
                                        // is enabled exactly when a carnet exists for the
                                        // procedure number; both branches of the flag test give
                                        // true.
                                        if (etapaActualTramite.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                                            && etapaActualTramite.Estado == "I"
                                            && etapaActualTramite.Activo == true)
                                        {
                                            if (carnetPTPRenovacion == null)
                                            {
                                                habilitaArchivado = false;
                                            }

                                            if (carnetPTPRenovacion != null)
                                            {
                                                if (carnetPTPRenovacion.Anulado || carnetPTPRenovacion.Impreso || carnetPTPRenovacion.Entregado)
                                                {
                                                    habilitaArchivado = true;
                                                }
                                                else
                                                {
                                                    habilitaArchivado = true;
                                                }
                                            }
                                        }
                                        // An active delivery stage (ID_ETAPA_ENTREGA_CPTP),
                                        // started or finished, follows the same rule: a carnet
                                        // must exist.
                                        if (etapaActualTramite.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"])
                                            && (etapaActualTramite.Estado == "I" || etapaActualTramite.Estado == "F"))
                                        {
                                            if (etapaActualTramite.Activo == true)
                                            {
                                                if (carnetPTPRenovacion == null)
                                                {
                                                    habilitaArchivado = false;
                                                }
                                                else if (carnetPTPRenovacion != null)
                                                {
                                                    if (carnetPTPRenovacion.Anulado || carnetPTPRenovacion.Impreso || carnetPTPRenovacion.Entregado)
                                                    {
                                                        habilitaArchivado = true;
                                                    }
                                                    else
                                                    {
                                                        habilitaArchivado = true;
                                                    }
                                                }
                                            }
                                        }
                                        // An active archive stage (ID_ETAPA_ARCHIVADO_DINM)
                                        // disables the option. It is tested last, so it wins over
                                        // any earlier match.
                                        if (
                                            etapaActualTramite.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"])
                                            && (etapaActualTramite.Estado == "I" || etapaActualTramite.Estado == "F"))
                                        {
                                            if (etapaActualTramite.Activo == true)
                                            {
                                                habilitaArchivado = false;

                                            }
                                        }
                                    }
                                    // The result is written only at the end, so the control holds
                                    // the outcome of the last rule that matched.
                                    rdbHabilitarArchivado.Enabled = habilitaArchivado;
                                    break;
                                // Type 93 repeats the type 92 rules with its own locals, so a
                                // change to one copy has to be made in the other as well.
                                case 93: //- RENOVACION REFUGIADO

                                    bool habilitaArchivado2 = false;
                                    EtapaTramiteInm etapaActualTramite1 = null;

                                    if (m_listaEtapaTramite != null)
                                    {
                                        foreach (EtapaTramiteInm etapaInm in m_listaEtapaTramite)
                                        {
                                            if (etapaInm.Estado == "I")
                                            {
                                                etapaActualTramite1 = etapaInm;
                                                break;
                                            }
                                            else
                                            {
                                                // Same first-"I"-else-last selection as in case 92.
                                                etapaActualTramite1 = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                                            }
                                        }

                                        CarnetPTP carnetPTPRenovacion1 = null;
                                        carnetPTPRenovacion1 = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        // Same four stage rules as case 92, in the same order,
                                        // with the archive stage checked last.
                                        if (etapaActualTramite1.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"])
                                            && etapaActualTramite1.Estado == "I"
                                            && etapaActualTramite1.Activo == true)
                                        {
                                            habilitaArchivado2 = false;
                                        }
                                        if (etapaActualTramite1.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"])
                                            && etapaActualTramite1.Estado == "F"
                                            && etapaActualTramite1.Activo == true)
                                        {
                                            habilitaArchivado2 = true;
                                        }
                                        if (etapaActualTramite1.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                                            && etapaActualTramite1.Estado == "I"
                                            && etapaActualTramite1.Activo == true)
                                        {
                                            if (carnetPTPRenovacion1 == null)
                                            {
                                                habilitaArchivado2 = false;
                                            }
                                            else if (carnetPTPRenovacion1 != null)
                                            {
                                                if (carnetPTPRenovacion1.Anulado || carnetPTPRenovacion1.Impreso || carnetPTPRenovacion1.Entregado)
                                                {
                                                    habilitaArchivado2 = true;
                                                }
                                                else
                                                {
                                                    habilitaArchivado2 = true;
                                                }
                                            }
                                        }
                                        if (etapaActualTramite1.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"])
                                            && (etapaActualTramite1.Estado == "I" || etapaActualTramite1.Estado == "F"))
                                        {
                                            if (etapaActualTramite1.Activo == true)
                                            {
                                                if (carnetPTPRenovacion1 == null)
                                                {
                                                    habilitaArchivado2 = false;
                                                }
                                                else if (carnetPTPRenovacion1 != null)
                                                {
                                                    if (carnetPTPRenovacion1.Anulado || carnetPTPRenovacion1.Impreso || carnetPTPRenovacion1.Entregado)
                                                    {
                                                        habilitaArchivado2 = true;
                                                    }
                                                    else
                                                    {
                                                        habilitaArchivado2 = true;
                                                    }
                                                }
                                            }
                                        }
                                        if (
                                            etapaActualTramite1.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"])
                                            && (etapaActualTramite1.Estado == "I" || etapaActualTramite1.Estado == "F"))
                                        {
                                            if (etapaActualTramite1.Activo == true)
                                            {
                                                habilitaArchivado2 = false;

                                            }
                                        }
                                    }
                                    // An unmatched current stage, or a null stage list, gives
                                    // false here.
                                    rdbHabilitarArchivado.Enabled = habilitaArchivado2;
                                    break;
                                // Types 113 and 126 both check against the JZ conformity stage and
                                // differ only in the cut-off parameter name passed.
                                case 113: //- VENTANA PENAL O POLICIAL

                                    rdbHabilitarArchivado.Enabled = VerificarHabilitacionArchivado(Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]), "CORTE_FECHA_ARCHIV_CCM");

                                    break;
                                case 126:// VENTANA FRONTERIZO

                                    rdbHabilitarArchivado.Enabled = VerificarHabilitacionArchivado(Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]), "CORTE_FECHA_ARCHIV_PTP");

                                    break;
                                // Any other pending, not-yet-printed type gets the archive option
                                // disabled.
                                default:
                                    rdbHabilitarArchivado.Enabled = false;
                                    break;

                            }
                        }
                        else if (m_tramiteInm.EstadoActual == "P")
                        {
                            // This branch runs only when esEtapaImpresion is true, so this test
                            // always passes. It also means m_listaEtapaTramite is non-null and
                            // holds at least the printing row, which the 92, 93 and 95 loops below
                            // rely on.
                            if (esEtapaImpresion)
                            {
                                // si el tramite se envió a impresión entonces a verificar si ya esta entregado o está anulado para habilitar el archivado

                                CarnetExtranjeria carnetExtranjeria1 = null;
                                CarnetPTP carnetPTP1 = null;

                                // Types without a case, and type 63, set nothing, so Enabled keeps
                                // the value it held before this step.
                                switch (m_tramiteInm.IdTipoTramite)
                                {
                                    // For types 58, 62 and 64 the carnet for this procedure number
                                    // decides through ConsultaVisualizacionArchivado on its
                                    // FechaVencRes. Without one, the person's latest carnet
                                    // decides. With neither, the option is disabled.
                                    case 58: // RESIDENTE POR CEDULA
                                        carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        if (carnetExtranjeria1 != null)
                                        {
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);
                                            break;
                                        }

                                        // This fallback is read by IdPersona, so it may belong to
                                        // an earlier procedure of the same person.
                                        carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_tramiteInm.IdPersona);

                                        rdbHabilitarArchivado.Enabled = carnetExtranjeria1 != null && ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);
                                        break;
                                    // Same lookup order and result as type 58.
                                    case 62: // CARNET RECUPERACION ANTIGUO POR CANJE
                                        carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        if (carnetExtranjeria1 != null)
                                        {
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);
                                            break;
                                        }

                                        carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_tramiteInm.IdPersona);

                                        rdbHabilitarArchivado.Enabled = carnetExtranjeria1 != null && ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);
                                        break;
                                    case 63: // CARNET RECUPERACION TEMPORAL POR REINVERSION
                                        break;
                                    // Same lookup order and result as type 58.
                                    case 64: // CONTINUCACION  TEMPORAL POR INVERSIONISTA POR REINVERSION
                                        carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        if (carnetExtranjeria1 != null)
                                        {
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);
                                            break;
                                        }

                                        carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_tramiteInm.IdPersona);

                                        rdbHabilitarArchivado.Enabled = carnetExtranjeria1 != null && ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);

                                        break;
                                    // Types 92 and 93 share one body here, unlike the pending
                                    // branch above.
                                    case 92: //- RENOVACION CALIDAD
                                    case 93: //- RENOVACION REFUGIADO
                                        bool habilitaArchivado = false;
                                        // This local has the same name as the field etapaActual
                                        // read for cmdSustraccion, and it hides that field within
                                        // this switch block.
                                        EtapaTramiteInm etapaActual = null;

                                        // Same first-"I"-else-last selection as in the pending
                                        // branch.
                                        foreach (EtapaTramiteInm etapaInm in m_listaEtapaTramite)
                                        {
                                            if (etapaInm.Estado == "I")
                                            {
                                                etapaActual = etapaInm;
                                                break;
                                            }
                                            else
                                            {
                                                etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                                            }
                                        }

                                        // A finished printing stage, or an active delivery stage,
                                        // sets true. Every path that continues past the archive
                                        // check sets Enabled again below, so only the archive
                                        // rule's result is kept.
                                        if (
                                            etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                                            && etapaActual.Estado == "F"
                                            && etapaActual.Activo == true)
                                        {
                                            rdbHabilitarArchivado.Enabled = true;
                                        }
                                        if (
                                            etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"])
                                            && (etapaActual.Estado == "I" || etapaActual.Estado == "F"))
                                        {
                                            if (etapaActual.Activo == true)
                                            {
                                                rdbHabilitarArchivado.Enabled = true;
                                            }
                                        }
                                        // An active archive stage disables the option and leaves
                                        // the switch before the carnet read; this is the one stage
                                        // result that survives.
                                        if (
                                            etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"])
                                            && (etapaActual.Estado == "I" || etapaActual.Estado == "F"))
                                        {
                                            if (etapaActual.Activo == true)
                                            {
                                                rdbHabilitarArchivado.Enabled = false;
                                                break;
                                            }
                                        }

                                        // This read goes through
                                        // CarnetPTPLeerConAnuladosPorNumeroTramite, unlike the
                                        // CarnetPTPLeerPorNumeroTramite used in the pending
                                        // branch.
                                        carnetPTP1 = Globales.ServicioRemoto.CarnetPTPLeerConAnuladosPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        // When a carnet is found, both flag branches set true and
                                        // the following line then replaces that value with
                                        // ConsultaVisualizacionArchivado on FechaVenc, so the
                                        // expiry check alone decides. When no carnet is found, the
                                        // option is disabled.
                                        if (carnetPTP1 != null)
                                        {
                                            if (carnetPTP1.Anulado || carnetPTP1.Impreso || carnetPTP1.Entregado)
                                            {
                                                rdbHabilitarArchivado.Enabled = true;
                                            }
                                            else
                                            {
                                                rdbHabilitarArchivado.Enabled = true;
                                            }
                                            //// permite archivar si no tiene sobretiempo
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetPTP1.FechaVenc);
                                            break;
                                        }
                                        rdbHabilitarArchivado.Enabled = false;
                                        break;
                                    // For type 95, a carnet found for the procedure number decides
                                    // through its expiry date. Without one, the stage rules run
                                    // and then every carnet of the person must pass.
                                    case 95: //- RENOVACION ASILADO

                                        carnetPTP1 = Globales.ServicioRemoto.CarnetPTPLeerConAnuladosPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        if (carnetPTP1 != null)
                                        {
                                            // The loop over the person's carnets writes Enabled,
                                            // but ConsultaVisualizacionArchivado on FechaVenc
                                            // overwrites it right after, so that call alone sets
                                            // the final value.
                                            List<CarnetPTP> listaCarnetPTPs = Globales.ServicioRemoto.CarnetPTPListarporPersoConAnulados(m_tramiteInm.IdPersona);

                                            if (listaCarnetPTPs.Count > 0)
                                            {
                                                foreach (CarnetPTP ctp in listaCarnetPTPs)
                                                {
                                                    if (ctp.Entregado || ctp.Anulado || ctp.Impreso)
                                                    {
                                                        rdbHabilitarArchivado.Enabled = true;
                                                    }
                                                    else
                                                    {
                                                        rdbHabilitarArchivado.Enabled = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            //// permite archivar si no tiene sobretiempo
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetPTP1.FechaVenc);
                                            break;
                                        }

                                        // The etapaActual declared in the 92/93 section is in
                                        // scope here because the whole switch block is one
                                        // declaration space. It has to be assigned again because
                                        // that section's assignment never reaches this case.
                                        etapaActual = null;

                                        foreach (EtapaTramiteInm etapaInm in m_listaEtapaTramite)
                                        {
                                            if (etapaInm.Estado == "I")
                                            {
                                                etapaActual = etapaInm;
                                                break;
                                            }
                                            else
                                            {
                                                etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                                            }
                                        }

                                        // The same three stage rules apply. If none matches,
                                        // Enabled keeps whatever it held before, and that value
                                        // feeds the test further down.
                                        if (
                                            etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                                            && etapaActual.Estado == "F"
                                            && etapaActual.Activo == true)
                                        {
                                            rdbHabilitarArchivado.Enabled = true;
                                        }
                                        if (
                                            etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"])
                                            && (etapaActual.Estado == "I" || etapaActual.Estado == "F"))
                                        {
                                            if (etapaActual.Activo == true)
                                            {
                                                rdbHabilitarArchivado.Enabled = true;
                                            }

                                        }
                                        // An active archive stage disables the option and leaves
                                        // the switch, skipping the per-carnet check.
                                        if (
                                            etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"])
                                            && (etapaActual.Estado == "I" || etapaActual.Estado == "F"))
                                        {
                                            if (etapaActual.Activo == true)
                                            {
                                                rdbHabilitarArchivado.Enabled = false;
                                                break;
                                            }
                                        }

                                        // If still enabled, every carnet of the person must be
                                        // Entregado, Anulado or Impreso. The first that is none of
                                        // them disables the option and ends the loop, and an empty
                                        // list also disables it. Example: Impreso, then one with
                                        // no flag, then Entregado gives true, then false and
                                        // stops, so the option ends disabled.
                                        if (rdbHabilitarArchivado.Enabled)
                                        {
                                            List<CarnetPTP> listaCarnetPTPs = Globales.ServicioRemoto.CarnetPTPListarporPersoConAnulados(m_tramiteInm.IdPersona);

                                            if (listaCarnetPTPs.Count > 0)
                                            {
                                                foreach (CarnetPTP ctp in listaCarnetPTPs)
                                                {
                                                    if (ctp.Entregado || ctp.Anulado || ctp.Impreso)
                                                    {
                                                        rdbHabilitarArchivado.Enabled = true;
                                                    }
                                                    else
                                                    {
                                                        rdbHabilitarArchivado.Enabled = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                rdbHabilitarArchivado.Enabled = false;
                                            }
                                            break;
                                        }

                                        // Reached only when Enabled was already false, so the
                                        // option stays disabled.
                                        rdbHabilitarArchivado.Enabled = false;
                                        break;
                                    // Type 111 tries, in order, the carnet for the procedure
                                    // number, the person's latest carnet, and then the PTP carnet
                                    // for the number. The first one found decides through its
                                    // expiry date; if none is found, the option is disabled.
                                    case 111: //- RENOVACION ASILADO ANTIGUO POR CANJE

                                        carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        if (carnetExtranjeria1 != null)
                                        {
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);
                                            break;
                                        }

                                        carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_tramiteInm.IdPersona);

                                        if (carnetExtranjeria1 == null)
                                        {
                                            carnetPTP1 = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                            if (carnetPTP1 != null)
                                            {
                                                //// permite archivar si no tiene sobretiempo
                                                rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetPTP1.FechaVenc);
                                            }
                                            else
                                            {
                                                rdbHabilitarArchivado.Enabled = false;
                                            }
                                        }
                                        else
                                        {
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);
                                        }
                                        break;
                                    // Type 113 uses CarnetPTPLeerPorNumeroTramite here, not the
                                    // variant read for 92, 93 and 95. The expiry date decides, and
                                    // a missing carnet disables the option.
                                    case 113: // VENTANA POLICIAL O PENAL
                                              //// se valida que este activo o tenga sobretiempo, aunque está en estado PENDIENTE sin CARNET IMPRESO
                                        carnetPTP1 = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        if (carnetPTP1 != null)
                                        {
                                            //// permite archivar si no tiene sobretiempo
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetPTP1.FechaVenc);
                                            break;
                                        }
                                        rdbHabilitarArchivado.Enabled = false;
                                        break;
                                    // Type 126 follows the same rule as 113.
                                    case 126: // VENTANA FRONTERIZO

                                        carnetPTP1 = Globales.ServicioRemoto.CarnetPTPLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        if (carnetPTP1 != null)
                                        {
                                            //// permite archivar si no tiene sobretiempo
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetPTP1.FechaVenc);
                                            break;
                                        }
                                        rdbHabilitarArchivado.Enabled = false;
                                        break;
                                    // Types 117 and 118 follow the type 58 order (procedure
                                    // carnet, then the person's latest) written as if/else instead
                                    // of an early break.
                                    case 117: // MATERNIDAD

                                        carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        if (carnetExtranjeria1 != null)
                                        {
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);
                                        }
                                        else
                                        {
                                            carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_tramiteInm.IdPersona);

                                            rdbHabilitarArchivado.Enabled = carnetExtranjeria1 != null && ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);
                                        }
                                        break;
                                    case 118: //RENOVACION DE CARNET DE RESIDENCIA TEMPORAL

                                        carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        if (carnetExtranjeria1 != null)
                                        {

                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);
                                        }
                                        else
                                        {
                                            carnetExtranjeria1 = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(m_tramiteInm.IdPersona);

                                            rdbHabilitarArchivado.Enabled = carnetExtranjeria1 != null && ConsultaVisualizacionArchivado(carnetExtranjeria1.FechaVencRes);
                                        }
                                        break;
                                    // Type 122 reads a CarneCPP by procedure number and passes its
                                    // dFechaVenc; no carnet disables the option.
                                    case 122: //- RENOVACION REFUGIADO ANTIGUO POR CANJE

                                        CarneCPP carneCPP = Globales.ServicioRemoto.CarneCPPLeerPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        if (carneCPP != null)
                                        {
                                            //// permite archivar si no tiene sobretiempo
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(carneCPP.dFechaVenc);
                                        }
                                        else
                                        {
                                            rdbHabilitarArchivado.Enabled = false;
                                        }
                                        break;
                                }
                            }
                        }
                        #endregion
                        
                        // m_tramiteInm cannot be null here because a null lookup returned earlier,
                        // so after a successful load the search button is always disabled.
                        cmdBuscarTramite.Enabled = m_tramiteInm != null ? false : true;

                        // This runs for every accepted procedure, whatever its state, before the
                        // state-based locking below.
                        ActualilizarEstadoTramite();

                        // Controls are locked for any procedure that is not pending. Pending
                        // procedures whose IdEtapaActual equals ID_RECONSIDERACION or ID_APELACION
                        // are locked too. IdEtapaActual comes from the procedure record, not from
                        // the stage list.
                        if (m_tramiteInm.EstadoActual != "P")
                        {
                            ActivarControlesporEstado(false);
                        }

                        if (m_tramiteInm.EstadoActual == "P" && m_tramiteInm.IdEtapaActual == Convert.ToInt32(Globales.ParametroMaestro["ID_RECONSIDERACION"]))
                        {
                            ActivarControlesporEstado(false);
                        }

                        if (m_tramiteInm.EstadoActual == "P" && m_tramiteInm.IdEtapaActual == Convert.ToInt32(Globales.ParametroMaestro["ID_APELACION"]))
                        {
                            ActivarControlesporEstado(false);
                        }

                        // EVALUA SITUACION DE VIAJERO EN GENERAL PARA CIBIR ALERTAS
                        if (m_tramiteInm.IdPersona != Guid.Empty)
                        {

                            // The three person checks run only when the procedure is linked to a
                            // person. None of them returns a value, so they cannot stop the load.
                            validarNombresViajeroTramite();

                            // EVALUA SI EXTRANJERO ESTA EXPULSADO O SUJETO A VALIDACION MIGRATORIA

                            validarSalidaExpulsados();

                            // EVALUA SI ESTA SUJETO A RESTRICCION PARA ALERTAR

                            validarExtranjeroRestriccion();

                        }

                        //VERIFICANDO SI EL EXTRANJERO CUENTA CON MOVIMIENTOS, PARA TRAMITES DIFERENTES DE NACIONALIZACION    
                        var getMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_tramiteInm.IdPersona, 1);
                        // The movement list is read above for every accepted procedure, with 1
                        // passed as the count, and is used only to test for zero rows. Types 95
                        // and 122 share one stage set, 64 adds stage 10, and 111 uses 11, 12 and
                        // 78.
                        int[] tramiteEtapas = { 10, 11, 12, 14, 15 };
                        int[] tramiteEtapasPorPrinc = { 11, 12, 14, 15 };
                        int[] tramiteEtapasPorRefu = { 11, 12, 14, 15 };
                        int[] tramiteEtapasPorColec = { 11, 12, 78 };

                        // Example: a type 95 procedure at stage 14 is checked, while the same
                        // procedure at stage 10, or a type 58 procedure at any stage, is not.
                        if ((m_tramiteInm.IdTipoTramite == 64 && tramiteEtapas.Contains(m_tramiteInm.IdEtapaActual))
                            || (m_tramiteInm.IdTipoTramite == 95 && tramiteEtapasPorPrinc.Contains(m_tramiteInm.IdEtapaActual))
                            || (m_tramiteInm.IdTipoTramite == 122 && tramiteEtapasPorRefu.Contains(m_tramiteInm.IdEtapaActual))
                            || (m_tramiteInm.IdTipoTramite == 111 && tramiteEtapasPorColec.Contains(m_tramiteInm.IdEtapaActual)))
                        {
                            // Without braces the if controls only the message. The warning does
                            // not clear the form or stop anything.
                            if(getMovMigra.Count == 0)
                            System.Windows.Forms.MessageBox.Show("El ciudadano no cuenta con movimientos migratorios, REVISAR", "Mensaje", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                        }

                    }
                    catch (Exception exc)
                    {
                        // Any failure from the lookups, master tables or parameter conversions
                        // ends up here, after part of the form may already have been filled.
                        SimException.LanzarError(exc);
                    }

                }
                else
                {
                    // Reached for text that is only blanks and shorter than MaxLength; the form is
                    // cleared without any lookup.
                    Limpiar();
                }
            }

        }

	}
}
