/*
 * Loads and edits an official document tied to a migration tramite on a Windows Forms form.
 * CargarTramite pulls the tramite, expediente, person, stored documents, movements and extensions
 * from Globales.ServicioRemoto into form fields. It then fills the controls from a stored document
 * or, failing that, from defaults built by CargarDocAdjunto, CargarSumilla and
 * CargarObservaciones. The stay-date methods read listamov, m_movimiento, m_prorroga and m_CCM, so
 * they need those fields loaded first. Smaller helpers count business days through a remote
 * holiday check, format day and month text, map dependency suffixes to labels and build a denial
 * document, while Validating handlers check the typed send date and report number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : Form
    {
        /// <summary>
        /// Builds the document in memory only and does not save it. Emission and send dates are
        /// both the current local time, and Ano is that year as text. The document type comes from
        /// the "ID_OSD" master parameter, and all reference fields start null or empty.
        /// </summary>
        public DocumentoOficial crearOrdenSalidaDenegatoria(Persona m_Persona, TramiteInm obj_tramiteInm)
        {
            DocumentoOficial objDocumentoOficial = new DocumentoOficial()
            {
                FechaEmision = DateTime.Now,
                IdDependencia = obj_tramiteInm.IdDependencia,
                FechaEnvio = DateTime.Now,
                NumeroTramite = obj_tramiteInm.NumeroTramite,
                IdTipoTramite = obj_tramiteInm.IdTipoTramite,
                Ano = DateTime.Now.Year.ToString(),
                IdDocumento =
                    Comun.Globales.
                        ParametroMaestro["ID_OSD"],
                IdDocRef = null,
                NroDocRef = null,
                FechaDocRef = null,
                Sumilla = "",
                Observaciones = "",
                Destinatario = m_Persona.Nombre + " " + m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno,
                RequisitoAdjunto = "",
                InicialesDirector = "",
                Activo = true
            };
            return objDocumentoOficial;
        }

        /// <summary>
        /// Returns the last business day reached after counting _nNumeroDias business days, and the
        /// start date counts if it is one. Example with no holidays: start Friday, 2 days. Friday
        /// counts (1) and the loop moves to Saturday, skips Saturday and Sunday, then Monday counts
        /// (2) and moves to Tuesday. The final step back one day returns Monday. With zero or
        /// negative days the loop never runs and the result is the day before the start.
        /// </summary>
        private DateTime FechaDiasHabiles(DateTime _dFechaInicial, int _nNumeroDias)
        {
            int nContador = 0;
            DateTime dFechaRetorno = _dFechaInicial;
            int nDia = dFechaRetorno.Day;
            int nMes = dFechaRetorno.Month;
            // The holiday flag is fetched for the date about to be tested, and a value of 1 marks
            // it non-working. It is fetched again after every advance, so each loop step makes one
            // remote call.
            int nFeriado = Comun.Globales.ServicioRemoto.isDiaInhabil(nDia, nMes);
            while (nContador < _nNumeroDias)
            {
                if (dFechaRetorno.DayOfWeek == DayOfWeek.Sunday
                    || dFechaRetorno.DayOfWeek == DayOfWeek.Saturday
                    || nFeriado == 1)
                {
                    dFechaRetorno = dFechaRetorno.AddDays(1.0F);
                }
                else
                {
                    nContador++;
                    dFechaRetorno = dFechaRetorno.AddDays(1.0F);
                }
                nDia = dFechaRetorno.Day;
                nMes = dFechaRetorno.Month;
                nFeriado = Comun.Globales.ServicioRemoto.isDiaInhabil(nDia, nMes);
            }
            // The loop always ends one day past the last counted day, so this step brings the
            // result back onto that day.
            dFechaRetorno = dFechaRetorno.AddDays(-1);
            return dFechaRetorno;
        }

        /// <summary>
        /// Month 12 falls to the default branch; DateTime.Month is always 1 to 12, so no other
        /// value reaches it.
        /// </summary>
        private string RetornaMesText(DateTime fecha)
        {
            switch (fecha.Month)
            {
                case 1:
                    return "enero";

                case 2:
                    return "febrero";

                case 3:
                    return "marzo";

                case 4:
                    return "abril";

                case 5:
                    return "mayo";

                case 6:
                    return "junio";

                case 7:
                    return "julio";

                case 8:
                    return "agosto";

                case 9:
                    return "septiembre";

                case 10:
                    return "octubre";

                case 11:
                    return "noviembre";

                default:
                    return "diciembre";
            }
        }

        /// <summary>
        /// Zero-pads days 1 to 9 to two digits, and days 10 to 31 come from the default branch
        /// unchanged, e.g. the 7th gives "07" and the 23rd gives "23". A null argument converts to
        /// DateTime.MinValue, whose day is 1, so it yields "01".
        /// </summary>
        private string RetornaDia(DateTime? fecha)
        {
            string dia = "";
            switch (Convert.ToDateTime(fecha).Day)
            {
                case 1:
                    dia = "01";
                    break;

                case 2:
                    // dia is still empty here, so appending gives the same "02" as assigning.
                    dia += "02";
                    break;

                case 3:
                    dia = "03";
                    break;

                case 4:
                    dia = "04";
                    break;

                case 5:
                    dia = "05";
                    break;

                case 6:
                    dia = "06";
                    break;

                case 7:
                    dia = "07";
                    break;

                case 8:
                    dia = "08";
                    break;

                case 9:
                    dia = "09";
                    break;

                default:
                    dia = Convert.ToDateTime(fecha).Day.ToString();
                    break;
            }

            return dia;
        }

        /// <summary>
        /// Maps a dependency suffix to its label by exact string match. Leading zeros matter ("06"
        /// matches, "6" does not), and any suffix not listed returns an empty string.
        /// </summary>
        private string DependenciaSufijo(string sufijo)
        {
            string jefatura = "";

            switch (sufijo)
            {
                case "51":
                    jefatura = "MIGRACIONES-JZAQP"; break;
                case "15":
                    jefatura = "MIGRACIONES-JZCHY"; break;
                case "47":
                    jefatura = "MIGRACIONES-JZCHM"; break;
                case "48":
                    jefatura = "MIGRACIONES-JZCUS"; break;
                case "62":
                    jefatura = "MIGRACIONES-JZ4ILO"; break;
                case "35":
                    jefatura = "MIGRACIONES-JZIQT"; break;
                case "06":
                    jefatura = "MIGRACIONES-JZPIU"; break;
                case "43":
                    jefatura = "MIGRACIONES-JZPMA"; break;
                case "40":
                    jefatura = "MIGRACIONES-JZPUC"; break;
                case "69":
                    jefatura = "MIGRACIONES-JZPUN"; break;
                case "65":
                    jefatura = "MIGRACIONES-JZTAC"; break;
                case "20":
                    jefatura = "MIGRACIONES-JZTRU"; break;
                case "01":
                    jefatura = "MIGRACIONES-JZTUM"; break;
                case "83":
                    jefatura = "MIGRACIONES-JZTAR"; break;
                case "90":
                    jefatura = "MIGRACIONES-ODMIR"; break;
                case "101":
                    jefatura = "MIGRACIONES-ODPO"; break;
                case "102":
                    jefatura = "MIGRACIONES-ODPS"; break;
                case "112":
                // These three suffixes share the same label.
                case "26":
                case "27":
                    jefatura = "MIGRACIONES-JZ17CALLAO"; break;
            }

            return jefatura;
        }

        public DateTime obtenerPermanenciaDesde(Extranjero ext, CarnetExtranjeria carnet)
        {
            // nIdCalActu indexes the current migration quality in the master table. Type "T"
            // always takes the start date from movement records. Other types use the card's
            // inscription date when a card is given and fall back to movements otherwise.
            if (Comun.Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T")
            {
                return fechaIngresoXMovMigra();
            }
            else
            {
                if (carnet != null)
                {
                    return carnet.FechaInscripcion;
                }
                else
                {
                    return fechaIngresoXMovMigra();
                }
            }
        }

        /// <summary>
        /// Depends on listamov, m_CCM, m_Persona and FechaActu being loaded beforehand;
        /// CargarTramite sets listamov from the person's top 10 movements.
        /// </summary>
        public DateTime fechaIngresoXMovMigra()
        {
            if (listamov.Count == 0)
            {
                if (m_CCM != null)
                {
                    // With no movements, only this combination of requested quality 58 and
                    // nationality "ARN" gets FechaActu instead of an error.
                    if (m_CCM.IdCalSolicitada == 58 && m_Persona.IdPaisNacionalidad == "ARN")
                    {
                        return FechaActu;
                    }
                    else
                    {
                        // Throwing here stops printing; the message says the movements are needed
                        // for the report.
                        Exception error = new Exception("No se encuentra los movimientos migratorios de la persona. Se requiere para imprimir el Informe.");
                        throw error;
                    }
                }
                else
                {
                    // When no new quality record exists, the user is warned but processing goes on
                    // with FechaActu as the date.
                    MessageBox.Show("NO se ha ingresado la nueva Calidad Migratoria al Extranjero", "Verificar", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return FechaActu;
                }
            }
            else
            {
                // A selected movement takes precedence over the list; otherwise the first element
                // returned by the service is used.
                if (m_movimiento != null)
                {
                    return m_movimiento.FechaControl;
                }
                else
                {
                    return listamov[0].FechaControl;
                }
            }
        }

        /// <summary>
        /// Residents with a card that has a residence expiry return that expiry. Type "T"
        /// qualities, and cards without an expiry, fall through to the movement-based end date.
        /// </summary>
        public DateTime obtenerPermanenciaHasta(Extranjero ext, CarnetExtranjeria carnet)
        {
            if (Comun.Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T")
            {
                return fechaHastaXMovMigra();
            }
            else
            {
                if (carnet != null)
                {
                    if (carnet.FechaVencRes.HasValue)
                        return Convert.ToDateTime(carnet.FechaVencRes);
                }
                return fechaHastaXMovMigra();
            }
        }


        /// <summary>
        /// Same empty-list handling as fechaIngresoXMovMigra, including the quality 58 / "ARN"
        /// exception.
        /// </summary>
        public DateTime fechaHastaXMovMigra()
        {
            if (listamov.Count == 0)
            {
                if (m_CCM != null)
                {
                    if (m_CCM.IdCalSolicitada == 58 && m_Persona.IdPaisNacionalidad == "ARN")
                    {
                        return FechaActu;
                    }
                    else
                    {
                        Exception error = new Exception("No se encuentran los movimientos migratorios de la persona. Se requiere para imprimir el Informe.");
                        throw error;
                    }
                }
                else
                {
                    MessageBox.Show("NO se le ha ingresado la nueva Calidad Migratoria al Extranjero", "Verificar", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return FechaActu;
                }
            }
            else
            {

                // Stays at the current date and time if no movement is selected, so the result
                // then carries a time of day.
                DateTime permanenciaHasta = DateTime.Now;

                if (m_movimiento != null)
                {
                    DateTime fecha_control = m_movimiento.FechaControl;
                    // The stay end is the control date at midnight plus the allowed days. Example:
                    // control at 10 March 14:30 with Permanencia 90 gives 8 June at 00:00.
                    permanenciaHasta = fecha_control.Date.AddDays(m_movimiento.Permanencia);
                }

                // An extension only wins if it ends strictly later than the computed stay end; an
                // equal or earlier extension is ignored.
                if (m_prorroga != null && m_prorroga.FechaVencimiento > permanenciaHasta)
                {
                    return m_prorroga.FechaVencimiento;
                }

                // The missing-entry warning is informational only; the computed date is still
                // returned.
                if (!haveEntrada)
                {
                    System.Windows.Forms.MessageBox.Show(
@"No se ha encontrado el movimiento migratorio de ingreso al país. Verificar",
    "Movimiento Migratorio no encontrado");
                }
                return permanenciaHasta;
            }
        }

        /// <summary>
        /// Looks through all of the person's tramites for the first one of type 39. It stores that
        /// tramite in m_permisoViaje and returns true. If none matches, m_permisoViaje keeps its
        /// previous value and the result is false.
        /// </summary>
        private Boolean permisoDeViaje(Guid idPersona)
        {
            List<TramiteInm> col_permisos = Comun.Globales.ServicioRemoto.TramiteInmListarPorPersona(idPersona);
            for (int i = 0; i < col_permisos.Count; i++)
            {
                if (col_permisos[i].IdTipoTramite == 39)
                {
                    m_permisoViaje = col_permisos[i];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Picks the card with the latest residence expiry. An empty list returns a new blank card,
        /// not null. A card without expiry never replaces the current pick, and a dated card
        /// replaces an undated one; ties keep the earlier card.
        /// </summary>
        public CarnetExtranjeria ultimoCarnetExtranjeria(List<CarnetExtranjeria> ce)
        {
            CarnetExtranjeria max = new CarnetExtranjeria();
            for (int i = 0; i < ce.Count; i++)
            {
                // Seeding from the first card matters when no card has an expiry. The comparison
                // never fires then, and without this line the blank card would be returned instead
                // of a real one.
                if (i == 0)
                    max = ce[0];
                CarnetExtranjeria unCE = ce[i];
                // Lifted comparison on nullable dates is false when either side is null, which is
                // why the second clause is needed to let a dated card replace an undated pick.
                if (max.FechaVencRes < unCE.FechaVencRes || (!max.FechaVencRes.HasValue && unCE.FechaVencRes.HasValue))
                    max = unCE;
            }
            return max;
        }

        /// <summary>
        /// Opens a picker over colDocumento showing code and description columns. Only an OK result
        /// copies the chosen code into both Tag and Text of the reference code box, and the
        /// description into its label. The dialog is disposed whichever way it closes.
        /// </summary>
        private void cmdBuscarDoc_Click(object sender, EventArgs e)
        {
            FrmListaSmall<Documento> f = new FrmListaSmall<Documento>(colDocumento, "Documento Oficial");
            f.BrowseColumns.Add(new BrowseColumnClass("IdDocumento", "Código", 50, 0));
            f.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Nombre", 200, 1));
            if (f.ShowDialog() == DialogResult.OK)
            {
                ctlIdDocumentoRef.Tag = f.Result.IdDocumento;
                ctlIdDocumentoRef.Text = f.Result.IdDocumento;
                ctlDocumentoRef.Text = f.Result.Descripcion;
                ctlNroDocRef.Focus();
            }
            f.Dispose();
        }

        /// <summary>
        /// The mask's empty pattern means no date was typed, so nothing is checked. Any other
        /// partial text gets a message. e.Cancel is never set, so focus can still leave the field
        /// after a message.
        /// </summary>
        private void ctlFechaEnvio_Validating(object sender, CancelEventArgs e)
        {
            if (this.ctlFechaEnvio.Text.Equals("  /  /")) return;
            DateTime dFechaEnvio;
            if (!DateTime.TryParse(this.ctlFechaEnvio.Text, out dFechaEnvio))
            {
                MessageBox.Show("Fecha de Envio inválida.", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ctlFechaEnvio.Focus();
                return;
            }
            // Parse of the emission box throws if that text is not a valid date. This check does
            // not return, so the future-date check below can still fire after it.
            if (dFechaEnvio.Date < DateTime.Parse(this.ctlFecEmision.Text).Date)
            {
                MessageBox.Show("Fecha De Envio no puede ser \r\n antes de la Fecha de Emisión.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ctlFechaEnvio.Focus();
            }
            // Compares against the server's date, not the local clock, and on failure resets the
            // field to that server date.
            if (dFechaEnvio.Date > Globales.ServicioRemoto.FechaActual().Date)
            {
                MessageBox.Show("La Fecha de Envio del informe NO puede ser Mayor a la Fecha Actual.",
                    "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.ctlFechaEnvio.Text = Globales.ServicioRemoto.FechaActual().ToShortDateString();
                this.ctlFechaEnvio.Focus();
                return;
            }
        }

        /// <summary>
        /// ValidarNroInforme runs only when a number was typed and no documents are loaded for the
        /// tramite, because &amp;&amp; stops evaluating at the first false operand. Focus is moved
        /// back but e.Cancel is not set.
        /// </summary>
        private void ctlNroInforme_Validating(object sender, CancelEventArgs e)
        {
            if (this.ctlNroInforme.Text != "" && col_Informe.Count == 0 && !ValidarNroInforme())
            {
                this.ctlNroInforme.Focus();
            }
        }

        /// <summary>
        /// Returns true when the form was filled, and false when no attached-requirement text could
        /// be built or any step threw. Exceptions are handed to SimException.LanzarError instead of
        /// propagating.
        /// </summary>
        private Boolean CargarTramite(String numero)
        {
            try
            {
                // Fetches any existing document of type "OSV" for this number; a null result means
                // none exists yet.
                DocumentoOficial m_informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(numero, "OSV");

                this.m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(numero, false);
                this.m_expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(numero);
                // The tramite must be read first, because the person, movements and extensions are
                // all looked up by its IdPersona.
                this.m_Persona = Globales.ServicioRemoto.PersonaLeer(this.m_tramiteInm.IdPersona);
                // A type 55 tramite with no person attached loads its beneficiary list instead.
                if (m_tramiteInm.IdTipoTramite == 55 && m_tramiteInm.IdPersona == Guid.Empty)
                    CargarListaBeneficiarios(m_tramiteInm.NumeroTramite);

                col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(this.m_tramiteInm.NumeroTramite);
                this.listamov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_tramiteInm.IdPersona, 10);
                this.listaPro = Globales.ServicioRemoto.ProrrogaListarSinEstadoPorPersona(m_tramiteInm.IdPersona);

                // Current-quality labels are only filled for types other than 55; for type 55 they
                // keep whatever text they had.
                if (m_tramiteInm.IdTipoTramite != 55)
                {
                    this.lblCodCalActual.Text = Comun.Globales.CalidadMigratoriaMaestro[nIdCalActu].Sigla;
                    this.lblDescCalActual.Text = Comun.Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion + " : " + Comun.Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo;
                    TipoCalidadAnt = Comun.Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "R" ? "RESIDENTE" : "TEMPORAL";
                }

                // These labels must be set before CargarSumilla runs below, since it parses
                // lblDescCalNueva text.
                this.lblCodCalNueva.Text = Comun.Globales.CalidadMigratoriaMaestro[nIdCalNuev].Sigla;
                this.lblDescCalNueva.Text = Comun.Globales.CalidadMigratoriaMaestro[nIdCalNuev].Descripcion + " : " + Comun.Globales.CalidadMigratoriaMaestro[nIdCalNuev].Tipo;
                TipoCalidadNuev = Comun.Globales.CalidadMigratoriaMaestro[nIdCalNuev].Tipo == "R" ? "RESIDENTE" : "TEMPORAL";

                this.ctlNroInterno.Text = this.m_expediente.NumeroTramite.ToString();

                List<RecursoAdm> lstRecon =
                    Comun.Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(this.m_expediente.NumeroTramite,
                    Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_TIPO_RECURSO_RECONS"]));

                List<RecursoAdm> lstApela =
                    Comun.Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(this.m_expediente.NumeroTramite,
                    Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_TIPO_RECURSO_APELA"]));

                // If an appeal exists and its first document-resource in the configured state
                // points to this same OSV document, the document is dropped. The form then falls
                // back to the other branches as if no OSV document existed.
                if (m_informe != null && lstApela.Count > 0)
                {
                    List<DocumentoRecurso> lstDocReurso =
                        Comun.Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(lstApela[0].IdRecursoAdm,
                        Convert.ToInt32(Comun.Globales.ParametroMaestro["CDN_DEST_APEL"]));

                    if (lstDocReurso.Count > 0 && lstDocReurso[0].IdDocOficial != null &&
                        lstDocReurso[0].IdDocOficial == m_informe.IdDocOficial)
                    {
                        m_informe = null;
                    }
                }

                if (m_informe != null)
                {
                    this.lblNumeroTramite.Text = m_informe.NumeroTramite;
                    this.ctlNroInforme.Text = m_informe.NumeroDoc;
                    this.ctlFecEmision.Text = m_informe.FechaEmision.ToString();
                    this.ctlFechaEnvio.Text = m_informe.FechaEnvio.ToString();
                    this.mkdFechaDocRef.Text = m_informe.FechaDocRef.ToString();
                    this.ctlNroDocRef.Text = m_informe.NroDocRef;
                    this.ctlIdDocumentoRef.Text = m_informe.IdDocRef;
                    // Reference codes are matched exactly, including the trailing space in "CE ",
                    // so a code stored without the space shows no description.
                    if (m_tramiteInm.IdTipoTramite != 55 && m_tramiteInm.IdTipoTramite != 60)
                    {
                        if (m_informe.IdDocRef.Equals("FIC"))
                        {
                            ctlDocumentoRef.Text = "Ficha de Incripcion";
                        }
                        if (m_informe.IdDocRef.Equals("TAM"))
                        {
                            ctlDocumentoRef.Text = "Tarjeta Andina";
                        }
                        if (m_informe.IdDocRef.Equals("CE "))
                        {
                            ctlDocumentoRef.Text = "Carné de Extranjería";
                        }
                    }
                    // The stored document's sumilla is not used; the foundation text is always
                    // re-read from the service here.
                    String comp = Globales.ServicioRemoto.DocumentoSumillaVisa(numero);
                    this.ctlFundamento.Text = comp;
                    // Stored text wins when present; only null or empty values are rebuilt from
                    // the attachments or observations.
                    this.ctlrequisitosAdjunto.Text = (m_informe.RequisitoAdjunto == null || m_informe.RequisitoAdjunto == "") ? this.CargarDocAdjunto() : m_informe.RequisitoAdjunto;
                    this.ctlOpinion.Text = (m_informe.Observaciones == null || m_informe.Observaciones == "") ? this.CargarObservaciones() : m_informe.Observaciones;
                    this.DirecGen.Text = m_informe.InicialesDirector;
                    this.DocOficial = m_informe;
                    this.ctlElimInf.Enabled = true;
                }
                else
                {

                    // Reuses the only document loaded for the tramite when its type matches the
                    // parameter "ID_DOC_CEDULA_NOTIF_SM". With zero or several documents, the
                    // defaults branch below runs instead.
                    if (col_Informe.Count == 1
                        && (col_Informe[0].IdDocumento == Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim()
                            || col_Informe[0].IdDocumento == Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim()
                            || col_Informe[0].IdDocumento == Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim()))
                    {
                        this.lblNumeroTramite.Text = col_Informe[0].NumeroTramite;
                        this.ctlNroInforme.Text = col_Informe[0].NumeroDoc;
                        this.ctlFecEmision.Text = col_Informe[0].FechaEmision.ToString();
                        this.ctlFechaEnvio.Text = col_Informe[0].FechaEnvio.ToString();
                        this.mkdFechaDocRef.Text = col_Informe[0].FechaDocRef.ToString();
                        this.ctlNroDocRef.Text = col_Informe[0].NroDocRef;
                        this.ctlIdDocumentoRef.Text = col_Informe[0].IdDocRef;
                        if (m_tramiteInm.IdTipoTramite != 55)
                        {
                            if (col_Informe[0].IdDocRef.Equals("FIC"))
                            {
                                ctlDocumentoRef.Text = "Ficha de Incripcion";
                            }
                            if (col_Informe[0].IdDocRef.Equals("TAM"))
                            {
                                ctlDocumentoRef.Text = "Tarjeta Andina";
                            }
                            if (col_Informe[0].IdDocRef.Equals("CE "))
                            {
                                ctlDocumentoRef.Text = "Carné de Extranjería";
                            }
                        }
                        this.ctlFundamento.Text = (col_Informe[0].Sumilla == null || col_Informe[0].Sumilla == "") ? this.CargarSumilla() : col_Informe[0].Sumilla;
                        this.ctlrequisitosAdjunto.Text = (col_Informe[0].RequisitoAdjunto == null || col_Informe[0].RequisitoAdjunto == "") ? this.CargarDocAdjunto() : col_Informe[0].RequisitoAdjunto;
                        this.ctlOpinion.Text = (col_Informe[0].Observaciones == null || col_Informe[0].Observaciones == "") ? this.CargarObservaciones() : col_Informe[0].Observaciones;
                        this.DirecGen.Text = col_Informe[0].InicialesDirector;

                        this.DocOficial = col_Informe[0];
                    }
                    else
                    {
                        // No document to show: the form starts as new with FechaActu dates and
                        // generated texts. Printing and deleting stay disabled until the document
                        // is saved.
                        this.lblNumeroTramite.Text = m_tramiteInm.NumeroTramite;
                        this.ctlFecEmision.Text = FechaActu.ToShortDateString();
                        this.ctlFechaEnvio.Text = FechaActu.ToShortDateString();
                        this.ctlrequisitosAdjunto.Text = this.CargarDocAdjunto();
                        this.ctlFundamento.Text = this.CargarSumilla();

                        this.ctlOpinion.Text = this.CargarObservaciones();
                        cmdImprimir.Enabled = false;
                        this.mkdFechaDocRef.Text = Convert.ToString(this.movMigra());
                        if (m_tramiteInm.IdTipoTramite != 55)
                        {
                            // New documents of types other than 55 default their reference to code
                            // "TAM".
                            this.ctlIdDocumentoRef.Text = "TAM";
                            this.ctlDocumentoRef.Text = "TARJETA ANDINA";
                        }
                        this.ctlNroDocRef.Focus();
                        this.ctlElimInf.Enabled = false;
                    }
                }


                if ((this.m_Persona != null))
                {
                    this.lblNombres.Text = this.m_Persona.Nombre + " " + this.m_Persona.ApellidoPaterno + " " + this.m_Persona.ApellidoMaterno;
                    // Throws if the nationality code is missing from PaisMaestro; the catch below
                    // then turns the whole load into a false result.
                    this.lblNacionalidad.Text = Comun.Globales.PaisMaestro[this.m_Persona.IdPaisNacionalidad].Nacionalidad;
                    this.lblFecNac.Text = this.m_Persona.FechaNacimiento.ToShortDateString();
                }

                // An empty requirement text, e.g. a tramite with no attached documents, ends the
                // load as a failure. This return also skips the view-only lock below.
                if (ctlrequisitosAdjunto.Text == "")
                {
                    return false;
                }

                // View mode disables every editing control and relabels the print button so it
                // only displays the document.
                if (nIdVisualizar == 1)
                {
                    this.grupoDocumento.Enabled = false;
                    this.grupoDatos.Enabled = false;
                    this.cmdGuardar.Enabled = false;
                    this.ctlFundamento.Enabled = false;
                    this.ctlrequisitosAdjunto.Enabled = false;
                    this.ctlOpinion.Enabled = false;
                    this.DirecGen.Enabled = false;
                    this.cmdImprimir.Text = "  VER";
                    this.cmdImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Also refreshes col_DocAdjunto as a side effect. Each item contributes requirement,
        /// document description and document number joined with no spaces. A description of "&lt;NO
        /// DEFINIDO&gt;" is dropped, and items are separated by ", ".
        /// </summary>
        private string CargarDocAdjunto()
        {
            col_DocAdjunto = Globales.ServicioRemoto.DocumentoAdjuntoListarPorNroTramite(m_tramiteInm.NumeroTramite);

            string texto = "";

            for (int i = 0; i < col_DocAdjunto.Count; i++)
            {
                DocumentoAdjunto da = col_DocAdjunto[i];
                string docu = da.DescDocumento.Equals("<NO DEFINIDO>") ? "" : da.DescDocumento;

                if (i == 0)
                {
                    texto = texto + da.DescRequisito + docu + da.NumeroDoc;
                }
                else
                {
                    texto = texto + ", " + da.DescRequisito + docu + da.NumeroDoc;
                }
            }

            if (texto != "")
            {
                // Lowercases everything, capitalises the first character and adds a final period.
                // Example: "PASAPORTE123" and "FOTO" join to "PASAPORTE123, FOTO" and become
                // "Pasaporte123, foto.". An empty list stays empty, with no period.
                var minusculas = texto.ToLower();
                string PrimeraLetra;
                String frase = "";
                String config = ".";

                PrimeraLetra = minusculas[0].ToString();
                PrimeraLetra = PrimeraLetra.ToUpper();

                for (int i = 1; i < minusculas.Length; i++)
                {
                    frase += minusculas[i];
                }
                frase = PrimeraLetra + frase;
                texto = frase + config;

            }
            return texto;
        }
        private string CargarSumilla()
        {
            string sumilla = "";

            // Throws if the tramite type is missing from TipoTramiteMaestro.
            string tipoTramite = Comun.Globales.TipoTramiteMaestro[m_tramiteInm.IdTipoTramite].Sigla; ;

            #region descCalidad
            string calidad = "";
            // Keeps the label text before the first colon, e.g. "RESIDENTE : R" gives "RESIDENTE "
            // with the trailing space. Text with no colon is kept whole.
            for (int i = 0; i < lblDescCalNueva.Text.Length; i++)
            {
                if (lblDescCalNueva.Text[i] == ':')
                {
                    break;
                }
                calidad = calidad + lblDescCalNueva.Text[i];
            }
            #endregion
            #region codCalidad
            string CodCalidad = lblCodCalNueva.Text;
            #endregion

            #region CalidadAnterior
            string calidadAnterior = "";
            string codCalidAnt = "";
            // Type 55 skips the current-quality parsing because CargarTramite does not fill those
            // labels for that type.
            if (m_tramiteInm.IdTipoTramite != 55)
            {
                for (int i = 0; i < lblDescCalActual.Text.Length; i++)
                {
                    if (lblDescCalActual.Text[i] == ':')
                        break;
                    calidadAnterior = calidadAnterior + lblDescCalActual.Text[i];
                }

                codCalidAnt = lblCodCalActual.Text;

                bool esTurista = lblDescCalActual.Text == "TURISTA";
            }
            #endregion

            // sumilla is never assigned after its declaration, so the method always returns an
            // empty string, which becomes the foundation text on new documents.
            return sumilla;
        }

        /// <summary>
        /// Always returns an empty string, so a document without stored observations shows a blank
        /// opinion box.
        /// </summary>
        private string CargarObservaciones()
        {
            string obs = "";

            return obs;
        }

    }
}
