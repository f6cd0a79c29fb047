/*
 * Runs the screen for a temporary stay permit case: it loads a case, shows whether observations on
 * it were raised or corrected, links a sponsoring organization, and saves the requested migratory
 * status change. Load either opens the case search or rebuilds the case control for a given
 * number, then sets the observed/corrected radio buttons from a remote query. CmdGrabar_Click
 * validates the inputs and builds a CambioCalMig record. It updates that record when m_CCM already
 * holds one and registers a new one otherwise. It then reloads the status data and updates the
 * person's stay expiry and organization. Every method works on shared form state:
 * tramiteInmActual, m_persona, m_CCM, m_etapaActual and m_organizacion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermisoTemporalPermanencia : Form
    {
        #region ATTRIBUTE

        List<Entidad.Persona> v_listaPersona2 = new List<Entidad.Persona>();
        List<Entidad.Notificacion> colNotificacion = new List<Entidad.Notificacion>();
        /// <summary>
        /// Also cast to TipoTramiteIMN when the case control is rebuilt in Load, and passed as the
        /// case type to the notification query.
        /// </summary>
        private Int32 m_tipoTramite = 126; //permiso temporal de permanecia
        /// <summary>
        /// Read once from the remote service when the form is constructed, with the time of day
        /// dropped, so it does not move forward while the form stays open.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual().Date;
        private List<Entidad.DocumentoAdjunto> col_DocAdjunto = new List<Entidad.DocumentoAdjunto>(); //ARCHIVOS
        /// <summary>
        /// Null or a case number, set by the constructors; Load uses it to choose between the
        /// search dialog and a fixed case.
        /// </summary>
        string numTramite = "";
        private List<Entidad.ApelacionTramite> m_ApelTramListaDIN4 = new List<Entidad.ApelacionTramite>();
        #endregion

        private List<Entidad.AlertaTramite> ListEnt = new List<Entidad.AlertaTramite>();

        /// <summary>
        /// Without a case number, numTramite stays null, so Load opens the case search instead of
        /// loading a fixed case.
        /// </summary>
        public FrmPermisoTemporalPermanencia()
        {
            this.numTramite = null;
            InitializeComponent();
        }

        /// <summary>
        /// Stores the case number before InitializeComponent; Load later swaps the designer case
        /// control for one bound to this number.
        /// </summary>
        public FrmPermisoTemporalPermanencia(string numeroTramite)
        {
            this.numTramite = numeroTramite;
            InitializeComponent();
        }
        /// <summary>
        /// Chooses how the case is loaded and, once a case is present, sets the observation state
        /// shown in groupBox1.
        /// </summary>
        private void FrmCambioCalidadMigratoria_Load(object sender, EventArgs e)
        {
            userEtapas1.MostrarGarante = true;
            if (numTramite == null)
            {
                // Calls the search button handler directly, so a form opened without a number
                // starts in the case search dialog.
                userTramite1.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else
            {
                // The designer instance is removed and replaced by one built for numTramite. Its event
                // handlers are not carried over, so each one is attached again below. A handler
                // left out here would never fire for a case opened by number.
                this.tabPage1.Controls.Remove(this.userTramite1);
                // Built with both the number and the fixed case type, so the control loads that
                // case of this type.
                this.userTramite1 = new UserTramite(numTramite, (TipoTramiteIMN)m_tipoTramite);
                this.userTramite1.EtapasAprobar += new UserTramite.CargaEtapasAprobar(userTramite1_EtapasAprobar);
                this.userTramite1.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(userTramite1_EtapasRegistrar);
                this.userTramite1.LimpiarControles +=new UserTramite.LimpiarControlesDelegate(userTramite1_LimpiarControles);
                this.userTramite1.TramiteCargado +=new UserTramite.TramiteInmDelegate(userTramite1_TramiteCargado);
                this.userTramite1.TramiteObservado += new UserTramite.TramiteInmObservado(UT_Observados);
                // Placed at the same spot in tabPage1 before being added back.
                this.userTramite1.Location = new System.Drawing.Point(4, 5);
                this.tabPage1.Controls.Add(this.userTramite1);
                
            }

            // TramiteInm stays null when no case was loaded, for example when the search is closed
            // without a choice. This guard matters because the observation method reads TramiteInm
            // without checking it.
            if (this.userTramite1.TramiteInm != null)
            {
                Tramites_Observados_Subsanados_Datos_Biometricos();
            }
        }

        /// <summary>
        /// Asks the remote service for the case's observation notice state and maps the answer onto
        /// the two radio buttons. The green highlight marks the option still open to the user.
        /// Results: empty means no notice yet, so only "observed" can be chosen; "0" means
        /// observed, so only "subsanado" can be chosen; "1" means corrected, so both are locked.
        /// Any other value leaves the radios as they were. Precondition: m_etapaActual must already
        /// hold the current stage, because the last step reads its IdEtapa.
        /// </summary>
        public void Tramites_Observados_Subsanados_Datos_Biometricos()
        {
            // Cases of dependency "100" do not use the observation panel, so it is hidden and no
            // query is made.
            if (this.userTramite1.TramiteInm.IdDependencia != "100")
            {
                string result = "";
                result = Globales.ServicioRemoto.ConsultarEnvioNotificacion3(m_tipoTramite, this.userTramite1.TramiteInm.NumeroTramite);

                this.groupBox1.Visible = true;

                #region SI VALOR ES VACIO, NO SE HA EMITIDO NOTIFICACION DE OBSERVACIONES
                // This test stands apart from the "0"/"1" chain below; an empty result matches
                // neither of those values, so only one of the three branches can apply.
                if (string.IsNullOrEmpty(result))
                {
                    this.rbtObservado.Checked = false;
                    this.rbtObservado.Enabled = true;
                    this.rbtObservado.BackColor = Color.YellowGreen;

                    this.rbtSubsanado.Checked = false;
                    this.rbtSubsanado.Enabled = false;
                    this.rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
                }
                #endregion
                #region SI VALOR ES IGUAL A CERO(0), SE HIZO SOLO OBSERVACIONES EN LA(S) ETAPA(S) DE REGISTRO Y/O APROBAR
                if (result == "0")
                {
                    this.rbtObservado.Checked = true;
                    this.rbtObservado.Enabled = false;
                    this.rbtObservado.BackColor = Color.Yellow;

                    this.rbtSubsanado.Checked = false;
                    this.rbtSubsanado.Enabled = true;
                    this.rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
                }
                #endregion
                #region SI VALOR ES IGUAL A UNO(1), SE SUBSANO OBSERVACIONES EN LA(S) ETAPA(S) DE REGISTRO Y/O APROBAR
                else if (result == "1")
                {
                    this.rbtSubsanado.Checked = true;
                    this.rbtSubsanado.Enabled = false;
                    this.rbtSubsanado.BackColor = Color.YellowGreen;

                    this.rbtObservado.Checked = false;
                    this.rbtObservado.Enabled = false;
                    this.rbtObservado.BackColor = System.Drawing.SystemColors.ButtonFace;
                
                }
                #endregion

                // True only after the empty-result branch, or when the service returned an
                // unexpected value and neither radio was checked before.
                if (!this.rbtObservado.Checked && !this.rbtSubsanado.Checked)
                {
                    bFlag = true;
                }

                // Enabling the panel depends on the stage, so this runs after the radio states are
                // set.
                BloquarDatosObservados(m_etapaActual.IdEtapa);
            }
            else
            {
                this.groupBox1.Visible = false;
            }
        }

        /// <summary>
        /// Lets the user change the observation radios only while the case is in stage 4 or 75.
        /// Every other stage disables the panel but leaves it visible.
        /// </summary>
        public void BloquarDatosObservados(Int32 nIdEtapa)
        {
            if (nIdEtapa == 04 || nIdEtapa == 75)
            {
                this.groupBox1.Enabled = true;
            }
            else
            {
                this.groupBox1.Enabled = false;
            }
        }

        /// <summary>
        /// Variant of BloquarDatosObservados that works out the stage itself. It reads the current
        /// stage from userEtapas1 only when the case state is "P"; any other state disables the
        /// panel.
        /// </summary>
        public void BloquarDatosObservados_3_Obs()
        {
            if (this.tramiteInmActual.EstadoActual == "P")
            {

                // Side effect: refreshes the shared m_etapaActual, which CmdGrabar_Click and the
                // observation method also read.
                m_etapaActual = userEtapas1.EtapaActual(this.tramiteInmActual);

                if (m_etapaActual.IdEtapa == 04 || m_etapaActual.IdEtapa == 75)
                {
                    this.groupBox1.Enabled = true;
                }
                else
                {
                    this.groupBox1.Enabled = false;
                }
            }
            else
            {
                this.groupBox1.Enabled = false;
            }
        }

        /// <summary>
        /// Picks the sponsoring organization for the case. It first resolves the requested status
        /// code to fill grupoCal, then requires a loaded case and a non-empty group, and only then
        /// opens the organization search.
        /// </summary>
        private void cmdEntidad_Click(object sender, EventArgs e)
        {
            try
            {
                String v_cadena = ctlCodCalmigNueva.Text;
                // The lookup runs before the case check, so grupoCal is refreshed even when the
                // method then stops for a missing case.
                CalidadMigratoria calNueva = Globales.ServicioRemoto.CalidadMigratoriaLeerSigla(v_cadena);
                grupoCal.Text = calNueva.IdGrupoCal;
                if (this.tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, no puede asociar a una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (grupoCal.Text == "")
                {
                    MessageBox.Show("Debe Seleccionar una Calidad Migratoria", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ctlCodCalmigNueva.Focus();
                    return;
                }

                FrmEntidadBuscar f = new FrmEntidadBuscar("T");
                f.ShowDialog(this);
                // Only an OK close that carries a result changes anything; cancelling keeps the
                // previous organization.
                if (f.DialogResult == DialogResult.OK)
                {
                    if (f.Resultado != null)
                    {
                        m_organizacion = f.Resultado;
                        ctlCodEntidad.Text = f.Resultado.IdOrganizacion.ToString();
                        ctlEntidad.Text = f.Resultado.Nombre;
                        // This sets the organization only on the in-memory case. It is stored
                        // remotely later, when CmdGrabar_Click sends ctlCodEntidad to
                        // TramiteInmAsociarOrganizacion.
                        tramiteInmActual.IdOrganizacion = m_organizacion.IdOrganizacion;
                        this.ctlTiempoVisa.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookups or dialogs ends up here rather than reaching the
                // form.
                SimException.LanzarError(ex);
            }
        }
        /// <summary>
        /// Opens the maintenance view for the organization picked in cmdEntidad_Click;
        /// m_organizacion is null until one is picked.
        /// </summary>
        private void cmdFichaEntidad_Click(object sender, EventArgs e)
        {
            if (m_organizacion != null)
            {
                FrmEntidadMant f = new FrmEntidadMant(m_organizacion);
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("No registra ninguna entidad, verifique", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Saves the status change. The first three checks write their message to label1 and move
        /// focus, and the later checks show a message box. Each failed check returns before any
        /// remote write. m_CCM decides the path: a non-null value updates the existing record, with
        /// the expiry computed from the stay length. A null value registers a new record and then
        /// updates it, taking the expiry date as typed. Both paths then reload the status data,
        /// update the stay expiry when ctlFecha is shown, and link the organization.
        /// </summary>
        public void CmdGrabar_Click(object sender, EventArgs e)
        {
            try
            {

                // Cleared first so that a message from an earlier attempt does not stay on screen
                // after this one passes.
                this.label1.Text = "";

                #region VALIDACION TIPO CAMBIO DE CALIDAD
                if (cmdTipoCalidad.Text == "")
                {
                    this.label1.Text = "Debe Seleccionar el Tipo de Calidad Migratoria.";
                    cmdTipoCalidad.Focus();
                    return;
                }

                #endregion


                #region VALIDACION CALIDAD MIGRATORIA SOLICITADA
                if (ctlCodCalmigNueva.Text == "")
                {
                    this.label1.Text = "Debe Seleccionar Calidad Migratoria Solicitada.";
                    ctlCodCalmigNueva.Focus();
                    return;
                }

                #endregion

                #region VALIDACION TIEMPO VISA
                // Stay length is required except for type "I" or status RENTISTA. Example: type
                // "T" with an empty length stops here, while type "R" with RENTISTA and an empty
                // length passes.
                if (this.ctlTiempoVisa.Text == "" && cmdTipoCalidad.Text != "I" && ctlCalMigNueva.Text.Trim() != "RENTISTA")
                {
                    this.label1.Text = "Debe Selecionar Tiempo de Visa.";
                    this.ctlTiempoVisa.Focus();
                    return;
                }

                #endregion

                DateTime dtFechaAprobar;
                DateTime dtFechaVencimiento;
                // The check above has already returned on empty text, so this block always runs at
                // this point.
                if (ctlCodCalmigNueva.Text != "")
                {
                    // The update path builds a fresh CambioCalMig from the screen instead of
                    // editing m_CCM, so any field not set below keeps its default value in the
                    // update.
                    if (m_CCM != null)
                    {
                        CambioCalMig CCM = new CambioCalMig();
                        // Convert.ToInt32 on an object turns a null Tag into 0, and throws on
                        // non-numeric text, which the catch reports.
                        CCM.IdCalAnterior = System.Convert.ToInt32(m_persona.IdCalidad);
                        CCM.IdCalSolicitada = System.Convert.ToInt32(ctlCodCalmigNueva.Tag);
                        CCM.NumeroTramite = this.tramiteInmActual.NumeroTramite.ToString();

                        // TryParse only tests the text; the value is parsed again with
                        // Convert.ToDateTime and cut to the date. A blank or invalid approval date
                        // is stored as null.
                        if (DateTime.TryParse(this.ctlFechaApro.Text, out dtFechaAprobar))
                        {
                            CCM.FechaAprobacion = System.Convert.ToDateTime(this.ctlFechaApro.Text).Date;
                            this.lbleval.Text = "";
                        }
                        else
                        {
                            this.lbleval.Text = "";
                            CCM.FechaAprobacion = null;
                        }

                        // The expiry is stored only when ctlFechaVenci holds a valid date.
                        // Otherwise it is null for every status, including the computed ones.
                        if (DateTime.TryParse(this.ctlFechaVenci.Text, out dtFechaVencimiento))
                        {
                            string fechaV = "";

                            #region NO CONCIDERA LAS CALIDADES (RENTISTA, INMIGRANTES)

                            // For statuses other than RENTISTA and INMIGRANTE, the expiry comes
                            // from the stay length, and the unit is the first character of label3.
                            // If the stay length is empty, the typed expiry date is stored.
                            if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                            {
                                if (ctlTiempoVisa.Text != null && ctlTiempoVisa.Text != "")
                                {
                                    // Substring(0, 1) needs label3 to hold at least one character;
                                    // an empty label throws, and the catch reports it.
                                    fechaV = this.ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                }
                                // Example: when ctlTiempoVisa is empty, fechaV stays "" and the
                                // typed expiry date is stored; when a date comes back, it replaces
                                // the typed one.
                                CCM.FechaVencimiento = fechaV != "" ? System.Convert.ToDateTime(fechaV) : dtFechaVencimiento.Date;
                            }
                            else
                            {
                                // For RENTISTA and INMIGRANTE the stored expiry is the approval
                                // date, null while the approval is pending.
                                CCM.FechaVencimiento = CCM.FechaAprobacion;
                            }
                            #endregion
                        }
                        else
                        {
                            CCM.FechaVencimiento = null;
                        }

                        // Maps the status type to the stay kind and amount: "T" gives "D" with the
                        // typed length; "R" gives "A" with the typed length, or 0 for RENTISTA;
                        // "I" gives "A" and 0; "N" gives "A" and 1. Any other type leaves both
                        // fields at their defaults. Non-numeric length text throws
                        // FormatException, which the catch reports.
                        switch (cmdTipoCalidad.Text)
                        {
                            case "T":
                                CCM.TipoPermanencia = "D";
                                CCM.Permanencia = System.Convert.ToInt32(this.ctlTiempoVisa.Text);
                                break;
                            case "R":
                                CCM.TipoPermanencia = "A";
                                if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                                {
                                    CCM.Permanencia = 0;
                                }
                                else
                                {
                                    CCM.Permanencia = System.Convert.ToInt32(this.ctlTiempoVisa.Text);
                                }
                                break;
                            case "I":
                                CCM.TipoPermanencia = "A";
                                CCM.Permanencia = 0;
                                break;
                            case "N":
                                CCM.TipoPermanencia = "A";
                                CCM.Permanencia = 1;
                                break;
                        }

                        #region PARA RESIDENTES

                        // For residents, the allowed agreements depend on the stay length: "2"
                        // requires exactly one of the three, "1" allows none, and "0" is refused
                        // unless the status is RENTISTA. Other lengths pass without an agreement
                        // check and keep default agreement flags.
                        if (cmdTipoCalidad.Text == "R")
                        {
                            if (this.ctlTiempoVisa.Text.Trim() == "2")
                            {
                                #region CHECKBOX

                                // Together these four clauses catch any two or more ticked boxes.
                                // Example: Argentina and regularization ticked matches the third
                                // clause.
                                if ((chkCArg.Checked && chkAMSur.Checked && chkRegResid.Checked) ||
                                    (chkCArg.Checked && chkAMSur.Checked) ||
                                    (chkCArg.Checked && chkRegResid.Checked) ||
                                    (chkAMSur.Checked && chkRegResid.Checked))
                                {
                                    MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                // With length "2", at least one box is required; together with the
                                // check above, this forces exactly one.
                                if (!chkCArg.Checked && !chkAMSur.Checked && !chkRegResid.Checked)
                                {
                                    MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                #region CONVENIO ARGENTINA

                                // The Argentina agreement is accepted only when the person's
                                // nationality code is exactly "ARN". The box is unticked so the
                                // next attempt starts clear.
                                if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                                {
                                    MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    return;
                                }
                                #endregion
                                #region ACUERDO MERCOSUR

                                // On failure the other two boxes are cleared and the Mercosur box
                                // stays ticked for the user to review.
                                if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                                {
                                    MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                #endregion
                                #region REGULARIZA RESIDENCIA

                                // Regularization is accepted only for the listed status codes,
                                // compared exactly and case-sensitively against the typed code.
                                if (chkRegResid.Checked && ctlCodCalmigNueva.Text != "WRA" && ctlCodCalmigNueva.Text != "IPA" &&
                                    ctlCodCalmigNueva.Text != "FEB" && ctlCodCalmigNueva.Text != "FEC" && ctlCodCalmigNueva.Text != "FED" && ctlCodCalmigNueva.Text != "FEE" &&
                                    ctlCodCalmigNueva.Text != "FPB" && ctlCodCalmigNueva.Text != "FPC" && ctlCodCalmigNueva.Text != "FPD" && ctlCodCalmigNueva.Text != "FPE")

                                {
                                    MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                #endregion

                                #region ASIGNA
                                // Agreement flags are copied only after every check for length "2"
                                // has passed.
                                CCM.AcuerdoMercoSur = chkAMSur.Checked;
                                CCM.ConvenioArgentina = chkCArg.Checked;
                                CCM.RegularResidencia = chkRegResid.Checked;
                                #endregion

                                #endregion

                            }

                            else if (this.ctlTiempoVisa.Text.Trim() == "1")
                            {
                                #region CHECKBOX

                                // A one-year stay may not claim any agreement; each box is checked
                                // in turn and the first one ticked stops the save.
                                if (chkCArg.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al convenio argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                if (chkAMSur.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                if (chkRegResid.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a regulariza residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                #endregion
                            }

                            else if (this.ctlTiempoVisa.Text.Trim() == "0" && ctlCalMigNueva.Text.Trim() != "RENTISTA")
                            {
                                // A length of "0" is refused, and focus goes back to the length
                                // field so the user can correct it.
                                MessageBox.Show("Ingrese correctamente el tiempo de duración.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.ctlTiempoVisa.Focus();
                                return;
                            }
                        }
                        #endregion

                        #region PARA INMIGRANTES


                        // For immigrants the agreement checks run only when Argentina or Mercosur
                        // is ticked. Regularization alone skips this block, and its flag is then
                        // not copied.
                        if ((cmdTipoCalidad.Text == "I" && chkCArg.Checked) || (cmdTipoCalidad.Text == "I" && chkAMSur.Checked))
                        {
                            #region CHECKBOX

                            if ((chkCArg.Checked && chkAMSur.Checked && chkRegResid.Checked) ||
                                (chkCArg.Checked && chkAMSur.Checked) ||
                                (chkCArg.Checked && chkRegResid.Checked) ||
                                (chkAMSur.Checked && chkRegResid.Checked))
                            {
                                MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            #region CONVENIO ARGENTINA

                            if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                            {
                                MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                chkCArg.Checked = false;
                                return;
                            }
                            #endregion
                            #region ACUERDO MERCOSUR

                            if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                            {
                                MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                chkCArg.Checked = false;
                                chkRegResid.Checked = false;
                                return;
                            }
                            #endregion
                            #region ASIGNA
                            CCM.AcuerdoMercoSur = chkAMSur.Checked;
                            CCM.ConvenioArgentina = chkCArg.Checked;
                            CCM.RegularResidencia = chkRegResid.Checked;
                            #endregion

                            #endregion
                        }

                        #endregion


                        // The permit flag is set on the record before the update, so the update
                        // carries it.
                        CCM.PermiTempPerma = true;
                        Globales.ServicioRemoto.CambioCalMigModificar(CCM);
                    }

                    // New-record path. It sets the same stay and agreement fields as the update
                    // path, adds the change timestamp, and stores the typed expiry without
                    // calculating it.
                    if (m_CCM == null)
                    {
                        //GRABA EN LA TABLA CAMBIO DE CALIDAD MIGRATORIA
                        DateTime fechaRegistro = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual();
                        CambioCalMig CCM = new CambioCalMig();
                        CCM.IdCalAnterior = System.Convert.ToInt32(m_persona.IdCalidad);
                        CCM.IdCalSolicitada = System.Convert.ToInt32(ctlCodCalmigNueva.Tag);
                        CCM.NumeroTramite = this.tramiteInmActual.NumeroTramite.ToString();
                        // The full remote timestamp, time included, is used here; the approval and
                        // expiry dates below are cut to the date.
                        CCM.FechaCambioCalidad = fechaRegistro;

                        switch (cmdTipoCalidad.Text)
                        {
                            case "T":
                                CCM.TipoPermanencia = "D";
                                CCM.Permanencia = System.Convert.ToInt32(this.ctlTiempoVisa.Text);
                                break;
                            case "R":
                                CCM.TipoPermanencia = "A";
                                if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                                {
                                    CCM.Permanencia = 0;
                                }
                                else
                                {
                                    CCM.Permanencia = System.Convert.ToInt32(this.ctlTiempoVisa.Text);
                                }
                                break;
                            case "I":
                                CCM.TipoPermanencia = "A";
                                CCM.Permanencia = 0;
                                break;
                            case "N":
                                CCM.TipoPermanencia = "A";
                                CCM.Permanencia = 1;
                                break;
                        }

                        #region PARA RESIDENTES

                        if (cmdTipoCalidad.Text == "R")
                        {
                            if (this.ctlTiempoVisa.Text.Trim() == "2")
                            {
                                #region CHECKBOX

                                // Same rule as the update path, with the clauses in a different
                                // order: any two or more ticked boxes are refused.
                                if ((chkCArg.Checked && chkAMSur.Checked && chkRegResid.Checked) ||
                                    (chkCArg.Checked && chkAMSur.Checked) ||
                                    (chkAMSur.Checked && chkRegResid.Checked) ||
                                    (chkCArg.Checked && chkRegResid.Checked))
                                {
                                    MessageBox.Show("Indique sólo CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                if (!chkCArg.Checked && !chkAMSur.Checked && !chkRegResid.Checked)
                                {
                                    MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                #region CONVENIO ARGENTINA

                                if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                                {
                                    MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    return;
                                }
                                #endregion

                                #region ACUERDO MERCOSUR

                                if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                                {
                                    MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                #endregion

                                #region REGULARIZA RESIDENCIA

                                if (chkRegResid.Checked && ctlCodCalmigNueva.Text != "WRA" && ctlCodCalmigNueva.Text != "IPA" &&
                                    ctlCodCalmigNueva.Text != "FEB" && ctlCodCalmigNueva.Text != "FEC" && ctlCodCalmigNueva.Text != "FED" && ctlCodCalmigNueva.Text != "FEE" &&
                                    ctlCodCalmigNueva.Text != "FPB" && ctlCodCalmigNueva.Text != "FPC" && ctlCodCalmigNueva.Text != "FPD" && ctlCodCalmigNueva.Text != "FPE")

                                {
                                    MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                #endregion

                                #region ASIGNA
                                CCM.AcuerdoMercoSur = chkAMSur.Checked;
                                CCM.ConvenioArgentina = chkCArg.Checked;
                                CCM.RegularResidencia = chkRegResid.Checked;
                                #endregion

                                #endregion

                            }

                            else if (this.ctlTiempoVisa.Text.Trim() == "1")
                            {
                                #region CHECKBOX

                                if (chkCArg.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al convenio argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                if (chkAMSur.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge al acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                if (chkRegResid.Checked)
                                {
                                    MessageBox.Show("Asigne los 2 años de permenancia si el beneficiario del trámite se acoge a regulariza residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                #endregion
                            }

                            else if (this.ctlTiempoVisa.Text.Trim() == "0" && ctlCalMigNueva.Text.Trim() != "RENTISTA")
                            {
                                MessageBox.Show("Ingrese correctamente el tiempo de duración.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.ctlTiempoVisa.Focus();
                                return;
                            }
                        }
                        #endregion

                        #region PARA INMIGRANTES

                        if ((cmdTipoCalidad.Text == "I" && chkCArg.Checked) || (cmdTipoCalidad.Text == "I" && chkAMSur.Checked))
                        {
                            #region CHECKBOX

                            if ((chkCArg.Checked && chkAMSur.Checked && chkRegResid.Checked) ||
                                (chkCArg.Checked && chkAMSur.Checked) ||
                                (chkCArg.Checked && chkRegResid.Checked) ||
                                (chkAMSur.Checked && chkRegResid.Checked))
                            {
                                MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            #region CONVENIO ARGENTINA

                            if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                            {
                                MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                chkCArg.Checked = false;
                                return;
                            }
                            #endregion
                            #region ACUERDO MERCOSUR

                            if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                            {
                                MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                chkCArg.Checked = false;
                                chkRegResid.Checked = false;
                                return;
                            }
                            #endregion
                            #region ASIGNA
                            CCM.AcuerdoMercoSur = chkAMSur.Checked;
                            CCM.ConvenioArgentina = chkCArg.Checked;
                            CCM.RegularResidencia = chkRegResid.Checked;
                            #endregion

                            #endregion
                        }

                        #endregion

                        // The dates are read only after every validation has passed, so a refused
                        // save leaves lbleval unchanged.
                        if (DateTime.TryParse(this.ctlFechaApro.Text, out dtFechaAprobar))
                        {
                            CCM.FechaAprobacion = System.Convert.ToDateTime(this.ctlFechaApro.Text).Date;
                            this.lbleval.Text = "";
                        }
                        else
                        {
                            this.lbleval.Text = "";
                            CCM.FechaAprobacion = null;
                        }

                        // Unlike the update path, the typed expiry is stored as entered, whatever
                        // the status and stay length.
                        if (DateTime.TryParse(this.ctlFechaVenci.Text, out dtFechaVencimiento))
                        {
                            CCM.FechaVencimiento = System.Convert.ToDateTime(this.ctlFechaVenci.Text).Date;
                        }
                        else
                        {
                            CCM.FechaVencimiento = null;
                        }

                        // The record is registered first, then the permit flag is set and sent in
                        // a second call.
                        Globales.ServicioRemoto.CambioCalMigRegistrar(CCM);

                        CCM.PermiTempPerma = true;

                        Globales.ServicioRemoto.CambioCalMigModificar(CCM);
                    }

                    // Reloads the status data for the case after either path has written its
                    // record.
                    CargarDatosCalidad(tramiteInmActual);
                    // When the stay end date is shown, it is required. A blank mask ("  /  /")
                    // stops the method, but the status record above is already saved and the
                    // organization step below is skipped.
                    if (ctlFecha.Visible)
                    {
                        if (this.ctlFecha.Text != "  /  /")
                        {
                            // The stay expiry is set to the displayed date and tagged with the
                            // reason text passed here.
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(m_persona.IdPersona, System.Convert.ToDateTime(this.ctlFecha.Text), "CAMBIO CALIDAD MIGRATORIA");
                        }
                        else
                        {
                            MessageBox.Show("Escriba los Dias o Años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.ctlTiempoVisa.Focus();
                            return;
                        }
                    }
                }

                #region ENTIDAD
                // Runs whenever both organization fields hold text. It links the organization to
                // the case and to the person; int.Parse throws on a non-numeric code, and the
                // catch reports it.
                if (this.ctlCodEntidad.Text != "" && this.ctlEntidad.Text != "")
                {
                    Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(int.Parse(this.ctlCodEntidad.Text), this.tramiteInmActual.NumeroTramite);
                    Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(this.tramiteInmActual.IdPersona, System.Convert.ToInt32(ctlCodEntidad.Text), "CAMBIO CAL. MIGRATORIA");
                }
                #endregion

                int edad = 0;
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_etapaActual.Estado == "I")
                {
                    edad = Convert.ToInt32(userBeneficiario1.ctlEdad.Text);
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
        #region CONTROL HOJA RUTA

        /// <summary>
        /// Shows the route sheet only to operators holding the "CONSHOJARUTA" permission, and only
        /// when a case is loaded.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA", true, true))
            {
                if (tramiteInmActual != null)
                {
                    // Reads the case again from the service so the sheet shows its current state;
                    // the new object also replaces the form's tramiteInmActual.
                    this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(this.tramiteInmActual.NumeroTramite, false);
                    FrmHojaRuta f = new FrmHojaRuta(this.tramiteInmActual);
                    f.ShowDialog();
                }
            }
        }
        #endregion

     
    }
}
