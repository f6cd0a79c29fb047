/*
 * Runs one case screen for an immigration card procedure. It is opened either empty, where loading
 * starts a case search, or bound to a case number, where loading builds a UT already set to that
 * number. Once a case is loaded, it shows the notification and observed/corrected status read from
 * Globales.ServicioRemoto and adapts the layout for Venezuelan beneficiaries whose calidad sigla
 * is "HUM". The button handlers record Interpol and ministry document numbers after duplicate
 * checks, associate or remove an organisation, and change the start date, which recomputes the
 * residence expiry. Handlers share tramiteInmActual, Beneficiario and m_etapaActual, and several
 * of them re-read the case or its stage from the service before acting on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmExpedicionCE : Form
    {
        /// <summary>
        /// Leaves numTramite null, which is the value FrmExpedicionCE_Load tests to open the case
        /// search instead of binding a fixed case.
        /// </summary>
        public FrmExpedicionCE()
        {
            numTramite = null;
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form already bound to one tramite: numeroTramite is kept in numTramite and used on load to
        /// rebuild UT for that number instead of prompting a search.
        /// </summary>
        public FrmExpedicionCE(string numeroTramite)
        {
            numTramite = numeroTramite;
            InitializeComponent();
        }

        private int m_tipoTramite = Convert.ToInt32(TipoTramiteIMN.EXPEDICION_CE);
        /// <summary>
        /// Field initialisers run before the constructor body, so each new form makes this remote
        /// call once, before InitializeComponent, and the value is not refreshed afterwards.
        /// </summary>
        private DateTime m_fechaActual = Globales.ServicioRemoto.FechaActual();

        private Boolean PersonaValida = true;

        /// <summary>
        /// Passed unchanged as the calidad type to both UP.CargarPagos calls in tabIRCE_Selecting;
        /// nothing in this class assigns it again.
        /// </summary>
        private string tipoCalidad = "G";

        private DateTime fechaActual = Globales.ServicioRemoto.FechaActual();
        /// <summary>
        /// Starts empty and is passed as the third argument to FrmConstanciaMovMig in
        /// btnConvenio_Click; no code here changes it.
        /// </summary>
        private string rd = "";

        private ExoPagTramVulner m_exoderpagtram5 = new ExoPagTramVulner();
        
        /// <summary>
        /// Sets the UT, UE and UP display flags, obtains a case (by search or by number), adapts
        /// the additional-data layout, then paints the notification label and the
        /// observed/corrected group. Everything after the null test on UT.TramiteInm needs a loaded
        /// case.
        /// </summary>
        private void FrmExpedicionCE_Load(object sender, EventArgs e)
        {
            UT.MostrarDenegar = true;
            UT.MostrarDesestimiento = true;
            UE.MostrarGarante = true;
            UP.MenuEditarMulta = true;
            // A null numTramite means the form was opened without a case, so the search handler is
            // invoked directly, passing this load event's sender.
            if (numTramite == null)
            {
                UT.cmdBuscarTramite_Click(sender, new EventArgs());
            }
            else
            {
                // The designer-created UT is removed and replaced by one bound to numTramite; every
                // event handler must be re-attached here, otherwise stage approval, clearing and
                // loading callbacks would stop reaching this form.
                PageTramite.Controls.Remove(UT);
                UT = new UserTramite(numTramite, TipoTramiteIMN.EXPEDICION_CE);
                UT.EtapasAprobar += UT_EtapasAprobar;
                UT.EtapasRegistrar += UT_EtapasRegistrar;
                UT.LimpiarControles += UT_LimpiarControles;
                UT.TramiteCargado += new UserTramite.TramiteInmDelegate(UT_TramiteCargado);
                UT.TramiteObservado += UT_Observados;
                UT.Location = new System.Drawing.Point(7, 3);
                PageTramite.Controls.Add((Control)UT);
            }
            // Disabled on every load, before it is known whether a beneficiary exists.
            UB.HabilitaAsocBen(false);
            if (Beneficiario != null)
            {
                // Applies only when nationality is "VEN", the calidad read from the service has
                // sigla "HUM", and VerificaExistenciaPersonaHumanitaria returns false for the
                // person; any other beneficiary keeps the designer layout.
                if (Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM")
                {
                    if (!VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona))
                    {
                        label12.Visible = false;
                        ctlInterpol.Visible = false;
                        label13.Visible = false;
                        ctlFechaInterpol.Visible = false;
                        ctlGrabarInterpol.Visible = false;
                        // The Interpol row is hidden and the ministry row is moved up into its
                        // coordinates, so the single remaining row is relabelled as the visa
                        // number and its button as "Grabar N° Visa".
                        label16.Location = new System.Drawing.Point(20, 40);
                        ctlMinInter.Location = new System.Drawing.Point(65, 37);
                        label1.Location = new System.Drawing.Point(151, 41);
                        ctlFechaOficMinInter.Location = new System.Drawing.Point(198, 35);
                        ctlGrabarMinInter.Location = new System.Drawing.Point(299, 31);

                        label16.Text = "N° Visa :";
                        ctlGrabarMinInter.Text = "Grabar N° Visa";
                        label17.Visible = false;
                        ctlFechaInicial.Enabled = false;
                    }
                }
            }
            // A search closed without choosing a case leaves nothing to read below.
            if (UT.TramiteInm == null) return;
            // Status codes: null, empty or "0" paint the label red and keep its text; "1" paints
            // it green with "Notificación enviada"; any other value leaves the label as designed.
            String estadoObs = "";
            estadoObs = Globales.ServicioRemoto.ConsultarEnvioNotificacion2(Convert.ToInt32(TipoTramiteIMN.EXPEDICION_CE), (UT.TramiteInm as Tramite).NumeroTramite);
            if (String.IsNullOrEmpty(estadoObs))
            {
                lblNotificacion.ForeColor = System.Drawing.Color.Red;
            }
            if (estadoObs == "0")
            {
                lblNotificacion.ForeColor = System.Drawing.Color.Red;

            }
            if (estadoObs == "1")
            {
                lblNotificacion.ForeColor = System.Drawing.Color.LimeGreen;
                lblNotificacion.Text = "Notificación enviada";
            }
            // m_etapaActual is read here without a null test, so it must already hold the current
            // stage once a case is loaded.
            BloquarDatosObservados(m_etapaActual.IdEtapa);
            if (UT.TramiteInm != null)
            {
                Tramites_Observados_Subsanados_Datos_Biometricos();
            }
        }

        #region tramites observados

        /// <summary>
        /// Runs only for cases whose IdDependencia is not "100"; for those the radio pair mirrors
        /// ConsultarEnvioNotificacion3. Empty means neither is checked and only Observado can be
        /// picked. "0" means Observado is checked and locked while Subsanado becomes selectable.
        /// "1" means Subsanado is checked and both are locked. Any other code leaves the radios as
        /// they were. For dependency "100" the group is hidden.
        /// </summary>
        public void Tramites_Observados_Subsanados_Datos_Biometricos()
        {

            if ((UT.TramiteInm as Tramite).IdDependencia != "100")
            {
                String estadoObs = "";
                estadoObs = Globales.ServicioRemoto.ConsultarEnvioNotificacion3(Convert.ToInt32(TipoTramiteIMN.EXPEDICION_CE), (UT.TramiteInm as Tramite).NumeroTramite);
                groupBox1.Visible = true;
                if (String.IsNullOrEmpty(estadoObs))
                {
                    rbtObservado.Checked = false;
                    rbtObservado.Enabled = true;
                    rbtObservado.BackColor = System.Drawing.Color.YellowGreen;

                    rbtSubsanado.Checked = false;
                    rbtSubsanado.Enabled = false;
                    rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;

                }

                if (estadoObs == "0")
                {

                    rbtObservado.Checked = true;
                    rbtObservado.Enabled = false;
                    rbtObservado.BackColor = System.Drawing.Color.Yellow;

                    rbtSubsanado.Checked = false;
                    rbtSubsanado.Enabled = true;
                    rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
                }
                else if (estadoObs == "1")
                {
                    rbtSubsanado.Checked = true;
                    rbtSubsanado.Enabled = false;
                    rbtSubsanado.BackColor = System.Drawing.Color.YellowGreen;

                    rbtObservado.Checked = false;
                    rbtObservado.Enabled = false;
                    rbtObservado.BackColor = System.Drawing.SystemColors.ButtonFace;
                }

                // Only ever sets bFlag to true; a later call that finds a checked radio leaves
                // bFlag unchanged.
                if (rbtObservado.Checked == false && rbtSubsanado.Checked == false)
                {
                    bFlag = true;
                }
                // The group is shown whatever the stage, but stays editable only in stages 4 and
                // 15; the return skips the hiding line below.
                BloquarDatosObservados_3(m_etapaActual.IdEtapa);
                return;
            }
            groupBox1.Visible = false;

        }


        /// <summary>
        /// Shows the notification label only in stages 6, 16 and 17; every other stage hides it,
        /// even when the label was painted on load.
        /// </summary>
        public void BloquarDatosObservados(Int32 nIdEtapa)
        {
            switch (nIdEtapa)
            {
                case 6:
                case 16:
                case 17:
                    lblNotificacion.Visible = true;
                    break;

                default:
                    lblNotificacion.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Enables the observed/corrected group only in stages 4 and 15 and disables it in every
        /// other stage.
        /// </summary>
        public void BloquarDatosObservados_3(Int32 nIdEtapa)
        {
            switch (nIdEtapa)
            {
                case 4:
                case 15:
                    groupBox1.Enabled = true;
                    break;

                default:
                    groupBox1.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Same stage rule as BloquarDatosObservados_3, but it first re-reads the current stage
        /// through UE.EtapaActual and stores it in m_etapaActual. It does so only while the case
        /// state is "P"; in any other state the group is disabled without reading the stage.
        /// </summary>
        public void BloquarDatosObservados_3_Obs()
        {
            if (tramiteInmActual.EstadoActual == "P")
            {
                m_etapaActual = UE.EtapaActual(tramiteInmActual);

                switch (m_etapaActual.IdEtapa)
                {
                    case 4:
                    case 15:
                        groupBox1.Enabled = true;
                        break;

                    default:
                        groupBox1.Enabled = false;
                        break;
                }
            }
            else
            {
                groupBox1.Enabled = false;
            }
        }
        #endregion

        #region Datos Adicionales (Interpol y Agencia)

        /// <summary>
        /// Steps run in a fixed order: an inscription must already exist for the case, the user
        /// must confirm, ValidarInterpol must pass, and the trimmed number must not already exist
        /// for the document type in ParametroMaestro["ID_DOC_INTERPOL"]. Only then is the office
        /// registered and GraboInt set.
        /// </summary>
        private void ctlGrabarInterpol_Click(object sender, EventArgs e)
        {            
            InscripcionRce Inscripcion =  Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
            if (Inscripcion == null)
            {
                MessageBox.Show("No se pudo grabar la Inscripción, no se registro al sistema los datos del tramite previo correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("Se van a grabar los datos de Interpol. Esta seguro de actualizar los datos", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            if (ValidarInterpol())
            {
                bool oficioIntExiste = Globales.ServicioRemoto.OficioIntExiste(Globales.ParametroMaestro["ID_DOC_INTERPOL"], ctlInterpol.Text.Trim());
                if (oficioIntExiste == true)
                {
                    // On a duplicate nothing is written and focus returns to the number box so it
                    // can be corrected.
                    MessageBox.Show("Nro de Interpol Duplicado. Ingrese Correctamente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlInterpol.Focus();
                    return;
                }
                else
                {
                    DocOficInterpolReg();
                    GraboInt = true;
                }
            }
        }

        /// <summary>
        /// Two paths depend on ValidaRefugiadoAsilado. The path where it returns true does not
        /// require an existing inscription and may create one. The path where it returns false
        /// requires the inscription read first and always checks the number for duplicates. In
        /// both, the document wording switches to "del Oficio" for expedition cases of Venezuelan
        /// "HUM" beneficiaries.
        /// </summary>
        private void ctlGrabarMinInter_Click(object sender, EventArgs e)
        {
            // Read before any branch, but only the path where ValidaRefugiadoAsilado returns false
            // uses it, to refuse saving when it is null.
            InscripcionRce Inscripcion =  Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
            string documento;
            documento = "del Ministerio del Interior";
            if (Convert.ToInt32(tramiteInmActual.IdTipoTramite) == Convert.ToInt32(TipoTramiteIMN.EXPEDICION_CE))
            {
                if (Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM")
                {
                    documento = "del Oficio";
                }

            }
            if (ValidaRefugiadoAsilado())
            {
                if (MessageBox.Show("Se van a grabar los datos "+ documento +". Esta seguro de actualizar los datos", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                if (ValidarOficMinInter())
                {
                    // Starts false, so each case where the duplicate query is skipped counts as
                    // "not a duplicate". Those cases are a person already found by
                    // VerificaExistenciaPersonaRef, and a humanitarian person whose calidad is
                    // 318.
                    bool oficioMinIntExiste = false;
                    if (VerificaExistenciaPersonaHumanitaria(tramiteInmActual.IdPersona) == true)
                    {

                        if (Beneficiario.IdCalidad != 318)
                        {
                            if (!VerificaExistenciaPersonaRef(tramiteInmActual.IdPersona))
                                oficioMinIntExiste = Globales.ServicioRemoto.OficioMinIntExiste(Globales.ParametroMaestro["ID_DOC_OFICIOMININTER"], ctlMinInter.Text.Trim());
                        }                        
                    }
                    else
                    {
                        if (!VerificaExistenciaPersonaRef(tramiteInmActual.IdPersona))
                            oficioMinIntExiste = Globales.ServicioRemoto.OficioMinIntExiste(Globales.ParametroMaestro["ID_DOC_OFICIOMININTER"], ctlMinInter.Text.Trim());
                    }
                    if (oficioMinIntExiste == true)
                    {
                        MessageBox.Show("Nro de documento " + documento + " Duplicado. Ingrese Correctamente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ctlMinInter.Focus();
                        return;
                    }
                    else
                    {
                        // When ValidaReCarneTizacion is false, the inscription is saved by
                        // GrabarInscripcion before the ministry document is registered; when true,
                        // only the document is registered.
                        if (ValidaReCarneTizacion() == false)
                        {
                            GrabarInscripcion();
                            DocOficMinIntReg();
                            GraboMin = true;
                        }
                        else
                        {
                            if (ValidaReCarneTizacion() == true)
                            {
                                DocOficMinIntReg();
                                GraboMin = true;
                            }

                        }
                    }
                }
            }
            if (!ValidaRefugiadoAsilado())
            {
                if (Inscripcion == null)
                {
                    MessageBox.Show("No se pudo grabar la Inscripción, no se registro al sistema los datos del tramite previo correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (MessageBox.Show("Se van a grabar los datos " + documento + ". Esta seguro de actualizar los datos", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                if (ValidarOficMinInter())
                {
                    // This path has no refugee or humanitarian exceptions: the trimmed number is
                    // always checked against the ID_DOC_OFICIOMININTER document type.
                    bool oficioMinIntExiste = Globales.ServicioRemoto.OficioMinIntExiste(Globales.ParametroMaestro["ID_DOC_OFICIOMININTER"], ctlMinInter.Text.Trim());

                    if (oficioMinIntExiste == true)
                    {
                        MessageBox.Show("Nro de Ofi. Min. Int. Duplicado. Ingrese Correctamente", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ctlMinInter.Focus();
                        return;
                    }
                    else
                    {
                        DocOficMinIntReg();
                        GraboMin = true;
                    }
                }
            }
        }
                       

        #endregion

        #region botones adicionales tramite

        /// <summary>
        /// The CONSHOJARUTA permission is checked first; with permission but no loaded case the
        /// click does nothing.
        /// </summary>
        private void cmdHojaRuta_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA", true, true))
            {
                if (tramiteInmActual != null)
                {
                    FrmHojaRuta fHojaRuta = new FrmHojaRuta(tramiteInmActual);
                    fHojaRuta.ShowDialog();
                }
            }
        }

        private void cmdDocAdjuntos_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSREQUISITOS", true, true))
            {
                if (tramiteInmActual != null)
                {
                    // Beneficiario.IdCalidad is dereferenced without a test, so a loaded case is
                    // expected to have a beneficiary here.
                    FrmRequisito fReq = new FrmRequisito(tramiteInmActual.NumeroTramite, Beneficiario.IdCalidad, false);
                    fReq.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Unlike the two buttons above, this one checks no user permission; it only needs a loaded
        /// case.
        /// </summary>
        private void CmdDocumentoAdjuntoAgencia_Click(System.Object sender, System.EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                FrmDocumentosAdjuntos Docs = new FrmDocumentosAdjuntos(tramiteInmActual.NumeroTramite);
                Docs.ShowDialog();
            }
        }
        
        private void cmdDatosCE_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual != null)
            {
                FrmDatosCE tDatosCE = new FrmDatosCE(tramiteInmActual);
                tDatosCE.ShowDialog();
            }
        }

        #endregion

        #region asociar entidad

        /// <summary>
        /// Lets the user choose an organisation of type "T", confirm, then link it both to the case
        /// and to the person ("INSCRIPCION RCE"). The case is re-read afterwards so the code and
        /// name boxes show what the service stored.
        /// </summary>
        private void cmdEntidadAsociar_Click(object sender, EventArgs e)
        {
            string tipoOrg = "T";

            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, no puede asociar Entidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            FrmEntidadBuscar fEnti = new FrmEntidadBuscar(tipoOrg);
            fEnti.StartPosition = FormStartPosition.CenterScreen;

            if (fEnti.ShowDialog() == DialogResult.OK)
            {
                if (MessageBox.Show("Desea Asociar Organización .... ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(fEnti.Resultado.IdOrganizacion, tramiteInmActual.NumeroTramite);
                Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, fEnti.Resultado.IdOrganizacion, "INSCRIPCION RCE");

                // Re-reading replaces tramiteInmActual so later handlers, such as
                // cmdQuitarEntidad_Click, see the new IdOrganizacion.
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                ctlCodEntidad.Text = tramiteInmActual.IdOrganizacion.ToString();
                ctlEntidad.Text = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(tramiteInmActual.IdOrganizacion)).Nombre;
            }
            fEnti.Dispose();
        }

        private void cmdVerEntidad_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                MessageBox.Show("No existe ningun tramite seleccionado, No puede ver Organización", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The code box is the source of the organisation id; Convert.ToInt32 below throws
            // FormatException if it holds non-numeric text.
            if (ctlCodEntidad.Text == "")
            {
                MessageBox.Show("No existe ninguna Organizacion asociado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Organizacion org = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(ctlCodEntidad.Text));
            if (org != null)
            {
                FrmEntidadMant fEntidad = new FrmEntidadMant(org);
                fEntidad.StartPosition = FormStartPosition.CenterScreen;
                fEntidad.ShowDialog();
            }
        }

        private void cmdQuitarEntidad_Click(object sender, EventArgs e)
        {
            // With no tramite loaded, as with no organisation, the click does nothing.
            if (tramiteInmActual != null && tramiteInmActual.IdOrganizacion != null && ctlCodEntidad.Text != "")
            {
                Globales.ServicioRemoto.TramiteInmDesasociarOrganizacion(Convert.ToInt32(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);
                // Passing null as the organisation clears the person's link with the same
                // "INSCRIPCION RCE" label used when associating.
                Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, null, "INSCRIPCION RCE");

                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                ctlCodEntidad.Text = "";
                ctlEntidad.Text = "";

                MessageBox.Show("La Organización ha sido removida", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region fecha inicial y vencimiento

        /// <summary>
        /// Needs the APROETA_IMPRESION_IRCE permission and a Yes answer (No is the default button).
        /// It then saves the typed start date with a recomputed residence expiry and copies that
        /// expiry to the person and, when both dates exist, to the card.
        /// </summary>
        private void ctlModFecIni_Click(object sender, EventArgs e)
        {
            int idOperador = Globales.UsuarioActual.IdOperador;
            if (!Funciones.VerificaPermisoUsuario(idOperador, "APROETA_IMPRESION_IRCE", true, true))
            {
                return;
            }
           
            DialogResult dialogResult = MessageBox.Show("¿ Desea modificar la fecha inicial ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            // The dialog offers only Yes and No, so comparing the text "No" lets only a Yes answer
            // go on.
            string x = Convert.ToString(dialogResult);
            if (x == "No")
            {
                return;
            }
            else
            {
                DateTime? FechaID;
                // Only the properties copied below are set on the object sent to
                // InscripcionRceModificar; all others keep the defaults of a new InscripcionRce.
                InscripcionRce Inscripcion = new InscripcionRce();
                InscripcionRce Inscripcion2 = new InscripcionRce();

                InscripcionRce inscripcion =  Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false); ;

                // With no stored inscription the method ends silently, before the typed date is
                // even validated.
                if (inscripcion != null)
                {
                    if (!Funciones.IsDateTime(ctlFechaInicial.Text))
                    {
                        MessageBox.Show("Ingresar Fecha de Inicial correctamente", "Atencion:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    Inscripcion.IdInscripcion = inscripcion.IdInscripcion;
                    Inscripcion.FechaInicio = Convert.ToDateTime(ctlFechaInicial.Text);
                    Inscripcion.TipoInicio = inscripcion.TipoInicio;
                    Inscripcion.NroCarnetAnterior = inscripcion.NroCarnetAnterior;
                    Inscripcion.Exonerado = inscripcion.Exonerado;
                    Inscripcion.ProhTrab = inscripcion.ProhTrab;
                    Inscripcion.ConvenioArg = inscripcion.ConvenioArg;

                    // Expiry rule: calidad 209 or 313 gets no expiry; otherwise a convenio
                    // inscription gets start plus 2 years; otherwise RegFamPer true gives plus 2
                    // years and false gives plus 1 year. For example, a start of 10/05 of year N
                    // without convenio and RegFamPer false yields 10/05 of year N+1.
                    if (inscripcion.ConvenioArg)
                    {


                        if (Beneficiario.IdCalidad != 209 && Beneficiario.IdCalidad != 313)
                            Inscripcion.FechaVencRes = Convert.ToDateTime(ctlFechaInicial.Text).AddYears(2);
                        else
                            Inscripcion.FechaVencRes = null;
                    }
                    else if (!inscripcion.ConvenioArg)
                    {

                        if (Beneficiario.IdCalidad != 209 && Beneficiario.IdCalidad != 313)
                        {
                            if (RegFamPer == true)
                            {
                                Inscripcion.FechaVencRes = Convert.ToDateTime(ctlFechaInicial.Text).AddYears(2);
                            }
                            else
                            {
                                Inscripcion.FechaVencRes = Convert.ToDateTime(ctlFechaInicial.Text).AddYears(1);
                            }
                        }
                        else
                            Inscripcion.FechaVencRes = null;
                    }

                    // After saving, the inscription is read back, so the expiry pushed to the
                    // person is the one the service stored, not the locally computed value.
                    Globales.ServicioRemoto.InscripcionRceModificar(Inscripcion);
                    Inscripcion2 = Globales.ServicioRemoto.InscripcionRceLeer(tramiteInmActual.NumeroTramite, false);
                    FechaID = Inscripcion2.FechaVencRes;

                    Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(Beneficiario.IdPersona, FechaID, "INSCRIPCION CARNET EXTRANJERIA");
                    
                    CarnetExtranjeria car = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);
                    if (car != null)
                    {
                        // The card's expiry is only overwritten when it already had one and there is a
                        // new one; FechaID null would convert to DateTime.MinValue.
                        if (car.FechaVencRes.HasValue && FechaID.HasValue)
                        {
                            Globales.ServicioRemoto.CarnetExtranjActualFechaVencimiento(car.IdCarnet, Convert.ToDateTime(FechaID));
                        }
                    }
                    // Reloads the start date display from the stored inscription after the
                    // changes.
                    CargarFechaInicial();
                }
            }
        }

        #endregion

        /// <summary>
        /// Re-reads the current stage into m_etapaActual. The constancy form opens in Modificar
        /// mode only when that stage equals ParametroMaestro["ID_ETAPA_ASOC_BENEF"] and its Estado
        /// is "I"; every other case opens it in Explorar mode.
        /// </summary>
        private void btnConvenio_Click(System.Object sender, System.EventArgs e)
        {
            m_etapaActual = UE.EtapaActual(tramiteInmActual);

            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
            {
                FrmConstanciaMovMig fAcuerd = new FrmConstanciaMovMig(tramiteInmActual, EstadosForm.Modificar, rd);
                fAcuerd.ShowDialog();
            }
            else
            {
                FrmConstanciaMovMig fAcuerd = new FrmConstanciaMovMig(tramiteInmActual, EstadosForm.Explorar, rd);
                fAcuerd.ShowDialog();
            }
        }

        #region Agregado

        private void cmdFichaAgregado_Click(object sender, EventArgs e)
        {
            // Opens the aggregate record only when rep has been set; otherwise the click does
            // nothing.
            if (rep != null)
            {
                FrmRegAgregado fichAgregado = new FrmRegAgregado(rep, true);
                fichAgregado.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Refreshes the pages by name. PageTramite re-reads the case and calls ActualizarTramite.
        /// PageEtapa and PagePagos need a loaded case, otherwise they return to the first page with
        /// a warning. Both then load stages or payments and switch everything to read-only when the
        /// case state is not "P".
        /// </summary>
        private void tabIRCE_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (tabIRCE.SelectedTab.Name == "PageTramite")
            {
                if (tramiteInmActual != null)
                {
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                    ActualizarTramite();
                }
            }
            else if (tabIRCE.SelectedTab.Name == "PageEtapa")
            {
                if (tramiteInmActual == null)
                {
                    tabIRCE.SelectedIndex = 0;
                    MessageBox.Show("No hay un tramite seleccionado, no se puede mostrar la Etapa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // cuando cargamos la etapa actual
                if (tramiteInmActual != null)
                {

                    UE.CargarEtapas(tramiteInmActual);

                    // Payments are loaded here only when m_diasMulta, as set by DiasMulta, is at
                    // most 365; above that the payment control is left as it was.
                    DiasMulta();
                    if (m_diasMulta <= 365)
                    {
                        UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                        // Once payments are recorded, the grid is locked and saving and
                        // exonerating are turned off.
                        if (UP.PagosIngresados())
                        {
                            UP.SoloLecturaGrilla = true;
                            UP.HabilitarGrabar = false;
                            UP.HabilitarExonerar = false;
                        }
                    }
                }

                // si no esta en proceso todo modo lectura
                if (tramiteInmActual.EstadoActual != "P")
                {
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);
                    cmdDatosCE.Enabled = false;
                    SoloLecturaCamposDoc(true);
                }
            }
            else if (tabIRCE.SelectedTab.Name == "PagePagos")
            {
                if (tramiteInmActual == null)
                {
                    tabIRCE.SelectedIndex = 0;
                    MessageBox.Show("No hay un tramite seleccionado, no se pude mostrar los pagos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (tramiteInmActual != null)
                    {
                        // Without a beneficiary the save, exonerate and collection-order options
                        // are hidden; with one, only save and exonerate are shown again.
                        if (Beneficiario == null)
                        {
                            UP.MostrarGrabar = false;
                            UP.MostrarExonerar = false;
                            UP.MostrarOrdenCobranza = false;
                            UP.MenuEditarMulta = true;

                        }
                        else
                        {
                            UP.MostrarGrabar = true;
                            UP.MostrarExonerar = true;
                        }
                        EtapaTramiteInm etapaActual = UE.EtapaActual(tramiteInmActual);

                        m_etapaActual = etapaActual;
                        DiasMulta();
                        // Unlike the stage page, payments load here whatever m_diasMulta is.
                        UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);

                        if (UP.PagosIngresados() == true)
                        {
                            UP.SoloLecturaGrilla = true;
                            UP.HabilitarGrabar = false;
                            UP.HabilitarExonerar = false;
                            // Returning here skips both the stage rule and the read-only rule for
                            // non-"P" cases below.
                            return;
                        }
                        else
                        {
                            if (m_etapaActual != null)
                            {
                                // Stage ID_ETAPA_ASOC_BENEF with Estado "I" locks the grid, and
                                // any other stage with Estado not "I" unlocks it. The two mixed
                                // combinations leave the grid flags unchanged.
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
                            UT.ActivarControlesporEstado(false);
                            UB.ActivarControlesporEstado(false);
                            UE.ControlEtapaModoLectura(true);
                            UP.ControlPagoModoLectura(true);
                            cmdDatosCE.Enabled = false;
                            SoloLecturaCamposDoc(true);
                        }
                    }
                }
            }
        }

        #region usuario controles

        /// <summary>
        /// With no beneficiary the click does nothing; otherwise the consultation is recorded in
        /// the audit with this form's title and "PE" before the person editor opens.
        /// </summary>
        private void ctlActualizarDatos_Click(object sender, EventArgs e)
        {
            if (Beneficiario != null)
            {
                FrmExtranjero fextranj = new FrmExtranjero(Beneficiario, EstadosForm.Modificar, tramiteInmActual);
                AuditoriaConsultaData.registrarAuditoriaConsulta(Beneficiario.IdPersona, "", this.Text.Trim(), "PE", "");
                fextranj.ShowDialog();   
            }
        }

        private void ctlFechaInterpol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void ctlFechaOficMinInter_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {         
        }

        #endregion
    }
}
