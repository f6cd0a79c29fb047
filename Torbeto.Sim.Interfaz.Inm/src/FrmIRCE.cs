/*
 * Runs the screen for a case of type TipoTramiteIMN.INS_RCE and talks to the back end only through
 * Globales.ServicioRemoto. On load it either fires the UserTramite search or rebuilds UT for a
 * given case number, then changes the layout for some beneficiaries and sets the
 * observed/corrected radio buttons from the notification status. Button handlers record the
 * Interpol and ministry documents, link or unlink an organisation, change the start date and
 * recompute the residence expiry, or open related dialogs. Tab changes reload the case, its stages
 * and its payments, and lock the user controls when the case state is not "P". The handlers share
 * tramiteInmActual, Beneficiario and m_etapaActual, so most of them do nothing until a case is
 * loaded.
 */
#region Using
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Comun;
#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmIRCE : System.Windows.Forms.Form
    {
        #region Variable
        private int m_tipoTramite = 62;
        /// <summary>
        /// Each of the two date fields calls FechaActual on the remote service when the form is
        /// built, so constructing the form needs a working service.
        /// </summary>
        private System.DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();
        private bool PersonaValida = true;
        /// <summary>
        /// Passed unchanged as the quality code to UP.CargarPagos on both the stage tab and the
        /// payments tab.
        /// </summary>
        private string tipoCalidad = "G";
        private System.DateTime fechaActual = Globales.ServicioRemoto.FechaActual();
        /// <summary>
        /// Handed to FrmConstanciaMovMig as its third argument in both the Agregar and the Explorar
        /// modes.
        /// </summary>
        private string rd = "";
        private ExoPagTramVulner m_exoderpagtram5 = new ExoPagTramVulner();
        #endregion

        #region Constructor
        /// <summary>
        /// With no case number, numTramite stays null, and FrmIRCE_Load then starts the case search
        /// instead of loading a case directly.
        /// </summary>
        public FrmIRCE()
        {
            numTramite = null;
            // Requerido por el Diseñador de Windows Forms
            InitializeComponent();
        }

        /// <summary>
        /// The number is stored before InitializeComponent, and FrmIRCE_Load uses it to replace the
        /// designer's UT with one bound to this case.
        /// </summary>
        public FrmIRCE(string numeroTramite)
        {
            numTramite = numeroTramite;
            InitializeComponent();
        }
        #endregion

        #region Eventos
        private void FrmIRCE_Load(object sender, System.EventArgs e)
        {
            // These display flags are set before any case is searched or loaded, so the user
            // controls start with the deny, withdrawal, guarantor and fine-edit options available.
            UT.MostrarDenegar = true;                       
            UT.MostrarDesestimiento = true;
            UE.MostrarGarante = true;
            UP.MenuEditarMulta = true;

            if (numTramite == null)
            {
                // Runs the search button's click handler directly, so the user picks a case as
                // soon as the form opens.
                UT.cmdBuscarTramite_Click(sender, new System.EventArgs());
            }
            else
            {
                // The designer instance is taken off the page because a new UserTramite is built
                // for the given case number. Event subscriptions belong to an instance, so every
                // handler is attached again to the new one.
                this.PageTramite.Controls.Remove(UT);
                UT = new UserTramite(this.numTramite, TipoTramiteIMN.INS_RCE);
                UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(UT_EtapasAprobar);
                UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(UT_EtapasRegistrar);
                UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(UT_LimpiarControles);
                UT.TramiteCargado += new UserTramite.TramiteInmDelegate(UT_TramiteCargado);
                UT.TramiteObservado += new UserTramite.TramiteInmObservado(UT_Observados);
                // The new control is placed at the same spot on PageTramite, at (7, 3).
                UT.Location = new System.Drawing.Point(7, 3);
                PageTramite.Controls.Add(UT);
            }
            UB.HabilitaAsocBen(false);

            if (Beneficiario != null) {
                // Because of short-circuit evaluation, CalidadMigratoriaLeer is only called for a
                // "VEN" nationality. When the sigla is "HUM" and no humanitarian record exists for
                // the person, the Interpol row is hidden and the ministry row takes its place.
                if (Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM")
                {
                    if (!VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona))
                    {
                        this.label12.Visible = false;
                        this.ctlInterpol.Visible = false;
                        this.label13.Visible = false;
                        this.ctlFechaInterpol.Visible = false;
                        this.ctlGrabarInterpol.Visible = false;

                        // These coordinates move the ministry row up into the space left by the
                        // hidden Interpol controls. The next lines turn its label and button into
                        // the visa number entry.
                        this.label16.Location = new System.Drawing.Point(20, 40);
                        this.ctlMinInter.Location = new System.Drawing.Point(65, 37);
                        this.label1.Location = new System.Drawing.Point(151, 41);
                        this.ctlFechaOficMinInter.Location = new System.Drawing.Point(198, 35);
                        this.ctlGrabarMinInter.Location = new System.Drawing.Point(299, 31);

                        this.label16.Text = "N° Visa :";
                        this.ctlGrabarMinInter.Text = "Grabar N° Visa";
                        this.label17.Visible = false;
                        // The start date is locked in this layout, so ctlModFecIni cannot pick up
                        // a new value typed into it.
                        this.ctlFechaInicial.Enabled = false;
                    }
                }
            }
            //Verificar si es un tramite observado o Subsanado
            if (UT.TramiteInm != null)
            {
                // Only runs once UT holds a case, because the method reads UT.TramiteInm directly.
                this.Tramites_Observados_Subsanados_Datos_Biometricos();
            }
        }

        /// <summary>
        /// Sets the observed/corrected radio pair from the string returned by
        /// ConsultarEnvioNotificacion3. An empty or null result leaves Observado open and Subsanado
        /// disabled. "0" locks Observado checked and opens Subsanado. "1" locks Subsanado checked
        /// with both disabled. Any other value leaves the radios as they were. The group is hidden
        /// for dependency "100".
        /// </summary>
        public void Tramites_Observados_Subsanados_Datos_Biometricos()
        {
            string ConsEnvNoti = "";
            if (UT.TramiteInm.IdDependencia != "100")
            {
                ConsEnvNoti = Globales.ServicioRemoto.ConsultarEnvioNotificacion3(
                            Convert.ToInt32(TipoTramiteIMN.INS_RCE),
                            UT.TramiteInm.NumeroTramite);

                this.groupBox1.Visible = true;
                if (String.IsNullOrEmpty(ConsEnvNoti))
                {
                    this.rbtObservado.Checked = false;
                    this.rbtObservado.Enabled = true;
                    this.rbtObservado.BackColor = Color.YellowGreen;

                    this.rbtSubsanado.Checked = false;
                    this.rbtSubsanado.Enabled = false;
                    this.rbtSubsanado.BackColor = SystemColors.ButtonFace;
                }

                if (ConsEnvNoti == "0")
                {
                    this.rbtObservado.Checked = true;
                    this.rbtObservado.Enabled = false;
                    this.rbtObservado.BackColor = Color.Yellow;

                    this.rbtSubsanado.Checked = false;
                    this.rbtSubsanado.Enabled = true;
                    this.rbtSubsanado.BackColor = SystemColors.ButtonFace;
                }
                else if (ConsEnvNoti == "1")
                {
                    this.rbtSubsanado.Checked = true;
                    this.rbtSubsanado.Enabled = false;
                    this.rbtSubsanado.BackColor = Color.YellowGreen;

                    this.rbtObservado.Checked = false;
                    this.rbtObservado.Enabled = false;
                    this.rbtObservado.BackColor = SystemColors.ButtonFace;
                }
                // bFlag is only ever set to true here, when neither radio ended up checked, for
                // example after an empty status.
                if (!this.rbtObservado.Checked && !this.rbtSubsanado.Checked)
                {
                    bFlag = true;
                }

                //Deshabilitar el Grupo por la secuencia de la etapa.
                BloquarDatosObservados(m_etapaActual.IdEtapa);
            }
            else
            {
                this.groupBox1.Visible = false;
            }
        }
        /// <summary>
        /// The group can be edited only when the stage id is 4 or 15. Every other id, including 0,
        /// disables it.
        /// </summary>
        public void BloquarDatosObservados(int nIdEtapa)
        {
            //VERIFICAR SI ES UNA OBSERVACIÓN CON INTERVENCIÓN DEL MIGRANTE O FUNCIONARIO
            if (nIdEtapa == 4 || nIdEtapa == 15)
            {
                this.groupBox1.Enabled = true;
            }
            else
            {
                this.groupBox1.Enabled = false;
            }
        }
        /// <summary>
        /// Unlike BloquarDatosObservados, this reads the current stage again through UE and stores
        /// it in m_etapaActual. A case in a state other than "P" disables the group without looking
        /// at the stage.
        /// </summary>
        public void BloquarDatosObservados_3_Obs()
        {
            //VERIFICAR SI ES UNA OBSERVACION CON INTERVENCION DEL MIGRANTE
            if (tramiteInmActual.EstadoActual == "P")
            {
                m_etapaActual = this.UE.EtapaActual(tramiteInmActual);
                //VERIFICAR SI ES UNA OBSERVACIÓN CON INTERVENCIÓN DEL MIGRANTE O FUNCIONARIO
                if (m_etapaActual.IdEtapa == 4 || m_etapaActual.IdEtapa == 15)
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
        /// Saving needs an existing InscripcionRce for the case, then the user's confirmation, then
        /// ValidarInterpol. The trimmed number is checked for duplicates under the ID_DOC_INTERPOL
        /// document type before DocOficInterpolReg runs and GraboInt is set.
        /// </summary>
        private void ctlGrabarInterpol_Click(object sender, System.EventArgs e)
        {
            InscripcionRce insRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
            if (insRce == null)
            {
                MessageBox.Show("No se pudo grabar la Inscripción, no se registro al sistema los datos del tramite previo correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult resultado = MessageBox.Show("Se van a grabar los datos de Interpol. Esta seguro de actualizar los datos",
                                                    "Mensaje:", MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Warning);
            if (resultado == DialogResult.No)
            {
                return;
            }

            if (ValidarInterpol())
            {
                bool bExiste = Globales.ServicioRemoto.OficioIntExiste(Globales.ParametroMaestro["ID_DOC_INTERPOL"], this.ctlInterpol.Text.Trim());
                if (bExiste)
                {
                    MessageBox.Show("Nro de Interpol Duplicado. Ingrese Correctamente",
                                    "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ctlInterpol.Focus();
                    return;
                }

                DocOficInterpolReg();

                GraboInt = true;
            }
        }
        /// <summary>
        /// Reads the registration first and chooses the wording for the prompts, then takes one of
        /// two paths depending on ValidaRefugiadoAsilado. The path that runs when it returns true
        /// does not check insRce for null. The other path stops with a warning when no registration
        /// exists.
        /// </summary>
        private void ctlGrabarMinInter_Click(object sender, System.EventArgs e)
        {
            InscripcionRce insRce = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
            string strAdd = "del Ministerio del Interior";

            // Example: an INS_RCE case whose beneficiary is "VEN" with sigla "HUM" gets the prompt
            // "Se van a grabar los datos del Oficio. Esta seguro de actualizar los datos".
            if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.INS_RCE && Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM") //PARA PERSONAS HUMANITARIAS SE SOLICITA EL NRO DE OFICIO
            {
                strAdd = "del Oficio";
            }

            if (ValidaRefugiadoAsilado())
            {
                DialogResult resultado = MessageBox.Show("Se van a grabar los datos " + strAdd + ". Esta seguro de actualizar los datos",
                                                        "Mensaje:", MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Warning);
                if (resultado == DialogResult.No)
                {
                    return;
                }

                if (ValidarOficMinInter())
                {
                    bool bExiste = false;
                    // The duplicate lookup is skipped only when a humanitarian record exists for
                    // the person and IdCalidad is 318. If either condition fails, the number is
                    // checked under ID_DOC_OFICIOMININTER.
                    if (!VerificaExistenciaPersonaHumanitaria(tramiteInmActual.IdPersona) || Beneficiario.IdCalidad != 318)
                    {
                        bExiste = Globales.ServicioRemoto.OficioMinIntExiste(Globales.ParametroMaestro["ID_DOC_OFICIOMININTER"], this.ctlMinInter.Text.Trim());
                    }

                    if (bExiste)
                    {
                        MessageBox.Show("Nro de documento " + strAdd + " Duplicado. Ingrese Correctamente",
                                        "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        ctlMinInter.Focus();
                        return;
                    }

                    // When ValidaReCarneTizacion is false, GrabarInscripcion runs before
                    // DocOficMinIntReg. When it is true, only the document is registered. The
                    // function is called a second time in the else-if.
                    if (!ValidaReCarneTizacion())
                    {
                        GrabarInscripcion();
                        DocOficMinIntReg();
                        GraboMin = true;
                    }
                    else if (ValidaReCarneTizacion())
                    {
                        DocOficMinIntReg();
                        GraboMin = true;
                    }
                }
            }

            // ValidaRefugiadoAsilado is called again here rather than reusing the first result.
            // This path needs the registration read at the top and always checks the number for
            // duplicates.
            if (!ValidaRefugiadoAsilado())
            {
                if (insRce == null)
                {
                    MessageBox.Show("No se pudo grabar la Inscripción, no se registro al sistema los datos del tramite previo correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DialogResult resultado = MessageBox.Show("Se van a grabar los datos " + strAdd + ". Esta seguro de actualizar los datos",
                                                        "Mensaje:", MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Warning);
                if (resultado == DialogResult.No)
                {
                    return;
                }

                if (ValidarOficMinInter())
                {
                    bool bExiste = Globales.ServicioRemoto.OficioMinIntExiste(Globales.ParametroMaestro["ID_DOC_OFICIOMININTER"], this.ctlMinInter.Text.Trim());
                    if (bExiste)
                    {
                        MessageBox.Show("Nro de Ofi. Min. Int. Duplicado. Ingrese Correctamente",
                                        "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        ctlMinInter.Focus();
                        return;
                    }

                    DocOficMinIntReg();

                    GraboMin = true;
                }
            }
        }
        /// <summary>
        /// Opens the route sheet only when the operator holds CONSHOJARUTA and a case is loaded.
        /// Otherwise the click does nothing and shows no message.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, System.EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA") && tramiteInmActual != null)
            {
                FrmHojaRuta frm = new FrmHojaRuta(tramiteInmActual);
                frm.ShowDialog();
            }
        }                
        private void cmdDocAdjuntos_Click(object sender, System.EventArgs e)
        {
            // Needs the CONSREQUISITOS permission and a loaded case. The requirements form also
            // reads Beneficiario.IdCalidad, so a loaded case with no beneficiary would fail here.
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSREQUISITOS") && tramiteInmActual != null)
            {
                FrmRequisito frm = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                frm.ShowDialog();
            }
        }

        private void cmdDatosCE_Click(object sender, System.EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                FrmDatosCE frm = new FrmDatosCE(tramiteInmActual);
                frm.ShowDialog();
            }
        }

        private void cmdEntidadAsociar_Click(object sender, System.EventArgs e)
        {
            // "T" is the search type passed to FrmEntidadBuscar.
            String tipo = "T";
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, no puede asociar Entidad", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            FrmEntidadBuscar frm = new FrmEntidadBuscar(tipo);
            frm.StartPosition = FormStartPosition.CenterScreen;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DialogResult resultado = MessageBox.Show("Desea Asociar Organización .... ?", "Atención:",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (resultado == DialogResult.No)
                {
                    return;
                }
                // The organisation chosen in the dialog is linked both to the case and to the
                // person, with the label "INSCRIPCION RCE". The case is then read again so the
                // code and name boxes show the stored link.
                Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(frm.Resultado.IdOrganizacion, tramiteInmActual.NumeroTramite);
                Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, frm.Resultado.IdOrganizacion, "INSCRIPCION RCE");

                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                this.ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                this.ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(tramiteInmActual.IdOrganizacion)).Nombre;

            }
            frm.Dispose();
        }
        private void cmdVerEntidad_Click(object sender, System.EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede ver Organización", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (ctlCodEntidad.Text == "")
            {
                MessageBox.Show("No existe ninguna Organizacion asociado", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The code text is parsed as an integer. The maintenance form opens only when an
            // organisation with that id is found.
            Organizacion org = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(ctlCodEntidad.Text));
            if (org != null)
            {
                FrmEntidadMant frm = new FrmEntidadMant(org);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }

        private void cmdQuitarEntidad_Click(object sender, System.EventArgs e)
        {
            // Needs a loaded case with a linked organisation and a code on screen; otherwise the
            // click does nothing and gives no message.
            if (tramiteInmActual != null && tramiteInmActual.IdOrganizacion != null && ctlCodEntidad.Text != "")
            {
                // Unlinks the organisation shown in the code box and clears it on the person by
                // passing null. The case is then read again and both boxes are emptied.
                Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(Convert.ToInt32(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);
                Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona,
                    null, "INSCRIPCION RCE");

                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                this.ctlCodEntidad.Text = "";
                this.ctlEntidad.Text = "";

                MessageBox.Show("La Organización ha sido removida", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Needs the APROETA_IMPRESION_IRCE permission, and the prompt defaults to No. The new
        /// start date is applied only when a registration already exists for the case and the text
        /// parses as a date. The new record copies every other field from the stored one.
        /// </summary>
        private void ctlModFecIni_Click(object sender, System.EventArgs e)
        {
            if (!Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESION_IRCE"))
            {
                return;
            }
            DialogResult resultado = MessageBox.Show("¿ Desea modificar la fecha inicial ?",
            "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2);

            // The answer is compared through its string form, which gives the same result as
            // comparing the DialogResult values.
            if (Convert.ToString(resultado) == System.Windows.Forms.DialogResult.No.ToString())
            {
                return;
            }

            DateTime? fechaVencRCE;
            InscripcionRce insRce = new InscripcionRce();
            InscripcionRce insRceTemp = new InscripcionRce();
            InscripcionRce insRceRestante = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
            if (insRceRestante != null)
            {
                if (!Funciones.IsDateTime(this.ctlFechaInicial.Text))
                {
                    MessageBox.Show("Ingresar Fecha de Inicial correctamente", "Atencion:",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                insRce.IdInscripcion = insRceRestante.IdInscripcion;
                insRce.FechaInicio = Convert.ToDateTime(this.ctlFechaInicial.Text);
                insRce.TipoInicio = insRceRestante.TipoInicio;
                insRce.NroCarnetAnterior = insRceRestante.NroCarnetAnterior;
                insRce.Exonerado = insRceRestante.Exonerado;
                insRce.ProhTrab = insRceRestante.ProhTrab;
                insRce.ConvenioArg = insRceRestante.ConvenioArg;

                // The expiry is derived from the new start date. With IdCalidad 209 or 313 it is
                // null. Otherwise it is two years later when ConvenioArg is true or RegFamPer is
                // set, and one year later in every other case. Example: ConvenioArg false and
                // RegFamPer false with a start date in year Y gives the same day and month in Y+1.
                if (insRceRestante.ConvenioArg == true)
                {
                    if (Beneficiario.IdCalidad != 209 && Beneficiario.IdCalidad != 313)
                    {
                        insRce.FechaVencRes = Convert.ToDateTime(this.ctlFechaInicial.Text).AddYears(2);
                    }
                    else
                    {
                        insRce.FechaVencRes = null;
                    }
                }
                else if (insRceRestante.ConvenioArg == false)
                {
                    if (Beneficiario.IdCalidad != 209 && Beneficiario.IdCalidad != 313)
                    {
                        if (RegFamPer)
                        {
                            insRce.FechaVencRes = Convert.ToDateTime(this.ctlFechaInicial.Text).AddYears(2);
                        }
                        else
                        {
                            insRce.FechaVencRes = Convert.ToDateTime(this.ctlFechaInicial.Text).AddYears(1);
                        }
                    }
                    else
                    {
                        insRce.FechaVencRes = null;
                    }
                }

                // The registration is saved and then read back, so the expiry pushed to the
                // person's stay is the value the service stored, not the one computed above.
                Globales.ServicioRemoto.InscripcionRceModificar(insRce);
                insRceTemp = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                fechaVencRCE = insRceTemp.FechaVencRes;
                Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, fechaVencRCE, "INSCRIPCION CARNET EXTRANJERIA");
                CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);
                // The card date is updated only when the card already carries an expiry and there is
                // a new one; a null fechaVencRCE passed through Convert.ToDateTime becomes DateTime.MinValue.
                if (carnet != null) { if (carnet.FechaVencRes != null && fechaVencRCE != null) { Globales.ServicioRemoto.CarnetExtranjActualFechaVencimiento(carnet.IdCarnet, Convert.ToDateTime(fechaVencRCE)); } }
                // Reloads the start date field from the stored data after the updates.
                CargarFechaInicial();
            }
        }
        private void btnConvenio_Click(object sender, System.EventArgs e)
        {
            // The current stage is read again from UE on each click. The constancy form opens in
            // Agregar mode only at the ID_ETAPA_ASOC_BENEF stage while that stage's state is "I",
            // and read-only in Explorar mode otherwise.
            m_etapaActual = this.UE.EtapaActual(tramiteInmActual);

            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I") {
                FrmConstanciaMovMig frm = new FrmConstanciaMovMig(tramiteInmActual, EstadosForm.Agregar, rd);
                frm.ShowDialog();
            }
            else {
                FrmConstanciaMovMig frm = new FrmConstanciaMovMig(tramiteInmActual, EstadosForm.Explorar, rd);
                frm.ShowDialog();
            }
        }
        private void cmdFichaAgregado_Click(object sender, System.EventArgs e)
        {
            // Opens the added-person record only when rep has been set. The true argument is
            // passed to FrmRegAgregado unchanged.
            if (rep != null)
            {
                FrmRegAgregado frm = new FrmRegAgregado(rep, true);
                frm.ShowDialog();
            }
        }
        private void tabIRCE_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            EtapaTramiteInm etapaInm;

            // Switches on the name of tabIRCE.SelectedTab. The stage and payment tabs send the
            // user back to index 0 with a warning when no case is loaded.
            switch (tabIRCE.SelectedTab.Name)
            {
                case "PageTramite":
                    if (tramiteInmActual != null) {
                        // The case is read again from the service before ActualizarTramite, so the
                        // tracking tab shows the current stored state.
                        tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                        ActualizarTramite();
                    }
                    break;
                case "PageEtapa":
                    if (tramiteInmActual == null)
                    {
                        tabIRCE.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se puede mostrar la Etapa",
                                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        if (tramiteInmActual != null)
                        {
                            this.UE.CargarEtapas(tramiteInmActual);
                            // DiasMulta runs before the comparison because m_diasMulta and m_multa
                            // are read right after it.
                            DiasMulta();

                            // On this tab payments are loaded only when the fine covers 365 days
                            // or fewer. With 366 days UP is not loaded here.
                            if (m_diasMulta <= 365)
                            {
                                this.UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);

                                if (UP.PagosIngresados())
                                {
                                    UP.SoloLecturaGrilla = true;
                                    UP.HabilitarGrabar = false;
                                    UP.HabilitarExonerar = false;
                                }
                            }

                            // Any case state other than "P" puts every user control in read-only
                            // mode, disables the foreigner-card button and locks the document
                            // fields.
                            if (tramiteInmActual.EstadoActual != "P")
                            {
                                this.UT.ActivarControlesporEstado(false);
                                this.UB.ActivarControlesporEstado(false);
                                this.UE.ControlEtapaModoLectura(true);
                                this.UP.ControlPagoModoLectura(true);
                                this.cmdDatosCE.Enabled = false;
                                this.SoloLecturaCamposDoc(true);
                            }
                        }
                    }
                    break;
                case "PagePagos":
                    if (tramiteInmActual == null)
                    {
                        tabIRCE.SelectedIndex = 0;
                        MessageBox.Show("No hay un tramite seleccionado, no se pude mostrar los pagos",
                                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        if (tramiteInmActual != null)
                        {
                            // Without a beneficiary, the save, exonerate and collection-order
                            // actions are hidden, but the payment grid is still loaded below.
                            if (Beneficiario == null)
                            {
                                UP.MostrarGrabar = false;
                                UP.MostrarExonerar = false;
                                UP.MostrarOrdenCobranza = false;
                                UP.MenuEditarMulta = true;
                            }
                            else if (Beneficiario != null)
                            {
                                UP.MostrarGrabar = true;
                                UP.MostrarExonerar = true;
                            }

                            etapaInm = UE.EtapaActual(tramiteInmActual);
                            m_etapaActual = etapaInm;
                            DiasMulta();
                            this.UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);

                            if (UP.PagosIngresados())
                            {
                                UP.SoloLecturaGrilla = true;
                                UP.HabilitarGrabar = false;
                                UP.HabilitarExonerar = false;
                                // Once payments exist, the grid is locked and the handler returns.
                                // That return also skips the state check at the end of this case.
                                return;
                            }
                            else
                            {
                                if (m_etapaActual != null)
                                {
                                    // At the ID_ETAPA_ASOC_BENEF stage with state "I", the grid
                                    // stays read-only. It becomes editable only when both the
                                    // stage id and the state differ. Mixed cases keep whatever UP
                                    // already had.
                                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                                    {
                                        UP.SoloLecturaGrilla = true;
                                        UP.HabilitarGrabar = false;
                                        UP.HabilitarExonerar = false;
                                    }
                                    else if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado != "I")
                                    {
                                        UP.SoloLecturaGrilla = false;
                                        UP.HabilitarGrabar = true;
                                        UP.HabilitarExonerar = true;
                                    }
                                }
                            }

                            if (tramiteInmActual.EstadoActual != "P")
                            {
                                this.UT.ActivarControlesporEstado(false);
                                this.UB.ActivarControlesporEstado(false);
                                this.UE.ControlEtapaModoLectura(true);
                                this.UP.ControlPagoModoLectura(true);
                                this.cmdDatosCE.Enabled = false;
                                this.SoloLecturaCamposDoc(true);
                            }
                        }
                    }
                    break;
            }
        }
        private void ctlActualizarDatos_Click(object sender, System.EventArgs e)
        {
            if (Beneficiario != null)
            {
                // Records a consultation audit entry for the person, with the form title and "PE",
                // before showing the foreigner form in Agregar mode.
                FrmExtranjero frm = new FrmExtranjero(Beneficiario, EstadosForm.Agregar, tramiteInmActual);
                AuditoriaConsultaData.registrarAuditoriaConsulta(Beneficiario.IdPersona, "" , this.Text.Trim(), "PE", "");
                frm.ShowDialog();
            }
        }
        private void ctlFechaInterpol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void ctlFechaOficMinInter_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        private void chkConvenioArg_CheckedChanged(object sender, System.EventArgs e)
        {
            if (Beneficiario != null)
            {
                // The foreigner is read again from the service on each change, so the nationality
                // test uses stored data.
                extranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);

                if (!validaOnlyAcuerdoConvenio())
                {
                    // Setting Checked to false raises CheckedChanged again when the box was
                    // checked. That second call then takes the unchecked path.
                    chkConvenioArg.Checked = false;
                    return;
                }

                if (chkConvenioArg.Checked)
                {
                    // Only the nationality code "ARN" may keep the box checked. Any other code
                    // gets a warning and the box is unchecked again.
                    if (extranjero.IdPaisNacionalidad != "ARN")
                    {
                        MessageBox.Show("Beneficiario no es de nacionalidad Argentina", "Mensaje",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        chkConvenioArg.Checked = false;

                        return;
                    }

                    if (extranjero.IdPaisNacionalidad == "ARN")
                    {
                        ConvenioArgentina();
                    } 
                }
                else if (!chkConvenioArg.Checked){
                    // When the box is cleared, ConvenioArgentina runs for any nationality, but
                    // only if neither chkAcuerdoMSur nor chkRegResid is checked.
                    if (extranjero.IdPaisNacionalidad != "ARN") {
                        if (!chkAcuerdoMSur.Checked && !chkRegResid.Checked) {
                            ConvenioArgentina();
                        }
                        return;
                    }

                    if (extranjero.IdPaisNacionalidad == "ARN" && !chkAcuerdoMSur.Checked && !chkRegResid.Checked)
                    {
                        ConvenioArgentina();
                    }
                }
            }
        }

        private void chkAutTrabajar_CheckedChanged(object sender, System.EventArgs e)
        {
            // NoAutTrabajar runs on every change of the checkbox, whether it was checked or
            // cleared.
            NoAutTrabajar();
        }
        #endregion
    }
}
