/*
 * Fills this form's fields for one immigration procedure and supplies the date, text and lookup
 * helpers it needs. CargarTramite drives the flow. It reads stages, the procedure, its file, the
 * person, existing official documents, migratory movements, extensions and appeal records from
 * Globales.ServicioRemoto. It then either shows a stored document of the type set by the
 * ID_DOC_CEDULA_NOTIF_SM parameter or seeds a new one with generated text. The permanence-date
 * methods read form state that CargarTramite sets (listamov, m_movimiento, m_prorroga, m_CCM,
 * m_Persona), so their results depend on it having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Comun = Torbeto.Sim.Interfaz.Comun;
using Interfaz = Torbeto.Sim.Interfaz;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;

using Microsoft.Office.Interop.Word;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacion : Form
    {
        #region Occional Crear / Guardar
        /// <summary>
        /// Builds an unsaved document of the type held in the ID_OSD parameter for the given
        /// procedure and person, and returns it for the caller to persist. Emission and send dates
        /// both take the local clock, and Ano is the current year as text.
        /// </summary>
        public DocumentoOficial crearOrdenSalidaDenegatoria(Persona m_Persona, TramiteInm obj_tramiteInm)
        {
            DocumentoOficial DocOfi = new DocumentoOficial();
            DocOfi.FechaEmision = DateTime.Now;
            DocOfi.IdDependencia = obj_tramiteInm.IdDependencia;
            DocOfi.FechaEnvio = DateTime.Now;
            DocOfi.NumeroTramite = obj_tramiteInm.NumeroTramite;
            DocOfi.IdTipoTramite = obj_tramiteInm.IdTipoTramite;
            DocOfi.Ano = DateTime.Now.Year.ToString();
            DocOfi.IdDocumento = Globales.ParametroMaestro["ID_OSD"];
            // Reference fields are cleared, so the document points to no earlier document.
            DocOfi.IdDocRef = null;
            DocOfi.NroDocRef = null;
            DocOfi.FechaDocRef = null;

            DocOfi.Sumilla = "";
            DocOfi.Observaciones = "";

            // Joins the given name and both surnames with single spaces; a null part adds nothing,
            // which leaves a doubled or trailing space.
            DocOfi.Destinatario = m_Persona.Nombre + ' ' + m_Persona.ApellidoPaterno + ' ' + m_Persona.ApellidoMaterno;

            DocOfi.RequisitoAdjunto = "";
            DocOfi.InicialesDirector = "";
            DocOfi.Activo = true;

            return DocOfi;
        }

        #endregion

        /// <summary>
        /// Counts forward _nNumeroDias working days from _dFechaInicial and returns the last day
        /// counted. Saturdays, Sundays and any day the remote service flags are skipped. The start
        /// date counts if it is a working day. Starting on a Monday with 1 gives that Monday.
        /// Starting on a Saturday with 1 walks past Saturday and Sunday, counts Monday and returns
        /// Monday. With 0 the loop never runs and the result is the day before the start.
        /// </summary>
        private DateTime FechaDiasHabiles(DateTime _dFechaInicial, int _nNumeroDias)
        {
            int nDias = 0;
            DateTime dFecha = _dFechaInicial;
            int nDia = dFecha.Day;
            int nMes = dFecha.Month;
            // The service receives only day and month, no year; a returned 1 marks the day as
            // non-working.
            int nFeriado = Globales.ServicioRemoto.isDiaInhabil(nDia, nMes);
            while (nDias < _nNumeroDias)
            {
                // Every pass advances one day, but only working days raise the counter, so the
                // loop ends one day past the last counted day.
                if (dFecha.DayOfWeek == DayOfWeek.Sunday || dFecha.DayOfWeek == DayOfWeek.Saturday || nFeriado == 1)
                    dFecha = dFecha.AddDays(1);
                else
                {
                    nDias = nDias + 1;
                    dFecha = dFecha.AddDays(1);
                }
                nDia = dFecha.Day;
                nMes = dFecha.Month;
                // The flag is refreshed for the new date before the next test; otherwise the
                // previous day's status would be applied to it.
                nFeriado = Globales.ServicioRemoto.isDiaInhabil(nDia, nMes);
            }
            // Steps back over the extra day added after the final count.
            return dFecha = dFecha.AddDays(-1);
        }
        /// <summary>
        /// Returns the lower-case Spanish month name for fecha; every possible Month value from 1
        /// to 12 has its own case.
        /// </summary>
        private String RetornaMesText(DateTime fecha)
        {
            int mes = fecha.Month;
            switch (mes)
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
                case 12:
                    return "diciembre";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Returns the day of month as two digits: days 1 to 9 get a leading zero, and days 10 to
        /// 31 come straight from ToString. A null fecha goes through Convert.ToDateTime(object),
        /// which yields DateTime.MinValue, so its day 1 gives "01".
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
                    // dia is still empty here, so appending gives the same "02" as an assignment
                    // would.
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
        #region Miscelanea
        /// <summary>
        /// Maps a dependency code to its label by exact string comparison; unmatched codes,
        /// including null, return an empty string. Because codes are compared as text, "6" does not
        /// match "06". The codes "112", "26" and "27" all give the same label.
        /// </summary>
        private string DependenciaSufijo(string sufijo) {
            string dependencia="";
            if (sufijo == "51")
                dependencia = "MIGRACIONES-JZAQP";
            else if (sufijo == "15")
                dependencia = "MIGRACIONES-JZCHY";
            else if (sufijo == "47")
                dependencia = "MIGRACIONES-JZCHM";
            else if (sufijo == "48")
                dependencia = "MIGRACIONES-JZCUS";
            else if (sufijo == "62")
                dependencia = "MIGRACIONES-JZ4ILO";
            else if (sufijo == "35")
                dependencia = "MIGRACIONES-JZIQT";
            else if (sufijo == "06")
                dependencia = "MIGRACIONES-JZPIU";
            else if (sufijo == "43")
                dependencia = "MIGRACIONES-JZPMA";
            else if (sufijo == "40")
                dependencia = "MIGRACIONES-JZPUC";
            else if (sufijo == "69")
                dependencia = "MIGRACIONES-JZPUN";
            else if (sufijo == "65")
                dependencia = "MIGRACIONES-JZTAC";
            else if (sufijo == "20")
                dependencia = "MIGRACIONES-JZTRU";
            else if (sufijo == "01")
                dependencia = "MIGRACIONES-JZTUM";
            else if (sufijo == "83")
                dependencia = "MIGRACIONES-JZTAR";
            else if (sufijo == "90")
                dependencia = "MIGRACIONES-ODMIR";
            else if (sufijo == "101")
                dependencia = "MIGRACIONES-ODPO";
            else if (sufijo == "102")
                dependencia = "MIGRACIONES-ODPS";
            else if (sufijo == "112" || sufijo == "26" || sufijo == "27")
                dependencia = "MIGRACIONES-JZ17CALLAO";

            return dependencia;
        }
       
        /// <summary>
        /// Chooses the start of the permanence period. When the current quality's Tipo is "T", the
        /// first-entry movement date is used. Otherwise the card's inscription date is used,
        /// falling back to movements when no card is passed.
        /// </summary>
        public DateTime obtenerPermanenciaDesde(Extranjero ext, CarnetExtranjeria carnet) {
            if (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T")
                return fechaIngresoXMovMigra();
            else if (carnet != null)
                return carnet.FechaInscripcion;
            else
                return fechaIngresoXMovMigra();
        }

        /// <summary>
        /// Returns the selected movement's control date when m_movimiento is set; otherwise it
        /// returns the first element of listamov, which CargarTramite loads with at most ten of the
        /// person's movements.
        /// </summary>
        public DateTime fechaIngresoXMovMigra()//primera entrada
        {
            // With no movements there are three cases. A request with IdCalSolicitada 58 and
            // nationality "ARN" returns FechaActu. Any other request in m_CCM throws, with a
            // message saying the movements are needed to print the report. With no m_CCM the user
            // is warned and FechaActu is returned.
            if (listamov.Count == 0)
            {
                if (m_CCM != null && m_CCM.IdCalSolicitada == 58 && m_Persona.IdPaisNacionalidad == "ARN")
                    return FechaActu;
                else if (m_CCM != null)
                {
                    Exception ex = new Exception("No se encuentra los movimientos migratorios de la persona. Se requiere para imprimir el Informe.");
                    throw ex;
                }
                MessageBox.Show("NO se ha ingresado la nueva Calidad Migratoria al Extranjero", "Verificar",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return FechaActu;
            }
            if (m_movimiento != null)
                return m_movimiento.FechaControl;
            else
                return listamov[0].FechaControl;
        }

        /// <summary>
        /// Chooses the end of the permanence period. Tipo "T" uses movements. Otherwise a card with
        /// a residence expiry wins, and a card without one, or no card, falls back to movements.
        /// </summary>
        public DateTime obtenerPermanenciaHasta(Extranjero ext, CarnetExtranjeria carnet) {
            if (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "T") {
                return fechaHastaXMovMigra();
            } 
            else if (carnet != null) {
                // FechaVencRes is nullable, so the conversion runs only once a value is known to
                // exist.
                if (carnet.FechaVencRes != null)
                    return Convert.ToDateTime(carnet.FechaVencRes);
            }
            return fechaHastaXMovMigra();
        }

        /// <summary>
        /// Handles an empty list the same way as fechaIngresoXMovMigra. With movements, the end is
        /// m_movimiento's control date plus its Permanencia days. A later expiry in m_prorroga
        /// replaces that end.
        /// </summary>
        public DateTime fechaHastaXMovMigra()//ultima entrada
        {
            if (listamov.Count == 0)
            {
                if (m_CCM != null && m_CCM.IdCalSolicitada == 58 && m_Persona.IdPaisNacionalidad == "ARN")
                    return FechaActu;
                else if (m_CCM != null)
                {
                    Exception ex = new Exception("No se encuentran los movimientos migratorios de la persona. Se requiere para imprimir el Informe.");
                    throw ex;
                }
                MessageBox.Show("NO se le ha ingresado la nueva Calidad Migratoria al Extranjero", "Verificar",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return FechaActu;
            }

            // Without a selected movement, the end starts as the current local moment, including
            // the time of day.
            DateTime fecha = DateTime.Now;
            if (m_movimiento != null)
            {
                // Example: a control at 10:15 with Permanencia 90 gives midnight of the date 90
                // days later, because Date drops the time before the days are added.
                fecha = m_movimiento.FechaControl.Date.AddDays(m_movimiento.Permanencia);
            }

            // The extension wins only when strictly later; an earlier or equal expiry keeps the
            // movement-based end.
            if (m_prorroga != null)
                if (m_prorroga.FechaVencimiento > fecha)
                    return m_prorroga.FechaVencimiento;


            // A missing entry movement only warns the user; the computed date is still returned.
            if (!haveEntrada)
                MessageBox.Show("No se ha encontrado el movimiento migratorio de ingreso al país. Verificar", "Movimiento Migratorio no encontrado");
            return fecha;
        }

        /// <summary>
        /// Scans the person's procedures in list order and stops at the first of type PERVIAJE,
        /// storing it in m_permisoViaje before returning true. When none matches, m_permisoViaje
        /// keeps whatever it held before.
        /// </summary>
        private bool permisoDeViaje(Guid idPersona) {
            List<TramiteInm> col = Globales.ServicioRemoto.TramiteInmListarPorPersona(idPersona);
            for (int i = 0; i < col.Count; i++) {
                if (col[i].IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PERVIAJE){
                    m_permisoViaje = col[i];
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Picks the card with the latest residence expiry. An empty list gives a new, blank card
        /// instead of null. Cards with no expiry never replace the current choice, and a dated card
        /// always replaces an undated one.
        /// </summary>
        public CarnetExtranjeria ultimoCarnetExtranjeria(List<CarnetExtranjeria> ce) {
            CarnetExtranjeria max = new CarnetExtranjeria();
            for (int i = 0; i < ce.Count; i++)
            {
                // Seeding from the first card means that a list whose cards all lack an expiry
                // returns that first card, not the blank one.
                if (i == 0)
                    max = ce[0];
                CarnetExtranjeria ext = ce[i];
                // Only a strictly later expiry replaces the current choice, so among equal
                // expiries the earliest card in the list is kept.
                if (ext.FechaVencRes != null && (max.FechaVencRes == null || max.FechaVencRes < ext.FechaVencRes))
                    max = ext;
            }
            return max;
        }
        #endregion

        #region Buscar Usuarios
        /// <summary>
        /// Opens a picker over colDocumento with code and name columns. On OK, the chosen code goes
        /// into both Tag and Text of the reference field, the description goes into its name field,
        /// and focus moves to the reference number.
        /// </summary>
        private void cmdBuscarDoc_Click(object sender, EventArgs e)
        {
            FrmListaSmall<Documento> BuscaDocumento = new FrmListaSmall<Documento>(colDocumento, "Documento Oficial");
            BuscaDocumento.BrowseColumns.Add(new BrowseColumnClass("IdDocumento", "Código", 50, 0));
            BuscaDocumento.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Nombre", 200, 1));

            if (BuscaDocumento.ShowDialog() == DialogResult.OK)
            {
                ctlIdDocumentoRef.Tag = BuscaDocumento.Result.IdDocumento;
                ctlIdDocumentoRef.Text = BuscaDocumento.Result.IdDocumento;
                ctlDocumentoRef.Text = BuscaDocumento.Result.Descripcion;
                ctlNroDocRef.Focus();
            }
            // Forms shown with ShowDialog are not disposed when closed, so the picker is disposed
            // here after both OK and cancel.
            BuscaDocumento.Dispose();
        }
        #endregion
        #region Validating/Leave
        /// <summary>
        /// Checks the send date. Empty mask text is accepted, unparseable text is reported, a date
        /// before emission is reported, and a date after the server's current date is reset to it.
        /// No path sets e.Cancel, so leaving the field is not blocked; focus is only requested
        /// back.
        /// </summary>
        private void ctlFechaEnvio_Validating(object sender, CancelEventArgs e)
        {
            // The masked box shows this text when no digits are typed, so an empty field passes.
            if (ctlFechaEnvio.Text.Equals("  /  /"))
                return;

            DateTime FecEnvio;
            if (!DateTime.TryParse(ctlFechaEnvio.Text, out FecEnvio))
            {
                MessageBox.Show("Fecha de Envio inválida.", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlFechaEnvio.Focus();
                return;
            }
            // DateTime.Parse throws FormatException if the emission field does not hold a date.
            if (FecEnvio.Date < DateTime.Parse(ctlFecEmision.Text).Date)
            {
                MessageBox.Show("Fecha De Envio no puede ser "+"\r\n"+" antes de la Fecha de Emisión.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctlFechaEnvio.Focus();
            }
            {
                // This block is not an else branch: it also runs after the before-emission
                // warning, so both messages can appear.
                DateTime FecEnviar = DateTime.Parse(ctlFechaEnvio.Text);
                // The comparison uses the server's date, not the local clock, and compares dates
                // only, so any time today is allowed.
                if (FecEnviar.Date > Globales.ServicioRemoto.FechaActual().Date)
                {
                    MessageBox.Show("La Fecha de Envio del informe NO puede ser Mayor a la Fecha Actual.",
                        "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Replaces the entry with the server date in the current culture's short date
                    // format.
                    ctlFechaEnvio.Text = Globales.ServicioRemoto.FechaActual().ToShortDateString();
                    ctlFechaEnvio.Focus();
                    return;
                }
            }
        }
        /// <summary>
        /// Checks the typed report number only when the procedure has no official documents yet
        /// (col_Informe as loaded by CargarTramite is empty). A failed check moves focus back
        /// without cancelling the event.
        /// </summary>
        private void ctlNroInforme_Validating(object sender, CancelEventArgs e)
        {
            if (ctlNroInforme.Text != "" && col_Informe.Count == 0)
                if (!ValidarNroInforme())
                {
                    ctlNroInforme.Focus();
                    return;
                }
        }
        #endregion
        #region Metodos CargarTramite
        /// <summary>
        /// Loads procedure numero into the form. It takes the last stage, picks the appeal-stage or
        /// the normal lookup for the cedula document, and loads the related records used by the
        /// date helpers. It then chooses between showing a stored document and filling new default
        /// text. Returns false when the requirements text ends empty or when any exception occurs;
        /// otherwise it returns true.
        /// </summary>
        private bool CargarTramite(string numero)
        {
            try
            {
                DocumentoOficial documEtapa = null;
                List<EtapaTramiteInm> colEtapa = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(numero);
                // With no stages, ultEtapa is a new EtapaTramiteInm, so the IdEtapa comparisons
                // below need no null check.
                EtapaTramiteInm ultEtapa = new EtapaTramiteInm();
                if (colEtapa.Count > 0)
                    ultEtapa = colEtapa[colEtapa.Count - 1];

                // When the last stage matches the ID_ETAPA_EVALUACION or ID_ETAPA_CONFOR_SUB_DINM
                // parameter, the appeal variant of the lookup is used.
                if (ultEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]) || ultEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                    documEtapa = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo_Apelacion(numero, (Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]).Trim());
                else
                    documEtapa = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(numero, (Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]).Trim());

                m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(numero, false);
                m_expediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(numero);
                m_Persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
                // A visa request whose person Guid is empty loads its beneficiary list instead.
                if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA && m_tramiteInm.IdPersona == Guid.Empty) {
                   CargarListaBeneficiarios(m_tramiteInm.NumeroTramite);//tramite sin personas
                }

                
                col_Informe = Globales.ServicioRemoto.DocumentoOficialListarPorTramite(m_tramiteInm.NumeroTramite);
                // listamov and listaPro feed the permanence-date methods; the request asks for at
                // most ten movements.
                listamov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(m_tramiteInm.IdPersona, 10);// 11 nov2010
                listaPro = Globales.ServicioRemoto.ProrrogaListarSinEstadoPorPersona(m_tramiteInm.IdPersona);
                // For visa requests, the current-quality labels and TipoCalidadAnt are left as
                // they were, and only the new quality is filled.
                if (m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA)
                {
                    lblCodCalActual.Text = Globales.CalidadMigratoriaMaestro[nIdCalActu].Sigla;
                    lblDescCalActual.Text = Globales.CalidadMigratoriaMaestro[nIdCalActu].Descripcion + " : " + Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo;
                    // Any Tipo other than "R", including "T", is labelled TEMPORAL.
                    TipoCalidadAnt = (Globales.CalidadMigratoriaMaestro[nIdCalActu].Tipo == "R") ? "RESIDENTE" : "TEMPORAL";
                }
                lblCodCalNueva.Text = Globales.CalidadMigratoriaMaestro[nIdCalNuev].Sigla;
                lblDescCalNueva.Text = Globales.CalidadMigratoriaMaestro[nIdCalNuev].Descripcion + " : " + Globales.CalidadMigratoriaMaestro[nIdCalNuev].Tipo;
                TipoCalidadNuev = (Globales.CalidadMigratoriaMaestro[nIdCalNuev].Tipo == "R") ? "RESIDENTE" : "TEMPORAL";

                // The internal number shows the file's procedure number, taken from m_expediente
                // rather than m_tramiteInm.
                ctlNroInterno.Text = m_expediente.NumeroTramite.ToString();// 15 nov2010

                List<RecursoAdm> recRecons = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(m_expediente.NumeroTramite, Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_RECONS"]));
                List<RecursoAdm> recApela = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(m_expediente.NumeroTramite, Convert.ToInt32(Globales.ParametroMaestro["ID_TIPO_RECURSO_APELA"]));

                // If the first document in state CDN_DEST_APEL of the first appeal is the same
                // document as documEtapa, documEtapa is dropped and the form prepares a new one.
                if ((documEtapa != null) && recApela.Count > 0)
                {
                    List<DocumentoRecurso> col = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(recApela[0].IdRecursoAdm, Convert.ToInt32(Globales.ParametroMaestro["CDN_DEST_APEL"]));
                    if (col.Count > 0 && col[0].IdDocOficial != null)
                    {
                        if (col[0].IdDocOficial == documEtapa.IdDocOficial)
                        {
                            documEtapa = null;
                        }
                    }
                }
                DocumentoOficial documSP = null;
                // The _SP lookup runs only for CAM_CALMIG procedures. For those, this document,
                // not documEtapa, supplies the values shown.
                if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                {
                    documSP = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo_SP(numero, (Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]).Trim());                    
                }

                // With at most one reconsideration, exactly one appeal, a last stage in one of the
                // two stages above and Estado "I", both found documents are discarded.
                if (recRecons.Count == 1 || recRecons.Count == 0)
                {
                    if (recApela.Count == 1)
                    {
                        if (ultEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]) || ultEtapa.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                        {
                            if (ultEtapa.Estado == "I")
                            {
                                documEtapa = null;
                                documSP = null;
                            }
                        }
                    }
                }
                // Three outcomes follow: show a stored document, or fill new defaults, or, for
                // CAM_CALMIG without an _SP document, fill defaults even though documEtapa exists.
                if (documEtapa != null)
                {
                    if (m_tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                    {
                        if (documSP != null)
                        {
                            lblNumeroTramite.Text = documSP.NumeroTramite;
                            ctlNroInforme.Text = documSP.NumeroDoc;
                            ctlFecEmision.Text = documSP.FechaEmision.ToString();
                            ctlFechaEnvio.Text = documSP.FechaEnvio.ToString();
                            mkdFechaDocRef.Text = documSP.FechaDocRef.ToString();
                            ctlNroDocRef.Text = documSP.NroDocRef;
                            ctlIdDocumentoRef.Text = documSP.IdDocRef;
                            if (m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA && m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TRAB)
                            {
                                // IdDocRef is matched exactly, including the trailing space in "CE
                                // ". Other codes leave ctlDocumentoRef unchanged. A null IdDocRef
                                // makes Equals throw, and the catch turns that into a false
                                // result.
                                if (documSP.IdDocRef.Equals("FIC"))
                                    ctlDocumentoRef.Text = "Ficha de Incripcion";
                                if (documSP.IdDocRef.Equals("TAM"))
                                    ctlDocumentoRef.Text = "Tarjeta Andina";
                                if (documSP.IdDocRef.Equals("CE "))
                                    ctlDocumentoRef.Text = "Carné de Extranjería";
                            }
                            // Null or empty stored texts are regenerated with CargarSumilla,
                            // CargarDocAdjunto and CargarObservaciones, so a blank saved value is
                            // replaced on screen.
                            ctlFundamento.Text = (documSP.Sumilla == null || documSP.Sumilla == "") ? CargarSumilla() : documSP.Sumilla;
                            ctlrequisitosAdjunto.Text = (documSP.RequisitoAdjunto == null || documSP.RequisitoAdjunto == "") ? CargarDocAdjunto() : documSP.RequisitoAdjunto;
                            ctlOpinion.Text = (documSP.Observaciones == null || documSP.Observaciones == "") ? CargarObservaciones() : documSP.Observaciones;
                            DirecGen.Text = documSP.InicialesDirector;
                            // DocOficial keeps the document being shown; the delete button is
                            // enabled only when a stored document is loaded.
                            DocOficial = documSP;
                            ctlElimInf.Enabled = true;
                        }
                        else
                        {
                            // New-document defaults: both dates are FechaActu, printing is
                            // disabled, the reference date comes from movMigra(), and procedures
                            // other than SOL_VISA default the reference to TAM.
                            lblNumeroTramite.Text = m_tramiteInm.NumeroTramite;
                            ctlFecEmision.Text = FechaActu.ToShortDateString();
                            ctlFechaEnvio.Text = FechaActu.ToShortDateString();
                            ctlrequisitosAdjunto.Text = CargarDocAdjunto();
                            ctlFundamento.Text = CargarSumilla();
                            ctlOpinion.Text = CargarObservaciones();
                            cmdImprimir.Enabled = false;
                            mkdFechaDocRef.Text = Convert.ToString(movMigra());
                            if (m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA)
                            {
                                ctlIdDocumentoRef.Text = "TAM";
                                ctlDocumentoRef.Text = "TARJETA ANDINA";
                            }
                            ctlNroDocRef.Focus();
                            ctlElimInf.Enabled = false;
                        }
                    }
                    else
                    {
                        lblNumeroTramite.Text = documEtapa.NumeroTramite;
                        ctlNroInforme.Text = documEtapa.NumeroDoc;
                        ctlFecEmision.Text = documEtapa.FechaEmision.ToString();
                        ctlFechaEnvio.Text = documEtapa.FechaEnvio.ToString();
                        mkdFechaDocRef.Text = documEtapa.FechaDocRef.ToString();
                        ctlNroDocRef.Text = documEtapa.NroDocRef;
                        ctlIdDocumentoRef.Text = documEtapa.IdDocRef;
                        // This branch also excludes PER_TRAB from naming the reference, unlike the
                        // single-document branch below, which excludes only SOL_VISA.
                        if (m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA && m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TRAB)
                        {
                            if (documEtapa.IdDocRef.Equals("FIC"))
                                ctlDocumentoRef.Text = "Ficha de Incripcion";
                            if (documEtapa.IdDocRef.Equals("TAM"))
                                ctlDocumentoRef.Text = "Tarjeta Andina";
                            if (documEtapa.IdDocRef.Equals("CE "))
                                ctlDocumentoRef.Text = "Carné de Extranjería";
                        }
                        ctlFundamento.Text = (documEtapa.Sumilla == null || documEtapa.Sumilla == "") ? CargarSumilla() : documEtapa.Sumilla;
                        ctlrequisitosAdjunto.Text = (documEtapa.RequisitoAdjunto == null || documEtapa.RequisitoAdjunto == "") ? CargarDocAdjunto() : documEtapa.RequisitoAdjunto;
                        ctlOpinion.Text = (documEtapa.Observaciones == null || documEtapa.Observaciones == "") ? CargarObservaciones() : documEtapa.Observaciones;
                        DirecGen.Text = documEtapa.InicialesDirector;
                        DocOficial = documEtapa;
                        ctlElimInf.Enabled = true;
                    }
                }
                else
                {
                    // Without a stage document, a procedure with exactly one official document
                    // shows it only when its type is the cedula type. Zero or several documents go
                    // straight to the defaults.
                    if (col_Informe.Count == 1)
                    {
                        if (col_Informe[0].IdDocumento == (Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]).Trim() ||
                            col_Informe[0].IdDocumento == (Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]).Trim() || col_Informe[0].IdDocumento == (Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]).Trim())
                        {
                            lblNumeroTramite.Text = col_Informe[0].NumeroTramite;
                            ctlNroInforme.Text = col_Informe[0].NumeroDoc;
                            ctlFecEmision.Text = col_Informe[0].FechaEmision.ToString();
                            ctlFechaEnvio.Text = col_Informe[0].FechaEnvio.ToString();
                            mkdFechaDocRef.Text = col_Informe[0].FechaDocRef.ToString();
                            ctlNroDocRef.Text = col_Informe[0].NroDocRef;
                            ctlIdDocumentoRef.Text = col_Informe[0].IdDocRef;
                            if (m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA)
                            {
                                if (col_Informe[0].IdDocRef.Equals("FIC"))
                                    ctlDocumentoRef.Text = "Ficha de Incripcion";
                                if (col_Informe[0].IdDocRef.Equals("TAM"))
                                    ctlDocumentoRef.Text = "Tarjeta Andina";
                                if (col_Informe[0].IdDocRef.Equals("CE "))
                                    ctlDocumentoRef.Text = "Carné de Extranjería";
                            }
                            ctlFundamento.Text = (col_Informe[0].Sumilla == null || col_Informe[0].Sumilla == "") ? CargarSumilla() : col_Informe[0].Sumilla;
                            ctlrequisitosAdjunto.Text = (col_Informe[0].RequisitoAdjunto == null || col_Informe[0].RequisitoAdjunto == "") ? CargarDocAdjunto() : col_Informe[0].RequisitoAdjunto;
                            ctlOpinion.Text = (col_Informe[0].Observaciones == null || col_Informe[0].Observaciones == "") ? CargarObservaciones() : col_Informe[0].Observaciones;
                            DirecGen.Text = col_Informe[0].InicialesDirector;
                            DocOficial = col_Informe[0];
                        }
                        else
                        {
                            lblNumeroTramite.Text = m_tramiteInm.NumeroTramite;
                            ctlFecEmision.Text = FechaActu.ToShortDateString();
                            ctlFechaEnvio.Text = FechaActu.ToShortDateString();
                            ctlrequisitosAdjunto.Text = CargarDocAdjunto();
                            ctlFundamento.Text = CargarSumilla();
                            ctlOpinion.Text = CargarObservaciones();
                            cmdImprimir.Enabled = false;
                            mkdFechaDocRef.Text = Convert.ToString(movMigra());
                            if (m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA)
                            {
                                ctlIdDocumentoRef.Text = "TAM";
                                ctlDocumentoRef.Text = "TARJETA ANDINA";
                            }
                            ctlNroDocRef.Focus();
                            ctlElimInf.Enabled = false;
                        }
                    }
                    else
                    {
                        lblNumeroTramite.Text = m_tramiteInm.NumeroTramite;
                        ctlFecEmision.Text = FechaActu.ToShortDateString();
                        ctlFechaEnvio.Text = FechaActu.ToShortDateString();
                        ctlrequisitosAdjunto.Text = CargarDocAdjunto();
                        ctlFundamento.Text = CargarSumilla();
                        ctlOpinion.Text = CargarObservaciones();
                        cmdImprimir.Enabled = false;
                        mkdFechaDocRef.Text = Convert.ToString(movMigra());
                        if (m_tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA)
                        {
                            ctlIdDocumentoRef.Text = "TAM";
                            ctlDocumentoRef.Text = "TARJETA ANDINA";
                        }
                        ctlNroDocRef.Focus();
                        ctlElimInf.Enabled = false;
                    }
                }
               
                if (m_Persona != null)
                {
                    lblNombres.Text = m_Persona.Nombre + ' ' + m_Persona.ApellidoPaterno + ' ' + m_Persona.ApellidoMaterno;
                    // The nationality text comes from PaisMaestro, keyed by the person's
                    // IdPaisNacionalidad.
                    lblNacionalidad.Text = Globales.PaisMaestro[m_Persona.IdPaisNacionalidad].Nacionalidad;
                    lblFecNac.Text = m_Persona.FechaNacimiento.ToShortDateString();
                }
                // An empty requirements text makes the load report false, even though the other
                // fields have already been filled.
                if (ctlrequisitosAdjunto.Text == "")
                    return false;
                // When nIdVisualizar is 1 the form opens read-only: groups and text fields are
                // disabled, saving is off and the print button is relabelled as a view button.
                if (nIdVisualizar == 1)
                {
                    grupoDocumento.Enabled = false;
                    grupoDatos.Enabled = false;
                    cmdGuardar.Enabled = false;
                    ctlFundamento.Enabled = false;
                    ctlrequisitosAdjunto.Enabled = false;
                    ctlOpinion.Enabled = false;
                    DirecGen.Enabled = false;
                    cmdImprimir.Text = "  VER";
                    cmdImprimir.TextAlign = ContentAlignment.MiddleCenter;
                }
            }
            catch (Exception ex)
            {
                // Errors go to SimException.LanzarError and the load reports false; fields set
                // before the error keep their values.
                SimException.LanzarError(ex);
                return false;
            }
            return true;
        }
        #endregion
    }
}
