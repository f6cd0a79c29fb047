/*
 * Builds and loads an immigration admission-file form through three entry paths: a vulnerability
 * request (vul_uiPersona with a SolicitudVulnerable), a web-appointment regularization
 * (reg_uiPersona with sCodCitaWeb), and that regularization with extra new-PTP fields. The
 * constructors store these values and set POS availability. The Load handler then filters master
 * data, prepares controls by m_modo and the state/area pair, and runs CargarDatosRegularizacion,
 * CargarDatosVulnerable and CargaDatosNuevoPTP in that order. The two loaders read the person and
 * the legal representative through Globales.ServicioRemoto, register an Agregado or Familiar when
 * none is found, and fill the representative controls and m_agregado. The remaining handlers reset
 * the form for a new request, pick or view the representative, and delete a beneficiary detail and
 * reload the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio;
using Torbeto.Sim.Negocio.Comun;



using Newtonsoft.Json;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {

        #region Constructores
        /// <summary>
        /// Entry for a vulnerability request. A non-empty vu_persona is what makes
        /// CargarDatosVulnerable act during Load, and sol must then be non-null because that loader
        /// reads its nIdTipoTramite, sNumeroSolicitud and nIdPersonaSolicitudVulnerable. This
        /// constructor does not set reg_uiPersona or sCodCitaWeb.
        /// </summary>
        public FrmExpedienteAdmisionInmR2(Guid vu_persona, string v_sIdDependenciaCitaEntrega, SolicitudVulnerable sol)
        {
            InitializeComponent();
            vul_uiPersona = vu_persona;

            this.sIdDependenciaCitaEntrega = v_sIdDependenciaCitaEntrega;
            solicitudVulnerable = sol;
            // Load recomputes this from the same service call, so this value holds only until the
            // form loads.
            rbtnPOS.Enabled = Globales.ServicioRemoto.consultaDedendenciaPOS(Globales.DependenciaConfigurada);
        }

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="v_persona">Id de la Persona</param>
        /// <param name="v_sIdDependenciaCitaEntrega">Id de la cita de entrega</param>
        public FrmExpedienteAdmisionInmR2(Guid v_persona, string v_sCodCitaWeb, string v_sIdDependenciaCitaEntrega, bool b_EsBeneficiarioAECID)
        {
            InitializeComponent();
            // A non-empty v_persona together with v_sCodCitaWeb drives CargarDatosRegularizacion
            // on Load. vul_uiPersona is not set by this constructor.
            this.reg_uiPersona = v_persona;
            this.sCodCitaWeb = v_sCodCitaWeb;
            this.sIdDependenciaCitaEntrega = v_sIdDependenciaCitaEntrega;
            this.bEsBeneficiarioAECID = b_EsBeneficiarioAECID;
            rbtnPOS.Enabled = Globales.ServicioRemoto.consultaDedendenciaPOS(Globales.DependenciaConfigurada);
        }

        /// <summary>
        /// Same stores as the regularization constructor, plus the new-PTP fields. When bNuevoPTP
        /// is true, CargarDatosRegularizacion skips its whole body, so the person and receipt are
        /// not loaded from the web appointment.
        /// </summary>
        public FrmExpedienteAdmisionInmR2(Guid v_persona, string v_sCodCitaWeb, string v_sIdDependenciaCitaEntrega, bool b_EsBeneficiarioAECID, bool bNuevoPTP, int nIdCodigoPTP, int nIdCita)
        {
            InitializeComponent();
            this.reg_uiPersona = v_persona;
            this.sCodCitaWeb = v_sCodCitaWeb;
            this.sIdDependenciaCitaEntrega = v_sIdDependenciaCitaEntrega;
            this.bEsBeneficiarioAECID = b_EsBeneficiarioAECID;
            rbtnPOS.Enabled = Globales.ServicioRemoto.consultaDedendenciaPOS(Globales.DependenciaConfigurada);

            this.bIdentificaNuevoPTP = bNuevoPTP;
            this.nIdentificaNuevoPTP = nIdCodigoPTP;
            this.nIdCitaPTP = nIdCita;
        }

        #endregion Constructores


        #region Form Load
        /// <summary>
        /// Order matters here. The POS and bank radios are set from bEsBeneficiarioAECID before the
        /// loaders run, and CargarDatosRegularizacion may clear that flag afterwards, so the radios
        /// keep the state computed from the flag's value at the start of Load.
        /// </summary>
        private void FrmExpedienteAdmision_Load(object sender, EventArgs e)
        {
            FiltrarMaestros();
            // Agregar clears the form and hides the expediente and state groups. Modificar loads
            // the expediente, then locks one area of the form per state/area pair; for example,
            // estado "R2" with area "MPA" disables only the tramite type through
            // HabilitarTipoTramite(false). A pair not listed leaves the controls as
            // cargarExpediente left them.
            switch (m_modo)
            {
                case EstadosForm.Agregar:

                    LimpiarControles01();
                    ctlExpediente.Visible = false;
                    grupoEstado.Visible = false;
                    break;
                case EstadosForm.Modificar:
                    cargarExpediente();
                    if (m_estado == "R1" && m_area == "MPA")
                    {
                        HabilitarDatosBeneficiarios(false);
                    }
                    if (m_estado == "R2" && m_area == "MPA")
                    {
                        HabilitarTipoTramite(false);

                    }
                    if (m_estado == "R3" && m_area == "MPA")
                    {
                        HabilitarRequisito(false);

                    }
                    if (m_estado == "R1" && m_area == "DI")
                    {
                        Habilitar(false);
                    }
                    break;
                // In Explorar, the whole form is locked only for estado "E". Any other state keeps
                // the controls as loaded.
                case EstadosForm.Explorar:
                    cargarExpediente();
                    if (m_estado == "E")
                    {
                        Habilitar(false);
                    }
                    break;
            }

            // The user list is fetched again on every Load, for the immigration area id taken from
            // ParametroMaestro and the configured dependency.
            m_listaUsuario = Globales.ServicioRemoto.SeguridadListarUsuariosPorAreaDependencia(Globales.ParametroMaestro["ID_AREA_INMIGRACION"], Globales.DependenciaConfigurada);

            // Both dates are written after the mode branch, so they replace any date that branch
            // put in these boxes.
            ctlFecAdmision.Text = fechaActu.ToShortDateString();
            ctlFecExp.Text = fechaActu.ToShortDateString();
            // Taken after cargarExpediente, so m_expedienteAnt refers to the expediente as it
            // stands after loading.
            m_expedienteAnt = m_expediente;

            // POS stays subject to the dependency's POS check, as in the constructor.
            // An AECID beneficiary can use neither POS nor bank payment, whatever the dependency
            // allows.
            rbtnPOS.Enabled = !bEsBeneficiarioAECID && Globales.ServicioRemoto.consultaDedendenciaPOS(Globales.DependenciaConfigurada);
            rbtnBancoNacion.Enabled = !bEsBeneficiarioAECID;

            // Both loaders can set m_persona, v_listaPersona2, the representative controls and
            // m_agregado. If both person ids were set, the vulnerable loader runs second and its
            // values remain.
            CargarDatosRegularizacion();
            CargarDatosVulnerable();
            CargaDatosNuevoPTP("");
        }
        #endregion Form Load


        #region Vulnerables y Regularizacion
        /// <summary>
        /// Acts only when vul_uiPersona is set. It forces fee exoneration, swaps the payment groups
        /// for the vulnerable-exoneration group, loads the person into the beneficiary controls and
        /// presets the special migratory quality. It then resolves the legal representative as an
        /// Agregado, registering one from the request data when none exists for that document.
        /// </summary>
        private void CargarDatosVulnerable()
        {
            if (vul_uiPersona != Guid.Empty)
            {
                ctlExonerarDerechoPago.Checked = true;
                grupoExoneracionPago.Visible = false;
                grupoPago.Visible = false;
                grupoVulneExoneracionPago.Visible = true;
                // Any nIdTipoTramite other than 58 gets the PRR suffix.
                txtSolDescripcionSoli.Text = "SOLICITUD DE ACREDITACIÓN DE VULNERABILIDAD - " + (solicitudVulnerable.nIdTipoTramite == 58 ? "CCM" : "PRR");//58 Tipo de tramite CCM
                txtNumeroSolicitud.Text = solicitudVulnerable.sNumeroSolicitud;
                ctlTipoTramite.Text = Globales.TipoTramiteMaestro[58].Sigla;
                m_persona = Globales.ServicioRemoto.PersonaLeer(vul_uiPersona);
                // Rebuilt as a one-item list holding the person just read, before
                // CargarDatosPersona fills the controls.
                v_listaPersona2 = null;
                v_listaPersona2 = new List<Persona>();
                v_listaPersona2.Add(m_persona);
                CargarDatosPersona();

                // The quality code, its Tag id 317 and its name are set together, so code reading
                // either the text or the Tag sees the same quality.
                cmdTipoCalidadSolicVisa.SelectedIndex = 1;
                ctlCodCalmigNueva.Text = "ESP";
                ctlCodCalmigNueva.Tag = 317;
                ctlCalMigNueva.Text = "ESPECIAL";
                // Replaces the sigla set earlier from the cached TipoTramiteMaestro with the
                // service's record for the same code 58.
                ctlTipoTramite.Text = Globales.ServicioRemoto.TipoTramiteLeer(58).Sigla;

                Agregado agr = null;
                List<PersonaVulnerable> lstPersVul = Globales.ServicioRemoto.ListarPersonaVulnerable(solicitudVulnerable.nIdPersonaSolicitudVulnerable);
                // With no PersonaVulnerable rows, the representative controls and m_agregado keep
                // whatever they held.
                if (lstPersVul.Count > 0)
                {
                    // A null representative name returns early, so a request without a legal
                    // representative skips the whole lookup and registration.
                    if (lstPersVul[0].sNombresRepresentanteLegal == null) return;
                    // The representative is matched by document type and number, and the first
                    // match is used.
                    List<Agregado> lstAgr = Globales.ServicioRemoto.AgregadoListarPorDocumento(lstPersVul[0].sIdTipoDocRepresentanteLegal, lstPersVul[0].sNroDocRepresentanteLegal);
                    if (lstAgr.Count > 0)
                    {
                        agr = lstAgr[0];
                    }
                    else
                    {
                        // The new Agregado is built with Tipo "M", nationality "NNN" when the
                        // request has none, ubigeo "000000", an empty address and Estado Added.
                        agr = new Agregado();
                        agr.Tipo = "M";
                        agr.IdDocumento = lstPersVul[0].sIdTipoDocRepresentanteLegal;
                        agr.NumeroDoc = lstPersVul[0].sNroDocRepresentanteLegal;
                        agr.NombreRazon = lstPersVul[0].sApePaternoRepresentanteLegal + " " + lstPersVul[0].sApeMaternoRepresentanteLegal + " " + lstPersVul[0].sNombresRepresentanteLegal;
                        agr.IdNacionalidad = lstPersVul[0].sIdPaisNacionalidadRepresentanteLegal == null ? "NNN" : lstPersVul[0].sIdPaisNacionalidadRepresentanteLegal.Trim();
                        agr.IdUbigeo = "000000";
                        agr.Direccion = "";
                        agr.Telefono = lstPersVul[0].sTelefonoRepresentanteLegal;
                        agr.Email = lstPersVul[0].sCorreoRepresentanteLegal;
                        agr.Activo = true;
                        agr.Estado = DataRowState.Added;
                        agr.sVinculo = lstPersVul[0].sIdTipoRelacionRepresentanteLegal;
                        Globales.ServicioRemoto.AgregadoRegistrarRegExt(agr);
                        // Re-read by document after registering, to use the stored record with its
                        // IdAgregado. This relies on the registration making the document
                        // findable, because an empty list makes the index below throw
                        // ArgumentOutOfRangeException.
                        List<Agregado> lstAgr1 = Globales.ServicioRemoto.AgregadoListarPorDocumento(lstPersVul[0].sIdTipoDocRepresentanteLegal, lstPersVul[0].sNroDocRepresentanteLegal);
                        agr = lstAgr1[0];
                    }

                    ctlNombreRazSocialGarRep.Text = agr.NombreRazon;
                    ctlTipoDocumentoRep.Text = agr.IdDocumento;
                    ctlNumeroDocumentoRep.Text = agr.NumeroDoc;
                    ctlLugarNacimientoRep.Text = agr.IdNacionalidad;
                    // The trimmed nationality must be a key of PaisMaestro. This includes "NNN"
                    // when the representative was created above without a nationality.
                    lblNacionalidad.Text = Globales.PaisMaestro[agr.IdNacionalidad.Trim()].Nombre;
                    // grupoGarRep.Tag carries the representative's id, and m_agregado is the
                    // record cmdGarRepDetalle_Click opens.
                    grupoGarRep.Tag = agr.IdAgregado;
                    m_agregado = agr;
                }
            }
        }

        /// <summary>
        /// Acts only when bIdentificaNuevoPTP is false and reg_uiPersona is set. It loads the
        /// person under tramite type 113, reads the web appointment to set the disability check and
        /// the representative, then reads the appointment's requirements to fill the receipt.
        /// </summary>
        private void CargarDatosRegularizacion()
        {
            if (!bIdentificaNuevoPTP == true)
            {
                if (reg_uiPersona != Guid.Empty)
                {
                    ctlTipoTramite.Text = Globales.TipoTramiteMaestro[113].Sigla;
                    m_persona = Globales.ServicioRemoto.PersonaLeer(reg_uiPersona);
                    v_listaPersona2 = null;
                    v_listaPersona2 = new List<Persona>();
                    v_listaPersona2.Add(m_persona);
                    CargarDatosPersona();
                    ctlTipoTramite.Text = Globales.ServicioRemoto.TipoTramiteLeer(113).Sigla;

                    ActualizacionDatosPDA oActualizacionDatosPDA = new ActualizacionDatosPDA();
                    // The query filters by sTipo "01" and the web appointment code, and only the
                    // first returned row is used.
                    oActualizacionDatosPDA.sTipo = "01";

                    oActualizacionDatosPDA.sCodCitaWeb = sCodCitaWeb;
                    List<ActualizacionDatosPDA> ListaRegularizacionTemp = new List<ActualizacionDatosPDA>();

                    ListaRegularizacionTemp = Globales.ServicioRemoto.ListadoPersonaRegularizacionPDA(oActualizacionDatosPDA);

                    if (ListaRegularizacionTemp.Count > 0)
                    {
                        chkDiscapacitado.Checked = ListaRegularizacionTemp[0].bDiscapacitado;
                        objRegExtCitaRepresentante = Globales.ServicioRemoto.RegExtCitaRepresentanteLeer(ListaRegularizacionTemp[0].nIdCita);
                        // The representative is processed only when the service returns a record
                        // with a positive nIdCita.
                        if (objRegExtCitaRepresentante != null && objRegExtCitaRepresentante.nIdCita > 0)
                        {
                            // Maps the appointment's relation code to a family-relation id: 1
                            // gives 2, 2 gives 3, and any other value gives 11. The mapped id
                            // serves both as Agregado.sVinculo and as the Familiar parentesco. The
                            // representative loader runs before the familiar loader, and both need
                            // objRegExtCitaRepresentante and this id to be set first.
                            switch (objRegExtCitaRepresentante.nIdTipoRelacion)
                            {
                                case 1://-Hijo
                                    nIdTipoRelacionRegExt = 2;
                                    break;
                                case 2://- Hermano:
                                    nIdTipoRelacionRegExt = 3;
                                    break;
                                default://-NN
                                    nIdTipoRelacionRegExt = 11;
                                    break;
                            }
                            CargarRegExtCitaRepresentante();
                            CargarRegExtCitaFamiliar();
                        }
                    }

                    lstRequisitosRegExt = Globales.ServicioRemoto.ListaRequisitosCitaRegExt(sCodCitaWeb);


                    if (lstRequisitosRegExt.Count > 0)
                    {

                        var req = new CitaRequisitoRegExt();
                        // Find returns null when no requirement has id 347, and that null selects
                        // the branches below.
                        req = lstRequisitosRegExt.Find(x => x.nIdRequisito == 347);

                        // There are three cases. For an AECID beneficiary with a receipt, the
                        // receipt is filled and validated and the flag is cleared; the payment
                        // radios were already set during Load. For a beneficiary without a
                        // receipt, the fee template is loaded. For any other applicant with a
                        // receipt, the receipt is filled; without one, only a warning is shown.
                        if (bEsBeneficiarioAECID)
                        {
                            if (req != null)
                            {
                                ctlNumRecibo.Text = req.sNumeroDocumento.Trim();
                                // dFechaDocumento.Value throws InvalidOperationException when the
                                // requirement has no date.
                                ctlFechaRecibo.Text = req.dFechaDocumento.Value.ToString("dd/MM/yyyy");
                                // Calling the Validating handler directly, with Cancel false, runs
                                // the same receipt check the control runs when it loses focus.
                                ctlNumRecibo_Validating(ctlNumRecibo, new System.ComponentModel.CancelEventArgs(false));
                                bEsBeneficiarioAECID = false;
                            }
                            else
                            {
                                // The fee type starts at "1081", becomes "1082" under age 18, and
                                // becomes "1083" when the disability check is set, which wins over
                                // age. For example, a disabled 15-year-old passes through "1082"
                                // and ends with "1083". txtEdad must parse as an int, or
                                // Convert.ToInt32 throws FormatException.
                                string sTipoPago = "";
                                LblBeneficiarioAecid.Visible = true;
                                ctlNumRecibo_Validating(ctlNumRecibo, new System.ComponentModel.CancelEventArgs(false));
                                sTipoPago = "1081";
                                if (Convert.ToInt32(txtEdad.Text) < 18)
                                {
                                    sTipoPago = "1082";
                                }
                                if (chkDiscapacitado.Checked)
                                {
                                    sTipoPago = "1083";
                                }
                                idTipoPagoRegEx = sTipoPago;
                                // The cast needs ctlTipoTramite.Tag to hold a boxed int at this
                                // point. The template is read twice with the same arguments: the
                                // amount comes from the first result, and the payment description
                                // from the second result's IdTipoPago.
                                m_pagosTramite = Globales.ServicioRemoto.PagoTramitePlantillaLeer((int)ctlTipoTramite.Tag, idTipoPagoRegEx);
                                m_pagosTramiteMp = Globales.ServicioRemoto.PagoTramitePlantillaLeer((int)ctlTipoTramite.Tag, idTipoPagoRegEx);
                                ctlMontoRecibo.Text = Convert.ToString(m_pagosTramite.Importe);
                                lblNombreTramite2.Text = Globales.TipoPagoMaestro[m_pagosTramiteMp.IdTipoPago].Descripcion;
                            }
                        }
                        else if (req != null)
                        {
                            ctlNumRecibo.Text = req.sNumeroDocumento.Trim();
                            ctlFechaRecibo.Text = req.dFechaDocumento.Value.ToString("dd/MM/yyyy");
                            ctlNumRecibo_Validating(ctlNumRecibo, new System.ComponentModel.CancelEventArgs(false));

                        }
                        else
                        {
                            // Loading continues after the warning, and the receipt fields are
                            // still locked below.
                            MessageBox.Show("El ciudadano no tiene un recibo de pago", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // The receipt fields are locked in every branch once the appointment has
                        // any requirement. With an empty requirement list they stay editable.
                        ctlFechaRecibo.Enabled = false;
                        ctlNumRecibo.Enabled = false;
                    }
                }
            }

        }

        /// <summary>
        /// Creates a Familiar from the appointment representative's data only when the person has
        /// no familiar with the mapped relation. It registers the familiar with an empty document
        /// list and then adds a principal document. If FamiliarRegistrar returns zero or less, no
        /// document is added. sIdNacionalidad must be non-null, because it is trimmed without a
        /// check.
        /// </summary>
        private void CargarRegExtCitaFamiliar()
        {
            List<Familiar> lstFami = new List<Familiar>();
            lstFami = Globales.ServicioRemoto.FamiliarListarPorPersonaParentesco(reg_uiPersona, nIdTipoRelacionRegExt);//-Hijo Mayor
            if (lstFami == null || lstFami.Count == 0)
            {
                Familiar objFami = new Familiar();
                List<DocFamiliar> docFamis = new List<DocFamiliar>();
                objFami.Activo = true;
                objFami.Paterno = objRegExtCitaRepresentante.sPaterno;
                objFami.Materno = objRegExtCitaRepresentante.sMaterno;
                objFami.Nombre = objRegExtCitaRepresentante.sNombre;
                objFami.FechaNacimiento = objRegExtCitaRepresentante.dFechaNacimiento;
                objFami.Sexo = objRegExtCitaRepresentante.sSexo;
                objFami.IdPaisNacimiento = objRegExtCitaRepresentante.sIdNacionalidad.Trim();
                objFami.IdPaisResidencia = null;
                objFami.IdPaisNacionalidad = objRegExtCitaRepresentante.sIdNacionalidad.Trim();
                objFami.CiudadNac = null;
                int idFamiliar = Globales.ServicioRemoto.FamiliarRegistrar(objFami, reg_uiPersona, nIdTipoRelacionRegExt, docFamis);
                if (idFamiliar > 0)
                {
                    DocFamiliar objDocFami = new DocFamiliar();
                    objDocFami.IdDocumento = objRegExtCitaRepresentante.sIdDocumento;
                    objDocFami.IdFamiliar = idFamiliar;
                    objDocFami.NumeroDoc = objRegExtCitaRepresentante.sNumeroDoc;
                    objDocFami.Principal = true;
                    Globales.ServicioRemoto.DocumentoFamiliarRegistrar(objDocFami);
                }
            }
        }

        /// <summary>
        /// Reads the Agregado by the appointment's uIdAgregado. An existing record is marked
        /// Modified and used as read, with no call to the service in that branch. Otherwise, a new
        /// record is built with the appointment's own id and registered with Estado Modified and
        /// sVinculo taken from the mapped relation id. Both branches end by filling the
        /// representative controls and m_agregado.
        /// </summary>
        private void CargarRegExtCitaRepresentante()
        {
            Agregado agr = null;
            Agregado agrRegularizacion = Globales.ServicioRemoto.AgregadoLeer(objRegExtCitaRepresentante.uIdAgregado);
            if (agrRegularizacion != null && agrRegularizacion.IdAgregado != Guid.Empty)
            {
                agrRegularizacion.Estado = DataRowState.Modified;
                agr = agrRegularizacion;
            }
            else
            {
                agr = new Agregado();
                agr.IdAgregado = objRegExtCitaRepresentante.uIdAgregado;
                agr.Tipo = objRegExtCitaRepresentante.sTipo;
                agr.IdDocumento = objRegExtCitaRepresentante.sIdDocumento;
                agr.NumeroDoc = objRegExtCitaRepresentante.sNumeroDoc;
                agr.NombreRazon = objRegExtCitaRepresentante.sPaterno + " " + objRegExtCitaRepresentante.sMaterno + " " + objRegExtCitaRepresentante.sNombre;
                agr.Sexo = objRegExtCitaRepresentante.sSexo;
                agr.FechaNacimiento = objRegExtCitaRepresentante.dFechaNacimiento;
                agr.IdNacionalidad = objRegExtCitaRepresentante.sIdNacionalidad.Trim();
                agr.IdUbigeo = objRegExtCitaRepresentante.sDistrito;
                agr.Direccion = objRegExtCitaRepresentante.sDireccion;
                agr.Telefono = objRegExtCitaRepresentante.sTelefono;
                agr.Email = objRegExtCitaRepresentante.sEmail;
                agr.Activo = true;
                agr.Estado = DataRowState.Modified;
                agr.sVinculo = nIdTipoRelacionRegExt.ToString();
                Globales.ServicioRemoto.AgregadoRegistrarRegExt(agr);
            }

            ctlNombreRazSocialGarRep.Text = agr.NombreRazon;
            ctlTipoDocumentoRep.Text = agr.IdDocumento;
            ctlNumeroDocumentoRep.Text = agr.NumeroDoc;
            ctlLugarNacimientoRep.Text = agr.IdNacionalidad;
            lblNacionalidad.Text = Globales.PaisMaestro[agr.IdNacionalidad.Trim()].Nombre;
            grupoGarRep.Tag = agr.IdAgregado;
            m_agregado = agr;
        }
        #endregion Vulnerables y Regularizacion

        #region Adicionar
        //Metodo para limpiar controles para una nueva solicitud
        public void LimpiarControles01()
        {
            // The base clears, the variable reset and the grid reset come first. The method then
            // sets state "N", re-enables the controls, reloads dependencies and payments, blanks
            // the beneficiary fields and resets ctlTipoTramite.Tag to 0.
            LimpiarControles();
            InicializarVariables();
            InicializarGridRequisito();
            gridTodos.DataSource = null;
            lblCant.Text = gridTodos.RowCount.ToString();
            m_estado = "N";
            ctlNombreRazSocialGarRep.Text = "";
            ctlLugarNacimientoRep.Text = "";
            lblNacionalidad.Text = "";
            Habilitar(true);
            cargarDependencias();
            ctlFechaRecibo.Text = fechaActu.ToShortDateString();
            ctlTipoTramite.Focus();
            cargarPagos();
            lblNumTram.Text = "";
            lblDescTram.Text = "";
            lblNTM.Text = "";
            ctlApellidoPaterno.Text = "";
            ctlApellidoMaterno.Text = "";
            ctlNombres.Text = "";
            ctlSexo.Text = "";
            lblDescSexo.Text = "";
            cmdCalMigDes.Text = "";
            ctlLugarNacimiento.Text = "";
            ctlLugarNacimientoDescripcion.Text = "";
            cmdCalMigId.Text = "";
            cmdCalMigDes.Text = "";
            cmdPasaporte.Text = "";
            ctlBenFechaNac.Text = "";
            ctlEdad.Text = "";
            txtEdad.Text = "";
            grupoGarRep.Text = "Representante - Opcional";
            ctlTipoTramite.Tag = 0;
            grupoEstado.Visible = false;
            ctlFecExp.Text = fechaActu.ToShortDateString();
            tramNS = false;
        }
        /// <summary>
        /// Same reset as LimpiarControles01, except that lblNumTram, lblDescTram, lblNTM, txtEdad,
        /// the representative group caption and ctlTipoTramite.Tag keep their values.
        /// </summary>
        public void LimpiarControles02()
        {
            LimpiarControles();
            InicializarVariables();
            InicializarGridRequisito();
            gridTodos.DataSource = null;
            lblCant.Text = gridTodos.RowCount.ToString();
            m_estado = "N";
            Habilitar(true);
            cargarDependencias();
            ctlFechaRecibo.Text = fechaActu.ToShortDateString();
            ctlTipoTramite.Focus();
            cargarPagos();
            ctlNombreRazSocialGarRep.Text = "";
            ctlLugarNacimientoRep.Text = "";
            lblNacionalidad.Text = "";
            ctlApellidoPaterno.Text = "";
            ctlApellidoMaterno.Text = "";
            ctlNombres.Text = "";
            ctlSexo.Text = "";
            lblDescSexo.Text = "";
            cmdCalMigDes.Text = "";
            ctlLugarNacimiento.Text = "";
            ctlLugarNacimientoDescripcion.Text = "";
            cmdCalMigId.Text = "";
            cmdCalMigDes.Text = "";
            cmdPasaporte.Text = "";
            ctlBenFechaNac.Text = "";
            ctlEdad.Text = "";
            grupoEstado.Visible = false;
            ctlFecExp.Text = fechaActu.ToShortDateString();
            tramNS = false;
        }

        /// <summary>
        /// Clears only the beneficiary fields and both grids and sets m_persona to null. State,
        /// variables and payment data are left as they are.
        /// </summary>
        public void LimpiarControles03()
        {
            lblNumTram.Text = "";
            lblDescTram.Text = "";
            lblNTM.Text = "";
            ctlApellidoPaterno.Text = "";
            ctlApellidoMaterno.Text = "";
            ctlNombres.Text = "";
            ctlSexo.Text = "";
            lblDescSexo.Text = "";
            cmdCalMigDes.Text = "";
            ctlLugarNacimiento.Text = "";
            ctlLugarNacimientoDescripcion.Text = "";
            cmdCalMigId.Text = "";
            cmdCalMigDes.Text = "";
            cmdPasaporte.Text = "";
            ctlBenFechaNac.Text = "";
            ctlEdad.Text = "";
            txtEdad.Text = "";
            gridEtapasTramite02.DataSource = null;
            gridTodos.DataSource = null;
            m_persona = null;
            grupoEstado.Visible = false;
            ctlFecExp.Text = fechaActu.ToShortDateString();
            tramNS = false;
        }


        /// <summary>
        /// Starts a new request from any state. After LimpiarControles01, it makes the bank receipt
        /// the selected payment method and hides the POS voucher fields. It drops the held
        /// representative, review and requirement lists, and clears the exoneration state and both
        /// receipt lists.
        /// </summary>
        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            ctlExonerarDerechoPago.Enabled = true;
            LimpiarControles01();
            grupoPago.Enabled = true;
            ctlFecExp.Enabled = true;
            DesabilitarControlesDeCalidadMigratoria();
            gvPersona.DataSource = null;
            pnAsociarPersonVisa.Visible = false;
            pnAsociarpersonCCM.Visible = true;
            btnImprimir.Enabled = false;
            ckbMercosur.Enabled = false;
            ckbMercosur.Checked = false;
            chkRegResid.Enabled = false;
            chkRegResid.Checked = false;

            btnMOdificar.Enabled = false;
            representante = null;
            ent_ExpedienteRevisor = null;
            m_listaDetalleReq = null;
            m_DesabiListaDetalleReq = null;
            v_listaPersona2 = null;
            btnEditarDaBe.Visible = false;
            chkDiscapacitado.Checked = false;
            chkDiscapacitado.Visible = false;
            rbtnBancoNacion.Checked = true;
            lblCodVerifiacion.Visible = true;
            lblCodVerificacionN.Visible = true; ;
            lblNumRecibo_N.Visible = true;
            lblNumRecibo.Visible = true;
            ctlNumRecibo.Visible = true;
            ctlVeriRecibo.Visible = true;
            ctlNumRecibo.Text = "";
            ctlVeriRecibo.Text = "";
            ctlTipoTramite.Enabled = true;
            ctlFechaRecibo.Enabled = true;
            rbtnPOS.Checked = false;
            lblCodVoucher.Visible = false;
            lblTipoTarjeta.Visible = false;
            CodVoucherPOS.Visible = false;
            ctlTarjeta.Visible = false;
            // flg records whether exoneration was checked before the box is unchecked, so
            // controlrequisitos is set false only when the previous request had exoneration on.
            // Checked gives flg 1 and controlrequisitos false; unchecked leaves controlrequisitos
            // unchanged.
            int flg = 0;

            if (ctlExonerarDerechoPago.Checked == true)
            {
                flg = 1;
            }


            ctlExonerarDerechoPago.Visible = false;
            ctlExonerarDerechoPago.Checked = false;

            if (flg == 1)
            {
                controlrequisitos = false;
                flg = 0;
            }
            HabilitarControlExoneracionDerechoPago(false);
            LimpiarExoneracionDerechoPago();
            objExoDerPagoTramiteRecuperado = null;
            objExoDerPagoTramiteTemporal = null;
            // Both lists must be non-null here, because Clear is called on them directly.
            ListMaestRecTramitCCM.Clear();
            ListMaestraRecibos.Clear();

            rbtnPOS.Visible = true;
            ctlFechaRecibo.Enabled = true;
            ctlNumRecibo.Enabled = true;
            ctlVeriRecibo.Enabled = true;
            rbtnBancoNacion.Enabled = true;
            // Re-enables POS subject to the dependency's POS check, as in the constructors.
            rbtnPOS.Enabled = Globales.ServicioRemoto.consultaDedendenciaPOS(Globales.DependenciaConfigurada);
            // Replaces the receipt date that LimpiarControles01 set from fechaActu with the local
            // clock's current date.
            ctlFechaRecibo.Text = DateTime.Now.Date.ToShortDateString();
            // The bank radio is enabled above and the flag is cleared here, so the beneficiary
            // restriction applied during Load does not carry over to a new request.
            bEsBeneficiarioAECID = false;
            LblBeneficiarioAecid.Visible = false;
        }
        #endregion

        #region Beneficiario
        /// <summary>
        /// Opens the representative search dialog and accepts a selection only after checks. A
        /// beneficiary must already be loaded. The selection must not match the beneficiary's name
        /// and first document. Its ubigeo must be present and not "000000".
        /// </summary>
        private void cmdAsociarGarRep_Click(object sender, EventArgs e)
        {
            Agregado nuevoAgregado = new Agregado();
            FrmAgregadoBuscar frm = new FrmAgregadoBuscar("I");
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK && frm.LstAgregados.Count > 0)
            {
                // The selection is stored only after the checks below pass. A rejected selection
                // leaves m_agregado and the form controls as they were.
                nuevoAgregado = frm.agregadoSeleccionado;
                // validar
                if (m_persona == null)
                {
                    MessageBox.Show("Ingrese primero el beneficiario", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The beneficiary's name is built as paterno, then materno if non-empty, then
                // nombre, joined by single spaces. For example, paterno P, empty materno and
                // nombre N give "P N", while materno M gives "P M N". Only the first DocPersona
                // entry is compared, so at least one entry must exist.
                if (nuevoAgregado.NombreRazon.Trim() == (m_persona.ApellidoPaterno.Trim() + " " + (m_persona.ApellidoMaterno.Trim() == "" ? m_persona.Nombre.Trim() : m_persona.ApellidoMaterno.Trim() + " " + m_persona.Nombre.Trim())) && nuevoAgregado.NumeroDoc.Trim() == m_persona.DocPersona[0].Numero.Trim() && nuevoAgregado.IdDocumento.Trim() == m_persona.DocPersona[0].IdDocumento.Trim())
                {
                    MessageBox.Show("El representante legal no puede ser el mismo Beneficiario", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // An Agregado registered by the vulnerable loader carries ubigeo "000000", so
                // choosing that record here is rejected.
                if (nuevoAgregado.IdUbigeo == null || nuevoAgregado.IdUbigeo.Trim() == "000000")
                {
                    MessageBox.Show("El ingreso del Ubigeo del Representante Legal es obligatorio", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Both agregado and m_agregado get the selection before ColocarDatosAgregado fills
                // the controls.
                agregado = nuevoAgregado;
                m_agregado = agregado;
                ColocarDatosAgregado();
            }
        }

        /// <summary>
        /// Opens the detail form modally for the held representative. Nothing is read back from the
        /// form after it closes.
        /// </summary>
        private void cmdGarRepDetalle_Click(object sender, EventArgs e)
        {
            if (m_agregado == null)
            {
                MessageBox.Show("No Existe Agregado en la Base de Datos", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            FrmRegAgregado objFrm = new FrmRegAgregado(m_agregado, true);
            objFrm.ShowDialog();
        }
        #endregion
        #region Beneficiarios
        // Grupos Beneficicario
        private void cmdEliminar_Click(object sender, EventArgs e)
        {
            // An id of "0" means the detail has not been saved yet, so nothing is deleted.
            // Otherwise, the service deletion runs first, then the current grid row is removed,
            // and then the full list is reloaded from the service by expediente number.
            if (ctlIdDetalle.Text == "0")
            {
                MessageBox.Show("Primero tiene que registrar el tramite", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CmdGrabar.Focus();
                return;
            }

            Globales.ServicioRemoto.DetalleExpedienteEliminar(Convert.ToInt32(ctlIdDetalle.Text));

            if (grdBeneficiario.Rows.Count > 0 && grdBeneficiario.CurrentRow != null)
            {
                DetalleExpediente detexpEnt = new DetalleExpediente();
                detexpEnt = (DetalleExpediente)grdBeneficiario.CurrentRow.DataBoundItem;

                grdBeneficiario.Rows.RemoveAt(grdBeneficiario.CurrentRow.Index);
                lblCantBen.Text = Convert.ToString(grdBeneficiario.RowCount);
            }
            BeneficiariosAgr = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(ctlNroExpediente.Text);
            // The grid is detached before the binding source gets the reloaded list, so the rows
            // and the count both come from the service data rather than from the locally removed
            // row.
            grdBeneficiario.DataSource = null;
            detalleExpedienteBindingSource.DataSource = BeneficiariosAgr;
            grdBeneficiario.DataSource = detalleExpedienteBindingSource;

            lblCantBen.Text = BeneficiariosAgr.Count.ToString();
            // The person fields are cleared, then the first remaining beneficiary is shown if any
            // are left. With no beneficiaries, the fields stay empty.
            LimpiarDatosPersona();
            if (grdBeneficiario.Rows.Count > 0)
            {
                MostrarDatosBenef(0);
            }
        }
        #endregion
    }
}
