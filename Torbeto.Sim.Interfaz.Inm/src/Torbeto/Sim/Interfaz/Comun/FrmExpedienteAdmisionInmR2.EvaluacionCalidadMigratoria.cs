/*
 * Lets the user pick and check the requested migratory quality on an admission form, then records
 * the evaluation once a procedure number exists. Pressing F12 in the quality code box filters the
 * shared master list by the type letter and opens a picker. actualizaCambiosNuevacalidad then
 * rejects some siglas, stores the sigla and description, puts the IdCalidad in
 * ctlCodCalmigNueva.Tag, and may toggle the fee exemption. ValidarDatosEvaluarRequisitos requires
 * a quality and at least one presented requirement in m_listaDetalleReq, which F12 resets.
 * RegistrarEvaluacionTramite derives a quality id, adds a reviewer record and, for some procedure
 * types, its requirement details linked by the returned id.
 */
#region
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using System.Drawing.Imaging;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Torbeto.Sim.Interfaz.Comun;
#endregion

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        #region Private Members

        #endregion

        private void ctlCodCalmigNueva_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // Resetting the list to null makes any new quality choice require selecting
                // requirements again. It happens before the type check, so the list is dropped
                // even when no type is set or the picker is cancelled.
                m_listaDetalleReq = null;

                if (cmdTipoCalidadSolicVisa.Text == "")
                {
                    MessageBox.Show("Debe Seleccionar el Tipo de Calidad Migratoria.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmdTipoCalidadSolicVisa.Focus();
                    return;
                }

                // new List copies the dictionary values, so FindAll builds a new filtered list and
                // the shared master collection is never changed.
                List<CalidadMigratoria> v_lcalidad = new List<CalidadMigratoria>(Globales.CalidadMigratoriaMaestro.Values);

                // The three cases differ only in the Tipo letter. Each keeps entries with Activo
                // true, that Tipo, and bEmiteSoloMRE false, combined with TipoUnion.All. Any other
                // text skips filtering and shows the whole master list, inactive entries included.
                switch (cmdTipoCalidadSolicVisa.Text)
                {
                    case "T":
                        MemberMatch<CalidadMigratoria> mmLista = new MemberMatch<CalidadMigratoria>();
                        mmLista.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        mmLista.FindClasses.Add(new FindClass("Tipo", "T", TipoComparacion.Igual));
                        mmLista.FindClasses.Add(new FindClass("bEmiteSoloMRE", false, TipoComparacion.Igual));
                        mmLista.UnionType = TipoUnion.All;
                        v_lcalidad = v_lcalidad.FindAll(mmLista.Match);
                        break;
                    case "R":
                        MemberMatch<CalidadMigratoria> mmLista2 = new MemberMatch<CalidadMigratoria>();
                        mmLista2.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        mmLista2.FindClasses.Add(new FindClass("Tipo", "R", TipoComparacion.Igual));
                        mmLista2.FindClasses.Add(new FindClass("bEmiteSoloMRE", false, TipoComparacion.Igual));
                        mmLista2.UnionType = TipoUnion.All;
                        v_lcalidad = v_lcalidad.FindAll(mmLista2.Match);
                        break;
                    case "I":
                        MemberMatch<CalidadMigratoria> mmLista3 = new MemberMatch<CalidadMigratoria>();
                        mmLista3.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        mmLista3.FindClasses.Add(new FindClass("Tipo", "I", TipoComparacion.Igual));
                        mmLista3.FindClasses.Add(new FindClass("bEmiteSoloMRE", false, TipoComparacion.Igual));
                        mmLista3.UnionType = TipoUnion.All;
                        v_lcalidad = v_lcalidad.FindAll(mmLista3.Match);
                        break;
                }

                // lst.Result reaches actualizaCambiosNuevacalidad only when the dialog returns OK.
                // That method handles a null result itself, and the dialog is disposed either way.
                FrmLista<CalidadMigratoria> lst = new FrmLista<CalidadMigratoria>(v_lcalidad, "Calidad Migratoria");
                lst.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, 0));
                lst.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                lst.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Tipo", 50, 2));
                if (lst.ShowDialog() == DialogResult.OK)
                {
                    actualizaCambiosNuevacalidad(lst.Result);
                }
                lst.Dispose();
            }
            if (e.KeyCode == Keys.Return)
            {
                btnRequisitos.Focus();
            }
        }

        #region Private Methods

        /// <summary>
        /// Stops at the first failed check and returns false. Each failure shows a message, then
        /// either focuses the related control or reopens the requirements dialog through
        /// btnRequisitos_Click(null, null).
        /// </summary>
        private bool ValidarDatosEvaluarRequisitos()
        {
            if (this.ctlCodCalmigNueva.Text == "")
            {
                MessageBox.Show("Seleccione la calidad migratoria solicitada.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ctlCodCalmigNueva.Focus();
                return false;
            }

            //verificar si existe movimiento en lista; de lo contrario no genera recibo.
            if (m_listaDetalleReq == null)
            {
                // Null means requirements were never chosen since the last F12 reset; an empty
                // list, checked next, means none are configured for the quality.
                MessageBox.Show("Para generar el número de trámite, " + "\r" + " debe seleccionar los requisitos presentados.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.btnRequisitos_Click(null, null);
                return false;
            }
            //validar q exista requisitos configurados que estén ligados al tipo de calidad y al tramite
            if (m_listaDetalleReq.Count <= 0)
            {
                MessageBox.Show("No se encontró requisitos registrados " + "\r" + " para la calidad migratoria seleccionada.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.btnRequisitos_Click(null, null);
                return false;
            }

            // At least one requirement must be flagged as presented. For example, three items with
            // one bPresentado true give conteo 1 and pass.
            int conteo = 0;
            foreach (ExpedienteRevisorDetalle item in m_listaDetalleReq)
            {
                if (item.bPresentado)
                {
                    conteo++;
                }
            }
            if (conteo <= 0)
            {
                MessageBox.Show("Para generar el número de trámite, " + "\r" + " debe seleccionar los requisitos presentados.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.btnRequisitos_Click(null, null);
                return false;
            }

            // A receipt is needed only when all of these hold: procedure CCM, type R, quality ESP,
            // CCM procedure M006, exemption unchecked and no receipts listed. The && order means
            // cboCCMTramites is only read after the first three conditions are true.
            if (ctlTipoTramite.Text == "CCM" && this.cmdTipoCalidadSolicVisa.Text == "R" && this.ctlCodCalmigNueva.Text == "ESP" && this.cboCCMTramites.SelectedValue.ToString() == "M006" && this.ctlExonerarDerechoPago.CheckState == CheckState.Unchecked && this.ListMaestraRecibos.Count <= 0)
            {
                MessageBox.Show("Para generar el número de trámite, " + "\r" + " debe registrar un Recibo.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ctlNumRecibo.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the procedure by number, then builds a new ExpedienteRevisor from server values
        /// and ent_ExpedienteRevisor. It sends that record, and for some procedure types also sends
        /// the requirement details.
        /// </summary>
        private void RegistrarEvaluacionTramite(string _IdTramite)
        {
            //registrar evaluacion
            TramiteInm v_tram = new TramiteInm();
            // The TramiteInm created just above is replaced by the one read from the service.
            v_tram = Globales.ServicioRemoto.TramiteInmLeer(_IdTramite, false);

            if (ent_ExpedienteRevisor == null)
            {
                ent_ExpedienteRevisor = new ExpedienteRevisor();
            }

            // ent_ExpedienteRevisor is created if missing so the server-generated code can be
            // stored on it; the code is copied into v_expRevisor further down.
            ent_ExpedienteRevisor.SCodigoAutoGen = Globales.ServicioRemoto.GeneradorAlfanumerico();
            ExpedienteRevisor v_expRevisor = new ExpedienteRevisor();
            v_expRevisor.sNumeroTramite = v_tram.NumeroTramite;
            v_expRevisor.idDependencia = Globales.DependenciaConfigurada;

            // The quality id comes from the procedure type. For example, type 92 gives 287 and 93
            // gives 286. Types 118, 64, 122 and 95 take the first entry of v_listaPersona2, so
            // that list must not be empty. Any other type uses the Tag id, or the person's current
            // quality when none was picked. The outer test reads
            // ent_ExpedienteRevisor.nIdTipoTramite while the branches read v_tram.IdTipoTramite.
            if (ent_ExpedienteRevisor.nIdTipoTramite != 57)
            {
                if (v_tram.IdTipoTramite == 92)
                {
                    v_expRevisor.nIdCalidad = Convert.ToInt32(287);
                }
                else if (v_tram.IdTipoTramite == 93)
                {
                    v_expRevisor.nIdCalidad = Convert.ToInt32(286);
                }
                else if (v_tram.IdTipoTramite == 118)
                {
                    v_expRevisor.nIdCalidad = v_listaPersona2[0].IdCalidad;
                }
                else if (v_tram.IdTipoTramite == 64 || v_tram.IdTipoTramite == 122 || v_tram.IdTipoTramite == 95)
                {
                    v_expRevisor.nIdCalidad = v_listaPersona2[0].IdCalidad;
                }
                else
                {
                    int vcalidad = 0;

                    // Tag is set by actualizaCambiosNuevacalidad; when it is null, the quality
                    // stored on the procedure's person is used instead.
                    if (ctlCodCalmigNueva.Tag == null)
                    {
                        Persona per = Globales.ServicioRemoto.PersonaLeer(v_tram.IdPersona);
                        vcalidad = per.IdCalidad;
                    }
                    else
                    {
                        vcalidad = Convert.ToInt32(ctlCodCalmigNueva.Tag);
                    }

                    v_expRevisor.nIdCalidad = vcalidad;
                }
            }

            // When ent_ExpedienteRevisor.nIdTipoTramite is 57, none of the branches above run and
            // the quality id is fixed at 1.
            if (ent_ExpedienteRevisor.nIdTipoTramite == 57)
            {
                v_expRevisor.nIdCalidad = 1;
            }
            v_expRevisor.SObservadoVent = ent_ExpedienteRevisor.SObservadoVent;
            v_expRevisor.bDerivado = false;
            v_expRevisor.sCodigoArea = "";
            // The record is added as not derived, with an empty area code, opcion 1, state R and
            // the server's current date.
            v_expRevisor.opcion = 1;
            v_expRevisor.dFecPublicacion = Globales.ServicioRemoto.FechaActual();
            v_expRevisor.sEstado = "R";
            v_expRevisor.SCodigoAutoGen = ent_ExpedienteRevisor.SCodigoAutoGen;
            v_expRevisor.nNumeroFojas = ent_ExpedienteRevisor.nNumeroFojas;
            // A null e-mail is sent as an empty string.
            v_expRevisor.sCorreo = ent_ExpedienteRevisor.sCorreo == null ? "" : ent_ExpedienteRevisor.sCorreo;
            int vIdVerifExp = 0;
            // The id returned through vIdVerifExp links each detail row to the reviewer record
            // just added.
            Globales.ServicioRemoto.ExpedienteAgregarRevisor(v_expRevisor, out vIdVerifExp);

            // ctlTipoTramite.Tag is unboxed as Int32, so it must hold a boxed int. This step uses
            // m_listaDetalleReq, which ValidarDatosEvaluarRequisitos requires to be non-null. Each
            // presented item gets its own FechaActual call.
            if ((Int32)ctlTipoTramite.Tag == 58 || (Int32)ctlTipoTramite.Tag == 55 || (Int32)ctlTipoTramite.Tag == 59)
            {
                foreach (ExpedienteRevisorDetalle vExpRev in m_listaDetalleReq)
                {
                    vExpRev.nIdverifExp = vIdVerifExp;
                    if (vExpRev.bPresentado)
                        vExpRev.FechaPresentado = Globales.ServicioRemoto.FechaActual();
                }
                Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(m_listaDetalleReq);
            }
        }

        /// <summary>
        /// Clears the type, code and description texts and disables the type combo, code box and
        /// requirements button. ctlCodCalmigNueva.Tag is left as it was.
        /// </summary>
        private void DesabilitarControlesDeCalidadMigratoria()
        {
            cmdTipoCalidadSolicVisa.Text = "";
            cmdTipoCalidadSolicVisa.Enabled = false;
            ctlDescTipoCal.Text = "";
            ctlCodCalmigNueva.Text = "";
            ctlCalMigNueva.Text = "";
            btnRequisitos.Enabled = false;
            ctlCodCalmigNueva.Enabled = false;
        }

        /// <summary>
        /// Uses the quality picked in the list: blocks siglas that are not allowed for the current
        /// procedure, otherwise fills the code, description and Tag.
        /// </summary>
        private void actualizaCambiosNuevacalidad(CalidadMigratoria calidad)
        {
            if (calidad == null)
            {
                MessageBox.Show("Calidad Migratoria no reconocida.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //validar q la calidad seleccionada pueda estar dentro del rango permitido para el tramite selecionado.
            //q no se pueda seleccionar SUS=Beca, PMT=Perm. de Trabajo, AIM, AIA para Solicitudes de visa ni cambio de clase.
            if ((Int32)ctlTipoTramite.Tag == 55 || (Int32)ctlTipoTramite.Tag == 59)
            {
                // For procedure tags 55 and 59, these four siglas are refused with a message
                // naming the procedure. The texts are cleared and the method returns before the
                // new quality is stored.
                if (calidad.Sigla == "SUS" || calidad.Sigla == "PMT" || calidad.Sigla == "AIM" || calidad.Sigla == "AIA")
                {
                    string vTipTram = "";
                    if ((Int32)ctlTipoTramite.Tag == 55)
                    {
                        vTipTram = "'SOLICITUD DE VISA'";
                    }
                    if ((Int32)ctlTipoTramite.Tag == 59)
                    {
                        vTipTram = "'CAMBIO DE CLASE DE VISA'";
                    }
                    MessageBox.Show("No se puede realizar el trámite de " + vTipTram + " con la calidad migratoria de '" + calidad.Descripcion.Trim() + "'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlCodCalmigNueva.Text = "";
                    ctlCalMigNueva.Text = "";
                    return;
                }
            }

            ctlCodCalmigNueva.Text = calidad.Sigla;
            // RegistrarEvaluacionTramite later reads this Tag as the quality id.
            ctlCodCalmigNueva.Tag = calidad.IdCalidad;
            ctlCalMigNueva.Text = calidad.Descripcion;

            //verificar permiso de atender trámites de refugiados vulnerables
            if ((Int32)ctlTipoTramite.Tag == 58 && Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REG_TRAM_INM_VULNERABLES", false, true))
            {
                if (Globales.ServicioRemoto.ValidarExoPagTramVulnerCalidadMigratoria(ctlCodCalmigNueva.Text.Trim()) != 0)
                    ctlExonerarDerechoPago.Enabled = true;
                else
                {
                    ctlExonerarDerechoPago.Checked = false;
                    ctlExonerarDerechoPago.Enabled = false;
                }
            }
        }

        private void cmdTipoCalidadSolicVisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmdTipoCalidadSolicVisa.SelectedItem.ToString())
            {
                case "T":
                    ctlDescTipoCal.Text = "TEMPORAL";
                    cmdTipoCalidadSolicVisa.Tag = "T";
                    this.lblNombreTramite2.Visible = true;
                    this.cboCCMTramites.Visible = false;
                    break;
                case "R":
                    ctlDescTipoCal.Text = "RESIDENTE";
                    cmdTipoCalidadSolicVisa.Tag = "R";
                    // ctlCodCalmigNueva.Text is still the previous quality here, since it is
                    // cleared only after the switch. The CCM procedure combo replaces the label
                    // only for CCM with ESP.
                    if (this.ctlTipoTramite.Text == "CCM" && this.ctlCodCalmigNueva.Text == "ESP")
                    {
                        this.cboCCMTramites.Visible = true;
                        this.lblNombreTramite2.Visible = false;
                    }
                    else
                    {
                        this.lblNombreTramite2.Visible = true;
                        this.cboCCMTramites.Visible = false;
                    }
                    break;
                case "I":
                    ctlDescTipoCal.Text = "INMIGRANTE";
                    cmdTipoCalidadSolicVisa.Tag = "I";
                    this.lblNombreTramite2.Visible = true;
                    this.cboCCMTramites.Visible = false;
                    break;
            }

            ctlCodCalmigNueva.Text = "";
            ctlCalMigNueva.Text = "";

            // With a procedure number present, the procedure type comes from the saved procedure,
            // kept in m_tramiteInm3; otherwise it comes from ctlTipoTramite.Tag.
            if (lblNumTram.Text != "")
            {
                m_tramiteInm3 = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);

                //Verifico que no se pueda cambiar a inmigrantes a las visas ya emitidas anteriormente. Caso Igual a Solicitud de Visas.
                if (m_tramiteInm3.IdTipoTramite == 59 && cmdTipoCalidadSolicVisa.SelectedItem.ToString() == "I")
                {
                    // Setting SelectedIndex to 0 raises this handler again for the first item
                    // before the message is shown.
                    cmdTipoCalidadSolicVisa.SelectedIndex = 0;
                    MessageBox.Show("Elija otra Calidad Migratoria.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (m_tramiteInm3.IdTipoTramite == 55 && cmdTipoCalidadSolicVisa.SelectedItem.ToString() == "I")
                {
                    cmdTipoCalidadSolicVisa.SelectedIndex = 0;
                    MessageBox.Show("Elija otra Calidad Migratoria.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // Tag 0 means no procedure type is chosen yet, so the type checks are skipped.
                if ((int)ctlTipoTramite.Tag == 0) return;

                if ((int)ctlTipoTramite.Tag == 59 && cmdTipoCalidadSolicVisa.SelectedItem.ToString() == "I")
                {
                    cmdTipoCalidadSolicVisa.SelectedIndex = 0;
                    MessageBox.Show("Elija otra Calidad Migratoria.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if ((int)ctlTipoTramite.Tag == 55 && cmdTipoCalidadSolicVisa.SelectedItem.ToString() == "I")
                {
                    cmdTipoCalidadSolicVisa.SelectedIndex = 0;
                    MessageBox.Show("Elija otra Calidad Migratoria.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// Enter moves focus to the next control by sending a Tab key press.
        /// </summary>
        private void cmdTipoCalidadSolicVisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{tab}");
            }
        }

        #endregion
    }
}
