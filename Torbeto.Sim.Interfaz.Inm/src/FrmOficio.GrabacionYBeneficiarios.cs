/*
 * Saves the official letter for a procedure and fills the beneficiary panel of FrmOficio.
 * GrabarOficio first looks up any existing letter through CargarInformeRREE, which leaves it in
 * m_documentoOld. If none is found it registers a new one; otherwise it modifies the stored one.
 * Either way it then reloads the stored record so the number box shows what was saved. Validar and
 * the two Validating handlers apply the same date rules to the emission and sending fields. The
 * beneficiary grid is bound to a list from CargarListaBeneficiarios, and entering a row fills the
 * detail controls through MostrarDatosBeneficiario, which shares the dd and m_movmigraLista fields
 * with NumeroPasaporte.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Permite modificar y Actualizar los datos de Oficio de solicitud de prorroga de permanencia del beneficiario
    /// </summary>
    public partial class FrmOficio : Form
    {
        #region metodos privados
        /// <summary>
        /// Returns true when the register or modify call completes, and false after any exception,
        /// which SimException.LanzarError reports. Reloading after the save means m_documentoOld
        /// always ends up holding the stored letter.
        /// </summary>
        private bool GrabarOficio()
        {
            try
            {
                // m_documento is replaced on every call, before anything can fail, so
                // cmdCerrar_Click treats any attempted save as having produced a document.
                m_documento = new DocumentoOficial();
                // Sets m_documentoOld to the existing letter for the typed procedure number, or
                // null. The branch below depends on this: null means insert, anything else means
                // update.
                CargarInformeRREE(ctlNroTramite.Text);

                if (m_documentoOld == null)
                {
                    // The prefix sent with the registration call depends only on FechaActu: one
                    // value for the year tested below and the other for every other year.
                    string siglas = "";

                    if (FechaActu.Year == 2015)
                    {
                        siglas = "ORZ";
                    }
                    else
                    {
                        siglas = "ORG";
                    }

                    // The year comes from the server clock, not from FechaActu or the emission
                    // date.
                    m_documento.Ano = Globales.ServicioRemoto.FechaActual().Year.ToString();
                    m_documento.IdDependencia = Globales.DependenciaConfigurada;
                    m_documento.NumeroTramite = ctlNroTramite.Text;
                    // A new letter always takes the SM_SGIN letter type and the managerial
                    // resolution as its reference type, with an empty reference number.
                    m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"];
                    m_documento.NumeroDoc = ctlNroOficio.Text;
                    m_documento.IdDocRef = Globales.ParametroMaestro["ID_DOC_RESOLGERENC"];
                    m_documento.NroDocRef = "";
                    m_documento.Destinatario = ctlDestinatario.Text;
                    m_documento.Sumilla = ctlAsunto.Text;
                    // The text is parsed with the current culture, so an unparseable date throws
                    // here and the catch reports it.
                    m_documento.FechaEmision = Convert.ToDateTime(mkdFechaEmision.Text);
                    m_documento.IdTipoTramite = m_tramiteInm.IdTipoTramite;

                    // The text "  /  /" is what the code treats as an empty sending-date field.
                    // Stage "SN" also forces a null sending date, even when a date was typed.
                    if (mkdFechaEnvio.Text == "  /  /" || nIdEtapa == "SN")
                    {
                        m_documento.FechaEnvio = null;
                    }
                    else
                    {
                        m_documento.FechaEnvio = Convert.ToDateTime(mkdFechaEnvio.Text).Date;
                    }

                    m_documento.Observaciones = "";
                    m_documento.Activo = true;

                    // The stage decides which registration service method is used, and both
                    // receive the same document and prefix.
                    if (nIdEtapa == "SN")
                    {
                        // Nro de oficios Grupales, Sin resolución de aprobación
                        Globales.ServicioRemoto.DocumentoOficialRegistrar3(m_documento, siglas);
                    }
                    else
                    {
                        Globales.ServicioRemoto.DocumentoOficialRegistrar2(m_documento, siglas);
                    }

                    MessageBox.Show("Se grabo correctamente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The lookup tries the three letter types in the same order as
                    // CargarInformeRREE, and the first match wins. The number box is then
                    // overwritten with the stored NumeroDoc rather than the typed text.
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);
                    
                    if( m_documentoOld == null )
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
                    }
                   
                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
                    }

                    ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                    CargarInformeRREE(m_tramiteInm.NumeroTramite);
                }
                else
                {
                    // Repeats the three-type lookup so that m_documentoOld is the current stored
                    // letter, which the modify calls receive as the previous state.
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);

                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
                    }

                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
                    }
                    
                    // Copying IdDocOficial makes the modify call target the existing record
                    // instead of creating a new one.
                    m_documento.IdDocOficial = m_documentoOld.IdDocOficial;
                    m_documento.Ano = Globales.ServicioRemoto.FechaActual().Year.ToString();
                    m_documento.IdDependencia = Globales.DependenciaConfigurada;
                    m_documento.NumeroTramite = ctlNroTramite.Text;
                    // When checkNumNueva is unchecked, the stored type and reference are kept.
                    // When it is checked, they switch to the same parameter keys a new letter
                    // uses.
                    if( !checkNumNueva.Checked )
                    {
                        m_documento.IdDocumento = m_documentoOld.IdDocumento;
                        m_documento.IdDocRef = m_documentoOld.IdDocRef;
                    }
                    else
                    {
                        m_documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"];
                        m_documento.IdDocRef = Globales.ParametroMaestro["ID_DOC_RESOLGERENC"];
                    }
                    m_documento.NumeroDoc = ctlNroOficio.Text;
                    m_documento.NroDocRef = "";
                    m_documento.Destinatario = ctlDestinatario.Text;
                    m_documento.Sumilla = ctlAsunto.Text;
                    m_documento.FechaEmision = Convert.ToDateTime(mkdFechaEmision.Text);
                    // Uses the same sending-date rule as the insert branch: the empty mask or
                    // stage "SN" gives null, and anything else is truncated to the date.
                    if (mkdFechaEnvio.Text == "  /  /" || nIdEtapa == "SN")
                    {
                        m_documento.FechaEnvio = null;
                    }
                    else
                    {
                        m_documento.FechaEnvio = Convert.ToDateTime(mkdFechaEnvio.Text).Date; 
                    }
                    
                    m_documento.Observaciones = "";
                    m_documento.Activo = true;

                    // An empty number box is the only case that sets IdTipoTramite and chooses
                    // between the two modify methods by stage. A filled box always uses
                    // DocumentoOficialModificar.
                    if (ctlNroOficio.Text == "")
                    {
                        m_documento.IdTipoTramite = m_tramiteInm.IdTipoTramite;
                        if (nIdEtapa == "SN")
                        {
                            Globales.ServicioRemoto.DocumentoOficialModificar(m_documento, m_documentoOld);
                        }
                        else
                        {
                            Globales.ServicioRemoto.DocumentoOficialModificar2(m_documento, m_documentoOld);
                        }
                    }
                    else
                    {
                        Globales.ServicioRemoto.DocumentoOficialModificar(m_documento, m_documentoOld);
                    }
                    
                    MessageBox.Show("El oficio se modifico correctamente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Reloads the stored letter after modifying, so the number box reflects the
                    // saved record.
                    m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);

                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
                    }

                    if (m_documentoOld == null)
                    {
                        m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(ctlNroTramite.Text, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
                    }

                    ctlNroOficio.Text = m_documentoOld.NumeroDoc;
                    CargarInformeRREE(m_tramiteInm.NumeroTramite);
                }
            }
            catch (Exception e)
            {
                // Errors from the remote service, date parsing or the lookups all end here. The
                // form stays open and false is returned to the caller.
                SimException.LanzarError(e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks fields in a fixed order: emission date, sending date, addressee, subject. It
        /// stops at the first failure, shows a message, resets or focuses that control and returns
        /// false.
        /// </summary>
        private bool Validar()
        {
            bool result = false;
            DateTime fechaResu;

            // This local FechaActu, read from the server, hides any field of the same name. Only
            // its date part is compared below.
            DateTime FechaActu = Globales.ServicioRemoto.FechaActual();
            DateTime fechaA =FechaActu.Date;
            
            // On parse failure the mask is reset and validation stops, so later checks can assume
            // the emission text parses.
            if (DateTime.TryParse(mkdFechaEmision.Text, out fechaResu))
            {
                // Rejects years before 1900 and dates after DateTime.Today on the local clock. The
                // check just below compares against the server date instead.
                if (DateTime.Parse(mkdFechaEmision.Text).Year < 1900 || DateTime.Parse(mkdFechaEmision.Text).Date > DateTime.Today)
                {
                    MessageBox.Show("Fecha de Emisióm inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Resetting the mask text clears what was typed so the user re-enters the
                    // date.
                    mkdFechaEmision.Text = "__/__/____";
                    mkdFechaEmision.Focus();

                    return false;
                }
                if (fechaResu > fechaA)
                {
                    MessageBox.Show("La fecha de emisión no puede ser mayor a la actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    mkdFechaEmision.Text = "__/__/____";
                    mkdFechaEmision.Focus();

                    return false;
                }
            }
            else
            {
                MessageBox.Show("La fecha ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);

                mkdFechaEmision.Text = "__/__/____";
                mkdFechaEmision.Focus();

                return false;
            }

            // The sending date is optional: it is checked only when it parses. Otherwise only the
            // exact empty mask "  /  /" is accepted.
            if (DateTime.TryParse(mkdFechaEnvio.Text, out fechaResu))
            {
                // Convert.ToDateTime is reached only after the emission text has already parsed
                // above. For example, emission 10/05 and sending 09/05 fails here.
                if (DateTime.Parse(mkdFechaEnvio.Text).Date < Convert.ToDateTime(mkdFechaEmision.Text).Date)
                {
                    MessageBox.Show("La Fecha de Envio no puede ser menor que la fecha de Emisión", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();

                    return false;
                }
                if (DateTime.Parse(mkdFechaEnvio.Text).Date > DateTime.Today)
                {
                    MessageBox.Show("La Fecha de Envio No puede ser Mayor a la Fecha Actual.", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();

                    return false;
                }
            }
            else
            {
                if (!(mkdFechaEnvio.Text == "  /  /"))
                {
                    MessageBox.Show("La fecha ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();

                    return false;
                }
            }
            // Trim makes an addressee or subject made only of spaces count as empty.
            if (ctlDestinatario.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es Necesario indicar a quien va dirigido Oficio.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);

                ctlDestinatario.Focus();

                return false;
            }
            if (ctlAsunto.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es Necesario indicar Asunto de Documento Oficio.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);

                ctlAsunto.Focus();

                return false;
            }

            result = true;

            return result;
        }

        /// <summary>
        /// Tries five document types in a fixed order and keeps the first match in m_resolucion. If
        /// one is found, its emission date goes into mkdFechaAprobacion; if none is found, that
        /// field is left unchanged.
        /// </summary>
        private void CargarResolucion(string tramite)
        {
            m_resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);

            if (m_resolucion == null)
            {
                m_resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
            }

            if (m_resolucion == null)
            {
                m_resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
            }
            if (m_resolucion == null)
            {
                m_resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);
            }
            if (m_resolucion == null)
            {
                m_resolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
            }
            
            if (m_resolucion != null)
            {
                // ToShortDateString formats with the current culture, matching how the other date
                // masks are parsed.
                mkdFechaAprobacion.Text = m_resolucion.FechaEmision.ToShortDateString();
            }
        }

        /// <summary>
        /// Writes only m_documentoOld, which may stay null when none of the three letter types
        /// exists for the procedure. GrabarOficio relies on that null to decide between registering
        /// and modifying.
        /// </summary>
        private void CargarInformeRREE(string tramite)
        {
            m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE"]);

            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_DIN"]);
            }

            if (m_documentoOld == null)
            {
                m_documentoOld = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_OFICIORREE_SM_SGIN"]);
            }
        }

        /// <summary>
        /// Loads beneficiaries, preferring the multiple-visa list and falling back to the
        /// immigration list when that one is empty. It binds them to the grid and remembers the
        /// first person in m_persona. Failures are reported, not rethrown.
        /// </summary>
        private void CargarListaBeneficiarios(string tramite)
        {
            try
            {
                m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteVisaMultiple(tramite);

                if (m_listaBeneficiarios.Count == 0)
                {
                    m_listaBeneficiarios = Globales.ServicioRemoto.PersonaListarPorNroTramiteInmig(tramite);
                }

                // Wrapping the list gives the binding source a SortableSearchableList;
                // m_listaBeneficiarios02 is what the grid rows are bound to.
                m_listaBeneficiarios02 = new Torbeto.Sim.Comun.SortableSearchableList<Persona>(m_listaBeneficiarios);
                this.personaBindingSource.DataSource = m_listaBeneficiarios02;
                m_persona = m_listaBeneficiarios02[0];
            }
            catch (Exception e)
            {
                SimException.LanzarError(e);
            }
        }

        /// <summary>
        /// Fills the detail controls for one grid row. Its main work is choosing the document
        /// number shown as the passport.
        /// </summary>
        private void MostrarDatosBeneficiario(int rowIndex)
        {
            // dd is a field that is cleared here and rebuilt on every row change; ctlPasaporte
            // shows its final value.
            dd = "";
            Persona persona = (Persona)GridBeneficiario.Rows[rowIndex].DataBoundItem;

            // A row without a bound Persona leaves the detail controls as they were.
            if (persona == null) return;
            
            ctlNombres.Text = persona.ApellidoPaterno.Trim() + " " + persona.ApellidoMaterno.Trim() + ", " + persona.Nombre.Trim();

            // The migratory status and country texts come from the in-memory master dictionaries,
            // keyed by the person's ids.
            ctlCodCalmig.Text = Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Sigla;
            CtlCalmig.Text = Globales.CalidadMigratoriaMaestro[persona.IdCalidad].Descripcion;

            ctlCodNacionalidad.Text = Globales.PaisMaestro[persona.IdPaisNacionalidad].IdPais;
            ctlNacionalidad.Text = Globales.PaisMaestro[persona.IdPaisNacionalidad].Nacionalidad;

            // Only the most recent movement is requested. Its full record is read for its
            // NumeroDoc, which serves as a fallback number below.
            m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(persona.IdPersona, 1);

            MovMigra mo;
            if (m_movmigraLista != null && m_movmigraLista.Count > 0)
            {
                string movm = m_movmigraLista[0].IdMovMigratorio;
                mo = Globales.ServicioRemoto.MovMigraLeer(movm);
            }
            else
            {
                mo = null;
            }
            
            List<DocPersona> docpersLista = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(persona.IdPersona);

            if (docpersLista != null && docpersLista.Count > 0)
            {
                // The loop does not stop at a match, so when there are several active PAS
                // documents, the last one in the list wins.
                foreach (DocPersona item in docpersLista)
                {
                    if ((item.IdDocumento == "PAS") && (item.Activo == true))
                    {
                        dd = item.Numero;
                    }
                }

                // Used only when no active PAS exists. Again the last active document of any other
                // type wins, for example an active identity card when the passport is inactive.
                if (dd == null || dd == "")
                {
                    foreach (DocPersona item in docpersLista)
                    {
                        if ((item.IdDocumento != "PAS") && (item.Activo == true))
                        {
                            dd = item.Numero;
                        }
                    }
                }
                
                // Next fallback is the latest movement's number, then UltimoPasaporte, then a dash
                // placeholder.
                if (dd == null || dd == "")
                {
                    /// Obtengo el pasaporte del tramite Inm
            
                    if (mo != null)
                    {
                        dd = mo.NumeroDoc;
                    }
                    else
                    {
                        if ((persona.UltimoPasaporte != null) && (persona.UltimoPasaporte != ""))
                        {                
                            dd = persona.UltimoPasaporte;
                        }
                        else{
                            dd = "-----";
                        }
                    }                    
                }
            }
            else
            {
                // With no documents at all, the same fallbacks apply: movement number, then
                // UltimoPasaporte, then dashes.
                if (mo != null)
                {
                    dd = mo.NumeroDoc;
                }
                else
                {
                    if ((persona.UltimoPasaporte != null) && (persona.UltimoPasaporte != ""))
                    {
                        dd = persona.UltimoPasaporte;
                    }
                    else
                    {
                        dd = "------";
                    }
                }
            }

            ctlPasaporte.Text = dd;
        }

        /// <summary>
        /// Returns a passport number using a different priority from MostrarDatosBeneficiario.
        /// Order: UltimoPasaporte first, then the first PAS document, then the latest movement,
        /// else "". It also overwrites the shared m_movmigraLista field.
        /// </summary>
        private string NumeroPasaporte(Guid idPers)
        {
            String nPasaport = "";

            Persona persona = Globales.ServicioRemoto.PersonaLeer(idPers);
            // A value of only spaces does not count, because of the Trim check.
            if (persona != null && persona.UltimoPasaporte != null && persona.UltimoPasaporte.Trim() != "")
            {
                nPasaport = persona.UltimoPasaporte;
                return nPasaport;
            }
            // The latest movement is fetched before the documents are examined, even when a PAS
            // document will decide the result.
            m_movmigraLista = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(idPers, 1);
            MovMigra mo;
            if (m_movmigraLista != null && m_movmigraLista.Count > 0)
            {
                string movm = m_movmigraLista[0].IdMovMigratorio;
                mo = Globales.ServicioRemoto.MovMigraLeer(movm);
            }
            else
            {
                mo = null;
            }
            List<DocPersona> docpersLista = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(idPers);

            if (docpersLista != null && docpersLista.Count > 0)
            {
                // Both branches return the first PAS document found, active or inactive. Documents
                // of any other type are never used here, unlike in MostrarDatosBeneficiario.
                foreach (DocPersona item in docpersLista)
                {
                    if ((item.IdDocumento.Trim() == "PAS") && (item.Activo == true))
                    {
                        nPasaport = item.Numero;
                        return nPasaport;
                    }
                    else if ((item.IdDocumento.Trim() == "PAS") && (item.Activo == false))
                    {
                        nPasaport = item.Numero;
                        return nPasaport;
                    }
                }
                /// Obtengo el pasaporte del tramite Inm
                
                if (nPasaport == null || nPasaport == "")
                {
                    // Reached only when documents exist but none is PAS, in which case the
                    // movement number is returned.
                    if (mo != null)
                    {
                        nPasaport = mo.NumeroDoc;
                        return nPasaport;
                    }
                }
            }
            else if (mo != null)
            {
                // With no documents, the movement number is used. If there is no movement either,
                // the result stays "".
                nPasaport = mo.NumeroDoc;
            }
            return nPasaport;
        }

        #endregion

        #region Controles

        /// <summary>
        /// For each row added from the bound list, fills the display-only Nacionalidad and
        /// Beneficiario cells from the hidden id and name cells. Rows added in a batch are handled
        /// from e.RowIndex onward.
        /// </summary>
        private void GridBeneficiario_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            object IdPaisNacionalidad;
            string NombrePersona="";
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow row = GridBeneficiario.Rows[e.RowIndex + i];
                
                IdPaisNacionalidad = row.Cells["IdPaisNacionalidad"].Value;
                
                if (IdPaisNacionalidad != null)
                {
                    // The country id is converted to a string key for PaisMaestro, and the grid
                    // shows the country name. The detail panel shows the nationality instead.
                    row.Cells["Nacionalidad"].Value = Globales.PaisMaestro[IdPaisNacionalidad.ToString()].Nombre;
                }
                
                // Builds the name as paternal, maternal and given name separated by spaces. The
                // detail panel uses "paternal maternal, given" with a comma.
                NombrePersona = row.Cells["ApellidoPaterno"].Value.ToString() + " " + row.Cells["ApellidoMaterno"].Value.ToString() + " " + row.Cells["Nombre"].Value.ToString();
                
                if (NombrePersona != null)
                {
                    row.Cells["Beneficiario"].Value = NombrePersona;
                }
                
            }
        }
        
        /// <summary>
        /// Entering a row, including by keyboard, refreshes the detail panel, which makes remote
        /// calls for that person each time.
        /// </summary>
        private void GridBeneficiario_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            MostrarDatosBeneficiario(e.RowIndex);
        }

        /// <summary>
        /// Runs the same emission-date checks as Validar. It never sets e.Cancel; on failure it
        /// clears the mask and requests focus.
        /// </summary>
        private void mkdFechaEmision_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DateTime fechaOficioEmision;
            DateTime FechaActu = Globales.ServicioRemoto.FechaActual();
            DateTime fechaA =FechaActu.Date;
            
            if (DateTime.TryParse(mkdFechaEmision.Text, out fechaOficioEmision))
            {
                if (DateTime.Parse(mkdFechaEmision.Text).Year < 1900 || DateTime.Parse(mkdFechaEmision.Text).Date > DateTime.Today)
                {
                    MessageBox.Show("Fecha de Emisióm inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    mkdFechaEmision.Text = "__/__/____";
                    mkdFechaEmision.Focus();

                    return;
                }

                if (fechaOficioEmision > fechaA)
                {
                    MessageBox.Show("La fecha de emisión no puede ser mayor a la actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    mkdFechaEmision.Text = "__/__/____";
                    mkdFechaEmision.Focus();

                    return;
                }
            }
            else
            {
                MessageBox.Show("La fecha ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);

                mkdFechaEmision.Text = "__/__/____";
                mkdFechaEmision.Focus();
            }
        }

        /// <summary>
        /// Runs the same sending-date checks as Validar, but compares with the emission date only
        /// when that text parses. An invalid emission date therefore does not block a valid sending
        /// date here.
        /// </summary>
        private void mkdFechaEnvio_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DateTime fechaOficioEnvio;

            DateTime FechaActu = Globales.ServicioRemoto.FechaActual();
            DateTime fechaA =FechaActu.Date;

            DateTime fechaOficioEmision;
            if (DateTime.TryParse(mkdFechaEnvio.Text, out fechaOficioEnvio))
            {
                if (DateTime.TryParse(mkdFechaEmision.Text, out fechaOficioEmision) && DateTime.Parse(mkdFechaEnvio.Text).Date < fechaOficioEmision.Date)
                {
                    MessageBox.Show("La Fecha de Envio no puede ser menor que la fecha de Emisión", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();

                    return;
                }
                
                if (DateTime.Parse(mkdFechaEnvio.Text).Date > DateTime.Today)
                {
                    MessageBox.Show("La Fecha de Envio No puede ser Mayor a la Fecha Actual.", "Fecha inválida", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();

                    return;
                }
            }
            else
            {
                // The exact empty mask "  /  /" passes silently, because the sending date is
                // optional.
                if (!(mkdFechaEnvio.Text == "  /  /"))
                {
                    MessageBox.Show("La fecha ingresada no es Valida.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    mkdFechaEnvio.Text = "__/__/____";
                    mkdFechaEnvio.Focus();
                }
            }
        }

        /// <summary>
        /// Setting DialogResult on a modally shown form closes it. OK is returned once m_documento
        /// has been assigned by GrabarOficio, and Cancel otherwise.
        /// </summary>
        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            if (m_documento != null)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion
    }
}
