/*
 * Checks whether the current operator holds the permission code tied to the open procedure's type.
 * It also closes the manually handled types, sends the file to a reviewer drawn at random, and
 * moves the procedure to its next stage. Two permission checks share one type-to-code mapping. One
 * reads the type from the type control's Tag; the other reads it from a fresh server load of the
 * procedure, which also replaces m_tramiteInm. Sending for review creates a reviewer record first,
 * then detail rows keyed by the id it returns, and finally calls RegistrarEtapas. RegistrarEtapas
 * stores the procedure and current stage in the fields that ValidarEtapas reads, so those fields
 * must be set before validation runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        /// <summary>
        /// Returns true only when the current operator holds the permission code mapped to the type
        /// shown on the form. The type is taken from ctlTipoTramite.Tag, with no server read.
        /// Several types share one code, so granting it opens all of them: EDITAR_MODIFICACION_RCE
        /// covers three types, EDITAR_CANCELACIONRESID and EDITAR_REGULA_EXTR_INM two each, and
        /// TRAMITES_NO_SISTEM the five manual types.
        /// </summary>
        public bool RealizarTramUsua()
        {

            // The name label is the guard that a procedure is loaded; when it is empty the switch
            // is skipped and the method falls through to the final false.
            if (this.lblNombreTramite.Text.Length > 0)
            {
                // Convert.ToInt32 turns a null Tag into 0 instead of throwing; a Tag it cannot
                // convert throws out of the method, since there is no catch here.
                int _tiptramite = Convert.ToInt32(this.ctlTipoTramite.Tag);
                // The switch has no default, so a type without a case leaves it and reaches the
                // final false.
                switch (_tiptramite)
                {
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.CAMBIO_CONSULADO:
                        // Each case returns the result of the same check with the current
                        // operator's id; the last argument is false in every permission call of
                        // this file.
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CONSULADO", false))
                            return true;
                        else
                            return false;

                    // MOD_DATOS_RCE uses the same code as the two passport data types further
                    // down.
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.MOD_DATOS_RCE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_MODIFICACION_RCE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.PERMISOS_DE_VIAJE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_PERMISO_VIAJE", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.CERTIFICADO_VISA:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CERTIFICADO_VISA", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.SOLICITUD_VISA:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_SOL_VISA", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.PRORROGA_RESIDENTES:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_PRORROGARESIDEN", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.CAMBIO_CALIDAD_MIG_VISA_E:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CALIDAD_MIG", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.CAMBIO_CLASE_VISA:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CLASE_VISA", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.INSCRIP_CE_IRCE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_INSCRIPCION_IRCE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.DUPLICADO_CE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_DUPLICADO_CE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.EXONERACION_IMPUESTO_PTS_TAE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_EXO_TAE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.CANCELACION_POR_LICENCIA:
                        // CANCELACION_POR_LICENCIA shares EDITAR_CANCELACIONRESID with
                        // CANCELACIONRESID below.
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CANCELACIONRESID", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.TRASLADO_SELLOS:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_TRASLADO_SELLOS", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.COPIA_CERT_SOL_CE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "COP_CERT_CE", false))
                            return true;
                        else
                            return false;
                    //para los trámites que se realizan manualmente y se sacan sus atributos en este formulario
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.BECARIO:
                    // The five manual types fall through to one check on TRAMITES_NO_SISTEM;
                    // unlike RealizarAsocRetirBenef, no reminder is shown here.
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.HIJO_DE_PERUANO_POR_NATURALIZARSE:
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.HIJO_DE_PERUANO_NACIMIENTO_EXTRANJERIA:
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.REEMBOLSO_DERECHOS_DE_TRAMITE:
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.COPIA_CERT_ADMISIBILIDAD:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRAMITES_NO_SISTEM", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.PERMANENCIA_RES_CULT_CIEN_ART_DEP_IMPORTANCIA_NAC_INST_PERUANAS:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PER_MAS_183_DIAS_SPR", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.TEMP_PERMAN_VENEZUELA:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PER_TEMP_PERMAN_VENEZ", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.TEMP_PERMAN_EXT_HIJ_PER:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PER_TEMP_PERMAN_EXT_HIJ_PER", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.DUPLICADO_MIGRATORIO:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_DUPLICADO_CPTP", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.REGISTRO_PRORROGA_MRE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "REGISTRO_PRORROGA_MRE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.REGULARIZATIVA_INM:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_REGULA_EXTR_INM", false))
                            return true;
                        else
                            return false;
                    // REGULARIZATIVA_INM_ECE reuses the REGULARIZATIVA_INM code, so an operator
                    // allowed one is allowed the other.
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.REGULARIZATIVA_INM_ECE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_REGULA_EXTR_INM", false))
                            return true;
                        else
                            return false;

                    // Both passport data types reuse EDITAR_MODIFICACION_RCE, the code of
                    // MOD_DATOS_RCE.
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.MOD_DE_DATOS_EN_PASAPORTE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_MODIFICACION_RCE", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.MODIF_DATOS_EN_PASAPORTE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_MODIFICACION_RCE", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.CANCELACIONRESID:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CANCELACIONRESID", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.RENOVACION_CE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_RENOVACION_CE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.DUPLICADO_CARNET_PTP:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_DUPLICADO_CCPP", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.EXPEDICION_CE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_EXPEDICION_CE", false))
                            return true;
                        else
                            return false;
                }
            }
            // Reached only when the name label is empty or the type has no case; every matched
            // case has already returned.
            return false;
        }

        /// <summary>
        /// Same mapping as RealizarTramUsua, but the type comes from a server read of the procedure
        /// number. REGISTRO_PRORROGA_MRE, REGULARIZATIVA_INM, REGULARIZATIVA_INM_ECE and
        /// CANCELACIONRESID have no case here, so they give false whatever the operator's
        /// permissions. For the five manual types, a permitted operator first sees a reminder to do
        /// the procedure by hand.
        /// </summary>
        public bool RealizarAsocRetirBenef()
        {
            // Without a procedure number there is nothing to read, so false is returned without
            // calling the service.
            if (this.lblNumTram.Text.Length > 0)
            {
                // Replaces m_tramiteInm as a side effect even when the permission check then
                // fails, so later code on this form sees this record.
                this.m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(this.lblNumTram.Text, false);
                int _tiptramite = Convert.ToInt32(this.m_tramiteInm.IdTipoTramite);
                // No default case here either; unmatched types reach the final false.
                switch (_tiptramite)
                {
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.CAMBIO_CONSULADO:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CONSULADO", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.MOD_DATOS_RCE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_MODIFICACION_RCE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.PERMISOS_DE_VIAJE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_PERMISO_VIAJE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.CERTIFICADO_VISA:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CERTIFICADO_VISA", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.SOLICITUD_VISA:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_SOL_VISA", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.PRORROGA_RESIDENTES:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_PRORROGARESIDEN", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.CAMBIO_CALIDAD_MIG_VISA_E:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CALIDAD_MIG", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.CAMBIO_CLASE_VISA:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CLASE_VISA", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.INSCRIP_CE_IRCE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_INSCRIPCION_IRCE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.DUPLICADO_CE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_DUPLICADO_CE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.EXONERACION_IMPUESTO_PTS_TAE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_EXO_TAE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.CANCELACION_POR_LICENCIA:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CANCELACIONRESID", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.TRASLADO_SELLOS:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_TRASLADO_SELLOS", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.COPIA_CERT_SOL_CE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "COP_CERT_CE", false))
                            return true;
                        else
                            return false;
                    //para los trámites que se realizan manualmente y se sacan sus atributos en este formulario
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.BECARIO:
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.HIJO_DE_PERUANO_POR_NATURALIZARSE:
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.HIJO_DE_PERUANO_NACIMIENTO_EXTRANJERIA:
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.REEMBOLSO_DERECHOS_DE_TRAMITE:
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.COPIA_CERT_ADMISIBILIDAD:
                        // A denied operator gets false with no message; only a permitted one sees
                        // the reminder.
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRAMITES_NO_SISTEM", false))
                        {
                            // The dialog is modal, so true is returned only after the operator
                            // closes it.
                            MessageBox.Show("ANTES DE ASOCIAR O RETIRAR AL BENEFICIARIO VERIFIQUE QUE SE REALICE PRIMERO EL TRÁMITE DE FORMA MANUAL",
                                     "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return true;
                        }
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.PERMANENCIA_RES_CULT_CIEN_ART_DEP_IMPORTANCIA_NAC_INST_PERUANAS:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PER_MAS_183_DIAS_SPR", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.TEMP_PERMAN_VENEZUELA:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PER_TEMP_PERMAN_VENEZ", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.TEMP_PERMAN_EXT_HIJ_PER:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PER_TEMP_PERMAN_EXT_HIJ_PER", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.DUPLICADO_MIGRATORIO:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_DUPLICADO_CPTP", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.MOD_DE_DATOS_EN_PASAPORTE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_MODIFICACION_RCE", false))
                            return true;
                        else
                            return false;

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.MODIF_DATOS_EN_PASAPORTE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_MODIFICACION_RCE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.RENOVACION_CE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_RENOVACION_CE", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.DUPLICADO_CARNET_PTP:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_DUPLICADO_CCPP", false))
                            return true;
                        else
                            return false;
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.EXPEDICION_CE:
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_EXPEDICION_CE", false))
                            return true;
                        else
                            return false;

                }
            }

            // Reached for an empty procedure number or an unmatched type, including the four types
            // that have no case in this method.
            return false;
        }

        /// <summary>
        /// For the five manual types, closes the procedure in one pass: it finalizes the current
        /// stage, sets the current state to "A", runs the automatic culmination and tells the
        /// operator. Other types only refresh m_etapaActual and m_tramiteInm and show nothing. The
        /// method checks no permission itself.
        /// </summary>
        public void RealAsocTramiteNoSiste()
        {
            // Both a procedure number and the tramNS flag are needed; with either missing, no
            // field is refreshed and nothing is sent.
            if (this.lblNumTram.Text.Length > 0 && tramNS)
            {
                // The current stage is captured before the procedure is read, and this captured
                // stage is the one finalized below.
                m_etapaActual = EtapaActual();
                this.m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(this.lblNumTram.Text, false);
                int _tiptramite = Convert.ToInt32(this.m_tramiteInm.IdTipoTramite);
                // Only the manual types have a case; there is no default, so any other type ends
                // the method here.
                switch (_tiptramite)
                {

                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.BECARIO:
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.HIJO_DE_PERUANO_POR_NATURALIZARSE:
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.HIJO_DE_PERUANO_NACIMIENTO_EXTRANJERIA:
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.REEMBOLSO_DERECHOS_DE_TRAMITE:
                    case (int)Torbeto.Sim.Comun.Enumeracion.TipoTramite.COPIA_CERT_ADMISIBILIDAD:
                        // The three calls run in this fixed order and no result is read between
                        // them, so an exception partway leaves the earlier calls already sent.
                        Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);

                        // "A" is written as the current state, passing the type of the record just
                        // read.
                        Globales.ServicioRemoto.TramiteInmActualizarEstadoActual(this.lblNumTram.Text, "A", this.m_tramiteInm.IdTipoTramite);
                        Globales.ServicioRemoto.TramiteCulminarAutomatico(this.lblNumTram.Text);

                        // The approval message comes after all three calls, so it appears only if
                        // none of them threw.
                        MessageBox.Show("Trámite Aprobado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                }

            }

        }

        /// <summary>
        /// Sends the open procedure to one reviewer chosen at random from the logins in the
        /// REVIS_MPA_INM master parameter. It then records the pending requirements for that review
        /// and tries to register the procedure's next stage. The stage step runs even when no
        /// reviewer was found.
        /// </summary>
        private void cmdenviarrev_Click(object sender, EventArgs e)
        {
            // Treated as a comma-separated list of logins.
            string sListRevisor = Globales.ParametroMaestro["REVIS_MPA_INM"];

            // Entries are not trimmed, so each is compared exactly as it stands between the
            // commas.
            string[] sLoginSplit = sListRevisor.Split(',');

            List<Entidad.Usuario> listRevisor = new List<Entidad.Usuario>();

            // Each login is looked up in m_listaUsuario, and logins with no user there are
            // skipped. A login listed twice adds its user twice, which doubles that user's odds in
            // the draw below.
            for (int i = 0; i < sLoginSplit.Length; i++)
            {
                // A new matcher for each login keeps a single Login condition; reusing one would
                // keep adding conditions to the same list.
                MemberMatch<Entidad.Usuario> comparador = new MemberMatch<Entidad.Usuario>();
                string usuarioEnviar = sLoginSplit[i].ToString();
                comparador.FindClasses.Add(new FindClass("Login", usuarioEnviar, TipoComparacion.Igual));
                Entidad.Usuario us = m_listaUsuario.Find(comparador.Match);
                if (us != null)
                {
                    listRevisor.Add(us);
                }
            }

            // The direct cast unboxes the Tag, so the Tag must hold a boxed int; unlike
            // Convert.ToInt32, a null or other type throws here. The list is loaded before the
            // reviewer check, although only the branch with a reviewer uses it.
            colReqObligatorio = Globales.ServicioRemoto.ReqTramiteListarPorTipoTramite((int)ctlTipoTramite.Tag);
            // With no matching reviewer, no record is created and an error message is shown
            // instead.
            if (listRevisor.Count > 0)
            {
                Random random = new Random();
                int randomNumber = 0;
                // The upper bound of Random.Next is exclusive, so the draw is 1 to Count and the
                // index below subtracts 1. With three reviewers the draw is 1, 2 or 3, which picks
                // index 0, 1 or 2.
                randomNumber = random.Next(1, listRevisor.Count + 1);
                Entidad.ExpedienteRevisor expRev = new Entidad.ExpedienteRevisor();
                // The review is marked complete from the start when the type has no requirements,
                // because no detail rows will be created for it.
                expRev.bCompletado = colReqObligatorio.Count > 0 ? false : true;
                expRev.sNumeroTramite = lblNumTram.Text;
                expRev.nIdOperadorDesig = listRevisor[randomNumber - 1].IdOperador;
                expRev.idDependencia = Globales.DependenciaConfigurada;
                int idVerifExp;

                // The service returns the new review's id in idVerifExp, and every detail row
                // below links to it, so this call must come first.
                Globales.ServicioRemoto.ExpedienteAgregarRevisor(expRev, out idVerifExp);

                string EXO = "0";
                if (colReqObligatorio.Count > 0)
                {
                    List<Entidad.ExpedienteRevisorDetalle> vListExpRevDet = new List<Entidad.ExpedienteRevisorDetalle>();
                    Torbeto.Sim.Entidad.ExpedienteRevisorDetalle vExpRevDet;
                    foreach (Torbeto.Sim.Entidad.ReqTramite reqtram in colReqObligatorio)
                    {
                        // EXO is reset for each requirement so that an exemption of one
                        // requirement does not carry over to the next.
                        EXO = "0";
                        // When the payment exemption box is ticked, requirements 2 and 15 get no
                        // detail row. Every other requirement is added as not presented, with an
                        // empty note and opcion 1.
                        if (ctlExonerarDerechoPago.Checked == true && reqtram.IdRequisito == 2)
                        {
                            EXO = "1";
                        }
                        //Exonera la TASA DE COSTO ADMINISTRATIVO
                        if (ctlExonerarDerechoPago.Checked == true && reqtram.IdRequisito == 15)
                        {
                            EXO = "1";
                        }
                        if (EXO == "0")
                        {
                            vExpRevDet = new Entidad.ExpedienteRevisorDetalle();
                            vExpRevDet.bPresentado = false;
                            vExpRevDet.nIdRequisito = reqtram.IdRequisito;
                            vExpRevDet.nIdverifExp = idVerifExp;
                            vExpRevDet.sObservacion = "";
                            vExpRevDet.opcion = 1;
                            vListExpRevDet.Add(vExpRevDet);
                        }


                    }
                    // The rows are sent once as a batch. The list can be empty, for example when
                    // the only requirements are 2 and 15 and the exemption box is ticked.
                    Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(vListExpRevDet);
                }

                // The success message shows only after both inserts have returned without
                // throwing.
                MessageBox.Show("Se envio el trámite para su revisión ...!", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("No se ha asignado Verificadores en la dependencia ...!", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Focus moves to the associate button on both branches.
            this.cmdAsociar.Focus();

            #region Estadistica

            // The procedure is read again so that RegistrarEtapas works from the server record,
            // and the stage type comes from that record rather than from the Tag.
            Entidad.TramiteInm objTram = new Entidad.TramiteInm();
            objTram = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);
            // Runs whether or not a reviewer was assigned; RegistrarEtapas handles its own errors
            // and may ask the operator to confirm the next stage.
            RegistrarEtapas(objTram, EtapaActual(), objTram.IdTipoTramite);

            #endregion
        }

        /// <summary>
        /// Returns false, after telling the operator why, when the requested action may not go
        /// ahead for the stage held in the etapaActual field. With no current stage, or for "G" or
        /// any other code, it returns true; only "R", the code RegistrarEtapas passes, has rules.
        /// </summary>
        private bool ValidarEtapas(string v_estado)
        {
            try
            {
                if (this.etapaActual != null)
                {
                    switch (v_estado)
                    {
                        case "G":
                            break;
                        case "R":

                            // Example: if ID_ETAPA_MESA_PARTES equals the current stage's IdEtapa
                            // and that stage is "F", registration from this window is refused. The
                            // parameter is parsed on every call; a value Convert.ToInt32 cannot
                            // parse throws into the catch below.
                            if (Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_MESA_PARTES"]) == this.etapaActual.IdEtapa && this.etapaActual.Estado == "F")
                            {
                                MessageBox.Show("No se puede registrar la Etapa  " + this.etapaActual.NombreEtapa + " desde la ventanilla", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            }
                            else
                            {
                                // A stage still in "I" must be finalized first. RegistrarEtapas
                                // creates new stages in "I", so a second registration in a row is
                                // refused until the new stage is finalized.
                                if (this.etapaActual.Estado == "I")
                                {
                                    MessageBox.Show("La etapa Actual aún esta por finalizar, click en Aprobar y luego Registrar la etapa siguiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return false;
                                }
                            }

                            break;
                        default:
                            break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception goes to SimException.LanzarError, and if control comes back, false
                // is returned so the caller skips registration.
                SimException.LanzarError(ex);
                return false;
            }
        }

        /// <summary>
        /// Creates the stage that follows the current one in the type's sequence, in state "I". The
        /// arguments are written to the tramiteInm and etapaActual fields first because
        /// ValidarEtapas reads those fields, not parameters. Nothing is registered when the
        /// procedure is null, validation refuses, the type has no later stage, or the operator
        /// answers No.
        /// </summary>
        public void RegistrarEtapas(Entidad.TramiteInm _tramiteInm, Entidad.EtapaTramiteInm _etapaActual, int tipoTramite)
        {
            Entidad.EtapaTramiteInm objEtapaTramiteInm;
            try
            {
                // The fields are replaced even if validation then refuses, so they keep this
                // procedure and stage afterwards.
                tramiteInm = _tramiteInm;
                etapaActual = _etapaActual;

                if (this.tramiteInm != null)
                {
                    // Uses the "R" rules, which refuse while the current stage is still "I" or
                    // when it is the finalized front-desk stage.
                    if (!this.ValidarEtapas("R"))
                        return;

                    Entidad.EtapaTipoTramite objEtapaTipoTramiteNext = default(Entidad.EtapaTipoTramite);
                    // The next stage is looked up by procedure type and current stage id; a null
                    // result means there is no later stage, and the method ends silently.
                    objEtapaTipoTramiteNext = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, this.etapaActual.IdEtapa);
                    if (objEtapaTipoTramiteNext != null)
                    {
                        // MuestraMensaje decides whether the operator is asked; when it is false,
                        // the stage is registered without a prompt.
                        if (this.MuestraMensaje)
                        {
                            DialogResult RespuestaMensaje;
                            RespuestaMensaje = MessageBox.Show("¿ Desea Registrar la Etapa  " + objEtapaTipoTramiteNext.DescEtapa + " ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            // The DialogResult is compared by its enum name, so "Yes" matches
                            // DialogResult.Yes; the dialog offers only Yes and No.
                            if (Convert.ToString(RespuestaMensaje) == "Yes")
                            {
                                // The new stage takes the procedure number, the next stage id, the
                                // configured dependency and state "I". It copies IdGarante and
                                // IdRepresentante from the current stage and also passes the
                                // current stage's IdEtapa.
                                objEtapaTramiteInm = new Entidad.EtapaTramiteInm(this.tramiteInm.NumeroTramite, objEtapaTipoTramiteNext.IdEtapa, Globales.DependenciaConfigurada, null, "I", this.etapaActual.IdGarante, this.etapaActual.IdRepresentante, null, this.etapaActual.IdEtapa, "", true);
                                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(objEtapaTramiteInm);
                            }
                            else if (Convert.ToString(RespuestaMensaje) == "No")
                            {
                                return;
                            }
                        }
                        else if (!this.MuestraMensaje)
                        {
                            // Same record as the confirmed branch, built and sent without asking.
                            objEtapaTramiteInm = new Entidad.EtapaTramiteInm(this.tramiteInm.NumeroTramite, objEtapaTipoTramiteNext.IdEtapa, Globales.DependenciaConfigurada, null, "I", this.etapaActual.IdGarante, this.etapaActual.IdRepresentante, null, this.etapaActual.IdEtapa, "", true);
                            Globales.ServicioRemoto.EtapaTramiteInmRegistrar(objEtapaTramiteInm);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the service calls or from reading the fields end here, and
                // nothing further is registered.
                SimException.LanzarError(ex);
            }
        }
    }
}
