/*
 * Handles the associate-beneficiary button of the admission form. It first blanks the person
 * fields and fee lists, then takes one of two paths chosen by _NuevoCCM. Unless _NuevoCCM is
 * "Nuevo", the tramite named in lblNumTram already exists: after permission, stage and state
 * checks the operator picks a person in FrmExtranjeroBuscar, the person is validated against the
 * tramite type, any previous person is unlinked and the new one linked through
 * Globales.ServicioRemoto, and an expediente revisor record may be updated. With "Nuevo", the
 * person is picked and validated against the type held in ctlTipoTramite, then kept in m_persona
 * and v_listaPersona2 with focus on CmdGrabar. Both paths share m_persona, m_tramiteInm, m_CCM,
 * m_listatramitePrevio2, m_ubigeoList, m_jzd01, m_jzd02 and fechaActu with the rest of the form,
 * and set tramNS to record whether a person was accepted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz;
using Torbeto.Sim.Negocio.Comun;
using Word = Microsoft.Office.Interop.Word;
using Entidades = Torbeto.Sim.Entidad;
using NPOI.OpenXmlFormats.Dml.Chart;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Gma.QrCodeNet.Encoding;
using static System.Net.WebRequestMethods;
using NPOI.XSSF.Util;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        #region "Métodos de los Eventos"
        /// <summary>
        /// Asocia cin la persona 
        /// </summary>
        private void cmdAsociar_Click(object sender, EventArgs e)
        {
            // Everything in the handler sits in this one try. An exception from a dialog, a form
            // control or any ServicioRemoto call stops the click at that step, so the later steps,
            // including the final focus move, do not run, and the exception goes to
            // SimException.LanzarError.
            try
            {
                // The message label is emptied first so text from an earlier click does not
                // linger; both branches below hide it again before any check runs.
                this.lblMensaje.Text = "";
                this.lblMensaje.Visible = this.Visible;
                // This test selects the CCM special-resident layout: tramite type text "CCM",
                // request type "R", new quality "ESP", and the CCM tramites combo currently shown.
                // Both branches blank the same person fields and reset the combo. Only this one
                // empties ListMaestRecTramitCCM, and only the other guards the combo index.
                if (this.ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP" && cboCCMTramites.Visible == true)
                {
                    // The CCM fee list is emptied only when the combo was showing, so with the
                    // combo hidden any entries it holds survive this click.
                    ListMaestRecTramitCCM.Clear();
                    this.ctlApellidoPaterno.Text = "";
                    this.ctlApellidoMaterno.Text = "";
                    this.ctlNombres.Text = "";
                    this.ctlSexo.Text = "";
                    this.lblDescSexo.Text = "";
                    this.cmdCalMigDes.Text = "";
                    this.ctlLugarNacimiento.Text = "";
                    this.ctlLugarNacimientoDescripcion.Text = "";
                    this.cmdCalMigId.Text = "";
                    this.cmdCalMigDes.Text = "";
                    this.cmdPasaporte.Text = "";
                    this.ctlBenFechaNac.Text = "";
                    this.ctlEdad.Text = "";
                    this.txtEdad.Text = "";
                    // Hiding the combo and selecting index 0 returns it to its first entry; index
                    // 1 is chosen later only when the CCM special-resident validation wants the
                    // combo shown.
                    cboCCMTramites.Visible = false;
                    cboCCMTramites.SelectedIndex = 0;
                    lblMensaje.Visible = false;
                    lblNombreTramite2.Visible = true;
                    // From here the form shows no beneficiary. The person fields are filled again
                    // only when CargarDatosPersona runs after a person is accepted, so an early
                    // return further down leaves them blank.
                    rbtnPOS.Visible = true;

                }
                else
                {
                    this.ctlApellidoPaterno.Text = "";
                    this.ctlApellidoMaterno.Text = "";
                    this.ctlNombres.Text = "";
                    this.ctlSexo.Text = "";
                    this.lblDescSexo.Text = "";
                    this.cmdCalMigDes.Text = "";
                    this.ctlLugarNacimiento.Text = "";
                    this.ctlLugarNacimientoDescripcion.Text = "";
                    this.cmdCalMigId.Text = "";
                    this.cmdCalMigDes.Text = "";
                    this.cmdPasaporte.Text = "";
                    this.ctlBenFechaNac.Text = "";
                    this.ctlEdad.Text = "";
                    this.txtEdad.Text = "";
                    cboCCMTramites.Visible = false;
                    // Setting SelectedIndex to 0 throws when the combo has no items. The empty
                    // catch lets the clearing continue in that case, unlike the branch above,
                    // where the visible combo is assumed to hold entries.
                    try
                    {
                        cboCCMTramites.SelectedIndex = 0;
                    }
                    catch { }
                    lblMensaje.Visible = false;
                    lblNombreTramite2.Visible = true;
                    rbtnPOS.Visible = true;

                }
                // ListMaestraRecibos is emptied on every click, whichever layout branch ran.
                ListMaestraRecibos.Clear();
                // The combo is hidden again here. On the existing-tramite path nothing shows it
                // later, and on the "Nuevo" path only the CCM special-resident validation can.
                cboCCMTramites.Visible = false;
                // _NuevoCCM decides the path. Any value other than "Nuevo" works on the tramite
                // already numbered in lblNumTram and links the person on the server; "Nuevo" only
                // chooses and validates a person for a tramite still to be saved.
                if (_NuevoCCM != "Nuevo")
                {

                    // The permission key is the same on both paths. When VerificaPermisoUsuario
                    // returns false, the handler ends after the clearing above, with no message
                    // from this code.
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "ASOCIAR_EXTRAN_TRAMITE_INM", false, true))
                    {
                        #region Verifica Permisos
                        // An empty tramite number means no tramite has been generated or looked up
                        // yet, and the handler stops with the message at the end of this block.
                        if (lblNumTram.Text.Length > 0)
                        {
                            // RealizarAsocRetirBenef decides whether this operator may associate
                            // on this tramite; a false result stops the handler before the stage
                            // is even read.
                            if (!RealizarAsocRetirBenef())
                            {
                                MessageBox.Show("Usted, NO está Autorizado para Asociar en este Trámite  ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;

                            }
                            // The current stage is kept in m_etapaActual. Two stage/state pairs
                            // are accepted: the beneficiary-association stage in state "I", or the
                            // fee-administration stage in state "F". Both stage ids come from
                            // Globales.ParametroMaestro, and Convert.ToInt32 throws on non-numeric
                            // text, which ends the click in the catch.
                            m_etapaActual = this.EtapaActual();
                            if ((m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I") || (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ADM_VALORES"]) && m_etapaActual.Estado == "F"))
                            {
                                // The tramite is read again from the server instead of using the
                                // copy already in m_tramiteInm, so the state test below sees the
                                // current EstadoActual.
                                m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(lblNumTram.Text, false);
                                // Only state "P" passes; a tramite in any other state is refused
                                // with a warning before the search opens.
                                if (m_tramiteInm != null && m_tramiteInm.EstadoActual != "P")
                                {
                                    MessageBox.Show("Sólo cuando el Trámite se encuentre en 'Estado Pendiente' se puede asociar los datos del beneficiario con el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                // For these three tramite types the beneficiary is associated
                                // inside the tramite itself, so this button refuses them.
                                if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.RegularizacionCadIdentidad || m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.Refugio || m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP)
                                {
                                    MessageBox.Show("Los datos del Beneficiario se Asocian dentro de este Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }

                                if (m_tramiteInm == null)
                                {
                                    MessageBox.Show("No existe ningún trámite seleccionado, no puede asociar a una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                // An empty paternal surname is taken to mean no person is loaded
                                // on the form; otherwise the operator is told to use Retirar
                                // first.
                                if (this.ctlApellidoPaterno.Text == "")
                                {
                                    // The search dialog is built before the payment lookup so the
                                    // payment's document data can be pushed into it before it is
                                    // shown.
                                    Inm.FrmExtranjeroBuscar _frm = new Inm.FrmExtranjeroBuscar(EstadosForm.Modificar);

                                    PersonaPago _PersonaPago = new PersonaPago();

                                    // The payment record for this tramite supplies the document
                                    // type and number used to pre-load the search.
                                    _PersonaPago = Globales.ServicioRemoto.ConsultaTipoDepositoPagoTramite(lblNumTram.Text.ToString());

                                    // The search is pre-loaded only when the id test on this line
                                    // matches and both document type and number are non-null; in
                                    // every other case the dialog opens with no search done.
                                    if (_PersonaPago.UIdPersona.ToString() == "00000000-0000-0000-0000-000000000000" && _PersonaPago.IdDocumento != null && _PersonaPago.NumeroDocumento != null)
                                    {
                                        _frm.BuscarBeneficiario(_PersonaPago.IdDocumento, _PersonaPago.NumeroDocumento);
                                    }

                                    // ShowDialog blocks until the operator closes the search. The
                                    // chosen person is read from Resultado only when the dialog
                                    // ended with OK.
                                    _frm.ShowDialog();

                                    if (_frm.DialogResult == DialogResult.OK)
                                    {
                                        // The previous person stays linked and in m_persona until
                                        // the new one has passed every check below, so a check
                                        // that returns early changes nothing.
                                        Persona _personaNueva = new Persona();
                                        // The empty Persona created above is replaced at once by
                                        // the dialog result, and every check below runs on this
                                        // object.
                                        _personaNueva = _frm.Resultado;

                                        // ValidaCarnetProrroga runs first for every tramite type
                                        // on this path. When it returns true, the handler ends
                                        // before any type-specific check or server change.
                                        if (ValidaCarnetProrroga(_personaNueva))
                                        {
                                            return;
                                        }

                                        if (this.lblNumTram.Text != "")
                                        {
                                            // For these three types, a fee exemption stored for
                                            // the tramite fixes which person may be its
                                            // beneficiary; with no exemption record the check is
                                            // skipped.
                                            if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.VulnerabilHonorifica || m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE || m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.Honorifica48)
                                            {
                                                ExoPagTramVulner _exonerPagTram = new ExoPagTramVulner();
                                                _exonerPagTram = Globales.ServicioRemoto.LeerExoDerPagTram(this.lblNumTram.Text);

                                                if (_exonerPagTram != null)
                                                {
                                                    // Persons are compared by id. On a mismatch, the
                                                    // exempted person is read only to put their name in
                                                    // the warning, and the operator is told to delete
                                                    // the tramite and create a new one instead of
                                                    // relinking it.
                                                    if (_exonerPagTram.uIdPersona != _personaNueva.IdPersona)
                                                    {
                                                        Persona _persona;
                                                        _persona = Globales.ServicioRemoto.PersonaLeer(_exonerPagTram.uIdPersona);

                                                        MessageBox.Show("El trámite " + this.lblNumTram.Text + " está asociado con una Exoneración de Pago por 'Situación de Vulnerabilidad' a Nombre de: " + _persona.ApellidoPaterno + " " + _persona.ApellidoMaterno + ", " + _persona.Nombre + " que es diferente a la persona que desea asociar al trámite: "
                                                                       + _personaNueva.ApellidoPaterno + " " + _personaNueva.ApellidoMaterno + ", " + _personaNueva.Nombre + " si en caso se equivocó al asociar el beneficiario, elimine el trámite y vuelva crear uno nuevo.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                                        return;
                                                    }
                                                }
                                            }
                                        }

                                        // For INS_RCE two checks run. A person whose nationality
                                        // code is not "ARN" cannot take the AIA quality chosen in
                                        // ctlCodCalmigNueva. A match in validarNombresViajero
                                        // raises an alert that the operator must answer Yes to
                                        // continue.
                                        if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
                                        {
                                            // Persona (Extranjero)
                                            if (_personaNueva.IdPaisNacionalidad != "ARN" && ctlCodCalmigNueva.Text == CalidadMigratoriaIMN.AIA.ToString())
                                            {
                                                MessageBox.Show("La Persona no tiene nacionalidad Argentina.\r\nNo puede realizar el tramite con la calidad de\r\nAcuerdos Internacionales - Argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                return;
                                            }

                                            // validarNombresViajero is given both surnames, the
                                            // given names and the birth date. A true result only
                                            // asks for confirmation, so answering Yes lets the
                                            // association go ahead.
                                            if (validarNombresViajero(_personaNueva.ApellidoPaterno, _personaNueva.ApellidoMaterno, _personaNueva.Nombre, _personaNueva.FechaNacimiento))
                                            {
                                                if (MessageBox.Show("La Persona tiene un ALERTA de 'Persona No Autorizada'.\r\nDesea registrar un trámite a esta persona ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                                {
                                                    return;
                                                }
                                            }
                                        }

                                        // For these two types, the person's latest INS_RCE tramite
                                        // is looked up. The 30-day limit applies only when the
                                        // first entry of that list is in state "A" and its CCM
                                        // record has RegularResidencia set.
                                        if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.VulnerabilHonorifica || m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.Honorifica48)
                                        {
                                            m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimo(_personaNueva.IdPersona, (int)TipoTramiteIMN.INS_RCE);
                                            if (m_listatramitePrevio2 != null && m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                                            {
                                                m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, false);
                                                if (m_CCM != null && m_CCM.RegularResidencia == true)
                                                {
                                                    // FechaFin plus 30 days is compared with fechaActu
                                                    // by date only. If FechaFin was 30 days before
                                                    // fechaActu, the limit equals today and the person
                                                    // passes; at 31 days the limit is yesterday and the
                                                    // person is refused. A null FechaFin converts to
                                                    // DateTime.MinValue and so fails the limit.
                                                    DateTime fechafin = Convert.ToDateTime(m_listatramitePrevio2[0].FechaFin);
                                                    DateTime fechaFinMas30 = Convert.ToDateTime(fechafin.AddDays(30));
                                                    DateTime fechaFinMas30_solo = fechaFinMas30.Date;
                                                    if (fechaFinMas30_solo < fechaActu.Date)
                                                    {
                                                        MessageBox.Show("No se puede registrar a esta persona su Inscripción de RCE, porque ya paso más de 30 días de acuerdo a Ley N° 30103.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        return;
                                                    }
                                                }
                                            }
                                            // Both fields are reset once the check passes so later
                                            // code does not see this lookup; the refusal return
                                            // above leaves them holding it.
                                            m_CCM = null;
                                            m_listatramitePrevio2 = null;
                                        }

                                        // PER_TEM_PER_VEN requires the nationality code "VEN"; any
                                        // other nationality ends the handler with nothing linked.
                                        if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                                        {
                                            // Persona (Extranjero)
                                            if (_personaNueva.IdPaisNacionalidad != "VEN")
                                            {
                                                MessageBox.Show("Ud. no puede realizar el trámite de CCM Especial Residente por no tener nacionalidad venezolana.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                        //Si es prórroga de residencia, valida el ubigeo del domicilio de la persona
                                        if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES)
                                        {
                                            // For PRO_RES, the person's foreigner record is read
                                            // first. Persons whose quality sigla is AIA or AIM are
                                            // then refused, and the domicile ubigeo must be
                                            // registered. Globales.CalidadMigratoriaMaestro is
                                            // indexed directly by the person's IdCalidad.
                                            String _ubigeoN = "";
                                            m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(_personaNueva.IdPersona);

                                            if (Globales.CalidadMigratoriaMaestro[_personaNueva.IdCalidad].Sigla == "AIA" || Globales.CalidadMigratoriaMaestro[_personaNueva.IdCalidad].Sigla == "AIM")
                                            {
                                                MessageBox.Show("Las personas con Acuerdo MERCOSUR o PERU-ARGENTINA, no puede realizar el trámite de Prórroga de Residencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }

                                            // The ubigeo is looked up only for a domicile code
                                            // that is non-null, not blank after trimming and not
                                            // "000000". In any other case m_ubigeoList keeps its
                                            // current value, which this block sets to null
                                            // whenever it finishes.
                                            if (m_extranjero != null && m_extranjero.IdUbigeoDomicilio != null && m_extranjero.IdUbigeoDomicilio.Trim() != "" && m_extranjero.IdUbigeoDomicilio != "000000")
                                            {
                                                this.m_ubigeoList = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
                                            }

                                            if (this.m_ubigeoList == null)
                                            {
                                                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            }
                                            else
                                            {
                                                // A first entry whose id is "000000" is treated like
                                                // a missing domicile: the message is shown, the
                                                // three lookup fields are cleared and the handler
                                                // ends without linking.
                                                if (this.m_ubigeoList[0].IdUbigeo == "000000")
                                                {
                                                    MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                    this.m_ubigeoList = null;
                                                    this.m_jzd02 = null;
                                                    this.m_jzd01 = null;
                                                    return;
                                                }

                                                // The department name is the first entry's Nombre up
                                                // to its first "/". For a Nombre of "A/B/C" the loop
                                                // copies "A" and ignores the rest. With no "/" the
                                                // whole Nombre is kept, and an empty Nombre gives an
                                                // empty department name.
                                                _ubigeoN = m_ubigeoList[0].Nombre;

                                                string _ubigeoU = _ubigeoN;
                                                string _NombreDepartamento = "";
                                                bool _encontroBarra = false;
                                                // Once the slash is seen, the loop still runs to the
                                                // end of the string but appends nothing more.
                                                for (int x = 0; x < _ubigeoU.Length; x++)
                                                {
                                                    if (_encontroBarra != true)
                                                    {
                                                        if (Convert.ToString(_ubigeoU[x]) == "/")
                                                        {
                                                            _encontroBarra = true;
                                                        }
                                                        else
                                                        {
                                                            _NombreDepartamento = _NombreDepartamento + Convert.ToString(_ubigeoU[x]);
                                                        }
                                                    }
                                                }

                                                // m_jzd01 is looked up by department name, and
                                                // m_jzd02 by the dependency configured for this
                                                // station, read from Globales.DependenciaMaestro.
                                                this.m_jzd01 = Globales.ServicioRemoto.NombObtenerDepJefatZonalDep(_NombreDepartamento);
                                                string idDep1 = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia;
                                                this.m_jzd02 = Globales.ServicioRemoto.ObtenerJefaturaZonalDep(idDep1);
                                            }
                                            // All three lookup fields are set back to null when
                                            // the block ends, so none of them outlive this check
                                            // on this path.
                                            this.m_ubigeoList = null;
                                            this.m_jzd02 = null;
                                            this.m_jzd01 = null;
                                        }

                                        // Unlinking uses the id of the person held in m_persona
                                        // and the trimmed tramite number. If this server call
                                        // throws, m_persona is not replaced and the new person is
                                        // not linked.
                                        if (m_persona != null)
                                        {
                                            Globales.ServicioRemoto.TramiteInmDesasociarPersona(m_persona.IdPersona, lblNumTram.Text.Trim());
                                        }
                                        // v_listaPersona is rebuilt as a one-person list because
                                        // TramiteInmAsociarPersona takes a list together with the
                                        // tramite and the configured dependency.
                                        m_persona = _personaNueva;
                                        this.v_listaPersona = new List<Persona>();
                                        this.v_listaPersona.Add(m_persona);
                                        //Guardar ListaPersona, y su Tramite
                                        Globales.ServicioRemoto.TramiteInmAsociarPersona(v_listaPersona, m_tramiteInm, Globales.DependenciaConfigurada, "");

                                        // CargarDatosPersona runs after m_persona has been
                                        // replaced and linked, so the form shows the person now
                                        // stored on the server.
                                        this.CargarDatosPersona();

                                        // For these three types, an existing expediente revisor
                                        // record is brought in line with the new beneficiary. When
                                        // ExisteExpedienteRevisor returns zero or less, nothing is
                                        // changed.
                                        if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES ||
                                            m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN ||
                                            m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PTP_VENEZOLANOSMENOR12)
                                        {
                                            int existeRevisor = Globales.ServicioRemoto.ExisteExpedienteRevisor(lblNumTram.Text);

                                            if (existeRevisor > 0)
                                            {
                                                int _resultado = 0;

                                                ExpedienteRevisor _expedienteRevisor = new ExpedienteRevisor();
                                                // The revisor record is read, marked with option 16
                                                // and the tramite number, given a quality id and
                                                // sent back through ExpedienteAgregarRevisor.
                                                _expedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(lblNumTram.Text);

                                                if (_expedienteRevisor != null)
                                                {
                                                    _expedienteRevisor.opcion = 16;
                                                    _expedienteRevisor.sNumeroTramite = lblNumTram.Text;
                                                    // The two PTP types use fixed quality ids. Any other
                                                    // type here, which can only be PRO_RES, takes
                                                    // IdCalidad from v_listaPersona[0], the person just
                                                    // linked.
                                                    if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                                                    {
                                                        // PTP VENEZOLANOS MAYORES DE EDAD
                                                        _expedienteRevisor.nIdCalidad = 287;
                                                    }
                                                    else if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PTP_VENEZOLANOSMENOR12)
                                                    {
                                                        // PTP VENEZOLANOS MENORES DE EDAD
                                                        _expedienteRevisor.nIdCalidad = 286;
                                                    }
                                                    else
                                                    {
                                                        _expedienteRevisor.nIdCalidad = v_listaPersona[0].IdCalidad;
                                                    }

                                                    Globales.ServicioRemoto.ExpedienteAgregarRevisor(_expedienteRevisor, out _resultado);
                                                }
                                            }
                                        }

                                        // tramNS is true after a successful link and false when
                                        // the search was cancelled; early returns leave it
                                        // unchanged.
                                        this.tramNS = true;
                                    }
                                    else
                                    {
                                        this.tramNS = false;
                                    }
                                    // RealAsocTramiteNoSiste runs after both OK and Cancel, but
                                    // never after a refusal, since each refusal returns before
                                    // reaching it.
                                    this.RealAsocTramiteNoSiste();

                                    // Focus moves to cmdNuevo once the search has closed, whatever
                                    // the operator chose.
                                    this.cmdNuevo.Focus();
                                }
                                else
                                {
                                    // With a person already shown, the operator is sent to the
                                    // Retirar button, which receives focus.
                                    MessageBox.Show("El trámite ya esta asociado, si desea cambiar de Beneficiario, Boton 'Retirar'", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.cmdQuitarPer.Focus();
                                }
                            }
                            else
                            {
                                // Any other stage or state stops the handler without opening the
                                // search.
                                MessageBox.Show(
                                    "El trámite debe estar en la etapa de " +
                                    "'Asociación Beneficiario' y en estado 'Inicial'",
                                    "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            // Reached when lblNumTram is empty; no permission-approved action has
                            // touched the server yet.
                            MessageBox.Show("Primero Genere ó Busque un Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        #endregion
                    }
                }
                else
                {
                    // On the "Nuevo" path, no tramite stage or state is checked before the search;
                    // the checks run afterwards and depend on ctlTipoTramite.
                    if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "ASOCIAR_EXTRAN_TRAMITE_INM", false, true))
                    {
                        cboCCMTramites.Visible = false;
                        Inm.FrmExtranjeroBuscar _frm = new Inm.FrmExtranjeroBuscar(EstadosForm.Modificar);


                        PersonaPago _PersonaPago = new PersonaPago();

                        _PersonaPago = Globales.ServicioRemoto.ConsultaTipoDepositoPagoTramite(lblNumTram.Text.ToString());

                        // Pre-loading here has a second source: when the payment record does not
                        // qualify, the document on m_voucher.PersonaPago is used if that object is
                        // present.
                        if (_PersonaPago.UIdPersona.ToString() == "00000000-0000-0000-0000-000000000000" && _PersonaPago.IdDocumento != null && _PersonaPago.NumeroDocumento != null)
                        {
                            _frm.BuscarBeneficiario(_PersonaPago.IdDocumento, _PersonaPago.NumeroDocumento);
                        }
                        else
                        if (m_voucher.PersonaPago != null && m_voucher.PersonaPago != null)
                        {
                            _frm.BuscarBeneficiario(m_voucher.PersonaPago.IdDocumento, m_voucher.PersonaPago.NumeroDocumento);
                        }
                        // On this path the tramite type comes from ctlTipoTramite.Tag cast to int.
                        // For PRO_HUMA_MRE, the dialog is given the type by its enum name before
                        // it opens.
                        if ((int)ctlTipoTramite.Tag == (int)TipoTramiteIMN.PRO_HUMA_MRE)
                        {
                            String _tipoTramiteHuma = Convert.ToString(TipoTramiteIMN.PRO_HUMA_MRE);
                            _frm.AsignaVariableHumanitaria(_tipoTramiteHuma);
                        }
                        _frm.ShowDialog();

                        if (_frm.DialogResult == DialogResult.OK)
                        {
                            Persona _Persona = new Persona();
                            // The stay date is read from the dialog as soon as it closes, whatever
                            // the result; only the PRO_HUMA_MRE check below uses it.
                            DateTime _FechaDatoCita = _frm.dFechaEstadia;
                            bool _Valndcita = false;
                            _Persona = _frm.Resultado;

                            // A person of Humanitaria quality on a VulnerabilHonorifica tramite
                            // needs either an existing humanitarian record or a cita. When
                            // VerificaExistenciaPersonaHumanitaria returns true, the cita dialog
                            // is skipped.
                            if (_Persona.IdCalidad == (int)CalidadMigratoriaIMN.Humanitaria && (int)ctlTipoTramite.Tag == (int)TipoTramiteIMN.VulnerabilHonorifica && !_Valndcita)
                            {
                                _Valndcita = VerificaExistenciaPersonaHumanitaria(_Persona.IdPersona);

                                if (!_Valndcita)
                                {
                                    // The cita dialog receives the person and the document type
                                    // and number the operator entered in the search dialog.
                                    Torbeto.Sim.Interfaz.Inm.FrmConsultaCitaVisaHumanitaria _frmCitaExtranjeriaHumanitaria = new Inm.FrmConsultaCitaVisaHumanitaria(_Persona, _frm.ctltipdocu.Text, _frm.ctlnumdocu.Text);

                                    _frmCitaExtranjeriaHumanitaria.ShowDialog();
                                    // Closing the cita dialog without OK ends the handler. On OK
                                    // the cita is kept in xCita. Its person must match the chosen
                                    // one unless sinCita is set, and whenever the cita is accepted
                                    // its verification id goes to nIdVerifica.
                                    if (_frmCitaExtranjeriaHumanitaria.DialogResult == DialogResult.OK)
                                    {
                                        xCita = _frmCitaExtranjeriaHumanitaria.oCita;

                                        if (xCita.uIdPersona != _Persona.IdPersona && !_frmCitaExtranjeriaHumanitaria.sinCita)
                                        {
                                            MessageBox.Show("La persona seleccionada no coincide con la persona de la cita", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }
                                        else
                                            nIdVerifica = xCita.nIdCitaVerifica;

                                    }
                                    else
                                    {

                                        return;
                                    }
                                }

                            }
                            else if ((int)ctlTipoTramite.Tag == (int)TipoTramiteIMN.PRO_HUMA_MRE)
                            {
                                // Carné de Extranjería
                                DateTime _Fechahoy = Globales.ServicioRemoto.FechaActual();
                                // For PRO_HUMA_MRE, both today's date and the day count come from
                                // the server. Convert.ToInt32 turns a null parameter into 0 days
                                // and throws on non-numeric text.
                                int DiasValidaPerHuman = Convert.ToInt32(Globales.ServicioRemoto.ParametroLeerUnParam("DIAS_ANT_VENC_RES_PHUM"));

                                // The person must have a carnet de extranjería. When
                                // CarnetExtranjeriaLeerUltimo returns null, the handler refuses
                                // and puts focus back on cmdAsociar.
                                CarnetExtranjeria _Carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerUltimo(_Persona.IdPersona);

                                if (_Carnet == null)
                                {
                                    MessageBox.Show("La Persona seleccionada no tiene carné de extranjería", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.cmdAsociar.Focus();
                                    return;
                                }

                                // Only Humanitaria quality is accepted. The stay date is moved
                                // back by the parameter's days, and the tramite is refused while
                                // today is on or before that date. With 30 days and a stay ending
                                // in 60 days, the shifted date is 30 days ahead and the tramite is
                                // refused. With the stay ending in 20 days, the shifted date is 10
                                // days past and it passes.
                                if (_Persona.IdCalidad == (int)CalidadMigratoriaIMN.Humanitaria)
                                {
                                    _FechaDatoCita = _FechaDatoCita.AddDays(-DiasValidaPerHuman);
                                    if (DateTime.Compare(_Fechahoy.Date, _FechaDatoCita.Date) <= 0)
                                    {
                                        MessageBox.Show("La fecha de estadia de la persona seleccionada esta vigente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        this.cmdAsociar.Focus();
                                        return;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("La persona seleccionada no tiene la calidad migratoria Humanitaria", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.cmdAsociar.Focus();
                                    return;
                                }
                            }
                            else if ((int)ctlTipoTramite.Tag == (int)TipoTramiteIMN.REG_MIGRA_EX)
                            {
                                // REG_MIGRA_EX refuses persons whose quality is TRH or TUR and
                                // accepts every other quality.
                                if (_Persona.IdCalidad == (int)CalidadMigratoriaIMN.TRH || _Persona.IdCalidad == (int)CalidadMigratoriaIMN.TUR)
                                {
                                    MessageBox.Show("La persona seleccionada tiene Calidad Migratoria Turista, para este trámite no es permitido.", "Informa:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                            else if ((int)ctlTipoTramite.Tag == (int)TipoTramiteIMN.ProrrogaCTP)
                            {
                                // For ProrrogaCTP, EsttramiteExonerado decides whether the
                                // person's documents must be inspected. Today's date is read from
                                // the server.
                                DateTime _Fechahoy = Globales.ServicioRemoto.FechaActual();

                                List<DocPersona> ListaCE = new List<Entidades.DocPersona>();

                                bool EsttramiteExonerado = false;

                                if (_Persona.IdCalidad != (int)CalidadMigratoriaIMN.CTP ||
                                    _Persona.IdCalidad != (int)CalidadMigratoriaIMN.PTP ||
                                    _Persona.IdCalidad != (int)CalidadMigratoriaIMN.CPP ||
                                    _Persona.IdCalidad != (int)CalidadMigratoriaIMN.PPP)
                                {
                                    EsttramiteExonerado = true;
                                }

                                // A true result from TieneCalidadMigratoriaPermitida clears the
                                // flag, so the document checks below are not run for this person.
                                if (TieneCalidadMigratoriaPermitida(_Persona.IdPersona)) 
                                {
                                    EsttramiteExonerado = false;
                                }

                                // With the flag set, the person's documents are read and every
                                // active CE, CEE, CTP or CPP is collected in ListaCE. No documents
                                // at all, or none of those kinds active, refuses with the same
                                // message.
                                if (EsttramiteExonerado)
                                {
                                    List<DocPersona> _LisdocPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersonaDesc(_Persona.IdPersona);


                                    if (_LisdocPersona.Count > 0)
                                    {
                                        bool TesttramiteExonerado = true;
                                        // TesttramiteExonerado stays true only when no document in
                                        // the list is both one of the four kinds and active, which
                                        // is the same case as ListaCE ending up empty.
                                        foreach (DocPersona _doc in _LisdocPersona)
                                        {
                                            if (_doc.IdDocumento == "CE" || _doc.IdDocumento == "CEE" || _doc.IdDocumento == "CTP" || _doc.IdDocumento == "CPP")
                                            {
                                                if (_doc.Activo)
                                                {
                                                    ListaCE.Add(_doc);
                                                    TesttramiteExonerado = false;
                                                }
                                            }
                                        }
                                        if (TesttramiteExonerado)
                                        {
                                            MessageBox.Show("El extranjero no cuenta con CE, PTP, CPP o la calidad migratoria correspondiente", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("El extranjero no cuenta con CE, PTP, CPP o la calidad migratoria correspondiente", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                    if (ListaCE.Count == 0)
                                    {
                                        MessageBox.Show("El extranjero no cuenta con CE, PTP, CPP o la calidad migratoria correspondiente", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }

                                    // Every collected document must exist and not be annulled. CE
                                    // and CEE are read with CarnetExtranjeriaLeerCerti, and CTP
                                    // and CPP with CarnetPTPLeer, both by document number. The
                                    // first missing or annulled document refuses, and later
                                    // documents are not looked at.
                                    foreach (DocPersona docName in ListaCE)
                                    {
                                        if (docName.IdDocumento == "CE" || docName.IdDocumento == "CEE" || docName.IdDocumento == "CEE")
                                        {
                                            if (docName.Activo)
                                            {
                                                CarnetExtranjeria _Certexen = Globales.ServicioRemoto.CarnetExtranjeriaLeerCerti(docName.Numero);

                                                if (_Certexen != null)
                                                {
                                                    if (_Certexen.Anulado)
                                                    {
                                                        MessageBox.Show("El carné de extranjero se encuentra anulado.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("El carné de extranjero no existe.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    return;
                                                }
                                            }
                                        }

                                        if (docName.IdDocumento == "CTP" || docName.IdDocumento == "CPP")
                                        {
                                            if (docName.Activo)
                                            {
                                                CarnetPTP _CertPTP = Globales.ServicioRemoto.CarnetPTPLeer(docName.Numero);

                                                if (_CertPTP != null)
                                                {
                                                    if (_CertPTP.Anulado)
                                                    {
                                                        MessageBox.Show("El carné se encuentra anulado.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("El carné no existe.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if ((int)ctlTipoTramite.Tag == (int)TipoTramiteIMN.RENOV_CE)
                            {
                                DateTime _Fechahoy = Globales.ServicioRemoto.FechaActual();

                                List<DocPersona> ListaCE = new List<Entidades.DocPersona>();

                                List<DocPersona> _LisdocPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersonaDesc(_Persona.IdPersona);


                                if (_LisdocPersona.Count > 0)
                                {
                                    bool TesttramiteExonerado = true;
                                    foreach (DocPersona _doc in _LisdocPersona)
                                    {
                                        if (_doc.IdDocumento == "CE" || _doc.IdDocumento == "CEE" || _doc.IdDocumento == "CTP" || _doc.IdDocumento == "CPP")
                                        {
                                            if (_doc.Activo)
                                            {
                                                ListaCE.Add(_doc);
                                                TesttramiteExonerado = false;
                                            }
                                        }
                                    }

                                    if (TesttramiteExonerado)
                                    {
                                        MessageBox.Show("El extranjero no cuenta con CE, PTP o CPP.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("El extranjero no cuenta con CE, PTP o CPP.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }

                                if (ListaCE.Count == 0)
                                {
                                    MessageBox.Show("El extranjero no cuenta con CE, PTP o CPP.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                // Each collected document is checked in list order. A CE or CEE
                                // that no longer exists, or whose FechaCaducidad is before today,
                                // refuses. One that expires within 30 days shows a warning, and
                                // then break leaves the loop, so the remaining documents go
                                // unchecked and the association continues.
                                foreach (DocPersona docName in ListaCE)
                                {
                                    if (docName.IdDocumento == "CE" || docName.IdDocumento == "CEE")
                                    {
                                        if (docName.Activo)
                                        {
                                            CarnetExtranjeria _Certexen = Globales.ServicioRemoto.CarnetExtranjeriaLeerCerti(docName.Numero);

                                            if (_Certexen != null)
                                            {
                                                if (_Certexen.FechaCaducidad >= _Fechahoy)
                                                {
                                                    int comparefecha = 0;

                                                    // TimeSpan.Days drops the fractional day. A card
                                                    // expiring 30 days and 23 hours after _Fechahoy
                                                    // gives 30 and gets the warning; 31 days gives 31
                                                    // and passes with no message.
                                                    comparefecha = (_Certexen.FechaCaducidad - _Fechahoy).Days;

                                                    if (comparefecha <= 30)
                                                    {
                                                        MessageBox.Show("Verificar la Fecha de Caducidad del Carné de Extranjería", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    // Carné de Extranjería caducado 
                                                    MessageBox.Show("Carné Caducado, el Administrado debe Solicitar la Renovación de su Carné de Extranjero", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("El carné de extranjero no existe.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                return;
                                            }
                                        }
                                    }

                                    // For CTP and CPP, the residence date FechaVenc is checked
                                    // first. While FechaVenc is current, FechaCaducidad follows
                                    // the same 30-day rule as the CE card. Once FechaVenc has
                                    // passed, both outcomes refuse; only the message depends on
                                    // whether FechaCaducidad has also passed.
                                    if (docName.IdDocumento == "CTP" || docName.IdDocumento == "CPP")
                                    {
                                        if (docName.Activo)
                                        {
                                            CarnetPTP _CertPTP = Globales.ServicioRemoto.CarnetPTPLeer(docName.Numero);
                                            if (_CertPTP.FechaVenc >= _Fechahoy)
                                            {
                                                if (_CertPTP.FechaCaducidad >= _Fechahoy)
                                                {
                                                    int comparefecha = 0;

                                                    comparefecha = (_CertPTP.FechaCaducidad - _Fechahoy).Days;

                                                    if (comparefecha <= 30)
                                                    {
                                                        MessageBox.Show("Verificar la Fecha de Caducidad del Carné", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    // Carné Caducado 
                                                    MessageBox.Show("El Carné se encuentra caducado.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                if (_CertPTP.FechaCaducidad < _Fechahoy)
                                                {
                                                    MessageBox.Show("El registro de este Trámite solo está disponible para Ciudadanos con Permanencia Vigencia", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    return;
                                                }
                                                else
                                                {
                                                    MessageBox.Show("La residencia se encuentra vencida.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if ((int)ctlTipoTramite.Tag == (int)TipoTramiteIMN.RetornoVencido)
                            {
                                DateTime _Fechahoy = Globales.ServicioRemoto.FechaActual();

                                List<CarnetExtranjeria> _Certexen = Globales.ServicioRemoto.CarnetExtranListarporPerso(_Persona.IdPersona);

                                if (_Certexen.Count == 0)
                                {
                                    MessageBox.Show("El extranjero no tiene CE.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                // Annulled carnets are skipped. A carnet whose residence date
                                // FechaVencRes has passed only shows a message, and the loop goes
                                // on. Otherwise a carnet with more than 30 days left before
                                // FechaCaducidad refuses: 31 days left refuses and 30 passes.
                                foreach (CarnetExtranjeria dat in _Certexen)
                                {
                                    if (!dat.Anulado)
                                    {
                                        if (dat.FechaVencRes < _Fechahoy)
                                        {
                                            MessageBox.Show("El Administrado debe solicitar Prorroga de Residencia.");
                                        }
                                        else
                                        {
                                            int comparefecha;
                                            comparefecha = 0;

                                            comparefecha = (dat.FechaCaducidad - _Fechahoy).Days;

                                            if (comparefecha > 30)
                                            {
                                                MessageBox.Show("El Registro de este Trámite estará disponible a partir de los 30 días previo a la Caducidad del Carné de Extranjería", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }

                            // On this path ValidaCarnetProrroga runs after the type-specific
                            // checks, and a true result again ends the handler.
                            if (ValidaCarnetProrroga(_Persona))
                            {
                                return;
                            }

                            // The remaining checks are picked in order: a CCM tramite by its text,
                            // else the tramite already held in m_tramiteInm, else one read by its
                            // number. Only the first that applies runs. A CCM tramite gets the
                            // same AIA nationality rule and name alert as INS_RCE.
                            if (ctlTipoTramite.Text == "CCM")
                            {
                                // Extranjero - Persona
                                if (_Persona.IdPaisNacionalidad != "ARN" && ctlCodCalmigNueva.Text == CalidadMigratoriaIMN.AIA.ToString())
                                {
                                    MessageBox.Show("La Persona no tiene nacionalidad Argentina.\r\nNo puede realizar el tramite con la calidad de\r\nAcuerdos Internacionales - Argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }

                                // Answering No ends the handler; Yes continues to the
                                // special-resident checks.
                                if (validarNombresViajero(_Persona.ApellidoPaterno, _Persona.ApellidoMaterno, _Persona.Nombre, _Persona.FechaNacimiento))
                                {
                                    if (MessageBox.Show("La Persona tiene un ALERTA de 'Persona No Autorizada'.\r\nDesea registrar un trámite a esta persona?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }

                                // The special-resident case needs "VEN" nationality unless
                                // ctlExonerarDerechoPago is checked. ValidacionExpe then decides
                                // how the CCM combo and payment options are shown.
                                if ((this.ctlTipoTramite.Text == "CCM") && (this.cmdTipoCalidadSolicVisa.Text == "R")
                               && (this.ctlCodCalmigNueva.Text == "ESP"))
                                {
                                    if (_Persona.IdPaisNacionalidad != "VEN" && ctlExonerarDerechoPago.Checked == false)
                                    {
                                        MessageBox.Show("Ud. no puede realizar el trámite de CCM Especial Residente por no tener nacionalidad venezolana.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                    ValidacionExpediente rspta = new ValidacionExpediente();
                                    // ValidacionExpe is called with the person id as text and the
                                    // option "1"; its Mensaje drives the layout below.
                                    rspta = Globales.ServicioRemoto.ValidacionExpe(_Persona.IdPersona.ToString(), "1");
                                    if (rspta.Mensaje != "")
                                    {
                                        // The exact text compared here restores the default
                                        // layout: combo hidden on its first item, message hidden,
                                        // tramite name and POS option shown. Any other non-empty
                                        // Mensaje shows the combo on its second item, hides the
                                        // tramite name and POS, and puts the text in lblMensaje.
                                        if (rspta.Mensaje == "Exceso de Permanencia:0 días  S/0.00")
                                        {
                                            cboCCMTramites.Visible = false;
                                            cboCCMTramites.SelectedIndex = 0;
                                            lblMensaje.Visible = false;
                                            lblNombreTramite2.Visible = true;
                                            rbtnPOS.Visible = true;
                                        }
                                        else
                                        if (rspta.Mensaje != "")
                                        {
                                            cboCCMTramites.Visible = true;
                                            cboCCMTramites.SelectedIndex = 1;
                                            lblNombreTramite2.Visible = false;
                                            lblMensaje.Text = rspta.Mensaje.ToString();
                                            rbtnPOS.Visible = false;
                                        }
                                    }
                                    else
                                    {
                                        // An empty Mensaje also shows the combo on its second item
                                        // but keeps the POS option visible. Setting SelectedIndex
                                        // to 1 needs at least two entries in the combo.
                                        cboCCMTramites.Visible = true;
                                        cboCCMTramites.SelectedIndex = 1;
                                        lblNombreTramite2.Visible = false;
                                        rbtnPOS.Visible = true;
                                    }
                                }
                            }
                            else if (m_tramiteInm != null)
                            {
                                // Here m_tramiteInm is used as already loaded, without being read
                                // again, and must be in state "P". The checks that follow repeat
                                // those of the existing-tramite path for INS_RCE, the two
                                // honorific types, PER_TEM_PER_VEN and PRO_RES.
                                if (m_tramiteInm.EstadoActual != "P")
                                {
                                    MessageBox.Show("Sólo cuando el Trámite se encuentre en 'Estado Pendiente' se puede desasociar los datos del beneficiario con el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }

                                if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
                                {
                                    // Persona (Extranjero)
                                    if (_Persona.IdPaisNacionalidad != "ARN" && ctlCodCalmigNueva.Text == CalidadMigratoriaIMN.AIA.ToString())
                                    {
                                        MessageBox.Show("La Persona no tiene nacionalidad Argentina.\r\nNo puede realizar el tramite con la calidad de\r\nAcuerdos Internacionales - Argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }

                                    if (validarNombresViajero(_Persona.ApellidoPaterno, _Persona.ApellidoMaterno, _Persona.Nombre, _Persona.FechaNacimiento))
                                    {
                                        if (MessageBox.Show("La Persona tiene un ALERTA de 'Persona No Autorizada'\r\nDesea registrar un trámite a esta persona?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            return;
                                        }
                                    }
                                }

                                if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.VulnerabilHonorifica || m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.Honorifica48)
                                {
                                    // The honorific types apply the same 30-day limit after the
                                    // latest INS_RCE tramite, measured by date against fechaActu.
                                    m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimo(_Persona.IdPersona, (int)TipoTramiteIMN.INS_RCE);
                                    if (m_listatramitePrevio2 != null && m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                                    {
                                        m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, false);
                                        if (m_CCM != null && m_CCM.RegularResidencia == true)
                                        {
                                            DateTime fechafin = Convert.ToDateTime(m_listatramitePrevio2[0].FechaFin);
                                            DateTime fechaFinMas30 = Convert.ToDateTime(fechafin.AddDays(30));
                                            DateTime fechaFinMas30_solo = fechaFinMas30.Date;
                                            if (fechaFinMas30_solo < fechaActu.Date)
                                            {
                                                MessageBox.Show("No se puede registrar a esta persona su Inscripción de RCE, porque ya paso más de 30 días de acuerdo a Ley N° 30103.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                        }
                                    }
                                    m_CCM = null;
                                    m_listatramitePrevio2 = null;
                                }
                                if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                                {
                                    // For PER_TEM_PER_VEN the nationality must be "VEN"; otherwise
                                    // the handler ends before m_persona is touched.
                                    if (_Persona.IdPaisNacionalidad != "VEN")
                                    {
                                        MessageBox.Show("No se puede registrar a esta persona su trámite de Permiso Temporal de Permanencia - Venezolanos, porque no tiene la nacionalidad venezolana.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }
                                }

                                //Si es prórroga de residencia, valida el ubigeo del domicilio de la persona
                                if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES)
                                {
                                    // As on the existing-tramite path, PRO_RES refuses AIA and AIM
                                    // persons and requires a registered domicile ubigeo.
                                    String _ubigeoN = "";
                                    m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(_Persona.IdPersona);

                                    if (Globales.CalidadMigratoriaMaestro[_Persona.IdCalidad].Sigla == "AIA" || Globales.CalidadMigratoriaMaestro[_Persona.IdCalidad].Sigla == "AIM")
                                    {
                                        MessageBox.Show("Las personas con Acuerdo MERCOSUR o PERU-ARGENTINA, no puede realizar el trámite de Prórroga de Residencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        return;
                                    }


                                    if (m_extranjero != null && m_extranjero.IdUbigeoDomicilio != null && m_extranjero.IdUbigeoDomicilio.Trim() != "" && m_extranjero.IdUbigeoDomicilio != "000000")
                                    {
                                        this.m_ubigeoList = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
                                    }

                                    if (this.m_ubigeoList == null)
                                    {
                                        MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                    else
                                    {
                                        if (this.m_ubigeoList[0].IdUbigeo == "000000")
                                        {
                                            MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            this.m_ubigeoList = null;
                                            this.m_jzd02 = null;
                                            this.m_jzd01 = null;
                                            return;
                                        }
                                        // The department name is again the first entry's Nombre up
                                        // to its first "/", and it feeds the zonal lookup below.
                                        _ubigeoN = m_ubigeoList[0].Nombre;

                                        string _ubigeoU = _ubigeoN;
                                        string _NombreDepartamento = "";
                                        bool _encontroBarra = false;
                                        for (int x = 0; x < _ubigeoU.Length; x++)
                                        {
                                            if (_encontroBarra != true)
                                            {
                                                if (Convert.ToString(_ubigeoU[x]) == "/")
                                                {
                                                    _encontroBarra = true;
                                                }
                                                else
                                                {
                                                    _NombreDepartamento = _NombreDepartamento + Convert.ToString(_ubigeoU[x]);
                                                }
                                            }
                                        }

                                        this.m_jzd01 = Globales.ServicioRemoto.NombObtenerDepJefatZonalDep(_NombreDepartamento);
                                        string idDep = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia;
                                        this.m_jzd02 = Globales.ServicioRemoto.ObtenerJefaturaZonalDep(idDep);
                                    }
                                    // The lookup fields are cleared at the end of the block, as on
                                    // the existing-tramite path.
                                    this.m_ubigeoList = null;
                                    this.m_jzd02 = null;
                                    this.m_jzd01 = null;
                                }
                            }
                            else if (this.lblNumTram.Text != "")
                            {
                                // The tramite is read by its number only when none is held yet. If
                                // that read returns null, no type check runs.
                                m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(this.lblNumTram.Text, false);
                                if (m_tramiteInm != null)
                                {
                                    if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE)
                                    {
                                        if (_Persona.IdPaisNacionalidad != "ARN" && ctlCodCalmigNueva.Text == CalidadMigratoriaIMN.AIA.ToString())
                                        {
                                            MessageBox.Show("La Persona no tiene nacionalidad Argentina.\r\nNo puede realizar el tramite con la calidad de\r\nAcuerdos Internacionales - Argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }

                                        if (validarNombresViajero(_Persona.ApellidoPaterno, _Persona.ApellidoMaterno, _Persona.Nombre, _Persona.FechaNacimiento))
                                        {
                                            if (MessageBox.Show("La Persona tiene un ALERTA de 'Persona No Autorizada'.\r\nDesea registrar un trámite a esta persona?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                            {
                                                return;
                                            }
                                        }
                                    }

                                    if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.VulnerabilHonorifica || m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.Honorifica48)
                                    {
                                        m_listatramitePrevio2 = Globales.ServicioRemoto.TramiteInmLeerElUltimo(_Persona.IdPersona, (int)TipoTramiteIMN.INS_RCE);
                                        if (m_listatramitePrevio2 != null && m_listatramitePrevio2.Count > 0 && m_listatramitePrevio2[0].EstadoActual == "A")
                                        {
                                            m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(m_listatramitePrevio2[0].NumeroTramite, false);
                                            if (m_CCM != null && m_CCM.RegularResidencia == true)
                                            {
                                                DateTime fechafin = Convert.ToDateTime(m_listatramitePrevio2[0].FechaFin);
                                                DateTime fechaFinMas30 = Convert.ToDateTime(fechafin.AddDays(30));
                                                DateTime fechaFinMas30_solo = fechaFinMas30.Date;
                                                if (fechaFinMas30_solo < fechaActu.Date)
                                                {
                                                    MessageBox.Show("No se puede registrar a esta persona su Inscripción de RCE, porque ya paso más de 30 días de acuerdo a Ley N° 30103.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                    return;
                                                }
                                            }
                                        }
                                        m_CCM = null;
                                        m_listatramitePrevio2 = null;
                                    }


                                    //Si es prórroga de residencia, valida el ubigeo del domicilio de la persona
                                    if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PRO_RES)
                                    {
                                        // PRO_RES follows the same quality, ubigeo and department
                                        // steps here as in the other two branches.
                                        String _ubigeoN = "";
                                        m_extranjero = Globales.ServicioRemoto.ExtranjeroLeer(_Persona.IdPersona);

                                        if (Globales.CalidadMigratoriaMaestro[_Persona.IdCalidad].Sigla == "AIA" || Globales.CalidadMigratoriaMaestro[_Persona.IdCalidad].Sigla == "AIM")
                                        {
                                            MessageBox.Show("Las personas con Acuerdo MERCOSUR o PERU-ARGENTINA, no puede realizar el trámite de Prórroga de Residencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            return;
                                        }


                                        if (m_extranjero != null && m_extranjero.IdUbigeoDomicilio != null && m_extranjero.IdUbigeoDomicilio.Trim() != "" && m_extranjero.IdUbigeoDomicilio != "000000")
                                        {
                                            this.m_ubigeoList = Globales.ServicioRemoto.UbigeoListarConsolidadoTodo(m_extranjero.IdUbigeoDomicilio);
                                        }

                                        if (this.m_ubigeoList == null)
                                        {
                                            MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        }
                                        else
                                        {
                                            if (this.m_ubigeoList[0].IdUbigeo == "000000")
                                            {
                                                MessageBox.Show("Registre el lugar de residencia de la persona (Ubigeo).", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                this.m_ubigeoList = null;
                                                this.m_jzd02 = null;
                                                this.m_jzd01 = null;
                                                return;
                                            }
                                            _ubigeoN = m_ubigeoList[0].Nombre;

                                            string _ubigeoU = _ubigeoN;
                                            string _NombreDepartamento = "";
                                            bool _encontroBarra = false;
                                            for (int x = 0; x < _ubigeoU.Length; x++)
                                            {
                                                if (_encontroBarra != true)
                                                {
                                                    if (Convert.ToString(_ubigeoU[x]) == "/")
                                                    {
                                                        _encontroBarra = true;
                                                    }
                                                    else
                                                    {
                                                        _NombreDepartamento = _NombreDepartamento + Convert.ToString(_ubigeoU[x]);
                                                    }
                                                }
                                            }

                                            this.m_jzd01 = Globales.ServicioRemoto.NombObtenerDepJefatZonalDep(_NombreDepartamento);
                                            string idDep = Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia;
                                            this.m_jzd02 = Globales.ServicioRemoto.ObtenerJefaturaZonalDep(idDep);
                                        }
                                        this.m_ubigeoList = null;
                                        this.m_jzd02 = null;
                                        this.m_jzd01 = null;
                                    }
                                }
                            }

                            // The accepted person replaces m_persona directly, with no unlinking
                            // and no server call on this path; v_idPersona keeps its id.
                            m_persona = new Persona();
                            m_persona = _frm.Resultado;

                            this.v_idPersona = m_persona.IdPersona;

                            // For an INS tramite with a Venezuelan person, the quality is read
                            // from the server. Sigla "HUM" disables the receipt and payment-method
                            // inputs, fills the receipt date with the local machine's date instead
                            // of the server date, and unchecks and hides the fee exemption option.
                            if (this.ctlTipoTramite.Text == "INS" && m_persona.IdPaisNacionalidad == "VEN")
                            {
                                CalidadMigratoria _CalMigratoria = Globales.ServicioRemoto.CalidadMigratoriaLeer(m_persona.IdCalidad);
                                if (_CalMigratoria.Sigla == "HUM")
                                {
                                    this.ctlFechaRecibo.Enabled = false;
                                    this.ctlNumRecibo.Enabled = false;
                                    this.ctlVeriRecibo.Enabled = false;

                                    this.rbtnBancoNacion.Enabled = false;
                                    this.rbtnPOS.Enabled = false;

                                    this.ctlFechaRecibo.Text = System.DateTime.Now.Date.ToShortDateString();

                                    this.CmdGrabar.Focus();

                                    ctlExonerarDerechoPago.Checked = false;
                                    ctlExonerarDerechoPago.Visible = false;

                                }
                            }
                            // v_listaPersona2 holds the person on this path, separate from
                            // v_listaPersona, which is used when linking an existing tramite.
                            v_listaPersona2 = new List<Persona>();
                            v_listaPersona2.Add(m_persona);

                            // CargarDatosPersona refills the form from the new m_persona, and
                            // tramNS is set true to mark that a person was accepted; a cancelled
                            // search sets it false instead.
                            this.CargarDatosPersona();
                            this.tramNS = true;
                            this.CmdGrabar.Focus();
                        }
                        else
                        {
                            this.tramNS = false;
                        }
                    }
                }
                // After either path, if the CCM special-resident combo is now showing, focus moves
                // to the receipt number, overriding the focus given to CmdGrabar. On the
                // existing-tramite path the combo stays hidden, so this follows only the "Nuevo"
                // CCM validation.
                if (this.ctlTipoTramite.Text == "CCM" && cmdTipoCalidadSolicVisa.Text == "R" && ctlCodCalmigNueva.Text == "ESP" && cboCCMTramites.Visible == true)
                    this.ctlNumRecibo.Focus();
            }
            catch (Exception ex)
            {
                // SimException.LanzarError receives every exception raised anywhere in the
                // handler, including those from the dialogs and server calls.
                SimException.LanzarError(ex);
            }
        }
        #endregion
    }
}
