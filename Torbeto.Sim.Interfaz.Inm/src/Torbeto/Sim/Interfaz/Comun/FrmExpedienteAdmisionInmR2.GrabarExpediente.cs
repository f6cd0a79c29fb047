/*
 * Builds an Expediente from the form's fields and saves it through Globales.ServicioRemoto,
 * choosing what to do from m_estado. The procedure type read from ctlTipoTramite.Tag picks the
 * area and prefix. The type's Colectivo flag then decides whether one beneficiary detail or the
 * BeneficiariosAgr list goes with the record. State "N" builds the payment list, checks any
 * fee-waiver document, registers the record and shows the generated procedure number. "R1" and
 * "R2" update an existing record and its beneficiary or payment, and "R3" syncs attached documents
 * and beneficiary status. Several checks show a message and return before anything is saved. A
 * save that runs to the end clears the form in state "N" and closes it in the other states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        /// <summary>
        /// Reads every value from form controls and form fields, so it must run only after the
        /// procedure type, dates and beneficiary data are filled in. Any early return leaves the
        /// form open and saves nothing from that point on.
        /// </summary>
        private void GrabarExpediente()
        {
            // Holds the Guid of the selected agregado, or null when m_agregado is not set. The
            // document id and number passed below follow the same null rule.
            Guid? vIdAgregado;

            if (m_agregado == null)
            {
                vIdAgregado = null;
            }
            else
            {
                vIdAgregado = m_agregado.IdAgregado;
            }

            // ctlTipoTramite.Tag must hold a boxed int, or the cast throws. The returned type's
            // Tipo picks between the two constructor blocks below, and it is checked again in
            // state "R2".
            TipoTramite tipotramite = Globales.ServicioRemoto.TipoTramiteLeer((int)ctlTipoTramite.Tag);

            // Type "I" takes the area id from the ID_AREA_INMIGRACION parameter with prefix "DI".
            // The boolean argument is true only when lblCant shows exactly "0". The expedient date
            // comes from ctlFecExp, and Convert.ToDateTime throws if that text is not a date.
            if (tipotramite.Tipo == "I")
            {

                //DNI->DI->Inmigracion
                m_expediente = new Expediente(0,
                                                        Globales.ParametroMaestro["ID_AREA_INMIGRACION"],
                                                        "DI",
                                                        (int)ctlTipoTramite.Tag,
                                                        Globales.DependenciaConfigurada,
                                                        vIdAgregado,
                                                        m_agregado == null ? null : m_agregado.IdDocumento,
                                                        m_agregado == null ? null : m_agregado.NumeroDoc,
                                                        Convert.ToDateTime(ctlFecExp.Text),
                                                        lblCant.Text == "0" ? true : false,
                                                        "I",
                                                        Globales.UsuarioActual.IdOperador,
                                                        null, true, ctlObservaciones.Text.Trim());

                // The registration timestamp comes from the admission date field, not from the
                // expedient date given to the constructor, so the two dates can differ.
                m_expediente.FechaHoraReg = Convert.ToDateTime(ctlFecAdmision.Text);
                m_expediente.Agregado = m_agregado;
            }

            // This block is independent of the "I" block and differs only in the area parameter
            // key and the "DNAC" prefix. A Tipo other than "I" or "T" leaves m_expediente holding
            // whatever it held before this call.
            if (tipotramite.Tipo == "T")
            {

                //DNI->DNAC->Inmigracion
                m_expediente = new Expediente(0,
                                                        Globales.ParametroMaestro["ID_AREA_NACIONALIZACION"],
                                                        "DNAC",
                                                        (int)ctlTipoTramite.Tag,
                                                        Globales.DependenciaConfigurada,
                                                        vIdAgregado,
                                                        m_agregado == null ? null : m_agregado.IdDocumento,
                                                        m_agregado == null ? null : m_agregado.NumeroDoc,
                                                        Convert.ToDateTime(ctlFecExp.Text),
                                                        lblCant.Text == "0" ? true : false,
                                                        "I",
                                                        Globales.UsuarioActual.IdOperador,
                                                        null, true, ctlObservaciones.Text.Trim());

                m_expediente.FechaHoraReg = Convert.ToDateTime(ctlFecAdmision.Text);
                m_expediente.Agregado = m_agregado;
            }

            DetalleExpediente detalleExpediente;

            // The Colectivo flag, looked up by the new expedient's type id, decides between a
            // single DetalleExpediente and the multi-beneficiary list.
            if (!(Globales.TipoTramiteMaestro[m_expediente.IdTipoTramite].Colectivo))
            {
                // A non-collective save stops here when a quality is entered in ctlCalMig but
                // ValidarDatosBenef returns false.
                if (ctlCalMig.Text != "" && !ValidarDatosBenef())
                {
                    MessageBox.Show("Para registrar requisitos por calidad es necesario agregar un beneficario", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Applies defaults for blank fields. The masked empty birth date "  /  /" becomes
                // fechaActu, a blank birthplace becomes "NNN", and a blank quality becomes id 1;
                // otherwise the id is converted from ctlCalMig.Tag. The document id comes from the
                // selected Documento item.
                detalleExpediente = new DetalleExpediente(null,
                                                                    ctlApellidoPaterno.Text,
                                                                    ctlApellidoMaterno.Text,
                                                                    ctlNombres.Text,
                                                                    ctlSexo.Text,
                                                                    ctlBenFechaNac.Text.Equals("  /  /") ? fechaActu : Convert.ToDateTime(ctlBenFechaNac.Text),
                                                                    ctlLugarNacimiento.Text == "" ? "NNN" : ctlLugarNacimiento.Text,
                                                                    ctlCalMig.Text == "" ? 1 : Convert.ToInt32(ctlCalMig.Tag),
                                                                    ((Documento)ctlTipoDocumento.SelectedItem).IdDocumento,
                                                                    ctlNumeroDocumento.Text == "" ? "" : ctlNumeroDocumento.Text,
                                                                    true);
                m_expediente.DetalleExpediente = detalleExpediente;
            }

            // modificacion para nuevos registros de extranjeria con varios beneficiarios
            else
            {
                // With no beneficiary list, a chosen quality blocks the save. If ValidarDatosBenef
                // returns true, the user is offered to add a beneficiary through cmdAgregar_Click,
                // which ends this call. Answering No, or a false result, continues without a
                // beneficiary list.
                if (BeneficiariosAgr == null)
                {
                    if (ctlCalMig.Text != "")
                    {
                        MessageBox.Show("Para registrar requisitos por calidad es necesario agregar un beneficario", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (ValidarDatosBenef())
                    {
                        if (MessageBox.Show("No se ha agregado ningun beneficiario. ¿Desea agregar  beneficario al expediente?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            cmdAgregar_Click(cmdAgregar, new EventArgs());
                            return;
                        }
                    }
                }
                else
                {
                    // Every beneficiary is given the same quality id, which overwrites any value
                    // it had. A blank ctlCalMig gives id 1.
                    foreach (DetalleExpediente beneficiario in BeneficiariosAgr)
                    {
                        beneficiario.IdCalidad = ctlCalMig.Text == "" ? 1 : Convert.ToInt32(ctlCalMig.Tag);
                    }
                    m_expediente.ListaDetalleExpediente = BeneficiariosAgr;
                }
            }

            // fin de modificacion para varios beneficiarios

            switch (m_estado)
            {
                // Registration of a new expedient: it builds the payments, validates any waiver,
                // registers, then refreshes the screen with the result.
                case "N":
                    // The payment list is recreated on each save attempt, so payments from an
                    // earlier attempt are never resent.
                    m_ListaPagos = new List<Pagos>();

                    // Types 45 and 101 skip payment building and the waiver checks entirely, so
                    // m_ListaPagos stays empty for them.
                    if ((int)ctlTipoTramite.Tag != 45 && (int)ctlTipoTramite.Tag != 101)
                    {
                        // Collects the fee templates that are turned into Pagos rows below.
                        List<PagoTramitePlantilla> ListPagosTramite = new List<PagoTramitePlantilla>();

                        // For CCM with quality R, new code ESP and the CCM combo visible, loaded
                        // receipts cause every initial template of the type to be used. Without
                        // receipts, and in every other case, only the single template in
                        // m_pagosTramiteMp is used.
                        if (ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP" && cboCCMTramites.Visible)
                        {
                            if (ListMaestraRecibos.Count > 0)
                            {
                                m_pagosTramiteMpList = Globales.ServicioRemoto.PagoTramitePlantillaListInicial((int)ctlTipoTramite.Tag);
                                foreach (PagoTramitePlantilla plantilla in m_pagosTramiteMpList)
                                {
                                    ListPagosTramite.Add(plantilla);
                                }
                            }
                            else
                                ListPagosTramite.Add(m_pagosTramiteMp);
                        }
                        else
                            ListPagosTramite.Add(m_pagosTramiteMp);

                        // A checked waiver replaces the bank and POS payment building. The checks
                        // below can stop the save before registration.
                        if (m_estado == "N" && ctlExonerarDerechoPago.Checked)
                        {
                            //Se registra en exonerados
                            objExoDerPagoTramite = new ExoPagTramVulner();
                            // The lookup object carries only the waiver document type and number.
                            // The full waiver record is built again after the checks, at
                            // registration time.
                            objExoDerPagoTramite.sTipoDoc = cboTipoDocExoneracion.SelectedValue.ToString();
                            objExoDerPagoTramite.sNumDoc = cboNumeroDocExoneracion.Text;


                            int resultado = 0;
                            int resulta; int Ressuul;
                            resulta = 0;
                            // A result of 1 means the document is already denied on another
                            // procedure. The save stops and controldocumentos is set; the message
                            // offers only an OK button.
                            resulta = Globales.ServicioRemoto.ValidarExistenciaDocumentoExoPagTramVulnerDenegado(objExoDerPagoTramite);

                            if (resulta == 1)
                            {
                                if (MessageBox.Show("Este documento de exoneración ya se encuentra denegado con otro trámite con el mismo número y tipo.", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                                {
                                    controldocumentos = true;
                                    return;
                                }

                            }

                            // Types 62 and 118 check against approved waiver documents, and all
                            // other types use the general existence check.
                            if ((int)ctlTipoTramite.Tag == 62 || (int)ctlTipoTramite.Tag == 118)
                            {
                                resultado = Globales.ServicioRemoto.ValidarExistenciaDocumentoExoPagTramVulnerAprobado(objExoDerPagoTramite);
                            }
                            else
                            {
                                resultado = Globales.ServicioRemoto.ValidarExistenciaDocumentoExoPagTramVulner(objExoDerPagoTramite);
                            }

                            // A document already in use while multi-use is unchecked is handled by
                            // type. For type 62 the save stops unless controlUsoCCMAprobados is
                            // set, and in that case the number combo is re-enabled and the save
                            // goes on. For other types the multi-use check decides: a result of 0
                            // stops the save.
                            if (resultado > 0 && !chbUsoMultiple.Checked)
                            {
                                if ((int)ctlTipoTramite.Tag == 62)
                                {
                                    if (!controlUsoCCMAprobados)
                                    {
                                        if (MessageBox.Show("Este documento de exoneración ya se encuentra asociado a otro trámite con el mismo número y tipo, " +
                                            "Para asociarlo debe buscarlo y seleccionarlo.", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        cboNumeroDocExoneracion.Enabled = true;
                                    }
                                }
                                else
                                {
                                    // Ressuul equal to 0 is the only case that blocks here. Any
                                    // other value lets the save continue with no further message.
                                    Ressuul = Globales.ServicioRemoto.ValidarExistenciaDocumentoExoPagTramVulnerMultiUso(objExoDerPagoTramite);
                                    if (Ressuul == 0)
                                    {
                                        if (MessageBox.Show("Este documento de exoneración ya se encuentra asociado a otro trámite con el mismo número y tipo.", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                                        {
                                            controldocumentos = true;
                                            return;
                                        }
                                    }
                                }
                            }

                            else
                            {
                                // Reached when the document is unused or multi-use is checked. A
                                // Multiple result of 0 re-enables the number combo and continues,
                                // and any other result stops the save with controldocumentos set.
                                int resultado2 = 0;
                                resultado2 = Globales.ServicioRemoto.ValidarExistenciaDocumentoExoPagTramVulnerMultiple(objExoDerPagoTramite);
                                if (resultado2 == 0)
                                {
                                    cboNumeroDocExoneracion.Enabled = true;
                                }
                                else
                                {
                                    if (MessageBox.Show("Este documento de exoneración ya se encuentra asociado a otro trámite con el mismo número y tipo.", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                                    {
                                        controldocumentos = true;
                                        return;
                                    }
                                }
                            }


                        }

                        //Para Banco
                        else if (rbtnBancoNacion.Checked && (int)ctlTipoTramite.Tag != 126)
                        {
                            // Each template of type M006 expands into one payment per loaded
                            // receipt, each with that receipt's own date, number, verifier and
                            // amount. For example, two receipts give two M006 rows, and with no
                            // receipts an M006 template adds nothing.
                            if (ListMaestraRecibos.Count > 0)
                            {
                                foreach (PagoTramitePlantilla pago in ListPagosTramite)
                                {
                                    if (pago.IdTipoPago == "M006")
                                    {
                                        foreach (ListRecibos derMig in ListMaestraRecibos)
                                        {
                                            Pagos ListaPagos = new Pagos(null, "M006", pago.IdMoneda,
                                                                            Convert.ToDateTime(derMig.FechaRecibo),
                                                                            derMig.NumRecibo, derMig.VeriRecibo,
                                                                            Convert.ToDecimal(derMig.monto));
                                            // Marks the row as Added so that the registration call
                                            // inserts it as new.
                                            ListaPagos.Estado = System.Data.DataRowState.Added;
                                            m_ListaPagos.Add(ListaPagos);
                                        }
                                    }
                                }
                            }

                            // Every other template gives exactly one payment, with the template's
                            // amount and the date from ctlFechaRecibo. The receipt number and
                            // verifier come from the first loaded CCM receipt when one exists, and
                            // from the form fields otherwise.
                            foreach (PagoTramitePlantilla pago in ListPagosTramite)
                            {
                                if (pago.IdTipoPago != "M006")
                                {
                                    //El tramite de ccm es igual lo hago aqui            
                                    if (ListMaestRecTramitCCM.Count > 0)
                                    {
                                        string NumRecibo = ListMaestRecTramitCCM[0].NumRecibo.ToString();
                                        string VeriRecibo = ListMaestRecTramitCCM[0].VeriRecibo.ToString();
                                        string monto = ListMaestRecTramitCCM[0].monto.ToString();
                                        Pagos ListaPagos = new Pagos(null, pago.IdTipoPago, pago.IdMoneda,
                                                    Convert.ToDateTime(ctlFechaRecibo.Text),
                                                    NumRecibo, VeriRecibo,
                                                    pago.Importe);
                                        ListaPagos.Estado = System.Data.DataRowState.Added;
                                        m_ListaPagos.Add(ListaPagos);
                                    }
                                    else
                                    {
                                        Pagos ListaPagos = new Pagos(null, pago.IdTipoPago, pago.IdMoneda,
                                                            Convert.ToDateTime(ctlFechaRecibo.Text),
                                                            ctlNumRecibo.Text, ctlVeriRecibo.Text,
                                                            pago.Importe);
                                        ListaPagos.Estado = System.Data.DataRowState.Added;
                                        m_ListaPagos.Add(ListaPagos);
                                    }
                                }
                            }



                        }
                        else if (rbtnPOS.Checked)
                        {
                            if (ListMaestraRecibos.Count > 0)
                            {
                                foreach (PagoTramitePlantilla pago in ListPagosTramite)
                                {
                                    if (pago.IdTipoPago == "M006")
                                    {
                                        foreach (ListRecibos derMig in ListMaestraRecibos)
                                        {
                                            Pagos ListaPagos = new Pagos(null, "M006", pago.IdMoneda,
                                                                            Convert.ToDateTime(derMig.FechaRecibo),
                                                                            derMig.NumRecibo, derMig.VeriRecibo,
                                                                            Convert.ToDecimal(derMig.monto));
                                            ListaPagos.Estado = System.Data.DataRowState.Added;
                                            m_ListaPagos.Add(ListaPagos);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    grabar();

                    // The delivery-appointment dependency is set after payment building and before
                    // any registration call that sends m_expediente.
                    m_expediente.IdDependenciaCitaEntrega = sIdDependenciaCitaEntrega;

                    // Marks the expedient complete only when gridTodos has as many rows as lista
                    // has items. Otherwise Completo keeps the value it already had.
                    if (gridTodos.RowCount == lista.Count)
                    {
                        m_expediente.Completo = true;
                    }

                    // vNumRecibo is true when the verifier field is not blank. It is passed only
                    // to the Registrar2SP variants, not to ExpedienteRegistrar.
                    bool vNumRecibo = false;
                    if (ctlVeriRecibo.Text.Trim() != "")
                    {
                        vNumRecibo = true;
                    }

                    //Grabo expediente

                    if (m_expediente.IdTipoTramite == 62 && (v_listaPersona2[0].IdCalidad == 189 || v_listaPersona2[0].IdCalidad == 215 || v_listaPersona2[0].IdCalidad == 275 || v_listaPersona2[0].IdCalidad == 276 || v_listaPersona2[0].IdCalidad == 277 || v_listaPersona2[0].IdCalidad == 278 || v_listaPersona2[0].IdCalidad == 294 || v_listaPersona2[0].IdCalidad == 295))
                    {
                        // Procedure 62 is registered here when the first person in v_listaPersona2
                        // has one of these status ids. Any other status takes the general
                        // registration below.
                        // Procedure 62 uses lExonerarDerechoPago for the waiver. The general
                        // branch below uses the checkbox state instead.
                        if (lExonerarDerechoPago)
                        {
                            // The waiver record takes the person from the first entry of
                            // v_listaPersona2, so that list must hold at least one person. Both
                            // dates use the current time. The attached file comes from the
                            // approved-CCM buffer when controlUsoCCMAprobados is set, and from
                            // xArchivoExoPago otherwise.
                            objExoDerPagoTramite = new ExoPagTramVulner();
                            objExoDerPagoTramite.uIdPersona = v_listaPersona2[0].IdPersona;
                            objExoDerPagoTramite.sNumeroTramite = m_expediente.NumeroTramite;
                            objExoDerPagoTramite.sTipoDoc = cboTipoDocExoneracion.SelectedValue.ToString();
                            objExoDerPagoTramite.sMotivo = cboMotivoExoneracion.Text;
                            objExoDerPagoTramite.sNumDoc = cboNumeroDocExoneracion.Text;
                            objExoDerPagoTramite.bActivo = true;
                            objExoDerPagoTramite.dFechaDoc = System.DateTime.Now;
                            objExoDerPagoTramite.sObservaciones = txtComentarioExoneracion.Text;
                            objExoDerPagoTramite.dFechaHoraAud = System.DateTime.Now;
                            if (controlUsoCCMAprobados)
                            {
                                objExoDerPagoTramite.archivoData = xArchivoExoPagoUsoCCMAprobados;
                            }
                            else
                            {
                                objExoDerPagoTramite.archivoData = xArchivoExoPago;
                            }

                            objExoDerPagoTramite.archivoNombre = txtNombreInformeExo.Text;
                            objExoDerPagoTramite.usoMultiple = chbUsoMultiple.Checked;
                            objExoDerPagoTramite.nIdTipoTramite = (int)ctlTipoTramite.Tag;

                            // The service returns the stored expedient, which replaces
                            // m_expediente. Every later step reads NumeroTramite from this
                            // returned object.
                            m_expediente = Globales.ServicioRemoto.ExpedienteRegistrar2SPConExoneracion(m_expediente, m_ListaPagos, lista, true, false, "", "DI", ctlDepOrigenCod.Tag.ToString().Trim(), vNumRecibo, objExoDerPagoTramite);

                        }
                        else
                        {
                            m_expediente = Globales.ServicioRemoto.ExpedienteRegistrar2SP(m_expediente, m_ListaPagos, lista, true, false, "", "DI", ctlDepOrigenCod.Tag.ToString().Trim(), vNumRecibo);
                        }
                    }
                    else if (m_expediente.IdTipoTramite == 92 && ctlVeriRecibo.Text == "") //BOLETO MERCOSUR
                    {
                        // Types 92, 93 and 101 use this path without a waiver only when the
                        // verifier field is blank. With a verifier entered they fall through to
                        // the general branch below.
                        m_expediente = Globales.ServicioRemoto.ExpedienteRegistrar2SP(m_expediente, m_ListaPagos, lista, true, false, "", "DI", ctlDepOrigenCod.Tag.ToString().Trim(), vNumRecibo);
                    }
                    else if (m_expediente.IdTipoTramite == 93 && ctlVeriRecibo.Text == "") //BOLETO MERCOSUR
                    {
                        m_expediente = Globales.ServicioRemoto.ExpedienteRegistrar2SP(m_expediente, m_ListaPagos, lista, true, false, "", "DI", ctlDepOrigenCod.Tag.ToString().Trim(), vNumRecibo);
                    }
                    else if (m_expediente.IdTipoTramite == 101 && ctlVeriRecibo.Text == "") //PLI 
                    {
                        m_expediente = Globales.ServicioRemoto.ExpedienteRegistrar2SP(m_expediente, m_ListaPagos, lista, true, false, "", "DI", ctlDepOrigenCod.Tag.ToString().Trim(), vNumRecibo);
                    }
                    else
                    {
                        // The general branch decides on the waiver from the checkbox, not from
                        // lExonerarDerechoPago. The person again comes from the first entry of
                        // v_listaPersona2.
                        if (ctlExonerarDerechoPago.Checked)
                        {
                            objExoDerPagoTramite = new ExoPagTramVulner();
                            objExoDerPagoTramite.uIdPersona = v_listaPersona2[0].IdPersona;
                            objExoDerPagoTramite.sTipoDoc = cboTipoDocExoneracion.SelectedValue.ToString();
                            objExoDerPagoTramite.sMotivo = cboMotivoExoneracion.Text;
                            objExoDerPagoTramite.sNumDoc = cboNumeroDocExoneracion.Text;
                            objExoDerPagoTramite.bActivo = true;
                            objExoDerPagoTramite.dFechaDoc = System.DateTime.Now;
                            // When a vulnerability request is loaded, the observations come from
                            // its comment box instead of the waiver comment.
                            if (solicitudVulnerable != null)
                            {
                                objExoDerPagoTramite.sObservaciones = txtComentariosVuln.Text;
                            }
                            else
                            {
                                objExoDerPagoTramite.sObservaciones = txtComentarioExoneracion.Text;
                            }
                            objExoDerPagoTramite.dFechaHoraAud = System.DateTime.Now;
                            if (controlUsoCCMAprobados)
                            {
                                objExoDerPagoTramite.archivoData = xArchivoExoPagoUsoCCMAprobados;
                            }
                            else
                            {
                                objExoDerPagoTramite.archivoData = xArchivoExoPago;
                            }

                            objExoDerPagoTramite.archivoNombre = txtNombreInformeExo.Text;
                            objExoDerPagoTramite.usoMultiple = chbUsoMultiple.Checked;
                            objExoDerPagoTramite.nIdTipoTramite = (int)ctlTipoTramite.Tag;

                            m_expediente = Globales.ServicioRemoto.ExpedienteRegistrar2SPConExoneracion(m_expediente, m_ListaPagos, lista, true, false, "", "DI", ctlDepOrigenCod.Tag.ToString().Trim(), vNumRecibo, objExoDerPagoTramite);

                            // The request is linked to the new procedure number, which exists only
                            // after the registration call has returned.
                            if (solicitudVulnerable != null) //exonerado
                            {
                                Globales.ServicioRemoto.ActualizarSolicitudTramite(solicitudVulnerable.sNumeroSolicitud, m_expediente.NumeroTramite);
                            }
                        }
                        else
                        {
                            // For the CCM, R and ESP combination, pagoOrden is filled with the
                            // session, operator, person and dependency, a zero total, and the
                            // composite expedient number as its serial. Any other case passes
                            // pagoOrden to ExpedienteRegistrar with whatever it holds.
                            if (ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP")
                            {
                                pagoOrden.nIdSesion = Convert.ToInt32(Globales.UsuarioActual.IdSesion);
                                pagoOrden.nTotal = 0;
                                pagoOrden.sNumSerie = m_expediente.NumeroExpedienteCompuesto;
                                pagoOrden.nIdOperador = Globales.UsuarioActual.IdOperador;
                                pagoOrden.uIdPersona = m_persona.IdPersona;
                                pagoOrden.sIdDependencia = m_expediente.IdDependencia;
                            }

                            m_expediente = Globales.ServicioRemoto.ExpedienteRegistrar(m_expediente, m_ListaPagos, lista, true, false, "", "DI", ctlDepOrigenCod.Tag.ToString().Trim(), pagoOrden);

                            //si es un visado se toma el criterio de grabar la fecha como un requisito no registrado 
                            if ((int)ctlTipoTramite.Tag == 116 || (int)ctlTipoTramite.Tag == 117 || (int)ctlTipoTramite.Tag == 111 || (int)ctlTipoTramite.Tag == 110)
                            {
                                // Types 116, 117, 111 and 110 also register a document without a
                                // requirement, passing 1, the new procedure number and
                                // xArchivoExoPago.
                                Globales.ServicioRemoto.RegistrarDocumentoSinRequisito(1, m_expediente.NumeroTramite, xArchivoExoPago);
                            }

                            // Runs only on the general path without a waiver, after the procedure
                            // number is known.
                            ActualizaTramiteBeneficiarioAECID(m_expediente.NumeroTramite);
                        }
                    }

                    // The POS voucher is linked to the new procedure using the m_voucher and
                    // m_pagotramite fields. This works only after registration has produced
                    // NumeroTramite.
                    if (rbtnPOS.Checked)
                    {
                        Globales.ServicioRemoto.RegistraPagoTramiteAsociado(m_expediente.NumeroTramite, m_voucher.CodVoucher, m_voucher.FechaHoraPago, m_pagotramite.IdTipoPago, m_pagotramite.IdTipoTramite, m_pagotramite.IdPagoTramite);
                    }


                    //Muestro informacion de tramite generado

                    lblNumTram.Text = m_expediente.NumeroTramite;
                    // Reads the saved procedure back by its number so that its type description
                    // can be shown.
                    Tramite tmexp = Globales.ServicioRemoto.TramiteLeer(lblNumTram.Text);
                    lblNTM.Text = "Trámite Generado";

                    lblDescTram.Text = tmexp.DescTipoTramite;
                    ctlObservaciones.Text = m_expediente.Observaciones;
                    // Marks the form's data as registered.
                    v_Registrado = "R";
                    //Actualizo observaciones
                    Globales.ServicioRemoto.ActualizarObservacExpediente(ctlObservaciones.Text.Trim(), m_expediente.NumeroTramite);

                    // ActuailzarTramite and WSSIGE run only after the observations are stored.
                    // ctlObservaciones is then reset from m_expediente again.
                    ActuailzarTramite();

                    WSSIGE();

                    ctlObservaciones.Text = m_expediente.Observaciones;

                    break;

                // Updates an existing expedient whose beneficiary data was being edited.
                case "R1":

                    // Unlike new registration, this detail applies no defaults. The birth date
                    // text and ctlCalMig.Tag must both convert, or the Convert calls throw.
                    if (!(Globales.TipoTramiteMaestro[m_expediente.IdTipoTramite].Colectivo))
                    {
                        // tramites de extranjeria(visas y carnet de extranjeria)
                        DetalleExpediente dexp = new DetalleExpediente(ctlNroExpediente.Text,
                                                           ctlApellidoPaterno.Text,
                                                           ctlApellidoMaterno.Text.Trim(),
                                                           ctlNombres.Text,
                                                           ctlSexo.Text,
                                                           Convert.ToDateTime(ctlBenFechaNac.Text),
                                                           ctlLugarNacimiento.Text,
                                                           Convert.ToInt32(ctlCalMig.Tag),
                                                           ((Torbeto.Sim.Entidad.Documento)ctlTipoDocumento.SelectedItem).IdDocumento,
                                                           ctlNumeroDocumento.Text,
                                                           true);

                        // With no beneficiaries the id text becomes empty and the detail is
                        // registered as new. Otherwise the first stored detail is updated. The
                        // update sends both the new and the stored version of the detail.
                        ctlIdDetalle.Text = (lblCantBen.Text == "0" ? "" : col_DetExp[0].IdDetalle.ToString());
                        if (ctlIdDetalle.Text == "")
                        {
                            Globales.ServicioRemoto.DetalleExpedienteRegistrar(dexp);
                        }
                        else
                        {
                            // The stored detail is read by the same id and sent as the previous
                            // version alongside the edited one.
                            dexp.IdDetalle = Convert.ToInt32(ctlIdDetalle.Text);
                            DetalleExpediente dexpa = Globales.ServicioRemoto.DetalleExpedienteLeer(Convert.ToInt32(ctlIdDetalle.Text));
                            Globales.ServicioRemoto.DetalleExpedienteModificar(dexp, dexpa);
                        }
                    }

                    // The expedient is modified with the current agregado and the number from
                    // ctlNroExpediente before the agregado service calls below run.
                    m_expediente.Agregado = m_agregado;
                    m_expediente.NumeroExpediente = ctlNroExpediente.Text;
                    Globales.ServicioRemoto.ExpedienteModificar(m_expediente);

                    //Problemtica de Actualizar Agregados
                    if (grupoGarRep.Tag != null)
                    {

                        // grupoGarRep.Tag is unboxed as a Guid and sent with the current
                        // agregado's document id and number.
                        Globales.ServicioRemoto.ExpedienteUnicaActualizarAgregado(m_expediente, (Guid)grupoGarRep.Tag, m_agregado.IdDocumento, m_agregado.NumeroDoc);
                    }

                    // Runs after the possible update above. Any expedient that still has an
                    // IdAgregado gets ExpedienteUnicaRetirarAgregado.
                    if (m_expediente.IdAgregado != null)
                    {
                        Globales.ServicioRemoto.ExpedienteUnicaRetirarAgregado(m_expediente);
                    }
                    break;

                // Changes the procedure type of an existing expedient and replaces its payment
                // with one from the new type's template.
                case "R2":

                    if (!(Globales.TipoTramiteMaestro[(int)ctlTipoTramite.Tag].Colectivo))
                    {
                        // A non-collective type with more than one beneficiary row asks whether to
                        // edit the beneficiaries. Yes re-enables the groups and stops, and No
                        // continues saving.
                        if (grdBeneficiario.RowCount > 1)
                        {
                            if (MessageBox.Show("Para este tramite se permite maximo un beneficario.\\r\\n Desea Modificar los Beneficarios?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                            {
                                grupoTitular.Enabled = true;
                                grupoBeneficiarios.Enabled = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // A collective type with one row or none asks for more beneficiaries. Yes
                        // switches m_estado to "R1", so the next save takes the "R1" branch.
                        if (grdBeneficiario.RowCount <= 1)
                        {
                            if (MessageBox.Show("Para este tramite se permite mas de un beneficario.\\r\\n  Desea ingresar nuevos beneficiarios?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                            {
                                grupoBeneficiarios.Enabled = true;
                                grupoTitular.Enabled = true;
                                cmdAgregar.Enabled = false;
                                m_estado = "R1";
                                return;
                            }
                        }
                    }

                    // caso es solo para tramites de extranjeria(visas y carnet de extranjeria)
                    PagoTramitePlantilla ptp = new PagoTramitePlantilla();

                    // The template of the previous type is read by date. A complete expedient
                    // dated before FechaCambNT uses its own expedient date, and any other
                    // expedient uses FechaCambNT. For example, a complete expedient dated before
                    // that change date keeps the fee template in force on its own date.
                    if (m_expedienteAnt.Completo && m_expedienteAnt.FechaExpediente < FechaCambNT.Date)
                    {
                        ptp = Globales.ServicioRemoto.PagoTramitePlantillaLeerFechaInicial(m_expedienteAnt.IdTipoTramite, m_expedienteAnt.FechaExpediente);
                    }
                    else
                    {
                        ptp = Globales.ServicioRemoto.PagoTramitePlantillaLeerFechaInicial(m_expedienteAnt.IdTipoTramite, FechaCambNT.Date);
                    }

                    Pagos pagotmp = new Pagos();
                    // The stored payment of the previous procedure for that payment type becomes
                    // the previous version in PagosModificar below.
                    pagotmp = Globales.ServicioRemoto.PagosLeer(m_expedienteAnt.NumeroTramite, ptp.IdTipoPago);

                    //Se actualiza el tramite y al expediente
                    m_expediente.NumeroTramite = ctlExpediente.Text;
                    // The number comes from ctlNroExpediente, and the procedure number set just
                    // above comes from ctlExpediente.
                    m_expediente.NumeroExpediente = ctlNroExpediente.Text;
                    m_expediente.Agregado = m_agregado;
                    Globales.ServicioRemoto.ExpedienteModificar(m_expediente);

                    // Only immigration-type procedures, with Tipo "I", get their origin dependency
                    // updated from ctlDepOrigenCod.Tag.
                    if (tipotramite.Tipo == "I") //Tramite de Inmigracion                                                                    
                    {
                        Globales.ServicioRemoto.TramiteInmActualizarDependenciaOrigen((string)ctlDepOrigenCod.Tag, m_expediente.NumeroTramite);
                    }

                    PagoTramitePlantilla ptpvariante = new PagoTramitePlantilla();
                    // The replacement template is read for the currently selected type, always at
                    // FechaCambNT.
                    ptpvariante = Globales.ServicioRemoto.PagoTramitePlantillaLeerFechaInicial((int)ctlTipoTramite.Tag, FechaCambNT.Date);

                    // The new payment combines the replacement template's type, currency and
                    // amount with the receipt date, number and verifier typed on the form.
                    m_pagoNuevo = new Pagos(m_expediente.NumeroTramite,
                                                     ptpvariante.IdTipoPago,
                                                     ptpvariante.IdMoneda,
                                                     Convert.ToDateTime(ctlFechaRecibo.Text),
                                                     ctlNumRecibo.Text, ctlVeriRecibo.Text,
                                                     ptpvariante.Importe);

                    Globales.ServicioRemoto.PagosModificar(m_pagoNuevo, pagotmp);

                    break;

                // Syncs the attached documents from gridTodos. Cell 0 holds the attachment id, and
                // 0 means the row has never been stored.
                case "R3":

                    for (int i = 0; i < gridTodos.RowCount; i++)
                    {
                        DataGridViewRow vrow = gridTodos.Rows[i];
                        int rowid = 0;
                        rowid = int.Parse((vrow.Cells[0].Value).ToString());
                        // Only an integer 1 or the string "1" in the selection cell counts as
                        // checked. Any other value takes the unchecked path.
                        if (gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value.Equals(1) || gridTodos.Rows[i].Cells["SelReqDataGridViewCheckBoxColumn"].Value.Equals("1"))
                        {
                            if (rowid == 0)
                            {
                                // A checked row that is not yet stored is registered against the
                                // previous expedient's numbers, using the type from cell 3 and the
                                // values in cells 8 and 10.
                                DocumentoAdjunto DocAdj = new DocumentoAdjunto(m_expedienteAnt.NumeroExpediente,
                                                         m_expedienteAnt.NumeroTramite,
                                                         int.Parse(vrow.Cells[3].Value.ToString()),
                                                         vrow.Cells[8].Value.ToString().Trim(),
                                                         vrow.Cells[10].Value.ToString().Trim(),
                                            Globales.UsuarioActual.IdOperador);
                                DocAdj.NumeroExpediente = m_expedienteAnt.NumeroExpediente;
                                Globales.ServicioRemoto.DocumentoAdjuntoRegistrar(DocAdj);
                            }
                            else
                            {
                                // The previous version takes its document fields from lista at the
                                // same index, so lista must stay aligned row by row with
                                // gridTodos.
                                DocumentoAdjunto DocAdjAnt = new DocumentoAdjunto(vrow.Cells[1].Value.ToString(), vrow.Cells[2].Value.ToString(), int.Parse(vrow.Cells[3].Value.ToString()),
                                 lista[i].IdDocumento, lista[i].NumeroDoc, lista[i].IdUsrReg);
                                DocAdjAnt.IdDocAdjunto = int.Parse(vrow.Cells[0].Value.ToString());

                                DocumentoAdjunto DocAdj = new DocumentoAdjunto(m_expedienteAnt.NumeroExpediente,
                                                     m_expedienteAnt.NumeroTramite,
                                                     int.Parse(vrow.Cells[3].Value.ToString()),
                                                     vrow.Cells[8].Value.ToString(),
                                                     vrow.Cells[10].Value.ToString(),
                            Globales.UsuarioActual.IdOperador);
                                DocAdj.IdDocAdjunto = int.Parse(vrow.Cells[0].Value.ToString());
                                Globales.ServicioRemoto.DocumentoAdjuntoModificar(DocAdj, DocAdjAnt);
                            }
                        }
                        else
                        {
                            
                            var idDocAdjunto = int.Parse(vrow.Cells[0].Value.ToString());
                            if (rowid == 0)
                            {
                                // An unchecked row that was never stored only has its checkbox
                                // reset to 0, and nothing is sent to the service.
                                vrow.Cells["SelReqDataGridViewCheckBoxColumn"].Value = 0;
                            }
                            else
                            {
                                // A stored row that is unchecked is deleted using its bound
                                // DocumentoAdjunto, sent as a one-item list.
                                colDocAdjuntos = new List<DocumentoAdjunto>();
                                colDocAdjuntos.Add((DocumentoAdjunto)gridTodos.Rows[i].DataBoundItem);
                                Globales.ServicioRemoto.DocumentoAdjuntoEliminar(colDocAdjuntos, null);
                            }
                        }
                    }

                    // The procedure is refreshed after all attachment changes and before the
                    // expedient is modified.
                    ActuailzarTramite();

                    m_expediente.Agregado = m_agregado;
                    m_expediente.NumeroExpediente = ctlNroExpediente.Text;

                    Globales.ServicioRemoto.ExpedienteModificar(m_expediente);
                    // The beneficiaries are reloaded from the service by expedient number, so the
                    // loop below works on stored data, not on the form's list.
                    BeneficiariosAgr = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(m_expediente.NumeroExpediente);

                    foreach (DetalleExpediente detaexp in BeneficiariosAgr)
                    {
                        // For each detail the stored version is read fresh, and an updated copy is
                        // built from its stored fields. The only new value is the quality from
                        // ctlCalMig.Tag.
                        DetalleExpediente detalleBenefAnt = new DetalleExpediente();
                        detalleBenefAnt = Globales.ServicioRemoto.DetalleExpedienteLeer(detaexp.IdDetalle);
                        DetalleExpediente detalleBenef = new DetalleExpediente(m_expediente.NumeroExpediente,
                                                                            detaexp.Paterno,
                                                                            detaexp.Materno,
                                                                            detaexp.Nombre,
                                                                            detaexp.Sexo,
                                                                            Convert.ToDateTime(detaexp.FechaNacimiento),
                                                                            detaexp.IdPaisNacionalidad,
                                                                            Convert.ToInt32(ctlCalMig.Tag),
                                                                            detaexp.IdDocumento,
                                                                            detaexp.NumeroDoc,
                                                                            true);
                        // The id is copied so that the modification targets the same stored
                        // detail.
                        detalleBenef.IdDetalle = detaexp.IdDetalle;
                        Globales.ServicioRemoto.DetalleExpedienteModificar(detalleBenef, detalleBenefAnt);

                    }

                    break;
            }

            // Reached only when no branch returned early.
            if (m_estado == "N")
            {
                // Types 92 and 93 keep the rest of the form filled and clear only the type field
                // and its name label. Every other type is fully cleared by LimpiarControles02.
                if (tipotramite.IdTipoTramite != 92 && tipotramite.IdTipoTramite != 93)
                {
                    LimpiarControles02();
                }
                if (tipotramite.IdTipoTramite == 92 || tipotramite.IdTipoTramite == 93)
                {
                    ctlTipoTramite.Text = "";
                    lblNombreTramite.Text = "";
                }

            }
            else
            {
                // States "R1", "R2" and "R3" close the form once their save completes.
                Close();
            }
        }
    }
}
