/*
 * Sends a clerk from the case-reception screen to the processing form for the case number shown in
 * lblNumTram. The click handler reads the case from the remote service into m_tramiteInm and
 * matches its type code against a fixed chain of branches. For the matched type it checks the
 * operator's permission key through Funciones.VerificaPermisoUsuario and, in most branches,
 * requires a linked person before it opens the matching form modally with the case number text.
 * Refusals go through two shared notices, AvisoRealizaTram and AvisoAsociTram, while types 62 and
 * 118 also require a fee receipt and type 55 reloads this screen's person grid and representative.
 * EtapaActual separately lists the case's stages and picks the current one, keeping both the list
 * and the chosen stage in form fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;
using System.Web;
using Microsoft.Office.Interop;
using System.Drawing.Imaging;
using DV1Generator;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Resources;
using iTextSharp.text;
using iTextSharp.text.pdf;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using NPOI.HSSF.UserModel;
using System.IO.Compression;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        #region Metodos

        /// <summary>
        /// Opens the processing form for the case number in lblNumTram, picking the form from the
        /// procedure type of the case as read from the server. Each branch checks the clerk's
        /// permission key first. Most branches also require a person linked to the case (IdPersona
        /// not Guid.Empty) before the form opens. Type 31 and type 43 open their forms with no
        /// person check. Types 59 and 55 differ in order or content, and those are noted at their
        /// own branches. A type that is not listed falls through to the final message that says it
        /// is not handled through case reception.
        /// </summary>
        private void cmdIRtram_Click(object sender, EventArgs e)
        {
            // An empty label means no case has been generated or looked up yet, so nothing is read
            // from the server and the clerk is asked to generate or find one first.
            if (lblNumTram.Text.Length > 0)
            {
                // This re-reads the case from the server on every click, so the type and linked
                // person used below are current even if the case changed after it was first
                // loaded. The result goes into m_tramiteInm, which EtapaActual and other members
                // of this form also read. No null check comes before its properties are used.
                m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text,false);
                // The branches compare IdTipoTramite against fixed type codes. Each code should
                // appear only once in the chain, because only the first match runs. The permission
                // key string passed to VerificaPermisoUsuario must match the key defined for that
                // operator's rights, or the clerk gets the not-authorized notice.
                if (m_tramiteInm.IdTipoTramite == 31)
                {
                    //Cambio de Consulado - Visa
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CONSULADO", false, true))
                    {
                        // This type opens its form without checking that a person is linked to the
                        // case.
                        FrmCambioConsuladoVisa frmCambioConsulado = new FrmCambioConsuladoVisa(lblNumTram.Text);
                        // ShowDialog is modal, so the handler waits here until the form closes.
                        // Its dialog result is not read, and nothing on this screen is reloaded
                        // afterwards.
                        frmCambioConsulado.ShowDialog();
                    }
                    else
                    {
                        // The not-authorized notice is the only result here. No form is opened and
                        // nothing on this screen changes.
                        AvisoRealizaTram();
                    }
                }
                else
                    if (m_tramiteInm.IdTipoTramite == 36)
                    {
                        //Modificacion de Datos RCE
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_MODIFICACION_RCE", false, true))
                        {
                            // Opening a data-modification form needs a person on the case. Without
                            // one the clerk is told to associate a beneficiary first.
                            if (m_tramiteInm.IdPersona != Guid.Empty)
                            {
                                // The form is given the label text, the same string used for the
                                // read at the top of the handler, not m_tramiteInm.NumeroTramite.
                                FrmTramModDatosRCE frmTraModDatosRCE = new FrmTramModDatosRCE(lblNumTram.Text);
                                // After this form closes, m_tramiteInm still holds the copy read
                                // before it opened. Only the next click reads the case again.
                                frmTraModDatosRCE.ShowDialog();
                            }
                            else
                            {
                                // This line is reached only after the permission check passed, so
                                // this notice goes to an authorized clerk whose case has no
                                // beneficiary yet.
                                AvisoAsociTram();
                            }
                        }
                        else
                        {
                            // The person test is nested inside the permission test, so a refused
                            // clerk sees only this notice, whether or not a person is linked.
                            AvisoRealizaTram();
                        }
                    }
                    else
                        if (m_tramiteInm.IdTipoTramite == 39)
                        {
                            //Permiso de Viaje
                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_PERMISO_VIAJE", false, true))
                            {
                                // Guid.Empty is the only value treated as "no person". Any other
                                // id passes this test and the form opens.
                                if (m_tramiteInm.IdPersona != Guid.Empty)
                                {
                                    // The travel-permit form receives the case number exactly as
                                    // the label shows it.
                                    FrmTramViajePermiso frmTramViajePermiso = new FrmTramViajePermiso(lblNumTram.Text);
                                    // Like the other branches except type 55, this one ends when
                                    // the modal form closes. The grid and labels of this screen
                                    // keep their earlier contents.
                                    frmTramViajePermiso.ShowDialog();
                                }
                                else
                                {
                                    // An authorized clerk on a type-39 case with no linked person
                                    // gets this warning, and no form is created.
                                    AvisoAsociTram();
                                }
                            }
                            else
                            {
                                // This notice is shown when the operator lacks the travel-permit
                                // key. The person test is never evaluated.
                                AvisoRealizaTram();
                            }
                        }
                        else
                            if (m_tramiteInm.IdTipoTramite == 43)
                            {
                                // Certifificado de Visa Transformable
                                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CERTIFICADO_VISA", false, true))
                                {
                                    // Like type 31, this type does not require a linked person
                                    // before its form opens.
                                    FrmCertificadoVisa frmCertificadoVisa = new FrmCertificadoVisa(lblNumTram.Text);
                                    // The certificate form opens even when IdPersona is
                                    // Guid.Empty, because no test of it runs on this path.
                                    frmCertificadoVisa.ShowDialog();
                                }
                                else
                                {
                                    // A refusal for type 43 ends the click with this notice alone.
                                    AvisoRealizaTram();
                                }

                            }
                            else
                                if (m_tramiteInm.IdTipoTramite == 55)
                                {
                                    // Type 55 is a visa request that can cover several people.
                                    // This is the only branch that refreshes this screen's own
                                    // grid and labels after the child form closes.
                                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_SOL_VISA", false, true))
                                    {
                                        // The visa-request form gets the label's case number. This
                                        // is the only branch with more statements after its
                                        // ShowDialog call.
                                        FrmVisaSolicitud frmVisaSolicitud = new FrmVisaSolicitud(lblNumTram.Text);
                                        // Everything below this call runs only after the clerk
                                        // closes the visa form, whatever the clerk did in it.
                                        frmVisaSolicitud.ShowDialog();
                                        // ShowDialog blocks until the visa form closes, so this
                                        // read returns the case with any changes that form saved,
                                        // such as the representative or the people added. The
                                        // fresh copy goes into tramiteInm, not m_tramiteInm, so
                                        // m_tramiteInm keeps the state from before the dialog
                                        // opened.
                                        tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);
                                        // representante is a form field. This reset and the read
                                        // further down replace whatever representative an earlier
                                        // type-55 click or case load left there.
                                        representante = null;
                                        // This placeholder Agregado is overwritten by the
                                        // AgregadoLeer call further down.
                                        representante = new Agregado();

                                        // This list is replaced outright by the service call
                                        // below. The two assignments before it do not affect the
                                        // result.
                                        v_listaPersona2 = null;
                                        v_listaPersona2 = new List<Persona>();
                                        // The list holds every person attached to this
                                        // multiple-person visa case. The count shown next to the
                                        // grid comes from it, so two attached people show "2". If
                                        // the service returned null, the Count call would throw.
                                        v_listaPersona2 = Globales.ServicioRemoto.PersonaListarPorNroTramiteVisaMultiple(tramiteInm.NumeroTramite);



                                        // Binding the new list replaces whatever the grid showed
                                        // for the case before.
                                        gvPersona.DataSource = v_listaPersona2;
                                        // The count label shows the list size as plain text. With
                                        // an empty list it shows "0".
                                        lblCantidadPersonas.Text = v_listaPersona2.Count.ToString();

                                        // The representative is read by the id on the refreshed
                                        // case. A case with no representative can come back null,
                                        // which the branch below handles.
                                        representante = Globales.ServicioRemoto.AgregadoLeer(tramiteInm.IdRepresentante);
                                        // Testing for null first keeps NombreRazon from being read
                                        // on a missing representative.
                                        if (representante != null)
                                        {
                                            // NombreRazon is the only representative field this
                                            // screen displays.
                                            lblNombreRepresentante.Text = representante.NombreRazon;
                                        }
                                        else
                                        {
                                            // The label is blanked so a representative's name from
                                            // an earlier case does not stay on screen.
                                            lblNombreRepresentante.Text = "";
                                        }

                                        // Only the visa-association panel is shown, and it is
                                        // disabled. The clerk can see the people linked by the
                                        // visa form but cannot edit the association from this
                                        // screen.
                                        pnAsociarPersonVisa.Visible = true;
                                        // The CCM association panel is hidden, so it cannot be
                                        // used while a type-55 case is shown.
                                        pnAsociarpersonCCM.Visible = false;
                                        pnAsociarPersonVisa.Enabled = false;
                                    }
                                    else
                                    {
                                        // On a refusal no refresh happens, so the grid, the count
                                        // and the representative label keep what they showed
                                        // before the click.
                                        AvisoRealizaTram();
                                    }
                                    // These two controls are disabled whether or not the clerk had
                                    // permission. After a type-55 click, modifying and assigning a
                                    // migratory status stay off on this screen.
                                    btnMOdificar.Enabled = false;
                                    // This handler never sets these two controls back to enabled.
                                    // After a type-55 click they stay disabled even if the clerk
                                    // later clicks for a case of another type.
                                    grupoAsignarCalidadMigratoria.Enabled = false;
                                }
                                else
                                    if (m_tramiteInm.IdTipoTramite == 56)
                                    {
                                        // Type 56 tests the permission key first and the person
                                        // second, the usual order in this chain.
                                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_PRORROGAPERMA", false, true))
                                        {
                                            // The extension form for type 56 opens only when a
                                            // person id is present on the case just read.
                                            if (m_tramiteInm.IdPersona != Guid.Empty)
                                            {
                                                // The form is built with the label's case number and
                                                // shown modally on the next line.
                                                FrmPermanenciaProrroga frmPermanenciaProrroga = new FrmPermanenciaProrroga(lblNumTram.Text);
                                                // Control returns here only after the extension form
                                                // is closed. The handler then ends without touching
                                                // this screen.
                                                frmPermanenciaProrroga.ShowDialog();
                                            }
                                            else
                                            {
                                                // Permission passed but no beneficiary is linked, so
                                                // the clerk is told to associate one first.
                                                AvisoAsociTram();
                                            }
                                        }
                                        else
                                        {
                                            // A clerk without the type-56 key sees only this
                                            // notice. The person test is skipped.
                                            AvisoRealizaTram();
                                        }
                                    }
                                    else
                                        if (m_tramiteInm.IdTipoTramite == 57)
                                        {
                                            // Type 57 has its own key, separate from the type-56
                                            // extension, so one operator may be allowed one
                                            // extension type and refused the other.
                                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_PRORROGARESIDEN", false, true))
                                            {
                                                // The same Guid.Empty test as the other person-bound
                                                // branches gates the residence-extension form.
                                                if (m_tramiteInm.IdPersona != Guid.Empty)
                                                {
                                                    // The residence-extension form receives the label
                                                    // text as its case number.
                                                    FrmProrrogaResidencia frmProrrogaResidencia = new FrmProrrogaResidencia(lblNumTram.Text);
                                                    // This modal call blocks until the clerk closes the
                                                    // residence-extension form.
                                                    frmProrrogaResidencia.ShowDialog();
                                                }
                                                else
                                                {
                                                    // This branch is reached only with the type-57
                                                    // permission granted and no linked person.
                                                    AvisoAsociTram();
                                                }
                                            }
                                            else
                                            {
                                                // The type-57 refusal ends the click here with the
                                                // not-authorized notice.
                                                AvisoRealizaTram();
                                            }
                                        }
                                        else
                                            if (m_tramiteInm.IdTipoTramite == 58)
                                            {
                                                // For type 58 the two controls after this block are
                                                // disabled on every path, including when permission
                                                // is refused or no person is linked.
                                                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CALIDAD_MIG", false, true))
                                                {
                                                    // The person test for type 58 runs only after the
                                                    // change-of-status key was granted.
                                                    if (m_tramiteInm.IdPersona != Guid.Empty)
                                                    {
                                                        // The change-of-status form receives the case number
                                                        // text from the label.
                                                        FrmCambioCalidadMigratoria frmCambioCM = new FrmCambioCalidadMigratoria(lblNumTram.Text);
                                                        // When this dialog returns, control falls through to
                                                        // the two lock statements after the if/else.
                                                        frmCambioCM.ShowDialog();
                                                    }
                                                    else
                                                    {
                                                        // Even on this path the modify button and the status
                                                        // group are disabled after the notice is shown.
                                                        AvisoAsociTram();
                                                    }
                                                }
                                                else
                                                {
                                                    // A refused clerk also ends with the modify button
                                                    // and the status group disabled.
                                                    AvisoRealizaTram();
                                                }
                                                // This lock runs after the change-of-status form
                                                // returns, or after either notice. Status changes
                                                // for this case then have to go through that form,
                                                // not this screen.
                                                btnMOdificar.Enabled = false;
                                                grupoAsignarCalidadMigratoria.Enabled = false;
                                            }
                                            else
                                                if (m_tramiteInm.IdTipoTramite == 59)
                                                {
                                                    //Cambio de Clase de Visa
                                                    if (m_tramiteInm.IdPersona != Guid.Empty)
                                                    {
                                                        // For type 59 the permission test sits inside the
                                                        // person test, the reverse of the other branches. A
                                                        // clerk without the key on a case with no person
                                                        // sees the beneficiary notice. The not-authorized
                                                        // notice appears only after a person has been
                                                        // linked.
                                                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CAMBIO_CLASE_VISA", false, true))
                                                        {
                                                            FrmCambioClaseVisa frmCambioClaseVisa = new FrmCambioClaseVisa(lblNumTram.Text);
                                                            // As in most branches, nothing is reloaded on this
                                                            // screen after the change-of-class form closes.
                                                            frmCambioClaseVisa.ShowDialog();
                                                        }
                                                        else
                                                        {
                                                            // This notice is reached only when a person is
                                                            // linked and the change-of-class key is missing.
                                                            AvisoRealizaTram();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The beneficiary notice is shown here before any
                                                        // permission check, whatever rights the clerk has.
                                                        AvisoAsociTram();
                                                    }
                                                }
                                                else
                                                    if (m_tramiteInm.IdTipoTramite == 62)
                                                    {
                                                        // Type 62 registration requires a fee receipt before
                                                        // the card form opens, unless the case has a fee
                                                        // exemption or the person's migratory status is in
                                                        // the exempt set below.
                                                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_INSCRIPCION_IRCE", false, true))
                                                        {
                                                            // The exemption and receipt lookups run only after a
                                                            // person is confirmed, so no fee-related remote call
                                                            // is made for an unlinked case.
                                                            if (m_tramiteInm.IdPersona != Guid.Empty)
                                                            {
                                                                // These fresh instances are never read as created.
                                                                // The service calls below replace them.
                                                                ExoPagTramVulner vulneabilidad = new ExoPagTramVulner();
                                                                // When the receipt check is skipped, pago keeps this
                                                                // empty instance, but nothing reads it after that.
                                                                Pagos pago = new Pagos();
                                                                // A non-null record means a fee exemption is
                                                                // registered for this case number, and that alone
                                                                // skips the receipt check.
                                                                vulneabilidad = Globales.ServicioRemoto.LeerExoDerPagTram(lblNumTram.Text);
                                                                // The receipt is required only when there is no
                                                                // exemption, the status id is not one of the listed
                                                                // exempt ids, and the status abbreviation is not
                                                                // "HUM". m_persona is a form field that this method
                                                                // does not load. It has to hold the case's person
                                                                // before the click, or the wrong status is tested.
                                                                // The IdTipoTramite test repeats the branch
                                                                // condition and is always true here. Because &&
                                                                // short-circuits, the remote CalidadMigratoriaLeer
                                                                // call runs only when none of the id tests has
                                                                // already made the condition false.
                                                                if (vulneabilidad == null && m_tramiteInm.IdTipoTramite == 62 && m_persona.IdCalidad != 189 && m_persona.IdCalidad != 215 && m_persona.IdCalidad != 275 &&
                                                                    m_persona.IdCalidad != 276 && m_persona.IdCalidad != 277 && m_persona.IdCalidad != 278 && m_persona.IdCalidad != 294 && m_persona.IdCalidad != 295 &&
                                                                    Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla != "HUM")
                                                                {
                                                                    // The receipt is looked up by case number and the
                                                                    // fee code "1872", which applies to this type. Type
                                                                    // 118 uses "1019". A null result means no receipt is
                                                                    // registered under that code.
                                                                    pago = Globales.ServicioRemoto.PagosLeer(m_tramiteInm.NumeroTramite, "1872");
                                                                    // Only a null result blocks the form. Any Pagos
                                                                    // record returned, whatever its contents, counts as
                                                                    // a registered receipt.
                                                                    if (pago == null)
                                                                    {
                                                                        // The message names the case from
                                                                        // m_tramiteInm.NumeroTramite. It is modal, so the
                                                                        // return below runs only after the clerk dismisses
                                                                        // it.
                                                                        MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + m_tramiteInm.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                        // The early return leaves the method without opening
                                                                        // the form, so the card and record cannot be printed
                                                                        // from this path until a receipt is registered.
                                                                        return;
                                                                    }
                                                                }

                                                                // This line is reached when the person check passed
                                                                // and either no receipt was needed or one was found.
                                                                FrmIRCE airce = new FrmIRCE(lblNumTram.Text);
                                                                // The registration form is modal, and after it
                                                                // closes the handler ends without reloading this
                                                                // screen.
                                                                airce.ShowDialog();
                                                            }
                                                            else
                                                            {
                                                                // With no person linked, neither the exemption nor
                                                                // the receipt is looked up, and this warning is the
                                                                // only result.
                                                                AvisoAsociTram();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A clerk without the registration key gets this
                                                            // notice before any fee check.
                                                            AvisoRealizaTram();
                                                        }
                                                    }
                                                    else
                                                        if (m_tramiteInm.IdTipoTramite == 64)
                                                        {
                                                            //Duplicado de CE
                                                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_DUPLICADO_CE", false, true))
                                                            {
                                                                // The type-64 duplicate form needs a linked person,
                                                                // tested after the key check on the line above.
                                                                if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                {
                                                                    // The duplicate form is built with the label's case
                                                                    // number.
                                                                    FrmDuplicadoCE frmDuplicadoCE = new FrmDuplicadoCE(lblNumTram.Text);
                                                                    // The handler waits here until the duplicate form
                                                                    // closes, then ends.
                                                                    frmDuplicadoCE.ShowDialog();
                                                                }
                                                                else
                                                                {
                                                                    // An authorized clerk on an unlinked type-64 case is
                                                                    // told to associate a beneficiary.
                                                                    AvisoAsociTram();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Without the duplicate key the clerk sees only this
                                                                // notice.
                                                                AvisoRealizaTram();
                                                            }
                                                        }
                                                        else
                                                            if (m_tramiteInm.IdTipoTramite == 65)
                                                            {
                                                                //Exoneración de TAE
                                                                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_EXO_TAE", false, true))
                                                                {
                                                                    // The type-65 form is gated on a linked person, like
                                                                    // most branches in this chain.
                                                                    if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                    {
                                                                        // The exoneration form receives the label text as
                                                                        // its case number.
                                                                        FrmExoneracionTAE frmExTAE = new FrmExoneracionTAE(lblNumTram.Text);
                                                                        // This modal dialog is the last step of the type-65
                                                                        // path when all checks pass.
                                                                        frmExTAE.ShowDialog();
                                                                    }
                                                                    else
                                                                    {
                                                                        // The type-65 beneficiary notice is shown only when
                                                                        // the key was granted.
                                                                        AvisoAsociTram();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // A refusal of the type-65 key skips the person test
                                                                    // and shows this notice.
                                                                    AvisoRealizaTram();
                                                                }
                                                            }
                                                            else
                                                                if (m_tramiteInm.IdTipoTramite == 66)
                                                                {
                                                                    //Cancelación de Residencia
                                                                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CANCELACIONRESID", false, true))
                                                                    {
                                                                        // Cancellation of residence for type 66 requires a
                                                                        // linked person before the shared form opens.
                                                                        if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                        {
                                                                            // The type code is passed as text so the shared
                                                                            // cancellation form can tell ordinary residence (66)
                                                                            // from the humanitarian type (116). Both use the
                                                                            // same permission key.
                                                                            string tipo = m_tramiteInm.IdTipoTramite.ToString();
                                                                            // The second argument is that text, so on this
                                                                            // branch it is always "66".
                                                                            FrmResidenciaCancelacion frmResidenciaCancelacion = new FrmResidenciaCancelacion(lblNumTram.Text, tipo);
                                                                            // Once the cancellation dialog closes, the handler
                                                                            // ends with no further changes to this screen.
                                                                            frmResidenciaCancelacion.ShowDialog();
                                                                        }
                                                                        else
                                                                        {
                                                                            // Permission passed for type 66, but no person is
                                                                            // linked, so the clerk is asked to associate one.
                                                                            AvisoAsociTram();
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Type 66 is refused when the clerk lacks the
                                                                        // cancellation key.
                                                                        AvisoRealizaTram();
                                                                    }
                                                                }
                                                                else
                                                                    if (m_tramiteInm.IdTipoTramite == 116)
                                                                    {
                                                                        //Cancelación de Residencia Humanitarias
                                                                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_CANCELACIONRESID", false, true))
                                                                        {
                                                                            // The humanitarian cancellation follows the same
                                                                            // person rule as type 66.
                                                                            if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                            {
                                                                                // Same as type 66: the shared cancellation form
                                                                                // receives "116" as its mode.
                                                                                string tipo = m_tramiteInm.IdTipoTramite.ToString();
                                                                                // Here the second argument is always "116", because
                                                                                // only that code reaches this branch.
                                                                                FrmResidenciaCancelacion frmResidenciaCancelacion = new FrmResidenciaCancelacion(lblNumTram.Text, tipo);
                                                                                // The same cancellation form class is shown modally,
                                                                                // this time in its "116" mode.
                                                                                frmResidenciaCancelacion.ShowDialog();
                                                                            }
                                                                            else
                                                                            {
                                                                                // An unlinked type-116 case gets the beneficiary
                                                                                // warning.
                                                                                AvisoAsociTram();
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // The humanitarian cancellation refusal uses the
                                                                            // same key as type 66, so a clerk refused here is
                                                                            // refused there as well.
                                                                            AvisoRealizaTram();
                                                                        }
                                                                    }
                                                                    else
                                                                        if (m_tramiteInm.IdTipoTramite == 67)
                                                                        {
                                                                            //Endoso de Sellos o Traslado de Sello
                                                                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_TRASLADO_SELLOS", false, true))
                                                                            {
                                                                                // Type 67 checks for a linked person only after the
                                                                                // stamp-transfer key has been granted.
                                                                                if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                {
                                                                                    // The stamp-transfer form receives the case number
                                                                                    // from the label.
                                                                                    FrmTrasladoSellos frmTrasladoSello = new FrmTrasladoSellos(lblNumTram.Text);
                                                                                    // Control returns after the stamp-transfer form is
                                                                                    // closed, and the handler ends.
                                                                                    frmTrasladoSello.ShowDialog();
                                                                                }
                                                                                else
                                                                                {
                                                                                    // This warning covers an authorized type-67 case
                                                                                    // with no beneficiary.
                                                                                    AvisoAsociTram();
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // A clerk without the type-67 key gets this notice.
                                                                                AvisoRealizaTram();
                                                                            }
                                                                        }
                                                                        else
                                                                            if (m_tramiteInm.IdTipoTramite == 97)
                                                                            {
                                                                                //Endoso de Sellos Turista
                                                                                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_TRASLADO_SELLOS_TURIS", false, true))
                                                                                {
                                                                                    // Type 97 uses its own key, distinct from type 67,
                                                                                    // even though both concern stamps. The person test
                                                                                    // follows the same pattern.
                                                                                    if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                    {
                                                                                        // The tourist stamp form, a different class from the
                                                                                        // type-67 form, receives the label's case number.
                                                                                        FrmTrasladoSellosTurista frmTrasladoSelloTuris = new FrmTrasladoSellosTurista(lblNumTram.Text);
                                                                                        // The tourist stamp dialog blocks until it is
                                                                                        // closed.
                                                                                        frmTrasladoSelloTuris.ShowDialog();
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // The beneficiary notice for an unlinked type-97
                                                                                        // case.
                                                                                        AvisoAsociTram();
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // A refusal of the tourist stamp key ends here.
                                                                                    AvisoRealizaTram();
                                                                                }
                                                                            }
                                                                            else
                                                                                if (m_tramiteInm.IdTipoTramite == 70)
                                                                                {
                                                                                    //Copia Certificada CE
                                                                                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "COP_CERT_CE", false, true))
                                                                                    {
                                                                                        // The certified-copy branch for type 70 checks key
                                                                                        // "COP_CERT_CE" and then requires a person.
                                                                                        if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                        {
                                                                                            // The certified-copy form receives the case number
                                                                                            // text.
                                                                                            FrmCopiaCertificadaCE frmCCE = new FrmCopiaCertificadaCE(lblNumTram.Text);
                                                                                            // After the certified-copy form closes, the click is
                                                                                            // finished.
                                                                                            frmCCE.ShowDialog();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // An authorized type-70 case with no person ends
                                                                                            // with this warning.
                                                                                            AvisoAsociTram();
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // A clerk without "COP_CERT_CE" sees this notice and
                                                                                        // no form.
                                                                                        AvisoRealizaTram();
                                                                                    }
                                                                                }
                                                                                else
                                                                                    if (m_tramiteInm.IdTipoTramite == 81 || m_tramiteInm.IdTipoTramite == 82 || m_tramiteInm.IdTipoTramite == 83 || m_tramiteInm.IdTipoTramite == 84 || m_tramiteInm.IdTipoTramite == 68)
                                                                                    {
                                                                                        //Certificados DGSC
                                                                                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "TRAMITES_NO_SISTEM", false, true))
                                                                                        {
                                                                                            // Codes 68, 81, 82, 83 and 84 share one branch and
                                                                                            // one key, "TRAMITES_NO_SISTEM". The person test
                                                                                            // still runs even though no form follows.
                                                                                            if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                            {
                                                                                                // No form opens for these five codes. For example,
                                                                                                // an authorized clerk on a linked type-83 case gets
                                                                                                // only this message with the error icon, and the
                                                                                                // handler ends.
                                                                                                MessageBox.Show("Este Tipo de Trámite se realiza de Forma Manual", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // Even for these manual types the clerk is told to
                                                                                                // link a beneficiary first if none is linked.
                                                                                                AvisoAsociTram();
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Without "TRAMITES_NO_SISTEM" the clerk is told
                                                                                            // they are not authorized, rather than that the type
                                                                                            // is handled manually.
                                                                                            AvisoRealizaTram();
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                        if (m_tramiteInm.IdTipoTramite == 89)
                                                                                        {
                                                                                            //Permiso mayor de 183 dias sin PR
                                                                                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PER_MAS_183_DIAS_SPR", false, true))
                                                                                            {
                                                                                                // The type-89 permit requires a linked person after
                                                                                                // the "PER_MAS_183_DIAS_SPR" key passes.
                                                                                                if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                {
                                                                                                    // The 183-day permit form receives the label's case
                                                                                                    // number.
                                                                                                    FrmPermisoMasde183diasSinPR frmPermisoMasd183 = new FrmPermisoMasde183diasSinPR(lblNumTram.Text);
                                                                                                    // The handler waits on this modal form and ends once
                                                                                                    // it closes.
                                                                                                    frmPermisoMasd183.ShowDialog();
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // An unlinked type-89 case gets the beneficiary
                                                                                                    // warning.
                                                                                                    AvisoAsociTram();
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // This notice is shown when the 183-day permit key
                                                                                                // is missing.
                                                                                                AvisoRealizaTram();
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                            if (m_tramiteInm.IdTipoTramite == 92)
                                                                                            {
                                                                                                //Permiso Temporal de Permanencia Venezolanos
                                                                                                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PER_TEMP_PERMAN_VENEZ", false, true))
                                                                                                {
                                                                                                    // Type 92 is gated on key "PER_TEMP_PERMAN_VENEZ"
                                                                                                    // and then on a linked person.
                                                                                                    if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                    {
                                                                                                        // The type-92 temporary-stay form is built with the
                                                                                                        // case number text.
                                                                                                        FrmPermTempPermVen frmTemPer = new FrmPermTempPermVen(lblNumTram.Text);
                                                                                                        // The type-92 dialog is modal, and nothing on this
                                                                                                        // screen changes after it.
                                                                                                        frmTemPer.ShowDialog();
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Beneficiary warning for an authorized type-92 case
                                                                                                        // with no person.
                                                                                                        AvisoAsociTram();
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // A refusal of the type-92 key ends the click here.
                                                                                                    AvisoRealizaTram();
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                                if (m_tramiteInm.IdTipoTramite == 93)
                                                                                                {
                                                                                                    //Permiso Temporal de Permanencia Extranjero Hijo de Peruano
                                                                                                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PER_TEMP_PERMAN_EXT_HIJ_PER", false, true))
                                                                                                    {
                                                                                                        // Type 93 has its own key,
                                                                                                        // "PER_TEMP_PERMAN_EXT_HIJ_PER", separate from type
                                                                                                        // 92, followed by the person test.
                                                                                                        if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                        {
                                                                                                            // The type-93 form class differs from the type-92
                                                                                                            // one, though both take only the case number.
                                                                                                            FrmPermTempPermEHP frmTemPerFamVe = new FrmPermTempPermEHP(lblNumTram.Text);
                                                                                                            // The handler resumes after this form closes and
                                                                                                            // then returns.
                                                                                                            frmTemPerFamVe.ShowDialog();
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // An unlinked type-93 case ends with this warning.
                                                                                                            AvisoAsociTram();
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // This notice covers a missing type-93 key.
                                                                                                        AvisoRealizaTram();
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                    if (m_tramiteInm.IdTipoTramite == 95)
                                                                                                    {
                                                                                                        //Duplicado de CPTP
                                                                                                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_DUPLICADO_CPTP", false, true))
                                                                                                        {
                                                                                                            // The type-95 duplicate needs a linked person once
                                                                                                            // the key has passed.
                                                                                                            if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                            {
                                                                                                                // The type-95 duplicate form receives the label text
                                                                                                                // as its case number.
                                                                                                                FrmDuplicadoCPTP frmDuplicadoCPTP = new FrmDuplicadoCPTP(lblNumTram.Text);
                                                                                                                // This modal dialog completes the type-95 path.
                                                                                                                frmDuplicadoCPTP.ShowDialog();
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // Beneficiary warning for an authorized type-95
                                                                                                                // case.
                                                                                                                AvisoAsociTram();
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // A refusal of the type-95 duplicate key ends here.
                                                                                                            AvisoRealizaTram();
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                        if (m_tramiteInm.IdTipoTramite == 101)
                                                                                                        {
                                                                                                            //Solicitud de Prórroga de Residencia por razones humanitaria o de fuerza mayor
                                                                                                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_PRORROGA_MRE", false, true))
                                                                                                            {
                                                                                                                // Type 101, checked with key "EDITAR_PRORROGA_MRE",
                                                                                                                // also needs a linked person.
                                                                                                                if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                                {
                                                                                                                    // The type-101 extension form receives the case
                                                                                                                    // number text from the label.
                                                                                                                    FrmHumanitariaProrroga frmHPR = new FrmHumanitariaProrroga(lblNumTram.Text);
                                                                                                                    // The handler blocks until the type-101 form is
                                                                                                                    // closed.
                                                                                                                    frmHPR.ShowDialog();
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // An authorized type-101 case without a person gets
                                                                                                                    // this warning.
                                                                                                                    AvisoAsociTram();
                                                                                                                }
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // Without the type-101 key the clerk sees only the
                                                                                                                // not-authorized notice.
                                                                                                                AvisoRealizaTram();
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                            if (m_tramiteInm.IdTipoTramite == 113)
                                                                                                            {
                                                                                                                //Regularización Migratorio Extraordinario
                                                                                                                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_REGULA_EXTR_INM", false, true))
                                                                                                                {
                                                                                                                    // Type 113 requires a linked person after the
                                                                                                                    // "EDITAR_REGULA_EXTR_INM" key passes.
                                                                                                                    if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                                    {
                                                                                                                        // The regularization form receives the label's case
                                                                                                                        // number.
                                                                                                                        FrmRegularizacionMigratoriaEx frmRME = new FrmRegularizacionMigratoriaEx(lblNumTram.Text);
                                                                                                                        // After the regularization dialog closes, the
                                                                                                                        // handler ends.
                                                                                                                        frmRME.ShowDialog();
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        // Beneficiary warning for an authorized, unlinked
                                                                                                                        // type-113 case.
                                                                                                                        AvisoAsociTram();
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // Refusing "EDITAR_REGULA_EXTR_INM" here also means
                                                                                                                    // type 126 will be refused for the same clerk.
                                                                                                                    AvisoRealizaTram();
                                                                                                                }
                                                                                                            }
                                                                                                            else
                                                                                                                if (m_tramiteInm.IdTipoTramite == 126)  //Permiso Temportal Permanencia
                                                                                                                {
                                                                                                                    // Type 126 uses the same permission key as type 113,
                                                                                                                    // so clerks allowed the extraordinary regularization
                                                                                                                    // can also process this permit.
                                                                                                                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_REGULA_EXTR_INM", false, true))
                                                                                                                    {
                                                                                                                        // As with type 113, a linked person is required
                                                                                                                        // before the type-126 form opens.
                                                                                                                        if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                                        {
                                                                                                                            // The type-126 temporary-stay form receives the case
                                                                                                                            // number text.
                                                                                                                            FrmPermisoTemporalPermanencia ptp = new FrmPermisoTemporalPermanencia(lblNumTram.Text);
                                                                                                                            // The type-126 dialog is the last step of this
                                                                                                                            // branch.
                                                                                                                            ptp.ShowDialog();
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            // An unlinked type-126 case ends with the
                                                                                                                            // beneficiary warning.
                                                                                                                            AvisoAsociTram();
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        // A clerk without "EDITAR_REGULA_EXTR_INM" is
                                                                                                                        // refused for type 126 as well.
                                                                                                                        AvisoRealizaTram();
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                    if (m_tramiteInm.IdTipoTramite == 110)
                                                                                                                    {
                                                                                                                        // Types 110 and 111 reuse the type-36 permission key
                                                                                                                        // but open separate forms.
                                                                                                                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_MODIFICACION_RCE", false, true))
                                                                                                                        {
                                                                                                                            // Type 110 needs a linked person before its form
                                                                                                                            // opens.
                                                                                                                            if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                                            {
                                                                                                                                // The type-110 form is a different class from the
                                                                                                                                // type-36 and type-111 forms, though all three take
                                                                                                                                // only the case number.
                                                                                                                                FrmTramModDatosSinDocRCE frmTModDatSinDoc = new FrmTramModDatosSinDocRCE(lblNumTram.Text);
                                                                                                                                // The handler waits for the type-110 form to close
                                                                                                                                // and then ends.
                                                                                                                                frmTModDatSinDoc.ShowDialog();
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                // Beneficiary warning for an authorized type-110
                                                                                                                                // case.
                                                                                                                                AvisoAsociTram();
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            // A clerk lacking "EDITAR_MODIFICACION_RCE" is
                                                                                                                            // refused for 36, 110 and 111 alike.
                                                                                                                            AvisoRealizaTram();
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else
                                                                                                                        if (m_tramiteInm.IdTipoTramite == 111)
                                                                                                                        {
                                                                                                                            // Type 111 checks the same key as types 36 and 110.
                                                                                                                            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_MODIFICACION_RCE", false, true))
                                                                                                                            {
                                                                                                                                // The type-111 form opens only with a linked person.
                                                                                                                                if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                                                {
                                                                                                                                    // The type-111 form receives the label's case
                                                                                                                                    // number.
                                                                                                                                    FrmTramModDatosConDocRCE frmTraModDatConDocRCE = new FrmTramModDatosConDocRCE(lblNumTram.Text);
                                                                                                                                    // After this modal dialog, no part of this screen is
                                                                                                                                    // reloaded.
                                                                                                                                    frmTraModDatConDocRCE.ShowDialog();
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    // An authorized type-111 case with no person gets
                                                                                                                                    // this warning.
                                                                                                                                    AvisoAsociTram();
                                                                                                                                }
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                // Refusal for type 111 under the shared modification
                                                                                                                                // key.
                                                                                                                                AvisoRealizaTram();
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else
                                                                                                                            if (m_tramiteInm.IdTipoTramite == 117)
                                                                                                                            {
                                                                                                                                // Type 117 renewal has its own key,
                                                                                                                                // "EDITAR_RENOVACION_CE", checked before the person
                                                                                                                                // test.
                                                                                                                                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_RENOVACION_CE", false, true))
                                                                                                                                {
                                                                                                                                    // The renewal form is gated on a linked person.
                                                                                                                                    if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                                                    {
                                                                                                                                        // The renewal form receives the case number text
                                                                                                                                        // from the label.
                                                                                                                                        FrmRenovacionCE frmRenovacionCE = new FrmRenovacionCE(lblNumTram.Text);
                                                                                                                                        // The handler waits here until the renewal form
                                                                                                                                        // closes.
                                                                                                                                        frmRenovacionCE.ShowDialog();
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                    {
                                                                                                                                        // Beneficiary warning for an authorized, unlinked
                                                                                                                                        // type-117 case.
                                                                                                                                        AvisoAsociTram();
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    // A clerk without the renewal key sees only this
                                                                                                                                    // notice.
                                                                                                                                    AvisoRealizaTram();
                                                                                                                                }
                                                                                                                            }
                                                                                                                            else
                                                                                                                                if (m_tramiteInm.IdTipoTramite == 122)
                                                                                                                                {
                                                                                                                                    // Type 122 checks "EDITAR_DUPLICADO_CCPP", a key
                                                                                                                                    // separate from the type-64 and type-95 duplicate
                                                                                                                                    // keys.
                                                                                                                                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_DUPLICADO_CCPP", false, true))
                                                                                                                                    {
                                                                                                                                        // The type-122 duplicate form needs a linked person.
                                                                                                                                        if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                                                        {
                                                                                                                                            // The type-122 duplicate form receives the label's
                                                                                                                                            // case number.
                                                                                                                                            FrmDuplicadoCCPP frmDccpp = new FrmDuplicadoCCPP(lblNumTram.Text);
                                                                                                                                            // This modal call ends the type-122 path.
                                                                                                                                            frmDccpp.ShowDialog();
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                        {
                                                                                                                                            // An unlinked type-122 case gets the beneficiary
                                                                                                                                            // warning.
                                                                                                                                            AvisoAsociTram();
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                    {
                                                                                                                                        // A refusal of the type-122 key ends here.
                                                                                                                                        AvisoRealizaTram();
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                else
                                                                                                                                    if (m_tramiteInm.IdTipoTramite == 118)
                                                                                                                                    {
                                                                                                                                        // Type 118 issuance uses the same receipt rule as
                                                                                                                                        // type 62: the same exemption lookup and the same
                                                                                                                                        // exempt status set, but fee code "1019".
                                                                                                                                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_EXPEDICION_CE", false, true))
                                                                                                                                        {
                                                                                                                                            // As in type 62, the fee lookups run only when a
                                                                                                                                            // person is linked.
                                                                                                                                            if (m_tramiteInm.IdPersona != Guid.Empty)
                                                                                                                                            {
                                                                                                                                                // This instance is discarded when the exemption
                                                                                                                                                // lookup two lines down assigns the service result.
                                                                                                                                                ExoPagTramVulner vulneabilidad = new ExoPagTramVulner();
                                                                                                                                                // pago keeps this empty instance when no receipt is
                                                                                                                                                // required, but nothing reads it afterwards.
                                                                                                                                                Pagos pago = new Pagos();
                                                                                                                                                // The exemption is looked up by the label's case
                                                                                                                                                // number, while the receipt below uses
                                                                                                                                                // m_tramiteInm.NumeroTramite.
                                                                                                                                                vulneabilidad = Globales.ServicioRemoto.LeerExoDerPagTram(lblNumTram.Text);
                                                                                                                                                // As in type 62, m_persona must already hold the
                                                                                                                                                // case's person. The repeated type test is always
                                                                                                                                                // true here.
                                                                                                                                                if (vulneabilidad == null && m_tramiteInm.IdTipoTramite == 118 && m_persona.IdCalidad != 189 && m_persona.IdCalidad != 215 && m_persona.IdCalidad != 275 &&
                                                                                                                                                     m_persona.IdCalidad != 276 && m_persona.IdCalidad != 277 && m_persona.IdCalidad != 278 && m_persona.IdCalidad != 294 && m_persona.IdCalidad != 295 &&
                                                                                                                                                     Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad).Sigla != "HUM")
                                                                                                                                                {
                                                                                                                                                    // Fee code "1019" is the only difference from the
                                                                                                                                                    // type-62 receipt lookup, which uses "1872".
                                                                                                                                                    pago = Globales.ServicioRemoto.PagosLeer(m_tramiteInm.NumeroTramite, "1019");
                                                                                                                                                    // As for type 62, only a null result blocks, and any
                                                                                                                                                    // returned record is taken as a receipt.
                                                                                                                                                    if (pago == null)
                                                                                                                                                    {
                                                                                                                                                        // The message and the return match type 62, so no
                                                                                                                                                        // issuance form opens without a receipt unless the
                                                                                                                                                        // case is exempt.
                                                                                                                                                        MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + m_tramiteInm.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                                                                                                        // The method exits before the issuance form is
                                                                                                                                                        // created, so the clerk stays on this screen.
                                                                                                                                                        return;
                                                                                                                                                    }
                                                                                                                                                }

                                                                                                                                                // This point is reached when the case is exempt, the
                                                                                                                                                // status is exempt, or a "1019" receipt was found.
                                                                                                                                                FrmExpedicionCE frmEXPCE = new FrmExpedicionCE(lblNumTram.Text);
                                                                                                                                                // The issuance dialog blocks until it is closed, and
                                                                                                                                                // the handler then ends.
                                                                                                                                                frmEXPCE.ShowDialog();
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                            {
                                                                                                                                                // An unlinked type-118 case gets this warning, and
                                                                                                                                                // no fee lookup is made.
                                                                                                                                                AvisoAsociTram();
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                        {
                                                                                                                                            // Without "EDITAR_EXPEDICION_CE" the clerk is
                                                                                                                                            // refused before any fee check.
                                                                                                                                            AvisoRealizaTram();
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                    {
                                                                                                                                        // This is reached for any type code not matched
                                                                                                                                        // above. Such types are processed directly and are
                                                                                                                                        // not handled from this reception screen.
                                                                                                                                        MessageBox.Show("Este Tipo de Trámite se hace Directo, No se hace a través de Recepción de Expedientes", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                                                                                    }
            }
            else
            {
                // No remote call is made on this path. The label's Length is tested, so even a
                // single space counts as a case number and would be sent to the service.
                MessageBox.Show("Primero Genere ó Busque un Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This notice is shared by every branch whose case has no person linked.
        /// </summary>
        public void AvisoAsociTram()
        {
            // The warning icon marks a missing link rather than a refusal, which uses the error
            // icon.
            MessageBox.Show("Debe Asociar el Trámite con un Beneficiario ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// This notice is shared by every branch where VerificaPermisoUsuario refuses the clerk.
        /// </summary>
        public void AvisoRealizaTram()
        {
            // The error icon and this text are the same for every permission key in the chain, so
            // the message does not say which key was missing.
            MessageBox.Show("Usted, NO está Autorizado para Realizar este Tipo de Trámite  ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Returns the case's current stage. It is the first stage with Estado "I" in the order the
        /// service lists them, or the last listed stage if none has that state. With stages [A, I,
        /// B], it returns the second one. With [A, B, C] and none in state "I", it returns C.
        /// </summary>
        private Torbeto.Sim.Entidad.EtapaTramiteInm EtapaActual()
        {
            // r is assigned on both the success and the error path before the single return at the
            // end.
            Torbeto.Sim.Entidad.EtapaTramiteInm r;

            // The try covers the service call, the null-sensitive Count and the loop, so any
            // exception among them reaches the catch.
            try
            {
                // The list is replaced by the service result on the next line, and the result is
                // also kept in m_listaEtapaTramite for the rest of the form.
                m_listaEtapaTramite = new List<Torbeto.Sim.Entidad.EtapaTramiteInm>();

                // If the service returned null, the Count test below would throw a
                // NullReferenceException, which the catch passes to SimException.LanzarError.
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(lblNumTram.Text);

                // For an empty list, etapaActual is not assigned in this call. It keeps whatever
                // an earlier call left there, which is then returned.
                if (m_listaEtapaTramite.Count > 0)
                {
                    // The loop only reads the list, so its order, as returned by the service,
                    // decides which "I" stage wins.
                    foreach (Torbeto.Sim.Entidad.EtapaTramiteInm item in m_listaEtapaTramite)
                    {
                        // String == in C# is an ordinal, case-sensitive comparison, so "i" does
                        // not match. A null Estado compares false without throwing.
                        if (item.Estado == "I")
                        {
                            // The matching stage is written to the etapaActual field, replacing
                            // the last-stage value that earlier iterations may have set.
                            etapaActual = item;
                            // Stopping at the first match means that with two "I" stages, such as
                            // [A, I1, I2], I1 is returned.
                            break;
                        }
                        else
                        {
                            // This assignment repeats for each non-"I" item, so if no item has
                            // state "I", the last stage in the list is what remains.
                            etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                        }
                    }
                }

                // The value comes from the etapaActual field, so a successful call also updates
                // that field for other members.
                r = etapaActual;

            }
            catch (Exception ex)
            {
                // The error is handed to SimException.LanzarError. The method returns null only if
                // that call does not throw, so callers must handle a null stage.
                SimException.LanzarError(ex);
                r = null;
            }

            // r is the chosen stage, the earlier etapaActual when the list was empty, or null
            // after an error that LanzarError did not rethrow.
            return r;
        }

        #endregion
    }
}
