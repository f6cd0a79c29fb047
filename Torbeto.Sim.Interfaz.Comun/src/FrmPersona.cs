/*
 * Validates a document number typed into the person form and adds it to the documents grid. The
 * number is checked against an active OBLEVAN lookup, the length rule for its type and a
 * server-side duplicate search. It can also start an ONPE debt lookup on the bwONPE worker, which
 * shares cdni, cnom, HTML and estadoonpe with the validation handler. RespCallback reads a web
 * reply, strips its tags, classifies the debt into Resp and copies it as an integer into m_deuda,
 * which the validation handler maps back into Resp. Other methods build and preview the F001 form
 * report with an audit entry, copy OBLEVAN data onto m_persona or m_peruano, compare form fields
 * against that data and tick the matching DNI row.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Entidad.Comun;
using System.IO;
using System.Net;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmPersona : Form
    {
        /// <summary>
        /// Runs when focus leaves the document number field. It checks the number against OBLEVAN
        /// data, the length rule for the document type and duplicates, may start the ONPE debt
        /// lookup, and adds the document to the grid unless it is already there.
        /// </summary>
        private void ctlNumeroDocumento_Validated(object sender, EventArgs e)
        {
            // With a OBLEVAN lookup loaded for an existing person, only that person's DNI is
            // accepted; any other number is wiped.
            if (m_consultareniec == 1 && m_personareniec != null && m_personareniec.existe == 1)
            {
                if (m_personareniec.Dni.Trim() != ctlNumeroDocumento.Text.Trim())
                {
                    this.ctlNumeroDocumento.Text = "";
                    // Returning here also skips the reset of m_dniparametro at the end of the
                    // method.
                    return;
                }
            }
            if (m_persona != null)
            {                
                // A person already validated by OBLEVAN cannot have the number retyped unless a
                // OBLEVAN lookup is active.
                if (m_persona.ConsOblevan == true && m_consultareniec == 0)
                {
                    this.ctlNumeroDocumento.Text = "";
                    return;
                }
            }

            // i works as a flag: it stays 1 unless the same type and number are already in the
            // grid, and only while it is 1 is AgregarDoc called below.
            int i = 1;
            if (this.ctlNumeroDocumento.Text != "")
            {
                // Cleared so the ONPE branch further down (m_onpedeuda == "1" && m_dniparametro ==
                // "") can claim this number for a new lookup.
                m_dniparametro = "";

                if (ctlTipoDocumento.SelectedValue == null)
                {
                    MessageBox.Show("Seleccione un Tipo de Documento Válido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlTipoDocumento.Focus();
                    return;
                }

                // The type's Longitud is looked up in DocumentoMaestro by the combo's
                // SelectedValue; 0 marks a variable-length type.
                int longitud = Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud.Value;

                // A fixed-length type compares the text with the text box's MaxLength, not with
                // Longitud itself. For example, with MaxLength 8 a 7-character number is rejected.
                if (longitud > 0 && ctlNumeroDocumento.Text.Length != ctlNumeroDocumento.MaxLength)
                {
                    MessageBox.Show("Número de Documento Inválido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlNumeroDocumento.Focus();
                    return;
                }
                else
                {
                    if (longitud == 0)
                    {
                        // A variable-length type rejects text that fills the box. With MaxLength
                        // 15, up to 14 characters pass.
                        if (ctlNumeroDocumento.Text.Length >= ctlNumeroDocumento.MaxLength)
                        {
                            MessageBox.Show("Número de Documento Inválido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ctlNumeroDocumento.Focus();
                            return;
                        }
                    }
                }

                // Called with the type combo's display Text rather than its SelectedValue, plus
                // the fixed "PER".
                Globales.ServicioRemoto.DocumentoNoValidoLeer(ctlTipoDocumento.Text, ctlNumeroDocumento.Text, "PER");

                string mensaje = "";
                string mensaje2 = "";
                try
                {
                    // A row with the same type text and trimmed number is marked UsarPasaporte and
                    // redrawn instead of being added twice, and i = 0 blocks AgregarDoc for this
                    // pass.
                    foreach (DocPersona docPersona in docPersonaBindingSource)
                    {
                        if (docPersona.IdDocumento == this.ctlTipoDocumento.Text.Trim() && docPersona.Numero == this.ctlNumeroDocumento.Text.Trim())
                        {
                            docPersona.UsarPasaporte = true;
                            ctlDocumentosDataGridView.Refresh();
                            i = 0;
                        }
                    }

                    List<Persona> listaDuplicados = Globales.ServicioRemoto.PersonaValidarDuplicadosPorDocumento(Guid.Empty, this.ctlNumeroDocumento.Text.Trim(), this.ctlTipoDocumento.Text.Trim());

                    if (listaDuplicados != null && listaDuplicados.Count > 0)
                    {
                        foreach (Persona rPersona in listaDuplicados)
                        {
                            // Two texts are built, one line per duplicate ending in CRLF. mensaje
                            // uses the "Doc:" label for the parameter-driven prompts, and mensaje2
                            // uses the "D.N.I." label for the OBLEVAN warning.
                            mensaje += "Doc: " + this.ctlNumeroDocumento.Text + ", asociado a: " + rPersona.ApellidoPaterno.Trim() + " " + rPersona.ApellidoMaterno.Trim() + " " + rPersona.Nombre.Trim() + "\r\n";
                            mensaje2 += "D.N.I. : " + this.ctlNumeroDocumento.Text + ", asociado a: " + rPersona.ApellidoPaterno.Trim() + " " + rPersona.ApellidoMaterno.Trim() + " " + rPersona.Nombre.Trim() + "\r\n";

                        }
                        // If the first duplicate is OBLEVAN-validated, entry stops whatever
                        // PAS_PERMITIR_DOC_DUP says.
                        if (listaDuplicados[0].ConsOblevan)
                        {                            
                            MessageBox.Show(mensaje2 + "\r\n DATOS SE ENCUENTRAN VALIDADOS POR OBLEVAN", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.ctlNumeroDocumento.Focus();
                            return;
                        }
                        // "N" blocks and "S" asks. Any other value lets the number through with no
                        // prompt and leaves m_inactivarDocumentos unchanged.
                        if (Globales.ParametroMaestro["PAS_PERMITIR_DOC_DUP"] == "N")
                        {
                            MessageBox.Show("Documento de Identificación Duplicado:\r\n" + mensaje + "\r\nNo puede Continuar.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.ctlNumeroDocumento.Focus();
                            return;
                        }
                        else if (Globales.ParametroMaestro["PAS_PERMITIR_DOC_DUP"] == "S")
                        {
                            if (MessageBox.Show("Documento de Identificación Duplicado:\r\n" + mensaje + "\r\nDesea Continuar ?", "Atención",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.No)
                            {
                                this.ctlNumeroDocumento.Focus();                                
                                return;
                            }
                            else
                            {
                                // After the user accepts the duplicate, "N" asks whether to
                                // deactivate the other documents and "S" sets the flag without
                                // asking. Other values keep the flag's previous value.
                                if (Globales.ParametroMaestro["PAS_INH_AUTO_DOC_DUP"] == "N")
                                {
                                    if (MessageBox.Show("Documento de Identificación Duplicado:\r\n" + mensaje + "\r\nDesea inactivarlos?", "Atención",
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        m_inactivarDocumentos = true;
                                    }
                                    else
                                    {
                                        m_inactivarDocumentos = false;
                                    }
                                }
                                else if (Globales.ParametroMaestro["PAS_INH_AUTO_DOC_DUP"] == "S")
                                {
                                    m_inactivarDocumentos = true;
                                }
                               
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Errors from the grid scan, the duplicate query or the prompts are passed to
                    // SimException.LanzarError.
                    SimException.LanzarError(ex);
                }

                if (m_dniparametro != "")
                {                    
                    // Maps the integer m_deuda written by RespCallback back to the enum, whose
                    // members have the same numbers 0–4. A value outside that range leaves Resp as
                    // it was.
                    if (this.m_deuda == 0)
                        Resp = RespuestaONPEPERSONA.SinRespuesta;
                    if (this.m_deuda == 1)
                        Resp = RespuestaONPEPERSONA.NoAdeuda;
                    if (this.m_deuda == 2)
                        Resp = RespuestaONPEPERSONA.TieneDeuda;
                    if (this.m_deuda == 3)
                        Resp = RespuestaONPEPERSONA.Consultando;
                    if (this.m_deuda == 4)
                        Resp = RespuestaONPEPERSONA.Error;

                    if (i == 1)
                        this.AgregarDoc();
                }

                // With ONPE checking on, the number moves into cdni and m_dniparametro, and the
                // worker starts only if it is idle. If it is busy, no new lookup is queued. The
                // text is put back briefly so AgregarDoc reads it, then cleared again. Because
                // m_dniparametro is now set, the fallback AgregarDoc below is skipped, so the
                // document is added only once.
                if (m_onpedeuda == "1" && m_dniparametro == "")
                {
                    m_sNombres = "";
                    string nombre = "";
                    this.cdni = ctlNumeroDocumento.Text;
                    this.ctlNumeroDocumento.Text = "";
                    m_dniparametro = cdni;
                    estadoonpe = RespuestaONPE.Consultando;
                    if (!this.bwONPE.IsBusy)
                        this.bwONPE.RunWorkerAsync();
                    // m_sNombres stays empty here; bwONPE_DoWork and bwONPE_RunWorkerCompleted
                    // later fill it with cnom.
                    m_sNombres = nombre;
                    if (i == 1)
                    {
                        this.ctlNumeroDocumento.Text = cdni;
                        this.AgregarDoc();
                        this.ctlNumeroDocumento.Text = "";
                    }
                }

            }
            // A blank number skips the block above with i still 1, so AgregarDoc also runs here
            // whenever m_dniparametro is empty.
            if (m_dniparametro == "")
            {
                if (i == 1)
                    this.AgregarDoc();
            }
            // Resets m_dniparametro so the next validation starts with no pending ONPE number.
            m_dniparametro = "";

        }

        /// <summary>
        /// Fills one TramiteF001 row from tramitePas, turning codes into descriptions through the
        /// Globales master tables, previews RptFormularioF001 with it and then inserts an audit
        /// record. Person fields are filled only when Peruano is set, while Tramite and Pasaporte
        /// are read directly and must be non-null.
        /// </summary>
        private void ImprimirFormulario(TramitePas tramitePas)
        {

            List<TramiteF001> ListaTramiteF001 = new List<TramiteF001>();
            TramiteF001 tramiteF001 = new TramiteF001();
            tramiteF001.PasNumero = tramitePas.PasNumero;
            tramiteF001.NumeroTramite = tramitePas.NumeroTramite;
            tramiteF001.NumeroDoc = tramitePas.NumeroDoc;
            tramiteF001.IdDocumento = tramitePas.IdDocumento;
            if (tramitePas.Peruano != null)
            {
                tramiteF001.IdPersona = tramitePas.Peruano.IdPersona;
                tramiteF001.IdEstadoCivil = Globales.EstadoCivilMaestro[tramitePas.Peruano.IdEstadoCivil].Descripcion;
                tramiteF001.IdProfesion = tramitePas.Peruano.IdProfesion;
                tramiteF001.Paterno = tramitePas.Peruano.ApellidoPaterno;
                tramiteF001.Materno = tramitePas.Peruano.ApellidoMaterno;
                tramiteF001.Nombre = tramitePas.Peruano.Nombre;
                // Any Sexo other than "M", including null, prints as FEMENINO.
                tramiteF001.Sexo = tramitePas.Peruano.Sexo == "M" ? "MASCULINO" : "FEMENINO";
                tramiteF001.Telefono = tramitePas.Peruano.Telefono;
                tramiteF001.DescripcionProfesion = Globales.ProfesionMaestro[tramitePas.Peruano.IdProfesion].Descripcion;
                tramiteF001.FechaNacimiento = tramitePas.Peruano.FechaNacimiento;
                tramiteF001.Estatura = tramitePas.Peruano.Estatura;
                tramiteF001.NombrePadre = tramitePas.Peruano.NombrePadre;
                tramiteF001.NombreMadre = tramitePas.Peruano.NombreMadre;
                tramiteF001.Domicilio = tramitePas.Peruano.Domicilio;
                if (tramitePas.Peruano.IdUbigeoDomicilio != null)
                {
                    tramiteF001.IdUbigeo = tramitePas.Peruano.IdUbigeoDomicilio;
                    // Ubigeo codes are read as a hierarchy. The first 2 characters plus "0000"
                    // give the department, the first 4 plus "00" give the province, and the full
                    // code gives the district; for example, "150101" looks up "150000", "150100"
                    // and "150101". A code shorter than 4 characters makes Substring throw.
                    tramiteF001.DepartamentoDomicilio = Globales.UbigeoMaestro[
                        tramitePas.Peruano.IdUbigeoDomicilio.Substring(0, 2) + "0000"].Nombre;
                    tramiteF001.ProvinciaDomicilio = Globales.UbigeoMaestro[
                  tramitePas.Peruano.IdUbigeoDomicilio.Substring(0, 4) + "00"].Nombre;
                    tramiteF001.DistritoDomicilio = Globales.UbigeoMaestro[
                  tramitePas.Peruano.IdUbigeoDomicilio].Nombre;
                }
                // When the birth country is not "PER", PaisNacimiento holds the country name. For
                // "PER" it holds the department of the birth ubigeo, and it stays unset if that
                // ubigeo is null.
                if (tramitePas.Peruano.IdPaisNacimiento != "PER")
                {
                    tramiteF001.PaisNacimiento = Globales.PaisMaestro[tramitePas.Peruano.IdPaisNacimiento].Nombre;
                }
                else if (tramitePas.Peruano.IdUbigeoNacimiento != null)
                {
                    tramiteF001.PaisNacimiento = Globales.UbigeoMaestro[
          tramitePas.Peruano.IdUbigeoNacimiento.Substring(0, 2) + "0000"].Nombre;
                }
                tramiteF001.DescripcionColorOjos = Globales.FisonomiaMaestro[tramitePas.Peruano.IdColorOjos].Descripcion;
                tramiteF001.DescripcionColorCabello = Globales.FisonomiaMaestro[tramitePas.Peruano.IdColorCabello].Descripcion;
            }
            tramiteF001.IdTipoTramite = tramitePas.Tramite.IdTipoTramite;
            tramiteF001.DescripcionTipoTramite = Globales.TipoTramiteMaestro[tramitePas.Tramite.IdTipoTramite].Descripcion;
            tramiteF001.FechaSolicitud = tramitePas.Tramite.FechaHora;
            // The reviewer comes from the operator of the first stage when stages exist. For an
            // automatic tramite with an origin, it comes from the origin's ID_ETAPA_REVISION
            // stage, and otherwise it is the current user. A missing origin stage only shows a
            // warning, and printing continues with no reviewer.
            if (tramitePas.Tramite.EtapaTramite != null && tramitePas.Tramite.EtapaTramite.Count > 0)
            {
                tramiteF001.NombreRevisor = Globales.ServicioRemoto.UsuarioObtenerNombre(tramitePas.Tramite.EtapaTramite[0].IdOperador);
            }
            else
            {
                if (tramitePas.Tramite.Automatico && tramitePas.Tramite.NumeroTramiteOrigen != "")
                {
                    // Int32.Parse throws if ID_ETAPA_REVISION is not an integer, and this runs
                    // before the try block, so such an error reaches the caller.
                    EtapaTramite e = Globales.ServicioRemoto.EtapaTramiteLeer(Int32.Parse(Globales.ParametroMaestro["ID_ETAPA_REVISION"]), tramitePas.Tramite.NumeroTramiteOrigen);
                    if (e != null)
                        tramiteF001.NombreRevisor = Globales.ServicioRemoto.UsuarioObtenerNombre(e.IdOperador);
                    else
                        MessageBox.Show("La Revisión del trámite Origen asociada al Trámite: " + tramitePas.NumeroTramite + "\r\nno está definido en la Base de Datos \r\nNo podrá mostrarse el Revisor",
                            "Inconsistencia de Datos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    tramiteF001.NombreRevisor = Globales.UsuarioActual.Nombre;
                }

            }
            tramiteF001.IdDependencia = tramitePas.Tramite.IdDependencia;
            // Padding with three spaces and keeping 3 characters fits the key to exactly three
            // characters. For example, "12" becomes "12 ", "ABCD" becomes "ABC", and null becomes
            // "   ".
            tramiteF001.NombreDependencia = Globales.DependenciaMaestro[(tramiteF001.IdDependencia + "   ").Substring(0, 3)].Nombre;
            tramiteF001.PasaportesAnulados = "";
            // Passports in state "A" for the person are listed as "Pasaporte Anulado: <number>. "
            // one after another. With no person, the text stays empty.
            List<Pasaporte> listaPasporte = tramitePas.Peruano != null ? Globales.ServicioRemoto.PasaporteBuscarPorEstadoYPersona("A", tramitePas.Peruano.IdPersona) : null;
            if (listaPasporte != null && listaPasporte.Count > 0)
            {
                foreach (Pasaporte r in listaPasporte)
                {
                    tramiteF001.PasaportesAnulados += "Pasaporte Anulado: " + r.PasNumero + ". ";
                }
            }
            tramiteF001.Observaciones = tramitePas.Observaciones;
            tramiteF001.dFecExpedicionPas = tramitePas.Pasaporte.FechaEmision;
            tramiteF001.dFecVencimientoPas = tramitePas.Pasaporte.FechaExpiracion;
            ListaTramiteF001.Add(tramiteF001);
            try
            {
                // The wait cursor covers report setup only; it is set back to Arrow before the
                // preview opens, and again in the catch.
                this.Cursor = Cursors.WaitCursor;
                RptFormularioF001 rptFormularioF001 = new RptFormularioF001();
                rptFormularioF001.SetDataSource(ListaTramiteF001);
                // The color is applied only when m_FormularioF001Color is not Color.Empty.
                if (!m_FormularioF001Color.IsEmpty)
                {
                    Funciones.CRSetColor(rptFormularioF001, m_FormularioF001Color);
                }
                rptFormularioF001.SetParameterValue("MostrarCodigoBarra", m_FormularioF001MostrarCodigoBarra);
                ParametrosDevice parametrosDevice = new ParametrosDevice();
                parametrosDevice.MostrarDevice = false;
                parametrosDevice.BotonExportar = false;
                this.Cursor = Cursors.Arrow;
                Impresion.Preliminar(parametrosDevice, rptFormularioF001, this);
                // The audit record is inserted only after Impresion.Preliminar returns, keyed by
                // the tramite number, and any failure in it goes to the same catch.
                AudParamImpCon audParamImpCon = new AudParamImpCon("sNumeroTramite", tramitePas.NumeroTramite);
                AuditoriaImpCon Impresion2 = new AuditoriaImpCon("MODIFICARTRAMITE", audParamImpCon);
                Globales.ServicioRemoto.AuditoriaImpConInsertar(Impresion2);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                SimException.LanzarError(ex);
            }
        }

        private void ctlSexo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            ctlSexo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ctlSexo.AutoCompleteSource = AutoCompleteSource.FileSystem;
        }

        private void ctlApellidoPaterno_TextChanged(object sender, EventArgs e)
        {

        }

        private void ctlnotas_TextChanged(object sender, EventArgs e)
        {
            // ctlnotas and ctlObservaciones are kept in step: a change in either is copied into
            // the other.
            this.ctlObservaciones.Text = this.ctlnotas.Text;
        }

        private void ctlObservaciones_TextChanged(object sender, EventArgs e)
        {
            this.ctlnotas.Text = this.ctlObservaciones.Text;
        }

        private void ctlNumeroDocumento_TextChanged(object sender, EventArgs e)
        {

        }

        private void ctlFechaNacimiento_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs off the UI thread and reads cdni, which ctlNumeroDocumento_Validated sets before
        /// RunWorkerAsync. It writes estadoonpe, cnom, HTML and cerror into fields that
        /// bwONPE_RunWorkerCompleted reads back on the UI thread.
        /// </summary>
        private void bwONPE_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            cnom = "";
            estadoonpe = Globales.ServicioRemoto.ConsultaONPE(cdni, out cnom, out HTML, out cerror);
            m_sNombres = cnom;
        }

        private void bwONPE_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // FrmOnpe is built in every case but shown, modally, only when the state's name is
            // "TieneDeuda"; estadoonpeRetorno then keeps the final state.
            FrmOnpe frm = new FrmOnpe(HTML);
            if (estadoonpe.ToString() == "TieneDeuda")
            { frm.ShowDialog(); }
            m_sNombres = cnom;            
            estadoonpeRetorno = estadoonpe;
        }

        private void FrmPersona_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void FrmPersona_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        // That function gets called when the async call completes
        private void RespCallback(IAsyncResult ar)
        {
            // rst starts as Consultando and is replaced on every path that reaches the Resp
            // assignment.
            RespuestaONPEPERSONA rst = RespuestaONPEPERSONA.Consultando;
            string strReply = "";
            string DNI = "";
            sNombres = "";
            try
            {
                //This is how you get away passing many parameters to the callback..
                WebRequest request = (WebRequest)((object[])ar.AsyncState)[0];
                // AsyncState must be an object[] holding the WebRequest at index 0 and the DNI
                // string at index 1. Any other shape throws into the catch, which sets Resp to
                // Error.
                DNI = (string)((object[])ar.AsyncState)[1];
                WebResponse response = request.GetResponse();
                //Is there a reply?
                if (response == null)
                {
                    rst = RespuestaONPEPERSONA.Error;
                    MessageBox.Show("No se encontro Respuesta de ONPE", "Error en Consulta a ONPE");
                }
                else
                {
                    StreamReader stream_ = new StreamReader(response.GetResponseStream());
                    strReply = stream_.ReadToEnd().Trim();
                    StringBuilder sb = new StringBuilder(strReply.Length);
                    bool inside = false;
                    int i;
                    char let;

                    // Every character from '<' to '>' inclusive is dropped and text between tags
                    // is kept. For example, "<td>12345678</td>" becomes "12345678". An unclosed
                    // '<' hides the rest of the reply.
                    for (i = 0; i < strReply.Length; i++)
                    {
                        let = strReply[i];
                        if (let == '<')
                        {
                            inside = true;
                            continue;
                        }
                        if (let == '>')
                        {
                            inside = false;
                            continue;
                        }
                        if (!inside)
                        {
                            sb.Append(let);
                        }
                    }

                    // Replace works on pairs of spaces, so a run of three spaces keeps one. For
                    // example, "A   B" becomes "A B". Tabs are removed, and a space right after a
                    // CRLF is dropped.
                    string htmlPURE = sb.ToString().Replace("  ", "").Replace("\t", "").Replace("\r\n ", "\r\n");


                    // LastIndexOf > 0 means found past the first character; a match only at index
                    // 0 counts as not found. The same holds for every LastIndexOf check below.
                    if (htmlPURE.LastIndexOf(DNI) > 0)
                    {
                        //Son DNI encontrado y comparado
                        string[] lineas;
                        lineas = htmlPURE.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                        if (lineas[3].LastIndexOf(DNI) > 0)
                            sNombres = lineas[2];

                        // "No consigna deuda" is checked first and wins over "Debe un total". If
                        // neither appears, the result is Error, and the message depends on whether
                        // the not-in-register text is present.
                        if (htmlPURE.LastIndexOf("No consigna deuda", StringComparison.OrdinalIgnoreCase) > 0)
                        { rst = RespuestaONPEPERSONA.NoAdeuda; }
                        else if (htmlPURE.LastIndexOf("Debe un total", StringComparison.OrdinalIgnoreCase) > 0)
                        {
                            rst = RespuestaONPEPERSONA.TieneDeuda;
                        }
                        else
                        {
                            rst = RespuestaONPEPERSONA.Error;
                            if (htmlPURE.LastIndexOf("NO SE ENCUENTRA EN EL PA", StringComparison.OrdinalIgnoreCase) > 0)
                                MessageBox.Show("No se Encuentra en el Padron Electoral de ONPE", "DNI NO ENCONTRADO");
                            else
                                MessageBox.Show("No se encontro Respuesta válida de ONPE", "DNI NO ENCONTRADO");

                        }

                    }
                    else
                    {
                        //No son mismo DNI
                        rst = RespuestaONPEPERSONA.Error;
                        MessageBox.Show("No se encontro Respuesta válida de ONPE", "DNI NO ENCONTRADO");

                    }
                }
                Resp = rst;
            }
            catch (Exception ex)
            {
                Resp = RespuestaONPEPERSONA.Error;
                MessageBox.Show(ex.Message, "ERROR CONSULTA ONPE");
            }
            // The debt window gets the raw reply strReply, not the tag-stripped text.
            if (this.Resp == RespuestaONPEPERSONA.TieneDeuda)
            {
                FrmOnpe frm = new FrmOnpe(strReply);
                frm.ShowDialog();
            }

            // Resp is copied into m_deuda using the enum's numbers 0–4, which
            // ctlNumeroDocumento_Validated maps back into Resp.
            if (this.Resp == RespuestaONPEPERSONA.SinRespuesta)
                this.m_deuda = 0;
            if (this.Resp == RespuestaONPEPERSONA.NoAdeuda)
                this.m_deuda = 1;
            if (this.Resp == RespuestaONPEPERSONA.TieneDeuda)
                this.m_deuda = 2;
            if (this.Resp == RespuestaONPEPERSONA.Consultando)
                this.m_deuda = 3;
            if (this.Resp == RespuestaONPEPERSONA.Error)
                this.m_deuda = 4;
        }     

        internal void Consulta(string sDNI)
        {
        }

        /// <summary>
        /// The member values are the same integers stored in m_deuda.
        /// </summary>
        public enum RespuestaONPEPERSONA
        {
            SinRespuesta = 0,
            NoAdeuda = 1,
            TieneDeuda = 2,
            Consultando = 3,
            Error = 4,
        }
        public void ConsultaAutomatico()
        {
            // Focusing the number box and sending TAB moves focus out of it, which raises its
            // Validated event and runs the whole document check without user input.
            ctlNumeroDocumento.Focus();
            SendKeys.Send("{TAB}");
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            ctlNumeroDocumento.Focus();
            SendKeys.Send("{ENTER}");
        }

        private void cmdreniec_Click(object sender, EventArgs e)
        {
            // The comparison form gets the current field values in upper case, the birth date as
            // typed and the DNI from m_peruano.NumeroDoc, and is shown modally. m_peruano must be
            // non-null.
            FrmCompararOblevan compararreniec = new FrmCompararOblevan(this.m_personareniec, this.m_peruano);
            
            compararreniec.lbldnisim.Text = m_peruano.NumeroDoc.Trim();

            compararreniec.lblpaternosim.Text = this.ctlApellidoPaterno.Text.ToUpper();

            compararreniec.lblmaternosim.Text = this.ctlApellidoMaterno.Text.ToUpper();

            compararreniec.lblnombresim.Text = this.ctlNombres.Text.ToUpper();
            
            compararreniec.lbllugarnacsim.Text = this.ctlLugarNacimientoDescripcion.Text.ToUpper();

            compararreniec.lblfechanacsim.Text =this.ctlFechaNacimiento.Text;

            compararreniec.lblnompadresim.Text = this.ctlNombrePadre.Text.ToUpper();
            
            compararreniec.lblnommadresim.Text = this.ctlNombreMadre.Text.ToUpper();
            
            compararreniec.lblsexosim.Text = this.ctlSexo.Text.ToUpper();            

            compararreniec.ShowDialog();
        }

        /// <summary>
        /// Does nothing unless a OBLEVAN lookup is active. op 1 copies the basic identity fields
        /// onto m_persona; any other op also copies address, parents and place codes onto
        /// m_peruano.
        /// </summary>
        public void m_asignardatosreniec(int op)
        {

            if (m_consultareniec == 0) return;
            
            if (op == 1)
            {
                m_persona.ApellidoPaterno = m_personareniec.ApellidoPaterno;
                m_persona.ApellidoMaterno = m_personareniec.ApellidoMaterno;
                m_persona.Nombre = m_personareniec.Nombre;
                m_persona.FechaNacimiento = m_personareniec.FechaNacimiento;
                m_persona.Sexo = m_personareniec.Sexo;
                m_persona.IdEstadoCivil = m_personareniec.IdEstadoCivil;
            }
            else
            {
                m_peruano.ApellidoPaterno = m_personareniec.ApellidoPaterno;
                m_peruano.ApellidoMaterno = m_personareniec.ApellidoMaterno;
                m_peruano.Nombre = m_personareniec.Nombre;
                m_peruano.FechaNacimiento = m_personareniec.FechaNacimiento;
                m_peruano.Sexo = m_personareniec.Sexo;
                // The address, parent names and ubigeo are trimmed, so a null value in any of them
                // throws a NullReferenceException.
                m_peruano.Domicilio = m_personareniec.DireccionDomicilio.Trim();
                m_peruano.NombrePadre = m_personareniec.NombrePadre.Trim();
                m_peruano.NombreMadre = m_personareniec.NombreMadre.Trim();
                m_peruano.IdUbigeoDomicilio = m_personareniec.IdUbigeoDomicilio.Trim();
                // The birth ubigeo is copied in every mode except Explorar.
                if (m_modo != EstadosForm.Explorar )
                {
                    m_peruano.IdUbigeoNacimiento = m_personareniec.IdUbigeoNacimiento.Trim();
                }   
                m_peruano.IdEstadoCivil = m_personareniec.IdEstadoCivil;
            }
        }

        /// <summary>
        /// Compares each trimmed form field with the upper-cased OBLEVAN value, in order. The first
        /// mismatch sets lnpasoreniec to 0 and stops, and a full match leaves lnpasoreniec
        /// unchanged. Form text is not upper-cased, so lowercase input counts as a mismatch.
        /// </summary>
        public void comparar()
        {
            if (this.ctlApellidoPaterno.Text.Trim() != m_personareniec.ApellidoPaterno.Trim().ToUpper())
            {
                this.lnpasoreniec = 0;
                return;
            }
            if (this.ctlApellidoMaterno.Text.Trim() != m_personareniec.ApellidoMaterno.Trim().ToUpper())
            {
                this.lnpasoreniec = 0;
                return;
            }
            if (this.ctlNombres.Text.Trim() != m_personareniec.Nombre.Trim().ToUpper())
            {
                this.lnpasoreniec = 0;
                return;
            }
            // ToShortDateString follows the current culture, so the typed date must match that
            // format. For example, under dd/MM/yyyy, 5 March 1990 must read "05/03/1990".
            if (this.ctlFechaNacimiento.Text.Trim() != m_personareniec.FechaNacimiento.ToShortDateString() )
            {
                this.lnpasoreniec = 0;
                return;
            }
            if (this.ctlNombrePadre.Text.Trim() != m_personareniec.NombrePadre.Trim().ToUpper())
            {
                this.lnpasoreniec = 0;
                return;
            }
            if (this.ctlNombreMadre.Text.Trim() != m_personareniec.NombreMadre.Trim().ToUpper())
            {
                this.lnpasoreniec = 0;
                return;
            }

            if (this.ctlSexo.Text.Trim() != m_personareniec.DescripcionSexo.Trim().ToUpper())
            {
                this.lnpasoreniec = 0;
                return;
            }



        }

        private void ctlDocumentosDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Stores the OBLEVAN lookup state. The ConsOblevan flag is applied to both person objects.
        /// </summary>
        public void asignarestadoreniecTomaDatos(int p_consultareniec, bool p_menorreniec, PersonaOblevanPas personareniec,bool p_ConsOblevan)
        {                       
            m_consultareniec = p_consultareniec;
            m_menorreniec = p_menorreniec;
            m_personareniec = personareniec;            
            // Both m_persona and m_peruano are written here, so both must exist before this call.
            m_persona.ConsOblevan = p_ConsOblevan;
            m_peruano.ConsOblevan = p_ConsOblevan;            
        }

        /// <summary>
        /// Unticks every grid row, then ticks only the rows of type "DNI" whose number matches the
        /// OBLEVAN DNI.
        /// </summary>
        private void asignardni()
        {
            if ((m_consultareniec == 1 && m_personareniec != null && m_personareniec.existe == 1) == true)
            {
                m_personareniec.Dni.Trim();
                // m_docPersona is replaced with a new empty DocPersona each time the OBLEVAN
                // condition holds.
                m_docPersona = new DocPersona();
                for (int i = 0; i <= this.ctlDocumentosDataGridView.RowCount - 1; i++)
                    {
                        this.ctlDocumentosDataGridView.Rows[i].Cells["seleccionarDataGridViewTextBoxColumn"].Value = false;
                        // Cell values are read with ToString, so a null number or type cell throws
                        // and stops the loop.
                        string doc = this.ctlDocumentosDataGridView.Rows[i].Cells["numeroDataGridViewTextBoxColumn"].Value.ToString();
                        string tpdoc = this.ctlDocumentosDataGridView.Rows[i].Cells["idDocumentoDataGridViewTextBoxColumn"].Value.ToString();

                        if (doc.Trim() == m_personareniec.Dni.Trim() && tpdoc.Trim() == "DNI")
                        {                            
                            this.ctlDocumentosDataGridView.Rows[i].Cells["seleccionarDataGridViewTextBoxColumn"].Value = true;
                        }
                    }
                
                
            }
        }

        private void ctlUbigeoDomicilioOblevan_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
