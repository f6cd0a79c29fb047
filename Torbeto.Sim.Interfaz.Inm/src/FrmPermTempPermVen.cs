/*
 * Validates and saves a migratory-quality change for the current immigration procedure from a
 * WinForms screen, and also opens the requirement documents and the route sheet and fills the
 * tabs. CmdGrabar_Click checks the form and then takes one of two paths. It either sends an
 * updated record when m_CCM already exists, or registers a new record and updates it at once when
 * m_CCM is null. It then reloads quality data, may update the person's stay expiry and
 * organization, and moves focus according to the current stage. The fields m_persona,
 * tramiteInmActual and m_etapaActual are read directly by the save, so they must be set before it
 * runs. Tab selection refreshes the procedure and loads stages or payments into the user controls,
 * and two helpers enable or show controls by stage id and state.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermVen : Form
    {
        /// <summary>
        /// Beneficiary of the procedure. Its IdCalidad becomes IdCalAnterior, and its
        /// IdPaisNacionalidad drives the Argentina and MERCOSUR checks.
        /// </summary>
        Torbeto.Sim.Entidad.Persona m_persona = null;
        /// <summary>
        /// Existing change record for this procedure. When it is null, saving registers a new
        /// record instead of updating, and tab 3 loads ordinary payments.
        /// </summary>
        Torbeto.Sim.Entidad.CambioCalMig m_CCM = null;
        /// <summary>
        /// Current stage. Its IdEtapa and Estado decide the Interpol focus after saving and which
        /// controls habilitaGrupoDocumento and muestraEditarExtranjero enable or show.
        /// </summary>
        Torbeto.Sim.Entidad.EtapaTramiteInm m_etapaActual = null;
        /// <summary>
        /// Procedure being edited. Its NumeroTramite is stored on every change record and passed to
        /// the requirement, route-sheet, organization and tab loaders.
        /// </summary>
        Torbeto.Sim.Entidad.TramiteInm tramiteInmActual = null;
        private Button cmdDocumentosAdjuntos;
        private TabControl TabCCM;
        private TabPage tabPage1;
        /// <summary>
        /// Visa time. It is parsed with Convert.ToInt32 for types T and R (except RENTISTA) and
        /// compared as text with "0", "1" and "2" by the type R checks.
        /// </summary>
        private Texto ctlTiempoVisa;
        /// <summary>
        /// When visible, its text is sent as the new stay expiry after saving, unless it still
        /// equals the empty mask "  /  /".
        /// </summary>
        private MaskedTexto ctlFecha;
        private TextBox ctlCodEntidad;
        private Label ctlEntidad;
        /// <summary>
        /// Shows the requested quality's name. The names "RENTISTA" and "INMIGRANTE" change the
        /// visa-time requirement, the permanence value and how expiry is set.
        /// </summary>
        private Label ctlCalMigNueva;
        /// <summary>
        /// Text holds the quality code checked against the regulariza-residencia list. Tag holds
        /// the numeric id stored as IdCalSolicitada and passed to FrmRequisito.
        /// </summary>
        private TextBox ctlCodCalmigNueva;
        /// <summary>
        /// Only its first character is used, as the argument to ObtenerFechaVencVisa.
        /// </summary>
        private Label label3;
        private GroupBox grupoDocumento;
        private Button cmdResolucion;
        private Texto ctlInterpol;
        private UserTramite userTramite1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private UserPagos userPagos1;
        private UserBeneficiario userBeneficiario1;
        private UserEtapas userEtapas1;
        /// <summary>
        /// Shows the first validation failure found by the save.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Set to "Pendiente" when the approval date does not parse, and cleared when it does.
        /// </summary>
        private Label lbleval;
        public MaskedTexto ctlFechaVenci;
        public MaskedTexto ctlFechaApro;
        private Button cmdEdtExtranjero;
        /// <summary>
        /// Its text is the quality type letter: "T", "R", "I" or "N". Any other value leaves
        /// TipoPermanencia and Permanencia unset on the record.
        /// </summary>
        private ComboBox cmdTipoCalidad;
        /// <summary>
        /// These three boxes are exclusive choices of agreement. Type R with a 2-year time needs
        /// exactly one of them, and a 1-year time allows none.
        /// </summary>
        private CheckBox chkCArg;
        private CheckBox chkAMSur;
        private CheckBox chkRegResid;
        private Button cmdInforme;

        /// <summary>
        /// Checks run in order and each failure returns at once. First the type, then the requested
        /// quality, then the visa time. After that come the type-specific agreement checks, and
        /// only then the remote calls.
        /// </summary>
        public void CmdGrabar_Click(Object sender, EventArgs e)
        {
            try
            {
                // Clears the last message so an error already corrected does not stay on screen.
                label1.Text = "";
                if (cmdTipoCalidad.Text == "")
                {
                    label1.Text = "Debe Seleccionar el Tipo de Calidad Migratoria.";
                    cmdTipoCalidad.Focus();
                    return;
                }
                if (ctlCodCalmigNueva.Text == "")
                {
                    label1.Text = "Debe Seleccionar Calidad Migratoria Solicitada.";
                    ctlCodCalmigNueva.Focus();
                    return;
                }
                // Visa time may be empty only for type "I" or quality RENTISTA. For example, type
                // "R" with RENTISTA and an empty time passes here and later gets Permanencia 0
                // without being parsed.
                if (ctlTiempoVisa.Text == "" && cmdTipoCalidad.Text != "I" && ctlCalMigNueva.Text.Trim() != "RENTISTA")
                {
                    label1.Text = "Debe Selecionar Tiempo de Visa.";
                    ctlTiempoVisa.Focus();
                    return;
                }

                DateTime f1;
                DateTime f2;

                // Thanks to the early return above, this block is reached only with a code
                // entered. It holds both the update and the create path.
                if (ctlCodCalmigNueva.Text != "")
                {
                    // Update path. It builds a fresh entity instead of editing m_CCM, so any field
                    // not assigned below keeps the new object's value when sent to
                    // CambioCalMigModificar.
                    if (m_CCM != null)
                    {
                        Torbeto.Sim.Entidad.CambioCalMig cambioCalidadModifica = new Torbeto.Sim.Entidad.CambioCalMig();
                        cambioCalidadModifica.IdCalAnterior = Convert.ToInt32(m_persona.IdCalidad);
                        cambioCalidadModifica.IdCalSolicitada = Convert.ToInt32(ctlCodCalmigNueva.Tag);
                        cambioCalidadModifica.NumeroTramite = tramiteInmActual.NumeroTramite.ToString();

                        // TryParse only tests the text; the value is parsed again with
                        // Convert.ToDateTime and cut to its date part. A blank or unparseable mask
                        // stores a null approval and shows "Pendiente".
                        if (DateTime.TryParse(ctlFechaApro.Text, out f1))
                        {
                            cambioCalidadModifica.FechaAprobacion = (Convert.ToDateTime(ctlFechaApro.Text)).Date;
                            lbleval.Text = "";
                        }
                        else
                        {
                            lbleval.Text = "Pendiente";
                            cambioCalidadModifica.FechaAprobacion = null;
                        }

                        // An unparseable expiry field gives a null expiry whatever the quality.
                        // The rules below apply only once it parses.
                        if (DateTime.TryParse(ctlFechaVenci.Text, out f2))
                        {
                            String fvenci = "";

                            // Outside RENTISTA and INMIGRANTE, expiry comes from
                            // ObtenerFechaVencVisa using the first character of label3, or is the
                            // typed expiry date when no visa time is given. For those
                            // two qualities, the approval date is stored as the expiry.
                            if (ctlCalMigNueva.Text.Trim() != "RENTISTA" && ctlCalMigNueva.Text.Trim() != "INMIGRANTE")
                            {
                                if (ctlTiempoVisa.Text != null && ctlTiempoVisa.Text != "")
                                {
                                    // Example: quality name not RENTISTA or INMIGRANTE and time
                                    // "2". ObtenerFechaVencVisa gets label3's first character, and
                                    // if it returns a non-empty string, that string replaces the
                                    // typed expiry date.
                                    fvenci = ObtenerFechaVencVisa(label3.Text.Substring(0, 1));
                                } 
                                cambioCalidadModifica.FechaVencimiento = fvenci != "" ? Convert.ToDateTime(fvenci) : f2.Date;
                            }
                            else
                            {
                                // The approval date was set just above, so a pending approval
                                // gives a null expiry here even when the expiry field itself
                                // parsed.
                                cambioCalidadModifica.FechaVencimiento = cambioCalidadModifica.FechaAprobacion;
                            } 
                        }
                        else
                        {
                            cambioCalidadModifica.FechaVencimiento = null;
                        }



                         
                        switch (cmdTipoCalidad.Text)
                        {
                            case "T":
                                cambioCalidadModifica.TipoPermanencia = "D";
                                cambioCalidadModifica.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                break;
                            case "R":
                                cambioCalidadModifica.TipoPermanencia = "A";
                                if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                                {
                                    cambioCalidadModifica.Permanencia = 0;
                                }
                                else
                                {
                                    cambioCalidadModifica.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                }
                                break;
                            case "I":
                                cambioCalidadModifica.TipoPermanencia = "A";
                                cambioCalidadModifica.Permanencia = 0;
                                break;
                            case "N":
                                cambioCalidadModifica.TipoPermanencia = "A";
                                cambioCalidadModifica.Permanencia = 1;
                                break;
                        }
                        // The type R checks run after the record's fields are filled but before it
                        // is sent. A failing check only returns, so the service is not called.
                        if (cmdTipoCalidad.Text == "R")
                        { 
                            // A 2-year time needs exactly one agreement box, checked by the next
                            // two conditions.
                            if (ctlTiempoVisa.Text.Trim() == "2")
                            {
                                // True whenever at least two of the three boxes are checked.
                                if (chkCArg.Checked && chkAMSur.Checked && chkRegResid.Checked || //los 3 estan chequeados
                                    chkCArg.Checked && chkAMSur.Checked || //2 estan chequeados
                                    chkCArg.Checked && chkRegResid.Checked || //2 estan chequeados
                                    chkAMSur.Checked && chkRegResid.Checked) //2 estan chequeados
                                {
                                    MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                
                                if (!chkCArg.Checked && !chkAMSur.Checked && !chkRegResid.Checked) //no esta chequeado
                                {
                                    MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                 // CONVENIO CON ARGENTINA
                                if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                                {
                                     // The box is unchecked when the nationality code is not
                                     // "ARN", so the user must choose again before retrying.
                                     MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    return;
                                }
                                //ACUERDO MERCOSUR
                                if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                                {
                                    // When ValidaPersonaMSUR rejects the beneficiary, the other
                                    // two boxes are cleared and the MERCOSUR box stays checked.
                                    MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                //REGULARIZA RESIDENCIA
                                if (chkRegResid.Checked && ctlCodCalmigNueva.Text != "WRA" && ctlCodCalmigNueva.Text != "IPA" && ctlCodCalmigNueva.Text != "FEB" && ctlCodCalmigNueva.Text != "FEC" &&
                                    ctlCodCalmigNueva.Text != "FED" && ctlCodCalmigNueva.Text != "FEE" && ctlCodCalmigNueva.Text != "FPB" &&
                                    ctlCodCalmigNueva.Text != "FPC" && ctlCodCalmigNueva.Text != "FPD" && ctlCodCalmigNueva.Text != "FPE")
                                {
                                    // Regulariza residencia is accepted only for the ten codes
                                    // listed. For example, "FEB" passes, while any other code
                                    // unchecks the box and stops the save.
                                    MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                // The three agreement flags are copied only when the 2-year checks
                                // pass. For any other time they keep the new object's values.
                                cambioCalidadModifica.AcuerdoMercoSur = chkAMSur.Checked;
                                cambioCalidadModifica.ConvenioArgentina = chkCArg.Checked;
                                cambioCalidadModifica.RegularResidencia = chkRegResid.Checked;
                            }
                            // With a 1-year time, any checked agreement box is rejected, which
                            // ties every agreement to the 2-year time.
                            if (ctlTiempoVisa.Text.Trim() == "1")
                            {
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
                            }
                            // A time of "0" is rejected unless the quality is RENTISTA. Times
                            // other than "0", "1" and "2" pass these checks without agreement
                            // rules.
                            if (ctlTiempoVisa.Text.Trim() == "0" && ctlCalMigNueva.Text.Trim() != "RENTISTA")
                            {
                                MessageBox.Show("Ingrese correctamente el tiempo de duración.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ctlTiempoVisa.Focus();
                                return;
                            }
                        }
                        // For type I, the checks run only when the Argentina or MERCOSUR box is
                        // checked. With only the regulariza box checked, the block is skipped, so
                        // no flags are copied and the code list is not checked.
                        if (cmdTipoCalidad.Text == "I")
                        {
                            if (chkCArg.Checked || chkAMSur.Checked)
                            {
                                if (chkCArg.Checked && chkAMSur.Checked && chkRegResid.Checked || //los 3 estan chequeados
                                    chkCArg.Checked && chkAMSur.Checked || //2 estan chequeados
                                    chkCArg.Checked && chkRegResid.Checked || //2 estan chequeados
                                    chkAMSur.Checked && chkRegResid.Checked) //2 estan chequeados
                                {
                                    MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                } 
                                // CONVENIO CON ARGENTINA
                                if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                                {
                                    MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    return;
                                }
                                //ACUERDO MERCOSUR
                                if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                                {
                                    MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                cambioCalidadModifica.AcuerdoMercoSur = chkAMSur.Checked;
                                cambioCalidadModifica.ConvenioArgentina = chkCArg.Checked;
                                cambioCalidadModifica.RegularResidencia = chkRegResid.Checked;
                            }
                        }
                        // PermiTempPerma is set just before the single update call of this path.
                        cambioCalidadModifica.PermiTempPerma = true;
                        Globales.ServicioRemoto.CambioCalMigModificar(cambioCalidadModifica);
                    }
                    // Create path. The update path never assigns m_CCM, so only one of the two
                    // blocks runs on a given save.
                    if (m_CCM == null)
                    {
                        // The creation timestamp comes from the remote service's FechaActual, not
                        // from the local clock.
                        DateTime fecha = Globales.ServicioRemoto.FechaActual();
                        CambioCalMig ccm = new CambioCalMig();
                        ccm.IdCalAnterior = Convert.ToInt32(m_persona.IdCalidad);
                        ccm.IdCalSolicitada = Convert.ToInt32(ctlCodCalmigNueva.Tag);
                        ccm.NumeroTramite = tramiteInmActual.NumeroTramite.ToString();
                        ccm.FechaCambioCalidad = fecha;
                        // Same type letter mapping as the update path, with the same parse of the
                        // visa time for T and most R cases.
                        switch (cmdTipoCalidad.Text)
                        {
                            case "T":
                                ccm.TipoPermanencia = "D";
                                ccm.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                break;
                            case "R":
                                ccm.TipoPermanencia = "A";
                                if (ctlCalMigNueva.Text.Trim() == "RENTISTA")
                                {
                                    ccm.Permanencia = 0;
                                }
                                else
                                {
                                    ccm.Permanencia = Convert.ToInt32(ctlTiempoVisa.Text);
                                }
                                break;
                            case "I":
                                ccm.TipoPermanencia = "A";
                                ccm.Permanencia = 0;
                                break;
                            case "N":
                                ccm.TipoPermanencia = "A";
                                ccm.Permanencia = 1;
                                break;
                        }
                        // Same agreement checks as the update path, but here they run before
                        // either date is read. A failed check returns before lbleval is changed.
                        if (cmdTipoCalidad.Text == "R")
                        {
                            if (ctlTiempoVisa.Text.Trim() == "2")
                            {
                                if (chkCArg.Checked && chkAMSur.Checked && chkRegResid.Checked || //los 3 estan chequeados
                                    chkCArg.Checked && chkAMSur.Checked || //2 estan chequeados
                                    chkAMSur.Checked && chkRegResid.Checked || //2 estan chequeados
                                    chkCArg.Checked && chkRegResid.Checked) //2 estan chequeados
                                {
                                    MessageBox.Show("Indique sólo CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                if (!chkCArg.Checked && !chkAMSur.Checked && !chkRegResid.Checked) //no esta chequeado
                                {
                                    MessageBox.Show("Indique a que CONVENIO, ACUERDO o REGULARIZA RESIDENCIA se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                // CONVENIO CON ARGENTINA
                                if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                                {
                                    MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    return;
                                }
                                //ACUERDO MERCOSUR
                                if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                                {
                                    MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                //REGULARIZA RESIDENCIA
                                if (chkRegResid.Checked && ctlCodCalmigNueva.Text != "WRA" && ctlCodCalmigNueva.Text != "IPA" && ctlCodCalmigNueva.Text != "FEB" && ctlCodCalmigNueva.Text != "FEC" &&
                                    ctlCodCalmigNueva.Text != "FED" && ctlCodCalmigNueva.Text != "FEE" && ctlCodCalmigNueva.Text != "FPB" &&
                                    ctlCodCalmigNueva.Text != "FPC" && ctlCodCalmigNueva.Text != "FPD" && ctlCodCalmigNueva.Text != "FPE")
                                {
                                    MessageBox.Show("La Calidad Migratoria Solicitada por el Beneficiario NO está dentro de los requisitos para REGULARIZA RESIDENCIA.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                ccm.AcuerdoMercoSur = chkAMSur.Checked;
                                ccm.ConvenioArgentina = chkCArg.Checked;
                                ccm.RegularResidencia = chkRegResid.Checked;
                            }
                            if (ctlTiempoVisa.Text.Trim() == "1")
                            {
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
                            }
                            if (ctlTiempoVisa.Text.Trim() == "0" && ctlCalMigNueva.Text.Trim() != "RENTISTA")
                            {
                                MessageBox.Show("Ingrese correctamente el tiempo de duración.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ctlTiempoVisa.Focus();
                                return;
                            }
                        }
                        if (cmdTipoCalidad.Text == "I")
                        {
                            if (chkCArg.Checked || chkAMSur.Checked)
                            {
                                if (chkCArg.Checked && chkAMSur.Checked && chkRegResid.Checked || //los 3 estan chequeados
                                    chkCArg.Checked && chkAMSur.Checked || //2 estan chequeados
                                    chkCArg.Checked && chkRegResid.Checked || //2 estan chequeados
                                    chkAMSur.Checked && chkRegResid.Checked) //2 estan chequeados
                                {
                                    MessageBox.Show("Indique soló CONVENIO, ACUERDO o REGULARIZA RESIDENCIA al que se acogió el beneficiario del trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                // CONVENIO CON ARGENTINA
                                if (chkCArg.Checked && m_persona.IdPaisNacionalidad != "ARN")
                                {
                                    MessageBox.Show("Beneficiario no es de nacionalidad argentina.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    return;
                                }
                                //ACUERDO MERCOSUR
                                if (chkAMSur.Checked && !ValidaPersonaMSUR(m_persona))
                                {
                                    MessageBox.Show("La nacionalidad del Beneficiario no esta dentro de los países miembros del acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    chkCArg.Checked = false;
                                    chkRegResid.Checked = false;
                                    return;
                                }
                                ccm.AcuerdoMercoSur = chkAMSur.Checked;
                                ccm.ConvenioArgentina = chkCArg.Checked;
                                ccm.RegularResidencia = chkRegResid.Checked;
                            }
                        }
                        // Approval follows the same rule as the update path. Expiry, however, is
                        // taken straight from the typed field: ObtenerFechaVencVisa is not used
                        // and the RENTISTA/INMIGRANTE rule does not apply.
                        if (DateTime.TryParse(ctlFechaApro.Text, out f1))
                        {
                            ccm.FechaAprobacion = (Convert.ToDateTime(ctlFechaApro.Text)).Date;
                            lbleval.Text = "";
                        }
                        else
                        {
                            lbleval.Text = "Pendiente";
                            ccm.FechaAprobacion = null;
                        }

                        if (DateTime.TryParse(ctlFechaVenci.Text, out f2))
                        {
                            ccm.FechaVencimiento = (Convert.ToDateTime(ctlFechaVenci.Text)).Date;
                        }
                        else
                        {
                            ccm.FechaVencimiento = null; 
                        }

                        // The record is registered first; PermiTempPerma is set afterwards and
                        // sent through a second call on the same object.
                        Globales.ServicioRemoto.CambioCalMigRegistrar(ccm);
                        ccm.PermiTempPerma = true;
                        Globales.ServicioRemoto.CambioCalMigModificar(ccm);
                    }

                    // Reloads quality data for the procedure after either path, so the form shows
                    // what was stored.
                    CargarDatosCalidad(tramiteInmActual);
                    // This runs after the change record was already sent. The warning's return
                    // therefore leaves the change saved but skips the organization link and the
                    // stage focus below.
                    if (ctlFecha.Visible)
                    {
                        if (ctlFecha.Text != "  /  /")
                        {
                            Globales.ServicioRemoto.ExtranjeroActualizarVencimientoEstadia(m_persona.IdPersona, Convert.ToDateTime(ctlFecha.Text), "CAMBIO CALIDAD MIGRATORIA");
                        }
                        else
                        {
                            MessageBox.Show("Escriba los Dias o Años", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ctlTiempoVisa.Focus();
                            return;
                        }
                    }
                }

                // The organization is linked only when both code and name are filled. The code is
                // parsed with int.Parse, and a non-numeric code throws into the catch after the
                // quality change was saved.
                if (ctlCodEntidad.Text != "" && ctlEntidad.Text != "")
                {
                    Globales.ServicioRemoto.TramiteInmAsociarOrganizacion(int.Parse(ctlCodEntidad.Text), tramiteInmActual.NumeroTramite);
                    Globales.ServicioRemoto.ExtranjeroActualizarOrganizacion(tramiteInmActual.IdPersona, int.Parse(ctlCodEntidad.Text), "CAMBIO CAL. MIGRATORIA");
                }

                // The documents button is enabled only after the save steps above complete without
                // returning.
                cmdDocumentosAdjuntos.Enabled = true;

                // The Interpol stage id is read from Globales.ParametroMaestro and converted on
                // each save. For that stage in state "I", age is parsed from the beneficiary
                // control: 18 or more enables and focuses the Interpol field, and a younger age
                // focuses the documents button.
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_etapaActual.Estado == "I")
                {
                    int edad = Convert.ToInt32(userBeneficiario1.ctlEdad.Text);
                    if (edad >= 18)
                    {
                        ctlInterpol.Enabled = true;
                        ctlInterpol.Focus();
                    }
                    else
                    {
                        cmdDocumentosAdjuntos.Focus();
                    }
                }
            }
            catch (Exception error)
            {
                // Any exception from parsing, conversion or a remote call ends up here. Remote
                // steps already completed stay in effect.
                SimException.LanzarError(error);
            }
        }

        /// <summary>
        /// Opens the requirements dialog only with the "CONSREQUISITOS" permission and a loaded
        /// procedure.
        /// </summary>
        private void cmdDocumentosAdjuntos_Click(Object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSREQUISITOS", true, true))
            {
                if (tramiteInmActual != null)
                {
                    if (ctlCodCalmigNueva.Tag != null)
                    {
                        // The Tag is unboxed straight to int, so it must hold an int whenever it
                        // is not null.
                        FrmRequisito frmRequisito = new FrmRequisito(tramiteInmActual.NumeroTramite, (int)ctlCodCalmigNueva.Tag, false);
                        frmRequisito.ShowDialog();
                    }
                    else
                    {
                        // With no quality chosen, id 1 is passed as the quality.
                        FrmRequisito frmRequisito = new FrmRequisito(tramiteInmActual.NumeroTramite, 1, false);
                        frmRequisito.ShowDialog();
                    }
                    // After the modal dialog closes, refreshes the procedure and moves focus to
                    // the report button.
                    ActualizarTramite();
                    cmdInforme.Focus();
                }
            }
        }

        /// <summary>
        /// Opens the route sheet only with the "CONSHOJARUTA" permission and a loaded procedure.
        /// </summary>
        private void cmdHojaRuta_Click(Object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "CONSHOJARUTA", true, true))
            {
                if (tramiteInmActual != null)
                {
                    // Re-reads the procedure from the service before opening the dialog. The field
                    // itself is replaced, so later handlers also see the reloaded data.
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                    FrmHojaRuta frmHojaRuta = new FrmHojaRuta(tramiteInmActual);
                    frmHojaRuta.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Refreshes tab content as a tab is being selected. Tabs 2 and 3 need a loaded procedure,
        /// and without one the handler falls back to the first tab with a warning.
        /// </summary>
        private void TabCCM_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Cases match the designer names "tabPage1" to "tabPage3". A renamed page falls to
            // default and loads nothing.
            switch (TabCCM.SelectedTab.Name)
            {
                case "tabPage1":
                    if (tramiteInmActual != null)
                    {
                        ActualizarTramite();
                        userTramite1.CargarEtapas(tramiteInmActual);
                    }
                    break;
                case "tabPage2":
                    if (tramiteInmActual != null)
                    {
                        ActualizarTramite();
                        userEtapas1.CargarEtapas(tramiteInmActual);
                        // Any procedure state other than "P" switches all four user controls to
                        // read-only.
                        if (tramiteInmActual.EstadoActual != "P")
                        {
                            userTramite1.ActivarControlesporEstado(false);
                            userBeneficiario1.ActivarControlesporEstado(false);
                            userEtapas1.ControlEtapaModoLectura(true);
                            userPagos1.ControlPagoModoLectura(true);
                        }
                    }
                    else
                    {
                        // Jumps back to the first tab before warning, so the empty tab is not left
                        // in view.
                        TabCCM.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                case "tabPage3":
                    if (tramiteInmActual != null)
                    {
                        // The payment loader depends on the change record. With no record,
                        // ordinary payments load.
                        if (m_CCM == null)
                        {
                            userPagos1.CargarPagos(tramiteInmActual, cmdTipoCalidad.Text, false, 0);
                        }
                        else
                        {
                            // RRECargarPagos is used only when the existing record has
                            // RegularResidencia set, and it is followed by a stage reload into the
                            // first tab's control.
                            if (m_CCM.RegularResidencia)
                            {
                                userPagos1.RRECargarPagos(tramiteInmActual, cmdTipoCalidad.Text, false, 0, true);

                                ActualizarTramite();
                                userTramite1.CargarEtapas(tramiteInmActual);
                            }
                            else
                            { 
                                userPagos1.CargarPagos(tramiteInmActual, cmdTipoCalidad.Text, false, 0);
                            }        
                        }
                    }
                    else
                    {
                        // Same fallback as tab 2, including the same warning text.
                        TabCCM.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Walks the group's controls in collection order and stops at cmdResolucion, so controls
        /// after it are left unchanged.
        /// </summary>
        private void habilitaGrupoDocumento(EtapaTramiteInm etapa)
        {
            foreach (Control param in this.grupoDocumento.Controls)
            {
                if (param.Name.Equals("cmdResolucion"))
                {
                    // Example: stage 23 in state "I" enables cmdResolucion but disables the
                    // controls before it, which need stage 2. Stage 2 in state "I" enables all of
                    // them up to cmdResolucion.
                    param.Enabled = (etapa.IdEtapa == 2 || etapa.IdEtapa == 23) && etapa.Estado == "I";
                    return;
                } 
                else
                {
                    // Controls met before cmdResolucion are enabled only for stage 2 in state "I".
                    param.Enabled = etapa.IdEtapa == 2 && etapa.Estado == "I";
                }
            }
        }

        private void muestraEditarExtranjero()
        {
            // The edit button is shown only for stage ids 12, 2 or 23 in state "I". Every other
            // combination falls through and hides it.
            if (m_etapaActual.IdEtapa == 12 || m_etapaActual.IdEtapa == 2 || m_etapaActual.IdEtapa == 23)
            {
                if (m_etapaActual.Estado.Equals("I"))
                {
                    cmdEdtExtranjero.Visible = true;
                    return;
                }
            }
            cmdEdtExtranjero.Visible = false;
        }
    }
}
