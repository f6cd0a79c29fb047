/*
 * Validates the representative's identity document and the bank receipt fields of the admission
 * form, then derives the payment template, amount and verification code for the selected
 * procedure. The representative handler checks the number's length for each document type and, if
 * the name is still empty, calls DeterminarAgregado. The receipt date handler normalises the date
 * first, because the receipt number's Validating handler refuses to run without it. That handler
 * chooses a payment template through Globales.ServicioRemoto, checks for duplicates and the tax
 * code, asks the user to confirm the verification code, and records the receipt in
 * ListMaestraRecibos or ListMaestRecTramitCCM. Form fields such as m_pagosTramite,
 * m_pagosTramiteList, iIdTramitePlantillas, idTipoPagoRegEx and bEsBeneficiarioAECID carry state
 * between these steps and the rest of the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;



using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using CrystalDecisions.CrystalReports.Engine;

using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using MSWord = Microsoft.Office.Interop.Word;
using CrystalDecisions.Shared;
using NPOI.HSSF.UserModel;
using Gma.QrCodeNet.Encoding;
using static System.Windows.Forms.DataFormats;
using Microsoft.VisualBasic.ApplicationServices;

using Newtonsoft.Json;
using Microsoft.Office.Interop.Word;
namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        /// <summary>
        /// Runs after the representative's document number loses focus. Each rejection clears the
        /// number and returns focus to the field, so the user must retype it.
        /// </summary>
        private void ctlNumeroDocumentoRep_Validated(object sender, EventArgs e)
        {
            // An empty number skips every check, including the DeterminarAgregado lookup at the
            // end.
            if (ctlNumeroDocumentoRep.Text != "")
            {

                // The ToString calls below need a selected value, so a missing document type stops
                // here before any length check runs.
                if (ctlTipoDocumentoRep.SelectedValue == null)
                {
                    MessageBox.Show("Seleccione un Tipo de Documento Válido para el Representante", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlTipoDocumentoRep.Focus();
                    return;
                }

                if (ctlTipoDocumentoRep.SelectedValue.ToString() == "PAS")
                {
                  
                    // The PAS entry must exist in Globales.DocumentoMaestro, and its Longitud must
                    // hold a value, because .Value is read directly into an int.
                    int maxLongitudPas = Globales.DocumentoMaestro[ctlTipoDocumentoRep.SelectedValue.ToString()].Longitud.Value;
                    // When the configured PAS length is zero or less, only a number of exactly 18
                    // characters passes. For example, with Longitud 0, a 10-character number is
                    // rejected.
                    if (maxLongitudPas <= 0 && ctlNumeroDocumentoRep.Text.Length != 18)
                    {
                        MessageBox.Show("Número de Documento Inválido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlNumeroDocumentoRep.Text = "";
                        ctlNumeroDocumentoRep.Focus();
                        return;
                    }

                    else if (maxLongitudPas == 0 && ctlNumeroDocumentoRep.Text.Length > 18)
                    {
                        MessageBox.Show("Número de Documento Inválido. \r\n El PAS Tiene máximo 18 digitos", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlNumeroDocumentoRep.Text = "";
                        ctlNumeroDocumentoRep.Focus();
                        return;
                    }
                }



                // Unlike the CIP and DNI checks, this one matches on the description text of the
                // selected Documento, so a change to that description in the master data changes
                // whether the check applies.
                if (((Documento)ctlTipoDocumentoRep.SelectedItem).Descripcion == "CARNE DE EXTRANJERIA")
                {
                    if (ctlNumeroDocumentoRep.Text.Length <= 0 && ctlNumeroDocumentoRep.Text.Length != 11)
                    {
                        MessageBox.Show("Número de Documento Inválido. Maximo 11 digitos", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlNumeroDocumentoRep.Text = "";
                        ctlNumeroDocumentoRep.Focus();
                        return;
                    }
                    else if (ctlNumeroDocumentoRep.Text.Length > 11)
                    {
                        MessageBox.Show("Número de Documento Inválido. \r\n El CE Tiene máximo 11 digitos", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlNumeroDocumentoRep.Text = "";
                        ctlNumeroDocumentoRep.Focus();
                        return;
                    }
                }

                if (((Documento)ctlTipoDocumentoRep.SelectedItem).IdDocumento == "CIP")
                {
                    // A CIP number must be exactly 8 characters. "12345678" passes and "1234567"
                    // is rejected.
                    if (ctlNumeroDocumentoRep.Text.Length > 0 && ctlNumeroDocumentoRep.Text.Length != 8)
                    {
                        MessageBox.Show("Número de Documento Inválido. Maximo 8 digitos", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlNumeroDocumentoRep.Text = "";
                        ctlNumeroDocumentoRep.Focus();
                        return;
                    }
                    else if (ctlNumeroDocumentoRep.Text.Length > 8)
                    {
                        MessageBox.Show("Número de Documento Inválido. \r\n El CIP Tiene máximo 8 digitos", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlNumeroDocumentoRep.Text = "";
                        ctlNumeroDocumentoRep.Focus();
                        return;
                    }
                }

                if (((Documento)ctlTipoDocumentoRep.SelectedItem).IdDocumento == "DNI")
                {
                    // A DNI number must be exactly 8 characters, the same rule as CIP, with its
                    // own message.
                    if (ctlNumeroDocumentoRep.Text.Length > 0 && ctlNumeroDocumentoRep.Text.Length != 8)
                    {
                        MessageBox.Show("Número de Documento Inválido. \r\n El DNI Tiene máximo 8 digitos", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlNumeroDocumentoRep.Text = "";
                        ctlNumeroDocumentoRep.Focus();
                        return;
                    }
                    else if (ctlNumeroDocumentoRep.Text.Length > 8)
                    {
                        MessageBox.Show("Número de Documento Inválido. \r\n El DNI Tiene máximo 8 digitos", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlNumeroDocumentoRep.Text = "";
                        ctlNumeroDocumentoRep.Focus();
                        return;
                    }
                }

               
                    // The lookup runs only while the representative name field is empty. If a name
                    // is already present, the lookup is skipped.
                    if (ctlNumeroDocumentoRep.Text.Trim() != "" && ctlTipoDocumentoRep.SelectedValue != null && ctlNombreRazSocialGarRep.Text == "")
                    {
                        DeterminarAgregado(ctlTipoDocumentoRep.SelectedValue.ToString(), ctlNumeroDocumentoRep.Text.Trim());
                    }


            }
        }


        /// <summary>
        /// WinForms raises Validated after Validating, so the main receipt work in
        /// ctlNumRecibo_Validating has already run when this check happens. The only text rejected
        /// here is the literal "0". Focus returns to the field but the text is kept, and "00"
        /// passes.
        /// </summary>
        private void ctlNumRecibo_Validated(object sender, EventArgs e)
        {
            if (ctlNumRecibo.Text == "")
            {
                return;
            }

            if (ctlNumRecibo.Text != "")
            {
                if (ctlNumRecibo.Text == "0")
                {
                    MessageBox.Show("Nro de Recibo Incorrecto, no puede ser Cero.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlNumRecibo.Focus();
                    return;
                }
            }
            else if (ctlNumRecibo.Text == "")
            {
                MessageBox.Show("Nro de Recibo Incorrecto", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlNumRecibo.Focus();
            }
        }

        /// <summary>
        /// Main receipt validation. It chooses the payment template and the amount, checks
        /// duplicates and the tax code, then fetches and confirms the verification code. Most
        /// failures clear the fields and return without setting e.Cancel, so focus can still move
        /// on. Only a failure of the verification-code lookup cancels.
        /// </summary>
        private void ctlNumRecibo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty receipt number leaves every dependent field untouched.
            if (ctlNumRecibo.Text == "")
            {
                return;
            }

            // The date box holds the literal "  /  /" when no date digits were typed. The receipt
            // number is cleared so that it cannot remain without a date.
            if (ctlFechaRecibo.Text.Equals("  /  /"))
            {
                MessageBox.Show("Debe Ingresar Fecha de Recibo.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ctlNumRecibo.Text = "";
                ctlFechaRecibo.Focus();
                return;
            }

            #region "Generaciòn Credencial TIR"
            // For TIR procedures with the integration flag set, a receipt older than
            // DIAS_VALIDO_RECIBO_TIR days makes the handler return silently. It skips duplicate,
            // tax and verification checks. For example, with the parameter at 30, a receipt dated
            // 45 days ago returns here. The comparison uses DateTime.Now, which includes the time
            // of day.
            if (Globales.IntegracionWellazo == S.I)
            {
                if ((int)ctlTipoTramite.Tag == (int)this.ctlCodTipoTramiteTIR.Tag)
                {
                    if (DateTime.Parse(ctlFechaRecibo.Text) < DateTime.Now.AddDays(-int.Parse(Globales.ServicioRemoto.ParametroLeerUnParam("DIAS_VALIDO_RECIBO_TIR"))))
                    {
                        return;
                    };
                }
            }
            #endregion

            // valorTemp stays empty unless a procedure-specific block below sets it to a payment
            // type id. It is passed to the duplicate check and is the last fallback key of the tax
            // lookup.
            string valorTemp = "";
            // Convert.ToDateTime throws if the date text is not a valid date, so the date handler
            // has to have accepted the date first.
            DateTime fecha1 = Convert.ToDateTime(ctlFechaRecibo.Text);
            // Receipt number padded to six digits, for example "123" becomes "000123". Longer
            // numbers are left as they are. This padded text is the base of every lookup key
            // below.
            string reciboIdCitaCcm = ctlNumRecibo.Text.ToString().Trim().PadLeft(6, '0');

            #region "CCM MULTITRAMITE"
            // In multi-receipt CCM mode, the same number cannot be added twice to
            // ListMaestraRecibos. The raw text is compared, not the padded form, so "123" and
            // "0123" count as different.
            if (ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP" && cboCCMTramites.Visible)
            {
                for (int i = 0; i < ListMaestraRecibos.Count; i++)
                {
                    if (ListMaestraRecibos[i].NumRecibo == ctlNumRecibo.Text)
                    {
                        MessageBox.Show("El Nro de Recibo ya fue ingresado.");
                        ctlNumRecibo.Clear();
                        ctlVeriRecibo.Clear();
                        ctlMontoRecibo.Clear();
                        ctlNumRecibo.Focus();
                        return;
                    }
                }
            }
            #endregion

            // For CCM multi-procedure M006, a beneficiary must already be assigned (m_persona
            // supplies IdPersona). The amount comes from the first receipt the service returns for
            // that number, date and person.
            if (ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP" && cboCCMTramites.SelectedValue.ToString() == "M006")
            {
                if (ctlNombres.Text == "" && ctlApellidoPaterno.Text == "")
                {
                    MessageBox.Show("Favor de Asignar a un Beneficiario.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmdAsociar.Select();
                    return;
                }
                List<Recibos> m_recibos;
                m_recibos = new List<Recibos>();
                m_recibos = Globales.ServicioRemoto.ListarMontoRecibo(ctlNumRecibo.Text, Convert.ToDateTime(ctlFechaRecibo.Text), m_persona.IdPersona);

                if (m_recibos.Count > 0)
                {
                    ctlMontoRecibo.Text = m_recibos[0].nImporte.ToString();
                }
                else
                {
                    MessageBox.Show("No se Encontro el Recibo.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            //BUSCAR PLANTILLA ACTIVO
            m_pagosTramite = Globales.ServicioRemoto.PagoTramitePlantillaLeerFechaInicial((int)ctlTipoTramite.Tag, FechaCambNT.Date);
            m_pagosTramiteList = Globales.ServicioRemoto.PagoTramitePlantillaListFechaInicial((int)ctlTipoTramite.Tag, FechaCambNT.Date);

            bool m_esExistePlantilla = false;
            int reciboIdCitaCCI = 0;
            int reciboIdCitaCCM = 0;
            int reciboIdCitaTRAMiGRACIA = 0;
            if (valorTemp == "")
            {
                #region "Validar Nuevo Plantilla TUPA"


                // The lookup ids are built by adding a fixed offset to the receipt value. For
                // "000123": T/R32 gives CCI 30123, R/ESP gives CCM 100123, and any other case
                // gives CCM 123. int.Parse throws if the receipt is not numeric.
                if (cmdTipoCalidadSolicVisa.Text == "T" && ctlCodCalmigNueva.Text == "R32")
                {
                    int sumstring = int.Parse(reciboIdCitaCcm) + 30000;
                    reciboIdCitaCCI = int.Parse(sumstring.ToString());
                }
                else if (cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP")
                {
                    int sumstring = int.Parse(reciboIdCitaCcm) + 100000;
                    reciboIdCitaCCM = int.Parse(sumstring.ToString());
                }
                else
                {
                    int sumstring = int.Parse(reciboIdCitaCcm);
                    reciboIdCitaCCM = int.Parse(sumstring.ToString());
                }

                // The first active template is the default. It is null if no template is
                // active for the procedure on FechaCambNT. The branches below can replace it with
                // null when no row has the expected tax code.
                PagoTramitePlantilla pagoPlantilla = m_pagosTramiteList.FirstOrDefault();

                // TIR picks among tax-code pairs. Before the FECHA_PIVOTE_DELIVE_NUEVA_TIP date,
                // the pair depends on whether sMsgDuplicidad is empty. On or after that date, a
                // third pair is used.
                if ((int)ctlTipoTramite.Tag == (int)this.ctlCodTipoTramiteTIR.Tag)
                {
                    DateTime fechaPivoteTIROld = DateTime.Parse(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_PIVOTE_DELIVE_NUEVA_TIP"));
                    if (fechaPivoteTIROld > DateTime.Now && sMsgDuplicidad == string.Empty)
                    {
                        pagoPlantilla = m_pagosTramiteList.AsQueryable().Where(r => r.CodTupa == "VT34" || r.CodTupa == "VT33").FirstOrDefault();
                    }
                    else if (fechaPivoteTIROld > DateTime.Now && sMsgDuplicidad != string.Empty)
                    {
                        pagoPlantilla = m_pagosTramiteList.AsQueryable().Where(r => r.CodTupa == "VT86" || r.CodTupa == "VT87").FirstOrDefault();
                    }
                    else
                    {
                        pagoPlantilla = m_pagosTramiteList.AsQueryable().Where(r => r.CodTupa == "VT115" || r.CodTupa == "VT116").FirstOrDefault();
                    }
                }
                else if ((int)ctlTipoTramite.Tag == (int)this.ctlCodTipoTramiteNacionalidad.Tag) //TRAMIT GRACIA NACIONALIDAD
                {
                    // Each grace procedure has its own offset and tax code. For "000123",
                    // Nacionalidad gives 50123, Reconocimiento 60123, Calidad 70123 and
                    // Inscripcion 80123. Calidad also matches the row's IdCalidad to the tag of
                    // the new-status field.
                    reciboIdCitaTRAMiGRACIA = int.Parse(reciboIdCitaCcm) + 50000;
                    pagoPlantilla = m_pagosTramiteList.AsQueryable().Where(r => r.CodTupa == "VT118").FirstOrDefault();
                }
                else if ((int)ctlTipoTramite.Tag == (int)this.ctlCodTipoTramiteReconocimiento.Tag) //TRAMIT GRACIA Reconocimiento
                {
                    reciboIdCitaTRAMiGRACIA = int.Parse(reciboIdCitaCcm) + 60000;
                    pagoPlantilla = m_pagosTramiteList.AsQueryable().Where(r => r.CodTupa == "VT121").FirstOrDefault();
                }
                else if ((int)ctlTipoTramite.Tag == (int)this.ctlCodTipoTramiteCalidad.Tag) //TRAMIT GRACIA Calidad
                {
                    reciboIdCitaTRAMiGRACIA = int.Parse(reciboIdCitaCcm) + 70000;
                    pagoPlantilla = m_pagosTramiteList.AsQueryable().Where(r => r.CodTupa == "VT119" && r.IdCalidad == Convert.ToInt32(this.ctlCodCalmigNueva.Tag)).FirstOrDefault();
                }
                else if ((int)ctlTipoTramite.Tag == (int)this.ctlCodTipoTramiteInscripcion.Tag) //TRAMIT GRACIA Inscripcion
                {
                    reciboIdCitaTRAMiGRACIA = int.Parse(reciboIdCitaCcm) + 80000;
                    pagoPlantilla = m_pagosTramiteList.AsQueryable().Where(r => r.CodTupa == "VT120").FirstOrDefault();
                }

                // A grace id takes precedence: CCM is reset to 0 so that the key chain below falls
                // through to reciboIdCitaTRAMiGRACIA.
                if (reciboIdCitaTRAMiGRACIA > 0)
                {
                    reciboIdCitaCCM = 0;
                }

                /*Validar Plantilla config 2023-1*/
                TributoTipoPagoTramite tributoTipoPagoTramiteValidoPlantilla = pagoPlantilla == null ? null : Globales.ServicioRemoto.PagosConsultarTributo(bEsBeneficiarioAECID == true ? reciboIdCitaCCI.ToString() : (cmdTipoCalidadSolicVisa.Text == "T" && ctlCodCalmigNueva.Text == "IDB" ? "" : (cmdTipoCalidadSolicVisa.Text == "T" && ctlCodCalmigNueva.Text == "R32" ? "" : (reciboIdCitaCCM > 0 ? reciboIdCitaCCM.ToString() : (reciboIdCitaTRAMiGRACIA > 0 ? reciboIdCitaTRAMiGRACIA.ToString() : (valorTemp == "" ? Globales.ZeroPad(ctlTipoTramite.Tag.ToString(), 2) + reciboIdCitaCcm : valorTemp))))), pagoPlantilla.IdTipoTramite, pagoPlantilla.IdTipoPago, fecha1);
                // The candidate template is adopted, and its procedure id is stored in the
                // iIdTramitePlantillas field, only when the service returns a tribute with a
                // positive correlative number.
                if (tributoTipoPagoTramiteValidoPlantilla != null && tributoTipoPagoTramiteValidoPlantilla.NumCorrelativo > 0)
                {
                    if (tributoTipoPagoTramiteValidoPlantilla.NumCorrelativo > 0)
                    {
                        m_pagosTramite = pagoPlantilla;
                        iIdTramitePlantillas = pagoPlantilla.IdTipoTramite;
                    }
                }
                #endregion
            }

            // iIdTramitePlantillas is a form field and is not reset in this method, so a value set
            // by an earlier validation also counts as an existing template.
            if (iIdTramitePlantillas > 0)
            {
                m_esExistePlantilla = true;
            }

            //SI NO ENCUENTRA PLANTILLA BUSCAMOS TUPA ANTERIOR
            if (m_pagosTramite == null && iIdTramitePlantillas == 0)
            {
                m_pagosTramite = Globales.ServicioRemoto.PagoTramitePlantillaLeerUltCorrelativo((int)ctlTipoTramite.Tag);
            }

            string dependenciaConfigurada = Globales.DependenciaConfigurada;
            // When this parameter equals 1, the tax-code validation region further down is
            // skipped.
            Int32 tramiteMultipleConfigurado = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("TRAMITE_MULTIPLE_EJECUTADO_CONSOLIDADO"));

            #region "TRAMITE MULTIPLE CALLBACK"
            // Procedure tags 118, 64 and 40 each read their own consolidated-execution parameter
            // in place of the general one.
            if ((int)ctlTipoTramite.Tag == 118)
            {
                tramiteMultipleConfigurado = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("TRAMITE_MULTIPLE_EJECUTADO_CONSOLIDADO_CALLBACK"));
                dependenciaConfigurada = "35";
            }
            else if ((int)ctlTipoTramite.Tag == 64)

            {
                tramiteMultipleConfigurado = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("TRAMITE_MULTIPLE_EJECUTADO_CONSOLIDADO_MT02"));
                dependenciaConfigurada = "35";
            }
            else if ((int)ctlTipoTramite.Tag == 40)
            {
                tramiteMultipleConfigurado = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("TRAMITE_MULTIPLE_EJECUTADO_CONSOLIDADO_MT30"));
                dependenciaConfigurada = "35";
            }
            else
            {
                // For tags 67 and 36, the payment type of the current template sets the amount,
                // the payment name and the currency sigla shown on the form. valorTemp also
                // becomes that payment type, which changes the duplicate-check argument and the
                // fallback tax key.
                if ((int)ctlTipoTramite.Tag == 67 || (int)ctlTipoTramite.Tag == 36)
                {
                    valorTemp = m_pagosTramite.IdTipoPago.ToString();
                    m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeer((int)ctlTipoTramite.Tag, valorTemp);
                    ctlMontoRecibo.Text = Convert.ToString(m_pagosTramiteMp.Importe);
                    lblNombreTramite2.Text = Globales.TipoPagoMaestro[valorTemp].Descripcion;
                    ctlMoneda.Text = Globales.MonedaMaestro[m_pagosTramiteMp.IdMoneda].Sigla;
                }
                else if ((int)ctlTipoTramite.Tag == 66 && fecha1 < FechaCambNT)
                {
                    tramiteMultipleConfigurado = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("TRAMITE_MULTIPLE_EJECUTADO_CONSOLIDADO_MT06"));
                    dependenciaConfigurada = "35";
                    valorTemp = m_pagosTramite.IdTipoPago.ToString();
                    m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeer((int)ctlTipoTramite.Tag, valorTemp);
                    ctlMontoRecibo.Text = Convert.ToString(m_pagosTramiteMp.Importe);
                    lblNombreTramite2.Text = Globales.TipoPagoMaestro[valorTemp].Descripcion;
                    ctlMoneda.Text = Globales.MonedaMaestro[m_pagosTramiteMp.IdMoneda].Sigla;
                }
            }
            #endregion

            //AGREGAR EL PAGO MULTIPLE
            if ((int)ctlTipoTramite.Tag == 62 && fecha1 >= FechaCambNT)
            {
                // For tag 62 on or after FechaCambNT, the template list is reloaded without a date
                // and the row with IdTipoPago 1872 is picked. That row must exist, because its
                // IdTipoPago is read straight away.
                m_pagosTramiteList = Globales.ServicioRemoto.PagoTramitePlantillaListInicial((int)ctlTipoTramite.Tag);
                MemberMatch<PagoTramitePlantilla> memberMatch = new MemberMatch<PagoTramitePlantilla>();
                memberMatch.FindClasses.Add(new FindClass("IdTipoPago", "1872", TipoComparacion.Igual));
                m_pagosTramite = m_pagosTramiteList.Find(memberMatch.Match);
                valorTemp = m_pagosTramite.IdTipoPago.ToString();
                m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeer((int)ctlTipoTramite.Tag, valorTemp);
                ctlMontoRecibo.Text = Convert.ToString(m_pagosTramiteMp.Importe);
                lblNombreTramite2.Text = Globales.TipoPagoMaestro[valorTemp].Descripcion;
                ctlMoneda.Text = Globales.MonedaMaestro[m_pagosTramiteMp.IdMoneda].Sigla;
            }

            //RESTAR PARA MENOR DE EDAD
            if ((int)ctlTipoTramite.Tag == 113 || (int)ctlTipoTramite.Tag == 126)
            {
                // Payment type by age. 1081 is the default, 1082 applies under 18, and 1083
                // applies when the disability box is checked, which overrides age. For example,
                // age 15 with the box checked gives 1083. txtEdad must hold an integer or
                // Convert.ToInt32 throws.
                int? codEdad = 1081;
                if (Convert.ToInt32(txtEdad.Text) < 18)
                {
                    codEdad = 1082;
                }
                if (chkDiscapacitado.Checked == true)
                {
                    codEdad = 1083;
                }
                valorTemp = Convert.ToString(codEdad);
                // Stored in the idTipoPagoRegEx form field as well as in valorTemp, so the chosen
                // code outlives this call.
                idTipoPagoRegEx = valorTemp;
                //PARA MENOR DE EDAD
                m_pagosTramite = Globales.ServicioRemoto.PagoTramitePlantillaLeer((int)ctlTipoTramite.Tag, idTipoPagoRegEx);
                m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeer((int)ctlTipoTramite.Tag, idTipoPagoRegEx);
                ctlMontoRecibo.Text = Convert.ToString(m_pagosTramite.Importe);
                lblNombreTramite2.Text = Globales.TipoPagoMaestro[m_pagosTramiteMp.IdTipoPago].Descripcion;
            }

            //RESTA PAGO CUANDO ES MOV CALIDAD
            if ((int)ctlTipoTramite.Tag == 58 && fecha1 >= FechaCambNT)
            {
                // For tag 58 on or after FechaCambNT, the template row whose IdCalidad equals the
                // new-status tag supplies the payment type, name and amount. A matching row must
                // exist.
                MemberMatch<PagoTramitePlantilla> memberMatch = new MemberMatch<PagoTramitePlantilla>();
                memberMatch.FindClasses.Add(new FindClass("IdCalidad", Convert.ToInt32(ctlCodCalmigNueva.Tag), TipoComparacion.Igual));
                PagoTramitePlantilla pagoTramitePl = m_pagosTramiteList.Find(memberMatch.Match);
                valorTemp = pagoTramitePl.IdTipoPago.ToString();
                m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeer((int)ctlTipoTramite.Tag, valorTemp);
                ctlMontoRecibo.Text = Convert.ToString(m_pagosTramiteList.Find(memberMatch.Match).Importe);
                lblNombreTramite2.Text = Globales.TipoPagoMaestro[valorTemp].Descripcion;
            }
            else if ((int)ctlTipoTramite.Tag == 217)
            {
                MemberMatch<PagoTramitePlantilla> memberMatch = new MemberMatch<PagoTramitePlantilla>();
                PagoTramitePlantilla pagoTramitePl = m_pagosTramiteList.Find(memberMatch.Match);
                valorTemp = pagoTramitePl.IdTipoPago.ToString();
                m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeer((int)ctlTipoTramite.Tag, valorTemp);
                ctlMontoRecibo.Text = Convert.ToString(m_pagosTramiteList.Find(memberMatch.Match).Importe);
                lblNombreTramite2.Text = Globales.TipoPagoMaestro[valorTemp].Descripcion;
            }

            #region "Validar Duplicidad"

            // Duplicate check on the padded receipt, the receipt date and valorTemp. The count it
            // returns drives the rules below.
            int existeDuplicidad = Globales.ServicioRemoto.PagosValidaReciboBNDuplicado("", reciboIdCitaCcm, fecha1, valorTemp, true);

            // AECID beneficiaries skip this check. Outside TIR any duplicate rejects the receipt.
            // Under TIR with sMsgDuplicidad set, one prior use passes and two or more show that
            // message. For example, a count of 1 continues and a count of 2 rejects.
            if (existeDuplicidad > 0 && bEsBeneficiarioAECID == false)
            {
                if ((int)this.m_NuevoExpedienteBN.ctlCodTipoTramiteTIR.Tag != (int)ctlTipoTramite.Tag)
                {
                    MessageBox.Show("Recibo Dúplicado. Ingresar Nro de Recibo Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlNumRecibo.Text = "";
                    ctlMontoRecibo.Text = "";
                    ctlNumRecibo.Focus();
                    return;
                }
                else if ((int)this.m_NuevoExpedienteBN.ctlCodTipoTramiteTIR.Tag == (int)ctlTipoTramite.Tag)
                {
                    if (sMsgDuplicidad != string.Empty)
                    {
                        if (existeDuplicidad >= 2)
                        {
                            MessageBox.Show(sMsgDuplicidad, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ctlNumRecibo.Text = "";
                            ctlMontoRecibo.Text = "";
                            ctlNumRecibo.Focus();
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Recibo Dúplicado. Ingresar Nro de Recibo Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ctlNumRecibo.Text = "";
                        ctlMontoRecibo.Text = "";
                        ctlNumRecibo.Focus();
                        return;
                    }
                }
            }
            #endregion

            // Tag 41 with N/I sets the AECID flag and stops before the tax and verification steps.
            // The flag stays set on the form, so later validations send the CCI id as the tax key
            // and skip the duplicate rejections.
            if ((int)ctlTipoTramite.Tag == 41 && cmdTipoCalidadSolicVisa.Text == "N" && ctlCodCalmigNueva.Text == "I")
            {
                bEsBeneficiarioAECID = true;
                return;
            }

            #region "Validación de Codigo Tribuntario"
            // Skipped when the consolidated-execution parameter equals 1.
            if (tramiteMultipleConfigurado != 1)
            {
                if (ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP" && cboCCMTramites.SelectedValue.ToString() == "M006")
                {
                    // M006 checks the receipt against the second template row, so at least two
                    // rows must have been loaded.
                    if (m_pagosTramiteList.Count > 1)
                    {
                        tributoTipoPagoTramite = Globales.ServicioRemoto.PagosConsultarTributo(reciboIdCitaCcm, (int)ctlTipoTramite.Tag, m_pagosTramiteList[1].IdTipoPago, fecha1);
                        // "1" in SResultadoSql means the tax check passed. Any other text is shown
                        // as the error. The method does not return, but the cleared number makes
                        // the verification step at the end skip.
                        if (tributoTipoPagoTramite.SResultadoSql != "1")
                        {
                            MessageBox.Show(tributoTipoPagoTramite.SResultadoSql, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ctlNumRecibo.Text = "";
                            ctlVeriRecibo.Text = "";
                            ctlNumRecibo.Focus();
                        }
                    }
                }
                else
                {
                    // For tag 58, valorTemp is reset to the payment type of the matching IdCalidad
                    // row. This changes the fallback tax key when no other id is positive.
                    if ((int)ctlTipoTramite.Tag == 58 && fecha1 >= FechaCambNT)
                    {
                        MemberMatch<PagoTramitePlantilla> memberMatch = new MemberMatch<PagoTramitePlantilla>();
                        memberMatch.FindClasses.Add(new FindClass("IdCalidad", Convert.ToInt32(ctlCodCalmigNueva.Tag), TipoComparacion.Igual));
                        PagoTramitePlantilla pagoTramitePl = m_pagosTramiteList.Find(memberMatch.Match);
                        valorTemp = pagoTramitePl.IdTipoPago.ToString();
                    }

                    // With a template found, the check uses that template's procedure and payment
                    // type. Without one, it uses the procedure tag and no payment type, and the
                    // same key chain as above.
                    if (m_esExistePlantilla == true)
                    {
                        tributoTipoPagoTramite = Globales.ServicioRemoto.PagosConsultarTributo(bEsBeneficiarioAECID == true ? reciboIdCitaCCI.ToString() : (cmdTipoCalidadSolicVisa.Text == "T" && ctlCodCalmigNueva.Text == "IDB" ? "" : (cmdTipoCalidadSolicVisa.Text == "T" && ctlCodCalmigNueva.Text == "R32" ? "" : (reciboIdCitaCCM > 0 ? reciboIdCitaCCM.ToString() : (reciboIdCitaTRAMiGRACIA > 0 ? reciboIdCitaTRAMiGRACIA.ToString() : (valorTemp == "" ? Globales.ZeroPad(ctlTipoTramite.Tag.ToString(), 2) + reciboIdCitaCcm : valorTemp))))), m_pagosTramite.IdTipoTramite, m_pagosTramite.IdTipoPago, fecha1);
                        if (tributoTipoPagoTramite.SResultadoSql != "1")
                        {
                            MessageBox.Show(tributoTipoPagoTramite.SResultadoSql, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ctlNumRecibo.Text = "";
                            ctlVeriRecibo.Text = "";
                            ctlNumRecibo.Focus();
                        }
                    }
                    else
                    {
                        tributoTipoPagoTramite = Globales.ServicioRemoto.PagosConsultarTributo(bEsBeneficiarioAECID == true ? reciboIdCitaCCI.ToString() : (cmdTipoCalidadSolicVisa.Text == "T" && ctlCodCalmigNueva.Text == "IDB" ? "" : (cmdTipoCalidadSolicVisa.Text == "T" && ctlCodCalmigNueva.Text == "R32" ? "" : (reciboIdCitaCCM > 0 ? reciboIdCitaCCM.ToString() : (reciboIdCitaTRAMiGRACIA > 0 ? reciboIdCitaTRAMiGRACIA.ToString() : (valorTemp == "" ? Globales.ZeroPad(ctlTipoTramite.Tag.ToString(), 2) + reciboIdCitaCcm : valorTemp))))), (int)ctlTipoTramite.Tag, null, fecha1);
                        if (tributoTipoPagoTramite.SResultadoSql != "1")
                        {
                            MessageBox.Show(tributoTipoPagoTramite.SResultadoSql, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ctlNumRecibo.Text = "";
                            ctlVeriRecibo.Text = "";
                            ctlNumRecibo.Focus();
                        }
                    }
                }
            }
            #endregion

            // Reached only if the number survived the checks above. A field cleared by a failed
            // tax check skips the verification step.
            if (ctlNumRecibo.Text != "" && DateTime.TryParse(ctlFechaRecibo.Text, out DateTime fechaRegistro))
            {
                string v = "";
                try
                {
                    // The service returns the verification code for the padded receipt. Any
                    // exception is treated as an invalid or duplicate receipt, and e.Cancel keeps
                    // focus in the field.
                    v = Globales.ServicioRemoto.PagosValidaReciboBN(reciboIdCitaCcm);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("      ¡Código de recibo no válido, Posible duplicidad!      ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Error)
                    ;
                    ctlNumRecibo.Text = "";
                    ctlVeriRecibo.Text = "";
                    ctlNumRecibo.Focus();
                    e.Cancel = true;
                    return;
                }

                // Asks the user to confirm the verification code. When sCodCitaWeb is set, the
                // dialog is not shown and the code counts as confirmed.
                FrmNumeroExpedienteWellazoR2 m_fTorbeto = new FrmNumeroExpedienteWellazoR2(v, "N° de Verificación Correcto?", MessageBoxButtons.YesNo);

                if (sCodCitaWeb == string.Empty)
                {
                    m_fTorbeto.ShowDialog();
                }

                if (sCodCitaWeb != string.Empty || m_fTorbeto.DialogResult == DialogResult.Yes)
                {
                    #region "CCM MULTITRAMITE"
                    if (ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP" && cboCCMTramites.SelectedValue.ToString() == "M006")
                    {
                        // M006 repeats the duplicate check, this time passing the verification
                        // text currently in ctlVeriRecibo.
                        Int32 validaretNumeroRecibo = Globales.ServicioRemoto.PagosValidaReciboBNDuplicado2("", reciboIdCitaCcm, fecha1, "", true, ctlVeriRecibo.Text);
                        if (validaretNumeroRecibo > 0)
                        {
                            MessageBox.Show("Recibo Dúplicado. Ingresar Nro de Recibo Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ctlNumRecibo.Text = "";
                            ctlVeriRecibo.Text = "";
                            ctlMontoRecibo.Text = "";
                            ctlNumRecibo.Focus();
                            return;
                        }
                    }
                    else
                    {
                    #endregion

                        // Confirmed receipt: the guarantor/representative and observation groups
                        // are unlocked and the code is shown.
                        grupoGarRep.Enabled = true;
                        grupoObservacion.Enabled = true;
                        ctlVeriRecibo.Text = v;

                        // Focus moves to the next expected action. Tag 55 goes to the association
                        // button; every other tag goes to save.
                        if ((int)ctlTipoTramite.Tag == 58)
                        {
                            CmdGrabar.Focus();
                        }
                        else if ((int)ctlTipoTramite.Tag == 55)
                        {
                            cmdAsociarM.Focus();
                        }
                        else
                        {
                            CmdGrabar.Focus();
                        }

                        // A second duplicate check that now includes the verification code. AECID
                        // beneficiaries keep their number. The amount is cleared only when
                        // multi-receipt entries exist.
                        Int32 containsreceptionaryvoucher = Globales.ServicioRemoto.PagosValidaReciboBNDuplicado2("", reciboIdCitaCcm, fecha1, "", true, ctlVeriRecibo.Text);

                        if (containsreceptionaryvoucher > 0)
                        {
                            if (bEsBeneficiarioAECID == false)
                            {
                                MessageBox.Show("Recibo Dúplicado. Ingresar Nro de Recibo Correcto", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ctlNumRecibo.Text = "";
                                ctlVeriRecibo.Text = "";
                            }

                            if (ListMaestraRecibos.Count > 0)
                            {
                                ctlMontoRecibo.Text = "";
                            }
                            ctlNumRecibo.Focus();
                        }
                    }
                    #region "CCM MULTITRAMITE"

                    // M006 appends the receipt to ListMaestraRecibos and clears the inputs for the
                    // next one. Other procedures clear ListMaestRecTramitCCM before adding, so it
                    // holds a single receipt.
                    if (ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP" && cboCCMTramites.SelectedValue.ToString() == "M006")
                    {
                        ListRecibos objvalores = new ListRecibos();
                        objvalores.NumRecibo = ctlNumRecibo.Text;
                        objvalores.VeriRecibo = v;
                        objvalores.FechaRecibo = ctlFechaRecibo.Text;
                        objvalores.monto = ctlMontoRecibo.Text;
                        ListMaestraRecibos.Add(objvalores);
                        ctlNumRecibo.Clear();
                        ctlVeriRecibo.Clear();
                        ctlMontoRecibo.Clear();
                        ctlNumRecibo.Focus();
                    }
                    else
                    {
                        ListMaestRecTramitCCM.Clear();
                        ListRecibos objvalores = new ListRecibos();
                        objvalores.NumRecibo = ctlNumRecibo.Text;
                        objvalores.VeriRecibo = v;
                        objvalores.FechaRecibo = ctlFechaRecibo.Text;
                        objvalores.monto = ctlMontoRecibo.Text;
                        ListMaestRecTramitCCM.Add(objvalores);
                    }

                    // The remaining balance is the number after the first '/' in lblMensaje minus
                    // the sum of the recorded amounts. For example, 500 with receipts of 200 and
                    // 150 leaves 150. If the receipts total 700, the excess message shows and the
                    // amount is set to "0". A label without '/' or with a non-numeric part throws,
                    // and the catch leaves the amount as it was.
                    if (ListMaestraRecibos.Count > 0)
                    {
                        try
                        {
                            string[] m_porciones = this.lblMensaje.Text.ToString().Split('/');
                            decimal valores1 = Convert.ToDecimal((m_porciones[1]));
                            decimal valores2 = 0;
                            foreach (ListRecibos i in ListMaestraRecibos)
                            {
                                valores2 = valores2 + Convert.ToDecimal(i.monto);
                            }

                            if (cboCCMTramites.SelectedValue.ToString() == "M006")
                            {
                                decimal resultado = valores1 - valores2;
                                if (resultado < 0)
                                {
                                    MessageBox.Show("Los Montos Ingresados de los Recibos Excedió a la Multa.");
                                    ctlMontoRecibo.Text = "0";
                                }
                                else
                                {
                                    ctlMontoRecibo.Text = Convert.ToString(valores1 - valores2);
                                }
                            }
                        }
                        catch (Exception ex)
                        { }
                    }
                    else
                    {
                        try
                        {
                            // Single-receipt path: the amount is the total after '/' in
                            // lblMensaje. A parse failure leaves the amount unchanged.
                            string[] m_porciones = this.lblMensaje.Text.ToString().Split('/');
                            decimal valores1 = Convert.ToDecimal((m_porciones[1]));
                            ctlMontoRecibo.Text = Convert.ToString(valores1);
                        }
                        catch (Exception ex)
                        { }
                    }
                    #endregion
                }
                else
                {
                    // The user rejected the code, so the number and code are cleared and focus
                    // moves to save.
                    ctlNumRecibo.Clear();
                    ctlVeriRecibo.Clear();
                    CmdGrabar.Focus();
                }
            }
        }

        /// <summary>
        /// Checks and normalises the receipt date after it loses focus. ctlNumRecibo_Validating
        /// depends on a valid date in this field.
        /// </summary>
        private void ctlFechaRecibo_Validated(object sender, EventArgs e)
        {
            DateTime fecha2 = new DateTime();

            // An empty date mask also clears the receipt number and its code, so no receipt stays
            // paired with a missing date.
            if (ctlFechaRecibo.Text.Equals("  /  /"))
            {
                ctlNumRecibo.Text = "";
                ctlVeriRecibo.Text = "";
                return;
            }
            try
            {
                // Dates in 1990 or earlier, and dates on or after fechaActu, are rejected. For
                // example, when fechaActu is today, a receipt dated today fails.
                if (DateTime.Parse(ctlFechaRecibo.Text).Year <= 1990 || DateTime.Parse(ctlFechaRecibo.Text).Date >= fechaActu)
                {
                    MessageBox.Show("Fecha De Recibo Incorrecta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlFechaRecibo.Text = "";
                    ctlFechaRecibo.Focus();
                }

                // A valid date is rewritten in the current culture's short date format, and focus
                // moves to the receipt number.
                if (DateTime.TryParse(ctlFechaRecibo.Text, out fecha2))
                {
                    ctlFechaRecibo.Text = fecha2.ToShortDateString();
                    ctlNumRecibo.Focus();
                }
                else
                {
                    MessageBox.Show("Fecha De Recibo Incorrecta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlFechaRecibo.Text = "";
                    ctlFechaRecibo.Focus();
                }
            }
            catch (Exception ex)
            {
                // Parse exceptions from the range check are passed to SimException.LanzarError
                // before the field is cleared.
                SimException.LanzarError(ex);
                ctlFechaRecibo.Text = "";
                ctlFechaRecibo.Focus();
            }
        }
    }
}
