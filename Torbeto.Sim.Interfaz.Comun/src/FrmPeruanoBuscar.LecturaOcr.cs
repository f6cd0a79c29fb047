/*
 * Turns a machine-readable OCR string into search input, and pulls a person's record from the
 * identity registry into m_personareniec. EjecutarProcesoCadena parses the string with a new Mrp,
 * then fills the form's document fields on the UI thread and runs the document search. When that
 * search finds nothing and nothing is migrated, it may go on to a name search. consultarreniec is
 * separate: it takes the number already in ctlNumeroDocumento and checks the response status,
 * error code, restriction code and record type in that order. Only after those checks does it copy
 * photo, signature, personal data and place codes into the form state and the remote service.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Oblevan;
using Torbeto.Sim.Interfaz.Comun.MachineReadablePassport;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmPeruanoBuscar : Form
    {
        #region procesar codigo

        /// <summary>
        /// Parses one OCR read. For a passport ("P") or national ID ("I") it loads the number and
        /// names into the search controls, then runs the searches. If the parse fails, or some
        /// characters were misread, it warns the operator, clears the number box and drops the
        /// parsed data. The Mrp result stays in m_mrpDatosPersona only when the read is clean.
        /// </summary>
        void EjecutarProcesoCadena(string cadenaOCR)
        {
            // A fresh parser on each call, so data from an earlier read never mixes with this one;
            // the failure paths below set the field back to null.
            m_mrpDatosPersona = new Interfaz.Comun.MachineReadablePassport.Mrp();

            // Procesar takes the skip count as text alongside the OCR string. A true result means
            // Data.Items holds the parsed fields read below.
            if (m_mrpDatosPersona.Procesar(cadenaOCR, m_CantidadDeSaltos.ToString()))
            {
                EventHandler evLimpiarEntrada = null, 
                    evSeleccionarEntrada = null;
                string tipoDocumentoLeido = "";
                string numeroDocumento = "";
                string nombres = "";
                string apellidos = "";

                // The document type is upper-cased so the "P"/"I" tests are exact. The number is
                // only trimmed. Both name parts go through OCRBInterpretar before any optional
                // cleanup.
                tipoDocumentoLeido = m_mrpDatosPersona.Data.Items["DocumentType"].ValorProcesado.ToString().ToUpper();
                numeroDocumento = m_mrpDatosPersona.Data.Items["DocumentNumber"].ValorProcesado.ToString().Trim();
                apellidos = LibSimPas.OCRBInterpretar(m_mrpDatosPersona.Data.Items["Names"].Descomposicion["LastName"].ValorProcesado.ToString().ToUpper());
                nombres = LibSimPas.OCRBInterpretar(m_mrpDatosPersona.Data.Items["Names"].Descomposicion["FirstName"].ValorProcesado.ToString().ToUpper());
                // Optional second pass, controlled by the form flag, that reformats both names as
                // OCR-B content.
                if(m_OCRLimpiarCaracterNoValNombres)
                {
                    apellidos = Validaciones.ProcesaFormato(apellidos, TipoContenidoEmum.OCRB);
                    nombres = Validaciones.ProcesaFormato(nombres, TipoContenidoEmum.OCRB);
                }
                // Passport path: the number, names and the PAS document type go into the controls,
                // then a document search runs without the "I" path's numeric check.
                if (tipoDocumentoLeido == "P")
                {
                    if (evSeleccionarEntrada == null)
                        evSeleccionarEntrada = (a, b) =>
                        {
                            // Filled by EjecutarBuscarDocumento through its ref parameters: how
                            // many records can be migrated and whether a migration took place.
                            int cantidadParaMigrar = 0, cantidadEnLista = 0;
                            bool realizaMigracion = false;
                            // The selection is cleared before the text is replaced, and SelectAll
                            // afterwards means the operator's next keystroke overwrites the read
                            // number. Tag keeps a copy of the number alongside the text.
                            ctlNumeroDocumento.SelectedText = string.Empty;
                            ctlNumeroDocumento.Text = numeroDocumento;
                            ctlNumeroDocumento.ScrollToCaret();
                            ctlNumeroDocumento.SelectAll();
                            ctlNumeroDocumento.TabToEnter = true;
                            ctlNumeroDocumento.Tag = numeroDocumento;              
                            ctlNumeroDocumento.TabToEnter = true;
                            ctlApellidoPaterno.Text = apellidos;
                            ctlNombre.Text = nombres;
                            // The type combo is set before the search, so the search runs against
                            // the passport document type.
                            ctlTipoDocumento.SelectedValue = Globales.DocumentoMaestro["PAS"].IdDocumento;
                            // Returns how many records are listed and reports the migration count
                            // and flag through the ref arguments.
                            cantidadEnLista = EjecutarBuscarDocumento(false, ref cantidadParaMigrar, ref realizaMigracion);
                            // Stops when nothing is listed but there were records to migrate, e.g.
                            // 0 listed and 2 to migrate; a name search is not useful there.
                            if (cantidadEnLista == 0 && cantidadParaMigrar != cantidadEnLista)
                                return;
                            // Falls back to a name search only when the number found nothing and
                            // no migration happened.
                            if (cantidadEnLista == 0 && realizaMigracion == false)                            
                                EjecutarBuscarNombres();                            
                        };
                    // Control.Invoke runs the handler on the form's UI thread and waits for it, so
                    // the controls are touched on their owning thread even if the OCR read arrives
                    // elsewhere.
                    this.Invoke(evSeleccionarEntrada);
                }
                else if (tipoDocumentoLeido == "I")
                {
                    // A DNI must be all digits. If it is not, the operator is warned, the box is
                    // cleared and the method returns at once. That return skips the
                    // misread-character check below and the skip-counter reset at the end.
                    if (!Validaciones.IsNumber(numeroDocumento))
                    {
                        MessageBox.Show("El número de DNI " + numeroDocumento + " no es válido verifique los datos antes de continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (evLimpiarEntrada == null)
                            evLimpiarEntrada = (a, b) =>
                            {
                                ctlNumeroDocumento.Text = "";
                                ctlNumeroDocumento.Tag = "";
                                ctlNumeroDocumento.Focus();
                                ctlNumeroDocumento.TabToEnter = true;
                            };
                        // Invoked through the number box so the clearing and focus change run on
                        // its UI thread.
                        ctlNumeroDocumento.Invoke(evLimpiarEntrada);
                        m_mrpDatosPersona = null;
                        return;
                    }
                    if (evSeleccionarEntrada == null)
                        evSeleccionarEntrada = (a, b) =>
                        {
                            int cantidadParaMigrar = 0, cantidadEnLista = 0;
                            bool realizaMigracion = false;

                            ctlNumeroDocumento.SelectedText = string.Empty;
                            ctlNumeroDocumento.Text = numeroDocumento;
                            ctlNumeroDocumento.ScrollToCaret();
                            ctlNumeroDocumento.SelectAll();
                            ctlNumeroDocumento.TabToEnter = true;
                            ctlNumeroDocumento.Tag = numeroDocumento;
                            ctlNumeroDocumento.TabToEnter = true;
                            ctlApellidoPaterno.Text = apellidos;
                            ctlNombre.Text = nombres;
                            // Same steps as the passport handler, but with the DNI document type.
                            ctlTipoDocumento.SelectedValue = Globales.DocumentoMaestro["DNI"].IdDocumento;
                            cantidadEnLista = EjecutarBuscarDocumento(false, ref cantidadParaMigrar, ref realizaMigracion);
                            // Stricter than the passport case: any mismatch stops here. With 3
                            // listed and 3 to migrate it goes on, but the next test still needs 0
                            // listed.
                            if (cantidadParaMigrar != cantidadEnLista)
                                return;
                            if (cantidadEnLista == 0 && realizaMigracion == false)
                            {
                                // An automatic name search only runs when OCR reading is checked
                                // and BusquedaAutoNombresOCR is on. A result of -2 closes the form
                                // when m_CerrarAutomaticamente is set. Otherwise focus moves to
                                // the maternal surname so the operator can type it.
                                if (ctlLeerOCRB.Checked && BusquedaAutoNombresOCR)
                                {
                                    var rpta = EjecutarBuscarNombres();
                                    if (rpta == -2 && m_CerrarAutomaticamente)
                                        this.Close();
                                }
                                else
                                    ctlApellidoMaterno.Focus();
                            }
                        };
                    this.Invoke(evSeleccionarEntrada);
                }
                // Reached after the passport or DNI search, and also for any other document type
                // letter. Misread characters are reported and the input is cleared even though a
                // search may already have run.
                if (m_mrpDatosPersona.Data.CantidadErrores != 0)
                {
                    MessageBox.Show("Caracteres mal leidos: " + m_mrpDatosPersona.Data.CantidadErrores.ToString(), "Errores encontrados", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (evLimpiarEntrada == null)
                        evLimpiarEntrada = (a, b) =>
                        {
                            ctlNumeroDocumento.Text = "";
                            ctlNumeroDocumento.Tag = "";
                            ctlNumeroDocumento.Focus();
                            ctlNumeroDocumento.TabToEnter = true;
                        };
                    ctlNumeroDocumento.Invoke(evLimpiarEntrada);
                    m_mrpDatosPersona = null;
                }
            }
            else
            {
                // Builds one message from up to three parts: the parser error, the data error and
                // the misread count. Each part is left out when it is empty or zero, so the box
                // can be blank if none applies.
                MessageBox.Show((m_mrpDatosPersona.ErrDescription == "" ? "" : "Error de Procesamiento: " + m_mrpDatosPersona.ErrDescription + "\r\n") +
                            (m_mrpDatosPersona.Data.ErrDescription == "" ? "" : "Error: " + m_mrpDatosPersona.Data.ErrDescription + "\r\n") +
                            (m_mrpDatosPersona.Data.CantidadErrores == 0 ? "" : "Caracteres mal leidos: " + m_mrpDatosPersona.Data.CantidadErrores.ToString())
                            , "Errores encontrados", MessageBoxButtons.OK, MessageBoxIcon.Information);
                EventHandler evLimpiarEntrada = (a, b) =>
                    {
                        ctlNumeroDocumento.Text = "";
                        ctlNumeroDocumento.Tag = "";
                        ctlNumeroDocumento.Focus();
                        ctlNumeroDocumento.TabToEnter = true;
                    };
                ctlNumeroDocumento.Invoke(evLimpiarEntrada);
                m_mrpDatosPersona = null;
            }
            // The read is finished, so the skip count starts again from zero for the next one.
            m_CantidadDeSaltos = 0;
        }
        private void ValidarDocumentosInvalidos()
        {
            if (ctlPeruanoDataGridView.CurrentRow != null && m_peruanoBusqueda != null)
            {
                int cantidadEnLista = m_peruanoBusqueda.Count;
            }
        }
       

        #endregion

        #region "Oblevan"
        /// <summary>
        /// Queries the identity registry for the number in ctlNumeroDocumento, fills
        /// m_personareniec, m_ImagenOblevan and the labels, and records both place codes.
        /// lnpasoreniec ends at 1 only when the restriction rules let the record through. Most
        /// early exits leave it at 0.
        /// </summary>
        private void consultarreniec()
        {
            // Carries the current user and station with every registry query made here, including
            // the two parent lookups.
            PersonaIdentifica infoExtraPersona = new PersonaIdentifica(Globales.UsuarioActual, Globales.EstacionActual);
            TIPORESPUESTARENIEC m_respuesta;
            string lcDni = ctlNumeroDocumento.Text;
            string lcDniDad = string.Empty;
            string lcDniMad = string.Empty;
            string sMensaje = string.Empty;
            // Asks for data, photo and signature, with the signature as JPG. The status comes back
            // through m_respuesta and the record as the return value.
            PersonaOblevanII dniCompleto = Globales.ServicioRemoto.consultarPersonaOblevanDNIMN(lcDni, TipoSubConsultaDNI.ConsultaDatosFotoFirma, FormatoFirma.JPG, infoExtraPersona, out m_respuesta);
            var messageOblevan = string.Empty;
            // Every case sets lnpasoreniec to 0. Only OK produces the text "OK", which is what
            // lets the method go past the next check.
            switch (m_respuesta)
            {
                case TIPORESPUESTARENIEC.NODEFINE:
                    messageOblevan = "No Define";
                    lnpasoreniec = 0;
                    break;
                case TIPORESPUESTARENIEC.OK:
                    lnpasoreniec = 0;
                    messageOblevan = "OK";
                    break;
                case TIPORESPUESTARENIEC.ERRORGENERARPERSONA:
                    messageOblevan = "Error al Generar Persona";
                    lnpasoreniec = 0;
                    break;
                case TIPORESPUESTARENIEC.ERRORRENIEC:
                    messageOblevan = "Error OBLEVAN";
                    lnpasoreniec = 0;
                    break;
                case TIPORESPUESTARENIEC.ESTACIONOREGISTRA:
                    messageOblevan = "Estacion no esta Registrada para Consultar OBLEVAN";
                    lnpasoreniec = 0;
                    break;
                case TIPORESPUESTARENIEC.USUARIONOREGISTRA:
                    messageOblevan = "Usuario no esta Registrada para Consultar OBLEVAN";
                    lnpasoreniec = 0;
                    break;
                case TIPORESPUESTARENIEC.HORARIONOVALIDO:
                    messageOblevan = "No esta dentro del Horario de Consultas a OBLEVAN";
                    lnpasoreniec = 0;
                    break;
                case TIPORESPUESTARENIEC.DNINOVALIDO:
                    messageOblevan = TIPORESPUESTARENIEC.DNINOVALIDO.ToString();
                    lnpasoreniec = 0;
                    break;
                case TIPORESPUESTARENIEC.ERRORGENERARTRAMA:
                    messageOblevan = "Error al momento de Generar Trama";
                    lnpasoreniec = 0;
                    break;
                case TIPORESPUESTARENIEC.ESTACION_USUARIONOREGISTRA:
                    messageOblevan = "La Estacion y el Usuario no estan Registrados para Consultar OBLEVAN";
                    lnpasoreniec = 0;
                    break;
                case TIPORESPUESTARENIEC.ERRORDNIOPERADOR:
                    messageOblevan = TIPORESPUESTARENIEC.ERRORDNIOPERADOR.ToString();
                    lnpasoreniec = 0;
                    break;
                default:
                    messageOblevan = "Error Desconocido";
                    lnpasoreniec = 0;
                    break;
            }
            // Any other status shows its text, restores the cursor and ends the query.
            if (messageOblevan != "OK")
            {
                MessageBox.Show(messageOblevan, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
                return;
            }

            // Even with an OK status, the record's own error code must be "0000". Otherwise its
            // description is shown and the query stops.
            if (dniCompleto.CodError.Trim() != "0000")
            {
                MessageBox.Show(dniCompleto.DescripcionError.Trim(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lnpasoreniec = 0;
                this.Cursor = Cursors.Default;
                return;
            }
            // First restriction gate. An empty code, "1" or "6" passes silently and clears the
            // restriction label. The codes handled below either stop the query or pass with a
            // message.
            if (dniCompleto.CodRestriccion.Trim() == "" || dniCompleto.CodRestriccion.Trim() == "1" || dniCompleto.CodRestriccion.Trim() == "6")
            {
                lnpasoreniec = 1;
                lblrestriccion.Text = "";
            }
            else
            {
                // Codes "N", "874" and "*" stop the query with lnpasoreniec at 0 and the
                // restriction shown in the label.
                if (dniCompleto.CodRestriccion.Trim() == "N")
                {
                    lblrestriccion.Text = dniCompleto.Restriccion.Trim();
                    MessageBox.Show(dniCompleto.Restriccion.Trim(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    lnpasoreniec = 0;
                    return;
                }
                else if (dniCompleto.CodRestriccion.Trim() == "874")
                {
                    lblrestriccion.Text = dniCompleto.Restriccion.Trim();
                    MessageBox.Show(dniCompleto.Restriccion.Trim(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    lnpasoreniec = 0;
                    return;
                }
                else if (dniCompleto.CodRestriccion.Trim() == "*")
                {
                    lblrestriccion.Text = dniCompleto.Restriccion.Trim();
                    MessageBox.Show(dniCompleto.Restriccion.Trim(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    lnpasoreniec = 0;
                    return;
                }
                else if (dniCompleto.CodRestriccion.Trim() == "R" && m_modulo == "SIM-NAC")
                {
                    lblrestriccion.Text = dniCompleto.Restriccion.Trim();
                    MessageBox.Show(dniCompleto.Restriccion.Trim(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    lnpasoreniec = 1;
                    m_dnirenuncia = true;
                }
                else
                {
                    lblrestriccion.Text = dniCompleto.Restriccion.Trim();
                    MessageBox.Show(dniCompleto.Restriccion.Trim(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    lnpasoreniec = 1;
                }
            }
            // The record type must be "E" or "F". For "E", marital status is forced to "1" and
            // height to "100", so later parsing gives marital code "S" and height 1.00.
            if (dniCompleto.TipoFichaRegistral.Trim() == "E" || dniCompleto.TipoFichaRegistral.Trim() == "F")
            {
                if (dniCompleto.TipoFichaRegistral.Trim() == "E")
                {
                    dniCompleto.EstadoCivil = "1";
                    dniCompleto.Estatura = "100";
                }
            }
            else
            {
                sMensaje = "Error en el campo Tipo de Ficha Registral";
                MessageBox.Show(sMensaje, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lnpasoreniec = 0;
                return;
            }

            if (dniCompleto == null)
            {
                m_personareniec.existe = 0;
                ckdatosreniec.Enabled = false;
                return;
            }
            // Marks the record as found and lets the operator choose to use the registry data.
            m_personareniec.existe = 1;
            ckdatosreniec.Enabled = true;
            // Only for type "E" records are the parents looked up. Each lookup runs only when that
            // parent's document type is "01"; otherwise person_Padre/person_Madre stay null. These
            // calls overwrite m_respuesta, and their status is not checked here.
            if (dniCompleto.TipoFichaRegistral == "E")
            {
                lcDniDad = dniCompleto.NumeroDocumentoPadre.Trim();
                lcDniMad = dniCompleto.NumeroDocumentoMadre.Trim();
                person_Padre = null;
                person_Madre = null;

                if (dniCompleto.TipoDocumentoPadre == "01")
                {
                    person_Padre = Globales.ServicioRemoto.consultarPersonaOblevanDNIMN(lcDniDad, TipoSubConsultaDNI.ConsultaDatosFotoFirma, FormatoFirma.JPG, infoExtraPersona, out m_respuesta);
                }
                if (dniCompleto.TipoDocumentoMadre == "01")
                {
                    person_Madre = Globales.ServicioRemoto.consultarPersonaOblevanDNIMN(lcDniMad, TipoSubConsultaDNI.ConsultaDatosFotoFirma, FormatoFirma.JPG, infoExtraPersona, out m_respuesta);
                }
            }

            // The expiry comes as yyyyMMdd and is rewritten as dd/MM/yyyy, e.g. "19000101" becomes
            // "01/01/1900". A null or blank value ends up as that same date. A non-blank value
            // shorter than 8 characters makes Substring throw.
            if (dniCompleto.FechaCaducidad == null)
            {
                dniCompleto.FechaCaducidad = "19000101";
            }
            if (dniCompleto.FechaCaducidad.Trim().Length > 0)
            {
                dniCompleto.FechaCaducidad = dniCompleto.FechaCaducidad.Trim().Substring(6, 2) + "/" + dniCompleto.FechaCaducidad.Trim().Substring(4, 2) + "/" + dniCompleto.FechaCaducidad.Trim().Substring(0, 4);
            }
            else
            {
                dniCompleto.FechaCaducidad = "01/01/1900";
            }
            int xV1;
            xV1 = 0;
            // A missing photo sets the flag to 1 and a missing signature leaves it as it is, so the
            // method stops here whenever the photo is missing.
            if (dniCompleto.ImagenFoto == null || dniCompleto.ImagenFoto == "")
            {
                xV1 = 1;
                MessageBox.Show("OBLEVAN NO RETORNO LA FOTO, VERIFIQUE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (dniCompleto.ImagenFirma == null || dniCompleto.ImagenFirma == "")
            {
                MessageBox.Show("OBLEVAN NO RETORNO LA FIRMA, VERIFIQUE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (xV1 == 1)
            {
                m_personareniec.existe = 0;
                ckdatosreniec.Enabled = false;
                return;
            }
            // Each image string is turned into bytes and loaded into its picture box: the photo in
            // pictureBox2, the signature in pictureBox1.
            byte[] aqcall = new byte[0];
            if (dniCompleto.ImagenFoto != null)
            {
                aqcall = ConvertirCadenaArrayBytes(dniCompleto.ImagenFoto);
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(aqcall))
                {
                    pictureBox2.Image = Image.FromStream(ms);
                    pictureBox2.Visible = true;
                }
            }
            if (dniCompleto.ImagenFirma != null)
            {
                aqcall = new byte[0];
                aqcall = ConvertirCadenaArrayBytes(dniCompleto.ImagenFirma);
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(aqcall))
                {
                    pictureBox1.Image = Image.FromStream(ms);
                    pictureBox1.Visible = true;
                }
            }
            // Maps the numeric marital codes "1" to "4" onto letters. Any other value leaves sso
            // empty, and that empty value is stored in IdEstadoCivil.
            string sso = "";
            if (dniCompleto.EstadoCivil.ToString().ToUpper() == "1")
            {
                sso ="S";
            }
            if (dniCompleto.EstadoCivil.ToString().ToUpper() == "2")
            {
                sso = "C";
            }
            if (dniCompleto.EstadoCivil.ToString().ToUpper() == "3")
            {
                sso = "V";
            }
            if (dniCompleto.EstadoCivil.ToString().ToUpper() == "4")
            {
                sso= "D";
            }
            // The height text is read as a first digit plus two decimals: "165" gives 1.65. It
            // needs at least three characters, or Substring throws.
            string sl = dniCompleto.Estatura.ToString();
            // The bytes are decoded again for the stored record and shared with m_ImagenOblevan,
            // so both hold the same photo and signature arrays.
            m_personareniec.Foto = ConvertirCadenaArrayBytes(dniCompleto.ImagenFoto);
            m_personareniec.Firma = ConvertirCadenaArrayBytes(dniCompleto.ImagenFirma);
            m_ImagenOblevan.xFirma = m_personareniec.Firma;
            m_ImagenOblevan.xImagenFoto = m_personareniec.Foto;
            m_ImagenOblevan.fecNacimiento = dniCompleto.FechaNacimiento;
            // Long official country names are replaced by short forms before the 18-character cut
            // below, so these names are not cut in the middle.
            if (dniCompleto.ProvinciaDomicilio.Trim() == "EGIPTO, REPUBLICA ARABE")
            {
                dniCompleto.ProvinciaDomicilio = "EGIPTO";
            }
            if (dniCompleto.ProvinciaDomicilio.Trim() == "ESTADOS UNIDOS DE AMERICA")
            {
                dniCompleto.ProvinciaDomicilio = "USA";
            }
            if (dniCompleto.ProvinciaDomicilio.Trim() == "COREA DEL SUR, REPUBLICA DE")
            {
                dniCompleto.ProvinciaDomicilio = "COREA";
            }
            if (dniCompleto.ProvinciaDomicilio.Trim() == "CHINA, REPUBLICA POPULAR")
            {
                dniCompleto.ProvinciaDomicilio = "CHINA";
            }
            if (dniCompleto.PaisNacimiento.Trim() == "EGIPTO, REPUBLICA ARABE")
            {
                dniCompleto.PaisNacimiento = "EGIPTO";
            }
            if (dniCompleto.PaisNacimiento.Trim() == "ESTADOS UNIDOS DE AMERICA")
            {
                dniCompleto.PaisNacimiento = "USA";
            }
            if (dniCompleto.PaisNacimiento.Trim() == "COREA DEL SUR, REPUBLICA DE")
            {
                dniCompleto.PaisNacimiento = "COREA";
            }
            if (dniCompleto.PaisNacimiento.Trim() == "CHINA, REPUBLICA POPULAR")
            {
                dniCompleto.PaisNacimiento = "CHINA";
            }
            if (dniCompleto.PaisNacimiento.Trim() == "CHINA, REPUBLICA POPULAR")
            {
                dniCompleto.PaisNacimiento = "CHINA";
            }
            // Both fields are capped at 18 characters; e.g. a 25-character country name keeps its
            // first 18.
            if (dniCompleto.ProvinciaDomicilio.Trim().Length > 18) dniCompleto.ProvinciaDomicilio = dniCompleto.ProvinciaDomicilio.Trim().Substring(0, 18);
            if (dniCompleto.PaisNacimiento.Trim().Length > 18) dniCompleto.PaisNacimiento = dniCompleto.PaisNacimiento.Trim().Substring(0, 18);
            string xSform = string.Empty;
            decimal xH1 = Convert.ToDecimal(0);
            if (sl.Length > 0)
            {
                xSform = sl.Substring(0, 1) + '.' + sl.Substring(1, 2);
                xH1 = Convert.ToDecimal(xSform);
            }
            else
            {
                xSform = "0";
                xH1 = Convert.ToDecimal(xSform);
            }
            // Copies the registry fields into m_personareniec, trimming the text values.
            m_personareniec.Dni = dniCompleto.DNI.Trim();
            m_personareniec.ApellidoMaterno = dniCompleto.ApellidoMaterno.Trim();
            m_personareniec.ApellidoPaterno = dniCompleto.ApellidoPaterno.Trim();
            m_personareniec.Nombre = dniCompleto.Nombres.Trim();
            // Sex code "1" becomes "M"; every other value, blank included, becomes "F".
            m_personareniec.Sexo = dniCompleto.Sexo.ToString().ToUpper() == "1" ? "M" : "F";
            // Non-numeric height text stores 0. Numeric text follows the same one-digit,
            // two-decimal split as above.
            m_personareniec.Estatura = Validaciones.IsNumber(sl) ? decimal.Parse(sl.Substring(0, 1) + '.' + sl.Substring(1, 2)) : 0;
            // Going through the short date string keeps only the date part of FechaNacimiento.
            m_personareniec.FechaNacimiento = Convert.ToDateTime(dniCompleto.FechaNacimiento.ToShortDateString());
            m_personareniec.IdEstadoCivil = sso;
            // The parents' names are cut to their first 24 characters; each value must be at least
            // that long, or Substring throws.
            m_personareniec.NombrePadre = dniCompleto.NombrePadre.Substring(0, 24).Trim();
            m_personareniec.NombreMadre = dniCompleto.NombreMadre.Substring(0, 24).Trim();
            m_personareniec.TipoDocumentoPadre = dniCompleto.TipoDocumentoPadre;
            m_personareniec.TipoDocumentoMadre = dniCompleto.TipoDocumentoMadre;
            m_personareniec.DireccionDomicilio = dniCompleto.Direccion.Trim();
            m_personareniec.ApellidoMaternoMadre = dniCompleto.ApellidoMaternoMadre.Trim();
            m_personareniec.ApellidoMaternoPadre = dniCompleto.ApellidoMaternoPadre.Trim();
            m_personareniec.ApellidoPaternoMadre = dniCompleto.ApellidoPaternoMadre.Trim();
            m_personareniec.ApellidoPaternoPadre = dniCompleto.ApellidoPaternoPadre.Trim();
            // A Peruvian address joins the department, province and district codes. A foreign one
            // joins the continent, country and department codes instead.
            if (dniCompleto.PaisDomicilio.Trim() == "PERU")
            {
                m_personareniec.IdUbigeoDomicilio = dniCompleto.CodUbigeoDepartamentoDomicilio.Trim() + dniCompleto.CodUbigeoProvinciaDomicilio.Trim() + dniCompleto.CodUbigeoDistritoDomicilio.Trim();
            }
            else
            {
                m_personareniec.IdUbigeoDomicilio = dniCompleto.CodUbigeoContinenteDomicilio + dniCompleto.CodUbigeoPaisDomicilio + dniCompleto.CodUbigeoDepartamentoDomicilio;
            }
            if (dniCompleto.PaisNacimiento.Trim() == "PERU")
            {
                m_personareniec.IdUbigeoNacimiento = dniCompleto.CodUbigeoDepartamentoNacimiento.Trim() + dniCompleto.CodUbigeoProvinciaNacimiento.Trim() + dniCompleto.CodUbigeoDistritoNacimiento.Trim();
            }
            else
            {
                m_personareniec.IdUbigeoNacimiento = dniCompleto.CodUbigeoContinenteNacimiento.Trim() + dniCompleto.CodUbigeoPaisNacimiento.Trim() + dniCompleto.CodUbigeoDepartamentoNacimiento.Trim();
            }
            m_personareniec.Caducidad = dniCompleto.FechaCaducidad;
            m_personareniec.FechaExpedicion = dniCompleto.FechaExpedicion;
            m_personareniec.FechaInscripcion = dniCompleto.FechaInscripcion;
            m_personareniec.TipoFichaRegistral = dniCompleto.TipoFichaRegistral;
            // Shows the copied identity fields in the registry labels.
            lbldnireniec.Text = m_personareniec.Dni;
            lblpaternoreniec.Text = m_personareniec.ApellidoPaterno;
            lblmaternoreniec.Text = m_personareniec.ApellidoMaterno;
            lblnombrereniec.Text = m_personareniec.Nombre;
            lblfechanacreniec.Text = m_personareniec.FechaNacimiento.ToShortDateString();
            lblsexoreniec.Text = m_personareniec.Sexo.Trim();
            // A place code beginning "24" gets the department name CALLAO in the record before the
            // place entries are built.
            if (m_personareniec.IdUbigeoNacimiento.Length > 0)
            {
                if (m_personareniec.IdUbigeoNacimiento.Substring(0, 2) == "24")
                {
                    dniCompleto.DepartamentoNacimiento="CALLAO";
                }
            }
            if (m_personareniec.IdUbigeoDomicilio.Length > 0)
            {
                if (m_personareniec.IdUbigeoDomicilio.Substring(0, 2) == "24")
                {
                    dniCompleto.DepartamentoDomicilio = "CALLAO";
                }
            }
            // For Peru the place entry holds department, province and district. For a foreign
            // birthplace, the continent, country and department names move into those three slots,
            // matching the code built for IdUbigeo.
            UbigeoOblevan xDNacimiento = new UbigeoOblevan();
            xDNacimiento.IdUbigeo = dniCompleto.PaisNacimiento.Trim() == "PERU" ? m_personareniec.IdUbigeoNacimiento : dniCompleto.CodUbigeoContinenteNacimiento + dniCompleto.CodUbigeoPaisNacimiento + dniCompleto.CodUbigeoDepartamentoNacimiento;
            xDNacimiento.sDepartamento = dniCompleto.PaisNacimiento.Trim() == "PERU" ? dniCompleto.DepartamentoNacimiento : dniCompleto.ContinenteNacimiento;
            xDNacimiento.sProvincia = dniCompleto.PaisNacimiento.Trim() == "PERU" ? dniCompleto.ProvinciaNacimiento : dniCompleto.PaisNacimiento;
            xDNacimiento.sDistrito = dniCompleto.PaisNacimiento.Trim() == "PERU" ? dniCompleto.DistritoNacimiento : dniCompleto.DepartamentoNacimiento;
            xDNacimiento.Activo = true;

            // The address entry is built the same way from the address fields.
            UbigeoOblevan xDDpmcilio = new UbigeoOblevan();
            xDDpmcilio.IdUbigeo = dniCompleto.PaisDomicilio.Trim() == "PERU" ? m_personareniec.IdUbigeoDomicilio : dniCompleto.CodUbigeoContinenteDomicilio + dniCompleto.CodUbigeoPaisDomicilio + dniCompleto.CodUbigeoDepartamentoDomicilio;
            xDDpmcilio.sDepartamento = dniCompleto.PaisDomicilio.Trim() == "PERU" ? dniCompleto.DepartamentoDomicilio : dniCompleto.ContinenteDomicilio;
            xDDpmcilio.sProvincia = dniCompleto.PaisDomicilio.Trim() == "PERU" ? dniCompleto.ProvinciaDomicilio : dniCompleto.PaisDomicilio;
            xDDpmcilio.sDistrito = dniCompleto.PaisDomicilio.Trim() == "PERU" ? dniCompleto.DistritoDomicilio : dniCompleto.DepartamentoDomicilio;
            xDDpmcilio.Activo = true;


            // Second restriction gate, on these codes. Outside SIM-NAC they all stop the
            // procedure. In SIM-NAC they stop it unless m_dnirenuncia is set. This method only
            // ever sets that flag to true, for code "R", and if it is set the restriction is shown
            // again and the query goes on.
            if (dniCompleto.CodRestriccion.Trim() == "2" || dniCompleto.CodRestriccion.Trim() == "A" ||
                dniCompleto.CodRestriccion.Trim() == "R" || dniCompleto.CodRestriccion.Trim() == "«" ||
                dniCompleto.CodRestriccion.Trim() == "3" || dniCompleto.CodRestriccion.Trim() == "04" ||
                dniCompleto.CodRestriccion.Trim() == "11")
            {
                if (m_modulo == "SIM-NAC")
                {
                    if (!m_dnirenuncia)
                    {
                        lblrestriccion.Text = dniCompleto.Restriccion.Trim();
                        MessageBox.Show(dniCompleto.Restriccion.Trim() + "\r\nREGISTRO NO PROSIGUE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        lnpasoreniec = 0;
                        return;
                    }
                    else
                    {
                        if (m_dnirenuncia)
                        {
                            lblrestriccion.Text = dniCompleto.Restriccion.Trim();
                            MessageBox.Show(dniCompleto.Restriccion.Trim(), "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    lblrestriccion.Text = dniCompleto.Restriccion.Trim();
                    MessageBox.Show(dniCompleto.Restriccion.Trim() + "\r\n TRAMITE NO PROSIGUE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    lnpasoreniec = 0;
                    return;
                }
            }

            // Both place entries are sent to the remote service before the blank-field checks. A
            // record that then fails those checks has already stored its places and filled
            // m_personareniec and the labels.
            Globales.ServicioRemoto.UbigeoMantenimientoOblevan(xDDpmcilio, EstadosForm.Agregar);
            Globales.ServicioRemoto.UbigeoMantenimientoOblevan(xDNacimiento, EstadosForm.Agregar);
            // Final required fields: marital status, height, names and sex. Each blank one sets
            // lnpasoreniec to 0 and stops the query. Marital status and height can only pass for
            // "E" records because they were forced above.
            if (dniCompleto.EstadoCivil.Trim() == "")
            {
                lnpasoreniec = 0;
                MessageBox.Show("DNI ESTA EN BLANCO, VERIFIQUE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
                return;
            }
            if (dniCompleto.Estatura.Trim() == "")
            {
                lnpasoreniec = 0;
                MessageBox.Show("ESTATURA ESTA EN BLANCO, VERIFIQUE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
                return;
            }
            if (dniCompleto.Nombres.Trim() == "")
            {
                lnpasoreniec = 0;
                MessageBox.Show("NOMBRE ESTA EN BLANCO, VERIFIQUE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
                return;
            }
            if (dniCompleto.Sexo.Trim() == "")
            {
                lnpasoreniec = 0;
                MessageBox.Show("SEXO ESTA EN BLANCO, VERIFIQUE", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
                return;
            }
        }
        #endregion


    }
}
